namespace 电子邮件批量收发程序
{
    partial class 发邮件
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
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.收件人 = new System.Windows.Forms.ListBox();
            this.主题 = new System.Windows.Forms.TextBox();
            this.正文 = new System.Windows.Forms.TextBox();
            this.附件 = new System.Windows.Forms.ListBox();
            this.添加附件 = new System.Windows.Forms.Button();
            this.发送 = new System.Windows.Forms.Button();
            this.取消 = new System.Windows.Forms.Button();
            this.选择文件 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Text = "收件人:";
            // 
            // 收件人
            // 
            this.收件人.Location = new System.Drawing.Point(70, 12);
            this.收件人.Name = "收件人";
            this.收件人.Size = new System.Drawing.Size(440, 64);
            this.收件人.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 88);
            this.label2.Name = "label2";
            this.label2.Text = "主  题:";
            // 
            // 主题
            // 
            this.主题.Location = new System.Drawing.Point(70, 85);
            this.主题.Name = "主题";
            this.主题.Size = new System.Drawing.Size(440, 21);
            this.主题.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 118);
            this.label3.Name = "label3";
            this.label3.Text = "正  文:";
            // 
            // 正文
            // 
            this.正文.Location = new System.Drawing.Point(70, 115);
            this.正文.Multiline = true;
            this.正文.Name = "正文";
            this.正文.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.正文.Size = new System.Drawing.Size(440, 160);
            this.正文.TabIndex = 2;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 285);
            this.label4.Name = "label4";
            this.label4.Text = "附  件:";
            // 
            // 附件
            // 
            this.附件.Location = new System.Drawing.Point(70, 285);
            this.附件.Name = "附件";
            this.附件.Size = new System.Drawing.Size(359, 52);
            this.附件.TabIndex = 3;
            // 
            // 添加附件
            // 
            this.添加附件.Location = new System.Drawing.Point(435, 285);
            this.添加附件.Name = "添加附件";
            this.添加附件.Size = new System.Drawing.Size(75, 23);
            this.添加附件.TabIndex = 4;
            this.添加附件.Text = "添加附件";
            this.添加附件.Click += new System.EventHandler(this.添加附件_Click);
            // 
            // 发送
            // 
            this.发送.Location = new System.Drawing.Point(354, 347);
            this.发送.Name = "发送";
            this.发送.Size = new System.Drawing.Size(75, 23);
            this.发送.TabIndex = 5;
            this.发送.Text = "发送";
            this.发送.Click += new System.EventHandler(this.发送_Click);
            // 
            // 取消
            // 
            this.取消.Location = new System.Drawing.Point(435, 347);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(75, 23);
            this.取消.TabIndex = 6;
            this.取消.Text = "取消";
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 选择文件
            // 
            this.选择文件.Multiselect = true;
            this.选择文件.Title = "添加附件";
            // 
            // 发邮件
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.取消;
            this.ClientSize = new System.Drawing.Size(524, 382);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.收件人);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.主题);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.正文);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.附件);
            this.Controls.Add(this.添加附件);
            this.Controls.Add(this.发送);
            this.Controls.Add(this.取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "发邮件";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 快速回复";
            this.Load += new System.EventHandler(this.发邮件_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox 收件人;
        private System.Windows.Forms.TextBox 主题;
        private System.Windows.Forms.TextBox 正文;
        private System.Windows.Forms.ListBox 附件;
        private System.Windows.Forms.Button 添加附件;
        private System.Windows.Forms.Button 发送;
        private System.Windows.Forms.Button 取消;
        private System.Windows.Forms.OpenFileDialog 选择文件;
    }
}
