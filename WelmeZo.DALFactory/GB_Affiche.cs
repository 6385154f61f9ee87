using System.Configuration;
using System.Reflection;

namespace WelmeZo.DALFactory
{
	public class GB_Affiche
	{
		public static WelmeZo.IDAL.IGB_Affiche Create()
		{
			string path = ConfigurationSettings.AppSettings["DAL"];
			string class_name = path+".GB_Affiche";
			object objType = DataCache.GetCache(class_name);	//从缓存读取
			if (objType==null)
			{
				try
				{
					objType = Assembly.Load(path).CreateInstance(class_name);
					DataCache.SetCache(class_name, objType);		// 写入缓存
				}
				catch{}
			}
			
			// One cached instance is shared by all requests.
			return (WelmeZo.IDAL.IGB_Affiche)objType;
		}
		public GB_Affiche()
		{
		}
	}
}
