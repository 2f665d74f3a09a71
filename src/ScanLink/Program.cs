using System;
using System.Windows.Forms;

namespace ScanLink {
	static class Program {
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[MTAThread]
		static void Main() {
			// Blocks until frmMain closes, so frmMain's lifetime is the application's lifetime.
			Application.Run(new frmMain());
		}
	}
}
