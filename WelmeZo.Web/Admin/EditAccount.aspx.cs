/*
 * Lets the signed-in user view and edit their own profile. The account id comes from the
 * sUsernameID cookie. Both when loading and when saving, the stored account's username must equal
 * the authenticated identity's name before anything is shown or written. After a successful
 * update, the new face, email, QQ and blog values are also copied into cookies.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using WelmeZo.Model;
using WelmeZo.BLL;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// EditAccount 的摘要说明。
	/// </summary>
	public class EditAccount : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtUserName;
		protected System.Web.UI.WebControls.TextBox TxtQQ;
		protected System.Web.UI.WebControls.RangeValidator RangeValidatorQQ;
		protected System.Web.UI.WebControls.TextBox TxtEmail;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorMail;
		protected System.Web.UI.WebControls.TextBox TxtBlog;
		protected System.Web.UI.WebControls.Button BtnEditAccount;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorBlog;
		protected string UserfaceDefault; //头像路径
		protected System.Web.UI.WebControls.TextBox TxtUserFace;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;

		/// <summary>
		/// Assigned only on first load; a new page instance serves each request, so the click
		/// handler reads the cookie again instead of using this field.
		/// </summary>
		protected int myid;
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				if (Request.Cookies["sUsernameID"] != null)
				{
					// A cookie value that is not numeric makes int.Parse throw.
					myid = int.Parse(Request.Cookies["sUsernameID"].Value);
				
					Account accountController = new Account();
					AccountInfo account = accountController.GetModel(myid);
					// If no account is found or the names differ, the method returns with every
					// field left empty.
					if (account == null || account.username != User.Identity.Name)
					{
						return;
					}
				

					TxtUserName.Text = account.username;
					// A stored QqId of 0 is shown as the text "0".
					TxtQQ.Text = account.QqId.ToString();
					TxtEmail.Text = account.EmailId;
					TxtBlog.Text = account.BlogUrl;
					this.TxtUserFace.Text = account.UserFace;

					// A face path shorter than 5 characters, including an empty one, is replaced
					// by the default head image path.
					if (TxtUserFace.Text.Length < 5)
					{
						TxtUserFace.Text = "images/head/1.gif";
					}
				}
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
			this.BtnEditAccount.Click += new System.EventHandler(this.BtnEditAccount_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnEditAccount_Click(object sender, System.EventArgs e)
		{
			Account controllerModify = new Account();
			AccountInfo theaccount = new AccountInfo();
			// This returns before any lookup unless the required, range and regular expression
			// validators all pass.
			if (!Page.IsValid)
			{
				return;
			}
			theaccount.id = int.Parse(Request.Cookies["sUsernameID"].Value);
			AccountInfo owner = controllerModify.GetModel(theaccount.id);
			// The ownership check repeats here because the cookie arrives again with the postback
			// and is not trusted from the earlier load.
			if (owner == null || owner.username != User.Identity.Name)
			{
				Response.Write("<script language='javascript'>alert('信息修改失败！');</script>");
				return;
			}
			theaccount.username = TxtUserName.Text;
			// Text of five or more characters is parsed; for example "12345" becomes 12345, while
			// "1234" or an empty box stores 0.
			if (TxtQQ.Text.Length >= 5)
			{
				theaccount.QqId = int.Parse(TxtQQ.Text);
			}
			else
			{
				theaccount.QqId = 0;
			}
			theaccount.EmailId = TxtEmail.Text;
			theaccount.BlogUrl = TxtBlog.Text;
			theaccount.UserFace = TxtUserFace.Text;

			if (controllerModify.Update(theaccount))
			{
				// Setting Value through Response.Cookies creates each cookie if needed; no expiry
				// is set, so they last only for the browser session.
				Response.Cookies["UserfaceDefault"].Value = theaccount.UserFace;
				Response.Cookies["ObnoLiaEmail"].Value = theaccount.EmailId;
				Response.Cookies["ObnoLiaQq"].Value = theaccount.QqId.ToString();
				Response.Cookies["ObnoLiaBlog"].Value = theaccount.BlogUrl;
				Response.Write("<script language='javascript'>alert('信息修改成功！');</script>");
			}
			else
			{
				Response.Write("<script language='javascript'>alert('信息修改失败！');</script>");
			}
		}
	}
}
