/*
 * Creates a table in the SQLite file named by the first argument, prints each table found with its
 * row count, then drops the created table and prints how many tables remain.
 */
using System;
using SQLiteManager.Core;
namespace SQLiteManager.Example
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			ConnectionSingleton.DataSource = args[0];
			ITableDao tableDao = new SQLiteTableDao();
			Table table = new Table(args[1]);
			for (int i = 2; i < args.Length; i++)
			{
				// Each later argument is name:type, so "id:integer" adds column id of type
				// integer; text after a second colon is ignored.
				string[] parts = args[i].Split(':');
				table.Columns.Add(new Column(parts[0], parts[1]));
			}
			tableDao.Create(table);
			foreach (Table found in tableDao.FindAll())
			{
				Console.WriteLine(found + ": " + tableDao.GetResult(found).Rows.Count + " rows");
			}
			tableDao.Drop(table);
			Console.WriteLine(tableDao.FindAll().Count + " tables left");
		}
	}
}
