/*
 * Builds the IGB_Topic data layer by reflection from the assembly named by the DAL setting,
 * keeping one cached instance.
 */
using System.Configuration;
using System.Reflection;

namespace WelmeZo.DALFactory
{
	public class GB_Topic
	{
		public static WelmeZo.IDAL.IGB_Topic Create()
		{
			string dalName = ConfigurationSettings.AppSettings["DAL"];
			string class_name = dalName+".GB_Topic";
			object objDal = DataCache.GetCache(class_name);	//从缓存读取
			// Only a cache miss triggers reflection, and later calls return the same shared
			// object.
			if (objDal==null)
			{
				try
				{
					objDal = Assembly.Load(dalName).CreateInstance(class_name);
					DataCache.SetCache(class_name, objDal);		// 写入缓存
				}
				catch{}
			}
			
			return (WelmeZo.IDAL.IGB_Topic)objDal;
		}
		public GB_Topic()
		{
		}

	}
}
