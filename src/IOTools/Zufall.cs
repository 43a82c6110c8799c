using System;
using System.Collections.Generic;

namespace IOTools
{
    /// <summary>
    /// Generator für Zufall in verschiedenen Ausführungen
    /// </summary>
    /// \ingroup IONetKopfrechnen
    public class Zufall
    {
        private Random _rnd;

        /// <summary>
        /// Erstellt den Zufallsgenerator anhand der Uhrzeit.
        /// </summary>
        public Zufall()
        {
            _rnd = new Random();
        }

        /// <summary>
        /// Erstellt den Zufallsgenerator anhand des angegebenen Samens.
        /// </summary>
        public Zufall(int Samen)
        {
            _rnd = new Random(Samen);
        }

        /// <summary>
        /// Zieht ein <i>int</i> aus einem angegbenen Array.
        /// </summary>
        /// <param name="Alle">Urne, aus der gezogen werden soll.</param>
        /// <returns>Ein <i>int</i> aus der angegebenen Menge.</returns>
        public int Ziehe(int[] Alle)
        {
            // GanzZ includes its upper bound, so the Length - 1 bound reaches every element. An
            // empty array throws.
            return Alle[GanzZ(0, Alle.Length - 1)];
        }

        /// <summary>
        /// Zieht ein <i>double</i> aus einem angegbenen Array.
        /// </summary>
        /// <param name="Alle">Urne, aus der gezogen werden soll.</param>
        /// <returns>Ein <i>double</i> aus der angegebenen Menge.</returns>
        public double Ziehe(double[] Alle)
        {
            return Alle[GanzZ(0, Alle.Length - 1)];
        }

        /// <summary>
        /// Zieht ein <i>object</i> aus einem angegbenen Array.
        /// </summary>
        /// <param name="Alle">Urne, aus der gezogen werden soll.</param>
        /// <returns>Ein <i>object</i> aus der angegebenen Menge.</returns>
        public object Ziehe(object[] Alle)
        {
            return Alle[GanzZ(0, Alle.Length - 1)];
        }

        /// <summary>
        /// Permutiert ein Array von Strings.
        /// </summary>
        /// <param name="Alle">Das Array, das permutert werden soll.</param>
        public string[] Permutiere(string[] Alle)
        {
            string[] Permutiert = new string[Alle.Length];

            List<string> Restposten = new List<string>();

            for (int i = 0; i < Alle.Length; i++)
                Restposten.Add(Alle[i]);

            int Hilf = 0;
            // Each draw removes the chosen element, so every permutation has the same probability.
            // The input array is left unchanged.
            for (int i = 0; i < Alle.Length; i++)
            {
                Hilf = GanzZ(0, Restposten.Count - 1);
                Permutiert[i] = Restposten[Hilf];
                Restposten.RemoveAt(Hilf);
            }
            return Permutiert;

        }


        /// <summary>
        /// Permutiert ein Array von <i>ints</i>.
        /// </summary>
        /// <param name="Alle">Das Array, das permutert werden soll.</param>
        public int[] Permutiere(int[] Alle)
        {
            int[] Permutiert = new int[Alle.Length];

            List<int> Restposten = new List<int>();

            for (int i = 0; i < Alle.Length; i++)
                Restposten.Add(Alle[i]);

            int Hilf = 0;
            for (int i = 0; i < Alle.Length; i++)
            {
                Hilf = GanzZ(0, Restposten.Count - 1);
                Permutiert[i] = Restposten[Hilf];
                Restposten.RemoveAt(Hilf);
            }
            return Permutiert;

        }

        


        /// <summary>
        /// Vergibt an alle Elemente eines kontinuierlichen Intervalls Index-Nummern und zieht dann <b>AnzZieh</b> mal ohne Zurücklegen und gibt einen Vektor aus Positionen zurück.<br></br>
        /// Beispiele : AnzInsg = 3, AnzZieh = 1 printet 0 oder 1 oder 2. <br></br>
        /// <hr></hr>
        /// AnzInsg = 3, AnzZieh = 2 printet 0,1 oder 0,2 oder 1,0 oder 1,2 oder 2,0 oder 2,1.<br></br>
        /// <hr></hr>
        /// AnzInsg = 3, AnzZieh = 3 printet 0,1,2 oder 0,2,1 oder 1,0,2 oder 1,2,0 oder 2,0,1 oder 2,1,0.<br></br>
        /// </summary>
        /// <param name="AnzInsg">Betrag aller Objekte.</param>
        /// <param name="AnzZieh">Anzahl der Objekte, die gezogen werden.</param>
        /// <returns>Ggf. permutierten Zahlenvektor zwischen 0 bis <b>AnzInsg</b> - 1.</returns>
        public int[] ZieheOZ(int AnzInsg, int AnzZieh)
        {
            int[] Alle = new int[AnzInsg];
            for (int i = 0; i < AnzInsg; i++) Alle[i] = i;

            int[] Gez = new int[AnzZieh];

            // Gezogen
            int Zieh = GanzZ(0, AnzInsg - 1);
            // For small draws, the code picks positions and rejects ones already taken; with few
            // taken, retries are rare. For large draws it marks the ones to discard instead, so
            // there are never more than about half rejections.
            if (AnzZieh <= AnzInsg / 2)
            {
                for (int i = 0; i < AnzZieh; i++)
                {
                    // -1 marks a taken slot. This is safe because the real values are the indices
                    // 0..AnzInsg-1 and are never negative.
                    while (Alle[Zieh] == -1)
                        Zieh = GanzZ(0, AnzInsg - 1);

                    Gez[i] = Alle[Zieh];
                    Alle[Zieh] = -1;
                }

            }
            else
            {
                for (int i = 0; i < AnzInsg - AnzZieh; i++)
                {
                    while (Alle[Zieh] == -1)
                        Zieh = GanzZ(0, AnzInsg - 1);

                    Alle[Zieh] = -1;
                }

                int ZP = 0;// Position in Gez
                for (int i = 0; i < AnzInsg; i++)
                {
                    if (Alle[i] != -1)
                        Gez[ZP++] = Alle[i];
                }

                // The survivors are collected in ascending order, so they are shuffled to make the
                // order random, matching the first branch.
                Gez = Permutiere(Gez);

            }

            

            return Gez;
        }

        /// <summary>
        /// Zieht ganze Zufallszahlen aus einem angegebenen Intervall. 
        /// </summary>
        /// <param name="MinWert">Kleinste einzubeziehende Zahl für den simulierten Wurf.</param>
        /// <param name="MaxWert">Größte einzubeziehende Zahl für den simulierten Wurf.</param>
        /// <returns>Eine ganzzahlige Zufallszahl. <br></br>
        /// void Wuerfel()<br></br>
        /// {<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Zufall Z = new Zufall();<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Console.WriteLine( Z.GanzZ(1,6) );<br></br>
        /// } 
        /// </returns>
        public int GanzZ(int MinWert, int MaxWert)
        {
            // Random.Next excludes its upper bound, so 1 is added to make MaxWert inclusive. If
            // MaxWert is int.MaxValue, the sum overflows.
            return _rnd.Next(MinWert, MaxWert + 1);
        }

        /// <summary>
        /// Zieht reelle Zufallszahlen aus einem angegebenen Intervall. 
        /// </summary>
        /// <returns>Eine reelle Zufallszahl.<br></br>
        ///
        /// void Zufallszahl()<br></br>
        /// {<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Zufall Z = new Zufall();<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Console.WriteLine( Z.RatZ(0.1,2.2) );<br></br>
        /// }   
        /// </returns>
        public double RatZ(double MinWert, double MaxWert)
        {
            return _rnd.NextDouble() * (MaxWert - MinWert) + MinWert;
        }

        /// <summary>
        /// Gibt eine normalverteilte Zufallszahl zurück. Wurde mit einer angegebenen Streuung und einem angegebenen Mittelwert bestimmt.
        /// </summary>
        /// <param name="MittelWert">Mittelwert der Zufallszahl.</param>
        /// <param name="Streuung">Die gewünschte Streuung der Zufallszahl.</param>
        /// <returns>Eine normalverteilte Zufallszahl.<br></br>
        ///
        /// void Zufallszahl()<br></br>
        /// {<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Zufall Z = new Zufall();<br></br>
        /// &nbsp;&nbsp;&nbsp;&nbsp;Console.WriteLine( Z.NVertZ(10.1,2.9) );<br></br>
        /// }  
        /// </returns>
        public double NVertZ(double MittelWert, double Streuung)
        {
            double Ret = 0;

            // This is the central limit theorem: the sum of 400 uniform values on -0.5..0.5 is
            // close to a normal distribution.
            for (int i = 1; i <= 400; i++)
                Ret += _rnd.NextDouble() - 0.5;

            Ret /= 400.0;
            // The mean of 400 such values has a standard deviation of sqrt(1/12)/20, about
            // 0.014434, so dividing by it gives a spread of 1, which is then scaled to Streuung.
            return Ret / 0.014434 * Streuung + MittelWert;

        }

        /// <summary>
        /// Ein Versuch des Bernoullischen Gesetzes.
        /// </summary>
        /// <param name="TW">Trefferwahrscheinlichkeit für diesen Versuch</param>
        /// <returns>true für den Eintritt des gewünschten Ereignisses</returns>
        public bool Bernoulli(double TW)
        {
            return _rnd.NextDouble() < TW;
        }


        /// <summary>
        /// Zieht eine Zahl nichtuniform eines diskreten Intervalls. <br></br>
        /// Beispiel: Selektor(new int[] {1,1,5}) liefert in 5/7 der Aufrufe den Wert 2, sonst eine 0 oder eine 1.
        /// </summary>
        /// <param name="Parameter">Bestimmung der Verteilung.</param>
        /// <returns>Hochfrequenz-Zufallszahl.</returns>
        public int Selektor(int[] Parameter)
        {
            int Betrag = 0;
            for (int i = 0; i < Parameter.Length; i++)
                Betrag += Parameter[i];

            // Alle möglichen Ziehungen erzeugen   
            int[] Gez = new int[Betrag];
            Betrag = 0;

            for (int i = 0; i < Parameter.Length; i++)
                for (int j = 1; j <= Parameter[i]; j++)
                {
                    Gez[Betrag] = i;
                    Betrag++;
                }


            // Betrag now equals the table length, so Next returns a valid index. If every weight
            // is 0 the table is empty and indexing throws.
            return Gez[_rnd.Next(0, Betrag)];

        }

        /// <summary>
        /// Zählt die Häufigkeit in einem zahlenzerfasserten bzw. durchintervallten Zahlenbereich.
        /// </summary>
        /// <param name="MinWert">Minimum des Zerlegungsbereiches</param>
        /// <param name="MaxWert">Maximum des Zerlegungsbereiches</param>
        /// <param name="IntervallAnzahl">Anzahl der Intervalle (also Spalten im Histogramm)</param>
        /// <param name="Daten">Zahlenmaterial des Histogramms</param>
        private int[] AbsoluteHaeufigkeitInIntervallen(double MinWert, double MaxWert, int IntervallAnzahl, double[] Daten)
        {
            // Nach Intervallen zählen

            int[] ZielIntervalle = new int[IntervallAnzahl];
            int Zielintervall = 0;

            // Die Daten den Intervallen zuordnen
            for (int i = 0; i < Daten.Length; i++)
            {
                // Each interval has width (MaxWert - MinWert) / IntervallAnzahl. Values below
                // MinWert, or values equal to or above MaxWert, fall outside and are not counted.
                Zielintervall = checked((int)Math.Floor((Daten[i] - MinWert) / ((MaxWert - MinWert) / IntervallAnzahl)));
                if (Zielintervall >= 0 && Zielintervall < IntervallAnzahl)
                    ZielIntervalle[Zielintervall]++;
            }
            return ZielIntervalle;
        }


       }
}
