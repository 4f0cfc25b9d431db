namespace 电子邮件批量收发程序
{
    partial class 收取过滤配置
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
            this.不含 = new System.Windows.Forms.TextBox();
            this.必含 = new System.Windows.Forms.TextBox();
            this.拒收 = new System.Windows.Forms.TextBox();
            this.保存 = new System.Windows.Forms.Button();
            this.取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Text = "标题不含（每行一项）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(202, 9);
            this.label2.Name = "label2";
            this.label2.Text = "标题必含（每行一项）";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(392, 9);
            this.label3.Name = "label3";
            this.label3.Text = "拒收发件人（每行一项）";
            // 
            // 不含
            // 
            this.不含.Location = new System.Drawing.Point(12, 28);
            this.不含.Multiline = true;
            this.不含.Name = "不含";
            this.不含.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.不含.Size = new System.Drawing.Size(180, 240);
            this.不含.TabIndex = 0;
            // 
            // 必含
            // 
            this.必含.Location = new System.Drawing.Point(202, 28);
            this.必含.Multiline = true;
            this.必含.Name = "必含";
            this.必含.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.必含.Size = new System.Drawing.Size(180, 240);
            this.必含.TabIndex = 1;
            // 
            // 拒收
            // 
            this.拒收.Location = new System.Drawing.Point(392, 28);
            this.拒收.Multiline = true;
            this.拒收.Name = "拒收";
            this.拒收.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.拒收.Size = new System.Drawing.Size(220, 240);
            this.拒收.TabIndex = 2;
            // 
            // 保存
            // 
            this.保存.Location = new System.Drawing.Point(456, 278);
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(75, 23);
            this.保存.TabIndex = 3;
            this.保存.Text = "保存";
            this.保存.Click += new System.EventHandler(this.保存_Click);
            // 
            // 取消
            // 
            this.取消.Location = new System.Drawing.Point(537, 278);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(75, 23);
            this.取消.TabIndex = 4;
            this.取消.Text = "取消";
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 收取过滤配置
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.取消;
            this.ClientSize = new System.Drawing.Size(624, 313);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.不含);
            this.Controls.Add(this.必含);
            this.Controls.Add(this.拒收);
            this.Controls.Add(this.保存);
            this.Controls.Add(this.取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "收取过滤配置";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 收取过滤配置";
            this.Load += new System.EventHandler(this.收取过滤配置_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 不含;
        private System.Windows.Forms.TextBox 必含;
        private System.Windows.Forms.TextBox 拒收;
        private System.Windows.Forms.Button 保存;
        private System.Windows.Forms.Button 取消;
    }
}
