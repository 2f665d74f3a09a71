/*
 * Lists the open ULDs for the configured location on today's date, and lets the user open one for
 * scanning or start a new one. RefreshList first calls getMovements and then getOpenUlds on the
 * shared Global web service. If either call throws, returns null or reports failure, the form
 * shows a message and closes itself. Each row keeps its UldSummary in Tag so that activating it
 * can hand the summary to frmScanULD. The list is rebuilt from the service after that dialog or
 * the frmMovements dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

namespace ScanLink
{
	/// <summary>
	/// Summary description for frmActiveULDs.
	/// </summary>
	public class frmActiveULDs : Form
	{
		private System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader colMVMT;
		private System.Windows.Forms.ColumnHeader colULD;
		private System.Windows.Forms.ColumnHeader colCloseBy;
		private System.Windows.Forms.Button btnExit;
		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Label lblActiveULDs;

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
			this.listView = new System.Windows.Forms.ListView();
			this.colMVMT = new System.Windows.Forms.ColumnHeader();
			this.colULD = new System.Windows.Forms.ColumnHeader();
			this.colCloseBy = new System.Windows.Forms.ColumnHeader();
			this.btnExit = new System.Windows.Forms.Button();
			this.btnNew = new System.Windows.Forms.Button();
			this.lblActiveULDs = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.Activation = System.Windows.Forms.ItemActivation.TwoClick;
			this.listView.Columns.Add(this.colMVMT);
			this.listView.Columns.Add(this.colULD);
			this.listView.Columns.Add(this.colCloseBy);
			this.listView.FullRowSelect = true;
			this.listView.Location = new System.Drawing.Point(0, 32);
			this.listView.Name = "listView";
			this.listView.Size = new System.Drawing.Size(240, 216);
			this.listView.TabIndex = 0;
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.ItemActivate += new System.EventHandler(this.listView_ItemActivate);
			// 
			// colMVMT
			// 
			this.colMVMT.Text = "Movement";
			this.colMVMT.Width = 79;
			// 
			// colULD
			// 
			this.colULD.Text = "ULD";
			this.colULD.Width = 98;
			// 
			// colCloseBy
			// 
			this.colCloseBy.Text = "Close By";
			this.colCloseBy.Width = 59;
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
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point(152, 256);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size(72, 20);
			this.btnNew.TabIndex = 101;
			this.btnNew.Text = "New";
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// lblActiveULDs
			// 
			this.lblActiveULDs.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.lblActiveULDs.Location = new System.Drawing.Point(4, 4);
			this.lblActiveULDs.Name = "lblActiveULDs";
			this.lblActiveULDs.Size = new System.Drawing.Size(120, 20);
			this.lblActiveULDs.Text = "Active ULDs";
			// 
			// frmActiveULDs
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.lblActiveULDs);
			this.Controls.Add(this.btnNew);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.listView);
			this.MinimizeBox = false;
			this.Name = "frmActiveULDs";
			this.Text = "ParcelCo Scan & Link";
			this.Load += new System.EventHandler(this.frmActiveULDs_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stays null unless something assigns it; Dispose disposes it only when it is set.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmActiveULDs()
		{
			InitializeComponent();
		}

		private void frmActiveULDs_Load(object sender, System.EventArgs e)
		{
			RefreshList();
		}

		/// <summary>
		/// Both replies must report success before the list is touched. The movements reply is only
		/// checked for success, and the rows come from the ULD reply.
		/// </summary>
		private void RefreshList()
		{
			ScanLink.WebReference.ReplyWithUlds uldsReply = null;

			ScanLink.WebReference.ReplyWithMovements movementsReply = null;
            // An exception is shown as its message and leaves the reply null, so the null branch
            // below then shows a second, connection-failure message.
            try {
               movementsReply = Global.webService.getMovements(Global.webAuthentication, MyAppSettings.Default.Location, System.DateTime.Today, true);
            } catch(Exception x) {
				MessageBox.Show(x.Message);
			}
                        
			if(movementsReply == null) {
				MessageBox.Show(ScanLink.Properties.Resources.msgFailedWebServiceCall, 
					            ScanLink.Properties.Resources.msgConnectionFailure,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
				this.Close();
				return;
            } else if(movementsReply.success == false) {
				MessageBox.Show(ScanLink.Properties.Resources.msgErrorReply + movementsReply.msgText);
				this.Close();
				return;
			}

		    //Get Active ULDs

		    try {
				uldsReply = Global.webService.getOpenUlds(Global.webAuthentication, MyAppSettings.Default.Location, System.DateTime.Today, true);
			} catch(Exception x) {
				MessageBox.Show(x.Message);
			}
            
			if(uldsReply == null) {
				MessageBox.Show(ScanLink.Properties.Resources.msgFailedWebServiceCall, 
					            ScanLink.Properties.Resources.msgConnectionFailure,
								MessageBoxButtons.OK,
								MessageBoxIcon.Warning,
								MessageBoxDefaultButton.Button1);
				this.Close();
				return;
			} else if(uldsReply.success == false) {
			    MessageBox.Show(ScanLink.Properties.Resources.msgErrorReply + uldsReply.msgText);
				this.Close();
				return;
			}

			// Clearing first keeps repeated refreshes from duplicating rows.
			listView.Items.Clear();
			foreach(ScanLink.WebReference.UldSummary uld in uldsReply.ulds) {
                
			    ListViewItem item = new ListViewItem();
			    // The summary is kept on the row so listView_ItemActivate can pass it on without
			    // another service call.
			    item.Tag = uld;
                item.Text = uld.movement.movementNumber;
				item.SubItems.Add(uld.uldNumber);
				// Both parts are zero-padded, e.g. closeHour 7 and closeMinute 5 give "07:05".
				item.SubItems.Add(uld.movement.closeHour.ToString("00") + ":" + uld.movement.closeMinute.ToString("00"));
				listView.Items.Add(item);
			}
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// ShowDialog blocks until the movements dialog closes; the refresh afterwards picks up
			// any ULD it created.
			frmMovements frmMovements = new frmMovements();
			frmMovements.ShowDialog();
			frmMovements.Dispose();
			frmMovements = null;
			RefreshList();
		}

		private void listView_ItemActivate(object sender, System.EventArgs e)
		{
			// Activation needs two clicks; with nothing selected nothing happens, and only the
			// first selected row is used.
			if(listView.SelectedIndices.Count > 0) {
				ListViewItem selItem = listView.Items[listView.SelectedIndices[0]];
				frmScanULD frmScanULD = new frmScanULD();
				frmScanULD.uld = (ScanLink.WebReference.UldSummary) selItem.Tag;
				frmScanULD.ShowDialog();
				frmScanULD.Dispose();
				frmScanULD = null;
				RefreshList();
			}
		}
	}
}
