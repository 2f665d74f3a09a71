using System;
using System.IO;
using System.Reflection;
using System.Collections;
using System.Text;
using System.Threading;

namespace NorleRio
{
	/// <summary>
	/// This class is used to work with a file stream
	/// The data is written binary in the following order:
	/// byte  DeletionFlag;				' ' not deleted, '*' deleted
	/// short DataLength;				number of bytes in this record, low byte first
	/// byte  Data[DataLength];			the data in the record
	/// </summary>
	internal class FileUtil:FileStream
	{		
		
		/// <summary>
		/// The file is opened read/write with FileShare.None, so no other handle can open it while
		/// this one is alive. NewFileUtil waits on exactly that case.
		/// </summary>
		public FileUtil(string FileName, FileMode fm):base(FileName, fm, FileAccess.ReadWrite, FileShare.None)
		{
		}

		
		public static FileUtil NewFileUtil(string FileName)
		{
			// The file always sits next to the executing assembly. ApplicationPath already ends
			// with a separator, so this join yields a doubled backslash, which Windows paths
			// accept.
			FileName = ApplicationPath() + "\\" + FileName;
			
			FileUtil file=null;

			bool okToOpen=true;
			// This retries every 10 ms with no limit while the file is held elsewhere. Any other
			// IOException leaves the method unhandled.
			do
			{
				okToOpen=true;

				try
				{
					if(File.Exists(FileName))
						file=new FileUtil(FileName,FileMode.Open);
					else
						file=new FileUtil(FileName, FileMode.Create);
				}
				catch(IOException e) when ((e.HResult & 0xFFFF) == 32)
				{
					// Only a sharing violation (the file is open elsewhere) is waited out.
					okToOpen=false;
					Thread.Sleep(10);
				}
			}
			while(!okToOpen);

			return file;
		}

		
		/// <summary>
		/// Returns the directory of the executing assembly, including its trailing separator.
		/// Returns an empty string when the path has no separator.
		/// </summary>
		public static string ApplicationPath()
		{
			string path=new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;

			int pos=path.LastIndexOf(Path.DirectorySeparatorChar);
			if(pos==-1)
				path="";
			else
				path=path.Remove(pos+1, path.Length-pos-1);

			return path;
		}

		/// <summary>
		/// Reads a byte array from the file. Used internally
		/// </summary>
		bool ReadRec(out byte[] data, out bool delFlag, out int offset)
		{
			bool ret=false;
			data=new byte[0];
			delFlag=true;
			
			offset=0;

			try
			{
				// The offset is taken before the flag byte is read, so it points at the flag.
				// Delete and GetData expect exactly that position.
				offset = (int)this.Seek(0, SeekOrigin.Current) ;

				int n=ReadByte();

				if(n>=0)
				{
					int length;

					// ' ' == not deleted, '*' == deleted
					delFlag=((byte)n=='*');
						
					// The length is stored low byte first, giving 0 to 65535. For example, bytes
					// 0x2C 0x01 give 300.
					length=ReadByte();
					length|=(ReadByte()&0xFF) << 8;

					data=new byte[length];
					// A short read returns false, which ends every scanning loop in this class.
					ret=(Read(data,0,length)==length);
				}
			}
			catch{}	

			return ret;
		}



		/// <summary>
		/// Writes a byte array to the file. Used internally.
		/// </summary>
		void WriteRec(byte[] data, bool delFlag)
		{
			// ' ' == not deleted, '*' == deleted
			if(delFlag)
				WriteByte((byte)'*');
			else
				WriteByte((byte)' ');

			// Only the low 16 bits of the length are stored, matching the two-byte field that
			// ReadRec expects.
			WriteByte((byte)(data.Length &0xFF));
			WriteByte((byte)((data.Length>>8)&0xFF));
			Write(data, 0, data.Length);
		}

		/// <summary>
		/// Writes data at the given offset from the current position
		/// </summary>
		public void WriteData(byte[] data, bool delFlag, int offset)
		{
			// This seeks relative to the current position, not the start of the file.
			Seek(offset, SeekOrigin.Current);
			WriteRec(data, delFlag);
		}

		/// <summary>
		/// Deletes all records from the file
		/// </summary>
		public bool Truncate()
		{
		    bool done=false;   
			bool allDeleted=true;
			
			Seek(0, SeekOrigin.Begin);

			// Scanning stops at the first live record, since one is enough to keep the file.
			while(ReadRec(out byte[] record, out bool delFlag, out int junk))
			{
				if(!delFlag)
				{
					allDeleted=false;
					break;
				}
			}
	
			// Reading that stopped before the end of the file (an I/O error) leaves it as it is.
			if(allDeleted && Seek(0, SeekOrigin.Current) >= Length)
			{		
				// The file is emptied only when every record carries the '*' flag.
				SetLength(0);
			    done=true;
			}
		
			return done;
		}


		/// <summary>
		/// removes deleted records from the file
		/// </summary>
		public bool Pack()
		{
			int offset;
			bool delFlag;
			byte[] record;
			ArrayList array = new ArrayList();

			Seek(0, SeekOrigin.Begin);

			// Live records are held in memory, so overwriting the file from the start cannot
			// clobber data still to be copied.
			while(ReadRec(out record, out delFlag, out offset))
				if(!delFlag)
					array.Add(record);
			
			// Reading that stopped before the end of the file (an I/O error) leaves it as it is.
			if(Seek(0, SeekOrigin.Current) < Length)
				return false;

			Seek(0, SeekOrigin.Begin);

			for(int i=0;i<array.Count;i++)
				WriteRec((byte[])array[i], false);
			
			// This cuts off the tail left over from deleted records.
			SetLength(Seek(0, SeekOrigin.Current));

			// Returns true only when no live record remains.
			return array.Count==0;
		}


		/// <summary>
		/// Retrieve one record starting from the offset
		/// After the function is called, the stream points to the next record after this one
		/// </summary>
		public byte[] GetData(int offset)
		{
			// The delete flag is not checked here, so a deleted record's data is still returned. A
			// failed read returns an empty array.
			Seek(offset, SeekOrigin.Begin);
			this.ReadRec(out byte[] b, out bool delFlag, out int n);
			 return b;
		}

		/// <summary>
		/// Mark a record for deletion
		/// Does not remove the record from the file
		/// </summary>
		public void Delete(int offset)
		{
			Seek(offset, SeekOrigin.Begin);
			// Only the flag byte is overwritten. The length and data stay in place until Pack
			// runs.
			WriteByte((byte)'*');
		}

		/// <summary>
		/// Skips deleted records and returns the next live one with its two-byte length prepended.
		/// For example, 5 data bytes give a 7-byte array starting 5, 0.
		/// </summary>
		public bool NextRecord(out byte[] record, out int offset)
		{
			bool ret=false;
			byte[] temp;
			record=new byte[0];

			// The offset returned is that of the record actually handed back, not of any skipped
			// deleted ones.
			while(ReadRec(out temp, out bool delFlag, out offset))
			{
				if(!delFlag)
				{
					record=new byte[temp.Length+2];
					record[0]=(byte)(temp.Length & 0xFF);
					record[1]=(byte)((temp.Length>>8)&0xFF);
					// store data length at front of data
					Array.Copy(temp, 0, record, 2, temp.Length);
					ret=true;
					break;
				}
			}

			return ret;
		}

		public bool NextString(out string record, out int offset)
		{
			bool ret=false;
			record="";

			while(ReadRec(out byte[] data, out bool delFlag, out offset))
			{
				if(!delFlag)
				{
					// Bytes are decoded as ASCII, matching Add(string).
					record=System.Text.Encoding.ASCII.GetString(data, 0, data.Length);
					ret=true;
					break;
				}
			}

			return ret;
		}
		
		public void Add(byte[] data)
		{
			// New records are always appended at the end of the file.
			Seek(0, SeekOrigin.End);
			WriteRec(data, false);
		}

		public void Add(string s)
		{
			// Encoding.ASCII replaces characters outside ASCII with '?', so such text does not
			// survive a round trip.
			Add(Encoding.ASCII.GetBytes(s));
		}
	}
}
