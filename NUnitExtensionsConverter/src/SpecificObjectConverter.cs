/*
 * Base for decorators that handle one kind of object and pass every other object inward.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public abstract class SpecificObjectConverter : ConverterDecorator 
	{
		protected SpecificObjectConverter(Converter converter) : base(converter) { }

		public override string ToString(object o) 
		{
			if (CanConvertSelf(o)) 
			{
				Object o2;
				try 
				{
					// An exception from the conversion is rendered in place of a result, and any
					// result goes back through the outermost converter, so arrays and lists come
					// out as collections.
					o2 = ConvertSelf(o);
				}
				catch (Exception e) 
				{
					o2 = e;
				}
				return DelegateToString(o2);
			}
			else 
			{
				return base.ToString(o);
			}
		}

		protected abstract bool CanConvertSelf(object o);

		protected abstract object ConvertSelf(object o);
	}
}
