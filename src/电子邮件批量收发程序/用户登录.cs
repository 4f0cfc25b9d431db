/*
 * Shows the current user's name, organisation, title and email from the static fields of dalmelia,
 * and on save writes them to User.config under the local application data folder and copies them
 * back into those fields. When this form's Tag is the main window, saving refreshes that window's
 * greeting label, and closing shows its taskbar icon and maximises it if the icon was hidden.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 用户注册及用户信息（Tag 为主窗口）
    /// </summary>
    public partial class 用户登录 : Form
    {
        private string ConfigUser = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config\User.config";

        public 用户登录()
        {
            InitializeComponent();
        }

        private void 用户登录_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
            this.姓名.Text = dalmelia.当前用户;
            this.单位.Text = dalmelia.当前用户单位;
            this.职务.Text = dalmelia.当前用户职务;
            this.电子邮件.Text = dalmelia.当前用户邮件;
        }

        private void 选择职务_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            快速职务 f = new 快速职务();
            // The picker gets this form as its Tag, and ShowDialog blocks until the picker closes.
            f.Tag = this;
            f.ShowDialog();
        }

        private void 保存_Click(object sender, EventArgs e)
        {
            Hashtable user = new Hashtable();
            user.Add("姓名", this.姓名.Text.Trim());
            user.Add("单位", this.单位.Text.Trim());
            user.Add("职务", this.职务.Text.Trim());
            user.Add("电子邮件", this.电子邮件.Text.Trim());
            // The table holds trimmed text under the same Chinese labels as the controls, and it
            // is written before the dalmelia fields change, so a write that throws leaves them as
            // they were.
            Me.File.Serialize.FileSerialize(ConfigUser, user);

            dalmelia.当前用户 = this.姓名.Text.Trim();
            dalmelia.当前用户单位 = this.单位.Text.Trim();
            dalmelia.当前用户职务 = this.职务.Text.Trim();
            dalmelia.当前用户邮件 = this.电子邮件.Text.Trim();
            信天邮主程序 main = this.Tag as 信天邮主程序;
            if (main != null)
            {
                main.用户信息.Text = dalmelia.当前用户 + dalmelia.当前用户职务 + ",欢迎您使用电子邮件快速收发管理系统";
            }
            this.Close();
        }

        private void 取消_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 首次运行时主窗口最小化并隐藏了任务栏图标，关闭后恢复
        /// </summary>
        private void 用户登录_FormClosed(object sender, FormClosedEventArgs e)
        {
            信天邮主程序 main = this.Tag as 信天邮主程序;
            // This runs after both save and cancel, since both end in Close.
            if (main != null && !main.任务栏图标.Visible)
            {
                main.任务栏图标.Visible = true;
                main.WindowState = FormWindowState.Maximized;
            }
        }
    }
}
