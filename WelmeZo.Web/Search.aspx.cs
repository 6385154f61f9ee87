/*
 * Turns the search form into a filtered topic list. The click handler passes the text through
 * InputText, URL-encodes it, and redirects to ShowForums.aspx with either a Topic or a UserName
 * parameter, depending on the selected option. ShowForums decodes that parameter into its LIKE
 * filter.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WelmeZo.BLL; 
namespace WelmeZo.Web
{
	/// <summary>
	///	Search.aspx 的摘要说明。
	/// </summary>
	public class Search : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button BtnSearch;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RadioButtonList CheckKind;
		protected System.Web.UI.WebControls.TextBox TxtTopic;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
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
			this.BtnSearch.Click += new System.EventHandler(this.BtnSearch_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnSearch_Click(object sender, System.EventArgs e)
		{
		string topic=WelmeZo.Web.WebComponents.CleanString.InputText(TxtTopic.Text,50);
		// The selected value picks the query parameter. Any value other than Topic or UserName
		// does nothing, and the page simply renders again.
		string searchkind=CheckKind.SelectedItem.Value;
		switch(searchkind)
		{
			case "Topic":Response.Redirect("ShowForums.aspx?Topic="+Server.UrlEncode(topic));
		                   break;
		        case "UserName":Response.Redirect("ShowForums.aspx?UserName="+Server.UrlEncode(topic));
		                   break;
		       default:break;        
		}
		}

	}
}
