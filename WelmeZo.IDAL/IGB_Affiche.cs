/*
 * Declares the announcement store: add, update and delete an announcement, read one or just its
 * title by ID, and page through a filtered list.
 */
using System.Collections;

namespace WelmeZo.IDAL
{
	/// <summary>
	/// 接口层 GB_Affiche
	/// </summary>
	public interface IGB_Affiche
	{
		void Add(WelmeZo.Model.GB_Affiche model);
		void Update(WelmeZo.Model.GB_Affiche model);
		void Delete(int ID);
		string GetAfficheTitle(int ID);
		WelmeZo.Model.GB_Affiche GetModel(int ID);
		IList ShowPage(int PageSize,int PageIndex,string strWhere);
	}
}
