namespace 电子邮件批量收发程序
{
    partial class 对话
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
            this.文本 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // 文本
            // 
            this.文本.Dock = System.Windows.Forms.DockStyle.Fill;
            this.文本.Multiline = true;
            this.文本.Name = "文本";
            this.文本.ReadOnly = true;
            this.文本.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.文本.TabIndex = 0;
            // 
            // 对话
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.文本);
            this.Name = "对话";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " 查看";
            this.Load += new System.EventHandler(this.对话_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.TextBox 文本;
    }
}
