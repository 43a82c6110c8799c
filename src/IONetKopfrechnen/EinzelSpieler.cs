/*
 * Client-side display of a round: server command strings are parsed into shared static state and
 * into TextZoomer animations, which background threads draw onto the shared Bild.
 * BearbeiteServerBefehl is the entry point. STARTGAME starts MachSachen, which redraws all pending
 * animations about every 20 ms while the state is ImSpiel. STOPGAME starts ZeigeDieAuswertung,
 * which scrolls the ranking from the last POINTS message. Each of these two threads joins the
 * other before drawing. The server's SchickeAnAlle also passes every broadcast command here, so
 * the host shows the same round.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Net.Sockets;
using IOTools;

namespace IONetKopfrechnen
{
	public class EinzelSpieler
	{
		public enum Zustand {VorDemSpiel, ImSpiel, NachDemSpiel};
		public static Bild dasBild = new Bild();
		public static int BildBreite = 0;
		public static int BildHoehe  = 0;
		public static Zustand derZustand = Zustand.VorDemSpiel;
		public static Thread SpielAblaufDienst;
		public static Thread AuswertungsDienst;
		
		public static ArrayList Nachrichten = ArrayList.Synchronized(new ArrayList()); // der Zeichen-Thread entfernt, Server und Fenster fügen hinzu
		/// <summary>
		/// Earliest start of the next MESSAGE scroller; each message pushes it later so that
		/// messages follow one another.
		/// </summary>
		public static DateTime NachrichtenStartZeit;
		public static TextZoomer LoesungTZ;
		public static string Rangliste="";
		public static string AufgabenText="";
		public static string[] AufgabenLoesungen;
		public static string AktuellerAufgabentyp="";
		/// <summary>
		/// Both durations are in milliseconds and are replaced by the values in each QUESTION.
		/// </summary>
		public static int LoesungZeitDauer = 4*1000+100;
		public static int AufgabenZeitDauer = 5*1000+200;
		public static DateTime AufgabenZeitStopp;
		
		static bool SchonGeantwortet = false;
		/// <summary>
		/// Reads true only while the current task is unanswered and its deadline has not passed;
		/// setting true clears the answered flag, setting false marks the task as answered.
		/// </summary>
		public static bool AntwortenErlaubt
		{
			get {return (!SchonGeantwortet)&(DateTime.Now<AufgabenZeitStopp);}
			set {SchonGeantwortet=!value;}
		}
		
		
		
		public static void MachSachen()
		{
			// erst zeichnen, wenn die Auswertung der letzten Runde mit dasBild fertig ist
			if (AuswertungsDienst != null) AuswertungsDienst.Join();
			while (derZustand==Zustand.ImSpiel) {
				ArrayList Liste;
				// A copy is iterated because other threads add to Nachrichten while finished
				// entries are removed here.
				try{Liste = new ArrayList(Nachrichten.ToArray());}catch{Liste=null;}
				dasBild.G.Clear(Color.Black);
				
				foreach(TextZoomer tz in Liste) {
					tz.ZeigDich(dasBild);
					if (tz.ZustAkt == TextZoomer.Zustand.IstFertig) Nachrichten.Remove(tz);
				}
				if (LoesungTZ != null) {
					LoesungTZ.ZeigDich(dasBild);
					if (LoesungTZ.ZustAkt==TextZoomer.Zustand.IstFertig) LoesungTZ = null;
				};
				if (AufgabenZeitStopp>DateTime.Now)
				{
					// The argument is the elapsed fraction: with AufgabenZeitDauer 5200 and 1300
					// ms left, 1 - 1300/5200 = 0.75.
					Zeichner.ZeigeRestzeit(dasBild,1-(AufgabenZeitStopp - DateTime.Now).TotalMilliseconds/AufgabenZeitDauer);
				}
				dasBild.Refresh();
				// kein DoEvents auf diesem Thread: unter Mono verhakt es sich mit dem UI-Thread; die Pause lässt dem UI-Thread Zeit
				Thread.Sleep(20);
			};
		}
		
		
		public static void ZeigeDassGesendetWurde(bool warrichtig)
		{
			// The word grows from size 4 to 32 and shrinks back over three quarters of
			// LoesungZeitDauer; integer division gives 4100/4*3 = 3075 ms.
			if (warrichtig) Nachrichten.Add(new TextZoomer("richtig", BildBreite/2,200, BildBreite/2,200, 4,32,4, Color.Green	, DateTime.Now, DateTime.Now.AddMilliseconds(LoesungZeitDauer/4*3)));
			else Nachrichten.Add(new TextZoomer("falsch", BildBreite/2,200, BildBreite/2,200, 4,32,4, Color.Red	, DateTime.Now, DateTime.Now.AddMilliseconds(LoesungZeitDauer/4*3)));
		}
		
		
		public static void ZeigeDieAuswertung()
		{
			// erst zeichnen, wenn der Spielablauf mit dasBild fertig ist
			if (SpielAblaufDienst != null) SpielAblaufDienst.Join();
			ArrayList Liste = new ArrayList();
			string Aufgabenzeile= "";
			int Zeile=0;
			int SchriftGroesse=16;
			// POINTS layout is POINTS|name|right|bonus|... with a trailing '|', so two players
			// give 8 fields and the loop below visits i = 1 and 4.
			string[] PuffArr = Rangliste.Split("|".ToCharArray());

			Color Klr; int Start = 0;
			Klr = Color.Yellow;
			Aufgabenzeile = "Runde zuende";
			SchriftGroesse = 32;
			Liste.Add(new TextZoomer(Aufgabenzeile, 
							BildBreite+150, BildHoehe/2,
							-150, BildHoehe/2,
							SchriftGroesse,
							Klr,
							DateTime.Now.AddSeconds(Start+1),
							DateTime.Now.AddSeconds(Start+4)));
			Start = Start + 4;
			SchriftGroesse = 16;
			
			// Each line scrolls from below the image to above it in 10 s, starting after the 4 s
			// banner; triple i starts (i-1)/4 s later, e.g. second place 0.75 s after first place.
			for (int i=1; i<PuffArr.Length - 1; i+=3) {
				
				Aufgabenzeile = ((i-1)/3 + 1).ToString() + ". Platz: " +
								PuffArr[i] + " mit " + PuffArr[i+1] + " Richtigen und " + 
								PuffArr[i+2] + " Zeitbonus";

				using (Font Schrift = new Font("Arial",SchriftGroesse)) Zeile = (int)dasBild.G.MeasureString(Aufgabenzeile, Schrift).Width;

				Liste.Add(new TextZoomer(Aufgabenzeile,
							BildBreite/2,
							BildHoehe+40,
							BildBreite/2,
							-40,
							SchriftGroesse, SchriftGroesse, SchriftGroesse,
							Klr,
							DateTime.Now.AddSeconds(Start + (1d*(i-1))/4), 
							DateTime.Now.AddSeconds(Start + (1d*(i-1))/4+10)));
			}
			
			bool Fertig = false;
			// Ends once every entry reports IstFertig, or earlier when the state leaves
			// NachDemSpiel, e.g. on a new STARTGAME.
			while (derZustand==Zustand.NachDemSpiel & Fertig==false)
			{ 
				dasBild.G.Clear(Color.Black);
				Fertig=true;
				foreach (TextZoomer tz in Liste)
				{
					tz.ZeigDich(dasBild);
					if (tz.ZustAkt != TextZoomer.Zustand.IstFertig) Fertig=false;
					
				}
				dasBild.Refresh();
				Thread.Sleep(20); // wie in MachSachen
			};
		}	
		
		public static bool BearbeiteServerBefehl(string T)
		{
			string[] Wortwart = T.Split("|".ToCharArray());
			if (Wortwart[0]=="STARTGAME")
			{
				derZustand=Zustand.ImSpiel;
				Nachrichten.Add(new TextZoomer("Runde beginnt", 
												BildBreite+150, BildHoehe/2,
												-150, BildHoehe/2,
												32,
												Color.Yellow,
												DateTime.Now.AddSeconds(0),
												DateTime.Now.AddSeconds(4)));
				SpielAblaufDienst = new Thread(MachSachen);
				SpielAblaufDienst.Start();
				
			} else if (Wortwart[0] == "STOPGAME")
			{
				if (derZustand==Zustand.ImSpiel)
				{
					derZustand=Zustand.NachDemSpiel;
					AuswertungsDienst = new Thread(ZeigeDieAuswertung);
					AuswertungsDienst.Start();
				}
			} else if (Wortwart[0] == "POINTS")
			{
				Rangliste = T;
			} else if (Wortwart[0] == "MESSAGE")
			{
				DateTime Jetzt = DateTime.Now;
				// Queues the message behind the previous one instead of starting it at once.
				if (Jetzt<NachrichtenStartZeit) Jetzt = NachrichtenStartZeit;
				TextZoomer puff = new TextZoomer(Wortwart[1], dasBild.BitMp.Width, 70,
												0,70,
												20,20,20,
												Color.Black,Color.White,Color.Black,
												Jetzt,
												Jetzt.AddSeconds(6));
				// A 30-character message delays the next one by 3 s.
				NachrichtenStartZeit = Jetzt.AddSeconds(1d*Wortwart[1].Length/10);
				Nachrichten.Add(puff);
				
			}else if (Wortwart[0] == "QUESTION")
			{
				// QUESTION layout: text, task time in ms, solution time in ms, then the solutions;
				// only the first one is displayed.
				AufgabenText = Wortwart[1];

				AufgabenZeitDauer = Convert.ToInt32(Wortwart[2]);
				AufgabenZeitStopp = DateTime.Now.AddMilliseconds(AufgabenZeitDauer);

				LoesungZeitDauer = Convert.ToInt32(Wortwart[3]);
				AufgabenLoesungen = new string[Wortwart.Length-4];
				for (int i=4; i<(Wortwart.Length); i++) AufgabenLoesungen[i-4] = Wortwart[i];
				Nachrichten.Add(new TextZoomer(Wortwart[1], BildBreite/2+20,95,BildBreite/2-20,105,24,24,24,Color.White, Color.White,Color.White, 
												DateTime.Now,
												AufgabenZeitStopp));
				// Scheduled from the deadline onward, for three quarters of the solution time.
				LoesungTZ = new TextZoomer("leider zu langsam", BildBreite/2,180, BildBreite/2,180, 4,32,4, Color.Orange	, AufgabenZeitStopp, AufgabenZeitStopp.AddMilliseconds(LoesungZeitDauer/4*3));
				Nachrichten.Add(new TextZoomer(AufgabenLoesungen[0], BildBreite/2-10,100,BildBreite/2+10,100, 24,24,24, Color.LightGray, AufgabenZeitStopp, AufgabenZeitStopp.AddMilliseconds(LoesungZeitDauer)));
				AntwortenErlaubt=true;
				
			}
			// Unknown commands are ignored, and the result is true in every case.
			return true;
		}
	}
}
