/*
 * Connects the server window to static state held in other classes. When the form is first shown,
 * it finds and displays the server address, hands the feedback box, status box, picture and list
 * views to the worker classes, resets the game state and starts the server. Start copies the task
 * count, durations and number options from the controls into those classes, picks the multiplayer
 * or single-player tab, and then calls StartSpiel. The picture surface is rebuilt on resize and on
 * first show, and the server is shut down when the form closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace IONetKopfrechnenSRV
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		
		/// <summary>
		/// A single drawing object shared with EinzelSpieler. It is re-initialised on resize and
		/// handed over again at every start.
		/// </summary>
		IOTools.Bild dasBild = new IOTools.Bild();

		
		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		void MainFormShown(object sender, EventArgs e)
		{
			// The address is stored in the static srvIP field first, so the label and the server
			// use the same value.
			IONetKopfrechnen.SRVmain.srvIP=IONetKopfrechnen.SRVmain.FindeIPheraus(); 
			lserverIP.Text=IONetKopfrechnen.SRVmain.srvIP;
			lPort.Text="Port: "+IONetKopfrechnen.SRVmain.listenport;

			// The feedback and status boxes are registered before StartServer is called further
			// down.
			IOTools.FeedBacker.SetFeedbackBox(tFeedback);
			IOTools.FeedBacker.SetStatusBox(tStatus);
			
			// Mono's InvokeRequired is false for a control without a handle, and its ListView sorts only
			// with one. The boxes on the hidden tabs get their handles now, so calls from other threads
			// are marshalled to this thread and the ranking sorts before its tab was shown.
			IntPtr Griff = picBox.Handle;
			Griff = SpielerListe.Handle;
			
			//Initialisierung Bild------------------------------
			dasBild.Initialisiere(picBox,0,0, picBox.Width-1, picBox.Height-1);
			dasBild.G.Clear(Color.Black);
			dasBild.Refresh(); //bildrefreshed
			// Zeichner copies its size from EinzelSpieler, so EinzelSpieler's width and height
			// have to be set first.
			IONetKopfrechnen.EinzelSpieler.dasBild=dasBild;
			IONetKopfrechnen.EinzelSpieler.BildBreite=picBox.Width;
			IONetKopfrechnen.EinzelSpieler.BildHoehe=picBox.Height;
			IONetKopfrechnen.Zeichner.BildBreite =IONetKopfrechnen.EinzelSpieler.BildBreite;
			IONetKopfrechnen.Zeichner.BildHoehe =IONetKopfrechnen.EinzelSpieler.BildHoehe;
			
			
			IONetKopfrechnen.SRVmain.dieListe=SpielerListe;
			
			// The state is set to before-game ahead of StartServer, as it is by the reset button.
			IONetKopfrechnen.SRVmain.derZustand=IONetKopfrechnen.SRVmain.Zustand.VorDemSpiel;
			IONetKopfrechnen.SRVmain.StartServer();
			
			
			IONetKopfrechnen.AufgabenMacher.dieListView=listAufgabenTypen;
			IONetKopfrechnen.AufgabenMacher.TrageTypenInListViewEin();
		}
		
		/// <summary>
		/// Copies only the number options, not the time or count settings, and writes a separator
		/// line plus ten generated tasks to the feedback box.
		/// </summary>
		void BTestClick(object sender, EventArgs e)
		{
			IOTools.FeedBacker.FeedBack("------------");
			
			IONetKopfrechnen.AufgabenMacher.Schwierigkeit=(int)nSchwierigkeit.Value;
			IONetKopfrechnen.AufgabenMacher.TypBrueche = cBrueche.Checked;
			
			IONetKopfrechnen.AufgabenMacher.TypNegative= cNegative.Checked;
			IONetKopfrechnen.AufgabenMacher.TypDezimalzahlen = cDezimalzahlen.Checked;
			IONetKopfrechnen.AufgabenMacher.TypNullenDran = cNullenDran.Checked;


			for (int i=0;i<10;i++) IOTools.FeedBacker.FeedBack(IONetKopfrechnen.AufgabenMacher.NeueAufgabe(0,0));
			
			

		}
		

		/// <summary>
		/// Closing the window stops the server along with it.
		/// </summary>
		void MainFormFormClosed(object sender, FormClosedEventArgs e)
		{
			IONetKopfrechnen.SRVmain.BeendeServer();
		}
		
		void BSpielStartClick(object sender, EventArgs e)
		{				
			
			// Reuses the reset handler so that an automatic reset matches a manual one.
			if (cResetten.Checked) BSpielNeuClick(sender,e);
			
			bool eineWahl=false;
			for (int i=0;i<listAufgabenTypen.Items.Count;i++)
			{
				if (listAufgabenTypen.Items[i].Checked) eineWahl=true;
			}

			// If no task type is ticked, every type gets ticked, so a game never starts with an
			// empty selection.
			if (!eineWahl) BListeAlleClick(sender,e);


			// With no connected clients, the single-player tab (index 2) opens and Enter triggers
			// its Ok button; otherwise the ranking tab (index 1) is shown.
			if (IONetKopfrechnen.SRVmain.Klienten.Count==0)
			{
				//Einzelspieler aktivieren
				tabHaupt.SelectedIndex=2;
				tEinzelSpAntw.Focus();
				
				this.AcceptButton=bEinzelSpSenden;
				
			}
			else
			{
				tabHaupt.SelectedIndex=1;
			}
			
			
			IONetKopfrechnen.AufgabenMacher.Schwierigkeit=(int)nSchwierigkeit.Value;
			IONetKopfrechnen.AufgabenMacher.TypBrueche = cBrueche.Checked;
			IONetKopfrechnen.AufgabenMacher.TypNegative= cNegative.Checked;
			IONetKopfrechnen.AufgabenMacher.TypDezimalzahlen = cDezimalzahlen.Checked;
			IONetKopfrechnen.AufgabenMacher.TypNullenDran = cNullenDran.Checked;
			
			//Bild zuordnen
			IONetKopfrechnen.EinzelSpieler.dasBild=dasBild;
			
			// Seconds become milliseconds, e.g. the default 7.5 s gives 7500 and 2.5 s gives 2500.
			IONetKopfrechnen.SRVmain.AufgabenZeitDauer=(int)(1000*nZeit.Value);
			IONetKopfrechnen.SRVmain.LoesungZeitDauer=(int)(1000*nZeit2.Value);
			IONetKopfrechnen.SRVmain.AufgabenAnzahl=(int)nAnzahl.Value;
			
			// The start time is recorded immediately before the game begins.
			IONetKopfrechnen.SRVmain.SpielStartZeitPunkt=DateTime.Now;
			IONetKopfrechnen.SRVmain.StartSpiel(tStatus,tFrageNummer,tAntwort);
		}
		
		void BSpielStoppClick(object sender, EventArgs e)
		{
			IONetKopfrechnen.SRVmain.StoppSpiel();
			
			// Clears the question number, answer and status boxes once the game has been stopped.
			tFrageNummer.Text="";
			tAntwort.Text="";
			tStatus.Text="";
		}
		
		void BSpielNeuClick(object sender, EventArgs e)
		{
			// Iterating a ToArray snapshot keeps the foreach valid even if Klienten changes while
			// the clients are reset.
			IONetKopfrechnen.SRVmain.derZustand=IONetKopfrechnen.SRVmain.Zustand.VorDemSpiel;
			foreach (IONetKopfrechnen.Klient k in IONetKopfrechnen.SRVmain.Klienten.ToArray())
			{
				k.Resetten();
			}
			IONetKopfrechnen.SRVmain.AktualisiereListe();

		}
		/// <summary>
		/// Despite its name, this renames the selected player to a random name from the 26 listed.
		/// A taken name gets a counter appended, and the suffixes accumulate: "Udo-Uwe-Ulf" taken
		/// gives "Udo-Uwe-Ulf_1", and if that is taken too, "Udo-Uwe-Ulf_1_2".
		/// </summary>
		void BSpielerRausschmeissenClick(object sender, EventArgs e)
		{
			if (SpielerListe.SelectedItems.Count>0)
			{
				string neuname="";
				string[] spielNamen = 	new	string[] {"Aalfred",  "Bärta", "Crassimir", "Dorroteea", "Eherich", "Fallballa", "Grünther", "Hallojulia", "Isobald","Jahrsmin",
					"Kürbisian", "Luzzmilda", "Mychael", "Natrine", "Oschkahr", "Partirzia", "Qualimodo", "Rosarotara", "Sigismundo", "Tonsillita",
					"Udo-Uwe-Ulf", "Verbohria", "Wladisklad", "Xanthippa", "Ychtior", "Zintilla"};
				
				neuname=spielNamen[new IOTools.Zufall().GanzZ(0,spielNamen.Length-1)];
				
				bool gibtEsSchon=false;
				
				foreach (IONetKopfrechnen.Klient k in IONetKopfrechnen.SRVmain.Klienten.ToArray())
				{
					if (k.derSpielerName==neuname) gibtEsSchon=true;
				}
				int zaelh=1;
				while (gibtEsSchon)
				{
						neuname=neuname+"_"+zaelh;
						zaelh++;
						gibtEsSchon=false;
						foreach (IONetKopfrechnen.Klient k in IONetKopfrechnen.SRVmain.Klienten.ToArray())
						{
							if (k.derSpielerName==neuname) gibtEsSchon=true;
						}
				}
				
				foreach (IONetKopfrechnen.Klient k in IONetKopfrechnen.SRVmain.Klienten.ToArray())
				{
					// Clients are matched by the text of the Name column, so every client carrying
					// the selected name is renamed and sent the new one.
					if (k.derSpielerName==SpielerListe.SelectedItems[0].SubItems[1].Text)
					{	
						IONetKopfrechnen.SRVmain.SchickeAnKlient(k,"NAME|"+neuname);
						k.derSpielerName=neuname;
					}
				}

				IONetKopfrechnen.SRVmain.AktualisiereListe();
				
			}
		}
		void NZeit2ValueChanged(object sender, EventArgs e)
		{
			

			// The new duration is written to SRVmain at once, not only at start. The maxima of 15
			// s and 30 s give at most 30000 ms, well within int.
			IONetKopfrechnen.SRVmain.LoesungZeitDauer=checked((int)(1000*nZeit2.Value));

		}
		
		void NZeitValueChanged(object sender, EventArgs e)
		{
			
			IONetKopfrechnen.SRVmain.AufgabenZeitDauer=checked((int)(1000*nZeit.Value));
		}
		
		void BListeAlleClick(object sender, EventArgs e)
		{
			for (int i=0;i<listAufgabenTypen.Items.Count;i++)
			{
				listAufgabenTypen.Items[i].Checked=true;
			}
		}
		
		void BListeNichtsClick(object sender, EventArgs e)
		{

			for (int i=0;i<listAufgabenTypen.Items.Count;i++)
			{
				listAufgabenTypen.Items[i].Checked=false;
			}
		}
		
		void cRanglisteAus_CheckedChanged(object sender, EventArgs e)
		{
			if (cRanglisteAus.Checked)
			{
				SpielerListe.Visible=false;
			}
			else
			{
				SpielerListe.Visible=true;
			}
		}
		
		/// <summary>
		/// Skips the rebuild while the picture box is 50×20 or smaller, so a collapsed window does
		/// not create a tiny surface.
		/// </summary>
		void MainForm_SizeChanged(object sender, EventArgs e)
		{
			if ((picBox.Width>50) && (picBox.Height>20))
			{
				dasBild.Initialisiere(picBox,0,0, picBox.Width-1, picBox.Height-1);
				dasBild.G.Clear(Color.Black);
				dasBild.Refresh(); //bildrefreshed
				IONetKopfrechnen.EinzelSpieler.BildBreite=picBox.Width;
				IONetKopfrechnen.EinzelSpieler.BildHoehe=picBox.Height;
				IONetKopfrechnen.Zeichner.BildBreite =IONetKopfrechnen.EinzelSpieler.BildBreite;
				IONetKopfrechnen.Zeichner.BildHoehe =IONetKopfrechnen.EinzelSpieler.BildHoehe;
			}
		}
		
		void bEinzelSpSenden_Click(object sender, EventArgs e)
		{
			if (IONetKopfrechnen.EinzelSpieler.AntwortenErlaubt)
			{
				// Answers and solutions both have '.' turned into ',', so "2.5" and "2,5" compare
				// as equal.
				string antw=tEinzelSpAntw.Text.Trim().Replace('.',',');
				
				// Answers are blocked right away so that only the first submission per task is
				// judged.
				IONetKopfrechnen.EinzelSpieler.AntwortenErlaubt=false;
				
				bool richtig=false;
				// The answer counts as correct if it equals any entry in the solution list.
				for (int i=0;i<IONetKopfrechnen.EinzelSpieler.AufgabenLoesungen.Length;i++) if (antw==IONetKopfrechnen.EinzelSpieler.AufgabenLoesungen[i].Replace('.',',')) richtig=true;
				
				IONetKopfrechnen.EinzelSpieler.ZeigeDassGesendetWurde(richtig);
				
				if (richtig)
				{
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.T="richtig";
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.vonF=Color.Green;
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.mittelF=Color.Green;
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.nachF=Color.Green;
				}
				else
				{
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.T=antw+" war falsch";
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.vonF=Color.Red;
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.mittelF=Color.Red;
					IONetKopfrechnen.EinzelSpieler.LoesungTZ.nachF=Color.Red;
				}
				
			}
			// Clears the box and refocuses it even when answering was not allowed.
			tEinzelSpAntw.Text="";
			tEinzelSpAntw.Focus();
		}
	}
}
