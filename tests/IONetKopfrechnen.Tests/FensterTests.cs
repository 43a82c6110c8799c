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
			using (Spieler S = new Spieler())
			{
				S.Sende("CONNECT|Tester;");
				Assert.Contains("NAME|Tester;", S.Warte("NAME|Tester;"));
				S.Sende("DISCONNECT;");
				S.Warte("DISCONNECT;");
			}
		}
		
		[Fact]
		public void BeispielKnopfZeigtZehnAufgaben()
		{
			string Vorher = F.AufUI(() => F.Teil<TextBox>("tFeedback").Text);
			F.Klick("bTest");
			string Neu = F.AufUI(() => F.Teil<TextBox>("tFeedback").Text).Substring(Vorher.Length);
			Assert.Equal(10, System.Text.RegularExpressions.Regex.Matches(Neu, "^QUESTION\\|", System.Text.RegularExpressions.RegexOptions.Multiline).Count);
		}
	}
}
