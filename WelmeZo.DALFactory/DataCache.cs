using System.Web;
using System.Web.Caching;

namespace WelmeZo.DALFactory
{
	public class DataCache
	{
		public static object GetCache(string CacheKey)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache;
			// Returns null when the key is absent or the entry was evicted.
			return objCache[CacheKey];
		}
		public static void SetCache(string CacheKey, object objObject)
		{
			System.Web.Caching.Cache objCache = HttpRuntime.Cache; 
			// There is no expiry or dependency, so an entry lasts until memory pressure evicts it.
			objCache.Insert(CacheKey,objObject);
		}
		public DataCache()
		{
		}
	}
}
