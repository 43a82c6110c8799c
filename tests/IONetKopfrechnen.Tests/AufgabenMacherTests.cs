/*
 * Checks the QUESTION messages that AufgabenMacher.NeueAufgabe builds, calling it through the
 * shared window fixture so that the type list and the static switches are set on the UI thread.
 * Mache ticks exactly the item named Typ, or none, sets the level and the four switches and
 * collects the requested number of lines. Wert parses the number notations of tasks and solutions
 * back into doubles, so each listed solution can be compared with the result computed from the
 * task text.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using IONetKopfrechnen;
using Xunit;

namespace IONetKopfrechnen.Tests
{
	[Collection("Fenster")]
	public class AufgabenMacherTests
	{
		Fenster F;
		public AufgabenMacherTests(Fenster F) { this.F = F; }
		
		// Zeilen aus der Typenliste des Fensters; Typ null: kein Typ angehakt
		string[] Mache(int Anzahl, string Typ, int Stufe, bool Brueche, bool Negative, bool Dezimal, bool Nullen)
		{
			return F.AufUI(() => {
				foreach (ListViewItem I in AufgabenMacher.dieListView.Items) I.Checked = I.Text == Typ;
				AufgabenMacher.Schwierigkeit = Stufe;
				AufgabenMacher.TypBrueche = Brueche;
				AufgabenMacher.TypNegative = Negative;
				AufgabenMacher.TypDezimalzahlen = Dezimal;
				AufgabenMacher.TypNullenDran = Nullen;
				string[] L = new string[Anzahl];
				for (int i = 0; i < Anzahl; i++)
				{
					L[i] = AufgabenMacher.NeueAufgabe(5000, 4000);
					// With a type ticked, every task must be of that type. With Typ null the value
					// is compared with itself and the check always passes, because NeueAufgabe
					// then draws from all four types.
					Assert.Equal(Typ ?? AufgabenMacher.LetzterAufgabentyp, AufgabenMacher.LetzterAufgabentyp);
				}
				return L;
			});
		}
		
		// Wert einer Zahl, wie Aufgabe und Lösung sie schreiben: 7, (-3), 3/4, 1 1/2, -0,25
		static double Wert(string T)
		{
			// Strips the brackets of negative numbers and turns the decimal comma into a point, so
			// "(-3)" gives "-3" and "-0,25" gives "-0.25".
			T = T.Trim('(', ')').Replace(',', '.');
			double Vz = T.StartsWith("-") ? -1 : 1;
			double W = 0;
			// A mixed number such as "1 1/2" splits at the space into 1 and 1/2, which add to 1.5.
			// The sign is taken once from the front, so "-1 1/2" gives -1.5 for the whole sum.
			foreach (string Teil in T.TrimStart('-').Split(' '))
			{
				string[] B = Teil.Split('/');
				W += double.Parse(B[0], CultureInfo.InvariantCulture) / (B.Length > 1 ? double.Parse(B[1], CultureInfo.InvariantCulture) : 1);
			}
			return Vz * W;
		}
		
		[Fact]
		public void NachrichtHatDasFormatUndNurAngehakteTypen()
		{
			foreach (string Zeile in Mache(50, "Multiplikation", 3, true, true, true, true))
			{
				string[] W = Zeile.Split('|');
				Assert.Equal("QUESTION", W[0]);
				Assert.Matches("^\\S+ · \\S+$", W[1]);
				Assert.Equal("5000", W[2]);
				Assert.Equal("4000", W[3]);
				// From field 4 on, the fields are solutions; there must be at least one, and none
				// may be empty.
				Assert.True(W.Length >= 5 && W.Skip(4).All(L => L != ""), Zeile);
				// The Spieler helper treats ';' as the end of a network message, so it must not
				// appear inside a question.
				Assert.DoesNotContain(";", Zeile);
			}
			// With no type ticked, 200 level-1 tasks must use all four operators; the operator is
			// the second space-separated token of the task text.
			Assert.Equal(4, Mache(200, null, 1, false, false, false, false).Select(Z => Z.Split('|')[1].Split(' ')[1]).Distinct().Count());
		}
		
		[Theory]
		[InlineData("Brueche", "\\d/\\d")]
		[InlineData("Negative", "-\\d")]
		[InlineData("Dezimal", "\\d[.,]\\d")]
		[InlineData("Nullen", "\\d0\\b")]
		public void JedesKaestchenBringtSeineZahlenUndOhneEsFehlenSie(string Kaestchen, string Muster)
		{
			// (Kaestchen == X) == An is true only for the named box when An is true, and only for
			// the other three when An is false, so the run with the box off still has every other
			// box on.
			Func<bool, string[]> Mit = (An) => Mache(300, "Addition", 1,
				(Kaestchen == "Brueche") == An, (Kaestchen == "Negative") == An, (Kaestchen == "Dezimal") == An, (Kaestchen == "Nullen") == An);
			// gezeigt werden die Aufgabe und die erste Lösung
			Assert.Contains(Mit(true), Z => Regex.IsMatch(Z.Split('|')[1], Muster));
			// Without the box, neither the task nor the first solution may match. For Nullen the
			// solution is left out, since a sum such as 5 + 5 = 10 ends in 0 without any appended
			// zeros.
			Assert.DoesNotContain(Mit(false), Z => Regex.IsMatch(Z.Split('|')[1] + " " + (Kaestchen == "Nullen" ? "" : Z.Split('|')[4]), Muster));
		}
		
		[Fact]
		public void JedeLoesungPasstZurAufgabe()
		{
			// Runs every level from 1 to 5 with all boxes on. Each solution must equal the task's
			// operation on the parsed operands within 1e-9, taken relative once the magnitude
			// exceeds 1.
			for (int Stufe = 1; Stufe <= 5; Stufe++)
			foreach (string Zeile in Mache(300, null, Stufe, true, true, true, true))
			{
				string[] W = Zeile.Split('|');
				string[] A = W[1].Split(' ');
				double a = Wert(A[0]), b = Wert(A[2]);
				// Any operator other than +, - and · is treated as division, which covers ":".
				double Soll = A[1] == "+" ? a + b : A[1] == "-" ? a - b : A[1] == "·" ? a * b : a / b;
				foreach (string L in W.Skip(4))
				{
					Assert.True(Math.Abs(Wert(L) - Soll) < 1e-9 * Math.Max(1, Math.Abs(Soll)), Zeile);
					Assert.DoesNotContain("(", L);
				}
			}
		}
		
		[Fact]
		public void JederTypMachtMehrAlsDreissigVerschiedeneZeilen()
		{
			// At level 1, without extras, the operands are whole numbers from 1 to 9, so addition,
			// for example, has 81 possible pairs; more than 30 distinct lines out of 1000 shows
			// that the draws vary.
			foreach (string Typ in new[] {"Addition", "Subtraktion", "Multiplikation", "Division"})
				Assert.True(Mache(1000, Typ, 1, false, false, false, false).Distinct().Count() > 30, Typ);
		}
	}
}
