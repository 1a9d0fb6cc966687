/*
 * Keeps one shared SQLite connection. Setting DataSource replaces it with a new, unopened
 * connection, so DataSource must be set before Instance, Open or Close are used.
 */
using System.Data.SQLite;
namespace SQLiteManager.Core
{
	public static class ConnectionSingleton
	{
		public static string DataSource
		{
			set
			{
				Instance = new SQLiteConnection("Data Source=" + value);
			}
		}

		public static SQLiteConnection Instance { get; private set; }

		public static void Open()
		{
			Instance.Open();
		}

		public static void Close()
		{
			Instance.Close();
		}
	}
}
