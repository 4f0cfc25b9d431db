/*
 * Runs SQL against an OLE DB (Access-style) database through one static OleDbConnection and one
 * static OleDbCommand, whose connection string starts as the "AccessConnection" app setting.
 * Nearly every public method follows the same path: OpenConn sets the connection string and binds
 * the shared command, the method puts its SQL (and, for Insert and Update, its parameters) on that
 * command and executes it, and CloseConn runs in a finally block. Failures mostly come back as
 * null, false, 0 or a message box rather than as exceptions. Insert and Update build their SQL
 * from Hashtable keys. The resource helpers pair database deletes or updates with deleting or
 * moving the files named in the location and thumbnail columns. Because the connection and command
 * are shared statics, two calls running at once would overwrite each other's command text and
 * connection.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Collections;
using System.IO;


namespace Me.DB
{
    using File = System.IO.File;
      /// <summary>
    /// Microsoft Access 的摘要说明。
    /// </summary>
    public  class Access
    {

        #region 静态方法


        /// <summary>
        /// Converts a System.Type to a ADO.NET OleDbType
        /// </summary>
        /// <param name="obj">the object</param>
        /// <returns>The corresponding OleDbType</returns>
        public static OleDbType MyOleDbType(object obj)
        {
            // Picks the OleDbType by comparing the runtime type's full name as a string. For
            // example, "abc" gives "System.String", and its length of 3 selects VarWChar. A null
            // argument throws at GetType before any case is tried.
            switch (obj.GetType().ToString())
            {
                case "System.String":
                    // The 255-character boundary is inclusive: a 255-character string maps to
                    // VarWChar, and a 256-character one maps to LongVarChar.
                    if (obj.ToString().Length <= 255)
                        return OleDbType.VarWChar;
                    else
                        return OleDbType.LongVarChar;
                case "System.Int16":
                    return OleDbType.SmallInt;
                case "System.Int32":
                    return OleDbType.Integer;
                case "System.Single":
                    return OleDbType.Single;
                case "System.Double":
                    return OleDbType.Double;
                case "System.Boolean":
                    return OleDbType.Boolean;
                case "System.Decimal":
                    return OleDbType.Numeric;
                case "System.DateTime":
                    return OleDbType.Date;
                case "System.DateTime2":
                    return OleDbType.DBDate;
                case "System.DateTimeOffset":
                    return OleDbType.DBTimeStamp;
                case "System.Time":
                    return OleDbType.Date;
                case "System.Binary":
                    return OleDbType.Binary;
                case "System.Byte":
                    return OleDbType.UnsignedTinyInt;
                // A byte array's type name is "System.Byte[]", so any binary payload maps to
                // LongVarBinary whatever its length.
                case "System.Byte[]":
                    return OleDbType.LongVarBinary;
                case "System.Currency":
                    return OleDbType.Currency;
                case "System.Date":
                    return OleDbType.Date;
                default:

                    // Any type name with no matching case lands here, for example System.Int64 or
                    // System.Guid, and the caller receives OleDbType.Empty.
                    return OleDbType.Empty;
            }
        }

        /// <summary>
        /// Test
        /// </summary>
        public static void Test()
        {
            // This connection check reports its result through a message box, so it needs a UI
            // thread. It shows the exception text on failure and never throws.
            try
            {
                OpenConn();
                MessageBox.Show("    连接成功！    ");

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 测试连接是否成功
        /// </summary>
        public static bool isConn()
        {
            // The finally block runs after the return value is chosen, so the probe connection is
            // closed again whether the open succeeded or failed.
            try
            {
                OpenConn();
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
        #endregion   静态 方法   

        #region 重点
        /// <summary>
        /// OpenConn reads this only when the shared connection is closed, so a new value takes
        /// effect on the next open.
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = CorrConnstring(value); }
        }
        /// <summary>
        /// 设置默许连接字符串
        /// </summary>
         public static void UsingDefaultConntionString()
         {
             // Restores the value read from configuration when the class was first used, undoing
             // any earlier assignment to ConnectionString.
             ConnectionString = DefaultConntionString;
         }
         /// <summary>
         /// Returns its argument unchanged, so the ConnectionString setter stores exactly what it
         /// is given.
         /// </summary>
         public static  string CorrConnstring(string AppSettings)
       {
           return AppSettings;
       }
        //  为了方便开发者####################################
        protected static OleDbConnection conn = new OleDbConnection();
        /// <summary>
        /// Every query method overwrites this command's CommandText. Only Insert and Update clear
        /// and refill its Parameters.
        /// </summary>
        protected static OleDbCommand comm = new OleDbCommand();

        /// <summary>
        /// Static initialisation reads the app setting once. If the key is missing, the value is
        /// null until ConnectionString is assigned.
        /// </summary>
        private static string connectionString = ConfigurationSettings.AppSettings["AccessConnection"];
        /// <summary>
        /// Holds a second copy of the same setting, so that UsingDefaultConntionString can restore
        /// it after ConnectionString has been replaced.
        /// </summary>
        private static string DefaultConntionString = System.Configuration.ConfigurationSettings.AppSettings["AccessConnection"];
        #endregion
        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public Access()
        {

        }




        #region   配置连接



        #region   打开、 关闭 数据库连接

        /// <summary>
        /// 打开数据库连接
        /// </summary>
        private static void OpenConn()
        {
            // The method acts only when the connection is Closed. An already open connection is
            // reused as it is, without reapplying ConnectionString.
            if (conn.State == ConnectionState.Closed)
            {
                conn.ConnectionString = ConnectionString;   //连接字符串，
                // Binding here lets each caller use comm right after OpenConn without setting
                // Connection itself.
                comm.Connection = conn;  //竞然要在每个ＳＱＬ执行地方同时写 命令的这句，才行。怕闪了腰，保险期间就写在这里。

                try
                {
                    conn.Open();//一般在用OleDb...类时，总是要用到Open（）和Close（）函数。
                }
                catch (Exception exp)
                {
                    // Rethrowing as a plain Exception keeps only the message, so callers cannot
                    // catch a specific OleDbException type from here.
                    throw new Exception(exp.Message);

                }

            }
        }

        /// <summary>
        /// 关闭数据库连接
        /// </summary>
        private static void CloseConn()
        {
            // The method only closes and disposes when the state is Open. OpenConn reassigns the
            // connection string on each later open from Closed, so the next call starts again from
            // the stored ConnectionString.
            if (conn.State == ConnectionState.Open)
            {
                conn.Close();
                conn.Dispose();
                comm.Dispose();
            }
        }

        #endregion

        #endregion

        #region 执行无返回SQL语句 和测试是否成功    excuteSql/run

        /// <summary>
        ///执行SQL语句    可以获得异常信息
        /// </summary>
        public static void excuteSql(string SQL)
        {
            // Errors go to a message box and are not rethrown, so the caller cannot tell whether
            // the statement ran.
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;

                comm.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message);
            }
            finally
            {
                CloseConn();
            }


        }

        /// <summary>
        /// 执行SQL语句     成功返回true
        /// </summary>
        public static bool Run(string SQL)
        {
            // Returns true when ExecuteNonQuery completes without an exception, even if the
            // statement affected no rows, because the affected-row count is discarded.
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;
                comm.ExecuteNonQuery();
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

        #endregion

        #region 执行sql语句 返回OleDbDataReader
        /// <summary>
        /// 执行sql语句，返回OleDbDataReader
        /// </summary>
        public static OleDbDataReader dataReader(string sqlstr)
        {
            // Unlike the other query methods, this one has no finally block, so the connection
            // stays open while the caller reads.
            OleDbDataReader rdrYx = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                // With CommandBehavior.CloseConnection, closing the returned reader also closes
                // the shared connection, so the caller must close the reader when done.
                rdrYx = comm.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                try
                {
                    if (rdrYx != null) { rdrYx.Close(); }
                    CloseConn();
                }
                catch { }
            }
            // The result is null when opening or executing failed, so callers must check for null
            // before reading.
            return rdrYx;
        }


        /// <summary>
        /// 第一行第一位的值 object类型
        /// </summary>
        public static object Value(string sqlstr)
        {
            OleDbDataReader rdrYx = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                // ExecuteScalar returns the first column of the first row. It gives null for an
                // empty result, and DBNull.Value when that cell holds a database NULL.
                return comm.ExecuteScalar();
            }
            catch
            {
                // Both inner paths return null, so to the caller a failed query looks the same as
                // a query with no rows.
                try
                {
                    rdrYx.Close();
                    CloseConn();
                    return null;
                }
                catch
                {
                    return null;
                }
            }
            finally
            {
                CloseConn();
            }
        }


        /// <summary>
        /// 查询出的字段值
        /// </summary>
        public static int ValueCount(string sqlstr)
        {
            OleDbDataReader rdrYx = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                rdrYx = comm.ExecuteReader(CommandBehavior.CloseConnection);
                // FieldCount is the number of columns in the result, not the number of rows. For
                // example, "select a,b from t" gives 2 even when t is empty.
                return rdrYx.FieldCount;
            }
            catch
            {
                try
                {
                    rdrYx.Close();
                    CloseConn();
                    return 0;
                }
                catch
                {
                    return 0;
                }
            }
            finally
            {
                CloseConn();
            }
        }

        /// <summary>
        /// 是否有值，是true
        /// </summary>
        public static bool HasRows(string sqlstr)
        {
            OleDbDataReader rdrYx = null;
            try
            {
                OpenConn();
                comm.CommandText = sqlstr;
                comm.CommandType = CommandType.Text;
                rdrYx = comm.ExecuteReader(CommandBehavior.CloseConnection);
                // Returns true when at least one row matched. A failed query also returns false,
                // so false does not prove the table lacks matching rows.
                return rdrYx.HasRows;
            }
            catch
            {
                try
                {
                    rdrYx.Close();
                    CloseConn();
                    return false;
                }
                catch
                {
                    return false;
                }
            }
            finally
            {
                CloseConn();
            }
        }



        /// <summary>
        /// 第一行第一位的值 object类型
        /// </summary>
        public static object ValueOfDataSet(string sqlstr)
        {
            // Reads cell [0][0] of the first filled table. A database NULL in that cell comes back
            // as DBNull.Value, not null.
            DataSet ds = DataSet(sqlstr);
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                // Null comes back when the query fails or returns no rows.
                return ds.Tables[0].Rows[0][0];
            }
            else { return null; }

        }

        /// <summary>
        /// 第一行第一位的值 object类型
        /// </summary>
        public static object ValueOfDataTable(string sqlstr)
        {
            // Works like ValueOfDataSet but goes through DataTable, with the same null-on-failure
            // and DBNull behaviour.
            DataTable dt = DataTable(sqlstr);
            if (dt != null && dt.Rows.Count > 0)
            {
                // Null comes back when the query fails or returns no rows.
                return dt.Rows[0][0];
            }
            else { return null; }

        }
        #endregion

        #region DataSet/DataTable/DataGrid/datagridview
        #region    DataSet

        /// <summary>
        /// 得到DataSet
        /// </summary>
        public static DataSet DataSet(string SQL)
        {
            // Fill uses the already opened shared connection and leaves it open, so the finally
            // CloseConn is what closes it. Any exception returns null instead of a partial
            // DataSet.
            DataSet anYx = new DataSet();
            OleDbDataAdapter aAdapterYx = new OleDbDataAdapter();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = SQL;
                // The adapter reuses the shared command as its select command, so CommandText must
                // be set before Fill.
                aAdapterYx.SelectCommand = comm;
                aAdapterYx.Fill(anYx);
                return anYx;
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

        #endregion

        #region   DataTable

        /// <summary>
        /// 以Sql查询为源 获得一个DataTable
        /// </summary>
        public static DataTable DataTable(string sqlstr)
        {

            // Does the same as DataSet but fills a single DataTable, and returns null on any
            // failure.
            DataTable da = new DataTable();
            OleDbDataAdapter rdrYx = new OleDbDataAdapter();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                rdrYx.SelectCommand = comm;
                rdrYx.Fill(da);

                return da;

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
        #endregion

        #region   DataView

        /// <summary>
        /// 以sql语句查询 ,获得DataView
        /// </summary>
        public static  DataView DataView(string sqlstr)
        {

            OleDbDataAdapter oda = new OleDbDataAdapter();
            DataView dv = new DataView();
            DataSet ds = new DataSet();
            try
            {
                OpenConn();
                comm.CommandType = CommandType.Text;
                comm.CommandText = sqlstr;
                oda.SelectCommand = comm;

                oda.Fill(ds);
                // The returned view is the DefaultView of the first filled table, so it stays tied
                // to that table and to the DataSet holding it.
                dv = ds.Tables[0].DefaultView;
                return dv;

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

        #endregion



        #endregion

        #region 扩展   确定实体/数据字典/表名表结构/连接状况/datagridview/top/OleDbInfoMessageEventHandler

        #region 数据库结构 获得树状表


        /// <summary>
        /// Lists the names of user tables. The restriction array is catalog, schema, table name and
        /// table type, and "TABLE" excludes views and system tables.
        /// </summary>
        public static string[] shemaTable()
        {

            try
            {
                OpenConn();
                DataTable da;
                da = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });

                int tablerow;
                tablerow = da.Rows.Count;
                string[] tablename = new string[tablerow];      //上面得到一共有几张表
                int column;
                // If the schema table had no TABLE_NAME column, IndexOf would give -1.
                // GetValue(-1) would then throw, and the catch would turn that into null.
                column = da.Columns.IndexOf("TABLE_NAME");      //获得表名在批次


                for (int i = 0; i < tablerow; i++)
                {

                    DataRow row;
                    row = da.Rows[i];
                    tablename[i] = row.ItemArray.GetValue(column).ToString(); //使用得到的行数和列数，得到对应的每张表名称

                }
                // A database with no user tables yields an empty array here, while a failure
                // yields null.
                return tablename;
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
        /// Uses the same schema query as shemaTable but returns the full schema table, with every
        /// column the provider reports.
        /// </summary>
        public static DataTable ShemaTable()
        {
            try
            {
                OpenConn();
                return conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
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
        #endregion


        #region Insert Update Delete

        #region  Insert

        /// <summary>
        /// 插入语句（通过易键表实现）
        /// </summary>
        /// <param name="Tab">表名称</param>
        /// <param name="Value">键的前缀要与字段列相同</param>
        /// <param name="Where">插入条件前缀不要带where</param>
        /// <returns>有大于0的返回，说明插入成功</returns>
        public static bool Insert(string Tab, Hashtable Value, string Where)
        {
            // Tab and Where are trimmed before the try block, so a null for either one throws to
            // the caller instead of returning false.
            if (Tab.Trim() == "")
            {
                return false;
            }
            // A condition without a leading "where" gets one added, for example "id>3" becomes "
            // Where id>3". A condition already starting with "where" in any letter case is kept as
            // it is.
            if (!Where.Trim().ToLower().StartsWith("where") && Where.Trim() != "")
                Where = " Where " + Where.Trim();

            string field = "";
            string val = "";
            string Sql = "";

            // OLE DB binds parameters by position, not by name. The column list here and the
            // AddWithValue loop below both walk the same unchanged Hashtable, so placeholders and
            // values come out in the same order.
            foreach (DictionaryEntry one in Value)
            {
                string onefield = one.Key.ToString();
                field = field + onefield + ",";
                val = val + "@" + onefield + ",";
            }
            // An empty Hashtable leaves field as "", and Substring(0, -1) then throws
            // ArgumentOutOfRangeException outside the try block.
            field = field.Substring(0, field.Length - 1);
            val = val.Substring(0, val.Length - 1);



            // Keys {a, b} give "INSERT INTO T (a,b) VALUES (@a,@b) ", or with a condition
            // "INSERT INTO T (a,b) SELECT @a,@b Where ...", since only a select can carry one. Tab and
            // the keys go into the text as they are, so they must be valid table and column names.
            Sql = "INSERT INTO " + Tab + " (" + field + ") " + (Where.Trim() == "" ? "VALUES (" + val + ") " : "SELECT " + val + " ") + Where;
            // OpenConn is called before the try block, so a failure to open reaches the caller as
            // an exception rather than as false.
            OpenConn();

            comm.CommandType = CommandType.Text;
            // The shared command keeps the parameters from earlier Insert or Update calls, so they
            // are cleared before new ones are added.
            comm.Parameters.Clear();
            comm.CommandText = Sql;
            try
            {


                foreach (DictionaryEntry one in Value)
                {
                    string key2 = one.Key.ToString();
                    object obj = one.Value;



                    field = "@" + key2;


                    // AddWithValue infers each parameter's type from the value's runtime type.
                    comm.Parameters.AddWithValue(field, obj);
                }

                int inserted;
                inserted = comm.ExecuteNonQuery();

                // With the SELECT form, a condition that matches nothing inserts 0 rows, so the
                // method returns false even though no error occurred.
                if (inserted >= 1)
                {
                    return true;
                }
                else
                { return false; }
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
        /// 增 插入的SQL语句
        /// </summary>
        /// <param name="Tab">表名称</param>
        /// <param name="Value">键的前缀要与字段列相同</param>
        public static bool Insert(string Tab, Hashtable Value)
        {
            return Insert(Tab, Value, "");
        }

        #endregion


        #region Update

        /// <summary>
        /// 修改记录（通过易键表实现）
        /// </summary>
        /// <param name="Tab">表名称</param>
        /// <param name="Value">键的前缀要与字段列相同</param>
        /// <param name="Where">条件前缀不要带where（可以）</param>
        /// <returns>有大于0的返回，说明插入成功</returns>
        public static bool Update(string Tab, Hashtable Value, string Where)
        {
            // Uses the same checks and the same null and empty-Hashtable behaviour as Insert
            // before the try block.
            if (Tab.Trim() == "")
            {
                return false;
            }
            if (!Where.Trim().ToLower().StartsWith("where") && Where.Trim() != "")
                Where = " Where " + Where.Trim();

            string field = "";
            string val = " Set ";
            string Sql = "";

            foreach (DictionaryEntry one in Value)
            {
                string onefield = one.Key.ToString();
                // Keys {a, b} build " Set a=@a,b=@b". With table T and condition "id=1", the
                // statement becomes "Update T Set a=@a,b=@b  Where id=1".
                val = val + onefield + "=@" + onefield + ",";
            }
            val = val.Substring(0, val.Length - 1);


            // An empty Where leaves the statement with no condition, so every row of the table is
            // updated.
            Sql = "Update " + Tab + val + " " + Where;
            OpenConn();

            comm.CommandType = CommandType.Text;
            comm.Parameters.Clear();
            comm.CommandText = Sql;
            try
            {


                // Parameters are added in the same Hashtable order used to build the Set list,
                // which matches the positional binding of OLE DB.
                foreach (DictionaryEntry one in Value)
                {
                    string key2 = one.Key.ToString();
                    object obj = one.Value;



                    field = "@" + key2;


                    comm.Parameters.AddWithValue(field, obj);
                }

                int inserted;
                inserted = comm.ExecuteNonQuery();

                // Returns true when one or more rows changed, and false when the condition matched
                // nothing.
                if (inserted >= 1)
                {
                    return true;
                }
                else
                { return false; }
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
        /// 改 修改的SQL语句
        /// </summary>
        /// <param name="Tab">表名称</param>
        /// <param name="Value">键的前缀要与字段列相同</param>
        public static bool Update(string Tab, Hashtable Value)
        {
            // Passes an empty condition, so this overload updates every row in Tab.
            return Update(Tab, Value, "");
        }
        #endregion

        #region DELETE

        /// <summary>
        /// 删除 删除的SQL语句 
        /// </summary>
        /// <param name="Tab">表名称</param>
        /// <param name="Where">删除条件的前缀包括 where</param>
        public static bool Delete(string Tab, string Where)
        {
            // A blank condition or a bare "where" is refused, so this method will not issue a
            // DELETE without a condition.
            if (Tab.Trim() == "" || Where.Trim() == "" || Where.Trim().ToLower() == "where")
            {
                return false;
            }
            if (!Where.Trim().ToLower().StartsWith("where") && Where.Trim() != "")
                Where = " WHERE " + Where.Trim();
            string Sql = "DELETE FROM " + Tab + " " + Where;

            // Returns Run's result, which is true even when no row matched the condition.
            return Run(Sql);

        }



        #region DeleteResource

        /// <summary>
        /// 由sn 删除单个资源
        /// </summary>
        /// <param name="Key">资源SN</param>
        public static bool DeleteResource(string Key)
        {
            // Single quotes in the key are doubled before it goes into the SQL text. The row is
            // read before the delete because its file paths are needed afterwards.
            DataTable dt = DataTable("select top 1 thumbnail,location from resource where sn='" + Key.Replace("'", "''") + "'");
            if (dt != null)
            {

                // The database row is removed before any file is touched. A false returned after
                // this point does not mean the row still exists.
                if (Run("delete from Resource where sn ='" + Key.Trim().Replace("'", "''") + "' "))
                {
                    try
                    {
                        #region 删除缩略图
                        // The thumbnail column holds "|||"-separated entries. If the sn matched no
                        // row, dt is empty, Rows[0] throws, and the catch returns false after the
                        // delete has already run.
                        ArrayList files = Extension.SplitArrList(dt.Rows[0]["thumbnail"].ToString(), "|||");
                        for (int i = 0; i < files.Count; i++)
                        {
                            string str = files[i].ToString();
                            //index标记字符串大小，都是用<>包含住的，所以标记字符串小于等于4,默认为3）
                            string index = Extension.RegexValue(str, "\\<.{2,4}\\>");

                            // The length of what RegexValue gives for the angle-bracket pattern is
                            // cut from the front of the entry. For example, a 5-character tag like
                            // "<120>" turns "<120>C:/a.png" into "C:/a.png".
                            string file = str.Substring(index.Length);

                            // Only files that exist are deleted, so a missing thumbnail is skipped
                            // rather than treated as an error.
                            if (File.Exists(file)) { File.Delete(file); }
                        }
                        #endregion

                        ///位置删除
                        string f = dt.Rows[0]["location"].ToString();
                        if (File.Exists(f)) { File.Delete(f); }

                        // True here means the row was deleted and no file operation threw.
                        return true;
                    }
                    catch { return false; }
                }
                else { return false; }
            }
            else { return false; }

        }


        #endregion


        #region 按SNB删除资源

        /// <summary>
        /// 根据MBS删除资源
        /// </summary>
        public static void DeleteResourceGroup(string Key)
        {
            // Handles every resource row sharing this snb. It returns nothing, and all errors are
            // swallowed.
            DataTable dt = DataTable("select thumbnail,location from resource where snb='" + Key.Replace("'", "''") + "'");
            if (dt != null)
            {

                if (Run("delete from Resource where snb ='" + Key.Trim().Replace("'", "''") + "' "))
                {
                    // File cleanup runs only after the group delete succeeded. It uses the rows
                    // read before that delete.
                    int tabelrow = dt.Rows.Count;
                    for (int i = 0; i < tabelrow; i++)
                    {
                        try
                        {
                            #region 删除缩略图
                            ArrayList files = Extension.SplitArrList(dt.Rows[i]["thumbnail"].ToString(), "|||");
                            for (int j = 0; j < files.Count; j++)
                            {
                                // Each file has its own try block, so one failed deletion does not
                                // stop the remaining thumbnails or rows.
                                try
                                {
                                    string str = files[j].ToString();
                                    //index标记字符串大小，都是用<>包含住的，所以标记字符串小于等于4,默认为3）
                                    string index = Extension.RegexValue(str, "\\<.{2,4}\\>");

                                    string file = str.Substring(index.Length);

                                    if (File.Exists(file)) { File.Delete(file); }
                                }
                                catch { }
                            }
                            #endregion

                            ///位置删除
                            try
                            {
                                string f = dt.Rows[i]["location"].ToString();
                                if (File.Exists(f)) { File.Delete(f); }
                            }
                            catch { }

                        }
                        catch { }

                    }
                }
            }
        }

        #endregion

        #region 由SNB 移动一组资源

        /// <summary>
        /// 由SNB 移动一组资源
        /// </summary>
        /// <param name="SNBkey">要移动的表情key</param>
        /// <param name="MoveTo">移动到的目录</param>
        public static void MoveResource(string SNBkey, string MoveTo)
        {
            string Key = SNBkey;           //key=等于表情组sn，不再是当前表情的sn 这样以后修改就不 用两个key，还有可以同时修改该结果集上的其他key

            DataTable dt = DataTable("select * from resource where snb='" + Key.Replace("'", "''") + "' ");


            string moveto = MoveTo;
            // Adds a trailing slash so that folder and file name join cleanly, for example
            // "D:/img" becomes "D:/img/".
            if (!moveto.EndsWith("/")) { moveto = moveto + "/"; }


            if (dt != null)
            {

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    string x0 = dt.Rows[i]["location"].ToString();
                    #region 移动文件
                    // Locations shorter than 3 characters are not treated as file paths and are
                    // skipped.
                    if (x0.Length >= 3)
                    {
                        string file = x0;

                        string todir = moveto;

                        if (File.Exists(file))  //如果文件存在 
                        {

                            try
                            {
                                // The file name is the text after the last backslash or slash. With
                                // neither, LastIndexOfAny gives -1, so the whole path is used.
                                string filename = file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1);   //获取表情文件原始文件名

                                // The comparison ignores letter case and surrounding spaces. A
                                // file already at "D:/img/a.png" with target "D:/img/" is left in
                                // place.
                                if (file.Trim().ToLower() != (todir + filename).Trim().ToLower())  //限定存盘路径+原始文件名和原始路径相同
                                {
                                    File.Move(file, todir + filename);
                                    File.Delete(file);
                                }
                            }
                            catch { }

                        }
                    }
                    #endregion

                    #region 移动缩略图
                    ArrayList files = Extension.SplitArrList(dt.Rows[i]["thumbnail"].ToString(), "|||");
                    for (int j = 0; j < files.Count; j++)
                    {
                        // Here the tag is stripped with a pattern of 1 to 4 digits in angle
                        // brackets, a narrower pattern than the 2 to 4 characters of any kind used
                        // when deleting.
                        string FileThumb = Extension.Replace(files[j].ToString(), "\\<\\d{1,4}\\>", "", true, true);
                        if (FileThumb.Length >= 3)
                        {
                            string file = FileThumb;

                            string todir = moveto;

                            if (File.Exists(file))  //如果文件存在 
                            {

                                try
                                {
                                    string filename = file.Substring(file.LastIndexOfAny(new char[] { '\\', '/' }) + 1);   //获取表情文件原始文件名

                                    if (file.Trim().ToLower() != (todir + filename).Trim().ToLower())  //限定存盘路径+原始文件名和原始路径相同
                                    {
                                        File.Move(file, todir + filename);
                                        File.Delete(file);
                                    }
                                }
                                catch { }

                            }
                        }
                    }

                    #endregion

                    #region 修改表情路径储存

                    // The database rewrite runs for each row whether or not its files moved,
                    // because move errors are swallowed above.
                    Hashtable ht = new Hashtable();
                    string sn = dt.Rows[i]["sn"].ToString();
                    string location = dt.Rows[i]["location"].ToString();
                    // lct is the location up to and including its last "/". For example,
                    // "D:/old/a.png" gives "D:/old/". A location with only backslashes gives -1 +
                    // 1 = 0, so lct is "".
                    string lct = location.Substring(0, location.LastIndexOf("/") + 1);
                    location = Extension.ReplaceSame(location, lct, moveto);
                    string thumbnail = dt.Rows[i]["thumbnail"].ToString();
                    // The thumbnail text is rewritten using the same lct taken from location, not
                    // a folder taken from each thumbnail entry.
                    thumbnail = Extension.ReplaceSame(thumbnail, lct, moveto);

                    ht.Add("location", location);
                    ht.Add("thumbnail", thumbnail);

                    // The update is limited to this group and this sn, with single quotes doubled.
                    // Its result leads to no action, so a failed update goes unnoticed.
                    bool UpdateMBS = Update("resource", ht, " snb='" + Key.Replace("'", "''") + "' and sn='" + sn.Replace("'", "''") + "' ");
                    if (UpdateMBS) { }
                    #endregion
                }
            }


        }

        #endregion


        #endregion
        #endregion
        #endregion

    }
}
