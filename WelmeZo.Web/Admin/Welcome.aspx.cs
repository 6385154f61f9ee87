/*
 * The admin start page. It lists topics posted today in a paged DataGrid and fills static counters
 * with totals, today's counts and yesterday's counts for topics and posts. Date filters are SQL
 * WHERE fragments built by FormatSqlDate in the dialect chosen by the DAL app setting. The pager
 * total is set on every request, rows are bound on first load and on page change, and the counters
 * are refreshed only on first load.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using WelmeZo.Model;
using WelmeZo.BLL;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// Welcome 的摘要说明。
	/// </summary>
	public class Welcome : System.Web.UI.Page
	{

		protected WelmeZo.BLL.GB_Topic TopicList = new WelmeZo.BLL.GB_Topic();
		protected WelmeZo.BLL.Utility RecCount = new WelmeZo.BLL.Utility();
		protected Wuqi.Webdiyer.AspNetPager MyPager;
		protected System.Web.UI.WebControls.Label LabelErr;
		protected System.Web.UI.WebControls.DataGrid MyDataGrid;
		protected string strWhere;


		/// <summary>
		/// A static initializer, so the setting is read once per application domain, not once per
		/// request.
		/// </summary>
		protected static string Dal = System.Configuration.ConfigurationSettings.AppSettings["DAL"];
		//论坛统计
		protected static int TopicTotal = 0;
		/// <summary>
		/// Static fields, so one set of counters is shared by every request; ForumsCount overwrites
		/// them on each first-load request.
		/// </summary>
		protected static int PostsTotal = 0;

		protected static int TopicTodayTotal = 0;
		protected static int PostsTodayTotal = 0;
		protected static int TopicYesterdayTotal = 0;
		protected static int PostsYesterdayTotal = 0;

		protected System.Web.UI.WebControls.Label LabSearchTitle;
		protected System.Web.UI.HtmlControls.HtmlInputText SearchDate;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Both branches make the same call; FormatSqlDate already builds the condition for the
			// configured DAL.
			if ( Dal == "WelmeZo.SQLServerDAL")
			{
				// An offset of 0 counts only topics whose posttime falls on the current day.
				MyPager.RecordCount = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(0));
			}
			else
			{
				MyPager.RecordCount = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(0));
			}
			
			if (!IsPostBack)
			{
				// The empty-list label is shown only on first load and only when no topic was
				// posted today.
				if (MyPager.RecordCount == 0)
				{
					LabelErr.Visible = true;
				}
				
				BindData();
				ForumsCount();
			}
		}

		private void BindData()
		{		
			// Both branches are the same; the DAL difference lives entirely in FormatSqlDate.
			if ( Dal == "WelmeZo.SQLServerDAL")
			{
				MyDataGrid.DataSource = TopicList.ShowPage(MyPager.PageSize,MyPager.CurrentPageIndex,FormatSqlDate(0));
			}
			else
			{
				MyDataGrid.DataSource = TopicList.ShowPage(MyPager.PageSize,MyPager.CurrentPageIndex,FormatSqlDate(0));
			}
			
			MyDataGrid.DataBind();

			MyPager.CustomInfoText = "主题总数:<font color=\"blue\"><b>" + MyPager.RecordCount.ToString() + "</b></font>";
			MyPager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + MyPager.PageCount.ToString() + "</b></font>";
		}

		private void GetsWhere()
		{

		}

		//论坛统计
		private void ForumsCount()
		{
			if ( Dal == "WelmeZo.SQLServerDAL")
			{
				TopicTotal = RecCount.GetRecordCount("GB_Topic"," 1=1");
				PostsTotal = RecCount.GetRecordCount("GB_Posts"," 1=1");

				TopicTodayTotal = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(0));
				// Today's topic count is subtracted from today's GB_Posts count; for example, 12
				// post rows and 5 topics give 7.
				PostsTodayTotal = RecCount.GetRecordCount("GB_Posts",FormatSqlDate(0)) - TopicTodayTotal;

				// For SQL Server, -1 shifts getdate() back one day, so this matches rows posted
				// yesterday.
				TopicYesterdayTotal = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(-1));
				PostsYesterdayTotal = RecCount.GetRecordCount("GB_Posts",FormatSqlDate(-1)) - TopicYesterdayTotal;
			}
			else if ( Dal == "WelmeZo.OleDbDAL")
			{
				TopicTotal = RecCount.GetRecordCount("GB_Topic"," 1=1");
				PostsTotal = RecCount.GetRecordCount("GB_Posts"," 1=1");

				TopicTodayTotal = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(0));
				PostsTodayTotal = RecCount.GetRecordCount("GB_Posts",FormatSqlDate(0)) - TopicTodayTotal;

				// The OleDb condition measures days from posttime to today, so yesterday is +1
				// here where the SQL Server branch uses -1.
				TopicYesterdayTotal = RecCount.GetRecordCount("GB_Topic",FormatSqlDate(1));
				PostsYesterdayTotal = RecCount.GetRecordCount("GB_Posts",FormatSqlDate(1)) - TopicYesterdayTotal;
			}
			

		}
		
		/// <summary>
		/// Returns a WHERE fragment selecting rows whose posttime falls n days from today, in the
		/// configured dialect. It returns null when DAL matches neither name.
		/// </summary>
		private string FormatSqlDate(int n)
		{
			string Whereis = null; 
			
			if ( Dal == "WelmeZo.SQLServerDAL")
			{
				// Style 111 renders a date as year/month/day without time, so comparing the two
				// strings compares calendar days; with n = -1 the left side is the day before the
				// server's current date.
				Whereis = "CONVERT(varchar(12) ,DATEADD(day, "+ n.ToString() + ",getdate()) , 111 )=CONVERT(varchar(12) , posttime, 111 ) ";
			}
			else if ( Dal == "WelmeZo.OleDbDAL")
			{
				DateTime date =DateTime.Now.Date;
				// The date is embedded as text in the current culture's default format, so the
				// database must be able to parse that text; with n = 0 only rows from today match.
				Whereis = " datediff('d',posttime,'" + date.ToString() + "')=" + n.ToString();
			}
			return Whereis;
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.MyPager.PageChanged += new PageChangedEventHandler(this.MyPager_PageChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void MyPager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e) 
		{
			// The index must be stored before BindData reads it.
			this.MyPager.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
		}
	}
}
