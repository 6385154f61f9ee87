namespace WelmeZo.IDAL
{
	/// <summary>
	/// 接口层 Utility
	/// </summary>
	public interface IUtility
	{
		int GetRecordCount(string tblName,string strWhere);
		void UpdateViews(int ID);
	}
}
