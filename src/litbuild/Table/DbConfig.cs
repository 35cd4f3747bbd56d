using System;
using System.Data.SQLite;
using System.IO;

namespace litbuild.Table
{
    public static class DbConfig
    {
        /// <summary>The database file; set it before InitializeSqliteDBConfig to use another.</summary>
        public static string DbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.db");

        public static void InitializeSqliteDBConfig(Action<string> createFile)
        {
            if (!File.Exists(DbFile))
            {
                createFile(DbFile);
            }
            Execute(@"CREATE TABLE IF NOT EXISTS Job (JobId INTEGER PRIMARY KEY AUTOINCREMENT, JobName TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS JobGroup (GroupId INTEGER PRIMARY KEY AUTOINCREMENT, GroupName TEXT NOT NULL);
CREATE TABLE IF NOT EXISTS Cron (CronId INTEGER PRIMARY KEY AUTOINCREMENT, JobId INTEGER NOT NULL,
  CronGroup TEXT NOT NULL, CronEnable INTEGER NOT NULL, CronType INTEGER NOT NULL, Interval INTEGER NOT NULL,
  FirstStart DATETIME NOT NULL, LastEnd DATETIME NOT NULL, DayStart DATETIME NOT NULL, DayEnd DATETIME NOT NULL);
CREATE TABLE IF NOT EXISTS Stats (StatsId INTEGER PRIMARY KEY AUTOINCREMENT, JobId INTEGER NOT NULL,
  CronId INTEGER NOT NULL, StartTime DATETIME NOT NULL, EndTime DATETIME NOT NULL);");
        }

        /// <summary>Runs sql with the values bound to @p0, @p1, ... and returns the rows changed.</summary>
        public static int Execute(string sql, params object[] values)
        {
            return Read(sql, row => { }, values);
        }

        /// <summary>
        /// Runs sql with the values bound to @p0, @p1, ..., hands on each row read and returns the
        /// rows changed.
        /// </summary>
        public static int Read(string sql, Action<SQLiteDataReader> row, params object[] values)
        {
            using (var connection = new SQLiteConnection("Data Source=" + DbFile))
            using (var command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                for (int i = 0; i < values.Length; i++)
                {
                    command.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
                }
                using (SQLiteDataReader reader = command.ExecuteReader())
                {
                    do
                    {
                        while (reader.Read())
                        {
                            row(reader);
                        }
                    } while (reader.NextResult());
                    return reader.RecordsAffected;
                }
            }
        }
    }
}
