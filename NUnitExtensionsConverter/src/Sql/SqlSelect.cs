/*
 * Describes a query for the converter chain: SQL text, an optional row format, a connection and an
 * optional transaction, with the shorter constructors passing null for what they omit.
 */
using System;
using System.Data.SqlClient;

namespace NUnit.Extensions.Converter.Sql 
{

	public class SqlSelect
	{
		public string Text; 
		public SqlConnection Connection;
		public SqlTransaction Transaction;
		/// <summary>
		/// Null leaves each row as an array of column strings.
		/// </summary>
		public string RowFormat; 

		public SqlSelect(string text, SqlConnection connection) :
			this(text, null, connection) { }
		
		public SqlSelect(string text, string rowFormat, SqlConnection connection) : 
			this(text, rowFormat, connection, null) { }   
			         
		public SqlSelect(string text, SqlConnection connection, SqlTransaction transaction) :
			this(text, null, connection, transaction) { }

		public SqlSelect(string text, string rowFormat, SqlConnection connection, SqlTransaction transaction) 
		{
			this.Text = text;
			this.RowFormat = rowFormat;
			this.Connection = connection;
			this.Transaction = transaction;
		}

	}

}
