/*
 * Form that signs in to a mail server through Email.POP3.POPClient, downloads one message and
 * shows it as plain text, rendered HTML, source, an attachment list and a header grid, and can
 * save the body and attachments. Load reads the settings file into the underscore fields and calls
 * Login, which runs 异步邮件登录; that worker's completion handler either retries, gives up, or starts
 * 收取计时 together with 后台收取. 后台收取 fetches the message whose number comes from the form's Name and
 * may send a reply receipt, while its ProgressChanged handler fills the controls on the UI thread
 * and the timer animates 进度 from the shared 预计进度值. Selecting an attachment runs 邮件附件收取, which
 * writes it to a temporary folder and previews it as a picture or as text. The owner must set Tag
 * to the 信天邮主程序 form, because the save handlers read its 保存位置 box.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.IO;


using 电子邮件批量收发程序.Properties;
using Microsoft.Office.Interop.Word;

namespace 电子邮件批量收发程序
{
    public partial class 收取查看 : Form
    {
        /// <summary>
        /// Connection and behaviour settings: these initial values stay in use only when the
        /// settings file does not yield a Hashtable; otherwise Load overwrites every one of them
        /// from its key.
        /// </summary>
        string _电子邮件 = "";
        string _邮件密码 = "";
        string _保存位置 = "";
        string _邮件服务 = "";
        int _通讯端口 = 25;
        bool _转换文本 = false;
        bool _导出图片 = false;
        bool _收取后删除 = false;
        bool _收取后回执 = false;
        bool _收取过滤 = false;
        int _尝试次数 = 5;
        ArrayList 待下载的邮件 = new ArrayList();//ID

        /// <summary>
        /// Settings file under the local application data folder, deserialized in Load.
        /// </summary>
        string CifPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config.sys";

        /// <summary>
        /// Estimated progress shared by 后台收取_DoWork, which sets it to 60 and 81, and 收取计时_Tick,
        /// which adds small steps; the bar shows 10 plus its integer part, capped at 100.
        /// </summary>
        double 预计进度值 = 0;
        /// <summary>
        /// Latest status line, written on the worker thread and shown by the timer tick on the UI
        /// thread.
        /// </summary>
        string 即时消息 = "";
        /// <summary>
        /// Failed login attempts so far; reset to 0 on a successful login and compared with _尝试次数.
        /// </summary>
        int 已尝试登录次数 = 0;

        /// <summary>
        /// Details of the shown message; Load clears it, and the fill stores the encoding and the
        /// header DataSet under fixed keys.
        /// </summary>
        Hashtable 当前邮件 = new Hashtable();
        /// <summary>
        /// One client object serves every login attempt and the download; LoginOut disconnects it.
        /// </summary>
        Email.POP3.POPClient 邮件接收体 = new Email.POP3.POPClient();
        string 回执标题 = "";
        string 回执正文 = "";
        /// <summary>
        /// Receipt file, read in Load as an ArrayList whose item 0 is the title and item 1 the
        /// body.
        /// </summary>
        string reMail = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Mail.sys";
        /// <summary>
        /// Log lines gathered on the worker thread; 后台收取_RunWorkerCompleted copies them into the
        /// 收取信息 tree on the UI thread.
        /// </summary>
        ArrayList 收取消息 = new ArrayList();
        /// <summary>
        /// Counter that prefixes preview file names, so the first preview writes "001_name", the
        /// second "002_name", and a repeated attachment gets a new file.
        /// </summary>
        int AttNumber = 0;
        /// <summary>
        /// Temporary folder for previews; it ends in a backslash because file names are appended to
        /// it directly.
        /// </summary>
        string paths = System.Environment.GetFolderPath(System.Environment.SpecialFolder.InternetCache) + @"\Bradavan.Mail\001\";

        public 收取查看()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Loads settings and receipt text, prepares the encoding boxes and the log tab, then
        /// starts the login chain.
        /// </summary>
        private void ThisEmail_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;

            Me.SYS.Pro.Kill("winword");

            System.GC.Collect();

            // The result is cast with as, so anything that is not a Hashtable gives null and all
            // field defaults stay.
            Hashtable objT = Me.File.Serialize.FileDeSerialize(CifPath) as Hashtable;
            if (objT != null)
            {
                _电子邮件 = objT["电子邮件"].ParseString();
                _邮件密码 = objT["邮件密码"].ParseString().ToUnprotect();

                _保存位置 = objT["保存位置"].ParseString();
                _邮件服务 = objT["邮件服务"].ParseString();
                _通讯端口 = objT["通讯端口"].ParseString().ToInt();

                _转换文本 = objT["转换文本"].ParseString().ToBool();
                _导出图片 = objT["导出图片"].ParseString().ToBool();

                _收取后回执 = objT["收取后回执"].ParseString().ToBool();
                _收取后删除 = objT["执行后删除邮件"].ParseString().ToBool();

                _收取过滤 = objT["收取过滤"].ParseString().ToBool();
                _尝试次数 = objT["尝试次数"].ParseString().ToInt();

                待下载的邮件 = objT["待下载的邮件"] as ArrayList;
            }

            // A missing file or a list shorter than two items throws inside the try, leaving the
            // receipt title and body empty.
            if (_收取后回执)
            {
                //读取回执内容
                try
                {
                    ArrayList tb3 = Me.File.Serialize.FileDeSerialize(reMail) as ArrayList;
                    回执标题 = tb3[0].ParseString();
                    回执正文 = tb3[1].ParseString();
                }
                catch { }
            }


            // The message number to fetch is parsed from the form's Name, so Name must hold that
            // number by the time Load runs; InitializeComponent sets it to the class name.
            this.downID = this.Name.ToInt();

            进度.Visible = true;
            进度.Value = 0;
            消息.Text = "正在接受中...";

            当前邮件.Clear();

            // The string is split on '\n' and each piece trimmed, which removes the '\r' of each
            // "\r\n"; empty pieces are skipped and the five names are numbered 0 to 4 by
            // list.Count.
            string codeStr = "utf-8" + "\r\n" + "gb2312" + "\r\n" + "gbk" + "\r\n" + "utf-7" + "\r\n" + "Unicode";

            List<KeyValuePair<object, string>> list = new List<KeyValuePair<object, string>>();

            foreach (string str in codeStr.Split('\n'))
            {
                string 编码 = str.Trim();
                if (编码 != "")
                {
                    list.Add(new KeyValuePair<object, string>(list.Count, 编码));
                }
            }

            // Moving from -1 to index 0 raises SelectedIndexChanged, which copies "utf-8" into
            // Code_Old and Code_New, so the first fill converts from utf-8 to utf-8.
            文本原编码.SelectedIndex = 0;
            文本目标编码.SelectedIndex = 0;

            // Tabs were added in the order tabPage5, 1, 2, 3, 4, 6, so index 5 is the 收取消息 log
            // tree, which shows progress while logging in.
            邮件信息.SelectedIndex = 5;


            Login();
        }



        #region 接收登录

        /// <summary>
        /// Logs the attempt with the current time and starts the login worker; its completion
        /// handler decides what happens next.
        /// </summary>
        public void Login()
        {
            //登录
            收取信息.Nodes.Add("正在登录 [" + _电子邮件 + "] +" + DateTime.Now);

            异步邮件登录.RunWorkerAsync();

        }
        /// <summary>
        /// Cancelling and closing both lead here: 取消_Click calls it and then Close raises
        /// FormClosed, which calls it again, so every step must tolerate a repeat call.
        /// </summary>
        public void LoginOut()
        {
            //退出登录

            邮件接收体.Disconnect();


            异步邮件登录.CancelAsync();
            异步邮件登录.Dispose();

            后台收取.CancelAsync();
            后台收取.Dispose();

            邮件附件收取.CancelAsync();
            邮件附件收取.Dispose();

        }

        /// <summary>
        /// Runs on a worker thread; an exception from Connect or Authenticate ends up in the
        /// completion event's Error, and the completion handler then finds Connected false and
        /// counts a failed attempt.
        /// </summary>
        private void 异步邮件登录_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;//异步邮件登录
            if (!bw.CancellationPending)
            {
                邮件接收体.Connect(_邮件服务, _通讯端口);

                邮件接收体.Authenticate(_电子邮件, _邮件密码);
                if (邮件接收体.Connected)
                {
                    bw.ReportProgress(100, "成功登录到[" + _邮件服务 + "]的[" + _电子邮件 + "].");
                }
                else
                {
                    bw.ReportProgress(100, "尚未连接到[" + _邮件服务 + "].");
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread; the bar is set to 10, the base to which the timer later adds its
        /// estimate.
        /// </summary>
        private void 异步邮件登录_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            消息.Text = e.UserState.ToString();
            收取信息.Nodes.Add(e.UserState.ToString());
            进度.Value = 10;
        }
        /// <summary>
        /// The counter goes up before the check, so with _尝试次数 = 5 the first four failures retry
        /// and the fifth gives up, five connects in all.
        /// </summary>
        private void 异步邮件登录_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            收取计时.Stop();
            已尝试登录次数++;
            if (邮件接收体.Connected)
            {
                已尝试登录次数 = 0;
                // The message count is only logged; the message fetched is still the one from
                // downID.
                int R = 邮件接收体.GetMessageCount();
                收取信息.Nodes.Add("当前登录服务器[" + _邮件服务 + "]成功，共读取到邮件 ( " + R + " ) 条");

                消息.Text = "初始化成功，准备收取邮件...";
                // The timer starts before the download so the bar moves while GetMessage blocks.
                收取计时.Start();
                后台收取.RunWorkerAsync();
            }
            else
            {
                if (已尝试登录次数 >= _尝试次数)
                {
                    this.LoginOut();
                    消息.Text = "初始化失败，请检查您的网络以及用户名和密码.";
                    收取信息.Nodes.Add("已进行了最大尝试次数仍未能连接成功，请检查用户名及密是否正确! ");

                }
                else
                {
                    消息.Text = "正在尝试重新连接 [" + 已尝试登录次数.ToString() + "]    " + DateTime.Now.ToString();
                    收取信息.Nodes.Add("正在尝试重新连接 ！当前为第 " + 已尝试登录次数 + " 次失败登录尝试! ");
                    // Restarting the same worker from its own completion handler works because
                    // BackgroundWorker clears its busy flag before raising RunWorkerCompleted.
                    this.LoginOut();
                    this.Login();

                }
            }

        }
        #endregion

        /// <summary>
        /// Each tick shows the status and moves the bar; with the Timer's default 100 ms interval
        /// this runs ten times a second.
        /// </summary>
        private void 收取计时_Tick(object sender, EventArgs e)
        {
            消息.Text = "初始化成功，准备收取邮件   + " + DateTime.Now;
            if (即时消息 != "") { 消息.Text = 即时消息; }
            if (即时消息 == "结束") { 即时消息 = "收取完成！"; 收取计时.Stop(); }

            // Step size falls as the estimate grows: 1 below 30, 0.5 up to 50, 0.2 up to 75, 0.05
            // from 75. From 0 the bar reaches 40 after 30 ticks; after the worker sets 81 the bar
            // shows 91 and needs 180 ticks of 0.05 to reach 100.
            double bs = 1;


            if (预计进度值 >= 30)
            {
                if (预计进度值 >= 50)
                {
                    if (预计进度值 >= 75)
                    {
                        bs = 0.05;
                    }
                    else
                    { bs = 0.2; }
                }
                else
                { bs = 0.5; }
            }

            预计进度值 += bs;

            int 值 = 10;
            try { 值 = 10 + (int)预计进度值; }
            catch { }
            // Capping matters because ProgressBar.Value above Maximum (100 by default) throws
            // ArgumentOutOfRangeException.
            if (值 >= 100) { 值 = 100; }
            进度.Value = 值;
        }
        /// <summary>
        /// Fetches the message on a worker thread and optionally sends a receipt; it writes fields
        /// only, leaving controls to the ProgressChanged and completion handlers.
        /// </summary>
        private void 后台收取_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;//后台收取
            if (!bw.CancellationPending)
            {
                即时消息 = "正在请求数据 " + DateTime.Now;
                收取消息.Add(即时消息);
                // The 20 report usually reaches the UI before GetMessage returns, so its handler
                // finds no message and logs a waiting line.
                bw.ReportProgress(20, 即时消息);
                当前电子邮件 = 邮件接收体.GetMessage(this.downID, false);
                // Jumps the estimate so the bar shows 70 once the message has arrived.
                预计进度值 = 60;
                即时消息 = "接收完成 " + DateTime.Now;
                收取消息.Add(即时消息);
                bw.ReportProgress(70, 即时消息);
                System.Threading.Thread.Sleep(5);
                bool Flag = false;
                if (当前电子邮件 != null)
                {
                    if (_收取后回执)
                    {
                        string tmpSjr = 当前电子邮件.Subject.GetString().ToText();
                        string tmpSend = 当前电子邮件.FromEmail;
                        string tmpSMTP = "smtp." + _电子邮件.Split('@')[1];
                        if (回执标题.Trim() == "") { 回执标题 = "系统自动回复"; }
                        // The receipt goes to the sender's address, with the original subject
                        // appended in full-width parentheses after the receipt title; Flag holds
                        // the send result.
                        Flag = Me.Net.Jmail.Send(tmpSMTP, _电子邮件, _邮件密码, tmpSend, 回执标题 + "（" + tmpSjr + "）", 回执正文, dalmelia.当前用户单位 + dalmelia.当前用户职务 + ":" + dalmelia.当前用户);

                        预计进度值 = 81;
                        if (Flag)
                        {
                            即时消息 = "已成功发送回执 [" + 回执标题 + "] 给作者 !";
                            收取消息.Add(即时消息);
                            System.Threading.Thread.Sleep(5);
                        }
                        else
                        {
                            即时消息 = "发送回执[" + 回执标题 + "]给作者失败!";
                            收取消息.Add(即时消息);
                            System.Threading.Thread.Sleep(5);
                        }
                    }
                    else { 预计进度值 = 81; }

                }
            }
        }
        /// <summary>
        /// Fills every view from the downloaded message; one try wraps the whole fill, so any
        /// exception stops the rest and logs "收取异常...".
        /// </summary>
        private void 后台收取_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            进度.Value = e.ProgressPercentage;
            // Only the report sent after the message arrived (70) fills the window, so a fast
            // server does not fill it twice.
            if (当前电子邮件 != null && e.ProgressPercentage >= 70)
            {
                try
                {
                    邮件标题.Text = 当前电子邮件.Subject.GetRegexFileName();
                    收取信息.Nodes.Add("   标题:  " + 当前电子邮件.Subject);
                    消息.Text = 当前电子邮件.Subject + DateTime.Now;
                    发件人.Text = 当前电子邮件.From + "<" + 当前电子邮件.FromEmail + ">";
                    收取信息.Nodes.Add("   发件人:" + 当前电子邮件.From + "<" + 当前电子邮件.FromEmail + ">");

                    // The To list is joined with CRLF and the account's own address is appended on
                    // a last line.
                    收件人.Text = Extension.ToString(当前电子邮件.TO, "\r\n") + "\r\n" + _电子邮件;
                    抄送人.Lines = 当前电子邮件.CC;

                    // Only the first body part is used; when MailDecode returns parts they are
                    // joined with three newlines before conversion.
                    string tmp1 = 当前电子邮件.MessageBody[0].ToString();
                    ArrayList eb2 = tmp1.MailDecode();
                    if (eb2.Count >= 1) { tmp1 = Extension.ToString(eb2, "\n\n\n"); }
                    当前电子邮件.GetMessageBody(tmp1);
                    // Converts with the codes currently in Code_Old and Code_New, which are
                    // "utf-8" and "utf-8" unless the user changed them before the fill.
                    原文本 = tmp1.GetString().CharEncoding(Code_Old.Text.Trim(), Code_New.Text.Trim());
                    string 目标编码 = Code_New.Text.Trim();
                    // When both characters appear at index 1 or later, the body is converted again
                    // with GB2312 as the target, and that target is used for the log text too.
                    if (原文本.ToLower().IndexOf("€") >= 1 && 原文本.ToLower().IndexOf("╀") >= 1)
                    {
                        目标编码 = "GB2312";
                        原文本 = tmp1.GetString().CharEncoding(Code_Old.Text.Trim(), 目标编码);
                    }
                    // 原文本 is the single source for the source view, the browser, the plain-text
                    // tab and the save and copy handlers.
                    文本.Text = 原文本;
                    正文.DocumentText = 原文本;

                    // Log text has spaces removed; the log shows its first 50 characters and a
                    // character count with newlines removed.
                    string tmpText = 原文本.GetString().CharEncoding(Code_Old.Text.Trim(), 目标编码).ToText().Replace(" ", "");
                    文本编码();

                    收取信息.Nodes.Add("   正文:  " + tmpText.Trim().Left(50) + "...");
                    收取信息.Nodes.Add("          " + tmpText.Replace("\n", "", true, true).Length + " 字符");

                    string tp = "";
                    Int32 anCount = 当前电子邮件.AttachmentCount;
                    // Numbering starts at 1 and rises only for kept attachments, so skipped body
                    // parts leave no gaps.
                    int ss = 1;
                    for (int i = 0; i < anCount; i++)
                    {
                        正在收取的附件 = 当前电子邮件.GetAttachment(i);
                        tp = 当前电子邮件.GetAttachmentFileName(正在收取的附件);
                        // Parts named body.html or body.htm are skipped and not listed as
                        // attachments.
                        if (tp != "body.html" && tp != "body.htm")
                        {
                            // If GetRegexFileName gives "Report", the second kept attachment
                            // "dir/a.pdf" is listed as "Report_02_a.pdf".
                            tp = 当前电子邮件.Subject.GetRegexFileName() + "_" + (ss.ToString().PadLeft(2, '0')) + "_" + 附件文件名(当前电子邮件.GetAttachmentFileName(正在收取的附件));
                            // Tag carries the attachment for preview and saving; Name carries the
                            // listed text, used as the file name when saving.
                            this.附件.Nodes.Add(tp).Tag = 正在收取的附件;
                            this.附件.Nodes[this.附件.Nodes.Count - 1].Name = tp;
                            收取信息.Nodes.Add("        " + ss.ToString().PadLeft(2, '0') + "  " + tp);

                            附件列表.Add(tp);
                            ss++;
                        }
                    }

                    // One two-column table of label and value feeds the summary grid.
                    DataSet tmpDtSet = new DataSet();
                    tmpDtSet.Tables.Add("table1");

                    tmpDtSet.Tables[0].Columns.Add("头标志");
                    tmpDtSet.Tables[0].Columns.Add("值");
                    tmpDtSet.Tables[0].Rows.Add("附件数", 当前电子邮件.AttachmentCount);

                    for (int i = 0; i < 当前电子邮件.CC.Length; i++)
                    {
                        tmpDtSet.Tables[0].Rows.Add("抄送", 当前电子邮件.CC[i]);
                    }
                    for (int i = 0; i < 当前电子邮件.TO.Length; i++)
                    {
                        tmpDtSet.Tables[0].Rows.Add("送至", 当前电子邮件.TO[i]);
                    }

                    // Kept in its own try so a failing encoding read skips only these two lines.
                    try
                    {
                        tmpDtSet.Tables[0].Rows.Add("编码", 当前电子邮件.ContentEncoding);
                        当前邮件.Add("编码", 当前电子邮件.ContentEncoding);
                    }
                    catch { }
                    // If any property here throws, the rows after it in this block are skipped but
                    // later rows are still added.
                    try
                    {
                        tmpDtSet.Tables[0].Rows.Add("大小", 当前电子邮件.ContentLength);
                        tmpDtSet.Tables[0].Rows.Add("类型", 当前电子邮件.ContentType);
                        tmpDtSet.Tables[0].Rows.Add("发件人", 当前电子邮件.From);
                        tmpDtSet.Tables[0].Rows.Add("发件地址", 当前电子邮件.FromEmail);
                        tmpDtSet.Tables[0].Rows.Add("是否有附件", 当前电子邮件.HasAttachment);
                        tmpDtSet.Tables[0].Rows.Add("邮件编号", 当前电子邮件.MessageID);
                        tmpDtSet.Tables[0].Rows.Add("版本", 当前电子邮件.MimeVersion);
                        tmpDtSet.Tables[0].Rows.Add("邮件路径", 当前电子邮件.ReturnPath);
                        tmpDtSet.Tables[0].Rows.Add("标题", 当前电子邮件.Subject);
                        tmpDtSet.Tables[0].Rows.Add("收件日期", 当前电子邮件.Date);
                        tmpDtSet.Tables[0].Rows.Add("是否收取", 当前电子邮件.Received);
                        tmpDtSet.Tables[0].Rows.Add("是否Html", 当前电子邮件.HTML);
                        tmpDtSet.Tables[0].Rows.Add("是否导出", 当前电子邮件.Importance);
                        tmpDtSet.Tables[0].Rows.Add("是否回复", 当前电子邮件.ReplyTo);
                    }
                    catch { }

                    string sw = 当前电子邮件.ReplyToEmail;
                    tmpDtSet.Tables[0].Rows.Add("回复到", sw);

                    for (int i = 0; i < 当前电子邮件.Keywords.Count; i++)
                    {
                        tmpDtSet.Tables[0].Rows.Add("关键字", 当前电子邮件.Keywords[i]);
                    }

                    // Custom headers are added as rows with their own key as the label.
                    IDictionaryEnumerator tmpStEnum = 当前电子邮件.CustomHeaders.GetEnumerator();
                    while (tmpStEnum.MoveNext())
                    {
                        tmpDtSet.Tables[0].Rows.Add(tmpStEnum.Entry.Key, tmpStEnum.Entry.Value);
                    }

                    // Hashtable.Add throws on an existing key; Load clears 当前邮件 first, so a single
                    // fill finds no earlier entries.
                    当前邮件.Add("邮件详细信息", tmpDtSet);

                    // DataMember names "table1" before DataSource is set, so the grid opens on
                    // that table rather than the DataSet navigation view.
                    邮件属性.DataMember = tmpDtSet.Tables[0].TableName;
                    邮件属性.DataSource = tmpDtSet;
                }
                catch { 收取信息.Nodes.Add("收取异常..."); }

            }
            else { 收取信息.Nodes.Add("等待收取..."); }
        }
        /// <summary>
        /// Copies the worker's log lines into the tree, switches to the first tab (the plain-text
        /// page) and hides the bar.
        /// </summary>
        private void 后台收取_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            for (int i = 0; i < 收取消息.Count; i++) { 收取信息.Nodes.Add(收取消息[i].ToString()); }
            邮件信息.SelectedIndex = 0;
            收取计时.Stop();
            消息.Text = "接收完成.";
            this.Enabled = true;
            进度.Visible = false;
        }

        private int downID = 0;
        /// <summary>
        /// Disconnects and closes; the Cancel DialogResult set in the designer also ends a modal
        /// show.
        /// </summary>
        private void 取消_Click(object sender, EventArgs e)
        {
            LoginOut();
            Close();


        }

        /// <summary>
        /// Written on the worker thread; the UI reads it after the 70 report and in the attachment
        /// handlers.
        /// </summary>
        private Email.MIMEParser.Message 当前电子邮件;

        string 原文本 = "";
        /// <summary>
        /// If 原文本 is still empty it is taken from the source box first, so unchecking restores the
        /// text shown before ClearHTML was applied.
        /// </summary>
        private void 转换为纯文本_CheckedChanged(object sender, EventArgs e)
        {
            if (原文本 == "") { 原文本 = 文本.Text; }
            if (转换为纯文本.Checked)
            {
                文本.Text = Me.String.Regexs.ClearHTML(原文本);
            }
            else
            {
                文本.Text = 原文本;
            }

        }

        /// <summary>
        /// Holds the last attachment read by the fill loop; each node's Tag keeps its own.
        /// </summary>
        Email.MIMEParser.Attachment 正在收取的附件;
        ArrayList 附件列表 = new ArrayList();

        /// <summary>
        /// Hides both preview controls and starts the preview worker with the selected node's
        /// attachment.
        /// </summary>
        private void 附件_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Mono raises AfterSelect on both mouse down and mouse up of one click; the preview
            // already under way is kept.
            if (邮件附件收取.IsBusy) { return; }
            附件文本.Visible = false;
            附件图片.Visible = false;
            进度.Value = 0;
            进度.Visible = true;

            邮件附件收取.RunWorkerAsync(附件.SelectedNode.Tag);
        }
        /// <summary>
        /// Saves the attachment into the temporary folder and reads it for preview, reporting
        /// through one Hashtable of "消息", "是否图片" and "内容".
        /// </summary>
        private void 邮件附件收取_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker bw = (BackgroundWorker)sender;//邮件附件收取

            if (!bw.CancellationPending)
            {
                Hashtable mSt = new Hashtable();
                mSt.Add("消息", "正在打开...");

                var an = e.Argument as Email.MIMEParser.Attachment;
                // The attachment is returned as the result so the completion handler can tell
                // whether the selection changed meanwhile.
                e.Result = an;

                // The same Hashtable goes with every report, so a handler that runs late sees keys
                // added after its report was sent.
                bw.ReportProgress(5, mSt);
                if (an != null)
                {
                    if (当前电子邮件 != null)
                    {
                        AttNumber++;

                        string fileName = AttNumber.ToString().PadLeft(3, '0') + "_" + 附件文件名(当前电子邮件.GetAttachmentFileName(an));
                        // CreateDirectory does nothing when the folder exists, so it is safe
                        // before each save.
                        Directory.CreateDirectory(paths);
                        bool flag = 当前电子邮件.SaveAttachment(an, paths + fileName);

                        if (flag)
                        {
                            string tmp = fileName.ToLower();
                            // The listed extensions go to the picture box by path; every other
                            // file goes through 读取文件.
                            if (tmp.EndsWith(".jpeg") || tmp.EndsWith(".jpg") || tmp.EndsWith(".png") || tmp.EndsWith(".gif") || tmp.EndsWith(".bmp") || tmp.EndsWith(".tiff") || tmp.EndsWith(".tif"))
                            {
                                mSt["消息"] = "正在打开图片...";
                                bw.ReportProgress(50, mSt);

                                mSt.Add("是否图片", true);
                                mSt.Add("内容", paths + fileName);
                            }
                            else
                            {
                                mSt["消息"] = "正在读取文档...";
                                mSt.Add("是否图片", false);
                                bw.ReportProgress(10, mSt);

                                mSt.Add("内容", 读取文件(paths + fileName));

                                bw.ReportProgress(90, mSt);
                            }
                        }

                        mSt["消息"] = "读取成功！";
                        bw.ReportProgress(100, mSt);
                    }
                    else
                    {
                        // A string is reported here, not a Hashtable, so the progress handler only
                        // moves the bar.
                        bw.ReportProgress(100, "打开失败...");
                    }
                }
                else
                {
                    bw.ReportProgress(100, "打开失败...");
                }
            }
        }
        /// <summary>
        /// Returns the part after the last '\' or '/', e.g. "dir\sub/x.txt" gives "x.txt"; a name
        /// without separators is returned unchanged and null gives an empty string.
        /// </summary>
        private static string 附件文件名(string name)
        {
            if (name == null) { return ""; }
            int idx = name.LastIndexOfAny(new[] { '\\', '/' });
            return idx >= 0 ? name.Substring(idx + 1) : name;
        }
        private string 读取文件(string 文件)
        {
            // The extension is the text after the last dot, lower-cased, e.g. "001_A.DOCX" gives
            // "docx"; with no dot LastIndexOf returns -1 and the whole path is used, which lands
            // in the default case.
            string fileExt = 文件.Substring(文件.LastIndexOf(".") + 1).ToLower();
            switch (fileExt)
            {
                case "text":
                case "txt":
                    return Me.File.Get.Text(文件);
                case "doc":
                    return Me.File.Get.Doc(文件);
                case "docx":
                    return Me.File.Get.Docx(文件);
                default:
                    // Other types show the file's property list, one entry per line.
                    return Extension.ToString(Me.File.Get.Property(文件), "\n");
            }
        }
        /// <summary>
        /// Runs on the UI thread; the message text is shown first, and the content only once "是否图片"
        /// is present.
        /// </summary>
        private void 邮件附件收取_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            进度.Value = e.ProgressPercentage;

            Hashtable mSt = e.UserState as Hashtable;

            if (mSt != null)
            {
                if (mSt.Contains("消息")) { 附件文本.Text = mSt["消息"].ParseString(); }

                if (mSt.Contains("是否图片"))
                {

                    if (mSt["是否图片"].ParseString().ToBool())
                    {
                        附件文本.Visible = false;
                        附件图片.Visible = true;
                        // ImageLocation makes the picture box load the saved file from its path.
                        附件图片.ImageLocation = mSt["内容"].ParseString();
                    }
                    else
                    {
                        附件图片.Visible = false;
                        附件文本.Visible = true;
                        附件文本.Text = mSt["内容"].ParseString().Trim();
                    }
                }
            }

        }
        private void 邮件附件收取_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            进度.Value = 0;
            进度.Visible = false;
            // An attachment selected while another was being opened is opened now.
            if (e.Error == null && 附件.SelectedNode != null && 附件.SelectedNode.Tag != e.Result) { 附件_AfterSelect(null, null); }
        }

        /// <summary>
        /// Lets the user save the selected attachment; the dialog starts on the desktop unless the
        /// main form's 保存位置 box is non-empty.
        /// </summary>
        private void 下载选中附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.附件.SelectedNode == null) { return; }
            var an = this.附件.SelectedNode.Tag as Email.MIMEParser.Attachment;
            if (an != null && 当前电子邮件 != null)
            {
                保存对话.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
                // Tag must be the 信天邮主程序 form, or this cast throws.
                string savePL = ((信天邮主程序)this.Tag).保存位置.Text;
                if (savePL != "") { 保存对话.InitialDirectory = savePL; }

                string fileName = this.附件.SelectedNode.Name;
                保存对话.FileName = fileName;

                DialogResult result = 保存对话.ShowDialog();
                if (result != DialogResult.OK) { return; }

                bool flag = 当前电子邮件.SaveAttachment(an, 保存对话.FileName);
                if (!flag)
                {
                    MessageBox.Show("附件保存失败！");
                }
            }
        }
        private void 附件_DoubleClick(object sender, EventArgs e)
        {
            this.下载选中附件ToolStripMenuItem_Click(null, null);
        }
        /// <summary>
        /// Saves every listed attachment into a chosen folder under its node Name; each failure
        /// shows its own message and the loop continues.
        /// </summary>
        private void 下载所有附件ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            string savePL = ((信天邮主程序)this.Tag).保存位置.Text;
            if (savePL.Trim() != "") { this.打开文件.SelectedPath = savePL; }

            DialogResult result = this.打开文件.ShowDialog();

            if (result != DialogResult.OK) { return; }

            savePL = this.打开文件.SelectedPath;
            // A trailing backslash is added because file names are appended directly.
            if (!savePL.EndsWith(@"\")) { savePL += @"\"; }

            for (int i = 0; i < this.附件.Nodes.Count; i++)
            {

                var an = this.附件.Nodes[i].Tag as Email.MIMEParser.Attachment;
                string fileName = this.附件.Nodes[i].Name;
                if (an != null)
                {
                    if (当前电子邮件 != null)
                    {
                        bool flag = 当前电子邮件.SaveAttachment(an, savePL + fileName);
                        if (!flag)
                        {
                            MessageBox.Show("附件（" + fileName + "）保存失败！");
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Saves the body as text named from the form caption, then every attachment, into one
        /// chosen folder.
        /// </summary>
        private void 保存_Click(object sender, EventArgs e)
        {
            string savePL = ((信天邮主程序)this.Tag).保存位置.Text;
            if (savePL.Trim() != "") { 打开文件.SelectedPath = savePL; }

            DialogResult result = 打开文件.ShowDialog();

            if (result != DialogResult.OK) { return; }

            savePL = 打开文件.SelectedPath;
            if (!savePL.EndsWith(@"\")) { savePL += @"\"; }

            string tmp = 原文本.GetString().ToText();

            string fileSave = savePL + this.Text.GetRegexFileName() + ".txt";
            string rnd = Me.String.MessageKey.GetRndChar(4);
            bool flag = false;
            // If that text file exists, a bracketed four-character string from GetRndChar is added
            // to its name, and the same string prefixes each attachment file so the set stays
            // together.
            if (File.Exists(fileSave))
            {
                fileSave = savePL + this.Text.GetRegexFileName() + "[" + rnd + "]" + ".txt";
                flag = true;
            }
            try
            {
                using (var sw = new StreamWriter(fileSave))
                {
                    sw.WriteLine(tmp);
                }
            }
            catch { MessageBox.Show("邮件正文保存失败！"); }

            for (int i = 0; i < this.附件.Nodes.Count; i++)
            {

                var an = this.附件.Nodes[i].Tag as Email.MIMEParser.Attachment;
                string fileName = this.附件.Nodes[i].Name;
                if (an != null)
                {
                    if (当前电子邮件 != null)
                    {
                        bool FlagIfSave;
                        if (flag) { FlagIfSave = 当前电子邮件.SaveAttachment(an, savePL + "[" + rnd + "]" + fileName); }
                        else { FlagIfSave = 当前电子邮件.SaveAttachment(an, savePL + fileName); }
                        if (!FlagIfSave) { MessageBox.Show("附件（" + fileName + "）保存失败！"); }
                    }
                }
            }
        }
        /// <summary>
        /// With no selected node SelectedNode is null and the exception disables the single-save
        /// item; the save-all item is enabled only when the tree has nodes.
        /// </summary>
        private void 附件_MouseUp(object sender, MouseEventArgs e)
        {
            try { if (this.附件.SelectedNode.IsSelected) { this.下载选中附件ToolStripMenuItem.Enabled = true; } else { this.下载选中附件ToolStripMenuItem.Enabled = false; } }
            catch { this.下载选中附件ToolStripMenuItem.Enabled = false; }
            try { if (this.附件.Nodes.Count >= 1) { this.下载所有附件ToolStripMenuItem.Enabled = true; } else { this.下载所有附件ToolStripMenuItem.Enabled = false; } }
            catch { this.下载所有附件ToolStripMenuItem.Enabled = false; }
        }

        private void 邮件查看_FormClosed(object sender, FormClosedEventArgs e)
        {
            LoginOut();
        }

        /// <summary>
        /// Rebuilds the plain-text tab from 原文本 with the current source and target codes.
        /// </summary>
        private void 文本编码()
        {
            string tmpC = 原文本.GetString().CharEncoding(Code_Old.Text.Trim(), Code_New.Text.Trim());
            纯文本.Text = tmpC.ToText();
        }
        /// <summary>
        /// Passes the given text through ClearHTML before converting and writes the result without
        /// ToText.
        /// </summary>
        private void 文本编码(string W)
        {
            W = Me.String.Regexs.ClearHTML(W);
            string tmpC = W.CharEncoding(Code_Old.Text.Trim(), Code_New.Text.Trim());
            纯文本.Text = tmpC;
        }
        /// <summary>
        /// Trimming changes Text and raises this event again; the second run finds the text already
        /// trimmed, so it stops there.
        /// </summary>
        private void Code_Old_TextChanged(object sender, EventArgs e)
        {
            Code_Old.Text = Code_Old.Text.Trim();
            this.文本编码();
        }
        /// <summary>
        /// Copies the chosen name into Code_Old, which raises Code_Old_TextChanged and converts
        /// again.
        /// </summary>
        private void 文本原编码_SelectedIndexChanged(object sender, EventArgs e)
        {
            Code_Old.Text = 文本原编码.Text;
            this.文本编码();
        }
        private void Code_New_TextChanged(object sender, EventArgs e)
        {
            Code_New.Text = Code_New.Text.Trim();
            this.文本编码();
        }
        private void 文本目标编码_SelectedIndexChanged(object sender, EventArgs e)
        {
            Code_New.Text = 文本目标编码.Text;
            this.文本编码();
        }

        /// <summary>
        /// The dialog suggests the form caption plus ".txt"; the saved text is ToText of 原文本, not
        /// the converted tab.
        /// </summary>
        private void 保存文本_Click(object sender, EventArgs e)
        {
            保存对话.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);
            string savePL = ((信天邮主程序)this.Tag).保存位置.Text;
            if (savePL != "") { 保存对话.InitialDirectory = savePL; }
            保存对话.FileName = this.Text + ".txt";

            DialogResult result = 保存对话.ShowDialog();
            if (result != DialogResult.OK) { return; }

            string tmp = 原文本.GetString().ToText();
            try
            {
                using (var sw = new StreamWriter(保存对话.FileName))
                {
                    sw.WriteLine(tmp);
                }
            }
            catch { MessageBox.Show("邮件正文保存失败！"); }
        }

        /// <summary>
        /// Copies the same text the save handlers write, via ClipboardHandler.Set.
        /// </summary>
        private void 复制纯文本ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tmp = 原文本.GetString().ToText();
            Me.SYS.ClipboardHandler.Set(tmp);
        }

        private void 纯文本_TextChanged(object sender, EventArgs e)
        {

        }

        private void 邮件标题_TextChanged(object sender, EventArgs e)
        {

        }
    }
}
