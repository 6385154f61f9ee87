/*
 * Declares the account operations the web layer relies on: log in by name and stored password,
 * add, delete, change password, page through, fetch and edit accounts.
 */
using System.Collections;
using WelmeZo.Model;

namespace WelmeZo.IDAL
{
	/// <summary>
	/// 接口层 Accounts
	/// </summary>
	public interface IAccount
	{
		AccountInfo Login(string username,string password);
		bool Insert(AccountInfo account);
		bool Delete(int ID);
		bool UpdatePassword(string sUsername,string sPassword,string sPasswordNew);
		IList ShowPage(int PageSize,int PageIndex,string strWhere);
		AccountInfo GetModel(int ID);
		bool Update(AccountInfo model);
	}
}
