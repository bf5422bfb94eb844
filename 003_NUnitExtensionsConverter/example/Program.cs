using System;
using NUnit.Extensions.Converter;

namespace NUnit.Extensions.Converter.Example
{
	/// <summary>
	/// Builds a converter chain as a test author would and prints a few values with it.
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
			Converter converter = new BeanConverter(new DefaultConverter(), typeof(Book), "Title", "Pages");

			converter.Println(E.a(1, "two", null, E.a(3, 4), E.p("five", 5), E.ap("six", 6, 7)));
			converter.Println(E.a(E.a(1, 2), E.a()), 1);
			converter.Println(new Book("Mono", 320));

			converter.AssertEqualsIgnoreOrder(E.a("b", "a", "c"), new string[] { "c", "a", "b" });
			Console.WriteLine("AssertEqualsIgnoreOrder passed");
		}
	}
}
