using System;
using System.Collections;
using NUnit.Extensions.Converter;

namespace NUnit.Extensions.Converter 
{
	/// <summary>
	/// This class provides some shorthands for convenience.
	/// </summary>
	public class E
	{
		/// <summary>
		/// Returns the given parameters as a collection.
		/// </summary>
		public static ICollection a(params object[] parameters) 
		{
			// The params array is returned as it is, so the result is an array that converts like
			// any collection.
			return parameters;
		}

		/// <summary>
		/// This is an alias of new NUnit.Extensions.Converter.Property(name, value).
		/// </summary>
		public static Property p(object name, object value) 
		{
			return new Property(name, value);
		}
		
		/// <summary>
		/// This is an alias of new NUnit.Extensions.Converter.Property(name, values).
		/// </summary>
		public static Property ap(object name, params object[] values) 
		{
			return new Property(name, values);
		}

	}
}
