/*
 * Holds two static text filters for user input. InputText trims, cuts to a length, collapses
 * whitespace and drops tags; StripScript removes script blocks, on-event attributes and
 * javascript: markers from HTML.
 */
using System;
using System.Text.RegularExpressions;

namespace WelmeZo.Web.WebComponents
{
	/// <summary>
	/// CleanString 的摘要说明：清理用户输入的文本。
	/// </summary>
	public class CleanString
	{
		/// <summary>
		/// 去掉首尾空白与任何标记，连续的空白并为一个空格，长度截到 maxLength。
		/// 引号不加处理：数据层写入时自行转义或用参数。
		/// </summary>
		public static string InputText(string text, int maxLength)
		{
			text = text.Trim();
			if (text.Length > maxLength)
			{
				// The cut happens before whitespace is collapsed and tags removed, so the result
				// can be shorter than maxLength; "a   b" with maxLength 5 becomes "a b".
				text = text.Substring(0, maxLength);
			}
			text = Regex.Replace(text, "[\\s]{2,}", " ");			//两个以上的空白
			text = Regex.Replace(text, "<(.|\\n)*?>", string.Empty);	//任何标记
			return text.Trim();
		}

		/// <summary>
		/// 去掉 HTML 中的脚本：script 块、on 开头的事件属性与 javascript: 链接
		/// </summary>
		public static string StripScript(string html)
		{
			html = Regex.Replace(html, "<script[\\s\\S]*?</script\\s*>", string.Empty, RegexOptions.IgnoreCase);
			// Runs after the block pattern to remove opening script tags that had no closing tag.
			html = Regex.Replace(html, "<script[^>]*>", string.Empty, RegexOptions.IgnoreCase);
			// Matches an attribute whose name starts with on after whitespace, with a
			// double-quoted, single-quoted or bare value.
			html = Regex.Replace(html, "\\son\\w+\\s*=\\s*(\"[^\"]*\"|'[^']*'|[^\\s>]*)", string.Empty, RegexOptions.IgnoreCase);
			html = Regex.Replace(html, "javascript\\s*:", string.Empty, RegexOptions.IgnoreCase);
			return html;
		}
	}
}
