/*
 * Lets a signed-in user change their password. Anonymous requests are redirected to the login
 * page. On a valid submit the old and new passwords are hashed with MD5 and passed with the
 * cookie's user name to Account.UpdatePassword. On success the browser is shown an alert and sent
 * to Welcome.aspx; otherwise an alert reports a wrong old password.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using WelmeZo.BLL;
using WelmeZo.Web.WebComponents;

namespace WelmeZo.Web
{
	/// <summary>
	/// ChangePassword 的摘要说明。
	/// </summary>
	public class ChangePassword : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label TxtUserName;
		protected System.Web.UI.WebControls.TextBox TxtOld;
		protected System.Web.UI.WebControls.RequiredFieldValidator vopwd;
		protected System.Web.UI.WebControls.TextBox TxtNew;
		protected System.Web.UI.WebControls.RequiredFieldValidator vpsw1;
		protected System.Web.UI.WebControls.TextBox TxtNew1;
		protected System.Web.UI.WebControls.CompareValidator chpsw2;
		protected System.Web.UI.WebControls.Button BtnChange;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.IsAuthenticated)
			{
				// The cookie value is HTML-encoded before it is placed in the label. If the cookie
				// is missing, reading Value throws.
				TxtUserName.Text = Server.HtmlEncode(Request.Cookies["sUsername"].Value);
			}
			else
			{
				// This redirect overload ends the response, so no further code runs for anonymous
				// requests.
				Response.Redirect("login.aspx");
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
			this.BtnChange.Click += new System.EventHandler(this.BtnChange_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnChange_Click(object sender, System.EventArgs e)
		{
			// The required validators and the compare validator, which checks that the
			// confirmation matches the new password, must all pass before anything is hashed.
			if (!Page.IsValid)
			{
				return;
			}
			string uname = Request.Cookies["sUsername"].Value.Trim();
			string passwordold = TxtOld.Text.Trim();
			string passwordnew = TxtNew.Text.Trim();

			//md5 hash
			passwordold = FormsAuthentication.HashPasswordForStoringInConfigFile(passwordold, "MD5");
			passwordnew = FormsAuthentication.HashPasswordForStoringInConfigFile(passwordnew, "MD5");

			Account controllerchange = new Account();
			// A false result means the password was not changed; the alert treats it as a wrong
			// old password.
			if (controllerchange.UpdatePassword(uname, passwordold, passwordnew))
			{
				Response.Write("<script language='javascript'>alert('密码信息修改成功！');location.href='Welcome.aspx';</script>");
				// Ending the response here means only the script reaches the browser, and the
				// script then navigates away.
				Response.End();
			}
			else
			{
				Response.Write("<script language='javascript'>alert('原密码错误！');</script>");
			}
		}
	}
}
