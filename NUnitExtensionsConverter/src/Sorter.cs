/*
 * Orders collections by how the given converter renders their elements, so values without a
 * natural order can still be compared.
 */
using System;
using System.Collections;

namespace NUnit.Extensions.Converter 
{
	public class Sorter
	{
		private Converter converter;
        
		public Sorter(Converter converter)
		{
			this.converter = converter;
		}

		public IList Sort(ICollection collection) 
		{
			// Sorts a copy; the caller's collection is left as it was, and a non-collection is
			// returned unchanged.
			ArrayList list = new ArrayList(collection);
			list.Sort(new Comparer(converter));
			return list;
		}

		public object Sort(object o) 
		{
			ICollection c = o as ICollection;
			if (c != null) return Sort(c);
			return o;
		}
        
		private class Comparer : IComparer 
		{
			private Converter converter;
            
			public Comparer(Converter converter)
			{
				this.converter = converter;
			}

			public int Compare(object o1, object o2) 
			{                    
				// String.CompareTo is culture-aware, and elements that render the same may come
				// out in either order.
				return converter.ToString(o1).CompareTo(converter.ToString(o2));
			}
		}
	}
}
