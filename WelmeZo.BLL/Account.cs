/*
 * Guards account operations and forwards them to a data-access object that the DALFactory creates
 * anew in each method, so the class keeps no state and calls may come in any order. Login, Insert
 * and UpdatePassword reject blank or whitespace-only names before reaching data access. The
 * remaining methods pass their arguments through unchecked.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using WelmeZo.Model;
using WelmeZo.IDAL;
using WelmeZo.DALFactory;

namespace WelmeZo.BLL
{
	/// <summary>
	/// Account 的摘要说明。
	/// </summary>
	public class Account
	{
		public AccountInfo Login(string username,string password)
		{
			// Whitespace-only input counts as blank, yet the untrimmed values are what reach the
			// data layer; a null argument throws at Trim.
			if(username.Trim() == string.Empty || password.Trim() == string.Empty)
			{
				return null;
			}
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.Login(username,password);
		}

		public bool Insert(AccountInfo account)
		{
			// Only the user name is checked here; a null account or a null name throws
			// NullReferenceException.
			if(account.username.Trim() == string.Empty)
			{
				return false;
			}
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.Insert(account);
		}

		public bool Delete(int ID)
		{
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.Delete(ID);
		}

		public bool UpdatePassword(string sUsername,string sPassword,string sPasswordNew)
		{
			if(sUsername.Trim()==string.Empty)
			{
				return false;
			}
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.UpdatePassword(sUsername,sPassword,sPasswordNew);
		}

		/// <summary>
		/// 分页
		/// </summary>
		public System.Collections.IList ShowPage(int PageSize,int PageIndex,string strWhere)
		{
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.ShowPage(PageSize,PageIndex,strWhere);
		}


		/// <summary>
		/// 得到一个实体对象
		/// </summary>
		public AccountInfo GetModel(int ID)
		{
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.GetModel(ID);
		}
		/// <summary>
		/// 更新编辑
		/// </summary>
		public bool Update(AccountInfo model)
		{
			IAccount dal = WelmeZo.DALFactory.Account.Create();
			return dal.Update(model);
		}

	}
}
