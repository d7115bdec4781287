/*
 * Holds the program's localized user-interface texts in static tables and adds a set of
 * per-application state fields. The first index of every table is the language, with six rows in
 * the order the strings show: German, English, Spanish, Portuguese, Italian, French. The three
 * classes form an inheritance chain: ANW1_MENUE_TEXTE fills the menu tables, ANW1_TEXTE adds
 * project and message-box texts, and ANW1_GLOBALS adds state plus a reference to ANWENDUNG1. The
 * tables are static but are filled only by instance constructors, so they hold nulls until the
 * first object in the chain is built. Constructing ANW1_GLOBALS runs both base constructors first,
 * so that one construction fills every table, and later constructions write the same strings
 * again.
 */
using System;
using System.Drawing;

namespace Anw1
{
	/// <summary>
	/// Menu text tables laid out as [language, entry, field], where field 0 is the caption and
	/// field 1 the description. The context menu has three entries per language, while the
	/// application and room-graphic menus have four.
	/// </summary>
	[CLSCompliant(true)]
	public class ANW1_MENUE_TEXTE
	{
		/// <summary>
		/// Number of language rows and the first dimension of all three menu tables, so valid
		/// language indexes run from 0 to 5.
		/// </summary>
		const int MAXLANGUAGE = 6;

		/// <summary>
		/// Writes every caption and description into the static menu tables for all six languages;
		/// any slot not assigned here stays null.
		/// </summary>
		public ANW1_MENUE_TEXTE()
		{
			// Kontext-Menü
			KontextMenueTexte[0, 0, 0] = (string)("&Raumgrafik"); 
			KontextMenueTexte[0, 0, 1] = (string)("zeigt die Auswahl der Hintergrundgrafik"); 

			KontextMenueTexte[0, 1, 0] = (string)("&Dialog..."); 
			KontextMenueTexte[0, 1, 1] = (string)("öffnet das Dialogfenster der Anwendung"); 
 
			// The "-" entry gets only a caption: its field 1 is never assigned and stays null, so
			// code reading descriptions must allow for a null here.
			KontextMenueTexte[0, 2, 0] = (string)("-");                                    

			KontextMenueTexte[1, 0, 0] = (string)("&Room-graphic"); 
			KontextMenueTexte[1, 0, 1] = (string)("shows the selection of the background graphic"); 

			KontextMenueTexte[1, 1, 0] = (string)("&Dialog..."); 
			KontextMenueTexte[1, 1, 1] = (string)("opens the dialog-window of the application"); 
 
			KontextMenueTexte[1, 2, 0] = (string)("-");                                    

			KontextMenueTexte[2, 0, 0] = (string)("&Espacio-gráfico");    
			KontextMenueTexte[2, 0, 1] = (string)("muestras la selección del gráfico del fondo"); 

			KontextMenueTexte[2, 1, 0] = (string)("&Diálogo..."); 
			KontextMenueTexte[2, 1, 1] = (string)("abre el diálogo-ventana de la aplicación"); 
 
			KontextMenueTexte[2, 2, 0] = (string)("-");                                    

			KontextMenueTexte[3, 0, 0] = (string)("&Espaço-gráfico");                     
			KontextMenueTexte[3, 0, 1] = (string)("visões a seleção do gráfico de fundo"); 

			KontextMenueTexte[3, 1, 0] = (string)("&Diálogo..."); 
			KontextMenueTexte[3, 1, 1] = (string)("abre o diálogo-janela da aplicação"); 
 
			KontextMenueTexte[3, 2, 0] = (string)("-");                                    

			KontextMenueTexte[4, 0, 0] = (string)("&Spazio-grafico");                     
			KontextMenueTexte[4, 0, 1] = (string)("viste la selezione dello sfondo grafico"); 

			KontextMenueTexte[4, 1, 0] = (string)("&Dialogo..."); 
			KontextMenueTexte[4, 1, 1] = (string)("apre la dialogo-finestra della applicazione"); 
 
			KontextMenueTexte[4, 2, 0] = (string)("-");                                    

			KontextMenueTexte[5, 0, 0] = (string)("&Espace-graphique");                    
			KontextMenueTexte[5, 0, 1] = (string)("montrez le choix de graphique d'arrière-plan"); 

			KontextMenueTexte[5, 1, 0] = (string)("&Dialogue..."); 
			KontextMenueTexte[5, 1, 1] = (string)("ouvrez la fenêtre de dialogue de l'application"); 
 
			KontextMenueTexte[5, 2, 0] = (string)("-");                                    


			// Anwendung-Menü
			Anw1MenueTexte[0, 0, 0] = (string)("&Raumgrafik"); 
			Anw1MenueTexte[0, 0, 1] = (string)("zeigt die Auswahl der Hintergrundgrafik"); 

			Anw1MenueTexte[0, 1, 0] = (string)("&Dialog..."); 
			Anw1MenueTexte[0, 1, 1] = (string)("öffnet das Dialogfenster der Anwendung"); 
 
			Anw1MenueTexte[0, 2, 0] = (string)("-");                                    
 
			// Only the application menu has this fourth entry, the exit command; the context menu
			// table is one entry shorter and has no slot for it.
			Anw1MenueTexte[0, 3, 0] = (string)("&Beenden !");                     
			Anw1MenueTexte[0, 3, 1] = (string)("beendet die Anwendung");          


			Anw1MenueTexte[1, 0, 0] = (string)("&Room-graphic"); 
			Anw1MenueTexte[1, 0, 1] = (string)("shows the selection of the background graphic"); 

			Anw1MenueTexte[1, 1, 0] = (string)("&Dialog..."); 
			Anw1MenueTexte[1, 1, 1] = (string)("opens the dialog-window of the application"); 

			Anw1MenueTexte[1, 2, 0] = (string)("-");                                    
 
			Anw1MenueTexte[1, 3, 0] = (string)("&Close !");                       
			Anw1MenueTexte[1, 3, 1] = (string)("finishes the application");       
 
 
			Anw1MenueTexte[2, 0, 0] = (string)("&Espacio-gráfico");    
			Anw1MenueTexte[2, 0, 1] = (string)("muestras la selección del gráfico del fondo"); 

			Anw1MenueTexte[2, 1, 0] = (string)("&Diálogo..."); 
			Anw1MenueTexte[2, 1, 1] = (string)("abre el diálogo-ventana de la aplicación"); 

			Anw1MenueTexte[2, 2, 0] = (string)("-");                                    
 
			Anw1MenueTexte[2, 3, 0] = (string)("¡&Cerrar !");                     
			Anw1MenueTexte[2, 3, 1] = (string)("acabados la aplicación");                


			Anw1MenueTexte[3, 0, 0] = (string)("&Espaço-gráfico");                     
			Anw1MenueTexte[3, 0, 1] = (string)("visões a seleção do gráfico de fundo"); 

			Anw1MenueTexte[3, 1, 0] = (string)("&Diálogo..."); 
			Anw1MenueTexte[3, 1, 1] = (string)("abre o diálogo-janela da aplicação"); 
			
			Anw1MenueTexte[3, 2, 0] = (string)("-");                                    
 
			Anw1MenueTexte[3, 3, 0] = (string)("&Fim !");                         
			Anw1MenueTexte[3, 3, 1] = (string)("fim a aplicação");                


			Anw1MenueTexte[4, 0, 0] = (string)("&Spazio-grafico");                     
			Anw1MenueTexte[4, 0, 1] = (string)("viste la selezione dello sfondo grafico"); 

			Anw1MenueTexte[4, 1, 0] = (string)("&Dialogo..."); 
			Anw1MenueTexte[4, 1, 1] = (string)("apre la dialogo-finestra della applicazione"); 
 
			Anw1MenueTexte[4, 2, 0] = (string)("-");                                    
 
			Anw1MenueTexte[4, 3, 0] = (string)("&Fine !");
			Anw1MenueTexte[4, 3, 1] = (string)("finite la applicazione");    


			Anw1MenueTexte[5, 0, 0] = (string)("&Espace-graphique");                    
			Anw1MenueTexte[5, 0, 1] = (string)("montrez le choix de graphique d'arrière-plan"); 

			Anw1MenueTexte[5, 1, 0] = (string)("&Dialogue..."); 
			Anw1MenueTexte[5, 1, 1] = (string)("ouvrez la fenêtre de dialogue de l'application"); 
 
			Anw1MenueTexte[5, 2, 0] = (string)("-");                                    
 
			Anw1MenueTexte[5, 3, 0] = (string)("&Fin !");     
			Anw1MenueTexte[5, 3, 1] = (string)("finissez l'application");                


			// Raumgrafik-Menü
			RaumgrafikMenueTexte[0, 0, 0] = (string)("&Linien auf neuen Farben"); 
			RaumgrafikMenueTexte[0, 0, 1] = (string)("zeichnet eine Raumgrafik mit Linien auf gewechselten Wandfarben"); 

			// The ampersand goes before the access letter, as in Windows menu captions. This entry
			// marks its second letter (i) so it differs from the L of the entry above, which
			// starts with the same word; the other languages follow the same pattern.
			RaumgrafikMenueTexte[0, 1, 0] = (string)("L&inien auf Farben"); 
			RaumgrafikMenueTexte[0, 1, 1] = (string)("zeichnet Linien auf konstanten Wandfarben"); 

			RaumgrafikMenueTexte[0, 2, 0] = (string)("&Farben"); 
			RaumgrafikMenueTexte[0, 2, 1] = (string)("zeichnet eine Raumgrafik mit neuen Wandfarben"); 

			// Fourth room-graphic entry: a single-colour background with no room graphic.
			RaumgrafikMenueTexte[0, 3, 0] = (string)("&keine");    
			RaumgrafikMenueTexte[0, 3, 1] = (string)("wählt einen einfarbigen Hintergrund ohne Raumgrafik"); 


			RaumgrafikMenueTexte[1, 0, 0] = (string)("&Lines on new colors"); 
			RaumgrafikMenueTexte[1, 0, 1] = (string)("draws the room-graphic with lines on changed wall-colors"); 

			RaumgrafikMenueTexte[1, 1, 0] = (string)("L&ines on colors"); 
			RaumgrafikMenueTexte[1, 1, 1] = (string)("draws lines on constant wall-colors"); 

			RaumgrafikMenueTexte[1, 2, 0] = (string)("&colors"); 
			RaumgrafikMenueTexte[1, 2, 1] = (string)("draws the room graphic with changed wall colors"); 

			RaumgrafikMenueTexte[1, 3, 0] = (string)("&none");    
			RaumgrafikMenueTexte[1, 3, 1] = (string)("selects a monochrome background without room graphic"); 


			RaumgrafikMenueTexte[2, 0, 0] = (string)("&Líneas en los nuevos colores"); 
			RaumgrafikMenueTexte[2, 0, 1] = (string)("dibuja el espacio-gráfico con los líneas modelos en los colores cambiados"); 
 
			RaumgrafikMenueTexte[2, 1, 0] = (string)("Lín&eas en los colores"); 
			RaumgrafikMenueTexte[2, 1, 1] = (string)("dibuja los líneas en los pared-colores constantes"); 
  
			RaumgrafikMenueTexte[2, 2, 0] = (string)("&colores");    
			RaumgrafikMenueTexte[2, 2, 1] = (string)("dibuja un espacio-gráfico con los colores cambiados"); 

			RaumgrafikMenueTexte[2, 3, 0] = (string)("&ninguno");    
			RaumgrafikMenueTexte[2, 3, 1] = (string)("selecciona un fondo monocromático sin espacio gráfico");      


			RaumgrafikMenueTexte[3, 0, 0] = (string)("&Linhas em cores novas"); 
			RaumgrafikMenueTexte[3, 0, 1] = (string)("desenha o espaço-gráfico com linhas em cores mudadas"); 

			RaumgrafikMenueTexte[3, 1, 0] = (string)("L&inhas em cores"); 
			RaumgrafikMenueTexte[3, 1, 1] = (string)("desenha linhas em parede-cor constantes"); 

			RaumgrafikMenueTexte[3, 2, 0] = (string)("&cores");    
			RaumgrafikMenueTexte[3, 2, 1] = (string)("desenha um espaço-gráfico com cores mudadas"); 

			RaumgrafikMenueTexte[3, 3, 0] = (string)("&nenhum");    
			RaumgrafikMenueTexte[3, 3, 1] = (string)("seleciona um fundo monocromático sem espaço-gráfico"); 


			RaumgrafikMenueTexte[4, 0, 0] = (string)("&Linee su colori nuovi");    
			RaumgrafikMenueTexte[4, 0, 1] = (string)("disegnate la grafica di spazio con linee su colori cambiati"); 

			RaumgrafikMenueTexte[4, 1, 0] = (string)("L&inee su colori");    
			RaumgrafikMenueTexte[4, 1, 1] = (string)("disegnate i linee sui colori parietali costantiles"); 

			RaumgrafikMenueTexte[4, 2, 0] = (string)("&Colori");    
			RaumgrafikMenueTexte[4, 2, 1] = (string)("disegnate una grafica di spazio con colori cambiati"); 

			RaumgrafikMenueTexte[4, 3, 0] = (string)("&nessuno");    
			RaumgrafikMenueTexte[4, 3, 1] = (string)("seleziona un sfondo monocromatico senza spazio-grafico"); 

			RaumgrafikMenueTexte[5, 0, 0] = (string)("&Lignes sur les nouvelles couleurs"); 
			RaumgrafikMenueTexte[5, 0, 1] = (string)("dessinez un art graphique d'espace avec lignes sur les couleurs changées"); 

			RaumgrafikMenueTexte[5, 1, 0] = (string)("L&ignes sur les couleurs"); 
			RaumgrafikMenueTexte[5, 1, 1] = (string)("dessinez des lignes sur les couleurs de mur constantes"); 

			RaumgrafikMenueTexte[5, 2, 0] = (string)("&couleurs");    
			RaumgrafikMenueTexte[5, 2, 1] = (string)("dessinez un art graphique d'espace avec les couleurs changées"); 

			RaumgrafikMenueTexte[5, 3, 0] = (string)("&aucun");    
			RaumgrafikMenueTexte[5, 3, 1] = (string)("sélectionne une origine monochrome sans espace-graphique"); 


		} // ANW1_MENUE_TEXTE()

		// Kontext-Menü
		public static string[,,] KontextMenueTexte = new string[MAXLANGUAGE,3,2];

		// Anwendung-Menü
		public static string[,,] Anw1MenueTexte = new string[MAXLANGUAGE,4,2];

		// Raumgrafik-Menü
		public static string[,,] RaumgrafikMenueTexte = new string[MAXLANGUAGE,4,2];

	} // public class ANW1_MENUE_TEXTE


	/// <summary>
	/// Extends the menu tables with project texts and sensor messages. Its constructor runs after
	/// the base constructor, so building one instance fills all five static tables.
	/// </summary>
	[CLSCompliant(true)]
	public class ANW1_TEXTE : ANW1_MENUE_TEXTE
	{

		/// <summary>
		/// Fills ProjektTexte and MessageBoxTexte for language rows 0 to 5; by this point the base
		/// constructor has already filled the menu tables.
		/// </summary>
		public ANW1_TEXTE() // ANW1_TEXTE()
		{
			// MessageBox-Texte
			ProjektTexte[0, 0] = "Anwendung 1";
			// Column 1 is a multi-line text built by concatenation. The two Environment.NewLine
			// values after the first sentence leave a blank line, and the last one puts the web
			// address on a line of its own.
			ProjektTexte[0, 1] = "Grafikbeispiel mit Verwendung des Basisprojekts innerhalb des .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "Bitte besuchen Sie unsere Seite für Entwickler unter " 
				+ Environment.NewLine + "http://www.devtools.example/Entwicklung.htm";
			ProjektTexte[0, 2] = "Anwendung 1 bereit...";
			// The other columns hold short strings: column 0 the application name, column 2 a
			// ready message, column 3 the name with a test-version suffix.
			ProjektTexte[0, 3] = "Anwendung 1 (Testversion)";

			ProjektTexte[1, 0] = "Application 1";
			ProjektTexte[1, 1] = "Grafic example with use of the Basis-project within the .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "Please visit our side for developers at " 
				+ Environment.NewLine + "http://www.devtools.example/English/ Development.htm";
			ProjektTexte[1, 2] = "Application 1 ready...";
			ProjektTexte[1, 3] = "Application 1 (Test-version)";

			ProjektTexte[2, 0] = "Aplicación 1";
			ProjektTexte[2, 1] = "El ejemplo de Grafic con el uso del Base-proyecto dentro del .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "Por favor visite nuestro lado para diseñadores a " 
				+ Environment.NewLine + "http://www.devtools.example/Spanish/ Development.htm";
			ProjektTexte[2, 2] = "Aplicación 1 dispuesto...";
			ProjektTexte[2, 3] = "Aplicación 1 (Prueba-versión)";

			ProjektTexte[3, 0] = "Aplicação 1";
			ProjektTexte[3, 1] = "Exemplo de Grafic com uso do Base-projeto dentro do .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "Por favor visita nosso lado para fomentador a " 
				+ Environment.NewLine + "http://www.devtools.example/Portuguese/ Development.htm";
			ProjektTexte[3, 2] = "Aplicação 1 disposto...";
			ProjektTexte[3, 3] = "Aplicação 1 (Teste-versão)";

			ProjektTexte[4, 0] = "Applicazione 1";
			ProjektTexte[4, 1] = "Esempio di Grafic con uso del Base-progetto all'interno del .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "Per favore visiti il nostro lato per sviluppatore a " 
				+ Environment.NewLine + "http://www.devtools.example/Italian/ Development.htm";
			ProjektTexte[4, 2] = "Applicazione 1 disposto...";
			ProjektTexte[4, 3] = "Applicazione 1 (Prova-versione)";

			ProjektTexte[5, 0] = "Application 1";
			ProjektTexte[5, 1] = "Exemple Grafic avec usage du Base projet dans le .Net MDI-Projektworkspace." 
				+ Environment.NewLine + Environment.NewLine + "S'il vous plaît visite notre côté pour développeurs à " 
				+ Environment.NewLine + "http://www.devtools.example/French/ Development.htm";
			ProjektTexte[5, 2] = "Application 1 prêt...";
			ProjektTexte[5, 3] = "Application 1 (Version de test)";

			// Column 0 of MessageBoxTexte reports a missing ambient light sensor, and column 1 a
			// missing acceleration sensor, in each language row.
			MessageBoxTexte[0, 0] = "Es steht leider kein Umgebungslichtsensor zur Verfügung.";
			MessageBoxTexte[0, 1] = "Es steht kein Beschleunigungssensor zur Verfügung.";

			MessageBoxTexte[1, 0] = "There is unfortunately no ambient light sensor.";
			MessageBoxTexte[1, 1] = "There is no acceleration sensor.";

			MessageBoxTexte[2, 0] = "Desafortunadamente no hay sensor de luz ambiental.";
			MessageBoxTexte[2, 1] = "No hay ninguna sensor de aceleración.";

			MessageBoxTexte[3, 0] = "Infelizmente não há sensor de luz ambiente.";
			MessageBoxTexte[3, 1] = "Não há nenhum sensor de aceleração.";

			MessageBoxTexte[4, 0] = "Sfortunatamente non c'è sensore di luce ambientale.";
			MessageBoxTexte[4, 1] = "Non esiste un sensore di accelerazione.";

			MessageBoxTexte[5, 0] = "Il n'y a malheureusement pas de capteur de lumière ambiante.";
			MessageBoxTexte[5, 1] = "Il n'existe pas de capteur d'accélération.";

		} // ANW1_TEXTE()

		// MessageBox-Texte
		public static string[,] ProjektTexte = new string[6,4];
		/// <summary>
		/// Both tables use a literal 6 for the language dimension, matching the six rows the
		/// constructor fills. This size is not taken from MAXLANGUAGE, so adding a language means
		/// changing it here as well as in the menu tables.
		/// </summary>
		public static string[,] MessageBoxTexte = new string[6,2];

	} // public class ANW1_TEXTE : ANW1_MENUE_TEXTE


	/// <summary>
	/// Per-application state on top of the text tables. Unlike the tables, these are instance
	/// fields, so each ANW1_GLOBALS object carries its own values.
	/// </summary>
	[CLSCompliant(true)]
	public class ANW1_GLOBALS : ANW1_TEXTE
	{
		/// <summary>
		/// Reference to the ANWENDUNG1 object passed to the constructor, assigned once there.
		/// </summary>
		public ANWENDUNG1 Anw1;

		/// <summary>
		/// The constructor does not set this, so it starts at 0.
		/// </summary>
		public int Anw1DialogSeite;
		public bool Anw1Dialog_Init;
		public int Raumgrafik;
		/// <summary>
		/// Each _Alt field pairs with the field of the same name without the suffix, and the
		/// constructor sets none of them. So right after construction Raumgrafik_Alt is 0 while
		/// Raumgrafik is 2, and Umgebungslichtwert_Alt is 0 while Umgebungslichtwert is 100.
		/// </summary>
		public int Raumgrafik_Alt;
		public int Umgebungslichtwert;
		public int Umgebungslichtwert_Alt;
		/// <summary>
		/// Not set by the constructor, so it starts false.
		/// </summary>
		public bool neuer_Umgebungslichtwert;

		/// <summary>
		/// Lichtsensor_aktiv and Lichtsensor_aktiv_Alt both start false, so they are equal after
		/// construction.
		/// </summary>
		public bool Lichtsensor_aktiv;
		public bool Lichtsensor_aktiv_Alt;

		/// <summary>
		/// Point and Rectangle geometry for the room graphic. Of these three, only Raumfaktor gets
		/// a start value (3); Raumtiefe and RaumbodenRect keep their all-zero defaults.
		/// </summary>
		public Point Raumtiefe;
		public int Raumfaktor;
		public Rectangle RaumbodenRect;

		/// <summary>
		/// Gr_Init and HatchStyle are plain ints that the constructor leaves at 0.
		/// </summary>
		public int Gr_Init;
		public int HatchStyle;

		/// <summary>
		/// Stores the owning application and sets start values. The implicit base constructor chain
		/// runs first, so all static text tables are already filled when these assignments run.
		/// </summary>
		public ANW1_GLOBALS(ANWENDUNG1 Anwendung1)
		{
			Anw1 = Anwendung1;

			// Sets explicitly the same value the field would have by default.
			Anw1Dialog_Init = false;
			Raumgrafik = 2;
			Raumfaktor = 3;

			// Start value 100; its _Alt partner stays 0 and neuer_Umgebungslichtwert stays false.
			Umgebungslichtwert = 100;
		}

	} // public class ANW1_GLOBALS : ANW1_TEXTE

} // namespace Anw1
