/*
 * Reads and writes announcement rows through DbHelperOleDb with positional ? parameters, which
 * OleDb binds by order, not by name. Single-record reads and the paged list both build models
 * through the private GetModel(DataRow), so the column mapping lives in one place.
 */
using System;
using WelmeZo.IDAL;
using System.Data;
using System.Text;
using System.Collections;
namespace WelmeZo.OleDbDAL
{
	/// <summary>
	/// 数据访问类:GB_Affiche
	/// </summary>
	public class GB_Affiche:IGB_Affiche
	{
		#region  BasicMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(WelmeZo.Model.GB_Affiche model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into GB_Affiche(Title,Content,StartTime,EndTime,UserName) values (?,?,?,?,?)");
			// The five values follow the column list order; ID is not supplied in the insert.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),model.Title,model.Content,model.StartTime,model.EndTime,model.UserName);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(WelmeZo.Model.GB_Affiche model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update GB_Affiche set Title=?,Content=?,StartTime=?,EndTime=?,UserName=? where ID=?");
			// ID comes last because it fills the trailing where placeholder.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),model.Title,model.Content,model.StartTime,model.EndTime,model.UserName,model.ID);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			DbHelperOleDb.ExecuteSql("delete from GB_Affiche where ID=?",ID);
		}
		/// <summary>
		/// 得到公告标题；ID 为 0 时得到最新一条公告的标题
		/// </summary>
		public string GetAfficheTitle(int ID)
		{
			object obj;
			if(ID==0)
			{
				obj=DbHelperOleDb.GetSingle("select Title from GB_Affiche order by ID desc");
			}
			else
			{
				obj=DbHelperOleDb.GetSingle("select Title from GB_Affiche where ID=?",ID);
			}
			// Convert.ToString gives an empty string for null or DBNull, so a missing announcement
			// yields "" rather than null.
			return Convert.ToString(obj);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WelmeZo.Model.GB_Affiche GetModel(int ID)
		{
			DataSet ds=DbHelperOleDb.Query("select * from GB_Affiche where ID=?",ID);
			if(ds.Tables[0].Rows.Count>0)
			{
				return GetModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}
		/// <summary>
		/// 获得分页数据集，最新的在前
		/// </summary>
		public IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			IList list = new ArrayList();
			// strWhere is spliced in as the whole condition, so callers pass e.g. "1=1" to list
			// everything; the paging itself is done by the Query overload that takes PageSize and
			// PageIndex.
			DataSet ds = DbHelperOleDb.Query(PageSize,PageIndex,"select * from GB_Affiche where "+strWhere+" order by ID desc");
			for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
			{
				list.Add(GetModel(ds.Tables[0].Rows[j]));
			}
			return list;
		}

		private static WelmeZo.Model.GB_Affiche GetModel(DataRow row)
		{
			WelmeZo.Model.GB_Affiche model=new WelmeZo.Model.GB_Affiche();
			// Convert.ToInt32 throws on a DBNull ID, while the text columns go through ToString,
			// which gives "" for DBNull.
			model.ID=Convert.ToInt32(row["ID"]);
			model.Title=row["Title"].ToString();
			model.Content=row["Content"].ToString();
			model.StartTime=row["StartTime"].ToString();
			model.EndTime=row["EndTime"].ToString();
			model.UserName=row["UserName"].ToString();
			return model;
		}
		#endregion  BasicMethod
	}
}
