/*
 * Drives the editor pages over HTTP with a Site client, then checks stored rows through DataTests
 * helpers and the BLL classes. Each test makes fresh names with DataTests.NewName so its rows can
 * be found apart from earlier runs. Forms are posted as field-name and value pairs, and results
 * are judged by the address reached and the returned HTML.
 */
using System;
using Xunit;

namespace WelmeZo.Tests
{
	/// <summary>
	/// Posting through the editor pages, by HTTP.
	/// </summary>
	public class PostingTests
	{
		[Fact]
		public void NewTopicShowsOnTheBoardOpensWithItsFirstPostAndIsRemembered()
		{
			string user = DataTests.NewName();
			// The apostrophe checks that a quote survives storage and comes back unescaped on the
			// board.
			string subject = DataTests.NewName() + "'s";
			Site site = new Site();
			site.Get("NewTopic.aspx");
			site.Post("NewTopic.aspx", "TxtUserName", user, "TxtTopic", subject, "UserFace", "images/head/3.gif",
				"TxtQQ", "123456", "TxtEmail", "a@b.cn", "TxtBlog", "http://blog.example/",
				"FtbComment", "<b>it's fine</b><script>alert(1)</script>", "RememberMe", "on", "BtnNewTopic", "发表");
			Assert.Equal("/ShowForums.aspx", site.Address.AbsolutePath);
			Assert.Contains(">" + subject + "<", site.Html);

			// A first page of size one, filtered by the unique user name, holds exactly the new
			// topic, which gives its id.
			int id = ((WelmeZo.Model.GB_Topic)new WelmeZo.BLL.GB_Topic().ShowPage(1, 1, "UserName='" + user + "'")[0]).ID;
			string html = site.Get("ShowPost.aspx?id=" + id);
			Assert.Contains("<div><b>it's fine</b></div>", html);
			Assert.Contains(">" + subject + "<", html);
			Assert.Contains("<img src=\"images/head/3.gif\"", html);

			html = site.Get("NewTopic.aspx");
			Assert.Contains("value=\"" + user + "\"", html);
			Assert.Contains("value=\"a@b.cn\"", html);
			Assert.Contains("value=\"123456\"", html);
			Assert.Contains("value=\"http://blog.example/\"", html);
			// The chosen face comes back as a 40 by 40 image.
			Assert.Contains("<img src=\"images/head/3.gif\" width=\"40\" height=\"40\" alt=\"原头像\">", html);
		}

		[Fact]
		public void ReplyRaisesTheTopicsRepliesAndShowsOnItsLastPage()
		{
			int id = DataTests.NewTopic(DataTests.NewName(), "it's");
			Site site = new Site();
			// The reply form prefills the subject from the topic, with the apostrophe
			// HTML-encoded.
			Assert.Contains("value=\"回复：it&#39;s\"", site.Get("ReTopic.aspx?id=" + id));
			site.SetCookie("IsAdmin", "1");
			site.Post("ReTopic.aspx?id=" + id, "TxtUserName", "replier", "TxtTopic", "回复：it's!", "UserFace", "",
				"FtbComment", "my reply", "BtnReTopic", "发表");
			Assert.Equal("/ShowPost.aspx", site.Address.AbsolutePath);
			Assert.Equal(1, DataTests.Replies(id));
			// Goto=lastpost must open the page holding the newest reply.
			string html = site.Get("ShowPost.aspx?id=" + id + "&Goto=lastpost");
			Assert.Contains("<h4>回复：it's!</h4>", html);
			Assert.Contains("<b>replier</b> (嘉宾)", html);
			Assert.Contains("my reply", html);
		}

		[Fact]
		public void IncompletePostGetsItsMessageAndStoresNothing()
		{
			string user = DataTests.NewName();
			Site site = new Site();
			site.Get("NewTopic.aspx");
			site.Post("NewTopic.aspx", "TxtUserName", user, "TxtTopic", "subject", "UserFace", "", "FtbComment", "", "BtnNewTopic", "发表");
			Assert.Contains("alert('留言不完整！！！')", site.Html);
			Assert.Equal(0, new WelmeZo.BLL.Utility().GetRecordCount("GB_Topic", "UserName='" + user + "'"));
		}

		[Fact]
		public void GalleryListsTheImagesOfItsSet()
		{
			// Both rif and cif name the jupai set, so images of the qq set must not appear.
			string html = new Site().Get("EmoticonsGallery.aspx?rif=Emoticons/jupai&cif=Emoticons/jupai");
			Assert.Contains("onclick=\"pick('Emoticons/jupai/1.gif')\"", html);
			Assert.DoesNotContain("Emoticons/qq", html);
		}
	}
}
