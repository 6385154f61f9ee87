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
	/// SiteCopyright 的摘要说明。
	/// </summary>
	public class SiteCopyright : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtSiteCopy;
		protected System.Web.UI.WebControls.TextBox TxtSiteName;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
		protected System.Web.UI.WebControls.Button BtnSiteCopy;
		protected System.Web.UI.WebControls.TextBox TxtCopyLink;
		protected System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator3;
		protected System.Web.UI.WebControls.TextBox TxtBeian;

		/// <summary>
		/// A new page instance serves each request, so each handler loads this document from disk
		/// before using it.
		/// </summary>
		protected XmlDocument xmldoc = new XmlDocument();
		/// <summary>
		/// MapPath resolves this relative path against the page's own folder.
		/// </summary>
		protected string configfile = "../site.config";
	

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Put user code to initialize the page here

			if (!this.Page.IsPostBack)
			{
				string filename = Server.MapPath(configfile);
				// Clearing the resolver stops Load from fetching external DTDs or entities.
				xmldoc.XmlResolver = null;
				xmldoc.Load(filename);
				XmlNode root = xmldoc.DocumentElement;
				XmlNodeList xnl = root.ChildNodes;

				// Each root child is cast to XmlElement, so a comment or text node directly under
				// the root throws.
				foreach(XmlElement xe in xnl) 
				{
					if (xe.Name.ToLower() == "appsettings")   
					{
						XmlNodeList xnlCs = xe.ChildNodes;
						
						// The positions count every child node, comments included, so a comment
						// inside appSettings shifts which setting each box shows.
						this.TxtSiteName.Text = (xnlCs.Item(2).Attributes["value"]).Value;
						this.TxtSiteCopy.Text = (xnlCs.Item(3).Attributes["value"]).Value;
						this.TxtCopyLink.Text = (xnlCs.Item(4).Attributes["value"]).Value;
						this.TxtBeian.Text = (xnlCs.Item(5).Attributes["value"]).Value;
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
			this.TxtSiteName.TextChanged += new System.EventHandler(this.TxtSiteName_TextChanged);
			this.BtnSiteCopy.Click += new System.EventHandler(this.BtnSiteCopy_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnSiteCopy_Click(object sender, System.EventArgs e)
		{
			string filename = Server.MapPath(configfile);
			xmldoc.XmlResolver = null;
			// Load replaces any content already in the field's document, so the edit always starts
			// from the file as it is on disk.
			xmldoc.Load(filename);
			XmlNode root = xmldoc.DocumentElement;
			XmlNodeList xnl = root.ChildNodes;

			foreach(XmlElement xe in xnl) 
			{
				if (xe.Name.ToLower() == "appsettings")   
				{
					XmlNodeList xnlCs = xe.ChildNodes;
					(xnlCs.Item(2).Attributes["value"]).Value = TxtSiteName.Text;
					(xnlCs.Item(3).Attributes["value"]).Value = TxtSiteCopy.Text;
					(xnlCs.Item(4).Attributes["value"]).Value = TxtCopyLink.Text;
					(xnlCs.Item(5).Attributes["value"]).Value = TxtBeian.Text;

					try
					{
						// The save rewrites the whole file; an error is written into the page
						// instead of being thrown.
						xmldoc.Save(filename);
						Response.Write("<script language='javascript'>alert('修改成功！');</script>");
					}
					catch(Exception exc)
					{
						Response.Write(exc);
					}
				}
			}
		}
		

		/// <summary>
		/// Wired in InitializeComponent but empty, so a changed name has no effect until the button
		/// saves it.
		/// </summary>
		private void TxtSiteName_TextChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
