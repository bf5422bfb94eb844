/*
 * Innermost converter: renders null as "(null)", strings unchanged and anything else by its own
 * ToString, and owns the context the whole chain shares.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public class CoreConverter : Converter 
	{
		private ConverterContext context = new ConverterContext();

		public override String ToString(Object o) 
		{
			if (o == null) return "(null)";
			string str = o as string;
			if (str == null) return String.Concat(o);
			return str;
		}

		public override int ExpansionLevel 
		{
			set {
				context.ExpansionLevel = value;
			}
		}

		public override ConverterContext Context 
		{
			get {
				return context;
			}
		}

	}

}
