using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace IOTools
{
    /// <summary>
    /// Diese Klasse kapselt den Bitmap-Puffer zum Selbermalen, denn die Grafikvorgaben von DotNet bei PictureBoxen sind IDIOTISCH.
    /// </summary>
    /// \ingroup IOTools
    public class Bild
    {          
        public enum AnzeigeModus { Unskaliert, Eingepasst, Gezerrt, EingepasstZentriert, UnskaliertZentriert};

        private Skalierer _S;
        private PictureBox _PB;
        public Bitmap BitMp;
        private Graphics _G;
        /// <summary>
        /// Der zu ermittelnde Skalierer.
        /// </summary>
        public Skalierer S { get { return _S; } set { } }
        /// <summary>
        /// Die anzuzeigende PictureBox.
        /// </summary>
        public PictureBox PBx { get { return _PB; } set { } }
        /// <summary>
        /// Die Graphics-Fläche der Bitmap.
        /// </summary>
        public Graphics G { get { return _G; } set { } }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public Bild()
        {
        }

        /// <summary>
        /// Skalierer, PictureBox, Bitmap ermitteln.
        /// </summary>
        /// <param name="ZielPicBox">PictureBox des Formulars.</param>
        /// <param name="reX0">X-Achsenbeginn im Skalierer.</param>
        /// <param name="reY0">Y-Achsenbeginn im Skalierer.</param>
        /// <param name="reX1">X-Achsenende im Skalierer.</param>
        /// <param name="reY1">Y-Achsenende im Skalierer.</param>
        public void Initialisiere(PictureBox ZielPicBox, double reX0, double reY0, double reX1, double reY1)
        {
            _PB = ZielPicBox;
            // The bitmap is sized to the current box, so it does not follow later resizes until
            // Initialisiere is called again.
            BitMp = new Bitmap(_PB.DisplayRectangle.Width, _PB.DisplayRectangle.Height);
            _G = Graphics.FromImage(BitMp);
            _S = new Skalierer();
            _S.SetP(BitMp);
            _S.SetR(reX0, reY0, reX1, reY1);
        }


        private delegate void SichererRufDelegat();

        /// <summary>
        /// Frischt das Bild in der PictureBox auf.
        /// </summary>
        public void Refresh()
        {
            // Controls must be touched on their own UI thread, so calls from other threads are
            // marshalled there and only repaint: a DoEvents inside the call could run a queued click
            // such as "Spiel Start", and the calling thread would wait until that handler ends.
            if (_PB.InvokeRequired)
            {
                SichererRufDelegat SRD = new SichererRufDelegat(delegate { _PB.Image = BitMp; _PB.Refresh(); });
                _PB.Invoke(SRD, null);
            }
            else
            {
                _PB.Image = BitMp;
                _PB.Refresh();
                // DoEvents lets the repaint show up during long loops on the UI thread, but it can
                // also run other queued events re-entrantly.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Zeigt die Bitmap an.
        /// </summary>
        /// <param name="I">Das anzuzeigende Bitmap</param>
        /// <param name="M">Anzeigestil (Eingepasst, Gezerrt, Unskaliert).</param>
        public void ZeigeBildAn(Image I, AnzeigeModus M)
        {
            if (M == AnzeigeModus.Eingepasst) // Eingepasst in die Box, Seitenverhältnis bleibt erhalten
            {
                double SeitenVerhaeltnis = (double)I.Width / I.Height;
                // The image is fitted by its limiting side. For example, a 200x100 image in a
                // 100x100 box is wider than the box and is drawn 100x50.
                if (SeitenVerhaeltnis > ((double)_S.pXmax / _S.pYmax)) _G.DrawImage(I, 0, 0, _S.pXmax, (int)(_S.pXmax / SeitenVerhaeltnis));
                else _G.DrawImage(I, 0, 0, (int)(_S.pYmax * SeitenVerhaeltnis), _S.pYmax);
            }
            else if (M == AnzeigeModus.Unskaliert) // unskaliert, Bild immer aufrecht, kann aus Box rausragen
            {
                _G.DrawImage(I, 0, 0);
            }
            else if (M == AnzeigeModus.Gezerrt) // gezerrt, immer aufrecht, immer eingepasst
            {
                _G.DrawImage(I, 0, 0, _S.pXmax, _S.pYmax);
            }
            else if (M == AnzeigeModus.EingepasstZentriert) // eingepasst zentriert
            {
                double SeitenVerhaeltnis = (double)I.Width / I.Height;
                // The leftover space on the non-limiting side is split in half, which centres the
                // image.
                if (SeitenVerhaeltnis > ((double)_S.pXmax / _S.pYmax)) _G.DrawImage(I, 0, (int)(0.5 * _S.pYmax - 0.5 * _S.pXmax / SeitenVerhaeltnis), _S.pXmax, (int)(_S.pXmax / SeitenVerhaeltnis));
                else _G.DrawImage(I, (int)(0.5 * _S.pXmax - 0.5 * _S.pYmax * SeitenVerhaeltnis), 0, (int)(_S.pYmax * SeitenVerhaeltnis), _S.pYmax);
            }
            else if (M == AnzeigeModus.UnskaliertZentriert) // unskaliert zentriert
            {
                _G.DrawImage(I, (int)(0.5 * _S.pXmax - 0.5 * I.Width), (int)(0.5 * _S.pYmax - 0.5 * I.Height));
            }

        }

        /// <summary>
        /// Speichert das Bitmap <i>BitMp</i> als JPG-Datei auf den angegebenen Pfad ab.
        /// </summary>
        /// <param name="pfad">Systempfad zum Speicherort, vollständig mit Dateiname angegeben inkl. Endung</param>
        /// <param name="proz">Qualität für die Speicherung, zwischen 1 und 100</param>
        /// <returns>true wenn erfolgreich gespeichert wurde.</returns>
        public bool SpeichereJPG(string pfad, int proz)
        {
            return SpeichereJPG(BitMp, pfad, proz);
        }

        /// <summary>
        /// Speichert das Bitmap <i>im</i> als Jpg-Datei auf den angegebenen Pfad ab.
        /// </summary>
        /// <param name="im">Das zu speichernde Bild.</param>
        /// <param name="pfad">Systempfad zum Speicherort, vollständig mit Dateiname angegeben inkl. Endung</param>
        /// <param name="proz">Qualität für die Speicherung, zwischen 1 und 100</param>
        /// <returns>true wenn erfolgreich gespeichert wurde.</returns>
        public static bool SpeichereJPG(Image im, string pfad, int proz)
        {
            ImageCodecInfo jpgEncoder = null;

            // The quality value is passed to the encoder unchanged, with no range check against
            // 1..100 here.
            EncoderParameter qualityParam =
                new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)proz);

            // Create a collection of all parameters that we will pass to the encoder
            EncoderParameters encoderParams = new EncoderParameters(1);

            // Set the quality parameter for the codec.
            encoderParams.Param[0] = qualityParam;

            // Find the JPEG codec
            ImageCodecInfo[] codecs = ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < codecs.Length; i++)
            {
                if (codecs[i].MimeType == "image/jpeg")
                {
                    jpgEncoder = codecs[i];
                    break;
                }
            }

            // Exit if no JPEG encoder was found
            if (jpgEncoder == null)
                return false;

            // Use the save method that includes an ImageCodecInfo and EncoderParameters object
            using (encoderParams) im.Save(pfad, jpgEncoder, encoderParams);
            // Save throws on a bad path or an I/O error; the false return only covers a missing
            // JPEG encoder.
            return true;
        }


    }
}
