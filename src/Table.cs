/*
 * Holds a table name and a column list that callers fill; ToString builds a create table statement
 * from the quoted name and the columns' own text joined by commas.
 */
using System.Collections.Generic;
namespace SQLiteManager.Core
{
	public class Table
	{
		public Table(string name)
		{
			Name = name;
			Columns = new List<Column>();
		}

		public string Name { get; }

		public IList<Column> Columns { get; }

		public override string ToString()
		{
			return "create table " + SQLiteTableDao.QuoteIdentifier(Name) + " (" + string.Join(", ", Columns) + ")";
		}
	}
}
