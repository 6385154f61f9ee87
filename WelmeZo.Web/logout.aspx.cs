using System;
using System.Web;
using System.Web.Security;

namespace WelmeZo.Web
{
	/// <summary>
	/// logout 的摘要说明：退出登录，清除登录时写下的 IsAdmin 与 sUsernameID，回到论坛首页。
	/// </summary>
	public class logout : System.Web.UI.Page
	{
		private void Page_Load(object sender, System.EventArgs e)
		{
			FormsAuthentication.SignOut();
			Response.Cookies["IsAdmin"].Expires = DateTime.Now.AddDays(-1);
			Response.Cookies["sUsernameID"].Expires = DateTime.Now.AddDays(-1);
			Response.Redirect("ShowForums.aspx");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
