/*
 * Drives the main window against the test mail server through the Ui helpers. Each test stores
 * sample messages, logs in, receives into listMessages and checks the list, the status labels and
 * the server's message count. The filter lists are static fields of dalmelia, set by reflection or
 * through the filter window; receive applies them and can delete rejected mail on the server. Two
 * tests put a local TCP listener in front of the login to stand for a slow server or a silent one.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

public class MailboxTests
{
    /// <summary>
    /// Ui.Mailbox saves these oldest first, so they become messages 1 to 4 in this order and
    /// attach.eml is the newest.
    /// </summary>
    static readonly string[] All = { "plain.eml", "html.eml", "gb2312.eml", "attach.eml" };

    [Fact]
    public void LogsInReceivesNewestFirstAndLogsOut()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All);
            Assert.Equal("pop.example.test", Ui.Get<TextBox>(main, "邮件服务").Text);
            Assert.StartsWith("当前成功读取到邮件 ( 4 ) 条", Ui.Get<Label>(main, "txtTotalMessages").Text);
            Assert.Equal("断开登录", Ui.Get<Button>(main, "login").Text);

            ListView list = Ui.Receive(main);
            Assert.True(list.Items.Count == 4, Ui.Debug());
            // Column 3 holds the server message number; newest first puts attach.eml (4) in row 0
            // and gb2312.eml (3) in row 1.
            Assert.Equal(new[] { "4", "3", "2", "1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal("Contribution with attachments", list.Items[0].SubItems[0].Text);
            Assert.Equal("Zhao Liu<zhaoliu@example.test>", list.Items[0].SubItems[1].Text);
            Assert.Equal("新闻稿件：春节见闻", list.Items[1].SubItems[0].Text);
            Assert.Equal("王五<wangwu@example.test>", list.Items[1].SubItems[1].Text);
            Assert.Equal("当前成功收取到 4 封邮件.", Ui.Get<Label>(main, "收取结果").Text);

            Ui.Click(main, "login");
            Assert.Equal("登录", Ui.Get<Button>(main, "login").Text);
            Assert.False(main.邮件接收体.Connected);
        });
    }

    [Fact]
    public void ReceiveKeepsOnlyTheNewestWanted()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All);
            Ui.Get<NumericUpDown>(main, "收取邮件数").Value = 2;
            // With 收取邮件数 at 2, only messages 4 and 3 are received.
            Assert.Equal(new[] { "4", "3" }, Ui.Receive(main).Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
        });
    }

    [Fact]
    public void MalformedAddressKeepsLoginDisabled()
    {
        Ui.Run(() =>
        {
            var main = Ui.Main();
            Ui.Get<TextBox>(main, "邮件密码").Text = "news123";
            // Validation runs as the address text changes, so the error shows and login stays
            // disabled even though a password is set.
            Ui.Get<TextBox>(main, "电子邮件").Text = "news.example.test";
            Assert.Equal("当前电子邮件格式不正确", Ui.Get<Label>(main, "txtTotalMessages").Text);
            Assert.False(Ui.Get<Button>(main, "login").Enabled);
        });
    }

    [Fact]
    public void WrongPasswordRetriesThenGivesUp()
    {
        Ui.Run(() =>
        {
            Ui.Mailbox(All);
            var main = Ui.Main();
            Ui.Get<NumericUpDown>(main, "尝试次数").Value = 2;
            Ui.Get<TextBox>(main, "电子邮件").Text = "news@example.test";
            Ui.Get<TextBox>(main, "邮件密码").Text = "wrong";
            Ui.Click(main, "login");
            var events = Ui.Get<ListBox>(main, "事件列表");
            Ui.Wait(() => Ui.Get<Label>(main, "txtTotalMessages").Text.StartsWith("未连接成功"), what: "give up");
            // Each event line is cut at the first + and trimmed, and a space is added back so it
            // matches the trailing space of the expected text.
            Assert.Contains("当前为第 2 次失败登录尝试! ", events.Items.Cast<object>().Select(o => o.ToString().Split('+')[0].Trim() + " "));
            Assert.False(Ui.Get<Button>(main, "收").Enabled);
        });
    }

    [Fact]
    public void DeletesSelectedOnServerAndReloads()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All);
            ListView list = Ui.Receive(main);
            list.Items[1].Selected = true;
            list.Items[2].Selected = true;
            var boxes = new List<string>();
            // Every message box is answered Yes and its text recorded; the wait below expects two
            // of them.
            Ui.Answer(f => Ui.MessageBox(f, DialogResult.Yes, boxes));
            Ui.Call(main, "删除邮箱当前邮件ToolStripMenuItem_Click", null, null);
            // Moving the selection to row 0 right after the call shows that the deletion works
            // from the rows picked before it: row 0's message survives.
            list.SelectedItems.Clear();
            list.Items[0].Selected = true;
            Ui.Wait(() => boxes.Count == 2 && list.Items.Count == 2 && Ui.Get<Button>(main, "收").Enabled, what: "delete and reload");
            Assert.Equal(new[] { "Contribution with attachments", "Plain contribution" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text));
            Assert.Equal(2, main.邮件接收体.GetMessageCount());
        });
    }

    [Fact]
    public void SelectAllThenInvert()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All);
            ListView list = Ui.Receive(main);
            list.Items[0].Selected = true;
            Ui.Call(main, "反选ToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { 1, 2, 3 }, list.SelectedIndices.Cast<int>());
            Ui.Call(main, "全选全选ToolStripMenuItem_Click", null, null);
            Assert.Equal(4, list.SelectedItems.Count);
        });
    }

    static void Lists(string[] notContain, string[] mustContain, string[] reject)
    {
        // The lists are static, so the test sets all three to replace whatever an earlier step
        // left in them.
        Ui.Globals.GetField("不含").SetValue(null, new System.Collections.ArrayList(notContain));
        Ui.Globals.GetField("必含").SetValue(null, new System.Collections.ArrayList(mustContain));
        Ui.Globals.GetField("拒收").SetValue(null, new System.Collections.ArrayList(reject));
    }

    [Fact]
    public void FilteredReceiveDeletesRejectedMailThenLogsInAgain()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All.Concat(new[] { "qq.eml" }).ToArray());
            Lists(new[] { "", "HTML" }, new[] { "", "contribution" }, new[] { "Zhao Liu<ZhaoLiu@example.test>" });
            ListView list = Ui.Receive(main);
            // Of five messages, only 1 and 5 pass all three lists; the rest are deleted on the
            // server, and the two survivors are listed under their new numbers 1 and 2.
            Assert.Equal(new[] { "QQ contribution#2", "Plain contribution#1" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text + "#" + i.SubItems[3].Text));
            Assert.Equal(2, main.邮件接收体.GetMessageCount());
            // Each row's number must fetch a message with that row's subject, so the list's
            // numbers match the server's current numbering.
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.Equal(i.SubItems[0].Text, main.邮件接收体.GetMessage(int.Parse(i.SubItems[3].Text), true).Subject));
        });
    }

    [Fact]
    public void RejectedSenderIsLeftOutOfTheNextReceive()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn(All);
            // With deletion off, mail that fails the lists is only left out of the list and stays
            // on the server.
            Ui.Get<CheckBox>(main, "删除拒收邮件").Checked = false;
            Ui.Call(main, "过滤配置_LinkClicked", null, null);
            var filters = Application.OpenForms.OfType<收取过滤配置>().Single();
            // The blank lines around HTML are dropped on save, so the saved list holds just HTML.
            Ui.Get<TextBox>(filters, "不含").Text = "\r\nHTML\r\n";
            Ui.Click(filters, "保存");
            ListView list = Ui.Receive(main);
            Assert.Equal(3, list.Items.Count);
            list.Items[2].Selected = true;
            // Row 2 is plain.eml from Zhang San; rejecting its author adds the sender's display
            // form to 拒收 and saves it, together with 不含, to MailSelect.config.
            Ui.Call(main, "拒收选中稿件作者ToolStripMenuItem_Click", null, null);
            Assert.Equal(new[] { "Zhang San<zhang@example.test>" }, ((System.Collections.ArrayList)Ui.Globals.GetField("拒收").GetValue(null)).Cast<string>());
            var saved = (System.Collections.Hashtable)Me.File.Serialize.FileDeSerialize(Ui.Data + @"\Bradavan.Mail\MailSelect.config");
            Assert.Equal(new[] { "HTML" }, ((System.Collections.ArrayList)saved["不含"]).Cast<string>());
            Assert.Equal(new[] { "Zhang San<zhang@example.test>" }, ((System.Collections.ArrayList)saved["拒收"]).Cast<string>());
            list = Ui.Receive(main);
            // The rejected sender and the HTML message are now both left out, leaving messages 4
            // and 3.
            Assert.Equal(new[] { "Contribution with attachments", "新闻稿件：春节见闻" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text));

            // Deleting rejected mail now removes only what this receive rejected, not the HTML
            // message that earlier receives left out.
            Ui.Globals.GetField("不含").SetValue(null, new System.Collections.ArrayList());
            Ui.Get<CheckBox>(main, "删除拒收邮件").Checked = true;
            list = Ui.Receive(main);
            Assert.Equal(new[] { "Contribution with attachments", "新闻稿件：春节见闻", "HTML contribution" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text));
            Assert.Equal(3, main.邮件接收体.GetMessageCount());
        });
    }

    /// <summary>Main window set to log in to news@example.test through the given local port.</summary>
    static 信天邮主程序 MainAt(System.Net.Sockets.TcpListener port)
    {
        var main = Ui.Main();
        Ui.Get<TextBox>(main, "电子邮件").Text = "news@example.test";
        Ui.Get<TextBox>(main, "邮件密码").Text = "news123";
        Ui.Get<TextBox>(main, "邮件服务").Text = "127.0.0.1";
        // The port is read from the already started listener, whose LocalEndpoint holds the port
        // the system chose.
        Ui.Get<NumericUpDown>(main, "通讯端口").Value = ((System.Net.IPEndPoint)port.LocalEndpoint).Port;
        return main;
    }

    [Fact]
    public void SlowServerLogsInAtTheFirstAttempt()
    {
        Ui.Run(() =>
        {
            Ui.Mailbox(All);
            var proxy = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            proxy.Start();
            new System.Threading.Thread(() =>
            {
                var client = proxy.AcceptTcpClient();
                // The proxy waits 2.5 s before connecting to the real server on port 110 and then
                // copies bytes both ways, so the login meets a slow server rather than a refused
                // connection.
                System.Threading.Thread.Sleep(2500);
                var server = new System.Net.Sockets.TcpClient("127.0.0.1", 110);
                client.GetStream().CopyToAsync(server.GetStream());
                server.GetStream().CopyTo(client.GetStream());
            }) { IsBackground = true }.Start();
            var main = MainAt(proxy);
            Ui.Click(main, "login");
            // Once the worker is done, the message count and the logout button text both show a
            // live session.
            Ui.Wait(() => !Ui.Get<System.ComponentModel.BackgroundWorker>(main, "异步邮件登录").IsBusy, what: "slow login");
            Assert.StartsWith("当前成功读取到邮件 ( 4 ) 条", Ui.Get<Label>(main, "txtTotalMessages").Text);
            Assert.Equal("断开登录", Ui.Get<Button>(main, "login").Text);
            proxy.Stop();
        });
    }

    [Fact]
    public void CancelStopsALoginInProgress()
    {
        Ui.Run(() =>
        {
            var silent = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            silent.Start();
            var main = MainAt(silent);
            Ui.Click(main, "login");
            // The listener never accepts or answers, so the login stays in progress, and after 300
            // ms the cancel button must be enabled.
            Ui.Pump(300);
            Assert.True(Ui.Get<Button>(main, "取消验证").Enabled);
            Ui.Click(main, "取消验证");
            var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(main, "异步邮件登录");
            Ui.Wait(() => !worker.IsBusy && Ui.Get<Button>(main, "login").Text == "登录", 5, "cancelled login");
            // A further half second of pumping checks that the worker does not start again after
            // cancelling and that receive stays disabled.
            Ui.Pump(500);
            Assert.False(worker.IsBusy);
            Assert.False(Ui.Get<Button>(main, "收").Enabled);
            silent.Stop();
        });
    }
}
