/*
 * Attaches one shared context menu to any number of controls. When the menu pops up on one of
 * them, it shows a frmKeyPad dialog titled with that control's registered text and prefilled with
 * the control's current text. On OK the edited text is written back to the control and passed to
 * its callback, if one was given. Focus returns to the control whether the dialog ended with OK or
 * not.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace ScanLink
{
	class Keypop
	{
		private ContextMenu contextMenu;

		public Keypop()
		{
			contextMenu = new ContextMenu();
			contextMenu.Popup += new EventHandler(contextMenu_Popup);
		}

		public struct KeyPopup
		{
			public Control ctrl;
			public string text;
            public CallbackDelegate _callback;
    
            public KeyPopup(Control ctrl, string text, CallbackDelegate callback)
            {
                this.ctrl = ctrl;
                this.text = text;
                _callback = callback;
            }

            public CallbackDelegate CallBack
            {
                  get { return _callback; }
            }
        }
	
		private ArrayList ctrls = new ArrayList();

        public delegate void CallbackDelegate(string text);
    
        // overload: this will let you add the delegate
        public void Add(Control ctrl, string text, CallbackDelegate callback)
        {
            // All registered controls share this one menu, so the popup handler uses SourceControl
            // to tell them apart.
            ctrl.ContextMenu = contextMenu;

            ctrls.Add(new KeyPopup(ctrl, text, callback));
        }
    
        // this will not require the delegate
        public void Add(Control ctrl, string text)
        {
            Add(ctrl, text, null);
        }

		private void contextMenu_Popup(object sender, EventArgs e)
		{
			frmKeyPad keypad = new frmKeyPad();
			Control control=null;
            CallbackDelegate callback=null;

			foreach(KeyPopup kp in ctrls)
			{
				// The match is by reference and stops at the first entry, so a control added twice
				// uses its earliest text and callback.
				if(Object.ReferenceEquals(contextMenu.SourceControl, kp.ctrl))
				{
					keypad.Text=kp.text;
					control=kp.ctrl;
                    callback = kp.CallBack;
                    keypad.txtEntry.Text = kp.ctrl.Text;
					break;
				}
			}
					
			if(keypad.ShowDialog() == DialogResult.OK)
			{
		        control.Text = keypad.txtEntry.Text;

                if (callback != null)
                    callback(keypad.txtEntry.Text);
			}
			keypad.Dispose();

            control.Focus();
        }

	}
}
