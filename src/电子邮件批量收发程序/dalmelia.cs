using System;
using System.Windows.Forms;
namespace 电子邮件批量收发程序
{
    /// <summary>
    /// Process-wide state shared by all forms. The strings start empty, not null. 选择的邮件 starts
    /// null, so check it before use.
    /// </summary>
    static class dalmelia
    {
        /// <summary>
        /// 全局变量定义区
        /// </summary>
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public static string 当前用户 = "";
        /// <summary>
        /// 当前登录用户职务
        /// </summary>
        public static string 当前用户职务 = "";
        /// <summary>
        /// 当前用户单位
        /// </summary>
        public static string 当前用户单位 = "";
        /// <summary>
        /// 当前用户电邮
        /// </summary>
        public static string 当前用户邮件 = "";

         /// <summary>
        /// 不含条件
        /// </summary>
        public static System.Collections.ArrayList 不含 = new System.Collections.ArrayList();
        /// <summary>
        /// 必需含条件
        /// </summary>
        public static System.Collections.ArrayList 必含 = new System.Collections.ArrayList();
        /// <summary>
        /// 拒绝收条件
        /// </summary>
        public static System.Collections.ArrayList 拒收 = new System.Collections.ArrayList();
        /// <summary>
        /// 当前选择的邮件
        /// </summary>
        public static System.Collections.ArrayList 选择的邮件 = null;
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created, because
            // SetCompatibleTextRenderingDefault throws once one exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes.
            Application.Run(new 信天邮主程序());
        }
    }
}
