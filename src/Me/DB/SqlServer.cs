/*
 * Runs text SQL against SQL Server through a static SqlConnection and SqlCommand that every method
 * shares. The connection string is read from the SqlServerConnection app setting and can be
 * replaced through ConnectionString. Each public method follows the same order: OpenConn binds the
 * command and opens the connection, the method sets CommandText and executes, and CloseConn in a
 * finally block closes it; dataReader is the exception and leaves closing to its reader. Insert
 * and Update build their statements from Hashtable keys and pass the values as @-named parameters.
 * Delete and the query methods run the given text as is. Failures become null, 0 or false, and
 * some methods also show them in a message box.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlTypes;
using System.Data.Common;
using System.Data.OleDb;
/// <summary>
/// 数据库操作类
/// </summary>
namespace Me.DB
{
    public class SqlServer
    {
        /// <summary>
        /// Shared by every method; its connection string is refreshed from ConnectionString each
        /// time OpenConn finds it closed.
        /// </summary>
        protected static System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(); //数据库链接对象1
        /// <summary>
        /// Shared command; Insert and Update clear its Parameters before adding their own.
        /// </summary>
        protected static System.Data.SqlClient.SqlCommand comm = new System.Data.SqlClient.SqlCommand(); //设置SqlServer链接
        /*****用户登录信息******/
        private static string connectionString = System.Configuration.ConfigurationSettings.AppSettings["SqlServerConnection"];
        /// <summary>
        /// Gives the same mapping as Excel.MyOleDbType, except that strings of up to 255 characters
        /// map to VarChar instead of VarWChar.
        /// </summary>
        public static System.Data.OleDb.OleDbType MyOleDbType(object obj)
        {
            switch (obj.GetType().ToString())
            {
                // A 255-character string still maps to VarChar, while 256 or more gives
                // LongVarChar.
                case "System.String": if (obj.ToString().Length > 255) { return System.Data.OleDb.OleDbType.LongVarChar; } else { return System.Data.OleDb.OleDbType.VarChar; }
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
                default: return System.Data.OleDb.OleDbType.Empty;
            }
        }
        #region  SQLServer公共的操作方式
        #region [静态]从Config里面设置好链接，则设此静态属性,初始化ConnectionString属性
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
                // Stored unchanged, unlike Excel, and read by OpenConn the next time the
                // connection is closed.
                connectionString = value;
            }
        }
        #endregion
        #region 打开关闭测试链接
        /// <summary>
        /// 打开链接
        /// </summary>
        private static void OpenConn()
        {
            // An open connection keeps its current string, so a new ConnectionString applies only
            // after CloseConn.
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
                    // An open failure is only shown in a message box. The connection stays closed,
                    // so the caller's command then throws and takes that caller's own error path.
                    System.Windows.Forms.MessageBox.Show("<br />" + ex.Message);
                }
            }
        }
        /// <summary>
        /// 关闭链接
        /// </summary>
        private static void CloseConn()
        {
            if (conn.State == System.Data.ConnectionState.Open)
            {
                conn.Close();
                conn.Dispose(); comm.Dispose();
            }
        }
        #endregion
        #region  SQl语句执行
        /// <summary>
        /// 执行Sql语句
        ///  【2011年12月5日 19:52:58】
        /// </summary>
        /// <param name="SQL"></param>
        public static void excuteSql(string SQL)
        {
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;
                // Errors are shown in a message box and not rethrown, so callers get no signal;
                // Run is the variant that reports failure as false.
                comm.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("运行错误：" + ex.Message);
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 执行sql语句
        /// </summary>
        /// <param name="SQL"></param>
        /// <returns></returns>
        public static bool Run(string SQL)
        {
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;
                comm.ExecuteNonQuery();
                // true means only that the statement ran without error, even if no row was
                // affected.
                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 执行查询返回SqlDataReader集合
        /// 【2011年12月5日 19:53:10】
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static System.Data.SqlClient.SqlDataReader dataReader(string sqlstr)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                // CloseConnection makes closing the returned reader also close the shared
                // connection. With no finally here, the connection stays open until the caller
                // closes the reader.
                dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                try
                { if (dr != null) { dr.Close(); } CloseConn(); }
                catch { }
            }
            // ExecuteReader is the last step that can throw, so after a failure dr is still null.
            return dr;
        }
        #endregion
        #region 返回结果集

        #region 返回数据
        /// <summary>
        /// 返回查询第一行第一列数据
        /// 【2011年12月5日 19:53:24】
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static object Value(string sqlstr)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                // ExecuteScalar returns the first column of the first row, null when there is no
                // row, and DBNull.Value when that cell is NULL.
                return comm.ExecuteScalar();
            }
            catch
            {
                // Any error returns null, the same result as an empty query.
                try
                { dr.Close(); CloseConn(); return null; }
                catch { return null; }
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 返回字段数量。
        /// 】2011年12月5日 19:53:34】
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static int ValueCount(string sqlstr)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
                // FieldCount is the number of result columns, e.g. 3 for "select a, b, c from t",
                // whether or not any row matches.
                return dr.FieldCount;
            }
            catch
            {
                try
                { dr.Close(); CloseConn(); return 0; }
                catch { return 0; }
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 用于返回的是否包含数据
        /// 2011年12月5日 19:54:12
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static bool HasRows(string sqlstr)
        {
            System.Data.SqlClient.SqlDataReader dr = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                dr = comm.ExecuteReader(CommandBehavior.CloseConnection);
                // HasRows is read without calling Read, so it reports whether the first result set
                // has any row without consuming one.
                return dr.HasRows;
            }
            catch
            {
                try
                { dr.Close(); CloseConn(); return false; }
                catch { return false; }
            }
            finally
            {
                CloseConn();
            }
        }
        #endregion
        #region 通过第三方数据交互组建操作数据
        /// <summary>
        /// 通过SqlDataAdapter适配器从数据库读取数据并返回第一个单元
        /// </summary>
        public static object ValueOfDataSet(string sqlstr)
        {
            DataSet ds = DataSet(sqlstr);
            // A statement that returns no result set leaves ds with no tables, and Tables[0] then
            // throws.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0][0];
            }
            return null;
        }
        /// <summary>
        /// 从返回的DataTable 读取第一个单元
        /// </summary>
        public static object ValueOfDataTable(string sqlstr)
        {
            // Gives the same first-cell result as ValueOfDataSet, but through one DataTable; a
            // failed query or an empty result gives null.
            DataTable ds = DataTable(sqlstr);
            if (ds != null && ds.Rows.Count > 0)
            {
                return ds.Rows[0][0];
            }
            return null;
        }
        #endregion
        /// <summary>
        /// 返回的DataSet集
        /// </summary>
        public static DataSet DataSet(string SQL)
        {
            DataSet sqldataset = new DataSet();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;
                // The shared command is already bound to the open connection, so Fill uses it
                // without opening or closing the connection itself.
                sqlDataAdapter.SelectCommand = comm;
                // Each result set becomes a separate table in sqldataset.
                sqlDataAdapter.Fill(sqldataset);
                return sqldataset;
            }
            catch
            {
                return null;
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 返回datatable集
        /// 【2011年12月5日 19:54:50】
        /// </summary>
        /// <param name="sqlstr"></param>
        /// <returns></returns>
        public static DataTable DataTable(string sqlstr)
        {
            DataTable dataTable = new DataTable();
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                sqlDataAdapter.SelectCommand = comm;
                // Filling a single DataTable keeps only the rows of the first result set.
                sqlDataAdapter.Fill(dataTable);
                return dataTable;
            }
            catch
            { return null; }
            finally
            {
                CloseConn();
            }
        }
        
        /// <summary>
        /// 返回dataview集
        /// </summary>
        public static DataView DataView(string sqlstr)
        {
            System.Data.SqlClient.SqlDataAdapter sqlDataAdapter = new System.Data.SqlClient.SqlDataAdapter();
            System.Data.DataView dview = new DataView();
            System.Data.DataSet dataset = new DataSet();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                sqlDataAdapter.SelectCommand = comm;
                sqlDataAdapter.Fill(dataset);
                // Only the first result set is exposed, through its table's DefaultView, which
                // keeps that table reachable.
                dview = dataset.Tables[0].DefaultView;
                return dview;
            }
            catch { return null; }
            finally
            {
                CloseConn();
            }
        }
        #endregion
        #endregion
        #region 执行Sql语句的方式
        #region 参数化添加记录 2011年10月1日 06:42:09#
        /// <summary>
        /// 参数化添加记录 2011年10月1日 06:42:09#
        /// </summary>
        /// <param name="Tab"></param>
        /// <param name="Value"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        public static bool Insert(string Tab, Hashtable Value, string Where)
        {
            // A blank table name returns false before any SQL is built, while a null Tab or Where
            // throws at Trim.
            if (Tab.Trim().Equals(""))
            {
                return false;
            }
            // A condition not starting with "where" gets the keyword added, e.g. "id=5" becomes "
            // Where id=5"; a blank condition stays empty.
            if (!Where.Trim().ToLower().StartsWith("where") && !Where.Trim().Equals(""))
            {
                Where = " Where " + Where.Trim();
            }
            string strKeys = "";
            string strValues = "";
            string strSql = "";
            // Column names and @-parameter names are built in one enumeration, so each column
            // lines up with its value. For keys name and age this gives "name,age," and "@name
            // ,@age  ,".
            foreach (System.Collections.DictionaryEntry de in Value)
            {
                strKeys = strKeys + de.Key + ",";
                strValues = strValues + "@" + de.Key + "  ,";
            }
            // Dropping the last character removes the trailing comma. An empty Hashtable leaves
            // both strings empty, so Substring(0, -1) throws before any SQL runs.
            strKeys = strKeys.Substring(0, strKeys.Length - 1);
            strValues = strValues.Substring(0, strValues.Length - 1);
            // With a condition the values are selected, since only a select can carry a where clause.
            strSql = string.Format("insert  into " + Tab + " (" + strKeys + ") " + (Where.Trim().Equals("") ? "values (" + strValues + ") " : "select " + strValues + " ") + Where + "");
            // The connection is opened before the try, so the finally block's CloseConn covers
            // errors from binding and execution.
            OpenConn();
            // Clearing removes the parameters left by an earlier Insert or Update on the shared
            // command.
            comm.Parameters.Clear();
            try
            {
                foreach (System.Collections.DictionaryEntry de in Value)
                {
                    object tmpKey = de.Key;
                    object tmpValue = de.Value;
                    strKeys = string.Format("@" + tmpKey);
                    // AddWithValue infers the SQL type from the runtime type of each value.
                    comm.Parameters.AddWithValue(strKeys, tmpValue);//可扩展sqlType
                }
                comm.CommandText = strSql;
                comm.CommandType = CommandType.Text;
                int result = comm.ExecuteNonQuery();
                // Returns true only when at least one row was inserted, so an insert-select whose
                // condition matches nothing returns false.
                if (result >= 1)
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception Ex)
            {
                System.Windows.Forms.MessageBox.Show("失败！ " + Ex.Message);
                return false;
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 【2011年12月5日 19:56:02】
        /// </summary>
        /// <param name="Tab"> 数据表名称</param>
        /// <param name="Value"> 数据集合</param>
        /// <returns></returns>
        public static bool Insert(string Tab, Hashtable Value)
        {
            return Insert(Tab, Value, "");
        }
        #endregion
        #region  参数化更新记录 2011年10月1日 06:55:31#
        /// <summary>
        /// 参数化更新记录*
        /// 【2011年12月5日 22:13:32】
        /// </summary>
        /// <param name="Tab"> 数据表名称</param>
        /// <param name="Value"> 数据集合</param>
        /// <param name="Where"> 更新条件</param>
        /// <returns></returns>
        public static bool Update(string Tab, Hashtable Value, string Where)
        {
            if (Tab.Trim().Equals(""))
            {
                return false;
            }
            if (!Where.Trim().ToLower().StartsWith("where") && !Where.Trim().Equals(""))
            {
                Where = " Where " + Where.Trim();
            }
            string strValues = "";
            string strKeys = " Set ";
            string strSql = "";
            foreach (System.Collections.DictionaryEntry de in Value)
            {
                strValues = de.Key.ToString();
                strKeys += strValues + "=@" + strValues + ",";
            }
            strKeys = strKeys.Substring(0, strKeys.Length - 1);
            // For Tab T, keys a and b and Where "id=5", this builds "Update T Set a=@a,b=@b  Where
            // id=5".
            strSql = "Update " + Tab + strKeys + " " + Where;
            OpenConn();
            comm.CommandType = CommandType.Text;
            comm.Parameters.Clear();
            comm.CommandText = strSql;
            try
            {
                foreach (System.Collections.DictionaryEntry de in Value)
                {
                    object tmpKey = de.Key;
                    object tmpValue = de.Value;
                    strValues = "@" + tmpKey;
                    comm.Parameters.AddWithValue(strValues, tmpValue);//可扩展sqlType
                }
                int result = comm.ExecuteNonQuery();
                // Returns true only when at least one row changed; errors also give false, and
                // unlike Insert no message box is shown.
                if (result >= 1)
                {
                    return true;
                }
                else { return false; }
            }
            catch
            {
                return false;
            }
            finally
            {
                CloseConn();
            }
        }
        /// <summary>
        /// 【2011年12月5日 19:56:35】
        /// </summary>
        /// <param name="Tab"></param>
        /// <param name="Value"></param>
        /// <returns></returns>
        public static bool Update(string Tab, Hashtable Value)
        {
            // With an empty condition the statement has no where clause and updates every row of
            // the table.
            return Update(Tab, Value, "");
        }

        #endregion
        #region 修改记录
        /// <summary>
        /// 删除操作
        /// 【2011年12月5日 19:56:43】
        /// </summary>
        /// <param name="Tab"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        public static bool Delete(string Tab, string Where)
        {
            // A blank condition, or one that is only the word "where", returns false without
            // running anything.
            if (Tab.Trim().Equals("") || Where.Trim().Equals("") || Where.Trim().ToLower().Equals("where"))
            {
                return false;
            }
            if (!Where.Trim().ToLower().StartsWith("where") && !Where.Trim().Equals(""))
            {
                // E.g. "id=5" becomes " WHERE id=5", so for table T the statement is "DELETE FROM
                // T  WHERE id=5".
                Where = " WHERE " + Where.Trim();
            }
            string strSql = "DELETE FROM " + Tab + " " + Where;
            // Run reports an error as false, and returns true even when no row was deleted.
            return SqlServer.Run(strSql);
        }

        #endregion
        #endregion
    }
}
