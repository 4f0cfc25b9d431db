/*
 * Checks the helper library directly, without windows: address handling, encoding repair, HTML to
 * text, settings files, string and cipher helpers, folder listing, page download and data
 * conversions. Tests that touch disk work in fresh temporary folders.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Xunit;

public class LibraryTests
{
    [Theory]
    [InlineData("Zhang San<zhang@example.test>", "zhang@example.test")]
    [InlineData("  王五 < wangwu@example.test >", "wangwu@example.test")]
    [InlineData("zhao.liu@example.test", "zhao.liu@example.test")]
    [InlineData("no address here", "")]
    public void EmailIsTakenFromDisplayFormsAndBareAddresses(string text, string address)
    {
        // A display form yields just the bracketed address, with the spaces inside the brackets
        // dropped; text with no @ gives an empty result.
        Assert.Equal(address, Me.String.Get.Email(text));
    }

    [Theory]
    [InlineData("news@example.test", true)]
    [InlineData("zhao.liu+desk@mail.example.test", true)]
    [InlineData("news.example.test", false)]
    [InlineData("news@example", false)]
    [InlineData("news@@example.test", false)]
    [InlineData("a b@example.test", false)]
    public void OneWellFormedAddressIsAccepted(string text, bool valid)
    {
        // One @ and a dotted domain are needed: no @, an undotted domain, a doubled @ or a space
        // each fail, while a plus tag and a subdomain pass.
        Assert.Equal(valid, Me.String.Var.Email(text));
    }

    [Fact]
    public void CharGroupReadsBytesBackInAnotherEncoding()
    {
        // UTF-8 bytes read as gb2312 give garbled text; CharGroup has to encode it back with
        // gb2312 and decode the bytes as utf-8 to recover the original.
        string misread = System.Text.Encoding.GetEncoding("gb2312").GetString(System.Text.Encoding.UTF8.GetBytes("稿件"));
        Assert.Equal("稿件", Me.String.Get.CharGroup(misread, "gb2312", "utf-8"));
        Assert.Equal("稿件", Extension.CharEncoding("稿件", "utf-8", "utf-8"));
    }

    [Fact]
    public void HtmlBecomesReadableText()
    {
        // Entities are decoded once, so &amp;amp; ends as &amp;; p, div and br each give a CRLF,
        // and &nbsp; becomes U+00A0, which the test maps to a space before TrimEnd drops trailing
        // breaks.
        Assert.Equal("\r\nA &amp; B\r\n\r\nline<1>\r\nline 2", Me.String.Regexs.HTMLtoText("<p>A &amp;amp; B</p><div>line&lt;1&gt;<br/>line&nbsp;2</div>").Replace("\u00a0", " ").TrimEnd());
        Assert.Equal("plain text", Me.String.Regexs.HTMLtoText("plain text"));
        Assert.Equal("bold and link", Me.String.Regexs.ClearHTML("<b>bold</b> and <a href=\"x\">link</a>"));
    }

    [Fact]
    public void SettingsFilesTakeBareNamesAndReadBackOnlySettingsTypes()
    {
        string folder = Path.Combine(Path.GetTempPath(), "dalmelia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string before = Environment.CurrentDirectory;
        // A bare file name is written to the current directory, so the current directory is moved
        // to the temporary folder and restored in finally.
        Environment.CurrentDirectory = folder;
        try
        {
            Me.File.Serialize.FileSerialize("bare.config", new System.Collections.Hashtable { { "通讯端口", 110m }, { "列表", new System.Collections.ArrayList { "a", true } } });
            var read = (System.Collections.Hashtable)Me.File.Serialize.FileDeSerialize(Path.Combine(folder, "bare.config"));
            Assert.Equal(110m, read["通讯端口"]);
            Me.File.Serialize.FileSerialize("other.config", new Version(1, 2));
            // A Version written the same way reads back as null, while the Hashtable above
            // round-trips with its decimal value.
            Assert.Null(Me.File.Serialize.FileDeSerialize(Path.Combine(folder, "other.config")));
        }
        finally { Environment.CurrentDirectory = before; }
    }

    [Fact]
    public void StringHelpersKeepEveryCharacter()
    {
        Assert.Equal("----", "-".PadStr(4));
        Assert.Equal("", "ab".PadStr(0));
        var des = new Me.String.MessageKey.DES();
        Assert.Equal("稿件abc", des.Decrypt(des.Encrypt("稿件abc", "key"), "key"));
        var des3 = new Me.String.MessageKey.DES3();
        Assert.Equal("新闻稿件", des3.Decrypt(des3.Encrypt("新闻稿件", "0123456789abcdefghijklmn"), "0123456789abcdefghijklmn"));
        string random = Me.String.MessageKey.GetRndChar(3000);
        // 3000 draws make every symbol appear, so the pool must hold exactly 36 distinct
        // characters.
        Assert.Equal(36, random.Distinct().Count());
    }

    [Fact]
    public void FolderListsAreTheCallersOwnAndClearMatchesWholeTypes()
    {
        string root = Path.Combine(Path.GetTempPath(), "dalmelia-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "a", "sub"));
        Directory.CreateDirectory(Path.Combine(root, "b"));
        foreach (string name in new[] { "top.doc", "tag1", "tag2.do", "tag3.doc", "a/inner.txt" }) { File.WriteAllText(Path.Combine(root, name), "x"); }
        var first = Me.File.Get.Dir(Path.Combine(root, "a"));
        Me.File.Get.Dir(Path.Combine(root, "b"));
        // Dir lists subfolders only, and the later call for b leaves the first list unchanged, so
        // each call returns a list of its own.
        Assert.Equal(new[] { Path.Combine(root, "a", "sub") }, first.Cast<string>());
        Assert.Contains(Path.Combine(root, "top.doc"), Me.File.Get.Dirs(root).Cast<string>());
        Assert.Equal(new[] { Path.Combine(root, "tag3.doc"), Path.Combine(root, "top.doc") }, Me.File.Get.Dirs(root, "*.doc *.pdf").Cast<string>().OrderBy(n => n));
        Me.File.Set.Clear(root, "tag", "*.doc;*.txt");
        // Only files that start with tag and whose whole extension is listed are deleted: tag3.doc
        // goes, while tag2.do, the extensionless tag1 and top.doc stay.
        Assert.Equal(new[] { "tag1", "tag2.do", "top.doc" }, Directory.GetFiles(root).Select(Path.GetFileName).OrderBy(n => n));
    }

    [Fact]
    public void PagesAreReadWholeAndFreeTheirConnections()
    {
        var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
        free.Start();
        string url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
        free.Stop();
        var site = new HttpListener();
        site.Prefixes.Add(url);
        site.Start();
        new Thread(() =>
        {
            while (site.IsListening)
            {
                var context = site.GetContext();
                byte[] page = Encoding.UTF8.GetBytes("<html><head><meta charset=\"utf-8\"></head><body>稿件</body></html>");
                // The page is sent chunked in two parts with a pause between them, so the reader
                // must read past the first 20 bytes to reach the text.
                context.Response.SendChunked = true;
                context.Response.OutputStream.Write(page, 0, 20);
                context.Response.OutputStream.Flush();
                Thread.Sleep(200);
                context.Response.OutputStream.Write(page, 20, page.Length - 20);
                context.Response.Close();
            }
        }) { IsBackground = true }.Start();
        try
        {
            // Nine requests to one host, three per overload, pass only if each call completes and
            // leaves nothing that holds up the next.
            for (int i = 0; i < 3; i++)
            {
                Assert.Contains("稿件", Me.Net.Get.WebHtml(url));
                Assert.Contains("稿件", Me.Net.Get.WebHtml(url, Encoding.UTF8));
                Assert.Contains("稿件", Me.Net.Get.WebHtml(url, "utf-8"));
            }
        }
        finally { site.Stop(); }
    }

    [Fact]
    public void DataHelpersKeepTypesAndShape()
    {
        // Duplicates are dropped in first-seen order and the ints stay ints; a string array gives
        // a one-column table; 5 maps to OleDbType.Integer.
        Assert.Equal(new object[] { 1, 2 }, Me.DB.MemoryData.NoNArray(new object[] { 1, 2, 1 }));
        Assert.Single(Me.DB.MemoryData.ToDataTable(new object[] { "a", "b", "c" }).Columns);
        Assert.Equal(System.Data.OleDb.OleDbType.Integer, Me.DB.SqlServer.MyOleDbType(5));
    }
}
