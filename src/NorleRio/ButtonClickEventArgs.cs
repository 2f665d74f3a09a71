/*
 * Carries the KeyButton that was clicked, set once in the constructor and exposed read-only
 * through Button.
 */
using System;

namespace NorleRio
{
	/// <summary>
	/// Summary description for ButtonClickEventArgs.
	/// </summary>
	public class ButtonClickEventArgs : EventArgs
	{
		private KeyButton button;

		public ButtonClickEventArgs( KeyButton button )
		{
			this.button = button;
		}

		public KeyButton Button
		{

			get
			{
				return button;
			}
		}
	}
}
