// Replacement for the scanning web service that ScanLink's IntlScanning client calls: SOAP 1.1
// document/literal over HTTP on 127.0.0.1, with movements from movements.txt and ULDs in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace ScanServer
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? int.Parse(args[0]) : 8888;
			Server server = new Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "movements.txt"));
			server.Start();
			Console.WriteLine("Scanning service replacement on " + server.Url);
			Thread.Sleep(Timeout.Infinite);
		}
	}

	class Movement
	{
		public long Id, Location;
		public string Number;
		public int CloseHour, CloseMinute;
		public DateTime Date;
		public bool Closed;
	}

	class Uld
	{
		public long Id;
		public string Number, Seal;
		public Movement Movement;
		public bool Closed;
		public readonly List<string> Packages = new List<string>();
		public readonly List<string> Children = new List<string>();
	}

	public class Server
	{
		const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		const string Xsi = "http://www.w3.org/2001/XMLSchema-instance";
		const string Wrapper = "http://services.scanning.example/";
		const string Types = "http://services.scanning.example";

		readonly HttpListener listener = new HttpListener();
		readonly List<Movement> movements = new List<Movement>();
		readonly List<Uld> ulds = new List<Uld>();
		long nextUldId = 1;

		public string Url { get; }

		public Server(int port, string dataFile)
		{
			Url = "http://127.0.0.1:" + port + "/scanning/scanner";
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/scanning/");
			foreach (string line in File.ReadAllLines(dataFile))
			{
				string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				if (f.Length < 5 || f[0].StartsWith("#"))
					continue;
				movements.Add(new Movement {
					Id = long.Parse(f[0]), Number = f[1], Location = long.Parse(f[2]),
					CloseHour = int.Parse(f[3]), CloseMinute = int.Parse(f[4]), Date = DateTime.Today });
			}
		}

		public void Start()
		{
			listener.Start();
			new Thread(Serve) { IsBackground = true, Name = "ScanServer" }.Start();
		}

		public void Stop()
		{
			listener.Close();
		}

		void Serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;	// stopped
				}
				try
				{
					Handle(context);
				}
				catch (Exception x)
				{
					Console.WriteLine("request failed: " + x.Message);
					context.Response.StatusCode = 500;
					context.Response.Close();
				}
			}
		}

		void Handle(HttpListenerContext context)
		{
			XmlDocument request = new XmlDocument();
			request.Load(context.Request.InputStream);
			XmlElement call = request.GetElementsByTagName("Body", Soap).Cast<XmlElement>().First()
				.ChildNodes.OfType<XmlElement>().First();

			StringBuilder xml = new StringBuilder();
			XmlWriter w = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true });
			w.WriteStartElement("soap", "Envelope", Soap);
			w.WriteAttributeString("xmlns", "xsi", null, Xsi);
			w.WriteStartElement("Body", Soap);
			string log;
			lock (ulds)
				log = Dispatch(call, w);
			w.WriteEndElement();
			w.WriteEndElement();
			w.Flush();
			Console.WriteLine(log);

			byte[] body = Encoding.UTF8.GetBytes(xml.ToString());
			context.Response.ContentType = "text/xml; charset=utf-8";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		static string Arg(XmlElement call, string name)
		{
			XmlElement e = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == name);
			return e == null ? "" : e.InnerText.Trim();
		}

		static List<string> Items(XmlElement call)
		{
			XmlElement e = call.ChildNodes.OfType<XmlElement>().FirstOrDefault(c => c.LocalName == "items");
			return e == null ? new List<string>() : e.ChildNodes.OfType<XmlElement>().Select(i => i.InnerText.Trim()).ToList();
		}

		static DateTime Day(string date)
		{
			// The date of an xs:dateTime as the client sent it, whatever its time zone.
			return DateTime.ParseExact(date.Substring(0, 10), "yyyy-MM-dd", null);
		}

		/// <summary>Carries out one call, writes its response element and returns the log line.</summary>
		string Dispatch(XmlElement call, XmlWriter w)
		{
			string op = call.LocalName;
			string args;
			string result;
			switch (op)
			{
				case "getMovements":
				{
					long location = long.Parse(Arg(call, "locationId"));
					DateTime day = Day(Arg(call, "date"));
					args = location + ", " + day.ToString("yyyy-MM-dd");
					List<Movement> found = movements.Where(m => m.Location == location && m.Date == day && !m.Closed).ToList();
					Begin(w, op);
					w.WriteStartElement("movements", Types);
					foreach (Movement m in found)
						WriteMovement(w, "MovementSummary", m);
					w.WriteEndElement();
					result = Message(w, true, found.Count + " movements");
					End(w);
					break;
				}
				case "getOpenUlds":
				{
					long location = long.Parse(Arg(call, "locationId"));
					DateTime day = Day(Arg(call, "date"));
					args = location + ", " + day.ToString("yyyy-MM-dd");
					List<Uld> found = ulds.Where(u => !u.Closed && !u.Movement.Closed
						&& u.Movement.Location == location && u.Movement.Date == day).ToList();
					Begin(w, op);
					result = Message(w, true, found.Count + " open ULDs");
					w.WriteStartElement("ulds", Types);
					foreach (Uld u in found)
					{
						w.WriteStartElement("UldSummary", Types);
						WriteMovement(w, "movement", u.Movement);
						w.WriteElementString("sealNumber", Types, u.Seal);
						w.WriteElementString("uldId", Types, u.Id.ToString());
						w.WriteElementString("uldNumber", Types, u.Number);
						w.WriteEndElement();
					}
					w.WriteEndElement();
					End(w);
					break;
				}
				case "openUld":
				{
					string seal = Arg(call, "sealNumber"), number = Arg(call, "uldNumber");
					long movementId = long.Parse(Arg(call, "movementId"));
					args = seal + ", " + number + ", " + movementId;
					Movement m = movements.FirstOrDefault(x => x.Id == movementId);
					string refusal = m == null ? "Movement " + movementId + " is unknown"
						: m.Closed ? "Movement " + m.Number + " is closed"
						: OpenUld(number) != null ? "ULD " + number + " is already open"
						: null;
					if (refusal == null)
						ulds.Add(new Uld { Id = nextUldId++, Number = number, Seal = seal, Movement = m });
					Begin(w, op);
					result = Message(w, refusal == null, refusal ?? "ULD " + number + " opened on " + m.Number);
					End(w);
					break;
				}
				case "addToUld":
				case "remFromUld":
				{
					long uldId = long.Parse(Arg(call, "uldId"));
					List<string> items = Items(call);
					args = uldId + ", [" + string.Join(" ", items) + "]";
					Uld u = ulds.FirstOrDefault(x => x.Id == uldId);
					Begin(w, op);
					List<string> results = new List<string>();
					foreach (string item in items)
					{
						string refusal = u == null ? "ULD " + uldId + " is unknown"
							: u.Closed ? "ULD " + u.Number + " is closed" : null;
						if (refusal == null && op == "addToUld")
						{
							if (OpenUld(item) != null && item != u.Number)
								u.Children.Add(item);
							else
								u.Packages.Add(item);
						}
						else if (refusal == null && !u.Packages.Remove(item) && !u.Children.Remove(item))
							refusal = item + " is not on ULD " + u.Number;
						w.WriteStartElement("Reply", Types);
						results.Add(Message(w, refusal == null, refusal ?? item + (op == "addToUld" ? " added" : " removed")));
						w.WriteEndElement();
					}
					End(w);
					result = string.Join("; ", results);
					break;
				}
				case "getCountsForUld":
				{
					long uldId = long.Parse(Arg(call, "uldId"));
					args = uldId.ToString();
					Uld u = ulds.FirstOrDefault(x => x.Id == uldId);
					Begin(w, op);
					w.WriteElementString("childUldCount", Types, u == null ? "0" : u.Children.Count.ToString());
					result = Message(w, u != null, u == null ? "ULD " + uldId + " is unknown"
						: u.Children.Count + " containers/bags, " + u.Packages.Count + " packages", false);
					w.WriteElementString("packageCount", Types, u == null ? "0" : u.Packages.Count.ToString());
					w.WriteElementString("success", Types, u != null ? "true" : "false");
					End(w);
					break;
				}
				case "closeUld":
				{
					long uldId = long.Parse(Arg(call, "uldId"));
					int pctFull = int.Parse(Arg(call, "pctFull"));
					args = uldId + ", " + pctFull;
					Uld u = ulds.FirstOrDefault(x => x.Id == uldId);
					string refusal = u == null ? "ULD " + uldId + " is unknown"
						: u.Closed ? "ULD " + u.Number + " is already closed" : null;
					if (refusal == null)
						u.Closed = true;
					Begin(w, op);
					result = Message(w, refusal == null, refusal ?? "ULD " + u.Number + " closed at " + pctFull + "% full");
					End(w);
					break;
				}
				case "closeMovement":
				{
					long movementId = long.Parse(Arg(call, "mvmtId"));
					args = movementId.ToString();
					Movement m = movements.FirstOrDefault(x => x.Id == movementId);
					string refusal = m == null ? "Movement " + movementId + " is unknown"
						: m.Closed ? "Movement " + m.Number + " is already closed" : null;
					if (refusal == null)
					{
						m.Closed = true;
						foreach (Uld u in ulds.Where(x => x.Movement == m))
							u.Closed = true;
					}
					Begin(w, op);
					result = Message(w, refusal == null, refusal ?? "Movement " + m.Number + " closed");
					End(w);
					break;
				}
				default:
					throw new NotSupportedException("unknown operation " + op);
			}
			return op + "(" + args + ") -> " + result;
		}

		Uld OpenUld(string number)
		{
			return ulds.FirstOrDefault(u => !u.Closed && u.Number == number);
		}

		static void Begin(XmlWriter w, string op)
		{
			w.WriteStartElement(op + "Response", Wrapper);
			w.WriteStartElement("return", Wrapper);
		}

		static void End(XmlWriter w)
		{
			w.WriteEndElement();
			w.WriteEndElement();
		}

		/// <summary>Writes msgName, msgText and (unless told not to) success; returns them for the log.</summary>
		static string Message(XmlWriter w, bool success, string text, bool withSuccess = true)
		{
			w.WriteElementString("msgName", Types, success ? "OK" : "ERROR");
			w.WriteElementString("msgText", Types, text);
			if (withSuccess)
				w.WriteElementString("success", Types, success ? "true" : "false");
			return (success ? "ok: " : "refused: ") + text;
		}

		static void WriteMovement(XmlWriter w, string element, Movement m)
		{
			w.WriteStartElement(element, Types);
			w.WriteElementString("closeHour", Types, m.CloseHour.ToString());
			w.WriteElementString("closeMinute", Types, m.CloseMinute.ToString());
			w.WriteElementString("movementDate", Types, m.Date.ToString("yyyy-MM-dd'T'HH:mm:ss"));
			w.WriteElementString("movementId", Types, m.Id.ToString());
			w.WriteElementString("movementNumber", Types, m.Number);
			w.WriteStartElement("movementType", Types);
			w.WriteAttributeString("nil", Xsi, "true");
			w.WriteEndElement();
			w.WriteEndElement();
		}
	}
}
