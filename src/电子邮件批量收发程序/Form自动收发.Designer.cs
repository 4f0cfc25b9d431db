namespace 电子邮件批量收发程序
{
    partial class 自动收发
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(自动收发));
            this.总进度 = new System.Windows.Forms.ProgressBar();
            this.消息 = new System.Windows.Forms.Label();
            this.进度 = new System.Windows.Forms.ProgressBar();
            this.异步邮件收取 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.运行消息 = new System.Windows.Forms.TabPage();
            this.收取信息 = new System.Windows.Forms.TreeView();
            this.已收邮件信息 = new System.Windows.Forms.TabPage();
            this.listMessages = new System.Windows.Forms.ListView();
            this.邮件名称 = new System.Windows.Forms.ColumnHeader();
            this.发件人 = new System.Windows.Forms.ColumnHeader();
            this.收取时间 = new System.Windows.Forms.ColumnHeader();
            this.附件数 = new System.Windows.Forms.ColumnHeader();
            this.异步邮件登录 = new System.ComponentModel.BackgroundWorker();
            this.计时器 = new System.Windows.Forms.Timer(this.components);
            this.退出 = new System.Windows.Forms.Button();
            this.异步文档转换 = new System.ComponentModel.BackgroundWorker();
            this.任务栏图标 = new System.Windows.Forms.NotifyIcon(this.components);
            this.异步收取删除 = new System.ComponentModel.BackgroundWorker();
            this.邮件自动运行计时 = new System.Windows.Forms.Timer(this.components);
            this.收取后自动回复 = new System.ComponentModel.BackgroundWorker();
            this.异步拒收删除 = new System.ComponentModel.BackgroundWorker();
            this.全局计时 = new System.Windows.Forms.Timer(this.components);
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.即时状态 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.当前发件日期 = new System.Windows.Forms.Label();
            this.当前邮件作者 = new System.Windows.Forms.Label();
            this.正在下载的邮件名称 = new System.Windows.Forms.Label();
            this.当前已下载的邮件数 = new System.Windows.Forms.Label();
            this.保存位置 = new System.Windows.Forms.Label();
            this.待下载邮箱 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.收发监测 = new System.Windows.Forms.TabPage();
            this.全局计时状态 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.运行消息.SuspendLayout();
            this.已收邮件信息.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.即时状态.SuspendLayout();
            this.收发监测.SuspendLayout();
            this.SuspendLayout();
            // 
            // 总进度
            // 
            this.总进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.总进度.Location = new System.Drawing.Point(14, 505);
            this.总进度.Name = "总进度";
            this.总进度.Size = new System.Drawing.Size(934, 13);
            this.总进度.TabIndex = 22;
            // 
            // 消息
            // 
            this.消息.AutoSize = true;
            this.消息.Location = new System.Drawing.Point(11, 482);
            this.消息.Name = "消息";
            this.消息.Size = new System.Drawing.Size(161, 12);
            this.消息.TabIndex = 25;
            this.消息.Text = "正在初始化邮件收取环境 ...";
            // 
            // 进度
            // 
            this.进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.进度.ForeColor = System.Drawing.Color.MidnightBlue;
            this.进度.Location = new System.Drawing.Point(13, 524);
            this.进度.Maximum = 500;
            this.进度.Name = "进度";
            this.进度.Size = new System.Drawing.Size(936, 10);
            this.进度.TabIndex = 26;
            // 
            // 异步邮件收取
            // 
            this.异步邮件收取.WorkerReportsProgress = true;
            this.异步邮件收取.WorkerSupportsCancellation = true;
            this.异步邮件收取.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件收取_DoWork);
            this.异步邮件收取.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件收取_RunWorkerCompleted);
            this.异步邮件收取.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件收取_ProgressChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.运行消息);
            this.tabControl1.Controls.Add(this.已收邮件信息);
            this.tabControl1.Location = new System.Drawing.Point(13, 121);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(934, 378);
            this.tabControl1.TabIndex = 27;
            // 
            // 运行消息
            // 
            this.运行消息.Controls.Add(this.收取信息);
            this.运行消息.Location = new System.Drawing.Point(4, 21);
            this.运行消息.Name = "运行消息";
            this.运行消息.Padding = new System.Windows.Forms.Padding(3);
            this.运行消息.Size = new System.Drawing.Size(926, 353);
            this.运行消息.TabIndex = 1;
            this.运行消息.Text = "运行消息";
            this.运行消息.UseVisualStyleBackColor = true;
            // 
            // 收取信息
            // 
            this.收取信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.收取信息.Location = new System.Drawing.Point(3, 3);
            this.收取信息.Name = "收取信息";
            this.收取信息.Size = new System.Drawing.Size(920, 347);
            this.收取信息.TabIndex = 20;
            // 
            // 已收邮件信息
            // 
            this.已收邮件信息.Controls.Add(this.listMessages);
            this.已收邮件信息.Location = new System.Drawing.Point(4, 21);
            this.已收邮件信息.Name = "已收邮件信息";
            this.已收邮件信息.Padding = new System.Windows.Forms.Padding(3);
            this.已收邮件信息.Size = new System.Drawing.Size(926, 353);
            this.已收邮件信息.TabIndex = 0;
            this.已收邮件信息.Text = "已收邮件信息";
            this.已收邮件信息.UseVisualStyleBackColor = true;
            // 
            // listMessages
            // 
            this.listMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.邮件名称,
            this.发件人,
            this.收取时间,
            this.附件数});
            this.listMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMessages.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.listMessages.Location = new System.Drawing.Point(3, 3);
            this.listMessages.Name = "listMessages";
            this.listMessages.Size = new System.Drawing.Size(920, 347);
            this.listMessages.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.listMessages.TabIndex = 21;
            this.listMessages.UseCompatibleStateImageBehavior = false;
            this.listMessages.View = System.Windows.Forms.View.Details;
            // 
            // 邮件名称
            // 
            this.邮件名称.Text = "邮件名称";
            this.邮件名称.Width = 398;
            // 
            // 发件人
            // 
            this.发件人.Text = "发件人";
            this.发件人.Width = 143;
            // 
            // 收取时间
            // 
            this.收取时间.Text = "收取时间";
            this.收取时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.收取时间.Width = 185;
            // 
            // 附件数
            // 
            this.附件数.Text = "附件数";
            this.附件数.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // 异步邮件登录
            // 
            this.异步邮件登录.WorkerReportsProgress = true;
            this.异步邮件登录.WorkerSupportsCancellation = true;
            this.异步邮件登录.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件登录_DoWork);
            this.异步邮件登录.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件登录_RunWorkerCompleted);
            this.异步邮件登录.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件登录_ProgressChanged);
            // 
            // 计时器
            // 
            this.计时器.Interval = 50;
            this.计时器.Tick += new System.EventHandler(this.计时器_Tick);
            // 
            // 退出
            // 
            this.退出.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.退出.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.退出.Location = new System.Drawing.Point(852, 557);
            this.退出.Name = "退出";
            this.退出.Size = new System.Drawing.Size(95, 23);
            this.退出.TabIndex = 28;
            this.退出.Text = "退出";
            this.退出.UseVisualStyleBackColor = true;
            this.退出.Click += new System.EventHandler(this.退出_Click);
            // 
            // 异步文档转换
            // 
            this.异步文档转换.WorkerReportsProgress = true;
            this.异步文档转换.WorkerSupportsCancellation = true;
            this.异步文档转换.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步文档转换_DoWork);
            this.异步文档转换.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步文档转换_RunWorkerCompleted);
            this.异步文档转换.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步文档转换_ProgressChanged);
            // 
            // 任务栏图标
            // 
            this.任务栏图标.BalloonTipTitle = "邮件批量收发程序";
            this.任务栏图标.Icon = ((System.Drawing.Icon)(resources.GetObject("任务栏图标.Icon")));
            this.任务栏图标.Text = "邮件收取中";
            this.任务栏图标.Visible = true;
            this.任务栏图标.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.任务栏图标_MouseDoubleClick);
            // 
            // 异步收取删除
            // 
            this.异步收取删除.WorkerReportsProgress = true;
            this.异步收取删除.WorkerSupportsCancellation = true;
            this.异步收取删除.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步收取删除_DoWork);
            this.异步收取删除.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步收取删除_RunWorkerCompleted);
            this.异步收取删除.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步收取删除_ProgressChanged);
            // 
            // 邮件自动运行计时
            // 
            this.邮件自动运行计时.Interval = 1000;
            this.邮件自动运行计时.Tick += new System.EventHandler(this.邮件自动运行计时_Tick);
            // 
            // 收取后自动回复
            // 
            this.收取后自动回复.WorkerReportsProgress = true;
            this.收取后自动回复.WorkerSupportsCancellation = true;
            this.收取后自动回复.DoWork += new System.ComponentModel.DoWorkEventHandler(this.收取后自动回复_DoWork);
            this.收取后自动回复.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.收取后自动回复_RunWorkerCompleted);
            this.收取后自动回复.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.收取后自动回复_ProgressChanged);
            // 
            // 异步拒收删除
            // 
            this.异步拒收删除.WorkerReportsProgress = true;
            this.异步拒收删除.WorkerSupportsCancellation = true;
            this.异步拒收删除.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步拒收删除_DoWork);
            this.异步拒收删除.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步拒收删除_RunWorkerCompleted);
            this.异步拒收删除.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步拒收删除_ProgressChanged);
            // 
            // 全局计时
            // 
            this.全局计时.Tick += new System.EventHandler(this.全局计时_Tick);
            // 
            // tabControl2
            // 
            this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl2.Controls.Add(this.即时状态);
            this.tabControl2.Controls.Add(this.收发监测);
            this.tabControl2.Location = new System.Drawing.Point(14, 12);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(933, 103);
            this.tabControl2.TabIndex = 36;
            // 
            // 即时状态
            // 
            this.即时状态.Controls.Add(this.label13);
            this.即时状态.Controls.Add(this.label11);
            this.即时状态.Controls.Add(this.label12);
            this.即时状态.Controls.Add(this.label10);
            this.即时状态.Controls.Add(this.label9);
            this.即时状态.Controls.Add(this.当前发件日期);
            this.即时状态.Controls.Add(this.当前邮件作者);
            this.即时状态.Controls.Add(this.正在下载的邮件名称);
            this.即时状态.Controls.Add(this.当前已下载的邮件数);
            this.即时状态.Controls.Add(this.保存位置);
            this.即时状态.Controls.Add(this.待下载邮箱);
            this.即时状态.Controls.Add(this.label2);
            this.即时状态.Location = new System.Drawing.Point(4, 21);
            this.即时状态.Name = "即时状态";
            this.即时状态.Padding = new System.Windows.Forms.Padding(3);
            this.即时状态.Size = new System.Drawing.Size(925, 78);
            this.即时状态.TabIndex = 0;
            this.即时状态.Text = "即时状态";
            this.即时状态.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(359, 59);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 12);
            this.label13.TabIndex = 46;
            this.label13.Text = "发件日期：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(320, 33);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(109, 12);
            this.label11.TabIndex = 47;
            this.label11.Text = "正在下载的邮件：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(29, 59);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(96, 12);
            this.label12.TabIndex = 44;
            this.label12.Text = "当前邮件作者：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(16, 33);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(109, 12);
            this.label10.TabIndex = 45;
            this.label10.Text = "当前已下载数量：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(357, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 12);
            this.label9.TabIndex = 43;
            this.label9.Text = "保存位置：";
            // 
            // 当前发件日期
            // 
            this.当前发件日期.AutoSize = true;
            this.当前发件日期.Location = new System.Drawing.Point(433, 59);
            this.当前发件日期.Name = "当前发件日期";
            this.当前发件日期.Size = new System.Drawing.Size(0, 12);
            this.当前发件日期.TabIndex = 42;
            // 
            // 当前邮件作者
            // 
            this.当前邮件作者.AutoSize = true;
            this.当前邮件作者.Location = new System.Drawing.Point(131, 59);
            this.当前邮件作者.Name = "当前邮件作者";
            this.当前邮件作者.Size = new System.Drawing.Size(0, 12);
            this.当前邮件作者.TabIndex = 41;
            // 
            // 正在下载的邮件名称
            // 
            this.正在下载的邮件名称.AutoSize = true;
            this.正在下载的邮件名称.Location = new System.Drawing.Point(433, 33);
            this.正在下载的邮件名称.Name = "正在下载的邮件名称";
            this.正在下载的邮件名称.Size = new System.Drawing.Size(0, 12);
            this.正在下载的邮件名称.TabIndex = 40;
            // 
            // 当前已下载的邮件数
            // 
            this.当前已下载的邮件数.AutoSize = true;
            this.当前已下载的邮件数.Location = new System.Drawing.Point(131, 33);
            this.当前已下载的邮件数.Name = "当前已下载的邮件数";
            this.当前已下载的邮件数.Size = new System.Drawing.Size(0, 12);
            this.当前已下载的邮件数.TabIndex = 39;
            // 
            // 保存位置
            // 
            this.保存位置.AutoSize = true;
            this.保存位置.Location = new System.Drawing.Point(433, 7);
            this.保存位置.Name = "保存位置";
            this.保存位置.Size = new System.Drawing.Size(0, 12);
            this.保存位置.TabIndex = 38;
            // 
            // 待下载邮箱
            // 
            this.待下载邮箱.AutoSize = true;
            this.待下载邮箱.Location = new System.Drawing.Point(131, 7);
            this.待下载邮箱.Name = "待下载邮箱";
            this.待下载邮箱.Size = new System.Drawing.Size(0, 12);
            this.待下载邮箱.TabIndex = 37;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(42, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 12);
            this.label2.TabIndex = 36;
            this.label2.Text = "待下载邮箱：";
            // 
            // 收发监测
            // 
            this.收发监测.Controls.Add(this.全局计时状态);
            this.收发监测.Location = new System.Drawing.Point(4, 21);
            this.收发监测.Name = "收发监测";
            this.收发监测.Padding = new System.Windows.Forms.Padding(3);
            this.收发监测.Size = new System.Drawing.Size(925, 78);
            this.收发监测.TabIndex = 1;
            this.收发监测.Text = "收发监测";
            this.收发监测.UseVisualStyleBackColor = true;
            // 
            // 全局计时状态
            // 
            this.全局计时状态.AutoSize = true;
            this.全局计时状态.Location = new System.Drawing.Point(19, 13);
            this.全局计时状态.Name = "全局计时状态";
            this.全局计时状态.Size = new System.Drawing.Size(77, 12);
            this.全局计时状态.TabIndex = 30;
            this.全局计时状态.Text = "全局计时状态";
            this.全局计时状态.Visible = false;
            // 
            // 自动收发
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.退出;
            this.ClientSize = new System.Drawing.Size(957, 602);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.退出);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.进度);
            this.Controls.Add(this.消息);
            this.Controls.Add(this.总进度);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "自动收发";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 邮件自动收取";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.邮件自动收取_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.邮件自动收取_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.运行消息.ResumeLayout(false);
            this.已收邮件信息.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.即时状态.ResumeLayout(false);
            this.即时状态.PerformLayout();
            this.收发监测.ResumeLayout(false);
            this.收发监测.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ProgressBar 总进度;
        private System.Windows.Forms.Label 消息;
        private System.Windows.Forms.ProgressBar 进度;
        private System.ComponentModel.BackgroundWorker 异步邮件收取;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage 已收邮件信息;
        public System.Windows.Forms.ListView listMessages;
        private System.Windows.Forms.ColumnHeader 邮件名称;
        private System.Windows.Forms.ColumnHeader 发件人;
        private System.Windows.Forms.ColumnHeader 收取时间;
        private System.Windows.Forms.TabPage 运行消息;
        private System.ComponentModel.BackgroundWorker 异步邮件登录;
        private System.Windows.Forms.Timer 计时器;
        private System.Windows.Forms.TreeView 收取信息;
        private System.Windows.Forms.ColumnHeader 附件数;
        private System.Windows.Forms.Button 退出;
        private System.ComponentModel.BackgroundWorker 异步文档转换;
        private System.Windows.Forms.NotifyIcon 任务栏图标;
        private System.ComponentModel.BackgroundWorker 异步收取删除;
        private System.Windows.Forms.Timer 邮件自动运行计时;
        private System.ComponentModel.BackgroundWorker 收取后自动回复;
        private System.ComponentModel.BackgroundWorker 异步拒收删除;
        private System.Windows.Forms.Timer 全局计时;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage 即时状态;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label 当前发件日期;
        private System.Windows.Forms.Label 当前邮件作者;
        private System.Windows.Forms.Label 正在下载的邮件名称;
        private System.Windows.Forms.Label 当前已下载的邮件数;
        private System.Windows.Forms.Label 保存位置;
        private System.Windows.Forms.Label 待下载邮箱;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage 收发监测;
        private System.Windows.Forms.Label 全局计时状态;
        private System.DateTime 计时开始;
        private System.DateTime 计时结束;
        private System.DateTime 邮件收取计时开始;
    }
}
