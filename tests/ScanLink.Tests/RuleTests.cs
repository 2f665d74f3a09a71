/*
 * Checks two parts that work below the screens. The first is how the background sender turns lines
 * of data.txt into addToUld calls, and what it does when a call fails or a line is refused. The
 * second is how the keypad's ButtonRow places its keys and which key a pen tap hits. SenderTests
 * share Global with the screen tests through the Program collection, while ButtonRowTests need
 * neither.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NorleRio;
using ScanLink.WebReference;
using Xunit;

namespace ScanLink.Tests
{
	/// <summary>The background sender's batching and failures.</summary>
	[Collection("Program")]
	public class SenderTests
	{
		public SenderTests()
		{
			Ui.NewServer();
		}

		[Fact]
		public void Only_the_leading_run_of_one_ULD_goes_in_one_addToUld()
		{
			// Both ULDs are opened and the sender is left idle before the lines are written, so
			// every addToUld logged below comes from these four lines.
			UldSummary a = Ui.OpenUld("AKE12345676"), b = Ui.OpenUld("AKE76543216");
			Ui.WaitAllSent();
			TextWriter console = Console.Out;
			StringWriter log = new StringWriter();
			// Console output goes to a synchronized writer because the lines are written while the
			// sender works on its own thread.
			Console.SetOut(TextWriter.Synchronized(log));
			try
			{
				using (FileUtil data = FileUtil.NewFileUtil("data.txt"))
					foreach (string line in new[] { "PKG000000010\t" + a.uldId, "PKG000000028\t" + a.uldId,
						"1Z999AA10123456784\t" + b.uldId, "1Z999AA10123456793\t" + a.uldId })
						data.Add(line);
				Ui.WaitAllSent();
			}
			finally
			{
				Console.SetOut(console);
			}

			// Only consecutive lines for one ULD share a call: a, a, b, a gives three calls, the
			// first of them with two numbers, and ULD a ends up with three packages.
			Assert.Equal(new[] {
				"addToUld(" + a.uldId + ", [PKG000000010 PKG000000028])",
				"addToUld(" + b.uldId + ", [1Z999AA10123456784])",
				"addToUld(" + a.uldId + ", [1Z999AA10123456793])" },
				log.ToString().Split('\n').Where(l => l.StartsWith("addToUld")).Select(l => l.Substring(0, l.IndexOf(')') + 1)));
			Assert.Equal(3, Ui.Counts(a).packageCount);
		}

		[Fact]
		public void A_failed_call_or_a_refused_line_keeps_the_line_and_says_Error_sending()
		{
			UldSummary uld = Ui.OpenUld("AKE12345676");
			frmScanULD form = Ui.ScanScreen(uld);
			StatusBar status = Ui.Get<StatusBar>(form, "statusBar");
			// Kept adds a number through the form, waits for the status to show Error sending, and
			// checks that the number is still the first record of data.txt. It returns that
			// record's offset.
			int Kept(string number)
			{
				Ui.Get<TextBox>(form, "txtTrackNo").Text = number;
				Ui.Click(form, "btnAdd_Click");
				Ui.WaitFor(() => status.Text == "Error sending");
				Assert.False(Global.SendUld.AllSent);
				using (FileUtil data = FileUtil.NewFileUtil("data.txt"))
				{
					Assert.True(data.NextString(out string line, out int offset));
					Assert.Equal(number + "\t" + uld.uldId, line);
					return offset;
				}
			}

			// After the URL is restored, the sender sends the kept line again and the ULD gets its
			// package.
			Ui.ServiceDown(() => Kept("PKG000000010"));
			Ui.WaitFor(() => status.Text == "Success" && Global.SendUld.AllSent);
			Assert.Equal(1, Ui.Counts(uld).packageCount);

			// The service refuses a line once the ULD has been closed on another scanner.
			Global.webService.closeUld(Global.webAuthentication, uld.uldId, 50);
			// A line for a closed ULD is refused and kept in the file. Deleting it by its offset
			// lets data.txt empty, so WaitAllSent can finish.
			int refused = Kept("PKG000000028");
			using (FileUtil data = FileUtil.NewFileUtil("data.txt"))
				data.Delete(refused);
			Ui.WaitAllSent();
			form.Close();
		}
	}

	/// <summary>The keypad's rows: placement and which key the pen hits.</summary>
	public class ButtonRowTests
	{
		static int[] Lefts(ButtonRow row)
		{
			return row.Buttons.Cast<KeyButton>().Select(b => b.Left).ToArray();
		}

		[Fact]
		public void Keys_are_placed_by_width_and_Space_and_the_pen_hits_only_a_key()
		{
			ButtonRow row = new ButtonRow(new[] { "A", "B", "C" }, 10, 5);
			// Keys start at left 10 and sit 21 apart; with Space 4 the step becomes 24, so each
			// key is 20 wide plus the space.
			Assert.Equal(new[] { 10, 31, 52 }, Lefts(row));
			row.Space = 4;
			Assert.Equal(new[] { 10, 34, 58 }, Lefts(row));

			SIPControl sip = new SIPControl();
			sip.Size = new Size(240, 100);
			sip.Rows.Add(row);
			Bitmap image = new Bitmap(40, 25);
			foreach (KeyButton button in row.Buttons)
				button.Image = image;
			sip.Refresh();
			// Once the keys carry 40 by 25 images and the control is refreshed, the step becomes
			// 40 + 4 = 44, and each key takes the image's size at top 5.
			Assert.Equal(new[] { 10, 54, 98 }, Lefts(row));
			Assert.Equal(new Rectangle(54, 5, 40, 25), ((KeyButton)row.Buttons[1]).Bounds);

			string pressed = "";
			sip.ButtonClick += (sender, e) => pressed += e.Button.Text;
			// (60, 10) lies inside B, x 51 falls in the gap after A ends at 50, and y 31 is below
			// the row's bottom at 30, so only B is pressed.
			JobTests.Press(sip, 60, 10);
			JobTests.Press(sip, 51, 10);	// the gap between A and B
			JobTests.Press(sip, 60, 31);	// below the row
			Assert.Equal("B", pressed);
		}
	}
}
