namespace ScanLink
{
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
