/*
 * Lists today's movements for the configured location and acts on the one the user activates. In
 * normal mode it opens frmULDInfo for the chosen movement and then closes itself with OK; in
 * end-of-movement mode, which frmMain selects through EndOfMovement before showing the form, it
 * asks for confirmation, closes the movement on the service, then reloads the list. Each list item
 * keeps its MovementSummary in Tag so handlers can recover the service ID from the selection. A
 * web service call that throws or returns null closes the form after a message.
 */
using System;
using System.Windows.Forms;
using ScanLink.WebReference;
using ScanLink.Properties;
using NorleRio;

namespace ScanLink
{
    public partial class frmMovements : System.Windows.Forms.Form
    {
        public frmMovements()
        {
            //
            // Required for Windows Form Designer support.
            //
            InitializeComponent();
        }

        private void frmMovements_Load(object sender, System.EventArgs e)
        {
            if (EndOfMovement)
                lblMovement.Text = "End of Movement";
            RefreshList();
        }

        /// <summary>
        /// Fetches movements for DateTime.Today and the stored location; exceptions are swallowed
        /// so they produce the same connection-failure message as a null reply, after which the
        /// form closes.
        /// </summary>
        private void RefreshList()
        {
            ReplyWithMovements reply = null;
            try
            {
                reply = Global.webService.getMovements(Global.webAuthentication, MyAppSettings.Default.Location, DateTime.Today, true);
            }
            catch (Exception) { }

            if (reply == null)
            {
                MessageBox.Show(Resources.msgFailedWebServiceCall, Resources.msgConnectionFailure,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.Close();
                return;
            }
            else if (!reply.success)
            {
                MessageBox.Show(Resources.msgErrorReply + reply.msgText);
                this.Close();
                return;
            }

            // Cleared only after a successful reply, so a failed refresh closes the form rather
            // than leaving an empty list.
            listView.Items.Clear();
            foreach (MovementSummary sum in reply.movements)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Tag = sum;
                lvi.Text = sum.movementNumber;
                // Formats the close time as two-digit hour and minute, so closeHour 7 and
                // closeMinute 5 give "07:05".
                lvi.SubItems.Add(sum.closeHour.ToString("00") + ":" + sum.closeMinute.ToString("00"));
                listView.Items.Add(lvi);
            }
        }

        private void EndMvmt()
        {
            // Assumes at least one item is selected; listView_ItemActivate checks
            // SelectedIndices.Count before calling.
            string movementNumber = listView.Items[listView.SelectedIndices[0]].Text;

            DialogResult dr = MessageBox.Show(Resources.msgEndMovement + " '" + movementNumber + "'?", Resources.msgConfirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

            if (dr != DialogResult.Yes)
                return;

            Reply reply = null;

            try
            {
                // The cast sits inside the try, so an exception here is also reported as a
                // connection failure.
                MovementSummary sum = (MovementSummary)listView.Items[listView.SelectedIndices[0]].Tag;
                reply = Global.webService.closeMovement(Global.webAuthentication, sum.movementId);
            }
            catch (Exception) { }

            if (reply == null)
            {
                MessageBox.Show(Resources.msgFailedWebServiceCall, Resources.msgConnectionFailure,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                this.Close();
                return;
            }

            // A service-side refusal is only reported; the list is still reloaded so it shows the
            // server's current state.
            if (!reply.success)
                MessageBox.Show(Resources.msgErrorReply + reply.msgText);

            this.RefreshList();
        }

        private void listView_ItemActivate(object sender, System.EventArgs e)
        {
            if (listView.SelectedIndices.Count > 0)
            {
                if (EndOfMovement)
                {
                    // Ending a movement is refused until Global.SendUld.AllSent is true, and the
                    // buffer message is shown instead.
                    if (Global.SendUld.AllSent == true)
                    {
                        EndMvmt();
                    }
                    else
                    {
                        MessageBox.Show(Resources.msgBufferError);
                    }
                }
                else
                {
                    frmULDInfo frm = new frmULDInfo();
                    frm.moveSum = (MovementSummary)listView.Items[listView.SelectedIndices[0]].Tag;
                    frm.ShowDialog();
                    frm.Dispose();
                    frm = null;

                    // Closes this list once the ULD info dialog returns, whatever that dialog's
                    // result was.
                    this.DialogResult = DialogResult.OK;
                }
            }
        }
    }
}
