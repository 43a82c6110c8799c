using IOTools;
using System;
using System.IO;
using System.Windows.Forms;
using System.Threading;

namespace IOTools
{
    /// <summary>
    /// <b>FeedBacker</b> dient zur Syntaxvereinfachung der graphischen Oberfläche und zur Anzeige von Statusinformationen in Windows.<br></br>
    /// Dazu gehören Fortschrittsbalken, Textboxen und Textausgaben, sowie ein Log, welches als Datei geschrieben wird.
    /// <hr></hr>
    /// 1. Zu den auszugebenden Texten gehören vier verschiedene Arten von <b>Text-Elementen</b>:
    /// 
    /// <i>1.1 Ergebnismeldungen:</i> FeedBack();<br></br>
    /// Werden, ggf. mit Zeitstempel, an die Feedback-Box angehängt.<br></br>
    /// <br></br>
    /// <i>1.2 Log-Meldungen:</i> Log();<br></br>
    /// Werden mit Zeitstempel in eine Textdatei geschrieben.<br></br>
    /// <br></br>
    /// <i>1.3 Status-Meldungen:</i> Status()<br></br>
    /// Werden in der Status-Box angezeigt, z.B. "Starte Analyse...".<br></br>
    /// <br></br>
    /// <i>1.4 Ticker-Meldungen: Tick();</i><br></br>
    /// Werden in der Status-Box mit einem drehenden Symbol dargestellt.
    /// <br></br>
    /// 
    /// 2. Der <b>Fortschrittsbalken</b> wird über Fortschritt() mit einem Wert von 0.0 bis 1.0 gesetzt.<br></br>
    /// 
    /// 3. Die <b>Restzeitanzeige</b> erfolgt recht simpel durch Berechnung der Zeit, die seit RestZeitStartJetzt() vergangen ist <i>(dauer)</i> und die als Regel anhand angegebenem Prozentsatz angewandt wird :<br></br>
    /// <i>zeit = dauer * ((1 - prozent) / prozent)</i><br></br>
    /// Diese Anzeige hat mehrere Stufen (s. RestZeitAngabe). Wird in der Status-Box ausgegeben.
    /// </summary>
    public class FeedBacker
    {

        public enum RestZeitAngabe { Exakt, Grob, Prosa, Kurz };
        private static DateTime restzeitU = DateTime.Now;
        private static DateTime RZS;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        public FeedBacker()
        {

        }

        /// <summary>
        /// Lässt ein System mal ausruhen :-)<br></br>
        /// Und nebenbei wird von der GUI die Nachricht gelesen.
        /// </summary>
        /// <param name="ms">Millisekunden.</param>
        /// <param name="w">true: Warten unter ständiger Nachrichtenverarbeitung, false: Schlafen und danach Nachrichten verarbeiten.</param>
        public static void MachPause(int ms, bool w)
        {
            if (w)
            {
                DateTime AnfangsZeit = DateTime.Now;
                // The full date and time are compared, so a wait that spans midnight ends on time.
                while ((DateTime.Now - AnfangsZeit).TotalMilliseconds <= ms)
                {
                    Application.DoEvents(); // damit der Windows Botschafts-Dienst arbeiten kann
                }
            }
            else
            {
                Thread.Sleep(ms);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Startet den Zähler der Restzeitberechnung.
        /// </summary>
        public static void RestZeitStartJetzt()
        {
            RZS = DateTime.Now;
        }

        /// <summary>
        /// Der <b><i>Slow-</i>Modus</b> gibt eine RestZeitAngabe höchstens alle <b>s</b> Sekunden aus, unter Verwendung des angegebenen Prozentwertes von 0.0 bis 1.0.
        /// </summary>
        /// <param name="h">Allgemeiner Text, z.B. to do.</param>
        /// <param name="f">Prozentwert, 0.0-1.0</param>
        /// <param name="s">Verzögerungswert in Sekunden</param>
        public static void RestZeitAngebenSlow(string h, double f, RestZeitAngabe a, double s)
        {
            // The full date and time are compared, so the output goes on past midnight.
            if ((DateTime.Now - restzeitU).TotalSeconds >= s)
            {
                RestZeitAngeben(h, f, a);
                restzeitU = DateTime.Now;
            } 
        }

        /// <summary>
        /// Rendert die anhand des prozentuale Fortschritt restliche Zeit aus.
        /// h Ist der Text, der ausgegeben wird und die Restzeit wird an h als String angehängt. Nicht zu lang machen, damit genügend Platz für die Restzeit bleibt.
        /// Der Fortschritt wird durch f (0.0 bis 1.0) angegeben.
        /// </summary>
        public static void RestZeitAngeben(string h, double f, RestZeitAngabe a)
        {
            string t = h;
            if (S == null) return;
            // Below 0.5% progress, the ratio (1-f)/f is very large and unreliable, so only dots
            // are shown.
            if (f < 0.005) S.Text = t + "...";
            else
            {
                TimeSpan TS = DateTime.Now - RZS;
                // This assumes a constant rate. For example, 20% done after 30 s gives
                // (0.8/0.2)*30 = 120 s remaining.
                double Restzeit = ((1 - f) / f) * TS.TotalSeconds;
                t += Zeit(Restzeit, a);
                S.Text = t;      
            }
        }

        /// <summary>
        /// Gibt die Restzeit in der angegebenen Form zurück.
        /// </summary>
        private static string Zeit(double s, RestZeitAngabe a)
        {
            string r = "";
            // A zero elapsed time or other edge cases can produce NaN or infinity, so those print
            // as dots.
            if (Double.IsInfinity(s) || Double.IsNaN(s)) return "...";
            else
            {
                if (a == RestZeitAngabe.Exakt)
                {
                    if (s >= 24 * 60 * 60)
                    {
                        r += ((int)(s / 60.0 / 60.0 / 24.0)) + " Tage ";
                        s -= ((int)(s / 60.0 / 60.0 / 24.0) * 60 * 60 * 24);
                    }
                    if (s >= 60 * 60)
                    {
                        r += ((int)(s / 60.0 / 60.0)) + " Stunden ";
                        s -= ((int)(s / 60.0 / 60.0) * 60 * 60);
                    }
                    if (s >= 60)
                    {
                        r += ((int)(s / 60.0)) + " Minuten ";
                        s -= ((int)(s / 60.0) * 60);
                    }
                    r += ((int)(s)) + " Sekunden";
                }
                if (a == RestZeitAngabe.Kurz)
                {

                    if (s >= 24 * 60 * 60)
                    {
                        r += ((int)(s / 60.0 / 60.0 / 24.0)) + "d ";
                        s -= ((int)(s / 60.0 / 60.0 / 24.0) * 60 * 60 * 24);
                    }
                    // Without a day part, the hours are capped below 24 because whole days were
                    // already removed. For example, 3725 s prints as 01:02:05.
                    r += ((int)(s / 60.0 / 60.0)).ToString("00") + ":";
                    s -= ((int)(s / 60.0 / 60.0) * 60 * 60);
                    r += ((int)(s / 60.0)).ToString("00") + ":";
                    s -= ((int)(s / 60.0) * 60);
                    r += ((int)(s)).ToString("00");
                    
                }
                if (a == RestZeitAngabe.Grob)
                {
                    if (s >= 24 * 60 * 60) r = "über " + ((int)(s / 60.0 / 60.0 / 24.0)).ToString() + " Tage";
                    else if (s >= 60 * 60) r = "über " + ((int)(s / 60.0 / 60.0)).ToString() + " Stunden";
                    else if (s >= 60) r = "über " + ((int)(s / 60.0)).ToString() + " Minuten";
                    else r = "etwa " + (((int)(s / 10)) * 10 + 10).ToString() + " Sekunden";
                }

                if (a == RestZeitAngabe.Prosa)
                {
                    if (s >= 24 * 60 * 60) r = "heute wird das nichts mehr";
                    else if (s >= 2 * 60 * 60) r = "mehrere Stunden";
                    else if (s >= 1 * 60 * 60) r = "mehr als eine Stunde";
                    else if (s >= 30 * 60) r = "mehr als eine halbe Stunde";
                    else if (s >= 1 * 60) r = "ein paar Minuten";
                    else if (s >= 30) r = "ein Minütchen";
                    else r = "wenige Sekunden";
                }

                return r;
            }
        }

        /// <summary>
        /// Startet das Logging und erstellt ein Logging-File im angegebenen Ordnerpfad.<br></br>
        /// Generiert einen genormten Dateinamen.
        /// </summary>
        /// <param name="ordner">Ordner in dem die Datei erzeugt werden soll (z.B. im eigenen Programmordner c:\NetzAnalyse\</param>
        public static void LogStarten(string ordner)
        {
            // If the folder is missing, logging stays off, and Log silently ignores messages.
            if (!System.IO.Directory.Exists(ordner)) return;
            string B = ordner;
            if (!B.EndsWith(@"\")) B += @"\";
            B += DateTime.Today.Year.ToString() + "-" + DateTime.Today.Month.ToString("00") + "-" + DateTime.Today.Day.ToString("00");
            B += "_";
            // The name is built from date and time down to the second, for example 2-digit fields
            // as in yyyy-MM-dd_HH-mm-ss_Log.txt. Two starts within one second would target the
            // same file.
            B += DateTime.Now.Hour.ToString("00") + "-" + DateTime.Now.Minute.ToString("00") + "-" + DateTime.Now.Second.ToString("00") + "_Log.txt";
            // A writer that is already open is closed first.
            LogSchliessen();
            SCH = new StreamWriter(B);
            SCH.WriteLine(DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + " " + DateTime.Now.ToLongTimeString() + " Log erstellt.");
        }

        /// <summary>
        /// Gibt eine Logging-Nachricht aus.<br></br>
        /// Format: YYYY-MM-DD HH:MM:SS Nachricht
        /// </summary>
        /// <param name="m">Nachricht in TXT zu schreiben.</param>
        public static void Log(string m)
        {
            if (SCH == null) return;
            SCH.WriteLine(DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + " " + DateTime.Now.ToLongTimeString() + " " + m);
            // Each line is flushed at once so the log survives a crash.
            SCH.Flush();
        }

        /// <summary>
        /// Beendet das Logging und gibt die Datei wieder frei.
        /// </summary>
        public static void LogSchliessen()
        {
            if (SCH != null)
            {
                SCH.Close();
                SCH = null;
            }
        }

        /// <summary>
        /// Gibt einen entsprechenden Text als Tickerzeile aus, dh. der Text z.B. "Starte Berechnung" erscheint mit einem ständig drehenden Symbol. Sollte in Schleifen verwendet werden.
        /// </summary>
        /// <param name="t">Allgemeiner Text, z.B. Zahlen sammeln</param>
        public static void Tick(string t)
        {
            if (S == null) return;
            // The counter cycles 0..3 through the four symbols, which makes a spinning bar.
            tickerZ = ++tickerZ % 4;
            S.Text = t + " " + tickerT[tickerZ];
            Application.DoEvents();

        }

        private static int tickerZ = 0;
        private static string[] tickerT = { "-", "/", "|", "\\" };
       
        private static DateTime tickerU = DateTime.Now;

        /// <summary>
        /// Der <i>Slow-</i>Modus des Tickers.
        /// </summary>
        /// <param name="t">Allgemeiner Text, z.B. Zahlen sammeln</param>
        /// <param name="s">Zeit bis wann der Ticker wieder laufen soll</param>
        public static void TickSlow(string t, double s)
        {
            if ((DateTime.Now - tickerU).TotalSeconds >= s)
            {
                Tick(t);
                tickerU = DateTime.Now;
            }
        }



        /// <summary>
        /// Aktualisiert den Fortschrittsbalken :-).
        /// </summary>
        /// <param name="w">Zu prozentualisierender Wert von 0.0 bis 1.0.</param>
        public static void Fortschritt(double w)
        {
            if (SB == null) return;
            // SB.Value throws if w is outside 0..1. The result is offset by Minimum.
            SB.Value = checked((int)(SB.Minimum + w * (SB.Maximum - SB.Minimum)));
        }

        /// <summary>
        /// Löscht die Ausgabe in der Feedback-Box.
        /// </summary>
        public static void FeedBackLeeren()
        {
            if (F == null) return;
            F.Text = "";
        }

        /// <summary>
        /// Setzt den Status sofort, wird als <b><i>Jetztzeit-Ausgabe</i></b> in der Status-Box ausgegeben.<br></br>
        /// Ist hilfreich beim Starten einer neuen Simulation
        /// </summary>
        /// <param name="t">Der allgemeine Text, z.B. Starte die Gleichungssimulation.</param>
        public static void Status(string t)
        {
            if (S == null) return;
            if (S.InvokeRequired)
            {
                SichererRufDelegat2 SRD = new SichererRufDelegat2(Status);
                S.Invoke(SRD, new object[] { t });
                
            }

            else S.Text = t;
        }

        /// <summary>
        /// Zeigt einen Status für die angegebene Zeit an und danach einen zweiten Status.
        /// </summary>
        /// <param name="t">Der zuerst angezeigte Text.</param>
        /// <param name="ms">Anzeigedauer in Millisekunden.</param>
        /// <param name="t2">Der danach angezeigte Text.</param>
        public static void Status(string t, int ms, string t2)
        {
            if (S == null) return;
            // This call is not marshalled like Status(string), so it must run on the UI thread. It
            // also pumps messages while waiting.
            S.Text = t;
            MachPause(ms, true);
            S.Text = t2;
        }

        /// <summary>
        /// Aktualisiert den Feedbackler.<br></br>
        /// Hängt den Text als neue Zeile an die Feedback-Box an.<br></br>
        /// Die Zeitstempeloption (kein, nur Zeit oder Jahr-Monat-Tag, Zeit) wird dem Text vorangestellt.<br></br>
        /// </summary>
        /// <param name="t">Text im Feedbackler.</param>
        /// <param name="z">Ein Zeitstempel wird der Ausgabe voran gesetzt.</param>
        public static void FeedBack(string t, ZeitStempel z)
        {
            if (F == null) return;
            if (F.InvokeRequired)
            {
                SichererRufDelegat SRD = new SichererRufDelegat(FeedBack);
                // Invoking a delegate whose signature matches lets the call repeat itself on the
                // UI thread with the same arguments.
                F.Invoke(SRD, new object[] { t, z });
            }
            else
            {
                string N = "";

                if (z == ZeitStempel.Uhrzeit) N = DateTime.Now.ToLongTimeString() + " ";
                if (z == ZeitStempel.DatumUhrzeit) N = DateTime.Now.Year.ToString("0000") + "-" + DateTime.Now.Month.ToString("00") + "-" + DateTime.Now.Day.ToString("00") + " " + DateTime.Now.ToLongTimeString() + " ";

                F.AppendText(N + t + Environment.NewLine);


            }
        }

        /// <summary>
        /// Aktualisiert den Feedbackler.<br></br>
        /// Hängt den Text ohne Zeitstempel als neue Zeile an die Feedback-Box an.<br></br>
        /// Ist gleichwertig mit FeedBack(t, ZeitStempel.Kein);
        /// </summary>
        /// <param name="t">Text im Feedbackler</param>
        public static void FeedBack(string t)
        {
            FeedBack(t, ZeitStempel.Kein);
        }

        public enum ZeitStempel { Kein, Uhrzeit, DatumUhrzeit };

        private delegate void SichererRufDelegat(string t, ZeitStempel z);
        private delegate void SichererRufDelegat2(string t);

        #region waHRLICH ALLES klar, oder?

        private static TextBox F;
        /// <summary>
        /// Gibt die TextBox an, in der Status-Zahlen ausgegeben werden.<br></br>
        /// Wird benötigt, um bei externen (zyklenraubenden Berechnungen) Updatezahlen udn Berechnungsinformationen zu erhalten.
        /// </summary>
        /// <param name="t">TextBox in der ausgegeben wird.</param>
        public static void SetFeedbackBox(TextBox t)
        {
            F = t;
        }

        private static TextBox S;

        /// <summary>
        /// Gibt die TextBox an, in der Ticker-Symbole und Statusmeldungen ausgegeben werden.<br></br>
        /// Wird benötigt, um bei externen (zyklenraubenden Berechnungen) Ticker-Symbole und Statusaktualisierungssymbole anzuzeigen.
        /// </summary>
        /// <param name="t">TextBox in der ausgegeben wird.</param>
        public static void SetStatusBox(TextBox t)
        {
            S = t;
        }

        private static ProgressBar SB;

        /// <summary>
        /// Übergibt den ProgressBar an die statische Klasse.
        /// </summary>
        /// <param name="s">Fortschrittsbalken</param>
        public static void SetFortschrittsBalken(ProgressBar s)
        {
            SB = s;
        }

        private static TextWriter SCH;

        #endregion

    }
}
