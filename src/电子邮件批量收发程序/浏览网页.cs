/*
 * A maximized embedded-browser form that navigates to a fixed site once it loads.
 */
using System;
using System.Windows.Forms;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 浏览程序网站（获取最新版本）
    /// </summary>
    public partial class 浏览网页 : Form
    {
        public 浏览网页()
        {
            InitializeComponent();
        }

        private void 浏览网页_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;
            // Assigning Url starts navigation.
            this.网页.Url = new Uri("http://www.news-portal.example");
        }
    }
}
