/*
 * A name/value pair that the chain renders as "name=value".
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public class Property 
	{
		public object Name;
		public object Value;

		public Property(object name, object value) 
		{
			Name = name;
			Value = value;
		}
	}
}
