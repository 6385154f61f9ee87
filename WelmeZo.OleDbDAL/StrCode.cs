/*
 * Escapes text for HTML display and for single-quoted SQL literals, partly reverses that escaping,
 * and masks an IP address's last segment for display.
 */
using System;


namespace WelmeZo.OleDbDAL
{
    /// <summary>
    /// StrCode 的摘要说明
    /// </summary>
    public sealed class StrCode
    {
        public static String StrEncode(String str)
        {
            // Ampersands go first so the entities added by later replacements are not escaped
            // again.
            str = str.Replace("&", "&amp;");
            str = str.Replace("'", "''");
            str = str.Replace("\"", "&quot;");
            str = str.Replace(" ", "&nbsp;");
            str = str.Replace("<", "&lt;");
            str = str.Replace(">", "&gt;");
            str = str.Replace("\n", "<br>");
            str = str.Replace("\r", "");
            return str;
        }

        public static String StrDecode(String str)
        {
            str = str.Replace("\n", "<br>");
            str = str.Replace("&gt;", ">");
            str = str.Replace("&lt;", "<");
            str = str.Replace("&nbsp;", " ");
            str = str.Replace("&quot;", "\"");
            return str;
        }

        /// <summary>
        /// 显示用的IP地址：隐去最后一段，如 192.168.1.*
        /// </summary>
        public static String FormatIp(String ip)
        {
            int i = ip.LastIndexOfAny(new char[] { '.', ':' });
            if (i < 0)
            {
                return ip;
            }
            return ip.Substring(0, i + 1) + "*";
        }

    }
}
