/*
 * Turns an object into values by running it through the evaluators once per evaluation key.
 * Evaluators are grouped by priority and run high, then medium, then low, each receiving the
 * previous one's output.
 */
using System;
using NUnit.Extensions.Converter.Evaluators;

namespace NUnit.Extensions.Converter 
{
	public abstract class EvaluationConverter : SpecificObjectConverter 
	{
		private CompositeEvaluator highEvaluators = new CompositeEvaluator();	
		private CompositeEvaluator mediumEvaluators = new CompositeEvaluator();	
		private CompositeEvaluator lowEvaluators = new CompositeEvaluator();	
		private CompositeEvaluator evaluators = new CompositeEvaluator();        
        
		private Object[] evaluationKeys = new Object[0];

		public EvaluationConverter(Converter converter) : base(converter) 
		{

			evaluators.AddEvaluator(highEvaluators);
			evaluators.AddEvaluator(mediumEvaluators);
			evaluators.AddEvaluator(lowEvaluators);
		}

		public override void AddEvaluator(Evaluator evaluator) 
		{
			// An evaluator whose priority matches none of the three cases is not kept.
			switch (evaluator.ThisPriority) 
			{
				case Evaluator.Priority.HIGH:
					highEvaluators.AddEvaluator(evaluator);
					break;
				case Evaluator.Priority.MEDIUM:
					mediumEvaluators.AddEvaluator(evaluator);
					break;
				case Evaluator.Priority.LOW:
					lowEvaluators.AddEvaluator(evaluator);
					break;
			}
		}

		public void SetEvaluationKeys(object[] evaluationKeys) 
		{
			this.evaluationKeys = evaluationKeys;
		}

		protected override object ConvertSelf(object o)
		{
			// Evaluators are pointed at the outermost converter on every conversion, so any
			// rendering they do uses the full chain.
			evaluators.SetConverter(outermostConverter);
			object[] values = new object[evaluationKeys.Length];
			for (int i = 0; i < values.Length; i++) 
			{
				values[i] = evaluators.Evaluate(o, evaluationKeys[i]);
			}
			// One key yields its value unwrapped; zero or several keys yield an array, which the
			// chain renders as a collection.
			if (values.Length == 1) return values[0];
			return values;
		}

	}

}
