/*
 * Passes post operations straight to a data-access object that the DALFactory creates anew in each
 * method, adding no checks and keeping no state. Add and Delete report a bool from the data layer,
 * while Update returns nothing.
 */
using System.Collections.Generic;
using System.Collections;
using WelmeZo.Model;
using WelmeZo.IDAL;
using WelmeZo.DALFactory;

namespace WelmeZo.BLL
{
	/// <summary>
	/// GB_Posts 的摘要说明。
	/// </summary>
	public class GB_Posts
	{
		public GB_Posts(){}
		#region 成员方法
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			// Lets callers check an ID before GetModel or Delete; nothing in this class enforces
			// that order.
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加
		/// </summary>
		public bool Add(WelmeZo.Model.GB_Posts model)
		{
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			return dal.Add(model);
		}

		/// <summary>
		/// 编辑
		/// </summary>
		public void Update(WelmeZo.Model.GB_Posts model)
		{
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			dal.Update(model);
		}

		/// <summary>
		/// 删除
		/// </summary>
		public bool Delete(int ID, int ThreadID)
		{
			// Both the post ID and its ThreadID are forwarded, so the caller must supply the
			// thread the post belongs to.
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			return dal.Delete(ID, ThreadID);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WelmeZo.Model.GB_Posts GetModel(int ID)
		{
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public System.Collections.IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			IGB_Posts dal = WelmeZo.DALFactory.GB_Posts.Create();
			return dal.ShowPage(PageSize,PageIndex,strWhere);
		}
		#endregion  成员方法
	}
}
