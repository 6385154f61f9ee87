/*
 * Handles posting a new forum topic. On the first request it sets up the rich-text editor's
 * emoticon toolbar and fills the name, avatar, email, QQ and blog fields from cookies. On submit,
 * BtnNewTopic_Click cleans and encodes the subject and body, builds a GB_Posts model marked as a
 * topic, and saves it through BLL GB_Topic.Add. It then writes or clears the same five cookies and
 * redirects to the forum list. Page_Load reads exactly the cookie set that the click handler
 * writes, so the two must keep the same names.
 */
using System;
using System.Web;
using System.Web.UI;
using FreeTextBoxControls;
using FreeTextBoxControls.Support;
using System.Web.UI.WebControls;
using System.Text;
using WelmeZo.Model;
using WelmeZo.BLL;
namespace WelmeZo.Web.Forums
{
	/// <summary>
	/// NewTopic 的摘要说明。
	/// </summary>
	public class NewTopic : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox TxtUserName;
		protected System.Web.UI.WebControls.TextBox TxtTopic;
		protected FreeTextBoxControls.FreeTextBox FtbComment;
		protected System.Web.UI.WebControls.CheckBox RememberMe;
		protected System.Web.UI.WebControls.Button BtnNewTopic;
		protected System.Web.UI.WebControls.TextBox TxtQQ;
		protected System.Web.UI.WebControls.TextBox TxtEmail;
		protected System.Web.UI.WebControls.TextBox TxtBlog;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorMail;
		protected System.Web.UI.WebControls.RangeValidator RangeValidatorQQ;
		protected System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidatorBlog;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorTopic;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorFtb;
		protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorUserName;
		
		/// <summary>
		/// Avatar path used when the posted UserFace value is empty. Page_Load overwrites it from
		/// the UserfaceDefault cookie only on the first request. Each request gets a new page
		/// instance, so on the submit postback this field holds the initializer value.
		/// </summary>
		protected string UserfaceDefault="images/head/1.gif"; 
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			
			if(!IsPostBack)
			{
				SetFreeTextBox();
				// The sUsername cookie gates the whole prefill. The other four cookies are read
				// only when it is present and non-empty, because the click handler writes all five
				// together.
				if(Request.Cookies["sUsername"]!=null)
			        {
			        	if(Request.Cookies["sUsername"].Value.Length>0)
			        	{
			        	        	TxtUserName.Text = Request.Cookies["sUsername"].Value;
							if(Request.Cookies["UserfaceDefault"].Value!="")
							{
								UserfaceDefault=Request.Cookies["UserfaceDefault"].Value;
							}
						// Each value has its own length threshold: email must be longer than 3
						// characters, QQ at least 5, and blog longer than 5. For example, a QQ
						// cookie of "0", which is written when no QQ number was entered, has
						// length 1, so the field stays empty.
						if(Request.Cookies["ObnoLiaEmail"].Value.Length>3)
						{
							TxtEmail.Text=Request.Cookies["ObnoLiaEmail"].Value;
						}
						if(Request.Cookies["ObnoLiaQq"].Value.Length>=5)
						{
							TxtQQ.Text=Request.Cookies["ObnoLiaQq"].Value;
						}
						if(Request.Cookies["ObnoLiaBlog"].Value.Length>5)
						{
							TxtBlog.Text=Request.Cookies["ObnoLiaBlog"].Value;
						}
						
						// Details that were remembered last time start the box checked, so the
						// next post saves them again.
						RememberMe.Checked=true;
						// For an authenticated user the name is fixed: the checkbox is hidden and
						// the name box becomes read-only.
						if(Request.IsAuthenticated==true)
						{
						        RememberMe.Visible=false;
						        TxtUserName.ReadOnly=true;
						}
					}
					else
					{
					// A name cookie that exists but is empty starts the box unchecked.
					RememberMe.Checked=false;
			              	}
			        } 
			}
			
		}
	
	
		/// <summary>
		/// Adds one toolbar with four emoticon buttons to the editor. Each button's client script
		/// opens EmoticonsGallery.aspx in a modal dialog, passing its folder as both rif and cif.
		/// It inserts an img tag only when the dialog returns an object with a filename. The
		/// buttons differ only in label, folder and dialog size.
		/// </summary>
		public void SetFreeTextBox()
		{
			//获取应用程序名称
			string applicationPath = Request.ApplicationPath;
			//判断应用程序是否以 / 结尾,如果没有，加上 /
			if(!applicationPath.EndsWith("/")) applicationPath += "/" ;
			Toolbar tl = new Toolbar();
			// SupportFolder is rooted at the application path, which is why the trailing slash is
			// ensured above. For example, "/app" becomes "/app/FreeTextBox/".
			FtbComment.SupportFolder = applicationPath + "FreeTextBox/" ;
			FtbComment.ImageGalleryPath = "~/Images/";

			ToolbarButton inserte1 = new ToolbarButton("插入QQ表情", "qq", "button_InsertQQEmoticons");
			StringBuilder sb1 = new StringBuilder();
			sb1.Append("var folder = 'Emoticons/qq';");
			// The "./" prefix makes the gallery URL relative to the folder of the current page.
			sb1.AppendFormat("var galleryscript ='{0}EmoticonsGallery.aspx?rif='+folder+'&cif='+folder;","./");
			sb1.Append("imgArr = showModalDialog(galleryscript,window,'dialogWidth:210px; dialogHeight:210px;help:0;status:0;resizeable:1;');");
			sb1.Append("if (imgArr != null&&typeof(imgArr)=='object')  {");
			sb1.Append(" this.ftb.InsertHtml('<img src='+imgArr['filename']+' BORDER=0>');");
			sb1.Append("}");
			inserte1.ScriptBlock = sb1.ToString();

			ToolbarButton inserte2 = new ToolbarButton("插入msn表情", "msn", "button_InsertMSNEmoticons");
			StringBuilder sb2 = new StringBuilder();
			sb2.Append("var folder = 'Emoticons/msn';");
			sb2.AppendFormat("var galleryscript ='{0}EmoticonsGallery.aspx?rif='+folder+'&cif='+folder;","./");
			sb2.Append("imgArr = showModalDialog(galleryscript,window,'dialogWidth:220px; dialogHeight:210px;help:0;status:0;resizeable:1;');");
			sb2.Append("if (imgArr != null&&typeof(imgArr)=='object')  {");
			sb2.Append(" this.ftb.InsertHtml('<img src='+imgArr['filename']+' BORDER=0>');");
			sb2.Append("}");
			inserte2.ScriptBlock = sb2.ToString();

			StringBuilder sb3 = new StringBuilder();
			sb3.Append("var folder = 'Emoticons/taobao';");
			sb3.AppendFormat("var galleryscript ='{0}EmoticonsGallery.aspx?rif='+folder+'&cif='+folder;","./");
			sb3.Append("imgArr = showModalDialog(galleryscript,window,'dialogWidth:250px; dialogHeight:250px;help:0;status:0;resizeable:1;');");
			sb3.Append("if (imgArr != null&&typeof(imgArr)=='object')  {");
			sb3.Append(" this.ftb.InsertHtml('<img src='+imgArr['filename']+' BORDER=0>');");
			sb3.Append("}");
			ToolbarButton inserte3 = new ToolbarButton("插入淘宝表情","taobao","button_InsertTAOBAOEmoticons");
			inserte3.ScriptBlock = sb3.ToString();

			StringBuilder sb4 = new StringBuilder();
			sb4.Append("var folder = 'Emoticons/jupai';");
			sb4.AppendFormat("var galleryscript ='{0}EmoticonsGallery.aspx?rif='+folder+'&cif='+folder;","./");
			sb4.Append("imgArr = showModalDialog(galleryscript,window,'dialogWidth:200px; dialogHeight:200px;help:0;status:0;resizeable:1;');");
			sb4.Append("if (imgArr != null&&typeof(imgArr)=='object')  {");
			sb4.Append(" this.ftb.InsertHtml('<img src='+imgArr['filename']+' BORDER=0>');");
			sb4.Append("}");
			ToolbarButton inserte4 = new ToolbarButton("插入JuPai表情","jupai","button_InsertBaoziEmoticons");
			inserte4.ScriptBlock = sb4.ToString();
			// The order of adding sets the left-to-right order of the buttons on the toolbar.
			tl.Items.Add(inserte1);
			tl.Items.Add(inserte2);
			tl.Items.Add(inserte3);
			tl.Items.Add(inserte4);
			FtbComment.Toolbars.Add(tl);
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.BtnNewTopic.Click += new System.EventHandler(this.BtnNewTopic_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void BtnNewTopic_Click(object sender, System.EventArgs e)
		{
		  // The button is disabled while the post is processed and re-enabled at the end of this
		  // handler.
		  this.BtnNewTopic.Enabled=false;
		  string content,topic;
		  string userface;
		  string qqtext;
		  string emailtext;
		  string blogtext;
		  WelmeZo.Model.GB_Posts model=new WelmeZo.Model.GB_Posts();
		  // The body is first passed through StripScript and then StrEncode; the subject gets the
		  // same pair below. The emptiness check later tests these processed values, not the raw
		  // input.
		  content=WelmeZo.Web.WebComponents.CleanString.StripScript(FtbComment.Text);
		  content=WelmeZo.OleDbDAL.StrCode.StrEncode(content);               
		  model.UserName =WelmeZo.Web.WebComponents.CleanString.InputText(TxtUserName.Text.Trim(),25);
		  // UserFace is read from the request parameters. An empty value falls back to
		  // UserfaceDefault.
		  userface=Request.Params["UserFace"].ToString();
		  if(userface!="")
		  {
		  	     model.UserFace =userface; 
		  }
		  else
		  {
		  	     model.UserFace =UserfaceDefault; 
		  }
		  // The admin label is used only when the request is authenticated and the IsAdmin cookie
		  // equals "1". A missing cookie, any other value, or an anonymous request all get the
		  // guest label.
		  if(Request.IsAuthenticated && Request.Cookies["IsAdmin"]!=null)
		  {
		  	if(Request.Cookies["IsAdmin"].Value=="1")
		  	{
		  		model.IsAdmin ="管理员";
		  	}
		  	else
		  	{
		  		model.IsAdmin ="嘉宾";
		  	}
		  }
		  else
		  {
		  	model.IsAdmin = "嘉宾";
		  }
		  // IsTopic 1 marks a thread starter; ReTopic stores 0 for replies.
		  model.IsTopic=1;
		  topic=WelmeZo.Web.WebComponents.CleanString.StripScript(TxtTopic.Text.Trim());
		  model.PostSubject=WelmeZo.OleDbDAL.StrCode.StrEncode(topic);
		  model.PostContent =content;
		  model.PostIP=Request.UserHostAddress;
		  qqtext=TxtQQ.Text.Trim();
		  emailtext=TxtEmail.Text.Trim();
		  blogtext=TxtBlog.Text.Trim();
		  // QQ is parsed only when page validation (including RangeValidatorQQ) passed and the
		  // text is non-empty. Otherwise it is stored as 0. For example, "12345" gives 12345, and
		  // "" gives 0.
		  if(Page.IsValid && qqtext!="")
		  {
		            model.QqId=int.Parse(qqtext);
		  }
		  else
		  {
		  	    model.QqId=0;
		  }
		  model.EmailId = emailtext;
		  model.BlogUrl = blogtext;
		  // The post is saved only when the validators pass and the name, subject and body are all
		  // non-empty after cleaning. Otherwise the incomplete-post alert is written and nothing
		  // is stored.
		  if(Page.IsValid && model.UserName!="" && model.PostSubject!="" && model.PostContent!="")
		  {
		  	try
		  	{
		  	WelmeZo.BLL.GB_Topic bll=new WelmeZo.BLL.GB_Topic();
		  	bll.Add(model);
		  	// All five cookies are written together so Page_Load can read them as a set. A QqId of
		  	// 0 is written as "0", which the prefill length check then skips.
		  	if(RememberMe.Checked)
		  	{
		  		
		  		HttpContext.Current.Response.Cookies["sUsername"].Value=model.UserName;
		  		HttpContext.Current.Response.Cookies["UserfaceDefault"].Value=model.UserFace;
		  		HttpContext.Current.Response.Cookies["ObnoLiaEmail"].Value=model.EmailId;
		  		HttpContext.Current.Response.Cookies["ObnoLiaQq"].Value=model.QqId.ToString();
		  		HttpContext.Current.Response.Cookies["ObnoLiaBlog"].Value=model.BlogUrl;
		  	
		  	}
		  	else
		  	    {
		  	
		  	    	// Unchecking RememberMe blanks every remembered value, so the next first load
		  	    	// finds an empty name and leaves the box unchecked.
		  	    	HttpContext.Current.Response.Cookies["sUsername"].Value=null;
		            	HttpContext.Current.Response.Cookies["UserfaceDefault"].Value=null;
		            	HttpContext.Current.Response.Cookies["ObnoLiaEmail"].Value=null;
				HttpContext.Current.Response.Cookies["ObnoLiaQq"].Value=null;  
				HttpContext.Current.Response.Cookies["ObnoLiaBlog"].Value=null;
		    	    }
		    	    // After a successful save, the user goes back to the topic list, where the new
		    	    // topic appears.
		    	    Response.Redirect("ShowForums.aspx");
		    	    }
		    	    catch
		    	    {
		    	      	Response.Write("<script language='javascript'>alert('添加失败，请检查输入，稍候再试！');</script>");
		    	    }
		  }
		  else
		  {
		  		Response.Write("<script language='javascript'>alert('留言不完整！！！');</script>");
		  }
		  this.BtnNewTopic.Enabled=true;		  
		}

	}
}
