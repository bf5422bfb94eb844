/*
 * Renders objects of one type by reading named public members through reflection; each conversion
 * stores the names as evaluation keys before the base class evaluates them.
 */
using System;
using NUnit.Extensions.Converter.Evaluators;

namespace NUnit.Extensions.Converter 
{
	public class BeanValueConverter : EvaluationConverter 
	{

		private string format;
		private Type type;
		private string[] properties;

		public BeanValueConverter(Converter converter, Type type, params string[] properties) : 
			this(converter, null, type, properties) {}

		public BeanValueConverter(Converter converter, string format, 
			Type type, params string[] properties) : base(converter) 
		{
			this.format = format;
			this.type = type;
			this.properties = properties;
			AddEvaluator(new BeanEvaluator());
		}

		protected override bool CanConvertSelf(object o) 
		{
			return type.IsInstanceOfType(o);
		}

		protected override object ConvertSelf(Object o) 
		{
			string[] names = properties;
			// An empty name list means every public instance property and field, sorted by name.
			if (properties.Length == 0) 
			{
				names = Beans.GetPropertyNames(o);
			}
			SetEvaluationKeys(names);
			object values = base.ConvertSelf(o);
			// With format "({0},{1})" and values 1 and 2 the result is "(1,2)"; without a format
			// the value or array goes back through the chain.
			if (format != null) 
			{
				Formatter formatter = new Formatter(outermostConverter);
				return formatter.Format(format, values);
			} 
			else 
			{
				return values;
			}
		}
	}

}
