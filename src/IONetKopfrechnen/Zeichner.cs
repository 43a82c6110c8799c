using System.Drawing;

namespace IONetKopfrechnen
{
    /// <summary>
    /// Zeichnet die Restzeitanzeige.
    /// </summary>
    public class Zeichner
    {
        public static int BildHoehe;
        public static int BildBreite;
     
        public Zeichner()
        {
         }

        /// <summary>
        /// Stellt einen abnehmenden Kreisbogen bereit, der die Restzeit in Prozent darstellt.
        /// </summary>
        /// \param Z Das Bild, das bezeichnet werden soll. 
        /// \param f Der Wert f entspricht der Restzeit.
        public static void  ZeigeRestzeit(IOTools.Bild Z, double f)
        {
            int xww = BildBreite / 2;
            int yww = 150;
            int diaww = 40;
            // f is the remaining fraction. For f = 1 the sweep is 0 degrees and for f = 0.25 it is
            // 270 degrees, starting at the top (-90) and running counter-clockwise.
            float WinkelRT=(float) (360 - f * 360);
            // Restzeit
            Pen Restzeitst = new Pen(Color.FromArgb(
                (int)(f * 255),
                (int)((1-f) * 255),
                128)
               , 8);
            // Drawing errors, for example a null or disposed bitmap, are swallowed so that the
            // timer display never stops the caller.
            try
            {
                Z.G.DrawArc(Restzeitst, 
                    xww - diaww / 2, 
                    yww - diaww / 2, 
                    diaww, 
                    diaww, 
                    -90, 
                    -WinkelRT);

            }
            catch { }
            Restzeitst.Dispose();
        }
    }
}
