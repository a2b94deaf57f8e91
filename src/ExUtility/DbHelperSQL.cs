/*
 * Static SQL Server helpers. Each opens a new connection from the given string, builds the command
 * in PrepareCommand and runs it once. The connection is closed when its using block ends.
 * ExecuteScalar gives the first column of the first row, ExecuteNonQuery the count of affected
 * rows, and ExecuteDataset every result set filled into one DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace BralaRia.ClassManager.ExUtility
{
	/// <summary>
	/// 数据访问基础类(基于SQLServer)
	/// </summary>
	public abstract class DbHelperSQL
	{
		/// <summary>
		/// 执行SQL语句，返回第一行第一列
		/// </summary>
		public static object ExecuteScalar(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				// The command runs inside the using block, so the result is read while the
				// connection is still open.
				return PrepareCommand(connection, cmdType, cmdText, commandParameters).ExecuteScalar();
			}
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteNonQuery(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				return PrepareCommand(connection, cmdType, cmdText, commandParameters).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet ExecuteDataset(string connectionString, CommandType cmdType, string cmdText, params SqlParameter[] commandParameters)
		{
			using (SqlConnection connection = new SqlConnection(connectionString))
			{
				DataSet ds = new DataSet();
				// Fill uses the connection that is already open. The DataSet keeps its rows after
				// the using block closes the connection.
				new SqlDataAdapter(PrepareCommand(connection, cmdType, cmdText, commandParameters)).Fill(ds);
				return ds;
			}
		}

		/// <summary>
		/// 打开连接，准备命令；值为 null 的参数以 DBNull 传给服务器
		/// </summary>
		private static SqlCommand PrepareCommand(SqlConnection connection, CommandType cmdType, string cmdText, SqlParameter[] commandParameters)
		{
			// The connection is opened here, so every caller must dispose it; each public method
			// does this with using.
			connection.Open();
			SqlCommand cmd = new SqlCommand(cmdText, connection);
			cmd.CommandType = cmdType;
			// With params, a call with no parameters passes an empty array; an explicit null would
			// throw here.
			foreach (SqlParameter parm in commandParameters)
			{
				// The caller's SqlParameter objects are changed in place. SqlClient treats a null
				// Value as a parameter that was not supplied, so null is sent as DBNull.Value
				// instead.
				if (parm.Value == null)
				{
					parm.Value = DBNull.Value;
				}
				cmd.Parameters.Add(parm);
			}
			return cmd;
		}
	}
}
