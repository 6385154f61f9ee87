// Stand-in for the AspNetPager paging control (Wuqi.Webdiyer), which no package registry serves.
// Only the members the pages call: it renders the custom info text and a link for each page; a link
// posts back and raises PageChanged with the chosen page. Its settings are kept in view state.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Wuqi.Webdiyer
{
	public delegate void PageChangedEventHandler(object src, PageChangedEventArgs e);

	public class PageChangedEventArgs : EventArgs
	{
		private int newPageIndex;

		public PageChangedEventArgs(int newPageIndex)
		{
			this.newPageIndex = newPageIndex;
		}

		public int NewPageIndex
		{
			get { return newPageIndex; }
		}
	}

	public class AspNetPager : WebControl, IPostBackEventHandler
	{
		public event PageChangedEventHandler PageChanged;

		public int RecordCount
		{
			get { return ViewState["RecordCount"] == null ? 0 : (int)ViewState["RecordCount"]; }
			set { ViewState["RecordCount"] = value; }
		}

		public int PageSize
		{
			get { return ViewState["PageSize"] == null ? 10 : (int)ViewState["PageSize"]; }
			set { ViewState["PageSize"] = value; }
		}

		/// <summary>
		/// 页码从 1 开始
		/// </summary>
		public int CurrentPageIndex
		{
			get { return ViewState["CurrentPageIndex"] == null ? 1 : (int)ViewState["CurrentPageIndex"]; }
			set { ViewState["CurrentPageIndex"] = value; }
		}

		public int PageCount
		{
			get { return (RecordCount + PageSize - 1) / PageSize; }
		}

		public string CustomInfoText
		{
			get { return (string)ViewState["CustomInfoText"]; }
			set { ViewState["CustomInfoText"] = value; }
		}

		public void RaisePostBackEvent(string eventArgument)
		{
			Page.ClientScript.ValidateEvent(UniqueID, eventArgument);
			if (PageChanged != null)
			{
				PageChanged(this, new PageChangedEventArgs(int.Parse(eventArgument)));
			}
		}

		protected override void RenderContents(HtmlTextWriter writer)
		{
			writer.Write(CustomInfoText);
			for (int i = 1; i <= PageCount; i++)
			{
				writer.Write(" ");
				if (i == CurrentPageIndex)
				{
					writer.Write("<b>" + i + "</b>");
				}
				else
				{
					string href = Page.ClientScript.GetPostBackClientHyperlink(this, i.ToString(), true);
					writer.Write("<a href=\"" + href + "\">" + i + "</a>");
				}
			}
		}
	}
}
