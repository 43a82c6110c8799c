/*
 * Game server: a listener thread accepts TCP connections and starts one receive thread per socket,
 * which splits the incoming text at ';' and hands each '|'-separated command to
 * BearbeiteKlientenBefehl. Registered players are kept in the synchronized Klienten list with
 * their correct answers and time bonus. That list is mirrored into a ListView, which is rebuilt
 * and ranked on the UI thread after each handled command. StartSpiel runs a round by broadcasting
 * STARTGAME, then QUESTION lines with pauses between them, then the ranking and STOPGAME.
 * StartServer must run before anything uses Klienten.
 */
using System;
using System.Collections;
using System.Text; 
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using IOTools;

namespace IONetKopfrechnen
{
	/// <summary>
	/// One connected player: its socket, its receiving thread and its score for the current round.
	/// </summary>
	public class Klient
	{
		public Thread derKlientenThread;
		public EndPoint derKlientenEndpunkt;
		public string derSpielerName;
		public Socket derKlientenSocket;
		public int RichtigeLoesungen=0;
		public long ZeitBonus = 0;
		
		public void Resetten()
		{
			RichtigeLoesungen = 0;
			ZeitBonus = 0;
		}

		public Klient(string SN, Thread Th, Socket So)
		{
			derSpielerName = SN;
			derKlientenEndpunkt = So.RemoteEndPoint;
			derKlientenThread = Th;
			derKlientenSocket = So;
		}
		/// <summary>
		/// Sets only the name; socket, endpoint and thread stay null.
		/// </summary>
		public Klient(string SN, int x, int y)
		{
			derSpielerName = SN;
		}
		
		/// <summary>
		/// Returns the first player with exactly this name, or null when none matches.
		/// </summary>
		public static Klient FindeSpieler(ArrayList Kl, string SN)
		{
			foreach (Klient o in Kl)
			{
				if (o.derSpielerName == SN) return o;
			}
			return null;
		}
	}
	
	/// <summary>
	/// Orders ListView rows by one column, either as text or as a number, ascending or descending.
	/// </summary>
	public class Sortierer:IComparer {
        int Spalte = 0;
        int Multiplikator = 1;
        bool Text=true;
        /// <summary>
        /// The culture's thousands separator, read from the formatted "1,000" (for example ',' or
        /// '.'), so that it can be stripped before parsing.
        /// </summary>
        string Trenner = 1000.ToString("#,#").Substring(1,1);
        public Sortierer(int SpaltenNummer, bool TextInhalt, bool Steigend) {
          Spalte = SpaltenNummer;
          Text = TextInhalt;
          if (Steigend) Multiplikator = 1; else Multiplikator =-1;
        }
        public int Compare(Object x, Object y) {
          string Xkl = ((ListViewItem)x).SubItems[Spalte].Text;
          string Ykl = ((ListViewItem)y).SubItems[Spalte].Text;
          
          if (Text) return Multiplikator * Xkl.CompareTo(Ykl);
          else {
          	long Xl=0; long Yl=0;
          	// Text that starts with a minus sign is compared as 0.
          	if (Xkl.Substring(0,1)!="-") Xl = long.Parse(Xkl.Replace(Trenner,""));
          	if (Ykl.Substring(0,1)!="-") Yl = long.Parse(Ykl.Replace(Trenner,""));
          	if (Xl>Yl) return Multiplikator;
          	else if (Xl==Yl) return (Spalte+1 < ((ListViewItem)x).SubItems.Count) ? new Sortierer(Spalte+1, Text, Multiplikator==1).Compare(x, y) : 0; // Gleichstand: die Spalte rechts daneben entscheidet
          	else return -1*Multiplikator;
          }
        }
	}
	
	public class SRVmain
	{
		public enum Zustand {VorDemSpiel, ImSpiel,NachDemSpiel};
		
		public static int listenport = 13131;
		public static string srvIP = "";
		public static Thread Verbinder;
		public static Thread NeuerClientDienst;
		public static Socket NeuerClientSocket;
		public static Zustand derZustand=Zustand.VorDemSpiel;
		public static bool keepListenerAlive = true;
		public static ArrayList Klienten;
		public static DateTime SpielStartZeitPunkt = DateTime.Now;
		public static ListView dieListe;
		private delegate void SichererRufDelegat();
		public static IOTools.Zufall derZufall = new IOTools.Zufall();
		public static int AufgabenZeitDauer = 5000;
		public static int LoesungZeitDauer = 4000;
		public static int AufgabenAnzahl = 3;
		
		
		
		public static void AktualisiereListe()
		{
			// Controls may only be changed on their UI thread, so calls from client threads are
			// marshalled there with Invoke.
			if (dieListe.InvokeRequired)           // 'Aktualisiere' von einem anderen
			{							   // Thread aufgerufen, daher muss delegiert werden
				SichererRufDelegat DelRuf = new SichererRufDelegat(AktualisiereListe);
				dieListe.Invoke(DelRuf);
			} else
			{
				dieListe.Items.Clear();
				foreach (Klient A in Klienten.ToArray())
				{
					dieListe.Items.Add(new ListViewItem(new string[] {"0",A.derSpielerName,A.RichtigeLoesungen.ToString(),A.ZeitBonus.ToString()}));
				}
				// Ranks by correct answers, descending; ties fall to the time bonus in column 3.
				// Column 3 is the last one (4 columns), so an equal bonus returns 0.
				dieListe.ListViewItemSorter = new Sortierer(2,false, false);
				dieListe.Sort();
				// Column 0 is then filled with the rank, starting at 1.
				for (int i=0; i<dieListe.Items.Count; i++) dieListe.Items[i].SubItems[0].Text = (i+1).ToString();
				dieListe.Refresh();
			}
		}
		
		public static void StoppSpiel()
		{
			// The ranking goes out before STOPGAME, because the receiving display scrolls whatever
			// POINTS it last received.
			SchickeRanglisteAnAlle();
			SchickeAnAlle("STOPGAME");
			derZustand = Zustand.NachDemSpiel;
		}
		
		public static void StartSpiel(TextBox tFrage, TextBox TNummer, TextBox TAntwort)
		{
			SchickeAnAlle("STARTGAME");
			derZustand=Zustand.ImSpiel;
			// The 4000 ms match the 4 s "Runde beginnt" banner the clients show.
			FeedBacker.MachPause(4000, true);
			
			tFrage.Text = "Runde beginnt...";
			string Aufgabenzeile="";
			string Aufgabentext="";
			string PufferLoesung="";
			string Puffer = "";

			for (int i=0; i<AufgabenAnzahl; i++)
			{
				if (derZustand != Zustand.ImSpiel) {break;}
				
				while (Puffer.Contains(Aufgabenzeile)) Aufgabenzeile = AufgabenMacher.NeueAufgabe(AufgabenZeitDauer, LoesungZeitDauer);
				Puffer=Puffer + Aufgabenzeile;
				Aufgabentext = Aufgabenzeile.Split("|".ToCharArray())[1];
				// Field 4 of the task line is its first solution; field 1 is its text.
				PufferLoesung = Aufgabenzeile.Split("|".ToCharArray())[4];
				
				SchickeAnAlle(Aufgabenzeile);
				EinzelSpieler.AktuellerAufgabentyp=AufgabenMacher.LetzterAufgabentyp;
				
				TNummer.Text = (i+1).ToString() + " von " + AufgabenAnzahl.ToString(); 
				
				tFrage.Text = Aufgabentext;
				TAntwort.Text = "?";
				// Each wait adds 250 ms to the task or solution time sent to clients.
				FeedBacker.MachPause(AufgabenZeitDauer+250,true);
				TAntwort.Text = PufferLoesung;
				FeedBacker.MachPause(LoesungZeitDauer+250, true);
			};
			
			tFrage.Text = "";
			TNummer.Text = "";
			TAntwort.Text = "";
			StoppSpiel();
		}
		
		
		public static void BeendeServer()
		{
			derZustand = Zustand.NachDemSpiel;
			foreach (Klient o in Klienten.ToArray())
			{
				// Each client is told before its socket is closed; the listener loop sees the
				// cleared flag only after its next accept returns.
				SchickeAnKlient(o,"SERVERDISCONNECT");
				o.derKlientenSocket.Close();
			}
			if (NeuerClientSocket != null) NeuerClientSocket.Close();
			keepListenerAlive = false;
			Application.Exit();
			Environment.Exit(0);
		}
		
		public static void SchickeRanglisteAnAlle()
		{
			string Puffer = "POINTS|";
			for (int i=0; i<dieListe.Items.Count; i++)
			{
				// Appends name, correct answers and bonus in rank order, each followed by '|'.
				Puffer = Puffer + dieListe.Items[i].SubItems[1].Text+ "|" + dieListe.Items[i].SubItems[2].Text + "|" +dieListe.Items[i].SubItems[3].Text + "|";
			}
			SchickeAnAlle(Puffer);
		}
		
		public static void SchickeAnKlient(Klient Z, string T)
		{
			// Every message ends in ';', which the receiver uses to split commands.
			byte[] Meld = Encoding.UTF8.GetBytes(T + ";");
			SchickeAnKlient(Z,Meld);
		}
		
		public static void SchickeAnKlient(Klient Z, byte[] P)
		{
			try {
				Z.derKlientenSocket.Send(P, P.Length, SocketFlags.None);
				
				string Puffer = Encoding.UTF8.GetString(P);
				// Question lines are logged without their text and solutions.
				if (Puffer.Contains("QUESTION")) Puffer="QUESTION...";
				FeedBacker.FeedBack("SENT (" + Z.derSpielerName + "): " +  Puffer, FeedBacker.ZeitStempel.Uhrzeit);
				
			} catch {
				FeedBacker.FeedBack("Fehler beim Senden an (->trenne Verbindung) " + Z.derSpielerName, FeedBacker.ZeitStempel.Uhrzeit);
				Z.derKlientenSocket.Close();
				return;
			};

		}
		
		public static void SchickeAnAlle(string T)
		{
			byte[] Meld = Encoding.UTF8.GetBytes(T + ";");
			
				foreach (Klient O in Klienten.ToArray())
					SchickeAnKlient(O, Meld);
				
			// The local display processes the same command the clients receive.
			EinzelSpieler.BearbeiteServerBefehl(T);
		}
		
		public static bool BearbeiteKlientenBefehl(Klient vonK, string T)
		{	
			string[] Wortwart = T.Split("|".ToCharArray());
			if (Wortwart[0]=="CONNECT")
			{
				// Joining during a running round is refused, and the socket is closed.
				if (derZustand == Zustand.ImSpiel)
				{
					FeedBacker.FeedBack("Der Klient " + Wortwart[1] + " wollte sich anmelden, wurde aber abgewiesen, weil gerade ein Spiel läuft.", FeedBacker.ZeitStempel.Uhrzeit);
					SchickeAnKlient(vonK,"Du kannst Dich im Moment nicht anmelden, weil gerade ein Spiel läuft.");
					SchickeAnKlient(vonK,"DISCONNECT");
					Klienten.Remove(vonK);
					vonK.derKlientenSocket.Close();
					return false;
				}

				Wortwart[1] = Wortwart[1].Trim();
				if (Wortwart[1] == "") Wortwart[1]="Namenlos";
				bool Doppelt = false;
				foreach (Klient O in Klienten.ToArray())
				{
					if (O.derSpielerName == Wortwart[1]) Doppelt = true;
				}
				if (Doppelt) {
					// A taken name gets the list size plus one appended, e.g. "Anna" with two
					// players becomes "Anna_3".
					Wortwart[1] = Wortwart[1] + "_" + (Klienten.Count + 1).ToString();
				}
				vonK.derSpielerName = Wortwart[1];
				// The client learns the final name before it is listed.
				SchickeAnKlient(vonK,"NAME|" + Wortwart[1]);
				
				Klienten.Add(vonK);
				FeedBacker.FeedBack(Wortwart[1] + " wurde als Klient aufgenommen.", FeedBacker.ZeitStempel.Uhrzeit);
			} else if (Wortwart[0]=="DISCONNECT")
			{
				SchickeAnKlient(vonK,"DISCONNECT");
				Klienten.Remove(vonK);
				vonK.derKlientenSocket.Close();
				FeedBacker.FeedBack(vonK.derSpielerName + " wurde getrennt.", FeedBacker.ZeitStempel.Uhrzeit);
				return false;
			} else if (Wortwart[0]=="ANSWER")
			{
				// The client reports its own increments for correct answers and time bonus, and
				// they are added unchecked.
				vonK.RichtigeLoesungen+=Convert.ToInt32(Wortwart[1]);
				vonK.ZeitBonus+=Convert.ToInt32(Wortwart[2]);
			}
			// Empty pieces, such as the one after the last ';', reach this point too and only
			// refresh the list.
			AktualisiereListe();
			return true;
		}
		 
		public static void DienstFuerKlient(object So)
		{
			bool Klappts = true;
			string Puffer = "";
			string[] Puffarr;
			Socket derKlientenSocket=(Socket)So;
			// The player is only added to Klienten by a later CONNECT command.
			Klient derNeueKlient = new Klient("NochOhneName", Thread.CurrentThread, derKlientenSocket);
			while (Klappts==true) {
				try {
					byte[] Buffer = new byte[1024];
					// A read of 0 bytes closes the socket; the next Receive then throws and the
					// catch below ends this thread.
					if (derKlientenSocket.Receive(Buffer) == 0) { derKlientenSocket.Close(); continue; } // Gegenseite hat getrennt
					// Trimming removes the unused zero bytes at the end of the 1024-byte buffer.
					Puffer = Encoding.UTF8.GetString(Buffer).Trim(new char[] {'\n', '\r', '\0'});
					FeedBacker.FeedBack("REC. (" + derNeueKlient.derSpielerName + "): " + Puffer, FeedBacker.ZeitStempel.Uhrzeit);
				} catch {
					if (!derKlientenSocket.Connected)
					{
						Klappts = false;
						FeedBacker.FeedBack("Kommunikation mit " + derNeueKlient.derSpielerName + " wurde wegen eines Fehlers abgebrochen", FeedBacker.ZeitStempel.Uhrzeit);
						derNeueKlient.derKlientenSocket.Close();
						Klienten.Remove(derNeueKlient);
						return;
					}
				};
				Puffarr = Puffer.Split(";".ToCharArray());
				for (int i=0; i<Puffarr.Length;i++)
				{
					// Once a command returns false (DISCONNECT or a refused CONNECT), the loop
					// ends after the remaining pieces.
					Klappts &= BearbeiteKlientenBefehl(derNeueKlient,Puffarr[i]);
				}
			}
		}
	
		public static void WarteAufVerbindungen()
		{
			FeedBacker.FeedBack("Warte auf Anmeldung eines Clients", FeedBacker.ZeitStempel.Uhrzeit);
			Application.DoEvents();

			TcpListener Mein=new System.Net.Sockets.TcpListener(IPAddress.Parse(srvIP),listenport);
			Mein.Start();
			while (keepListenerAlive) {
				try {
					// Blocks until a client connects; each connection gets its own thread.
					Socket derKlientenSocket = Mein.AcceptSocket();
					NeuerClientSocket = derKlientenSocket;
					NeuerClientDienst = new Thread(DienstFuerKlient);
					NeuerClientDienst.Start(derKlientenSocket);
					FeedBacker.FeedBack("Verbindung hergestellt", FeedBacker.ZeitStempel.Uhrzeit);
				}catch{
					FeedBacker.FeedBack("Fehler bei Verbindungsaufbau", FeedBacker.ZeitStempel.Uhrzeit);
				};
			};
		}
		
		public static void StartServer()
		{
			Klienten = ArrayList.Synchronized(new ArrayList()); // Klienten-Threads melden an und ab, während andere die Liste durchgehen
			Verbinder = new Thread(WarteAufVerbindungen);
			Verbinder.Start();
			
		}
		
		public static string FindeIPheraus()
		{
			using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.IP))
			{
			  // Connecting a UDP socket sends nothing; it only makes the OS choose the local
			  // address that routes to the target. The target comes from KOPFRECHNEN_ZIEL_IP, or a
			  // fixed fallback when that is unset.
			  socket.Connect(Environment.GetEnvironmentVariable("KOPFRECHNEN_ZIEL_IP") ?? "8.8.8.8", 65530);
			  IPEndPoint endPoint = socket.LocalEndPoint as IPEndPoint;
			  return endPoint.Address.ToString();
			}
		}
	}
}
