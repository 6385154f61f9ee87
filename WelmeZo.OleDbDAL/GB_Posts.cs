/*
 * Stores and fetches forum posts with SQL text built by concatenation, where Quote doubles single
 * quotes in the values it wraps. Adding or deleting a post also runs a second statement that moves
 * the owning GB_Topic row's Replies count up or down, and both methods turn any exception into
 * false. GetModel(int) and ShowPage each map DataRows into GB_Posts models, but they fill
 * different sets of fields.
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
	/// 数据访问类:GB_Posts
	/// </summary>
	public class GB_Posts:IGB_Posts
	{
		#region  BasicMethod
		/// <summary>
		/// 得到该主题最小的贴子ID
		/// </summary>
		public int GetMinId(int ThreadID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select min(ID) from GB_Posts where ThreadID=?");
			object obj = DbHelperOleDb.GetSingle(strSql.ToString(),ThreadID);
			// A null result is reported as -1; any other result is parsed from its text, and
			// int.Parse throws on text that is not a whole number.
			if (obj == null)
			{
				return -1;
			}
			else
			{
				return int.Parse(obj.ToString());
			}
			
			
		}
		/// <summary>
		/// 判断是否存在该记录
		/// </summary>
		public bool Exists(int ID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from GB_Posts where ID="+ID+"");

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
		public bool Add(WelmeZo.Model.GB_Posts model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into GB_Posts(");
			strSql.Append("ThreadID,UserFace,IsTopic,IsAdmin,UserName,PostSubject,PostContent,PostIP,QqId,EmailId,BlogUrl");
			strSql.Append(")");
			strSql.Append(" values (");
			// Values appear in the same order as the column list above; ThreadID and QqId are
			// numbers and go in without quotes.
			strSql.Append("" + model.ThreadID + ",");
			strSql.Append("'" + Quote(model.UserFace) + "',");
			strSql.Append("'" + model.IsTopic + "',");
			strSql.Append("'" + Quote(model.IsAdmin) + "',");
			strSql.Append("'" + Quote(model.UserName) + "',");
			strSql.Append("'" + Quote(model.PostSubject) + "',");
			strSql.Append("'" + model.PostContent + "',");
			strSql.Append("'" + Quote(model.PostIP) + "',");
			strSql.Append("" + model.QqId + ",");
			strSql.Append("'" + Quote(model.EmailId) + "',");
			strSql.Append("'" + Quote(model.BlogUrl) + "'");
			strSql.Append(")");
			try
			{
				DbHelperOleDb.ExecuteSql(strSql.ToString());
				// This runs only after the insert succeeded, because an exception there jumps to
				// the catch. LastTime is written as DateTime.Now.ToString(), so its text follows
				// the current culture.
				string strP = "update GB_Topic set Replies=Replies+1,LastTime='" + System.DateTime.Now + "' where id=" + model.ThreadID + "";
				DbHelperOleDb.ExecuteSql(strP);
				return true;


			}
			catch
			{

				// An exception from either statement ends up here as false.
				return false;

			}
		  
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(WelmeZo.Model.GB_Posts model)
		{
			// IsTopic, QqId, EmailId and BlogUrl are not in the set list, so they keep their
			// stored values.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update GB_Posts set ");
			strSql.Append("ThreadID=" + model.ThreadID + ",");
			strSql.Append("UserFace='" + Quote(model.UserFace) + "',");
			strSql.Append("IsAdmin='" + Quote(model.IsAdmin) + "',");
			strSql.Append("UserName='" + Quote(model.UserName) + "',");
			strSql.Append("PostSubject='" + Quote(model.PostSubject) + "',");
			strSql.Append("PostContent='" + model.PostContent + "',");
			strSql.Append("PostIP='" + Quote(model.PostIP) + "',");
			// PostTime is written as DateTime.ToString() text, which depends on the current
			// culture.
			strSql.Append("PostTime='" + model.PostTime + "'");
			strSql.Append(" where ID=" + model.ID + "");
			DbHelperOleDb.ExecuteSql(strSql.ToString());
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(int ID,int ThreadID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from GB_Posts ");
			strSql.Append(" where ID="+ID+"" );
			// The decrement targets the ThreadID passed in, not one read from the post, so the
			// caller must supply the post's own thread.
			string strP="update GB_Topic set Replies=Replies-1 where id="+ThreadID+"";
			try
			{
				// The post is deleted first; if that throws, the Replies decrement is skipped.
				DbHelperOleDb.ExecuteSql(strSql.ToString());
				DbHelperOleDb.ExecuteSql( strP);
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
		public WelmeZo.Model.GB_Posts GetModel(int ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from GB_Posts ");
			strSql.Append(" where ID="+ID+"" );
			WelmeZo.Model.GB_Posts model=new WelmeZo.Model.GB_Posts();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString());
			model.ID=ID;
			if(ds.Tables[0].Rows.Count>0)
			{
				// Empty ThreadID, IsTopic or PostTime text, which is what a DBNull gives, leaves
				// that property at the model's default instead of being parsed.
				if(ds.Tables[0].Rows[0]["ThreadID"].ToString()!="")
				{
					model.ThreadID=int.Parse(ds.Tables[0].Rows[0]["ThreadID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["IsTopic"].ToString()!="")
				{
					model.IsTopic=int.Parse(ds.Tables[0].Rows[0]["IsTopic"].ToString());
				}
				// QqId, EmailId and BlogUrl are not read here, unlike in ShowPage, and PostContent
				// is not decoded.
				model.UserFace=ds.Tables[0].Rows[0]["UserFace"].ToString();
				model.IsAdmin=ds.Tables[0].Rows[0]["IsAdmin"].ToString();
				model.UserName=ds.Tables[0].Rows[0]["UserName"].ToString();
				model.PostSubject=ds.Tables[0].Rows[0]["PostSubject"].ToString();
				model.PostContent=ds.Tables[0].Rows[0]["PostContent"].ToString();
				model.PostIP=ds.Tables[0].Rows[0]["PostIP"].ToString();
				if(ds.Tables[0].Rows[0]["PostTime"].ToString()!="")
				{
					model.PostTime=DateTime.Parse(ds.Tables[0].Rows[0]["PostTime"].ToString());
				}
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
			string SQL0;
			DateTime PostTime;
			DataSet ds;


			// Posts come oldest first by id; strWhere is the whole condition, e.g. "ThreadID=5" to
			// list one thread.
			SQL0 = "select * from GB_Posts where " + strWhere + " order by id asc";
			ds = DbHelperOleDb.Query(PageSize, PageIndex, SQL0);
			for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
			{
				WelmeZo.Model.GB_Posts gbP = new WelmeZo.Model.GB_Posts();
				// A null PostTime is shown as the current time rather than failing the conversion.
				if (ds.Tables[0].Rows[j]["PostTime"] is System.DBNull)
				{
					PostTime = System.DateTime.Now;
				}
				else
				{
					PostTime = Convert.ToDateTime(ds.Tables[0].Rows[j]["PostTime"]);
				}


				gbP.ID = Convert.ToInt32(ds.Tables[0].Rows[j]["ID"]);
				gbP.ThreadID = Convert.ToInt32(ds.Tables[0].Rows[j]["ThreadID"]);
				gbP.UserFace = Convert.ToString(ds.Tables[0].Rows[j]["UserFace"]);
				gbP.IsAdmin = Convert.ToString(ds.Tables[0].Rows[j]["IsAdmin"]);
				gbP.UserName = Convert.ToString(ds.Tables[0].Rows[j]["UserName"]);
				gbP.PostSubject =Convert.ToString(ds.Tables[0].Rows[j]["PostSubject"]);
				// This read path decodes PostContent with StrCode.StrDecode; GetModel(int) returns
				// it as stored.
				gbP.PostContent = StrCode.StrDecode(Convert.ToString(ds.Tables[0].Rows[j]["PostContent"]));
				gbP.PostIP = Convert.ToString(ds.Tables[0].Rows[j]["PostIP"]);
				gbP.PostTime = PostTime;
				// An empty QqId leaves the property at the model's default.
				if(ds.Tables[0].Rows[j]["QqId"].ToString()!="")
				{
					gbP.QqId=int.Parse(ds.Tables[0].Rows[j]["QqId"].ToString());
				}
				gbP.EmailId=ds.Tables[0].Rows[j]["EmailId"].ToString();
				gbP.BlogUrl=ds.Tables[0].Rows[j]["BlogUrl"].ToString();

				list.Add(gbP);
			}


			// The models already hold their values, so clearing the DataSet afterward leaves the
			// returned list intact.
			ds.Clear();

			return list;
		}

		private static string Quote(string value)
		{
			// Doubles each single quote so the value fits inside a '...' SQL literal; null stays
			// null, which concatenation then writes as empty text, giving ''.
			return value == null ? null : value.Replace("'", "''");
		}
		#endregion  BasicMethod
	}
}
