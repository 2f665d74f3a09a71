/*
 * Drives the program's screens end to end on the test thread. Each test opens forms the way the
 * program shows them, fires their handlers through Ui's reflection helpers, answers modal dialogs
 * from Ui.Answering's timer and checks the results against the loopback scanning service that
 * Ui.NewServer starts. All tests share Global through the "Program" collection, so they run one at
 * a time and each puts back what it changes. Work done by the background sender is awaited with
 * Ui.WaitFor or Ui.WaitAllSent, which pump messages until its effect shows, and barcode reads go
 * through Ui.Scan.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Reflection;
using System.Drawing;
using NorleRio;
using System.Windows.Forms;
using ScanLink.Properties;
using ScanLink.WebReference;
using Xunit;

namespace ScanLink.Tests
{
	/// <summary>One test a job, through the forms as the program joins them.</summary>
	[Collection("Program")]
	public class JobTests
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so each test starts against a fresh server
		/// with no ULDs open, while the sender and the rest of Global come from the shared fixture.
		/// </summary>
		public JobTests()
		{
			Ui.NewServer();
		}

		/// <summary>
		/// Shows frmMain as Program.Main does, answering the terms splash, and undoes what its Load
		/// did to Global once the check is done.
		/// </summary>
		static void WithMain(DialogResult terms, Action<frmMain, List<string>> check)
		{
			// frmMain's Load replaces Global.webService and Global.SendUld, so the fixture's
			// objects are kept here and restored in the finally block for the tests that follow.
			IntlScanning service = Global.webService;
			sendUld sender = Global.SendUld;
			List<string> dialogs = new List<string>();
			frmMain main = null;
			try
			{
				// Each modal form shown while main opens is recorded by type name. The splash gets
				// the terms answer, and any other form gets None and is left for the program to
				// close.
				Ui.Answering(() => main = Ui.Open<frmMain>(), other: form => {
					dialogs.Add(form.GetType().Name);
					return form is frmSplash ? terms : DialogResult.None;
				});
				check(main, dialogs);
			}
			finally
			{
				// Load starts a new sender only when the terms are agreed to. That sender's worker
				// is stopped before the saved sender is restored, so a second thread does not keep
				// sending lines.
				if (Global.SendUld != sender)
					Global.SendUld.ShutDown();
				Global.SendUld = sender;
				Global.webService = service;
				// The null-conditional call skips the close when onceFs is null. Otherwise the
				// stream that main holds is closed before the form is disposed.
				Ui.Get<FileStream>(main, "onceFs")?.Close();
				main.Dispose();
			}
		}

		[Fact]
		public void Start_shows_the_terms_and_Agree_connects_to_the_service_of_the_settings_while_Disagree_exits()
		{
			// Agree: the splash is the only dialog. Load has also taken the service URL and
			// scanner ID from MyAppSettings, set the certificate policy, written the lock file and
			// started the sender's worker thread.
			WithMain(DialogResult.OK, (main, dialogs) => {
				Assert.Equal(new[] { "frmSplash" }, dialogs);
				Assert.True(main.Visible);
				Assert.Equal("Scan", Ui.Get<Button>(main, "btnScan").Text);
				Assert.True(File.Exists(@"\Program Files\ScanLink\lock.txt"));
				Assert.IsType<TrustAllCertificatePolicy>(ServicePointManager.CertificatePolicy);
				Assert.Equal(MyAppSettings.Default.URL, Global.webService.Url);
				Assert.Equal(MyAppSettings.Default.ScannerID, Global.webAuthentication.hhSerialNumber);
				Assert.True(Ui.Get<Thread>(Global.SendUld, "workerThread").IsAlive);
			});

			sendUld sender = Global.SendUld;
			// Disagree ends the program: main is already disposed when Open returns, and no sender
			// was started, so Global.SendUld is still the one restored after the first run.
			WithMain(DialogResult.Cancel, (main, dialogs) => {
				Assert.True(main.IsDisposed);
				Assert.Same(sender, Global.SendUld);
			});
		}

		[Fact]
		public void Exit_stops_the_background_sender_and_closes_the_program()
		{
			WithMain(DialogResult.OK, (main, dialogs) => {
				sendUld started = Global.SendUld;
				// The worker is checked straight after the click with no WaitFor, so the handler
				// must return only once that thread has ended.
				Ui.Click(main, "btnExit_Click");
				Assert.False(Ui.Get<Thread>(started, "workerThread").IsAlive);
				Assert.True(main.IsDisposed);
			});
		}

		[Fact]
		public void Active_ULDs_lists_an_open_ULD_with_its_movement_and_close_time()
		{
			// Movement 2 supplies the row's first and third columns, and the ULD number is the one
			// opened here.
			Ui.OpenUld("AKE12345676", movementId: 2);
			frmActiveULDs form = Ui.Open<frmActiveULDs>();

			ListViewItem row = Ui.Get<ListView>(form, "listView").Items.Cast<ListViewItem>().Single();
			Assert.Equal(new[] { "AC0888", "AKE12345676", "21:05" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));
			form.Close();

			// A refusal of the open ULDs is shown and the screen closes.
			Ui.Refusing("getOpenUlds", () => {
				// form is assigned inside the action so that Answering checks its dialogs. The
				// refusal text is msgErrorReply followed by the server's msgText, and the screen
				// is hidden afterwards.
				Assert.Equal(new[] { Resources.msgErrorReply + "refused" }, Ui.Answering(() => form = Ui.Open<frmActiveULDs>()));
				Assert.False(form.Visible);
			});
		}

		[Fact]
		public void Scan_packages_queues_checked_numbers_and_the_sender_adds_them_to_the_ULD()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			frmScanULD form = Ui.ScanScreen(uld);
			TextBox entry = Ui.Get<TextBox>(form, "txtTrackNo");
			ListBox recent = Ui.Get<ListBox>(form, "lstScans");

			// This number fails the check-digit rule, so the add is refused with msgInvalidFormat
			// and nothing reaches the list.
			entry.Text = "1Z999AA10123456785";
			Assert.Equal(new[] { Resources.msgInvalidFormat }, Ui.Answering(() => Ui.Click(form, "btnAdd_Click")));
			Assert.Empty(recent.Items);

			entry.Text = "1Z999AA10123456784";
			// A valid number goes to the top of lstScans and the entry is cleared at once; the
			// sending happens later, on the sender's thread.
			Ui.Click(form, "btnAdd_Click");
			Assert.Equal("1Z999AA10123456784", recent.Items[0]);
			Assert.Equal("", entry.Text);

			// The status bar and the count change only after the sender's thread has called the
			// service. The test therefore pumps messages until the form shows Success and the
			// sender reports nothing left.
			Ui.WaitFor(() => Ui.Get<StatusBar>(form, "statusBar").Text == "Success" && Global.SendUld.AllSent);
			Assert.Equal(1, Ui.Counts(uld).packageCount);
			form.Close();
		}

		[Fact]
		public void Open_a_ULD_from_Active_ULDs_New_then_pick_a_movement_and_enter_ULD_and_seal()
		{
			frmActiveULDs active = Ui.Open<frmActiveULDs>();
			// btnNew opens frmMovements, and the movement picked there opens frmULDInfo. The
			// callback answers both and returns None, so each form closes itself through its own
			// handler.
			Ui.Answering(() => Ui.Click(active, "btnNew_Click"), other: form => {
				if (form is frmMovements movements)
				{
					Ui.Get<ListView>(movements, "listView").Items[1].Selected = true;
					// BeginInvoke queues the activation so that it runs after this timer tick
					// returns, from the dialog's own message loop, instead of opening the next
					// modal form inside the tick.
					movements.BeginInvoke(new Action(() => Ui.Click(movements, "listView_ItemActivate")));
				}
				else if (form is frmULDInfo info)
				{
					Ui.Get<TextBox>(info, "txtULD").Text = "AKE12345676";
					Ui.Get<TextBox>(info, "txtSeal").Text = "SC1234567895";
					info.BeginInvoke(new Action(() => Ui.Click(info, "btnDone_Click")));
				}
				return DialogResult.None;
			});

			// Once the dialogs close, the Active ULDs list has been refilled with the new ULD
			// under the second movement's flight.
			ListViewItem row = Ui.Get<ListView>(active, "listView").Items.Cast<ListViewItem>().Single();
			Assert.Equal("AC0888", row.Text);
			Assert.Equal("AKE12345676", row.SubItems[1].Text);
			Assert.Equal("SC1234567895", Ui.OpenUlds().Single().sealNumber);
			active.Close();
		}

		[Fact]
		public void ULD_information_refuses_bad_entries_and_a_bag_tag_is_its_own_seal()
		{
			MovementSummary movement = Ui.Movement(1);
			frmULDInfo form = Ui.Open<frmULDInfo>(f => f.moveSum = movement);
			TextBox uld = Ui.Get<TextBox>(form, "txtULD"), seal = Ui.Get<TextBox>(form, "txtSeal");
			// Done fills both boxes, clicks Done and returns the message box texts that the click
			// raised.
			string[] Done(string uldNumber, string sealNumber)
			{
				uld.Text = uldNumber;
				seal.Text = sealNumber;
				return Ui.Answering(() => Ui.Click(form, "btnDone_Click")).ToArray();
			}

			// None of these opens a ULD: an empty entry, a ULD or seal number that fails its
			// check, and a seal that is itself a ULD number.
			Assert.Equal(new[] { Resources.msgInvalidFormat }, Done("", ""));
			Assert.Equal(new[] { Resources.msgInvalidFormat }, Done("AKE12345677", "SC1234567895"));
			Assert.Equal(new[] { Resources.msgInvalidFormat }, Done("AKE12345676", "SC1234567896"));
			Assert.Equal(new[] { Resources.msgSealError }, Done("AKE12345676", "AKE76543216"));
			Assert.Empty(Ui.OpenUlds());

			// A bag tag is accepted with an empty seal, even in lower case: the number is stored
			// in upper case, used as its own seal, and the seal box is disabled.
			Assert.Empty(Done("b1234567895", ""));
			Assert.Equal(DialogResult.OK, form.DialogResult);
			Assert.False(seal.Enabled);
			UldSummary bag = Ui.OpenUlds().Single();
			Assert.Equal("B1234567895", bag.uldNumber);
			Assert.Equal("B1234567895", bag.sealNumber);

			// The form stays open after OK because Open showed it modelessly. A second Done
			// therefore reaches the service, which refuses a ULD that is already open.
			Assert.Equal(new[] { Resources.msgErrorReply + "ULD B1234567895 is already open" }, Done("B1234567895", ""));
			form.Close();
		}

		[Fact]
		public void ULD_count_shows_containers_and_loose_packages()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			// A bag opened as its own ULD counts as a container when its number is added to
			// another ULD. Of the three numbers added, one is the bag and two are loose packages.
			Ui.OpenUld("B1234567895", "B1234567895");
			Global.webService.addToUld(Global.webAuthentication, uld.uldId, new[] { "B1234567895", "PKG000000010", "PKG000000028" });

			frmULDCount form = Ui.Open<frmULDCount>(f => f.uld = uld);
			Assert.Equal("1 Containers/Bags", form.lblBags.Text);
			Assert.Equal("2 Loose", form.lblLoose.Text);
			form.Close();
		}

		[Fact]
		public void Remove_a_package_takes_it_off_the_ULD_and_shows_the_refusal_of_one_not_on_it()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			Global.webService.addToUld(Global.webAuthentication, uld.uldId, new[] { "PKG000000010" });
			frmRemove form = Ui.Open<frmRemove>(f => f.uld = uld);
			TextBox entry = Ui.Get<TextBox>(form, "txtScan");

			// Lower case is accepted and shown in upper case in lstScans, and no message box
			// appears on success.
			entry.Text = "pkg000000010";
			Assert.Empty(Ui.Answering(() => Ui.Click(form, "btnRemove_Click")));
			Assert.Equal("PKG000000010", Ui.Get<ListBox>(form, "lstScans").Items[0]);
			Assert.Equal(0, Ui.Counts(uld).packageCount);

			// The same number a second time is refused by the service, and the entry keeps its
			// text instead of being cleared.
			entry.Text = "PKG000000010";
			Assert.Equal(new[] { Resources.msgErrorReply + "PKG000000010 is not on ULD AKE12345676" },
				Ui.Answering(() => Ui.Click(form, "btnRemove_Click")));
			Assert.Equal("PKG000000010", entry.Text);
			form.Close();
		}

		[Fact]
		public void Close_a_ULD_refuses_0_percent_then_closes_it_at_100_and_the_scan_screen_closes()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			frmScanULD scan = Ui.ScanScreen(uld);
			string counts = null;

			// Answering's Yes answers the confirmation box. The callback reads frmCloseULD's
			// counts, then queues two confirms: 0 is refused with msgPerFullError, and 100 raises
			// msgCloseULD, whose Yes closes the ULD, the dialog and the scan screen.
			List<string> texts = Ui.Answering(() => Ui.Click(scan, "btnClose_Click"), DialogResult.Yes, form => {
				frmCloseULD close = (frmCloseULD)form;
				counts = close.lblBags.Text + ", " + close.lblLoose.Text;
				TextBox perFull = Ui.Get<TextBox>(close, "txtPerFull");
				close.BeginInvoke(new Action(() => {
					perFull.Text = "0";
					Ui.Click(close, "btnConfirm_Click");
					perFull.Text = "100";
					Ui.Click(close, "btnConfirm_Click");
				}));
				return DialogResult.None;
			});

			Assert.Equal("0 Containers/Bags, 0 Loose", counts);
			Assert.Equal(new[] { Resources.msgPerFullError, Resources.msgCloseULD }, texts);
			Assert.False(scan.Visible);
			Assert.Empty(Ui.OpenUlds());
		}

		[Fact]
		public void End_a_movement_is_refused_while_scans_are_unsent_then_closes_it()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676", movementId: 2);
			// data.txt must be empty at this point, so the refusal below comes only from the line
			// written under ServiceDown.
			Ui.WaitAllSent();
			// EndOfMovement is set through Open's callback before the form is shown, and the first
			// of its three movements is selected.
			frmMovements form = Ui.Open<frmMovements>(f => f.EndOfMovement = true);
			ListView list = Ui.Get<ListView>(form, "listView");
			list.Items[0].Selected = true;

			Ui.ServiceDown(() => {
				// A line written straight into data.txt cannot be sent while the service is down.
				// The sender therefore reports unsent work, and ending the movement is refused
				// with msgBufferError, leaving all three movements listed.
				using (FileUtil data = FileUtil.NewFileUtil("data.txt"))
					data.Add("PKG000000010\t" + uld.uldId);
				Ui.WaitFor(() => !Global.SendUld.AllSent);
				Assert.Equal(new[] { Resources.msgBufferError }, Ui.Answering(() => Ui.Click(form, "listView_ItemActivate")));
				Assert.Equal(3, list.Items.Count);
			});
			// Once the URL is restored, the sender delivers the line. With nothing unsent, the
			// activation asks to end the selected movement, and Yes removes it from the list.
			Ui.WaitAllSent();
			List<string> texts = Ui.Answering(() => Ui.Click(form, "listView_ItemActivate"), DialogResult.Yes);
			Assert.Equal(new[] { Resources.msgEndMovement + " 'AC0870'?" }, texts);
			Assert.Equal(new[] { "AC0888", "AC1901" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
			form.Close();

			// A refusal of the movements is shown and the screen closes.
			Ui.Refusing("getMovements", () => {
				// As with Active ULDs, a refused getMovements is shown and the screen is hidden.
				Assert.Equal(new[] { Resources.msgErrorReply + "refused" }, Ui.Answering(() => form = Ui.Open<frmMovements>(f => f.EndOfMovement = true)));
				Assert.False(form.Visible);
			});
		}

		[Fact]
		public void Keypad_keys_edit_the_entry_and_OK_puts_it_into_the_field_and_submits_it()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			frmScanULD form = Ui.ScanScreen(uld);
			TextBox entry = Ui.Get<TextBox>(form, "txtTrackNo");
			entry.Text = "PKG";
			string typed = null;

			// Showing the entry's context menu opens frmKeyPad modally. The callback taps keys on
			// its SIPControl and returns OK, which puts the pad's text into txtTrackNo and submits
			// it.
			Ui.Answering(() => entry.ContextMenu.Show(entry, new Point(1, 1)), other: form2 => {
				frmKeyPad pad = (frmKeyPad)form2;
				SIPControl sip = Ui.Get<SIPControl>(pad, "sipImage");
				// Trace: the pad starts with "PKG", A makes "PKGA", Bksp removes the A, and the
				// nine digit keys give "PKG000000010", a number that passes the check.
				foreach (string key in new[] { "A", "Bksp", "0", "0", "0", "0", "0", "0", "0", "1", "0" })
					Press(sip, key);
				typed = pad.Text + ": " + pad.txtEntry.Text;
				return DialogResult.OK;
			});

			Assert.Equal("Package Scan: PKG000000010", typed);
			Assert.Equal("PKG000000010", Ui.Get<ListBox>(form, "lstScans").Items[0]);
			Ui.WaitAllSent();
			form.Close();
		}

		[Fact]
		public void Each_dialog_that_a_screen_opens_is_disposed_once_it_returns()
		{
			// The callback drives nested screens: the scan screen opens ULD Count, then Remove,
			// and then closes; Remove opens ULD Count and then closes; any other form is
			// cancelled. Answering fails if any of these forms was left undisposed.
			List<string> shown = new List<string>();
			Func<Form, DialogResult> answer = form => {
				shown.Add(form.GetType().Name);
				if (form is frmScanULD scan)
					scan.BeginInvoke(new Action(() => {
						Ui.Click(scan, "btnULDCount_Click");
						Ui.Click(scan, "btnRemovePkg_Click");
						scan.Close();
					}));
				else if (form is frmRemove remove)
					remove.BeginInvoke(new Action(() => {
						Ui.Click(remove, "btnULDCount_Click");
						remove.Close();
					}));
				else
					return DialogResult.Cancel;
				return DialogResult.None;
			};

			Ui.OpenUld("AKE12345676");
			Ui.WaitAllSent();
			frmActiveULDs active = Ui.Open<frmActiveULDs>();
			Ui.Get<ListView>(active, "listView").Items[0].Selected = true;
			// Activating the ULD opens frmScanULD. The dialogs it opens are shown inside its modal
			// loop, so the same callback answers all of them.
			Ui.Answering(() => Ui.Click(active, "listView_ItemActivate"), other: answer);
			active.Close();
			WithMain(DialogResult.OK, (main, dialogs) => {
				// Load pointed the service at the settings URL, so it is pointed back at the test
				// server before End of Movement opens frmMovements.
				Global.webService.Url = Ui.Server.Url;
				Ui.Answering(() => Ui.Click(main, "btnEndOfMovement_Click"), other: answer);
			});
			// The list records each modal form as it was first seen: the scan screen, its count,
			// Remove, Remove's count, then the movements list.
			Assert.Equal(new[] { "frmScanULD", "frmULDCount", "frmRemove", "frmULDCount", "frmMovements" }, shown);
		}

		/// <summary>A tap on the key as the pen gives it: down, up, click.</summary>
		internal static void Press(SIPControl sip, string key)
		{
			// The key is found by its text across all rows and pressed one pixel inside its
			// top-left corner.
			KeyButton button = sip.Rows.Cast<ButtonRow>().SelectMany(r => r.Buttons.Cast<KeyButton>()).First(b => b.Text == key);
			Press(sip, button.Left + 1, button.Top + 1);
		}

		internal static void Press(SIPControl sip, int x, int y)
		{
			// The protected mouse and click handlers are run through reflection in the order a pen
			// tap raises them, with the same point for down and up.
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
			foreach (string name in new[] { "OnMouseDown", "OnMouseUp" })
				typeof(SIPControl).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sip, new object[] { at });
			typeof(SIPControl).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(sip, new object[] { EventArgs.Empty });
		}

		[Fact]
		public void Barcode_scans_fill_ULD_then_seal_submit_a_bag_tag_at_once_and_add_on_the_scan_screen()
		{
			MovementSummary movement = Ui.Movement(1);
			frmULDInfo info = Ui.Open<frmULDInfo>(f => f.moveSum = movement);
			TextBox uld = Ui.Get<TextBox>(info, "txtULD"), seal = Ui.Get<TextBox>(info, "txtSeal");
			// The test waits for focus before each scan, because the scan fills the focused box.
			// The ULD scan moves focus to the seal box, and the seal scan completes the form with
			// OK, with no Done click and no message box.
			Assert.Empty(Ui.Answering(() => {
				uld.Focus();
				Ui.WaitFor(() => uld.Focused);
				Ui.Scan("AKE12345676");
				Ui.WaitFor(() => seal.Focused);
				Assert.Equal("AKE12345676", uld.Text);
				Assert.Equal("", seal.Text);
				Ui.Scan("SC1234567895");
				Ui.WaitFor(() => info.DialogResult == DialogResult.OK);
			}));
			info.Close();

			info = Ui.Open<frmULDInfo>(f => f.moveSum = movement);
			uld = Ui.Get<TextBox>(info, "txtULD");
			uld.Focus();
			Ui.WaitFor(() => uld.Focused);
			// A bag tag scanned into the ULD box completes the form at once, using the tag as its
			// own seal.
			Ui.Scan("B1234567895");
			Ui.WaitFor(() => info.DialogResult == DialogResult.OK);
			info.Close();
			Assert.Equal(new[] { "AKE12345676 SC1234567895", "B1234567895 B1234567895" },
				Ui.OpenUlds().Select(u => u.uldNumber + " " + u.sealNumber));

			UldSummary container = Ui.OpenUlds()[0];
			frmScanULD scan = Ui.ScanScreen(container);
			// On the scan screen, a scan adds the package as a click on Add would. WaitAllSent
			// lets the sender deliver it before the count is read.
			Ui.Scan("1Z999AA10123456784");
			Ui.WaitFor(() => Ui.Get<ListBox>(scan, "lstScans").Items.Count == 1);
			Ui.WaitAllSent();
			scan.Close();
			Assert.Equal(1, Ui.Counts(container).packageCount);

			frmRemove remove = Ui.Open<frmRemove>(f => f.uld = container);
			// Remove accepts the scanned number in lower case and takes the package off again.
			Ui.Scan("1z999aa10123456784");
			Ui.WaitFor(() => Ui.Get<ListBox>(remove, "lstScans").Items.Count == 1);
			remove.Close();
			Assert.Equal(0, Ui.Counts(container).packageCount);
		}

		[Fact]
		public void About_shows_the_settings()
		{
			frmAbout form = Ui.Open<frmAbout>();
			Assert.Equal(MyAppSettings.Default.Name, Ui.Get<Label>(form, "lblName").Text);
			// These literal values come from the settings file beside ScanLink.exe, whose location
			// is 0 and whose URL differs from the test server's.
			Assert.Equal("0", Ui.Get<Label>(form, "lblLocation").Text);
			Assert.Equal(MyAppSettings.Default.ScannerID, Ui.Get<Label>(form, "lblScannerId").Text);
			Assert.Equal("http://127.0.0.1:8888/scanning/scanner", Ui.Get<Label>(form, "lblURL").Text);
			form.Close();
		}

		[Fact]
		public void About_Test_Connection_reports_a_working_service_and_a_connection_failure()
		{
			frmAbout form = Ui.Open<frmAbout>();
			// Test Connection calls the service that Global.webService points at. It therefore
			// works against the test server and fails with msgFailedWebServiceCall on
			// ServiceDown's closed port.
			Assert.Equal(new[] { "The connection to the scanning service works." }, Ui.Answering(() => Ui.Click(form, "btnTest_Click")));

			Ui.ServiceDown(() =>
				Assert.Equal(new[] { Resources.msgFailedWebServiceCall }, Ui.Answering(() => Ui.Click(form, "btnTest_Click"))));
			form.Close();
		}
	}
}
