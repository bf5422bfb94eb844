/*
 * NUnit tests that fix the text produced by a DefaultConverter and by converters wrapped around
 * one. The asserts show null as (null), collections in brackets with (empty) for none, named
 * entries as name=value, and INVISIBLE values dropped. Further tests cover expansion over lines by
 * level, member and indexer converters with optional format strings, and sorting added through an
 * evaluator. They also cover the assertion helpers, whose failure messages carry both texts, and
 * printing to Console.Out. A fresh converter is made before each test, so a changed ExpansionLevel
 * never carries over.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using NUnit.Framework;
using NUnit.Extensions.Converter;
using NUnit.Extensions.Converter.Evaluators;

namespace Tests 
{
	/// <summary>
	/// The converter library as a test author uses it: chains built on DefaultConverter.
	/// </summary>
	public class ConverterTests 
	{
		/// <summary>
		/// Has a public field (Title) beside two properties, so the bean tests show that fields and
		/// properties are read alike.
		/// </summary>
		public class Book 
		{
			public string Title;
			public int Pages { get; set; }
			public List<string> Tags { get; set; }
			public Book(string title, int pages, params string[] tags) 
			{
				Title = title;
				Pages = pages;
				Tags = new List<string>(tags);
			}
		}

		/// <summary>
		/// Has a two-parameter indexer that joins row and column, which lets one test check how a
		/// single key holding both arguments is applied.
		/// </summary>
		public class Grid 
		{
			public string this[int row, string column] 
			{
				get { return row + column; }
			}
		}

		private Converter converter;

		[SetUp]
		public void SetUp() 
		{
			converter = new DefaultConverter();
		}

		[Test]
		public void DefaultConverterRendersNullCollectionsPropertiesAndHidesInvisible() 
		{
			Assert.AreEqual("(null)", converter.ToString(null));
			Assert.AreEqual("text", converter.ToString("text"));
			Assert.AreEqual("[1, (null), [a, b], [(empty)]]", converter.ToString(E.a(1, null, E.a("a", "b"), E.a())));
			Assert.AreEqual("[name=1, list=[2, 3]]", converter.ToString(E.a(E.p("name", 1), E.ap("list", 2, 3))));
			// INVISIBLE is dropped both as an element and as the value of a named entry, so 1,
			// INVISIBLE, the hidden entry and 3 give [1, 3]. A list left with nothing prints as
			// [(empty)].
			Assert.AreEqual("[1, 3]", converter.ToString(E.a(1, Converter.INVISIBLE, E.p("hidden", Converter.INVISIBLE), 3)));
			Assert.AreEqual("[(empty)]", converter.ToString(E.a(Converter.INVISIBLE)));
		}

		[Test]
		public void ExpansionLevelExpandsOuterCollectionsOnly() 
		{
			string nl = Environment.NewLine;
			object list = E.a(E.a(1, E.a(2)), E.a());
			// At level 1 only the outer list puts each element on its own line, indented two
			// spaces; the inner lists stay on one line.
			Assert.AreEqual("[" + nl + "  [1, [2]]" + nl + "  [(empty)]" + nl + "]", converter.ToString(list, 1));
			converter.ExpansionLevel = 2;
			Assert.AreEqual("[" + nl + "  [" + nl + "    1" + nl + "    [2]" + nl + "  ]" + nl + "  [" + nl + "    (empty)" + nl + "  ]" + nl + "]", converter.ToString(list));
			// An explicit level, here 0, applies to that call only. The ExpansionLevel set above
			// remains the default, and Context still reports 2.
			Assert.AreEqual("[[1, [2]], [(empty)]]", converter.ToString(list, 0));
			Assert.AreEqual(2, converter.Context.ExpansionLevel);
		}

		[Test]
		public void BeanConvertersRenderNamedOrAllMembers() 
		{
			Book book = new Book("Mono", 320, "b", "a");
			Assert.AreEqual("[Mono, 320]", new BeanValueConverter(converter, typeof(Book), "Title", "Pages").ToString(book));
			// Without named members, all public fields and properties are listed alphabetically.
			// Title was declared first but comes last, after Pages and Tags.
			Assert.AreEqual("[Pages=320, Tags=[b, a], Title=Mono]", new BeanConverter(new DefaultConverter(), typeof(Book)).ToString(book));
			Assert.AreEqual("Mono (320)", new BeanValueConverter(new DefaultConverter(), "{0} ({1})", typeof(Book), "Title", "Pages").ToString(book));
			// Inside a collection the string "x" is printed as it is, while the Book becomes its
			// Title.
			Assert.AreEqual("[x, Mono]", new BeanValueConverter(new DefaultConverter(), typeof(Book), "Title").ToString(E.a("x", book)));
			// An unknown member does not throw; its error text appears in the output instead.
			StringAssert.Contains("Book does not have Author property.", new BeanValueConverter(new DefaultConverter(), typeof(Book), "Author").ToString(book));
		}

		[Test]
		public void IndexerConvertersReadValuesByKeys() 
		{
			Dictionary<string, int> counts = new Dictionary<string, int> { { "a", 1 }, { "b", 2 } };
			Type type = counts.GetType();
			Assert.AreEqual("[2, 1]", new IndexerValueConverter(new DefaultConverter(), type, "b", "a").ToString(counts));
			Assert.AreEqual("a=1", new IndexerConverter(new DefaultConverter(), type, "a").ToString(counts));
			Assert.AreEqual("a:1 b:2", new IndexerValueConverter(new DefaultConverter(), "a:{0} b:{1}", type, "a", "b").ToString(counts));
			// The cast to object stops C# from taking the array as the whole params list. It
			// arrives as one key holding both indexer arguments, and 3 with "c" gives "3c".
			Assert.AreEqual("3c", new IndexerValueConverter(new DefaultConverter(), typeof(Grid), (object)new object[] { 3, "c" }).ToString(new Grid()));
			// Giving no keys at all is rejected when the converter is constructed.
			Assert.Throws<ArgumentException>(() => new IndexerValueConverter(new DefaultConverter(), type));
		}

		[Test]
		public void SortEvaluatorSortsOnlyOnEvaluationConverters() 
		{
			Book book = new Book("Mono", 320, "c", "a", "b");
			Converter bean = new BeanConverter(new DefaultConverter(), typeof(Book), "Tags", "Title");
			bean.AddEvaluator(new SortEvaluator("Tags"));
			// Only the Tags member is sorted, so c, a, b becomes a, b, c. The plain
			// DefaultConverter refuses evaluators with NotSupportedException.
			Assert.AreEqual("[Tags=[a, b, c], Title=Mono]", bean.ToString(book));
			Assert.Throws<NotSupportedException>(() => converter.AddEvaluator(new SortEvaluator()));
		}

		[Test]
		public void AssertionsPassOnEqualTextAndFailWithBothTexts() 
		{
			// Equality is judged on rendered text, so the int 1 matches the string "1", and a list
			// matches an array that renders the same.
			converter.AssertEquals(E.a(1, "x"), new object[] { "1", "x" });
			// Ignoring order compares sorted texts; the failure below shows b, a as [a, b].
			converter.AssertEqualsIgnoreOrder(E.a("b", "a"), new List<string> { "a", "b" });
			object same = new object();
			converter.AssertSame(same, same);

			string message = Assert.Throws<AssertionException>(() => converter.AssertEquals("list", E.a(1), E.a(2))).Message;
			StringAssert.Contains("list", message);
			StringAssert.Contains("[1]", message);
			StringAssert.Contains("[2]", message);
			message = Assert.Throws<AssertionException>(() => converter.AssertEqualsIgnoreOrder(E.a("b", "a"), E.a("a", "c"))).Message;
			StringAssert.Contains("[a, b]", message);
			StringAssert.Contains("[a, c]", message);
			message = Assert.Throws<AssertionException>(() => converter.AssertSame("same", E.a(1), E.a(1))).Message;
			// AssertSame compares references, so two separate lists that both render as [1] still
			// fail, and the message shows both texts.
			StringAssert.Contains("same expected same:<[1]> was not:<[1]>", message);
		}

		[Test]
		public void PrintWritesTextToConsole() 
		{
			TextWriter original = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try 
			{
				converter.Print(E.a(1, 2));
				// Print adds no line break, so [1, 2] and a=(null) run together. Println ends the
				// line, and with level 1 it spreads [3] over three lines.
				converter.Println(E.p("a", null));
				converter.Println(E.a(3), 1);
			}
			finally 
			{
				Console.SetOut(original);
			}
			string nl = Environment.NewLine;
			Assert.AreEqual("[1, 2]a=(null)" + nl + "[" + nl + "  3" + nl + "]" + nl, output.ToString());
		}
	}
}
