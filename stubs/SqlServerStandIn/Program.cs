// Stand-in for SQL Server, which does not run on these machines (see README): starts the TDS server on
// 127.0.0.1 at the port given, on a database built from the schema file given.
//   dotnet run --project stubs/SqlServerStandIn -- PORT sql/schema.sql
using System;
using System.Threading;

namespace SqlServerStandIn
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			new TdsServer(int.Parse(args[0]), args[1]);
			Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + args[0]);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
