/*
 * Draws an on-screen keypad made of rows of rectangular buttons and raises ButtonClick when one is
 * clicked or double-clicked. Callers fill Rows with ButtonRow objects, and each row turns its
 * string array into KeyButton objects laid out left to right. Rows are laid out again when the
 * control gets a parent or Refresh is called. A press is found by HitTest, drawn at once in its
 * pressed look through CreateGraphics, kept in activeButton, restored on mouse up and reported by
 * the Click that follows. Buttons with images are drawn from Image or ImageDown, and the others as
 * filled rectangles with centred text.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace NorleRio
{
	/// <summary>
	/// Summary description for SIPControl.
	/// </summary>
	public class SIPControl : System.Windows.Forms.Control
	{
		public event ButtonClickEventHandler ButtonClick;
		Pen blackPen;
		Graphics gxOff;			// Offscreen graphics
		Bitmap bmpOff;			// Offscreen bitmap
		ArrayList buttonArray;
		ArrayList rows;
		/// <summary>
		/// Set on every mouse down, and set to null when the press misses all buttons. It is not
		/// cleared on mouse up, so the Click that follows the release still sees the pressed
		/// button.
		/// </summary>
		KeyButton activeButton = null;

		public SIPControl()
		{
			Font = new Font("Tahoma", 10, FontStyle.Bold);
			this.blackPen = new Pen(Color.Black);

			buttonArray = new ArrayList();

			rows = new ArrayList();

			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
		}

		public ArrayList Rows
		{
			get
			{
				return this.rows;
			}
		}

		/// <summary>
		/// Clears to white and redraws every button according to its Selected flag, which is why
		/// OnPaintBackground can skip erasing.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			this.gxOff = e.Graphics;

			gxOff.Clear (Color.White);
		
			foreach (ButtonRow row in rows)
			{				
				foreach (KeyButton button in row.Buttons)
				{
					if (!button.Selected)
					{
						if (button.Image == null)
							DrawButton(button.Text, this.gxOff, button.Bounds, this.ForeColor, this.BackColor);
						else
							DrawButton(button.Text, this.gxOff, button.Bounds, this.ForeColor, button.Image);
					}
					else
					{
						// Set button image
						if (button.ImageDown == null)
							DrawButton(button.Text, this.gxOff, button.Bounds, Color.White, Color.Black);
						else
							DrawButton(button.Text, this.gxOff, button.Bounds, this.ForeColor, button.ImageDown);
					}
				}
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// Do nothing to avoid flickers
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			activeButton = this.HitTest(e.X, e.Y);
			if (activeButton != null)
			{
				// Set button status to selected
				activeButton.Selected = true;

				// Set button image
				using (Graphics gx = this.CreateGraphics())
				{
					if (activeButton.ImageDown == null)
						DrawButton(activeButton.Text, gx, activeButton.Bounds, Color.White, Color.Black);
					else
						DrawButton(activeButton.Text, gx, activeButton.Bounds, this.ForeColor, activeButton.ImageDown);
				}
			}
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (activeButton != null)
			{
				OnButtonClick(this, 
					new ButtonClickEventArgs(activeButton));
			}
		}

		protected override void OnClick(EventArgs e)
		{
			if (activeButton != null)
			{
				OnButtonClick(this,
					new ButtonClickEventArgs (activeButton));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp (e);

			if (activeButton != null)
			{
				activeButton.Selected = false;

				// Draw the end button
				using (Graphics gx = this.CreateGraphics())
				{
					if (activeButton.Image == null)
						DrawButton(activeButton.Text, gx, activeButton.Bounds, this.ForeColor, this.BackColor);
					else
						DrawButton(activeButton.Text, gx, activeButton.Bounds, this.ForeColor, activeButton.Image);
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			// A zero width or height is skipped because a Bitmap needs positive dimensions. The
			// old bitmap and graphics are disposed before being replaced at the new size.
			if (this.Width > 0 && this.Height > 0)
			{
				if (this.gxOff != null)
					this.gxOff.Dispose();
				if (this.bmpOff != null)
					this.bmpOff.Dispose();
				this.bmpOff = new Bitmap (this.Width, this.Height);
				this.gxOff = Graphics.FromImage(this.bmpOff);
			}

			base.OnResize (e);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged (e);
			if (this.Parent != null)
			{
				foreach(ButtonRow row in this.rows)
					row.InitButtons();
			}
		}

		/// <summary>
		/// Declared with new, so it runs only when called through a SIPControl reference. A call
		/// through a Control reference skips the row re-layout.
		/// </summary>
		public new void Refresh()
		{
			foreach(ButtonRow row in this.rows)
				row.InitButtons();

			base.Refresh ();
		}

		protected virtual void OnButtonClick(Object sender,
			ButtonClickEventArgs e)
		{
			if (this.ButtonClick != null)
				this.ButtonClick(sender, e); // issue event.
		}

		/// <summary>
		/// Rows and buttons are searched in list order and the first button whose bounds contain
		/// the point wins, so overlapping buttons resolve to the earlier one.
		/// </summary>
		private KeyButton HitTest(int X, int Y)
		{
			KeyButton buttonfound = null;

			foreach (ButtonRow row in rows)
			{				
				foreach (KeyButton button in row.Buttons)
				{
					if (button.Bounds.Contains(X, Y))
					{
						buttonfound = button;
						break;
					}

				}

				if (buttonfound != null)
					break;
			}

			return buttonfound;
		}

		private void DrawButton(string text, Graphics gx, Rectangle rc, Color foreColor, Image image)
		{
			Brush FGBrush = new SolidBrush(foreColor); 
			gx.DrawImage(image, rc.Left, rc.Top);
			SizeF sizef = gx.MeasureString(text, this.Font);
			// The gap is truncated to int before halving. A 20-pixel button with text 7.5 pixels
			// wide gives (int)12.5 = 12, then 12 / 2 = 6 pixels from the left edge.
			int X = rc.Left + (int)(rc.Width - sizef.Width)/2;
			int Y = rc.Top + (int)(rc.Height - sizef.Height)/2;

			gx.DrawString (text, this.Font, FGBrush, X, Y);

			FGBrush.Dispose();
		}

		/// <summary>
		/// The rectangle is filled first, the text is drawn over it, and the black outline comes
		/// last so the text never covers the border.
		/// </summary>
		private void DrawButton(string text, Graphics gx, Rectangle rc, Color foreColor, Color backColor)
		{
			Brush BGBrush = new SolidBrush (backColor);
			Brush FGBrush = new SolidBrush(foreColor); 

			gx.FillRectangle (BGBrush, rc);
			SizeF sizef = gx.MeasureString(text, this.Font);
			int X = rc.Left + (int)(rc.Width - sizef.Width)/2;
			int Y = rc.Top + (int)(rc.Height - sizef.Height)/2;

			gx.DrawString (text, this.Font, FGBrush, X, Y);
			gx.DrawRectangle(this.blackPen, rc);

			BGBrush.Dispose();
			FGBrush.Dispose();
		}

	}

	/// <summary>
	/// Holds a row's labels and the KeyButton objects built from them. Width, height and space
	/// default to 20, 20 and 1 pixels.
	/// </summary>
	public class ButtonRow
	{
		int left;
		int top;
		string [] data;
		ArrayList buttons;
		int buttonWidth;
		int buttonHeight;
		int space;

		public ButtonRow(string[] data, int left, int top)
		{
			this.buttons = new ArrayList();

			this.data = data;
			this.left = left;
			this.top = top;
			this.buttonWidth = 20;
			this.buttonHeight = 20;
			this.space = 1;

			this.InitButtons();
		}

		/// <summary>
		/// The array is copied one element larger, and the buttons list is cleared so that
		/// InitButtons rebuilds every button with fresh indexes and default sizes.
		/// </summary>
		public void Add(string text)
		{
			string [] newData = new string[this.data.Length + 1];
			Array.Copy(this.data, 0, newData, 0, this.data.Length);

			newData[this.data.Length] = text;

			this.data = newData;

			this.buttons.Clear();
			this.InitButtons();
		}

		/// <summary>
		/// An empty buttons list means build: one button per label at the row's fixed size, with x
		/// advancing by width plus space, so left 0, width 20 and space 1 put buttons at x = 0, 21
		/// and 42. Otherwise the existing buttons are only moved and keep their own Width and
		/// Height, which may come from an image.
		/// </summary>
		internal void InitButtons()
		{
			int left = this.left;
			int top = this.top;
	
			if (this.data != null)
			{
				if (this.buttons.Count == 0)
				{
					for (int i=0; i<this.data.Length; i++)
					{				
						Rectangle rc = new Rectangle(left, top, this.buttonWidth, this.buttonHeight);
						KeyButton button = new KeyButton(this.data[i], rc, i);

						left += this.buttonWidth + space;
						this.buttons.Add(button);
					}
				}
				else
				{
					foreach(KeyButton button in this.buttons)
					{
						button.Bounds = new Rectangle(left, top, button.Width, button.Height);

						left=left + button.Width + space;
					}
				}
			}
		}

		/// <summary>
		/// Changing Space, ButtonWidth or ButtonHeight clears and rebuilds all buttons, so any
		/// images set on the old buttons are lost.
		/// </summary>
		public int Space
		{
			get {return this.space;}
			set
			{
				if (this.space != value)
				{
					this.space = value;
					this.buttons.Clear();
					this.InitButtons();
				}
			}
		}

		public int ButtonWidth
		{
			get {return this.buttonWidth;}
			set
			{
				if (this.buttonWidth != value)
				{
					this.buttonWidth = value;
					this.buttons.Clear();
					this.InitButtons();
				}
			}
		}
		public int ButtonHeight
		{
			get {return this.buttonHeight;}
			set
			{
				if (this.buttonHeight != value)
				{
					this.buttonHeight = value; 
					this.buttons.Clear();
					this.InitButtons();			
				}
			}
		}

		public ArrayList Buttons
		{
			get {return buttons;}
		}

		/// <summary>
		/// Setting Data does not touch the existing buttons; they are rebuilt from it only when the
		/// buttons list is empty.
		/// </summary>
		public string [] Data
		{
			get {return this.data;}
			set
			{
				this.data = value;
			}
		}

		/// <summary>
		/// Left and Top are read only by InitButtons, so new values show after the next Refresh or
		/// parent change.
		/// </summary>
		public int Left
		{
			get {return this.left;}
			set {this.left = value;}
		}

		public int Top
		{
			get {return this.top;}
			set
			{
				this.top = value;				
			}
		}
	}

	/// <summary>
	/// Stores position and size as separate fields, and Bounds is rebuilt from them on each read.
	/// </summary>
	public class KeyButton
	{
		Rectangle bounds;
		bool selected;
		string text;
		int left;
		int top;
		int width;
		int height;
		int index;

		Image image=null;
		Image imageDown=null;

		public KeyButton(string text, Rectangle rc, int index)
		{
			selected = false;
			this.Bounds = rc;
		
			this.text = text;

			this.index = index;
		}

		public int Index
		{
			get {return this.index;}
		}

		/// <summary>
		/// A non-null image resizes the button to the image's size but keeps its position. Setting
		/// null leaves the size unchanged.
		/// </summary>
		public Image Image
		{
			get {return this.image;}
			set
			{
				this.image = value;
				if (this.image != null)
				{
					this.width = this.image.Width;
					this.height = this.image.Height;
				}
			}
		}

		public Image ImageDown
		{
			get {return this.imageDown;}
			set {this.imageDown = value;}
		}

		public int Top
		{
			get {return this.top;}
			set {this.top = value;}
		}
		public int Left
		{
			get {return this.left;}
            set {this.left = value;}
		}

		public int Width
		{
			get {return this.width;}
			set {this.width = value;}
		}
		public int Height
		{
			get {return this.height;}
			set {this.height = value;}
		}

		public Rectangle Bounds
		{
			get
			{
				return new Rectangle (this.left, this.top, this.width, this.height);
			}
			
			// Rectangle.Empty is ignored, leaving the previous position and size in place.
			set
			{
				this.bounds = value;

				if (this.bounds != Rectangle.Empty)
				{
					this.left = this.bounds.Left;
					this.top = this.bounds.Top;
					this.width = this.bounds.Width;
					this.height = this.bounds.Height;
				}
			}
		}

		public string Text
		{
			get {return text;}
			set {this.text = value;}
		}

		public bool Selected
		{
			get {return selected;}
			set {this.selected = value;}
		}
	}
}
