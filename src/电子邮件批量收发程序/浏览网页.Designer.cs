namespace 电子邮件批量收发程序
{
    partial class 浏览网页
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.网页 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // 网页
            // 
            this.网页.Dock = System.Windows.Forms.DockStyle.Fill;
            this.网页.MinimumSize = new System.Drawing.Size(20, 20);
            this.网页.Name = "网页";
            this.网页.TabIndex = 0;
            // 
            // 浏览网页
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.网页);
            this.Name = "浏览网页";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 获取最新版本";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.浏览网页_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.WebBrowser 网页;
    }
}
