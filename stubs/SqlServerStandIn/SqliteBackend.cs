// Stand-in for SQL Server (see README): its database. One in-memory SQLite database a run, built from
// sql/schema.sql; it runs the DALs' T-SQL, changing only what SQLite lacks (top N, @@IDENTITY and the two
// paging procedures), and types the result columns as SQL Server would.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
	/// <summary>
	/// The SQL Server type of a result column.
	/// </summary>
	public enum ColumnType { Int, BigInt, DateTime, Float, NVarChar }

	/// <summary>
	/// One result set: column names and types, and the rows.
	/// </summary>
	public class ResultSet
	{
		public List<string> Names = new List<string>();
		public List<ColumnType> Types = new List<ColumnType>();
		public List<object[]> Rows = new List<object[]>();
	}

	public class SqliteBackend
	{
		private const RegexOptions Options = RegexOptions.IgnoreCase | RegexOptions.Singleline;
		private readonly SqliteConnection connection = new SqliteConnection("Data Source=:memory:");

		/// <summary>
		/// Builds the database from the schema's batches: tables and views, with the identity column and
		/// (max) in SQLite's words; the procedures are done by Procedure below.
		/// </summary>
		public SqliteBackend(string schemaPath)
		{
			connection.Open();
			foreach (string batch in Regex.Split(File.ReadAllText(schemaPath), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				if (batch.Trim() == "" || Regex.IsMatch(batch, @"\bcreate\s+proc", Options))
				{
					continue;
				}
				string sql = Regex.Replace(batch, @"bigint\s+identity\s*\(\s*1\s*,\s*1\s*\)\s+not\s+null\s+primary\s+key", "integer primary key autoincrement", Options);
				Execute(Regex.Replace(sql, @"\(\s*max\s*\)", "", Options), new Dictionary<string, object>(), out _);
			}
		}

		/// <summary>
		/// Runs one batch with its parameters (names with their @); gives back its result sets and the count of rows changed.
		/// </summary>
		public List<ResultSet> Execute(string sql, Dictionary<string, object> parameters, out int changed)
		{
			List<ResultSet> results = new List<ResultSet>();
			lock (connection)
			{
				using (SqliteCommand command = connection.CreateCommand())
				{
					command.CommandText = Translate(sql, parameters);
					foreach (KeyValuePair<string, object> parameter in parameters)
					{
						command.Parameters.AddWithValue(parameter.Key, parameter.Value);
					}
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						do
						{
							if (reader.FieldCount == 0)
							{
								continue;
							}
							ResultSet result = new ResultSet();
							DataTable schema = reader.GetSchemaTable();
							while (reader.Read())
							{
								object[] row = new object[reader.FieldCount];
								reader.GetValues(row);
								result.Rows.Add(row);
							}
							for (int i = 0; i < reader.FieldCount; i++)
							{
								// a table column has its declared type; an expression is typed by its values
								string declared = schema.Rows[i]["BaseColumnName"] is string ? (string)schema.Rows[i]["DataTypeName"] : "";
								result.Names.Add(reader.GetName(i));
								result.Types.Add(TypeOf(declared.ToLowerInvariant(), result.Rows.Select(row => row[i]).ToList()));
							}
							results.Add(result);
						}
						while (reader.NextResult());
						changed = Math.Max(reader.RecordsAffected, 0);
					}
				}
			}
			return results;
		}

		private static ColumnType TypeOf(string declared, List<object> values)
		{
			if (declared == "integer" || declared.Contains("bigint"))
			{
				return ColumnType.BigInt;	// integer: an identity key
			}
			if (declared.Contains("int"))
			{
				return ColumnType.Int;
			}
			if (declared.Contains("date"))
			{
				return ColumnType.DateTime;
			}
			if (declared.Contains("char") || declared.Contains("text") || values.Any(value => value is string || value is byte[]))
			{
				return ColumnType.NVarChar;
			}
			if (declared.Contains("float") || declared.Contains("real") || values.Any(value => value is double))
			{
				return ColumnType.Float;
			}
			if (values.Any(value => value is long number && (number < int.MinValue || number > int.MaxValue)))
			{
				return ColumnType.BigInt;
			}
			return values.Any(value => value is long) ? ColumnType.Int : ColumnType.NVarChar;
		}

		/// <summary>
		/// T-SQL to SQLite: the two paging procedures, "@@IDENTITY" and "select top N".
		/// </summary>
		private static string Translate(string sql, Dictionary<string, object> parameters)
		{
			Match exec = Regex.Match(sql, @"^\s*exec(?:ute)?\s+(UP_GetRecordByPage(?:Order)?)\s+(.*)$", Options);
			if (exec.Success)
			{
				string[] arguments = exec.Groups[2].Value.Split(',').Select(argument => argument.Trim()).ToArray();
				return Procedure(exec.Groups[1].Value, arguments.Select(argument => argument.StartsWith("@") ? Convert.ToString(parameters[argument], CultureInfo.InvariantCulture) : argument.Trim('\'')).ToArray());
			}
			sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", Options);
			Match top = Regex.Match(sql, @"\bselect\s+top\s+(\d+)\s", Options);
			if (top.Success)
			{
				sql = sql.Remove(top.Index, top.Length).Insert(top.Index, "select ").TrimEnd(' ', ';') + " limit " + top.Groups[1].Value;
			}
			return sql;
		}

		/// <summary>
		/// What UP_GetRecordByPage and UP_GetRecordByPageOrder of sql/schema.sql do, from their arguments in order:
		/// @tblName,@fldName,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere and
		/// @tblName,@fldName,@OrderfldName,@StatfldName,@TotalCount,@PageSize,@PageIndex,@IsReCount,@OrderType,@strWhere.
		/// </summary>
		private static string Procedure(string name, string[] arguments)
		{
			bool byOrder = name.EndsWith("Order", StringComparison.OrdinalIgnoreCase);
			int at = byOrder ? 5 : 2;
			long pageSize = long.Parse(arguments[at]), pageIndex = long.Parse(arguments[at + 1]);
			string filter = arguments[at + 4] == "" ? "" : " where " + arguments[at + 4];
			string sql = "select " + (byOrder ? arguments[1] : "*") + " from [" + arguments[0] + "]" + filter
				+ " order by " + (byOrder ? arguments[2] : arguments[1]) + (long.Parse(arguments[at + 3]) != 0 ? " desc" : " asc")
				+ " limit " + pageSize + " offset " + (pageIndex - 1) * pageSize;
			if (long.Parse(arguments[at + 2]) != 0)
			{
				sql += "; select count(*) as Total from [" + arguments[0] + "]" + filter;
			}
			return sql;
		}
	}
}
