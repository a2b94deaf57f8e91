/*
 * Parses schema.sql, which is copied beside the test binaries, with ScriptDom's TSql160Parser with
 * quoted identifiers on. The test passes only when no parse error is reported.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Xunit;
namespace BralaRia.ClassManager.Tests
{
	public class SchemaTests
	{
		/// <summary>
		/// 替身不运行存储过程：sql/schema.sql 至少须是正确的 T-SQL
		/// </summary>
		[Fact]
		public void SchemaParsesAsTransactSql()
		{
			using (StreamReader reader = File.OpenText(Path.Combine(AppContext.BaseDirectory, "schema.sql")))
			{
				new TSql160Parser(true).Parse(reader, out IList<ParseError> errors);
				Assert.Empty(errors);
			}
		}
	}
}
