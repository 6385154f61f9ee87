/*
 * Wraps provider-neutral ADO.NET calls: each call reads the "ConnectionString" entry, builds a
 * connection from the provider factory it names, runs one command and disposes the connection.
 * Parameters are unnamed and bound by position to the ? marks, with null sent as DBNull. Query
 * pages in memory through the start-record and max-records arguments of DbDataAdapter.Fill.
 * AddTopicTran writes a topic and its first post on one connection under one transaction.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;

namespace WelmeZo.OleDbDAL
{
	/// <summary>
	/// 数据访问基础类。提供程序与连接字符串取自配置文件 connectionStrings 中的 "ConnectionString"，
	/// 参数以 ? 占位，按顺序传入。
	/// </summary>
	public abstract class DbHelperOleDb
	{
		/// <summary>
		/// Looked up on each access rather than kept in a field.
		/// </summary>
		private static ConnectionStringSettings Settings
		{
			get { return ConfigurationManager.ConnectionStrings["ConnectionString"]; }
		}

		private static DbProviderFactory Factory
		{
			// The provider is chosen by the providerName attribute of that same connection string
			// entry.
			get { return DbProviderFactories.GetFactory(Settings.ProviderName); }
		}

		private static DbConnection CreateConnection()
		{
			DbConnection connection = Factory.CreateConnection();
			connection.ConnectionString = Settings.ConnectionString;
			return connection;
		}

		/// <summary>
		/// trans is null for every command except those inside AddTopicTran.
		/// </summary>
		private static DbCommand CreateCommand(DbConnection connection, DbTransaction trans, string SQLString, object[] cmdParms)
		{
			DbCommand cmd = connection.CreateCommand();
			cmd.CommandText = SQLString;
			cmd.Transaction = trans;
			// Parameters get no names, so the order of cmdParms must follow the order of the ?
			// marks in SQLString.
			foreach (object value in cmdParms)
			{
				DbParameter parm = cmd.CreateParameter();
				// null is sent as DBNull so it is stored as SQL NULL.
				parm.Value = (value == null) ? DBNull.Value : value;
				cmd.Parameters.Add(parm);
			}
			return cmd;
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params object[] cmdParms)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				return CreateCommand(connection, null, SQLString, cmdParms).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行一条计算查询结果语句，返回查询结果；无结果或为 DBNull 时返回 null
		/// </summary>
		public static object GetSingle(string SQLString, params object[] cmdParms)
		{
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				object obj = CreateCommand(connection, null, SQLString, cmdParms).ExecuteScalar();
				// Both an empty result (null) and a NULL column (DBNull) come back as null; a
				// caller like Accounts.Insert passes this to Convert.ToInt32, which reads null as
				// 0.
				if ((object.Equals(obj, null)) || (object.Equals(obj, System.DBNull.Value)))
				{
					return null;
				}
				return obj;
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params object[] cmdParms)
		{
			// PageSize 0 with PageIndex 1 gives start record 0 and no record limit, so every row
			// is returned.
			return Query(0, 1, SQLString, cmdParms);
		}

		/// <summary>
		/// 执行查询语句，返回第 PageIndex 页（从1开始）的 PageSize 条记录；PageSize 为 0 时返回全部
		/// </summary>
		public static DataSet Query(int PageSize, int PageIndex, string SQLString, params object[] cmdParms)
		{
			using (DbConnection connection = CreateConnection())
			{
				// The adapter opens and closes the connection itself during Fill, which is why no
				// Open call appears here.
				DbDataAdapter adapter = Factory.CreateDataAdapter();
				adapter.SelectCommand = CreateCommand(connection, null, SQLString, cmdParms);
				DataSet ds = new DataSet();
				// The start record is (PageIndex-1)*PageSize: with PageSize 10 and PageIndex 3,
				// rows 20 to 29 are kept, though the earlier rows are still read. The single table
				// is named "ds" and always sits at Tables[0].
				adapter.Fill(ds, (PageIndex - 1) * PageSize, PageSize, "ds");
				return ds;
			}
		}

		/// <summary>
		/// 发表新主题：在一个事务中写入主题与它的第一个贴子，贴子的 ThreadID 为新主题的 ID。
		/// 标题与内容经 StrEncode 把 ' 写成了 ''，这里用参数写入，先还原为 '
		/// </summary>
		public static bool AddTopicTran(WelmeZo.Model.GB_Posts model)
		{
			string subject = model.PostSubject.Replace("''", "'");
			string content = model.PostContent.Replace("''", "'");
			using (DbConnection connection = CreateConnection())
			{
				connection.Open();
				// Both inserts and the max(ID) read share this transaction, so a failure in any of
				// them undoes all three.
				DbTransaction trans = connection.BeginTransaction();
				try
				{
					// The poster's name fills both UserName and LastName of a new topic.
					CreateCommand(connection, trans, "insert into GB_Topic(Topic,UserName,LastName,QqId,EmailId,BlogUrl) values (?,?,?,?,?,?)",
						new object[] { subject, model.UserName, model.UserName, model.QqId, model.EmailId, model.BlogUrl }).ExecuteNonQuery();
					// The new topic's ID is read back inside the transaction as the largest ID and
					// stored on the model, so after a true return callers find it in
					// model.ThreadID.
					model.ThreadID = Convert.ToInt32(CreateCommand(connection, trans, "select max(ID) from GB_Topic", new object[0]).ExecuteScalar());
					CreateCommand(connection, trans, "insert into GB_Posts(ThreadID,UserFace,IsTopic,IsAdmin,UserName,PostSubject,PostContent,PostIP,QqId,EmailId,BlogUrl) values (?,?,?,?,?,?,?,?,?,?,?)",
						new object[] { model.ThreadID, model.UserFace, model.IsTopic, model.IsAdmin, model.UserName, subject, content, model.PostIP, model.QqId, model.EmailId, model.BlogUrl }).ExecuteNonQuery();
					trans.Commit();
					return true;
				}
				catch
				{
					// Any exception ends in rollback and false without being passed on;
					// model.ThreadID may already hold the value read above.
					trans.Rollback();
					return false;
				}
			}
		}
	}
}
