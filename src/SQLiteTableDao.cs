/*
 * Reads and changes a SQLite database's schema through one shared connection: it creates a table
 * from its Table's SQL text, drops a table, lists tables with their columns, and loads every row
 * of one table. Create, Drop and FindAll open the connection themselves, show any exception in a
 * message box instead of throwing, and close the connection in finally. GetResult does no opening
 * or catching and leaves the connection to the adapter's Fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
namespace SQLiteManager.Core
{
	public class SQLiteTableDao : ITableDao
	{
		public void Create(Table table)
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(table.ToString(), ConnectionSingleton.Instance))
				{
					ConnectionSingleton.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				ConnectionSingleton.Close();
			}
		}

		public void Drop(Table table)
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand("drop table " + QuoteIdentifier(table.Name), ConnectionSingleton.Instance))
				{
					ConnectionSingleton.Open();
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				ConnectionSingleton.Close();
			}
		}

		public IList<Table> FindAll()
		{
			IList<Table> tables = new List<Table>();
			try
			{
				ConnectionSingleton.Open();
				using (SQLiteCommand command = new SQLiteCommand("select * from sqlite_master order by tbl_name", ConnectionSingleton.Instance))
				using (SQLiteDataReader reader = command.ExecuteReader())
				{
					while (reader.Read())
					{
						// sqlite_master also lists indexes, views and triggers, so only rows of
						// type "table" are kept, already sorted by tbl_name.
						if (reader["type"].ToString() == "table")
						{
							tables.Add(new Table(reader["tbl_name"].ToString()));
						}
					}
				}
				foreach (Table table in tables)
				{
					using (SQLiteCommand command = new SQLiteCommand("pragma table_info(" + QuoteIdentifier(table.Name) + ")", ConnectionSingleton.Instance))
					using (SQLiteDataReader reader = command.ExecuteReader())
					{
						while (reader.Read())
						{
							table.Columns.Add(new Column(reader["name"].ToString(), reader["type"].ToString()));
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				ConnectionSingleton.Close();
			}
			// After an error, the list holds only the tables read before it, possibly none.
			return tables;
		}

		public DataTable GetResult(Table table)
		{
			using (SQLiteDataAdapter adapter = new SQLiteDataAdapter("select * from " + QuoteIdentifier(table.Name), ConnectionSingleton.Instance))
			{
				DataSet dataSet = new DataSet();
				adapter.Fill(dataSet, "result");
				return dataSet.Tables["result"];
			}
		}

		internal static string QuoteIdentifier(string name)
		{
			// Wraps the name in double quotes and doubles any quote inside it, so my"tab becomes
			// "my""tab". A null name becomes "".
			return "\"" + (name ?? string.Empty).Replace("\"", "\"\"") + "\"";
		}
	}
}
