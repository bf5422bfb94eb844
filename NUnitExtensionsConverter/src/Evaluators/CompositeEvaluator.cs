/*
 * Chains evaluators so each gets the previous one's result for the same key, stopping as soon as a
 * value is the hidden marker.
 */
using System;
using System.Collections;

namespace NUnit.Extensions.Converter.Evaluators 
{
	public class CompositeEvaluator : Evaluator 
	{
		private IList evaluators = new ArrayList(); 

		public void AddEvaluator(Evaluator evaluator) 
		{
			evaluators.Add(evaluator);
		}

		public override object Evaluate(object o, object key) 
		{
			if (Converter.NotVisible(o)) return o;
			object val = o;
			foreach(Evaluator evaluator in evaluators) 
			{
				val = evaluator.Evaluate(val, key);
				if (Converter.NotVisible(val)) return val;
			}
			return val;
		}

		/// <summary>
		/// Hands the converter to every child, including nested composites, before keeping it here.
		/// </summary>
		public override void SetConverter(Converter converter) 
		{
			foreach (Evaluator evaluator in evaluators) 
			{
				evaluator.SetConverter(converter);
			}
			base.SetConverter(converter);
		}

	}
}
