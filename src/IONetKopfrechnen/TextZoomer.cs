/*
 * Timed text animation: between StartZeit and StoppZeit each ZeigDich call draws the text centred
 * at a point moving linearly from the von to the nach position. Colour and font size blend from
 * von to mittel in the first half and from mittel to nach in the second. Before the start nothing
 * is drawn and the state is Wartet; after the stop it is IstFertig, which callers use to drop it.
 */
using System;
using System.Drawing;

namespace IONetKopfrechnen
{
	public class TextZoomer
	{
		/// <summary>
		/// A single brush shared by all instances, replaced on each draw with the current colour.
		/// </summary>
		static Brush BuersteA = new SolidBrush(Color.FromArgb(255, 0, 140, 255));
		public enum Zustand {Wartet, Fliegt, IstFertig};
		public TextZoomer.Zustand ZustAkt;
		
		public string T;
		public int vonS; public int mittelS; public int nachS;
		public double vonX; public double nachX; public double vonY; public double nachY;
		public Color vonF; public Color mittelF; public Color nachF;
		public DateTime StartZeit;
		public DateTime StoppZeit;
		
		
		public TextZoomer(string txt, double vx, double vy, double nx, double ny, int vs, int ms, int ns, Color vf, Color mf, Color nf, DateTime sta, DateTime sto)
		{
			T=txt;
			vonX=vx; vonY=vy; nachX=nx; nachY=ny;
			vonS=vs; mittelS=ms; nachS=ns;
			vonF=vf; mittelF=mf; nachF=nf;
			StartZeit=sta; StoppZeit=sto;
			ZustAkt=Zustand.Wartet;
		}
		
		/// <summary>
		/// Constant size and colour.
		/// </summary>
		public TextZoomer(string txt, double vx, double vy, double nx, double ny, int s, Color f, DateTime sta, DateTime sto)
		{
			T=txt;
			vonX=vx; vonY=vy; nachX=nx; nachY=ny;
			vonS=s; mittelS=s; nachS=s;
			vonF=f; mittelF=f; nachF=f;
			StartZeit=sta; StoppZeit=sto;
			ZustAkt=Zustand.Wartet;
		}
		
		
		/// <summary>
		/// Size changes over time, colour stays the same.
		/// </summary>
		public TextZoomer(string txt, double vx, double vy, double nx, double ny, int vs,int ms,int ns, Color f, DateTime sta, DateTime sto)
		{
			T=txt;
			vonX=vx; vonY=vy; nachX=nx; nachY=ny;
			vonS=vs; mittelS=ms; nachS=ns;
			vonF=f; mittelF=f; nachF=f;
			StartZeit=sta; StoppZeit=sto;
			ZustAkt=Zustand.Wartet;
		}
		
		public void ZeigDich(IOTools.Bild B)
		{
			DateTime Jetzt = DateTime.Now;
			if (Jetzt<StartZeit) {ZustAkt=Zustand.Wartet; return;}
			if (Jetzt>StoppZeit) {ZustAkt=Zustand.IstFertig;return;}
			
			ZustAkt = Zustand.Fliegt;
			
			// Elapsed share of the lifetime: 1 s into a 4 s span gives 0.25.
			double Fortschritt = (Jetzt - StartZeit).TotalMilliseconds/(StoppZeit-StartZeit).TotalMilliseconds;
			double SwX = (1-Fortschritt)*vonX + Fortschritt*nachX;
			double SwY = (1-Fortschritt)*vonY + Fortschritt*nachY;
			float SwS; int SwR; int SwG; int SwB;
			// At 0.25 with sizes 4, 32, 4: 2*0.25*4 + 2*0.25*32 = 2 + 16 = 18.
			if (Fortschritt<0.5) {
				SwR = (int)(2*(0.5-Fortschritt)*vonF.R + 2*Fortschritt*mittelF.R);
				SwG = (int)(2*(0.5-Fortschritt)*vonF.G + 2*Fortschritt*mittelF.G);
				SwB = (int)(2*(0.5-Fortschritt)*vonF.B + 2*Fortschritt*mittelF.B);
				SwS = (float)(2*(0.5-Fortschritt)*vonS + 2*Fortschritt*mittelS);
			}else {
				SwR = (int)(2*(1-Fortschritt)*mittelF.R + 2*(Fortschritt-0.5)*nachF.R);
				SwG = (int)(2*(1-Fortschritt)*mittelF.G + 2*(Fortschritt-0.5)*nachF.G);
				SwB = (int)(2*(1-Fortschritt)*mittelF.B + 2*(Fortschritt-0.5)*nachF.B);
				SwS = (float)(2*(1-Fortschritt)*mittelS + 2*(Fortschritt-0.5)*nachS);
			}
			BuersteA.Dispose();
			BuersteA = new SolidBrush(Color.FromArgb(SwR,SwG,SwB));
			Font Schrift = new Font("Arial",SwS);
			// Half the measured width and height are subtracted so that the text is centred on the
			// point.
			float X = B.G.MeasureString(T, Schrift).Width/2;
			float Y = B.G.MeasureString(T, Schrift).Height/2;
			B.G.DrawString(T, Schrift, BuersteA, B.S.pX(SwX)-X, B.S.pY(SwY)-Y);
			Schrift.Dispose();
		}
		
	}
}
