/*
 * Terms screen; Agree closes it with DialogResult.OK and Disagree with DialogResult.Cancel, since
 * both buttons carry those results.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace ScanLink
{
	/// <summary>
	/// Summary description for frmSplash.
	/// </summary>
	public class frmSplash : Form
	{
		private System.Windows.Forms.TextBox txtVerbage;
		private System.Windows.Forms.Button btnAgree;
		private System.Windows.Forms.Button btnDisagree;
		private System.Windows.Forms.Label lblTerms;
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
			this.txtVerbage = new System.Windows.Forms.TextBox();
			this.btnAgree = new System.Windows.Forms.Button();
			this.btnDisagree = new System.Windows.Forms.Button();
			this.lblTerms = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// txtVerbage
			// 
			this.txtVerbage.Location = new System.Drawing.Point(12, 68);
			this.txtVerbage.Multiline = true;
			this.txtVerbage.Name = "txtVerbage";
			this.txtVerbage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtVerbage.Size = new System.Drawing.Size(212, 148);
			this.txtVerbage.TabIndex = 0;
			this.txtVerbage.Text = "This is the verbage";
			this.txtVerbage.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVerbage_KeyPress);
			// 
			// btnAgree
			// 
			this.btnAgree.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAgree.Location = new System.Drawing.Point(36, 236);
			this.btnAgree.Name = "btnAgree";
			this.btnAgree.Size = new System.Drawing.Size(72, 20);
			this.btnAgree.TabIndex = 1;
			this.btnAgree.Text = "Agree";
			// 
			// btnDisagree
			// 
			this.btnDisagree.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDisagree.Location = new System.Drawing.Point(132, 236);
			this.btnDisagree.Name = "btnDisagree";
			this.btnDisagree.Size = new System.Drawing.Size(72, 20);
			this.btnDisagree.TabIndex = 2;
			this.btnDisagree.Text = "Disagree";
			// 
			// lblTerms
			// 
			this.lblTerms.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblTerms.Location = new System.Drawing.Point(12, 12);
			this.lblTerms.Name = "lblTerms";
			this.lblTerms.Size = new System.Drawing.Size(212, 44);
			this.lblTerms.Text = "ParcelCo Scan && Link Terms and Conditions";
			// 
			// frmSplash
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.lblTerms);
			this.Controls.Add(this.btnDisagree);
			this.Controls.Add(this.btnAgree);
			this.Controls.Add(this.txtVerbage);
			this.MinimizeBox = false;
			this.Name = "frmSplash";
			this.Text = "ParcelCo Scan & Link";
			this.ResumeLayout(false);

		}
		#endregion

		private System.ComponentModel.IContainer components = null;

		public frmSplash()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Marking every key press as handled blocks typing, so the terms text can be scrolled but
		/// not edited.
		/// </summary>
		private void txtVerbage_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = true;
		}
	}
}
