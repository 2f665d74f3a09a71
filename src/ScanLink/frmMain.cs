/*
 * Main menu form that, on load, guards against a second running copy, shows the splash dialog, and
 * then builds the shared Global state used by the other forms: the authentication token, the web
 * service proxy pointed at the configured URL, and the sendUld object. Buttons open the ULD scan
 * list, the movement list in end-of-movement mode, and the about box, each as a modal dialog
 * disposed after it returns. Exit shuts the sendUld object down before ending the application.
 */
using System;
using System.Windows.Forms;
using System.IO;
using ScanLink.Properties;
using ScanLink.WebReference;
using Symbol.Barcode;
using NorleRio;

namespace ScanLink
{
    /// <summary>
    /// Summary description for frmMain.
    /// </summary>
    public partial class frmMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Kept as a field so the stream, and with it the exclusive lock on lock.txt, stays open
        /// while the form lives.
        /// </summary>
        private System.IO.FileStream onceFs = null;

        public frmMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void btnScan_Click(object sender, System.EventArgs e)
        {
            frmActiveULDs frm = new frmActiveULDs();
            frm.ShowDialog();
            frm.Dispose();
			frm = null;
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Global.SendUld.ShutDown();
			Application.Exit();
        }

        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            frmAbout aboutBox = new frmAbout();
            aboutBox.ShowDialog();
            aboutBox.Dispose();
        }

        private void button1_Click(object sender, System.EventArgs e)
        {
        }
		
		private void frmMain_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Get Exclusive access to the file, to prevent a second instance of app		
				onceFs = new System.IO.FileStream(@"\Program Files\ScanLink\lock.txt",
					FileMode.Create, FileAccess.Write, FileShare.None);
			}
			catch
			{
				// Opening fails when another instance already holds the file, so this copy quits
				// before showing anything.
				Application.Exit();
				return;
			}

			ScanLink.frmSplash splash = new ScanLink.frmSplash();
			DialogResult dr = splash.ShowDialog();
			splash.Dispose();
			splash = null;

			// Cancel from the splash exits without creating any of the Global objects.
			if ( dr == DialogResult.Cancel )
			{
				Application.Exit();
			}
			else
			{
				Global.webAuthentication = new ScanLink.WebReference.AuthenticationToken();
				Global.webAuthentication.locationId = MyAppSettings.Default.Location;
				Global.webAuthentication.hhSerialNumber = MyAppSettings.Default.ScannerID;
				Global.webAuthentication.password = MyAppSettings.Default.Password;

				// The process-wide certificate policy is set before the service proxy is created
				// and before any call is made.
				System.Net.ServicePointManager.CertificatePolicy = new TrustAllCertificatePolicy();
				Global.webService = new ScanLink.WebReference.IntlScanning();
				Global.webService.Url = MyAppSettings.Default.URL;

				Global.SendUld = new sendUld();
			}
		}

        private void btnEndOfMovement_Click(object sender, System.EventArgs e)
        {
            frmMovements frm = new frmMovements( );
			// Puts frmMovements into the mode where activating an entry closes the movement
			// instead of opening ULD info.
			frm.EndOfMovement = true;
            frm.ShowDialog( );
            frm.Dispose();
			frm = null;
        }
    }
}
