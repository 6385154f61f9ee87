/*
 * Each getter reloads the file and returns the value attribute of the appSettings child at a fixed
 * position. The two page-size getters parse that text as int.
 */
using System;
using System.Xml;

namespace WelmeZo.Web.WebComponents
{
	/// <summary>
	/// GetConfig 的摘要说明：按位置读取 site.config 中 appSettings 的各项
	/// （0 主题每页条数，1 贴子每页条数，2 站点名称，3 版权文字，4 版权链接，5 备案号）。
	/// </summary>
	public class GetConfig
	{
		private static string GetValue(string filename, int index)
		{
			XmlDocument xmldoc = new XmlDocument();
			// With no resolver, DTDs or entities the file references are not fetched.
			xmldoc.XmlResolver = null;
			xmldoc.Load(filename);
			foreach (XmlElement xe in xmldoc.DocumentElement.ChildNodes)
			{
				if (xe.Name.ToLower() == "appsettings")
				{
					// The position counts every child node, comments included, so adding a comment
					// or reordering entries shifts which value each getter returns.
					return xe.ChildNodes.Item(index).Attributes["value"].Value;
				}
			}
			// Reached only when the root has no appSettings element; the int getters then throw
			// from int.Parse(null).
			return null;
		}

		public static int GetTopicPageSize(string filename)
		{
			return int.Parse(GetValue(filename, 0));
		}

		public static int GetPostsPageSize(string filename)
		{
			return int.Parse(GetValue(filename, 1));
		}

		public static string GetTitle(string filename)
		{
			return GetValue(filename, 2);
		}

		public static string GetCopy(string filename)
		{
			return GetValue(filename, 3);
		}

		public static string GetCopyLink(string filename)
		{
			return GetValue(filename, 4);
		}

		public static string GetBeian(string filename)
		{
			return GetValue(filename, 5);
		}
	}
}
