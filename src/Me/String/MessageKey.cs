/*
 * Wraps several .NET symmetric ciphers as string helpers that turn text into bytes, encrypt them
 * and return Base64, and adds a random code generator. Each nested class configures its cipher and
 * builds a new transform on every call. Encrypt and the matching Decrypt round-trip only when they
 * use the same key bytes, mode, padding and text encoding. Most methods catch exceptions and
 * return an empty string, so a failure looks the same as an empty result.
 */
namespace Me.String
{
	using System;
	using System.Data;
	using System.IO;
	using System.Text;
	using System.Security.Cryptography;
	using System.Collections;

	public class MessageKey
	{
		/// <summary>
		/// Every byte-key call replaces sa with a new Rijndael instance in ECB mode with zero
		/// padding, working on UTF-16 text; key bytes that Rijndael rejects make the call return an
		/// empty string.
		/// </summary>
		public class DES
		{
			/// <summary>
			/// this is systerom kind ! don't change it 
			/// </summary>
			private static string _Key = "REPLACE_WITH_32_CHAR_SECRET_KEY!";
			private SymmetricAlgorithm sa;
			/// <summary>
			/// ASCII bytes of _Key, used as the key by the one-argument Encrypt and Decrypt.
			/// </summary>
			private byte[] DESKey = Encoding.ASCII.GetBytes(_Key) ;
			public DES()
			{
				sa = new DESCryptoServiceProvider() ;

			}
			public string Encrypt(string Source)
			{
				return Encrypt(Source,DESKey) ;
			}
			/// <summary>
			/// Encrypts Source under key and returns Base64, or an empty string on any exception,
			/// including a key length Rijndael rejects.
			/// </summary>
			public string Encrypt(string Source, byte[] key)
			{
				try
				{
					sa = Rijndael.Create() ;
					sa.Key = key;
					sa.Mode = CipherMode.ECB;
					// Zero padding adds no length marker, so Decrypt cannot tell trailing NULs in
					// the text from padding.
					sa.Padding = PaddingMode.Zeros;
					MemoryStream mStream = new MemoryStream() ;
					CryptoStream encStream = new CryptoStream(mStream, sa.CreateEncryptor(), CryptoStreamMode.Write) ;
					// UTF-16 gives two bytes per character: "abc" becomes 6 bytes, which zero
					// padding fills out to one 16-byte block.
					byte[] toEncrypt = Encoding.Unicode.GetBytes(Source) ;
					encStream.Write(toEncrypt,0,toEncrypt.Length) ;
					// Writes the padded final block into mStream; without this call the last
					// partial block would be missing from ToArray.
					encStream.FlushFinalBlock() ;
					encStream.Close() ;
					return Convert.ToBase64String(mStream.ToArray()) ;
				}
				catch
				{
					return "" ;
				}

			}

			/// <summary>
			/// Builds a list of 32-character keys and encrypts once with each. A 10-character Key
			/// is followed by the first 22 characters of _Key. A 70-character Key gives n=2 and
			/// m=6: characters 0–31, characters 32–63, then the last 6 characters followed by 26
			/// from _Key.
			/// </summary>
			public string Encrypt(string strSource,string Key)
			{
				ArrayList arrKey = new ArrayList();
				if(Key.Length <= 32)
				{
					arrKey.Add((Key+_Key).Substring(0,32)) ;
				}
				else
				{
					int n = Key.Length / 32 ;
					int m = Key.Length % 32;
					for(int i=0;i<n;i++)
					{	
						arrKey.Add(Key.Substring(i*32,32)) ;
					}
					// When Key.Length is a multiple of 32, m is 0, so this segment is the first 32
					// characters of _Key.
					arrKey.Add((Key+_Key).Substring(Key.Length - m, 32));
				}
				// Each layer's Base64 output becomes the next layer's input, so the result grows
				// with every key segment.
				for(int i=0;i<arrKey.Count; i++)
				{
					strSource = Encrypt(strSource,System.Text.Encoding.ASCII.GetBytes(arrKey[i].ToString()));
				}
				return strSource;
			}
			/// <summary>
			/// Decrypts with the default key and drops a fixed four-character suffix if the result
			/// ends with it.
			/// </summary>
			public string Decrypt(string strSource)
			{
				string strRtn = Decrypt(strSource,DESKey);
				if(strRtn.EndsWith("����"))
				{
					return strRtn.Remove(strRtn.Length - 4,4);
				}
				else
				{
					return strRtn ;
				}
                
			}
			/// <summary>
			/// On the first failure, the catch block strips the same four-character suffix from the
			/// input and tries again once. It returns an empty string if the retry also fails.
			/// </summary>
			public string Decrypt(string strSource, byte[] key)
			{
				try
				{
					sa = Rijndael.Create() ;
					sa.Key = key ;
					sa.Mode = CipherMode.ECB;
					sa.Padding = PaddingMode.Zeros;
					ICryptoTransform ct = sa.CreateDecryptor();
					byte[]byt = Convert.FromBase64String(strSource) ;
					MemoryStream ms = new MemoryStream(byt) ;
					CryptoStream cs = new CryptoStream(ms,ct,CryptoStreamMode.Read) ;
					StreamReader sr = new StreamReader(cs, System.Text.Encoding.Unicode);
					string val = sr.ReadToEnd().ToString() ;
                    ms.Close();
					cs.Close();
					sr.Close();
					return val ;
				}
				catch
				{
					try
					{
                        string tmp = strSource;
						if(tmp.EndsWith("����"))
                        {
                            strSource = tmp.Remove(tmp.Length -4 ,4);
                        }
						sa = Rijndael.Create() ;
						sa.Key = key ;
						sa.Mode = CipherMode.ECB;
						sa.Padding = PaddingMode.Zeros;
						ICryptoTransform ct = sa.CreateDecryptor();
						byte[]byt = Convert.FromBase64String(strSource) ;
						MemoryStream ms = new MemoryStream(byt) ;
						CryptoStream cs = new CryptoStream(ms,ct,CryptoStreamMode.Read) ;
						StreamReader sr = new StreamReader(cs, System.Text.Encoding.Unicode);
						string val = sr.ReadToEnd().ToString() ;
						ms.Close();
						cs.Close();
						sr.Close();
						return val ;
					}
					catch
					{
						return "" ;
					}
				}
			}
			/// <summary>
			/// Derives the same key list as Encrypt(string, string) and must undo the layers in
			/// reverse order.
			/// </summary>
			public string Decrypt(string strSource,string Key)
			{
				ArrayList arrKey = new ArrayList();
				if(Key.Length <= 32)
				{
					arrKey.Add((Key+_Key).Substring(0,32)) ;
				}
				else
				{
					int n = Key.Length / 32 ;
					int m = Key.Length % 32;
					for(int i=0;i<n;i++)
					{	
						arrKey.Add(Key.Substring(i*32,32)) ;
					}
					arrKey.Add((Key+_Key).Substring(Key.Length - m, 32));
				}
				string strTmp = strSource;
				if(arrKey.Count == 1)
				{
					strTmp = Decrypt(strSource,System.Text.Encoding.ASCII.GetBytes(arrKey[0].ToString()));
					// Results shorter than four characters skip the NUL trimming.
					if(strTmp.Length < 4)
					{
						return strTmp;
					}
					// Zeros padding leaves 0 to 7 NUL characters after the text; only those go.
					return strTmp.TrimEnd('\0') ;	
				}
				int n1 = arrKey.Count;
				// With three segments, i=0 uses arrKey[2] on strSource, then arrKey[1] and
				// arrKey[0] on the previous output. This mirrors the order Encrypt applied them.
				for(int i=0;i<n1; i++)
				{
					if(i==0)
					{
						strTmp = Decrypt(strSource,System.Text.Encoding.ASCII.GetBytes(arrKey[n1-i-1].ToString()));
					}
					if(i >= 1)
					{
						strTmp = Decrypt(strTmp,System.Text.Encoding.ASCII.GetBytes(arrKey[n1-i-1].ToString()));
					}
				}
				string tmp = strTmp;
				// Only the multi-key path checks for the four-character suffix; the single-key
				// path returned earlier.
				if(tmp.EndsWith("����"))
				{
					strTmp = tmp.Remove(tmp.Length - 4,4);
				}
				return strTmp;
			}
		}

		/// <summary>
		/// TripleDES in ECB over UTF-8 text; the ASCII key must be 16 or 24 bytes long.
		/// </summary>
		public class DES3
		{
			public string Encrypt(string Score, string Key)
			{
				try
				{
					TripleDESCryptoServiceProvider DES=new TripleDESCryptoServiceProvider();
					DES.Key= Encoding.ASCII.GetBytes(Key);
					DES.Mode = CipherMode.ECB;
					ICryptoTransform DESEncrypt=DES.CreateEncryptor();
					// Padding is left at the provider's default, which is PKCS7, matching Decrypt.
					byte[] Buffer=Encoding.UTF8.GetBytes(Score);
					
					
					return Convert.ToBase64String(DESEncrypt.TransformFinalBlock(Buffer,0,Buffer.Length));
				}
				catch
				{
					return "";
				}
			}

			public string Decrypt(string Score, string Key)
			{
				TripleDESCryptoServiceProvider DES=new TripleDESCryptoServiceProvider();
				// The key is set before the try block, so a key length TripleDES rejects throws to
				// the caller. Bad Base64 or a failed decryption returns an empty string instead.
				DES.Key=Encoding.ASCII.GetBytes(Key);
				DES.Mode = CipherMode.ECB;
				DES.Padding = PaddingMode.PKCS7;
				ICryptoTransform DESDecrypt=DES.CreateDecryptor();
				string result="";
				try
				{
					byte[] Buffer=Convert.FromBase64String(Score);
					result=Encoding.UTF8.GetString(DESDecrypt.TransformFinalBlock (Buffer, 0, Buffer.Length));
				
					return result;
				}
				catch
				{
					return result;
				}
			}
		}

		/// <summary>
		/// Rijndael in its default mode and padding, with a key and an IV built from fixed strings.
		/// Each call recomputes both.
		/// </summary>
		public class AES
		{
			private SymmetricAlgorithm AESMode;
			private string Key ;
			public AES()
			{
				AESMode = new RijndaelManaged() ;
				Key="REPLACE_WITH_AES_KEY";
			}
			private byte[] GetLegalKey()
			{
				string sTemp = Key;
				// GenerateKey is called only to learn the current key length; the random bytes are
				// discarded.
				AESMode.GenerateKey();
				byte[] bytTemp = AESMode.Key;
				int KeyLength = bytTemp.Length;

				// Fits Key to that length: if the length is 32, a longer string is cut to 32
				// characters and a shorter one is padded with spaces.
				if(sTemp.Length > KeyLength)
					sTemp = sTemp.Substring(0,KeyLength);
				else if(sTemp.Length < KeyLength)
					sTemp = sTemp.PadRight(KeyLength, ' ');

				return System.Text.Encoding.ASCII.GetBytes(sTemp);
			}

			/// <summary>
			/// Fits the IV string to the block's IV length in the same way as GetLegalKey.
			/// </summary>
			private byte[] GetLegalIV()
			{
				string sTemp = "REPLACE_WITH_AES_IV";
				AESMode.GenerateIV();
				byte[] bytTemp = AESMode.IV;
				int IVLength = bytTemp.Length;

				if(sTemp.Length > IVLength)
					sTemp = sTemp.Substring(0,IVLength);
				else if(sTemp.Length < IVLength)
					sTemp = sTemp.PadRight(IVLength, ' ');

				return System.Text.Encoding.ASCII.GetBytes(sTemp);
			}

			/// <summary>
			/// Exceptions are not caught here and reach the caller.
			/// </summary>
			public string Encrypt(string Source)
			{
				byte[] bytIn = System.Text.UTF8Encoding.UTF8.GetBytes(Source);
				MemoryStream ms = new MemoryStream();
				AESMode.Key = GetLegalKey();
                AESMode.IV = GetLegalIV();
				ICryptoTransform encrypto = AESMode.CreateEncryptor();

				CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
				cs.Write(bytIn, 0, bytIn.Length);
				cs.FlushFinalBlock();
				// ToArray still returns the written bytes after the stream is closed.
				ms.Close();

				byte[] bytOut = ms.ToArray();

				return Convert.ToBase64String(bytOut);
			}

			public string Decrypt(string Source)
			{
				try
				{
					byte[] bytIn = Convert.FromBase64String(Source);
					MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
					AESMode.Key = GetLegalKey();
					AESMode.IV = GetLegalIV();
					ICryptoTransform encrypto = AESMode.CreateDecryptor();

					CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
					// StreamReader decodes as UTF-8 by default, matching the UTF-8 bytes Encrypt
					// wrote.
					StreamReader sr = new StreamReader(cs);

					return sr.ReadToEnd();
				}
				catch 
				{
					return "" ;
				}
			}
		}

		/// <summary>
		/// Rijndael in ECB mode with PKCS7 padding; the UTF-8 bytes of Key must be 16, 24 or 32
		/// long or both methods return an empty string.
		/// </summary>
		public class AES256
		{
			private string Key = "REPLACE_WITH_32_BYTE_AES256_KEY!";
			public AES256()
			{
				
			}
			public string Encrypt(string toEncrypt)
			{
				try
				{
					byte[] keyArray=System.Text.UTF8Encoding.UTF8.GetBytes(Key);
					byte[] toEncryptArray=System.Text.UTF8Encoding.UTF8.GetBytes(toEncrypt);
				
					RijndaelManaged rDel=new RijndaelManaged(); 
					rDel.Key=keyArray;
					rDel.Mode=CipherMode.ECB; 
					rDel.Padding=PaddingMode.PKCS7;
					ICryptoTransform cTransform=rDel.CreateEncryptor(); 
					byte[] resultArray=cTransform.TransformFinalBlock(toEncryptArray,0,
						toEncryptArray.Length);
					
					return Convert.ToBase64String(resultArray, 0, resultArray.Length); 
				}
				catch
				{
					return "";
				}
		}

			public string Decrypt(string toDecrypt) 
			{
				try
				{
					byte[] keyArray = UTF8Encoding.UTF8.GetBytes(Key);
					byte[] toEncryptArray = Convert.FromBase64String(toDecrypt);

					RijndaelManaged rDel = new RijndaelManaged();
					rDel.Key = keyArray;
					rDel.Mode = CipherMode.ECB;
					rDel.Padding = PaddingMode.PKCS7;
					ICryptoTransform cTransform = rDel.CreateDecryptor();
					byte[] resultArray = cTransform.TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
					return UTF8Encoding.UTF8.GetString(resultArray);
				}
				catch
				{
					return "";
				}
			}
		}

		/// <summary>
		/// Same scheme as AES: fixed key and IV strings are fitted to the cipher's lengths on every
		/// call.
		/// </summary>
		public class Rijndaels
		{
			private SymmetricAlgorithm sa;
			private string key;
			private string IV;

			public Rijndaels()
			{
				sa = new RijndaelManaged();
				key = "REPLACE_WITH_RIJNDAEL_KEY";
				IV  = "REPLACE_WITH_RIJNDAEL_IV";
				
			}

			private byte[] getKey()
			{
				string sTemp=key;
				sa.GenerateKey();
				byte[] bytTemp = sa.Key;
				int KeyLength = bytTemp.Length;

				if(key.Length > KeyLength)
				{
					sTemp = sTemp.Substring(0, KeyLength);
				}
				else
				{
					// This branch also runs when the lengths are equal, and then the padding adds
					// nothing.
					sTemp = sTemp.PadRight(KeyLength,' ');
				}

				return Encoding.ASCII.GetBytes(sTemp);
			}


			private byte[] getIV()
			{
				string sTemp = IV;
				sa.GenerateIV();
				byte[] bytTemp = sa.IV;
				int IVLength = bytTemp.Length;

				if(IV.Length > IVLength)
				{
					sTemp = sTemp.Substring(0, IVLength);
				}
				else
				{
					sTemp = sTemp.PadRight(IVLength,' ');
				}

				return Encoding.ASCII.GetBytes(sTemp);
			}

			/// <summary>
			/// Exceptions are not caught here; the output is Base64 of the CBC-or-default-mode
			/// ciphertext produced with the fitted key and IV.
			/// </summary>
			public string Encrypt(string re)
			{
				byte[] bytIn = System.Text.UTF8Encoding.UTF8.GetBytes(re);

				MemoryStream ms = new MemoryStream();
				sa.Key = getKey();
				sa.IV = getIV();

				ICryptoTransform encrypto = sa.CreateEncryptor();
				CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
				cs.Write(bytIn, 0, bytIn.Length);
				cs.FlushFinalBlock();

				// Read before closing; FlushFinalBlock has already written the padded last block.
				byte[] bytOut = ms.ToArray();
				ms.Close();
				cs.Close();

				return Convert.ToBase64String(bytOut);
			}
			/// <summary>
			/// Returns String.Empty if the Base64, key, IV or padding check fails.
			/// </summary>
			public string Decrypt(string rd)
			{
				try
				{
					byte[] bytIn = Convert.FromBase64String(rd);
					MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
					sa.Key = getKey();
					sa.IV = getIV();

					ICryptoTransform encrypto = sa.CreateDecryptor();
					CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
					StreamReader sr = new StreamReader(cs);
					string val = sr.ReadToEnd();
					ms.Close();
					cs.Close();
					return val;
				}
				catch
				{
					return String.Empty;
				}
			}
		}

		/// <summary>
		/// Builds N characters, each a digit or an uppercase letter; N of zero or less returns an
		/// empty string.
		/// </summary>
		public static string GetRndChar(int N)
		{
			string rndString = string.Empty;
			using (RNGCryptoServiceProvider rndNum = new RNGCryptoServiceProvider())
			{
				byte[] buffer = new byte[4];
				for (int i = 0; i < N; i++)
				{
					rndNum.GetBytes(buffer);
					// Masking the sign bit keeps randValue non-negative, so the remainders below
					// are never negative.
					int randValue = BitConverter.ToInt32(buffer, 0) & int.MaxValue;
					char c;
					// The lowest bit picks digit or letter; the rest of the value picks which one.
					if (randValue % 2 == 0)
					{
						// randValue 24 is even: 24/2=12, 12%10=2, giving '2'. randValue 37 is odd:
						// 37/2=18, 18%26=18, giving 'S'.
						c = (char)('0' + (char)(randValue / 2 % 10));
					}
					else
					{
						c = (char)('A' + (char)(randValue / 2 % 26));
					}
					rndString += c.ToString();
				}
			}
			return rndString;
		}

	}
}
