/*
 * Runs SQL text built by concatenation through DbHelperOleDb to count matching rows and bump a
 * topic's view count.
 */
using WelmeZo.IDAL;
using System.Data.OleDb;
namespace WelmeZo.OleDbDAL
{
	/// <summary>
	/// Summary description for Utility.
	/// </summary>
	public class Utility:IUtility
	{
		

		public int GetRecordCount(string tblName, string strWhere)
		{
			string sql;
			// Where is always appended, so strWhere must be a non-empty condition.
			sql = "Select count(*) from " + tblName + " Where " + strWhere;
			return (int)(DbHelperOleDb.GetSingle(sql));
		}


		/// <summary>
		/// 增加主题浏览次数
		/// </summary>
        public void UpdateViews(int ID)
        {
            string str = "update GB_Topic set Views=Views+1 where id=" + ID + "";
            DbHelperOleDb.ExecuteSql(str);
        }
	}
}
