using System;
using System.Data.SqlClient;
using NUnit.Extensions.Converter;
using NUnit.Extensions.Converter.Sql;

namespace NUnit.Extensions.Converter.Example
{
	/// <summary>
	/// Builds a converter chain as a test author would and prints a few values with it. Given a
	/// connection string, it also prints the rows of a query.
	/// </summary>
	public class Program
	{
		public class Book
		{
			public string Title;
			public int Pages { get; set; }

			public Book(string title, int pages)
			{
				Title = title;
				Pages = pages;
			}
		}

		public static void Main(string[] args)
		{
			Converter converter = new SqlSelectConverter(
				new BeanConverter(new DefaultConverter(), typeof(Book), "Title", "Pages"));

			converter.Println(E.a(1, "two", null, E.a(3, 4), E.p("five", 5), E.ap("six", 6, 7)));
			converter.Println(E.a(E.a(1, 2), E.a()), 1);
			converter.Println(new Book("Mono", 320));

			converter.AssertEqualsIgnoreOrder(E.a("b", "a", "c"), new string[] { "c", "a", "b" });
			Console.WriteLine("AssertEqualsIgnoreOrder passed");

			if (args.Length > 0) 
			{
				PrintRows(converter, args[0]);
			}
		}

		private static void PrintRows(Converter converter, string connectionString) 
		{
			const string query = "SELECT 1 AS id, 'Mono' AS title UNION ALL SELECT 2, 'NUnit'";
			using (SqlConnection connection = new SqlConnection(connectionString)) 
			{
				connection.Open();
				converter.Println(new SqlSelect(query, connection));
				converter.Println(new SqlSelect(query, "{0}: {1}", connection), 1);
			}
		}
	}
}
