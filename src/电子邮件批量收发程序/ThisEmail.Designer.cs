using System.Windows.Forms;
namespace 电子邮件批量收发程序
{
    partial class 收取查看
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.邮件标题 = new System.Windows.Forms.TextBox();
            this.邮件信息 = new System.Windows.Forms.TabControl();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Code_New = new System.Windows.Forms.TextBox();
            this.文本目标编码 = new System.Windows.Forms.ComboBox();
            this.Code_Old = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.文本原编码 = new System.Windows.Forms.ComboBox();
            this.纯文本 = new System.Windows.Forms.TextBox();
            this.文本另存 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.保存文本 = new System.Windows.Forms.ToolStripMenuItem();
            this.复制纯文本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.正文 = new System.Windows.Forms.WebBrowser();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.文本 = new System.Windows.Forms.RichTextBox();
            this.转换为纯文本 = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.附件文本 = new System.Windows.Forms.TextBox();
            this.附件图片 = new System.Windows.Forms.PictureBox();
            this.附件 = new System.Windows.Forms.TreeView();
            this.邮件附件菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.下载选中附件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下载所有附件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.邮件属性 = new System.Windows.Forms.DataGrid();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.收取信息 = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label2 = new System.Windows.Forms.Label();
            this.收件人 = new System.Windows.Forms.TextBox();
            this.抄送人 = new System.Windows.Forms.TextBox();
            this.ccssa = new System.Windows.Forms.Label();
            this.lanb4 = new System.Windows.Forms.Label();
            this.发件人 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.后台收取 = new System.ComponentModel.BackgroundWorker();
            this.进度 = new System.Windows.Forms.ProgressBar();
            this.消息 = new System.Windows.Forms.Label();
            this.取消 = new System.Windows.Forms.Button();
            this.保存对话 = new System.Windows.Forms.SaveFileDialog();
            this.邮件附件收取 = new System.ComponentModel.BackgroundWorker();
            this.保存 = new System.Windows.Forms.Button();
            this.打开文件 = new System.Windows.Forms.FolderBrowserDialog();
            this.提示 = new System.Windows.Forms.ToolTip(this.components);
            this.异步邮件登录 = new System.ComponentModel.BackgroundWorker();
            this.收取计时 = new System.Windows.Forms.Timer(this.components);
            this.邮件信息.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.文本另存.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.附件图片)).BeginInit();
            this.邮件附件菜单.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.邮件属性)).BeginInit();
            this.tabPage6.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // 邮件标题
            // 
            this.邮件标题.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.邮件标题.Location = new System.Drawing.Point(73, 18);
            this.邮件标题.Name = "邮件标题";
            this.邮件标题.Size = new System.Drawing.Size(812, 21);
            this.邮件标题.TabIndex = 0;
            this.提示.SetToolTip(this.邮件标题, "标题");
            this.邮件标题.TextChanged += new System.EventHandler(this.邮件标题_TextChanged);
            // 
            // 邮件信息
            // 
            this.邮件信息.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.邮件信息.Controls.Add(this.tabPage5);
            this.邮件信息.Controls.Add(this.tabPage1);
            this.邮件信息.Controls.Add(this.tabPage2);
            this.邮件信息.Controls.Add(this.tabPage3);
            this.邮件信息.Controls.Add(this.tabPage4);
            this.邮件信息.Controls.Add(this.tabPage6);
            this.邮件信息.Location = new System.Drawing.Point(12, 162);
            this.邮件信息.Name = "邮件信息";
            this.邮件信息.SelectedIndex = 0;
            this.邮件信息.Size = new System.Drawing.Size(892, 326);
            this.邮件信息.TabIndex = 1;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.tableLayoutPanel3);
            this.tabPage5.Location = new System.Drawing.Point(4, 21);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(884, 301);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = " 邮件纯文本 ";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.纯文本, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 6);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(878, 289);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Code_New);
            this.panel1.Controls.Add(this.文本目标编码);
            this.panel1.Controls.Add(this.Code_Old);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.文本原编码);
            this.panel1.Location = new System.Drawing.Point(3, 258);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(823, 28);
            this.panel1.TabIndex = 1;
            // 
            // Code_New
            // 
            this.Code_New.Location = new System.Drawing.Point(431, 7);
            this.Code_New.Name = "Code_New";
            this.Code_New.Size = new System.Drawing.Size(65, 21);
            this.Code_New.TabIndex = 8;
            this.Code_New.TextChanged += new System.EventHandler(this.Code_New_TextChanged);
            // 
            // 文本目标编码
            // 
            this.文本目标编码.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.文本目标编码.FormattingEnabled = true;
            this.文本目标编码.Items.AddRange(new object[] {
            "utf-8",
            "gb2312",
            "gbk",
            "utf-7",
            "Unicode"});
            this.文本目标编码.Location = new System.Drawing.Point(497, 7);
            this.文本目标编码.Name = "文本目标编码";
            this.文本目标编码.Size = new System.Drawing.Size(106, 20);
            this.文本目标编码.TabIndex = 7;
            this.文本目标编码.SelectedIndexChanged += new System.EventHandler(this.文本目标编码_SelectedIndexChanged);
            // 
            // Code_Old
            // 
            this.Code_Old.Location = new System.Drawing.Point(100, 6);
            this.Code_Old.Name = "Code_Old";
            this.Code_Old.Size = new System.Drawing.Size(65, 21);
            this.Code_Old.TabIndex = 6;
            this.Code_Old.TextChanged += new System.EventHandler(this.Code_Old_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(307, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 5;
            this.label4.Text = "-->  结果编码格式";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(4, 10);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 3;
            this.label3.Text = "指定原编码格式";
            // 
            // 文本原编码
            // 
            this.文本原编码.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.文本原编码.FormattingEnabled = true;
            this.文本原编码.Items.AddRange(new object[] {
            "utf-8",
            "gb2312",
            "gbk",
            "utf-7",
            "Unicode"});
            this.文本原编码.Location = new System.Drawing.Point(166, 6);
            this.文本原编码.Name = "文本原编码";
            this.文本原编码.Size = new System.Drawing.Size(106, 20);
            this.文本原编码.TabIndex = 2;
            this.文本原编码.SelectedIndexChanged += new System.EventHandler(this.文本原编码_SelectedIndexChanged);
            // 
            // 纯文本
            // 
            this.纯文本.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.纯文本.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.纯文本.ContextMenuStrip = this.文本另存;
            this.纯文本.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.纯文本.ForeColor = System.Drawing.SystemColors.Highlight;
            this.纯文本.Location = new System.Drawing.Point(3, 3);
            this.纯文本.Multiline = true;
            this.纯文本.Name = "纯文本";
            this.纯文本.ReadOnly = true;
            this.纯文本.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.纯文本.Size = new System.Drawing.Size(872, 249);
            this.纯文本.TabIndex = 2;
            this.纯文本.TextChanged += new System.EventHandler(this.纯文本_TextChanged);
            // 
            // 文本另存
            // 
            this.文本另存.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.保存文本,
            this.复制纯文本ToolStripMenuItem});
            this.文本另存.Name = "邮件附件菜单";
            this.文本另存.Size = new System.Drawing.Size(208, 48);
            // 
            // 保存文本
            // 
            this.保存文本.Name = "保存文本";
            this.保存文本.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.保存文本.Size = new System.Drawing.Size(207, 22);
            this.保存文本.Text = "保存文本";
            this.保存文本.Click += new System.EventHandler(this.保存文本_Click);
            // 
            // 复制纯文本ToolStripMenuItem
            // 
            this.复制纯文本ToolStripMenuItem.Name = "复制纯文本ToolStripMenuItem";
            this.复制纯文本ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.C)));
            this.复制纯文本ToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.复制纯文本ToolStripMenuItem.Text = "复制纯文本";
            this.复制纯文本ToolStripMenuItem.Click += new System.EventHandler(this.复制纯文本ToolStripMenuItem_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.正文);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(884, 301);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " 邮件内容（原文） ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // 正文
            // 
            this.正文.ContextMenuStrip = this.文本另存;
            this.正文.Dock = System.Windows.Forms.DockStyle.Fill;
            this.正文.IsWebBrowserContextMenuEnabled = false;
            this.正文.Location = new System.Drawing.Point(3, 3);
            this.正文.MinimumSize = new System.Drawing.Size(20, 20);
            this.正文.Name = "正文";
            this.正文.Size = new System.Drawing.Size(878, 295);
            this.正文.TabIndex = 0;
            this.正文.WebBrowserShortcutsEnabled = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(884, 301);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " 邮件内容（代码） ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.文本, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.转换为纯文本, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 6);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(877, 269);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // 文本
            // 
            this.文本.ContextMenuStrip = this.文本另存;
            this.文本.DetectUrls = false;
            this.文本.Dock = System.Windows.Forms.DockStyle.Fill;
            this.文本.Location = new System.Drawing.Point(3, 3);
            this.文本.Name = "文本";
            this.文本.Size = new System.Drawing.Size(871, 233);
            this.文本.TabIndex = 0;
            this.文本.Text = "";
            // 
            // 转换为纯文本
            // 
            this.转换为纯文本.AutoSize = true;
            this.转换为纯文本.Location = new System.Drawing.Point(3, 242);
            this.转换为纯文本.Name = "转换为纯文本";
            this.转换为纯文本.Size = new System.Drawing.Size(96, 16);
            this.转换为纯文本.TabIndex = 1;
            this.转换为纯文本.Text = "转换为纯文本";
            this.转换为纯文本.UseVisualStyleBackColor = true;
            this.转换为纯文本.CheckedChanged += new System.EventHandler(this.转换为纯文本_CheckedChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.tableLayoutPanel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(884, 301);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = " 邮件附件 ";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 351F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.附件, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(6, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(875, 275);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.附件文本);
            this.groupBox1.Controls.Add(this.附件图片);
            this.groupBox1.Location = new System.Drawing.Point(354, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(518, 269);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 预览 ";
            // 
            // 附件文本
            // 
            this.附件文本.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.附件文本.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.附件文本.Location = new System.Drawing.Point(2, 12);
            this.附件文本.Multiline = true;
            this.附件文本.Name = "附件文本";
            this.附件文本.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.附件文本.Size = new System.Drawing.Size(513, 253);
            this.附件文本.TabIndex = 3;
            // 
            // 附件图片
            // 
            this.附件图片.BackColor = System.Drawing.Color.Cornsilk;
            this.附件图片.Dock = System.Windows.Forms.DockStyle.Fill;
            this.附件图片.InitialImage = global::电子邮件批量收发程序.Properties.Resources.Loading53;
            this.附件图片.Location = new System.Drawing.Point(3, 17);
            this.附件图片.Name = "附件图片";
            this.附件图片.Size = new System.Drawing.Size(512, 249);
            this.附件图片.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.附件图片.TabIndex = 2;
            this.附件图片.TabStop = false;
            // 
            // 附件
            // 
            this.附件.ContextMenuStrip = this.邮件附件菜单;
            this.附件.Dock = System.Windows.Forms.DockStyle.Fill;
            this.附件.Location = new System.Drawing.Point(3, 3);
            this.附件.Name = "附件";
            this.附件.Size = new System.Drawing.Size(345, 269);
            this.附件.TabIndex = 18;
            this.附件.DoubleClick += new System.EventHandler(this.附件_DoubleClick);
            this.附件.MouseUp += new System.Windows.Forms.MouseEventHandler(this.附件_MouseUp);
            this.附件.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.附件_AfterSelect);
            // 
            // 邮件附件菜单
            // 
            this.邮件附件菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.下载选中附件ToolStripMenuItem,
            this.下载所有附件ToolStripMenuItem});
            this.邮件附件菜单.Name = "邮件附件菜单";
            this.邮件附件菜单.Size = new System.Drawing.Size(220, 48);
            // 
            // 下载选中附件ToolStripMenuItem
            // 
            this.下载选中附件ToolStripMenuItem.Name = "下载选中附件ToolStripMenuItem";
            this.下载选中附件ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.下载选中附件ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.下载选中附件ToolStripMenuItem.Text = "下载选中附件";
            this.下载选中附件ToolStripMenuItem.Click += new System.EventHandler(this.下载选中附件ToolStripMenuItem_Click);
            // 
            // 下载所有附件ToolStripMenuItem
            // 
            this.下载所有附件ToolStripMenuItem.Name = "下载所有附件ToolStripMenuItem";
            this.下载所有附件ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.S)));
            this.下载所有附件ToolStripMenuItem.Size = new System.Drawing.Size(219, 22);
            this.下载所有附件ToolStripMenuItem.Text = "下载所有附件";
            this.下载所有附件ToolStripMenuItem.Click += new System.EventHandler(this.下载所有附件ToolStripMenuItem_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.邮件属性);
            this.tabPage4.Location = new System.Drawing.Point(4, 21);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(884, 301);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = " 邮件信息摘要 ";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // 邮件属性
            // 
            this.邮件属性.AllowNavigation = false;
            this.邮件属性.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.邮件属性.CaptionVisible = false;
            this.邮件属性.DataMember = "";
            this.邮件属性.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.邮件属性.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.邮件属性.Location = new System.Drawing.Point(3, 3);
            this.邮件属性.Name = "邮件属性";
            this.邮件属性.PreferredColumnWidth = 400;
            this.邮件属性.PreferredRowHeight = 20;
            this.邮件属性.ReadOnly = true;
            this.邮件属性.RowHeaderWidth = 100;
            this.邮件属性.Size = new System.Drawing.Size(877, 275);
            this.邮件属性.TabIndex = 25;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.收取信息);
            this.tabPage6.Location = new System.Drawing.Point(4, 21);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(884, 301);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = " 收取消息 ";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // 收取信息
            // 
            this.收取信息.Dock = System.Windows.Forms.DockStyle.Fill;
            this.收取信息.Location = new System.Drawing.Point(3, 3);
            this.收取信息.Name = "收取信息";
            this.收取信息.Size = new System.Drawing.Size(878, 295);
            this.收取信息.TabIndex = 21;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.splitContainer1);
            this.groupBox2.Controls.Add(this.lanb4);
            this.groupBox2.Controls.Add(this.发件人);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.邮件标题);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(892, 144);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 摘要部分 ";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(10, 75);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.收件人);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.抄送人);
            this.splitContainer1.Panel2.Controls.Add(this.ccssa);
            this.splitContainer1.Size = new System.Drawing.Size(874, 58);
            this.splitContainer1.SplitterDistance = 461;
            this.splitContainer1.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "收件人";
            // 
            // 收件人
            // 
            this.收件人.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.收件人.Location = new System.Drawing.Point(63, 10);
            this.收件人.Multiline = true;
            this.收件人.Name = "收件人";
            this.收件人.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.收件人.Size = new System.Drawing.Size(367, 38);
            this.收件人.TabIndex = 2;
            // 
            // 抄送人
            // 
            this.抄送人.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.抄送人.Location = new System.Drawing.Point(40, 10);
            this.抄送人.Multiline = true;
            this.抄送人.Name = "抄送人";
            this.抄送人.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.抄送人.Size = new System.Drawing.Size(365, 38);
            this.抄送人.TabIndex = 6;
            // 
            // ccssa
            // 
            this.ccssa.AutoSize = true;
            this.ccssa.Location = new System.Drawing.Point(5, 10);
            this.ccssa.Name = "ccssa";
            this.ccssa.Size = new System.Drawing.Size(29, 12);
            this.ccssa.TabIndex = 7;
            this.ccssa.Text = "抄送";
            // 
            // lanb4
            // 
            this.lanb4.AutoSize = true;
            this.lanb4.Location = new System.Drawing.Point(17, 51);
            this.lanb4.Name = "lanb4";
            this.lanb4.Size = new System.Drawing.Size(41, 12);
            this.lanb4.TabIndex = 5;
            this.lanb4.Text = "发件人";
            // 
            // 发件人
            // 
            this.发件人.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.发件人.Location = new System.Drawing.Point(73, 48);
            this.发件人.Name = "发件人";
            this.发件人.Size = new System.Drawing.Size(812, 21);
            this.发件人.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(29, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "标题";
            // 
            // 后台收取
            // 
            this.后台收取.WorkerReportsProgress = true;
            this.后台收取.WorkerSupportsCancellation = true;
            this.后台收取.DoWork += new System.ComponentModel.DoWorkEventHandler(this.后台收取_DoWork);
            this.后台收取.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.后台收取_RunWorkerCompleted);
            this.后台收取.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.后台收取_ProgressChanged);
            // 
            // 进度
            // 
            this.进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.进度.ForeColor = System.Drawing.Color.MidnightBlue;
            this.进度.Location = new System.Drawing.Point(13, 495);
            this.进度.Name = "进度";
            this.进度.Size = new System.Drawing.Size(891, 10);
            this.进度.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.进度.TabIndex = 3;
            // 
            // 消息
            // 
            this.消息.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.消息.AutoSize = true;
            this.消息.ForeColor = System.Drawing.Color.DarkRed;
            this.消息.Location = new System.Drawing.Point(13, 518);
            this.消息.Name = "消息";
            this.消息.Size = new System.Drawing.Size(101, 12);
            this.消息.TabIndex = 4;
            this.消息.Text = "                ";
            // 
            // 取消
            // 
            this.取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.取消.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.取消.Location = new System.Drawing.Point(805, 513);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(99, 23);
            this.取消.TabIndex = 5;
            this.取消.Text = "取消";
            this.取消.UseVisualStyleBackColor = true;
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 保存对话
            // 
            this.保存对话.DefaultExt = "jpg";
            this.保存对话.Title = "保存邮件附件";
            // 
            // 邮件附件收取
            // 
            this.邮件附件收取.WorkerReportsProgress = true;
            this.邮件附件收取.WorkerSupportsCancellation = true;
            this.邮件附件收取.DoWork += new System.ComponentModel.DoWorkEventHandler(this.邮件附件收取_DoWork);
            this.邮件附件收取.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.邮件附件收取_RunWorkerCompleted);
            this.邮件附件收取.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.邮件附件收取_ProgressChanged);
            // 
            // 保存
            // 
            this.保存.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.保存.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.保存.Location = new System.Drawing.Point(700, 513);
            this.保存.Name = "保存";
            this.保存.Size = new System.Drawing.Size(99, 23);
            this.保存.TabIndex = 6;
            this.保存.Text = "保存";
            this.保存.UseVisualStyleBackColor = true;
            this.保存.Click += new System.EventHandler(this.保存_Click);
            // 
            // 异步邮件登录
            // 
            this.异步邮件登录.WorkerReportsProgress = true;
            this.异步邮件登录.WorkerSupportsCancellation = true;
            this.异步邮件登录.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件登录_DoWork);
            this.异步邮件登录.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件登录_RunWorkerCompleted);
            this.异步邮件登录.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件登录_ProgressChanged);
            // 
            // 收取计时
            // 
            this.收取计时.Tick += new System.EventHandler(this.收取计时_Tick);
            // 
            // 收取查看
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(916, 554);
            this.Controls.Add(this.保存);
            this.Controls.Add(this.取消);
            this.Controls.Add(this.进度);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.消息);
            this.Controls.Add(this.邮件信息);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.MinimumSize = new System.Drawing.Size(875, 538);
            this.Name = "收取查看";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " 邮件查看";
            this.Load += new System.EventHandler(this.ThisEmail_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.邮件查看_FormClosed);
            this.邮件信息.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.文本另存.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.附件图片)).EndInit();
            this.邮件附件菜单.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.邮件属性)).EndInit();
            this.tabPage6.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox 邮件标题;
        private TabControl 邮件信息;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RichTextBox 文本;
        private TabPage tabPage3;
        private GroupBox groupBox1;
        private PictureBox 附件图片;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox2;
        private Label label1;
        private Label label2;
        private TextBox 收件人;
        private TabPage tabPage4;
        public DataGrid 邮件属性;
        public WebBrowser 正文;

        private System.ComponentModel.BackgroundWorker 后台收取;
        private ProgressBar 进度;
        private Label 消息;
        private Button 取消;
        private TableLayoutPanel tableLayoutPanel2;
        private CheckBox 转换为纯文本;
        private Label lanb4;
        private TextBox 发件人;
        private TreeView 附件;
        private SaveFileDialog 保存对话;
        private ContextMenuStrip 邮件附件菜单;
        private ToolStripMenuItem 下载选中附件ToolStripMenuItem;
        private ToolStripMenuItem 下载所有附件ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker 邮件附件收取;
        private Button 保存;
        private TextBox 附件文本;
        private TabPage tabPage5;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel1;
        private TextBox Code_New;
        private ComboBox 文本目标编码;
        private TextBox Code_Old;
        private Label label4;
        private Label label3;
        private ComboBox 文本原编码;
        private TextBox 纯文本;
        private FolderBrowserDialog 打开文件;
        private ToolTip 提示;
        private ContextMenuStrip 文本另存;
        private ToolStripMenuItem 保存文本;
        private ToolStripMenuItem 复制纯文本ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker 异步邮件登录;
        private TabPage tabPage6;
        private TreeView 收取信息;
        private System.Windows.Forms.Timer 收取计时;
        private Label ccssa;
        private TextBox 抄送人;
        private SplitContainer splitContainer1;
    }
}
