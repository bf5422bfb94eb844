/*
 * Expansion state shared by a converter chain; BeginExpansion lowers the level and indents two
 * spaces, and EndExpansion undoes both and must follow it.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	
	public class ConverterContext 
	{

		public int ExpansionLevel = 0;

		public void BeginExpansion() 
		{
			ExpansionLevel -= 1;
			Indent += "  ";
		}

		public void EndExpansion() 
		{
			Indent = this.Indent.Substring(0, this.Indent.Length - 2);
			ExpansionLevel += 1;
		}

		public string Indent = "";

	}
}
