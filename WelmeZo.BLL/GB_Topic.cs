/*
 * Forwards topic operations to a data-access object that the DALFactory creates in each method,
 * with no checks and no shared state. GetMaxId and Exists query the data layer directly, and Add
 * takes a post model rather than a topic model.
 */
using System.Collections.Generic;
using System.Collections;
using WelmeZo.Model;
using WelmeZo.IDAL;
using WelmeZo.DALFactory;

namespace WelmeZo.BLL
{
	/// <summary>
	/// GB_Topic 的摘要说明。
	/// </summary>
	public class GB_Topic
	{
		public GB_Topic(){}

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			return dal.GetMaxId();
		}

		#region 成员方法
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			return dal.Exists(ID);
		}

		/// <summary>
		/// 增加
		/// </summary>
		public bool Add(WelmeZo.Model.GB_Posts model)
		{
			// The topic data layer receives a GB_Posts model here, while Update and GetModel work
			// with GB_Topic.
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			return dal.Add(model);
		}

		/// <summary>
		/// 编辑
		/// </summary>
		public void Update(WelmeZo.Model.GB_Topic model)
		{
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			dal.Update(model);
		}

		/// <summary>
		/// 删除
		/// </summary>
		public bool Delete(int ID)
		{
			
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			// Only the topic ID is passed; unlike post deletion, no thread ID is needed.
			return dal.Delete(ID);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WelmeZo.Model.GB_Topic GetModel(int ID)
		{
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			return dal.GetModel(ID);
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public System.Collections.IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			IGB_Topic dal = WelmeZo.DALFactory.GB_Topic.Create();
			return dal.ShowPage(PageSize,PageIndex,strWhere);
		}
		#endregion  成员方法
	}
}
