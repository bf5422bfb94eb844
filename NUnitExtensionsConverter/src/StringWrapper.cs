/*
 * Wraps a possibly null string so equality is ordinal text comparison, null equals only null, and
 * null shows as "(null)"; the null hash code 0 keeps equal wrappers hashing alike.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public class StringWrapper 
	{
		private string str;
        
		public StringWrapper(string str) 
		{
			this.str = str;
		}
        
		public override String ToString() 
		{
			if (str != null) return str;
			return "(null)";
		}
        
		public override bool Equals(object obj) 
		{
			StringWrapper other = obj as StringWrapper;
			if (other == null) return false;
			if (str == null) return other.str == null;
			return str.Equals(other.str);
		}
        
		public override int GetHashCode()
		{
			if (str != null) return str.GetHashCode();                
			return 0;
		}

	}

}
