/*
 * Lists the Accounts table one page at a time in a DataGrid driven by an AspNetPager, and deletes
 * the rows whose checkbox is ticked. Every request first sets the pager's total from a count over
 * all rows, because the pager derives its page count from that total. The grid is bound only on
 * first load and when the page changes. After a delete the page redirects to itself, so the count
 * and the grid are rebuilt from current data.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Wuqi.Webdiyer;
using WelmeZo.BLL;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// Admin_Account 的摘要说明。
	/// </summary>
	public class Admin_Account : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DataGrid MyDataGrid;
		protected Wuqi.Webdiyer.AspNetPager MyPager;
		protected System.Web.UI.HtmlControls.HtmlInputButton BtnDelAff;
		protected WelmeZo.BLL.Account AccountList = new Account();
		protected WelmeZo.BLL.Utility RecCount = new WelmeZo.BLL.Utility();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// This runs on postbacks too, so PageCount is already right when BindData or the
			// PageChanged handler reads it.
			MyPager.RecordCount = RecCount.GetRecordCount("Accounts","1=1");
			// With zero rows the grid is hidden, but the pager is still rendered.
			if (MyPager.RecordCount == 0)
			{
				MyDataGrid.Visible = false ;
			}

			if(!IsPostBack)
			{
				BindData();
			}
		}

		private void BindData()
		{		
			// Only the current page's rows are fetched, using the pager's size and index and a
			// condition that matches every row.
			MyDataGrid.DataSource = AccountList.ShowPage(MyPager.PageSize,MyPager.CurrentPageIndex," 1=1");
			MyDataGrid.DataBind();

			MyPager.CustomInfoText = "记录总数:<font color=\"blue\"><b>" + MyPager.RecordCount.ToString() + "</b></font>";
			MyPager.CustomInfoText += " 总页数：<font color=\"blue\"><b>" + MyPager.PageCount.ToString() + "</b></font>";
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
			this.MyDataGrid.ItemDataBound += new DataGridItemEventHandler(this.MyDataGrid_ItemDataBound);
			this.MyPager.PageChanged += new PageChangedEventHandler (this.MyPager_PageChanged);
			this.BtnDelAff.ServerClick += new System.EventHandler(this.BtnDelAff_ServerClick);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void MyPager_PageChanged(object src, Wuqi.Webdiyer.PageChangedEventArgs e) 
		{
			// The new index must be stored before BindData, which reads it to pick the rows to
			// fetch.
			this.MyPager.CurrentPageIndex = e.NewPageIndex;
			this.BindData();
		}
		
		private void BtnNewTopic_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			Response.Redirect("NewTopic.aspx");
		}

		private void BtnDelAff_ServerClick(object sender, System.EventArgs e)
		{
			foreach(DataGridItem item in MyDataGrid.Items)
			{
				// Each grid row's template must contain a CheckBox with this ID; otherwise
				// FindControl gives null and reading Checked throws.
				CheckBox checkBoxDel = (CheckBox)item.FindControl("CheckBoxDel");
				if (checkBoxDel.Checked)
				{
					// The record id is the text of the grid's second column, so that column must
					// render a bare integer or int.Parse throws.
					AccountList.Delete (int.Parse(item.Cells[1].Text));
				}
			}

			// The redirect ends this request and reloads the list without the deleted rows.
			Response.Redirect("Admin_Account.aspx");
		}

		private void MyDataGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
		{
	
		}

	}
}
