/*
 * Reads the object's indexer for a key, treating an object[] key as several indexer arguments.
 */
using System;
using System.Reflection;

namespace NUnit.Extensions.Converter 
{
	public class IndexerEvaluator : Evaluator 
	{
		public override object Evaluate(object o, object key) 
		{
			Type type = o.GetType();
			object[] keys = key as object[];
			Type[] indexerTypes;
			if (keys != null) 
			{
				indexerTypes = new Type[keys.Length];
				for (int i = 0; i < indexerTypes.Length; i++) 
				{
					indexerTypes[i] = keys[i].GetType();
				}
			} 
			else 
			{
				keys = new object[] { key };
				indexerTypes = new Type[] { key.GetType()};
			}
			// The indexer is chosen by the runtime types of the keys, so key 1 selects this[int]
			// and new object[] { 1, "a" } selects this[int, string].
			PropertyInfo indexer = type.GetProperty("Item", indexerTypes); 
			return indexer.GetValue(o, keys);
		}
	}
}
