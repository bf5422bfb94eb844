/*
 * Starts SqlServer.exe from the test directory under mono on a free loopback port with a temporary
 * database file, then checks how SqlSelectConverter renders SqlSelect results: rows, NULL values,
 * a row format, a query inside a transaction and an empty result.
 */
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using NUnit.Framework;
using NUnit.Extensions.Converter;
using NUnit.Extensions.Converter.Sql;

namespace Tests 
{
	/// <summary>
	/// SqlSelect through SqlSelectConverter against the SQL Server stand-in in stubs/.
	/// </summary>
	public class SqlSelectTests 
	{
		[Test]
		public void SqlSelectRendersRowsOfQuery() 
		{
			// Binding port 0 lets the system pick a free port; the listener is stopped so the
			// server can take it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			string database = Path.GetTempFileName();
			string server = Path.Combine(TestContext.CurrentContext.TestDirectory, "SqlServer.exe");
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + server + "\" " + port + " \"" + database + "\"") { UseShellExecute = false, RedirectStandardOutput = true };
			using (Process process = Process.Start(start)) 
			{
				try 
				{
					// Blocks until the server writes its first line, so the connection is made
					// only after that.
					process.StandardOutput.ReadLine();
					using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1," + port + ";User ID=test;Password=test;Encrypt=false")) 
					{
						connection.Open();
						new SqlCommand("CREATE TABLE book (id INTEGER, title TEXT); INSERT INTO book VALUES (1, 'Mono'), (2, NULL)", connection).ExecuteNonQuery();
						Converter converter = new SqlSelectConverter(new DefaultConverter());
						// Each row renders as a bracketed list of its values, and NULL renders as
						// an empty value.
						Assert.AreEqual("[[1, Mono], [2, ]]", converter.ToString(new SqlSelect("SELECT id, title FROM book ORDER BY id", connection)));
						// With a format string each row is rendered through it, {0} and {1} taking
						// the columns.
						Assert.AreEqual("[1: Mono]", converter.ToString(new SqlSelect("SELECT id, title FROM book WHERE id = 1", "{0}: {1}", connection)));
						using (SqlTransaction transaction = connection.BeginTransaction()) 
						{
							new SqlCommand("INSERT INTO book VALUES (3, 'Draft')", connection, transaction).ExecuteNonQuery();
							// A query given the transaction sees its uncommitted row.
							Assert.AreEqual("[[3]]", converter.ToString(new SqlSelect("SELECT id FROM book WHERE id = 3", connection, transaction)));
							transaction.Rollback();
						}
						// After the rollback the row is gone, and an empty result renders as
						// (empty).
						Assert.AreEqual("[(empty)]", converter.ToString(new SqlSelect("SELECT id FROM book WHERE id = 3", connection)));
					}
				}
				finally 
				{
					// Kills the server even when an assertion fails, then deletes the database
					// file.
					process.Kill();
					File.Delete(database);
				}
			}
		}
	}
}
