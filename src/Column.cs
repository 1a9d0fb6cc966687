/*
 * Holds a column name and type; ToString gives the quoted name followed by the type as written,
 * for use in a create statement.
 */
namespace SQLiteManager.Core
{
	public class Column
	{
		public Column(string name, string type)
		{
			Name = name;
			Type = type;
		}

		public string Name { get; }

		public string Type { get; }

		public override string ToString()
		{
			return SQLiteTableDao.QuoteIdentifier(Name) + " " + Type;
		}
	}
}
