/*
 * Declares the topic store, where a topic is created from a GB_Posts model holding its first post
 * and then checked, updated, deleted, fetched or paged by filter.
 */
using System.Collections;

namespace WelmeZo.IDAL
{
	/// <summary>
	/// 接口层 GB_Topic
	/// </summary>
	public interface IGB_Topic
	{
		int GetMaxId();
		bool Exists(int ID);
		bool Add(WelmeZo.Model.GB_Posts model);
		void Update(WelmeZo.Model.GB_Topic model);
		bool Delete(int ID);
		WelmeZo.Model.GB_Topic GetModel(int ID);
		IList ShowPage(int PageSize,int PageIndex,string strWhere);
	}
}
