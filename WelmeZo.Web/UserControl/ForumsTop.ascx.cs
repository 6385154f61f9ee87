/*
 * A header control that builds two HTML fragments for its markup: a centre menu link and a login
 * status. Their content depends on whether the request is authenticated.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace WelmeZo.Web.UserControl
{
	/// <summary>
	///		ForumsTop 的摘要说明。
	/// </summary>
	public class ForumsTop : System.Web.UI.UserControl
	{
		protected string MenuCenter;
		protected string LoginStatus;
		protected string UserName;		

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if (Request.IsAuthenticated)
			{
				LoginStatus = "";
				if (Request.Cookies["sUsername"] != null)
				{
					// The name is HTML-encoded because it is inserted into the markup below
					// without any further encoding.
					UserName = Server.HtmlEncode(Request.Cookies["sUsername"].Value);

				}
				else 
				{
					UserName = "";
				
				}
				// Signed-in users get a link to the admin area and a status showing their name
				// with a logout link.
				MenuCenter = "<SPAN class='t1'>|</SPAN>&nbsp;<A class='t1' href='Admin/Default.aspx'>系统选项</A> ";
				LoginStatus = "<SPAN class='t1'>&raquo;"+ UserName + "</SPAN><A class='t1' href='logout.aspx'>&nbsp;退出&nbsp;</A><SPAN class='t1'>|</SPAN>";

			}
			else
			{
				// Anonymous users get a link to the login page and an empty status.
				MenuCenter = "<SPAN class='t1'>|</SPAN>&nbsp;<A class='t1' href='login.aspx'>版主管理</A> ";
				LoginStatus = "";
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
