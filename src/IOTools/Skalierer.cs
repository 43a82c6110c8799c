using System;
using System.Drawing;

namespace IOTools
{
    /// <summary>
    /// <b>Skalierer</b> ist eine Wandlungsklasse für Einheiten zwischen einem Bereich <b>R</b> und einem daraus resultierenden Bildbereich <b>P</b>.<br></br>
    /// Er ist I-Dot-Techniker-soll-ersetzer.
    /// </summary>
    /// \ingroup IOTools
    public class Skalierer
    {
        /// <summary>
        /// X-Startposition des Bereiches R.
        /// </summary>
        public double rX0 { get { return _rX0; } set { _rX0 = value; } }
        /// <summary>
        /// X-Endposition des Bereiches R.
        /// </summary>
        public double rX1 { get { return _rX1; } set { _rX1 = value; } }
        /// <summary>
        /// Y-Startposition des Bereiches R.
        /// </summary>
        public double rY0 { get { return _rY0; } set { _rY0 = value; } }
        /// <summary>
        /// Y-Endposition des Bereiches R.
        /// </summary>
        public double rY1 { get { return _rY1; } set { _rY1 = value; } }
        /// <summary>
        /// X-Breite des Bereiches P.
        /// </summary>
        public int pXmax { get { return _pX1; } set { _pX1 = value; } }
        /// <summary>
        /// Y-Breite des Bereiches P.
        /// </summary>
        public int pYmax { get { return _pY1; } set { _pY1 = value; } }

        private int _pX1=0;
        private int _pY1=0;
        private double _rX0=0;
        private double _rX1=0;
        private double _rY0=0;
        private double _rY1=0;
        /// <summary>
        /// Mapped pixel coordinates are clamped to plus or minus one million, so far-off points
        /// stay within the limits of GDI+ drawing.
        /// </summary>
        private int maxvalue=1000000;

        /// <summary>
        /// Gibt an, ob der Y-Wert gekippt werden soll.<br></br>
        /// Dies ist notwendig für z.B. den Mandelbrotfraktal-Zeichner.
        /// </summary>
        public bool FlipY = false;

        /// <summary>
        /// Konstruktor.<br></br>
        /// Fallback-Einstellung ist R mit einer Einheitsquadrat-Größe und P mit 100x100 Pixeln.
        /// </summary>
        public Skalierer()
        {
            SetR(0, 0, 1, 1);
            SetP(100, 100);
        }

        /// <summary>
        /// Konstruktor, der R und P ermittelt.
        /// </summary>
        /// <param name="rX0">X-Startposition des Bereiches R.</param>
        /// <param name="rY0">Y-Startposition des Bereiches R.</param>
        /// <param name="rX1">X-Endposition des Bereiches R.</param>
        /// <param name="rY1">Y-Endposition des Bereiches R.</param>
        /// <param name="pX1">X-Breite des Bereiches P.</param>
        /// <param name="pY1">Y-Breite des Bereiches P.</param>
        public Skalierer(double rX0, double rY0, double rX1, double rY1, int pX1, int pY1)
        {
            SetR(rX0, rY0, rX1, rY1);
            SetP(pX1, pY1);
        }

        /// <summary>
        /// Ermittelt R als Ziel-Reelbereich.
        /// </summary>
        /// <param name="X0">X-Startposition des Bereiches R.</param>
        /// <param name="Y0">Y-Startposition des Bereiches R.</param>
        /// <param name="X1">X-Endposition des Bereiches R.</param>
        /// <param name="Y1">Y-Endposition des Bereiches R.</param>
        public void SetR(double X0, double Y0, double X1, double Y1)
        {
            _rX0 = X0;
            _rX1 = X1;
            _rY0 = Y0;
            _rY1 = Y1;
        }

        /// <summary>
        /// Ermittelt P als Ziel-Bitmap.
        /// </summary>
        /// <param name="B">Bitmap für Skalierer P.</param>
        public void SetP(Bitmap B)
        {
            _pX1 = B.Width;
            _pY1 = B.Height;
        }

        /// <summary>
        /// Ermittelt P als Ziel-Pixelbereich.
        /// </summary>
        /// <param name="X1">X-Pixelanzahl.</param>
        /// <param name="Y1">Y-Pixelanzahl.</param>
        public void SetP(int X1, int Y1)
        {
            _pX1 = X1;
            _pY1 = Y1;
        }

        /// <summary>
        /// Transformiert ein P-Koordinatenreel von einem R-Koordinatenreel.
        /// </summary>
        /// <param name="W">Bildbreite von R in P.</param>
        public int pW(double W)
        {
            return checked((int)(W / (_rX1 - _rX0) * _pX1));
        }
        /// <summary>
        /// Transformiert ein P-Koordinatenreel von einem R-Koordinatenreel.
        /// </summary>
        /// <param name="H">Bildhöhe von R in P.</param>
        public int pH(double H)
        {
            return checked((int)(H / (_rY1 - _rY0) * _pY1)); // Y ist oben begrenzt
        }

        /// <summary>
        /// Transformiert ein P-Koordinatenpunkt von einem R-Koordinatenpunkt.
        /// </summary>
        /// <param name="X">X-Koordinate aus R nach P.</param>
        public int pX(double X)
        {
            int Ret = 0;
            try 
            {
                // If the R range has zero width, the division gives infinity or NaN and the
                // checked cast throws. The catch then pins the result to the side X lies on.
                Ret = checked((int)((X - _rX0) / (_rX1 - _rX0) * _pX1));
            }
            catch
            {
                if (X > _rX1) Ret = maxvalue;
                else Ret = -maxvalue;
            }

            Ret = Math.Min(maxvalue, Ret);
            Ret = Math.Max(-maxvalue,Ret);

            return Ret;
        }

        /// <summary>
        /// Transformiert ein P-Koordinatenpunkt von einem R-Koordinatenpunkt.
        /// </summary>
        /// <param name="Y">Y-Koordinate aus R nach P.</param>
        public int pY(double Y)
        {
            int Ret = 0;

            if (FlipY) // Y ist oben begrenzt und wird dann invertiert
            {

                try
                {
                    // The flipped axis maps rY0 to the bottom pixel row _pY1 - 1. For example,
                    // with height 100, Y = rY0 gives 99.
                    Ret = checked(_pY1 - (int)(((Y - _rY0) / (_rY1 - _rY0)) * _pY1) - 1);
                }
                catch
                {
                    // When flipped, a value above the range belongs at the top, so the sign of the
                    // overflow value is reversed compared with the branch that is not flipped.
                    if (Y > _rY1) Ret = -maxvalue;
                    else Ret = maxvalue;
                }
            }
            else // Y geht von unten bis oben
            {

                try
                {
                    Ret = checked((int)(((Y - _rY0) / (_rY1 - _rY0)) * _pY1));
                }
                catch
                {
                    if (Y > _rY1) Ret = maxvalue;
                    else Ret = -maxvalue;
                }
            }

            Ret = Math.Min(maxvalue, Ret);
            Ret = Math.Max(-maxvalue, Ret);


            return Ret;
        }

        /// <summary>
        /// Transformiert ein R-Koordinatenreel von einem P-Koordinatenreel.
        /// </summary>
        /// <param name="W">X-Koordinate aus P nach R.</param>
        public double rW(int W)
        {
            return (_rX1-_rX0) * W / _pX1;
        }
        /// <summary>
        /// Transformiert ein R-Koordinatenreel von einem P-Koordinatenreel.
        /// </summary>
        /// <param name="H">Y-Koordinate aus P nach R.</param>
        public double rH(int H)
        {
            return (_rY1 - _rY0) * H / _pY1;
        }
        /// <summary>
        /// Transformiert ein R-Koordinatenpunkt von einem P-Koordinatenpunkt.
        /// </summary>
        /// <param name="X">X-Koordinate aus P nach R.</param>
        public double rX(int X)
        {
            return (_rX1 - _rX0) * X / _pX1 + _rX0;
        }

        /// <summary>
        /// Transformiert ein R-Koordinatenpunkt von einem P-Koordinatenpunkt.
        /// </summary>
        /// <param name="Y">Y-Koordinate aus P nach R.</param>
        public double rY(int Y)
        {
            if (FlipY)
                return (_rY1 - _rY0) * (_pY1 - Y - 1) / _pY1 + _rY0;
            else
                return (_rY1 - _rY0) * Y / _pY1 + _rY0;
        }
    }
}
