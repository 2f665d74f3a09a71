namespace ScanLink
{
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
}
