/*
 * Scanning screen for one ULD. Package numbers arrive from the barcode reader, from the Keypop
 * entry callback, or from typing followed by Add, and btnAdd_Click validates each one and appends
 * it to data.txt. The caller must set uld before the form loads, because Load and every save read
 * it. The reader is started on Activated, stopped on Deactivate, and shut down around the Remove
 * and Close dialogs and on Closing, being initialised again after each dialog. Global.SendUld is
 * given this form and its status bar at construction and cleared on Closing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using ScanLink.WebReference;

namespace ScanLink
{
	/// <summary>
	/// Summary description for frmScanULD.
	/// </summary>
	public class frmScanULD : Form
	{
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.Label lblScan2ULD;
		public System.Windows.Forms.Label lblMovement;
		public System.Windows.Forms.Label lblULD;
		public System.Windows.Forms.Label lblCloseBy;
		private System.Windows.Forms.TextBox txtTrackNo;
		private System.Windows.Forms.ListBox lstScans;
		private System.Windows.Forms.Label lblRecentScans;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnULDCount;
		private System.Windows.Forms.Button btnRemovePkg;
		private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnAdd;
		private System.Windows.Forms.StatusBar statusBar;

		private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Reader helper; it is initialised with BarcodeRead here and again after each dialog that
        /// shuts it down.
        /// </summary>
        private NorleRio.BarCode bc = new NorleRio.BarCode();
		private Keypop keybd;
		/// <summary>
		/// Must be assigned before the form is shown; Load dereferences it, so null throws a
		/// NullReferenceException.
		/// </summary>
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
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.lblScan2ULD = new System.Windows.Forms.Label();
			this.lblMovement = new System.Windows.Forms.Label();
			this.lblULD = new System.Windows.Forms.Label();
			this.lblCloseBy = new System.Windows.Forms.Label();
			this.txtTrackNo = new System.Windows.Forms.TextBox();
			this.lstScans = new System.Windows.Forms.ListBox();
			this.lblRecentScans = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnULDCount = new System.Windows.Forms.Button();
            this.btnRemovePkg = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.SuspendLayout();
			// 
			// lblScan2ULD
			// 
			this.lblScan2ULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblScan2ULD.Location = new System.Drawing.Point(4, 4);
			this.lblScan2ULD.Name = "lblScan2ULD";
			this.lblScan2ULD.Size = new System.Drawing.Size(108, 20);
			this.lblScan2ULD.Text = "Scan 2 ULD";
			// 
			// lblMovement
			// 
			this.lblMovement.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.lblMovement.Location = new System.Drawing.Point(0, 28);
			this.lblMovement.Name = "lblMovement";
			this.lblMovement.Size = new System.Drawing.Size(236, 20);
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
			// txtTrackNo
			// 
			this.txtTrackNo.Location = new System.Drawing.Point(12, 84);
			this.txtTrackNo.Name = "txtTrackNo";
			this.txtTrackNo.Size = new System.Drawing.Size(164, 21);
			this.txtTrackNo.TabIndex = 8;
			// 
			// lstScans
			// 
			this.lstScans.Location = new System.Drawing.Point(12, 140);
			this.lstScans.Name = "lstScans";
			this.lstScans.Size = new System.Drawing.Size(216, 72);
			this.lstScans.TabIndex = 10;
			// 
			// lblRecentScans
			// 
			this.lblRecentScans.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblRecentScans.Location = new System.Drawing.Point(56, 116);
			this.lblRecentScans.Name = "lblRecentScans";
			this.lblRecentScans.Size = new System.Drawing.Size(120, 20);
			this.lblRecentScans.Text = "Recent Scans";
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnExit.Location = new System.Drawing.Point(168, 0);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(72, 20);
			this.btnExit.TabIndex = 102;
			this.btnExit.Text = "Exit";
			// 
			// btnULDCount
			// 
			this.btnULDCount.Location = new System.Drawing.Point(12, 220);
			this.btnULDCount.Name = "btnULDCount";
			this.btnULDCount.Size = new System.Drawing.Size(88, 20);
			this.btnULDCount.TabIndex = 103;
			this.btnULDCount.Text = "ULD Count";
			this.btnULDCount.Click += new System.EventHandler(this.btnULDCount_Click);
			// 
			// btnRemovePkg
			// 
			this.btnRemovePkg.Location = new System.Drawing.Point(132, 220);
			this.btnRemovePkg.Name = "btnRemovePkg";
			this.btnRemovePkg.Size = new System.Drawing.Size(96, 20);
			this.btnRemovePkg.TabIndex = 104;
			this.btnRemovePkg.Text = "Remove Pkg";
			this.btnRemovePkg.Click += new System.EventHandler(this.btnRemovePkg_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(132, 248);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(96, 20);
			this.btnClose.TabIndex = 105;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(184, 84);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(40, 20);
			this.btnAdd.TabIndex = 106;
			this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 272);
			this.statusBar.Name = "statusBar";
			this.statusBar.Size = new System.Drawing.Size(240, 22);
			// 
			// frmScanULD
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnRemovePkg);
			this.Controls.Add(this.btnULDCount);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.lblRecentScans);
			this.Controls.Add(this.lstScans);
			this.Controls.Add(this.txtTrackNo);
			this.Controls.Add(this.lblCloseBy);
			this.Controls.Add(this.lblULD);
			this.Controls.Add(this.lblMovement);
			this.Controls.Add(this.lblScan2ULD);
			this.MinimizeBox = false;
			this.Name = "frmScanULD";
			this.Text = "ParcelCo Scan & Link";
            this.Deactivate += new System.EventHandler(this.frmScanULD_Deactivate);
            this.Load += new System.EventHandler(this.frmScanULD_Load);
            this.Activated += new System.EventHandler(this.frmScanULD_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmScanULD_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		public frmScanULD()
		{
			InitializeComponent();
			keybd = new Keypop();
            keybd.Add(txtTrackNo, "Package Scan", new Keypop.CallbackDelegate(CallBack));
            bc.InitReader(new EventHandler(BarcodeRead));
			// Ties SendUld's status output to this form's status bar until frmScanULD_Closing
			// passes nulls.
			Global.SendUld.SetStatus(this, statusBar);
		}

        /// <summary>
        /// Only a successful read puts the text in the box and re-arms the reader. Re-arming
        /// happens before the save, so the next scan is not missed while saving.
        /// </summary>
        private void BarcodeRead(object sender, EventArgs e) {
            Symbol.Barcode.ReaderData data = bc.MyReader.GetNextReaderData();
            if (data.Result == Symbol.Results.SUCCESS) {
                txtTrackNo.Text = data.Text;
                bc.StartRead(new EventHandler(BarcodeRead));
                btnAdd_Click(null, null);
            }
        }

        /// <summary>
        /// Keypop entry feeds the same validate-and-save path as a barcode read.
        /// </summary>
        public void CallBack(string text) {
            txtTrackNo.Text = text;
            btnAdd_Click(null, null);
        }

        private void btnAdd_Click(object sender, System.EventArgs e) {           
            // A number that fails DALSALORCheckSum is not stored. The alarm sounds and the text stays
            // in the box for correction.
            if (Global.DALSALORCheckSum(txtTrackNo.Text)) {
                NorleRio.FileUtil file;
                file = NorleRio.FileUtil.NewFileUtil("data.txt");
                // Each saved scan becomes one line: the package number, a tab, then this ULD's
                // uldId.
                file.Add(txtTrackNo.Text + "\t" + uld.uldId);
                file.Close();
                // The newest scan goes on top and the list is trimmed to five entries; a sixth
                // scan pushes the oldest out at index 5.
                lstScans.Items.Insert(0, txtTrackNo.Text);
                if (lstScans.Items.Count > 5)
                    lstScans.Items.RemoveAt(5);
                txtTrackNo.Text = "";
            } else {
                Global.PlayAlarm();
				MessageBox.Show(ScanLink.Properties.Resources.msgInvalidFormat);
			}
		}

        private void frmScanULD_Activated(object sender, System.EventArgs e)
        {
            bc.StartRead(new EventHandler(BarcodeRead));
        }

		private void frmScanULD_Deactivate(object sender, System.EventArgs e)
		{
			bc.StopRead();
		}

		private void frmScanULD_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
            bc.ShutDown();
			Global.SendUld.SetStatus(null, null);
		}

		private void frmScanULD_Load(object sender, System.EventArgs e)
		{
			lblCloseBy.Text = "CloseBy " +  uld.movement.closeHour.ToString("00") + ":" + uld.movement.closeMinute.ToString("00");
			lblMovement.Text = uld.movement.movementNumber;
			lblULD.Text = uld.uldNumber;
		}

		private void btnULDCount_Click(object sender, System.EventArgs e)
		{
			frmULDCount frmULDCount = new frmULDCount();
			frmULDCount.uld = uld;
			frmULDCount.ShowDialog();
			frmULDCount.Dispose();
			frmULDCount = null;
		}

		private void btnRemovePkg_Click(object sender, System.EventArgs e)
		{
			// The reader stays shut down while the remove dialog is open and is initialised again
			// with this form's handler after disposal.
			bc.ShutDown();
			frmRemove frmRemove = new frmRemove();
			frmRemove.uld = uld;
			frmRemove.ShowDialog();
			frmRemove.Dispose();
			bc.InitReader(new EventHandler(BarcodeRead));
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closing the ULD is refused while SendUld reports data not yet sent; msgBufferError
			// is shown instead.
			if(Global.SendUld.AllSent) {
				bc.ShutDown();
				frmCloseULD frmCloseULD = new frmCloseULD();
				frmCloseULD.uld = uld;
				DialogResult sealStatus = frmCloseULD.ShowDialog();
				frmCloseULD.Dispose();
				bc.InitReader(new EventHandler(BarcodeRead));
				// Only an OK result from frmCloseULD closes this screen; any other result leaves
				// scanning active.
				if(sealStatus == DialogResult.OK)
					Close();
			} else
				MessageBox.Show(ScanLink.Properties.Resources.msgBufferError);
		}
	}
}
