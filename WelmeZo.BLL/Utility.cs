/*
 * Forwards two general queries to a data-access object that the DALFactory creates: a record count
 * for a named table under a condition, and a view-count update by ID.
 */
using WelmeZo.Model;
using WelmeZo.IDAL;
using WelmeZo.DALFactory;

namespace WelmeZo.BLL
{
	public class Utility
	{
		/// <summary>
		/// 得到记录总数
		/// </summary>
		/// <param name="tblName">表名</param>
		/// <param name="strWhere">查询条件</param>
		public int GetRecordCount(string tblName, string strWhere)
		{
			IUtility dal = WelmeZo.DALFactory.Utility.Create();
			return dal.GetRecordCount(tblName, strWhere);
		}

		/// <summary>
		/// 更新浏览量
		/// </summary>
		public void UpdateViews(int ID)
		{
			IUtility dal = WelmeZo.DALFactory.Utility.Create();
			dal.UpdateViews(ID);
		}

	}
}
