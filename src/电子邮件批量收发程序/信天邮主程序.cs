/*
 * The main window of a POP3 batch mail tool. It logs in through one shared POPClient, 邮件接收体, and
 * lists the headers of the newest messages, newest first. It filters them against keyword and
 * sender lists held in dalmelia, and it can delete chosen or rejected messages on the server.
 * Login, header retrieval, rejected-mail deletion and selected-mail deletion each run on their own
 * BackgroundWorker, and completion handlers chain them: a finished header pass may start rejected
 * deletion, that deletion logs out and back in, and a successful login starts a new header pass
 * when 完成登录后收取 is set. Settings live in a serialized Hashtable at CifPath, rewritten on close and
 * before the download, reply and viewer dialogs open. The text log 事件列表 doubles as the source for
 * the text export menus.
 */
namespace 电子邮件批量收发程序
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using System.Text;
	using System.Threading;
    using System.Text.RegularExpressions;
    using System.Data.OleDb;
    using System.IO;
    using System.Xml.Serialization;
    using System.Windows.Media;
     
    
    



    /// <summary>
    /// Every worker sends its commands through the single 邮件接收体. The handlers start the workers one
    /// after another: login, then the header pass, then optional rejected deletion, then login
    /// again.
    /// </summary>
    public class 信天邮主程序 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Public, and created with the form. Its seven events are subscribed once in 收邮件_Load.
        /// Each handler only stores a status text in 通讯事件消息.
        /// </summary>
        public Email.POP3.POPClient 邮件接收体 = new Email.POP3.POPClient();
        private string ConfigPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config\";
        /// <summary>
        /// The saved user profile. When it can't be read as a Hashtable, 收邮件_Load shows the login
        /// dialog instead of the welcome text.
        /// </summary>
        private string ConfigUser = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config\User.config";
        /// <summary>
        /// The filter lists 不含, 必含 and 拒收, stored together as one Hashtable. They are read at load
        /// and rewritten by 拒收选中稿件作者.
        /// </summary>
        private string MailSelect = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\MailSelect.config";

    


        /// <summary>
        /// Mirror of the 收取过滤 check box, read by 异步邮件收取_ProgressChanged. It is kept in step by the
        /// CheckedChanged handler and set directly by 加载设置.
        /// </summary>
        private bool _收取过滤 = false;
        /// <summary>
        /// Mirror of 删除拒收邮件. When true, 异步邮件收取_RunWorkerCompleted starts 异步拒收删除 with the collected
        /// rejected numbers.
        /// </summary>
        private bool _拒收删除 = false;
        
  
        /// <summary>
        /// Public table that is cleared at load and at every login click.
        /// </summary>
        public Hashtable msgs = new Hashtable();
        /// <summary>
        /// 显示通讯消息 appends their difference in milliseconds to every log line. BegTime is set on
        /// login click and on delete confirmation. EndTime is set on logout, login completion,
        /// cancel and delete completion.
        /// </summary>
        private DateTime BegTime, EndTime;
        /// <summary>
        /// Message count taken when a manual receive starts. It is the first message number the
        /// header loop reads.
        /// </summary>
        private int Count;
        /// <summary>
        /// How many of the oldest messages the header loop leaves out. It is never negative after
        /// 收_Click clamps it.
        /// </summary>
        private int 跳过邮件数;
        private int 待接收邮件总数;
        /// <summary>
        /// Incremented on the worker thread for each non-null header and read on the UI thread in
        /// ProgressChanged. It counts filtered-out messages too.
        /// </summary>
        private int 接收成功数目;
        /// <summary>
        /// Start and end of the current login attempt sequence. 计时器_Tick compares them to show
        /// elapsed time and to abandon a login after 1.5 minutes.
        /// </summary>
        private DateTime 计时开始;
        private DateTime 计时结束;
        /// <summary>
        /// Number of rows handed to the delete worker. It is the divisor for its progress and the
        /// count of rows removed when it completes.
        /// </summary>
        private int 待处理邮件总数;
     


        /// <summary>
        /// The settings file written by 保存当前设置 and read by 加载设置.
        /// </summary>
        private string CifPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Bradavan.Mail\Config.sys";
        /// <summary>
        /// Text of the most recent POP3 client event. It is only shown when a handler passes it to
        /// 显示通讯消息.
        /// </summary>
        private string 通讯事件消息="";  
       
       
        private ArrayList 过滤值 = new ArrayList();
        /// <summary>
        /// Message numbers, as strings, of headers the filters rejected during the current receive.
        /// 异步拒收删除 receives this same list object as its argument.
        /// </summary>
        private ArrayList 拒收组 = new ArrayList();
        /// <summary>
        /// When set, a successful login immediately calls 收_Click. It is set after deletions so the
        /// list reloads, and reset by the manual receive path.
        /// </summary>
        private bool 完成登录后收取 = false;

        /// <summary>
        /// Failed login attempts since the last login click or success. It is compared with 尝试次数 to
        /// decide whether to retry.
        /// </summary>
        private int 已尝试登录次数 = 0; 

        /// <summary>
        /// These three flags are each set by one TextChanged validator and combined by 是否允许登录 to
        /// enable the login button.
        /// </summary>
        private bool 邮件地址有效 = false;
        private bool 密码已填写 = false;
        private bool 服务器已填写 = false;
        /// <summary>
        /// Tracks whether the tray icon last minimized the window, so that a tray double-click
        /// toggles between minimized and maximized.
        /// </summary>
        private bool 窗口状态 = false;

        /// <summary>
        /// Copy of the ListView selection, refreshed on every selection change.
        /// </summary>
        private ArrayList 选定的邮件 = new ArrayList();
        /// <summary>
        /// Public list of message numbers, as strings, that is saved into the settings file. It is
        /// filled by the two "收取当前…" menu items before 自动收发 opens.
        /// </summary>
        public ArrayList 待下载的邮件 = new ArrayList();
        /// <summary>
        /// Sender texts in "name&lt;address&gt;" form, gathered by the quick-reply menu and saved
        /// before 发邮件 opens.
        /// </summary>
        private ArrayList 待回复的邮件 = new ArrayList();
        /// <summary>
        /// Seconds counted by 延时打开网站_Tick. Together with 是否打开 it delays and limits the one-time
        /// page load.
        /// </summary>
        private int 延时 = 0;
        private bool 是否打开 = false;

        /// <summary>
        /// InitializeComponent builds the controls and wires every event handler. Field
        /// initialisers have already run, so 邮件接收体 exists before any handler can fire.
        /// </summary>
        public 信天邮主程序()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This runs before the form first appears, and the order matters. The filter lists and
        /// user profile load first, then the POP3 events are subscribed. Next the validators and
        /// filter flags sync with the designer values, and finally 加载设置 overwrites those values,
        /// re-raising TextChanged for any text it changes.
        /// </summary>
        private void 收邮件_Load(object sender, System.EventArgs e)
        {
            this.Icon = Resource.Office;

            Me.SYS.Pro.Kill("winword");
            
            GC.Collect();

            // The filter lists are replaced only when the MailSelect file can be read as a
            // Hashtable.
            Hashtable d = Me.File.Serialize.FileDeSerialize(MailSelect) as Hashtable;
            if (d != null)
            {
                // Each key is read with "as ArrayList", so a missing key or a value of another
                // type leaves that dalmelia list null.
                dalmelia.不含 = d["不含"] as ArrayList;
                dalmelia.必含 = d["必含"] as ArrayList;
                dalmelia.拒收 = d["拒收"] as ArrayList;
            }


            Hashtable h = Me.File.Serialize.FileDeSerialize(ConfigUser) as Hashtable;
            if (h != null)
            {
                // The four profile fields are read by key from the saved Hashtable. The welcome
                // label joins the name and post directly, with no separator.
                dalmelia.当前用户 = Extension.ParseString(h["姓名"]);
                dalmelia.当前用户单位 = Extension.ParseString(h["单位"]);
                dalmelia.当前用户职务 = Extension.ParseString(h["职务"]);
                dalmelia.当前用户邮件 = Extension.ParseString(h["电子邮件"]);
                this.用户信息.Text = dalmelia.当前用户 + dalmelia.当前用户职务 + ",欢迎您使用电子邮件快速收发管理系统";
            }
            else
            {
                // With no saved user profile, the login dialog is shown modally while this form is
                // minimized and the tray icon hidden. Tag passes this form to the dialog.
                用户登录 loginForm = new 用户登录();
                loginForm.Tag = this;
                this.WindowState = FormWindowState.Minimized;
                this.任务栏图标.Visible = false;
                // ShowDialog blocks until the login dialog closes, so the event subscriptions and
                // settings load only after the user finishes with it.
                loginForm.ShowDialog();

 

            }

            msgs.Clear();
            // Because Load runs once per form, each handler is attached exactly once. Attaching
            // them again elsewhere would make every event write its text twice.
            邮件接收体.AuthenticationBegan += new EventHandler(popClient_AuthenticationBegan);
            邮件接收体.AuthenticationFinished += new EventHandler(popClient_AuthenticationFinished);
            邮件接收体.CommunicationBegan += new EventHandler(popClient_CommunicationBegan);
            邮件接收体.CommunicationOccured += new EventHandler(popClient_CommunicationOccured);
            邮件接收体.CommunicationLost += new EventHandler(popClient_CommunicationLost);
            邮件接收体.MessageTransferBegan += new EventHandler(popClient_MessageTransferBegan);
            邮件接收体.MessageTransferFinished += new EventHandler(popClient_MessageTransferFinished);
            

            // The validators run once so the pass flags match the designer text. 加载设置 only
            // re-raises TextChanged for texts it actually changes.
            电子邮件_TextChanged(null, null);
            邮件密码_TextChanged(null, null);
          
            txtPOPServer_TextChanged(null, null);
            // Likewise the filter flags follow the designer's check boxes until settings load.
            收取过滤_CheckedChanged(null, null);
            删除拒收邮件_CheckedChanged(null, null);


            加载设置();

        }

      

        /// <summary>
        /// The field is set from Checked rather than toggled, so calling this with null arguments,
        /// as 收邮件_Load does, is enough to resynchronise it.
        /// </summary>
        private void 收取过滤_CheckedChanged(object sender, EventArgs e)
        {
            if (this.收取过滤.Checked)
            {
                _收取过滤 = true;
            }
            else
            {
                _收取过滤 = false;
            }
        }

        /// <summary>
        /// Builds a fresh Hashtable on every call and serializes it whole to CifPath, replacing the
        /// previous file. It runs on form close and before the auto-run, viewer, download and reply
        /// dialogs open.
        /// </summary>
        private void 保存当前设置()
        {
            Hashtable cnf = new Hashtable();
            cnf.Add("电子邮件", this.电子邮件.Text);
            // The password is stored after passing through Extension.ToProtect, and 加载设置 applies
            // Extension.ToUnprotect when reading it back.
            cnf.Add("邮件密码", Extension.ToProtect(this.邮件密码.Text));
            // NumericUpDown values are stored as boxed decimals. 加载设置 reads them back through
            // ParseString and ToInt, so only their integer part survives.
            cnf.Add("通讯端口", this.通讯端口.Value);
         
            cnf.Add("重读间隔", this.重读间隔.Value);
            cnf.Add("尝试次数", this.尝试次数.Value);
            cnf.Add("邮件服务", this.邮件服务.Text);
            cnf.Add("保存位置", this.保存位置.Text);
            cnf.Add("执行后删除邮件", this.执行后删除邮件.Checked);
            cnf.Add("收取后回执", this.收取后回执.Checked);
            cnf.Add("导出图片", this.导出图片.Checked);
            cnf.Add("收取过滤", this.收取过滤.Checked);
            cnf.Add("删除拒收邮件", this.删除拒收邮件.Checked);
            
            

            int i =0;
            // The three radio buttons map to 0, 1 and 2. If none is checked, 0 is saved.
            if (this.方式1.Checked)
            {
                i = 0;
            }
            if (this.方式2.Checked)
            {
                i = 1;
            }
            if (this.方式3.Checked)
            {
                i = 2;
            }

            cnf.Add("命名方式", i);
            cnf.Add("开启自动任务", this.开启自动任务.Checked);
            cnf.Add("转换文本", this.转换文本.Checked);
            cnf.Add("执行间隔值", this.执行间隔值.Value);
            cnf.Add("收取邮件数", this.收取邮件数.Value);
            // The lists are stored with the rest of the settings. Callers run this before opening
            // 自动收发 or 发邮件, so the file already holds the current list.
            cnf.Add("待下载的邮件",this.待下载的邮件);	
            cnf.Add("待回复的邮件",this.待回复的邮件);	
            
            // The whole table, including both mail lists, goes into one file.
            Me.File.Serialize.FileSerialize(CifPath, cnf);

        }

     

        private void 加载设置()
        {
            // When the file is missing or not a Hashtable, d is null and every control keeps its
            // designer value. The panel state and the website timer still run below.
            Hashtable d = Me.File.Serialize.FileDeSerialize(CifPath) as Hashtable;
            // An exception stops loading at that point, such as a NumericUpDown value outside its
            // Minimum–Maximum. Controls already set keep the loaded values; the rest keep designer
            // defaults.
            try
            {
            	
            
            if (d != null)
            {
                 // Setting 电子邮件 raises its TextChanged, which overwrites 邮件服务 with "pop." plus the
                 // domain. Loading 邮件服务 afterwards keeps the saved server.
                 this.电子邮件.Text = Extension.ParseString(d["电子邮件"]);
                 this.邮件密码.Text = Extension.ToUnprotect(Extension.ParseString(d["邮件密码"]));
                 this.保存位置.Text = Extension.ParseString(d["保存位置"]);
                 this.邮件服务.Text = Extension.ParseString(d["邮件服务"]);
                 // Each NumericUpDown assignment goes through ToInt. A value outside the control's
                 // range throws and ends the try block here, so the controls after it keep their
                 // defaults.
                 this.通讯端口.Value = Extension.ToInt(Extension.ParseString(d["通讯端口"]));
                 this.收取邮件数.Value = Extension.ToInt(Extension.ParseString(d["下载数目"]));
                this.尝试次数.Value = Extension.ToInt(Extension.ParseString(d["尝试次数"]));
                this.执行间隔值.Value = Extension.ToInt(Extension.ParseString(d["执行间隔值"]));
                this.重读间隔.Value = Extension.ToInt(Extension.ParseString(d["重读间隔"]));
                // 收取邮件数 is assigned twice. This later assignment, from the "收取邮件数" key that 保存当前设置
                // writes, is the one that stays.
                this.收取邮件数.Value = Extension.ToInt(Extension.ParseString(d["收取邮件数"]));

 
 
                 this.执行后删除邮件.Checked = Extension.ToBool(Extension.ParseString(d["执行后删除邮件"]));
                 this.导出图片.Checked = Extension.ToBool(Extension.ParseString(d["导出图片"]));
                 this.收取后回执.Checked = Extension.ToBool(Extension.ParseString(d["收取后回执"]));
                 this.开启自动任务.Checked = Extension.ToBool(Extension.ParseString(d["开启自动任务"]));
                 this.转换文本.Checked = Extension.ToBool(Extension.ParseString(d["转换文本"]));
                this.删除拒收邮件.Checked = Extension.ToBool(Extension.ParseString(d["删除拒收邮件"]));
                 // The private flag is set directly because CheckedChanged does not fire when the
                 // loaded value equals the designer default (checked). The flag would otherwise
                 // stay false.
                 _拒收删除 = Extension.ToBool(Extension.ParseString(d["删除拒收邮件"]));

 this.收取过滤.Checked   = Extension.ToBool(Extension.ParseString(d["收取过滤"]));
                 _收取过滤 = Extension.ToBool(Extension.ParseString(d["收取过滤"]));



         
        
                // 0, 1 and 2 select 方式1, 方式2 and 方式3. Any other value leaves the designer choice,
                // 方式1.
                int i = Extension.ToInt(Extension.ParseString(d["命名方式"]));
 

                if (i == 0)
                {
                    this.方式1.Checked = true;
                      
                }
               
                if (i == 1)
                {
                    this.方式2.Checked = true;
                      
                }

                if (i == 2)
                {
                    this.方式3.Checked = true;
                      
                }
            }
			}
            catch
            {
            
            
            }
            
            // This is needed because 开启自动任务_CheckedChanged doesn't fire when the loaded value
            // equals the designer default of unchecked.
            if (this.开启自动任务.Checked)
            {
                this.panel2.Enabled = true;
            }
            else
            {
                this.panel2.Enabled = false;
            }
			
			
			// The website delay timer starts whether or not the settings loaded.
			this.延时打开网站.Start();
        }

        private void 显示通讯消息(string strEvent)
        {
            // Each entry ends with " + " and the milliseconds between BegTime and EndTime. Those
            // are set at different points, so the number reflects whichever were set last.
            事件列表.Items.Add(strEvent + " + " + (EndTime - BegTime).TotalMilliseconds);
            // Selecting the newest entry scrolls the ListBox to the bottom, so the latest event
            // stays in view.
            事件列表.SelectedIndex = 事件列表.Items.Count - 1;
        }
        private void popClient_CommunicationBegan(object sender, System.EventArgs e)
        {
            // Connect and Authenticate run inside 邮件登录_DoWork, so these events may fire off the UI
            // thread. The handlers only store text, which 显示通讯消息 shows later.
            通讯事件消息="开始连接POP3服务器";
        }
        private void popClient_CommunicationOccured(object sender, System.EventArgs e)
        {
            通讯事件消息 = "连接成功！";
        }
        private void popClient_AuthenticationBegan(object sender, System.EventArgs e)
        {
            通讯事件消息 = "经行用户验证";
        }
        private void popClient_AuthenticationFinished(object sender, System.EventArgs e)
        {
            通讯事件消息 = "验证成功！";
        }
        private void popClient_MessageTransferBegan(object sender, System.EventArgs e)
        {
            通讯事件消息 = "开始经行邮件接收";
        }
        private void popClient_MessageTransferFinished(object sender, System.EventArgs e)
        {
            通讯事件消息 = "邮件接收完毕！";
        }
        private void popClient_CommunicationLost(object sender, System.EventArgs e)
        {
            通讯事件消息 = "关闭连接！";
        }
        /// <summary>
        /// This resets the retry counter, clears the message list and the log, switches to the log
        /// tab, and starts the elapsed-time timer before either logging in or out.
        /// </summary>
        private void login_Click(object sender, System.EventArgs e)
        {
            
            已尝试登录次数 = 0;
            this.msgs.Clear();
            this.事件列表.Items.Clear();
            this.listMessages.Items.Clear();
            BegTime = System.DateTime.Now;
           
			

			
            this.取消验证.Enabled = false;
            // Index 1 is tabPage2, the log tab that holds 事件列表.
            this.结果.SelectedIndex = 1;
            // The timer uses the WinForms default Interval of 100 ms, since none is set. Each tick
            // updates the elapsed display and checks the 1.5-minute limit.
            this.计时器.Start();
            this.计时开始 = System.DateTime.Now;

            // The designer starts the button as "登陆", a different text from "登录". Only "断开登录" is
            // tested here, so both mean "not connected".
            if (this.login.Text != "断开登录")
            {
                // Any previous session is closed first, so the new login never reuses it.
                this.邮件接收体.Disconnect();
                Login();
            }
            else
            {
			
                LoginOut();
			
				
            }


        }
        /// <summary>
        /// 系统公用的连接方法
        /// </summary>
        public void Login()
        {
            this.login.Text = "断开登录";
            this.收.Enabled = false;
            this.txtTotalMessages.Text = "正在验证中，请稍后...";
            this.取消验证.Enabled = true;
            try
            {
                // RunWorkerAsync throws while the worker is still busy. In that case the
                // connection is dropped.
                this.异步邮件登录.RunWorkerAsync();
           
            }
            catch
            {
                this.邮件接收体.Disconnect();
            
            }
        }

        /// <summary>
        /// Public. It resets the button text so 计时器_Tick stops on its next tick, and records
        /// EndTime before logging the last event.
        /// </summary>
        public void LoginOut()
        {
            this.login.Text = "登录";
            this.txtTotalMessages.Text = "已经断开当前连接.";

            

            this.EndTime = System.DateTime.Now;



            this.邮件接收体.Disconnect();
            // Logs whatever event text was stored last, usually the "关闭连接！" set by
            // CommunicationLost if Disconnect raised it.
            显示通讯消息(通讯事件消息);
            this.收.Enabled = false;
        }

        /// <summary>
        /// There are two paths. With 开启自动任务 checked, it confirms, saves settings and opens 自动收发
        /// modally. Otherwise it computes the header window and starts 异步邮件收取. Both are reachable
        /// from the tray menu as well as the 收 button.
        /// </summary>
        private void 收_Click(object sender, System.EventArgs e)
        {
			if(this.开启自动任务.Checked)
			{
				
				System.Windows.Forms.DialogResult sel;
				
                // The confirmation lists the five options as they are now, each turned into text
                // by Extension.ToBoolCN.
                string sj =
                    "当前已开启自动任务，您确认要运行吗？                      " +
                    "\r\n" + "\r\n" + "转换文本:                    " + Extension.ToBoolCN(this.转换文本.Checked)                    +
                    "\r\n" + "\r\n" + "导出图片:                    " + Extension.ToBoolCN(this.导出图片.Checked) +
                    "\r\n" + "\r\n" + "执行后删除邮件:              " + Extension.ToBoolCN(this.执行后删除邮件.Checked) +
                    "\r\n" + "\r\n" + "收取时删除拒收列表中的邮件:  " + Extension.ToBoolCN(this.删除拒收邮件.Checked) +
                    "\r\n" + "\r\n" + "收取后自动回复邮件给作者:    " + Extension.ToBoolCN(this.收取后回执.Checked) + "\r\n" + "\r\n" + "\r\n"; 
                sel = System.Windows.Forms.MessageBox.Show( sj, "收取提示", System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Question);
				
                if (sel == DialogResult.OK)
                {
				
				
				
					try
					{
                        this.WindowState = FormWindowState.Minimized;
                        // Clearing first means the auto-run dialog opens with an empty 待下载的邮件 in
                        // the saved settings.
                        待下载的邮件.Clear();

						保存当前设置();
						自动收发 d = new 自动收发();
                        // ShowDialog blocks here until 自动收发 closes. The statement after it runs
                        // only then.
                        d.ShowDialog();
                        d.WindowState = FormWindowState.Maximized;
						
					
					}
					catch
					{
                        // On any exception from saving or opening the dialog, the window is
                        // brought back from minimized.
                        this.WindowState = FormWindowState.Maximized;
						try
						{
							自动收发 d = new 自动收发();
							
							d.Close();
						}
						catch
						{
							
							MessageBox.Show("自动收发异常");
						}
					}
				}
			}
			else
			{
			
            // Reset so that this receive, once finished, doesn't trigger another receive after a
            // later login.
            this.完成登录后收取 = false;
            // Rejected numbers belong to the receive that found them.
            this.拒收组.Clear();
            this.listMessages.Items.Clear();
            this.事件列表.Items.Clear();
            this.进度.Visible = true;
            // The login controls and login button stay disabled until 异步邮件收取_RunWorkerCompleted
            // re-enables them, so no login can start while headers are being read.
            this.login_UI.Enabled = false;
            this.收取结果.Text = "正在准备收取...";
            this.收.Enabled = false;
            
           
            this.取消.Enabled = true;
            // Index 0 is tabPage1, the message list tab.
            this.结果.SelectedIndex = 0;
            this.login.Enabled = false;





            // Window bounds for the newest messages. Example: Count 1200 with 收取邮件数 500 gives 跳过邮件数
            // 700, so messages 1200 down to 701 are read. A 收取邮件数 of 0 leaves 跳过邮件数 at 0, so every
            // message is read.
            this.Count = this.邮件接收体.GetMessageCount();
            this.跳过邮件数 = 0;
            if (this.收取邮件数.Value > 0)
            {
                this.跳过邮件数 = this.Count - (int)this.收取邮件数.Value;
            }
            // If the mailbox holds fewer messages than requested, e.g. Count 300 with 收取邮件数 500,
            // 跳过邮件数 would be -200; it is clamped to 0 so the loop stops at message 1.
            if (!(this.跳过邮件数 > 0))
            {
                this.跳过邮件数 = 0;
            }
            // This is the divisor for the progress percentage. It is positive whenever the header
            // loop runs at all, because the loop needs Count > 跳过邮件数.
            this.待接收邮件总数 = this.Count - this.跳过邮件数;
            this.接收成功数目 = 0;
            // Count, 跳过邮件数, 待接收邮件总数 and 接收成功数目 must all be set before this call, because the
            // worker reads them.
            this.异步邮件收取.RunWorkerAsync();
			}
        }


        /// <summary>
        /// Drops the POP3 connection without touching any worker or UI state.
        /// </summary>
        private void 停_Click(object sender, System.EventArgs e)
        {
            this.邮件接收体.Disconnect();
        }

        private void 进度_Click(object sender, System.EventArgs e)
        {

        }

        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void 异步邮件收取_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker h = (System.ComponentModel.BackgroundWorker)sender;
            // POP3 message numbers are 1-based. This walks from the newest message (Count) down to
            // 跳过邮件数 + 1, so the list fills newest first.
            for (int i = this.Count; i > this.跳过邮件数; i--)
            {
                // Once cancellation is requested, the remaining iterations fetch nothing, so the
                // loop runs out quickly and the completion handler restores the UI.
                if (!h.CancellationPending)
                {
                    // The header is fetched on the worker thread and handed over through
                    // ReportProgress. The ListView is only touched in ProgressChanged, which runs
                    // on the UI thread.
                    Email.MIMEParser.Message m = this.邮件接收体.GetMessageHeader(i);
                    System.Collections.ArrayList mgs = new System.Collections.ArrayList();
                    // The layout of the progress payload is index 0 = message number, index 1 =
                    // header. 异步邮件收取_ProgressChanged reads the same positions.
                    mgs.Add(i);
                    mgs.Add(m);
                    // A null header gives no progress report. That message gets no list row, no
                    // log entry and no place in 拒收组.
                    if (!(m == null))
                    {
                        this.接收成功数目++;
                        // Only headers that came back non-null are counted, so the percentage
                        // reaches 100 only if every header arrived. Example: 250 of 500 gives 50.
                        h.ReportProgress(this.接收成功数目 * 100 / this.待接收邮件总数, mgs);
                    }
                }
            }
        }
        /// <summary>
        /// Runs on the UI thread for each header the worker reports. It applies the filters, then
        /// either adds a row with its message number in the hidden fourth column or records the
        /// number in 拒收组.
        /// </summary>
        private void 异步邮件收取_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.进度.Value = e.ProgressPercentage;
            Email.MIMEParser.Message m = (e.UserState as System.Collections.ArrayList)[1] as Email.MIMEParser.Message;
            string mn = (e.UserState as System.Collections.ArrayList)[0].ToString();
            if (!(m == null))
            {
                // The row is inserted at the current end of the list, so rows keep the worker's
                // newest-first order.
                int number = this.listMessages.Items.Count;
                string dataTimeStr = m.Date;
                try
                {
                    // If the Date header cannot be parsed, the raw header text is shown instead.
                    dataTimeStr = System.DateTime.Parse(m.Date).ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch
                {
                }



                bool add_ok = true;
                // Filters apply in order. Any 不含 keyword rejects the message. When 必含 is
                // non-empty, at least one of its keywords must appear. Finally, a sender on 拒收
                // rejects the message. Subject matches are case-insensitive substring matches.
                if (_收取过滤)
                {
                    //过滤发件人


                    string fromWho = m.FromEmail.ToLower().Trim();


                    // The subject is lowercased and trimmed, and so is each keyword, which makes
                    // the keyword tests case-insensitive.
                    string subject = Extension.ToText(Extension.GetString(m.Subject)).Trim().ToLower();
                    //过滤标题 不含
                    if (add_ok)
                    {
                        for (int x = 0; x < dalmelia.不含.Count; x++)
                        {
                            // As in the 必含 loop, empty entries are skipped: IndexOf with an empty
                            // string returns 0 and would reject every subject.
                            string s = Extension.ParseString(dalmelia.不含[x]).ToLower();
                            if (s != "" && subject.IndexOf(s) >= 0)
                            {
                                add_ok = false;
                                break;
                            }
                        }
                    }

                    //必含
                    if (add_ok)
                    {
                        // Example: 必含 holds "稿件" and "投稿". A subject containing "投稿" ends with
                        // add_ok true. A subject containing neither ends false.
                        int m_count = dalmelia.必含.Count;

                        // An empty 必含 list lets every subject through. A non-empty list starts at
                        // reject and needs one non-empty keyword found in the subject.
                        if (m_count == 0)
                        {
                            add_ok = true;
                        }
                        else
                        {
                            add_ok = false;
                        }
                        for (int x = 0; x < m_count; x++)
                        {
                            string s = Extension.ParseString(dalmelia.必含[x]).ToLower();
                            if (s != "" && (subject.IndexOf(s) >= 0))
                            {
                                add_ok = true;

                                break;
                            }
                        }
                    }
                    //拒收
                    if (add_ok)
                    {
                        for (int x = 0; x < dalmelia.拒收.Count; x++)
                        {
                            // 拒收 entries may hold a display form such as "name<address>", added by
                            // 拒收选中稿件作者. Each entry is normalised through Me.String.Get.Email
                            // before the exact comparison with the lowercased, trimmed sender
                            // address.
                            string s = Me.String.Get.Email(Extension.ParseString(dalmelia.拒收[x]).ToLower().Trim());

                            if (fromWho == s)
                            {
                                add_ok = false;

                                break;
                            }
                        }
                    }
                }

                //拒收邮件处理


                if (add_ok)
                {

                    // The columns are subject, "name<address>", date text and message number.
                    // Other handlers read SubItems[1] as the sender and SubItems[3] as the number.
                    string[] postMessage = {
                        m.Subject, 
                        m.From + "<" + m.FromEmail + ">",
                        dataTimeStr, 
                        mn
                    };
                    this.listMessages.Items.Insert(number, new System.Windows.Forms.ListViewItem(postMessage));
                    try
                    {
                        // 接收成功数目 also counts messages the filters rejected, so this index can
                        // point past the last row. The empty catch covers that case.
                        this.listMessages.Items[this.接收成功数目 - 1].EnsureVisible();
                    }
                    catch
                    {
                    }
                    // The count shown includes rejected messages, because the worker increments
                    // 接收成功数目 for every non-null header.
                    this.收取结果.Text = "当前收取到 " + this.接收成功数目 + " / " + this.待接收邮件总数 + " 封邮件.";

                    // The raw message text goes into 事件列表. The QQ, Email and IP export menus scan
                    // these entries.
                    this.显示通讯消息(m.RawMessage);
                    this.listMessages.TabIndex = this.接收成功数目;


                    this.listMessages.Refresh();

                }
                else
                {
                    // Rejected message numbers are kept as strings. 异步拒收删除 deletes them once the
                    // header pass has finished.
                    拒收组.Add(mn);

                }
            }
            try
            {
                // With no rows the index is -1 and the access throws. The empty catch makes that a
                // no-op.
                this.listMessages.Items[this.listMessages.Items.Count - 1].EnsureVisible();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs after the loop ends or is cancelled. It restores the buttons and hides the progress
        /// bar before any rejected deletion starts.
        /// </summary>
        private void 异步邮件收取_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // This total includes messages the filters rejected.
            this.收取结果.Text = "当前成功收取到 " + this.接收成功数目 + " 封邮件.";
            this.进度.Visible = false;
            this.进度.Value = 0;
            this.login_UI.Enabled = true;
            this.收.Enabled = true;

            this.取消.Enabled = false;
            this.login.Enabled = true;



            //开始拒收邮件处理


            if (_拒收删除)
            {
                // Deletion of rejected mail starts only after header retrieval completes, so the
                // two workers never issue commands on 邮件接收体 at the same time.
                this.异步拒收删除.RunWorkerAsync(拒收组);

            }



        }

        /// <summary>
        /// Deletes each message number in the argument list, reporting every attempt to the log. An
        /// empty list reports nothing, but the completion handler still logs out and logs in again.
        /// </summary>
        private void 异步拒收删除_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            
            System.ComponentModel.BackgroundWorker h = (System.ComponentModel.BackgroundWorker)sender;
            // The argument is 拒收组 itself, not a copy. It is cleared only in the completion
            // handler, after this loop has finished.
            ArrayList 拒收组1 = e.Argument as System.Collections.ArrayList;

            int m = 拒收组1.Count;
            if (!(m < 1))
            {
                for (int i = 0; i < m; i++)
                {

                    if (!h.CancellationPending)
                    {
                        // The entries are the string form of the numbers the header worker
                        // reported, turned back into ints here.
                        int index = Extension.ToInt(拒收组1[i]);


                         // The index is the POP3 message number from the current session. Under
                         // POP3, numbers are not reassigned within a session, so earlier deletions
                         // do not shift later ones.
                         bool delResult = this.邮件接收体.DeleteMessage(index);

                         if (delResult)
                         {
                             // The percentage uses the loop index, so it runs 0, 25, 50, 75 for
                             // four messages and never reports 100. The text shows the loop index,
                             // not the message number.
                             h.ReportProgress(i * 100 / m, "邮件 [" + i + "] 删除成功！");

                         }
                         else
                         {
                             h.ReportProgress(i * 100 / m, "邮件 [" + i + "] 删除失败！");
                         }



                       

                    }
                }
            }
        }

        /// <summary>
        /// Shows the text built by the worker, which names the loop position and not the message
        /// number.
        /// </summary>
        private void 异步拒收删除_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.进度.Value = e.ProgressPercentage;
            this.显示通讯消息(Extension.ParseString(e.UserState));

        }

        private void 异步拒收删除_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            this.显示通讯消息("删除完成，重新登录！");
            // Ending the session and logging in again gives a new session. POP3 message numbers
            // from the old session do not carry over, so the list must be rebuilt and the
            // rejected numbers dropped. 邮件登录_RunWorkerCompleted rebuilds it when something was deleted.
            this.完成登录后收取 = 拒收组.Count > 0;
            拒收组.Clear();
            this.LoginOut();
            this.Login();
        }

        /// <summary>
        /// CancelAsync only sets CancellationPending. The header loop sees it on its next
        /// iteration, and RunWorkerCompleted still runs to restore the UI.
        /// </summary>
        private void 取消_Click(object sender, System.EventArgs e)
        {
            this.异步邮件收取.CancelAsync();
            this.异步邮件收取.Dispose();
        }



        /// <summary>
        /// Runs on every keystroke and once from 收邮件_Load. A valid address rewrites the server box,
        /// which in turn runs txtPOPServer_TextChanged.
        /// </summary>
        private void 电子邮件_TextChanged(object sender, System.EventArgs e)
        {
            string myEmail = this.电子邮件.Text.Trim();
            this.邮件地址有效 = false;
            // Writing the trimmed text re-enters this handler once if it differs. The second pass
            // writes the same value, which raises no further event.
            this.电子邮件.Text = myEmail;
            if (Me.String.Var.Email(myEmail))
            {
                this.txtTotalMessages.Text = "当前电子邮件允许使用";
                this.邮件服务.Text = "pop." + myEmail.Split('@')[1];
                this.邮件地址有效 = true;
            }
            else
            {
                this.txtTotalMessages.Text = "当前电子邮件格式不正确";
            }
            this.是否允许登录();
        }
        /// <summary>
        /// Any non-empty password passes, including one made only of spaces, because the text isn't
        /// trimmed here.
        /// </summary>
        private void 邮件密码_TextChanged(object sender, System.EventArgs e)
        {
            this.密码已填写 = false;
            if (this.邮件密码.Text != "")
            {
                this.密码已填写 = true;
            }
            this.是否允许登录();
        }
        /// <summary>
        /// Unlike the password check, the server text is trimmed first, so a server box holding
        /// only spaces blocks login.
        /// </summary>
        private void txtPOPServer_TextChanged(object sender, System.EventArgs e)
        {
            this.服务器已填写 = false;
            if (this.邮件服务.Text.Trim() != "")
            {
                this.服务器已填写 = true;
            }
            this.是否允许登录();

        }

        /// <summary>
        /// Disables the button first, then re-enables it only when all three flags are true. The
        /// same bool is returned to the caller.
        /// </summary>
        public bool 是否允许登录()
        {
            this.login.Enabled = false;
            bool result;
            // Login is enabled only when the address is valid, the password is non-empty and the
            // server is non-blank.
            if (this.邮件地址有效 && this.密码已填写 && this.服务器已填写)
            {
                this.login.Enabled = true;
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Runs on a worker thread. It connects, authenticates and reports the message count. The
        /// completion handler decides success by querying the count again.
        /// </summary>
        private void 邮件登录_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

            System.ComponentModel.BackgroundWorker backgroundWorker = (System.ComponentModel.BackgroundWorker)sender;
            if (!backgroundWorker.CancellationPending)
            {
                // The server text and port are read from the controls at the moment the worker
                // runs, so edits made while a retry is pending apply to that retry.
                this.邮件接收体.Connect(this.邮件服务.Text, (int)this.通讯端口.Value);
                this.邮件接收体.Authenticate(this.电子邮件.Text, this.邮件密码.Text);
                backgroundWorker.ReportProgress(50, this.邮件接收体.GetMessageCount());
            }
            // Copying CancellationPending into e.Cancel is what makes e.Cancelled true in the
            // completion handler, which then stops retrying.
            e.Cancel = backgroundWorker.CancellationPending;
        }
        private void 邮件登录_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            if (this.异步邮件收取.IsBusy)
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread after each attempt. It either reports success and resets the
        /// counter, gives up, or disconnects and starts the worker again, so retries form a chain
        /// with no loop.
        /// </summary>
        private void 邮件登录_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {

            // The count is asked again here rather than taken from the worker's progress report.
            int messageNr = this.邮件接收体.GetMessageCount();

            
            this.EndTime = System.DateTime.Now;
            this.已尝试登录次数++;
            // Success is judged only by a message count of at least 1. An empty mailbox is
            // therefore handled like a failed login and retried.
            if (messageNr >= 1)
            {
                this.计时器.Stop();
                this.计时结束 = System.DateTime.Now;
                // The elapsed time since the login click is shown as fractional seconds.
                this.txtTotalMessages.Text = "当前成功读取到邮件 ( " + messageNr + " ) 条  + " + (this.计时结束 - this.计时开始).TotalSeconds;
                this.显示通讯消息(this.通讯事件消息);
                this.收.Enabled = true;
                this.已尝试登录次数 = 0;
                // Set by the delete paths, so a reload runs right after the new login without a
                // click.
                if (this.完成登录后收取)
                {
                    this.收_Click(null, null);
                }
            }
            else
            {

                // The counter goes up once per failed attempt, and retries stop when it exceeds
                // 尝试次数. With the default of 5, the 6th failure stops, giving 6 attempts in all.
                // A login stopped with 取消验证 is not retried.
                if (已尝试登录次数 > this.尝试次数.Value || e.Cancelled)
                {
                    this.计时器.Stop();
                    this.收.Enabled = false;
                    this.txtTotalMessages.Text = "未连接成功，请检查用户名及密是否正确! ";
                    this.显示通讯消息("当前配置不能连接! ");
                    this.login.Text = "登录";
                    // Giving up resets the button text, so the next 计时器_Tick, if any, stops the
                    // timer.
                    this.邮件接收体.Disconnect();

                }
                else
                {
                    this.txtTotalMessages.Text = "正在尝试重新连接 ！当前为第 " + 已尝试登录次数 + " 次失败登录尝试! ";
                    this.显示通讯消息("当前为第 " + 已尝试登录次数 + " 次失败登录尝试! ");
                    this.邮件接收体.Disconnect();
                    // Restarting from RunWorkerCompleted is allowed because the worker is no
                    // longer busy by the time this handler runs.
                    this.异步邮件登录.RunWorkerAsync();



                }

            }
            this.取消验证.Enabled = false;
        }

        /// <summary>
        /// Runs every 100 ms while the timer is enabled. Once the button no longer reads "断开登录",
        /// the next tick stops the timer.
        /// </summary>
        private void 计时器_Tick(object sender, System.EventArgs e)
        {
            // The login button text doubles as the connection state. While it reads "断开登录", a
            // session is active or being opened.
            if ((this.login.Text == "断开登录"))
            {
                计时结束 = DateTime.Now;
                // This shows the Seconds and Milliseconds components of the elapsed time, not the
                // totals. Example: 2.05 s shows as "  2:050".
                this.txtTotalMessages.Text = "当前运行了 + " + (计时结束 - 计时开始).Seconds.ToString().PadLeft(3, ' ') + ":" + (计时结束 - 计时开始).Milliseconds.ToString().PadLeft(3, '0');
                // A login still running 1.5 minutes after 计时开始 is abandoned, and its retries
                // with it. 计时开始 is set in login_Click.
                if ((this.计时结束 - this.计时开始).TotalMinutes >= 1.5)
                {
                    // Stopping the timer first keeps a later tick from repeating this block while
                    // the cancelled worker finishes.
                    this.计时器.Stop();
                    this.异步邮件登录.CancelAsync();
                    this.收.Enabled = false;
                    this.txtTotalMessages.Text = "当前配置不能连接! ";
                    this.显示通讯消息("当前配置不能连接! ");
                    this.login.Text = "登录";
                    this.邮件接收体.Disconnect();
                    this.取消验证.Enabled = false;
                }
            }
            else
            {
                this.计时器.Stop();
            }
        }

        /// <summary>
        /// Disconnects and requests cancellation. The worker checks CancellationPending before
        /// connecting and again when it finishes, and the completion handler then sees e.Cancelled
        /// and doesn't retry.
        /// </summary>
        private void 取消验证_Click(object sender, System.EventArgs e)
        {
            this.邮件接收体.Disconnect();
            this.异步邮件登录.CancelAsync();
            this.异步邮件登录.Dispose();
            this.EndTime = System.DateTime.Now;
        }

        /// <summary>
        /// Shows the text of the first selected log entry. Only that entry is shown, even when
        /// several are selected.
        /// </summary>
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (!(this.事件列表.SelectedItems.Count < 1))
            {
                Me.UI.Message.Show(this.事件列表.SelectedItems[0].ToString());
            }
        }

        /// <summary>
        /// Enables the per-selection items only when something is selected, and the export-all
        /// items only when the log has entries.
        /// </summary>
        private void lstEvents_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.事件列表.SelectedItems.Count >= 1)
            {
                this.toolStripMenuItem1.Enabled = true;
                this.toolStripMenuItem2.Enabled = true;
            }
            else
            {
                this.toolStripMenuItem1.Enabled = false;
                this.toolStripMenuItem2.Enabled = false;
            }
            if (this.事件列表.Items.Count >= 1)
            {
                this.toolStripMenuItem3.Enabled = true;
                this.导出所有到单一文件ToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.toolStripMenuItem3.Enabled = false;
                this.导出所有到单一文件ToolStripMenuItem.Enabled = false;
            }


        }

        private void lstEvents_DoubleClick(object sender, System.EventArgs e)
        {
            this.toolStripMenuItem1_Click(null, null);
        }

        private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            // The suggested name is the 1-based position of the focused entry, e.g. "3.txt" for
            // the third line.
            this.保存文件对话.FileName = (this.事件列表.SelectedIndex + 1) + ".txt";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;
            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = this.保存文件对话.FileName;
                // The path is cut back to the folder, including the trailing separator. With two
                // or more selected entries, files are named 0.txt, 1.txt and so on in that folder,
                // overwriting existing ones. A single entry uses the chosen name.
                path = path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                if (p >= 2)
                {
                    for (int i = 0; i < this.事件列表.SelectedItems.Count; i++)
                    {
                        // Encoding.Default is the system ANSI code page on .NET Framework.
                        System.IO.File.WriteAllText(path + i + ".txt", 事件列表.SelectedItems[i].ToString(), System.Text.Encoding.Default);
                    }
                }
                else
                {
                    System.IO.File.WriteAllText(this.保存文件对话.FileName, 事件列表.SelectedItems[0].ToString(), System.Text.Encoding.Default);
                }
            }
        }
        /// <summary>
        /// Always returns false.
        /// </summary>
        public bool saveOK()
        {
            return false;
        }

        private void lstEvents_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Writes every log entry, selected or not, to its own file in the chosen folder. The
        /// chosen file name only picks that folder, and entry i becomes "i.txt", so entry 0 is
        /// "0.txt".
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            this.保存文件对话.FileName = "";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;
            this.保存文件对话.SupportMultiDottedExtensions = true;
            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = this.保存文件对话.FileName;
                path = path.Substring(0, path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
                for (int i = 0; i < this.事件列表.Items.Count; i++)
                {

                    System.IO.File.WriteAllText(path + i + ".txt", 事件列表.Items[i].ToString(), System.Text.Encoding.Default);
                }
            }
        }

        /// <summary>
        /// Collects digit runs of 8 to 16 digits found between '&lt;' and '@' in the selected log
        /// entries. It writes them one per line to the chosen file.
        /// </summary>
        private void 将选定结果中的QQ号导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            this.保存文件对话.FileName = "QQ.txt";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;

            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Shared across all selected entries, so the output has no duplicates across
                // entries either.
                System.Collections.ArrayList l = new ArrayList();
                for (int i = 0; i < this.事件列表.SelectedItems.Count; i++)
                {

                    string s = 事件列表.SelectedItems[i].ToString();


                    // Group 1 is the unnamed digit group, because .NET numbers unnamed groups
                    // before named ones. The lazy ".*?" leaves the whole number to the digit group.
                    // With Singleline, the greedy ".*" after "@" consumes the
                    // rest of the entry, so each entry yields at most one match.
                    string pattern = @"<.*?(?<g1>)(\d{8,16})@.*>?";
                    Regex rx = new Regex(pattern, (RegexOptions.IgnoreCase | (RegexOptions.Multiline | RegexOptions.Singleline)));
                    // Matches is run again for every access below. Each call scans the same string
                    // and yields the same matches.
                    int count = rx.Matches(s).Count;
                    if (!(count < 1))
                    {
                        for (int j = 0; j < count; j++)
                        {
                            if (!(rx.Matches(s)[j].Groups.Count < 2))
                            {
                                string text = rx.Matches(s)[j].Groups[1].Value;
                                // Duplicates are dropped, keeping first-seen order across the
                                // selected entries.
                                if (!l.Contains(text))
                                {
                                    l.Add(text);
                                }
                            }
                        }
                    }

                }
                // The output is written in the system ANSI code page, one value per line, as with
                // the other exports.
                System.IO.File.WriteAllLines(this.保存文件对话.FileName, Extension.ToStringArr(l), System.Text.Encoding.Default);
            }
        }

        /// <summary>
        /// Collects address-like substrings from the selected log entries. Duplicates are dropped,
        /// and the results are written one per line.
        /// </summary>
        private void 将选定结果中的Email号导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            this.保存文件对话.FileName = "Email.txt";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;

            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Collections.ArrayList l = new ArrayList();
                for (int i = 0; i < this.事件列表.SelectedItems.Count; i++)
                {

                    string s = 事件列表.SelectedItems[i].ToString();


                    string pattern = @"[0-9a-zA-Z\u4e00-\u9fa5]{1}[\w]{1,}@\w+([-.]\w+)*\.\w+([-.]\w+)*?";
                    Regex rx = new Regex(pattern, (RegexOptions.IgnoreCase | (RegexOptions.Multiline | RegexOptions.Singleline)));
                    int count = rx.Matches(s).Count;
                    if (!(count < 1))
                    {
                        for (int j = 0; j < count; j++)
                        {
                            if (!(rx.Matches(s)[j].Groups.Count < 1))
                            {
                                // Group 0 is the whole match.
                                string text = rx.Matches(s)[j].Groups[0].Value;
                                if (!l.Contains(text))
                                {
                                    l.Add(text);
                                }
                            }
                        }
                    }

                }
                System.IO.File.WriteAllLines(this.保存文件对话.FileName, Extension.ToStringArr(l), System.Text.Encoding.Default);
            }
        }

        /// <summary>
        /// Collects dotted four-part numbers from the selected log entries. Duplicates are dropped.
        /// </summary>
        private void 将选定结果中的IP导出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            this.保存文件对话.FileName = "IP.txt";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;

            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                System.Collections.ArrayList l = new ArrayList();
                for (int i = 0; i < this.事件列表.SelectedItems.Count; i++)
                {

                    string s = 事件列表.SelectedItems[i].ToString();


                    // No range check is made on the numbers, so values above 255 also match.
                    string pattern = @"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}";
                    Regex rx = new Regex(pattern, (RegexOptions.IgnoreCase | (RegexOptions.Multiline | RegexOptions.Singleline)));
                    int count = rx.Matches(s).Count;
                    if (!(count < 1))
                    {
                        for (int j = 0; j < count; j++)
                        {
                            if (!(rx.Matches(s)[j].Groups.Count < 1))
                            {
                                string text = rx.Matches(s)[j].Groups[0].Value;
                                if (!l.Contains(text))
                                {
                                    l.Add(text);
                                }
                            }
                        }
                    }

                }
                System.IO.File.WriteAllLines(this.保存文件对话.FileName, Extension.ToStringArr(l), System.Text.Encoding.Default);
            }
        }

        /// <summary>
        /// Writes every log entry into one file at the exact path chosen. The default name carries
        /// no extension.
        /// </summary>
        private void 导出所有到单一文件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.保存文件对话.Filter = "文本文件|*.txt;*.text";
            this.保存文件对话.Title = "导出运行结果到文本";
            this.保存文件对话.FileName = "导出运行结果";
            int p = this.事件列表.SelectedItems.Count;
            this.保存文件对话.RestoreDirectory = true;
            this.保存文件对话.SupportMultiDottedExtensions = true;


            if (this.保存文件对话.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = this.保存文件对话.FileName;              
               
                string txt = "";
                for (int i = 0; i < this.事件列表.Items.Count; i++)
                {
                    // Entries are joined with "\n" only, and the last line also ends with "\n".
                    txt = txt + 事件列表.Items[i].ToString() + "\n";
                }


                System.IO.File.WriteAllText(path, txt, System.Text.Encoding.Default);


            }


        }

        /// <summary>
        /// A single click on the tray icon always minimizes the window and records that the tray
        /// did it.
        /// </summary>
        private void 任务栏图标_Click(object sender, EventArgs e)
        {
            窗口状态 = true;
            this.WindowState = FormWindowState.Minimized;
           
        }

        private void 任务栏图标_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 窗口状态 true means the tray icon last minimized the window, so a double-click restores
            // it maximized.
            if (窗口状态 == true)
            {
                窗口状态 = false;
                this.Show();
                this.WindowState = FormWindowState.Maximized;

            }
            else
            {
                窗口状态 = true;
                this.WindowState = FormWindowState.Minimized;
            
            }
        }

        /// <summary>
        /// Closing the form raises FormClosed, which saves the settings.
        /// </summary>
        private void 退出退出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only acts when 收 is enabled, which happens after a successful login. Before that, the
        /// tray item does nothing.
        /// </summary>
        private void 收取邮件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.收.Enabled)
            {
                this.收_Click(sender, e);
            }
        }

        /// <summary>
        /// Checking 开启自动任务 first makes 收_Click take the confirmation and auto-run path, provided 收
        /// is enabled.
        /// </summary>
        private void 自动运行任务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.开启自动任务.Checked = true;
            this.收取邮件ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Opens a non-modal viewer for the first selected row and saves the settings just before
        /// showing it.
        /// </summary>
        private void 查看ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.listMessages.SelectedItems.Count >= 1)
            {
                try
                {
                    收取查看 h = new 收取查看();
                    h.Owner = this;
                    h.Tag = this;
                    h.Text = " " + Extension.GetRegexFileName(this.listMessages.SelectedItems[0].SubItems[0].Text);
                    // The viewer receives the message number through Name and this form through
                    // Tag.
                    h.Name = this.listMessages.SelectedItems[0].SubItems[3].Text;
                    
                    待下载的邮件.Clear();
                    待下载的邮件.Add(this.listMessages.SelectedItems[0].SubItems[3].Text);
                    待下载的邮件.Clear();
                    保存当前设置();
                    // Show doesn't block, so the main form stays usable while the viewer is open.
                    h.Show();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            }

        }

        private void listMessages_DoubleClick(object sender, EventArgs e)
        {
            this.查看ToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Selecting each item raises SelectedIndexChanged, which rebuilds 选定的邮件 every time.
        /// </summary>
        private void 全选全选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int p = listMessages.Items.Count;
            if(listMessages.Items.Count >= 1)
            {
                for (int i = 0; i < p; i++ )
                {
                    listMessages.Items[i].Selected = true;

                }

            }
        }

        /// <summary>
        /// Flips the selection state of every row. Each flip raises SelectedIndexChanged, which
        /// rebuilds 选定的邮件.
        /// </summary>
        private void 反选ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int p = listMessages.Items.Count;
            if (listMessages.Items.Count >= 1)
            {
                for (int i = 0; i < p; i++)
                {
                    if (listMessages.Items[i].Selected)
                    {
                        listMessages.Items[i].Selected = false;
                    }
                    else
                    {
                        listMessages.Items[i].Selected = true;
                    
                    }
                

                }

            }
        }

        private void 下载选中项ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int p = this.listMessages.SelectedItems.Count;
            if (!(p < 1))
            {
            }
        }

        private void listMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.选定的邮件 != null)
            {
                this.选定的邮件.Clear();
            }
            // 选定的邮件 is a copy of the selection, refreshed on every change. The delete worker is
            // handed a copy of it instead of listMessages.SelectedItems.
            this.选定的邮件.AddRange(this.listMessages.SelectedItems);
        }

        /// <summary>
        /// Asks for confirmation with the count from 选定的邮件, then starts the delete worker. The
        /// progress bar becomes visible only after Yes.
        /// </summary>
        private void 删除邮箱当前邮件ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The count is fixed when the user confirms. It is the progress divisor and the number
            // of rows removed afterwards.
            this.待处理邮件总数 = this.选定的邮件.Count;
            this.邮件处理进度.Value = 0;
            System.Windows.Forms.DialogResult d = System.Windows.Forms.MessageBox.Show(this, "\n确定要删除选定的 " + 待处理邮件总数 + " 封邮件吗?\n", " 删除邮件确认", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (d == System.Windows.Forms.DialogResult.Yes)
            {

                this.邮件处理进度.Visible = true;
                this.BegTime = System.DateTime.Now;
                // The worker gets its own copy: a change of selection refreshes 选定的邮件.
                this.异步邮件删除.RunWorkerAsync(new ArrayList(this.选定的邮件));
            }
        }

        /// <summary>
        /// Enables the selection-dependent menu items when at least one row is selected, and the
        /// select-all and receive-all items when the list has rows.
        /// </summary>
        private void listMessages_MouseUp(object sender, MouseEventArgs e)
        {
            int p = listMessages.SelectedItems.Count;
            if (!(p < 1))
            {
                this.删除邮箱当前邮件ToolStripMenuItem.Enabled = true;
                this.查看ToolStripMenuItem.Enabled = true;
                this.收取当前选中邮件_toolStripMenuItem4.Enabled = true;
                this.反选ToolStripMenuItem.Enabled = true;

                this.给选中邮件快速回复ToolStripMenuItem.Enabled = true;
                this.拒收选中稿件作者ToolStripMenuItem.Enabled = true;
            }
            else
            {
                this.删除邮箱当前邮件ToolStripMenuItem.Enabled = false;
                this.查看ToolStripMenuItem.Enabled = false;
                this.收取当前选中邮件_toolStripMenuItem4.Enabled = false;
                this.反选ToolStripMenuItem.Enabled = false;
                this.给选中邮件快速回复ToolStripMenuItem.Enabled = false;
                this.拒收选中稿件作者ToolStripMenuItem.Enabled = false;
            }
            if (this.listMessages.Items.Count >= 1)
            {
                this.全选全选ToolStripMenuItem.Enabled = true;
                this.收取当前所有邮件_toolStripMenuItem5.Enabled = true;
            }
            else
            {
                this.全选全选ToolStripMenuItem.Enabled = false;
                this.收取当前所有邮件_toolStripMenuItem5.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes each handed-over row's message by the number in its hidden column, reporting
        /// each success to the log. One cancellation check is made, before the loop starts.
        /// </summary>
        private void 异步邮件删除_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
           
            System.ComponentModel.BackgroundWorker h = (System.ComponentModel.BackgroundWorker)sender;
            ArrayList 删除的邮件 = e.Argument as ArrayList;
            // The same list is returned as the result, so the completion handler removes exactly
            // the rows that were processed.
            e.Result = 删除的邮件;
            if (!h.CancellationPending)
            {
                for (int i = 0; i < 删除的邮件.Count; i++)
                {
                    ListViewItem item = 删除的邮件[i] as ListViewItem;
                    // SubItems[3] is the zero-width 序号 column, which carries the POP3 message
                    // number for the row.
                    int index = Extension.ToInt(item.SubItems[3].Text);
                    try
                    {
                        if (this.邮件接收体.DeleteMessage(index))
                        {
                            string strResulte = item.SubItems[0].Text + "删除完毕！";
                            // Only successful deletions report progress. Example: with 3 messages
                            // the reports are 33, 66 and 100.
                            h.ReportProgress(100 * (i + 1) / 待处理邮件总数, strResulte);
                        }
                    }
                    catch
                    {
                        // A failed deletion reports 10 percent with an empty text line.
                        h.ReportProgress(10, "");
                    }
                }
            }
        }

        private void 异步邮件删除_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Progress values come from the worker: 100·(i+1)/待处理邮件总数 on success, or 10 after an
            // exception.
            this.邮件处理进度.Value = e.ProgressPercentage;
            this.显示通讯消息(e.UserState.ToString());
        }

        private void 异步邮件删除_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // The rows removed are the ones the worker was given, whatever is selected now.
            for (int i = this.待处理邮件总数 - 1; i >= 0; i--)
            {
                ((e.Result as ArrayList)[i] as ListViewItem).Remove();
            }
            // 收 stays disabled until the next successful login.
            this.收.Enabled = false;
            this.邮件处理进度.Value = 0;
            this.EndTime = System.DateTime.Now;
            string text = "当前选中的 " + this.待处理邮件总数 + " 封邮件已删除完毕！ +" + (this.EndTime - this.BegTime).TotalMilliseconds;
            this.显示通讯消息(text);
            // Yes disconnects, sets 完成登录后收取 and logs in again, so the list is rebuilt. No leaves
            // the list as it is with 收 disabled.
            System.Windows.Forms.DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(this, "\n" + text + "\n是否继续加载当前邮件列表", " 删除成功对话                                   ", System.Windows.Forms.MessageBoxButtons.YesNo);
            if (dialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                this.邮件接收体.Disconnect();
                // After login succeeds, 邮件登录_RunWorkerCompleted sees this flag and calls 收_Click,
                // so the list reloads without another click.
                this.完成登录后收取 = true;
                this.Login();
            }
        }

        private void 异步邮件下载_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker h = (System.ComponentModel.BackgroundWorker)sender;
            if (!h.CancellationPending)
            {
                int p = 0;
                while (p < 选定的邮件.Count)
                {

                    p++;
                }
            }
        }

        private void 异步邮件下载_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

        }

        private void 异步邮件下载_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
        }

        /// <summary>
        /// Queues the message numbers of the selected rows, saves them into the settings file, then
        /// opens 自动收发 modally.
        /// </summary>
        private void 收取当前选中邮件_toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            this.待下载的邮件.Clear();
             if (this.listMessages.SelectedItems.Count >= 1)
                {

                    for (int i = 0; i < this.listMessages.SelectedItems.Count; i++)
                    {
                        string str = this.listMessages.SelectedItems[i].SubItems[3].Text;
                        // Duplicate message numbers are skipped, so each message is queued once.
                        if (!this.待下载的邮件.Contains(str))
                        {
                            this.待下载的邮件.Add(str);
                        }
                    }

                    
                        // Saving first puts the queued numbers into the settings file before 自动收发
                        // opens.
                        this.保存当前设置();
                        自动收发 h = new 自动收发();
                        h.ShowDialog();
                    

            }

        }

        /// <summary>
        /// Queues every row's message number, not just the selected ones. Any exception while
        /// queuing, saving or showing the dialog is silently swallowed.
        /// </summary>
        private void 收取当前所有邮件_toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            this.待下载的邮件.Clear();
			try
			{
                    for (int i = 0; i < this.listMessages.Items.Count; i++)
                    {
                        string str = this.listMessages.Items[i].SubItems[3].Text;
                        if (!this.待下载的邮件.Contains(str))
                        {
                            this.待下载的邮件.Add(str);
                        }
                    }

                    
                        this.保存当前设置();
                        自动收发 h = new 自动收发();
                        h.ShowDialog();
                    

            }
			catch
			{
			}
        }

        /// <summary>
        /// 保存位置 is read-only, so clicking it opens the folder picker instead.
        /// </summary>
        private void 保存位置_MouseUp(object sender, MouseEventArgs e)
        {
            this.选择附件_Click(null, null);
        }

        /// <summary>
        /// Starts the folder dialog at the current path, or at the Desktop when the path is empty.
        /// The Desktop path is written to the box even before the dialog opens.
        /// </summary>
        private void 选择附件_Click(object sender, EventArgs e)
        {


            if (this.保存位置.Text == "")
            {
                保存位置.Text =
                  Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                打开文件.SelectedPath = this.保存位置.Text;
            }
            else
            {
                打开文件.SelectedPath = this.保存位置.Text;
            }
            打开文件.ShowDialog();
           
            // The text box takes SelectedPath whatever the dialog result; a cancel leaves the path
            // the dialog was opened with.
            this.保存位置.Text = 打开文件.SelectedPath;
        }

        /// <summary>
        /// Opens the 回复 dialog modally.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            回复 f = new 回复();
           
            f.ShowDialog();
        }

        /// <summary>
        /// Saves the settings as the form closes, so changes made since the last save are kept.
        /// </summary>
        private void 收邮件_FormClosed(object sender, FormClosedEventArgs e)
        {
            保存当前设置();
            Me.SYS.Pro.Kill("winword");

            GC.Collect();

        }

        /// <summary>
        /// Keeps the interval controls in panel2 enabled only while 开启自动任务 is checked.
        /// </summary>
        private void 开启自动任务_CheckedChanged(object sender, EventArgs e)
        {
            if (this.开启自动任务.Checked)
            {
                this.panel2.Enabled = true;
            }
            else
            {
                this.panel2.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the filter configuration window non-modally.
        /// </summary>
        private void 过滤配置_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            收取过滤配置 f = new 收取过滤配置();
            f.Show();
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {


            MessageBox.Show("\r\n程序开发：示例报社\r\n\r\n开发日期：2011.02 - 2011.03\r\n\r\n您若有更好的意见或建议，欢迎加QQ：12345678 与作者联系\r\n\r\n","关于                                  ");
        
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            浏览网页 f = new 浏览网页();
            f.Show();

        }

        /// <summary>
        /// Collects the distinct senders of the selected rows, saves them with the settings, then
        /// opens 发邮件 modally.
        /// </summary>
        private void 给选中邮件快速回复ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.待回复的邮件.Clear();
            if (this.listMessages.SelectedItems.Count >= 1)
            {

                for (int i = 0; i < this.listMessages.SelectedItems.Count; i++)
                {
                    // The reply list holds the "name<address>" sender text, once per sender.
                    string str = this.listMessages.SelectedItems[i].SubItems[1].Text;
                    if (!this.待回复的邮件.Contains(str))
                    {
                        this.待回复的邮件.Add(str);
                    }
                }
                this.保存当前设置();
                发邮件 h = new 发邮件();
                h.ShowDialog();

            }
        }


        /// <summary>
        /// Opens the login dialog modally and passes this form in Tag, as 收邮件_Load does on first
        /// run.
        /// </summary>
        private void 用户信息_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            用户登录 loginForm = new 用户登录();
            loginForm.Tag = this;

            loginForm.ShowDialog();

 
        }

        /// <summary>
        /// The field is set from Checked, so a null-argument call, as in 收邮件_Load, resynchronises
        /// it.
        /// </summary>
        private void 删除拒收邮件_CheckedChanged(object sender, EventArgs e)
        {

            if (this.删除拒收邮件.Checked)
            {
                _拒收删除 = true;
            }
            else
            {
                _拒收删除 = false;
            }
        
        }

        private void 拒收选中稿件作者ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Nothing is added when the MailSelect file cannot be read. Otherwise all three lists
            // are written back, and dalmelia.拒收 is updated so the next retrieval filters at once.
            Hashtable d = Me.File.Serialize.FileDeSerialize(MailSelect) as Hashtable;
            if (d != null)
            {
                ArrayList nhan = d["不含"] as ArrayList;
                ArrayList bihan = d["必含"] as ArrayList;
                ArrayList jushou = d["拒收"] as ArrayList;
                    if (this.listMessages.SelectedItems.Count >= 1)
                {

                    for (int i = 0; i < this.listMessages.SelectedItems.Count; i++)
                    {
                        // SubItems[1] holds "name<address>", which the 拒收 comparison normalises
                        // before use.
                        string str = this.listMessages.SelectedItems[i].SubItems[1].Text;
                        if (!jushou.Contains(str))
                        {
                            jushou.Add(str);
                        }
                    }
                    // dalmelia.拒收 and the saved table now share the same list object.
                    dalmelia.拒收 = jushou;
                    Hashtable h = new Hashtable();
                    h.Add("不含", nhan);
                    h.Add("必含", bihan);
                    h.Add("拒收", jushou);
                    Me.File.Serialize.FileSerialize(MailSelect, h);
                 

                }

            }
            }

        /// <summary>
        /// Reports the fixed page address as the progress payload at 100. ProgressChanged then
        /// applies it to the WebBrowser on the UI thread.
        /// </summary>
        private void 异步打开网站_DoWork(object sender, DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker backgroundWorker = (System.ComponentModel.BackgroundWorker)sender;
            if (!backgroundWorker.CancellationPending)
            {
                backgroundWorker.ReportProgress(100, "http://www.news-portal.example");
            }
        }

        private void 异步打开网站_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressChanged runs on the UI thread, so the WebBrowser is set here rather than in
            // DoWork.
            Uri u = new Uri(Extension.ParseString(e.UserState));
			this.网站.Url = u;
        }

        private void 延时打开网站_Tick(object sender, EventArgs e)
        {
		
			// The timer ticks every 1000 ms and 延时 counts 0 to 20, so the page opens on about the
			// 21st second after load. 是否打开 keeps it to one load.
			if(延时>=20)
			{
			// The counter resets and the timer stops, so this branch runs only once per 加载设置 call.
			延时 = 0;
				this.延时打开网站.Stop();
				if(!是否打开)
				{
			
					this.异步打开网站.RunWorkerAsync();
			
				}
				
			}
			else
			{
				延时 ++;
			
			
			}
        }

        /// <summary>
        /// Runs after the worker finishes. Once set, later timer runs never start another page
        /// load.
        /// </summary>
        private void 异步打开网站_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            是否打开 = true;
        }

        /// <summary>
        /// Disposes the designer container, which holds the timers, context menus and tray icon,
        /// before the base form disposes.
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
        /// Builds and wires every control. It sets defaults the rest of the code relies on: port
        /// 110 (1–100000), 尝试次数 5 (1–20), 收取邮件数 500 (0–10000), 重读间隔 200 and 执行间隔值 3600. 收取过滤,
        /// 删除拒收邮件, 转换文本 and 导出图片 start checked, 收 and 取消 start disabled, the 序号 column has width 0,
        /// and the website timer interval is 1000 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(信天邮主程序));
            this.login_UI = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.通讯端口 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.邮件服务 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.邮件密码 = new System.Windows.Forms.TextBox();
            this.电子邮件 = new System.Windows.Forms.TextBox();
            this.txtTotalMessages = new System.Windows.Forms.Label();
            this.login = new System.Windows.Forms.Button();
            this.事件列表 = new System.Windows.Forms.ListBox();
            this.信息操作 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.将选定结果中的QQ号导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将选定结果中的Email号导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将选定结果中的IP导出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出所有到单一文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.取消 = new System.Windows.Forms.Button();
            this.收取 = new System.Windows.Forms.TabControl();
            this.登录服务器 = new System.Windows.Forms.TabPage();
            this.尝试次数 = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.取消验证 = new System.Windows.Forms.Button();
            this.收取保存配置 = new System.Windows.Forms.TabPage();
            this.导出图片 = new System.Windows.Forms.CheckBox();
            this.执行后删除邮件 = new System.Windows.Forms.CheckBox();
            this.转换文本 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.选择附件 = new System.Windows.Forms.Button();
            this.保存位置 = new System.Windows.Forms.TextBox();
            this.高级收取配置 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.删除拒收邮件 = new System.Windows.Forms.CheckBox();
            this.高级过滤配置 = new System.Windows.Forms.LinkLabel();
            this.收取过滤 = new System.Windows.Forms.CheckBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.方式2 = new System.Windows.Forms.RadioButton();
            this.方式1 = new System.Windows.Forms.RadioButton();
            this.方式3 = new System.Windows.Forms.RadioButton();
            this.收取后回执 = new System.Windows.Forms.CheckBox();
            this.收取邮件数 = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.自动运行配置 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.重读间隔 = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.执行间隔值 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.开启自动任务 = new System.Windows.Forms.CheckBox();
            this.收取结果 = new System.Windows.Forms.Label();
            this.进度 = new System.Windows.Forms.ProgressBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.收 = new System.Windows.Forms.Button();
            this.listMessages = new System.Windows.Forms.ListView();
            this.邮件名称 = new System.Windows.Forms.ColumnHeader();
            this.发件人 = new System.Windows.Forms.ColumnHeader();
            this.时间 = new System.Windows.Forms.ColumnHeader();
            this.序号 = new System.Windows.Forms.ColumnHeader();
            this.邮件管理菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.查看ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全选全选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.反选ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.收取当前选中邮件_toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.收取当前所有邮件_toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.删除邮箱当前邮件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.给选中邮件快速回复ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.拒收选中稿件作者ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开文件 = new System.Windows.Forms.FolderBrowserDialog();
            this.异步邮件收取 = new System.ComponentModel.BackgroundWorker();
            this.异步邮件登录 = new System.ComponentModel.BackgroundWorker();
            this.保存文件对话 = new System.Windows.Forms.SaveFileDialog();
            this.结果 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.邮件处理进度 = new System.Windows.Forms.ProgressBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.网站 = new System.Windows.Forms.WebBrowser();
            this.任务栏图标 = new System.Windows.Forms.NotifyIcon(this.components);
            this.任务栏菜单 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.自动运行任务ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收取邮件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.退出退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.异步邮件删除 = new System.ComponentModel.BackgroundWorker();
            this.异步邮件下载 = new System.ComponentModel.BackgroundWorker();
            this.计时器 = new System.Windows.Forms.Timer(this.components);
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.用户信息 = new System.Windows.Forms.LinkLabel();
            this.异步拒收删除 = new System.ComponentModel.BackgroundWorker();
            this.异步打开网站 = new System.ComponentModel.BackgroundWorker();
            this.延时打开网站 = new System.Windows.Forms.Timer(this.components);
            this.login_UI.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.通讯端口)).BeginInit();
            this.信息操作.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.收取.SuspendLayout();
            this.登录服务器.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.尝试次数)).BeginInit();
            this.收取保存配置.SuspendLayout();
            this.高级收取配置.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.收取邮件数)).BeginInit();
            this.自动运行配置.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.重读间隔)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.执行间隔值)).BeginInit();
            this.邮件管理菜单.SuspendLayout();
            this.结果.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.任务栏菜单.SuspendLayout();
            this.SuspendLayout();
            // 
            // login_UI
            // 
            this.login_UI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.login_UI.Controls.Add(this.groupBox1);
            this.login_UI.Controls.Add(this.label9);
            this.login_UI.Controls.Add(this.label3);
            this.login_UI.Controls.Add(this.邮件密码);
            this.login_UI.Controls.Add(this.电子邮件);
            this.login_UI.Location = new System.Drawing.Point(3, 3);
            this.login_UI.Name = "login_UI";
            this.login_UI.Size = new System.Drawing.Size(803, 91);
            this.login_UI.TabIndex = 20;
            this.login_UI.TabStop = false;
            this.login_UI.Text = " 登录 ";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.通讯端口);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.邮件服务);
            this.groupBox1.Location = new System.Drawing.Point(292, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(505, 63);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " 高级设置 (一般使用默认即可) ";
            // 
            // 通讯端口
            // 
            this.通讯端口.Location = new System.Drawing.Point(86, 23);
            this.通讯端口.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.通讯端口.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.通讯端口.Name = "通讯端口";
            this.通讯端口.Size = new System.Drawing.Size(64, 21);
            this.通讯端口.TabIndex = 21;
            this.通讯端口.Value = new decimal(new int[] {
            110,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 20;
            this.label2.Text = "通讯端口号";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(227, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 18);
            this.label1.TabIndex = 18;
            this.label1.Text = "邮件服务器地址";
            // 
            // 邮件服务
            // 
            this.邮件服务.Location = new System.Drawing.Point(325, 24);
            this.邮件服务.Name = "邮件服务";
            this.邮件服务.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.邮件服务.Size = new System.Drawing.Size(115, 21);
            this.邮件服务.TabIndex = 17;
            this.邮件服务.Text = "pop.163.com";
            this.邮件服务.TextChanged += new System.EventHandler(this.txtPOPServer_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(29, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(66, 18);
            this.label9.TabIndex = 27;
            this.label9.Text = "电子邮件";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(29, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 18);
            this.label3.TabIndex = 25;
            this.label3.Text = "密码";
            // 
            // 邮件密码
            // 
            this.邮件密码.Location = new System.Drawing.Point(101, 62);
            this.邮件密码.Name = "邮件密码";
            this.邮件密码.PasswordChar = '*';
            this.邮件密码.Size = new System.Drawing.Size(159, 21);
            this.邮件密码.TabIndex = 24;
            this.邮件密码.TextChanged += new System.EventHandler(this.邮件密码_TextChanged);
            // 
            // 电子邮件
            // 
            this.电子邮件.Location = new System.Drawing.Point(101, 20);
            this.电子邮件.Name = "电子邮件";
            this.电子邮件.Size = new System.Drawing.Size(159, 21);
            this.电子邮件.TabIndex = 22;
            this.电子邮件.TextChanged += new System.EventHandler(this.电子邮件_TextChanged);
            // 
            // txtTotalMessages
            // 
            this.txtTotalMessages.AutoSize = true;
            this.txtTotalMessages.ForeColor = System.Drawing.SystemColors.Desktop;
            this.txtTotalMessages.Location = new System.Drawing.Point(3, 107);
            this.txtTotalMessages.Name = "txtTotalMessages";
            this.txtTotalMessages.Size = new System.Drawing.Size(95, 12);
            this.txtTotalMessages.TabIndex = 26;
            this.txtTotalMessages.Text = "等待读取邮件...";
            // 
            // login
            // 
            this.login.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.login.Location = new System.Drawing.Point(634, 103);
            this.login.Name = "login";
            this.login.Size = new System.Drawing.Size(79, 21);
            this.login.TabIndex = 21;
            this.login.Text = "登陆";
            this.login.Click += new System.EventHandler(this.login_Click);
            // 
            // 事件列表
            // 
            this.事件列表.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.事件列表.ContextMenuStrip = this.信息操作;
            this.事件列表.ItemHeight = 12;
            this.事件列表.Location = new System.Drawing.Point(3, 15);
            this.事件列表.Name = "事件列表";
            this.事件列表.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.事件列表.Size = new System.Drawing.Size(832, 184);
            this.事件列表.TabIndex = 26;
            this.事件列表.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstEvents_MouseUp);
            this.事件列表.SelectedIndexChanged += new System.EventHandler(this.lstEvents_SelectedIndexChanged);
            this.事件列表.DoubleClick += new System.EventHandler(this.lstEvents_DoubleClick);
            // 
            // 信息操作
            // 
            this.信息操作.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripSeparator4,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.导出所有到单一文件ToolStripMenuItem});
            this.信息操作.Name = "邮件管理菜单";
            this.信息操作.Size = new System.Drawing.Size(191, 98);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem1.Text = "消息查看";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(187, 6);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.将选定结果中的QQ号导出ToolStripMenuItem,
            this.将选定结果中的Email号导出ToolStripMenuItem,
            this.将选定结果中的IP导出ToolStripMenuItem});
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem2.Text = "导出当前选中项到文件";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // 将选定结果中的QQ号导出ToolStripMenuItem
            // 
            this.将选定结果中的QQ号导出ToolStripMenuItem.Name = "将选定结果中的QQ号导出ToolStripMenuItem";
            this.将选定结果中的QQ号导出ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.将选定结果中的QQ号导出ToolStripMenuItem.Text = "将选定结果中的QQ号导出";
            this.将选定结果中的QQ号导出ToolStripMenuItem.Click += new System.EventHandler(this.将选定结果中的QQ号导出ToolStripMenuItem_Click);
            // 
            // 将选定结果中的Email号导出ToolStripMenuItem
            // 
            this.将选定结果中的Email号导出ToolStripMenuItem.Name = "将选定结果中的Email号导出ToolStripMenuItem";
            this.将选定结果中的Email号导出ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.将选定结果中的Email号导出ToolStripMenuItem.Text = "将选定结果中的Email导出";
            this.将选定结果中的Email号导出ToolStripMenuItem.Click += new System.EventHandler(this.将选定结果中的Email号导出ToolStripMenuItem_Click);
            // 
            // 将选定结果中的IP导出ToolStripMenuItem
            // 
            this.将选定结果中的IP导出ToolStripMenuItem.Name = "将选定结果中的IP导出ToolStripMenuItem";
            this.将选定结果中的IP导出ToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
            this.将选定结果中的IP导出ToolStripMenuItem.Text = "将选定结果中的IP导出";
            this.将选定结果中的IP导出ToolStripMenuItem.Click += new System.EventHandler(this.将选定结果中的IP导出ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(190, 22);
            this.toolStripMenuItem3.Text = "导出所有";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // 导出所有到单一文件ToolStripMenuItem
            // 
            this.导出所有到单一文件ToolStripMenuItem.Name = "导出所有到单一文件ToolStripMenuItem";
            this.导出所有到单一文件ToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.导出所有到单一文件ToolStripMenuItem.Text = "导出所有到单一文件";
            this.导出所有到单一文件ToolStripMenuItem.Click += new System.EventHandler(this.导出所有到单一文件ToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.取消);
            this.groupBox2.Controls.Add(this.收取);
            this.groupBox2.Controls.Add(this.收取结果);
            this.groupBox2.Controls.Add(this.进度);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.收);
            this.groupBox2.Location = new System.Drawing.Point(12, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(843, 251);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = " 邮件数据 ";
            // 
            // 取消
            // 
            this.取消.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.取消.Enabled = false;
            this.取消.Location = new System.Drawing.Point(743, 209);
            this.取消.Name = "取消";
            this.取消.Size = new System.Drawing.Size(75, 23);
            this.取消.TabIndex = 23;
            this.取消.Text = "取消";
            this.取消.UseVisualStyleBackColor = true;
            this.取消.Click += new System.EventHandler(this.取消_Click);
            // 
            // 收取
            // 
            this.收取.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.收取.Controls.Add(this.登录服务器);
            this.收取.Controls.Add(this.收取保存配置);
            this.收取.Controls.Add(this.高级收取配置);
            this.收取.Controls.Add(this.自动运行配置);
            this.收取.Location = new System.Drawing.Point(14, 21);
            this.收取.Name = "收取";
            this.收取.SelectedIndex = 0;
            this.收取.Size = new System.Drawing.Size(817, 163);
            this.收取.TabIndex = 22;
            // 
            // 登录服务器
            // 
            this.登录服务器.Controls.Add(this.尝试次数);
            this.登录服务器.Controls.Add(this.label11);
            this.登录服务器.Controls.Add(this.取消验证);
            this.登录服务器.Controls.Add(this.txtTotalMessages);
            this.登录服务器.Controls.Add(this.login_UI);
            this.登录服务器.Controls.Add(this.login);
            this.登录服务器.Location = new System.Drawing.Point(4, 21);
            this.登录服务器.Name = "登录服务器";
            this.登录服务器.Size = new System.Drawing.Size(809, 138);
            this.登录服务器.TabIndex = 4;
            this.登录服务器.Text = " 登录服务器 ";
            this.登录服务器.UseVisualStyleBackColor = true;
            // 
            // 尝试次数
            // 
            this.尝试次数.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.尝试次数.Location = new System.Drawing.Point(540, 103);
            this.尝试次数.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.尝试次数.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.尝试次数.Name = "尝试次数";
            this.尝试次数.Size = new System.Drawing.Size(49, 21);
            this.尝试次数.TabIndex = 36;
            this.尝试次数.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(389, 109);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(227, 12);
            this.label11.TabIndex = 35;
            this.label11.Text = "登录失败后尝试再次登录             次";
            // 
            // 取消验证
            // 
            this.取消验证.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.取消验证.Enabled = false;
            this.取消验证.Location = new System.Drawing.Point(725, 103);
            this.取消验证.Name = "取消验证";
            this.取消验证.Size = new System.Drawing.Size(75, 23);
            this.取消验证.TabIndex = 27;
            this.取消验证.Text = "取消";
            this.取消验证.UseVisualStyleBackColor = true;
            this.取消验证.Click += new System.EventHandler(this.取消验证_Click);
            // 
            // 收取保存配置
            // 
            this.收取保存配置.Controls.Add(this.导出图片);
            this.收取保存配置.Controls.Add(this.执行后删除邮件);
            this.收取保存配置.Controls.Add(this.转换文本);
            this.收取保存配置.Controls.Add(this.label6);
            this.收取保存配置.Controls.Add(this.label5);
            this.收取保存配置.Controls.Add(this.选择附件);
            this.收取保存配置.Controls.Add(this.保存位置);
            this.收取保存配置.Location = new System.Drawing.Point(4, 21);
            this.收取保存配置.Name = "收取保存配置";
            this.收取保存配置.Padding = new System.Windows.Forms.Padding(3);
            this.收取保存配置.Size = new System.Drawing.Size(809, 138);
            this.收取保存配置.TabIndex = 1;
            this.收取保存配置.Text = " 收取保存配置 ";
            this.收取保存配置.UseVisualStyleBackColor = true;
            // 
            // 导出图片
            // 
            this.导出图片.AutoSize = true;
            this.导出图片.Checked = true;
            this.导出图片.CheckState = System.Windows.Forms.CheckState.Checked;
            this.导出图片.Location = new System.Drawing.Point(75, 61);
            this.导出图片.Name = "导出图片";
            this.导出图片.Size = new System.Drawing.Size(372, 16);
            this.导出图片.TabIndex = 37;
            this.导出图片.Text = "收取过程中自动将附件中的文档(Word)内的图片导出到html文件夹";
            this.导出图片.UseVisualStyleBackColor = true;
            // 
            // 执行后删除邮件
            // 
            this.执行后删除邮件.AutoSize = true;
            this.执行后删除邮件.Location = new System.Drawing.Point(75, 83);
            this.执行后删除邮件.Name = "执行后删除邮件";
            this.执行后删除邮件.Size = new System.Drawing.Size(264, 16);
            this.执行后删除邮件.TabIndex = 36;
            this.执行后删除邮件.Text = "执行多个下载后即删除该邮件以避免重复收取";
            this.执行后删除邮件.UseVisualStyleBackColor = true;
            // 
            // 转换文本
            // 
            this.转换文本.AutoSize = true;
            this.转换文本.Checked = true;
            this.转换文本.CheckState = System.Windows.Forms.CheckState.Checked;
            this.转换文本.Location = new System.Drawing.Point(75, 39);
            this.转换文本.Name = "转换文本";
            this.转换文本.Size = new System.Drawing.Size(312, 16);
            this.转换文本.TabIndex = 35;
            this.转换文本.Text = "收取过程中自动将附件中的文档(Word)转为纯文本文件";
            this.转换文本.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 76);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(0, 12);
            this.label6.TabIndex = 23;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 21;
            this.label5.Text = "附件位置";
            // 
            // 选择附件
            // 
            this.选择附件.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.选择附件.Location = new System.Drawing.Point(725, 11);
            this.选择附件.Name = "选择附件";
            this.选择附件.Size = new System.Drawing.Size(75, 23);
            this.选择附件.TabIndex = 20;
            this.选择附件.Text = "选择...";
            this.选择附件.UseVisualStyleBackColor = true;
            this.选择附件.Click += new System.EventHandler(this.选择附件_Click);
            // 
            // 保存位置
            // 
            this.保存位置.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.保存位置.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.保存位置.Location = new System.Drawing.Point(75, 12);
            this.保存位置.Name = "保存位置";
            this.保存位置.ReadOnly = true;
            this.保存位置.Size = new System.Drawing.Size(644, 21);
            this.保存位置.TabIndex = 19;
            this.保存位置.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.保存位置.MouseUp += new System.Windows.Forms.MouseEventHandler(this.保存位置_MouseUp);
            // 
            // 高级收取配置
            // 
            this.高级收取配置.Controls.Add(this.panel1);
            this.高级收取配置.Location = new System.Drawing.Point(4, 21);
            this.高级收取配置.Name = "高级收取配置";
            this.高级收取配置.Size = new System.Drawing.Size(809, 138);
            this.高级收取配置.TabIndex = 2;
            this.高级收取配置.Text = " 邮件收取计划 ";
            this.高级收取配置.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.删除拒收邮件);
            this.panel1.Controls.Add(this.高级过滤配置);
            this.panel1.Controls.Add(this.收取过滤);
            this.panel1.Controls.Add(this.linkLabel1);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.收取后回执);
            this.panel1.Controls.Add(this.收取邮件数);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(809, 138);
            this.panel1.TabIndex = 0;
            // 
            // 删除拒收邮件
            // 
            this.删除拒收邮件.AutoSize = true;
            this.删除拒收邮件.Checked = true;
            this.删除拒收邮件.CheckState = System.Windows.Forms.CheckState.Checked;
            this.删除拒收邮件.Location = new System.Drawing.Point(72, 65);
            this.删除拒收邮件.Name = "删除拒收邮件";
            this.删除拒收邮件.Size = new System.Drawing.Size(216, 16);
            this.删除拒收邮件.TabIndex = 37;
            this.删除拒收邮件.Text = "直接删除邮箱拒收邮件（配置同上）";
            this.删除拒收邮件.UseVisualStyleBackColor = true;
            this.删除拒收邮件.CheckedChanged += new System.EventHandler(this.删除拒收邮件_CheckedChanged);
            // 
            // 高级过滤配置
            // 
            this.高级过滤配置.AutoSize = true;
            this.高级过滤配置.Location = new System.Drawing.Point(186, 40);
            this.高级过滤配置.Name = "高级过滤配置";
            this.高级过滤配置.Size = new System.Drawing.Size(89, 12);
            this.高级过滤配置.TabIndex = 36;
            this.高级过滤配置.TabStop = true;
            this.高级过滤配置.Text = "过滤及拒收配置";
            this.高级过滤配置.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.过滤配置_LinkClicked);
            // 
            // 收取过滤
            // 
            this.收取过滤.AutoSize = true;
            this.收取过滤.Checked = true;
            this.收取过滤.CheckState = System.Windows.Forms.CheckState.Checked;
            this.收取过滤.Location = new System.Drawing.Point(73, 40);
            this.收取过滤.Name = "收取过滤";
            this.收取过滤.Size = new System.Drawing.Size(84, 16);
            this.收取过滤.TabIndex = 35;
            this.收取过滤.Text = "收取时过滤";
            this.收取过滤.UseVisualStyleBackColor = true;
            this.收取过滤.CheckedChanged += new System.EventHandler(this.收取过滤_CheckedChanged);
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(258, 94);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(53, 12);
            this.linkLabel1.TabIndex = 31;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "回复内容";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.方式2);
            this.groupBox5.Controls.Add(this.方式1);
            this.groupBox5.Controls.Add(this.方式3);
            this.groupBox5.Location = new System.Drawing.Point(538, 13);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(262, 109);
            this.groupBox5.TabIndex = 30;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = " 重名邮件处理 ";
            // 
            // 方式2
            // 
            this.方式2.AutoSize = true;
            this.方式2.Location = new System.Drawing.Point(21, 42);
            this.方式2.Name = "方式2";
            this.方式2.Size = new System.Drawing.Size(197, 16);
            this.方式2.TabIndex = 29;
            this.方式2.Text = "重名邮件（标题+作者）自动命名";
            this.方式2.UseVisualStyleBackColor = true;
            // 
            // 方式1
            // 
            this.方式1.AutoSize = true;
            this.方式1.Checked = true;
            this.方式1.Location = new System.Drawing.Point(21, 20);
            this.方式1.Name = "方式1";
            this.方式1.Size = new System.Drawing.Size(173, 16);
            this.方式1.TabIndex = 26;
            this.方式1.TabStop = true;
            this.方式1.Text = "重名邮件（标题+作者）跳过";
            this.方式1.UseVisualStyleBackColor = true;
            // 
            // 方式3
            // 
            this.方式3.AutoSize = true;
            this.方式3.Location = new System.Drawing.Point(21, 64);
            this.方式3.Name = "方式3";
            this.方式3.Size = new System.Drawing.Size(197, 16);
            this.方式3.TabIndex = 27;
            this.方式3.Text = "重名邮件（标题+作者）重新下载";
            this.方式3.UseVisualStyleBackColor = true;
            // 
            // 收取后回执
            // 
            this.收取后回执.AutoSize = true;
            this.收取后回执.Location = new System.Drawing.Point(72, 90);
            this.收取后回执.Name = "收取后回执";
            this.收取后回执.Size = new System.Drawing.Size(180, 16);
            this.收取后回执.TabIndex = 28;
            this.收取后回执.Text = "成功收取后发一封回执给作者";
            this.收取后回执.UseVisualStyleBackColor = true;
            // 
            // 收取邮件数
            // 
            this.收取邮件数.Location = new System.Drawing.Point(73, 13);
            this.收取邮件数.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.收取邮件数.Name = "收取邮件数";
            this.收取邮件数.Size = new System.Drawing.Size(83, 21);
            this.收取邮件数.TabIndex = 23;
            this.收取邮件数.Value = new decimal(new int[] {
            500,
            0,
            0,
            0});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(14, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(346, 18);
            this.label4.TabIndex = 24;
            this.label4.Text = "收取最新                 封邮件.(0为读取所有)";
            // 
            // 自动运行配置
            // 
            this.自动运行配置.Controls.Add(this.groupBox4);
            this.自动运行配置.Location = new System.Drawing.Point(4, 21);
            this.自动运行配置.Name = "自动运行配置";
            this.自动运行配置.Size = new System.Drawing.Size(809, 138);
            this.自动运行配置.TabIndex = 3;
            this.自动运行配置.Text = " 自动运行配置 ";
            this.自动运行配置.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.panel2);
            this.groupBox4.Controls.Add(this.开启自动任务);
            this.groupBox4.Location = new System.Drawing.Point(3, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(797, 123);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.重读间隔);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.执行间隔值);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(791, 103);
            this.panel2.TabIndex = 1;
            // 
            // 重读间隔
            // 
            this.重读间隔.Location = new System.Drawing.Point(42, 46);
            this.重读间隔.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.重读间隔.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.重读间隔.Name = "重读间隔";
            this.重读间隔.Size = new System.Drawing.Size(80, 21);
            this.重读间隔.TabIndex = 32;
            this.重读间隔.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 49);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(725, 12);
            this.label10.TabIndex = 31;
            this.label10.Text = "每收               封就重新读取一次（有助于读取到最新发送的邮件,越小读取越频繁，越大则读取过程因网络不稳定出现连接中断）";
            // 
            // 执行间隔值
            // 
            this.执行间隔值.Location = new System.Drawing.Point(42, 15);
            this.执行间隔值.Maximum = new decimal(new int[] {
            10000000,
            0,
            0,
            0});
            this.执行间隔值.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.执行间隔值.Name = "执行间隔值";
            this.执行间隔值.Size = new System.Drawing.Size(80, 21);
            this.执行间隔值.TabIndex = 29;
            this.执行间隔值.Value = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 19);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(719, 12);
            this.label8.TabIndex = 28;
            this.label8.Text = "每隔               秒钟执行一次计划(若邮件在上一个间隔值内执行，则不执行当前间隔值，请务必给定合适的间隔值 建议值:3600)";
            // 
            // 开启自动任务
            // 
            this.开启自动任务.AutoSize = true;
            this.开启自动任务.Location = new System.Drawing.Point(12, 1);
            this.开启自动任务.Name = "开启自动任务";
            this.开启自动任务.Size = new System.Drawing.Size(96, 16);
            this.开启自动任务.TabIndex = 0;
            this.开启自动任务.Text = "开启自动任务";
            this.开启自动任务.UseVisualStyleBackColor = true;
            this.开启自动任务.CheckedChanged += new System.EventHandler(this.开启自动任务_CheckedChanged);
            // 
            // 收取结果
            // 
            this.收取结果.AutoSize = true;
            this.收取结果.ForeColor = System.Drawing.Color.Crimson;
            this.收取结果.Location = new System.Drawing.Point(16, 214);
            this.收取结果.Name = "收取结果";
            this.收取结果.Size = new System.Drawing.Size(17, 12);
            this.收取结果.TabIndex = 21;
            this.收取结果.Text = "  ";
            // 
            // 进度
            // 
            this.进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.进度.Location = new System.Drawing.Point(308, 209);
            this.进度.Name = "进度";
            this.进度.Size = new System.Drawing.Size(328, 23);
            this.进度.Step = 1;
            this.进度.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.进度.TabIndex = 20;
            this.进度.Visible = false;
            this.进度.Click += new System.EventHandler(this.进度_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Location = new System.Drawing.Point(12, 189);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(818, 3);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            // 
            // 收
            // 
            this.收.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.收.Enabled = false;
            this.收.Location = new System.Drawing.Point(652, 209);
            this.收.Name = "收";
            this.收.Size = new System.Drawing.Size(79, 23);
            this.收.TabIndex = 0;
            this.收.Text = "运行";
            this.收.UseVisualStyleBackColor = true;
            this.收.Click += new System.EventHandler(this.收_Click);
            // 
            // listMessages
            // 
            this.listMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.邮件名称,
            this.发件人,
            this.时间,
            this.序号});
            this.listMessages.ContextMenuStrip = this.邮件管理菜单;
            this.listMessages.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.listMessages.Location = new System.Drawing.Point(3, 3);
            this.listMessages.Name = "listMessages";
            this.listMessages.Size = new System.Drawing.Size(826, 179);
            this.listMessages.TabIndex = 19;
            this.listMessages.UseCompatibleStateImageBehavior = false;
            this.listMessages.View = System.Windows.Forms.View.Details;
            this.listMessages.SelectedIndexChanged += new System.EventHandler(this.listMessages_SelectedIndexChanged);
            this.listMessages.DoubleClick += new System.EventHandler(this.listMessages_DoubleClick);
            this.listMessages.MouseUp += new System.Windows.Forms.MouseEventHandler(this.listMessages_MouseUp);
            // 
            // 邮件名称
            // 
            this.邮件名称.Text = "邮件名称";
            this.邮件名称.Width = 300;
            // 
            // 发件人
            // 
            this.发件人.Text = "发件人";
            this.发件人.Width = 282;
            // 
            // 时间
            // 
            this.时间.Text = "时间";
            this.时间.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.时间.Width = 180;
            // 
            // 序号
            // 
            this.序号.Text = "序号";
            this.序号.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.序号.Width = 0;
            // 
            // 邮件管理菜单
            // 
            this.邮件管理菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查看ToolStripMenuItem,
            this.全选全选ToolStripMenuItem,
            this.反选ToolStripMenuItem,
            this.toolStripSeparator2,
            this.收取当前选中邮件_toolStripMenuItem4,
            this.收取当前所有邮件_toolStripMenuItem5,
            this.toolStripSeparator1,
            this.删除邮箱当前邮件ToolStripMenuItem,
            this.toolStripSeparator3,
            this.给选中邮件快速回复ToolStripMenuItem,
            this.toolStripSeparator6,
            this.拒收选中稿件作者ToolStripMenuItem});
            this.邮件管理菜单.Name = "邮件管理菜单";
            this.邮件管理菜单.Size = new System.Drawing.Size(244, 204);
            // 
            // 查看ToolStripMenuItem
            // 
            this.查看ToolStripMenuItem.Name = "查看ToolStripMenuItem";
            this.查看ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.查看ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.查看ToolStripMenuItem.Text = "查看";
            this.查看ToolStripMenuItem.Click += new System.EventHandler(this.查看ToolStripMenuItem_Click);
            // 
            // 全选全选ToolStripMenuItem
            // 
            this.全选全选ToolStripMenuItem.Name = "全选全选ToolStripMenuItem";
            this.全选全选ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
            this.全选全选ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.全选全选ToolStripMenuItem.Text = "全选";
            this.全选全选ToolStripMenuItem.Click += new System.EventHandler(this.全选全选ToolStripMenuItem_Click);
            // 
            // 反选ToolStripMenuItem
            // 
            this.反选ToolStripMenuItem.Name = "反选ToolStripMenuItem";
            this.反选ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.反选ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.反选ToolStripMenuItem.Text = "反选";
            this.反选ToolStripMenuItem.Click += new System.EventHandler(this.反选ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(240, 6);
            // 
            // 收取当前选中邮件_toolStripMenuItem4
            // 
            this.收取当前选中邮件_toolStripMenuItem4.Name = "收取当前选中邮件_toolStripMenuItem4";
            this.收取当前选中邮件_toolStripMenuItem4.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.收取当前选中邮件_toolStripMenuItem4.Size = new System.Drawing.Size(243, 22);
            this.收取当前选中邮件_toolStripMenuItem4.Text = "收取当前选中邮件";
            this.收取当前选中邮件_toolStripMenuItem4.Click += new System.EventHandler(this.收取当前选中邮件_toolStripMenuItem4_Click);
            // 
            // 收取当前所有邮件_toolStripMenuItem5
            // 
            this.收取当前所有邮件_toolStripMenuItem5.Name = "收取当前所有邮件_toolStripMenuItem5";
            this.收取当前所有邮件_toolStripMenuItem5.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.S)));
            this.收取当前所有邮件_toolStripMenuItem5.Size = new System.Drawing.Size(243, 22);
            this.收取当前所有邮件_toolStripMenuItem5.Text = "收取当前所有邮件";
            this.收取当前所有邮件_toolStripMenuItem5.Click += new System.EventHandler(this.收取当前所有邮件_toolStripMenuItem5_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(240, 6);
            // 
            // 删除邮箱当前邮件ToolStripMenuItem
            // 
            this.删除邮箱当前邮件ToolStripMenuItem.Name = "删除邮箱当前邮件ToolStripMenuItem";
            this.删除邮箱当前邮件ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.删除邮箱当前邮件ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.删除邮箱当前邮件ToolStripMenuItem.Text = "删除邮箱当前邮件";
            this.删除邮箱当前邮件ToolStripMenuItem.Click += new System.EventHandler(this.删除邮箱当前邮件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(240, 6);
            // 
            // 给选中邮件快速回复ToolStripMenuItem
            // 
            this.给选中邮件快速回复ToolStripMenuItem.Name = "给选中邮件快速回复ToolStripMenuItem";
            this.给选中邮件快速回复ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.给选中邮件快速回复ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.给选中邮件快速回复ToolStripMenuItem.Text = "给选中邮件快速回复";
            this.给选中邮件快速回复ToolStripMenuItem.Click += new System.EventHandler(this.给选中邮件快速回复ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(240, 6);
            // 
            // 拒收选中稿件作者ToolStripMenuItem
            // 
            this.拒收选中稿件作者ToolStripMenuItem.Name = "拒收选中稿件作者ToolStripMenuItem";
            this.拒收选中稿件作者ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.拒收选中稿件作者ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.拒收选中稿件作者ToolStripMenuItem.Text = "拒收选中稿件作者";
            this.拒收选中稿件作者ToolStripMenuItem.Click += new System.EventHandler(this.拒收选中稿件作者ToolStripMenuItem_Click);
            // 
            // 异步邮件收取
            // 
            this.异步邮件收取.WorkerReportsProgress = true;
            this.异步邮件收取.WorkerSupportsCancellation = true;
            this.异步邮件收取.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件收取_DoWork);
            this.异步邮件收取.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件收取_RunWorkerCompleted);
            this.异步邮件收取.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件收取_ProgressChanged);
            // 
            // 异步邮件登录
            // 
            this.异步邮件登录.WorkerReportsProgress = true;
            this.异步邮件登录.WorkerSupportsCancellation = true;
            this.异步邮件登录.DoWork += new System.ComponentModel.DoWorkEventHandler(this.邮件登录_DoWork);
            this.异步邮件登录.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.邮件登录_RunWorkerCompleted);
            this.异步邮件登录.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.邮件登录_ProgressChanged);
            // 
            // 保存文件对话
            // 
            this.保存文件对话.SupportMultiDottedExtensions = true;
            // 
            // 结果
            // 
            this.结果.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.结果.Controls.Add(this.tabPage1);
            this.结果.Controls.Add(this.tabPage2);
            this.结果.Location = new System.Drawing.Point(12, 272);
            this.结果.Name = "结果";
            this.结果.SelectedIndex = 0;
            this.结果.Size = new System.Drawing.Size(843, 230);
            this.结果.TabIndex = 28;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.邮件处理进度);
            this.tabPage1.Controls.Add(this.listMessages);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(835, 205);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = " 邮件列表 ";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // 邮件处理进度
            // 
            this.邮件处理进度.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.邮件处理进度.Location = new System.Drawing.Point(3, 188);
            this.邮件处理进度.Name = "邮件处理进度";
            this.邮件处理进度.Size = new System.Drawing.Size(826, 10);
            this.邮件处理进度.TabIndex = 20;
            this.邮件处理进度.Visible = false;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.事件列表);
            this.tabPage2.Controls.Add(this.网站);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(835, 205);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = " 收取信息 ";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // 网站
            // 
            this.网站.Location = new System.Drawing.Point(6, 24);
            this.网站.MinimumSize = new System.Drawing.Size(20, 20);
            this.网站.Name = "网站";
            this.网站.Size = new System.Drawing.Size(346, 136);
            this.网站.TabIndex = 28;
            // 
            // 任务栏图标
            // 
            this.任务栏图标.BalloonTipTitle = "邮件批量收发程序";
            this.任务栏图标.ContextMenuStrip = this.任务栏菜单;
            this.任务栏图标.Icon = ((System.Drawing.Icon)(resources.GetObject("任务栏图标.Icon")));
            this.任务栏图标.Text = "邮件批量收发程序";
            this.任务栏图标.Visible = true;
            this.任务栏图标.Click += new System.EventHandler(this.任务栏图标_Click);
            this.任务栏图标.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.任务栏图标_MouseDoubleClick);
            // 
            // 任务栏菜单
            // 
            this.任务栏菜单.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.自动运行任务ToolStripMenuItem,
            this.收取邮件ToolStripMenuItem,
            this.toolStripSeparator5,
            this.退出退出ToolStripMenuItem});
            this.任务栏菜单.Name = "任务栏菜单";
            this.任务栏菜单.Size = new System.Drawing.Size(143, 76);
            // 
            // 自动运行任务ToolStripMenuItem
            // 
            this.自动运行任务ToolStripMenuItem.Name = "自动运行任务ToolStripMenuItem";
            this.自动运行任务ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.自动运行任务ToolStripMenuItem.Text = "自动运行任务";
            this.自动运行任务ToolStripMenuItem.Click += new System.EventHandler(this.自动运行任务ToolStripMenuItem_Click);
            // 
            // 收取邮件ToolStripMenuItem
            // 
            this.收取邮件ToolStripMenuItem.Name = "收取邮件ToolStripMenuItem";
            this.收取邮件ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.收取邮件ToolStripMenuItem.Text = "收取邮件";
            this.收取邮件ToolStripMenuItem.Click += new System.EventHandler(this.收取邮件ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(139, 6);
            // 
            // 退出退出ToolStripMenuItem
            // 
            this.退出退出ToolStripMenuItem.Name = "退出退出ToolStripMenuItem";
            this.退出退出ToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.退出退出ToolStripMenuItem.Text = "退出";
            this.退出退出ToolStripMenuItem.Click += new System.EventHandler(this.退出退出ToolStripMenuItem_Click);
            // 
            // 异步邮件删除
            // 
            this.异步邮件删除.WorkerReportsProgress = true;
            this.异步邮件删除.WorkerSupportsCancellation = true;
            this.异步邮件删除.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件删除_DoWork);
            this.异步邮件删除.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件删除_RunWorkerCompleted);
            this.异步邮件删除.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件删除_ProgressChanged);
            // 
            // 异步邮件下载
            // 
            this.异步邮件下载.WorkerReportsProgress = true;
            this.异步邮件下载.WorkerSupportsCancellation = true;
            this.异步邮件下载.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步邮件下载_DoWork);
            this.异步邮件下载.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步邮件下载_RunWorkerCompleted);
            this.异步邮件下载.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步邮件下载_ProgressChanged);
            // 
            // 计时器
            // 
            this.计时器.Tick += new System.EventHandler(this.计时器_Tick);
            // 
            // linkLabel2
            // 
            this.linkLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.linkLabel2.Location = new System.Drawing.Point(694, 513);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(161, 12);
            this.linkLabel2.TabIndex = 29;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "示例报社开发  V1.00";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // linkLabel3
            // 
            this.linkLabel3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.LinkColor = System.Drawing.Color.Maroon;
            this.linkLabel3.Location = new System.Drawing.Point(600, 513);
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.Size = new System.Drawing.Size(77, 12);
            this.linkLabel3.TabIndex = 30;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = "获取最新版本";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // 用户信息
            // 
            this.用户信息.ActiveLinkColor = System.Drawing.Color.Black;
            this.用户信息.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.用户信息.AutoSize = true;
            this.用户信息.LinkColor = System.Drawing.SystemColors.ActiveCaption;
            this.用户信息.Location = new System.Drawing.Point(14, 513);
            this.用户信息.Name = "用户信息";
            this.用户信息.Size = new System.Drawing.Size(53, 12);
            this.用户信息.TabIndex = 31;
            this.用户信息.TabStop = true;
            this.用户信息.Text = "用户信息";
            this.用户信息.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.用户信息_LinkClicked);
            // 
            // 异步拒收删除
            // 
            this.异步拒收删除.WorkerReportsProgress = true;
            this.异步拒收删除.WorkerSupportsCancellation = true;
            this.异步拒收删除.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步拒收删除_DoWork);
            this.异步拒收删除.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步拒收删除_RunWorkerCompleted);
            this.异步拒收删除.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步拒收删除_ProgressChanged);
            // 
            // 异步打开网站
            // 
            this.异步打开网站.WorkerReportsProgress = true;
            this.异步打开网站.WorkerSupportsCancellation = true;
            this.异步打开网站.DoWork += new System.ComponentModel.DoWorkEventHandler(this.异步打开网站_DoWork);
            this.异步打开网站.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.异步打开网站_RunWorkerCompleted);
            this.异步打开网站.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.异步打开网站_ProgressChanged);
            // 
            // 延时打开网站
            // 
            this.延时打开网站.Interval = 1000;
            this.延时打开网站.Tick += new System.EventHandler(this.延时打开网站_Tick);
            // 
            // 信天邮主程序
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 541);
            this.Controls.Add(this.用户信息);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.结果);
            this.Controls.Add(this.groupBox2);
            this.MinimumSize = new System.Drawing.Size(875, 538);
            this.Name = "信天邮主程序";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = " dalmelia 2011 ";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.收邮件_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.收邮件_FormClosed);
            this.login_UI.ResumeLayout(false);
            this.login_UI.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.通讯端口)).EndInit();
            this.信息操作.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.收取.ResumeLayout(false);
            this.登录服务器.ResumeLayout(false);
            this.登录服务器.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.尝试次数)).EndInit();
            this.收取保存配置.ResumeLayout(false);
            this.收取保存配置.PerformLayout();
            this.高级收取配置.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.收取邮件数)).EndInit();
            this.自动运行配置.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.重读间隔)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.执行间隔值)).EndInit();
            this.邮件管理菜单.ResumeLayout(false);
            this.结果.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.任务栏菜单.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Holds the timers, context menus and tray icon created with it. Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox login_UI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox 邮件密码;
        private System.Windows.Forms.TextBox 电子邮件;
        /// <summary>
        /// The button text doubles as connection state. "断开登录" means a session is open or opening.
        /// </summary>
        private System.Windows.Forms.Button login;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox 邮件服务;
        private System.Windows.Forms.Label txtTotalMessages;
        /// <summary>
        /// Multi-select log. Header retrieval adds each accepted message's raw text to it, and the
        /// export menus read from it.
        /// </summary>
        private System.Windows.Forms.ListBox 事件列表;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button 收;
        /// <summary>
        /// Public. Its four columns are subject, sender, date and the hidden message number.
        /// </summary>
        public System.Windows.Forms.ListView listMessages;
        private System.Windows.Forms.ColumnHeader 邮件名称;
        private System.Windows.Forms.ColumnHeader 发件人;
        private System.Windows.Forms.ProgressBar 进度;
        private System.Windows.Forms.Label 收取结果;
        private System.Windows.Forms.TabControl 收取;
        private System.Windows.Forms.TabPage 收取保存配置;
        private System.Windows.Forms.Button 选择附件;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FolderBrowserDialog 打开文件;
        /// <summary>
        /// Reads headers in the background with progress and cancellation enabled.
        /// </summary>
        private System.ComponentModel.BackgroundWorker 异步邮件收取;
        private System.Windows.Forms.Button 取消;
        private System.Windows.Forms.TabPage 高级收取配置;
        private System.Windows.Forms.TabPage 自动运行配置;
        private System.Windows.Forms.TabPage 登录服务器;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Runs Connect and Authenticate off the UI thread. Its completion handler restarts it for
        /// retries.
        /// </summary>
        private System.ComponentModel.BackgroundWorker 异步邮件登录;
        private System.Windows.Forms.Button 取消验证;
        private System.Windows.Forms.ContextMenuStrip 信息操作;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.SaveFileDialog 保存文件对话;
        private System.Windows.Forms.ToolStripMenuItem 将选定结果中的QQ号导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 将选定结果中的Email号导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 将选定结果中的IP导出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 导出所有到单一文件ToolStripMenuItem;
        private System.Windows.Forms.TabControl 结果;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ContextMenuStrip 任务栏菜单;
        private System.Windows.Forms.ToolStripMenuItem 收取邮件ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem 自动运行任务ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 退出退出ToolStripMenuItem;
        private System.Windows.Forms.ColumnHeader 时间;
        private System.Windows.Forms.CheckBox 开启自动任务;
        /// <summary>
        /// Width 0 keeps it hidden. Its text is the POP3 message number that deletion, viewing and
        /// queuing read.
        /// </summary>
        private System.Windows.Forms.ColumnHeader 序号;
        /// <summary>
        /// Deletes the rows chosen in the list and returns them as its result for removal.
        /// </summary>
        private System.ComponentModel.BackgroundWorker 异步邮件删除;
        private System.Windows.Forms.ProgressBar 邮件处理进度;
        private System.Windows.Forms.NumericUpDown 通讯端口;
        private System.ComponentModel.BackgroundWorker 异步邮件下载;
        /// <summary>
        /// Interval isn't set, so it ticks at the WinForms default of 100 ms.
        /// </summary>
        private System.Windows.Forms.Timer 计时器;
        private System.Windows.Forms.ContextMenuStrip 邮件管理菜单;
        private System.Windows.Forms.ToolStripMenuItem 查看ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全选全选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 反选ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 收取当前选中邮件_toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem 收取当前所有邮件_toolStripMenuItem5;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 删除邮箱当前邮件ToolStripMenuItem;
        /// <summary>
        /// Public and read-only. It only changes through the folder dialog or loaded settings.
        /// </summary>
        public System.Windows.Forms.TextBox 保存位置;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// 0 means every message is read. Any other value limits the pass to that many of the
        /// newest messages.
        /// </summary>
        private System.Windows.Forms.NumericUpDown 收取邮件数;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RadioButton 方式3;
        private System.Windows.Forms.RadioButton 方式1;
        private System.Windows.Forms.CheckBox 收取后回执;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RadioButton 方式2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.NumericUpDown 执行间隔值;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown 重读间隔;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Ranges from 1 to 20. Retries stop once the failure count exceeds it.
        /// </summary>
        private System.Windows.Forms.NumericUpDown 尝试次数;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.CheckBox 收取过滤;
        private System.Windows.Forms.LinkLabel 高级过滤配置;
        private System.Windows.Forms.CheckBox 执行后删除邮件;
        private System.Windows.Forms.CheckBox 转换文本;
        private System.Windows.Forms.CheckBox 导出图片;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem 给选中邮件快速回复ToolStripMenuItem;
        private System.Windows.Forms.LinkLabel linkLabel3;
        /// <summary>
        /// Public. It is hidden while the first-run login dialog is shown.
        /// </summary>
        public System.Windows.Forms.NotifyIcon 任务栏图标;
        public System.Windows.Forms.LinkLabel 用户信息;
        private System.Windows.Forms.CheckBox 删除拒收邮件;
        /// <summary>
        /// Started by the header pass's completion when rejected deletion is on. Its own completion
        /// logs out and back in.
        /// </summary>
        private System.ComponentModel.BackgroundWorker 异步拒收删除;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 拒收选中稿件作者ToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker 异步打开网站;
        private System.Windows.Forms.WebBrowser 网站;
        /// <summary>
        /// Ticks once a second from 加载设置 until the delay count reaches 20.
        /// </summary>
        private System.Windows.Forms.Timer 延时打开网站;
    }
}
