/*
 * Runs a background thread that drains queued additions from data.txt to addToUld. Each poll
 * gathers the leading run of lines sharing one unit id, sends them as one batch, deletes the lines
 * whose replies succeeded and posts a status text to the UI thread. sendUld starts the thread on
 * construction; ShutDown sets the stop flag and waits for the loop to end.
 */
using System;
using System.Collections;
using System.Threading;
using System.Windows.Forms;

namespace ScanLink {
	public class Worker {
		public StatusBar _statusBar = null;
        private EventHandler _eventHandler = null;
		public Control _parent = null;

		/// <summary>
		/// Volatile so this thread sees the write from RequestStop.
		/// </summary>
		private volatile bool _shouldStop;
		private string statusMessage = "";
		private bool _allSent = false;
		private int timerCnt = 0;

		public void DoWork() {
			_eventHandler = new EventHandler(UpdateStatus);
			while (!_shouldStop) {
				Thread.Sleep(50);
				// Compares the value before the increment, so a poll runs on every eleventh 50 ms
				// sleep, roughly every 0.55 s plus send time.
				if (timerCnt++ >= 10) {
					int uldId = -1;
					ArrayList toSend = new ArrayList();
					NorleRio.FileUtil fu = NorleRio.FileUtil.NewFileUtil("data.txt");
					string dataLine;
					int offset;
					fu.Seek(0, System.IO.SeekOrigin.Begin);
					// Lines are item, tab, unit id; the first line fixes the batch id and the
					// first differing id ends it, so ids 4, 4, 7 send two items now and the 7 on a
					// later poll.
					while (fu.NextString(out dataLine, out offset)) {
						string[] dataParts = dataLine.Split('\t');
						if (uldId == -1)
							uldId = Convert.ToInt32(dataParts[1]);
						if (uldId != Convert.ToInt32(dataParts[1]))
							break;
						UldData item = new UldData();
						item.Item = dataParts[0];
						item.offset = offset;
						toSend.Add(item);
					}
					fu.Close();
					// AllSent becomes true only when a poll finds no lines; SendBatch clears it
					// again.
					if (toSend.Count > 0)
						SendBatch(toSend, uldId);
					else
						_allSent = true;
					timerCnt = 0;
				}
			}
		}

		public bool AllSent {
			get { return _allSent; }
		}

		void UpdateStatus(object sender, EventArgs args) {
			if (_statusBar != null)
				_statusBar.Text = statusMessage;
		}

		public void RequestStop() {
			_shouldStop = true;
		}

		void SendBatch(ArrayList list, int uldId) {
			_allSent = false;
			bool bFail = false;

			// extract the data from the ArrayList to present to the web service
			int i = 0;
			string[] items = new string[list.Count];
			foreach (UldData d in list)
				items[i++] = d.Item;
			WebReference.Reply[] replies = null;

			// send the data across
			try {
				replies = Global.webService.addToUld(Global.webAuthentication, uldId, items);
			}
			catch {}
			if (replies != null) {
				// mark the items read as we step through our replies list
				int d = 0;
				NorleRio.FileUtil fu = NorleRio.FileUtil.NewFileUtil("data.txt");
				// Marks lines as sent by their order in replies, one per batch entry. A line whose
				// reply is not a success stays queued for the next poll, and the status says so.
				foreach (WebReference.Reply r in replies) {
					if (r.success)
						fu.Delete(((UldData)list[d]).offset);
					else
						bFail = true;
					d++;
				}
				fu.Truncate();
				fu.Close();
			}
			else
				bFail = true;
			if (!bFail)
				statusMessage = "Success";
			else
				statusMessage = "Error sending";
			// Runs UpdateStatus on the thread that owns the parent, as the status bar cannot be
			// set from this worker thread.
			if (_parent != null)
				_parent.Invoke(_eventHandler);
		}
	}

	class UldData {
		public string Item;
		public int offset;
	}

	internal class sendUld {
		private Worker workerObject;
		private Thread workerThread;

		public sendUld() {
			workerObject = new Worker();
			workerThread = new Thread(workerObject.DoWork);
			workerThread.Start();
		}

		public void ShutDown() {
			workerObject.RequestStop();
			workerThread.Join();
		}

		public void SetStatus(Control parent, StatusBar statusBar) {
			workerObject._parent = parent;
			workerObject._statusBar = statusBar;
		}

		public bool AllSent {
			get { return workerObject.AllSent; }
		}
	}
}
