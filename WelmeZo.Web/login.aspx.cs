/*
 * Handles the moderator sign-in form. The typed password is hashed and checked with the name
 * through the BLL Account class. On a match the account's details are copied into cookies before
 * forms-authentication sign-in and a redirect.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Security;
using WelmeZo.Model;
using WelmeZo.BLL;

namespace WelmeZo.Web
{
	/// <summary>
	/// login 的摘要说明：版主登录。
	/// </summary>
	public class login : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtUserName;
		protected System.Web.UI.WebControls.TextBox TxtPassword;
		protected System.Web.UI.WebControls.Button BtnLogin;

		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.BtnLogin.Click += new System.EventHandler(this.BtnLogin_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Both fields are trimmed first, so surrounding spaces are ignored; a wrong pair writes an
		/// alert script into the response and leaves the user signed out.
		/// </summary>
		private void BtnLogin_Click(object sender, System.EventArgs e)
		{
			//md5 hash
			string password = FormsAuthentication.HashPasswordForStoringInConfigFile(TxtPassword.Text.Trim(), "MD5");

			Account accountController = new Account();
			AccountInfo account = accountController.Login(TxtUserName.Text.Trim(), password);
			if (account == null)
			{
				Response.Write("<script language='javascript'>alert('用户名或密码错误！');</script>");
				return;
			}
			// No Expires is set, so these are session cookies; other pages read from them the
			// name, ID, admin flag, face, e-mail, QQ and blog.
			Response.Cookies["sUsername"].Value = account.username;
			Response.Cookies["sUsernameID"].Value = account.id.ToString();
			// The flag is set to "1" for every account that logs in, whatever its usertype.
			Response.Cookies["IsAdmin"].Value = "1";
			Response.Cookies["UserfaceDefault"].Value = account.UserFace;
			Response.Cookies["ObnoLiaEmail"].Value = account.EmailId;
			Response.Cookies["ObnoLiaQq"].Value = account.QqId.ToString();
			Response.Cookies["ObnoLiaBlog"].Value = account.BlogUrl;
			// Mono's forms authentication ignores defaultUrl, so the board is named here.
			FormsAuthentication.SetAuthCookie(account.username, false);
			// The auth cookie is non-persistent; without a ReturnUrl the board page is used, and
			// with one GetRedirectUrl picks the target from it.
			Response.Redirect(Request.QueryString["ReturnUrl"] == null ? "ShowForums.aspx" : FormsAuthentication.GetRedirectUrl(account.username, false));
		}
	}
}
