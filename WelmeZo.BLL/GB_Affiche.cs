/*
 * Forwards announcement operations to a data-access object that the DALFactory creates anew in
 * each method, with no checks and no state kept between calls. Add, Update and Delete return
 * nothing, so the caller gets no success flag. GetAfficheTitle, GetModel and ShowPage return
 * whatever the data layer yields.
 */
using System.Collections.Generic;
using System.Collections;
using WelmeZo.Model;
using WelmeZo.IDAL;
using WelmeZo.DALFactory;

namespace WelmeZo.BLL {
	/// <summary>
	/// GB_Affiche 的摘要说明。
	/// </summary>
    public class GB_Affiche {
        public GB_Affiche() {}

        /// <summary>
		/// 增加
		/// </summary>
        public void Add(WelmeZo.Model.GB_Affiche model) {
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			dal.Add(model);
		}

        /// <summary>
		/// 编辑
		/// </summary>
        public void Update(WelmeZo.Model.GB_Affiche model) {
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			dal.Update(model);
		}

		/// <summary>
		/// 删除
		/// </summary>
		public void Delete(int ID)
		{
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			dal.Delete(ID);
		}

		/// <summary>
		/// 得到公告标题
		/// </summary>
		/// <param name="ID">公告ID</param>
		/// <returns>公告标题</returns>
		public string GetAfficheTitle(int ID)
		{
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			return dal.GetAfficheTitle(ID);
		}

		#region 成员方法
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WelmeZo.Model.GB_Affiche GetModel(int ID)
		{
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public System.Collections.IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			// PageSize, PageIndex and the strWhere condition go to the data layer unchanged, so
			// paging and filtering are done there and not in this class.
			IGB_Affiche dal = WelmeZo.DALFactory.GB_Affiche.Create();
			return dal.ShowPage(PageSize,PageIndex,strWhere);
		}

		#endregion  成员方法
	}
}
