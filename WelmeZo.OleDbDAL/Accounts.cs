/*
 * Implements the account store over the Accounts table through DbHelperOleDb, passing values as
 * positional ? parameters in the order they appear in each statement. Every read runs a query and
 * maps rows to AccountInfo through the private GetModel(DataRow). Writes report success by whether
 * any row was affected. Login and UpdatePassword compare the password column directly with the
 * value given, so callers must pass it in the same form it was stored in.
 */
using System;
using WelmeZo.IDAL;
using WelmeZo.Model;
using System.Data;
using System.Text;
using System.Collections;
namespace WelmeZo.OleDbDAL
{
	/// <summary>
	/// 数据访问类:Accounts
	/// </summary>
	public class Accounts:IAccount
	{
		#region  BasicMethod
		/// <summary>
		/// 登录：用户名与密码都相符时返回该帐号，否则返回 null
		/// </summary>
		public AccountInfo Login(string username,string password)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from Accounts where username=? and password=?");
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),username,password);
			// No matching row means the name or password is wrong; if several rows match, the
			// first is used.
			if(ds.Tables[0].Rows.Count>0)
			{
				return GetModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}
		/// <summary>
		/// 增加一个帐号；用户名已存在时返回 false
		/// </summary>
		public bool Insert(AccountInfo account)
		{
			// A name already present makes Insert return false before any write, so inserting the
			// same name twice gives true and then false.
			object obj=DbHelperOleDb.GetSingle("select count(1) from Accounts where username=?",account.username);
			if(Convert.ToInt32(obj)>0)
			{
				return false;
			}
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Accounts(");
			strSql.Append("username,password,usertype,UserFace,QqId,EmailId,BlogUrl");
			strSql.Append(") values (?,?,?,?,?,?,?)");
			// Parameter order must follow the column list above; id and RegDate are not given
			// here, and true is returned whatever ExecuteNonQuery reports.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),account.username,account.password,account.usertype,account.UserFace,account.QqId,account.EmailId,account.BlogUrl);
			return true;
		}
		/// <summary>
		/// 删除一个帐号
		/// </summary>
		public bool Delete(int ID)
		{
			// True only when a row with this id existed and was removed.
			return DbHelperOleDb.ExecuteSql("delete from Accounts where id=?",ID)>0;
		}
		/// <summary>
		/// 修改密码；原密码不符时返回 false
		/// </summary>
		public bool UpdatePassword(string sUsername,string sPassword,string sPasswordNew)
		{
			StringBuilder strSql=new StringBuilder();
			// Matching on the old password as well means a wrong old password updates no row, and
			// that is how false comes back.
			strSql.Append("update Accounts set password=? where username=? and password=?");
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),sPasswordNew,sUsername,sPassword)>0;
		}
		/// <summary>
		/// 获得分页数据集
		/// </summary>
		public IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			IList list = new ArrayList();
			// strWhere is placed into the statement as given and must be a whole condition, such
			// as "1=1" for all rows; DbHelperOleDb.Query then keeps page PageIndex of PageSize
			// rows.
			DataSet ds = DbHelperOleDb.Query(PageSize,PageIndex,"select * from Accounts where "+strWhere+" order by id asc");
			for (int j = 0; j < ds.Tables[0].Rows.Count; j++)
			{
				list.Add(GetModel(ds.Tables[0].Rows[j]));
			}
			return list;
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public AccountInfo GetModel(int ID)
		{
			DataSet ds=DbHelperOleDb.Query("select * from Accounts where id=?",ID);
			if(ds.Tables[0].Rows.Count>0)
			{
				return GetModel(ds.Tables[0].Rows[0]);
			}
			return null;
		}
		/// <summary>
		/// 更新QQ、邮箱、博客与头像
		/// </summary>
		public bool Update(AccountInfo model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Accounts set QqId=?,EmailId=?,BlogUrl=?,UserFace=? where id=?");
			// Only these four columns change, while username, password and usertype stay as they
			// are; the last ? takes model.id.
			return DbHelperOleDb.ExecuteSql(strSql.ToString(),model.QqId,model.EmailId,model.BlogUrl,model.UserFace,model.id)>0;
		}

		/// <summary>
		/// Shared by every read to map one Accounts row to AccountInfo; RegDate is converted with
		/// Convert.ToDateTime, so the row is expected to hold a date there.
		/// </summary>
		private static AccountInfo GetModel(DataRow row)
		{
			AccountInfo model=new AccountInfo(Convert.ToInt32(row["id"]),row["username"].ToString(),row["password"].ToString(),Convert.ToInt32(row["usertype"]));
			model.UserFace=row["UserFace"].ToString();
			// A NULL column reads as an empty string here, so QqId is parsed only when the column
			// holds text and otherwise keeps the value the constructor gave it.
			if(row["QqId"].ToString()!="")
			{
				model.QqId=int.Parse(row["QqId"].ToString());
			}
			model.EmailId=row["EmailId"].ToString();
			model.BlogUrl=row["BlogUrl"].ToString();
			model.RegDate=Convert.ToDateTime(row["RegDate"]);
			return model;
		}
		#endregion  BasicMethod
	}
}
