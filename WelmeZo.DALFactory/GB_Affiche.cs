/*
 * Builds the announcement data-access object named by the DAL app setting, loading it by
 * reflection only when the cache has none and then reusing that cached instance.
 */
using System.Configuration;
using System.Reflection;

namespace WelmeZo.DALFactory
{
	public class GB_Affiche
	{
		public static WelmeZo.IDAL.IGB_Affiche Create()
		{
			string dalName = ConfigurationSettings.AppSettings["DAL"];
			string class_name = dalName+".GB_Affiche";
			object objDal = DataCache.GetCache(class_name);	//从缓存读取
			if (objDal==null)
			{
				try
				{
					// The DAL setting names both the assembly and the class prefix; a failed load
					// or a missing type is swallowed, so callers get null.
					objDal = Assembly.Load(dalName).CreateInstance(class_name);
					DataCache.SetCache(class_name, objDal);		// 写入缓存
				}
				catch{}
			}
			
			// One cached instance is shared by all requests.
			return (WelmeZo.IDAL.IGB_Affiche)objDal;
		}
		public GB_Affiche()
		{
		}
	}
}
