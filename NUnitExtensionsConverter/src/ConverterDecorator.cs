/*
 * Base for converters that wrap an inner one and forward rendering, expansion level and context to
 * it, so the context lives in the innermost converter.
 */
using System;

namespace NUnit.Extensions.Converter 
{
	public abstract class ConverterDecorator : Converter 
	{
		protected Converter converter;

		public ConverterDecorator(Converter converter) 
		{
			this.converter = converter;
			// Each new wrapper claims itself as outermost down the whole chain, so the last
			// wrapper built is the one every layer calls back.
			SetOutermostConverter(this);
		}
        
		public override void SetOutermostConverter(Converter outermostConverter) 
		{
			base.SetOutermostConverter(outermostConverter);
			converter.SetOutermostConverter(outermostConverter);
		}
	
		public override String ToString(Object o) 
		{
			return converter.ToString(o);
		}
        
		public override int ExpansionLevel 
		{
			set 
			{
				converter.ExpansionLevel = value;
			}
		}

		public override ConverterContext Context {
			get { 
				return converter.Context;
			}
		}

	}

}
