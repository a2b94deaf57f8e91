/*
 * Base class for the BLL tests. Its static field starts one TdsServer for the whole run, on the
 * port after the comma in the data source of the "novel" connection string, using a database built
 * from schema.sql. Filled, Set, AssertSameValues and Column let tests build models by reflection
 * and compare what is read back.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using BralaRia.ClassManager.ExUtility;
using SqlServerStandIn;
using Xunit;
namespace BralaRia.ClassManager.Tests
{
	/// <summary>
	/// 测试基类：本次运行启动一次 SQL Server 替身，端口取自 App.config 中实例 novel 的连接字符串
	/// </summary>
	public abstract class StandInTest
	{
		public const string Instance = "novel";
		protected static readonly DateTime Time = new DateTime(2024, 5, 6, 7, 8, 9);
		/// <summary>
		/// A static initializer runs once, so every test class shares this server. If Start throws,
		/// every test fails with a TypeInitializationException.
		/// </summary>
		private static readonly TdsServer server = Start();

		protected StandInTest()
		{
			// Reading the field ensures the server is started before any test runs.
			GC.KeepAlive(server);
		}

		private static TdsServer Start()
		{
			string dataSource = new SqlConnectionStringBuilder(PubConstant.GetConnectionString(Instance)).DataSource;
			return new TdsServer(int.Parse(dataSource.Substring(dataSource.IndexOf(',') + 1)), Path.Combine(AppContext.BaseDirectory, "schema.sql"));
		}

		/// <summary>
		/// 每个属性填入可辨认的值：数字 seed*100+序号，字符串 属性名+seed，时间带毫秒；最后一个字符串属性留作 null
		/// </summary>
		protected static T Filled<T>(long seed) where T : new()
		{
			T model = new T();
			PropertyInfo[] properties = typeof(T).GetProperties();
			// Last throws if T has no string property.
			PropertyInfo leftNull = properties.Last(property => property.PropertyType == typeof(string));
			for (int i = 0; i < properties.Length; i++)
			{
				if (properties[i].PropertyType == typeof(long))
				{
					// With seed 2, the long property at index 3 gets 203. Values stay distinct
					// across seeds while a type has fewer than 100 properties.
					properties[i].SetValue(model, seed * 100 + i);
				}
				else if (properties[i].PropertyType == typeof(DateTime))
				{
					// 250 ms is an exact multiple of 1/300 s, so a datetime column keeps it
					// without rounding.
					properties[i].SetValue(model, Time.AddDays(seed).AddSeconds(i).AddMilliseconds(250));
				}
				else if (properties[i] != leftNull)
				{
					properties[i].SetValue(model, properties[i].Name + seed);
				}
			}
			return model;
		}

		protected static void Set(object model, string name, long value)
		{
			// The case-insensitive lookup lets "siteid" match Siteid or SiteId. SetValue needs the
			// property to be of type long.
			model.GetType().GetProperty(name, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).SetValue(model, value);
		}

		/// <summary>
		/// 读回的值与写入的相同（时间连同毫秒）：null 字符串读回为空串
		/// </summary>
		protected static void AssertSameValues(object expected, object actual)
		{
			foreach (PropertyInfo property in expected.GetType().GetProperties())
			{
				// Each side is paired with the property name so a failure shows which property
				// differs.
				Assert.Equal((property.Name, property.GetValue(expected) ?? ""), (property.Name, property.GetValue(actual) ?? ""));
			}
		}

		protected static long[] Column(DataSet ds, string name)
		{
			// Convert.ToInt64 accepts both int and bigint column values; only the first table is
			// read.
			return ds.Tables[0].Rows.Cast<DataRow>().Select(row => Convert.ToInt64(row[name])).ToArray();
		}
	}
}
