/*
 * Quick-reply form. On load it reads the settings hashtable for the sender address, the password
 * passed through ToUnprotect, and the queued recipients. Attachments are appended from a
 * multi-select file dialog. Sending hands recipients, attachments, subject and body to
 * Me.Net.Email.Send and shows how many succeeded out of the recipient count.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 给选中邮件的作者快速回复（收件人来自 Config.sys 的 待回复的邮件）
    /// </summary>
    public partial class 发邮件 : Form
    {
        private string CifPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config.sys";
        private string _电子邮件 = "";
        private string _邮件密码 = "";

        public 发邮件()
        {
            InitializeComponent();
        }

        private void 发邮件_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
            // If the file does not deserialize to a Hashtable, the as-cast gives null and both
            // credential fields stay "".
            Hashtable cnf = Me.File.Serialize.FileDeSerialize(CifPath) as Hashtable;
            if (cnf != null)
            {
                _电子邮件 = cnf["电子邮件"].ParseString();
                _邮件密码 = cnf["邮件密码"].ParseString().ToUnprotect();
                // A missing key makes the Hashtable indexer return null, so no recipients are
                // added.
                ArrayList 待回复的邮件 = cnf["待回复的邮件"] as ArrayList;
                if (待回复的邮件 != null)
                {
                    this.收件人.Items.AddRange(待回复的邮件.ToArray());
                }
            }
        }

        private void 添加附件_Click(object sender, EventArgs e)
        {
            if (this.选择文件.ShowDialog() == DialogResult.OK)
            {
                this.附件.Items.AddRange(this.选择文件.FileNames);
            }
        }

        private void 发送_Click(object sender, EventArgs e)
        {
            // Send reads the credentials from static members, so they are assigned on every click
            // before calling it.
            Me.Net.Email.SenderMail = _电子邮件;
            Me.Net.Email.SenderMailPassword = _邮件密码;
            int n = Me.Net.Email.Send(new ArrayList(this.收件人.Items), new ArrayList(this.附件.Items), dalmelia.当前用户, this.主题.Text, this.正文.Text);
            // For example, 3 of 5 delivered shows "已成功发送 3 / 5 封邮件".
            MessageBox.Show("已成功发送 " + n + " / " + this.收件人.Items.Count + " 封邮件", "发送结果");
        }

        private void 取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
