namespace 电子邮件批量收发程序
{
    partial class 回复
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
            this.回执标题 = new System.Windows.Forms.TextBox();
            this.回执正文 = new System.Windows.Forms.TextBox();
            this.保存 = new System.Windows.Forms.Button();
            this.取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "回执标题:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "回执正文:";
            // 
            // 回执标题
            // 
            this.回执标题.Location = new System.Drawing.Point(80, 12);
            this.回执标题.Name = "回执标题";
            this.回执标题.Size = new System.Drawing.Size(380, 21);
            this.回执标题.TabIndex = 0;
            // 
            // 回执正文
            // 
            this.回执正文.Location = new System.Drawing.Point(80, 42);
            this.回执正文.Multiline = true;
            this.回执正文.Name = "回执正文";
            this.回执正文.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.回执正文.Size = new System.Drawing.Size(380, 200);
            this.回执正文.TabIndex = 1;
            // 
            // 保存
            // 
            this.保存.Location = new System.Drawing.Point(304, 252);
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(75, 23);
            this.保存.TabIndex = 2;
            this.保存.Text = "保存";
            this.保存.Click += new System.EventHandler(this.保存_Click);
            // 
            // 取消
            // 
            this.取消.Location = new System.Drawing.Point(385, 252);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(75, 23);
            this.取消.TabIndex = 3;
            this.取消.Text = "取消";
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 回复
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.取消;
            this.ClientSize = new System.Drawing.Size(474, 287);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.回执标题);
            this.Controls.Add(this.回执正文);
            this.Controls.Add(this.保存);
            this.Controls.Add(this.取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "回复";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 回复内容";
            this.Load += new System.EventHandler(this.回复_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox 回执标题;
        private System.Windows.Forms.TextBox 回执正文;
        private System.Windows.Forms.Button 保存;
        private System.Windows.Forms.Button 取消;
    }
}
