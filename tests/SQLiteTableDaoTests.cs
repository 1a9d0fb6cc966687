/*
 * Tests SQLiteTableDao against its own temporary database file per test. Execute runs raw SQL with
 * positional parameters to set up data, and Tables flattens FindAll into one string for each
 * assertion.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using SQLiteManager.Core;
using Xunit;
namespace SQLiteManager.Tests
{
	public class SQLiteTableDaoTests
	{
		private readonly ITableDao tableDao = new SQLiteTableDao();

		public SQLiteTableDaoTests()
		{
			// xUnit builds a new instance for each test, so each test gets a new empty temp file
			// and sees no tables from other tests.
			ConnectionSingleton.DataSource = Path.GetTempFileName();
		}

		private static void Execute(string sql, params object[] values)
		{
			using (SQLiteCommand command = new SQLiteCommand(sql, ConnectionSingleton.Instance))
			{
				foreach (object value in values)
				{
					command.Parameters.Add(new SQLiteParameter { Value = value });
				}
				// The shared connection is opened only for this command and closed again after the
				// command is disposed.
				ConnectionSingleton.Open();
				command.ExecuteNonQuery();
			}
			ConnectionSingleton.Close();
		}

		private string Tables()
		{
			return string.Join("; ", tableDao.FindAll().Select(table => table.Name + ": " + string.Join(", ", table.Columns.Select(column => column.Name + " " + column.Type))));
		}

		[Fact]
		public void Create()
		{
			Table table = new Table("a\"b");
			table.Columns.Add(new Column("id", "integer"));
			table.Columns.Add(new Column("name", "text"));
			tableDao.Create(table);
			// FindAll is expected to report the types in upper case although they were given in
			// lower case.
			Assert.Equal("a\"b: id INTEGER, name TEXT", Tables());
		}

		[Fact]
		public void FindAll()
		{
			Execute("create table people (id integer, name text unique); create index people_id on people (id); create view names as select name from people; create table cars (plate varchar(9))");
			// Only the two tables are expected, ordered by name, without the index, the view or
			// the unique constraint, and with varchar(9) kept as written.
			Assert.Equal("cars: plate varchar(9); people: id INTEGER, name TEXT", Tables());
		}

		[Fact]
		public void GetResult()
		{
			// Four values fill the two placeholders of each row in order.
			Execute("create table people (id integer, name text); insert into people values (?, ?), (?, ?)", 1, "Ann", 2, "Bob");
			Assert.Equal(new[] { "1 Ann", "2 Bob" }, tableDao.GetResult(new Table("people")).Select().Select(row => row[0] + " " + row[1]));
		}

		[Fact]
		public void Drop()
		{
			Execute("create table people (id integer); create table cars (plate text)");
			tableDao.Drop(new Table("people"));
			Assert.Equal("cars: plate TEXT", Tables());
		}
	}
}
