/*
 * Builds the standard chain, so a value is tried as a Property, then as a collection, then
 * rendered by the core converter.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public class DefaultConverter : ConverterDecorator 
	{
		private static Converter CreateConverter() 
		{
			Converter con = new CoreConverter();
			con = new CollectionConverter(con);
			con = new PropertyConverter(con);
			return con;
		}

		public DefaultConverter() : base(CreateConverter()) {}

	}

}
