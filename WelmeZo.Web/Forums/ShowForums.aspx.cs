/*
 * Lists forum topics page by page. Each request builds a WHERE filter from the optional Topic and
 * UserName parameters, counts the matching GB_Topic rows to size both pagers, and hides the list
 * when nothing matches. The first request also reads the title and page size from site.config and
 * binds the first page. The top and bottom pagers are kept on the same page index, and a change in
 * either one rebinds through BindData.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WelmeZo.BLL;
using Wuqi.Webdiyer;
namespace WelmeZo.Web.Forums
{
	/// <summary>
	///	ShowForums 的摘要说明。
	/// </summary>
	public class ShowForums : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataList DataListTopic;
		protected System.Web.UI.WebControls.ImageButton BtnNewTopic;
		protected System.Web.UI.WebControls.Label LabelErr;
		protected Wuqi.Webdiyer.AspNetPager MyPager;
		protected System.Web.UI.WebControls.Label LabTitle;
		protected System.Web.UI.WebControls.ImageButton BtnNewTopicTop;
		protected Wuqi.Webdiyer.AspNetPager myPagerTop;
	
		 /// <summary>
		 /// Static, so the value is shared by every request. The default of 10 is replaced from
		 /// site.config on each first load.
		 /// </summary>
		 protected static int PageSize=10;
		 protected WelmeZo.BLL.GB_Topic TopicList = new WelmeZo.BLL.GB_Topic();
		 protected WelmeZo.BLL.Utility RecCount =new WelmeZo.BLL.Utility();

		 protected WelmeZo.BLL.GB_Affiche AfficheList = new WelmeZo.BLL.GB_Affiche();
		 protected string strWhere;
		 
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		// strWhere must be built before the count below, which filters with it.
		GetsWhere();
		filename=Server.MapPath("site.config");
		// The count runs on every request, page changes included. Zero matches hides the list and
		// shows LabelErr.
		MyPager.RecordCount=RecCount.GetRecordCount("GB_Topic", strWhere);
		this.myPagerTop.RecordCount=this.MyPager.RecordCount;
		if(MyPager.RecordCount==0)
		{
			DataListTopic.Visible=false;
		 	LabelErr.Visible=true;
		}
		if(!IsPostBack)
		{
		GetDateTime();
		siteTitle=WelmeZo.Web.WebComponents.GetConfig.GetTitle(filename);
		// Both pagers get the configured size, so their page counts agree.
		PageSize=WelmeZo.Web.WebComponents.GetConfig.GetTopicPageSize(filename);
		MyPager.PageSize=PageSize;
		myPagerTop.PageSize = PageSize;	
		LabTitle.Text=AfficheList.GetAfficheTitle(0);
		this.BindData();
		}
		}
	
		private void BindData()
		{
			// Fetches only the rows of the current page for the active filter.
			DataListTopic.DataSource= TopicList.ShowPage(MyPager.PageSize,MyPager.CurrentPageIndex,strWhere);
			DataListTopic.DataBind();
			// For example, 25 topics at a page size of 10 show a total of 25 topics and 3 pages.
			this.MyPager.CustomInfoText="主题总数:<font color=\"blue\"><b>"+this.MyPager.RecordCount.ToString() + "</b></font>";
			this.MyPager.CustomInfoText+=" 总页数：<font color=\"blue\"><b>"+this.MyPager.PageCount.ToString() + "</b></font>";
			LabTitle.Text=AfficheList.GetAfficheTitle(0);

		}
		private void GetsWhere()
		{
			// Starting with "1=1" lets every condition be appended with " and ", whether or not
			// another condition came first.
			this.strWhere=" 1=1 ";
			if(Request.Params["Topic"]!=null)
			{
				string TopicText=Server.UrlDecode(Request.Params["Topic"]);
				if(TopicText.Length>0)
				{
					// Single quotes are doubled so they stay inside the SQL literal, for example
					// O'Brien becomes O''Brien.
					this.strWhere+=" and Topic LIKE '%"+TopicText.Replace("'","''")+"%'";
				}
			}
			if(Request.Params["UserName"]!=null)
			{
				string UserNameText=Server.UrlDecode(Request.Params["UserName"]);
				if(UserNameText.Length>0)
				{
					this.strWhere+=" and UserName LIKE '%"+UserNameText.Replace("'","''")+"%'";
				}			
			}
		}
	
       
		/// <summary>
		/// These fields are static, so one value is shared across all requests. They are assigned
		/// on first loads.
		/// </summary>
		protected static string filename;
		protected static string strWelcome;
        	protected static string siteTitle;
        	private void GetDateTime()
        	{
        		// The "dddd" format gives the full weekday name in the current culture.
        		strWelcome = "欢迎您光临！今天是 "+DateTime.Now.ToString("dddd yyyy-MM-dd HH:mm");	
        	}
	
	
        	
	
		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		设计器支持所需的方法 - 不要使用代码编辑器修改
		///		此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.myPagerTop.PageChanged+=new Wuqi.Webdiyer.PageChangedEventHandler(myPagerTop_PageChanged);
			this.BtnNewTopicTop.Click+=new ImageClickEventHandler(this.BtnNewTopicTop_Click);
			this.DataListTopic.ItemDataBound += new System.Web.UI.WebControls.DataListItemEventHandler(this.DataListTopic_ItemDataBound);
			this.MyPager.PageChanged += new Wuqi.Webdiyer.PageChangedEventHandler(this.MyPager_PageChanged);
			this.BtnNewTopic.Click += new System.Web.UI.ImageClickEventHandler(this.BtnNewTopic_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void MyPager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// Both pagers are set to the new index so the top and bottom controls stay in step.
			MyPager.CurrentPageIndex = e.NewPageIndex;
			this.myPagerTop.CurrentPageIndex=e.NewPageIndex;
			this.BindData();
		}

		private void BtnNewTopic_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		  Response.Redirect("NewTopic.aspx");
		}

		private void myPagerTop_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e)
		{
			// Mirrors MyPager_PageChanged, so paging from the top pager updates both pagers.
			MyPager.CurrentPageIndex = e.NewPageIndex;
			this.myPagerTop.CurrentPageIndex=e.NewPageIndex;
			this.BindData();
		}

		private void BtnNewTopicTop_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		  Response.Redirect("NewTopic.aspx");
		}

		private void DataListTopic_ItemDataBound(object sender, System.Web.UI.WebControls.DataListItemEventArgs e)
		{
			// Only data rows contain LabIsNew; header, footer and separator items are skipped.
			if (e.Item.ItemType==ListItemType.Item || e.Item.ItemType==ListItemType.AlternatingItem)
			{
   				Label newsmark=(Label)e.Item.FindControl("LabIsNew");
				// Only the dates are compared, for example a topic posted at 00:05 today is
				// marked, while one posted at 23:59 yesterday is not.
				if(Convert.ToDateTime(DataBinder.Eval(e.Item.DataItem,"Posttime")).Date==DateTime.Now.Date)
				{
					newsmark.Visible=true;
				}
				else
				{
					newsmark.Visible=false;
				}
			}
		}
	}
}
