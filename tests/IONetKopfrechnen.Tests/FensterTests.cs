/*
 * Drives the real server window end to end. Settings are changed and buttons clicked on the shared
 * fixture's UI thread, while Spieler objects connect over TCP as client programs do and wait for
 * the server's ';'-terminated replies. Starte posts the start click without waiting, because the
 * click only returns after the round, and keeps the feedback box busy from another thread in the
 * meantime. WarteAufsEnde then waits for the round to finish and checks that the box still accepts
 * text. Most tests end with DISCONNECT and wait for its echo, and several first wait until
 * SRVmain.Klienten is empty so that players from earlier tests do not affect rankings.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IONetKopfrechnen;
using Xunit;

namespace IONetKopfrechnen.Tests
{
	[Collection("Fenster")]
	public class FensterTests
	{
		Fenster F;
		public FensterTests(Fenster F) { this.F = F; }
		
		[Fact]
		public void StartZeigtAdressePortUndTypenUndNimmtSpielerAuf()
		{
			Assert.Equal("127.0.0.1", F.AufUI(() => F.Teil<Label>("lserverIP").Text));
			Assert.Equal("Port: 13131", F.AufUI(() => F.Teil<Label>("lPort").Text));
			Assert.Equal(new[] {"Addition", "Subtraktion", "Multiplikation", "Division"},
			             F.AufUI(() => { var L = new System.Collections.Generic.List<string>();
			                             foreach (ListViewItem I in F.Teil<ListView>("listAufgabenTypen").Items) L.Add(I.Text);
			                             return L.ToArray(); }));
			using (Spieler S = new Spieler("Tester"))
			{
				// The server answers a player's DISCONNECT with DISCONNECT, and the test waits for
				// that reply before the socket is closed.
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
		}
		
		[Fact]
		public void BeispielKnopfZeigtZehnAufgabenNachDenEinstellungen()
		{
			Einstellen(1, "Addition", false);
			string Vorher = F.AufUI(() => F.Teil<TextBox>("tFeedback").Text);
			F.Klick("bTest");
			// Only the text appended by the click is examined; Vorher holds whatever earlier tests
			// wrote.
			string Neu = F.AufUI(() => F.Teil<TextBox>("tFeedback").Text).Substring(Vorher.Length);
			Assert.Equal(10, Regex.Matches(Neu, "^QUESTION\\|", RegexOptions.Multiline).Count);
			// Each of the ten lines must be a level-1 addition of two single digits, with 0 for
			// both times and exactly one solution field.
			Assert.Equal(10, Regex.Matches(Neu, "^QUESTION\\|\\d \\+ \\d\\|0\\|0\\|\\d+\\r?$", RegexOptions.Multiline).Count);
		}
		
		// Kurze Runden: je Aufgabe 1 s und 1 s für die Lösung, nur ein Aufgabentyp, Schwierigkeit 1
		void Einstellen(int Anzahl, string Typ, bool Nullen)
		{
			F.AufUI(() => {
				F.Teil<NumericUpDown>("nAnzahl").Value = Anzahl;
				F.Teil<NumericUpDown>("nZeit").Value = 1;
				F.Teil<NumericUpDown>("nZeit2").Value = 1;
				F.Teil<NumericUpDown>("nSchwierigkeit").Value = 1;
				F.Teil<CheckBox>("cBrueche").Checked = false;
				F.Teil<CheckBox>("cNegative").Checked = false;
				F.Teil<CheckBox>("cDezimalzahlen").Checked = false;
				F.Teil<CheckBox>("cNullenDran").Checked = Nullen;
				foreach (ListViewItem I in F.Teil<ListView>("listAufgabenTypen").Items) I.Checked = I.Text == Typ;
			});
		}
		
		IAsyncResult Starte()
		{
			// "Spiel Start" kehrt erst nach der Runde zurück
			IAsyncResult Runde = F.Form.BeginInvoke((Action)(() => F.Teil<Button>("bSpielStart").PerformClick()));
			Rolle(() => !Runde.IsCompleted);
			return Runde;
		}
		
		void WarteAufsEnde(IAsyncResult Runde)
		{
			// EndInvoke rethrows any exception raised by the click on the UI thread.
			Assert.True(Runde.AsyncWaitHandle.WaitOne(40000), "Die Runde endet nicht.");
			F.Form.EndInvoke(Runde);
			// auch während der Auswertung
			Assert.True(Rolle(() => true).Join(20000), "Die Feedback-Box hängt.");
		}
		
		// Die Feedback-Box rollt wie bei einer Klasse voller Spieler: bis zu 300 Zeilen, solange Weiter() gilt
		static Thread Rolle(Func<bool> Weiter)
		{
			// FeedBack is called from this background thread, not from the UI thread. Weiter is
			// checked before each line, so Rolle(() => true) writes all 300 lines, and Join
			// reports whether they all got through.
			Thread T = new Thread(() => { for (int i = 0; i < 300 && Weiter(); i++) IOTools.FeedBacker.FeedBack("REC. (Klasse): ANSWER"); });
			T.IsBackground = true;
			T.Start();
			return T;
		}
		
		string[] Rangliste()
		{
			// Joins the subitems of each row with spaces, giving for example "1 Anna 1 100": the
			// place, the name, and the running sums of the two numbers sent in ANSWER messages.
			return F.AufUI(() => F.Teil<ListView>("SpielerListe").Items.Cast<ListViewItem>()
				.Select(I => String.Join(" ", I.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(U => U.Text))).ToArray());
		}
		
		static bool Angemeldet(string Name)
		{
			// Searches a shallow copy of SRVmain.Klienten rather than the live list, which changes
			// while the server handles connections and disconnections.
			return Klient.FindeSpieler((System.Collections.ArrayList)SRVmain.Klienten.Clone(), Name) != null;
		}
		
		[Fact]
		public void NetzNamenRanglisteTrennenUndAbgebrocheneVerbindung()
		{
			Fenster.Warte(() => SRVmain.Klienten.Count == 0, "keine Spieler von vorher");
			using (Spieler A = new Spieler("Anna"))
			{
				// B und C verbinden sich gleich nacheinander
				Spieler B = new Spieler(), C = new Spieler();
				// A second CONNECT with a name already in use is given the suffix _2, and a blank
				// name becomes Namenlos; the NAME reply carries the name the server assigned.
				B.Sende("CONNECT|Anna;");
				B.Warte("NAME|Anna_2;");
				C.Sende("CONNECT| ;");
				C.Warte("NAME|Namenlos;");
				A.Sende("ANSWER|1|100;");
				B.Sende("ANSWER|3|50;");
				// The ranking is sorted by correct answers in descending order: Anna_2 with 3
				// comes before Anna with 1, and Namenlos, who never answered, comes last with 0 0.
				Fenster.Warte(() => Rangliste().SequenceEqual(new[] {"1 Anna_2 3 50", "2 Anna 1 100", "3 Namenlos 0 0"}), "Rangliste nach Richtigen");
				C.Sende("DISCONNECT;");
				C.Warte("DISCONNECT;");
				C.Dispose();
				Fenster.Warte(() => !Angemeldet("Namenlos"), "Namenlos getrennt");
				B.Dispose();
			}
			// Anna und Anna_2 schließen ohne DISCONNECT
			Fenster.Warte(() => SRVmain.Klienten.Count == 0, "abgebrochene Verbindungen entfernt");
			
			// fünfmal meldet sich eine Klasse zugleich an, während die Einstellungen zu sehen sind; die eine Hälfte antwortet, die andere bricht ab
			F.AufUI(() => F.Teil<TabControl>("tabHaupt").SelectedIndex = 0);
			// The even-numbered players K0, K2 … K34 stay and answer; the 18 odd-numbered ones
			// close their sockets without DISCONNECT.
			int[] Bleiben = Enumerable.Range(0, 18).Select(i => 2 * i).ToArray();
			for (int Klassen = 0; Klassen < 5; Klassen++)
			{
				Spieler[] Klasse = Enumerable.Range(0, 36).Select(i => new Spieler()).ToArray();
				try
				{
					for (int i = 0; i < 36; i++) Klasse[i].Sende("CONNECT|K" + i + ";");
					for (int i = 0; i < 36; i++) Klasse[i].Warte("NAME|K" + i + ";");
					// Each staying player sends ANSWER|i|i ten times, so both sums reach 10·i;
					// K34, for example, shows 340 340.
					for (int Mal = 0; Mal < 10; Mal++) foreach (int i in Bleiben) Klasse[i].Sende("ANSWER|" + i + "|" + i + ";");
					for (int i = 1; i < 36; i += 2) Klasse[i].Dispose();
					// Reverse puts the highest i first, so place 1 is K34 with 340 340 and place
					// 18 is K0 with 0 0; the odd-numbered players that dropped out must be
					// missing.
					string[] Erwartet = Bleiben.Reverse().Select((i, Platz) => (Platz + 1) + " K" + i + " " + 10 * i + " " + 10 * i).ToArray();
					Fenster.Warte(() => Rangliste().SequenceEqual(Erwartet), "Rangliste der Klasse");
					foreach (int i in Bleiben) Klasse[i].Sende("DISCONNECT;");
					foreach (int i in Bleiben) Klasse[i].Warte("DISCONNECT;");
				} finally { foreach (Spieler K in Klasse) K.Dispose(); }
				// Each class must be removed completely, both the dropped and the disconnected
				// players, before the next class connects.
				Fenster.Warte(() => SRVmain.Klienten.Count == 0, "alle abgemeldet");
			}
		}
		
		[Fact]
		public void ClientSpielRundeGleichNachEinerEinzelspielerRunde()
		{
			// erst eine kurze Einzelspieler-Runde; ihre Auswertung läuft noch, wenn die Runde mit Rita beginnt
			Fenster.Warte(() => SRVmain.Klienten.Count == 0, "keine Spieler");
			Einstellen(1, "Multiplikation", false);
			WarteAufsEnde(Starte());
			using (Spieler S = new Spieler("Rita"))
			{
				Einstellen(2, "Multiplikation", false);
				IAsyncResult Runde = Starte();
				// The client receives STARTGAME once the round begins, and the window switches to
				// the tab at index 1.
				S.Warte("STARTGAME;");
				Assert.Equal(1, F.AufUI(() => F.Teil<TabControl>("tabHaupt").SelectedIndex));
				// Cuts the first QUESTION message out of the received text up to its ';' and
				// splits it into fields: field 1 is the task and field 4 is the first solution.
				string[] Frage = Regex.Match(S.Warte("QUESTION|"), "QUESTION\\|[^;]*;").Value.TrimEnd(';').Split('|');
				Assert.Matches("^\\d+ · \\d+$", Frage[1]);
				Fenster.Warte(() => F.AufUI(() => F.Teil<TextBox>("tFrageNummer").Text == "1 von 2" && F.Teil<TextBox>("tStatus").Text == Frage[1]), "Nummer und Aufgabe");
				// The solution appears in tAntwort only later in the question, so the test polls
				// for it.
				Fenster.Warte(() => F.AufUI(() => F.Teil<TextBox>("tAntwort").Text) == Frage[4], "Antwort");
				// Reports one correct answer with 700; the POINTS message sent just before
				// STOPGAME must repeat exactly these values for Rita.
				S.Sende("ANSWER|1|700;");
				string Alles = S.Warte("STOPGAME;");
				WarteAufsEnde(Runde);
				// Both questions of the two-question round must reach the client.
				Assert.Equal(2, Regex.Matches(Alles, "QUESTION\\|").Count);
				Assert.Contains("POINTS|Rita|1|700|;STOPGAME;", Alles);
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
		}
		
		[Fact]
		public void EinzelspielerRundeGleichNachEinerClientRundeZeichnetUndNimmtNullenAnhaengen()
		{
			// erst eine kurze Runde mit Ida; ihre Auswertung läuft noch, wenn die Einzelspieler-Runde beginnt
			using (Spieler S = new Spieler("Ida"))
			{
				Einstellen(1, "Addition", false);
				WarteAufsEnde(Starte());
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
			Fenster.Warte(() => SRVmain.Klienten.Count == 0, "keine Spieler");
			Einstellen(3, "Addition", true);
			// Einstellen checked cNullenDran but left the static flag off here, so the numbers
			// ending in 0 that are checked at the end must come from the checked box being applied
			// when the round starts.
			F.AufUI(() => AufgabenMacher.TypNullenDran = false); // "typ. Fragen zeigen" wurde nicht gedrückt
			SRVmain.derZufall = new IOTools.Zufall(7);
			// Die Lehrkraft sieht der Auswertung zu und drückt "Spiel Start", während eines ihrer Bilder gezeichnet wird.
			IAsyncResult Runde = null;
			int Bilder = 0;
			// The third paint of picBox after the switch to tab 2 starts the round from inside the
			// paint handler, while an image is being drawn on the UI thread.
			PaintEventHandler Zaehle = (s, e) => { if (++Bilder == 3) Runde = Starte(); };
			F.AufUI(() => {
				F.Teil<PictureBox>("picBox").Paint += Zaehle;
				F.Teil<TabControl>("tabHaupt").SelectedIndex = 2;
			});
			Fenster.Warte(() => Runde != null, "Bilder der Auswertung");
			var Aufgaben = new System.Collections.Generic.HashSet<string>();
			// Samples the task text shown every 50 ms until the round ends.
			while (!Runde.IsCompleted)
			{
				Aufgaben.Add(EinzelSpieler.AufgabenText);
				Thread.Sleep(50);
			}
			// Counts only the paints after the round was started; more than 50 are required, so
			// the picture must keep redrawing throughout the round.
			int InDerRunde = Bilder - 3;
			WarteAufsEnde(Runde);
			F.AufUI(() => F.Teil<PictureBox>("picBox").Paint -= Zaehle);
			Assert.True(InDerRunde > 50, "Das Bild wurde in der Runde nur " + InDerRunde + " Mal gezeichnet.");
			// At least one of the sampled tasks must contain a number ending in 0.
			Assert.Contains(Aufgaben, A => Regex.IsMatch(A, "\\d0\\b"));
		}
		
		string Antworte(string Text)
		{
			return F.AufUI(() => {
				F.Teil<TextBox>("tEinzelSpAntw").Text = Text;
				F.Teil<Button>("bEinzelSpSenden").PerformClick();
				// Returns the verdict text that the send click has left in
				// EinzelSpieler.LoesungTZ.
				return EinzelSpieler.LoesungTZ.T;
			});
		}
		
		[Fact]
		public void EinzelspielerBewertetNurDieErsteAntwort()
		{
			F.AufUI(() => F.Teil<TabControl>("tabHaupt").SelectedIndex = 2);
			// A hand-built question sent to everyone reaches the single-player page, with solution
			// 0.75.
			F.AufUI(() => SRVmain.SchickeAnAlle("QUESTION|0.5 + 0.25|5000|1000|0.75"));
			Assert.Equal("richtig", Antworte("0,75"));
			// "0,75" with a comma counts as 0.75. The second answer "1" still yields "richtig",
			// because only the first answer to a question is graded.
			Assert.Equal("richtig", Antworte("1"));
			F.AufUI(() => SRVmain.SchickeAnAlle("QUESTION|2 + 2|5000|1000|4"));
			// A new question starts grading afresh; a wrong first answer shows that answer
			// followed by " war falsch".
			Assert.Equal("5 war falsch", Antworte("5"));
		}
		
		[Fact]
		public void ClientSpielStoppBeendetDieRundeUndAnmeldungImSpielWirdAbgewiesen()
		{
			using (Spieler S = new Spieler("Paul"))
			{
				Einstellen(5, "Addition", false);
				IAsyncResult Runde = Starte();
				S.Warte("QUESTION|");
				using (Spieler Spaet = new Spieler())
				{
					Spaet.Sende("CONNECT|Spaet;");
					// A CONNECT that arrives during a running round is answered with DISCONNECT,
					// and the player is not added.
					Spaet.Warte("DISCONNECT;");
				}
				Assert.False(Angemeldet("Spaet"));
				F.Klick("bSpielStopp");
				// STOPGAME must arrive within 3 s, well before the five questions of 2 s each
				// would end, and the question-number box is cleared.
				S.Warte("STOPGAME;", 3000);
				Assert.Equal("", F.AufUI(() => F.Teil<TextBox>("tFrageNummer").Text));
				WarteAufsEnde(Runde);
				// Only the first of the five questions was sent before the stop.
				Assert.Single(Regex.Matches(S.Empfangen.ToString(), "QUESTION\\|").Cast<Match>());
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
		}
		
		[Fact]
		public void PunkteResetUmbenennenUndRanglisteAusblenden()
		{
			// Max is disposed by hand after his DISCONNECT, while Olga is closed by the using
			// block.
			Spieler Max = new Spieler("Max");
			using (Spieler S = new Spieler("Olga"))
			{
				Max.Sende("ANSWER|1|100;");
				S.Sende("ANSWER|2|40;");
				// auch wenn die Seite Client-Spiel noch nie gezeigt wurde
				Fenster.Warte(() => Rangliste().SequenceEqual(new[] {"1 Olga 2 40", "2 Max 1 100"}), "Plätze nach Richtigen");
				Max.Sende("DISCONNECT;");
				Max.Warte("DISCONNECT;");
				Max.Dispose();
				// Once Max has left, only Olga and her points remain.
				Fenster.Warte(() => Rangliste().SequenceEqual(new[] {"1 Olga 2 40"}), "Punkte");
				// bSpielNeu sets the points and correct answers to 0 but keeps the connected
				// players.
				F.Klick("bSpielNeu");
				Assert.Equal(new[] {"1 Olga 0 0"}, Rangliste());
				
				F.AufUI(() => {
					F.Teil<TabControl>("tabHaupt").SelectedIndex = 1;
					F.Teil<ListView>("SpielerListe").Items[0].Selected = true;
				});
				F.Klick("bSpielerRausschmeissen");
				// Kicking the selected player makes the server send a second NAME message. Its
				// name, taken from group 1 of the second match, must be non-empty and replace Olga
				// in the ranking.
				string Neu = Regex.Matches(S.Warte("NAME|", 5000, 2), "NAME\\|([^;]+);")[1].Groups[1].Value;
				Assert.NotEqual("", Neu);
				Assert.Equal(new[] {"1 " + Neu + " 0 0"}, Rangliste());
				
				// Checking the box hides the ranking list, and unchecking it shows the list again.
				F.AufUI(() => F.Teil<CheckBox>("cRanglisteAus").Checked = true);
				Assert.False(F.AufUI(() => F.Teil<ListView>("SpielerListe").Visible));
				F.AufUI(() => F.Teil<CheckBox>("cRanglisteAus").Checked = false);
				Assert.True(F.AufUI(() => F.Teil<ListView>("SpielerListe").Visible));
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
		}
	}
}
