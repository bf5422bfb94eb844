/*
 * Base of a decorator chain that renders any object as text for test assertions. Every layer calls
 * back into the outermost converter for nested values, so each element, property or evaluated
 * value is rendered by the full chain, while one shared context carries the expansion level. The
 * assertion helpers compare these renderings rather than the objects, so two objects are equal
 * when they print the same.
 */
using System;
using System.Text;
using NUnit.Framework;

namespace NUnit.Extensions.Converter 
{
	public abstract class Converter 
	{
		/// <summary>
		/// Marker returned to hide a value; NotVisible matches it by reference, so only this exact
		/// instance counts.
		/// </summary>
		public static string INVISIBLE = "__NUNIT_CONVERTER_INVISIBLE__";

		/// <summary>
		/// Null until SetOutermostConverter runs; ConverterDecorator sets it in its constructor.
		/// </summary>
		protected Converter outermostConverter = null;

		public abstract string ToString(object o);

		public abstract int ExpansionLevel { set; }

		public abstract ConverterContext Context { get; }

		public virtual void SetOutermostConverter(Converter outermostConverter) 
		{
			this.outermostConverter = outermostConverter;
		}

		protected string DelegateToString(object o) 
		{
			// Strings, and the hidden marker, are returned unchanged so already rendered text is
			// not rendered again; null and every other object go to the outermost converter.
			if (NotVisible(o)) return INVISIBLE;
			if (!(o is string)) return outermostConverter.ToString(o);
			return o.ToString();
		}
	        
		protected string DelegateToString(char c) 
		{
			return outermostConverter.ToString(c);
		} 
        
		protected string DelegateToString(int i) 
		{
			return outermostConverter.ToString(i);
		} 
        
		protected string DelegateToString(long l) 
		{
			return outermostConverter.ToString(l);
		} 
        
		protected string DelegateToString(Double d) 
		{
			return outermostConverter.ToString(d);
		} 
        
		protected string DelegateToString(float f) 
		{
			return outermostConverter.ToString(f);
		} 
	        
		public string ToString(object o, int expansionLevel) 
		{
			// -1 keeps the current level; any other value is set on the shared context only for
			// this call and then restored.
			if (expansionLevel == -1) return ToString(o);
			int oldExpansionLevel = Context.ExpansionLevel;
			Context.ExpansionLevel = expansionLevel;
			string str = ToString(o);
			Context.ExpansionLevel = oldExpansionLevel;
			return str;
		}

		public void Print(object o) 
		{
			Print(o, -1);
		}

		public void Print(object o, int expansionLevel) 
		{
			Console.Write(ToString(o, expansionLevel));
		}

		public void Println(object o) 
		{
			Println(o, -1);
		}

		public void Println(object o, int expansionLevel) 
		{
			Console.WriteLine(ToString(o, expansionLevel));
		}

		private void AssertEquals(
			string message, string expected, string actual) 
		{
			// NUnit compares the wrappers with StringWrapper.Equals, so equality means identical
			// rendered text.
			Assert.AreEqual(new StringWrapper(expected), 
				new StringWrapper(actual), message);
		}

		public void AssertEquals(object expected, object actual) 
		{
			// String.Empty binds this to the public string-object-object overload, which uses
			// expansion level -1.
			AssertEquals(String.Empty, expected, actual);
		}

		public void AssertEquals(string message, object expected, object actual) 
		{
			AssertEquals(message, expected, actual, -1);
		}

		public void AssertEquals(object expected, object actual, int expansionLevel) 
		{
			AssertEquals(null, expected, actual, expansionLevel);
		}
        
		public void AssertEquals(string message, 
			object expected, object actual, int expansionLevel) 
		{
			AssertEquals(message, ToString(expected, expansionLevel), 
				ToString(actual, expansionLevel));
		}

		public void AssertEqualsIgnoreOrder(object expected, object actual) 
		{
			AssertEqualsIgnoreOrder(null, expected, actual);
		}
    
		public void AssertEqualsIgnoreOrder(string message, 
			object expected, object actual) 
		{
			AssertEqualsIgnoreOrder(message, expected, actual, -1);            
		}
        
		public void AssertEqualsIgnoreOrder(object expected, 
			object actual, int expansionLevel) 
		{
			AssertEqualsIgnoreOrder(null, expected, actual, expansionLevel);
		}
        
		public void AssertEqualsIgnoreOrder(string massage, object expected, 
			object actual, int expansionLevel) 
		{
			// Only the top level of each argument is sorted by rendered text, e.g. [b, a] and [a,
			// b] both become [a, b]; nested collections keep their order.
			Sorter sorter = new Sorter(outermostConverter);
			AssertEquals(massage, sorter.Sort(expected), 
				sorter.Sort(actual), expansionLevel);
		}

		public void AssertSame(object expected, object actual) 
		{
			AssertSame(null, expected, actual);
		}
        
		public void AssertSame(string message, object expected, object actual) 
		{
			AssertSame(message, expected, actual, -1);
		}

		public void AssertSame(object expected, object actual, int expansionLevel) 
		{
			AssertSame(null, expected, actual, expansionLevel);
		}
        
		public void AssertSame(string message, object expected, 
			object actual, int expansionLevel) 
		{
			// Reference equality: two separate objects that render the same still fail.
			if (expected == actual) return;
			FailNotSame(message, expected, actual, expansionLevel);
		}

		private void FailNotSame(string message, 
			object expected, object actual, int expansionLevel) 
		{
			StringBuilder buff = new StringBuilder();
			// The failure text reads "message expected same:<x> was not:<y>", with the message
			// part left out when it is null.
			if (message != null) buff.Append(message + " ");
			buff.Append("expected same:<");
			buff.Append(ToString(expected, expansionLevel));
			buff.Append("> was not:<");
			buff.Append(ToString(actual, expansionLevel));
			buff.Append(">");
			Assert.Fail(buff.ToString());
		}

		public virtual void AddEvaluator(Evaluator evaluator) 
		{
			// Only converters that support evaluators, such as EvaluationConverter, override this.
			throw new NotSupportedException();
		}

		public static bool IsVisible(object o) 
		{
			return !NotVisible(o);
		}

		public static bool NotVisible(object o) 
		{
			// A string built at run time with the marker's characters is a different reference and
			// counts as visible.
			return o == (object)INVISIBLE;
		}
	}
}
