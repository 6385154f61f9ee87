/*
 * Creates an account from a user name and password. The name is cleaned first, then both the name
 * and the password must meet minimum lengths. The password is stored as an MD5 hash with usertype
 * 0. On success the page goes to the account list; otherwise it shows an alert and stays.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.Security;
using WelmeZo.Model;
using WelmeZo.BLL;
using WelmeZo.Web.WebComponents;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// Create_Account 的摘要说明。
	/// </summary>
	public class Create_Account : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtUserName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox TxtPassword;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Button BtnCreate_Account;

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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnCreate_Account.Click += new System.EventHandler(this.BtnCreate_Account_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnCreate_Account_Click(object sender, System.EventArgs e)
		{
			AccountInfo accountinfo = new AccountInfo();
			// The name passes through CleanString.InputText with 25 as its limit, so the length
			// check below applies to the cleaned value.
			accountinfo.username = CleanString.InputText(TxtUserName.Text.Trim(),25); //数据清理过滤
			// Both values are checked after trimming; for example, a 4-character name or a
			// 5-character password is rejected and nothing is inserted.
			if (TxtPassword.Text.Trim().Length < 6 || accountinfo.username.Length < 5)
			{
				Response.Write("<script language='javascript'>alert('用户名或密码太短！');</script>");
				return;
			}
            // The hash format must match the one ChangePassword computes, or stored and entered
            // passwords will never compare equal.
            accountinfo.password = FormsAuthentication.HashPasswordForStoringInConfigFile(TxtPassword.Text.Trim(),"MD5");
			accountinfo.usertype = 0;

			Account accountController = new Account();

			try
			{
				// A false result means no row was inserted; the alert text attributes this to a
				// name that already exists.
				if(accountController.Insert(accountinfo))    //insert a new Account
				{
					Response.Redirect("Admin_Account.aspx");
				}
				else
				{
					Response.Write("<script language='javascript'>alert('添加失败，管理员已存在！');</script>");
				}


			}
			catch
			{
				// Response.Redirect ends the response by throwing ThreadAbortException, and this
				// catch rethrows it unchanged, like any other exception.
				throw;
			}

		}
	}


}
