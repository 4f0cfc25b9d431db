namespace 电子邮件批量收发程序
{
    partial class 用户登录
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
            this.姓名 = new System.Windows.Forms.TextBox();
            this.单位 = new System.Windows.Forms.TextBox();
            this.职务 = new System.Windows.Forms.TextBox();
            this.电子邮件 = new System.Windows.Forms.TextBox();
            this.选择职务 = new System.Windows.Forms.LinkLabel();
            this.保存 = new System.Windows.Forms.Button();
            this.取消 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 23);
            this.label1.Name = "label1";
            this.label1.Text = "姓    名:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 53);
            this.label2.Name = "label2";
            this.label2.Text = "单    位:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 83);
            this.label3.Name = "label3";
            this.label3.Text = "职    务:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 113);
            this.label4.Name = "label4";
            this.label4.Text = "电子邮件:";
            // 
            // 姓名
            // 
            this.姓名.Location = new System.Drawing.Point(90, 20);
            this.姓名.Name = "姓名";
            this.姓名.Size = new System.Drawing.Size(220, 21);
            this.姓名.TabIndex = 0;
            // 
            // 单位
            // 
            this.单位.Location = new System.Drawing.Point(90, 50);
            this.单位.Name = "单位";
            this.单位.Size = new System.Drawing.Size(220, 21);
            this.单位.TabIndex = 1;
            // 
            // 职务
            // 
            this.职务.Location = new System.Drawing.Point(90, 80);
            this.职务.Name = "职务";
            this.职务.Size = new System.Drawing.Size(150, 21);
            this.职务.TabIndex = 2;
            // 
            // 选择职务
            // 
            this.选择职务.AutoSize = true;
            this.选择职务.Location = new System.Drawing.Point(250, 83);
            this.选择职务.Name = "选择职务";
            this.选择职务.TabIndex = 3;
            this.选择职务.TabStop = true;
            this.选择职务.Text = "快速职务";
            this.选择职务.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.选择职务_LinkClicked);
            // 
            // 电子邮件
            // 
            this.电子邮件.Location = new System.Drawing.Point(90, 110);
            this.电子邮件.Name = "电子邮件";
            this.电子邮件.Size = new System.Drawing.Size(220, 21);
            this.电子邮件.TabIndex = 4;
            // 
            // 保存
            // 
            this.保存.Location = new System.Drawing.Point(154, 148);
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(75, 23);
            this.保存.TabIndex = 5;
            this.保存.Text = "保存";
            this.保存.Click += new System.EventHandler(this.保存_Click);
            // 
            // 取消
            // 
            this.取消.Location = new System.Drawing.Point(235, 148);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(75, 23);
            this.取消.TabIndex = 6;
            this.取消.Text = "取消";
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 用户登录
            // 
            this.AcceptButton = this.保存;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.取消;
            this.ClientSize = new System.Drawing.Size(334, 186);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.姓名);
            this.Controls.Add(this.单位);
            this.Controls.Add(this.职务);
            this.Controls.Add(this.选择职务);
            this.Controls.Add(this.电子邮件);
            this.Controls.Add(this.保存);
            this.Controls.Add(this.取消);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "用户登录";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 用户信息";
            this.Load += new System.EventHandler(this.用户登录_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.用户登录_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox 姓名;
        private System.Windows.Forms.TextBox 单位;
        public System.Windows.Forms.TextBox 职务;
        private System.Windows.Forms.TextBox 电子邮件;
        private System.Windows.Forms.LinkLabel 选择职务;
        private System.Windows.Forms.Button 保存;
        private System.Windows.Forms.Button 取消;
    }
}
