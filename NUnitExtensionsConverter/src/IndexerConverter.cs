/*
 * Renders indexer lookups on one type as key=value pairs, the low-priority evaluator pairing each
 * result with its key.
 */
using System;
using NUnit.Extensions.Converter.Evaluators;

namespace NUnit.Extensions.Converter 
{
	public class IndexerConverter : IndexerValueConverter 
	{

		public IndexerConverter(Converter converter, Type type, params object[] keys) : 
			base(converter, type, keys) 
		{
			AddEvaluator(new PropertyEvaluator());
		}
	}
}
