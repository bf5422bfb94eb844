/*
 * Fills a composite format string with rendered values: a collection supplies one argument per
 * element in enumeration order, anything else a single argument, so "{0}-{1}" with [1, 2] gives
 * "1-2".
 */
using System;
using System.Collections;

namespace NUnit.Extensions.Converter 
{
	public class Formatter 
	{
		private Converter converter;
	        
		public Formatter(Converter converter) 
		{
			this.converter = converter;
		}

		public String Format(String formatStr, Object param) 
		{
			ArrayList list = new ArrayList();
			ICollection c = param as ICollection;
			if (c == null) 
			{
				list.Add(converter.ToString(param));
			}
			else 
			{
				foreach (object o in c) 
				{
					list.Add(converter.ToString(o));
				}
			}
			return String.Format(formatStr, list.ToArray());
		}
	}
}
