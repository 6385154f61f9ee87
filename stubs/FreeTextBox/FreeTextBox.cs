// Stand-in for the FreeTextBox HTML editor (FreeTextBoxControls), which no package registry serves.
// Only the members the pages call: a text area whose Text comes back on postback and that a
// validator can check, under a toolbar whose buttons run their ScriptBlock with this.ftb set to an
// object whose InsertHtml(html) inserts into the text. Where the browser has no showModalDialog,
// the dialog opens as a window, and the choice made there (handed back through FTB_Pick) runs the
// button's script again with that choice as the dialog's result.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace FreeTextBoxControls
{
	[ValidationProperty("Text")]
	public class FreeTextBox : WebControl, IPostBackDataHandler
	{
		private ArrayList toolbars = new ArrayList();
		private string supportFolder;
		private string imageGalleryPath;

		public string Text
		{
			get { return ViewState["Text"] == null ? string.Empty : (string)ViewState["Text"]; }
			set { ViewState["Text"] = value; }
		}

		public string SupportFolder
		{
			get { return supportFolder; }
			set { supportFolder = value; }
		}

		public string ImageGalleryPath
		{
			get { return imageGalleryPath; }
			set { imageGalleryPath = value; }
		}

		public ArrayList Toolbars
		{
			get { return toolbars; }
		}

		public bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			Text = postCollection[postDataKey];
			return false;
		}

		public void RaisePostDataChangedEvent()
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<script type=\"text/javascript\">"
				+ "function FTB_Run(id,fn){window.FTB_Last=function(){fn.call({ftb:{InsertHtml:function(h){document.getElementById(id).value+=h;}}});};window.FTB_Last();}"
				+ "function FTB_Pick(r){window.FTB_Picked=r;window.FTB_Last();}"
				+ "if(!window.showModalDialog){window.showModalDialog=function(u){var r=window.FTB_Picked;window.FTB_Picked=null;if(!r){window.open(u,'ftbdialog','width=300,height=300');}return r;};}"
				+ "</script><div>");
			foreach (Toolbar toolbar in toolbars)
			{
				foreach (ToolbarButton button in toolbar.Items)
				{
					writer.Write("<input type=\"button\" value=\"" + HttpUtility.HtmlAttributeEncode(button.Title) + "\" onclick=\""
						+ HttpUtility.HtmlAttributeEncode("FTB_Run('" + ClientID + "',function(){" + button.ScriptBlock + "});") + "\" />");
				}
			}
			writer.Write("</div><textarea id=\"" + ClientID + "\" name=\"" + UniqueID + "\" rows=\"12\" cols=\"70\">"
				+ HttpUtility.HtmlEncode(Text) + "</textarea>");
		}
	}

	public class Toolbar
	{
		private ArrayList items = new ArrayList();

		public ArrayList Items
		{
			get { return items; }
		}
	}

	public class ToolbarButton
	{
		private string title;
		private string scriptBlock;

		public ToolbarButton(string title, string commandIdentifier, string buttonImage)
		{
			this.title = title;
		}

		public string Title
		{
			get { return title; }
		}

		public string ScriptBlock
		{
			get { return scriptBlock; }
			set { scriptBlock = value; }
		}
	}
}

namespace FreeTextBoxControls.Support
{
	/// <summary>
	/// The pages import this namespace; nothing in it is called.
	/// </summary>
	internal class Namespace
	{
	}
}
