/*
 * Drives the mail program's main window through its receive menus against prepared messages and
 * checks the results in the save folder, in the 自动收发 window's tree log and in the news maildir.
 * Each test sets options on named controls of the main window and then calls Download. Download
 * passes Ui.Answer a callback that copies the log of an open 自动收发 window once a top-level line
 * starts with the expected finishing text, and then closes that window. Folder points the save
 * location at an out folder, and Files lists that folder's file names in sorted order so whole
 * sets can be compared exactly.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

public class AutoTests
{
    /// <summary>Runs a menu item that opens 自动收发 and closes it once its log holds done.</summary>
    static List<string> Download(信天邮主程序 main, string menu, string done = "当前收取工作全部结束")
    {
        var log = new List<string>();
        // The callback returns false, leaving the form alone, until the form is 自动收发 and a
        // top-level line starts with done. A matching line that ends in 清理工作... does not count.
        var answer = Ui.Answer(f =>
        {
            var auto = f as 自动收发;
            if (auto == null) { return false; }
            var nodes = Ui.Get<TreeView>(auto, "收取信息").Nodes.Cast<TreeNode>().ToList();
            if (!nodes.Any(n => n.Text.StartsWith(done) && !n.Text.EndsWith("清理工作..."))) { return false; }
            // Each top-level node is followed by its direct children, so the log keeps tree order
            // one level deep and leaves grandchildren out. The row count of listMessages is
            // appended as rows=N for the tests to check.
            log.AddRange(nodes.SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).Select(n => n.Text));
            log.Add("rows=" + Ui.Get<ListView>(auto, "listMessages").Items.Count);
            auto.Close();
            return true;
        });
        // The handler is called by name with a null sender and null arguments. NotEmpty fails the
        // test if the callback never saw a finished log.
        Ui.Call(main, menu, null, null);
        answer.Stop();
        Assert.NotEmpty(log);
        return log;
    }

    static string Folder(信天邮主程序 main)
    {
        string folder = Path.Combine(Ui.Data, "out");
        Directory.CreateDirectory(folder);
        // Setting 保存位置 makes the run save bodies and attachments here, where Files reads them.
        main.保存位置.Text = folder;
        return folder;
    }

    static string[] Files(string folder)
    {
        return Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void DownloadsAllBodiesAndAttachments()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("plain.eml", "gb2312.eml", "attach.eml");
            string folder = Folder(main);
            // With text conversion and picture export off, the three messages give exactly seven
            // files: a body .txt for each message plus the four attachments of the attachments
            // message, each named subject + 附件（NN） + original name.
            Ui.Get<CheckBox>(main, "转换文本").Checked = false;
            Ui.Get<CheckBox>(main, "导出图片").Checked = false;
            Ui.Receive(main);
            var log = Download(main, "收取当前所有邮件_toolStripMenuItem5_Click");
            Assert.True(log.Contains("rows=3"), string.Join("\n", log));
            Assert.Equal(new[] {
                "Contribution with attachments 附件（01）稿件.txt", "Contribution with attachments 附件（02）story.doc",
                "Contribution with attachments 附件（03）photo.png", "Contribution with attachments 附件（04）notes.pdf",
                "Contribution with attachments.txt", "Plain contribution.txt", "新闻稿件：春节见闻.txt" }, Files(folder));
            string body = File.ReadAllText(Path.Combine(folder, "新闻稿件：春节见闻.txt"));
            Assert.Contains("□ 邮件发件人：王五 <wangwu@example.test>", body);
            Assert.Contains("这是一篇来自王五的新闻稿件。", body);
            Assert.Contains("      √ Contribution with attachments 附件（02）story.doc 保存成功！", log);

            // The second pass under 方式2 adds three files (7 to 10). Plain contribution then exists
            // twice, the new copy with three digits or capitals in full-width brackets before
            // .txt.
            Ui.Get<RadioButton>(main, "方式2").Checked = true;
            Download(main, "收取当前所有邮件_toolStripMenuItem5_Click");
            Assert.Equal(2, Files(folder).Count(n => System.Text.RegularExpressions.Regex.IsMatch(n, "^Plain contribution(（[0-9A-Z]{3}）)?\\.txt$")));
            Assert.Equal(10, Files(folder).Length);

            // The body is first overwritten with old. 方式1 then leaves it untouched, and 方式3
            // replaces it with new text starting ■  Plain contribution. The count stays at 10, so
            // neither mode adds files.
            string plain = Path.Combine(folder, "Plain contribution.txt");
            File.WriteAllText(plain, "old");
            Ui.Get<RadioButton>(main, "方式1").Checked = true;
            Download(main, "收取当前所有邮件_toolStripMenuItem5_Click");
            Assert.Equal("old", File.ReadAllText(plain));
            Ui.Get<RadioButton>(main, "方式3").Checked = true;
            Download(main, "收取当前所有邮件_toolStripMenuItem5_Click");
            Assert.StartsWith("■  Plain contribution", File.ReadAllText(plain));
            Assert.Equal(10, Files(folder).Length);
        });
    }

    [Fact]
    public void ConvertsWordAttachmentsAndDeletesAfterwards()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("attach.eml", "docx.eml");
            string folder = Folder(main);
            // Conversion is left at its default here, so story.doc ends up as story.Text holding
            // the Word text, and the docx message's attachment as story.txt.
            Ui.Get<CheckBox>(main, "执行后删除邮件").Checked = true;
            Ui.Receive(main);
            var log = Download(main, "收取当前所有邮件_toolStripMenuItem5_Click");
            Assert.Equal(new[] {
                "Contribution with attachments 附件（01）稿件.txt", "Contribution with attachments 附件（02）story.Text",
                "Contribution with attachments 附件（03）photo.png", "Contribution with attachments.txt",
                "Docx contribution 附件（01）story.txt", "Docx contribution.txt" }, Files(folder));
            Assert.Equal("Word document text of the contribution.\n", File.ReadAllText(Path.Combine(folder, "Contribution with attachments 附件（02）story.Text")));
            Assert.StartsWith("Docx contribution text.", File.ReadAllText(Path.Combine(folder, "Docx contribution 附件（01）story.txt")));
            // With 执行后删除邮件 on, a log line ending in 删除邮件成功! [     2 ] must appear, and both cur
            // and new of the news maildir must end up empty.
            Assert.Contains(log, l => l.EndsWith("删除邮件成功! [     2 ]"));
            Assert.Empty(Directory.GetFiles(Ui.Maildirs + "news/cur").Concat(Directory.GetFiles(Ui.Maildirs + "news/new")));
        });
    }

    [Fact]
    public void AutomaticTaskConvertsAndDeletesEveryBatchUpToTheCapThenWaits()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("gb2312.eml", "attach.eml", "html.eml", "plain.eml");
            string folder = Folder(main);
            Ui.Get<CheckBox>(main, "开启自动任务").Checked = true;
            Ui.Get<CheckBox>(main, "执行后删除邮件").Checked = true;
            // Four messages wait, with 收取邮件数 at 3. The expected steps below show each batch
            // hitting the cap, converting Word attachments, deleting and logging in again, then
            // waiting and restarting.
            Ui.Get<NumericUpDown>(main, "重读间隔").Value = 2;
            Ui.Get<NumericUpDown>(main, "收取邮件数").Value = 3;
            Ui.Get<NumericUpDown>(main, "执行间隔值").Value = 2;
            var boxes = new List<string>();
            // The first callback answers every message box with OK and records its text. Exactly
            // one box, the auto-task confirmation, may appear.
            Ui.Answer(f => Ui.MessageBox(f, DialogResult.OK, boxes));
            int left = -1;
            自动收发 auto = null;
            // The second callback never closes a form. The first time the 自动收发 log shows
            // 等待下一次收取时间, it keeps that window in auto and counts the files left in the news
            // maildir, which must be 1.
            Ui.Answer(f =>
            {
                if (left < 0 && (auto = f as 自动收发) != null && Ui.Get<TreeView>(f, "收取信息").Nodes.Cast<TreeNode>().Any(n => n.Text.Contains("等待下一次收取时间")))
                {
                    left = Directory.GetFiles(Ui.Maildirs + "news/cur").Length + Directory.GetFiles(Ui.Maildirs + "news/new").Length;
                }
                return false;
            });
            var log = Download(main, "收_Click", "正在自动开始下一次任务！");
            Assert.Single(boxes);
            Assert.StartsWith("当前已开启自动任务，您确认要运行吗？", boxes[0]);
            // Only task, message and restart lines are compared, and only the first eight of them.
            // Message lines are cut before their last three-space gap so their trailing text is
            // dropped.
            var steps = log.Where(l => l.StartsWith("「自动任务」") || l.StartsWith("   □") || l.StartsWith("正在自动")).Take(8).ToList();
            Assert.Equal(new[] {
                "   □ 001  Plain contribution", "   □ 002  HTML contribution", "「自动任务」 达到当前最大收取数量，正在转换附件中的Word文档...0",
                "「自动任务」 达到当前最大收取数量(当前选中的邮件已删除)，正在重新登录...",
                "   □ 003  Contribution with attachments", "「自动任务」 达到当前最大收取数量，正在转换附件中的Word文档...4",
                "「自动任务」 当前收取工作全部结束， 等待下一次收取时间...", "正在自动开始下一次任务！" },
                steps.Select(l => l.StartsWith("   □") ? l.Substring(0, l.LastIndexOf("   ")) : l));
            Assert.Equal(1, left);
            // By the time the next task has started, that window's 邮件自动运行计时 timer must be
            // disabled.
            Assert.False(Ui.Get<Timer>(auto, "邮件自动运行计时").Enabled);
            Assert.Contains("Contribution with attachments 附件（02）story.Text", Files(folder));
        });
    }

    [Fact]
    public void AutomaticTaskWaitsOnceABatchHasReadTheWholeMailbox()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("plain.eml", "html.eml", "attach.eml");
            Folder(main);
            Ui.Get<CheckBox>(main, "开启自动任务").Checked = true;
            foreach (string box in new[] { "执行后删除邮件", "转换文本", "导出图片", "收取过滤", "删除拒收邮件" }) { Ui.Get<CheckBox>(main, box).Checked = false; }
            Ui.Get<NumericUpDown>(main, "重读间隔").Value = 10;
            // 收取邮件数 is 0 and all side options are off. The wait ends at the first log line
            // starting with 「自动任务」, and the log must hold the waiting line and all three rows.
            Ui.Get<NumericUpDown>(main, "收取邮件数").Value = 0;
            Ui.Get<NumericUpDown>(main, "执行间隔值").Value = 3600;
            Ui.Answer(f => Ui.MessageBox(f, DialogResult.OK, new List<string>()));
            var log = Download(main, "收_Click", "「自动任务」");
            Assert.Contains("「自动任务」 当前收取工作全部结束， 等待下一次收取时间...", log);
            Assert.Contains("rows=3", log);
        });
    }

    [Fact]
    public void FilteredBatchDeletesRejectedMailAndSendsReceipts()
    {
        Ui.Run(() =>
        {
            Ui.Clear("zhaoliu");
            var main = Ui.LoggedIn("plain.eml", "html.eml", "attach.eml");
            string folder = Folder(main);
            Ui.Get<CheckBox>(main, "转换文本").Checked = false;
            Ui.Get<CheckBox>(main, "导出图片").Checked = false;
            Ui.Get<CheckBox>(main, "收取后回执").Checked = true;
            // The receipt subject and text are passed as a two-item list to
            // Me.File.Serialize.FileSerialize under Mail.sys. The receipt zhaoliu gets has this
            // subject, followed by the contribution's subject in full-width brackets.
            Me.File.Serialize.FileSerialize(Ui.Data + @"\Bradavan.Mail\Mail.sys", new System.Collections.ArrayList { "稿件已收到", "谢谢来稿。" });
            Ui.Receive(main);
            // The static fields 不含 and 拒收 are set through reflection after Ui.Receive. Only the
            // attachments message may then be saved, giving five files, and exactly two log lines
            // report a deletion.
            Ui.Globals.GetField("不含").SetValue(null, new System.Collections.ArrayList { "plain" });
            Ui.Globals.GetField("拒收").SetValue(null, new System.Collections.ArrayList { "Li Si<lisi@example.test>" });
            var log = Download(main, "收取当前所有邮件_toolStripMenuItem5_Click", "当前收取工作全部结束...");
            Assert.Equal(5, Files(folder).Length);
            Assert.All(Files(folder), n => Assert.StartsWith("Contribution with attachments", n));
            Assert.Contains("      ‹├─Contribution with attachments   zhaoliu@example.test  的回复发送成功！", log);
            Assert.Equal(2, log.Count(l => l.Contains("删除邮件成功!")));
            Assert.Equal("稿件已收到（Contribution with attachments）", Ui.Inbox("zhaoliu").Single().Subject);
            // Deletion on the server is checked by waiting until one file is left in the news
            // maildir.
            Ui.Wait(() => Directory.GetFiles(Ui.Maildirs + "news/cur").Length + Directory.GetFiles(Ui.Maildirs + "news/new").Length == 1, 10, "deletions");
        });
    }
}
