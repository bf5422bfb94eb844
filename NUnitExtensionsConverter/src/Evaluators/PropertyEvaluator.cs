/*
 * Wraps the value with its key as a name/value pair; LOW priority makes this the last step of the
 * pipeline.
 */
using System;

namespace NUnit.Extensions.Converter.Evaluators 
{
	public class PropertyEvaluator : Evaluator 
	{
	        
		public PropertyEvaluator() 
		{
			priority = Priority.LOW;
		}

		public override object Evaluate(Object o, Object key) 
		{
			return new Property(key, o);
		}

	}

}
