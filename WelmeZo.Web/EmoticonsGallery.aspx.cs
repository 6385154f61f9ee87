/*
 * Lists every file in the folder named by the rif request value and binds their web paths, sorted,
 * to the RepeaterImages repeater. Server.MapPath turns rif into a disk folder, and each file is
 * listed again under the same relative path so the page can link to it.
 */
using System;
using System.Collections;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace WelmeZo.Web
{
	/// <summary>
	/// EmoticonsGallery 的摘要说明：列出 rif 所指表情文件夹中的图片，供编辑器插入。
	/// </summary>
	public class EmoticonsGallery : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater RepeaterImages;

		private void Page_Load(object sender, System.EventArgs e)
		{
			string folder = Request.Params["rif"];
			ArrayList images = new ArrayList();
			foreach (string file in Directory.GetFiles(Server.MapPath(folder)))
			{
				images.Add(folder + "/" + Path.GetFileName(file));
			}
			// The paths are strings, so they sort as text rather than by any number in the file
			// name.
			images.Sort();
			RepeaterImages.DataSource = images;
			RepeaterImages.DataBind();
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
