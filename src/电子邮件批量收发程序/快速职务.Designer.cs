namespace 电子邮件批量收发程序
{
    partial class 快速职务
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
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.总编 = new System.Windows.Forms.LinkLabel();
            this.副总编 = new System.Windows.Forms.LinkLabel();
            this.编辑部主任 = new System.Windows.Forms.LinkLabel();
            this.编辑部副主任 = new System.Windows.Forms.LinkLabel();
            this.副主编 = new System.Windows.Forms.LinkLabel();
            this.主编 = new System.Windows.Forms.LinkLabel();
            this.记者部主任 = new System.Windows.Forms.LinkLabel();
            this.记者部副主任 = new System.Windows.Forms.LinkLabel();
            this.见习记者 = new System.Windows.Forms.LinkLabel();
            this.记者 = new System.Windows.Forms.LinkLabel();
            this.实习生 = new System.Windows.Forms.LinkLabel();
            this.新媒体部主任 = new System.Windows.Forms.LinkLabel();
            this.网络管理员 = new System.Windows.Forms.LinkLabel();
            this.通联部 = new System.Windows.Forms.LinkLabel();
            this.通联部主任 = new System.Windows.Forms.LinkLabel();
            this.办公室 = new System.Windows.Forms.LinkLabel();
            this.编辑 = new System.Windows.Forms.LinkLabel();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(461, 197);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "取消";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.编辑);
            this.groupBox1.Controls.Add(this.办公室);
            this.groupBox1.Controls.Add(this.通联部);
            this.groupBox1.Controls.Add(this.通联部主任);
            this.groupBox1.Controls.Add(this.网络管理员);
            this.groupBox1.Controls.Add(this.新媒体部主任);
            this.groupBox1.Controls.Add(this.记者);
            this.groupBox1.Controls.Add(this.主编);
            this.groupBox1.Controls.Add(this.实习生);
            this.groupBox1.Controls.Add(this.见习记者);
            this.groupBox1.Controls.Add(this.副主编);
            this.groupBox1.Controls.Add(this.记者部副主任);
            this.groupBox1.Controls.Add(this.编辑部副主任);
            this.groupBox1.Controls.Add(this.记者部主任);
            this.groupBox1.Controls.Add(this.编辑部主任);
            this.groupBox1.Controls.Add(this.副总编);
            this.groupBox1.Controls.Add(this.总编);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(550, 167);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "职务称谓选择";
            // 
            // 总编
            // 
            this.总编.AutoSize = true;
            this.总编.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.总编.Location = new System.Drawing.Point(23, 30);
            this.总编.Name = "总编";
            this.总编.Size = new System.Drawing.Size(29, 12);
            this.总编.TabIndex = 0;
            this.总编.TabStop = true;
            this.总编.Text = "总编";
            this.总编.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.总编_LinkClicked);
            // 
            // 副总编
            // 
            this.副总编.AutoSize = true;
            this.副总编.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.副总编.Location = new System.Drawing.Point(124, 30);
            this.副总编.Name = "副总编";
            this.副总编.Size = new System.Drawing.Size(41, 12);
            this.副总编.TabIndex = 1;
            this.副总编.TabStop = true;
            this.副总编.Text = "副总编";
            this.副总编.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.副总编_LinkClicked);
            // 
            // 编辑部主任
            // 
            this.编辑部主任.AutoSize = true;
            this.编辑部主任.LinkColor = System.Drawing.Color.SaddleBrown;
            this.编辑部主任.Location = new System.Drawing.Point(23, 56);
            this.编辑部主任.Name = "编辑部主任";
            this.编辑部主任.Size = new System.Drawing.Size(65, 12);
            this.编辑部主任.TabIndex = 2;
            this.编辑部主任.TabStop = true;
            this.编辑部主任.Text = "编辑部主任";
            this.编辑部主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.编辑部主任_LinkClicked);
            // 
            // 编辑部副主任
            // 
            this.编辑部副主任.AutoSize = true;
            this.编辑部副主任.LinkColor = System.Drawing.Color.SaddleBrown;
            this.编辑部副主任.Location = new System.Drawing.Point(124, 56);
            this.编辑部副主任.Name = "编辑部副主任";
            this.编辑部副主任.Size = new System.Drawing.Size(77, 12);
            this.编辑部副主任.TabIndex = 2;
            this.编辑部副主任.TabStop = true;
            this.编辑部副主任.Text = "编辑部副主任";
            this.编辑部副主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.编辑部副主任_LinkClicked);
            // 
            // 副主编
            // 
            this.副主编.AutoSize = true;
            this.副主编.LinkColor = System.Drawing.Color.SaddleBrown;
            this.副主编.Location = new System.Drawing.Point(292, 56);
            this.副主编.Name = "副主编";
            this.副主编.Size = new System.Drawing.Size(41, 12);
            this.副主编.TabIndex = 2;
            this.副主编.TabStop = true;
            this.副主编.Text = "副主编";
            this.副主编.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.副主编_LinkClicked);
            // 
            // 主编
            // 
            this.主编.AutoSize = true;
            this.主编.LinkColor = System.Drawing.Color.SaddleBrown;
            this.主编.Location = new System.Drawing.Point(221, 56);
            this.主编.Name = "主编";
            this.主编.Size = new System.Drawing.Size(29, 12);
            this.主编.TabIndex = 2;
            this.主编.TabStop = true;
            this.主编.Text = "主编";
            this.主编.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.主编_LinkClicked);
            // 
            // 记者部主任
            // 
            this.记者部主任.AutoSize = true;
            this.记者部主任.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.记者部主任.Location = new System.Drawing.Point(23, 84);
            this.记者部主任.Name = "记者部主任";
            this.记者部主任.Size = new System.Drawing.Size(65, 12);
            this.记者部主任.TabIndex = 2;
            this.记者部主任.TabStop = true;
            this.记者部主任.Text = "记者部主任";
            this.记者部主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.记者部主任_LinkClicked);
            // 
            // 记者部副主任
            // 
            this.记者部副主任.AutoSize = true;
            this.记者部副主任.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.记者部副主任.Location = new System.Drawing.Point(124, 84);
            this.记者部副主任.Name = "记者部副主任";
            this.记者部副主任.Size = new System.Drawing.Size(77, 12);
            this.记者部副主任.TabIndex = 2;
            this.记者部副主任.TabStop = true;
            this.记者部副主任.Text = "记者部副主任";
            this.记者部副主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.记者部副主任_LinkClicked);
            // 
            // 见习记者
            // 
            this.见习记者.AutoSize = true;
            this.见习记者.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.见习记者.Location = new System.Drawing.Point(292, 84);
            this.见习记者.Name = "见习记者";
            this.见习记者.Size = new System.Drawing.Size(53, 12);
            this.见习记者.TabIndex = 2;
            this.见习记者.TabStop = true;
            this.见习记者.Text = "见习记者";
            this.见习记者.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.见习记者_LinkClicked);
            // 
            // 记者
            // 
            this.记者.AutoSize = true;
            this.记者.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.记者.Location = new System.Drawing.Point(221, 84);
            this.记者.Name = "记者";
            this.记者.Size = new System.Drawing.Size(29, 12);
            this.记者.TabIndex = 2;
            this.记者.TabStop = true;
            this.记者.Text = "记者";
            this.记者.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.记者_LinkClicked);
            // 
            // 实习生
            // 
            this.实习生.AutoSize = true;
            this.实习生.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.实习生.Location = new System.Drawing.Point(370, 84);
            this.实习生.Name = "实习生";
            this.实习生.Size = new System.Drawing.Size(41, 12);
            this.实习生.TabIndex = 2;
            this.实习生.TabStop = true;
            this.实习生.Text = "实习生";
            this.实习生.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.实习生_LinkClicked);
            // 
            // 新媒体部主任
            // 
            this.新媒体部主任.AutoSize = true;
            this.新媒体部主任.LinkColor = System.Drawing.Color.SaddleBrown;
            this.新媒体部主任.Location = new System.Drawing.Point(23, 112);
            this.新媒体部主任.Name = "新媒体部主任";
            this.新媒体部主任.Size = new System.Drawing.Size(77, 12);
            this.新媒体部主任.TabIndex = 3;
            this.新媒体部主任.TabStop = true;
            this.新媒体部主任.Text = "新媒体部主任";
            this.新媒体部主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.新媒体部主任_LinkClicked);
            // 
            // 网络管理员
            // 
            this.网络管理员.AutoSize = true;
            this.网络管理员.LinkColor = System.Drawing.Color.SaddleBrown;
            this.网络管理员.Location = new System.Drawing.Point(124, 112);
            this.网络管理员.Name = "网络管理员";
            this.网络管理员.Size = new System.Drawing.Size(65, 12);
            this.网络管理员.TabIndex = 4;
            this.网络管理员.TabStop = true;
            this.网络管理员.Text = "网络管理员";
            this.网络管理员.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.网络管理员_LinkClicked);
            // 
            // 通联部
            // 
            this.通联部.AutoSize = true;
            this.通联部.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.通联部.Location = new System.Drawing.Point(124, 139);
            this.通联部.Name = "通联部";
            this.通联部.Size = new System.Drawing.Size(41, 12);
            this.通联部.TabIndex = 6;
            this.通联部.TabStop = true;
            this.通联部.Text = "通联部";
            this.通联部.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.通联部_LinkClicked);
            // 
            // 通联部主任
            // 
            this.通联部主任.AutoSize = true;
            this.通联部主任.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.通联部主任.Location = new System.Drawing.Point(23, 139);
            this.通联部主任.Name = "通联部主任";
            this.通联部主任.Size = new System.Drawing.Size(65, 12);
            this.通联部主任.TabIndex = 5;
            this.通联部主任.TabStop = true;
            this.通联部主任.Text = "通联部主任";
            this.通联部主任.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.通联部主任_LinkClicked);
            // 
            // 办公室
            // 
            this.办公室.AutoSize = true;
            this.办公室.LinkColor = System.Drawing.Color.DarkGoldenrod;
            this.办公室.Location = new System.Drawing.Point(221, 30);
            this.办公室.Name = "办公室";
            this.办公室.Size = new System.Drawing.Size(41, 12);
            this.办公室.TabIndex = 7;
            this.办公室.TabStop = true;
            this.办公室.Text = "办公室";
            this.办公室.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.办公室_LinkClicked);
            // 
            // 编辑
            // 
            this.编辑.AutoSize = true;
            this.编辑.LinkColor = System.Drawing.Color.SaddleBrown;
            this.编辑.Location = new System.Drawing.Point(370, 56);
            this.编辑.Name = "编辑";
            this.编辑.Size = new System.Drawing.Size(29, 12);
            this.编辑.TabIndex = 8;
            this.编辑.TabStop = true;
            this.编辑.Text = "编辑";
            this.编辑.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.编辑_LinkClicked);
            // 
            // 快速职务
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(574, 232);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "快速职务";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 快速职务";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.快速职务_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.LinkLabel 记者;
        private System.Windows.Forms.LinkLabel 主编;
        private System.Windows.Forms.LinkLabel 实习生;
        private System.Windows.Forms.LinkLabel 见习记者;
        private System.Windows.Forms.LinkLabel 副主编;
        private System.Windows.Forms.LinkLabel 记者部副主任;
        private System.Windows.Forms.LinkLabel 编辑部副主任;
        private System.Windows.Forms.LinkLabel 记者部主任;
        private System.Windows.Forms.LinkLabel 编辑部主任;
        private System.Windows.Forms.LinkLabel 副总编;
        private System.Windows.Forms.LinkLabel 总编;
        private System.Windows.Forms.LinkLabel 办公室;
        private System.Windows.Forms.LinkLabel 通联部;
        private System.Windows.Forms.LinkLabel 通联部主任;
        private System.Windows.Forms.LinkLabel 网络管理员;
        private System.Windows.Forms.LinkLabel 新媒体部主任;
        private System.Windows.Forms.LinkLabel 编辑;
    }
}
