/*
 * Regex and length checks for the app's input fields (meeting number, passwords, nickname, email,
 * enterprise account, server address, verification code), plus a case-insensitive substring test
 * and a CJK character test. Every Check method except CheckStringContains returns false for null
 * or empty input before any regex runs, so callers need no null guard of their own.
 */
using System;
using System.Text.RegularExpressions;

namespace SelmeVex.Utils
{
    /// <summary>
    /// 输入校验
    /// </summary>
    class CheckUtil
    {
        /// <summary>
        /// 会议号：数字，可用"-"分隔（如 123-456-7890），最多10位数字；单个数字字符也通过（逐字输入时校验）
        /// </summary>
        public static bool CheckConferenceId(string id)
        {
            // The regex allows digit groups joined by single hyphens, with no leading, trailing or
            // doubled hyphen, and the length limit counts digits only: "123-456-7890" passes with
            // 10 digits, while "123-456-78901" fails with 11.
            return !string.IsNullOrEmpty(id) && Regex.IsMatch(id, @"^\d+(-\d+)*$") && id.Replace("-", "").Length <= 10;
        }

        /// <summary>
        /// 会议密码：6位数字
        /// </summary>
        public static bool CheckMeetingPassword(string password)
        {
            return !string.IsNullOrEmpty(password) && Regex.IsMatch(password, @"^\d{6}$");
        }

        /// <summary>
        /// 昵称：非空白，最多32个字符
        /// </summary>
        public static bool CheckNickName(string name)
        {
            return !string.IsNullOrWhiteSpace(name) && name.Length <= 32;
        }

        /// <summary>
        /// 新密码：4-16位可见ASCII字符（不含空格）
        /// </summary>
        public static bool CheckNewPassword(string password)
        {
            // The range \x21-\x7E runs from '!' to '~' and leaves out space, so "ab cd" fails on
            // the space and "abc" fails for being too short.
            return !string.IsNullOrEmpty(password) && Regex.IsMatch(password, @"^[\x21-\x7E]{4,16}$");
        }

        /// <summary>
        /// 登录密码：4-16位，不含空白
        /// </summary>
        public static bool CheckPassword(string password)
        {
            // \S admits any non-whitespace character, including non-ASCII, so "密码密码" passes here
            // but fails CheckNewPassword.
            return !string.IsNullOrEmpty(password) && Regex.IsMatch(password, @"^\S{4,16}$");
        }

        public static bool CheckEmail(string email)
        {
            return !string.IsNullOrEmpty(email) && Regex.IsMatch(email, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// 企业账号：字母、数字及 _ . @ -，最多64位
        /// </summary>
        public static bool CheckEnterpriseAccount(string account)
        {
            return !string.IsNullOrEmpty(account) && Regex.IsMatch(account, @"^[A-Za-z0-9_.@-]{1,64}$");
        }

        /// <summary>
        /// 服务器地址：[http(s)://]域名或IP[:端口]
        /// </summary>
        public static bool CheckServerAddress(string address)
        {
            return !string.IsNullOrEmpty(address) && Regex.IsMatch(address, @"^(https?://)?[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*(:\d{1,5})?/?$");
        }

        /// <summary>
        /// 验证码：4-6位数字
        /// </summary>
        public static bool CheckVerificationCode(string code)
        {
            return !string.IsNullOrEmpty(code) && Regex.IsMatch(code, @"^\d{4,6}$");
        }

        /// <summary>
        /// text 是否包含 search（不区分大小写）
        /// </summary>
        public static bool CheckStringContains(string search, string text)
        {
            if (string.IsNullOrEmpty(search))
            {
                // An empty or null search counts as found in any text, even null text.
                return true;
            }
            return text != null && text.IndexOf(search, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// s[index] 是否为汉字
        /// </summary>
        public static bool IsChineseLetter(string s, int index)
        {
            // An index outside the string gives false instead of throwing.
            return s != null && index >= 0 && index < s.Length && s[index] >= '\u4e00' && s[index] <= '\u9fa5';
        }
    }
}
