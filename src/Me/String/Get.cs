/*
 * Static text helpers. Email returns "" when nothing matches. The Time methods format a DateTime
 * as Chinese date text, and one of them converts it to a lunisolar date with a leap-month mark.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Me.String
{
    public class Get
    {
        /// <summary>
        /// 取出文本中的电子邮件地址，如 "name&lt;address&gt;" 或单独的地址；没有时返回 ""
        /// </summary>
        public static string Email(string text)
        {
            Match inBrackets = Regex.Match(text, @"<\s*([^<>\s]+@[^<>\s]+)\s*>");
            if (inBrackets.Success)
            {
                return inBrackets.Groups[1].Value;
            }
            // Fallback: the first bare address with at least one dotted part after @; Match.Value
            // is "" when there is no match.
            return Regex.Match(text, @"[\w.+-]+@[\w-]+(\.[\w-]+)+").Value;
        }

        /// <summary>
        /// 编码转换：按原编码取得字节，再按新编码读回
        /// </summary>
        public static string CharGroup(string text, string oldEncoding, string newEncoding)
        {
            // The bytes from the old encoding are decoded with the new one, so the result differs
            // from the input wherever the two encodings map those bytes differently.
            byte[] bytes = System.Text.Encoding.GetEncoding(oldEncoding).GetBytes(text);
            return System.Text.Encoding.GetEncoding(newEncoding).GetString(bytes);
        }

        /// <summary>
        /// 第一个匹配的文本，没有时返回 ""
        /// </summary>
        public static string RegexValue(string text, string pattern)
        {
            return Regex.Match(text, pattern).Value;
        }

        public class Time
        {
            public static string ChineseHourLong(DateTime time)
            {
                // Single-letter fields are not zero-padded: 2011-03-05 14:07 gives 2011年3月5日
                // 14时7分.
                return time.ToString("yyyy年M月d日 H时m分");
            }

            public static string ChineseHourFull(DateTime time)
            {
                return time.ToString("yyyy年M月d日 H时m分s秒");
            }

            /// <summary>
            /// 农历日期，如 "农历2011年闰2月3日"
            /// </summary>
            public static string ChineseCalendar(DateTime time)
            {
                ChineseLunisolarCalendar calendar = new ChineseLunisolarCalendar();
                int year = calendar.GetYear(time);
                int month = calendar.GetMonth(time);
                // GetLeapMonth is 0 when the year has no leap month; otherwise it is the 1-based
                // position of the leap month, which follows the regular month it repeats.
                int leap = calendar.GetLeapMonth(year);
                string leapText = "";
                // With leap = 3, position 3 becomes 闰2 and position 4 becomes 3, since every month
                // from the leap one onward shifts down by one.
                if (leap > 0 && month >= leap)
                {
                    leapText = month == leap ? "闰" : "";
                    month--;
                }
                return "农历" + year + "年" + leapText + month + "月" + calendar.GetDayOfMonth(time) + "日";
            }
        }
    }
}
