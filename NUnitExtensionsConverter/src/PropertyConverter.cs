/*
 * Renders a Property as name=value, converting both parts through the chain, so ("X", 1) becomes
 * "X=1".
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public class PropertyConverter : SpecificObjectConverter 
	{
		public PropertyConverter(Converter converter) : base(converter) { }

		protected override bool CanConvertSelf(Object o) 
		{
			return (o is Property);
		}

		protected override object ConvertSelf(Object o) 
		{
			Property p = (Property)o;
			string nameStr = DelegateToString(p.Name);
			// If either part renders hidden, the whole pair is hidden and collections skip it.
			if (NotVisible(nameStr)) return INVISIBLE;
			string valueStr = DelegateToString(p.Value);
			if (NotVisible(valueStr)) return INVISIBLE;
			return nameStr + "=" + valueStr;
		}
	}
}
