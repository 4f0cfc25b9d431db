/*
 * Expands a template containing ${...} placeholders into the combinations of values those
 * placeholders describe. AImo swaps each placeholder for a random [key.…] marker through ReplaceN,
 * and returns the marked text together with the markers and the original placeholder texts. AIList
 * asks AIC for the value list of each placeholder. It then fills the markers in one at a time,
 * with PrrList crossing each marker's values into the earlier partial results. At the end it keeps
 * only distinct strings with no marker left. AIC reads a single placeholder as a number range,
 * letter range, comma list, date range or named database sequence.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using System.Collections;
using System.Windows.Forms;

namespace Me.String
{
    public class PandC
    {
        /// <summary>
        /// 获取替换数据
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        public static ArrayList AImo(string mo)
        {
            // Matches '$', optional spaces, '{', then the shortest run up to the first '}', for
            // example ${N(1,3)}. The empty named group captures nothing, and Groups[0] is the
            // whole placeholder including '${' and '}'.
            string pattern = @"\$\ *{(?<数据>)(.+?)\}";
            MatchCollection ms = Regex.Matches(mo, pattern, RegexOptions.IgnoreCase);
            int mscount = ms.Count;
            ArrayList mk = new ArrayList();
            for (int i = 0; i < mscount; i++)
            {
                // One marker per match, built around 8 characters from MessageKey.GetRndChar.
                // AIList later drops any result still matching '[key.' plus 8 characters plus ']',
                // so this length must stay 8.
                mk.Add("[key." + Me.String.MessageKey.GetRndChar(8) + "]");
            }
            // Markers pair with matches by position: the i-th placeholder becomes mk[i], and mv[i]
            // keeps its text. For example, 'a${N(1,2)}b' becomes 'a[key.' + eight random
            // characters + ']b', with mv holding '${N(1,2)}'.
            mo = ReplaceN(mo, pattern, mk);
            ArrayList mv = new ArrayList();
            for (int i = 0; i < mscount; i++)
            {
                mv.Add(ms[i].Groups[0].Value);
            }
            // The result is positional: index 0 is the marked text, 1 the marker list and 2 the
            // placeholder texts. AIList reads it by these indexes.
            ArrayList mar = new ArrayList();
            mar.Add(mo);
            mar.Add(mk);
            mar.Add(mv);
            return mar;
        }
        /// <summary>
        /// 替换指定的内容，从 List Array 中按先后顺序进行替换,若没有，则剔除
        /// </summary>
        /// <param name="input">原字符</param>
        /// <param name="pattern">替换规则</param>
        /// <param name="rlist">被替换内容</param>
        /// <returns></returns>
        /// <example>
        /// ReplaceN("" ,@"\{(.+?)\}",{"a","b","c"}
        /// </example>
        public static string ReplaceN(string input, string pattern, ArrayList rlist)
        {
            // Each two-character sequence backslash plus n is swapped for a random 16-character
            // token while matching and splicing, and put back at the end, so such sequences come
            // out unchanged.
            string tmp = MessageKey.GetRndChar(16);
            string str = input;
            str = str.Replace("\\n", tmp);

            MatchCollection ms = Regex.Matches(str, pattern, RegexOptions.IgnoreCase);
            int mscount = ms.Count;
            Random rm = new Random();
            for (int i = 0; i < mscount; i++)
            {
                 var oldStr = ms[i].Value;
                 int len = oldStr.Length;
                 // Each match is spliced out at the first place its text still occurs. Earlier
                 // matches are already replaced, so an identical later match is found at its own
                 // position. rlist needs at least one item per match. Example: 'x{a}y{a}', pattern
                 // \{(.+?)\}, list {'1','2'} gives 'x1y{a}' and then 'x1y2'.
                 int index = str.IndexOf(oldStr);
                 if (index >= 0)
                 {
                     string head = str.Substring(0, index);
                     string rear = str.Substring(index + len);
                     str =head+ rlist[i].ToString() +rear;
                 }

            }
            str = str.Replace(tmp, "\\n");
            return str;
        }
        /// <summary>
        /// 获取此方法可以得到替换随机列表
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        public static ArrayList AIList(string mo)
        {
            ArrayList li = new ArrayList();
            ArrayList mar = AImo(mo);
            mo = mar[0].ToString();
            ArrayList mk = mar[1] as ArrayList;
            ArrayList mv = mar[2] as ArrayList;
            // With no placeholder, the list holds just the unchanged text.
            if (mv.Count == 0) { mv.Add(mo); return mv; }
            // Maps each marker to the values AIC produces for its placeholder. Hashtable
            // enumeration does not follow insertion order, so neither the order in which markers
            // are processed nor the order of the results is fixed.
            Hashtable ha = new Hashtable();
            for (int i = 0; i < mv.Count; i++)
            {
                ha.Add(mk[i], AIC(mv[i].ToString()));
            }
            foreach (DictionaryEntry d in ha)
            {
                ArrayList ali = d.Value as ArrayList;
                string k = d.Key.ToString();
                for (int i = 0; i < ali.Count; i++)
                {
                    // For each marker, the template with only this marker filled in is added once
                    // per value; PrrList then fills this marker into every earlier string that
                    // still holds it. Example, 'K1-K2' with K1 values 1,2 and K2 values a,b: K1
                    // adds '1-K2' and '2-K2'. K2 adds 'K1-a' and 'K1-b', and PrrList adds '1-a',
                    // '1-b', '2-a' and '2-b'.
                    li.Add(mo.Replace(k, ali[i].ToString()));
                }
                PrrList(k, li, ali);
            }
            ArrayList nli = new ArrayList();
            for (int i = 0; i < li.Count; i++)
            {
                if (!nli.Contains(li[i]))
                {
                    // Keeps the first copy of each string and drops any that still holds a marker,
                    // so only fully filled strings remain. A placeholder with an empty value list
                    // leaves its marker everywhere, which empties the result.
                    if (!Regex.Match(li[i].ToString(), @"\[key\..{8}\]", RegexOptions.IgnoreCase).Success)
                    {
                        nli.Add(li[i]);
                    }
                }
            }
            return nli;
        }
        /// <summary>
        /// Crosses one marker's values into an existing list: every string in Old containing key
        /// yields one copy per value in This, with all occurrences of key replaced. Strings without
        /// key are skipped. New strings are appended only after the scan, so they are not rescanned
        /// in the same call.
        /// </summary>
        public static void PrrList(string key, ArrayList Old, ArrayList This)
        {
            ArrayList result = new ArrayList();
            for (int i = 0; i < Old.Count; i++)
            {
                string str = Old[i].ToString();
                if (str.IndexOf(key) < 0)
                {
                    continue;
                }
                ArrayList li = new ArrayList();
                for (int j = 0; j < This.Count; j++)
                {
                    li.Add(str.Replace(key, This[j].ToString()));
                }
                result.AddRange(li);
            }
            Old.AddRange(result);
        }
        /// <summary>
        /// 通过分析，获取相应的序列
        /// </summary>
        /// <param name="Key">已解析的序列</param>
        /// <returns>按序列产生的列表</returns>
        public static ArrayList AIC(string Key)
        {
            ArrayList result = new ArrayList();
            string tmp = "";
            //解析Key的可能
            if (Regex.Match(Key, @"(N|Number)\(.+?\)", RegexOptions.IgnoreCase).Success) { tmp = "数字"; }
            if (Regex.Match(Key, @"(C|Char)\(.+?\)", RegexOptions.IgnoreCase).Success) { tmp = "字母"; }
            if (Regex.Match(Key, @"(S|String)\(.+?\)", RegexOptions.IgnoreCase).Success) { tmp = "字符"; }
            if (Regex.Match(Key, @"(T|Time|DateTime)\(.{0,}?\)", RegexOptions.IgnoreCase).Success) { tmp = "时间"; }
            if (Regex.Match(Key, @"(D|DB|DataBase|Data)\(.+?\)", RegexOptions.IgnoreCase).Success) { tmp = "数据库"; }
            MatchCollection ms = null;
            switch (tmp)
            {
                case "数字":
                    // Syntax is N(start,end[,step][,width][,'pad'][,direction]), with ',', '|' or
                    // a full-width comma as separator. The empty named groups are numbered after
                    // all unnamed ones. The indexes used below are therefore 2 start, 3 end, 4
                    // step clause, 6 width clause, 9 quoted pad text and 11 direction word.
                    ms = Regex.Matches(Key, @"(N|Number) *\((?<g1>)(\d+) *[,|，] *(?<g2>)(\d+) *([,|，] *(?<g3>)(\d+))? *([,|，] *(?<g4>)(\d+))? *([,|，] *\'(?<g5>)(.+?)\')? *([,|，] *(?<g6>)(([a-zA-Z]{1,10})?))? *\)", RegexOptions.IgnoreCase);
                    if (ms.Count >= 1)
                    {
                        int start = ms[0].Groups[2].Value.ToInt();
                        int end = ms[0].Groups[3].Value.ToInt();
                        // Groups 4 and 6 include their leading separator, which is stripped before
                        // conversion. A step of 0 or 1 ends up as 1.
                        int add = Math.Abs(ms[0].Groups[4].Value.Replace(",", "").Replace("，", "").ToInt());
                        int filllen = Math.Abs(ms[0].Groups[6].Value.Replace(",", "").Replace("，", "").ToInt());
                        if (!(add > 1)) add = 1;
                        string lod = ms[0].Groups[9].Value;
                        if (lod == "") lod = "0";
                        // The pad character is the first character of the quoted text, or '0' when
                        // none is given. Direction defaults to left.
                        char fc = lod.ToCharArray()[0];
                        if (fc.ToString().Length == 0) fc = '0';
                        string to = ms[0].Groups[11].Value.ToLower();
                        if (to == "") to = "l";
                        // Reversed bounds are swapped, so output is always ascending: N(5,1)
                        // yields 1 to 5.
                        if (start <= end)
                        {
                            for (int i = start; i <= end; i += add)
                            {
                                if (to == "left" || to == "l")
                                {
                                    // Example: N(1,10,3,3) yields 001, 004, 007, 010. Any
                                    // direction other than 'l' or 'left' pads on the right, so
                                    // N(1,2,1,3,'x',r) yields 1xx, 2xx.
                                    result.Add(i.ToString().PadLeft(filllen, fc));
                                }
                                else
                                {
                                    result.Add(i.ToString().PadRight(filllen, fc));
                                }
                            }
                        }
                        else
                        {
                            for (int i = end; i <= start; i += add)
                            {
                                if (to == "left" || to == "l")
                                {
                                    result.Add(i.ToString().PadLeft(filllen, fc));
                                }
                                else
                                {
                                    result.Add(i.ToString().PadRight(filllen, fc));
                                }
                            }
                        }
                    }
                    else
                    {
                        result.Add(Key);
                    }
                    break;
                case "字母":
                    ms = Regex.Matches(Key, @"(C|Char) *\((?<g1>)([a-zA-Z]) *[,|，] *(?<g2>)([a-zA-Z]) *([,|，] *(?<g3>)(\d+))? *([,|，] *(?<g4>)(\d+))? *([,|，] *\'(?<g5>)(.{0,}?)\')? *([,|，] *(?<g6>)(([a-zA-Z]{1,10})?))? *\)", RegexOptions.IgnoreCase);
                    if (ms.Count >= 1)
                    {
                        string abc = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ";
                        char[] arabc = abc.ToCharArray();
                        // Letters are positioned in abc, lower case 0 to 25 and then upper case 26
                        // to 51, and IndexOf is case sensitive. So C(a,Z) runs a to z then A to Z
                        // (52 values), and C(x,c) is swapped to run c to x. C(a,e,2) yields a, c,
                        // e.
                        int start = abc.IndexOf(ms[0].Groups[2].Value);
                        int end = abc.IndexOf(ms[0].Groups[3].Value);
                        int add = Math.Abs(ms[0].Groups[4].Value.Replace(",", "").Replace("，", "").ToInt());
                        int filllen = Math.Abs(ms[0].Groups[6].Value.Replace(",", "").Replace("，", "").ToInt());
                        if (!(add > 1)) add = 1;
                        string lod = ms[0].Groups[9].Value;
                        if (lod == "") lod = "0";
                        char fc = lod.ToCharArray()[0];
                        if (fc.ToString().Length == 0) fc = '0';
                        string to = ms[0].Groups[11].Value.ToLower();
                        if (to == "") to = "l";
                        if (start <= end)
                        {
                            for (int i = start; i <= end; i += add)
                            {
                                if (to == "left" || to == "l")
                                {
                                    result.Add(arabc[i].ToString().PadLeft(filllen, fc));
                                }
                                else
                                {
                                    result.Add(arabc[i].ToString().PadRight(filllen, fc));
                                }
                            }
                        }
                        else
                        {
                            for (int i = end; i <= start; i += add)
                            {
                                if (to == "left" || to == "l")
                                {
                                    result.Add(arabc[i].ToString().PadLeft(filllen, fc));
                                }
                                else
                                {
                                    result.Add(arabc[i].ToString().PadRight(filllen, fc));
                                }
                            }
                        }
                    }
                    else
                    {
                        result.Add(Key);
                    }
                    break;
                case "字符":
                    ms = Regex.Matches(Key, @"(S|String) *\((?<g1>)(.+?)\)", RegexOptions.IgnoreCase);
                    if (ms.Count >= 1)
                    {
                        // S(red,green,blue) yields the text between the parentheses, up to the
                        // first ')', split on commas by Extension.SplitArrList.
                        result = Extension.SplitArrList(ms[0].Groups[2].Value, @",");
                    }
                    else
                    {
                        result.Add(Key);
                    }
                    break;
                case "时间":
                    ms = Regex.Matches(Key, @"(T|Time|DateTime) *\((?<g1>)(.{0,}?)\)", RegexOptions.IgnoreCase);
                    if (ms.Count >= 1)
                    {
                        string g1 = ms[0].Groups[2].Value;
                        string[] g1s = Extension.SplitArr(g1, ",");
                        // Dates are whole OLE Automation day numbers with the time of day
                        // truncated, so start and end default to today and the step counts days.
                        int stime = (int)DateTime.Now.ToOADate();
                        int etime = stime;
                        int add = 1;
                        //间隔设置
                        if (g1s.Length >= 4)
                        {
                            add = g1s[3].ToInt();
                        }
                        // The fourth item is the step in days; zero or negative becomes 1.
                        if (add <= 0) add = 1;

                        MatchCollection gms = null;
                        for (int i = 0; i < g1s.Length; i++)
                        {
                            // Within the first two items, now<n> is rewritten in g1 as today plus
                            // n days in yyyy-MM-dd form, item 0 for the start and item 1 for the
                            // end. So T(now<-1>,now<1>) becomes a literal date range.
                            gms = Regex.Matches(g1s[i], @"(now) *\<(?<g1>)(.{0,}?)\>", RegexOptions.IgnoreCase);
                            //如果为正常可解析的时间 now<2012-1-1> 或 now<0>
                            if (gms.Count >= 1)
                            {
                                if (gms[0].Groups.Count >= 2)
                                {
                                    string rs = gms[0].Value; //<**> 替换之前的完整串
                                    if (i == 0)
                                    {
                                        //起始时间加
                                        stime = stime + gms[0].Groups[2].Value.ToInt();
                                        string sd = DateTime.FromOADate(stime).ToString("yyyy-MM-dd");
                                        //现在已经替换为所需要的时间 例如 now<0>	==>	2012-1-1
                                        g1 = g1.Replace(rs, sd);
                                    }
                                    //结束时间加上规定天数
                                    if (i == 1)
                                    {
                                        etime = etime + gms[0].Groups[2].Value.ToInt();
                                        string ed = DateTime.FromOADate(etime).ToString("yyyy-MM-dd");
                                        //现在已经替换为所需要的时间 例如 now<0>	==>	2012-1-1
                                        g1 = g1.Replace(rs, ed);
                                    }
                                }
                            }
                            else
                            {
                                #region 如果输入的起始时间错误 则出现错误用默认的当前时间
                                try
                                {
                                    // An item without now<n> triggers another attempt to parse the
                                    // first item as the start date. On failure, the earlier value
                                    // stays.
                                    stime = (int)DateTime.Parse(g1s[0]).ToOADate();
                                    etime = stime;
                                }
                                catch
                                {
                                }
                                #endregion
                            }
                            if (i >= 2)
                            {
                                break;
                            }
                        }

                        // The rewritten text is split again, and its first three items are read as
                        // start, end and output format. An unparseable date keeps the earlier
                        // value, so an unreadable end stays equal to the start.
                        g1s = Extension.SplitArr(g1, ",");
                        if (g1s.Length >= 1)
                        {
                            #region 如果输入的起始时间错误 则出现错误用默认的当前时间
                            try
                            {
                                stime = (int)DateTime.Parse(g1s[0]).ToOADate();
                                etime = stime;
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                        if (g1s.Length >= 2)
                        {
                            #region 如果输入的结束时间错误 则沿用起始时间
                            try
                            {
                                etime = (int)DateTime.Parse(g1s[1]).ToOADate();
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                        string DataFormat = "yyyy-MM-dd";
                        if (g1s.Length >= 3)
                        {
                            #region 如果获取输入日期格式
                            try
                            {
                                DataFormat = g1s[2];
                            }
                            catch
                            {
                            }
                            #endregion
                        }
                        // Bounds are ordered first, so T(now<1>,now<-1>,yyyyMMdd) lists yesterday,
                        // today and tomorrow in ascending order. A step of 2 skips the middle day.
                        int max = Math.Max(stime, etime);
                        int min = Math.Min(stime, etime);
                        for (int i = min; i <= max; i += add)
                        {
                            string sstr = "";
                            try
                            {
                                sstr = DateTime.FromOADate(i).ToString(DataFormat);
                            }
                            catch (Exception ex)
                            {
                                // An invalid format shows the error in a message box and adds an
                                // empty string for that day.
                                MessageBox.Show(ex.Message);
                            }
                            result.Add(sstr);
                        }
                    }
                    else
                    {
                        result.Add(Key);
                    }
                    break;
                case "数据库":
                    ms = Regex.Matches(Key, @"(D|DB|DataBase|Data) *\((?<g1>)(.{0,}?)\)", RegexOptions.IgnoreCase);
                    if (ms.Count >= 1)
                    {
                        ArrayList ssl = Extension.SplitArrList(ms[0].Groups[2].Value, @",");
                        // D(name1,name2) opens the default connection. For each trimmed name, it
                        // reads the first row of table 序列 whose 名称 equals it, with single quotes
                        // doubled in the literal. Names with no row add nothing.
                        Me.DB.Access.UsingDefaultConntionString();
                        DataTable dt = new DataTable();
                        for (int i = 0; i < ssl.Count; i++)
                        {
                            dt = Me.DB.Access.DataTable("select top 1 * from 序列 where 名称 = '" + ssl[i].ToString().Trim().Replace("'", "''") + "'");
                            if (dt != null && dt.Rows.Count > 0)
                            {
                                // The stored text is split on line feeds, and every piece, empty
                                // ones included, is appended in name order.
                                result.AddRange(dt.Rows[0]["序列"].ToString().Split("\n".ToCharArray()));
                            }
                        }
                    }
                    else
                    {
                        result.Add(Key);
                    }
                    break;
                // With no recognised keyword, the placeholder text itself is the only value, so
                // AIList leaves it verbatim. Each case does the same when its detailed pattern
                // fails.
                default:
                    result.Add(Key);
                    break;
            }
            return result;
        }
    }
}
