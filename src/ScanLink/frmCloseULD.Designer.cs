namespace ScanLink
{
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
}
