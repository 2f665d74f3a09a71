using System.Windows.Forms;
using System;
using Symbol.Barcode;

namespace NorleRio {
	// Handles opening, initializing and closing the barcode scanner
	class BarCode {
		public Symbol.Barcode.Reader MyReader = null;
		ReaderData MyReaderData = null;
		EventHandler MyEventHandler = null;

		public void InitReader(EventHandler evh) {
			MyReader = new Reader();
			MyReaderData = new ReaderData(Symbol.Barcode.ReaderDataTypes.TEXT, Symbol.Barcode.ReaderDataLengths.MAXIMUM);
			// A handler is stored once so that the same delegate instance can be removed from
			// ReadNotify in StopRead.
			MyEventHandler = new EventHandler(evh.Invoke);

			MyReader.Actions.Enable();

			// Turns off the beep and plays a wave file as success feedback.
			MyReader.Parameters.Feedback.Success.BeepTime = 0;
			MyReader.Parameters.Feedback.Success.WaveFile = @"\windows\alarm3.wav";

			StartRead(evh);
		}

		public void StopRead() {
			if (MyReader != null) {
				MyReader.ReadNotify -= MyEventHandler;
				MyReader.Actions.Flush();
			}
		}

		public void StartRead(EventHandler evh) {
			if (MyReader != null && MyReaderData != null) {
				// Stops a second read from being queued while one is pending, so the handler is
				// attached only once per read.
				if (!MyReaderData.IsPending) {
					MyReader.ReadNotify += MyEventHandler;
					MyReader.Actions.Read(MyReaderData);
				}
			}
		}

		/// <summary>
		/// Disables actions before disposing. After this, StartRead and StopRead do nothing because
		/// MyReader is null.
		/// </summary>
		public void ShutDown() {
			if (MyReader != null) {
				MyReader.Actions.Disable();
				MyReader.Dispose();
				MyReader = null;
			}
			if (MyReaderData != null) {
				MyReaderData.Dispose();
				MyReaderData = null;
			}
		}
	}

	// Default keys for our stored setting keypairs
	public class SettingKeys {
		public const string Name = "Name";
		public const string Location = "Location";
		public const string ScannerID = "ScannerID";
		public const string URL = "URL";
		public const string Password = "Password";
	}

	// Has the default key/value pairs for our tool configuration memory file
	public class SettingDefaults {
		/// <summary>
		/// Rows are key and default value pairs, indexed as [row, 0] for the key and [row, 1] for
		/// the value.
		/// </summary>
		static public string[,] Values;
		
		static SettingDefaults() {
			Values = new string[,] { 
				{ SettingKeys.Name, "Pelvoro Ottawa" }, { SettingKeys.Location, "GIOTT" }, { SettingKeys.ScannerID, "GILO1" }, 
				{ SettingKeys.URL, "http://192.168.2.154:8888/wstest/wsTest" }, { SettingKeys.Password, "<password>" }
			};
		}
	}

	// Delegate to get a button push to make it to the full screen panel user control
	public delegate void ButtonClickEventHandler(object sender, ButtonClickEventArgs e);
}
