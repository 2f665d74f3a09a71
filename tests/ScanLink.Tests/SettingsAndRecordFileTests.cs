/*
 * Checks the settings file that MyAppSettings reads from a folder and writes back with Save. Also
 * checks FileUtil's record file: reading records in order, deleting, truncating, packing, and
 * where a record file given by name is placed. The tests that build their own files put them in a
 * new temporary folder.
 */
using System.IO;
using System.Text;
using NorleRio;
using Xunit;

namespace ScanLink.Tests
{
	/// <summary>The settings file (BaseAppSettings, MyAppSettings) and the record file (FileUtil).</summary>
	public class SettingsAndRecordFileTests
	{
		static string NewFolder()
		{
			// A random folder keeps tests from sharing files, and the trailing separator lets
			// callers append a file name directly.
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			return dir + Path.DirectorySeparatorChar;
		}

		[Fact]
		public void Settings_are_read_from_the_config_file_missing_keys_take_defaults_and_Save_keeps_changes()
		{
			string dir = NewFolder();
			File.WriteAllText(dir + "ScanLink.exe.config",
				"<configuration><appSettings><add key=\"URL\" value=\"http://127.0.0.1:9/x\" />" +
				"<add key=\"Location\" value=\"7\" /></appSettings></configuration>");

			// Keys present in the file override the defaults, and ScannerID, which the file lacks,
			// falls back to NDEP1.
			MyAppSettings settings = new MyAppSettings(dir);
			Assert.Equal("http://127.0.0.1:9/x", settings.URL);
			Assert.Equal(7, settings.Location);
			Assert.Equal("NDEP1", settings.ScannerID);

			settings.URL = "http://127.0.0.1:10/y";
			settings.Save();
			MyAppSettings reread = new MyAppSettings(dir);
			Assert.Equal("http://127.0.0.1:10/y", reread.URL);
			Assert.Equal(7, reread.Location);

			// A value with XML's special characters is written so that it reads back the same.
			reread.URL = "http://127.0.0.1:10/y?a=<1>&b=\"2\"";
			reread.Save();
			Assert.Equal("http://127.0.0.1:10/y?a=<1>&b=\"2\"", new MyAppSettings(dir).URL);
		}

		[Fact]
		public void Default_settings_file_is_the_one_beside_ScanLink_exe()
		{
			// The build copies App.config there as ScanLink.exe.config, and its URL is the
			// replacement's, not the built-in default.
			Assert.Equal("http://127.0.0.1:8888/scanning/scanner", MyAppSettings.Default.URL);
		}

		static string ReadAll(FileUtil file)
		{
			StringBuilder all = new StringBuilder();
			// Reading starts from the top each time and joins the live records with ';', so
			// deleted records do not appear.
			file.Seek(0, SeekOrigin.Begin);
			while (file.NextString(out string record, out int offset))
				all.Append(record).Append(';');
			return all.ToString();
		}

		[Fact]
		public void Records_skip_deleted_ones_Truncate_only_when_all_are_deleted_and_Pack_keeps_live_ones()
		{
			string path = NewFolder() + "records.txt";
			using (FileUtil file = new FileUtil(path, FileMode.Create))
			{
				file.Add("first");
				file.Add("second");
				file.Add("third");
				file.Seek(0, SeekOrigin.Begin);
				file.NextString(out string first, out int firstOffset);
				file.NextString(out string second, out int secondOffset);
				file.Delete(secondOffset);
				Assert.Equal("first;third;", ReadAll(file));

				// Truncate empties the file only when every record is deleted. With first and
				// third still live, it returns false and the records stay as they were.
				Assert.False(file.Truncate());
				Assert.Equal("first;third;", ReadAll(file));

				Assert.False(file.Pack());
				Assert.Equal("first;third;", ReadAll(file));
				// After Pack, the deleted record's space is gone. Each record takes 3 bytes
				// besides its text, so first fills offsets 0 to 7, third starts at 8, and the file
				// is 2 * 3 + 5 + 5 = 16 bytes.
				Assert.Equal(2 * 3 + "first".Length + "third".Length, file.Length);
				Assert.Equal("third", Encoding.ASCII.GetString(file.GetData(3 + "first".Length)));

				file.Delete(firstOffset);
				// Offset 8 is where third sits after Pack, not the offset it had before.
				file.Delete(3 + "first".Length);
				Assert.True(file.Truncate());
				Assert.Equal(0, file.Length);
			}
		}

		[Fact]
		public void The_record_file_of_the_program_lies_beside_ScanLink_exe()
		{
			string exeFolder = Path.GetDirectoryName(typeof(FileUtil).Assembly.Location);
			// The short name resolves to the folder of the assembly that holds FileUtil, not to
			// the working folder.
			using (FileUtil file = FileUtil.NewFileUtil("records-beside.txt"))
				Assert.Equal(Path.Combine(exeFolder, "records-beside.txt"), Path.GetFullPath(file.Name));
		}
	}
}
