/*
 * Base for one step in an evaluation pipeline, mapping an object and key to a new value; priority
 * is MEDIUM unless a subclass changes it.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public abstract class Evaluator 
	{
		public enum Priority 
		{
			HIGH, LOW, MEDIUM
		}

		protected Priority priority = Priority.MEDIUM;
		protected Converter converter;

		public abstract Object Evaluate(Object o, Object key);

		public virtual Priority ThisPriority 
		{
			get 
			{
				return priority;
			}
		}

		public virtual void SetConverter(Converter converter) 
		{
			this.converter = converter;
		}
	}
}
