/*
 * Reads the member named by the key, which must be a string, from the object.
 */
using System;

namespace NUnit.Extensions.Converter.Evaluators 
{
	public class BeanEvaluator : Evaluator 
	{

		public override object Evaluate(object o, object key) 
		{
			return Beans.GetPropertyValue(o, (string)key);
		}
	}

}
