// Stand-in for the handheld's update program, which About's Check for Update starts. The real
// updater is an outside program; this one only shows that no update is available.
using System.Windows.Forms;

static class Update
{
	static void Main()
	{
		MessageBox.Show("No update is available.", "ScanLink Update");
	}
}
