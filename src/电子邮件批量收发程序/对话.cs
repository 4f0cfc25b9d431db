/*
 * A read-only text viewer form. Callers fill its public text box, and loading only sets the window
 * icon.
 */
using System;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 无按钮文本对话框（Me.UI.Message.Show）
    /// </summary>
    public partial class 对话 : Form
    {
        public 对话()
        {
            InitializeComponent();
        }

        private void 对话_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
        }
    }
}
