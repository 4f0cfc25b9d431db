/*
 * Drives the mail program's main window through xUnit tests, each of which runs its steps inside
 * the callback given to Ui.Run. The tests set values on controls, run private handlers by name
 * through Ui.Call, and assert on control text, written files or received mail. The lambdas given
 * to Ui.Answer take a Form and return whether they acted on it, so each one has to be set up
 * before the call that opens its form. In the settings test, the second window must read back what
 * the first wrote, so the order of closing and reopening matters.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

public class WindowTests
{
    [Fact]
    public void EventLogViewAndExports()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("plain.eml", "qq.eml");
            Ui.Receive(main);
            var events = Ui.Get<ListBox>(main, "事件列表");
            // FindIndex returns -1 when no entry contains the text, so the SelectedIndex and
            // SetSelected calls below depend on both contributions appearing in 事件列表 after
            // Ui.Receive.
            int qq = events.Items.Cast<object>().ToList().FindIndex(o => o.ToString().Contains("QQ contribution"));
            int plain = events.Items.Cast<object>().ToList().FindIndex(o => o.ToString().Contains("Plain contribution"));
            // ClearSelected runs first so that only the QQ entry is selected when
            // toolStripMenuItem1_Click runs, and the dialog text can be compared with that one
            // item.
            events.ClearSelected();
            events.SelectedIndex = qq;

            string shown = null;
            // Forms that are not 对话 are passed over; the first 对话 has its 文本 text captured and is
            // closed, and view is kept so it can be stopped once this check is done.
            var view = Ui.Answer(f => { if (!(f is 对话)) { return false; } shown = ((对话)f).文本.Text; f.Close(); return true; });
            Ui.Call(main, "toolStripMenuItem1_Click", null, null);
            view.Stop();
            Assert.Equal(events.Items[qq].ToString(), shown);

            // MultiExtended lets the plain entry be selected along with the QQ entry, so every
            // export below works on two selected items.
            events.SelectionMode = SelectionMode.MultiExtended;
            events.SetSelected(plain, true);
            string dir = Path.Combine(Ui.Data, "exports") + "/";
            Directory.CreateDirectory(dir);
            string target = null;
            // The lambda reads target when it runs, not when it is built, so setting target before
            // each Call sends each export to its own file under dir.
            Ui.Answer(f => Ui.FileDialog(f, dir + target));
            target = "QQ.txt";
            Ui.Call(main, "将选定结果中的QQ号导出ToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { "1234567890" }, File.ReadAllLines(dir + "QQ.txt"));
            target = "Email.txt";
            Ui.Call(main, "将选定结果中的Email号导出ToolStripMenuItem_Click", null, null);
            // The addresses from both selected entries must come out in exactly this order, one
            // per line.
            Assert.Equal(new[] { "1234567890@qq.example.test", "news@example.test", "zhang@example.test" },
                File.ReadAllLines(dir + "Email.txt"));
            target = "IP.txt";
            Ui.Call(main, "将选定结果中的IP导出ToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { "192.168.10.20" }, File.ReadAllLines(dir + "IP.txt"));
            target = "selected.txt";
            Ui.Call(main, "toolStripMenuItem2_Click", null, null);
            // The file named 1.txt must hold the text of the second selected item, whatever target
            // is set to.
            Assert.Equal(events.SelectedItems[1].ToString(), File.ReadAllText(dir + "1.txt"));
            target = "each.txt";
            Ui.Call(main, "toolStripMenuItem3_Click", null, null);
            // Here the number runs over all of 事件列表, so the last item is checked under index Count
            // - 1; with 10 items that is 9.txt.
            Assert.Equal(events.Items[events.Items.Count - 1].ToString(), File.ReadAllText(dir + (events.Items.Count - 1) + ".txt"));
            target = "all.txt";
            Ui.Call(main, "导出所有到单一文件ToolStripMenuItem_Click", null, null);
            // Every item must be followed by a bare \n, including the last one.
            Assert.Equal(string.Concat(events.Items.Cast<object>().Select(o => o + "\n")), File.ReadAllText(dir + "all.txt"));
        });
    }

    [Fact]
    public void QuickReplyMailsEachSelectedSender()
    {
        Ui.Run(() =>
        {
            // Both recipients go through Ui.Clear before anything is sent, and each inbox is later
            // required to hold exactly one reply.
            Ui.Clear("zhang");
            Ui.Clear("lisi");
            var main = Ui.LoggedIn("plain.eml", "html.eml");
            ListView list = Ui.Receive(main);
            list.Items[0].Selected = true;
            list.Items[1].Selected = true;
            string attachment = Path.Combine(Ui.Data, "回复附件.txt");
            File.WriteAllText(attachment, "附件内容");
            var boxes = new List<string>();
            // The attachment path is given to Ui.FileDialog, and boxes, from which the send result
            // is read later, is given to Ui.MessageBox.
            Ui.Answer(f => Ui.FileDialog(f, attachment) || Ui.MessageBox(f, DialogResult.OK, boxes));
            Ui.Answer(f =>
            {
                // 发邮件 is seen more than once. While boxes is empty, the lambda fills the form.
                // Once a box has been recorded, it closes the form, but only when the form does
                // not hold focus.
                if (!(f is 发邮件) || f.ContainsFocus && boxes.Count > 0) { return false; }
                if (boxes.Count > 0) { f.Close(); return true; }
                Assert.Equal(new[] { "Li Si<lisi@example.test>", "Zhang San<zhang@example.test>" }, Ui.Get<ListBox>(f, "收件人").Items.Cast<string>());
                Ui.Get<TextBox>(f, "主题").Text = "稿件回复";
                Ui.Get<TextBox>(f, "正文").Text = "来稿已收到，谢谢。";
                // BeginInvoke queues the clicks so they run after this lambda returns. 添加附件 is
                // clicked before 发送 so the attachment is on the message when it is sent.
                f.BeginInvoke((MethodInvoker)(() => { Ui.Click(f, "添加附件"); Ui.Click(f, "发送"); }));
                return true;
            });
            Ui.Call(main, "给选中邮件快速回复ToolStripMenuItem_Click", null, null);
            // Two selected senders mean two sends, so the single recorded text must read 2 / 2.
            Assert.Equal("已成功发送 2 / 2 封邮件", boxes.Single());
            foreach (string user in new[] { "zhang", "lisi" })
            {
                var reply = Ui.Inbox(user).Single();
                Assert.Equal("稿件回复", reply.Subject);
                Assert.Equal("张三", reply.From.Mailboxes.Single().Name);
                Assert.Contains("来稿已收到，谢谢。", reply.HtmlBody);
                Assert.Equal("回复附件.txt", reply.Attachments.OfType<MimeKit.MimePart>().Single().FileName);
            }
            // Opening the attachment with FileShare.None throws if any handle to it is still open,
            // so this fails if sending left the file locked.
            using (new FileStream(attachment, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        });
    }

    [Fact]
    public void SettingsSaveFolderTrayAndAbout()
    {
        Ui.Run(() =>
        {
            var main = Ui.Main();
            string folder = Path.Combine(Ui.Data, "稿件");
            Directory.CreateDirectory(folder);
            Ui.Answer(f =>
            {
                // This acts only on a form of type DialogForm that Ui.FileDialog does not take. It
                // sets the folder on main's 打开文件 browser and then sets the result to OK.
                if (f.GetType().Name != "DialogForm" || Ui.FileDialog(f, "")) { return false; }
                Ui.Get<FolderBrowserDialog>(main, "打开文件").SelectedPath = folder;
                f.DialogResult = DialogResult.OK;
                return true;
            });
            Ui.Call(main, "保存位置_MouseUp", null, null);
            Assert.Equal(folder, main.保存位置.Text);

            Ui.Get<TextBox>(main, "电子邮件").Text = "news@example.test";
            Ui.Get<TextBox>(main, "邮件密码").Text = "news123";
            Ui.Get<TextBox>(main, "邮件服务").Text = "pop.example.test";
            Ui.Get<NumericUpDown>(main, "尝试次数").Value = 3;
            Ui.Get<NumericUpDown>(main, "收取邮件数").Value = 7;
            Ui.Get<NumericUpDown>(main, "重读间隔").Value = 4;
            Ui.Get<NumericUpDown>(main, "执行间隔值").Value = 90;
            foreach (string box in new[] { "执行后删除邮件", "收取后回执", "开启自动任务" }) { Ui.Get<CheckBox>(main, box).Checked = true; }
            foreach (string box in new[] { "导出图片", "转换文本", "收取过滤", "删除拒收邮件" }) { Ui.Get<CheckBox>(main, box).Checked = false; }
            Ui.Get<RadioButton>(main, "方式3").Checked = true;

            // 窗口状态 must be true after 任务栏图标_Click and false again after the double click, with the
            // window visible.
            Ui.Call(main, "任务栏图标_Click", null, null);
            Assert.True(Ui.Get<bool>(main, "窗口状态"));
            Ui.Call(main, "任务栏图标_MouseDoubleClick", null, null);
            Assert.False(Ui.Get<bool>(main, "窗口状态"));
            Assert.True(main.Visible);
            var boxes = new List<string>();
            Ui.Answer(f => Ui.MessageBox(f, DialogResult.OK, boxes));
            Ui.Call(main, "linkLabel2_LinkClicked", null, null);
            Assert.Contains("程序开发：示例报社", boxes.Single());
            // After this handler the window must be disposed or hidden, and Config.sys must not
            // contain the text news123.
            Ui.Call(main, "退出退出ToolStripMenuItem_Click", null, null);
            Assert.True(main.IsDisposed || !main.Visible);
            Assert.DoesNotContain("news123", File.ReadAllText(Ui.Data + "/Bradavan.Mail/Config.sys"));

            // The new window must restore every value set above, including the password, even
            // though Config.sys does not hold it as written.
            var again = Ui.Main();
            Assert.Equal(folder, again.保存位置.Text);
            Assert.Equal("news@example.test", Ui.Get<TextBox>(again, "电子邮件").Text);
            Assert.Equal("news123", Ui.Get<TextBox>(again, "邮件密码").Text);
            Assert.Equal(new decimal[] { 3, 7, 4, 90 }, new[] { "尝试次数", "收取邮件数", "重读间隔", "执行间隔值" }.Select(n => Ui.Get<NumericUpDown>(again, n).Value));
            Assert.Equal(new[] { true, true, true, false, false, false, false },
                new[] { "执行后删除邮件", "收取后回执", "开启自动任务", "导出图片", "转换文本", "收取过滤", "删除拒收邮件" }.Select(n => Ui.Get<CheckBox>(again, n).Checked));
            Assert.True(Ui.Get<RadioButton>(again, "方式3").Checked);
            Assert.True(Ui.Get<Panel>(again, "panel2").Enabled);
        });
    }

    [Fact]
    public void TrayMenuReceivesAndStartsTheAutomaticTask()
    {
        Ui.Run(() =>
        {
            // Without a login, the tray item must leave 收取结果 unchanged; idle is closed before the
            // logged-in window is made.
            var idle = Ui.Main();
            string before = Ui.Get<Label>(idle, "收取结果").Text;
            Ui.Get<ToolStripMenuItem>(idle, "收取邮件ToolStripMenuItem").PerformClick();
            Assert.Equal(before, Ui.Get<Label>(idle, "收取结果").Text);
            idle.Close();

            var main = Ui.LoggedIn("plain.eml", "html.eml");
            Ui.Get<ToolStripMenuItem>(main, "收取邮件ToolStripMenuItem").PerformClick();
            // The test waits until 收 is enabled again and both messages are listed, because the
            // tray click returns before receiving is done.
            Ui.Wait(() => Ui.Get<Button>(main, "收").Enabled && main.listMessages.Items.Count == 2, what: "tray receive");
            var boxes = new List<string>();
            Ui.Answer(f => Ui.MessageBox(f, DialogResult.OK, boxes));
            bool auto = false;
            // The _开启自动任务 value is read from the 自动收发 form before that form is closed.
            Ui.Answer(f => { if (!(f is 自动收发)) { return false; } auto = Ui.Get<bool>(f, "_开启自动任务"); f.Close(); return true; });
            Ui.Get<ToolStripMenuItem>(main, "自动运行任务ToolStripMenuItem").PerformClick();
            // Exactly one message box may appear, and it must begin with the confirmation text.
            Assert.StartsWith("当前已开启自动任务，您确认要运行吗？", boxes.Single());
            Assert.True(auto);
        });
    }

    [Fact]
    public void SiteOpensInBrowserWindowAndSmallWebView()
    {
        Ui.Run(() =>
        {
            var main = Ui.Main();
            Ui.Call(main, "linkLabel3_LinkClicked", null, null);
            Assert.True(Application.OpenForms.OfType<浏览网页>().Single().Visible);
            // 延时 is set to 20 before the test waits, with 5 passed to Ui.Wait, for 是否打开 to become
            // true.
            Ui.Set(main, "延时", 20);
            Ui.Wait(() => Ui.Get<bool>(main, "是否打开"), 5, "web view");
        });
    }
}
