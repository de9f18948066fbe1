/*
 * Starts Windows Forms with visual styles and runs the main FDLog window until it closes.
 */
using System;
using System.Windows.Forms;

namespace FDLog
{
	static class Program
	{
		/// <summary>
		/// Programmets start
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault( false );
			Application.Run( new FormFDLog() );
		}
	}
}
