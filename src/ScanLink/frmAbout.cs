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

		/// <summary>
		/// This only shows the current settings. Nothing on this form writes MyAppSettings.
		/// </summary>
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
            }
            catch (Exception t)
            {
                MessageBox.Show(t.Message);
            }
        }

        private void btnTest_Click(object sender, System.EventArgs e)
        {
        }
	}
}
