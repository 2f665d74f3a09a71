using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using ScanLink.WebReference;
using Xunit;

namespace ScanLink.Tests
{
	/// <summary>
	/// Global set up as frmMain_Load sets it, against the scanning service replacement on a free
	/// loopback port; the barcode reader's standard input is fed by <see cref="Ui.Scan"/>.
	/// </summary>
	public class ProgramFixture : IDisposable
	{
		public ProgramFixture()
		{
			Console.SetIn(new ScanInput());
			Directory.CreateDirectory(@"\Program Files\ScanLink");
			Global.webAuthentication = new AuthenticationToken();
			Global.webAuthentication.locationId = MyAppSettings.Default.Location;
			Global.webAuthentication.hhSerialNumber = MyAppSettings.Default.ScannerID;
			Global.webAuthentication.password = MyAppSettings.Default.Password;
			Global.webService = new IntlScanning();
			Ui.NewServer();
			Global.SendUld = new sendUld();
		}

		public void Dispose()
		{
			Global.SendUld.ShutDown();
			Ui.Server.Stop();
		}
	}

	[CollectionDefinition("Program")]
	public class ProgramCollection : ICollectionFixture<ProgramFixture> { }

	class ScanInput : TextReader
	{
		public static readonly BlockingCollection<string> Lines = new BlockingCollection<string>();

		public override string ReadLine()
		{
			return Lines.Take();
		}
	}

	static class Ui
	{
		public static ScanServer.Server Server;

		/// <summary>A fresh replacement (movements 1-3 at location 0) that Global.webService calls.</summary>
		public static void NewServer()
		{
			if (Server != null)
				Server.Stop();
			Server = new ScanServer.Server(FreePort(), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "movements.txt"));
			Server.Start();
			Global.webService.Url = Server.Url;
		}

		public static int FreePort()
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			return port;
		}

		/// <summary>Runs the action with Global.webService pointed at a closed loopback port.</summary>
		public static void ServiceDown(Action action)
		{
			ServiceAt("http://127.0.0.1:" + FreePort() + "/scanning/scanner", action);
		}

		/// <summary>Runs the action with Global.webService pointed at the URL.</summary>
		static void ServiceAt(string serviceUrl, Action action)
		{
			string url = Global.webService.Url;
			Global.webService.Url = serviceUrl;
			try
			{
				action();
			}
			finally
			{
				Global.webService.Url = url;
			}
		}

		/// <summary>
		/// Runs the action with Global.webService pointed at a loopback service that answers each
		/// call with success, but the call named `refused` with success false and msgText "refused".
		/// </summary>
		public static void Refusing(string refused, Action action)
		{
			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + FreePort() + "/scanning/");
			listener.Start();
			new Thread(() => {
				try
				{
					while (true)
					{
						HttpListenerContext context = listener.GetContext();
						XmlDocument request = new XmlDocument();
						request.Load(context.Request.InputStream);
						string op = request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].FirstChild.LocalName;
						byte[] body = Encoding.UTF8.GetBytes("<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>" +
							"<" + op + "Response xmlns=\"http://services.scanning.example/\"><return><msgText xmlns=\"http://services.scanning.example\">refused</msgText>" +
							"<success xmlns=\"http://services.scanning.example\">" + (op == refused ? "false" : "true") + "</success></return></" + op + "Response></soap:Body></soap:Envelope>");
						context.Response.ContentType = "text/xml; charset=utf-8";
						context.Response.OutputStream.Write(body, 0, body.Length);
						context.Response.Close();
					}
				}
				catch (Exception) { }	// closed
			}) { IsBackground = true }.Start();
			try
			{
				ServiceAt(listener.Prefixes.Single() + "scanner", action);
			}
			finally
			{
				listener.Close();
			}
		}

		/// <summary>Creates a form on this thread as the program does and shows it.</summary>
		public static T Open<T>(Action<T> set = null) where T : Form, new()
		{
			if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			T form = new T();
			set?.Invoke(form);
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
		}

		/// <summary>Runs a handler as the user's click would.</summary>
		public static void Click(object owner, string handler)
		{
			owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
				.Invoke(owner, new object[] { null, EventArgs.Empty });
		}

		/// <summary>One trigger pull of the barcode reader.</summary>
		public static void Scan(string barcode)
		{
			ScanInput.Lines.Add(barcode);
		}

		/// <summary>Pumps this thread's messages until the condition holds (or fails after 10 s).</summary>
		public static void WaitFor(Func<bool> condition)
		{
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		/// <summary>
		/// Runs the action and answers each modal dialog that it opens: a message box with
		/// `answer`, any other form through `other` (which returns the result to close it with, or
		/// None to leave it open). Returns the message boxes' texts. Fails when the program has not
		/// disposed a form that it showed modally once the action returns, or when an exception
		/// reached the message loop.
		/// </summary>
		public static List<string> Answering(Action action, DialogResult answer = DialogResult.OK, Func<Form, DialogResult> other = null)
		{
			List<string> texts = new List<string>();
			HashSet<Form> seen = new HashSet<Form>();
			List<Form> boxes = new List<Form>();
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && seen.Add(f)).ToList())
				{
					FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					if (text != null)
					{
						texts.Add((string)text.GetValue(form));
						boxes.Add(form);
						form.DialogResult = answer;
					}
					else if (other != null)
					{
						DialogResult result = other(form);
						if (result != DialogResult.None)
							form.DialogResult = result;
					}
				}
			};
			timer.Start();
			List<Exception> thrown = new List<Exception>();
			ThreadExceptionEventHandler caught = (sender, e) => thrown.Add(e.Exception);
			Application.ThreadException += caught;
			try
			{
				action();
			}
			finally
			{
				Application.ThreadException -= caught;
				timer.Dispose();
				// Message boxes are Mono's own forms, so they are disposed here.
				foreach (Form box in boxes)
					box.Dispose();
			}
			// A form left to the finalizer can end the process under Mono; it is disposed here so
			// that only this test fails.
			List<Form> left = seen.Except(boxes).Where(f => !f.IsDisposed).ToList();
			left.ForEach(f => f.Dispose());
			Assert.Empty(left.Select(f => f.GetType().Name));
			Assert.Empty(thrown);
			return texts;
		}

		/// <summary>The scan screen of a ULD, opened once nothing is left to send.</summary>
		public static frmScanULD ScanScreen(UldSummary uld)
		{
			WaitAllSent();
			return Open<frmScanULD>(f => f.uld = uld);
		}

		/// <summary>Waits until data.txt is empty and the background sender has found it so.</summary>
		public static void WaitAllSent()
		{
			WaitFor(() => {
				using (NorleRio.FileUtil data = NorleRio.FileUtil.NewFileUtil("data.txt"))
					if (data.NextString(out string line, out int offset))
						return false;
				return Global.SendUld.AllSent;
			});
		}

		public static MovementSummary Movement(long id)
		{
			return Global.webService.getMovements(Global.webAuthentication, 0, DateTime.Today, true).movements.Single(m => m.movementId == id);
		}

		/// <summary>Opens a ULD on the replacement and returns it as the Active ULDs list holds it.</summary>
		public static UldSummary OpenUld(string uldNumber, string seal = "SC1234567895", long movementId = 1)
		{
			Assert.True(Global.webService.openUld(Global.webAuthentication, seal, uldNumber, movementId).success);
			return OpenUlds().Single(u => u.uldNumber == uldNumber);
		}

		public static UldSummary[] OpenUlds()
		{
			return Global.webService.getOpenUlds(Global.webAuthentication, 0, DateTime.Today, true).ulds;
		}

		public static ReplyWithCounts Counts(UldSummary uld)
		{
			return Global.webService.getCountsForUld(Global.webAuthentication, uld.uldId);
		}
	}
}
