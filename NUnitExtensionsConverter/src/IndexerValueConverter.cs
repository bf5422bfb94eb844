/*
 * Renders objects of one type by reading their indexer once per key fixed at construction, then
 * returns the value or array, or fills a format string with the rendered values.
 */
using System;
using NUnit.Extensions.Converter;

namespace NUnit.Extensions.Converter 
{
	public class IndexerValueConverter : EvaluationConverter 
	{
		private string format;
		private Type type;
		private object[] keys;

		public IndexerValueConverter(Converter converter, Type type, params object[] keys) : 
			this(converter, null, type, keys) {}

		public IndexerValueConverter(Converter converter, string format, 
			Type type, params object[] keys) : base(converter) 
		{
			this.format = format;
			this.type = type;
			this.keys = keys;
	            
			AddEvaluator(new IndexerEvaluator());
	            
			// At least one key is required; an empty list throws here.
			if (keys.Length == 0) throw new ArgumentException("Indexer keys is empty.");
		}

		protected override bool CanConvertSelf(object o) 
		{
			return type.IsInstanceOfType(o);
		}

		protected override object ConvertSelf(Object o) 
		{
			// The keys are stored again before every conversion because the base class reads them
			// from its own field.
			SetEvaluationKeys(keys);
			object values = base.ConvertSelf(o);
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
