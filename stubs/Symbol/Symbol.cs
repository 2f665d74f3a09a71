// Stand-in for the handheld's barcode reader SDK (namespaces Symbol and Symbol.Barcode): only the
// members that ScanLink calls. Each line typed on the program's standard input is one trigger
// pull; it completes the read that a Reader has pending.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Symbol
{
	public enum Results { SUCCESS, FAILURE }
}

namespace Symbol.Barcode
{
	public enum ReaderDataTypes { TEXT }

	public enum ReaderDataLengths { MAXIMUM }

	public class ReaderData : IDisposable
	{
		public ReaderData(ReaderDataTypes type, ReaderDataLengths length)
		{
			Result = Results.FAILURE;
		}

		public bool IsPending { get; internal set; }
		public Results Result { get; internal set; }
		public string Text { get; internal set; }

		public void Dispose()
		{
			IsPending = false;
		}
	}

	public class SuccessFeedback
	{
		public int BeepTime { get; set; }
		public string WaveFile { get; set; }
	}

	public class ReaderFeedback
	{
		public SuccessFeedback Success { get; } = new SuccessFeedback();
	}

	public class ReaderParameters
	{
		public ReaderFeedback Feedback { get; } = new ReaderFeedback();
	}

	public class ReaderActions
	{
		readonly Reader reader;

		internal ReaderActions(Reader reader)
		{
			this.reader = reader;
		}

		public void Enable()
		{
			reader.enabled = true;
		}

		public void Disable()
		{
			reader.enabled = false;
			Flush();
		}

		/// <summary>Cancels the pending read.</summary>
		public void Flush()
		{
			lock (Reader.sync)
			{
				if (reader.pending != null)
				{
					reader.pending.IsPending = false;
					reader.pending.Result = Results.FAILURE;
					reader.pending = null;
				}
			}
		}

		/// <summary>Arms one read: the next line on standard input completes it.</summary>
		public void Read(ReaderData data)
		{
			lock (Reader.sync)
			{
				data.IsPending = true;
				reader.pending = data;
				Reader.armed.Remove(reader);
				Reader.armed.Add(reader);
			}
		}
	}

	public class Reader : IDisposable
	{
		internal static readonly object sync = new object();
		// Readers in the order their reads were armed; the last one with a read pending gets a scan.
		internal static readonly List<Reader> armed = new List<Reader>();
		static Thread inputThread;

		readonly SynchronizationContext context;
		readonly Queue<ReaderData> completed = new Queue<ReaderData>();
		internal ReaderData pending;
		internal bool enabled;
		bool disposed;

		public event EventHandler ReadNotify;

		public Reader()
		{
			context = SynchronizationContext.Current;
			Actions = new ReaderActions(this);
			Parameters = new ReaderParameters();
			lock (sync)
			{
				if (inputThread == null)
				{
					inputThread = new Thread(ReadInput) { IsBackground = true, Name = "Barcode input" };
					inputThread.Start();
				}
			}
		}

		public ReaderActions Actions { get; }
		public ReaderParameters Parameters { get; }

		public ReaderData GetNextReaderData()
		{
			lock (sync)
				return completed.Count > 0 ? completed.Dequeue() : null;
		}

		public void Dispose()
		{
			Actions.Flush();
			lock (sync)
			{
				disposed = true;
				armed.Remove(this);
			}
		}

		static void ReadInput()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null)
			{
				line = line.Trim();
				if (line.Length == 0)
					continue;
				Reader target = null;
				lock (sync)
				{
					for (int i = armed.Count - 1; i >= 0 && target == null; i--)
						if (armed[i].enabled && armed[i].pending != null)
							target = armed[i];
					if (target == null)
						continue;	// no read pending: the scan is dropped
					ReaderData data = target.pending;
					target.pending = null;
					data.Text = line;
					data.Result = Results.SUCCESS;
					data.IsPending = false;
					target.completed.Enqueue(data);
				}
				if (target.context != null)
					target.context.Post(state => target.Notify(), null);
				else
					target.Notify();
			}
		}

		void Notify()
		{
			if (disposed || !enabled)
				return;
			EventHandler handler = ReadNotify;
			if (handler != null)
				handler(this, EventArgs.Empty);
		}
	}
}
