using System;
using System.Windows.Forms;

namespace TheWriteStuff
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			new Form1().Show();
			// Runs until the last window closes (Form1.form_closed).
			Application.Run();
		}
	}
}
