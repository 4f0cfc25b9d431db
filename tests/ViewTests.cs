/*
 * Opens received messages in the 收取查看 viewer and checks its fields, attachment previews and
 * saving. It also checks that viewing sends a receipt to the sender when that option is on. The
 * viewer loads the message when it opens and loads each attachment through its own worker.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using 电子邮件批量收发程序;

public class ViewTests
{
    static 收取查看 Open(信天邮主程序 main, int row)
    {
        ListView list = Ui.Receive(main);
        list.Items[row].Selected = true;
        Ui.Call(main, "查看ToolStripMenuItem_Click", null, null);
        var viewer = Application.OpenForms.OfType<收取查看>().Single();
        // The 消息 label's text marks that the viewer has finished loading.
        Ui.Wait(() => Ui.Get<Label>(viewer, "消息").Text == "接收完成.", what: "viewer");
        return viewer;
    }

    [Fact]
    public void ViewShowsMessageAttachmentsAndSaves()
    {
        Ui.Run(() =>
        {
            var main = Ui.LoggedIn("plain.eml", "attach.eml");
            // Row 0 is attach.eml, the newer of the two samples.
            var viewer = Open(main, 0);
            Assert.Equal("Contribution with attachments", Ui.Get<TextBox>(viewer, "邮件标题").Text);
            Assert.Equal("Zhao Liu<zhaoliu@example.test>", Ui.Get<TextBox>(viewer, "发件人").Text);
            Assert.Contains("news@example.test", Ui.Get<TextBox>(viewer, "收件人").Text);
            Assert.Contains("Please see the attached files.", Ui.Get<RichTextBox>(viewer, "文本").Text);
            Ui.Get<TabControl>(viewer, "邮件信息").SelectedIndex = 3;
            Ui.Pump(200);
            TreeView tree = Ui.Get<TreeView>(viewer, "附件");
            Assert.Equal(4, tree.Nodes.Count);
            // Attachment names join the subject, a two-digit index and the file name.
            Assert.Equal("Contribution with attachments_01_稿件.txt", tree.Nodes[0].Text);

            var preview = Ui.Get<TextBox>(viewer, "附件文本");
            string[] expected = { "附件里的稿件正文。", "Word document text of the contribution.", null, "文 件 名: 001_notes.pdf" };
            // Setting SelectedNode starts the worker; the handler is then called again while the
            // worker is busy, and the expected preview must still appear.
            for (int i = 3; i >= 0; i--)
            {
                tree.SelectedNode = tree.Nodes[i];
                var worker = Ui.Get<System.ComponentModel.BackgroundWorker>(viewer, "邮件附件收取");
                Assert.True(worker.IsBusy, "fired " + i);
                Ui.Call(viewer, "附件_AfterSelect", tree, null);
                Ui.Wait(() => !worker.IsBusy, what: "preview " + i);
                Ui.Pump(100);
                // The third attachment is an image, shown in the picture box rather than as text.
                if (expected[i] == null) { Assert.True(Ui.Get<PictureBox>(viewer, "附件图片").Visible); }
                else { Assert.StartsWith(expected[i], preview.Text); }
            }

            // A second attachment picked while the first is still opening is shown once it can be.
            tree.SelectedNode = tree.Nodes[3];
            tree.SelectedNode = tree.Nodes[0];
            Ui.Wait(() => preview.Text.StartsWith(expected[0]) && !Ui.Get<System.ComponentModel.BackgroundWorker>(viewer, "邮件附件收取").IsBusy, what: "second preview");

            string folder = Path.Combine(Ui.Data, "saved");
            Directory.CreateDirectory(folder);
            Ui.Answer(f =>
            {
                if (f.GetType().Name != "DialogForm") { return false; }
                // The dialog is answered by setting the path on the viewer's FolderBrowserDialog
                // directly and returning OK.
                Ui.Get<FolderBrowserDialog>(viewer, "打开文件").SelectedPath = folder;
                f.DialogResult = DialogResult.OK;
                return true;
            });
            Ui.Click(viewer, "保存");
            string[] saved = Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n).ToArray();
            // The body is saved as a space, then the subject, then .txt; attachments keep their
            // tree names.
            Assert.Contains(" Contribution with attachments.txt", saved);
            Assert.Contains("Contribution with attachments_03_photo.png", saved);
            Assert.Contains("Please see the attached files.", File.ReadAllText(Path.Combine(folder, " Contribution with attachments.txt")));
            // A saved attachment holds the attachment's own content, which here ends with a
            // newline.
            Assert.Equal("Word document text of the contribution.\n", File.ReadAllText(Path.Combine(folder, "Contribution with attachments_02_story.doc")));
        });
    }
}

public class ReceiptTests
{
    [Fact]
    public void ViewingSendsReceiptWithSavedTitle()
    {
        Ui.Run(() =>
        {
            // wangwu's mailbox is emptied first, so the receipt is the only message there.
            Ui.Clear("wangwu");
            var main = Ui.LoggedIn("gb2312.eml");
            Ui.Answer(f =>
            {
                if (!(f is 回复)) { return false; }
                Ui.Get<TextBox>(f, "回执标题").Text = "稿件已收到";
                Ui.Get<TextBox>(f, "回执正文").Text = "谢谢您的来稿。";
                Ui.Click(f, "保存");
                return true;
            });
            // The link opens the 回复 window, which the handler above fills in and saves as the
            // receipt template.
            Ui.Call(main, "linkLabel1_LinkClicked", null, null);
            Ui.Get<CheckBox>(main, "收取后回执").Checked = true;
            ListView list = Ui.Receive(main);
            list.Items[0].Selected = true;
            Ui.Call(main, "查看ToolStripMenuItem_Click", null, null);
            var viewer = Application.OpenForms.OfType<收取查看>().Single();
            Ui.Wait(() => Ui.Get<Label>(viewer, "消息").Text == "接收完成.", what: "viewer");
            Assert.Contains("这是一篇来自王五的新闻稿件。", Ui.Get<TextBox>(viewer, "纯文本").Text);
            // Choosing gb2312 as the target re-reads the already correct text, so the sentence no
            // longer appears.
            Ui.Get<ComboBox>(viewer, "文本目标编码").SelectedIndex = 1;
            Assert.Equal("gb2312", Ui.Get<TextBox>(viewer, "Code_New").Text);
            Assert.DoesNotContain("这是一篇来自王五的新闻稿件。", Ui.Get<TextBox>(viewer, "纯文本").Text);

            var receipt = Ui.Inbox("wangwu").Single();
            // The subject is the saved title followed by the original subject in full-width
            // parentheses.
            Assert.Equal("稿件已收到（新闻稿件：春节见闻）", receipt.Subject);
            Assert.Contains("谢谢您的来稿。", receipt.HtmlBody ?? receipt.TextBody);
        });
    }
}
