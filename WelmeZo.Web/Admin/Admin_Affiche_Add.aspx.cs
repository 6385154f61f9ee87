/*
 * Builds a GB_Affiche model from the title, content, start and end text boxes, stamps it with the
 * author name from a cookie, stores it through the business layer, and returns to the list page.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WelmeZo.BLL;
using WelmeZo.Model;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// Admin_Affiche_Add 的摘要说明。
	/// </summary>
	public class Admin_Affiche_Add : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtTitle;
		protected System.Web.UI.WebControls.TextBox TxtContent;
		protected System.Web.UI.WebControls.TextBox TxtStartTime;
		protected System.Web.UI.WebControls.TextBox TxtEndTime;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.Button BtnAddAffiche;
		protected WelmeZo.BLL.GB_Affiche AfficheList = new WelmeZo.BLL.GB_Affiche();
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
					// Today's date, in the server culture's short format, is filled in only on
					// first load, so a date the user has edited is not overwritten on postback.
					TxtStartTime.Text = DateTime.Now.ToShortDateString();
			}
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
			this.BtnAddAffiche.Click += new System.EventHandler(this.BtnAddAffiche_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnAddAffiche_Click(object sender, System.EventArgs e)
		{
			WelmeZo.Model.GB_Affiche Affiche = new WelmeZo.Model.GB_Affiche();
			
			Affiche.Title = TxtTitle.Text.Trim();
			Affiche.Content = TxtContent.Text.Trim();
			// Start and end times are stored as the trimmed text, not as parsed dates.
			Affiche.StartTime = TxtStartTime.Text.Trim();
			Affiche.EndTime = TxtEndTime.Text.Trim();

			// An empty end time is replaced by a fixed text, so the stored end time is never
			// empty.
			if (Affiche.EndTime == "")
			{
				Affiche.EndTime = "不限";
			}
			// The Cookies indexer returns null when sUsername is absent, and reading Value then
			// throws before anything is added.
			Affiche.UserName = Request.Cookies["sUsername"].Value;

			this.AfficheList.Add(Affiche);

			// The redirect happens only after Add returns, so the new row shows in the list.
			Response.Redirect("Admin_Affiche.aspx");
		}
	}
}
