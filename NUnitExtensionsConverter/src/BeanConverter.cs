/*
 * Renders objects of one type as name=value pairs: after the base class looks each member value
 * up, a low-priority evaluator pairs it with its name.
 */
using System;
using NUnit.Extensions.Converter.Evaluators;

namespace NUnit.Extensions.Converter 
{
	public class BeanConverter : BeanValueConverter 
	{
		public BeanConverter(Converter converter, Type type, params string[] properties) : 
			base(converter, type, properties) 
		{
			AddEvaluator(new PropertyEvaluator());
		}
	}
}
