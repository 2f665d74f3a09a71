/*
 * Runs the remove-from-unit screen: items come from the barcode reader or the Keypop entry, pass
 * the check-digit test, and go singly to remFromUld for the unit in uld. The opener must set uld
 * before showing the form, since Load fills the labels from it. The reader is armed on activation,
 * released on deactivation and shut down on closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorleRio;
using ScanLink.WebReference;

namespace ScanLink {
	public class frmRemove : System.Windows.Forms.Form {
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.Label lblRemoveFromULD;
		public System.Windows.Forms.Label lblMovement;
		private System.Windows.Forms.Button btnExit;
		public System.Windows.Forms.Label lblULD;
		public System.Windows.Forms.Label lblCloseBy;
		private System.Windows.Forms.TextBox txtScan;
		private System.Windows.Forms.Button btnRemove;
		private System.Windows.Forms.Label lblRecentScans;
		private System.Windows.Forms.ListBox lstScans;
		private System.Windows.Forms.Button btnULDCount;

		private Keypop keybd;
		/// <summary>
		/// Set by the opener; supplies the id sent with every removal and the header labels.
		/// </summary>
		public UldSummary uld;

		private System.ComponentModel.IContainer components = null;
		private BarCode bc = new BarCode();

		public frmRemove() {
			InitializeComponent();
			keybd = new Keypop();
			keybd.Add(txtScan, "Scan", new Keypop.CallbackDelegate(CallBack));
			bc.InitReader(new EventHandler(BarcodeRead));
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.lblRemoveFromULD = new System.Windows.Forms.Label();
			this.lblMovement = new System.Windows.Forms.Label();
			this.btnExit = new System.Windows.Forms.Button();
			this.lblULD = new System.Windows.Forms.Label();
			this.lblCloseBy = new System.Windows.Forms.Label();
			this.txtScan = new System.Windows.Forms.TextBox();
			this.btnRemove = new System.Windows.Forms.Button();
			this.lblRecentScans = new System.Windows.Forms.Label();
			this.lstScans = new System.Windows.Forms.ListBox();
			this.btnULDCount = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblRemoveFromULD
			// 
			this.lblRemoveFromULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblRemoveFromULD.Location = new System.Drawing.Point(4, 4);
			this.lblRemoveFromULD.Name = "lblRemoveFromULD";
			this.lblRemoveFromULD.Size = new System.Drawing.Size(160, 20);
			this.lblRemoveFromULD.Text = "Remove From ULD";
			// 
			// lblMovement
			// 
			this.lblMovement.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblMovement.Location = new System.Drawing.Point(0, 28);
			this.lblMovement.Name = "lblMovement";
			this.lblMovement.Size = new System.Drawing.Size(236, 20);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Location = new System.Drawing.Point(168, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 20);
			this.btnExit.TabIndex = 103;
			this.btnExit.Text = "Exit";
			// 
			// lblULD
			// 
			this.lblULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblULD.Location = new System.Drawing.Point(0, 52);
			this.lblULD.Name = "lblULD";
			this.lblULD.Size = new System.Drawing.Size(124, 20);
			// 
			// lblCloseBy
			// 
			this.lblCloseBy.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblCloseBy.Location = new System.Drawing.Point(124, 52);
			this.lblCloseBy.Name = "lblCloseBy";
			this.lblCloseBy.Size = new System.Drawing.Size(112, 20);
			this.lblCloseBy.Text = "CloseBy 19:00";
			// 
			// txtScan
			// 
			this.txtScan.Location = new System.Drawing.Point(0, 84);
			this.txtScan.Name = "txtScan";
			this.txtScan.Size = new System.Drawing.Size(164, 21);
			this.txtScan.TabIndex = 108;
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(168, 84);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(68, 20);
			this.btnRemove.TabIndex = 109;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// lblRecentScans
			// 
			this.lblRecentScans.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblRecentScans.Location = new System.Drawing.Point(56, 116);
			this.lblRecentScans.Name = "lblRecentScans";
			this.lblRecentScans.Size = new System.Drawing.Size(120, 20);
			this.lblRecentScans.Text = "Recent Scans";
			// 
			// lstScans
			// 
			this.lstScans.Location = new System.Drawing.Point(12, 140);
			this.lstScans.Name = "lstScans";
			this.lstScans.Size = new System.Drawing.Size(216, 72);
			this.lstScans.TabIndex = 112;
			// 
			// btnULDCount
			// 
			this.btnULDCount.Location = new System.Drawing.Point(12, 220);
			this.btnULDCount.Name = "btnULDCount";
			this.btnULDCount.Size = new System.Drawing.Size(88, 20);
			this.btnULDCount.TabIndex = 113;
			this.btnULDCount.Text = "ULD Count";
			this.btnULDCount.Click += new System.EventHandler(this.btnULDCount_Click);
			// 
			// frmRemove
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Controls.Add(this.btnULDCount);
			this.Controls.Add(this.lstScans);
			this.Controls.Add(this.lblRecentScans);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.txtScan);
			this.Controls.Add(this.lblCloseBy);
			this.Controls.Add(this.lblULD);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblMovement);
			this.Controls.Add(this.lblRemoveFromULD);
			this.Menu = this.mainMenu;
			this.MinimizeBox = false;
			this.Name = "frmRemove";
			this.Text = "DALSALOR Scan & Link";
			this.Deactivate += new System.EventHandler(this.frmRemove_Deactivate);
			this.Load += new System.EventHandler(this.frmRemove_Load);
			this.Activated += new System.EventHandler(this.frmRemove_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRemove_Closing);
			this.ResumeLayout(false);
		}

		void BarcodeRead(Object sender, EventArgs e) {
			// Reads the completed scan; only on success it fills the box, re-arms the reader for
			// the next scan and submits.
			Symbol.Barcode.ReaderData oData = bc.MyReader.GetNextReaderData();

			if (oData.Result == Symbol.Results.SUCCESS) {
				txtScan.Text = oData.Text.ToUpper();

				bc.StartRead(new EventHandler(BarcodeRead));

				btnRemove_Click(null, null);
			}
		}

		public void CallBack(string text) {
			txtScan.Text = text;
			btnRemove_Click(null, null);
		}

		private void btnRemove_Click(object sender, System.EventArgs e) {
			txtScan.Text = txtScan.Text.ToUpper();
			// Failed checks stop here with an alarm and a message, leaving the text in the box.
			if (Global.DALSALORCheckSum(txtScan.Text)) {
				bool bFail = false;
				string[] items = new string[1];
				Reply[] replies;

				items[0] = txtScan.Text;
				replies = null;
				try {
					// Sends a one-element batch; a thrown exception is swallowed and leaves
					// replies null, reported as a connection failure.
					replies = Global.webService.remFromUld(Global.webAuthentication, uld.uldId, items);
				}
				catch {}
				if (replies == null) {
					bFail = true;
					MessageBox.Show(ScanLink.Properties.Resources.msgFailedWebServiceCall, ScanLink.Properties.Resources.msgConnectionFailure, MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
				else {
					foreach (Reply r in replies) {
						if (!r.success) {
							bFail = true;
							MessageBox.Show(ScanLink.Properties.Resources.msgErrorReply + r.msgText);
						}
					}
				}
				if (!bFail) {
					// Keeps the five newest successes on top: a sixth insertion pushes the oldest
					// to index 5, which is removed.
					lstScans.Items.Insert(0, txtScan.Text);
					if (lstScans.Items.Count > 5)
						lstScans.Items.RemoveAt(5);
					// Clearing only on success leaves a failed item in the box to retry.
					txtScan.Text = "";
				}
			}
			else {
				Global.PlayAlarm();
				MessageBox.Show(ScanLink.Properties.Resources.msgInvalidFormat, ScanLink.Properties.Resources.msgInvalidEntry);
			}
		}

		#region Barcode Readers
		private void frmRemove_Activated(object sender, System.EventArgs e) {
			bc.StartRead(new EventHandler(BarcodeRead));
		}

		private void frmRemove_Deactivate(object sender, System.EventArgs e) {
			bc.StopRead();
		}

		private void frmRemove_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			bc.ShutDown();
		}
		#endregion

		private void frmRemove_Load(object sender, System.EventArgs e) {
			lblCloseBy.Text = "CloseBy " + uld.movement.closeHour.ToString("00") + ":" + uld.movement.closeMinute.ToString("00");
			lblMovement.Text = uld.movement.movementNumber;
			lblULD.Text = uld.uldNumber;
		}

		private void btnULDCount_Click(object sender, System.EventArgs e) {
			frmULDCount f = new frmULDCount();
			f.uld = uld;
			// Passes the same unit to the count form and disposes that form once it closes.
			f.ShowDialog();
			f.Dispose();
			f = null;
		}
	}
}
