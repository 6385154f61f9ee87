/*
 * Declares the post store: check, add, update, fetch and page through posts, where deleting a post
 * also takes the ID of its topic.
 */
using System.Collections;

namespace WelmeZo.IDAL
{
	/// <summary>
	/// 接口层 GB_Posts
	/// </summary>
	public interface IGB_Posts
	{
		bool Exists(int ID);
		bool Add(WelmeZo.Model.GB_Posts model);
		void Update(WelmeZo.Model.GB_Posts model);
		bool Delete(int ID,int ThreadID);
		WelmeZo.Model.GB_Posts GetModel(int ID);
		IList ShowPage(int PageSize,int PageIndex,string strWhere);
	}
}
