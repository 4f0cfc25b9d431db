/*
 * Edits the receipt subject and body. Load reads them from a serialized two-item list; Save writes
 * a fresh list to the same file and closes the form.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 回执内容：标题与正文，存于 Mail.sys（[0] 标题，[1] 正文）
    /// </summary>
    public partial class 回复 : Form
    {
        private string reMail = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Mail.sys";

        public 回复()
        {
            InitializeComponent();
        }

        private void 回复_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
            ArrayList arr = Me.File.Serialize.FileDeSerialize(reMail) as ArrayList;
            // Count >= 2 guards both index reads; a missing, short or differently typed file
            // leaves the boxes empty.
            if (arr != null && arr.Count >= 2)
            {
                this.回执标题.Text = arr[0].ParseString();
                this.回执正文.Text = arr[1].ParseString();
            }
        }

        private void 保存_Click(object sender, EventArgs e)
        {
            // The order must match the loader, which reads index 0 as the title and index 1 as the
            // body.
            ArrayList arr = new ArrayList();
            arr.Add(this.回执标题.Text);
            arr.Add(this.回执正文.Text);
            Me.File.Serialize.FileSerialize(reMail, arr);
            this.Close();
        }

        private void 取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
