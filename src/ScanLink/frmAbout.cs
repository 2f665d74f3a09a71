/*
 * Shows the configured name, location, service URL and scanner ID, and offers two actions:
 * launching an updater program from a fixed path, and a test call to the scanning web service. The
 * test uses the shared Global web service and authentication objects, which frmMain_Load creates
 * after the splash dialog.
 */
using System;
using System.Windows.Forms;
using ScanLink.WebReference;
using ScanLink.Properties;
using System.Diagnostics;

namespace ScanLink
{
	public partial class frmAbout : System.Windows.Forms.Form
	{
		public frmAbout()
		{
			//
			// Required for Windows Form Designer support.
			//
			InitializeComponent();
		}

		private void frmAbout_Load(object sender, System.EventArgs e)
		{
            lblName.Text = MyAppSettings.Default.Name;
            lblLocation.Text = MyAppSettings.Default.Location.ToString();
			lblURL.Text = MyAppSettings.Default.URL;
			lblScannerId.Text = MyAppSettings.Default.ScannerID;
		}

        private void btnCheckUpdate_Click(object sender, System.EventArgs e)
        {
            System.Diagnostics.Process process = new System.Diagnostics.Process();
            try
            {
                // A missing or unstartable file raises an exception, and its message is shown to
                // the user.
                process.StartInfo.FileName = @"\Program Files\ScanLink\Update.exe";
                process.Start();
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
        }

        private void btnTest_Click(object sender, System.EventArgs e)
        {
            ReplyWithMovements reply = null;
            try
            {
                // Any exception is swallowed and leaves reply null, so a thrown call and a null
                // result are both reported as a connection failure.
                reply = Global.webService.getMovements(Global.webAuthentication, MyAppSettings.Default.Location, DateTime.Today, true);
            }
            catch (Exception) { }

            if (reply == null)
                MessageBox.Show(Resources.msgFailedWebServiceCall, Resources.msgConnectionFailure);
            else if (!reply.success)
                MessageBox.Show(Resources.msgErrorReply + reply.msgText);
            else
                MessageBox.Show("The connection to the scanning service works.");
        }
	}
}
