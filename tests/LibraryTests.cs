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
        Assert.Equal(valid, Me.String.Var.Email(text));
    }

    [Fact]
    public void CharGroupReadsBytesBackInAnotherEncoding()
    {
        string misread = System.Text.Encoding.GetEncoding("gb2312").GetString(System.Text.Encoding.UTF8.GetBytes("稿件"));
        Assert.Equal("稿件", Me.String.Get.CharGroup(misread, "gb2312", "utf-8"));
        Assert.Equal("稿件", Extension.CharEncoding("稿件", "utf-8", "utf-8"));
    }

    [Fact]
    public void HtmlBecomesReadableText()
    {
        Assert.Equal("\r\nA &amp; B\r\n\r\nline<1>\r\nline 2", Me.String.Regexs.HTMLtoText("<p>A &amp;amp; B</p><div>line&lt;1&gt;<br/>line&nbsp;2</div>").Replace("\u00a0", " ").TrimEnd());
        Assert.Equal("plain text", Me.String.Regexs.HTMLtoText("plain text"));
        Assert.Equal("bold and link", Me.String.Regexs.ClearHTML("<b>bold</b> and <a href=\"x\">link</a>"));
    }
}
