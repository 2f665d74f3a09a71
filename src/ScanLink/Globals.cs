/*
 * Holds helpers shared across the app: a coredll PlaySound import for the alarm, the web service
 * proxy and token that every call passes, lenient integer parsing and a check-digit test for
 * scanned labels. TrustAllCertificatePolicy accepts a certificate from the problem code alone.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using ScanLink.WebReference;


namespace ScanLink {
	class Global {
		// play sound
		[DllImport("coredll.dll")]
		public extern static int PlaySound(string szSound, IntPtr hModule, int flags);
		// playsound flags
		public enum PlaySoundFlags : int {
			SND_SYNC = 0x0000,
			SND_ASYNC = 0x0001,
			SND_NODEFAULT = 0x0002,
			SND_MEMORY = 0x0004,
			SND_LOOP = 0x0008,
			SND_NOSTOP = 0x0010,
			SND_NOWAIT = 0x00002000,
			SND_ALIAS = 0x00010000,
			SND_ALIAS_ID = 0x00110000,
			SND_FILENAME = 0x00020000,
			SND_RESOURCE = 0x00040004
		}

		public static IntlScanning webService;
		public static AuthenticationToken webAuthentication;

		public static void PlayAlarm() {
			try {
				// SND_ASYNC plus SND_FILENAME (0x20001) plays the file by path without blocking,
				// and any exception is swallowed.
				PlaySound(@"\windows\alarm2.wav", IntPtr.Zero, (int)PlaySoundFlags.SND_ASYNC + (int)PlaySoundFlags.SND_FILENAME);
			}
			catch {
			}
		}

		public static sendUld SendUld = null;

		/// <summary>
		/// Returns 0 instead of throwing when the text does not parse.
		/// </summary>
		public static int atoi(string s) {
			int rc = 0;
			try {
				rc = Convert.ToInt32(s);
			}
			catch {
			}
			return rc;
		}

		/// <summary>
		/// Maps A–H to 2–9, I–R to 0–9 and S–Z to 0–7; anything else keeps its low four bits, so
		/// '7' gives 7.
		/// </summary>
		private static Byte CharToNum(char c) {
			Byte rc;
			if (c >= 'A' && c <= 'H')
				rc = (Byte)(c - 63);
			else if (c >= 'I' && c <= 'R')
				rc = (Byte)(c - 73);
			else if (c >= 'S' && c <= 'Z')
				rc = (Byte)(c - 83);
			else
				rc = (Byte)(c & 0x0F);
			return rc;
		}

		/// <summary>
		/// After length checks by prefix, sums the digit values between the first and last
		/// characters and doubles the even-position total; the gap up to the next multiple of ten
		/// must match the last digit, so a total of 37 needs 3 and 40 needs 0.
		/// </summary>
		public static bool DALSALORCheckSum(string s) {
			s = s.ToUpper();
			int l = s.Length - 1;
			if (l < 9)
				return false;
			int target = s[l] & 0x0F;
			
			string prefix = s.Substring(0, 2);
			if (l != 17 && prefix == "1Z")
				return false;
			if (l != 11 && prefix == "SC")
				return false;
			if (l != 10 && s[0] == 'B')
				return false;
			if (s.Substring(0,3) == "DALSALOR") {
				if (l == 9)
					return true;
				return false;
			}
			if (prefix == "SC")
				s = s.Substring(1);
			else if (prefix == "1Z" || (prefix.CompareTo("90") >= 0 && prefix.CompareTo("94") <= 0) || prefix == "SC")
				s = s.Substring(1);

			int[] sum = new int[2];
			sum[0] = 0;
			sum[1] = 0;
			l = s.Length - 1;
			for (int i = 1; i < l; i++) {
				sum[i % 2] += CharToNum(s[i]);
			}
			sum[0] *= 2;
			int check = sum[0] + sum[1];
			check = ((check / 10 + 1) * 10) - check;
			if (check == 10)
				check = 0;

			return check == target;
		}
	}

	public class TrustAllCertificatePolicy : ICertificatePolicy {
		public TrustAllCertificatePolicy() {
		}

		public bool CheckValidationResult(ServicePoint sp,
										  X509Certificate cert,
										  WebRequest req,
										  int problem) {
			return problem == 0;
		}
	}
}
