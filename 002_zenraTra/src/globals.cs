/*
 * Builds the language tables and the shared state of the base project as a chain of three classes:
 * BASIS_MENUE_TEXTE fills static three-dimensional menu tables, BASIS_TEXTE adds two-dimensional
 * title, message and dialog tables, and BASIS_GLOBALS adds the runtime fields. The tables are
 * static but filled by instance constructors, so they hold nulls until the first object of the
 * chain is constructed, and each later construction writes the same values again. The tables are
 * read with User_Language - 1 as their first index. Pause passes each change to BPrj before
 * storing it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace zenraTra
{
	/// <summary>
	/// Menu texts of the base project, laid out [language, menu entry, 0 = caption, 1 = status bar
	/// help]. Language index 0 is German, then English, Spanish, Portuguese, Italian and French. A
	/// caption of "-" is a separator.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_MENUE_TEXTE
	{
		/// <summary>
		/// Number of language rows in every menu table and the bound of the closing loop; raising
		/// it without a new row in each per-language block and in the three name arrays would leave
		/// null texts or throw IndexOutOfRangeException in that loop.
		/// </summary>
		const int MAXLANGUAGE = 6;

		/// <summary>
		/// The middle index is the position of the entry in its menu and the last index picks
		/// caption (0) or status bar help (1); each gap a per-language block leaves, such as
		/// separators and language names, is filled by the loop at the end.
		/// </summary>
		public BASIS_MENUE_TEXTE()
		{
			// Hauptmenü
			HauptMenueTexte[0, 0, 0] = "&Programm";
			HauptMenueTexte[0, 0, 1] = "Funktionen des Programms";
			// Row 0 is German, and rows 1 to 5 repeat the same three entries in the other
			// languages; the & before a letter marks the Alt access key in WinForms menus and is
			// not drawn in the caption.
			HauptMenueTexte[0, 1, 0] = "&Basis";
			HauptMenueTexte[0, 1, 1] = "Einstellungen, Bild drucken, speichern und laden";
			HauptMenueTexte[0, 2, 0] = "&Hilfe";
			HauptMenueTexte[0, 2, 1] = "Sprache, Hilfethemen und Informationen zum Programm";

			// The row index is User_Language - 1, so User_Language 2 reads this English row, for
			// example HauptMenueTexte[1, 2, 0] = "&Help".
			HauptMenueTexte[1, 0, 0] = "&Program";
			HauptMenueTexte[1, 0, 1] = "functions of the program";
			HauptMenueTexte[1, 1, 0] = "&Basis";
			HauptMenueTexte[1, 1, 1] = "settings, print, save and load the picture";
			HauptMenueTexte[1, 2, 0] = "&Help";
			HauptMenueTexte[1, 2, 1] = "language, help topics and information about the program";

			HauptMenueTexte[2, 0, 0] = "&Programa";
			HauptMenueTexte[2, 0, 1] = "funciones del programa";
			HauptMenueTexte[2, 1, 0] = "&Base";
			HauptMenueTexte[2, 1, 1] = "ajustes, imprimir, guardar y cargar la imagen";
			// The access key falls on y here, so Alt+Y opens the Spanish help menu; the Portuguese
			// row does the same with j.
			HauptMenueTexte[2, 2, 0] = "A&yuda";
			HauptMenueTexte[2, 2, 1] = "idioma, temas de ayuda e información sobre el programa";

			HauptMenueTexte[3, 0, 0] = "&Programa";
			HauptMenueTexte[3, 0, 1] = "funções do programa";
			HauptMenueTexte[3, 1, 0] = "&Base";
			HauptMenueTexte[3, 1, 1] = "configurações, imprimir, salvar e carregar a imagem";
			HauptMenueTexte[3, 2, 0] = "A&juda";
			HauptMenueTexte[3, 2, 1] = "idioma, tópicos de ajuda e informações sobre o programa";

			HauptMenueTexte[4, 0, 0] = "&Programma";
			HauptMenueTexte[4, 0, 1] = "funzioni del programma";
			HauptMenueTexte[4, 1, 0] = "&Base";
			HauptMenueTexte[4, 1, 1] = "impostazioni, stampare, salvare e caricare l'immagine";
			HauptMenueTexte[4, 2, 0] = "&Aiuto";
			HauptMenueTexte[4, 2, 1] = "lingua, argomenti della guida e informazioni sul programma";

			HauptMenueTexte[5, 0, 0] = "&Programme";
			HauptMenueTexte[5, 0, 1] = "fonctions du programme";
			HauptMenueTexte[5, 1, 0] = "&Base";
			HauptMenueTexte[5, 1, 1] = "réglages, imprimer, enregistrer et charger l'image";
			HauptMenueTexte[5, 2, 0] = "&Aide";
			HauptMenueTexte[5, 2, 1] = "langue, rubriques d'aide et informations sur le programme";

			// Programmmenü: Pause (F3), Trenner; Anwendungen hängen ihre Einträge ab Index 2 an
			ProgrammMenueTexte[0, 0, 0] = "&Pause";
			// Only entry 0 is written per language; entry 1 becomes the separator in the closing
			// loop, which fills the two-entry array, and the help text of entry 1 stays null.
			ProgrammMenueTexte[0, 0, 1] = "hält die Grafik an oder setzt sie fort";
			ProgrammMenueTexte[1, 0, 0] = "&Pause";
			ProgrammMenueTexte[1, 0, 1] = "stops or continues the graphic";
			ProgrammMenueTexte[2, 0, 0] = "&Pausa";
			ProgrammMenueTexte[2, 0, 1] = "detiene o continúa el gráfico";
			ProgrammMenueTexte[3, 0, 0] = "&Pausa";
			ProgrammMenueTexte[3, 0, 1] = "para ou continua o gráfico";
			ProgrammMenueTexte[4, 0, 0] = "&Pausa";
			ProgrammMenueTexte[4, 0, 1] = "ferma o continua la grafica";
			ProgrammMenueTexte[5, 0, 0] = "&Pause";
			ProgrammMenueTexte[5, 0, 1] = "arrête ou continue le graphique";

			// Basismenü: Einstellungen (Strg+B), Bild drucken (Strg+P), speichern (Strg+S), laden (Strg+L), Trenner, Statusleiste
			BasisMenueTexte[0, 0, 0] = "&Einstellungen...";
			// Index 4 is left out in every language block because the closing loop writes the
			// separator there; moving an entry means changing both places and the size of
			// BasisMenueTexte.
			BasisMenueTexte[0, 0, 1] = "ändert Grafikqualität, Pixeloffset und Menüanzeige";
			BasisMenueTexte[0, 1, 0] = "Bild &drucken...";
			BasisMenueTexte[0, 1, 1] = "druckt das aktuelle Bild";
			BasisMenueTexte[0, 2, 0] = "Bild &speichern...";
			BasisMenueTexte[0, 2, 1] = "speichert das aktuelle Bild in einer Datei";
			BasisMenueTexte[0, 3, 0] = "Bild &laden...";
			BasisMenueTexte[0, 3, 1] = "lädt ein Bild aus einer Datei und zeigt es an";
			// Index 5 is the last slot of the length 6 declared for BasisMenueTexte below.
			BasisMenueTexte[0, 5, 0] = "S&tatusleiste";
			BasisMenueTexte[0, 5, 1] = "zeigt oder verbirgt die Statusleiste";

			BasisMenueTexte[1, 0, 0] = "&Settings...";
			BasisMenueTexte[1, 0, 1] = "changes graphic quality, pixel offset and menu display";
			BasisMenueTexte[1, 1, 0] = "&Print picture...";
			BasisMenueTexte[1, 1, 1] = "prints the current picture";
			BasisMenueTexte[1, 2, 0] = "&Save picture...";
			BasisMenueTexte[1, 2, 1] = "saves the current picture to a file";
			BasisMenueTexte[1, 3, 0] = "&Load picture...";
			BasisMenueTexte[1, 3, 1] = "loads a picture from a file and shows it";
			BasisMenueTexte[1, 5, 0] = "S&tatus bar";
			BasisMenueTexte[1, 5, 1] = "shows or hides the status bar";

			BasisMenueTexte[2, 0, 0] = "&Ajustes...";
			BasisMenueTexte[2, 0, 1] = "cambia la calidad gráfica, el desplazamiento de píxeles y el menú";
			BasisMenueTexte[2, 1, 0] = "&Imprimir imagen...";
			BasisMenueTexte[2, 1, 1] = "imprime la imagen actual";
			BasisMenueTexte[2, 2, 0] = "&Guardar imagen...";
			BasisMenueTexte[2, 2, 1] = "guarda la imagen actual en un archivo";
			BasisMenueTexte[2, 3, 0] = "&Cargar imagen...";
			BasisMenueTexte[2, 3, 1] = "carga una imagen de un archivo y la muestra";
			BasisMenueTexte[2, 5, 0] = "Barra de es&tado";
			BasisMenueTexte[2, 5, 1] = "muestra u oculta la barra de estado";

			BasisMenueTexte[3, 0, 0] = "&Configurações...";
			BasisMenueTexte[3, 0, 1] = "altera a qualidade gráfica, o deslocamento de pixels e o menu";
			BasisMenueTexte[3, 1, 0] = "&Imprimir imagem...";
			BasisMenueTexte[3, 1, 1] = "imprime a imagem atual";
			BasisMenueTexte[3, 2, 0] = "&Salvar imagem...";
			BasisMenueTexte[3, 2, 1] = "salva a imagem atual em um arquivo";
			BasisMenueTexte[3, 3, 0] = "&Carregar imagem...";
			BasisMenueTexte[3, 3, 1] = "carrega uma imagem de um arquivo e a mostra";
			BasisMenueTexte[3, 5, 0] = "Barra de es&tado";
			BasisMenueTexte[3, 5, 1] = "mostra ou oculta a barra de estado";

			BasisMenueTexte[4, 0, 0] = "&Impostazioni...";
			BasisMenueTexte[4, 0, 1] = "cambia qualità grafica, offset dei pixel e menu";
			BasisMenueTexte[4, 1, 0] = "S&tampa immagine...";
			BasisMenueTexte[4, 1, 1] = "stampa l'immagine attuale";
			BasisMenueTexte[4, 2, 0] = "&Salva immagine...";
			BasisMenueTexte[4, 2, 1] = "salva l'immagine attuale in un file";
			BasisMenueTexte[4, 3, 0] = "&Carica immagine...";
			BasisMenueTexte[4, 3, 1] = "carica un'immagine da un file e la mostra";
			BasisMenueTexte[4, 5, 0] = "&Barra di stato";
			BasisMenueTexte[4, 5, 1] = "mostra o nasconde la barra di stato";

			BasisMenueTexte[5, 0, 0] = "&Réglages...";
			BasisMenueTexte[5, 0, 1] = "modifie la qualité graphique, le décalage des pixels et le menu";
			BasisMenueTexte[5, 1, 0] = "&Imprimer l'image...";
			BasisMenueTexte[5, 1, 1] = "imprime l'image actuelle";
			BasisMenueTexte[5, 2, 0] = "&Enregistrer l'image...";
			BasisMenueTexte[5, 2, 1] = "enregistre l'image actuelle dans un fichier";
			BasisMenueTexte[5, 3, 0] = "&Charger l'image...";
			BasisMenueTexte[5, 3, 1] = "charge une image depuis un fichier et l'affiche";
			BasisMenueTexte[5, 5, 0] = "Barre d'é&tat";
			BasisMenueTexte[5, 5, 1] = "affiche ou masque la barre d'état";

			// Hilfemenü: Sprache (Untermenü), Trenner, Hilfethemen (F1), Erklärungen, Trenner, Über
			HilfeMenueTexte[0, 0, 0] = "&Sprache";
			HilfeMenueTexte[0, 0, 1] = "wählt die Sprache der Menüs";
			// Each help menu block skips indexes 1 and 4; the closing loop sets both captions to
			// "-", and their help texts stay null.
			HilfeMenueTexte[0, 2, 0] = "&Hilfethemen";
			HilfeMenueTexte[0, 2, 1] = "zeigt die Hilfethemen";
			HilfeMenueTexte[0, 3, 0] = "&Erklärungen";
			HilfeMenueTexte[0, 3, 1] = "erklärt die Menüs";
			HilfeMenueTexte[0, 5, 0] = "Ü&ber...";
			HilfeMenueTexte[0, 5, 1] = "zeigt Informationen über das Programm";

			HilfeMenueTexte[1, 0, 0] = "&Language";
			HilfeMenueTexte[1, 0, 1] = "selects the language of the menus";
			HilfeMenueTexte[1, 2, 0] = "&Help topics";
			HilfeMenueTexte[1, 2, 1] = "shows the help topics";
			HilfeMenueTexte[1, 3, 0] = "&Explanations";
			HilfeMenueTexte[1, 3, 1] = "explains the menus";
			HilfeMenueTexte[1, 5, 0] = "&About...";
			HilfeMenueTexte[1, 5, 1] = "shows information about the program";

			HilfeMenueTexte[2, 0, 0] = "&Idioma";
			HilfeMenueTexte[2, 0, 1] = "selecciona el idioma de los menús";
			HilfeMenueTexte[2, 2, 0] = "&Temas de ayuda";
			HilfeMenueTexte[2, 2, 1] = "muestra los temas de ayuda";
			HilfeMenueTexte[2, 3, 0] = "&Explicaciones";
			HilfeMenueTexte[2, 3, 1] = "explica los menús";
			HilfeMenueTexte[2, 5, 0] = "&Acerca de...";
			HilfeMenueTexte[2, 5, 1] = "muestra información sobre el programa";

			HilfeMenueTexte[3, 0, 0] = "&Idioma";
			HilfeMenueTexte[3, 0, 1] = "seleciona o idioma dos menus";
			HilfeMenueTexte[3, 2, 0] = "&Tópicos de ajuda";
			HilfeMenueTexte[3, 2, 1] = "mostra os tópicos de ajuda";
			HilfeMenueTexte[3, 3, 0] = "&Explicações";
			HilfeMenueTexte[3, 3, 1] = "explica os menus";
			HilfeMenueTexte[3, 5, 0] = "&Sobre...";
			HilfeMenueTexte[3, 5, 1] = "mostra informações sobre o programa";

			HilfeMenueTexte[4, 0, 0] = "&Lingua";
			HilfeMenueTexte[4, 0, 1] = "seleziona la lingua dei menu";
			HilfeMenueTexte[4, 2, 0] = "&Argomenti della guida";
			HilfeMenueTexte[4, 2, 1] = "mostra gli argomenti della guida";
			HilfeMenueTexte[4, 3, 0] = "&Spiegazioni";
			HilfeMenueTexte[4, 3, 1] = "spiega i menu";
			HilfeMenueTexte[4, 5, 0] = "&Informazioni...";
			HilfeMenueTexte[4, 5, 1] = "mostra informazioni sul programma";

			HilfeMenueTexte[5, 0, 0] = "&Langue";
			HilfeMenueTexte[5, 0, 1] = "choisit la langue des menus";
			HilfeMenueTexte[5, 2, 0] = "&Rubriques d'aide";
			HilfeMenueTexte[5, 2, 1] = "affiche les rubriques d'aide";
			HilfeMenueTexte[5, 3, 0] = "&Explications";
			HilfeMenueTexte[5, 3, 1] = "explique les menus";
			HilfeMenueTexte[5, 5, 0] = "À &propos...";
			HilfeMenueTexte[5, 5, 1] = "affiche des informations sur le programme";

			// Sprachmenü: die sechs Sprachen, an Index 6 das Untermenü für die Sprache der Hilfetexte
			SpracheMenueTexte[0, 6, 0] = "&Hilfetext-Sprache";
			// Only index 6 is language-specific; indexes 0 to 5 get the six self-named languages
			// in the loop, so the same name sits at the same index in every row.
			SpracheMenueTexte[0, 6, 1] = "wählt die Sprache der Hilfetexte";
			SpracheMenueTexte[1, 6, 0] = "&Help text language";
			SpracheMenueTexte[1, 6, 1] = "selects the language of the help texts";
			SpracheMenueTexte[2, 6, 0] = "Idioma de la a&yuda";
			SpracheMenueTexte[2, 6, 1] = "selecciona el idioma de los textos de ayuda";
			SpracheMenueTexte[3, 6, 0] = "Idioma da a&juda";
			SpracheMenueTexte[3, 6, 1] = "seleciona o idioma dos textos de ajuda";
			SpracheMenueTexte[4, 6, 0] = "Lingua della &guida";
			SpracheMenueTexte[4, 6, 1] = "seleziona la lingua dei testi della guida";
			SpracheMenueTexte[5, 6, 0] = "Langue de l'ai&de";
			SpracheMenueTexte[5, 6, 1] = "choisit la langue des textes d'aide";

			// Hilfetext-Sprachmenü: die sechs Sprachen, an Index 6 "andere" (Hilfesprache 7)
			HtSpracheMenueTexte[0, 6, 0] = "&andere";
			// As in the language menu, index 6 is the only entry written per row; the loop adds
			// the six names at 0 to 5 with help texts built from Hilfesprache.
			HtSpracheMenueTexte[0, 6, 1] = "Hilfetexte in einer anderen Sprache";
			HtSpracheMenueTexte[1, 6, 0] = "&other";
			HtSpracheMenueTexte[1, 6, 1] = "help texts in another language";
			HtSpracheMenueTexte[2, 6, 0] = "&otro";
			HtSpracheMenueTexte[2, 6, 1] = "textos de ayuda en otro idioma";
			HtSpracheMenueTexte[3, 6, 0] = "&outro";
			HtSpracheMenueTexte[3, 6, 1] = "textos de ajuda em outro idioma";
			HtSpracheMenueTexte[4, 6, 0] = "&altra";
			HtSpracheMenueTexte[4, 6, 1] = "testi della guida in un'altra lingua";
			HtSpracheMenueTexte[5, 6, 0] = "&autre";
			HtSpracheMenueTexte[5, 6, 1] = "textes d'aide dans une autre langue";

			// Each language is named in itself; the help text says in the menu language what the
			// entry switches.
			string[] Sprachen = { "&Deutsch", "&English", "E&spañol", "&Português", "&Italiano", "&Français" };
			// Both prefix arrays are indexed by the menu language l, not by s, so the help text is
			// in the language the menus show and names the target language in its own spelling;
			// the trailing space separates prefix and name.
			string[] Menuesprache = { "Menüs auf ", "menus in ", "menús en ", "menus em ", "menu in ", "menus en " };
			string[] Hilfesprache = { "Hilfetexte auf ", "help texts in ", "textos de ayuda en ", "textos de ajuda em ",
				"testi della guida in ", "textes d'aide en " };
			// This loop runs after all per-language blocks because it copies captions and help
			// texts out of ProgrammMenueTexte and BasisMenueTexte; run earlier, the context menu
			// would copy nulls.
			for(int l = 0; l < MAXLANGUAGE; l++)
			{
				for(int s = 0; s < Sprachen.Length; s++)
				{
					// The chained assignment gives both language menus the same caption in every
					// row; only their help texts differ.
					SpracheMenueTexte[l, s, 0] = HtSpracheMenueTexte[l, s, 0] = Sprachen[s];
					// Replace drops the & so the help text shows no marker: for l = 1 and s = 2
					// this gives "menus in " + "Español" = "menus in Español".
					SpracheMenueTexte[l, s, 1] = Menuesprache[l] + Sprachen[s].Replace("&", "");
					// The same pass in the help text menu: l = 1, s = 2 gives "help texts in
					// Español".
					HtSpracheMenueTexte[l, s, 1] = Hilfesprache[l] + Sprachen[s].Replace("&", "");
				}

				// Trenner
				ProgrammMenueTexte[l, 1, 0] = BasisMenueTexte[l, 4, 0] = HilfeMenueTexte[l, 1, 0] = HilfeMenueTexte[l, 4, 0] = "-";

				// Kontextmenü: Pause, Trenner, Einstellungen, Bild speichern, Bild drucken, Trenner
				for(int j = 0; j < 2; j++)
				{
					// j runs over caption (0) and help text (1), so each context entry takes both
					// from its source entry; a separator's null help text is copied as null.
					KontextMenueTexte[l, 0, j] = ProgrammMenueTexte[l, 0, j];
					// Context entries 1 and 5 both copy the program menu separator, which the line
					// above set to "-" in this same pass of l.
					KontextMenueTexte[l, 1, j] = KontextMenueTexte[l, 5, j] = ProgrammMenueTexte[l, 1, j];
					KontextMenueTexte[l, 2, j] = BasisMenueTexte[l, 0, j];
					// Save and print swap places against the basis menu: context entry 3 takes
					// basis entry 2 (save) and context entry 4 takes basis entry 1 (print).
					KontextMenueTexte[l, 3, j] = BasisMenueTexte[l, 2, j];
					KontextMenueTexte[l, 4, j] = BasisMenueTexte[l, 1, j];
				}
			}
		} // BASIS_MENUE_TEXTE()

		/// <summary>
		/// Static initializers run before any constructor body, so these arrays exist, filled with
		/// null, when the constructor writes into them; the middle size fixes the entry count, here
		/// three main menu entries.
		/// </summary>
		public static string[,,] HauptMenueTexte = new string[MAXLANGUAGE, 3, 2];
		public static string[,,] ProgrammMenueTexte = new string[MAXLANGUAGE, 2, 2];
		/// <summary>
		/// Sized for indexes 0 to 5; the per-language blocks write 0 to 3 and 5, the loop writes 4.
		/// </summary>
		public static string[,,] BasisMenueTexte = new string[MAXLANGUAGE, 6, 2];
		public static string[,,] HilfeMenueTexte = new string[MAXLANGUAGE, 6, 2];
		/// <summary>
		/// Size 7 in both language menus leaves index 6 for the one entry written per row.
		/// </summary>
		public static string[,,] SpracheMenueTexte = new string[MAXLANGUAGE, 7, 2];
		public static string[,,] HtSpracheMenueTexte = new string[MAXLANGUAGE, 7, 2];
		/// <summary>
		/// Filled only by copying from the program and basis tables inside the loop; no text is
		/// written to it directly.
		/// </summary>
		public static string[,,] KontextMenueTexte = new string[MAXLANGUAGE, 6, 2];

	} // public class BASIS_MENUE_TEXTE


	/// <summary>
	/// Title, about, status bar, message box and settings dialog texts of the base project, in the
	/// language order of the menu tables.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_TEXTE : BASIS_MENUE_TEXTE
	{
		/// <summary>
		/// C# runs the BASIS_MENUE_TEXTE constructor before this body, so building a BASIS_TEXTE
		/// fills the menu tables too; the rows here keep the same language order.
		/// </summary>
		public BASIS_TEXTE()
		{
			// BasisTexte: 0 Titel, 1 Über-Text, 2 Statusleiste bereit, 3 Tooltip der Statusleiste
			BasisTexte[0, 0] = "Basisprojekt";
			BasisTexte[0, 1] = "Basisprojekt: zeichnet zufällige Formen aus einem Arbeitsthread.";
			BasisTexte[0, 2] = "Basisprojekt bereit...";
			BasisTexte[0, 3] = "zeigt die Hilfe zum gewählten Menüeintrag";

			BasisTexte[1, 0] = "Basic project";
			BasisTexte[1, 1] = "Basic project: draws random shapes from a worker thread.";
			BasisTexte[1, 2] = "Basic project ready...";
			BasisTexte[1, 3] = "shows the help for the selected menu entry";

			BasisTexte[2, 0] = "Proyecto básico";
			BasisTexte[2, 1] = "Proyecto básico: dibuja formas aleatorias desde un hilo de trabajo.";
			BasisTexte[2, 2] = "Proyecto básico dispuesto...";
			BasisTexte[2, 3] = "muestra la ayuda de la entrada de menú seleccionada";

			BasisTexte[3, 0] = "Projeto básico";
			BasisTexte[3, 1] = "Projeto básico: desenha formas aleatórias a partir de uma thread de trabalho.";
			BasisTexte[3, 2] = "Projeto básico disposto...";
			BasisTexte[3, 3] = "mostra a ajuda da entrada de menu selecionada";

			BasisTexte[4, 0] = "Progetto di base";
			BasisTexte[4, 1] = "Progetto di base: disegna forme casuali da un thread di lavoro.";
			BasisTexte[4, 2] = "Progetto di base pronto...";
			BasisTexte[4, 3] = "mostra la guida della voce di menu selezionata";

			BasisTexte[5, 0] = "Projet de base";
			BasisTexte[5, 1] = "Projet de base : dessine des formes aléatoires depuis un thread de travail.";
			BasisTexte[5, 2] = "Projet de base prêt...";
			BasisTexte[5, 3] = "affiche l'aide de l'entrée de menu choisie";

			// MessageBoxTexte: 0 Bild, 1 keine Einstellungsdatei, 2 Lesen, 3 Speichern, 4 Testversion, 5 nach der Anzahl der Ausnahmen
			MessageBoxTexte[0, 0] = "Das Bild konnte nicht erzeugt oder geladen werden.";
			MessageBoxTexte[0, 1] = "Es gibt noch keine Einstellungsdatei (erster Start); es gelten die Voreinstellungen.";
			MessageBoxTexte[0, 2] = "Die Einstellungen konnten nicht gelesen werden.";
			MessageBoxTexte[0, 3] = "Die Einstellungen konnten nicht gespeichert werden.";
			MessageBoxTexte[0, 4] = "Dies ist eine Testversion.";
			// Entry 5 starts with a space and no number, so with a count of 2 written in front it
			// reads "2 Ausnahme(n) wurden protokolliert.".
			MessageBoxTexte[0, 5] = " Ausnahme(n) wurden protokolliert.";

			MessageBoxTexte[1, 0] = "The picture could not be made or loaded.";
			MessageBoxTexte[1, 1] = "There is no settings file yet (first start); the default settings are used.";
			MessageBoxTexte[1, 2] = "The settings could not be read.";
			MessageBoxTexte[1, 3] = "The settings could not be saved.";
			MessageBoxTexte[1, 4] = "This is a test version.";
			MessageBoxTexte[1, 5] = " exception(s) were logged.";

			MessageBoxTexte[2, 0] = "No se pudo crear o cargar la imagen.";
			MessageBoxTexte[2, 1] = "Todavía no hay archivo de ajustes (primer inicio); se usan los valores predeterminados.";
			MessageBoxTexte[2, 2] = "No se pudieron leer los ajustes.";
			MessageBoxTexte[2, 3] = "No se pudieron guardar los ajustes.";
			MessageBoxTexte[2, 4] = "Esta es una versión de prueba.";
			MessageBoxTexte[2, 5] = " excepción(es) registradas.";

			MessageBoxTexte[3, 0] = "Não foi possível criar ou carregar a imagem.";
			MessageBoxTexte[3, 1] = "Ainda não há arquivo de configurações (primeiro início); são usados os valores padrão.";
			MessageBoxTexte[3, 2] = "Não foi possível ler as configurações.";
			MessageBoxTexte[3, 3] = "Não foi possível salvar as configurações.";
			MessageBoxTexte[3, 4] = "Esta é uma versão de teste.";
			MessageBoxTexte[3, 5] = " exceção(ões) registradas.";

			MessageBoxTexte[4, 0] = "Non è stato possibile creare o caricare l'immagine.";
			MessageBoxTexte[4, 1] = "Non esiste ancora un file di impostazioni (primo avvio); si usano i valori predefiniti.";
			MessageBoxTexte[4, 2] = "Non è stato possibile leggere le impostazioni.";
			MessageBoxTexte[4, 3] = "Non è stato possibile salvare le impostazioni.";
			MessageBoxTexte[4, 4] = "Questa è una versione di prova.";
			MessageBoxTexte[4, 5] = " eccezione(i) registrate.";

			MessageBoxTexte[5, 0] = "L'image n'a pas pu être créée ou chargée.";
			MessageBoxTexte[5, 1] = "Il n'y a pas encore de fichier de réglages (premier démarrage) ; les valeurs par défaut sont utilisées.";
			MessageBoxTexte[5, 2] = "Les réglages n'ont pas pu être lus.";
			MessageBoxTexte[5, 3] = "Les réglages n'ont pas pu être enregistrés.";
			MessageBoxTexte[5, 4] = "Ceci est une version d'essai.";
			MessageBoxTexte[5, 5] = " exception(s) enregistrée(s).";

			// DialogTexte (BASIS_DIALOG): 0 Titel, 1 Grafikqualität, 2 Pixeloffset, 3 Hauptmenü, 4 Abbrechen
			DialogTexte[0, 0] = "Einstellungen";
			// The columns follow the order BASIS_DIALOG's constructor reads them; the OK button
			// has no column because its caption is set to "OK" in every language.
			DialogTexte[0, 1] = "Grafikqualität";
			DialogTexte[0, 2] = "Pixeloffset";
			DialogTexte[0, 3] = "Hauptmenü anzeigen";
			DialogTexte[0, 4] = "Abbrechen";

			DialogTexte[1, 0] = "Settings";
			DialogTexte[1, 1] = "Graphic quality";
			DialogTexte[1, 2] = "Pixel offset";
			DialogTexte[1, 3] = "Show main menu";
			DialogTexte[1, 4] = "Cancel";

			DialogTexte[2, 0] = "Ajustes";
			DialogTexte[2, 1] = "Calidad gráfica";
			DialogTexte[2, 2] = "Desplazamiento de píxeles";
			DialogTexte[2, 3] = "Mostrar el menú principal";
			DialogTexte[2, 4] = "Cancelar";

			DialogTexte[3, 0] = "Configurações";
			DialogTexte[3, 1] = "Qualidade gráfica";
			DialogTexte[3, 2] = "Deslocamento de pixels";
			DialogTexte[3, 3] = "Mostrar o menu principal";
			DialogTexte[3, 4] = "Cancelar";

			DialogTexte[4, 0] = "Impostazioni";
			DialogTexte[4, 1] = "Qualità grafica";
			DialogTexte[4, 2] = "Offset dei pixel";
			DialogTexte[4, 3] = "Mostra il menu principale";
			DialogTexte[4, 4] = "Annulla";

			DialogTexte[5, 0] = "Réglages";
			DialogTexte[5, 1] = "Qualité graphique";
			DialogTexte[5, 2] = "Décalage des pixels";
			DialogTexte[5, 3] = "Afficher le menu principal";
			DialogTexte[5, 4] = "Annuler";
		} // BASIS_TEXTE()

		/// <summary>
		/// MAXLANGUAGE has no access modifier, so it is private to BASIS_MENUE_TEXTE and can't be
		/// used here; the 6 rows are written out and must stay equal to it.
		/// </summary>
		public static string[,] BasisTexte = new string[6, 4];
		/// <summary>
		/// Six message kinds per language; column 5 is a suffix to a number, not a whole sentence.
		/// </summary>
		public static string[,] MessageBoxTexte = new string[6, 6];
		/// <summary>
		/// Five columns: the title and one per captioned control of BASIS_DIALOG except OK.
		/// </summary>
		public static string[,] DialogTexte = new string[6, 5];

	} // public class BASIS_TEXTE : BASIS_MENUE_TEXTE


	/// <summary>
	/// Shared state of the base project. Constructing it also fills the static text tables.
	/// </summary>
	[CLSCompliant(true)]
	public class BASIS_GLOBALS : BASIS_TEXTE
	{
		/// <summary>
		/// Set once in the constructor; the Pause setter and BASIS_DIALOG's OK handler call into
		/// it, so a BASIS_GLOBALS built with null throws NullReferenceException there.
		/// </summary>
		public BASISPROJEKT BPrj;

		// Fields, as they are passed with ref or out
		public Panel FormPanel;
		public StatusBar StBar;
		public MainMenu BasisHauptMenue;
		public ContextMenu BasisKontextMenue;
		/// <summary>
		/// LIZENZSCHUTZ.Kontrollablauf raises it by one through its ref parameter each time reading
		/// the key file throws.
		/// </summary>
		public int catch_Ausnahmen;

		public Graphics GDIPlus, BitmapGrafik;
		public Bitmap BasisBitmap;
		public Size GDIPlusClientSize;
		public StreamWriter SWriter;
		/// <summary>
		/// One Random created in the constructor and shared through this object.
		/// </summary>
		public Random rand;

		/// <summary>
		/// Every new value goes to BPrj.Pause_Methode, which moves the pause ticks and ends the
		/// picture display when drawing resumes; the worker sees the value only after that, so it
		/// resumes on the fresh drawing bitmap.
		/// </summary>
		public bool Pause
		{
			get { return pause; }
			set
			{
				// There is no comparison with the old value, so assigning the current state again
				// still calls Pause_Methode; the field changes only after the call, so the getter
				// returns the old state while Pause_Methode runs.
				BPrj.Pause_Methode(value);
				pause = value;
			}
		}
		/// <summary>
		/// Defaults to false, so the project starts unpaused and reading Pause before any
		/// assignment never calls BPrj.
		/// </summary>
		private bool pause;

		/// <summary>
		/// All these flags start false except BasisHauptMenueAnzeige and StBarAnzeige, which the
		/// constructor sets to true.
		/// </summary>
		public bool Pause_Aussetzen, Image_Anzeige, Grafik_Anzeige, TESTVERSION, BasisHauptMenueAnzeige, StBarAnzeige, SymbolSize;
		// Languages count from 1; GrafikQualitaet and PixelOffset are the codes 0 to 3 of PanelOnResize
		public int User_Language, Help_Language, GrafikQualitaet, PixelOffset, EreignisAbfrageMax, AufrufFilterAnz;
		// where the application's block of the settings file starts
		public long FileStreamPos;

		/// <summary>
		/// The base constructors run first, so constructing this object fills every static text
		/// table before the language fields are set; BASIS_DIALOG's constructor indexes DialogTexte
		/// and needs this done.
		/// </summary>
		public BASIS_GLOBALS(BASISPROJEKT Basisprojekt)
		{
			BPrj = Basisprojekt;
			rand = new Random();

			// German until the settings file or the first start picks another language
			User_Language = Help_Language = 1;
			// Main menu and status bar start shown; BASIS_DIALOG's OK handler changes the menu
			// flag and swaps the form's menu to match.
			BasisHauptMenueAnzeige = StBarAnzeige = true;
		}

	} // public class BASIS_GLOBALS : BASIS_TEXTE

} // namespace zenraTra
