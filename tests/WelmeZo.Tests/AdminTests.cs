/*
 * Drives the admin pages over HTTP through the Site helper, signed in as the seeded admin account.
 * Results are checked both in the returned HTML and directly in the database through the BLL
 * classes. Postbacks are made by posting form fields, and pager postbacks by posting __EVENTTARGET
 * and __EVENTARGUMENT. Tests that change site.config save its text first and write it back in
 * finally, so later tests see the original page sizes and site texts.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Web.Security;
using WelmeZo.BLL;
using WelmeZo.Model;
using WelmeZo.Web.WebComponents;
using Xunit;

namespace WelmeZo.Tests
{
	/// <summary>
	/// The admin area, by HTTP while signed in.
	/// </summary>
	public class AdminTests
	{
		/// <summary>
		/// site.config under Site.Root, read through GetConfig and rewritten by the config tests.
		/// </summary>
		private static readonly string Config = Site.Root + "site.config";

		private static Site Admin()
		{
			// Gives a Site that carries the admin's cookies after signing in.
			return new Site().LogIn("admin", "admin888");
		}

		/// <summary>
		/// The name of the delete check box in the grid row that shows text.
		/// </summary>
		private static string CheckBoxOf(string html, string text)
		{
			// Splitting on "<tr" gives one chunk per grid row; the chunk holding the cell text
			// ">text<" yields its CheckBoxDel input name, or null when no row shows the text.
			foreach (string row in html.Split(new string[] { "<tr" }, StringSplitOptions.None))
			{
				if (row.Contains(">" + text + "<"))
				{
					// If the matching row has no such input, the group is empty and "" comes back
					// rather than null.
					return Regex.Match(row, "name=\"([^\"]*CheckBoxDel)\"").Groups[1].Value;
				}
			}
			return null;
		}

		[Fact]
		public void AdminIsClosedToVisitorsAndItsMenuReachesEveryPage()
		{
			Site visitor = new Site();
			visitor.Get("Admin/Welcome.aspx");
			// A visitor asking for an admin page ends up on the login page, which Address reports
			// after the redirect.
			Assert.Equal("/login.aspx", visitor.Address.AbsolutePath);

			Site site = Admin();
			string html = site.Get("Admin/Default.aspx");
			Assert.Contains("<h2>论坛管理</h2>", html);
			Assert.Contains("src=\"StartMeun.aspx\"", html);
			Assert.Contains("src=\"Welcome.aspx\"", html);
			html = site.Get("Admin/StartMeun.aspx");
			Assert.Contains("href=\"../ShowForums.aspx\"", html);
			Assert.Contains("href=\"../logout.aspx\"", html);
			// Each menu entry must link to its page, and that page must render a form while signed
			// in.
			foreach (string page in new string[] { "Welcome", "Admin_Account", "Create_Account", "EditAccount", "ChangePassword", "Admin_Affiche", "Admin_Affiche_Add", "PageSets", "SiteCopyright" })
			{
				Assert.Contains("href=\"" + page + ".aspx\"", html);
				Assert.Contains("<form", site.Get("Admin/" + page + ".aspx"));
			}
		}

		[Fact]
		public void WelcomeListsTodaysTopicsAndCountsThem()
		{
			string subject = DataTests.NewName();
			DataTests.NewTopic(DataTests.NewName(), subject);
			string html = Admin().Get("Admin/Welcome.aspx");
			Assert.Contains(">" + subject + "<", html);
			Utility count = new Utility();
			// The expected counts come from the same GetRecordCount filters, so the check holds
			// whatever other rows exist.
			Assert.Contains("主题 <b>" + count.GetRecordCount("GB_Topic", "1=1") + "</b>", html);
			Assert.Contains("今日主题 <b>" + count.GetRecordCount("GB_Topic", "datediff('d',posttime,'" + DateTime.Now.Date + "')=0") + "</b>", html);
		}

		[Fact]
		public void CreatedAccountIsListedAndDeletedWhenChecked()
		{
			string name = DataTests.NewName();
			Site site = Admin();
			// The form is fetched before it is posted, as a browser would.
			site.Get("Admin/Create_Account.aspx");
			site.Post("Admin/Create_Account.aspx", "TxtUserName", name, "TxtPassword", "secret1", "BtnCreate_Account", "添加");
			Assert.Equal("/Admin/Admin_Account.aspx", site.Address.AbsolutePath);
			// Accounts store the MD5 hash of the typed password, so Login is called with that
			// hash.
			Assert.NotNull(new Account().Login(name, FormsAuthentication.HashPasswordForStoringInConfigFile("secret1", "MD5")));

			// Accounts are taken as listed ten per page in id order, so a new account is on the
			// last page: 23 accounts give (23+9)/10 = 3 pages, and page 3 is posted through the
			// pager.
			int pages = (new Utility().GetRecordCount("Accounts", "1=1") + 9) / 10;
			if (pages > 1)
			{
				site.Post("Admin/Admin_Account.aspx", "__EVENTTARGET", "MyPager", "__EVENTARGUMENT", pages.ToString());
			}
			string checkBox = CheckBoxOf(site.Html, name);
			Assert.NotNull(checkBox);
			site.Post("Admin/Admin_Account.aspx", checkBox, "on", "BtnDelAff", "删除选中");
			Assert.Equal(0, new Utility().GetRecordCount("Accounts", "username='" + name + "'"));
		}

		[Fact]
		public void CreateAccountRefusesShortNamesShortPasswordsAndTakenNames()
		{
			Site site = Admin();
			site.Get("Admin/Create_Account.aspx");
			// A four-letter name and a five-character password are each refused as too short, and
			// the taken name admin gets its own alert.
			site.Post("Admin/Create_Account.aspx", "TxtUserName", "abcd", "TxtPassword", "secret1", "BtnCreate_Account", "添加");
			Assert.Contains("alert('用户名或密码太短！')", site.Html);
			site.Post("Admin/Create_Account.aspx", "TxtUserName", "abcdef", "TxtPassword", "12345", "BtnCreate_Account", "添加");
			Assert.Contains("alert('用户名或密码太短！')", site.Html);
			site.Post("Admin/Create_Account.aspx", "TxtUserName", "admin", "TxtPassword", "secret1", "BtnCreate_Account", "添加");
			Assert.Contains("alert('添加失败，管理员已存在！')", site.Html);
		}

		[Fact]
		public void ModeratorEditsOwnProfileAndChangesPassword()
		{
			string name = DataTests.NewName();
			Account accounts = new Account();
			// The row is inserted directly with the hash, then signed in through the page with the
			// plain password.
			accounts.Insert(new AccountInfo(0, name, FormsAuthentication.HashPasswordForStoringInConfigFile("secret1", "MD5"), 0));
			Site site = new Site().LogIn(name, "secret1");

			Assert.Contains("value=\"" + name + "\"", site.Get("Admin/EditAccount.aspx"));
			site.Post("Admin/EditAccount.aspx", "TxtQQ", "123456", "TxtEmail", "a@b.cn", "TxtBlog", "http://blog.example/",
				"TxtUserFace", "images/head/2.gif", "BtnEditAccount", "修改");
			Assert.Contains("alert('信息修改成功！')", site.Html);
			// Saving the profile also refreshes the UserfaceDefault cookie.
			Assert.Equal("images/head/2.gif", site.Cookie("UserfaceDefault"));
			AccountInfo account = accounts.Login(name, FormsAuthentication.HashPasswordForStoringInConfigFile("secret1", "MD5"));
			Assert.Equal(123456, account.QqId);
			Assert.Equal("http://blog.example/", account.BlogUrl);

			site.Get("Admin/ChangePassword.aspx");
			// New and confirmation differ, so nothing changes and the old password still logs in.
			site.Post("Admin/ChangePassword.aspx", "TxtOld", "secret1", "TxtNew", "secret2", "TxtNew1", "secret3", "BtnChange", "修改");
			Assert.NotNull(accounts.Login(name, FormsAuthentication.HashPasswordForStoringInConfigFile("secret1", "MD5")));
			site.Post("Admin/ChangePassword.aspx", "TxtOld", "wrong", "TxtNew", "secret2", "TxtNew1", "secret2", "BtnChange", "修改");
			Assert.Contains("alert('原密码错误！')", site.Html);
			site.Post("Admin/ChangePassword.aspx", "TxtOld", "secret1", "TxtNew", "secret2", "TxtNew1", "secret2", "BtnChange", "修改");
			Assert.Contains("alert('密码信息修改成功！');location.href='Welcome.aspx';", site.Html);
			// After the change only the new password sets the sUsername cookie.
			Assert.Null(new Site().LogIn(name, "secret1").Cookie("sUsername"));
			Assert.Equal(name, new Site().LogIn(name, "secret2").Cookie("sUsername"));

			string otherName = DataTests.NewName();
			accounts.Insert(new AccountInfo(0, otherName, "HASH", 0));
			AccountInfo other = accounts.Login(otherName, "HASH");
			// Pointing the sUsernameID cookie at another account must neither show nor save that
			// account: its name is absent and its QqId stays 0.
			site.SetCookie("sUsernameID", other.id.ToString());
			Assert.DoesNotContain("value=\"" + otherName + "\"", site.Get("Admin/EditAccount.aspx"));
			site.Post("Admin/EditAccount.aspx", "TxtQQ", "654321", "TxtUserFace", "images/head/2.gif", "BtnEditAccount", "修改");
			Assert.Equal(0, accounts.GetModel(other.id).QqId);
			accounts.Delete(other.id);
			accounts.Delete(account.id);
		}

		[Fact]
		public void AnnouncementAddedShowsOnTheBoardAndIsDeletedWhenChecked()
		{
			string title = DataTests.NewName();
			Site site = Admin();
			// The add form starts with today's short date as its start value.
			Assert.Contains("value=\"" + DateTime.Now.ToShortDateString() + "\"", site.Get("Admin/Admin_Affiche_Add.aspx"));
			site.Post("Admin/Admin_Affiche_Add.aspx", "TxtTitle", title, "TxtContent", "content", "BtnAddAffiche", "发布");
			Assert.Equal("/Admin/Admin_Affiche.aspx", site.Address.AbsolutePath);
			// The list row shows title, author, start date and the default end text.
			Assert.Contains(">" + title + "</td><td>admin</td><td>" + DateTime.Now.ToShortDateString() + "</td><td>不限<", site.Html);
			Assert.Contains("<span id=\"LabTitle\">" + title + "</span>", new Site().Get("ShowForums.aspx"));

			// The delete check box is found in the list page the add redirected to.
			site.Post("Admin/Admin_Affiche.aspx", CheckBoxOf(site.Html, title), "on", "BtnDelAff", "删除选中");
			Assert.DoesNotContain(title, site.Html);
			Assert.Equal(0, new Utility().GetRecordCount("GB_Affiche", "Title='" + title + "'"));
		}

		[Fact]
		public void PageSizesAreWrittenToSiteConfigAndUsedByTheBoard()
		{
			// The file text is kept so finally can restore it even when an assertion fails.
			string original = File.ReadAllText(Config);
			try
			{
				Site site = Admin();
				Assert.Contains("value=\"" + GetConfig.GetTopicPageSize(Config) + "\"", site.Get("Admin/PageSets.aspx"));
				site.Post("Admin/PageSets.aspx", "TxtTopic", "2", "TxtPosts", "3", "BtnPageSet", "保存");
				Assert.Contains("alert('修改成功！')", site.Html);
				Assert.Equal(2, GetConfig.GetTopicPageSize(Config));
				Assert.Equal(3, GetConfig.GetPostsPageSize(Config));

				string user = DataTests.NewName();
				DataTests.NewTopic(user, "first");
				DataTests.NewTopic(user, "second");
				int id = DataTests.NewTopic(user, "third");
				// At two topics per page, the three new topics run newest first, so "first" falls
				// to page 2.
				Assert.DoesNotContain(">first<", new Site().Get("ShowForums.aspx?UserName=" + user));
				DataTests.NewReply(id, "reply1");
				DataTests.NewReply(id, "reply2");
				DataTests.NewReply(id, "reply3");
				// At three posts per page, the first post plus three replies makes four posts, so
				// the last page holds only reply3.
				string html = new Site().Get("ShowPost.aspx?id=" + id + "&Goto=lastpost");
				Assert.Contains(">reply3<", html);
				Assert.DoesNotContain(">reply2<", html);
			}
			finally
			{
				File.WriteAllText(Config, original);
			}
		}

		[Fact]
		public void SiteTextsAreWrittenToSiteConfigAndShownInTheHeaderAndFooter()
		{
			string original = File.ReadAllText(Config);
			try
			{
				Site site = Admin();
				Assert.Contains("value=\"" + GetConfig.GetTitle(Config) + "\"", site.Get("Admin/SiteCopyright.aspx"));
				site.Post("Admin/SiteCopyright.aspx", "TxtSiteName", "新论坛", "TxtSiteCopy", "新版权", "TxtCopyLink", "http://copy.example/",
					"TxtBeian", "京ICP备000号", "BtnSiteCopy", "保存");
				Assert.Contains("alert('修改成功！')", site.Html);
				string html = new Site().Get("ShowForums.aspx");
				Assert.Contains("<title>新论坛</title>", html);
				Assert.Contains("<a href=\"http://copy.example/\">新版权</a>&nbsp;京ICP备000号", html);
			}
			finally
			{
				File.WriteAllText(Config, original);
			}
		}
	}
}
