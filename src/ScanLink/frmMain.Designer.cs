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
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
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
}
