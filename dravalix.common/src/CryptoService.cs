/*
 * Offers string hashing (SHA-256, MD5, HMAC-SHA256), string encryption through one symmetric
 * algorithm chosen at construction, and static AES and DES helpers that work on byte arrays. Only
 * Encrypting, Decrypting and GetLegalKey share state: the constructor fills m_cryptoService, and
 * each call overwrites its Key and IV from the key string given. Ciphertext from Encrypting is
 * Base64 text that Decrypting turns back into a string, using the same key string and algorithm.
 * The static helpers each build their own provider and keep nothing between calls.
 */
using System.Security.Cryptography;
using System.IO;
using System.Text;
using System;
using dravalix.common;

namespace dravalix.common {
	public class CryptoService {
		/// <summary>
		/// Null if the constructor got a SymmProvEnum value outside the three cases, in which case
		/// Encrypting and Decrypting throw.
		/// </summary>
		private SymmetricAlgorithm m_cryptoService;

		public static string CreateSaltedSHA256(string source) {
			string rtn;
			byte[] key;

			key = Common.GetBytes(source);

			using (SHA256Managed sha = new SHA256Managed()) {
				sha.TransformFinalBlock(key, 0, key.Length);
				// BitConverter gives pairs joined by dashes, e.g. "AB-CD-…"; removing them leaves
				// 64 uppercase hex characters for the 32-byte hash.
				rtn = BitConverter.ToString(sha.Hash);
				rtn = rtn.Replace("-", "");
			}

			return rtn;
		}

		public static string GetMD5Hash(string input) {
			// Null and "" both give "" without hashing anything.
			if (String.IsNullOrEmpty(input)) {
				return string.Empty;
			}

			System.Security.Cryptography.MD5 md5Hasher = System.Security.Cryptography.MD5.Create();

			// 해시를 사용하여 입력 된 문자열을 가져옵니다.
			// 이 호출 바이트를 문자열로 변환합니다.
			byte[] Str = Encoding.ASCII.GetBytes(input);
			byte[] data = md5Hasher.ComputeHash(Str);

			// Create a new Stringbuilder to collect the bytes
			// and create a string.
			StringBuilder sBuilder = new StringBuilder();

			// Loop through each byte of the hashed data 
			// and format each one as a hexadecimal string.
			for (int i = 0; i < data.Length; i++) {
				// "x2" writes each byte as two lowercase hex digits, e.g. 10 as "0a", so the
				// result is always 32 characters long.
				sBuilder.Append(data[i].ToString("x2"));
			}

			// Return the hexadecimal string.
			return sBuilder.ToString();
		}

		/// <summary>
		/// 해쉬발생
		/// </summary>
		public static string GetHMACSHA256(string unicodeStr, string salt) {
			//-- 변수정의
			//바이트 행렬 ASCII
			byte[] ASCII_Byte = System.Text.Encoding.Default.GetBytes(unicodeStr); 

			byte[] UNICODE_Byte = System.Text.Encoding.Convert(Encoding.Default, Encoding.UTF8, ASCII_Byte); 

			//-- Programming
			//해쉬 인스턴스생성
			HMACSHA256 hmacA = new HMACSHA256();
			HMACSHA256 hmacU = new HMACSHA256();

			//salt값으로 키값을 만듬
			hmacA.Key = Encoding.Default.GetBytes(salt);

			// 자신의 데이타 원본으로 부터 해쉬값을 얻음
			byte[] hash_A, hash_U; 
			hash_A = hmacA.ComputeHash(ASCII_Byte);
			hmacU.Key = Encoding.UTF8.GetBytes(salt);

			hash_U = hmacU.ComputeHash(UNICODE_Byte);

			Console.Write("BYTE-A: ");
			PrintByteArray(ASCII_Byte);

			Console.Write("BYTE-U: ");
			PrintByteArray(UNICODE_Byte);

			Console.Write("HASH-A: ");
			PrintByteArray(hash_A);

			Console.Write("HASH-U: ");
			PrintByteArray(hash_U);

			Console.ReadLine();

			return "";
		}

		private static void PrintByteArray(byte[] array) {
			int i;
			for (i = 0; i < array.Length; i++) {
				// Uppercase hex with a space after every fourth byte, e.g. six bytes 01..06 print
				// as "01020304 0506".
				Console.Write(String.Format("{0:X2}", array[i]));

				if ((i % 4) == 3) {
					Console.Write(" ");
				}
			}

			Console.WriteLine();
		}

		public enum SymmProvEnum : int {
			/// <summary>Specifies the Data Encryption Standard (DES) encryption algorithm.</summary>
			DES,
			/// <summary>Specifies the RC2 encryption algorithm.</summary>
			RC2,
			/// <summary>Specifies the Rijndael encryption algorithm.</summary>
			Rijndael
		}
		public CryptoService(SymmProvEnum NetSelected) {
			// No default branch, so a cast integer outside these cases leaves m_cryptoService
			// null.
			switch (NetSelected) {
				case SymmProvEnum.DES:
					m_cryptoService = new DESCryptoServiceProvider();
					break;
				case SymmProvEnum.RC2:
					m_cryptoService = new RC2CryptoServiceProvider();
					break;
				case SymmProvEnum.Rijndael:
					m_cryptoService = new RijndaelManaged();
					break;
			}
		}

		public string Encrypting(string Source,	string Key) {
			//변수
			byte[] bytIn = System.Text.Encoding.UTF8.GetBytes(Source);

			//메모리스트림..
			MemoryStream ms = new MemoryStream();

			// Key text is padded or cut to a legal key length for the chosen algorithm; see
			// GetLegalKey.
			byte[] bytKey = GetLegalKey(Key);

			m_cryptoService.Key = bytKey;
			m_cryptoService.IV = bytKey;

			ICryptoTransform encrypto = m_cryptoService.CreateEncryptor();

			CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);

			cs.Write(bytIn, 0, bytIn.Length);

			// Writes the final padded block; without it the last partial block would be missing
			// from ms.
			cs.FlushFinalBlock();

			byte[] bytOut = ms.ToArray();

			// Base64 lets the ciphertext travel as text; Decrypting calls FromBase64String to undo
			// it.
			return System.Convert.ToBase64String(bytOut, 0, bytOut.Length);
		}


		public string Decrypting(string Source,	string Key) {
			//변수
			byte[] bytIn = System.Convert.FromBase64String(Source);

			//메모리스트림..
			MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);

			byte[] bytKey = GetLegalKey(Key);
			m_cryptoService.Key = bytKey;
			m_cryptoService.IV = bytKey;

			ICryptoTransform encrypto = m_cryptoService.CreateDecryptor();

			CryptoStream cs = new CryptoStream(ms,	encrypto, CryptoStreamMode.Read);

			// The plaintext was written as UTF-8 in Encrypting, which is also the reader's default
			// encoding.
			StreamReader sr = new StreamReader(cs);

			return sr.ReadToEnd();
		}

		/// <summary>
		/// Grows the size from the smallest legal key in steps until it covers the key's bits or
		/// reaches the maximum, then pads with spaces or truncates. For Rijndael (128 to 256 in
		/// steps of 64): 5 characters pad to 16, 17 characters (136 bits) step to 192 and pad to
		/// 24, and 40 characters stop at 256 and are cut to 32.
		/// </summary>
		private byte[] GetLegalKey(string Key) {
			string sTemp;

			if (m_cryptoService.LegalKeySizes.Length > 0) {
				//Key 길이
				int moreSize = m_cryptoService.LegalKeySizes[0].MinSize;
				// key sizes are in bits
				while (Key.Length * 8 > moreSize && moreSize < m_cryptoService.LegalKeySizes[0].MaxSize) {
					moreSize += m_cryptoService.LegalKeySizes[0].SkipSize;
				}
				sTemp = Key.PadRight(moreSize / 8, ' ').Substring(0, moreSize / 8);
			} else
				sTemp = Key;
			return System.Text.Encoding.ASCII.GetBytes(sTemp);
		}

		/// <summary>
		/// Encrypt Function
		/// </summary>
		static byte[] EncryptStringToBytes_Aes(string plainText, byte[] Key, byte[] IV) {
			// Empty input is rejected the same way as null, with ArgumentNullException.
			if (plainText == null || plainText.Length <= 0) {
				throw new System.ArgumentNullException("plainText");
			}
			if (Key == null || Key.Length <= 0) {
				throw new System.ArgumentNullException("Key");
			}
			if (IV == null || IV.Length <= 0) {
				throw new System.ArgumentNullException("IV");
			}

			byte[] encrypted;

			// Provider 를 생성합니다.
			using (AesCryptoServiceProvider aesAlg = new AesCryptoServiceProvider()) {
				aesAlg.Key = Key;
				aesAlg.IV = IV;

				ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);

				using (MemoryStream msEncrypt = new MemoryStream()) {
					using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write)) {
						using (StreamWriter swEncrypt = new StreamWriter(csEncrypt)) {
							swEncrypt.Write(plainText);
						}
						// Taken after swEncrypt is disposed, since disposing it flushes the writer
						// and the CryptoStream's final block into msEncrypt.
						encrypted = msEncrypt.ToArray();
					}
				}
			}

			// 암호화된 바이트 스트림을 리턴합니다.
			return encrypted;
		}
		/// <summary>
		/// Decypt Function
		/// </summary>
		static string DecryptStringFromBytes_Aes(byte[] cipherText, byte[] Key, byte[] IV) {
			// Check arguments.
			if (cipherText == null || cipherText.Length <= 0) {
				// Empty input is rejected with ArgumentNullException as well as null input.
				throw new ArgumentNullException("cipherText");
			}
			if (Key == null || Key.Length <= 0) {
				throw new ArgumentNullException("Key");
			}
			if (IV == null || IV.Length <= 0) {
				throw new ArgumentNullException("IV");
			}

			// Declare the string used to hold
			// the decrypted text.
			string plaintext = null;

			// Provider 를 생성합니다.
			using (AesCryptoServiceProvider aesAlg = new AesCryptoServiceProvider()) {
				aesAlg.Key = Key;
				aesAlg.IV = IV;

				ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);

				using (MemoryStream msDecrypt = new MemoryStream(cipherText)) {
					using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read)) {
						using (StreamReader srDecrypt = new StreamReader(csDecrypt)) {
							plaintext = srDecrypt.ReadToEnd();
						}
					}
				}

			}

			return plaintext;

		}

		public static byte[] Encrypt_des(byte[] data, byte[] key, byte[] IV) {
			MemoryStream mStream = new MemoryStream();
			mStream.SetLength(0);

			DESCryptoServiceProvider desSrcService = new DESCryptoServiceProvider();
			desSrcService.Padding = PaddingMode.PKCS7;

			// PKCS7 padding lets input of any length be encrypted; output is rounded up to whole
			// 8-byte DES blocks.
			CryptoStream cStream = new CryptoStream(mStream, desSrcService.CreateEncryptor(key, IV), CryptoStreamMode.Write);
			cStream.Write(data, 0, data.Length);
			cStream.FlushFinalBlock();

			byte[] encBytes = new byte[mStream.Length];
			// The stream sits at its end after writing, so it is rewound before its contents are
			// copied out.
			mStream.Position = 0;
			mStream.Read(encBytes, 0, (int)mStream.Length);
			// Closed only after the copy, because closing the CryptoStream also closes mStream.
			cStream.Close();
			mStream.Close();

			return encBytes;
		}

		public static Stream Decrypt_des(byte[] data, byte[] key, byte[] IV) {
			MemoryStream mStream = new MemoryStream();
			mStream.SetLength(0);

			DESCryptoServiceProvider desSrcService = new DESCryptoServiceProvider();
			desSrcService.Padding = PaddingMode.PKCS7;
			// Decrypts by writing ciphertext through the transform, so plaintext collects in
			// mStream.
			CryptoStream cStream = new CryptoStream(mStream, desSrcService.CreateDecryptor(key, IV), CryptoStreamMode.Write);

			cStream.Write(data, 0, data.Length);
			cStream.FlushFinalBlock();

			// Rewound so the caller reads from the start; cStream stays open because closing it
			// would also close the returned stream, which the caller then owns.
			mStream.Position = 0;
			return mStream;
		}
	}
}
