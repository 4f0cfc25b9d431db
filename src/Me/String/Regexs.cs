/*
 * HTML becomes text in three passes: style and script blocks are removed with their content, then
 * br, p and div tags become line breaks, then the remaining tags are stripped and entities
 * decoded.
 */
using System.Net;
using System.Text.RegularExpressions;

namespace Me.String
{
    public class Regexs
    {
        /// <summary>
        /// HTML 转为可读文本：br、p、div 换行，去掉标签，解码实体；纯文本原样通过
        /// </summary>
        public static string HTMLtoText(string html)
        {
            // \1 ties the closing tag to the opening name; Singleline lets .*? span lines.
            string text = Regex.Replace(html, @"<(style|script)[^>]*>.*?</\1\s*>", "", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            text = Regex.Replace(text, @"<\s*br\s*/?\s*>|<\s*/?\s*(p|div)(\s[^>]*)?>", "\r\n", RegexOptions.IgnoreCase);
            return WebUtility.HtmlDecode(ClearHTML(text));
        }

        /// <summary>
        /// 去掉所有标签
        /// </summary>
        public static string ClearHTML(string html)
        {
            return Regex.Replace(html, @"<[^>]*>", "");
        }
    }
}
