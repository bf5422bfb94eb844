/*
 * Renders any ICollection in square brackets, each element through the whole converter chain;
 * elements that render as the hidden marker are skipped, and an empty or all-hidden collection
 * shows "(empty)".
 */
using System;
using System.Collections;
using System.Text;

namespace NUnit.Extensions.Converter 
{
	public class CollectionConverter : SpecificObjectConverter 
	{
		public CollectionConverter(Converter converter) : base(converter) { }

		protected override bool CanConvertSelf(Object o) 
		{
			return (o is ICollection);
		}
	        
		protected override object ConvertSelf(Object o) 
		{
			ICollection collection = (ICollection)o;
			StringBuilder str = new StringBuilder();
			str.Append("[");
			// A positive expansion level puts each element on its own line, indented two spaces
			// deeper, with the closing bracket on a new line at the outer indent; nested
			// collections get one level less, so level 1 expands only the outermost collection.
			if (0 < Context.ExpansionLevel) {
				Context.BeginExpansion();
				bool empty = true;
				foreach (object element in collection) 
				{
					string elementStr = DelegateToString(element);
					if (IsVisible(elementStr)) 
					{
						str.Append(Environment.NewLine);
						str.Append(Context.Indent);
						str.Append(elementStr);
						empty = false;
					}
				}
				if (empty) {
					str.Append(Environment.NewLine);
					str.Append(Context.Indent);
					str.Append("(empty)");
				}
				Context.EndExpansion();
				str.Append(Environment.NewLine);
				str.Append(Context.Indent);
			} else {
				// Level zero or below keeps everything on one line, e.g. {1, 2} becomes "[1, 2]".
				bool empty = true;
				foreach (object element in collection) 
				{
					string elementStr = DelegateToString(element);
					if (IsVisible(elementStr)) {
						if (!empty) {
							str.Append(", ");
						} else {
							empty = false;
						}
						str.Append(elementStr);
					}
				}
				if (empty) {
					str.Append("(empty)");
				}
			}
			str.Append("]");
			return str.ToString();
		}

	}

}
