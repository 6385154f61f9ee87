/*
 * Manages forum topic rows in GB_Topic with concatenated SQL, in the same way as the post data
 * layer. Adding a topic is handed whole to DbHelperOleDb.AddTopicTran with a GB_Posts model, and
 * deleting one also removes the posts whose ThreadID matches. ShowPage fills display-ready models
 * ordered by latest activity, putting placeholders in for empty text and null dates.
 */
using System;
using WelmeZo.IDAL;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Collections;
namespace WelmeZo.OleDbDAL
{
	/// <summary>
	/// 数据访问类:GB_Topic
	/// </summary>
	public class GB_Topic:IGB_Topic
	{
		#region  BasicMethod

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			
			StringBuilder strSql=new StringBuilder();
			// The query adds 1 to the largest ID, so with IDs 1 to 7 the result is 8; a null
			// result gives 1.
			strSql.Append("select max(ID)+1 from GB_Topic");
			object obj = DbHelperOleDb.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 1;
			}
			else
			{
				return int.Parse(obj.ToString());
			}
			
			
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from GB_Topic where ID="+ID+"");

			object obj = DbHelperOleDb.GetSingle(strSql.ToString());
			int cmdresult;
			// Both null and DBNull count as zero, so an absent result reads as no record.
			if ((object.Equals(obj, null)) || (object.Equals(obj, System.DBNull.Value)))
			{
				cmdresult = 0;
			}
			else
			{
				cmdresult = int.Parse(obj.ToString());
			}
			if (cmdresult == 0)
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(WelmeZo.Model.GB_Posts NewTopicinfo)
		{
			// The result, and how the rows are written, come entirely from AddTopicTran.
			return DbHelperOleDb.AddTopicTran(NewTopicinfo);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(WelmeZo.Model.GB_Topic model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update GB_Topic set ");
			// Every listed column is overwritten, so fields left unset on the model replace stored
			// values with empty text or zero.
			strSql.Append("Topic='" + model.Topic + "',");
			strSql.Append("UserName='" + Quote(model.UserName) + "',");
			strSql.Append("LastName='" + Quote(model.LastName) + "',");
			// PostTime and LastTime go in as DateTime.ToString() text, which depends on the
			// current culture.
			strSql.Append("PostTime='" + model.PostTime + "',");
			strSql.Append("LastTime='" + model.LastTime + "',");
			strSql.Append("Views=" + model.Views + ",");
			strSql.Append("Replies=" + model.Replies + "");
			strSql.Append(" where ID=" + model.ID + "");
			DbHelperOleDb.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from GB_Topic ");
			strSql.Append(" where ID="+ID+"" );
			StringBuilder strSql1=new StringBuilder();
			strSql1.Append("delete from GB_Posts ");
			strSql1.Append(" where ThreadID="+ID+"" );
			try
			{
				// The topic row is removed before its posts; if the first delete throws, the posts
				// are left in place and false is returned.
				DbHelperOleDb.ExecuteSql(strSql.ToString());
				DbHelperOleDb.ExecuteSql(strSql1.ToString());
				return true;
			}
			catch
			{
				return false;
			}

		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public WelmeZo.Model.GB_Topic GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from GB_Topic ");
			strSql.Append(" where ID="+ID+"" );
			// Only ID and Topic are filled; all other fields stay at the model's defaults.
			WelmeZo.Model.GB_Topic model=new WelmeZo.Model.GB_Topic();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString());
			model.ID=ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				model.Topic=ds.Tables[0].Rows[0]["Topic"].ToString();
                // Empty text skips StrDecode.
                if (model.Topic != "")
                {
                    model.Topic = StrCode.StrDecode(model.Topic);
                }
				ds.Clear();
				return model;
			}
			else
			{
				return null;
			}

		}

		/// <summary>
		/// 获得分页数据集
		/// </summary>
		public IList ShowPage(int PageSize, int PageIndex, string strWhere)
		{
			IList list = new ArrayList();
			// The most recently active topics come first; strWhere is the whole condition.
			string SQL0="select * from GB_Topic where "+strWhere+" order by lasttime desc";
			string Topic, UserName, LastName;
			DateTime PostTime, LastTime;
			DataSet ds;

			ds = DbHelperOleDb.Query(PageSize,PageIndex,SQL0);
			for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
			{
				WelmeZo.Model.GB_Topic gbT = new WelmeZo.Model.GB_Topic();
				Topic = Convert.ToString(ds.Tables[0].Rows[j]["Topic"]);
				UserName = Convert.ToString(ds.Tables[0].Rows[j]["UserName"]);
				LastName = Convert.ToString(ds.Tables[0].Rows[j]["LastName"]);
				if (ds.Tables[0].Rows[j]["PostTime"] is System.DBNull)
				{
					// A null PostTime falls back to now, and a null LastTime then falls back to
					// that PostTime, so both dates are always set.
					PostTime = System.DateTime.Now;
				}
				else
				{
					PostTime = Convert.ToDateTime(ds.Tables[0].Rows[j]["PostTime"]);
				}
				// Only the date part is kept, formatted by the current culture.
				gbT.StrPosttime = PostTime.ToShortDateString();

				if (ds.Tables[0].Rows[j]["LastTime"] is System.DBNull)
				{
					LastTime = PostTime;
				}
				else
				{
					LastTime = Convert.ToDateTime(ds.Tables[0].Rows[j]["LastTime"]);
				}
				// Unlike GetModel, ShowPage does not pass Topic through StrDecode.
				if (Topic == "")
				{
					Topic = "Sorry ! Read Error!";
				}
				if (UserName == "")
				{
					UserName = "-";
				}
				if (LastName == "")
				{
					LastName = "-";
				}
				gbT.ID = Convert.ToInt32(ds.Tables[0].Rows[j]["ID"]);
				gbT.Topic = Topic;
				gbT.UserName = UserName;
				gbT.LastName = LastName;
				gbT.PostTime = PostTime;
				gbT.LastTime = LastTime;
				// Empty Views or Replies text leaves the model's default.
				if(ds.Tables[0].Rows[j]["Views"].ToString()!="")
				{
					gbT.Views=int.Parse(ds.Tables[0].Rows[j]["Views"].ToString());
				}
				if(ds.Tables[0].Rows[j]["Replies"].ToString()!="")
				{
					gbT.Replies=int.Parse(ds.Tables[0].Rows[j]["Replies"].ToString());
				}

				list.Add(gbT);
			}


			ds.Clear();

			return list;
		}

		/// <summary>
		/// Doubles single quotes for a '...' literal; null stays null and is written as empty text.
		/// </summary>
		private static string Quote(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
		#endregion  BasicMethod
	}
}
