using System;
using System.Windows.Forms;

namespace KonvertorProAvv
{
	/// <summary>
	/// Vstupní bod celé aplikace
	/// </summary>
	sealed class Program
	{
		/// <summary>
		/// Metoda, která odstartuje GUI
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			// These must run before the first window is created, so they come before the form is
			// built.
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new MainForm());
		}
	}
}
