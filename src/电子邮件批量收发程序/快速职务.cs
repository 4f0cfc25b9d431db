using System;
using System.Windows.Forms;
namespace 电子邮件批量收发程序
{
    public partial class 快速职务 : Form
    {
        public 快速职务()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Cancel leaves the login form's 职务 box as it was. The dialog has no control box, so
            // this button or a title link is the only way to close it.
            this.Close();
        }
        /// <summary>
        /// 总编
        /// </summary>
        private void 总编_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every title link forwards here. The value written is the label's Text, so changing a
            // label's Text changes what gets stored.
            填入职务(sender); 
        }
        /// <summary>
        /// 副总编
        /// </summary>
        private void 副总编_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 办公室
        /// </summary>
        private void 办公室_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 编辑部主任
        /// </summary>
        private void 编辑部主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 编辑部副主任
        /// </summary>
        private void 编辑部副主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 主编
        /// </summary>
        private void 主编_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 副主编
        /// </summary>
        private void 副主编_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 编辑
        /// </summary>
        private void 编辑_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 记者部主任
        /// </summary>
        private void 记者部主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 记者部副主任
        /// </summary>
        private void 记者部副主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 记者
        /// </summary>
        private void 记者_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 见习记者
        /// </summary>
        private void 见习记者_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 实习生
        /// </summary>
        private void 实习生_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 新媒体部主任
        /// </summary>
        private void 新媒体部主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 网络管理员
        /// </summary>
        private void 网络管理员_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 通联部主任
        /// </summary>
        private void 通联部主任_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }
        /// <summary>
        /// 通联部
        /// </summary>
        private void 通联部_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            填入职务(sender);
        }

        private void 快速职务_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
        }
        /// <summary>
        /// 功能定义统一代码
        /// </summary>
        public void 填入职务(object sender)
        { 
          // Shared by all title links. The caller must set Tag to the 用户登录 form before showing
          // this dialog, or the cast below throws.
          // sender must be a LinkLabel: as gives null for anything else, and reading Text then
          // throws.
          LinkLabel link = sender as LinkLabel;
          ((用户登录)this.Tag).职务.Text = link.Text;
          // Close only after the text is written, so the login form already holds the choice when
          // this dialog goes away.
          this.Close();
        }
    }
}
