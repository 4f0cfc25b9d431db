/*
 * Converts data between DataTable, two-dimensional object, int and bool arrays, one-dimensional
 * arrays and ArrayList, all through static methods that share no state. The NewDataTable overloads
 * copy rows into a new table by filter expression, by start position, by region or by column
 * position, while the To* methods walk every cell row by row and convert it. Several of them
 * swallow a failing cell and write 0 or false in its place. The private Quan overloads hold the
 * range lookup used by ToArrayOfQuan, the code-table ToDataTable overloads and ToQuan. The
 * duplicate-removing loops and CopyArrlist compare items with Equals, and Get.PhyFolders uses
 * CopyArrlist and NoNArrayList to turn file paths into a folder list.
 */
using System;
using System.Data;
using System.Collections;
using System.Text.RegularExpressions;
using System.Data.OleDb;

namespace Me.DB
{
    ///<Class type="公用程序">
    ///<Title>数组类型转换</Title>
    ///<Details>
    ///<De>
    ///<D>*所述数组类型集合指：DataTable,ArrayList,Datacolumn,Datarow,数组(二维)</D>
    ///<D>将源类型的所有值复制到目标类型数组中，实现一种数组到另一种数组类型的转换</D>
    ///<D>将源类型的部分值复制到目标类型数组中，实现一种数组到另一种数组类型的转换</D>
    ///<D>将源类型的数值与码表对照，种种规则对应到目标类型数组中</D>
    ///<D>各种数组类型转换，将源类型单行数组数据生成目标类型数据表(DataTable)</D>
    ///<D>各种数组类型转换，取出列中的重复数据，使待转换数组只有唯一值，生成目标类型数组</D>
    ///</De>
    ///</Details>
    ///</Class>
    
    public class MemoryData
	{
        /// <summary>
        /// 根据给定条件，从数据表中提取所有满足条件的记录。  <para/>
        /// 基本条件组语法：字段名=字段值  <para />
        /// 例如:IP地址大于“192.168.1.5”的所有数据,其中IP地址字段名为：IP <para />
        /// 条件语句可写为： IP>'192.168.1.5' <para />
        /// 基本条件组连接元素如下： <para />
        /// And :并列条件，表示并列满足两者条件;Or：或条件，表示满足条件的任一项和多项皆可  <para />
        /// &lt; (小于)；&gt;(大于)  <para />
        /// &lt;= (小于等于)；=(等于)；&gt;=(大于等于),&lt;&gt;(不等于)， <para />
        /// Like：(包含),In (取包含集合中的任一值)  <para />
        /// <br/><br/><b>返 回 值：</b><para/><see cref="System.Data.DataTable">System.Data.DataTable</see>,包含记录的数据表<para/>
        /// <br/><b> </b>
        /// </summary>
        /// <param name="datatable">被提取数据的数据集合</param>
        /// <param name="condition">条件</param>
        public static DataTable NewDataTable(DataTable datatable,string condition)
        {
            // A null source gives back an empty table with no columns; otherwise Clone copies the
            // column schema without any rows, so the result keeps the source's column names and
            // types.
            DataTable newDatatable = new DataTable();
            if ( datatable!= null )
            {
                newDatatable = datatable.Clone();
                try
                {
                    // If the filter is malformed or names a missing column, Select throws, the
                    // catch swallows it, and the caller gets the empty cloned schema instead of an
                    // error.
                    DataRow[] Drs = datatable.Select(condition);
                    foreach (DataRow dr in Drs)
                    {
                        // Values are copied through ItemArray into new rows of the clone, so the
                        // result shares no DataRow objects with the source.
                        newDatatable.Rows.Add(dr.ItemArray);
                    }
                }
                catch{}
            }
            return newDatatable;
        }

        /// <summary>
        /// 从数据表中提取指定开始位置之后的所有记录。  <para/>
        /// <br/><br/><b>返 回 值：</b><para/><see cref="System.Data.DataTable">System.Data.DataTable</see>,包含记录的数据表<para/>
        /// <br/><b> </b>
        /// </summary>
        /// <param name="datatable">被提取数据的数据集合</param>
        /// <param name="Columns_Begin">数据列开始位置</param>
        /// <param name="Rows_Begin">数据行开始位置</param>
        public static DataTable NewDataTable(DataTable datatable, int Columns_Begin, int Rows_Begin)
        {
            DataTable newDatatable = new DataTable();
            // A null table throws here, unlike the filter overload. Both start positions are
            // clamped into 0..count, so a start at or past the end gives an empty result rather
            // than an exception.
            int nRows = datatable.Rows.Count;
            int nColumns = datatable.Columns.Count;
            if (Rows_Begin < 0) 
            {
                Rows_Begin = 0;
            }
            if (Rows_Begin >= nRows)
            {
                Rows_Begin = nRows;
            }

            if (Columns_Begin < 0) 
            {
                Columns_Begin = 0;
            }
            if (Columns_Begin >= nColumns )
            {
                Columns_Begin = nColumns;
            }

            // New columns are added without names and with DataColumn's default type, so source
            // column names and types are not carried over. Example: a 5-row, 4-column source with
            // Columns_Begin 1 and Rows_Begin 2 gives 3 columns and rows 2 to 4, with source column
            // 1 landing in new column 0.
            int nFieldsAdd=nColumns-Columns_Begin;
            for (int i=0;i<nFieldsAdd;i++) 
            {
                DataColumn column = new DataColumn();
                newDatatable.Columns.Add(column);
            }
            for (int i=Rows_Begin;i<nRows;i++) 
            {
                //向新数据表写一行数据
                DataRow newRow = newDatatable.NewRow();
                for (int j = Columns_Begin; j < nColumns; j++)
                {
                    // The target index is shifted by Columns_Begin so the copied block always
                    // starts at column 0.
                    newRow[j-Columns_Begin]=datatable.Rows[i][j];
                }
                newDatatable.Rows.Add(newRow);
            }
            return newDatatable;
        }

        /// <summary>
        /// 从数据表中提取指定区域内的所有记录。  <para/>
        /// <br/><br/><b>返 回 值：</b><para/><see cref="System.Data.DataTable">System.Data.DataTable</see>,包含记录的数据表<para/>
        /// <br/><b> </b>
        /// </summary>
        /// <param name="datatable">被提取数据的数据集合</param>
        /// <param name="Columns_Begin">数据列开始位置</param>
        /// <param name="Rows_Begin">数据行开始位置</param>
        /// <param name="Columns_End">数据列结束位置</param>
        /// <param name="Rows_End">数据行结束位置</param>
        public static DataTable NewDataTable(DataTable datatable, int Columns_Begin, int Rows_Begin, int Columns_End, int Rows_End)
        {
            DataTable newDatatable = new DataTable();
            // Starts are clamped into 0..count and ends are capped at the count, with each end
            // exclusive. Ends are never raised, so an end at or below its start gives no columns
            // or no rows.
            int nRows = datatable.Rows.Count;
            int nColumns = datatable.Columns.Count;
            if (Rows_Begin < 0)
            {
                Rows_Begin = 0;
            }
            if (Rows_Begin >= nRows)
            {
                Rows_Begin = nRows;
            }
            if (Rows_End >= nRows)
            {
                Rows_End = nRows;
            }

            if (Columns_Begin < 0)
            {
                Columns_Begin = 0;
            }
            if (Columns_End >= nColumns)
            {
                Columns_End = nColumns;
            }
            if (Columns_Begin >= nColumns)
            {
                Columns_Begin = nColumns;
            }

            // Example: Columns_Begin 1, Columns_End 3, Rows_Begin 0, Rows_End 2 copies source
            // columns 1 and 2 of rows 0 and 1 into a 2 by 2 table. If Columns_End is below
            // Columns_Begin while the row range is not empty, the count is negative, no columns
            // are created, and rows are still added with no cells.
            int nFieldsAdd = Columns_End - Columns_Begin;
            for (int i = 0; i < nFieldsAdd; i++)
            {
                DataColumn column = new DataColumn();
                newDatatable.Columns.Add(column);
            }
            for (int i = Rows_Begin; i < Rows_End; i++)
            {
                //向新数据表写一行数据
                DataRow newRow = newDatatable.NewRow();
                for (int j = Columns_Begin; j < Columns_End; j++)
                {
                    newRow[j - Columns_Begin] = datatable.Rows[i][j];
                }
                newDatatable.Rows.Add(newRow);
            }
            return newDatatable;
        }

		/// <summary>
		/// 一般数组类型转换，将一个表格数据转换成二维数组
		/// </summary>
		/// <param name="datatable">数据来源表</param>
        public static object[,] ToArray(DataTable datatable)
        {
            // The array is sized rows by columns with the row index first, and cells are copied as
            // stored, so empty database values arrive as DBNull.Value.
            int nFields = datatable.Columns.Count;
            int nRows = datatable.Rows.Count;
            object[,] Array = new object[nRows, nFields];  
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    Array[i, j] = datatable.Rows[i][j];
                }
            }
            return Array;
        }

        /// <summary>
        /// 一般数组类型转换，可以根据给定的参数WithColumnsName，将列名(Columns Name)导入到结果数组集中。 <para/>
        /// 一般数组类型转换，将一个表格数据转换成二维数组,同时将列名插入数组的首行)<para/>
        /// 常用作DataTable类型向价二维数组的类型转换 <para/>
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="datatable">类型为System.Data.DataTable.被转换的数据</param>
        /// <param ParamNam="WithColumnsName">System.Boolean 是否添加字段名行，当此项为TRUE时会在结果数组中加入字段名行。 </param>
        /// </summary>
        public static object[,] ToArray(DataTable datatable,bool WithColumnsName)
        {
            int nFields = datatable.Columns.Count;
            int nRows = datatable.Rows.Count;
            // With names the array gains one leading row: a 3-row, 2-column table gives a 4 by 2
            // array whose row 0 holds column names.
            if (WithColumnsName) 
            {
                nRows += 1;
            }
            object[,] Array = new object[nRows, nFields];

                 
            if (WithColumnsName) 
            {
                //将列名导入数组的第一行
                for (int j = 0; j < nFields; j++)
                {
                    Array[0, j] = datatable.Columns[j].ColumnName;
                }
                
                //将数据导入数组
                for (int i = 1; i < nRows; i++)
                {
                    for (int j = 0; j < nFields; j++)
                    {
                        // Array row i holds source row i-1 because row 0 is taken by the names.
                        Array[i, j] = datatable.Rows[i - 1][j];
                    }
                }
            }
            else
            {
                //只导入数据
                for (int i = 0; i < nRows; i++)
                {
                    for (int j = 0; j < nFields; j++)
                    {
                        Array[i, j] = datatable.Rows[i][j];
                    }
                }
            }

            return Array;
        }

        /// <summary>
        ///  数组类型转换，将一个表格数据转换成二维整数数组
        /// </summary>
        /// <param name="datatable">数据来源表</param>
        public static int[,] ToArrayOfInt(DataTable datatable)
        {
            int nFields = datatable.Columns.Count;
            int nRows = datatable.Rows.Count;
            int[,] Array = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // Each cell goes through ToString before Convert.ToInt32, so "42"
                        // converts, while "3.5", an empty value (DBNull prints as an empty string)
                        // and numbers beyond the int range throw.
                        Array[i, j] = Convert.ToInt32(datatable.Rows[i][j].ToString());
                    }
                    catch
                    {
                        // A failed cell is stored as 0, which cannot be told apart from a real 0.
                        Array[i, j] = 0;
                    }
                }
            }
            return Array;
        }

        /// <summary>
        ///  数组类型转换，将一个表格数据(true,1,真,是,yes为TRUE,以外的项为FALSE)转换成二维布尔型数组
        /// </summary>
        /// <param name="datatable">类型为System.Data.DataTable.数据来源表</param>
        public static bool[,] ToArrayOfBool(DataTable datatable)
        {
            int nFields = datatable.Columns.Count;
            int nRows = datatable.Rows.Count;
            bool[,] Array = new bool[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // The text is lowercased and trimmed before the comparison, so " YES "
                        // counts as true, while "false", "0", an empty value and anything not in
                        // the list become false.
                        string BoolStr=datatable.Rows[i][j].ToString().ToLower().Trim();
                        if (BoolStr == "true" || BoolStr == "1" || BoolStr == "真" || BoolStr == "是" || BoolStr == "yes")
                        {
                            Array[i, j] = true;
                        }
                        else
                        {
                            Array[i, j] = false;
                        }
                    }
                    catch
                    {
                        Array[i, j] = false;
                    }
                }
            }
            return Array;
        }

        /// <summary>
        ///  数组类型转换，将一个表格数据根据码表转换成二维整数数组
        /// </summary>
        /// <param ParamNam="datatable">类型为System.Data.DataTable.数据来源表</param>
        ///<param ParamNam="QuanTable">二维整数数组,数据码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static int[,] ToArrayOfQuan(DataTable datatable, int[,] QuanTable)
        {
            int nFields = datatable.Columns.Count;
            int nRows = datatable.Rows.Count;
            int[,] Array = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // A cell that is not a whole number is written as 0 directly, without
                        // going through the code table; a number goes through Quan, which returns
                        // it unchanged when no range holds it.
                        Array[i, j] = Quan(QuanTable, Convert.ToInt32(datatable.Rows[i][j].ToString().Trim()));
                    }
                    catch
                    {
                        Array[i, j] = 0;
                    }
                }
            }
            return Array;
        }

        private static int Quan(int[,] QuanTable, int QuanValue)
        {
            // Each table row is a range (column 0, column 1] whose result is column 2; rows are
            // checked in order and the first match wins. Example with rows {0,60,1} and
            // {60,100,2}: 60 gives 1, 61 gives 2, 0 matches nothing because the lower bound is
            // exclusive and comes back as 0, and 150 comes back as 150. An empty table has upper
            // bound -1, so the loop is skipped.
            int TableLength = QuanTable.GetUpperBound(0);
            try
            {
                for (int i = 0; i <= TableLength; i++)
                {
                    if (QuanValue > QuanTable[i, 0] && QuanValue <= QuanTable[i, 1])
                    {
                        return QuanTable[i, 2];
                    }
                }
                return QuanValue;//未找到匹配项,原数值返回
            }
            catch
            {
                // Reached when the table has fewer than three columns and indexing throws; the
                // value is then returned unchanged.
                return QuanValue;//未找到匹配项,原数值返回
            }
        }

        private static string Quan(object[,] QuanTable, int QuanValue)
        {
            // Same range rule as the int overload, but bounds are parsed from each entry's
            // ToString and the result is returned as text. A conversion failure in any row ends
            // the search at once and returns the value as a string, even if a later row would have
            // matched.
            int TableLength = QuanTable.GetUpperBound(0);
            try
            {
                for (int i = 0; i <= TableLength; i++)
                {
                    if (QuanValue > Convert.ToInt32(QuanTable[i, 0].ToString()) && QuanValue <= Convert.ToInt32(QuanTable[i, 1].ToString()))
                    {
                        return  QuanTable[i, 2].ToString();
                    }
                }
                return QuanValue.ToString();//未找到匹配项,原数值返回
            }
            catch
            {
                return QuanValue.ToString();//未找到匹配项,原数值返回
            }
        }

        /// <summary>
        /// 数组类型转换，将任意一个表格数据按列的位置摘取出来生成新的表格数据,在原表中没有对应位置的字段时数据为空
        /// </summary>
        /// <param ParamNam="datatable">类型为System.Data.DataTable.数据来源表</param>
        /// <param ParamNam="ColumnName">类型为System.String[].新数据表的字段名数组</param>
        public static DataTable NewDataTable(DataTable datatable,string[] ColumnName)
        {
            DataTable newDatatable = new DataTable();
            int nRows = datatable.Rows.Count;
            int nFields = datatable.Columns.Count;
            // Columns are matched by position only. The i-th name labels source column i, source
            // columns past the name count are dropped, and cells under names past the source
            // column count are set to null. Duplicate names make Columns.Add throw.
            int nSFields = ColumnName.Length;      

            for (int i = 0; i < nSFields; i++)
            {
                DataColumn newColumn = new DataColumn(ColumnName[i].ToString());
                newDatatable.Columns.Add(newColumn);
            }

            for (int i = 0; i < nRows; i++)
            {
                DataRow newRow = newDatatable.NewRow();
                for (int j = 0; j < nSFields; j++)
                {
                    if (j >= nFields)
                    {
                        newRow[j] = null;
                    }
                    else
                    {
                        newRow[j] = datatable.Rows[i][j];
                    }
                }
                newDatatable.Rows.Add(newRow);
            }
            return newDatatable;
        }

        /// <summary>
        ///  数组类型转换，将一个一般数组(二维)转换成整数二维数组数据
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Object[,].需要被转换的一般数组</param>
        public static int[,] ToInt(object[,] Arr)
        {
            // Row and column counts come from GetUpperBound plus one on dimensions 0 and 1.
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            int[,] Array = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // A null cell throws on ToString and, like non-numeric text, is stored as
                        // 0.
                        Array[i, j] = Convert.ToInt32(Arr[i, j].ToString());
                    }
                    catch
                    {
                        Array[i, j] = 0;
                    }
                }
            }
            return Array;
        }

        /// <summary>
        ///  数组类型转换，将一个BOOL数组数据转换成整数数组(二维),转换结果真=1，假=0
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Bool[,].需要被转换的BOOL数组</param>
        public static int[,] ToInt(bool[,] Arr)
        {
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            int[,] Array = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        if (Arr[i, j])
                        {
                            Array[i, j] = 1;
                        }
                        else
                        {
                            Array[i, j] = 0;
                        }
                    }
                    catch
                    {
                        Array[i, j] = 0;
                    }
                }
            }
            return Array;
        }

        /// <summary>
        /// 数组类型转换，将一个一般数组(二维)转换成数据表
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Object[,].需要被转换的一般数组</param>
        public static DataTable ToDataTable(object[,] Arr)
        {
            // One unnamed column of the default type is made per array column, and array dimension
            // 0 becomes the rows.
            DataTable datatable = new DataTable();
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            //创建字段
            for (int i = 0; i < nFields; i++)
            {
                DataColumn column = new DataColumn();
                datatable.Columns.Add(column);
            }
            
            //添加数据行
            for (int i = 0; i < nRows; i++)
            {
                DataRow row = datatable.NewRow();
                for (int j = 0; j < nFields; j++)
                {
                    row[j] = Arr[i, j];
                }
                datatable.Rows.Add(row);
            }
            return datatable;
        }

        /// <summary>
        /// 数组类型转换，将一个一般数组(一维)转换成数据表,每个元素写入一行的第一列
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Object[].需要被转换的一般数组</param>
        public static DataTable ToDataTable(object[] Arr)
        {
            // The result always has exactly one column, and each element becomes one row; an empty
            // array gives a one-column table with no rows.
            DataTable datatable = new DataTable();
            int nLength = Arr.Length;
            //创建字段(只有第一列)
            for (int i = 0; i < 1; i++)
            {
                DataColumn column = new DataColumn();
                datatable.Columns.Add(column);
            }

            //添加数据行
            for (int i = 0; i < nLength; i++)
            {
                DataRow row = datatable.NewRow();
                row[0] = Arr[i];
                datatable.Rows.Add(row);
            }
            return datatable;
        }

        /// <summary>
        /// 数组类型转换，将一个整数数组类型根据码表转换成数据表
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Int32[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Object[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static DataTable ToDataTable(int[,] Arr, object[,] QuanTable)
        {
            DataTable datatable = new DataTable();
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            for (int i = 0; i < nFields; i++)
            {
                DataColumn column = new DataColumn();
                datatable.Columns.Add(column);
            }
            for (int i = 0; i < nRows; i++)
            {
                DataRow row = datatable.NewRow();
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // The cell holds the string Quan returns: the third entry of the matching
                        // range, or the number's own text when no range holds it.
                        row[j] = Quan(QuanTable, Arr[i, j]);
                    }
                    catch
                    {
                        row[j] = 0;
                    }
                }
                datatable.Rows.Add(row);
            }
            return datatable;
        }

        /// <summary>
        /// 数组类型转换，将一个整数数组类型根据码表转换成数据表
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Int32[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Int32[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static DataTable ToDataTable(int[,] Arr,int[,] QuanTable)
        {
            DataTable datatable = new DataTable();
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            //创建字段
            for (int i = 0; i < nFields; i++)
            {
                DataColumn column = new DataColumn();
                datatable.Columns.Add(column);
            }

            //添加数据行
            for (int i = 0; i < nRows; i++)
            {
                DataRow row = datatable.NewRow();
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // Quan(int) catches the error of a table with too few columns itself, so
                        // the cell gets either the mapped number or the original one.
                        row[j] = Quan(QuanTable, Arr[i, j]);
                    }
                    catch
                    {
                        row[j] = 0;
                    }
                }
                datatable.Rows.Add(row);
            }
            return datatable;
        }

    
        /// <summary>
		/// 将一个整数二维数组截取到另一个二维数组中,需要指定开始的X，Y坐标
		/// </summary>
		/// <param name="ThisArr">需要操作的数组</param>
		/// <param name="ToArr">需要操作的数组,只有要被赋值的空间</param>
		/// <param name="X_Begin">需要填充的数组X开始位置</param>
		/// <param name="Y_Begin">需要填充的数组Y开始位置</param>
        public static void CopyArr(int[,] ThisArr, int[,] ToArr, int X_Begin, int Y_Begin)
        {
            // All of ToArr is filled, reading ThisArr from row Y_Begin and column X_Begin; the
            // first index is the row, so Y goes with it. Example: a 2 by 3 ToArr with X_Begin 1
            // and Y_Begin 4 gets ThisArr[4,1] in ToArr[0,0] and ThisArr[5,3] in ToArr[1,2]. A cell
            // whose source lies outside ThisArr keeps its old value because the exception is
            // swallowed.
            int nRowsTo = ToArr.GetUpperBound(0);
            int nFieldsTo = ToArr.GetUpperBound(1);
            for (int k = 0; k <= nRowsTo; k++)
            {
                for (int j = 0; j <= nFieldsTo; j++)
                {
                    try
                    {
                        ToArr[k, j] = ThisArr[Y_Begin + k, X_Begin + j];
                    }
                    catch{}
                }
            }
        }

        /// <summary>
        /// 取出ArrayList中的重复数据，使数据只有唯一值
        /// </summary>
        /// <param name="ArrList">类型为System.Collections.ArrayList.被操作的ArrayList</param>
        public static void RemoveRep(ArrayList ArrList)
        {
            // Walking from the end means RemoveAt(a) shifts only items already checked. IndexOf
            // finds the first equal item by Equals, so every later copy is removed and each first
            // occurrence stays in place. Example: [a,b,a,c,b] loses index 4, then index 2, leaving
            // [a,b,c]. The list is changed in place.
            int b = ArrList.Count - 1;
            for (int a = ArrList.Count - 1; a >= 0; a--)
            {
                b = ArrList.IndexOf(ArrList[a]);
                if (b >= 0 && b != a)
                {
                    ArrList.RemoveAt(a);
                }
            }
        }

        /// <summary>
        /// 取出ArrayList中的重复数据，使数据只有唯一值,并返回处理后的ArrayList
        /// </summary>
        /// <param name="ArrList">类型为System.Collections.ArrayList.被操作的数组列表</param>
        public static ArrayList NoNArrayList(ArrayList ArrList)
        {
            // The same instance is deduplicated in place and returned, so the caller's argument
            // changes too.
            RemoveRep(ArrList);
            return ArrList;
        }

        /// <summary>
        /// 取出数组中的重复数据，使数据只有唯一值,并返回唯一值ArrayList
        /// </summary>
        /// <param name="Arr">类型为System.Object[].被操作的数组</param>
        public static ArrayList NoNArrayList(object[] Arr)
        {
            ArrayList ArrList = new ArrayList();
            // A new list is built from the array, so the array itself is left unchanged;
            // duplicates are then removed with the same backward IndexOf pass as RemoveRep.
            ArrList.AddRange(Arr);
            int b = ArrList.Count - 1;
            for (int a = ArrList.Count - 1; a >= 0; a--)
            {
                b = ArrList.IndexOf(ArrList[a]);
                if (b >= 0 && b != a)
                {
                    ArrList.RemoveAt(a);
                }
            }
            return ArrList;
        }

        /// <summary>
        /// 取出数组中的重复数据，使数组只有唯一值,并返回处理后的数组
        /// </summary>
        /// <param name="Arr">类型为System.Object[].被操作的数组</param>
        public static object[] NoNArray(object[] Arr)
        {
            ArrayList ArrList = new ArrayList();
            ArrList.AddRange(Arr);
            int b = ArrList.Count - 1;
            for (int a = ArrList.Count - 1; a >= 0; a--)
            {
                b = ArrList.IndexOf(ArrList[a]);
                if (b >= 0 && b != a)
                {
                    ArrList.RemoveAt(a);
                }
            }
            // ToArray returns the surviving items in first-occurrence order as a new object array.
            object[] newArr = ArrList.ToArray();
            return newArr;
        }

        /// <summary>
        /// 取出数组中的重复数据，使数组只有唯一值,并返回处理后的数组
        /// </summary>
        /// <param name="Arr">类型为System.Int32[].被操作的数组</param>
        public static int[] NoNArray(int[] Arr)
        {
            ArrayList ArrList = new ArrayList();
            // The ints are boxed into the list, so IndexOf compares them by value.
            ArrList.AddRange(Arr);
            int b = ArrList.Count - 1;
            for (int a = ArrList.Count - 1; a >= 0; a--)
            {
                b = ArrList.IndexOf(ArrList[a]);
                if (b >= 0 && b != a)
                {
                    ArrList.RemoveAt(a);
                }
            }
            // ToArray(typeof(int)) unboxes the survivors back into an int array in
            // first-occurrence order.
            int[] newArr = (int[])ArrList.ToArray(typeof(int));
            return newArr;
        }

        /// <summary>
        /// 取出数组中的重复数据，使数组只有唯一值,并返回处理后的数组
        /// </summary>
        /// <param name="Arr">类型为System.Float.被操作的数组</param>
        public static float[] NoNArray(float[] Arr)
        {
            ArrayList ArrList = new ArrayList();
            // Same pass as the int overload, with floats boxed into the list and unboxed by
            // ToArray(typeof(float)).
            ArrList.AddRange(Arr);
            int b = ArrList.Count - 1;
            for (int a = ArrList.Count - 1; a >= 0; a--)
            {
                b = ArrList.IndexOf(ArrList[a]);
                if (b >= 0 && b != a)
                {
                    ArrList.RemoveAt(a);
                }
            }
            float[] newArr = (float[])ArrList.ToArray(typeof(float));
            return newArr;
        }

        /// <summary>
        /// 数组类型转换，将一个一般数组(二维)根据码表转换成一般数组(二维)
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Object[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Object[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static object[,] ToQuan(object[,] Arr, object[,] QuanTable)
        {
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            object[,] Arr2 = new object[nRows,nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // A cell that fails to convert is looked up as if it were 0, so it gets
                        // whatever the table gives 0, the text "0" when no range holds it.
                        // ToArrayOfQuan, by contrast, writes 0 without any lookup.
                        Arr2[i, j] = Quan(QuanTable, Convert.ToInt32(Arr[i, j].ToString()));
                    }
                    catch
                    {
                        Arr2[i, j] = Quan(QuanTable, 0);
                    }
                }
            }
            return Arr2;
        }

        /// <summary>
        /// 数组类型转换，将一个一般数组(二维)根据码表转换成整数数组(二维)
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Object[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Int32[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static int[,] ToQuan(object[,] Arr, int[,] QuanTable)
        {
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            int[,] Arr2 = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        // As in the object overload, a cell that is not a whole number is looked
                        // up as 0 rather than stored as 0.
                        Arr2[i, j] = Quan(QuanTable, Convert.ToInt32(Arr[i, j].ToString()));
                    }
                    catch
                    {
                        Arr2[i, j] = Quan(QuanTable, 0);
                    }
                }
            }
            return Arr2;
        }

        /// <summary>
        /// 数组类型转换，将一个整数数组类型根据码表转换成一般数组(二维)
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Int32[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Object[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static object[,] ToQuan(int[,] Arr,object[,] QuanTable)
        {
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            object[,] Arr2 = new object[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    try
                    {
                        Arr2[i, j] = Quan(QuanTable, Arr[i, j]);
                    }
                    catch
                    {
                        Arr2[i, j] = Quan(QuanTable, 0);
                    }
                }
            }
            return Arr2;
        }

        /// <summary>
        /// 数组类型转换，将一个整数数组类型根据码表转换成整数数组(二维)
        /// </summary>
        /// <param ParamNam="Arr">类型为System.Int32[,].数据来源</param>
        /// <param ParamNam="QuanTable">类型为System.Int32[,].码表。第一列为参考值,第一列参考值包含在该区间内的数转换将该区间的第三项数值,第二列为参考值右边界,第三列为设定值</param>
        public static int[,] ToQuan(int[,] Arr, int[,] QuanTable)
        {
            int nRows = Arr.GetUpperBound(0) + 1;
            int nFields = Arr.GetUpperBound(1) + 1;
            int[,] Arr2 = new int[nRows, nFields];
            for (int i = 0; i < nRows; i++)
            {
                for (int j = 0; j < nFields; j++)
                {
                    // There is no try here because Quan(int) handles a table with too few columns
                    // itself.
                    Arr2[i, j] = Quan(QuanTable, Arr[i, j]);
                }
            }
            return Arr2;
        }

        /// <summary>
        /// 将string类型数组中的所有元素复制到ArrayList型的数组中
        /// </summary>
        /// <param name="ToArrList">需要赋值的ArrayList数组</param>
        /// <param name="ThisStrArr">需要操作的数组</param>
        /// <param name="RegexStr">正则表达式字符串,需要摘取数据的正则表达式字符串,为空时表示提取全部</param>
        public static void CopyArrlist(ArrayList ToArrList, string[] ThisStrArr, string RegexStr)
        {
            // An empty pattern becomes ".{0,}", which matches every string, an empty one included;
            // a null pattern is not replaced and makes the Regex constructor throw.
            if (RegexStr == "")
            {
                RegexStr = ".{0,}";
            }
            Regex r = new Regex(RegexStr, RegexOptions.IgnoreCase);
            for (int i = 0; i < ThisStrArr.Length; i++)
            {
                // Only the first match of each element is kept, and IgnoreCase applies: pattern
                // "\d+" on "ab12cd34" adds "12". A match already in ToArrList, including items
                // present before the call, is not added again.
                string strLine = r.Match(ThisStrArr[i].ToString()).ToString();
                if (r.IsMatch(ThisStrArr[i].ToString()) && !(ToArrList.LastIndexOf(strLine) >= 0))
                {
                    ToArrList.Add(strLine);
                }
            }
        }

        /// <summary>
        /// 将string类型数组中的所有元素复制到ArrayList型的数组中
        /// </summary>
        /// <param name="ToArrList">需要赋值的ArrayList数组</param>
        /// <param name="ThisStrArr">需要操作的数组</param>
        public static void CopyArrlist(ArrayList ToArrList, string[] ThisStrArr)
        {
            for (int i = 0; i < ThisStrArr.Length; i++)
            {
                // Each element is added once, counting entries already in ToArrList; string Equals
                // makes the test case-sensitive, and a null element throws on ToString.
                string strLine = ThisStrArr[i].ToString().ToString();
                if (!(ToArrList.LastIndexOf(strLine) >= 0))
                {
                    ToArrList.Add(strLine);
                }
            }
        }

        /// <summary>
        /// 将ArrayList对象中的所有元素复制到另一个ArrayList型的数组中
        /// </summary>
        /// <param name="ToArrList">被赋值的ArrayList对象</param>
        /// <param name="ThisStrArr">需要操作的ArrayList对象数组</param>
        public static void CopyArrlist(ArrayList ToArrList, ArrayList ThisStrArr)
        {
            for (int i = 0; i < ThisStrArr.Count; i++)
            {
                // Elements are stored as their ToString text, so items that are not strings change
                // type in the target list.
                string strLine = ThisStrArr[i].ToString().ToString();
                if (!(ToArrList.LastIndexOf(strLine) >= 0))
                {
                    ToArrList.Add(strLine);
                }
            }
        }

        /// <summary>
        /// <para>将指定ArrayList对象中的所有元素复制到另一个 ArrayList 对象中，该命令还可以提取匹配指定正则表达式相符的数据到目标数组列表中。</para>
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="ThisArrList">类型为System.Collections.ArrayList.需要操作的数组列表</param>
        /// <param ParamNam="ToArrList">类型为System.Collections.ArrayList.目标数组列表</param>
        /// <param ParamNam="RegexStr">类型为System.String.指定的正则表达式</param>
        /// </summary>
        public static void CopyArrlist(ArrayList ToArrList, ArrayList ThisArrList, string RegexStr)
        {
            if (RegexStr == "")
            {
                // Unlike the string[] overload, this empty-pattern default needs at least one
                // character, so empty strings are skipped. PhyFolders passes its file list here
                // and keeps only each path's first match.
                RegexStr = ".{1,}";
            }
            Regex r = new Regex(RegexStr, RegexOptions.IgnoreCase);
            for (int i = 0; i < ThisArrList.Count; i++)
            {
                string strLine = r.Match(ThisArrList[i].ToString()).ToString();
                if (r.IsMatch(ThisArrList[i].ToString()) && !(ToArrList.LastIndexOf(strLine) >= 0))
                {
                    ToArrList.Add(strLine);
                }
            }
        }
	}
}
