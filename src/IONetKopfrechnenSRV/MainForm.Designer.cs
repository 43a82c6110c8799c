namespace IONetKopfrechnenSRV
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label7 = new System.Windows.Forms.Label();
			this.cResetten = new System.Windows.Forms.CheckBox();
			this.bSpielNeu = new System.Windows.Forms.Button();
			this.bSpielStopp = new System.Windows.Forms.Button();
			this.bSpielStart = new System.Windows.Forms.Button();
			this.bTest = new System.Windows.Forms.Button();
			this.lPort = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tFeedback = new System.Windows.Forms.TextBox();
			this.lserverIP = new System.Windows.Forms.Label();
			this.tabHaupt = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.cNullenDran = new System.Windows.Forms.CheckBox();
			this.cNegative = new System.Windows.Forms.CheckBox();
			this.cDezimalzahlen = new System.Windows.Forms.CheckBox();
			this.cBrueche = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.nSchwierigkeit = new System.Windows.Forms.NumericUpDown();
			this.bListeNichts = new System.Windows.Forms.Button();
			this.bListeAlle = new System.Windows.Forms.Button();
			this.listAufgabenTypen = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.nZeit2 = new System.Windows.Forms.NumericUpDown();
			this.label5 = new System.Windows.Forms.Label();
			this.nZeit = new System.Windows.Forms.NumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.nAnzahl = new System.Windows.Forms.NumericUpDown();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.cRanglisteAus = new System.Windows.Forms.CheckBox();
			this.tAntwort = new System.Windows.Forms.TextBox();
			this.tFrageNummer = new System.Windows.Forms.TextBox();
			this.tStatus = new System.Windows.Forms.TextBox();
			this.bSpielerRausschmeissen = new System.Windows.Forms.Button();
			this.SpielerListe = new System.Windows.Forms.ListView();
			this.SpaltePlatz = new System.Windows.Forms.ColumnHeader();
			this.SpalteName = new System.Windows.Forms.ColumnHeader();
			this.SpalteRichtige = new System.Windows.Forms.ColumnHeader();
			this.SpalteZeit = new System.Windows.Forms.ColumnHeader();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.picBox = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label8 = new System.Windows.Forms.Label();
			this.bEinzelSpSenden = new System.Windows.Forms.Button();
			this.tEinzelSpAntw = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.tabHaupt.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nSchwierigkeit)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nZeit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nZeit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnzahl)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left))));
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.cResetten);
			this.groupBox1.Controls.Add(this.bSpielNeu);
			this.groupBox1.Controls.Add(this.bSpielStopp);
			this.groupBox1.Controls.Add(this.bSpielStart);
			this.groupBox1.Controls.Add(this.bTest);
			this.groupBox1.Controls.Add(this.lPort);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.tFeedback);
			this.groupBox1.Controls.Add(this.lserverIP);
			this.groupBox1.Location = new System.Drawing.Point(3, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(272, 585);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Steuerung";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(12, 562);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(239, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "(c) 2024-2025 M. Muster, www.rechenwerk.example";
			// 
			// cResetten
			// 
			this.cResetten.AutoSize = true;
			this.cResetten.Checked = true;
			this.cResetten.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cResetten.Location = new System.Drawing.Point(136, 376);
			this.cResetten.Name = "cResetten";
			this.cResetten.Size = new System.Drawing.Size(126, 17);
			this.cResetten.TabIndex = 8;
			this.cResetten.Text = "Punkte zurücksetzen";
			this.cResetten.UseVisualStyleBackColor = true;
			// 
			// bSpielNeu
			// 
			this.bSpielNeu.Location = new System.Drawing.Point(6, 437);
			this.bSpielNeu.Name = "bSpielNeu";
			this.bSpielNeu.Size = new System.Drawing.Size(123, 28);
			this.bSpielNeu.TabIndex = 7;
			this.bSpielNeu.Text = "Punkte-Reset";
			this.bSpielNeu.UseVisualStyleBackColor = true;
			this.bSpielNeu.Click += new System.EventHandler(this.BSpielNeuClick);
			// 
			// bSpielStopp
			// 
			this.bSpielStopp.Location = new System.Drawing.Point(6, 403);
			this.bSpielStopp.Name = "bSpielStopp";
			this.bSpielStopp.Size = new System.Drawing.Size(123, 28);
			this.bSpielStopp.TabIndex = 6;
			this.bSpielStopp.Text = "Spiel Stopp";
			this.bSpielStopp.UseVisualStyleBackColor = true;
			this.bSpielStopp.Click += new System.EventHandler(this.BSpielStoppClick);
			// 
			// bSpielStart
			// 
			this.bSpielStart.Location = new System.Drawing.Point(5, 369);
			this.bSpielStart.Name = "bSpielStart";
			this.bSpielStart.Size = new System.Drawing.Size(124, 28);
			this.bSpielStart.TabIndex = 5;
			this.bSpielStart.Text = "Spiel Start";
			this.bSpielStart.UseVisualStyleBackColor = true;
			this.bSpielStart.Click += new System.EventHandler(this.BSpielStartClick);
			// 
			// bTest
			// 
			this.bTest.Location = new System.Drawing.Point(153, 537);
			this.bTest.Name = "bTest";
			this.bTest.Size = new System.Drawing.Size(113, 22);
			this.bTest.TabIndex = 4;
			this.bTest.Text = "typ. Fragen zeigen";
			this.bTest.UseVisualStyleBackColor = true;
			this.bTest.Click += new System.EventHandler(this.BTestClick);
			// 
			// lPort
			// 
			this.lPort.Location = new System.Drawing.Point(5, 84);
			this.lPort.Name = "lPort";
			this.lPort.Size = new System.Drawing.Size(257, 21);
			this.lPort.TabIndex = 3;
			this.lPort.Text = "Port: 11000#";
			this.lPort.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(10, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(252, 33);
			this.label1.TabIndex = 2;
			this.label1.Text = "Server-IP:";
			// 
			// tFeedback
			// 
			this.tFeedback.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tFeedback.Location = new System.Drawing.Point(5, 108);
			this.tFeedback.Multiline = true;
			this.tFeedback.Name = "tFeedback";
			this.tFeedback.ReadOnly = true;
			this.tFeedback.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tFeedback.Size = new System.Drawing.Size(257, 255);
			this.tFeedback.TabIndex = 1;
			// 
			// lserverIP
			// 
			this.lserverIP.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lserverIP.Location = new System.Drawing.Point(6, 52);
			this.lserverIP.Name = "lserverIP";
			this.lserverIP.Size = new System.Drawing.Size(256, 33);
			this.lserverIP.TabIndex = 0;
			this.lserverIP.Text = "1.1.1.1";
			this.lserverIP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tabHaupt
			// 
			this.tabHaupt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.tabHaupt.Controls.Add(this.tabPage1);
			this.tabHaupt.Controls.Add(this.tabPage2);
			this.tabHaupt.Controls.Add(this.tabPage3);
			this.tabHaupt.Location = new System.Drawing.Point(281, 6);
			this.tabHaupt.Name = "tabHaupt";
			this.tabHaupt.SelectedIndex = 0;
			this.tabHaupt.Size = new System.Drawing.Size(716, 584);
			this.tabHaupt.TabIndex = 3;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.groupBox3);
			this.tabPage1.Controls.Add(this.bListeNichts);
			this.tabPage1.Controls.Add(this.bListeAlle);
			this.tabPage1.Controls.Add(this.listAufgabenTypen);
			this.tabPage1.Controls.Add(this.groupBox2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(708, 558);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Einstellungen";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.label6);
			this.groupBox3.Controls.Add(this.cNullenDran);
			this.groupBox3.Controls.Add(this.cNegative);
			this.groupBox3.Controls.Add(this.cDezimalzahlen);
			this.groupBox3.Controls.Add(this.cBrueche);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Controls.Add(this.nSchwierigkeit);
			this.groupBox3.Location = new System.Drawing.Point(294, 3);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(408, 106);
			this.groupBox3.TabIndex = 7;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Schwierigkeitsgrad";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(6, 63);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(90, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Bei Rechnungen:";
			// 
			// cNullenDran
			// 
			this.cNullenDran.Location = new System.Drawing.Point(256, 78);
			this.cNullenDran.Name = "cNullenDran";
			this.cNullenDran.Size = new System.Drawing.Size(123, 24);
			this.cNullenDran.TabIndex = 7;
			this.cNullenDran.Text = "Nullen anhängen";
			this.cNullenDran.UseVisualStyleBackColor = true;
			// 
			// cNegative
			// 
			this.cNegative.Location = new System.Drawing.Point(256, 58);
			this.cNegative.Name = "cNegative";
			this.cNegative.Size = new System.Drawing.Size(104, 24);
			this.cNegative.TabIndex = 6;
			this.cNegative.Text = "Negative";
			this.cNegative.UseVisualStyleBackColor = true;
			// 
			// cDezimalzahlen
			// 
			this.cDezimalzahlen.Location = new System.Drawing.Point(146, 80);
			this.cDezimalzahlen.Name = "cDezimalzahlen";
			this.cDezimalzahlen.Size = new System.Drawing.Size(104, 24);
			this.cDezimalzahlen.TabIndex = 5;
			this.cDezimalzahlen.Text = "Dezimalzahlen";
			this.cDezimalzahlen.UseVisualStyleBackColor = true;
			// 
			// cBrueche
			// 
			this.cBrueche.Location = new System.Drawing.Point(146, 58);
			this.cBrueche.Name = "cBrueche";
			this.cBrueche.Size = new System.Drawing.Size(104, 24);
			this.cBrueche.TabIndex = 4;
			this.cBrueche.Text = "Brüche";
			this.cBrueche.UseVisualStyleBackColor = true;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(6, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(134, 16);
			this.label3.TabIndex = 3;
			this.label3.Text = "Schwierigkeit der Zahlen:";
			// 
			// nSchwierigkeit
			// 
			this.nSchwierigkeit.Location = new System.Drawing.Point(146, 22);
			this.nSchwierigkeit.Maximum = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.nSchwierigkeit.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nSchwierigkeit.Name = "nSchwierigkeit";
			this.nSchwierigkeit.Size = new System.Drawing.Size(59, 20);
			this.nSchwierigkeit.TabIndex = 2;
			this.nSchwierigkeit.Value = new decimal(new int[] {
			3,
			0,
			0,
			0});
			// 
			// bListeNichts
			// 
			this.bListeNichts.Location = new System.Drawing.Point(558, 148);
			this.bListeNichts.Name = "bListeNichts";
			this.bListeNichts.Size = new System.Drawing.Size(144, 25);
			this.bListeNichts.TabIndex = 6;
			this.bListeNichts.Text = "alle abwählen";
			this.bListeNichts.UseVisualStyleBackColor = true;
			this.bListeNichts.Click += new System.EventHandler(this.BListeNichtsClick);
			// 
			// bListeAlle
			// 
			this.bListeAlle.Location = new System.Drawing.Point(558, 117);
			this.bListeAlle.Name = "bListeAlle";
			this.bListeAlle.Size = new System.Drawing.Size(144, 25);
			this.bListeAlle.TabIndex = 5;
			this.bListeAlle.Text = "alle auswählen";
			this.bListeAlle.UseVisualStyleBackColor = true;
			this.bListeAlle.Click += new System.EventHandler(this.BListeAlleClick);
			// 
			// listAufgabenTypen
			// 
			this.listAufgabenTypen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left))));
			this.listAufgabenTypen.CheckBoxes = true;
			this.listAufgabenTypen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnHeader1});
			this.listAufgabenTypen.HideSelection = false;
			this.listAufgabenTypen.Location = new System.Drawing.Point(6, 117);
			this.listAufgabenTypen.Name = "listAufgabenTypen";
			this.listAufgabenTypen.Size = new System.Drawing.Size(546, 435);
			this.listAufgabenTypen.TabIndex = 4;
			this.listAufgabenTypen.UseCompatibleStateImageBehavior = false;
			this.listAufgabenTypen.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Aufgabentyp";
			this.columnHeader1.Width = 450;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.nZeit2);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.nZeit);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.nAnzahl);
			this.groupBox2.Location = new System.Drawing.Point(6, 6);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(279, 104);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Generell";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(9, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(199, 16);
			this.label2.TabIndex = 5;
			this.label2.Text = "Sekunden Zeit für Ergebniskontrolle";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nZeit2
			// 
			this.nZeit2.DecimalPlaces = 1;
			this.nZeit2.Increment = new decimal(new int[] {
			5,
			0,
			0,
			65536});
			this.nZeit2.Location = new System.Drawing.Point(214, 73);
			this.nZeit2.Maximum = new decimal(new int[] {
			15,
			0,
			0,
			0});
			this.nZeit2.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nZeit2.Name = "nZeit2";
			this.nZeit2.Size = new System.Drawing.Size(59, 20);
			this.nZeit2.TabIndex = 4;
			this.nZeit2.Value = new decimal(new int[] {
			25,
			0,
			0,
			65536});
			this.nZeit2.ValueChanged += new System.EventHandler(this.NZeit2ValueChanged);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(9, 49);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(199, 16);
			this.label5.TabIndex = 3;
			this.label5.Text = "Sekunden Zeit je Aufgabe";
			this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nZeit
			// 
			this.nZeit.DecimalPlaces = 1;
			this.nZeit.Increment = new decimal(new int[] {
			5,
			0,
			0,
			65536});
			this.nZeit.Location = new System.Drawing.Point(214, 47);
			this.nZeit.Maximum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nZeit.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nZeit.Name = "nZeit";
			this.nZeit.Size = new System.Drawing.Size(59, 20);
			this.nZeit.TabIndex = 2;
			this.nZeit.Value = new decimal(new int[] {
			75,
			0,
			0,
			65536});
			this.nZeit.ValueChanged += new System.EventHandler(this.NZeitValueChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(9, 21);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(199, 16);
			this.label4.TabIndex = 1;
			this.label4.Text = "Anzahl Aufgaben";
			this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// nAnzahl
			// 
			this.nAnzahl.Location = new System.Drawing.Point(214, 19);
			this.nAnzahl.Maximum = new decimal(new int[] {
			30,
			0,
			0,
			0});
			this.nAnzahl.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.nAnzahl.Name = "nAnzahl";
			this.nAnzahl.Size = new System.Drawing.Size(59, 20);
			this.nAnzahl.TabIndex = 0;
			this.nAnzahl.Value = new decimal(new int[] {
			7,
			0,
			0,
			0});
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.cRanglisteAus);
			this.tabPage2.Controls.Add(this.tAntwort);
			this.tabPage2.Controls.Add(this.tFrageNummer);
			this.tabPage2.Controls.Add(this.tStatus);
			this.tabPage2.Controls.Add(this.bSpielerRausschmeissen);
			this.tabPage2.Controls.Add(this.SpielerListe);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(708, 558);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Client-Spiel";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// cRanglisteAus
			// 
			this.cRanglisteAus.AutoSize = true;
			this.cRanglisteAus.Location = new System.Drawing.Point(186, 93);
			this.cRanglisteAus.Name = "cRanglisteAus";
			this.cRanglisteAus.Size = new System.Drawing.Size(128, 17);
			this.cRanglisteAus.TabIndex = 15;
			this.cRanglisteAus.Text = "Rangliste ausblenden";
			this.cRanglisteAus.UseVisualStyleBackColor = true;
			this.cRanglisteAus.CheckedChanged += new System.EventHandler(this.cRanglisteAus_CheckedChanged);
			// 
			// tAntwort
			// 
			this.tAntwort.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tAntwort.Location = new System.Drawing.Point(592, 24);
			this.tAntwort.Name = "tAntwort";
			this.tAntwort.Size = new System.Drawing.Size(109, 38);
			this.tAntwort.TabIndex = 14;
			this.tAntwort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tFrageNummer
			// 
			this.tFrageNummer.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tFrageNummer.Location = new System.Drawing.Point(6, 24);
			this.tFrageNummer.Name = "tFrageNummer";
			this.tFrageNummer.Size = new System.Drawing.Size(120, 38);
			this.tFrageNummer.TabIndex = 13;
			this.tFrageNummer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// tStatus
			// 
			this.tStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tStatus.Location = new System.Drawing.Point(132, 24);
			this.tStatus.Name = "tStatus";
			this.tStatus.Size = new System.Drawing.Size(454, 38);
			this.tStatus.TabIndex = 12;
			this.tStatus.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// bSpielerRausschmeissen
			// 
			this.bSpielerRausschmeissen.Location = new System.Drawing.Point(7, 88);
			this.bSpielerRausschmeissen.Name = "bSpielerRausschmeissen";
			this.bSpielerRausschmeissen.Size = new System.Drawing.Size(172, 23);
			this.bSpielerRausschmeissen.TabIndex = 3;
			this.bSpielerRausschmeissen.Text = "gewählte Person umbenennen";
			this.bSpielerRausschmeissen.UseVisualStyleBackColor = true;
			this.bSpielerRausschmeissen.Click += new System.EventHandler(this.BSpielerRausschmeissenClick);
			// 
			// SpielerListe
			// 
			this.SpielerListe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left))));
			this.SpielerListe.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.SpaltePlatz,
			this.SpalteName,
			this.SpalteRichtige,
			this.SpalteZeit});
			this.SpielerListe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SpielerListe.FullRowSelect = true;
			this.SpielerListe.HideSelection = false;
			this.SpielerListe.Location = new System.Drawing.Point(6, 117);
			this.SpielerListe.MultiSelect = false;
			this.SpielerListe.Name = "SpielerListe";
			this.SpielerListe.Size = new System.Drawing.Size(696, 434);
			this.SpielerListe.TabIndex = 2;
			this.SpielerListe.UseCompatibleStateImageBehavior = false;
			this.SpielerListe.View = System.Windows.Forms.View.Details;
			// 
			// SpaltePlatz
			// 
			this.SpaltePlatz.Text = "Platz";
			this.SpaltePlatz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SpaltePlatz.Width = 70;
			// 
			// SpalteName
			// 
			this.SpalteName.Text = "Name";
			this.SpalteName.Width = 300;
			// 
			// SpalteRichtige
			// 
			this.SpalteRichtige.Text = "Richtige";
			this.SpalteRichtige.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.SpalteRichtige.Width = 110;
			// 
			// SpalteZeit
			// 
			this.SpalteZeit.Text = "Zeitbonus";
			this.SpalteZeit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.SpalteZeit.Width = 110;
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.picBox);
			this.tabPage3.Controls.Add(this.panel1);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(708, 558);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Einzelspieler";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// picBox
			// 
			this.picBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			            | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.picBox.Location = new System.Drawing.Point(3, 6);
			this.picBox.Name = "picBox";
			this.picBox.Size = new System.Drawing.Size(700, 458);
			this.picBox.TabIndex = 2;
			this.picBox.TabStop = false;
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.Controls.Add(this.label8);
			this.panel1.Controls.Add(this.bEinzelSpSenden);
			this.panel1.Controls.Add(this.tEinzelSpAntw);
			this.panel1.Location = new System.Drawing.Point(3, 470);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(700, 82);
			this.panel1.TabIndex = 1;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.Location = new System.Drawing.Point(151, 33);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(115, 20);
			this.label8.TabIndex = 2;
			this.label8.Text = "Meine Antwort:";
			// 
			// bEinzelSpSenden
			// 
			this.bEinzelSpSenden.Location = new System.Drawing.Point(477, 26);
			this.bEinzelSpSenden.Name = "bEinzelSpSenden";
			this.bEinzelSpSenden.Size = new System.Drawing.Size(82, 31);
			this.bEinzelSpSenden.TabIndex = 1;
			this.bEinzelSpSenden.Text = "Ok";
			this.bEinzelSpSenden.UseVisualStyleBackColor = true;
			this.bEinzelSpSenden.Click += new System.EventHandler(this.bEinzelSpSenden_Click);
			// 
			// tEinzelSpAntw
			// 
			this.tEinzelSpAntw.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tEinzelSpAntw.Location = new System.Drawing.Point(272, 26);
			this.tEinzelSpAntw.MaxLength = 15;
			this.tEinzelSpAntw.Name = "tEinzelSpAntw";
			this.tEinzelSpAntw.Size = new System.Drawing.Size(198, 31);
			this.tEinzelSpAntw.TabIndex = 0;
			this.tEinzelSpAntw.Text = "12";
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1001, 595);
			this.Controls.Add(this.tabHaupt);
			this.Controls.Add(this.groupBox1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			this.Text = "IONetKopfrechnenSRV";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormFormClosed);
			this.Shown += new System.EventHandler(this.MainFormShown);
			this.SizeChanged += new System.EventHandler(this.MainForm_SizeChanged);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.tabHaupt.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nSchwierigkeit)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nZeit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nZeit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nAnzahl)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.picBox)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.CheckBox cRanglisteAus;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox cNullenDran;
		private System.Windows.Forms.CheckBox cNegative;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tEinzelSpAntw;
		private System.Windows.Forms.Button bEinzelSpSenden;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox picBox;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TextBox tAntwort;
		private System.Windows.Forms.TextBox tFrageNummer;
		private System.Windows.Forms.TextBox tStatus;
		private System.Windows.Forms.Button bSpielerRausschmeissen;
		private System.Windows.Forms.ColumnHeader SpalteZeit;
		private System.Windows.Forms.ColumnHeader SpalteRichtige;
		private System.Windows.Forms.ColumnHeader SpalteName;
		private System.Windows.Forms.ColumnHeader SpaltePlatz;
		private System.Windows.Forms.ListView SpielerListe;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.CheckBox cResetten;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bSpielNeu;
		private System.Windows.Forms.Button bSpielStopp;
		private System.Windows.Forms.Button bSpielStart;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView listAufgabenTypen;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.NumericUpDown nZeit2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button bListeNichts;
		private System.Windows.Forms.Button bListeAlle;
		private System.Windows.Forms.CheckBox cDezimalzahlen;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown nSchwierigkeit;
		private System.Windows.Forms.CheckBox cBrueche;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown nZeit;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.NumericUpDown nAnzahl;
		private System.Windows.Forms.Button bTest;
		private System.Windows.Forms.Label lPort;
		private System.Windows.Forms.TextBox tFeedback;
		private System.Windows.Forms.Label lserverIP;
		private System.Windows.Forms.TabControl tabHaupt;
	}
}
