using ScanLink.WebReference;

namespace ScanLink
{
    partial class frmMain
    {
        #region Windows Form Designer generated code
		private System.Windows.Forms.Button btnScan;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnEndOfMovement;
		private System.Windows.Forms.Label lblMainMenu;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Label lblCopyright;
		#endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( components != null )
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.btnScan = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnEndOfMovement = new System.Windows.Forms.Button();
            this.lblMainMenu = new System.Windows.Forms.Label();
            this.btnAbout = new System.Windows.Forms.Button();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnEndOfMovement
            // 
            resources.ApplyResources(this.btnEndOfMovement, "btnEndOfMovement");
            this.btnEndOfMovement.Name = "btnEndOfMovement";
            this.btnEndOfMovement.Click += new System.EventHandler(this.btnEndOfMovement_Click);
            // 
            // lblMainMenu
            // 
            resources.ApplyResources(this.lblMainMenu, "lblMainMenu");
            this.lblMainMenu.Name = "lblMainMenu";
            // 
            // btnAbout
            // 
            resources.ApplyResources(this.btnAbout, "btnAbout");
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.lblMainMenu);
            this.Controls.Add(this.btnEndOfMovement);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnScan);
            this.MinimizeBox = false;
            this.Name = "frmMain";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.ResumeLayout(false);

        }

		#endregion
    }

    partial class frmCloseULD
    {
		#region Windows Form Designer generated code
		private System.Windows.Forms.MainMenu mainMenu;
		private System.Windows.Forms.Label lblCloseULD;
		private System.Windows.Forms.Button btnExit;
		public System.Windows.Forms.Label lblMovement;
		public System.Windows.Forms.Label lblLoose;
		public System.Windows.Forms.Label lblBags;
		private System.Windows.Forms.Label lblPerFull;
		private System.Windows.Forms.TextBox txtPerFull;
		private System.Windows.Forms.Button btnConfirm;
		public System.Windows.Forms.Label lblULD;
		#endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.lblCloseULD = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblMovement = new System.Windows.Forms.Label();
            this.lblLoose = new System.Windows.Forms.Label();
            this.lblBags = new System.Windows.Forms.Label();
            this.lblPerFull = new System.Windows.Forms.Label();
            this.txtPerFull = new System.Windows.Forms.TextBox();
            this.btnConfirm = new System.Windows.Forms.Button();
            this.lblULD = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblCloseULD
            // 
            this.lblCloseULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblCloseULD.Location = new System.Drawing.Point(4, 4);
            this.lblCloseULD.Name = "lblCloseULD";
            this.lblCloseULD.Size = new System.Drawing.Size(112, 20);
            this.lblCloseULD.Text = "Close ULD";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Location = new System.Drawing.Point(168, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(72, 20);
            this.btnExit.TabIndex = 104;
            this.btnExit.Text = "Exit";
            // 
            // lblMovement
            // 
            this.lblMovement.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblMovement.Location = new System.Drawing.Point(4, 36);
            this.lblMovement.Name = "lblMovement";
            this.lblMovement.Size = new System.Drawing.Size(236, 20);
            // 
            // lblLoose
            // 
            this.lblLoose.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblLoose.Location = new System.Drawing.Point(8, 116);
            this.lblLoose.Name = "lblLoose";
            this.lblLoose.Size = new System.Drawing.Size(224, 20);
            // 
            // lblBags
            // 
            this.lblBags.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblBags.Location = new System.Drawing.Point(8, 88);
            this.lblBags.Name = "lblBags";
            this.lblBags.Size = new System.Drawing.Size(224, 20);
            // 
            // lblPerFull
            // 
            this.lblPerFull.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblPerFull.Location = new System.Drawing.Point(56, 160);
            this.lblPerFull.Name = "lblPerFull";
            this.lblPerFull.Size = new System.Drawing.Size(52, 20);
            this.lblPerFull.Text = "% Full";
            // 
            // txtPerFull
            // 
            this.txtPerFull.Location = new System.Drawing.Point(116, 160);
            this.txtPerFull.Name = "txtPerFull";
            this.txtPerFull.Size = new System.Drawing.Size(56, 21);
            this.txtPerFull.TabIndex = 112;
            this.txtPerFull.Text = "100";
            // 
            // btnConfirm
            // 
            this.btnConfirm.Location = new System.Drawing.Point(28, 212);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(168, 20);
            this.btnConfirm.TabIndex = 113;
            this.btnConfirm.Text = "Confirm Close";
            this.btnConfirm.Click += new System.EventHandler(this.btnConfirm_Click);
            // 
            // lblULD
            // 
            this.lblULD.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.lblULD.Location = new System.Drawing.Point(4, 60);
            this.lblULD.Name = "lblULD";
            this.lblULD.Size = new System.Drawing.Size(236, 20);
            // 
            // frmCloseULD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.lblULD);
            this.Controls.Add(this.btnConfirm);
            this.Controls.Add(this.txtPerFull);
            this.Controls.Add(this.lblPerFull);
            this.Controls.Add(this.lblLoose);
            this.Controls.Add(this.lblBags);
            this.Controls.Add(this.lblMovement);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblCloseULD);
            this.Menu = this.mainMenu;
            this.MinimizeBox = false;
            this.Name = "frmCloseULD";
            this.Text = "Contoso Scan & Link";
            this.Load += new System.EventHandler(this.frmCloseULD_Load);
            this.ResumeLayout(false);
        }
		#endregion
    }

	public partial class frmMovements
	{
		private System.Windows.Forms.Label lblMovement;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader colActiveMovements;
		private System.Windows.Forms.ColumnHeader colCloseBy;
		public bool EndOfMovement = false;

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( components != null )
				components.Dispose();
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblMovement = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.colActiveMovements = new System.Windows.Forms.ColumnHeader();
            this.colCloseBy = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // lblMovement
            // 
            this.lblMovement.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblMovement.Location = new System.Drawing.Point(4, 4);
            this.lblMovement.Name = "lblMovement";
            this.lblMovement.Size = new System.Drawing.Size(160, 20);
            this.lblMovement.Text = "Movements";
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
            // listView
            // 
            this.listView.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.listView.Columns.Add(this.colActiveMovements);
            this.listView.Columns.Add(this.colCloseBy);
            this.listView.FullRowSelect = true;
            this.listView.Location = new System.Drawing.Point(0, 32);
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(240, 216);
            this.listView.TabIndex = 102;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
            // 
            // colActiveMovements
            // 
            this.colActiveMovements.Text = "Active Movements";
            this.colActiveMovements.Width = 143;
            // 
            // colCloseBy
            // 
            this.colCloseBy.Text = "Close By";
            this.colCloseBy.Width = 78;
            // 
            // frmMovements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.listView);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.lblMovement);
            this.MinimizeBox = false;
            this.Name = "frmMovements";
            this.Text = "Contoso Scan & Link";
            this.Load += new System.EventHandler(this.frmMovements_Load);
            this.ResumeLayout(false);
        }
		#endregion
	}

    partial class frmAbout
    {
		#region Windows Form Designer generated code
		private System.Windows.Forms.Label lblScannerInfo;
		private System.Windows.Forms.Label labName;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label labLocation;
		private System.Windows.Forms.Label lblLocation;
		private System.Windows.Forms.Label labScannerId;
		private System.Windows.Forms.Label lblScannerId;
		private System.Windows.Forms.Label labURL;
		private System.Windows.Forms.Label lblURL;
		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Button btnCheckUpdate;
		#endregion

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( components != null )
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lblScannerInfo = new System.Windows.Forms.Label();
            this.labName = new System.Windows.Forms.Label();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.labLocation = new System.Windows.Forms.Label();
            this.lblLocation = new System.Windows.Forms.Label();
            this.labScannerId = new System.Windows.Forms.Label();
            this.lblScannerId = new System.Windows.Forms.Label();
            this.labURL = new System.Windows.Forms.Label();
            this.lblURL = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.btnCheckUpdate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblScannerInfo
            // 
            this.lblScannerInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.lblScannerInfo.Location = new System.Drawing.Point(12, 16);
            this.lblScannerInfo.Name = "lblScannerInfo";
            this.lblScannerInfo.Size = new System.Drawing.Size(116, 20);
            this.lblScannerInfo.Text = "Scanner Info";
            // 
            // labName
            // 
            this.labName.Location = new System.Drawing.Point(20, 48);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(44, 20);
            this.labName.Text = "Name:";
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnExit.Location = new System.Drawing.Point(168, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(72, 20);
            this.btnExit.TabIndex = 100;
            this.btnExit.Text = "Exit";
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblName.Location = new System.Drawing.Point(68, 48);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(168, 20);
            // 
            // labLocation
            // 
            this.labLocation.Location = new System.Drawing.Point(20, 84);
            this.labLocation.Name = "labLocation";
            this.labLocation.Size = new System.Drawing.Size(60, 20);
            this.labLocation.Text = "Location:";
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblLocation.Location = new System.Drawing.Point(84, 84);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(152, 20);
            // 
            // labScannerId
            // 
            this.labScannerId.Location = new System.Drawing.Point(20, 120);
            this.labScannerId.Name = "labScannerId";
            this.labScannerId.Size = new System.Drawing.Size(76, 20);
            this.labScannerId.Text = "Scanner ID:";
            // 
            // lblScannerId
            // 
            this.lblScannerId.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblScannerId.Location = new System.Drawing.Point(96, 120);
            this.lblScannerId.Name = "lblScannerId";
            this.lblScannerId.Size = new System.Drawing.Size(140, 20);
            // 
            // labURL
            // 
            this.labURL.Location = new System.Drawing.Point(20, 156);
            this.labURL.Name = "labURL";
            this.labURL.Size = new System.Drawing.Size(32, 20);
            this.labURL.Text = "URL:";
            // 
            // lblURL
            // 
            this.lblURL.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblURL.Location = new System.Drawing.Point(20, 176);
            this.lblURL.Name = "lblURL";
            this.lblURL.Size = new System.Drawing.Size(216, 32);
            // 
            // btnTest
            // 
            this.btnTest.Location = new System.Drawing.Point(36, 212);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(172, 20);
            this.btnTest.TabIndex = 114;
            this.btnTest.Text = "Test Connection";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnCheckUpdate
            // 
            this.btnCheckUpdate.Location = new System.Drawing.Point(36, 248);
            this.btnCheckUpdate.Name = "btnCheckUpdate";
            this.btnCheckUpdate.Size = new System.Drawing.Size(172, 20);
            this.btnCheckUpdate.TabIndex = 115;
            this.btnCheckUpdate.Text = "Check for Update";
            this.btnCheckUpdate.Click += new System.EventHandler(this.btnCheckUpdate_Click);
            // 
            // frmAbout
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.btnCheckUpdate);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.lblURL);
            this.Controls.Add(this.labURL);
            this.Controls.Add(this.lblScannerId);
            this.Controls.Add(this.labScannerId);
            this.Controls.Add(this.lblLocation);
            this.Controls.Add(this.labLocation);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.lblScannerInfo);
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.Text = "Contoso Scan & Link";
            this.Load += new System.EventHandler(this.frmAbout_Load);
            this.ResumeLayout(false);

        }
		#endregion
    }
}
