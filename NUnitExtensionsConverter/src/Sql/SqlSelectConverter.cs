/*
 * Runs a SqlSelect and renders its result set: every column of every row goes through the
 * outermost converter, and each row becomes either a string array or, with a row format, one
 * formatted string. The list of rows is then rendered as a collection by the chain.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using NUnit.Extensions.Converter;

namespace NUnit.Extensions.Converter.Sql 
{
	public class SqlSelectConverter : SpecificObjectConverter 
	{
		public SqlSelectConverter(Converter converter) : base(converter) { }

		protected override bool CanConvertSelf(Object o) 
		{
			return o is SqlSelect;
		}

		protected override object ConvertSelf(Object o)  
		{
			SqlSelect select = o as SqlSelect;
			if (select == null) return o;
			
			// The connection must already be open. The reader is closed in the finally block even
			// if row formatting throws, and the command is disposed either way.
			using (SqlCommand command = new SqlCommand(select.Text, select.Connection)) 
			{
				if (select.Transaction != null) 
				{
					command.Transaction = select.Transaction;
				} 
				
				SqlDataReader reader = command.ExecuteReader();
				try 
				{
					IList result = new ArrayList();
					while (reader.Read()) 
					{
						result.Add(Format(select.RowFormat, reader));
					}
					return result;
				}
				finally 
				{
					reader.Close();
				}
			}
		}

		public object Format(string rowFormat, SqlDataReader reader) 
		{
			string[] row = new String[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++) 
			{
				// For rows (1, a) and (2, b) with no format, the collection converter gives [[1,
				// a], [2, b]] at level 0; with "{0}:{1}" it gives [1:a, 2:b].
				row[i] = outermostConverter.ToString(reader[i]);
			}
			if (rowFormat == null) return row;
			return String.Format(rowFormat, (object[])row);
		}

	}

}
