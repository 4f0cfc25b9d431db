/*
 * Runs text SQL against a workbook through OLE DB, using one static connection and one static
 * command that every query method shares. Each method follows the same order: OpenConn binds the
 * command and opens the connection, the method runs its statement, and CloseConn in a finally
 * block closes it again. The connection string starts from the built-in workbook string passed
 * through CorrConnstring. Any value later set through ConnectionString goes through the same
 * conversion before OpenConn reads it. Query errors come back as null, while excuteSql shows them
 * in a message box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.OleDb;
namespace Me.DB
{
	public class Excel
	{
		/// <summary>
		/// HDR=YES makes the first worksheet row supply the column names, so queries refer to
		/// columns by those header texts.
		/// </summary>
		private static string ExcelConnString = "Provider=Microsoft.ACE.OLEDB.12.0;Extended Properties=\"Excel 12.0 Xml;HDR=YES\";Data Source=E:\\test.xlsx;";//2012年4月7日 15:06:16
		/// <summary>
		/// Shared by every method; OpenConn copies ConnectionString into it each time it finds it
		/// closed, so a new string takes effect at the next open.
		/// </summary>
		protected static System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection();
		protected static System.Data.OleDb.OleDbCommand comm = new System.Data.OleDb.OleDbCommand();
		/// <summary>
		/// Static initializers run in text order, so ExcelConnString already holds its value when
		/// this conversion runs.
		/// </summary>
		private static string connectionString = CorrConnstring(ExcelConnString);
		#region OleDb类型识别
		/// <summary>
		/// Picks an OLE DB parameter type from the runtime type name of obj; GetType is called on
		/// obj, so a null argument throws.
		/// </summary>
		public static System.Data.OleDb.OleDbType MyOleDbType(object obj)
		{
			switch (obj.GetType().ToString())
			{
				// Strings longer than 255 characters map to LongVarChar and others to VarWChar,
				// e.g. a 300-character string gives LongVarChar.
				case "System.String": if (obj.ToString().Length > 255) { return System.Data.OleDb.OleDbType.LongVarChar; } else { return System.Data.OleDb.OleDbType.VarWChar; }
				case "System.Int16": return System.Data.OleDb.OleDbType.SmallInt;
				case "System.Int32": return System.Data.OleDb.OleDbType.Integer;
				case "System.Single": return System.Data.OleDb.OleDbType.Single;
				case "System.Double": return System.Data.OleDb.OleDbType.Double;
				case "System.Boolean": return System.Data.OleDb.OleDbType.Boolean;
				case "System.Decimal": return System.Data.OleDb.OleDbType.Numeric;
				case "System.DateTime": return System.Data.OleDb.OleDbType.Date;
				case "System.DateTime2": return System.Data.OleDb.OleDbType.DBDate;
				case "System.DateTimeOffset": return System.Data.OleDb.OleDbType.DBTimeStamp;
				case "System.Time": return System.Data.OleDb.OleDbType.Date;
				case "System.Binary": return System.Data.OleDb.OleDbType.Binary;
				case "System.Byte": return System.Data.OleDb.OleDbType.UnsignedTinyInt;
				case "System.Byte[]": return System.Data.OleDb.OleDbType.LongVarBinary;
				case "System.Currency": return System.Data.OleDb.OleDbType.Currency;
				case "System.Date": return System.Data.OleDb.OleDbType.Date;
				// Any other runtime type, such as Int64, falls through to Empty.
				default: return System.Data.OleDb.OleDbType.Empty;
			}
		}
		#endregion
		#region 获取或设置 连接字符串
		/// <summary>
		/// 获取或设置连接字符串
		/// </summary>
		public static string ConnectionString
		{
			get
			{
				return connectionString;
			}
			set
			{
				// The converted string is stored, so the getter returns the CorrConnstring result
				// rather than the raw value.
				connectionString = CorrConnstring(value);
			}
		}
		#endregion

		#region  字符串转换 CorrConnstring 2012年4月7日 15:18:35
		/// <summary>
		/// 字符串转换 CorrConnstring 2012年4月7日 15:18:35
		/// </summary>
		/// <returns></returns>
		public static string CorrConnstring(string AppSettings)
		{
			// Conversion is delegated entirely to Access.CorrConnstring, so both classes treat
			// connection strings the same way.
			return Access.CorrConnstring(AppSettings);
		}
		#endregion
		#region 打开关闭链接类方法

		/// <summary>
		/// 打开链接
		/// </summary>
		private static void OpenConn()
		{
			// An already open connection keeps its current string and command binding.
			if (conn.State == System.Data.ConnectionState.Closed)
			{
				//使用指定的链接字符串实例化SqlCandConnection
				conn.ConnectionString = ConnectionString;
				comm.Connection = conn;
				try
				{
					conn.Open();
				}
				catch (Exception ex)
				{
					// Only the message text is carried over, so callers get a plain Exception
					// instead of the provider's exception type.
					throw new Exception(ex.Message);
				}
			}
		}
		/// <summary>
		/// 关闭链接
		/// </summary>
		private static void CloseConn()
		{
			// Only an open connection is closed and disposed; the same conn and comm objects are
			// opened again by the next OpenConn.
			if (conn.State == System.Data.ConnectionState.Open)
			{
				conn.Close();
				conn.Dispose(); comm.Dispose();
			}
		}
		#endregion
		#region 数据查询

		/// <summary>
		/// 返回查询第一行第一列数据
		/// </summary>
		public static object Value(string sqlstr)
		{
			System.Data.OleDb.OleDbDataReader dr = null;
			try
			{
				OpenConn();
				comm.CommandText = sqlstr;
				comm.CommandType = CommandType.Text;
				// CloseConnection ties the connection to the reader, so closing the reader also
				// closes conn.
				dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
				// Only the first column of the first row is returned, and a result with no row
				// gives null.
				if (dr.Read())
				{
					return dr[0];
				}
				else { return null; }
			}
			catch
			{
				// Every error, including one raised while closing, ends in null rather than an
				// exception.
				try
				{ dr.Close(); CloseConn(); return null; }
				catch { return null; }
			}
			finally
			{ CloseConn(); }
		}


		/// <summary>
		/// 返回的DataSet集
		/// 【2011年12月5日 19:09:05】
		/// </summary>
		/// <param name="SQL"></param>
		/// <returns></returns>
		public static DataSet Dataset(string SQL)
		{
			DataSet ds = new DataSet();
			try
			{
				OpenConn();
				// The adapter runs on the already open shared connection, so Fill leaves it open
				// and the finally block closes it.
				OleDbDataAdapter oda = new OleDbDataAdapter(SQL, conn);
				// Each result set of the SQL becomes its own table in ds.
				oda.Fill(ds);
				return ds;
			}
			catch { return null; }
			finally
			{
				CloseConn();
			}
		}
		/// <summary>
		/// 返回datatable集
		/// </summary>
		public static DataTable Datatable(string SQL)
		{
			DataSet ds = Dataset(SQL);
			if (ds != null)
			{
				// Only the first table is returned, and a failed query gives null here as well.
				return ds.Tables[0];
			}
			return null;
		}
		#endregion
		#region 执行Sql语句
		/// <summary>
		/// 执行Sql语句
		/// </summary>
		/// <param name="SQL"></param>
		public static void excuteSql(string SQL)
		{
			try
			{
				OpenConn();
				comm.CommandType = CommandType.Text;
				comm.CommandText = SQL;
				// The affected-row count is kept only in k, and errors are shown in a message box
				// rather than passed to the caller.
				int k = comm.ExecuteNonQuery();
			}
			catch (Exception e)
			{ MessageBox.Show(e.Message); }
			finally
			{ CloseConn(); }
		}
		#endregion
	}
}
