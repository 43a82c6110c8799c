using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using IONetKopfrechnen;
using IONetKopfrechnenSRV;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IONetKopfrechnen.Tests
{
	/// <summary>
	/// Das Hauptfenster, wie das Programm es startet, auf einem eigenen UI-Thread; einmal für alle Tests,
	/// da der Server Port 13131 nur einmal belegen kann.
	/// </summary>
	public class Fenster
	{
		public MainForm Form;
		
		public Fenster()
		{
			Environment.SetEnvironmentVariable("KOPFRECHNEN_ZIEL_IP", "127.0.0.1");
			ManualResetEvent Gezeigt = new ManualResetEvent(false);
			Thread UI = new Thread(() => {
				Form = new MainForm();
				Form.Shown += (s, e) => Gezeigt.Set();
				Application.Run(Form);
			});
			UI.IsBackground = true;
			UI.SetApartmentState(ApartmentState.STA);
			UI.Start();
			if (!Gezeigt.WaitOne(60000)) throw new TimeoutException("Das Fenster erscheint nicht.");
			// Der Thread, der auf Anmeldungen wartet, soll das Ende des Testlaufs nicht aufhalten
			SRVmain.Verbinder.IsBackground = true;
			Warte(() => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpListeners().Any(E => E.Port == SRVmain.listenport), "Server hört auf Port 13131");
		}
		
		public T Teil<T>(string Name) where T : Control
		{
			return (T)Form.Controls.Find(Name, true)[0];
		}
		
		// wartet höchstens 20 s auf den UI-Thread, damit ein hängendes Fenster den Test scheitern lässt
		public R AufUI<R>(Func<R> F)
		{
			IAsyncResult E = Form.BeginInvoke(F);
			if (!E.AsyncWaitHandle.WaitOne(20000)) throw new TimeoutException("Der UI-Thread antwortet nicht.");
			return (R)Form.EndInvoke(E);
		}
		public void AufUI(Action A) { AufUI(() => { A(); return 0; }); }
		public void Klick(string Name) { AufUI(() => Teil<Button>(Name).PerformClick()); }
		
		public static void Warte(Func<bool> Bedingung, string Was, int ms = 20000)
		{
			DateTime Ende = DateTime.Now.AddMilliseconds(ms);
			while (!Bedingung())
			{
				if (DateTime.Now > Ende) throw new TimeoutException("Nicht eingetreten: " + Was);
				Thread.Sleep(20);
			}
		}
	}
	
	[CollectionDefinition("Fenster")]
	public class FensterSammlung : ICollectionFixture<Fenster> {}
	
	/// <summary>
	/// Ein Spieler, wie das Klientenprogramm ihn über TCP anmeldet.
	/// </summary>
	public class Spieler : IDisposable
	{
		TcpClient C = new TcpClient("127.0.0.1", SRVmain.listenport);
		public StringBuilder Empfangen = new StringBuilder();
		
		public Spieler() {}
		
		// meldet sich an und wartet, bis der Server den Namen bestätigt
		public Spieler(string Name)
		{
			Sende("CONNECT|" + Name + ";");
			Warte("NAME|" + Name + ";");
		}
		
		public void Sende(string T)
		{
			byte[] B = Encoding.UTF8.GetBytes(T);
			C.GetStream().Write(B, 0, B.Length);
		}
		
		public string Warte(string Erwartet, int ms = 20000, int Anzahl = 1)
		{
			Fenster.Warte(() => {
				while (C.Available > 0)
				{
					byte[] B = new byte[C.Available];
					int n = C.GetStream().Read(B, 0, B.Length);
					Empfangen.Append(Encoding.UTF8.GetString(B, 0, n));
				}
				return Regex.Matches(Empfangen.ToString(), Regex.Escape(Erwartet)).Count >= Anzahl;
			}, Erwartet + " in " + Empfangen, ms);
			return Empfangen.ToString();
		}
		
		public void Dispose() { C.Close(); }
	}
}
