/*
 * Replaces text in literal or regular-expression mode, optionally only outside HTML tags or only
 * at one chosen occurrence. ReplaseThis performs one replacement pass and fills a $This token in
 * the new text. ReplaseHtmlContent cuts the input at each tag, hands only the text between tags to
 * Extension.Replace and copies the tags unchanged. ReplaceIndex finds every occurrence position
 * and rewrites just the chosen one.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections;

namespace Me.String
{
    public class Set
    {
        /// <summary>
        /// 替换最基础最关键的方法，判断是否为正则
        /// </summary>
        /// <param name="PerConts"></param>
        /// <param name="ReplaseOld"></param>
        /// <param name="ReplaseNew"></param>
        /// <param name="supportReg"></param>
        /// <param name="supportSame"></param>
        /// <returns></returns>
        public static string ReplaseThis(string PerConts, string ReplaseOld, string ReplaseNew, bool supportReg, bool supportSame)
        {
            string re;
            if (supportReg)
            {
                re = "";
                GroupCollection gc = null;
                try
                {
                    {
                        // $This is filled from the groups of the first match only, beginning with
                        // the whole match, so it is the same for every match. $1-style references
                        // are still expanded per match by Regex.Replace. An invalid pattern throws
                        // inside the try, and the text returns unchanged.
                        re = Regex.Match(PerConts, ReplaseOld).Value;
                        gc = Regex.Match(PerConts, ReplaseOld).Groups;
                        if(gc!=null)
                        for (int i = 0; i < gc.Count; i++)
                        {
                            ReplaseNew = ReplaseNew.ReplaceSame("$This", gc[i].Value);
                        }
                        // supportSame selects RegexOptions.IgnoreCase here, and ReplaceSame
                        // instead of String.Replace in literal mode.
                        if (supportSame)
                        {
                            PerConts = Regex.Replace(PerConts, ReplaseOld, ReplaseNew, RegexOptions.IgnoreCase);
                        }
                        else
                        {
                            PerConts = Regex.Replace(PerConts, ReplaseOld, ReplaseNew, RegexOptions.None);
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                re = ReplaseOld;
                // In literal mode, $This stands for the searched text itself.
                ReplaseNew = ReplaseNew.ReplaceSame("$This", re);
                if (supportSame)
                {
                    PerConts = PerConts.ReplaceSame(ReplaseOld, ReplaseNew);
                }
                else
                {
                    PerConts = PerConts.Replace(ReplaseOld, ReplaseNew);
                }
            }
            return PerConts;
        }
        /// <summary>
        /// 按指定的效果替换Html内容。过滤Html代码不被替换
        /// </summary>
        /// <param name="HtmlStr"></param>
        /// <param name="ReplaseOld"></param>
        /// <param name="ReplaseNew"></param>
        /// <param name="supportReg"></param>
        /// <param name="supportSame"></param>
        /// <returns></returns>
        public static string ReplaseHtmlContent(string HtmlStr, string ReplaseOld, string ReplaseNew, bool supportReg, bool supportSame)
        {
            string PerConts = HtmlStr;
            string HtmlBr = Me.String.MessageKey.GetRndChar(24);
            // Line feeds become a random 24-character token so that <.*?>, whose dot skips line
            // feeds, also matches tags spanning lines. The token is turned back into a line feed
            // before each text piece is replaced, and once more on the whole result, which also
            // restores it inside tags.
            PerConts = Regex.Replace(PerConts, "\n", HtmlBr, RegexOptions.IgnoreCase);
            PerConts = PerConts.Replace("\r\n", HtmlBr);
            string _endConts = "";

            MatchCollection mc = Regex.Matches(PerConts, @"<.*?>");
            string _Value = PerConts;
            int count = mc.Count;
            int _CutLength = 0;
            int _lastIndex = 0;
            for (int i = 0; i < count; i++)
            {

                string _ov = mc[i].Value;
                // Each tag is found at its first occurrence in the unconsumed remainder. Non-empty
                // text before it is replaced and appended, the tag is appended unchanged, and the
                // remainder is cut after it. Example: 'a<b>c</b>' replacing c with d gives
                // 'a<b>d</b>'.
                _lastIndex = _Value.IndexOf(_ov);
                _CutLength = _lastIndex + _ov.Length;
                string dn = "";
                if (_lastIndex > 0)
                {
                    dn = _Value.Substring(0, _lastIndex);
                    dn = dn.Replace(HtmlBr, "\n");
                    dn = Extension.Replace(dn, ReplaseOld, ReplaseNew, supportReg, supportSame);
                    _endConts += dn;
                }
                _Value = _Value.Substring(_CutLength);
                _endConts += _ov;
            }
            if (count == 0)
            {
                _endConts += Extension.Replace(PerConts, ReplaseOld, ReplaseNew, supportReg, supportSame);
            }
            else
            {
                // Text after the last occurrence of the final tag is the trailing piece and is
                // replaced the same way. With no tags, the whole text is replaced in one call.
                string _lv = mc[count - 1].Value;
                int _lastI = PerConts.LastIndexOf(_lv);
                _Value = PerConts.Substring(_lastI + _lv.Length);
                _Value = _Value.Replace(HtmlBr, "\n");
                _Value = Extension.Replace(_Value, ReplaseOld, ReplaseNew, supportReg, supportSame);
                _endConts += _Value;
            }
            _endConts = _endConts.Replace(HtmlBr, "\n");
            return _endConts;
        }
        /// <summary>
        /// 指定替换相应的序列。
        /// </summary>
        /// <param name="PerConts"></param>
        /// <param name="ReplaseOld"></param>
        /// <param name="ReplaseNew"></param>
        /// <param name="ReplaseIndex"></param>
        /// <returns></returns>
        public static string ReplaceIndex(string PerConts, string ReplaseOld, string ReplaseNew, int ReplaseIndex)
        {
            ArrayList all = new ArrayList();
            // Collects every start position with an ordinal comparison, overlaps included: 'aaa'
            // with 'aa' gives 0 and 1.
            for (int i = 0; i <= PerConts.Length - ReplaseOld.Length; i++)
            {
                if (PerConts.Substring(i, ReplaseOld.Length) == ReplaseOld)
                {
                    all.Add(i);
                }
            }
            // Only the occurrence at the zero-based ReplaseIndex is rewritten, and an index past
            // the last occurrence changes nothing. Example: ('abab','ab','X',1) finds 0 and 2 and
            // returns 'abX'.
            if (ReplaseIndex >= 0 && ReplaseIndex <= all.Count)
            {
                for (int i = 0; i < all.Count; i++)
                {
                    if (i == ReplaseIndex)
                    {
                        int index = (int)all[i];
                        string p = PerConts.Substring(0, index);
                        string a = PerConts.Substring(index + ReplaseOld.Length);
                        PerConts = p + ReplaseNew + a;
                    }
                }
            }
            return PerConts;
        }
    }
}
