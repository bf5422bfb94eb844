/*
 * Sorts collection values by rendered text, for every key when built with no keys, otherwise only
 * for the listed ones.
 */
using System;
using System.Collections;

namespace NUnit.Extensions.Converter.Evaluators 
{
	public class SortEvaluator : Evaluator 
	{
		private Hashtable keys = new Hashtable();
	        
		public SortEvaluator(params object[] keys) 
		{
			// Each key must be a string, and a repeated key makes Hashtable.Add throw.
			foreach (string key in keys) 
			{
				this.keys.Add(key, true);
			}
		}
	        
		public override object Evaluate(object o, object key) 
		{
			Sorter sorter = new Sorter(converter);
			if (keys.Count == 0 || keys.Contains(key)) 
			{
				return sorter.Sort(o);
			}
			return o;
		}
	}
}
