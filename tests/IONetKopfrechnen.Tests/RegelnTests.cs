/*
 * Unit tests for the arithmetic and drawing helpers: Zahl fractions (reduction, sign, three
 * notations, operators), Zufall draws, Skalierer mapping between value and pixel coordinates, Bild
 * display modes and JPEG output, and FeedBacker writing to the window and to a log file. Only
 * FeedBackerTests uses the shared window fixture; the other tests create their objects directly.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IONetKopfrechnen;
using IOTools;
using Xunit;

namespace IONetKopfrechnen.Tests
{
	public class ZahlTests
	{
		/// <summary>
		/// Shows the stored numerator and denominator as they are, so the tests can see whether
		/// reduction happened.
		/// </summary>
		static string B(Zahl Z) { return Z.Zaehler + "/" + Z.Nenner; }
		
		[Fact]
		public void KuerzenUndVorzeichen()
		{
			// With the third argument true the fraction is reduced: 10/4 gives 5/2, -6/4 keeps the
			// sign in the numerator as -3/2, and 0/7 becomes 0/1.
			Assert.Equal("5/2", B(new Zahl(10, 4, true)));
			Assert.Equal("-3/2", B(new Zahl(-6, 4, true)));
			Assert.Equal("0/1", B(new Zahl(0, 7, true)));
			// A negative denominator moves its sign to the numerator, a denominator of 0 is stored
			// as 1 (5/0 gives 5/1), and the double 0.75 becomes 3/4.
			Assert.Equal("-3/4", B(new Zahl(3, -4)));
			Assert.Equal("5/1", B(new Zahl(5, 0)));
			Assert.Equal("3/4", B(new Zahl(0.75)));
			// Without reduction, 4/2 stays as it is: IstGanz is false although its value is 2, and
			// Gekuerzt returns a reduced 2/1 while leaving U unchanged.
			Zahl U = new Zahl(4, 2);
			Assert.False(U.IstGanz());
			Assert.False(U.IstGekuerzt());
			Assert.Equal("2/1", B(U.Gekuerzt()));
			Assert.Equal("4/2", B(U));
			// IstEndlich tells whether the decimal expansion ends: 3/6 = 0.5 and 7/80 = 0.0875 do,
			// 1/3 does not.
			Assert.True(new Zahl(3, 6).IstEndlich());
			Assert.True(new Zahl(7, 80).IstEndlich());
			Assert.False(new Zahl(1, 3).IstEndlich());
			// GegenZahleDich negates in place without reducing.
			U.GegenZahleDich();
			Assert.Equal("-4/2", B(U));
		}
		
		[Fact]
		public void DreiSchreibweisen()
		{
			// With the fourth argument true, ToString writes a fraction; otherwise it writes a
			// decimal in the current culture. Negative values are bracketed either way.
			Assert.Equal("3/4", new Zahl(3, 4, false, true).ToString());
			Assert.Equal("(-3/4)", new Zahl(-3, 4, false, true).ToString());
			Assert.Equal("(-5)", new Zahl(-5, 1, false, true).ToString());
			Assert.Equal(0.75m.ToString(), new Zahl(3, 4).ToString());
			Assert.Equal("(" + (-0.00001m).ToString() + ")", new Zahl(-1, 100000).ToString());
			// ToStringG writes a mixed number (7/2 as 3 1/2) and leaves a proper fraction as 1/2.
			// ToStringA writes the decimal even when the fraction notation is chosen.
			Assert.Equal("3 1/2", new Zahl(7, 2).ToStringG());
			Assert.Equal("(-3 1/2)", new Zahl(-7, 2).ToStringG());
			Assert.Equal("1/2", new Zahl(1, 2).ToStringG());
			Zahl A = new Zahl(1, 4, false, true);
			Assert.Equal(0.25m.ToString(), A.ToStringA());
			Assert.Equal("1/4", A.ToString());
		}
		
		[Fact]
		public void Rechenzeichen()
		{
			Zahl H = new Zahl(1, 2), D = new Zahl(1, 3), V = new Zahl(3, 4);
			// The operators return reduced results, and an int operand counts as n/1, so 1/2 + 3 =
			// 7/2.
			Assert.Equal("5/6", B(H + D));
			Assert.Equal("7/2", B(H + 3));
			Assert.Equal("-1/4", B(H - V));
			Assert.Equal("3/8", B(H * V));
			Assert.Equal("3/2", B(H * 3));
			Assert.Equal("2/3", B(H / V));
			Assert.Equal("-1/6", B(D / -2));
			// ^ with an int raises to that power, and a negative exponent inverts, so (3/4)^-2 =
			// 16/9; the Zahl exponent 1/2 takes the root, so (4/9)^(1/2) = 2/3.
			Assert.Equal("9/16", B(V ^ 2));
			Assert.Equal("16/9", B(V ^ -2));
			Assert.Equal("2/3", B(new Zahl(4, 9) ^ new Zahl(1, 2)));
			// Kehrwert eines negativen Bruchs: das Vorzeichen bleibt im Zähler
			Assert.Equal("-3/2", B(new Zahl(-2, 3) ^ -1));
			Assert.Equal("-3/2", B(new Zahl(-2, 3) ^ new Zahl(-1, 1)));
			// long.MaxValue + 1 does not wrap around; the operator throws OverflowException.
			Assert.Throws<OverflowException>(() => new Zahl(long.MaxValue, 1) + new Zahl(1, 1));
		}
	}
	
	public class ZufallTests
	{
		[Fact]
		public void ZiehungenBleibenInIhrenGrenzen()
		{
			Zufall Z = new Zufall(3);
			// GanzZ includes both bounds: 1000 draws of GanzZ(1, 6) hit exactly the values 1 to 6.
			Assert.Equal(new[] {1, 2, 3, 4, 5, 6}, Enumerable.Range(0, 1000).Select(i => Z.GanzZ(1, 6)).Distinct().OrderBy(w => w));
			Assert.All(Enumerable.Range(0, 200).Select(i => Z.RatZ(0.1, 2.2)), R => Assert.InRange(R, 0.1, 2.2));
			// Selektor returns an index according to the weights, so indices 0 and 2, which have
			// weight 0, never come up.
			Assert.All(Enumerable.Range(0, 200).Select(i => Z.Selektor(new[] {0, 3, 0, 1})), S => Assert.True(S == 1 || S == 3));
			Assert.Equal(new[] {7, 8, 9}, Enumerable.Range(0, 200).Select(i => Z.Ziehe(new[] {7, 8, 9})).Distinct().OrderBy(w => w));
			Assert.False(Z.Bernoulli(0));
			Assert.True(Z.Bernoulli(1));
		}
		
		[Fact]
		public void ZiehenOhneZuruecklegen()
		{
			Zufall Z = new Zufall(5);
			// bis zur Hälfte wird gezogen, darüber werden die übrigen gestrichen
			foreach (int Anzahl in new[] {3, 8})
			{
				// Anzahl 3 lies below half of 10 and Anzahl 8 above it, so both ways of drawing
				// are exercised.
				int[] G = Z.ZieheOZ(10, Anzahl);
				Assert.Equal(Anzahl, G.Distinct().Count());
				Assert.Equal(Anzahl, G.Length);
				Assert.All(G, g => Assert.InRange(g, 0, 9));
			}
			string[] Alle = {"a", "b", "c", "d"};
			// Permutiere returns a reordering of all the elements and leaves the input array
			// unchanged.
			Assert.Equal(Alle, Z.Permutiere(Alle).OrderBy(s => s));
			Assert.Equal(new[] {"a", "b", "c", "d"}, Alle);
			Assert.Equal(new[] {1, 2, 3}, Z.Permutiere(new[] {3, 1, 2}).OrderBy(i => i));
		}
	}
	
	public class SkaliererTests
	{
		[Fact]
		public void AbbildenUndBegrenzen()
		{
			// Maps the values 0..10 × 0..20 onto 100 × 200 pixels, so one unit is 10 pixels on
			// both axes: pX(5) = 50 and pY(10) = 100.
			Skalierer S = new Skalierer(0, 0, 10, 20, 100, 200);
			Assert.Equal(50, S.pX(5));
			Assert.Equal(100, S.pY(10));
			Assert.Equal(30, S.pW(3));
			Assert.Equal(20, S.pH(2));
			Assert.Equal(5.0, S.rX(50), 9);
			Assert.Equal(10.0, S.rY(100), 9);
			// Results beyond the drawable range are clamped to ±1000000.
			Assert.Equal(1000000, S.pX(1e12));
			Assert.Equal(-1000000, S.pX(-1e12));
			S.FlipY = true;
			// With FlipY, y counts from the bottom, so the value 0 maps to pixel row 199, the last
			// of 200.
			Assert.Equal(199, S.pY(0));
			Assert.Equal(0.0, S.rY(199), 9);
			Assert.Equal(-1000000, S.pY(1e12));
			S.SetR(1, 0, 1, 1); // ohne Breite
			// With zero width, any value right of 1 maps to +1000000 and any value left of it to
			// -1000000.
			Assert.Equal(1000000, S.pX(2));
			Assert.Equal(-1000000, S.pX(0));
		}
	}
	
	public class BildTests
	{
		[Fact]
		public void AnzeigeArtenUndJpg()
		{
			Bild B = new Bild();
			// A 100×50 picture box with the value range 0..99 × 0..49, so one value is one pixel.
			B.Initialisiere(new PictureBox { Width = 100, Height = 50 }, 0, 0, 99, 49);
			Bitmap Rot = new Bitmap(20, 20);
			using (Graphics G = Graphics.FromImage(Rot)) G.Clear(Color.Red);
			// je Anzeigeart ein Punkt, der rot wird, und einer, der schwarz bleibt
			foreach (var Fall in new[] {
				new {M = Bild.AnzeigeModus.Unskaliert, Rot = new Point(5, 5), Schwarz = new Point(30, 30)},
				new {M = Bild.AnzeigeModus.Gezerrt, Rot = new Point(95, 45), Schwarz = new Point(-1, -1)},
				new {M = Bild.AnzeigeModus.Eingepasst, Rot = new Point(45, 45), Schwarz = new Point(60, 10)},
				new {M = Bild.AnzeigeModus.EingepasstZentriert, Rot = new Point(50, 25), Schwarz = new Point(10, 25)},
				new {M = Bild.AnzeigeModus.UnskaliertZentriert, Rot = new Point(50, 25), Schwarz = new Point(5, 5)}})
			{
				// Each case starts from black. Unskaliert draws the 20×20 image at the top left,
				// Gezerrt stretches it over the whole box, Eingepasst scales it to 50×50 at the
				// left edge, and the centred modes place it around the middle.
				B.G.Clear(Color.Black);
				B.ZeigeBildAn(Rot, Fall.M);
				Assert.True(B.BitMp.GetPixel(Fall.Rot.X, Fall.Rot.Y).ToArgb() == Color.Red.ToArgb(), Fall.M + " rot");
				// Gezerrt covers every pixel, so there is no black point to check.
				if (Fall.Schwarz.X >= 0) Assert.True(B.BitMp.GetPixel(Fall.Schwarz.X, Fall.Schwarz.Y).ToArgb() == Color.Black.ToArgb(), Fall.M + " schwarz");
			}
			string Pfad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".jpg");
			// SpeichereJPG reports success, and the file must load as a JPEG with the bitmap's
			// size of 100×50.
			Assert.True(B.SpeichereJPG(Pfad, 90));
			using (Image I = Image.FromFile(Pfad))
			{
				Assert.Equal(ImageFormat.Jpeg.Guid, I.RawFormat.Guid);
				Assert.Equal(new Size(100, 50), I.Size);
			}
			File.Delete(Pfad);
		}
	}
	
	[Collection("Fenster")]
	public class FeedBackerTests
	{
		Fenster F;
		public FeedBackerTests(Fenster F) { this.F = F; }
		
		[Fact]
		public void FeedbackUndStatusAusAnderemThreadUndLogDatei()
		{
			// die Kästen des Fensters, aus dem Test-Thread beschrieben
			FeedBacker.FeedBack("Hallo");
			FeedBacker.FeedBack("Zeit", FeedBacker.ZeitStempel.DatumUhrzeit);
			// Both lines were written from the test thread, yet the text read on the UI thread
			// must already contain them in order, the second prefixed with the date in yyyy-MM-dd
			// form and a time.
			Assert.Matches("Hallo\\r?\\n" + DateTime.Now.ToString("yyyy-MM-dd") + " .+ Zeit\\r?\\n$", F.AufUI(() => F.Teil<TextBox>("tFeedback").Text));
			FeedBacker.Status("bereit");
			Assert.Equal("bereit", F.AufUI(() => F.Teil<TextBox>("tStatus").Text));
			
			string Ordner = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "log");
			FeedBacker.LogStarten(Ordner); // fehlt: kein Log
			// This entry follows a start that found no folder and is never written; the log file
			// read below holds only two lines.
			FeedBacker.Log("verloren");
			Directory.CreateDirectory(Ordner);
			// Now that the folder exists, starting succeeds and writes a first line ending in "
			// Log erstellt.".
			FeedBacker.LogStarten(Ordner);
			FeedBacker.Log("Eintrag");
			FeedBacker.LogSchliessen();
			// der Name wird mit '\' an den Ordner gehängt, unter Linux liegt die Datei darum neben ihm
			string[] Zeilen = File.ReadAllLines(Directory.GetFiles(Path.GetDirectoryName(Ordner), "*_Log.txt", SearchOption.AllDirectories).Single());
			// Two lines: the creation line and "Eintrag"; "verloren" does not appear.
			Assert.Equal(2, Zeilen.Length);
			Assert.EndsWith(" Log erstellt.", Zeilen[0]);
			Assert.EndsWith(" Eintrag", Zeilen[1]);
		}
	}
}
