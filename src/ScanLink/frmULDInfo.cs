/*
 * Collects a ULD number and a seal number, typed or scanned, validates them and submits them with
 * the current movement's id through the openUld web service. The form closes with DialogResult OK
 * when the reply reports success. A ULD starting with B is a bag tag: the seal field is disabled
 * and filled from the ULD. StartRead is called when the form is activated, StopRead when it is
 * deactivated and ShutDown when it closes, and BarcodeRead calls StartRead again itself after each
 * successful scan. moveSum must be set before Done is pressed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ScanLink
{
	/// <summary>
	/// Summary description for frmULDInfo.
	/// </summary>
	public class frmULDInfo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
    private System.Windows.Forms.Label lblULDInfo;
    private System.Windows.Forms.Button btnExit;
    private System.Windows.Forms.Label lblULD;
    private System.Windows.Forms.TextBox txtULD;
    private System.Windows.Forms.Label lblSeal;
    private System.Windows.Forms.TextBox txtSeal;
    private System.Windows.Forms.Button btnDone;

		private Keypop keybd;
		public WebReference.MovementSummary moveSum;
		private System.ComponentModel.IContainer components = null;
		private NorleRio.BarCode bc = new NorleRio.BarCode();

		public frmULDInfo()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			keybd = new Keypop();
			keybd.Add(txtULD,"ULD");
	    keybd.Add(txtSeal,"Seal");
			bc.InitReader(new EventHandler(BarcodeRead));
		}

		/// <summary>
		/// The scan goes to whichever of the two text boxes has focus, and with neither focused it
		/// is dropped. A ULD scan is uppercased, then either completes the form at once for a bag
		/// tag or moves focus to the seal field. The next read is started only when this one
		/// succeeded.
		/// </summary>
		private void BarcodeRead(Object sender, EventArgs e)
		{
			Symbol.Barcode.ReaderData rd;
			rd = bc.MyReader.GetNextReaderData();

			if (rd.Result == Symbol.Results.SUCCESS)
			{
				if (txtULD.Focused == true)
				{
					txtULD.Text = rd.Text.ToUpper();
					if (txtULD.Text[0] == 'B')
					{
						txtSeal.Text = txtULD.Text;
						btnDone_Click(null,null);
					}
					else
            txtSeal.Focus();
				}
				else if (txtSeal.Focused == true)
				{
					txtSeal.Text = rd.Text;
					btnDone_Click(null,null);
				}
				
				bc.StartRead(new EventHandler(BarcodeRead));
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblULDInfo = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblULD = new System.Windows.Forms.Label();
			this.txtULD = new System.Windows.Forms.TextBox();
			this.lblSeal = new System.Windows.Forms.Label();
			this.txtSeal = new System.Windows.Forms.TextBox();
			this.btnDone = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblULDInfo
			// 
			this.lblULDInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblULDInfo.Location = new System.Drawing.Point(4, 4);
			this.lblULDInfo.Name = "lblULDInfo";
			this.lblULDInfo.Size = new System.Drawing.Size(160, 20);
			this.lblULDInfo.Text = "ULD Information";
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Location = new System.Drawing.Point(168, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 20);
			this.btnExit.TabIndex = 3;
			this.btnExit.Text = "Exit";
			// 
			// lblULD
			// 
			this.lblULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblULD.Location = new System.Drawing.Point(8, 56);
			this.lblULD.Name = "lblULD";
			this.lblULD.Size = new System.Drawing.Size(48, 20);
			this.lblULD.Text = "ULD";
			// 
			// txtULD
			// 
			this.txtULD.Location = new System.Drawing.Point(64, 56);
			this.txtULD.Name = "txtULD";
			this.txtULD.Size = new System.Drawing.Size(164, 21);
			this.txtULD.TabIndex = 0;
			this.txtULD.TextChanged += new System.EventHandler(this.txtULD_TextChanged);
			// 
			// lblSeal
			// 
			this.lblSeal.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblSeal.Location = new System.Drawing.Point(8, 96);
			this.lblSeal.Name = "lblSeal";
			this.lblSeal.Size = new System.Drawing.Size(48, 20);
			this.lblSeal.Text = "Seal";
			// 
			// txtSeal
			// 
			this.txtSeal.Location = new System.Drawing.Point(64, 96);
			this.txtSeal.Name = "txtSeal";
			this.txtSeal.Size = new System.Drawing.Size(164, 21);
			this.txtSeal.TabIndex = 1;
			// 
			// btnDone
			// 
			this.btnDone.Location = new System.Drawing.Point(152, 196);
			this.btnDone.Name = "btnDone";
			this.btnDone.Size = new System.Drawing.Size(72, 20);
			this.btnDone.TabIndex = 2;
			this.btnDone.Text = "Done";
			this.btnDone.Click += new System.EventHandler(this.btnDone_Click);
			// 
			// frmULDInfo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnDone);
			this.Controls.Add(this.txtSeal);
			this.Controls.Add(this.lblSeal);
			this.Controls.Add(this.txtULD);
			this.Controls.Add(this.lblULD);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblULDInfo);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "frmULDInfo";
			this.Text = "Parcelway Scan & Link";
			this.Deactivate += new System.EventHandler(this.frmULDInfo_Deactivate);
			this.Activated += new System.EventHandler(this.frmULDInfo_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmULDInfo_Closing);
			this.ResumeLayout(false);
		}
    #endregion

    private void btnDone_Click(object sender, System.EventArgs e)
    {
			bool bError = false;
			// Uppercasing first lets a typed lowercase b count as a bag tag in the checks below.
			txtULD.Text = txtULD.Text.ToUpper();

			if (txtULD.Text.Length == 0)
			{
				Global.PlayAlarm() ;
				MessageBox.Show(ScanLink.Properties.Resources.msgInvalidFormat,
					ScanLink.Properties.Resources.msgInvalidEntry, MessageBoxButtons.OK,
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				txtULD.Focus(); bError = true;
			}
			else /* ULD or Bag # checksum */
			if (Global.DALSALORCheckSum(txtULD.Text) == false)
			{
				Global.PlayAlarm() ;
				MessageBox.Show(ScanLink.Properties.Resources.msgInvalidFormat,
					ScanLink.Properties.Resources.msgInvalidEntry, MessageBoxButtons.OK,
					MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				txtULD.Focus(); bError = true;
			}
      else
      if (txtULD.Text[0] != 'B')
      {
				if (Global.DALSALORCheckSum(txtSeal.Text) == false)
				{
					Global.PlayAlarm() ;
					MessageBox.Show(ScanLink.Properties.Resources.msgInvalidFormat,
						ScanLink.Properties.Resources.msgInvalidEntry, MessageBoxButtons.OK,
						MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					txtSeal.Focus(); bError = true;
				}
				else
				if ((txtSeal.Text.Substring(0,3) != "UPS") && (txtSeal.Text.Substring(0,2) != "SC")) // simple test
				{
					Global.PlayAlarm(); 
					MessageBox.Show(ScanLink.Properties.Resources.msgSealError,
						ScanLink.Properties.Resources.msgInvalidEntry, 
						MessageBoxButtons.OK, MessageBoxIcon.Warning, 
						MessageBoxDefaultButton.Button1);
					txtSeal.Focus(); bError = true;
				}
      }
		else 
		{
			txtSeal.Text = txtULD.Text; /* Bag tag - copy bag number to seal data */
		}
 
		if (bError == false)
		{
   			/* HERE'S THE WEB SERVICE CALL */
			WebReference.Reply reply = null;

  		// Any exception from the call is swallowed and leaves reply null, so it is reported the
  		// same way as a missing reply.
  		try 
  		{
            reply = Global.webService.openUld(Global.webAuthentication,
																txtSeal.Text,txtULD.Text,moveSum.movementId);
  		}
      		catch 
      		{  /* nop */  			}

  		if (null == reply) 
  		{
  			MessageBox.Show(ScanLink.Properties.Resources.msgFailedWebServiceCall,
								 ScanLink.Properties.Resources.msgConnectionFailure, MessageBoxButtons.OK, 
								 MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
  		}
  		else if (true == reply.success) 
  		{
  			// Setting DialogResult closes the form when it was shown modally. On failure the form
  			// stays open for another try.
  			DialogResult = System.Windows.Forms.DialogResult.OK; // exit form
  		}
  		else 
  		{
  			MessageBox.Show(ScanLink.Properties.Resources.msgErrorReply +
								 reply.msgText, ScanLink.Properties.Resources.msgConnectionFailure, 
								 MessageBoxButtons.OK, MessageBoxIcon.Warning, 
								 MessageBoxDefaultButton.Button1);
  		}
    }
  }
        
    /// <summary>
    /// Reacts to the first character in either case. Clearing the ULD leaves the seal field as it
    /// was.
    /// </summary>
    private void txtULD_TextChanged(object sender, System.EventArgs e)
    {
      if (txtULD.Text.Length > 0)
			{
				if ((txtULD.Text[0] == 'B') || (txtULD.Text[0] == 'b'))
				{
          lblSeal.Enabled = false;
					txtSeal.Text = "";
          txtSeal.Enabled = false;
				}
				else
				{
					lblSeal.Enabled = true;
					txtSeal.Enabled = true;
				}
			}
		}

    private void txtULD_LostFocus(object sender, System.EventArgs e)
    {

    }

		private void frmULDInfo_Activated(object sender, System.EventArgs e)
		{
			bc.StartRead(new EventHandler(BarcodeRead));
		}

		private void frmULDInfo_Deactivate(object sender, System.EventArgs e)
		{
			bc.StopRead();		
		}

		private void frmULDInfo_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			bc.ShutDown();
		}
	}
}
