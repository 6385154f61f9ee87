/*
 * Shows one forum thread's posts as a paged list, with a pager above and below it. On every
 * request, GetsWhere reads and checks the id query value, builds the ThreadID filter and the reply
 * URL, and fills the topic labels; a bad or unknown id ends the response. Page_Load then counts
 * the matching posts for both pagers. Only the first load reads the page size and title from
 * site.config, binds the first page (or the last, for Goto=lastpost) and adds a view. Page-change
 * events keep both pagers on one index and rebind.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using WelmeZo.Web.WebComponents;
using System.Xml.XPath;
namespace WelmeZo.Web.Forums
{
	public class ShowPost : System.Web.UI.Page
	{
		/// <summary>
		/// Static, so a value read from config by one request is seen by every request for this
		/// page; 10 applies until config is first read.
		/// </summary>
		protected static int PageSize=10;
		protected Wuqi.Webdiyer.AspNetPager MyPager;
		protected System.Web.UI.WebControls.DataList DataListPosts;
		protected System.Web.UI.WebControls.ImageButton BtnReTopic;
		/// <summary>
		/// Built from the parsed integer, not the raw query text, so only digits enter the filter.
		/// </summary>
		protected string strWhere;
		protected string sUrl; 
		protected System.Web.UI.WebControls.Label LabLin;
		protected string id;
		protected static string filename;
		protected System.Web.UI.WebControls.Label LabNavTopic;
		protected System.Web.UI.WebControls.Label LabNav;
		protected Wuqi.Webdiyer.AspNetPager myPagerTop;
		protected System.Web.UI.WebControls.ImageButton BtnReTopicTop;

		protected WelmeZo.BLL.GB_Posts PostsList = new WelmeZo.BLL.GB_Posts();
		protected WelmeZo.BLL.Utility RecCount = new WelmeZo.BLL.Utility();

		protected static string siteTitle;

		#region 网页载入
		private void Page_Load(object sender, System.EventArgs e)
		{
            // Must run first: the record count below needs strWhere, and an invalid id stops the
            // response here.
            GetsWhere();
			
			filename = Server.MapPath("site.config");
			MyPager.RecordCount = RecCount.GetRecordCount("GB_Posts",strWhere); 
			myPagerTop.RecordCount = MyPager.RecordCount;
		
			if (!IsPostBack) 
			{
				string sgoto=null ;
				siteTitle=GetConfig.GetTitle(filename);
				PageSize=GetConfig.GetPostsPageSize(filename);
				MyPager.PageSize = PageSize;
				myPagerTop.PageSize =PageSize;
				if(Request.Params["Goto"]!=null)
				{
					sgoto= Request.Params["Goto"].Trim();
				}
				if(sgoto=="lastpost")
				{BindDataLastPost();}
				else
				{BindData();}
				// id is known to parse here, because GetsWhere ends the response otherwise;
				// postbacks skip this, so paging adds no views.
				RecCount.UpdateViews(int.Parse(id));

			}
		}
		#endregion
		#region 得到主题ID对应的查询条件
		private void GetsWhere()
		{	int myid=0;
			if(Request.Params["id"]!=null)  
			{   
				id = Request.Params["id"];
				if(id.Length>0)
				{
					// Response.End inside the catch stops the request, so strWhere is never built
					// from a failed parse.
					try
					{myid=int.Parse(id);} 
					catch 
					{Response.Write("老大，你想干吗？");Response.End();}

					strWhere=" ThreadID="+myid.ToString();
					sUrl="ReTopic.aspx?id=" + myid.ToString();
					WelmeZo.BLL.GB_Topic bll=new WelmeZo.BLL.GB_Topic();
					WelmeZo.Model.GB_Topic model=bll.GetModel(myid);
					if(model!=null)
					{LabNav.Text=model.Topic;LabNavTopic.Text=model.Topic;}
					else
					{Response.Write("该主题不存在？");Response.End();}

				}
				else
				{Response.Write("ID不能为空!!!");Response.End();}
			}
			else
			{Response.Write("操数错误!!!");Response.End();}


		}
		#endregion

		#region 显示数据
		private void BindData()
		{

			DataListPosts.DataSource = PostsList.ShowPage(MyPager.PageSize,MyPager.CurrentPageIndex,strWhere);
			DataListPosts.DataBind();
			MyPager.CustomInfoText="记录总数:<font color=\"blue\"><b>"+MyPager.RecordCount.ToString() +"</b></font>";
			MyPager.CustomInfoText +=" 总页数：<font color=\"blue\"><b>"+MyPager.PageCount.ToString() +"</b></font>";
		}
		#endregion

		#region 显示最后一页
		private void BindDataLastPost()
		{
			// PageCount depends on RecordCount and PageSize, which Page_Load sets first; with 23
			// posts and a size of 10, the pager reports 3 pages, and page 3 holds 3 posts.
			MyPager.CurrentPageIndex=MyPager.PageCount;
			myPagerTop.CurrentPageIndex=MyPager.PageCount;
			DataListPosts.DataSource = PostsList.ShowPage(PageSize,MyPager.CurrentPageIndex,strWhere);
			DataListPosts.DataBind();
			MyPager.CustomInfoText="记录总数:<font color=\"blue\"><b>"+MyPager.RecordCount.ToString() +"</b></font>";
			MyPager.CustomInfoText +=" 总页数：<font color=\"blue\"><b>"+MyPager.PageCount.ToString() +"</b></font>";
		}
		#endregion


		#region 网页设计人员自动生成的代码
		/// <summary>
		/// Handlers are wired before base.OnInit so they exist when Load and control events fire.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.myPagerTop.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.myPagerTop_PageChanged);
			this.BtnReTopicTop.Click += new System.Web.UI.ImageClickEventHandler(this.BtnReTopicTop_Click);
			this.DataListPosts.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataListPosts_ItemDataBound);
			this.MyPager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.MyPager_PageChanged);
			this.BtnReTopic.Click += new System.Web.UI.ImageClickEventHandler(this.BtnReTopic_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void MyPager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// BindData reads MyPager.CurrentPageIndex, so the index is set before the rebind;
			// myPagerTop is then matched so both pagers show the same page.
			MyPager.CurrentPageIndex = e.NewPageIndex;
			BindData();
			myPagerTop.CurrentPageIndex = e.NewPageIndex;
		}

		private void DataListPosts_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{
			// Only data rows carry a DataItem; header, footer and separator items are skipped.
			if (e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.Item)
			{
				Label LabBlog, LabEmail, LabQQ,LabelPostIP;
				LabBlog = (Label) e.Item.FindControl("LabBlog");
				LabEmail = (Label) e.Item.FindControl("LabEmail");
				LabQQ = (Label) e.Item.FindControl("LabQQ");
                LabelPostIP = (Label)e.Item.FindControl("LabelPostIP");
				string blogUrl = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "BlogUrl"));
				// Too-short values or non-web schemes hide the icon instead of emitting a link.
				if  (blogUrl.Length > 5 && IsWebUrl(blogUrl))
					LabBlog.Text = "<A href=\"" + HttpUtility.HtmlAttributeEncode(blogUrl.Trim()) + "\" target=_blank><IMG src='images/site.gif' border='0'></A>";
				else
					LabBlog.Visible = false;
				
				string emailId = Convert.ToString(DataBinder.Eval(e.Item.DataItem, "EmailId"));
				if  (emailId.Length > 3)
					LabEmail.Text = "<A href=\"mailto:" + HttpUtility.HtmlAttributeEncode(emailId.Trim()) + "\" ><IMG src='images/email.gif' border='0'></A>";
				else
					LabEmail.Visible = false;

				// Values below 10000 hide the icon.
				long qqId = Convert.ToInt64(DataBinder.Eval(e.Item.DataItem, "QqId"));
				if  (qqId >= 10000)
					LabQQ.Text = "<A href=\"http://bbs.qq.com/cgi-bin/bbs/friend/user_info_show?ln=" + qqId.ToString() +"\" ><IMG src='images/oicq.gif' border='0'></A>";
				else
					LabQQ.Visible = false;
                // Reformats whatever text the item template already bound into the label.
                LabelPostIP.Text = WelmeZo.OleDbDAL.StrCode.FormatIp(LabelPostIP.Text);
			}
		}

		private static bool IsWebUrl(string url)
		{
			string u = url.Trim();
			int colon = u.IndexOf(':');
			if (colon < 0) return true;
			int sep = u.IndexOfAny(new char[] { '/', '?', '#' });
			// A colon after '/', '?' or '#', as in "a/b:c", belongs to a path or query, not a
			// scheme, so it is accepted.
			if (sep >= 0 && sep < colon) return true;
			string scheme = u.Substring(0, colon);
			return string.Equals(scheme, "http", StringComparison.OrdinalIgnoreCase)
				|| string.Equals(scheme, "https", StringComparison.OrdinalIgnoreCase);
		}

		private void BtnReTopic_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			// sUrl is set by GetsWhere on every load, which runs before click events.
			Response.Redirect(sUrl);
		}

		private void myPagerTop_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
				MyPager.CurrentPageIndex = e.NewPageIndex;
				BindData();
				myPagerTop.CurrentPageIndex = e.NewPageIndex;
		}

		private void BtnReTopicTop_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect(sUrl);
		}

	}
}
