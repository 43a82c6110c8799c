using System;
using System.Collections;
using System.Windows.Forms;
using IOTools;

namespace IONetKopfrechnen
{
	/// <summary>
	/// Macht die Aufgaben einer Runde als Server-Nachricht
	/// QUESTION|Aufgabe|Aufgabenzeit|Lösungszeit|Lösung[|andere Schreibweise der Lösung...]
	/// </summary>
	public class AufgabenMacher
	{
		public static ListView dieListView;
		public static int Schwierigkeit = 3;
		public static bool TypBrueche = false;
		public static bool TypNegative = false;
		public static bool TypDezimalzahlen = false;
		public static bool TypNullenDran = false;
		public static string LetzterAufgabentyp = "";
		
		static string[] Typen = {"Addition", "Subtraktion", "Multiplikation", "Division"};
		static int[] Grenzen = {9, 19, 49, 99, 999}; // größte ganze Zahl je Schwierigkeit
		
		public static void TrageTypenInListViewEin()
		{
			dieListView.Items.Clear();
			foreach (string T in Typen) dieListView.Items.Add(T);
		}
		
		// Art 'G': ganze Zahl, 'B': ganze Zahl oder Bruch, 'D': ganze Zahl oder Dezimalzahl.
		// Ohne "Nullen anhängen" endet keine ganze Zahl und keine Dezimalzahl auf 0.
		static Zahl NeueZahl(char Art)
		{
			Zufall Z = SRVmain.derZufall;
			int Grenze = Grenzen[Schwierigkeit-1];
			int Zaehler;
			Zahl N;
			if (Art == 'B' && Z.Bernoulli(2.0/3))
			{
				int Nenner = Z.GanzZ(2, Schwierigkeit+3);
				do Zaehler = Z.GanzZ(1, 2*Nenner-1); while (Zaehler % Nenner == 0);
				N = new Zahl(Zaehler, Nenner, true, true);
			} else if (Art == 'D' && Z.Bernoulli(2.0/3))
			{
				do Zaehler = Z.GanzZ(1, 10*Grenze); while (Zaehler % 10 == 0);
				N = new Zahl(Zaehler, Z.Bernoulli(0.5) ? 10 : 100, true, false);
			} else
			{
				do Zaehler = Z.GanzZ(1, Grenze); while (Zaehler % 10 == 0);
				if (TypNullenDran && Z.Bernoulli(0.5)) Zaehler *= Z.Bernoulli(0.5) ? 10 : 100;
				N = new Zahl(Zaehler, 1, false, Art == 'B');
			}
			if (TypNegative && Z.Bernoulli(0.5)) N.GegenZahleDich();
			return N;
		}
		
		// Lösungen werden ohne die Klammern negativer Zahlen geschrieben
		static void Dazu(ArrayList Loesungen, string T)
		{
			T = T.Replace("(", "").Replace(")", "");
			if (!Loesungen.Contains(T)) Loesungen.Add(T);
		}
		
		public static string NeueAufgabe(int AufgabenZeitDauer, int LoesungZeitDauer)
		{
			Zufall Z = SRVmain.derZufall;
			ArrayList Wahl = new ArrayList();
			foreach (ListViewItem I in dieListView.Items) if (I.Checked) Wahl.Add(I.Text);
			if (Wahl.Count == 0) Wahl.AddRange(Typen);
			LetzterAufgabentyp = (string)Z.Ziehe(Wahl.ToArray());
			
			string Arten = "G";
			if (TypBrueche) Arten += "B";
			if (TypDezimalzahlen) Arten += "D";
			char Art = Arten[Z.GanzZ(0, Arten.Length-1)];
			
			Zahl A = NeueZahl(Art);
			Zahl B = NeueZahl(Art);
			Zahl E;
			string Zeichen;
			if (LetzterAufgabentyp == "Addition") { E = A + B; Zeichen = "+"; }
			else if (LetzterAufgabentyp == "Subtraktion")
			{
				if (!TypNegative && A.Wert < B.Wert) { Zahl H = A; A = B; B = H; }
				E = A - B; Zeichen = "-";
			}
			else if (LetzterAufgabentyp == "Multiplikation") { E = A * B; Zeichen = "·"; }
			else
			{
				// Ohne Brüche: ganzer Teiler, A wird zum Ergebnis, der Dividend daraus gebildet
				if (Art != 'B') { B = NeueZahl('G'); A = A * B; }
				E = A / B; Zeichen = ":";
			}
			
			// Die Lösung in der Schreibweise der Aufgabe; bei Brüchen auch gemischt und, wo sie endet, als Dezimalzahl
			ArrayList Loesungen = new ArrayList();
			E.RendernAlsBruch = (Art == 'B');
			Dazu(Loesungen, E.ToString());
			if (Art == 'B') Dazu(Loesungen, E.ToStringG());
			if (Art == 'B' && E.IstEndlich()) Dazu(Loesungen, E.ToStringA());
			
			return "QUESTION|" + A.ToString() + " " + Zeichen + " " + B.ToString() + "|" + AufgabenZeitDauer + "|" + LoesungZeitDauer
				+ "|" + String.Join("|", (string[])Loesungen.ToArray(typeof(string)));
		}
	}
}
