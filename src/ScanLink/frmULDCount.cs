/*
 * Shows the counts for one ULD. On Load it fills the ULD number, then calls getCountsForUld with
 * uld.uldId and writes the container/bag and loose package counts into two labels. The caller must
 * set uld before showing the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace ScanLink
{
	/// <summary>
	/// Summary description for frmULDCount.
	/// </summary>
	public class frmULDCount : Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Label lblULDCount;
		private System.Windows.Forms.Label labULD;
		private System.Windows.Forms.Button btnExit;
        
		public System.Windows.Forms.Label lblULD;
		public System.Windows.Forms.Label lblBags;
		public System.Windows.Forms.Label lblLoose;
		public ScanLink.WebReference.UldSummary uld;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.lblULDCount = new System.Windows.Forms.Label();
			this.labULD = new System.Windows.Forms.Label();
			this.lblULD = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblBags = new System.Windows.Forms.Label();
			this.lblLoose = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblULDCount
			// 
			this.lblULDCount.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblULDCount.Location = new System.Drawing.Point(4, 4);
			this.lblULDCount.Name = "lblULDCount";
			this.lblULDCount.Size = new System.Drawing.Size(120, 20);
			this.lblULDCount.Text = "ULD Count";
			// 
			// labULD
			// 
			this.labULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.labULD.Location = new System.Drawing.Point(8, 44);
			this.labULD.Name = "labULD";
			this.labULD.Size = new System.Drawing.Size(48, 20);
			this.labULD.Text = "ULD:";
			// 
			// lblULD
			// 
			this.lblULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblULD.Location = new System.Drawing.Point(60, 44);
			this.lblULD.Name = "lblULD";
			this.lblULD.Size = new System.Drawing.Size(172, 20);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Location = new System.Drawing.Point(168, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 20);
			this.btnExit.TabIndex = 101;
			this.btnExit.Text = "Exit";
			// 
			// lblBags
			// 
			this.lblBags.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblBags.Location = new System.Drawing.Point(8, 88);
			this.lblBags.Name = "lblBags";
			this.lblBags.Size = new System.Drawing.Size(224, 20);
			// 
			// lblLoose
			// 
			this.lblLoose.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblLoose.Location = new System.Drawing.Point(8, 116);
			this.lblLoose.Name = "lblLoose";
			this.lblLoose.Size = new System.Drawing.Size(224, 20);
			// 
			// frmULDCount
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.lblLoose);
			this.Controls.Add(this.lblBags);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblULD);
			this.Controls.Add(this.labULD);
			this.Controls.Add(this.lblULDCount);
			this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "frmULDCount";
			this.Text = "ParcelCo Scan & Link";
			this.Load += new System.EventHandler(this.frmULDCount_Load);
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public frmULDCount()
		{
			InitializeComponent();
		}

		private void frmULDCount_Load(object sender, System.EventArgs e)
		{
			lblULD.Text = uld.uldNumber;
			ScanLink.WebReference.ReplyWithCounts counts = null;
			try {
				counts = Global.webService.getCountsForUld(Global.webAuthentication, uld.uldId);
			} catch { 
				MessageBox.Show(ScanLink.Properties.Resources.msgFailedWebServiceCall,
					            ScanLink.Properties.Resources.msgConnectionFailure);
			}
			if(counts != null) {
				// A reply reporting failure shows msgErrorReply followed by msgText and leaves the
				// labels blank.
				if(counts.success == true){
					// E.g. childUldCount 3 and packageCount 12 show "3 Containers/Bags" and "12
					// Loose".
					lblBags.Text = counts.childUldCount.ToString() + " Containers/Bags";
					lblLoose.Text = counts.packageCount.ToString() + " Loose";
				} else
					MessageBox.Show(ScanLink.Properties.Resources.msgErrorReply + counts.msgText);
			}
		}
	}
}
