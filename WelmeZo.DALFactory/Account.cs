using System.Configuration;
using System.Reflection;

namespace WelmeZo.DALFactory
{
	public class Account
	{
		public static WelmeZo.IDAL.IAccount Create()
		{
			string path = ConfigurationSettings.AppSettings["DAL"];
			string class_name = path+".Accounts";
			object objType = DataCache.GetCache(class_name);	//从缓存读取
			if (objType==null)
			{
				try
				{
					// The DAL setting names both the assembly and the class prefix. A failed load
					// or a missing type is swallowed, so callers get null.
					objType = Assembly.Load(path).CreateInstance(class_name);
					DataCache.SetCache(class_name, objType);		// 写入缓存
				}
				catch{}
			}
			
			// One cached instance is shared by all requests.
			return (WelmeZo.IDAL.IAccount)objType;
		}
		public Account()
		{
		}
	}
}
