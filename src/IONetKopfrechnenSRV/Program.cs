/*
 * Runs the server's main window as the application's message loop.
 */
using System;
using System.Windows.Forms;

namespace IONetKopfrechnenSRV
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
