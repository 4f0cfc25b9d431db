/*
 * Builds one INSERT into the 记录 table from a generated key, an action type, a user and a
 * description, runs it with Access.Run and returns that call's result.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Me.DB
{
    public class DataRs
    {

        /// <summary>
        /// <para>操作日志记录</para>
        /// <para><b>参数说明：</b></para><para />
        /// <param ParamNam="类型">类型为System.string.操作的类型，如添加，访问，编辑,新建，上传等做了什么动作</param>
        /// <param ParamNam="用户">类型为System.string.操作的用户名字或者IP地址</param>
        /// <param ParamNam="记录">类型为System.string.做了什么，如：在什么位置添加了一个文件夹或编辑了什么文件等</param>
        /// </summary>
        public static bool RsUser(string 类型, string 用户, string 记录)
        {
            string sql = "INSERT INTO [记录] ([编码], [类型], [用户], [记录]) VALUES ('$sn', '$type', '$user', '$rs')";
            sql = sql.Replace("$sn",Me.String.MessageKey.GetRndChar(16));
            // Null becomes an empty string and single quotes are doubled, so O'Neil is written as
            // O''Neil inside its quoted literal; the description first goes through Extension.Left
            // with 250.
            sql = sql.Replace("$type", (类型 ?? "").Replace("'", "''"));
            sql = sql.Replace("$user", (用户 ?? "").Replace("'", "''"));
            sql = sql.Replace("$rs", (Extension.Left(记录, 250) ?? "").Replace("'", "''"));
            return Access.Run(sql);
        }
    }
} 
