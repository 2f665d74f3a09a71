/*
 * Closes a ULD on the scanning service after the user enters how full it is. The caller must set
 * the public uld field before showing the form, because Load reads its movement and ID and fetches
 * the child container and loose package counts for display. A Keypop pop-up keyboard is attached
 * to the percent-full box. On a successful close the form sets DialogResult to OK, which ends the
 * modal dialog.
 */
using System;
using System.Windows.Forms;
using ScanLink.Properties;
using ScanLink.WebReference;
using NorleRio;

namespace ScanLink
{
	public partial class frmCloseULD : System.Windows.Forms.Form
	{
		Keypop keybd;
		public ScanLink.WebReference.UldSummary uld;

		public frmCloseULD()
		{
			InitializeComponent();

			keybd = new Keypop( );

			keybd.Add( txtPerFull , "% Full" );
		}

		private void frmCloseULD_Load(object sender, System.EventArgs e)
		{
			lblMovement.Text = uld.movement.movementNumber;
			lblULD.Text = "ULD: " + uld.uldNumber;

			ReplyWithCounts reply = null;
			try
			{
				reply = Global.webService.getCountsForUld( Global.webAuthentication , uld.uldId );
			}
			catch (Exception)
			{
				MessageBox.Show( Resources.msgConnectionFailure );
				this.Close( );					
				return;
			}

			// A null reply without an exception leaves the count labels at their designer values
			// and keeps the form open.
			if ( reply != null )
			{
				if ( reply.success == true )
				{
					lblBags.Text = reply.childUldCount.ToString( ) + " Containers/Bags";
					lblLoose.Text = reply.packageCount.ToString( ) + " Loose";
				}
				else
				{
					MessageBox.Show( Resources.msgErrorReply + reply.msgText );
					this.Close( );
					return;
				}
			}
		}	

		private void btnConfirm_Click(object sender, System.EventArgs e)
		{
            int perFull = Global.atoi(txtPerFull.Text);
            // Accepts only 1 to 100, so 0 or 150 is rejected and focus returns to the box so the
            // user can correct it.
            if ((perFull <= 0) || (perFull > 100))
            {
                MessageBox.Show(Resources.msgPerFullError, Resources.msgInvalidEntry,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtPerFull.Focus();
                return;
            }
            // No is the default button, so closing the ULD needs an explicit Yes.
            DialogResult result = MessageBox.Show(Resources.msgCloseULD, Resources.msgConfirm,
                MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if ( result == DialogResult.Yes )
			{
				Reply reply = null;
		
				try
				{
					reply = Global.webService.closeUld( Global.webAuthentication , uld.uldId, perFull );
				}
				catch (Exception )
				{
					MessageBox.Show( Resources.msgFailedWebServiceCall , Resources.msgConnectionFailure );
					this.Close( );
				}

				if ( reply != null )
				{
					if ( reply.success == true )
					{
						DialogResult = DialogResult.OK;
						return;
					}

					// On a service-reported failure the form stays open so the user can try again.
					MessageBox.Show( Resources.msgErrorReply + reply.msgText );
					return;
				}
			}
    	}
	}
}
