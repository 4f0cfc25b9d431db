/*
 * Edits three receive filters held as static lists on dalmelia. On load each list becomes the
 * lines of one text box. On save, each box's trimmed non-blank lines replace its shared list, and
 * all three lists are serialized together in one hashtable file.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 收取过滤配置：不含 / 必含 / 拒收，每行一项
    /// </summary>
    public partial class 收取过滤配置 : Form
    {
        private string MailSelect = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\MailSelect.config";

        public 收取过滤配置()
        {
            InitializeComponent();
        }

        private void 收取过滤配置_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
            this.不含.Lines = Extension.ToStringArr(dalmelia.不含);
            this.必含.Lines = Extension.ToStringArr(dalmelia.必含);
            this.拒收.Lines = Extension.ToStringArr(dalmelia.拒收);
        }

        /// <summary>
        /// Lines are trimmed and blank or whitespace-only lines are dropped, so "  a ", "", " b"
        /// yields [a, b]; duplicates are kept.
        /// </summary>
        private static ArrayList 取条件(TextBox box)
        {
            ArrayList list = new ArrayList();
            foreach (string line in box.Lines)
            {
                if (line.Trim() != "")
                {
                    list.Add(line.Trim());
                }
            }
            return list;
        }

        private void 保存_Click(object sender, EventArgs e)
        {
            // The shared lists are replaced before the file is written, so code reading dalmelia
            // sees the new filters even if serialization then fails.
            dalmelia.不含 = 取条件(this.不含);
            dalmelia.必含 = 取条件(this.必含);
            dalmelia.拒收 = 取条件(this.拒收);
            // The keys match the filter names; a reader of this file must look up the same three
            // keys.
            Hashtable h = new Hashtable();
            h.Add("不含", dalmelia.不含);
            h.Add("必含", dalmelia.必含);
            h.Add("拒收", dalmelia.拒收);
            Me.File.Serialize.FileSerialize(MailSelect, h);
            this.Close();
        }

        private void 取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
