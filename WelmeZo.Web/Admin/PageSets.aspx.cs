/*
 * Edits the first two settings inside the appSettings element of the site.config one folder up. On
 * first load their value attributes fill two text boxes, and the button writes the boxes back and
 * saves the file. Settings are found by position, not by key: item 0 is the topic setting and item
 * 1 the posts setting. SiteCopyright uses items 2 to 5 of the same element, so the order of its
 * children must not change.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;

namespace WelmeZo.Web.Admin
{
	/// <summary>
	/// PageSets 的摘要说明。
	/// </summary>
	public class PageSets : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtTopic;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.TextBox TxtPosts;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Button BtnPageSet;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator2;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here

			if (!this.Page.IsPostBack)
			{

				// The relative path resolves against this page's folder.
				string configfile = Server.MapPath("../site.config");

				XmlDocument xmldoc = new XmlDocument();
				// With no resolver, loading fetches no external DTDs or entities.
				xmldoc.XmlResolver = null;
				xmldoc.Load(configfile);
				XmlNode root = xmldoc.DocumentElement;
				XmlNodeList xnl = root.ChildNodes;

				// Every direct child of the root is cast to XmlElement, so a comment or text node
				// there throws InvalidCastException.
				foreach(XmlElement xe in xnl) 
				{
					// Names are compared in lower case, so appSettings is matched whatever its
					// casing.
					if (xe.Name.ToLower() == "appsettings")
					{
						XmlNodeList xnlCs = xe.ChildNodes;
						// ChildNodes also counts comments, so a comment inside appSettings shifts
						// which setting each position reads.
						this.TxtTopic.Text = (xnlCs.Item(0).Attributes["value"]).Value;
						this.TxtPosts.Text = (xnlCs.Item(1).Attributes["value"]).Value;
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
			this.BtnPageSet.Click += new System.EventHandler(this.BtnPageSet_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Reloads the file instead of keeping the copy from the first load, because a new page
		/// instance serves the postback.
		/// </summary>
		private void BtnPageSet_Click(object sender, System.EventArgs e)
		{
			
			
			string configfile = Server.MapPath("../site.config");

			XmlDocument xmldoc = new XmlDocument();
			xmldoc.XmlResolver = null;
			xmldoc.Load(configfile);
			XmlNode root = xmldoc.DocumentElement;
			XmlNodeList xnl = root.ChildNodes;

			foreach(XmlElement xe in xnl) 
			{
				if (xe.Name.ToLower() == "appsettings")
				{
					XmlNodeList xnlCs = xe.ChildNodes;
					(xnlCs.Item(0).Attributes["value"]).Value = TxtTopic.Text;
					(xnlCs.Item(1).Attributes["value"]).Value = TxtPosts.Text;

					// Save rewrites the whole file. A failure such as missing write permission is
					// written into the response instead of being thrown.
					try
					{
						xmldoc.Save(configfile);
						Response.Write("<script language='javascript'>alert('修改成功！');</script>");
					}
					catch(Exception exc)
					{
						Response.Write(exc);
					}
				}
			}
		}
	}
}
