/*
 * Wraps the application-wide HttpRuntime cache, so the factories share one instance per key across
 * requests.
 */
using System.Web;
using System.Web.Caching;

namespace WelmeZo.DALFactory
{
	public class DataCache
	{
		public static object GetCache(string CacheKey)
		{
			return HttpRuntime.Cache[CacheKey];
		}
		public static void SetCache(string CacheKey, object objObject)
		{
			HttpRuntime.Cache.Insert(CacheKey,objObject);
		}
		public DataCache()
		{
		}
	}
}
