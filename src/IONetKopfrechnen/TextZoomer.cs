using System;
using System.Drawing;

namespace IONetKopfrechnen
{
	public class TextZoomer
	{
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
		
		public TextZoomer(string txt, double vx, double vy, double nx, double ny, int s, Color f, DateTime sta, DateTime sto)
		{
			T=txt;
			vonX=vx; vonY=vy; nachX=nx; nachY=ny;
			vonS=s; mittelS=s; nachS=s;
			vonF=f; mittelF=f; nachF=f;
			StartZeit=sta; StoppZeit=sto;
			ZustAkt=Zustand.Wartet;
		}
		
		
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
			
			double Wetter = (Jetzt - StartZeit).TotalMilliseconds/(StoppZeit-StartZeit).TotalMilliseconds;
			double SwX = (1-Wetter)*vonX + Wetter*nachX;
			double SwY = (1-Wetter)*vonY + Wetter*nachY;
			float SwS; int SwR; int SwG; int SwB;
			if (Wetter<0.5) {
				SwR = (int)(2*(0.5-Wetter)*vonF.R + 2*Wetter*mittelF.R);
				SwG = (int)(2*(0.5-Wetter)*vonF.G + 2*Wetter*mittelF.G);
				SwB = (int)(2*(0.5-Wetter)*vonF.B + 2*Wetter*mittelF.B);
				SwS = (float)(2*(0.5-Wetter)*vonS + 2*Wetter*mittelS);
			}else {
				SwR = (int)(2*(1-Wetter)*mittelF.R + 2*(Wetter-0.5)*nachF.R);
				SwG = (int)(2*(1-Wetter)*mittelF.G + 2*(Wetter-0.5)*nachF.G);
				SwB = (int)(2*(1-Wetter)*mittelF.B + 2*(Wetter-0.5)*nachF.B);
				SwS = (float)(2*(1-Wetter)*mittelS + 2*(Wetter-0.5)*nachS);
			}
			BuersteA.Dispose();
			BuersteA = new SolidBrush(Color.FromArgb(SwR,SwG,SwB));
			Font Schrift = new Font("Arial",SwS);
			float X = B.G.MeasureString(T, Schrift).Width/2;
			float Y = B.G.MeasureString(T, Schrift).Height/2;
			B.G.DrawString(T, Schrift, BuersteA, B.S.pX(SwX)-X, B.S.pY(SwY)-Y);
			Schrift.Dispose();
		}
		
	}
}
