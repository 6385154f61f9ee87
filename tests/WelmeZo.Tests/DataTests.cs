/*
 * Exercises the BLL classes directly against the database. It also supplies the helpers the HTTP
 * tests share: NewName for unique names, and NewTopic and NewReply for content. Unique names keep
 * tests from clashing without cleanup. The assembly attribute runs all tests one at a time because
 * several rewrite site.config or rely on the newest rows.
 */
using System;
using System.Collections;
using WelmeZo.BLL;
using WelmeZo.Model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelmeZo.Tests
{
	/// <summary>
	/// BLL → DALFactory → OleDbDAL → PostgreSQL, with the DAL named in App.config as the site names it.
	/// </summary>
	public class DataTests
	{
		internal static string NewName()
		{
			// 't' plus the first 12 hex digits of a new GUID: 13 characters, starting with a
			// letter, letters and digits only.
			return "t" + Guid.NewGuid().ToString("N").Substring(0, 12);
		}

		internal static int NewTopic(string user, string subject)
		{
			WelmeZo.Model.GB_Posts post = new WelmeZo.Model.GB_Posts();
			post.UserName = user;
			post.PostSubject = subject;
			post.PostContent = "content";
			// IsTopic 1 marks the opening post; IsAdmin holds the poster's role label.
			post.IsTopic = 1;
			post.IsAdmin = "嘉宾";
			Assert.True(new WelmeZo.BLL.GB_Topic().Add(post));
			// After a successful Add, ThreadID holds the new topic's ID.
			return post.ThreadID;
		}

		internal static WelmeZo.Model.GB_Posts NewReply(int threadId, string content)
		{
			WelmeZo.Model.GB_Posts reply = new WelmeZo.Model.GB_Posts();
			reply.ThreadID = threadId;
			reply.UserName = "replier";
			reply.PostSubject = "re";
			reply.PostContent = content;
			reply.IsAdmin = "嘉宾";
			Assert.True(new WelmeZo.BLL.GB_Posts().Add(reply));
			return reply;
		}

		[Fact]
		public void TopicIsAddedWithItsFirstPostUpdatedAndDeletedWithItsPosts()
		{
			WelmeZo.BLL.GB_Topic topics = new WelmeZo.BLL.GB_Topic();
			string user = NewName();
			int id = NewTopic(user, "first");
			Assert.True(topics.Exists(id));
			// GetMaxId is expected to give one more than the newest topic ID.
			Assert.Equal(id + 1, topics.GetMaxId());

			IList posts = new WelmeZo.BLL.GB_Posts().ShowPage(10, 1, "ThreadID=" + id);
			// A new topic has exactly one post, whose subject is the topic's.
			WelmeZo.Model.GB_Posts first = (WelmeZo.Model.GB_Posts)Assert.Single(posts);
			Assert.Equal(id, first.ThreadID);
			Assert.Equal("first", first.PostSubject);

			WelmeZo.Model.GB_Topic topic = (WelmeZo.Model.GB_Topic)Assert.Single(topics.ShowPage(10, 1, "UserName='" + user + "'"));
			topic.Topic = "renamed";
			topic.Views = 7;
			topics.Update(topic);
			Assert.Equal("renamed", topics.GetModel(id).Topic);
			Assert.Equal(7, ((WelmeZo.Model.GB_Topic)topics.ShowPage(10, 1, "ID=" + id)[0]).Views);

			// Deleting a topic also removes its posts, as the final check on first.ID shows.
			Assert.True(topics.Delete(id));
			Assert.False(topics.Exists(id));
			Assert.Null(topics.GetModel(id));
			Assert.False(new WelmeZo.BLL.GB_Posts().Exists(first.ID));
		}

		[Fact]
		public void ReplyRaisesRepliesAndItsDeleteLowersThem()
		{
			WelmeZo.BLL.GB_Posts posts = new WelmeZo.BLL.GB_Posts();
			int id = NewTopic(NewName(), "topic");
			NewReply(id, "reply");
			// Replies counts only posts after the first, so one reply gives 1.
			Assert.Equal(1, Replies(id));

			IList list = posts.ShowPage(10, 1, "ThreadID=" + id);
			Assert.Equal(2, list.Count);
			int replyId = ((WelmeZo.Model.GB_Posts)list[1]).ID;
			// GetMinId of a topic is the ID of its first post, which ShowPage lists first.
			Assert.Equal(((WelmeZo.Model.GB_Posts)list[0]).ID, new WelmeZo.OleDbDAL.GB_Posts().GetMinId(id));
			Assert.True(posts.Exists(replyId));
			WelmeZo.Model.GB_Posts model = posts.GetModel(replyId);
			Assert.Equal("reply", model.PostContent);
			model.IsAdmin = "管理员";
			model.PostContent = "edited";
			posts.Update(model);
			Assert.Equal("管理员", posts.GetModel(replyId).IsAdmin);
			Assert.Equal("edited", posts.GetModel(replyId).PostContent);

			// Deleting a reply takes the topic ID as well and brings the topic's Replies back to
			// 0.
			Assert.True(posts.Delete(replyId, id));
			Assert.False(posts.Exists(replyId));
			Assert.Null(posts.GetModel(replyId));
			Assert.Equal(0, Replies(id));
			new WelmeZo.BLL.GB_Topic().Delete(id);
		}

		internal static int Replies(int id)
		{
			// Page size 1, page 1 with an ID filter reads just that topic's row.
			return ((WelmeZo.Model.GB_Topic)new WelmeZo.BLL.GB_Topic().ShowPage(1, 1, "ID=" + id)[0]).Replies;
		}

		[Fact]
		public void AnnouncementsAreAddedNewestFirstUpdatedAndDeleted()
		{
			WelmeZo.BLL.GB_Affiche affiches = new WelmeZo.BLL.GB_Affiche();
			WelmeZo.Model.GB_Affiche model = new WelmeZo.Model.GB_Affiche();
			model.Title = NewName();
			model.Content = "content";
			model.StartTime = "2026-12-14";
			model.EndTime = "不限";
			model.UserName = "admin";
			affiches.Add(model);
			// GetAfficheTitle(0) gives the newest announcement's title, and ShowPage lists the
			// newest first.
			Assert.Equal(model.Title, affiches.GetAfficheTitle(0));
			WelmeZo.Model.GB_Affiche newest = (WelmeZo.Model.GB_Affiche)affiches.ShowPage(10, 1, "1=1")[0];
			Assert.Equal(model.Title, newest.Title);

			newest.Title = NewName();
			affiches.Update(newest);
			Assert.Equal(newest.Title, affiches.GetModel(newest.ID).Title);
			// Update leaves the EndTime text unchanged.
			Assert.Equal("不限", affiches.GetModel(newest.ID).EndTime);
			Assert.Equal(newest.Title, affiches.GetAfficheTitle(newest.ID));

			affiches.Delete(newest.ID);
			Assert.Null(affiches.GetModel(newest.ID));
		}

		[Fact]
		public void LoginAndInsertRefuseBlankFieldsWrongPasswordsAndTakenNames()
		{
			Account accounts = new Account();
			string name = NewName();
			Assert.True(accounts.Insert(new AccountInfo(0, name, "HASH", 0)));
			Assert.False(accounts.Insert(new AccountInfo(0, name, "OTHER", 0)));
			// A name made only of spaces is refused, like a taken one.
			Assert.False(accounts.Insert(new AccountInfo(0, "  ", "HASH", 0)));

			Assert.Null(accounts.Login(name, " "));
			Assert.Null(accounts.Login(" ", "HASH"));
			Assert.Null(accounts.Login(name, "WRONG"));
			AccountInfo account = accounts.Login(name, "HASH");
			Assert.Equal(name, account.username);

			// A wrong old password changes nothing and returns false.
			Assert.False(accounts.UpdatePassword(name, "WRONG", "NEW"));
			Assert.True(accounts.UpdatePassword(name, "HASH", "NEW"));
			Assert.NotNull(accounts.Login(name, "NEW"));

			account.QqId = 123456;
			account.EmailId = "a@b.cn";
			Assert.True(accounts.Update(account));
			Assert.Equal(123456, accounts.GetModel(account.id).QqId);
			Assert.True(accounts.Delete(account.id));
			Assert.Null(accounts.GetModel(account.id));
		}

		[Fact]
		public void SecondPageHoldsTheRest()
		{
			string user = NewName();
			NewTopic(user, "a");
			NewTopic(user, "b");
			NewTopic(user, "c");
			string where = "UserName='" + user + "'";
			// Three topics at two per page: page 1 holds 2, and page 2 holds the oldest, "a",
			// since lists run newest first.
			Assert.Equal(3, new Utility().GetRecordCount("GB_Topic", where));
			Assert.Equal(2, new WelmeZo.BLL.GB_Topic().ShowPage(2, 1, where).Count);
			WelmeZo.Model.GB_Topic last = (WelmeZo.Model.GB_Topic)Assert.Single(new WelmeZo.BLL.GB_Topic().ShowPage(2, 2, where));
			Assert.Equal("a", last.Topic);
		}

		[Fact]
		public void WelcomeDatediffCountsOnlyTodaysTopics()
		{
			string user = NewName();
			NewTopic(user, "today");
			int old = NewTopic(user, "yesterday");
			WelmeZo.BLL.GB_Topic topics = new WelmeZo.BLL.GB_Topic();
			WelmeZo.Model.GB_Topic topic = (WelmeZo.Model.GB_Topic)topics.ShowPage(1, 1, "ID=" + old)[0];
			// Moving one topic's PostTime back a day makes its datediff against today 1, while the
			// other stays 0.
			topic.PostTime = DateTime.Now.AddDays(-1);
			topics.Update(topic);

			// The right side is today's date at midnight as text; the appended 0 or 1 selects
			// today or yesterday.
			string today = " datediff('d',posttime,'" + DateTime.Now.Date.ToString() + "')=";
			Utility count = new Utility();
			Assert.Equal(1, count.GetRecordCount("GB_Topic", "UserName='" + user + "' and" + today + "0"));
			Assert.Equal(1, count.GetRecordCount("GB_Topic", "UserName='" + user + "' and" + today + "1"));
		}
	}
}
