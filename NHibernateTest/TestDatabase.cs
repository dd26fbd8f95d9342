using System;
using System.Data.SQLite;
using System.IO;
using System.Runtime.CompilerServices;

// All tests share one SQLite file, so xUnit runs one test collection at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace NHibernateTest
{
    /// <summary>
    /// Recreates MyNHibernate.db from the schema and the test data before any test runs.
    /// </summary>
    static class TestDatabase
    {
        [ModuleInitializer]
        internal static void Create()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            string file = Path.Combine(folder, "MyNHibernate.db");
            File.Delete(file);
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + file))
            {
                connection.Open();
                SQLiteCommand command = connection.CreateCommand();
                command.CommandText = File.ReadAllText(Path.Combine(folder, "MyNHibernate.sql"))
                    + File.ReadAllText(Path.Combine(folder, "TestData.sql"));
                command.ExecuteNonQuery();
            }
        }
    }
}
