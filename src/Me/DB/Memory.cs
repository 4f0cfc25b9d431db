/*
 * Converts objects to and from bytes, Base64 text and streams with BinaryFormatter, and converts
 * text to and from bytes with UTF-8 or the system default encoding. ConvertToByte and toBinarys
 * produce raw formatter bytes, which ConvertToObject and toObjects read back.
 * SerializeObjectAsString wraps those bytes in Base64 text, and ObjSerialize encodes that text
 * again as default-encoded bytes. Output from ObjSerialize is therefore not raw formatter bytes
 * and goes back only through ObjDeserialize. SerializeStringAsObject and DeSerializeBinary catch
 * their own errors, show them in a message box and return null instead of throwing.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
#region 内存操作类
namespace Me.DB
{
	public class Memory
	{
		/// <summary>
		/// All members are static, and the private constructor keeps callers from creating
		/// instances.
		/// </summary>
		private Memory() { }
		#region 为了兼容本框架原来基本操作类
		/// <summary>
		/// 把对象转为 byte[]  2011-12-24 修改为新写法。
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static byte[] ConvertToByte(object obj)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream ms = new MemoryStream();
			// Serialize throws for a type not marked serializable, and that exception reaches the
			// caller from this method.
			bf.Serialize(ms, obj);
			byte[] bt = ms.ToArray();//将文本的内容转为byte
			ms.Close();
			ms.Dispose();
			return bt;
		}
		/// <summary>
		/// 把byte[] 解析为对象  2011-12-24 修改为新写法。
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public static object ConvertToObject(byte[] data)
		{
			BinaryFormatter bf = new BinaryFormatter();
			MemoryStream stream = new MemoryStream(data);
			// Clearing the parameter only drops this method's reference; the caller's array is
			// unchanged.
			data = null;
			object obj = bf.Deserialize(stream);
			stream.Close();
			stream.Dispose();
			return obj;
		}
		#endregion
		#region 序列化与反序列化操作方式一
		/// <summary>
		/// 序列化操作方式一
		/// 【2012年1月13日 16:29:48】
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static string SerializeObjectAsString(object obj)
		{
			// Null gives an empty string. SerializeStringAsObject turns that back into null,
			// because an empty Base64 string decodes to zero bytes and a zero-length stream is
			// skipped.
			if (obj != null)
			{
				System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				string str = string.Empty;
				using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
				{
					iFormatter.Serialize(stream, obj);
					byte[] byteAry = new byte[stream.Length];
					byteAry = stream.ToArray();
					// Base64 keeps the binary payload as ASCII text, with every 3 bytes becoming 4
					// characters, so a 30-byte payload gives 40 characters.
					str = Convert.ToBase64String(byteAry);
					stream.Flush();
					stream.Close(); stream.Dispose();
				}
				return str;
			}
			return string.Empty;
		}
		/// <summary>
		/// 反序列化为对象
		/// 【2012年1月13日 16:29:38】
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
		public static object SerializeStringAsObject(string str)
		{
			System.Runtime.Serialization.IFormatter iFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			object obj = null;
			try
			{
				// Invalid Base64 or a null str throws here, and the catch below handles both.
				byte[] byteAry = Convert.FromBase64String(str);
				if (byteAry != null)
				{
					using (System.IO.Stream stream = new System.IO.MemoryStream(byteAry, 0, byteAry.Length))
					{
						// A zero-length payload leaves obj null instead of calling Deserialize.
						if (stream.Length > 0) obj = iFormatter.Deserialize(stream);
						stream.Close();
						stream.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				// The error is shown to the user and null is returned, so a failure looks the same
				// to callers as a serialized null.
				MessageBox.Show("将字符串反序列化为对象 ：" + ex.Message);
			}
			return obj;
		}
		#endregion
		#region 序列化与反序列化方式二
		/// <summary>
		/// 【2012年1月13日 16:36:59】
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public static byte[] ObjSerialize(object obj)
		{
			// ObjDeserialize reverses this by decoding the bytes with the same default encoding
			// and then reading the Base64 text.
			return GetBytes(SerializeObjectAsString(obj));
		}
		public static object ObjDeserialize(byte[] byt)
		{
			// A null byt becomes an empty string through GetString, which then yields null.
			return SerializeStringAsObject(Memory.GetString(byt));
		}
		#endregion
		#region 编码二进制与中文互转（二使用编码二进制表示）
		#region 字符串转二进制表示
		/// <summary>
		/// 字符串转二进制表示 2012年1月13日 17:04:49
		/// </summary>
		/// <param name="strText"></param>
		/// <returns></returns>
		public static string CovStringToBetystr(string strText)
		{
			byte[] bText = null;
			string strResult = "";
			Encoding uniEncoding = Encoding.UTF8;
			bText = uniEncoding.GetBytes(strText);
			// Each UTF-8 byte is written as a decimal number after a space, e.g. "A中" gives " 65
			// 228 184 173".
			for (int nIndex = 0; nIndex < bText.Length; nIndex++)
			{
				strResult += " " + bText[nIndex].ToString();
			}
			// Trimming the leading space leaves single separators, e.g. "65 228 184 173"; an empty
			// input gives an empty string.
			return strResult.TrimStart(' ');
		}
		/// <summary>
		/// 将原始编码格式的二进制表示转换为文本格式的二进制表示 2012年1月13日 17:04:58
		/// </summary>
		/// <param name="strBin"></param>
		/// <returns></returns>
		public static string CovBetystrToString(string strBin)
		{
			// Input must use single spaces exactly as CovStringToBetystr writes them; an empty
			// token fails Byte.Parse, and a value above 255 overflows.
			string[] strBin1 = strBin.Split(' ');
			// Values are parsed into a Byte array created through reflection and then copied into
			// byteBin for decoding.
			Array arBin = Array.CreateInstance(Type.GetType("System.Byte"), strBin1.Length);
			for (int i = arBin.GetLowerBound(0); i <= arBin.GetUpperBound(0); i++)
			{
				arBin.SetValue(System.Byte.Parse(strBin1[i]), i);
			}
			byte[] byteBin = new byte[strBin1.Length];
			for (int i = arBin.GetLowerBound(0); i <= arBin.GetUpperBound(0); i++)
			{
				byteBin[i] = (byte)arBin.GetValue(i);
			}
			Encoding uniEncoding = System.Text.Encoding.UTF8;
			// Decoding as UTF-8 matches CovStringToBetystr, so "65 228 184 173" returns "A中".
			return uniEncoding.GetString(byteBin);
		}

		#endregion
		#endregion
		#region 字符串和byte[]之间的转换 【2012年1月13日 16:45:39】
		/// <summary>
		/// 将字符串转换为byte[]集合 
		/// 【2012年1月13日 16:45:39】
		/// </summary>
		/// <param name="strText"></param>
		/// <returns></returns>
		public static byte[] GetBytes(string strText)
		{
			// Uses the system default encoding, and GetString gives back the original text only
			// when it decodes with that same encoding.
			return Encoding.Default.GetBytes(strText);
		}
		/// <summary>
		/// 将byte[] 集合转换为字符串
		/// 【2012年1月13日 16:45:32】
		/// </summary>
		/// <param name="strBin"></param>
		/// <returns></returns>
		public static string GetString(byte[] strBin)
		{
			if (strBin != null)
			{
				return System.Text.Encoding.Default.GetString(strBin);
			}
			// Null input gives an empty string rather than throwing.
			return string.Empty;
		}
		#endregion
		#region byte[] 和 MemoryStream 对象的转换

		/// <summary>
		/// byte 和 MemoryStream 流对象之间的转换
		/// </summary>
		/// <param name="Bytes"></param>
		/// <returns></returns>
		public static System.IO.MemoryStream byteToMomory(byte[] Bytes)
		{
			// 128 is only the starting capacity, and the stream grows as Write needs more room.
			System.IO.MemoryStream ms = new System.IO.MemoryStream(128);
			try
			{
				// A null Bytes throws inside the try and is ignored, leaving an empty stream;
				// after a write the position sits after the data.
				ms.Write(Bytes, 0, Bytes.GetLength(0));
			}
			catch { }
			return ms;
		}
		/// <summary>
		/// 序列化为流对象
		/// 【2012年1月13日 16:16:36】
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public static System.IO.MemoryStream SerializeBinary(Object request)
		{
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter serializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			System.IO.MemoryStream memStream = new System.IO.MemoryStream();
			serializer.Serialize(memStream, request);
			// The stream is returned positioned after its data; ToArray ignores the position, and
			// DeSerializeBinary rewinds before reading.
			return memStream;
		}
		/// <summary>
		/// 对象转换为字节流
		/// 【2012年1月13日 16:18:44】
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		public static byte[] toBinarys(Object request)
		{
			return SerializeBinary(request).ToArray();
		}
		/// <summary>
		/// 字节流转换为对象
		/// 【2012年1月13日 16:20:48】
		/// </summary>
		/// <param name="bytes"></param>
		/// <returns></returns>
		public static object toObjects(byte[] bytes)
		{
			// Counterpart of toBinarys: the bytes are written into a new stream and deserialized,
			// and an error shows a message box and gives null.
			return DeSerializeBinary(byteToMomory(bytes));
		}
		/// <summary>
		/// 流对象序列化为 object 对象
		/// 【2012年1月13日 16:17:14】
		/// </summary>
		/// <param name="memStream"></param>
		/// <returns></returns>
		public static Object DeSerializeBinary(System.IO.MemoryStream memStream)
		{
			object response = null;
			try
			{
				// Rewinding is required because streams from byteToMomory and SerializeBinary are
				// left positioned after their data.
				memStream.Position = 0;
				System.Runtime.Serialization.Formatters.Binary.BinaryFormatter deserializer = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
				response = deserializer.Deserialize(memStream);
				// The stream is closed only on success, so after a failure the caller's stream
				// stays open.
				memStream.Close();
			}
			catch (Exception ex)
			{
				System.Windows.Forms.MessageBox.Show("流反解错误：" + ex.Message + "建议先将对象序列化为 bytes [] (Object.ToByte() 或者 Me.DB.Memory.toBinarys ( obj ) )。");
			}
			return response;
		}
		#endregion
	}
}
#endregion
