/*
 * Checks that the whole text is a single address, using Get.Email's fallback pattern anchored at
 * both ends.
 */
using System.Text.RegularExpressions;

namespace Me.String
{
    public class Var
    {
        /// <summary>
        /// 是否为一个格式正确的电子邮件地址
        /// </summary>
        public static bool Email(string text)
        {
            return Regex.IsMatch(text, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }
    }
}
