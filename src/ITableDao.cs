/*
 * Declares the table operations: create, drop, list all tables, and load a table's rows into a
 * DataTable.
 */
using System.Collections.Generic;
using System.Data;
namespace SQLiteManager.Core
{
	public interface ITableDao
	{
		void Create(Table table);

		void Drop(Table table);

		IList<Table> FindAll();

		DataTable GetResult(Table table);
	}
}
