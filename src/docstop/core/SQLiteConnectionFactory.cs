using System.IO;
using Android.App;
using SQLite;

namespace de.jalrolor.docstop.core
{
    /// <summary>
    /// Opens the DocStop database, which lives in the app's private data folder.
    /// </summary>
    public static class SQLiteConnectionFactory
    {
        public static string DatabaseFilePath
        {
            get
            {
                return Path.Combine(Application.Context.FilesDir.AbsolutePath, "DocStop.db");
            }
        }

        public static SQLiteConnection CreateConnection()
        {
            return new SQLiteConnection(DatabaseFilePath);
        }
    }
}
