/*
 * Checks the static helpers the pages rely on: CleanString for user input, StrCode.FormatIp for
 * shown addresses, and GetConfig for site settings read from a given file.
 */
using System.IO;
using WelmeZo.OleDbDAL;
using WelmeZo.Web.WebComponents;
using Xunit;

namespace WelmeZo.Tests
{
	/// <summary>
	/// The rules the pages rest on: input cleaning, the shown IP and site.config's positions.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void InputTextTrimsCutsCollapsesAndDropsMarkupButKeepsQuotes()
		{
			// Trims both ends, collapses the run of spaces and tab to one space.
			Assert.Equal("a b", CleanString.InputText("  a  \t b  ", 25));
			// The second argument is the maximum length, so "abcdef" is cut to three characters.
			Assert.Equal("abc", CleanString.InputText("abcdef", 3));
			Assert.Equal("it's bold", CleanString.InputText("it's <b>bold</b>", 50));
		}

		[Fact]
		public void StripScriptDropsScriptsEventsAndJavascriptLinksAndKeepsTheRest()
		{
			// The upper-case opening tag shows scripts are matched regardless of case.
			Assert.Equal("<b>hi</b>", CleanString.StripScript("<b>hi</b><SCRIPT>alert(1)</script>"));
			// The event attribute goes with its leading space.
			Assert.Equal("<img src=a.gif>", CleanString.StripScript("<img src=a.gif onerror=\"alert(1)\">"));
			// Only the javascript: prefix is dropped; the link and its text stay.
			Assert.Equal("<a href=\"alert(1)\">x</a>", CleanString.StripScript("<a href=\"javascript:alert(1)\">x</a>"));
		}

		[Fact]
		public void FormatIpHidesTheLastPart()
		{
			Assert.Equal("192.168.1.*", StrCode.FormatIp("192.168.1.23"));
			// The part after the last colon is hidden for IPv6, and a value with no separator
			// stays as it is.
			Assert.Equal("::*", StrCode.FormatIp("::1"));
			Assert.Equal("localhost", StrCode.FormatIp("localhost"));
		}

		[Fact]
		public void GetConfigReadsAppSettingsByPosition()
		{
			string file = Path.GetTempFileName();
			// The keys are arbitrary letters, so each getter must read its value by position
			// within appSettings, not by key.
			File.WriteAllText(file, "<configuration><appSettings><add key=\"a\" value=\"15\" /><add key=\"b\" value=\"20\" />"
				+ "<add key=\"c\" value=\"name\" /><add key=\"d\" value=\"copy\" /><add key=\"e\" value=\"link\" /><add key=\"f\" value=\"beian\" />"
				+ "</appSettings></configuration>");
			Assert.Equal(15, GetConfig.GetTopicPageSize(file));
			Assert.Equal(20, GetConfig.GetPostsPageSize(file));
			Assert.Equal("name", GetConfig.GetTitle(file));
			Assert.Equal("copy", GetConfig.GetCopy(file));
			Assert.Equal("link", GetConfig.GetCopyLink(file));
			Assert.Equal("beian", GetConfig.GetBeian(file));
			File.Delete(file);
		}
	}
}
