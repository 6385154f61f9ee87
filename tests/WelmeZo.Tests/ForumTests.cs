/*
 * Checks the public board pages over HTTP as a visitor or a signed-in moderator uses them.
 * Expected page sizes and footer texts are derived from site.config through GetConfig. Topics are
 * created through the DataTests helpers and found again by the unique names they carry, so other
 * rows in the database do not disturb the assertions.
 */
using System;
using WelmeZo.Web.WebComponents;
using Xunit;

namespace WelmeZo.Tests
{
	/// <summary>
	/// The forum's pages, used by HTTP as a visitor uses them.
	/// </summary>
	public class ForumTests
	{
		private static readonly string Config = Site.Root + "site.config";

		[Fact]
		public void BoardListsLatestFirstAndBothPagersTurnThePage()
		{
			string user = DataTests.NewName();
			int size = GetConfig.GetTopicPageSize(Config);
			// size+1 topics fill page one and push only the oldest, topic1, onto page two; newest
			// first puts topic(size+1) before topic2.
			for (int i = 1; i <= size + 1; i++)
			{
				DataTests.NewTopic(user, "topic" + i);
			}
			Site site = new Site();
			string html = site.Get("ShowForums.aspx?UserName=" + user);
			Assert.Contains(GetConfig.GetTitle(Config), html);
			Assert.Contains("欢迎您光临", html);
			Assert.Contains(">new</span>", html);
			Assert.Contains("<span id=\"LabTitle\">" + new WelmeZo.BLL.GB_Affiche().GetAfficheTitle(0) + "</span>", html);
			Assert.True(html.IndexOf(">topic" + (size + 1) + "<") < html.IndexOf(">topic2<"));
			Assert.DoesNotContain(">topic1<", html);

			// Both pager controls, MyPager and myPagerTop, turn pages when their name and a page
			// number are posted.
			html = site.Post("ShowForums.aspx?UserName=" + user, "__EVENTTARGET", "MyPager", "__EVENTARGUMENT", "2");
			Assert.Contains(">topic1<", html);
			Assert.DoesNotContain(">topic2<", html);
			html = site.Post("ShowForums.aspx?UserName=" + user, "__EVENTTARGET", "myPagerTop", "__EVENTARGUMENT", "1");
			Assert.Contains(">topic2<", html);
			Assert.DoesNotContain(">topic1<", html);

			// A topic filter matching nothing shows the empty-board message.
			Assert.Contains("论坛暂无主题", new Site().Get("ShowForums.aspx?Topic=" + DataTests.NewName()));
		}

		[Fact]
		public void TopicShowsItsPostsOpensAtTheLastPageAndCountsTheFirstLoad()
		{
			int id = DataTests.NewTopic(DataTests.NewName(), "subject");
			int size = GetConfig.GetPostsPageSize(Config);
			WelmeZo.BLL.GB_Posts posts = new WelmeZo.BLL.GB_Posts();
			// The first post plus size replies gives size+1 posts, so page 2 and the last page
			// hold only the last reply.
			for (int i = 1; i <= size; i++)
			{
				WelmeZo.Model.GB_Posts reply = new WelmeZo.Model.GB_Posts();
				reply.ThreadID = id;
				reply.PostContent = "reply" + i;
				reply.PostIP = "192.168.1.23";
				// Only reply1 has an http blog link, so the site icon disappears when reply1 is
				// off the page.
				reply.BlogUrl = i == 1 ? "http://blog.example/" : "mailto:x";
				reply.EmailId = "a@b.cn";
				reply.QqId = 12345;
				Assert.True(posts.Add(reply));
			}
			Site site = new Site();
			string html = site.Get("ShowPost.aspx?id=" + id);
			Assert.Contains(">reply1<", html);
			Assert.Contains("images/site.gif", html);
			Assert.Contains("images/email.gif", html);
			Assert.Contains("images/oicq.gif", html);
			// The poster's IP is shown with its last part replaced by *.
			Assert.Contains("192.168.1.*", html);
			Assert.DoesNotContain("192.168.1.23", html);
			// The first GET counts a view; the pager postback does not, and a new GET with
			// Goto=lastpost counts another.
			Assert.Equal(1, Views(id));

			html = site.Post("ShowPost.aspx?id=" + id, "__EVENTTARGET", "MyPager", "__EVENTARGUMENT", "2");
			Assert.Contains(">reply" + size + "<", html);
			Assert.Equal(1, Views(id));

			html = site.Get("ShowPost.aspx?id=" + id + "&Goto=lastpost");
			Assert.Contains(">reply" + size + "<", html);
			Assert.DoesNotContain(">reply1<", html);
			Assert.DoesNotContain("images/site.gif", html);
			Assert.Equal(2, Views(id));
		}

		private static int Views(int id)
		{
			return ((WelmeZo.Model.GB_Topic)new WelmeZo.BLL.GB_Topic().ShowPage(1, 1, "ID=" + id)[0]).Views;
		}

		[Fact]
		public void TopicIdThatIsMissingEmptyNotANumberOrUnknownGetsItsMessage()
		{
			Site site = new Site();
			// Missing, empty, non-numeric and unknown ids each start the response with their own
			// plain message.
			Assert.StartsWith("操数错误", site.Get("ShowPost.aspx"));
			Assert.StartsWith("ID不能为空", site.Get("ShowPost.aspx?id="));
			Assert.StartsWith("老大，你想干吗？", site.Get("ShowPost.aspx?id=abc"));
			Assert.StartsWith("该主题不存在？", site.Get("ShowPost.aspx?id=999999999"));
		}

		[Fact]
		public void SearchByTopicAndByUserNameFiltersTheBoard()
		{
			string user = DataTests.NewName();
			string subject = DataTests.NewName();
			DataTests.NewTopic(user, subject);
			Site site = new Site();
			site.Get("Search.aspx");
			site.Post("Search.aspx", "TxtTopic", subject, "CheckKind", "Topic", "BtnSearch", "搜索");
			// The search redirects to the board with Topic or UserName in the query string, as
			// CheckKind chooses.
			Assert.Equal("?Topic=" + subject, site.Address.Query);
			Assert.Contains(">" + subject + "<", site.Html);
			site.Get("Search.aspx");
			site.Post("Search.aspx", "TxtTopic", user, "CheckKind", "UserName", "BtnSearch", "搜索");
			Assert.Equal("?UserName=" + user, site.Address.Query);
			Assert.Contains(">" + subject + "<", site.Html);
		}

		[Fact]
		public void ModeratorLogsInAndOutAndTheHeaderAndFooterFollow()
		{
			Site site = new Site();
			string html = site.Get("ShowForums.aspx");
			Assert.Contains("href='login.aspx'>版主管理", html);
			Assert.Contains("<a href=\"" + GetConfig.GetCopyLink(Config) + "\">" + GetConfig.GetCopy(Config) + "</a>&nbsp;" + GetConfig.GetBeian(Config), html);

			site.LogIn("admin", "admin888");
			Assert.Equal("/ShowForums.aspx", site.Address.AbsolutePath);
			Assert.Contains("&raquo;admin</SPAN><A class='t1' href='logout.aspx'>", site.Html);
			Assert.Contains("href='Admin/Default.aspx'>系统选项", site.Html);
			Assert.Equal("1", site.Cookie("IsAdmin"));
			// The admin account's face is the first head image.
			Assert.Equal("images/head/1.gif", site.Cookie("UserfaceDefault"));
			Assert.NotNull(site.Cookie("sUsernameID"));
			string subject = DataTests.NewName();
			site.Get("NewTopic.aspx");
			site.Post("NewTopic.aspx", "TxtTopic", subject, "UserFace", "", "FtbComment", "text", "BtnNewTopic", "发表");
			int topic = ((WelmeZo.Model.GB_Topic)new WelmeZo.BLL.GB_Topic().ShowPage(1, 1, "Topic='" + subject + "'")[0]).ID;
			Assert.Contains("<b>admin</b> (管理员)", site.Get("ShowPost.aspx?id=" + topic));
			// A name cookie holding < must appear HTML-encoded in the header.
			site.SetCookie("sUsername", "a<b");
			Assert.Contains("&raquo;a&lt;b</SPAN>", site.Get("NewTopic.aspx"));
			site.SetCookie("sUsername", "admin");

			site.Get("logout.aspx");
			Assert.Contains("href='login.aspx'>版主管理", site.Html);
			string user = DataTests.NewName();
			// After logout, an IsAdmin cookie set by hand still yields a post labelled with the
			// guest role under the name typed in the form.
			site.SetCookie("IsAdmin", "1");
			site.Get("NewTopic.aspx");
			site.Post("NewTopic.aspx", "TxtUserName", user, "TxtTopic", "after logout", "UserFace", "", "FtbComment", "text", "BtnNewTopic", "发表");
			int id = ((WelmeZo.Model.GB_Topic)new WelmeZo.BLL.GB_Topic().ShowPage(1, 1, "UserName='" + user + "'")[0]).ID;
			Assert.Contains("<b>" + user + "</b> (嘉宾)", site.Get("ShowPost.aspx?id=" + id));
		}

		[Fact]
		public void LoginRefusesAWrongPasswordAndAnEmptyName()
		{
			// A wrong password and an empty name both get the error alert and no sUsername cookie.
			Site site = new Site().LogIn("admin", "wrong");
			Assert.Contains("alert('用户名或密码错误！')", site.Html);
			Assert.Null(site.Cookie("sUsername"));
			site = new Site().LogIn("", "admin888");
			Assert.Contains("alert('用户名或密码错误！')", site.Html);
			Assert.Null(site.Cookie("sUsername"));
		}
	}
}
