using System;
using IOTools;
using System.Windows.Forms;

namespace IONetKopfrechnen
{
    /// <summary>
    /// Implementiert einen beliebig seriell verschachtelbaren rationalen Brüchling.
    /// Enthält in erster Linie die Rechenregeln für eine Brüchlingsarithmetik.
    /// 
    /// - Die Klasse benötigt <b></b>IO.Tools</i>.
    /// </summary>
    /// \ingroup IONetKopfrechnen
    public class Zahl
    {
        /// <summary>
        /// When true, ToString prints numerator/denominator; when false it prints the decimal
        /// value. ToStringG ignores this flag.
        /// </summary>
        public bool RendernAlsBruch = false;

        private Int64 _zaehler = 0;
        /// <summary>
        /// Der rationale Wert dieses Brüchlings, also <i>Zaehler</i> dividiert durch <i>Nenner</i>.<br></br>
        /// <i>Zaehler</i> und <i>Nenner</i> werden dabei so verändert, dass sie der Genauigkeit von Double in DotNet entsprechen.
        /// </summary>
        public double Wert
        {
            get { return (double)_zaehler / (double)_nenner; }
            // Scales by 10^9 and truncates, so only nine decimal places survive: 0.75 becomes
            // 750000000/1000000000 and then 3/4 after reducing. Values above about 9.2e9 in
            // magnitude overflow the checked cast and throw OverflowException.
            set { _zaehler = checked((Int64)(value * 1000000000)); _nenner = 1000000000; KuerzeDich(); }
        }

        private Int64 _nenner = 0;
        /// <summary>
        /// Der Nenner der rationalen Zahl. Der Nenner sollte nur mit Sorgfalt gewählt werden.
        /// </summary>
        public Int64 Nenner
        {
            get { return _nenner; }
            // No sign or zero check is done here, unlike the constructors, so a negative or zero
            // denominator can be stored directly.
            set { _nenner = value; }
        }
        /// <summary>
        /// Der Zähler der rationalen Zahl.
        /// </summary>
        public Int64 Zaehler
        {
            get { return _zaehler; }
            set { _zaehler = value; }
        }

        /// <summary>
        /// Standard Konstruktor (die echte Zahl Null).
        /// </summary>
        public Zahl()
        {
            _zaehler = 0;
            _nenner = 1;
        }

        /// <summary>
        /// Der Zahlen-Konstruktor (entspricht <b>Wert</b>).<br></br>
        /// Da was mit der Zahl schief gehen kann, verwenden Sie besser <b>Wert</b>.
        /// </summary>
        public Zahl(double w)
        {
            // The double setter assigns both fields, so nothing else needs initializing here.
            Wert = w;
        }

        /// <summary>
        /// Der Brüchlings-Konstruktor (entspricht <b>Zaehler</b> und <b>Nenner</b>).<br></br>
        /// Wiederum : da was mit dem Zähler und dem Nenner schief gehen kann, verwenden Sie besser <b>Zaehler</b> und <b>Nenner</b>.
        /// </summary>
        public Zahl(long z, long n)
        {
            _zaehler = z;
            _nenner = n;
            // The sign is moved into the numerator so the denominator stays positive. ToString and
            // ToStringG rely on this when they decide where the minus sign goes.
            if (_nenner < 0)
            {
                _nenner = -_nenner;
                _zaehler = -_zaehler;
            }
            // A zero denominator is replaced by 1, so for example 5/0 becomes 5/1 without any
            // warning.
            if (_nenner == 0) _nenner = 1; // Check auf Division durch Null
        }



        /// <param name="k">Der Bruch wird gleich nach der Erstellung gekürzt, wenn dieser Parameter auf <i>true</i> gesetzt ist.</param>
        public Zahl(long z, long n, bool k)
        {
            _zaehler = z;
            _nenner = n;
            if (_nenner < 0)
            {
                _nenner = -_nenner;
                _zaehler = -_zaehler;
            }
            if (_nenner == 0) _nenner = 1; // Check auf Division durch Null
            if (k) KuerzeDich();
        }

   

        /// <param name="k">Der Bruch wird gleich nach der Erstellung gekürzt, wenn dieser Parameter auf <i>true</i> gesetzt ist.</param>
        /// <param name="aB">Diese Zahl wird, wenn sie dargestellt wird, wie eine Bruchzahl dargestellt <i>aB == true</i>, ansonsten nähert sie sich einem Double-Wert so gut wie möglich an.</param>
        public Zahl(long z, long n, bool k, bool aB)
        {
            _zaehler = z;
            _nenner = n;
            if (_nenner < 0)
            {
                _nenner = -_nenner;
                _zaehler = -_zaehler;
            }
            if (_nenner == 0) _nenner = 1; // Check auf Division durch Null
            if (k) KuerzeDich();
            RendernAlsBruch = aB;
        }

        /// <returns>true wenn diese Zahl ein ganzzahliges Vielfaches von eins ist, also Zaehler/Nenner ganzzahlig.<br></br>
        /// Ist der Nenner 1, dann gilt für Zaehler/Nenner wie z. B. bei 12/1, dass die Zahlen ganzzahlig sind.</returns>
        public bool IstGanz()
        {
            // This compares the raw denominator and does not reduce first, so an unreduced 4/2
            // reports false.
            return _nenner == 1;
        }

        /// <returns>true wenn der Nenner der gekürzten Zahl nur die Primfaktoren 2 und 5 enthält.<br></br>
        /// Dies bedeutet, dass die Dezimaldarstellung der Zahl endet.<br></br>
        /// Ganze Zahlen sind immer auch endliche Zahlen, da der Nenner wegfällt.
        /// </returns>
        public bool IstEndlich()
        {
            // The check works on a reduced copy because common factors would otherwise add primes
            // to the denominator: 3/6 reduces to 1/2, which terminates.
            Zahl S = Gekuerzt();
            long n = S._nenner;
            while (n % 2 == 0) n /= 2;
            while (n % 5 == 0) n /= 5;
            return n == 1;
        }

        /// <returns> true wenn der Nenner dieser Zahl gekürzt ist. <br></br>
        /// false in anderen Fällen, z.B: 2/4 ist nicht gekürzt, da der Nenner durch 2 teilbar ist.</returns>
        public bool IstGekuerzt()
        {
            return _nenner == Gekuerzt()._nenner;
        }

        /// <summary>
        /// Kehrt das Vorzeichen um.
        /// </summary>
        public void GegenZahleDich()
        {
            // Because the sign always sits in the numerator, negating the numerator alone is
            // enough.
            _zaehler = -_zaehler;
        }

        /// <summary>
        /// Kehrt den Bruch herum.
        /// </summary>
        public void KehrbrucheDich()
        {
            // The sign rule is applied after the swap. A zero numerator still leaves a zero
            // denominator, as the zero rule is not applied.
            long temp = _zaehler;
            _zaehler = _nenner;
            _nenner = temp;
            if (_nenner < 0)
            {
                _nenner = -_nenner;
                _zaehler = -_zaehler;
            }
        }

        /// <summary>
        /// Kürzt den Bruch, wenn es geht, z. B. wird 10/4 zu 5/2.
        /// </summary>
        public void KuerzeDich()
        {
            // When the numerator is negative the GCD can come out negative. Dividing by it flips
            // both signs, and the block below then restores a positive denominator. For 0/n the
            // GCD is n, which gives 0/1.
            long GGTTT = GGT(_zaehler, _nenner);
            _zaehler /= GGTTT;
            _nenner /= GGTTT;

            // Vorzeichen im Nenner nicht zulässig, also korrigieren
            if (_nenner < 0)
            {
                _nenner = -_nenner;
                _zaehler = -_zaehler;
            }

        }

        private long GGT(long a, long b)
        {
            // This is Euclid's algorithm. GGT(10,4) calls GGT(4,2), then GGT(2,0), and returns 2.
            if (b == 0) return a;
            else return GGT(b, a % b);
        }

        /// <returns>Eine gekürzte Kopie des Bruchs</returns>
        public Zahl Gekuerzt()
        {
            // The two-argument constructor is used because it normalizes the sign and the zero
            // denominator before reducing, so the original object is left unchanged.
            Zahl _Z = new Zahl(_zaehler, _nenner);
            _Z.KuerzeDich();
            return _Z;
        }

        /// <summary>
        /// Gibt die Zahl als Text wieder. Wie genau dies angezeigt wird, hängt von der gewählten Option <b></b>RendernAlsBruch</i> ab.
        /// </summary>
        public override string ToString()
        {
            if (RendernAlsBruch)
            {
                if (_nenner == 1) // Wenn der Nenner 1 ist, wird nur der Zaehler gerendert
                {
                    // Negative numbers are wrapped in brackets so they can be placed after an
                    // operator in a printed term, for example 3 - (-2).
                    if (Wert < 0) return "(" + _zaehler.ToString() + ")"; // Negative Zahlen müssen geklammert werden
                    else return _zaehler.ToString();
                }
                else
                {
                    if (Wert < 0) return "(" + _zaehler.ToString() + "/" + _nenner.ToString() + ")";
                    else return _zaehler.ToString() + "/" + _nenner.ToString();
                }
            }
            else // es wird als float gerendert
            {
                // The value goes through decimal so it prints without exponent notation, for
                // example 1E-05 appears as 0.00001.
                if (Wert < 0) return "(" + ((decimal)Wert).ToString() + ")";
                else return ((decimal)Wert).ToString();
            }

        }

        /// <returns>String der Zahl im Format Ganze_Zahl Bruch.</returns>
        public string ToStringG()
        {
            if (_nenner == 1) // Wenn der Nenner 1 ist, wird nur der Zaehler gerendert
            {
                if (Wert < 0) return "(" + _zaehler.ToString() + ")"; // Negative Zahlen müssen geklammert werden
                else return _zaehler.ToString();
            }
            else // sonst als gemischter Bruch
            {
                // The whole part and the remainder are taken from the absolute value. The sign is
                // added back separately, so -7/2 prints as (-3 1/2).
                long ganzZ = Math.Abs(_zaehler) / _nenner;
                long restZ = Math.Abs(_zaehler) % _nenner;
                if (ganzZ == 0) // der Bruch liegt zwischen -1 und 1
                {
                    if (Wert < 0) return "(" + _zaehler.ToString() + "/" + _nenner.ToString() + ")";
                    else return _zaehler.ToString() + "/" + _nenner.ToString();
                }
                else
                {
                    // The remainder is not reduced again; it already comes from a reduced or
                    // unreduced denominator as stored.
                    if (Wert < 0) return "(-" + ganzZ.ToString() + " " + restZ.ToString() + "/" + _nenner.ToString() + ")"; // Negative Zahlen müssen geklammert werden
                    else return ganzZ.ToString() + " " + restZ.ToString() + "/" + _nenner.ToString();

                }
            }
        }

        /// <summary>
        /// Gibt die Zahl im jeweils anderen Darstellungsformat wieder, als im Objekt angegeben wurde.
        /// </summary>
        public string ToStringA()
        {
            // The flag is toggled only temporarily and restored afterwards, so the object ends up
            // unchanged.
            this.RendernAlsBruch = !this.RendernAlsBruch;
            string t = this.ToString();
            this.RendernAlsBruch = !this.RendernAlsBruch;
            return t;
        }

        /// <summary>
        /// Führt die Summe a + b aus.
        /// </summary>
        public static Zahl operator +(Zahl a, int b)
        {
            checked
            {
                // Inside checked, the cross products throw OverflowException instead of wrapping
                // silently when they exceed Int64.
                Zahl c = new Zahl((a._zaehler + b * a._nenner), a._nenner);
                c.KuerzeDich();
                return c;
            }
        }
        /// <summary>
        /// Führt die Summe zweier Brüchlinge a + b aus.
        /// </summary>
        public static Zahl operator +(Zahl a, Zahl b)
        {
                checked
                {
                // The products are formed before reducing, so overflow can occur even when the
                // reduced result would fit in Int64.
                Zahl c = new Zahl(a._zaehler * b._nenner + b._zaehler * a._nenner, a._nenner * b._nenner);
                c.KuerzeDich();
                return c;
            }
        }

        /// <summary>
        /// Führt die Subtraktion a - b aus.
        /// </summary>
        public static Zahl operator -(Zahl a, Zahl b)
        {
            checked
            {
                Zahl C = new Zahl(a._zaehler * b._nenner - b._zaehler * a._nenner, a._nenner * b._nenner);
                C.KuerzeDich();
                return C;
            }
        }

        /// <summary>
        /// Führt die Multiplikation a * b aus.
        /// </summary>
        public static Zahl operator *(Zahl a, Zahl b)
        {
            checked
            {
                Zahl c = new Zahl(a._zaehler * b._zaehler, a._nenner * b._nenner);
                c.KuerzeDich();
                return c;
            }
        }

        /// <summary>
        /// Führt die Multiplikation a * b aus.
        /// </summary>
        public static Zahl operator *(Zahl a, int b)
        {
            checked
            {
                Zahl c = new Zahl(a._zaehler * b, a._nenner);
                c.KuerzeDich();
                return c;
            }
        }

        /// <summary>
        /// Multipliziert eine Rationalzahl mit einem Double-Wert.
        /// </summary>
        public static Zahl operator *(Zahl a, double b)
        {
            // b goes through the double setter, so it is limited to nine decimal places and can
            // overflow there.
            Zahl B = new Zahl(b);
            Zahl c = a * B;
            c.KuerzeDich();
            return c;
        }

        /// <summary>
        /// Führt die Division a / b aus.
        /// </summary>
        public static Zahl operator /(Zahl a, Zahl b)
        {
            checked
            {
                // If b is zero the denominator becomes 0, and the constructor then turns it into
                // 1, so a/0 returns a's numerator rather than throwing.
                Zahl c = new Zahl(a._zaehler * b._nenner, a._nenner * b._zaehler);
                c.KuerzeDich();
                return c;
            }
        }

        /// <summary>
        /// Führt die Division a / b aus.
        /// </summary>
        public static Zahl operator /(Zahl a, int b)
        {
            checked
            {
                // A negative b is handled by the constructor moving the sign to the numerator; b
                // equal to 0 becomes denominator 1.
                Zahl c = new Zahl(a._zaehler, a._nenner * b);
                c.KuerzeDich();
                return c;
            }
        }


        /// <summary>
        /// Führt die Potenz a ^ b aus.<br></br>
        /// Umstritten: 0^x = 0 und x^0 = 1 - das ist so gewählt, ohne dafür einen Grund zu haben.<br></br>
        /// Splittet den Bruch, also es wird erst der Zaehler und dann der Nenner exponiert: (x/y)^z == (x^z)/(y^z). Das gilt für endliche Zahlen (Z) bzw.
        /// für rationale Zahlen mit endlicher Potenz.
        /// </summary>
        public static Zahl operator ^(Zahl a, Zahl b)
        {
            checked
            {
                // Only b.Wert is used, so a fractional exponent goes through Math.Pow and is
                // truncated to long. For example, (4/9)^(1/2) gives 2/3, but 2^(1/2) gives 1.
                if (b.Wert < 0)
                {
                    // The conversions to long are outside any checked scope that applies to
                    // doubles, so results beyond the Int64 range do not throw here.
                    Zahl _Z = new Zahl(
                        (long)Math.Pow(a._zaehler, -b.Wert),
                        (long)Math.Pow(a._nenner, -b.Wert)
                    );
                    _Z.KuerzeDich();
                    // The fraction is inverted after reducing because x^(-k) = 1/x^k. Zero is not
                    // inverted, so 0^x = 0 as documented above.
                    if (_Z._zaehler != 0) _Z.KehrbrucheDich();
                    return _Z;
                }
                else
                {
                    Zahl _Z = new Zahl(
                        (Int64)Math.Pow(a._zaehler, b.Wert),
                        (Int64)Math.Pow(a._nenner, b.Wert)
                    );
                    _Z.KuerzeDich();
                    return _Z;
                }
            }
        }

        /// <summary>
        /// Führt die Potenz a ^ b aus.<br></br>
        /// Umstritten: 0^x = 0 und x^0 = 1 - das ist so gewählt, ohne dafür einen Grund zu haben.<br></br>
        /// Splittet den Bruch, also es wird erst der Zaehler und dann der Nenner exponiert: (x/y)^z == (x^z)/(y^z). Das gilt für endliche Zahlen (Z) bzw.
        /// für rationale Zahlen mit endlicher Potenz.
        /// </summary>
        public static Zahl operator ^(Zahl a, int b)
        {
            checked
            {
                // This overload behaves the same as the Zahl-exponent version, but it takes the
                // exponent as an integer.
                if (b < 0)
                {
                    Zahl _Z = new Zahl(
                        (long)Math.Pow(a._zaehler, -b),
                        (long)Math.Pow(a._nenner, -b)
                    );
                    _Z.KuerzeDich();
                    if (_Z._zaehler != 0) _Z.KehrbrucheDich(); // 0^x = 0
                    return _Z;
                }
                else
                {
                    Zahl _Z = new Zahl(
                        (Int64)Math.Pow(a._zaehler, b),
                        (Int64)Math.Pow(a._nenner, b)
                    );
                    _Z.KuerzeDich();
                    return _Z;
                }
            }
        }

       
    }
}
