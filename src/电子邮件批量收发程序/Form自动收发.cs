/*
 * Logs into a POP3 mailbox on a background worker, then reads messages in one of two ways: newest
 * first in automatic mode, or from a stored list of message numbers. Each message reaches the UI
 * thread through ReportProgress, where it is filtered, its attachments and a text body file are
 * saved, and it is added to the list. When a batch completes, RunWorkerCompleted chains three
 * steps: optional Word conversion, deletion of the collected message numbers, and either a fresh
 * login for another batch or a wait for the one-second timer to start the next cycle. Settings
 * come from a serialized Hashtable read on load. The workers share the POPClient, counters and
 * lists held in fields, so each stage must finish before the next one starts.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Email;
using Email.MIMEParser;
using Email.POP3;
using Microsoft.Win32;
using Me.File;
using Me.Net;
using Me.String;

namespace 电子邮件批量收发程序
{
    /// <summary>
    /// 自动收取窗体类
    /// </summary>
    public partial class 自动收发 : Form
    {
        #region 私有变量

        /// <summary>
        /// Mailbox login name for Authenticate; the part after its first '@' also builds the SMTP
        /// host for replies, so "name@host" gives "smtp.host".
        /// </summary>
        private string _电子邮件 = "";

        /// <summary>
        /// Read from the settings file in protected form and unprotected on load; the same password
        /// serves the POP3 login and the SMTP reply.
        /// </summary>
        private string _邮件密码 = "";

        /// <summary>
        /// Folder from the settings file; it is copied into paths, which every saved attachment and
        /// body file is appended to.
        /// </summary>
        private string _保存位置 = "";

        /// <summary>
        /// POP3 host name handed to Connect by the login worker.
        /// </summary>
        private string _邮件服务 = "";

        /// <summary>
        /// Replaced by the configured port on load; the initial 25 applies only when no settings
        /// file is read.
        /// </summary>
        private int _通讯端口 = 25;

        /// <summary>
        /// Together with _导出图片, this makes each saved attachment path join 文档附件, and the conversion
        /// worker runs over that queue after the batch.
        /// </summary>
        private bool _转换文本 = false;

        /// <summary>
        /// When set, every message that passes the filters is queued in 待删除邮件 by its server number,
        /// for the deletion worker.
        /// </summary>
        private bool _收取后删除 = false;

        /// <summary>
        /// When set, a reply is sent from the download worker for each message, and the reply
        /// subject and body are loaded from the reMail file on load.
        /// </summary>
        private bool _收取后回执 = false;

        /// <summary>
        /// Selects the automatic newest-first reading in 异步邮件收取_DoWork and the relogin chain in the
        /// completion handlers; when false, only the numbers in 待下载的邮件 are read.
        /// </summary>
        private bool _开启自动任务 = false;

        /// <summary>
        /// When set, messages rejected by the filters are queued for deletion as well.
        /// </summary>
        private bool _删除拒收邮件 = false;

        /// <summary>
        /// Makes Doc转文本 save an HTML copy so that 移出DOC图片并清理 can move the embedded pictures next to
        /// the document.
        /// </summary>
        private bool _导出图片 = false;

        /// <summary>
        /// Enables the three filter passes in the progress handler; when false, every message is
        /// kept.
        /// </summary>
        private bool _收取过滤 = false;

        /// <summary>
        /// Per-login batch size in automatic mode and the divisor for its percentage. A zero value
        /// is replaced by the mailbox count at the first successful login and kept afterwards.
        /// </summary>
        private int _重读间隔 = 0;

        /// <summary>
        /// Consecutive failed logins allowed before the retry chain stops.
        /// </summary>
        private int _尝试次数 = 5;

        /// <summary>
        /// Cap on messages read per cycle across all relogins; 0 means no cap.
        /// </summary>
        private int _收取邮件数 = 0;

        // 收取信息缓存
        private ArrayList 待下载的邮件 = new ArrayList();

        private ArrayList 已收取的邮件 = new ArrayList();

        /// <summary>
        /// Single POP3 connection shared by the login, download and deletion workers; LoginOut
        /// disconnects it before each new login.
        /// </summary>
        private POPClient 邮件接收体 = new POPClient();

        /// <summary>
        /// Counts consecutive failed logins; it is reset by a successful login and by Init.
        /// </summary>
        private int 已尝试登录次数 = 0;

        /// <summary>
        /// Pause between automatic cycles, counted in ticks of the 1000 ms timer, so 86400 is one
        /// day; a zero value from the settings file is turned back into this default.
        /// </summary>
        private int _执行间隔值 = 60 * 60 * 24;
        /// <summary>
        /// True when a batch stopped at the per-login cap with older mail left, which makes the
        /// completion handlers log in again. It is set false when the cycle cap is reached, the
        /// mailbox is empty or the whole mailbox was read.
        /// </summary>
        private bool 连续收取 = true;
        #endregion

        /// <summary>
        /// Default output folder under the desktop; the load handler replaces it with the
        /// configured folder.
        /// </summary>
        string paths = Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop) + "\\电子邮件接收\\";

        /// <summary>
        /// Serialized ArrayList whose entry 0 is the reply subject and entry 1 the reply body.
        /// </summary>
        private string reMail = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Bradavan.Mail\\Mail.sys";
        public Hashtable msgs = new Hashtable();

        /// <summary>
        /// Serialized Hashtable holding every setting read in the load handler; without it the
        /// window never logs in.
        /// </summary>
        private string CifPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Bradavan.Mail\\Config.sys";


        /// <summary>
        /// 自动收发窗体构造函数
        /// </summary>
        public 自动收发()
        {
            InitializeComponent();

        }

        /// <summary>
        /// Adds a top-level node to the run log tree; it touches a control, so it is called from
        /// UI-thread handlers.
        /// </summary>
        private void 显示通讯消息(string strEvent)

        {

            收取信息.Nodes.Add(strEvent);

        }

        private void 任务栏图标_Click(object sender, EventArgs e)
        {
            this.Show();
            this.WindowState = FormWindowState.Maximized;
        }

        private void 任务栏图标_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Stops the cycle timer, disconnects and cancels the workers, and disposes the tray icon
        /// so it leaves the notification area.
        /// </summary>
        private void 邮件自动收取_FormClosed(object sender, FormClosedEventArgs e)
        {
            // A closed dialog is not disposed, so its timer would start further cycles unseen.
            this.邮件自动运行计时.Stop();
            Me.SYS.Pro.Kill("winword");
            GC.Collect();

            LoginOut();

            this.任务栏图标.Dispose();
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Errors from LoginOut or the icon are swallowed so that Close still runs.
        /// </summary>
        private void 退出_Click(object sender, EventArgs e)
        {
            try
            {
                LoginOut();
                this.任务栏图标.Dispose();
                this.WindowState = FormWindowState.Minimized;
            }
            catch
            {
            }
            Me.SYS.Pro.Kill("winword");
            GC.Collect();
            Close();
        }

        /// <summary>
        /// The load handler sets up the cycle timer, reads settings and, only when the settings
        /// file yields a Hashtable, starts the first login.
        /// </summary>
        private void 邮件自动收取_Load(object sender, EventArgs e)
        {
            this.Icon = Resource.Office;

            Me.SYS.Pro.Kill("winword");
            GC.Collect();
            // The timer starts before the settings are read, but it acts only once 当前任务已全部执行 is
            // true, so a missing settings file leaves it counting idly.
            邮件自动运行计时.Start();

            Hashtable hs = Me.File.Serialize.FileDeSerialize(CifPath) as Hashtable;
            if (hs != null)
            {

                this._电子邮件 = hs["电子邮件"].ParseString();
                this._邮件密码 = hs["邮件密码"].ParseString().ToUnprotect();
                this._保存位置 = hs["保存位置"].ParseString();
                this._邮件服务 = hs["邮件服务"].ParseString();
                this._通讯端口 = hs["通讯端口"].ParseString().ToInt();
                this._重读间隔 = hs["重读间隔"].ParseString().ToInt();
                this._收取邮件数 = hs["收取邮件数"].ParseString().ToInt();
                this._执行间隔值 = hs["执行间隔值"].ParseString().ToInt();
                this._转换文本 = hs["转换文本"].ParseString().ToBool();
                this._导出图片 = hs["导出图片"].ParseString().ToBool();
                this._收取后回执 = hs["收取后回执"].ParseString().ToBool();
                this._收取后删除 = hs["执行后删除邮件"].ParseString().ToBool();
                this._开启自动任务 = hs["开启自动任务"].ParseString().ToBool();
                this._收取过滤 = hs["收取过滤"].ParseString().ToBool();
                this._删除拒收邮件 = hs["删除拒收邮件"].ParseString().ToBool();
                // Message numbers for manual mode; automatic mode ignores them.
                this.待下载的邮件 = hs["待下载的邮件"] as ArrayList;
                this.命名方式 = hs["命名方式"].ParseString().ToInt();
                // Guards against a zero interval, which would restart a finished cycle on the next
                // tick.
                if (this._执行间隔值 == 0)
                {
                    this._执行间隔值 = 60 * 60 * 24;
                }
                this.paths = this._保存位置;
                // File names are concatenated straight onto paths, so it needs a trailing
                // separator; the progress handler checks for it again before each save.
                if (!this.paths.EndsWith("\\"))
                {
                    this.paths += "\\";
                }
                this.待下载邮箱.Text = this._电子邮件;
                this.保存位置.Text = this._保存位置;
                this.paths = this._保存位置;

                // Reply texts are loaded only when replies are enabled; a missing or short file is
                // swallowed and leaves both texts empty.
                if (this._收取后回执)
                {
                    try
                    {
                        ArrayList arrHs = Me.File.Serialize.FileDeSerialize(reMail) as ArrayList;
                        回执标题 = arrHs[0].ParseString();

                        回执正文 = arrHs[1].ParseString();
                    }
                    catch
                    {
                    }
                }

                // Start time of the login; the success message reports seconds measured from here.
                计时开始 = DateTime.Now;
                this.异步邮件登录.RunWorkerAsync();

            }
        }
        /// <summary>
        /// RunWorkerAsync throws when the login worker is still busy; that case is logged and a
        /// cancellation is requested instead of a second run.
        /// </summary>
        public void Login()
        {
            try
            {
                this.异步邮件登录.RunWorkerAsync();
            }
            catch
            {
                this.显示通讯消息("登录[" + this._电子邮件 + "]异常 +" + DateTime.Now);
                this.异步邮件登录.CancelAsync();
            }
        }
        /// <summary>
        /// Cancellation is only a request: the download and deletion loops check
        /// CancellationPending between messages, so a running step finishes its current message
        /// first.
        /// </summary>
        public void LoginOut()
        {
            this.邮件接收体.Disconnect();
            this.异步拒收删除.CancelAsync();
            this.异步拒收删除.Dispose();
            this.收取后自动回复.CancelAsync();
            this.收取后自动回复.Dispose();
            this.异步文档转换.CancelAsync();
            this.异步文档转换.Dispose();
            this.异步收取删除.CancelAsync();
            this.异步收取删除.Dispose();
            this.异步邮件收取.CancelAsync();
            this.异步邮件收取.Dispose();
            this.异步邮件登录.CancelAsync();
            this.异步邮件登录.Dispose();
        }
        /// <summary>
        /// Resets the per-cycle state before the timer starts a new cycle; the reply notices and
        /// the deletion queue are cleared elsewhere.
        /// </summary>
        public void Init()
        {
            this.待下载的邮件.Clear();
            this.已收取的邮件.Clear();
            this.已尝试登录次数 = 0;
            this.连续收取 = true;
            已接收邮件总数 = 0;

        }
        /// <summary>
        /// Mirrors the manual-mode running flag into a hidden label; the timer is started after
        /// each successful login and ticks at the default Forms timer interval.
        /// </summary>
        private void 全局计时_Tick(object sender, EventArgs e)
        {
           
            全局计时状态.Text = 任务执行状态.ToString();
            
        }
        /// <summary>
        /// Runs once per second and counts seconds since the last cycle start. A new cycle begins
        /// only when the previous one has finished and the count has reached _执行间隔值. With an
        /// interval of 3600, a cycle that finishes at second 500 restarts at 3600, and one that
        /// finishes at second 4000 restarts on the next tick.
        /// </summary>
        private void 邮件自动运行计时_Tick(object sender, EventArgs e)
        {
            this.当前任务已运行的时间 = this.当前任务已运行的时间 + 1;
            this.Text = "邮件自动收取   + " + this.当前任务已运行的时间;
            if (this.当前任务已全部执行)
            {
                if (this.当前任务已运行的时间 >= this._执行间隔值)
                {
                    this.当前任务已运行的时间 = 0;
                    this.当前任务已全部执行 = false;
                    this.已接收邮件总数 = 0;
                    this.Init();
                    this.收取信息.Nodes.Add("正在自动开始下一次任务！");
                    // The old session is closed before Login so that the new Connect does not
                    // reuse a live connection.
                    this.LoginOut();

                    try
                    {
                        this.Login();
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// 移出word中的图片 再清理所有过程文件 同名相似文件
        /// </summary>
        public void 移出DOC图片并清理(string doc)
        {
            // Only ".doc" paths are handled. The method expects the HTML output from Doc转文本
            // ("Report.Html") and a picture folder named by replacing ".doc" with ".files".
            if (doc.ToLower().EndsWith(".doc"))
            {
                string files = doc.Substring(0, doc.Length - 4) + ".files";
                string html = doc.Substring(0, doc.Length - 4) + ".Html";
                //将Word文件的图片移出到当前目录
                string dir = doc.Substring(0, doc.LastIndexOf("\\"));
                string st = doc.Substring(dir.Length + 1);
                st = st.Substring(0, st.Length - 4);
                try
                {
                    DirectoryInfo dirInfo = new DirectoryInfo(files);
                    FileInfo[] fss = dirInfo.GetFiles();
                    int n = 1;
                    for (int i = 0; i < fss.Length; i++)
                    {
                        FileInfo fs = fss[i];
                        //忽略小于1k的图片
                        string p = fs.Extension.ToLower();
                        // Only JPEG and PNG files of at least 1024 bytes are moved, renamed
                        // "Report [01].jpg", "Report [02].png" and so on. The number advances even
                        // when the move fails, for example because the target exists.
                        if ((p == ".jpg" || p == ".jpeg" || p == ".png") && fs.Length >= 1024)
                        {
                            string name = st + " [" + n.ToString().PadLeft(2, '0') + "]" + p;
                            n++;
                            try
                            {
                                File.Move(fs.FullName, dir + "\\" + name);
                            }
                            catch
                            {
                            }
                        }


                    }
                }
                catch
                {
                }
                // Removes the HTML copy, the source document and the picture folder with
                // everything left in it, such as the skipped small images.
                try
                {
                    if (File.Exists(html))
                    {
                        File.Delete(html);
                    }
                    if (File.Exists(doc))
                    {
                        File.Delete(doc);
                    }
                    if (Directory.Exists(files))
                    {
                        Directory.Delete(files, true);
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Walks the save folder. A Word or WPS file that already has a ".txt" sibling is simply
        /// deleted; otherwise it is first handed to Doc转文本 for text output and then deleted
        /// whatever that call achieved.
        /// </summary>
        public void 转换后安全清理()
        {
            try
            {
                DirectoryInfo dirInfo = new DirectoryInfo(paths);
                FileInfo[] fss = dirInfo.GetFiles();

                for (int i = 0; i < fss.Length; i++)
                {
                    FileInfo fs = fss[i];
                    string p = fs.Extension.ToLower();
                    if (p == ".doc" || p == ".docx" || p == ".wps")
                    {
                        //文档转换两步操作 1 图片和文本   2文本

                        string WordFilePath = fs.FullName;

                        // "Report.docx" maps to "Report.txt": everything from the last dot is
                        // replaced.
                        string TxtFilePath = WordFilePath.Substring(0, WordFilePath.LastIndexOf(".")) + ".txt";

                        if (File.Exists(TxtFilePath))
                        {
                            try
                            {
                                File.Delete(WordFilePath);
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            Doc转文本(WordFilePath, true, false);
                            //清理文档
                            try
                            {
                                File.Delete(WordFilePath);
                            }
                            catch
                            {
                            }
                        }

                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Opens the document read-only, the third Open argument, in a new Word instance. It saves
        /// an HTML copy when 导出图片 is set and a DOS text copy when 转文本 is set; both outputs drop the
        /// last three characters of the path, so "Report.doc" gives "Report.Html" and
        /// "Report.Text".
        /// </summary>
        private void Doc转文本(string WordFilePath, bool 转文本, bool 导出图片)
        {
            // Declared outside the try so the catch can still close the document and quit Word.
            Microsoft.Office.Interop.Word.Application app = null;
            Microsoft.Office.Interop.Word.Document doc = null;
            Object o_missing = System.Reflection.Missing.Value;
            try
            {
                // Each call starts and quits its own Word instance, so conversions run one at a
                // time on the conversion worker.
                app = new Microsoft.Office.Interop.Word.ApplicationClass();
                Object oFilePath = WordFilePath;
                string HtmlFilePath = WordFilePath.Substring(0, WordFilePath.Length - 3) + "Html";
                Object oHtmlFilePath = HtmlFilePath;

                Object o_true = true;
                doc = app.Documents.Open(ref oFilePath, ref o_missing, ref o_true, ref o_missing, ref o_missing,
                 ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing,
                 ref o_missing, ref o_missing, ref o_missing);
                Object oWdSaveFormatHTML;
                if (导出图片)
                {
                    oWdSaveFormatHTML = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatHTML;
                    HtmlFilePath = WordFilePath.Substring(0, WordFilePath.Length - 3) + "Html";
                    oHtmlFilePath = HtmlFilePath;
                    //将Word文件保存为HTML文件
                    doc.SaveAs(ref oHtmlFilePath, ref oWdSaveFormatHTML, ref o_missing, ref o_missing,
                    ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing,
                    ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing);
                }
                if (转文本)
                {
                    oWdSaveFormatHTML = Microsoft.Office.Interop.Word.WdSaveFormat.wdFormatDOSText;
                    HtmlFilePath = WordFilePath.Substring(0, WordFilePath.Length - 3) + "Text";
                    oHtmlFilePath = HtmlFilePath;
                    //将Word文件保存为文本文件
                    doc.SaveAs(ref oHtmlFilePath, ref oWdSaveFormatHTML, ref o_missing, ref o_missing,
                    ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing,
                    ref o_missing, ref o_missing, ref o_missing, ref o_missing, ref o_missing);
                }
                doc.Close(ref o_missing, ref o_missing, ref o_missing);
                app.Quit(ref o_missing, ref o_missing, ref o_missing);

            }
            catch
            {
                // A document that failed to open or save still closes, and its Word quits.
                try
                {
                    if (doc != null) { doc.Close(ref o_missing, ref o_missing, ref o_missing); }
                    if (app != null) { app.Quit(ref o_missing, ref o_missing, ref o_missing); }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Writes the extracted text into a new file with StreamWriter's default UTF-8 encoding,
        /// replacing any existing file; failures are swallowed.
        /// </summary>
        private void Docx转文本(string Word, string Path)
        {
            try
            {
                StreamWriter w = new StreamWriter(Path);
                w.WriteLine(Word);
                w.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ticks every 50 ms and drives an eased progress bar whose Maximum is 500. The counter is
        /// clamped to 500, and each later threshold overrides the earlier value: a counter of 150
        /// shows 125, 250 shows 212, 350 shows 306, 420 shows 401, and 460 to 500 show 450.
        /// </summary>
        private void 计时器_Tick(object sender, EventArgs e)
        {
            this.已经过去的相对时间++;
            if (已经过去的相对时间 >= this.进度.Maximum)
            {
                已经过去的相对时间 = this.进度.Maximum;
            }
            this.进度.Value = 已经过去的相对时间;
            if (已经过去的相对时间 >= 100)
            {
                this.进度.Value = 100 + (int)((已经过去的相对时间 - 100) * 0.5);
            }

            if (已经过去的相对时间 >= 200)
            {
                this.进度.Value = 200 + (int)((已经过去的相对时间 - 200) * 0.25);
            }
            if (已经过去的相对时间 >= 300)
            {
                this.进度.Value = 300 + (int)((已经过去的相对时间 - 300) * 0.125);
            }
            if (已经过去的相对时间 >= 400)
            {
                this.进度.Value = 400 + (int)((已经过去的相对时间 - 400) * 0.05);
            }
            if (已经过去的相对时间 >= 450)
            {
                int p = 450 + (int)((已经过去的相对时间 - 450) * 0.001);
                if (p > this.进度.Maximum)
                {
                    p = this.进度.Maximum;
                }
                this.进度.Value = p;
            }
            // The status line shows the text last published by the download worker plus the clock.
            // Only the exact text "接收完成!   ", three trailing spaces included, resets the bar and
            // stops this timer.
            this.消息.Text = this.邮件接收即时消息 + DateTime.Now.ToString();
            if (this.邮件接收即时消息 == "接收完成!   ")
            {
                this.进度.Value = 0;
                this.计时器.Stop();

                this.邮件接收即时消息 = "";
            }
        }

        /// <summary>
        /// The login worker connects and authenticates on a background thread. The completion
        /// handler judges the outcome only by Connected, so an exception here ends the worker with
        /// e.Error set and counts as a failed attempt.
        /// </summary>
        private void 异步邮件登录_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker 子任务 = (BackgroundWorker)sender;
            // Checked only once, before the connection attempt.
            if (!子任务.CancellationPending)
            {
                Me.SYS.Pro.Kill("winword");
                GC.Collect();

                // 建立到POP3服务器端口的连接

                // 并且，取得用户身份验证
                this.邮件接收体.Connect(this._邮件服务, this._通讯端口);
                this.邮件接收体.Authenticate(this._电子邮件, this._邮件密码);
                if (this.邮件接收体.Connected)
                {
                    // The progress channel carries only the log text here; 100 is not shown on any
                    // bar.
                    子任务.ReportProgress(100, "成功登录到 [" + this._邮件服务 + "] 的 [" + this._电子邮件 + "] .");
                }
                else
                {
                    子任务.ReportProgress(100, "尚未连接到 [" + this._邮件服务 + "] .");
                }
            }
        }

        private void 异步邮件登录_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.显示通讯消息(e.UserState.ToString());
        }

        /// <summary>
        /// Runs on the UI thread after each login attempt and either starts a batch or continues
        /// the retry chain.
        /// </summary>
        private void 异步邮件登录_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
           
            计时器.Stop();
            // Cleared at every login because POP3 message numbers are valid only within one
            // session, so numbers from an earlier session must not reach the deletion worker.
            待删除邮件.Clear();
            计时结束 = DateTime.Now;
            // Incremented before the check and reset on success, so it counts consecutive failures
            // only; with _尝试次数 at 5, the fifth failure in a row stops the retries.
            this.已尝试登录次数++;
            if (this.邮件接收体.Connected)
            {
                this.已尝试登录次数 = 0;
                // Called on the UI thread; the download worker reads the count again itself.
                int mc = this.邮件接收体.GetMessageCount();


                // Only a zero batch size is replaced, so the mailbox size at the first successful
                // login becomes the batch size for later logins too.
                if (this._重读间隔 == 0)
                {
                    this._重读间隔 = mc;
                }
                // Duration measured from 计时开始, which is set only in the load handler, so later
                // logins report the time since load.
                收取信息.Nodes.Add("当前登录服务器[" + this._邮件服务 + "]成功，共读取到邮件 ( " + mc + " ) 条  + " + (计时结束 - 计时开始).TotalSeconds + "秒");
                this.总进度.Value = 0;
                this.消息.Text = "初始化成功，准备收取第一封邮件.";
                this.计时器.Start();
                邮件收取计时开始 = DateTime.Now;
                全局计时.Start();
                // The progress animation and the monitor timer start before the download worker so
                // the bar moves while the first message is fetched.
                this.异步邮件收取.RunWorkerAsync(mc);
            }
            else
            {
                if (this.已尝试登录次数 >= this._尝试次数)
                {
                    this.LoginOut();
                    this.消息.Text = "初始化失败，请检查您的网络以及用户名和密码.";
                    this.收取信息.Nodes.Add("已进行了最大尝试次数仍未能连接成功，请检查用户名及密是否正确! ");
                }
                else
                {
                    this.消息.Text = "正在尝试重新连接 [" + this.已尝试登录次数 + "]    " + DateTime.Now.ToString();
                    this.收取信息.Nodes.Add("正在尝试重新连接 ！当前为第 " + this.已尝试登录次数 + " 次失败登录尝试! ");
                    this.LoginOut();
                    // Each failure immediately closes the session and starts the next attempt,
                    // with no delay between attempts.
                    this.Login();
                }
            }

        }


        /// <summary>
        /// Download worker. It runs off the UI thread and touches only the POP3 client and shared
        /// fields; each message is handed to the progress handler for saving and display.
        /// </summary>
        private void 异步邮件收取_DoWork(object sender, DoWorkEventArgs e)
        {

            BackgroundWorker 子任务 = (BackgroundWorker)sender;
            // Cleared so that the one-second timer cannot start a new cycle while a batch is
            // running.
            this.当前任务已全部执行 = false;
            if (this._开启自动任务)
            {
                #region 自动任务收取
                int messageCount = this.邮件接收体.GetMessageCount();

                int 已被读取的邮件数 = 0;
                if (messageCount >= 1)
                {
                    this.连续收取 = true;
                    // POP3 message numbers run from 1 (oldest) to messageCount (newest).
                    for (int i = messageCount; i >= 1; i--)
                    {
                        if (!子任务.CancellationPending)
                        {
                            // Per-login cap: with 100 messages and a batch size of 30, numbers 100
                            // down to 71 are read, then the loop stops with 连续收取 still true so
                            // that a relogin follows.
                            if (this._重读间隔 != 0 && 已被读取的邮件数 >= this._重读间隔)
                            {
                                break;
                            }
                            // Per-cycle cap, counted across relogins because 已接收邮件总数 is reset only
                            // at cycle start. With a cap of 50 and a batch size of 30, the second
                            // login reads 20 more and then ends the cycle.
                            if (this._收取邮件数 != 0 && this.已接收邮件总数 >= this._收取邮件数)
                            {
                                this.连续收取 = false;
                                break;
                            }

                            int 当前序号 = i;
                            try
                            {
                                Email.MIMEParser.Message message = this.邮件接收体.GetMessage(当前序号, false);
                                // Both counters advance before anything else, so a null or
                                // unparsable message still uses up a place in the batch.
                                this.已接收邮件总数++;
                                已被读取的邮件数++;
                                // The table carries the message, its server number and the reply
                                // outcome to the UI thread; 回执状态 stays false unless the send sets
                                // it.
                                Hashtable ht = new Hashtable();
                                ht.Add("回执状态", false);
                                if (message != null)
                                {
                                    if (this._收取后回执)
                                    {
                                        try
                                        {
                                            // A local: the UI thread names the saved files by the field.
                                            string 邮件标题 = message.Subject.GetString().ToText();
                                            ht.Add("邮件标题", 邮件标题);

                                            string 收件人 = message.FromEmail;
                                            ht.Add("收件人", 收件人);

                                            // An address with no '@' throws here, and the catch
                                            // leaves 回执状态 false for this message.
                                            string smtpUrl = "smtp." + this._电子邮件.Split('@')[1];

                                            // The reply subject is the configured subject with the
                                            // original subject appended in full-width brackets.
                                            ht["回执状态"] = Jmail.Send(smtpUrl, _电子邮件, _邮件密码, 收件人, this.回执标题 + "（" + 邮件标题 + "）", this.回执正文);

                                        }
                                        catch
                                        {

                                        }
                                    }

                                }

                                ht.Add("当前邮件", 当前序号);
                                ht.Add("当前电子邮件", message);
                                ht.Add("已接收邮件总数", 已接收邮件总数);
                                // Published for the 50 ms timer, for example "3 / 120    " for the
                                // third message read from a mailbox of 120.
                                this.邮件接收即时消息 =  this.已接收邮件总数 + " / " + messageCount + "    ";
                                ht.Add("回执消息", this.邮件接收即时消息);

                                // Percentage of the batch: 15 messages read of a batch of 30 gives
                                // 50.
                                子任务.ReportProgress(已被读取的邮件数 * 100 / this._重读间隔, ht);
                            }
                            catch (Exception ex)
                            {
                                // The exception goes through as UserState; the progress handler's
                                // Hashtable cast yields null, so only the overall bar is set to
                                // 50.
                                子任务.ReportProgress(50, ex);
                            }
                        }

                    }
                    // A batch that read down to the oldest message leaves nothing new for another
                    // login, so it ends the cycle as the cap does.
                    if (已被读取的邮件数 >= messageCount)
                    {
                        this.连续收取 = false;
                    }
                }
                else
                {
                    // An empty session ends the cycle, as the cap does.
                    this.连续收取 = false;
                }
                #endregion
            }
            else
            {


                #region 手动选取的收取方式
                int messageCount = this.待下载的邮件.Count;
                // Marks manual mode as running; the monitor label shows this flag until the loop
                // ends.
                任务执行状态 = false;
                if (messageCount >= 1)
                {
                    for (int i = 0; i < messageCount; i++)
                    {
                        // Restarts the eased progress animation for each message.
                        已经过去的相对时间 = 0;
                        if (!子任务.CancellationPending)
                        {
                            int 当前序号 = this.待下载的邮件[i].ToInt();
                            // This call sits outside any try, so a failure ends the worker and the
                            // remaining numbers are not read.
                            Email.MIMEParser.Message message = this.邮件接收体.GetMessage(当前序号, false);

                            this.已接收邮件总数++;
                            Hashtable ht = new Hashtable();
                            ht.Add("回执状态", false);
                            if (message != null)
                            {

                                if (this._收取后回执)
                                {
                                    try
                                    {
                                        string 邮件标题 = message.Subject.GetString().ToText();
                                        ht.Add("邮件标题", 邮件标题);

                                        string 收件人 = message.FromEmail;
                                        ht.Add("收件人", 收件人);
                                        string smtpUrl = "smtp." + this._电子邮件.Split('@')[1];
                                        ht["回执状态"] = Jmail.Send(smtpUrl, _电子邮件, _邮件密码, 收件人, this.回执标题 + "（" + 邮件标题 + "）", this.回执正文);
                                    }
                                    catch
                                    {
                                    }

                                }

                            }

                            ht.Add("当前邮件", 当前序号);
                            ht.Add("当前电子邮件", message);
                            ht.Add("已接收邮件总数", 已接收邮件总数);
                            this.邮件接收即时消息 =  this.已接收邮件总数 + " / " + messageCount + "    ";
                            ht.Add("回执消息", this.邮件接收即时消息);

                            // Percentage of the list: the 2nd of 8 numbers gives 25.
                            子任务.ReportProgress(this.已接收邮件总数 * 100 / messageCount, ht);
                        }
                    }
                }
                任务执行状态 = true;
                #endregion

            }
        }
        /// <summary>
        /// Messages read in the current cycle across all logins; reset at cycle start and by Init.
        /// </summary>
        private int 已接收邮件总数 = 0;
        /// <summary>
        /// Written by the download worker and read by the 50 ms timer on the UI thread.
        /// </summary>
        private string 邮件接收即时消息;
        /// <summary>
        /// 文件名=邮件标题+附件[01].ext
        /// </summary>
        private int 当前附件总数 = 1;
        /// <summary>
        /// Distinct attachment names saved for the current message, shown in the list's 附件数 column.
        /// </summary>
        private int 已收附件总数 = 1;
        /// <summary>
        /// Runs on the UI thread once per message read. It applies the filters, saves the
        /// attachments and the body file, adds the list row and queues server numbers for deletion;
        /// any exception is logged and ends the handling of that message only.
        /// </summary>
        private void 异步邮件收取_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                // 总进度 keeps the default Maximum of 100, which matches the percentages reported by
                // the download worker.
                this.总进度.Value = e.ProgressPercentage;
                Hashtable ht = e.UserState as Hashtable;
                if (ht != null)
                {
                    // Server message number of this session; it is the key used for deletion.
                    int CurrentMailPoint = ht["当前邮件"].ToInt();
                    int AllReceiveCount = ht["已接收邮件总数"].ToInt();
                    Email.MIMEParser.Message message = ht["当前电子邮件"] as Email.MIMEParser.Message;
                    if (message != null)
                    {
                        this.邮件标题 = message.Subject.GetString().ToText();//获取主题
                        this.邮件发件人 = message.From + " <" + message.FromEmail + ">";


                        // The send time uses spaces instead of colons, so it also reads well
                        // inside log lines.
                        string SendTime = message.Date.ToDateTime().ToString("yyyy-MM-dd HH mm ss");
                        // Starts as kept; three passes run in order (blocked keywords, required
                        // keywords, rejected senders), and each pass runs only while the message
                        // is still kept.
                        bool TF过滤收取 = true;
                        #region 过滤部分
                        if (this._收取过滤)
                        {
                            // Both the sender and the subject are lowercased and the keywords too,
                            // so the matches ignore case.
                            string FromEmailEx = message.FromEmail.ToLower().Trim();
                            string MailTopicEx = this.邮件标题.Trim().ToLower();
                            #region 过滤被不含拦截的
                            if (TF过滤收取)
                            {
                                for (int j = 0; j < dalmelia.不含.Count; j++)
                                {
                                    // String.IndexOf("") returns 0, so an empty 不含 entry is
                                    // skipped; it would drop every message.
                                    string strBh = dalmelia.不含[j].ParseString().ToLower();
                                    if (strBh != "" && MailTopicEx.IndexOf(strBh) >= 0)
                                    {
                                        TF过滤收取 = false;
                                        //此类被拦截
                                        break;
                                    }
                                }
                            }
                            #endregion
                            #region 必含判断 只保留必含的内容
                            if (TF过滤收取)
                            {
                                //只要有满足的关键字就可以
                                int 必含个数 = dalmelia.必含.Count;
                                // With no required keywords every message passes; otherwise at
                                // least one non-empty keyword must occur in the subject, so a list
                                // holding only empty entries passes nothing.
                                if (必含个数 == 0)
                                {
                                    TF过滤收取 = true;

                                }
                                else
                                {
                                    TF过滤收取 = false;
                                }

                                for (int j = 0; j < 必含个数; j++)
                                {


                                    string strBh = dalmelia.必含[j].ParseString().ToLower();
                                    if (!strBh.Equals(""))
                                    {
                                        if (MailTopicEx.IndexOf(strBh) >= 0)
                                        {
                                            TF过滤收取 = true;

                                            break;
                                        }
                                    }

                                }
                            }
                            #endregion
                            #region 过滤拒收邮件

                            if (TF过滤收取)
                            {

                                for (int j = 0; j < dalmelia.拒收.Count; j++)
                                {
                                    string strBh = dalmelia.拒收[j].ParseString().ToLower().Trim();
                                    //过滤明确的发件地址
                                    string RejectEmailEx = Me.String.Get.Email(strBh);
                                    if (FromEmailEx == RejectEmailEx)
                                    {
                                        TF过滤收取 = false;
                                        break;
                                    }

                                }
                            }
                            #endregion
                        }
                        #endregion

                        // Stays false in this handler, so the rejected branch depends only on
                        // _删除拒收邮件.
                        bool AboutStates = false;//默认邮件不属于拒收邮件

                        if (TF过滤收取)
                        {

                            // Top-level log node for this message; the attachment results are
                            // nested under it through RootIndex - 1.
                            this.收取信息.Nodes.Add("   □ " + AllReceiveCount.ToString().PadLeft(3, '0') + "  " + 邮件标题 + "   " + SendTime);
                            if (!paths.EndsWith("\\"))
                            {
                                paths += "\\";
                            }
                            try
                            {
                                if (!Directory.Exists(paths))
                                {
                                    Directory.CreateDirectory(paths);
                                }
                            }
                            catch
                            {

                            }

                            // Reply outcomes are collected in 邮件收取通知 and written to the log only
                            // when the batch completes.
                            if (this._收取后回执)
                            {
                                try
                                {
                                    if (ht["回执状态"].ToString().ToBool())
                                    {
                                        this.邮件收取通知.Add("      ‹├─" + ht["邮件标题"] + "   " + ht["收件人"] + "  的回复发送成功！");
                                    }
                                    else
                                    {
                                        this.邮件收取通知.Add("      ├─" + ht["邮件标题"] + "   " + ht["收件人"] + "  的回复发送失败！");
                                    }

                                }
                                catch
                                {
                                    this.邮件收取通知.Add("      当前邮件的回复发送失败！");
                                }
                            }


                            this.正在下载的邮件名称.Text = this.邮件标题;
                            this.当前已下载的邮件数.Text = this.已接收邮件总数.ToString();
                            this.当前邮件作者.Text = this.邮件发件人;

                            this.当前发件日期.Text = SendTime;

                            //消息体
                            int RootIndex = this.收取信息.Nodes.Count;
                            ArrayList arrFileNames = new ArrayList();
                            已收附件总数 = 0;
                            string AttachmentFileName = "";


                            //下载附件
                            int AttachmentCount = message.AttachmentCount;
                            int FileIndex = 1;
                            Hashtable hs = new Hashtable();
                            已收附件总数 = 0;


                            for (int j = 0; j < AttachmentCount; j++)
                            {
                                Attachment att = null;
                                try
                                {
                                    att = message.GetAttachment(j);
                                }
                                catch
                                {
                                }
                                if (att != null)
                                {
                                    AttachmentFileName = message.GetAttachmentFileName(att);
                                    // Keeps only the part after the last slash or backslash, so
                                    // "a/b/c.pdf" becomes "c.pdf".
                                    int 分隔位置 = AttachmentFileName.LastIndexOfAny(new char[] { '\\', '/' });
                                    if (分隔位置 >= 0)
                                    {
                                        AttachmentFileName = AttachmentFileName.Substring(分隔位置 + 1);
                                    }
                                    // A name without a dot at position 1 or later gets ".doc"
                                    // appended: "report" becomes "report.doc" and ".cfg" becomes
                                    // ".cfg.doc".
                                    string strOption = ".doc";
                                    if (AttachmentFileName.LastIndexOf(".") >= 1)
                                    {
                                        strOption = AttachmentFileName.Substring(AttachmentFileName.LastIndexOf("."));
                                    }
                                    else
                                    {
                                        AttachmentFileName += strOption;
                                    }

                                    // Bodies sent as parts named body.html or body.htm are not
                                    // saved as attachments.
                                    if (AttachmentFileName != "body.html" && AttachmentFileName != "body.htm")
                                    {
                                        // Saved names follow "cleaned subject 附件（01）original
                                        // name"; FileIndex advances only when a name is new to hs,
                                        // which is keyed by the final name.
                                        AttachmentFileName = Extension.GetRegexFileName(邮件标题) + " 附件（" + FileIndex.ToString().PadLeft(2, '0') + "）" + AttachmentFileName;
                                        if (!hs.Contains(AttachmentFileName))
                                        {

                                            FileIndex++;
                                            已收附件总数++;
                                            hs.Add(AttachmentFileName, j);

                                            if (att != null && message != null)
                                            {
                                                string SaveFileFullPath = paths + AttachmentFileName;
                                                if (SaveFileFullPath != "")
                                                {

                                                    string SaveFileName = SaveFileFullPath;
                                                    try
                                                    {
                                                        SaveFileName = SaveFileFullPath.Substring(SaveFileFullPath.LastIndexOf("\\") + 1);
                                                    }
                                                    catch
                                                    {
                                                    }

                                                    try
                                                    {
                                                        // 文档附件 doubles as a guard: a path already queued for
                                                        // conversion in this batch is neither saved again
                                                        // nor logged.
                                                        if (!文档附件.Contains(SaveFileFullPath))
                                                        {
                                                            if (message.SaveAttachment(att, SaveFileFullPath))
                                                            {
                                                                arrFileNames.Add(AttachmentFileName);

                                                                this.收取信息.Nodes[RootIndex - 1].Nodes.Add("      √ " + SaveFileName + " 保存成功！");
                                                            }
                                                            else
                                                            {
                                                                this.收取信息.Nodes[RootIndex - 1].Nodes.Add("      × " + SaveFileName + " 保存失败！");
                                                            }

                                                            // The path is queued whether or not the save
                                                            // succeeded; the conversion worker then handles or
                                                            // deletes it by extension.
                                                            if (this._转换文本 || this._导出图片)
                                                            {
                                                                this.文档附件.Add(SaveFileFullPath);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {
                                                        // Marker line for an exception during the save.
                                                        this.收取信息.Nodes.Add("    ++++++++++ ");
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }

                            string msgbody = "";
                            // Only the first body part is used; when MailDecode returns entries,
                            // they replace it, joined with blank lines.
                            string msgbody_html = message.MessageBody[0].ToString();
                            ArrayList arrDecodeBody = Extension.MailDecode(msgbody_html);
                            if (arrDecodeBody.Count >= 1)
                            {
                                msgbody_html = arrDecodeBody.ToString("\r\n\r\n");
                            }
                            string decodeBody = msgbody_html;
                            if (decodeBody.Trim() != "")
                            {
                                string localcoding = "utf-8";

                                // Both characters must occur at index 1 or later for GB2312 to be
                                // used; otherwise the text is treated as UTF-8.
                                if ((decodeBody.ToLower().IndexOf("€") >= 1) && (decodeBody.ToLower().IndexOf("╀") >= 1))
                                {
                                    localcoding = "GB2312";
                                }
                                //区别编码     localcoding

                                msgbody_html = decodeBody.GetString().CharEncoding("utf-8", localcoding).ToText();
                            }

                            
                            // The text file holds a title line, the send time, the sender, the
                            // body between two rule lines when it is not blank, and finally the
                            // saved attachment names.
                            msgbody += "■  ";
                            msgbody += 邮件标题;
                            msgbody += "\r\n\r\n□ 发件时间：";

                            msgbody += SendTime;
                            msgbody += "\r\n□ 邮件发件人：";
                            msgbody += 邮件发件人;
                            if (msgbody_html.Trim() != "")
                            {
                                msgbody += "\r\n━━━━━━━━━━━━━━━━━━━━━━━━━━━━━\r\n\r\n";
                                msgbody += msgbody_html;
                                msgbody += "\r\n\r\n━━━━━━━━━━━━━━━━━━━━━━━━━━━━━\r\n";
                            }
                            if (arrFileNames.Count >= 1)
                            {
                                msgbody += "所有附件:\r\n";
                                msgbody += arrFileNames.ToString("\r\n");
                            }
                            string bodyFilePath = paths + Extension.GetRegexFileName(邮件标题) + ".txt";

                            try
                            {
                                // Naming mode for the body file. Mode 0 skips writing when the
                                // file exists by emptying the path; mode 1 writes a new name with
                                // three random characters in full-width brackets; mode 2 deletes
                                // the old file first.
                                switch (命名方式)
                                {
                                    case 0:
                                        if (File.Exists(bodyFilePath))
                                        {
                                            bodyFilePath = "";//被废除
                                        }
                                        break;
                                    case 1:
                                        if (File.Exists(bodyFilePath))
                                        {
                                            bodyFilePath = paths + Extension.GetRegexFileName(邮件标题) + "（" + Me.String.MessageKey.GetRndChar(3) + "）.txt";
                                        }
                                        break;
                                    case 2:
                                        try
                                        {
                                            if (File.Exists(bodyFilePath))
                                            {
                                                File.Delete(bodyFilePath);
                                            }
                                        }
                                        catch
                                        {
                                        }
                                       break;
                                }
                            }
                            catch
                            {
                            }


                            // An empty path means mode 0 found an existing file, so nothing is
                            // written.
                            if (bodyFilePath != "")
                            {
                                try
                                {
                                    StreamWriter w = new StreamWriter(bodyFilePath);
                                    w.WriteLine(msgbody);
                                    w.Close();
                                }
                                catch
                                {
                                }
                            }
                            // The four values fill the title, sender, received time and attachment
                            // count columns; the time format ends with a colon.
                            string[] items = {
 							                            邮件标题,
 							                            this.邮件发件人,
 							                            DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss:"),已收附件总数.ToString()};
                            // Inserting at Count appends the row; the list's ascending Sorting
                            // then places it by title.
                            int n = this.listMessages.Items.Count;
                            this.listMessages.Items.Insert(n, new ListViewItem(items));
                            try
                            {
                                this.listMessages.Items[this.listMessages.Items.Count - 1].EnsureVisible();
                            }
                            catch
                            {
                            }
                            try
                            {
                                this.收取信息.Nodes[this.收取信息.Nodes.Count - 1].EnsureVisible();
                            }
                            catch
                            {
                            }
                            // Deletion entries are keyed by the server number, so a repeated
                            // report of the same message is ignored; the value text is used in the
                            // deletion log.
                            if (this._收取后删除)
                            {
                                if (!this.待删除邮件.ContainsKey(CurrentMailPoint))
                                {
                                    this.待删除邮件.Add(CurrentMailPoint, 邮件发件人 + " : " + 邮件标题);
                                }
                            }

                        }
                        else
                        {
                            // Filtered-out messages are queued only when deletion of rejected mail
                            // is enabled.
                            if (this._删除拒收邮件 && !AboutStates)
                            {
                                if (!this.待删除邮件.ContainsKey(CurrentMailPoint))
                                {
                                    this.待删除邮件.Add(CurrentMailPoint, 邮件发件人 + " : " + 邮件标题);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.收取信息.Nodes.Add("     运行时错误: " + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the UI thread when a batch ends; it resets both bars and stops the animation
        /// before the reply notices are printed.
        /// </summary>
        private void 异步邮件收取_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.总进度.Value = 0;
            this.进度.Value = 0;
            this.已经过去的相对时间 = 0;
            this.计时器.Stop();
            if (this.邮件收取通知 != null)
            {
                if (!(this.邮件收取通知.Count < 1))
                {
                    for (int i = 0; i < this.邮件收取通知.Count; i++)
                    {
                        收取信息.Nodes.Add(this.邮件收取通知[i].ParseString());
                    }

                }
            }
            this.邮件收取通知.Clear();
            // In auto mode, conversion and deletion follow every batch. Only the last step depends
            // on 连续收取: a true value means the cycle cap is not yet reached, so the window logs in
            // again for another batch. When it is false, 当前任务已全部执行 lets the one-second timer
            // schedule the next cycle.
            if (this._开启自动任务)
            {
                if (this._转换文本 || this._导出图片)
                {
                    this.异步文档转换.RunWorkerAsync(this.文档附件);
                    this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量，正在转换附件中的Word文档..." + this.文档附件.Count);
                }
                else if (this.连续收取 || (this._收取后删除 || this._删除拒收邮件) && !(this.待删除邮件.Count < 1))
                {
                    if (this._收取后删除 || this._删除拒收邮件)
                    {
                        if (!(this.待删除邮件.Count < 1))
                        {
                            this.异步收取删除.RunWorkerAsync(this.待删除邮件);
                        }
                        else
                        {
                            this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量(没有需要删除的邮件)，正在重新登录...");
                            this.LoginOut();
                            this.Login();
                        }
                    }
                    else
                    {
                        this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量，正在重新登录...");
                        this.LoginOut();
                        this.Login();
                    }
                }
                else
                {
                    this.收取信息.Nodes.Add("「自动任务」 当前收取工作全部结束， 等待下一次收取时间...");
                    this.当前任务已全部执行 = true;
                    this.LoginOut();
                }
            }
            else
            {
                // Manual mode runs the same steps without relogin: conversion first, otherwise
                // deletion, otherwise it logs the end and disconnects.
                if (this._转换文本 || this._导出图片)
                {
                    this.异步文档转换.RunWorkerAsync(this.文档附件);
                    this.收取信息.Nodes.Add("当前收取工作全部结束，正在转换附件中的Word文档并进行最后清理工作...");
                }
                else
                {
                    if (this._收取后删除 || this._删除拒收邮件)
                    {
                        if (!(this.待删除邮件.Count < 1))
                        {
                            this.异步收取删除.RunWorkerAsync(this.待删除邮件);
                        }
                        else
                        {
                            this.收取信息.Nodes.Add("当前收取工作全部结束(没有需要删除的邮件)...");
                        }
                    }
                    else
                    {
                        this.收取信息.Nodes.Add("当前收取工作全部结束...");
                        this.LoginOut();
                    }
                }
            }

        }

        /// <summary>
        /// Conversion worker over the saved attachment paths. The lowercased text after the last
        /// dot chooses the action, and one list of log lines per file is reported.
        /// </summary>
        private void 异步文档转换_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker 子任务 = (BackgroundWorker)sender;
            ArrayList arrFile = e.Argument as ArrayList;
            for (int i = 0; i < arrFile.Count; i++)
            {
                if (arrFile.Count == 0)
                {
                    return;
                }
                if (!子任务.CancellationPending)
                {
                    ArrayList arri = new ArrayList();
                    string FileFullPath = arrFile[i].ParseString();
                    string fileExt = FileFullPath.Substring(FileFullPath.LastIndexOf('.') + 1).ToLower();

                    string FileName = FileFullPath.Substring(FileFullPath.LastIndexOf("\\") + 1);
                    switch (fileExt)
                    {
                        case "text":
                        case "txt":
                            arri.Add(FileName); arri.Add("文本类型，不转换 ");

                            break;
                        // A .doc is converted according to both flags. With picture export, the
                        // cleanup moves the pictures and removes the HTML, the document and the
                        // folder; without it, the document is just deleted. The ".Text" output
                        // stays in place.
                        case "doc":
                            arri.Add(FileName); this.Doc转文本(FileFullPath, this._转换文本, this._导出图片);
                            if (_导出图片)
                            {
                                移出DOC图片并清理(FileFullPath);
                                //wps格式不适用 图片转换
                            }
                            else
                            {
                                try
                                {
                                    File.Delete(FileFullPath);
                                }
                                catch
                                {
                                }
                            }
                            arri.Add("Word文档，转换后删除 ");
                            break;
                        // For "Report.docx", the extracted text is written to "Report.txt" and the
                        // .docx is deleted; the text passes through the 转换后的文本 field.
                        case "docx":
                            arri.Add(FileName);
                            this.转换后的文本 = Me.File.Get.Docx(FileFullPath);
                            string doc = FileFullPath;
                            doc = doc.Substring(0, doc.LastIndexOf("."));
                            doc += ".txt";
                            this.Docx转文本(转换后的文本, doc);
                            try
                            {
                                File.Delete(FileFullPath);
                            }
                            catch
                            {
                            }
                            arri.Add("Word文档，转换后删除 ");
                            break;

                        // Pictures are kept and report an empty list, so nothing is logged for
                        // them.
                        case "png":
                        case "jpg":
                        case "jpeg":
                        case "bmp":
                            break;

                        // Every other queued attachment, such as a PDF or an archive, is deleted
                        // from disk after being saved.
                        default:

                            try
                            {
                                File.Delete(FileFullPath);
                            }
                            catch
                            {
                            }
                            arri.Add(FileName);
                            arri.Add("其他格式，删除 ");
                            break;
                    }
                    try
                    {
                        // Percentage by files handled: the 3rd of 4 gives 75, which stays within
                        // 进度's Maximum of 500.
                        子任务.ReportProgress(100 * (i + 1) / arrFile.Count, arri);
                    }
                    catch
                    {
                    }
                }
            }

        }

        /// <summary>
        /// Shows the conversion progress and appends each reported line to the log as its own
        /// top-level node.
        /// </summary>
        private void 异步文档转换_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                this.进度.Value = e.ProgressPercentage;
            }
            catch
            {
            }
            this.消息.Text = "非文本附件转换中,请稍后..." + DateTime.Now;
            ArrayList arr = e.UserState as ArrayList;
            for (int i = 0; i < arr.Count; i++)
            {
                this.收取信息.Nodes.Add(arr[i].ToString());
            }
            try
            {
                this.收取信息.Nodes[this.收取信息.Nodes.Count - 1].EnsureVisible();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when conversion ends; it clears the conversion queue and then follows the same
        /// delete, relogin or finish rules as the batch completion, minus the conversion step.
        /// </summary>
        private void 异步文档转换_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.总进度.Value = 0;
            this.进度.Value = 0;
            this.文档附件.Clear();
            if (this._开启自动任务)
            {
                if (this.连续收取 || (this._收取后删除 || this._删除拒收邮件) && !(this.待删除邮件.Count < 1))
                {
                    if (this._收取后删除 || this._删除拒收邮件)
                    {
                        if (!(this.待删除邮件.Count < 1))
                        {
                            this.异步收取删除.RunWorkerAsync(this.待删除邮件);
                        }
                        else
                        {
                            this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量(没有需要删除的邮件)...");
                            this.LoginOut();
                            this.Login();
                        }
                    }
                    else
                    {
                        this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量，正在重新登录...");
                        this.LoginOut();
                        this.Login();
                    }
                }
                else
                {
                    this.收取信息.Nodes.Add("「自动任务」 当前收取工作全部结束， 等待下一次收取时间...");
                    this.当前任务已全部执行 = true;
                    this.LoginOut();
                }
            }
            else
            {
                if (this._收取后删除 || this._删除拒收邮件)
                {
                    if (!(this.待删除邮件.Count < 1))
                    {
                        this.异步收取删除.RunWorkerAsync(this.待删除邮件);
                    }
                    else
                    {
                        this.收取信息.Nodes.Add("当前收取工作全部结束(没有需要删除的邮件)...");
                    }
                }
                else
                {
                    this.收取信息.Nodes.Add("当前收取工作全部结束...");
                    this.LoginOut();
                }
            }
        }

        /// <summary>
        /// Deletion worker over the queued server numbers; Hashtable enumeration order is
        /// unspecified, so deletions are not made in any set order. Under POP3, DELE only marks a
        /// message, and the server removes marked messages when the session is ended with QUIT.
        /// </summary>
        private void 异步收取删除_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker 子任务 = (BackgroundWorker)sender;
            Hashtable arr = e.Argument as Hashtable;
            if (arr != null)
            {
                int arrCount = arr.Count;
                int n = 0;
                foreach (DictionaryEntry de in arr)
                {
                    // The numbers come from the same session in which they were read, and POP3
                    // numbering does not shift within a session, so each number still names the
                    // message it was queued for.
                    int index = de.Key.ToInt();
                    if (this.邮件接收体.DeleteMessage(index))
                    {
                        // The percentage uses n before it advances, so the first report is 0 and
                        // the last (count-1)*100/count.
                        子任务.ReportProgress(100 * n / arrCount, "      " + (n + 1).ToString().PadLeft(3, '0') + de.Value + "  删除邮件成功! [ " + index.ToString().PadLeft(5, ' ') + " ]");
                    }
                    else
                    {
                        子任务.ReportProgress(100 * n / arrCount, "      " + (n + 1).ToString().PadLeft(3, '0') + de.Value + "  删除邮件失败! [ " + index.ToString().PadLeft(5, ' ') + " ]");
                    }
                    n++;
                }

            }
        }

        /// <summary>
        /// Logs each deletion result and scrolls the log to it.
        /// </summary>
        private void 异步收取删除_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.收取信息.Nodes.Add(e.UserState.ParseString());
            try
            {
                this.进度.Value = e.ProgressPercentage;
            }
            catch
            {
            }
            try
            {
                this.收取信息.Nodes[this.收取信息.Nodes.Count - 1].EnsureVisible();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs when deletion ends. In automatic mode, more remaining mail triggers a relogin and
        /// otherwise the cycle is marked done for the timer; in manual mode the work ends with a
        /// disconnect.
        /// </summary>
        private void 异步收取删除_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.待删除邮件.Clear();
            this.总进度.Value = 0;
            this.进度.Value = 0;

            if (this._开启自动任务)
            {
                if (this.连续收取)
                {
                    this.收取信息.Nodes.Add("「自动任务」 达到当前最大收取数量(当前选中的邮件已删除)，正在重新登录...");
                    this.LoginOut();
                    this.Login();
                }
                else
                {
                    this.收取信息.Nodes.Add("「自动任务」 当前收取工作全部结束， 等待下一次收取时间...");
                    this.当前任务已全部执行 = true;
                    this.LoginOut();
                }
            }
            else
            {
                this.收取信息.Nodes.Add("当前收取工作全部结束...");
                this.LoginOut();
            }
        }

        private void 收取后自动回复_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        private void 收取后自动回复_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        private void 收取后自动回复_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Takes a list of server numbers and deletes them one by one; the log lines show the loop
        /// position, not the server number.
        /// </summary>
        private void 异步拒收删除_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker 子任务 = (BackgroundWorker)sender;
            ArrayList arr = e.Argument as ArrayList;
            int arrCount = arr.Count;
            if (arrCount >= 1)
            {
                for (int i = 0; i < arrCount; i++)
                {
                    if (!子任务.CancellationPending)
                    {
                        int index = arr[i].ToInt();
                        bool 删除成功 = false;
                        try
                        {
                            删除成功 = this.邮件接收体.DeleteMessage(index);
                        }
                        catch
                        {
                        }
                        if (删除成功)
                        {
                            // The percentage uses i before the next pass, so the last report is
                            // (count-1)*100/count.
                            子任务.ReportProgress(i * 100 / arrCount, "邮件 [" + i + "] 删除成功！");
                        }
                        else
                        {
                            子任务.ReportProgress(i * 100 / arrCount, "邮件 [" + i + "] 删除失败！");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Progress goes to the lower bar; values outside its range are swallowed.
        /// </summary>
        private void 异步拒收删除_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            try
            {
                this.进度.Value = e.ProgressPercentage;
            }
            catch
            {
            }
            this.显示通讯消息(e.UserState.ParseString());
        }

        /// <summary>
        /// Clears the reject list and the conversion queue and marks the cycle done, then
        /// disconnects and logs in again in either mode. In manual mode it also stops the
        /// one-second cycle timer first.
        /// </summary>
        private void 异步拒收删除_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.拒收组.Clear();
            this.文档附件.Clear();
            this.进度.Value = 0;
            this.总进度.Value = 0;
            this.收取信息.Nodes.Add("删除完成，重新登录！正在等待下一次任务运行...");
            try
            {
                this.收取信息.Nodes[this.收取信息.Nodes.Count - 1].EnsureVisible();
            }
            catch
            {
            }
            this.当前任务已全部执行 = true;
            if (!this._开启自动任务 && this.当前任务已全部执行)
            {
                this.邮件自动运行计时.Stop();
                this.邮件接收体.Disconnect();
                this.LoginOut();
                this.Login();
            }
            else
            {
                this.邮件接收体.Disconnect();
                this.LoginOut();
                this.Login();
            }
        }
        /// <summary>
        /// 当前邮件标题
        /// </summary>
        private string 邮件标题 = "";

        /// <summary>
        /// 邮件发件人
        /// </summary>
        private string 邮件发件人 = "";

        /// <summary>
        /// Configured reply subject; each send appends the original subject in full-width brackets.
        /// </summary>
        private string 回执标题 = "";

        /// <summary>
        /// Body text sent with every reply, read from entry 1 of the reMail file.
        /// </summary>
        private string 回执正文 = "";

        /// <summary>
        /// 当前邮件记录号 避免邮件同名而删除错误
        /// </summary>
        private Hashtable 当前邮件 = new Hashtable();

        /// <summary>
        /// 处理后的邮件附件
        /// </summary>
        private Hashtable 邮件附件 = new Hashtable();

        /// <summary>
        /// 附件集合（附件的真实路径）
        /// </summary>
        private ArrayList 文档附件 = new ArrayList();

        private ArrayList 拒收组 = new ArrayList();

        /// <summary>
        /// 附件集合（附件的格式名称）
        /// </summary>
        private Hashtable 附件列表 = new Hashtable();

        /// <summary>
        /// 当前窗体Word转换文本结果
        /// </summary>
        private string 转换后的文本 = "";

        /// <summary>
        /// Animation counter for the 50 ms timer; it is clamped at 500 and reset at each manual
        /// message and at batch end.
        /// </summary>
        private int 已经过去的相对时间 = 0;

        /// <summary>
        /// 保存附件文件名命名方式
        /// 0 文件存在则跳过
        /// 1 文件存在则以（xx）方式
        /// 2 直接覆盖
        /// </summary>
        private int 命名方式 = 0;

        private bool 回执状态 = false;


        /// <summary>
        /// Seconds since the last cycle start, advanced by the one-second timer and shown in the
        /// title bar.
        /// </summary>
        private int 当前任务已运行的时间 = 0;
        /// <summary>
        /// Set true only when a cycle has finished; the one-second timer starts the next cycle only
        /// while this is true.
        /// </summary>
        private bool 当前任务已全部执行 = false;
        /// <summary>
        /// True outside a manual run; manual mode sets it false while its loop runs.
        /// </summary>
        private bool 任务执行状态 = false;


        /// <summary>
        /// Maps a server message number to a "sender : subject" label; it is cleared at each login
        /// completion and after each deletion run.
        /// </summary>
        private Hashtable 待删除邮件 = new Hashtable();

        /// <summary>
        /// Reply results gathered during a batch and written to the log when the batch completes.
        /// </summary>
        private ArrayList 邮件收取通知 = new ArrayList();
    }
}
