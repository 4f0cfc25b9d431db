/*
 * A set of extension methods on strings, objects, arrays, ArrayList, DateTime, byte arrays and
 * DataTable that parse, convert, split, sort and format values. Many of them only pass their
 * arguments on to helpers in the Me namespace. Most conversions catch every exception and return a
 * fallback (0, false, DateTime.Now, null or the input) instead of throwing. The split helpers are
 * layered: SplitArrList does the scanning, SplitArr copies its list into an array, and the SplitN
 * overloads index into that array or try a list of separators in turn.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

public static class Extension
{
    /// <summary>
    /// 判断网页编码
    /// </summary>
    public static string CharSet(this string value)
    {
        // The lazy .*? stops at the first '>', so only the first meta tag found is examined.
        Regex r = new Regex(@"\<meta.*?\>{1,1}", RegexOptions.IgnoreCase);
        // Only the first 1000 characters are searched; Math.Min keeps the match range valid for
        // shorter strings, and lower-casing makes the later IndexOf checks case-insensitive.
        string rvalue = r.Match(value, 0, Math.Min(1000, value.Length)).Value.ToLower();
        if (rvalue.IndexOf("charset") >= 1 && rvalue.IndexOf("utf-8") >= 1)
        {
            return "utf-8";
        }
        else
        {
            // This branch and the fallback below both give "gb2312", so any page whose first meta
            // tag lacks both "charset" and "utf-8" is reported as gb2312; WebHtml in Get.cs treats
            // every other result as UTF-8.
            if (rvalue.IndexOf("charset") >= 1 && rvalue.IndexOf("gb2312") >= 1)
            {
                return "gb2312";
            }
        }
        return "gb2312";
    }

    /// <summary>
    /// 编码转换
    /// </summary>
    public static string CharEncoding(this string value, string oldEncoding, string newEncoding)
    {
        try
        {
            // Any exception from CharGroup is swallowed and the input comes back unchanged.
            return Me.String.Get.CharGroup(value, oldEncoding, newEncoding);
        }
        catch
        {
            return value;
        }
    }


    //解析邮件
    public static System.Collections.ArrayList MailDecode(this string value)
    {
        string mail = value;
        // The 16-character value from GetRndChar stands in for every newline while the regex below
        // runs, and is turned back into newlines before each part is decoded.
        string tw = Me.String.MessageKey.GetRndChar(16);
        string charset = "";
        // The charset comes from the first charset="..." attribute and applies to every part; if
        // none is found, the parts are decoded with Encoding.Default.
        Regex regex = new Regex("charset=\"(?<g1>[a-xA-Z0-9- ]{2,20}?)\"", RegexOptions.None);
        if (regex.Matches(mail).Count >= 1)
        {
            charset = regex.Matches(mail)[0].Groups[1].Value.Trim();
        }
        // The '.' in the regex below does not match '\n' without Singleline, so newlines are
        // swapped out first to let one match span a multi-line base64 body.
        mail = Replace(mail, "\n", tw, true, true);
        // Each match runs lazily from a base64 transfer header up to the nearest
        // "------=_NextPart" boundary, so one match is produced per base64 part.
        Regex regex2 = new Regex("Content-Transfer-Encoding: base64(?<g1>.{1,}?)(------=_NextPart)", RegexOptions.None);

        System.Collections.ArrayList arrlist = new System.Collections.ArrayList();
        foreach (Match match in regex2.Matches(mail))
        {
            string s = "";
            try
            {
                // In .NET numbering, unnamed groups come before named ones, so the boundary group
                // is 1 and the named body group g1 is 2. The marker is turned back into newlines
                // because FromBase64String skips whitespace.
                byte[] buffer = System.Convert.FromBase64String(Replace(match.Groups[2].Value, tw, "\n", true, true));
                if (charset != "")
                {
                    s = System.Text.Encoding.GetEncoding(charset).GetString(buffer);
                }
                else
                {
                    s = System.Text.Encoding.Default.GetString(buffer);
                }
                // A part that fails to decode or convert is skipped by the empty catch, so the
                // list can hold fewer items than there were matches.
                arrlist.Add(s);
            }
            catch
            {
            }
        }
        return arrlist;
    }

    //Array排序
    public static void Sort(this object[] value)
    {
        // The values are sorted in an ArrayList with its default comparer and written back in
        // place; elements that cannot be compared with each other make Sort throw.
        System.Collections.ArrayList ArrL = new System.Collections.ArrayList();
        ArrL.AddRange(value);
        ArrL.Sort();
        for (int Sort = 0; Sort < value.Length; Sort++)
        {
            value[Sort] = ArrL[Sort];
        }
    }

    /// <summary>
    /// 用指定符号分割字符串
    /// </summary>
    public static string ToString(this object[] value, string Gr)
    {
        // Values are joined with Gr between them; ParseString turns null into "", so {1, null,
        // "a"} with "," gives "1,,a", and an empty array gives "".
        string NewValues = "";
        for (int Arrays = 0; Arrays < value.Length; Arrays++)
        {
            if (Arrays >= value.Length - 1)
            {
                NewValues += value[Arrays].ParseString();
            }
            else
            {
                NewValues = NewValues + value[Arrays].ParseString() + Gr;
            }
        }
        return NewValues;
    }
    public static string ToString(this System.Collections.ArrayList value, string Gr)
    {
        string NewValues = "";
        for (int Arrays = 0; Arrays < value.Count; Arrays++)
        {
            if (Arrays >= value.Count - 1)
            {
                NewValues += value[Arrays].ParseString();
            }
            else
            {
                NewValues = NewValues + value[Arrays].ParseString() + Gr;
            }
        }
        return NewValues;
    }
    /// <summary>
    /// 排序数组
    /// </summary>
    public static void Sort(this string[] value)
    {
        // Same in-place sort as the object[] version, with each result converted back through
        // ToString.
        System.Collections.ArrayList ArrL = new System.Collections.ArrayList();
        ArrL.AddRange(value);
        ArrL.Sort();
        for (int Sort = 0; Sort < value.Length; Sort++)
        {
            value[Sort] = ArrL[Sort].ToString();
        }
    }
    /// <summary>
    /// 排序数组
    /// </summary>
    public static void Sort(this int[] value)
    {
        System.Collections.ArrayList ArrL = new System.Collections.ArrayList();
        ArrL.AddRange(value);
        ArrL.Sort();
        for (int Sort = 0; Sort < value.Length; Sort++)
        {
            // The boxed ints are sorted numerically, then turned back into ints through ToString
            // and ToInt.
            value[Sort] = ArrL[Sort].ToString().ToInt();
        }
    }
    /// <summary>
    /// ArrayList转换为 string[]
    /// </summary>
    public static string[] ToStringArr(this System.Collections.ArrayList value)
    {
        string[] arr = new string[value.Count];
        for (int i = 0; i < value.Count; i++)
        {
            // ToString is called directly here, not ParseString.
            arr[i] = value[i].ToString();
        }
        return arr;
    }

    #region 字符串函数
    /// <summary>
    /// 截取当前长度的字符串从左往右
    /// </summary>
    public static string Left(this string value, int Len)
    {
        int Lenl = value.Length;
        // A string shorter than Len comes back whole; a negative Len makes Substring throw.
        if (Lenl >= Len)
        {
            return value.Substring(0, Len);
        }
        else
        {
            return value;
        }
    }
    /// <summary>
    /// 删除字符串中的html标签
    /// </summary>
    public static string ToText(this string value)
    {
        return Me.String.Regexs.HTMLtoText(value);
    }
    /// <summary>
    /// 截取当前长度的字符串从右往左
    /// </summary>
    public static string Right(this string value, int Len)
    {
        int Lenl = value.Length;
        if (Lenl >= Len)
        {
            // Takes the last Len characters, for example "abcdef".Right(2) gives "ef".
            return value.Substring(Lenl - Len, Len);
        }
        else
        {
            return value.Substring(0, Lenl);
        }
    }







    /// <summary>
    /// 不区分大小写置换重复字符
    /// </summary>
    /// <param name="value">当前字符串</param>
    /// <param name="strRe">要被替换的字符</param>
    /// <param name="strTo">替换成的字符</param>
    public static string ReplaceSame(this string value, string strRe, string strTo)
    {
        // The match is found in a lower-cased copy, and the cut is made in the original string, so
        // the text outside the matches keeps its case.
        string rValue = value.ToLower();
        string rstrRe = strRe.ToLower();
        int First = rValue.IndexOf(rstrRe);
        if (First != -1)
        {
            //前面的字符加上strTo，再对其后的部分继续替换
            value = value.Substring(0, First) + strTo + value.Substring(First + strRe.Length).ReplaceSame(strRe, strTo);
        }
        return value;
    }


    /// <summary>
    /// 通用替换方法
    /// </summary>
    public static string Replace(this string PerConts, string ReplaseOld, string ReplaseNew, bool supportReg, bool supportSame)
    {
        // Both flags are passed on unchanged; what they do is decided in ReplaseThis.
        return Me.String.Set.ReplaseThis(PerConts, ReplaseOld, ReplaseNew, supportReg, supportSame);
    }

    public static string Replace(this string PerConts, string ReplaseOld, string ReplaseNew, int ReplaseIndex)
    {
        return Me.String.Set.ReplaceIndex(PerConts, ReplaseOld, ReplaseNew, ReplaseIndex);
    }

    /// <summary>
    /// 正则匹配
    /// </summary>
    public static string RegexValue(this string value, string Reg)
    {
        return Me.String.Get.RegexValue(value, Reg);
    }

    /// <summary>
    /// 按长度截取字符串
    /// </summary>
    public static string SubLeft(this string s, int length)
    {
        // The result is limited by width, not by character count. In little-endian UTF-16, each
        // even byte adds 1 to n and each nonzero odd (high) byte adds 1 more, so a character above
        // U+00FF counts 2. For example, "ab中" with length 3 counts 1, 1, then 1 on the low byte of
        // 中, and the loop stops with i = 5.
        byte[] bytes = System.Text.Encoding.Unicode.GetBytes(s);
        int n = 0; //  表示当前的字节数
        int i = 0; //  要截取的字节数
        for (; i < bytes.GetLength(0) && n < length; i++)
        {
            if (i % 2 == 0)
            {
                n++;    //  在UNICODE编码中，两个字节表示一个字符，因此，如果是汉字，n   +=   2    
            }
            else
            {
                if (bytes[i] > 0)
                    n++;     //  对UNICODE编码中的后面一个字节进行判断    
            }
        }
        //  如果i为奇数时，处理成偶数
        if (i % 2 == 1)
        {
            if (bytes[i] > 0)
                i--;
            else
                i++;
        }
        return System.Text.Encoding.Unicode.GetString(bytes, 0, i);
    }

    /// <summary>
    /// 获得字符串的长度（字节数）
    /// </summary>
    public static int Len(this string s)
    {
        // This is the UTF-16 byte count, two per character, so "ab中" gives 6; it is not the width
        // that SubLeft measures.
        return System.Text.Encoding.Unicode.GetBytes(s).Length;
    }
    #endregion
    #region 转换函数
    /// <summary>
    /// 总是转换为int值
    /// </summary>
    public static int ToInt(this string s)
    {
        try
        {
            // A null string converts to 0; text that is not an integer, a decimal such as "1.5",
            // and out-of-range values also return 0 through the catch.
            return System.Convert.ToInt32(s);
        }
        catch
        {
            return 0;
        }
    }
    public static bool ToBool(this string s)
    {
        try
        {
            // Only "true" or "false", in any letter case and with surrounding spaces allowed,
            // parse; any other text, such as "1", gives false.
            return System.Convert.ToBoolean(s);
        }
        catch
        {
            return false;
        }
    }
    public static string ToBoolCN(this string s)
    {
        // The Chinese word for yes is returned when ToBool succeeds with true, and the word for no
        // in every other case, including text that does not parse.
        if (s.ToBool() == true)
        {
            return "是";
        }
        else
        {
            return "否";
        }
    }
    public static string ToBoolSex(this string s)
    {
        // The word for male is returned only for text that parses as true; everything else gives
        // the word for female.
        if (s.ToBool() == true)
        {
            return "男";
        }
        else
        {
            return "女";
        }
    }
    public static string ToBoolCN(this bool s)
    {
        if (s == true)
        {
            return "是";
        }
        else
        {
            return "否";
        }
    }
    public static string ToBoolSex(this bool s)
    {
        if (s == true)
        {
            return "男";
        }
        else
        {
            return "女";
        }
    }
    /// <summary>
    /// 总是转换为double值
    /// </summary>
    public static double ToDouble(this string s)
    {
        try
        {
            // Parsing uses the current culture, so whether "1,5" or "1.5" is read as a decimal
            // depends on the machine; failures give 0.0.
            return System.Convert.ToDouble(s);
        }
        catch
        {
            return 0.0;
        }
    }
    public static float ToFloat(this string s)
    {
        try
        {
            return System.Convert.ToSingle(s);
        }
        catch
        {
            return 0.0F;
        }
    }
    /// <summary>
    /// 总是转换为DateTime值
    /// </summary>
    public static System.DateTime ToDateTime(this string s)
    {
        try
        {
            // A failed parse returns the current time, so a failure looks the same to the caller
            // as a valid "now".
            return System.DateTime.Parse(s);
        }
        catch
        {
            return DateTime.Now;
        }
    }
    /// <summary>
    /// 将Object解析为String
    /// </summary>
    public static string ParseString(this object s)
    {
        if (s != null)
        {
            return s.ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// 加密要保存的密码,只有当前用户能解开
    /// </summary>
    public static string ToProtect(this string s)
    {
        // The UTF-8 bytes are encrypted with Windows DPAPI in CurrentUser scope and
        // Base64-encoded, so only the same Windows user account can decrypt them.
        return Convert.ToBase64String(System.Security.Cryptography.ProtectedData.Protect(Encoding.UTF8.GetBytes(s), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
    }

    /// <summary>
    /// 解开 ToProtect 加密的密码;早先以明文保存的密码原样返回
    /// </summary>
    public static string ToUnprotect(this string s)
    {
        try
        {
            // Text that is not valid Base64, or that fails to decrypt, throws and falls through to
            // the catch, which is how plain-text input comes back unchanged.
            return Encoding.UTF8.GetString(System.Security.Cryptography.ProtectedData.Unprotect(Convert.FromBase64String(s), null, System.Security.Cryptography.DataProtectionScope.CurrentUser));
        }
        catch
        {
            return s;
        }
    }

    /// <summary>
    /// 获得N位相同字符
    /// </summary>
    public static string PadStr(this string s, int N)
    {
        // The string doubles N times, reaching length len·2^N, and then keeps N chars. For
        // example "-".PadStr(4) gives "----", N = 0 gives "", and an empty s stays empty.
        for (int i = 0; i < N; i++)
        {
            s = s + s;
        }
        return Left(s, N);
    }
    #endregion
    #region 时间函数
    /// <summary>
    /// 中文全格式时间
    /// </summary>
    public static string ToLongChina(this System.DateTime Times)
    {
        return Me.String.Get.Time.ChineseHourLong(Times);
    }

    /// <summary>
    /// 中文全格式时间
    /// </summary>
    public static string ToFullChina(this System.DateTime Times)
    {
        return Me.String.Get.Time.ChineseHourFull(Times);
    }

    /// <summary>
    /// 中文全格式时间
    /// </summary>
    public static string ToCalendarChina(this System.DateTime Times)
    {
        return Me.String.Get.Time.ChineseCalendar(Times);
    }
    /// <summary>
    /// 将Object转换为int值
    /// </summary>
    public static int ToInt(this object obj)
    {
        // A null object becomes "" and therefore 0.
        return ParseString(obj).ToInt();
    }

    #endregion
    /// <summary>
    /// 时间枚举
    /// 英文名
    /// </summary>
    public static string ToWeek(this System.DateTime Times)
    {
        // Gives the English enum name, for example "Monday".
        return Times.DayOfWeek.ToString();
    }

    /// <summary>
    /// 时间枚举
    /// 简体中文格式
    /// </summary>
    public static string ToWeekCN(this System.DateTime Times)
    {
        // The lower-cased English name matches exactly one of the replacements below, which turns
        // it into the Chinese weekday name.
        var o = Times.DayOfWeek.ToString().ToLower();
        o = o.Replace("monday", "星期一");
        o = o.Replace("tuesday", "星期二");
        o = o.Replace("wednesday", "星期三");
        o = o.Replace("thursday", "星期四");
        o = o.Replace("friday", "星期五");
        o = o.Replace("saturday", "星期六");
        o = o.Replace("sunday", "星期天");
        return o;
    }

    /// <summary>
    /// 按指定单字符分割（只有一个）
    /// 没有也没关系
    /// </summary>
    public static string SplitFirst(this string str, string F)
    {
        // Returns the text before the first F, for example "a,b".SplitFirst(",") gives "a".
        // Without a match the whole string comes back, and an empty F is found at index 0 and
        // gives "".
        int LocF = str.IndexOf(F);
        if (LocF >= 0)
        {
            return (str.Substring(0, LocF));
        }
        else
        {
            return (str);
        }

    }



    /// <summary>
    /// 获得多次编码后的原始字符
    /// </summary>
    public static string GetString(this string str)
    {
        // A null string is returned as null.
        if (str != null)
        {
            if (str.IndexOf("銆€") >= 0)
            {
                str = CharEncoding(str, "gbk", "gbk");
                str = str.Replace("�?", "<");
            }
            if (str.IndexOf("€?") >= 0)
            {
                str = CharEncoding(str, "gbk", "gbk");
                str = str.Replace("�?", "<");
            }
            str = Replace(str, "�\\?/", "<", true, true);
            str = Replace(str, "�\\?", "<", true, true);

        }
        return str;
    }

    /// <summary>
    /// 按指定单字符分割
    /// 从第一个开始分割
    /// </summary>
    public static string SplitN(this string str, string F, int SplitNum)
    {
        try//如果越界出现错误，则返回否值
        {
            // The index is zero-based, so "a,b,c".SplitN(",", 1) gives "b"; an index past the end
            // throws inside the try and gives "".
            string[] Arrs = SplitArr(str, F);
            if (Arrs != null)
            {
                return Arrs[SplitNum];
            }
        }
        catch
        {
            return "";
        }
        return "";

    }


    /// <summary>
    /// 按指定单字符分割
    /// 从第一个开始分割
    /// </summary>
    public static string SplitN(this string str, System.Collections.ArrayList F, int SplitNum)
    {
        if (F != null)
        {
            int n = F.Count;
            // Separators are tried in list order. The first result that is non-empty and differs
            // from str is taken; a separator that is missing yields str itself at index 0, so that
            // separator is passed over. For example, "a;b" with [",", ";"] and 1 gives "" for ",",
            // then "b".
            for (int i = 0; i < n; i++)
            {
                string SplitNstr = SplitN(str, F[i].ToString(), SplitNum);
                if (SplitNstr != null && SplitNstr != "" && SplitNstr != string.Empty)
                {
                    if (SplitNstr != str)
                    {
                        return SplitNstr;
                    }
                }
            }
        }

        // When no separator produced a result, index 0 falls back to the whole string and any
        // other index to "".
        if (SplitNum == 0)
        {
            return str;
        }
        return string.Empty;
    }

    /// <summary>
    /// 按指定第N个单字符分割
    /// 从第一个开始分割
    /// 除开第几个(SplitNum)之外的其后全部都要
    /// 包含个(SplitNum)
    /// </summary>
    public static string SplitN(this string str, string F, int SplitNum, bool HaveLast)
    {
        if (HaveLast)
        {
            string[] Arrs = SplitArr(str, F);
            int LenF = Arrs.Length;
            string SplitStr = "";
            // Pieces from SplitNum onward are concatenated without the separator, so "a,b,c" with
            // 1 gives "bc".
            for (int i = 0; i < LenF; i++)
            {
                if (i >= SplitNum)
                {
                    SplitStr += Arrs[i].ToString();
                }
            }
            return SplitStr;
        }
        else
        {
            string[] Arrs = SplitArr(str, F);
            int LenF = Arrs.Length;
            string SplitStr = "";
            // The result is "" when SplitNum is past the end.
            if (SplitNum < LenF)
            {
                SplitStr = Arrs[SplitNum].ToString();
            }
            return SplitStr;
        }
    }
    public static string SplitN(this string str, System.Collections.ArrayList F, int SplitNum, bool HaveLast)
    {
        if (F != null)
        {
            int n = F.Count;
            for (int i = 0; i < n; i++)
            {
                // Chooses among the separators with the same rule as the two-argument list
                // overload.
                string SplitNstr = SplitN(str, F[i].ToString(), SplitNum, HaveLast);
                if (SplitNstr != null && SplitNstr != "" && SplitNstr != string.Empty)
                {
                    if (SplitNstr != str)
                    {
                        return SplitNstr;
                    }
                }
            }
        }

        if (SplitNum == 0)
        {
            return str;
        }
        return string.Empty;
    }




    /// <summary>
    /// 按相应批量排序阻断
    /// </summary>
    public static string SplitFirst(this string str, params string[] list)
    {
        // Cutting at each separator in turn leaves the text before the earliest occurrence of any
        // of them, so "a-b_c" with "_" then "-" gives "a-b" and then "a".
        for (int i = 0; i < list.Length; i++)
        {
            str = SplitFirst(str, list[i].ToString());
        }
        return str;
    }


    /// <summary>
    /// 按指定单字符分割
    /// 没有也没关系
    /// </summary>
    public static string[] SplitArr(this string str, string F)
    {
        // Any exception, for example from a null argument, gives an empty array, so callers never
        // get null.
        string[] nullsting = new string[0];
        try
        {
            var arrList = SplitArrList(str, F);
            if (arrList != null)
            {
                string[] _Files = new string[arrList.Count];
                arrList.CopyTo(_Files);
                return _Files;
            }
            else
            {
                return nullsting;
            }

        }
        catch
        {
            return nullsting;

        }
    }

    /// <summary>
    /// 按指定单字符分割
    /// 没有也没关系
    /// </summary>
    public static System.Collections.ArrayList SplitArrList(this string Str, string F)
    {
        // An empty string produces an empty list, not a list with one empty item.
        System.Collections.ArrayList arrayl = new System.Collections.ArrayList();
        int fl = F.Length;
        int l = Str.Length;
        int sn = 1;
        //按自定义分割方式分割
        for (int i = 0; i < l; i += sn)
        {
            sn = Str.IndexOf(F);
            if (sn >= 0)
            {
                string single = Str.Substring(0, sn);
                arrayl.Add(single);
                Str = Str.Substring(sn + fl);
            }
            else
            {
                arrayl.Add(Str);
                break;
            }
        }
        return arrayl;
    }

    /// <summary>
    /// 获得正常文件名字
    /// </summary>
    public static string GetRegexFileName(this string _Name)
    {
        // Doubled angle brackets are collapsed into one full-width bracket first, before single
        // brackets are replaced, so "<<" becomes one 《 and not two.
        _Name = Replace(_Name, "< {0,}<", "《", true, true);
        _Name = Replace(_Name, "> {0,}>", "》", true, true);
        _Name = Replace(_Name, ">", "》", true, true);
        _Name = Replace(_Name, "<", "《", true, true);


        _Name = Replace(_Name, "(", "（", true, true);
        _Name = Replace(_Name, ")", "）", true, true);
        // Characters that Windows does not allow in file names are either dropped or replaced with
        // full-width look-alikes.
        _Name = _Name.Replace("|", "");
        _Name = _Name.Replace("\\", "");
        _Name = _Name.Replace("/", "");
        _Name = _Name.Replace(":", "：");
        _Name = _Name.Replace("*", "");
        _Name = _Name.Replace("?", "？");
        // The named group g1 is empty and comes after the unnamed (.+?) in .NET numbering, so $1
        // is the quoted text: "abc" in straight quotes becomes “abc”. Any quote left unpaired is
        // then removed.
        _Name = Replace(_Name, "\"(?<g1>)(.+?)\"", "“$1”", true, true);
        _Name = Replace(_Name, "\"", "", true, true);
        return _Name;
    }

    /// <summary>
    /// 正则匹配
    /// </summary>
    public static string GetRegexValue(this string _Name, string reg)
    {
        return Me.String.Get.RegexValue(_Name, reg);
    }




    /// <summary>
    /// 将Object类型转化为Byte[]类型
    /// 简化方法
    /// </summary>
    public static byte[] ToByte(this object obj)
    {
        return Me.DB.Memory.toBinarys(obj);
    }
    /// <summary>
    /// 将Byte[]类型转化为Object类型
    /// 简化方法
    /// </summary>
    public static object ToObject(this byte[] bytes)
    {
        try
        {
            return Me.DB.Memory.toObjects(bytes);
        }
        catch
        {
            return null;
        }
    }
    public static object ToObject(this object bytes)
    {
        try
        {
            // A value that is not a byte[] becomes null through the "as" cast before it is passed
            // on; any exception also gives null.
            return Me.DB.Memory.toObjects(bytes as byte[]);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// 选择指定内容赋值新表
    /// </summary>
    public static System.Data.DataTable SelectToDataTable(this System.Data.DataTable ThisDataTable, string SelectExpression)
    {
        // Clone copies only the schema. Rows matching the filter expression are copied with
        // ImportRow, which keeps their values and row state, so the source table is left
        // unchanged.
        System.Data.DataTable dataTable = ThisDataTable.Clone();
        System.Data.DataRow[] dRows = ThisDataTable.Select(SelectExpression);
        for (int i = 0; i < dRows.Length; i++)
        {
            dataTable.ImportRow(dRows[i]);
        }
        return dataTable;
    }
    /// <summary>
    /// 选择指定内容赋值新表
    /// </summary>
    public static System.Data.DataTable SelectToDataTable(this System.Data.DataTable ThisDataTable, string SelectExpression, string SelectSort)
    {
        System.Data.DataTable dataTable = ThisDataTable.Clone();
        // SelectSort uses DataTable sort syntax, for example "Name DESC", and the copied rows keep
        // that order.
        System.Data.DataRow[] dRows = ThisDataTable.Select(SelectExpression, SelectSort);
        for (int i = 0; i < dRows.Length; i++)
        {
            dataTable.ImportRow(dRows[i]);
        }
        return dataTable;
    }

    /// <summary>
    /// 选择指定内容赋值新表
    /// </summary>
    public static System.Data.DataView SelectToDataView(this System.Data.DataTable ThisDataTable, string SelectExpression)
    {
        System.Data.DataTable dataTable = ThisDataTable.Clone();
        System.Data.DataRow[] dRows = ThisDataTable.Select(SelectExpression);
        for (int i = 0; i < dRows.Length; i++)
        {
            dataTable.ImportRow(dRows[i]);
        }
        // The view comes from a new, filtered copy and has no RowFilter or Sort of its own, so it
        // shows the rows in Select's order.
        return dataTable.DefaultView;
    }
    /// <summary>
    /// 选择指定内容赋值新表
    /// </summary>
    public static System.Data.DataView SelectToDataView(this System.Data.DataTable ThisDataTable, string SelectExpression, string SelectSort)
    {
        System.Data.DataTable dataTable = ThisDataTable.Clone();
        System.Data.DataRow[] dRows = ThisDataTable.Select(SelectExpression, SelectSort);
        for (int i = 0; i < dRows.Length; i++)
        {
            dataTable.ImportRow(dRows[i]);
        }
        return dataTable.DefaultView;
    }
}
