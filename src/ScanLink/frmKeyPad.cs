/*
 * A modal entry dialog for touch input. It holds a text box, OK and Cancel buttons whose
 * DialogResult values close the form under ShowDialog, and an on-screen keypad of image buttons
 * built in code. The constructor first lays out the designer controls. SetupImageSIP then loads
 * key bitmaps from embedded resources, adds eight rows of keys and routes every key press to
 * sipImage_ButtonClick, which edits txtEntry.
 */
namespace ScanLink
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Summary description for frmKeyPad.
	/// </summary>
	public class frmKeyPad : System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Public so that a caller can prefill it before showing the dialog and read it after OK.
		/// </summary>
		public System.Windows.Forms.TextBox txtEntry;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Created in SetupImageSIP rather than in InitializeComponent; as a child in Controls, it
		/// is disposed along with the form.
		/// </summary>
		private NorleRio.SIPControl sipImage;

		protected override void Dispose(bool disposing)
		{
			// components is never assigned in this form, so it stays null and this check skips it.
			if(disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.txtEntry = new System.Windows.Forms.TextBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtEntry
			// 
            this.txtEntry.Location = new System.Drawing.Point(20, 4);
            this.txtEntry.Name = "txtEntry";
            this.txtEntry.Size = new System.Drawing.Size(192, 21);
			this.txtEntry.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(68, 244);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(72, 20);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "&Ok";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(152, 244);
			this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 20);
            this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtEntry);
            this.Menu = this.mainMenu1;
			this.MinimizeBox = false;
			this.Name = "frmKeyPad";
			this.Text = "frmKeyPad";
			this.Load += new System.EventHandler(this.frmKeyPad_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public frmKeyPad()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Runs after InitializeComponent, so the keypad is added to Controls after the text
			// box and buttons.
			SetupImageSIP();
		}
		
		#region Private Methods

		private Bitmap LoadImage(string imageName)
		{
			// Resource names are the namespace plus the folder path; a wrong name makes
			// GetManifestResourceStream return null, and the Bitmap constructor then throws, so
			// the form fails to construct.
			return new Bitmap(
				System.Reflection.Assembly.GetExecutingAssembly().
				GetManifestResourceStream("ScanLink.Images." + imageName));
		}

		private void SetupImageSIP()
		{
			sipImage = new NorleRio.SIPControl();

			Bitmap key = LoadImage("key.bmp");
			Bitmap keyDown = LoadImage("key_dn.bmp");
			
			Bitmap keyspace = LoadImage("keyspace.bmp");
			Bitmap keyspaceDown = LoadImage("keyspace_dn.bmp");

			Bitmap keywide = LoadImage("keybig.bmp");
			Bitmap keywideDown = LoadImage("keybig_dn.bmp");

			Bitmap keybksp = LoadImage("keybksp.bmp");
			Bitmap keybkspDown = LoadImage("keybksp_dn.bmp");

			sipImage.Location = new Point(0, 27);
			sipImage.Size = new Size(240, 218);

			NorleRio.ButtonRow br;

            // The rows differ only in labels and the third argument, which rises by 26 per row and
            // by 32 before the first digit row; every key shares the same up and down bitmaps.
            br = new NorleRio.ButtonRow(new string[] { "A", "B", "C", "D", "E" }, 15, 0);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "F", "G", "H", "I", "J" }, 15, 26);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "K", "L", "M", "N", "O" }, 15, 52);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "P", "Q", "R", "S", "T" }, 15, 78);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "U", "V", "W", "X", "Y" }, 15, 104);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            // The space label falls through to the append branch and adds a space, while Bksp is
            // recognized by its label in the click handler.
            br = new NorleRio.ButtonRow(new string[] { "Z", ".", " ", "Bksp" }, 15, 130);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "0", "1", "2", "3", "4" }, 15, 162);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            br = new NorleRio.ButtonRow(new string[] { "5", "6", "7", "8", "9" }, 15, 188);
            br.Space = 1;
            foreach (NorleRio.KeyButton btn in br.Buttons)
			{
				btn.Image = key;
				btn.ImageDown = keyDown;
			}
			sipImage.Rows.Add(br);

            sipImage.ButtonClick += new NorleRio.ButtonClickEventHandler(sipImage_ButtonClick);
			this.Controls.Add(sipImage);

		}

        public void SetCaption(string cap)
        {
            this.Text = cap;
        }

        private void sipImage_ButtonClick(object sender, NorleRio.ButtonClickEventArgs e)
        {
            int i;
            if (e.Button.Text == ("Bksp"))
            {
                if (txtEntry.Text.Length > 0)
                {
                    // The caret is saved before the text is replaced and restored with Select
                    // afterward.
                    i = txtEntry.SelectionStart;

                    // With the caret at 0, the else branch removes the last character instead of
                    // doing nothing.
                    if (i > 0)
                    {
                        // A selection is removed alone; without one, the character before the caret.
                        int n = txtEntry.SelectionLength;
                        // For "ABCD" with the caret at 2 and no selection, Remove(1, 1) gives
                        // "ACD" and the caret moves to 1; with "BC" selected (start 1, length 2),
                        // the result is "AD" and the caret stays at 1.
                        txtEntry.Text = txtEntry.Text.Remove(n > 0 ? i : i - 1, n > 0 ? n : 1);

                        if (n == 0)
                            i--;
                        if (i < txtEntry.Text.Length)
                            txtEntry.Select(i, 0);
                        else
                            txtEntry.Select(txtEntry.Text.Length, 0);
                    }
                    else
                        txtEntry.Text = txtEntry.Text.Remove(txtEntry.Text.Length - 1, 1);
                }
            }
            else if (e.Button.Text == ("Del"))
            {
                if (txtEntry.Text.Length > 0)
                {
                    i = txtEntry.SelectionStart;

                    if (i < txtEntry.Text.Length)
                    {
                        // Removes the selection or the character after the caret: "ABC" with the
                        // caret at 1 becomes "AC" and the caret is put back at 1; with the caret
                        // at 0, no Select call is made.
                        txtEntry.Text = txtEntry.Text.Remove(txtEntry.SelectionStart, txtEntry.SelectionLength > 0 ? txtEntry.SelectionLength : 1);

                        if (i > 0)
                        {
                            if (i < txtEntry.Text.Length)
                                txtEntry.Select(i, 0);
                            else
                                txtEntry.Select(txtEntry.Text.Length, 0);
                        }
                    }
                }
            }
            else
            {
                // Any other key, including the space key, is appended at the end whatever the
                // caret position, and the caret then moves to the end.
                txtEntry.Text += e.Button.Text;
                txtEntry.Select(txtEntry.Text.Length, 0);
            }
        }

		#endregion

        private void frmKeyPad_Load(object sender, EventArgs e)
        {

        }
    }
}
