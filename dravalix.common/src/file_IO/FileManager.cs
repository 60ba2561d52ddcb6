/*
 * Wraps file reads and writes of lines, whole text and byte arrays, each opening and closing its
 * own stream, with no state kept between calls. Text reads and most text writes use
 * Encoding.Default. Most methods catch exceptions and report failure through null, false or a
 * console message instead of throwing.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace dravalix.common.file_IO {
	public class FileManager {

		/// <summary>
		/// On a read error the message goes to the console and any lines already read are still
		/// returned, so a failure can give a partial array.
		/// </summary>
		public string[] ReadLIne(string filePath) {
			List<string> listString = new List<string>();
			try {
				using (StreamReader sr = new StreamReader(filePath, Encoding.Default)) {
					String line;
					while ((line = sr.ReadLine()) != null) {
						listString.Add(line);
					}
				}
			} catch (Exception e) {
				Console.WriteLine("읽기에러:");
				Console.WriteLine(e.Message);
			}

			return listString.ToArray();
		}

		/// <summary>
		/// Returns null on any read error, so callers must tell this apart from an empty file's "".
		/// </summary>
		public string ReadToEnd(string filePath) {
			try {
				using (StreamReader sr = new StreamReader(filePath, Encoding.Default)) {
					return sr.ReadToEnd();
				}
			} catch (Exception e) {
				Console.WriteLine("읽기에러:");
				Console.WriteLine(e.Message);

				return null;
			}
		}

		/// <summary>
		/// FileMode picks the effect: Append adds, Create replaces, and Open writes from the start
		/// without shortening longer old content.
		/// </summary>
		public void Write(string filePath, string strMsg, FileMode mode) {
			using (FileStream file = new FileStream(filePath, mode, FileAccess.Write)) {
				using (StreamWriter sw = new StreamWriter(file, Encoding.Default)) {
					sw.Write(strMsg);
				}
			}
		}

		/// <summary>
		/// Appends the first count bytes of buffer; any failure is swallowed, so the caller cannot
		/// tell whether data was written.
		/// </summary>
		public void WriteLIne(string filePath, byte[] buffer, int count) {
			try {
				using (FileStream file = new FileStream(filePath, FileMode.Append, FileAccess.Write)) {
					file.Write(buffer, 0, count);
				}
			} catch (Exception) {

			}
		}

		/// <summary>
		/// WriteLine adds Environment.NewLine after strMsg.
		/// </summary>
		public void WriteLIne(string filePath, string strMsg, FileMode mode, Encoding encoding) {
			using (FileStream file = new FileStream(filePath, mode, FileAccess.Write)) {
				using (StreamWriter sw = new StreamWriter(file, encoding)) {
					sw.WriteLine(strMsg);
				}
			}
		}

		/// <summary>
		/// share decides what other openers of the same file may do while it is open; the text goes
		/// out in StreamWriter's default UTF-8.
		/// </summary>
		public void WriteLIne(string filePath, string strMsg, FileMode mode, FileAccess access, FileShare share) {
			using (FileStream file = new FileStream(filePath, mode, access, share)) {
				using (StreamWriter sw = new StreamWriter(file)) {
					sw.WriteLine(strMsg);
				}
			}
		}

		/// <summary>
		/// Returns null if the file cannot be opened or read; an empty file gives an empty array.
		/// </summary>
		public byte[] ReadByteArray(string path) {
			byte[] inData = null;
			try {
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read)) {
					inData = new byte[fs.Length];
					fs.Read(inData, 0, inData.Length);
				}
			} catch (Exception) {

			}

			return inData;
		}

		public byte[] ReadByteArray(string path, FileAccess fa) {
			byte[] inData = null;
			try {
				using (FileStream fs = new FileStream(path, FileMode.Open, fa)) {
					inData = new byte[fs.Length];
					fs.Read(inData, 0, inData.Length);
				}
			} catch (Exception) {

			}

			return inData;
		}

		public bool WriteByteArray(string path, byte[] buffer) {
			// A null buffer throws here, outside the try in the overload that does the writing.
			return WriteByteArray(path, buffer, buffer.Length);
		}

		public bool WriteByteArray(string path, byte[] buffer, int nLen) {
			// FileMode.Create makes a new file or truncates an existing one before writing.
			return WriteByteArray(path, buffer, nLen, FileMode.Create);
		}

		public bool WriteByteArray(string path, byte[] buffer, int nLen, FileMode mode) {
			try {
				using (FileStream fs = new FileStream(path, mode, FileAccess.Write)) {
					// An nLen larger than buffer raises an exception that the catch below turns
					// into false.
					fs.Write(buffer, 0, nLen);
				}

				return true;
			} catch {

			}

			return false;
		}

		public bool WriteByteArray2(string path, byte[] buffer) {
			try {
				// Creates or overwrites the file with the whole buffer; any exception gives false.
				File.WriteAllBytes(path, buffer);
				return true;
			} catch (Exception) {

			}

			return false;
		}
	}
}
