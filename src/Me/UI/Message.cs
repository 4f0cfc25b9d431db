/*
 * Each static Show overload opens a modal 电子邮件批量收发程序.对话 window showing the given text. The text
 * comes as one string or as lines, with an optional caption. The window is owned by the currently
 * active form.
 */
using System.Windows.Forms;

namespace Me.UI
{
    /// <summary>
    /// 功能：用于还是我的旧对话框测试2012年8月1日 17:37:59
    /// 版本：1.0
    /// </summary>
    public class Message : Form
    {
        /// <summary>
        /// 无标题无按钮对话框
        /// </summary>
        /// <param name="Msg"></param>
        public static void Show(string Msg)
        {
            // A new window is created on each call, and Msg goes into its 文本 control. Tag and
            // Owner both take Form.ActiveForm, which is null when no form of the application is
            // active.
            电子邮件批量收发程序.对话 ff = new 电子邮件批量收发程序.对话();
            ff.文本.Text = Msg;
            ff.Tag = Form.ActiveForm;
            ff.Owner = Form.ActiveForm;
            // ShowDialog blocks until the window closes. Dispose is needed afterwards because a
            // form shown modally is only hidden when it closes.
            ff.ShowDialog();
            ff.Dispose();
        }
        /// <summary>
        /// 可设置标题对话框
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="Tit"></param>
        public static void Show(string Msg, string Tit)
        {
            电子邮件批量收发程序.对话 ff = new 电子邮件批量收发程序.对话();
            ff.文本.Text = Msg;
            // Tit replaces the window's caption text.
            ff.Text = Tit;
            ff.Tag = Form.ActiveForm;
            ff.Owner = Form.ActiveForm;
            ff.ShowDialog();
            ff.Dispose();
        }

        /// <summary>
        /// 可设置标题的对话框
        /// </summary>
        /// <param name="Msg"></param>
        /// <param name="Tit"></param>
        public static void Show(string[] Msg, string Tit)
        {
            电子邮件批量收发程序.对话 ff = new 电子邮件批量收发程序.对话();
            // Lines puts each array element on its own line of the 文本 control.
            ff.文本.Lines = Msg;
            ff.Text = Tit;
            ff.Tag = Form.ActiveForm;
            ff.Owner = Form.ActiveForm;
            ff.ShowDialog();
            ff.Dispose();
        }
        public static void Show(string[] Msg)
        {
            电子邮件批量收发程序.对话 ff = new 电子邮件批量收发程序.对话();
            ff.文本.Lines = Msg;
            ff.Tag = Form.ActiveForm;
            ff.Owner = Form.ActiveForm;
            ff.ShowDialog();
            ff.Dispose();
        }
    }
}
