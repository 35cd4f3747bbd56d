using System;

namespace litbuild.Table
{
    public class Cron : ICron
    {
        public int CronId { get; set; }
        public int JobId { get; set; }
        public string CronGroup { get; set; } = string.Empty;
        public bool CronEnable { get; set; } = true;
        public CronType CronType { get; set; }
        public int Interval { get; set; }
        public DateTime FirstStart { get; set; }
        public DateTime LastEnd { get; set; }
        public DateTime DayStart { get; set; }
        public DateTime DayEnd { get; set; }
        public string Error { get; set; }

        public bool InsertCron()
        {
            return Run(() => DbConfig.Read(
                "INSERT INTO Cron (JobId, CronGroup, CronEnable, CronType, Interval, FirstStart, LastEnd, DayStart, DayEnd)"
                + " VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8); SELECT last_insert_rowid();",
                row => CronId = row.GetInt32(0), Values()));
        }

        public bool UpdateCron()
        {
            return Run(() => DbConfig.Execute(
                "UPDATE Cron SET JobId = @p0, CronGroup = @p1, CronEnable = @p2, CronType = @p3, Interval = @p4,"
                + " FirstStart = @p5, LastEnd = @p6, DayStart = @p7, DayEnd = @p8 WHERE CronId = @p9",
                Values()));
        }

        public bool DeleteCron()
        {
            return Run(() => DbConfig.Execute("DELETE FROM Cron WHERE CronId = @p0", CronId));
        }

        private object[] Values()
        {
            return new object[] { JobId, CronGroup, CronEnable, (int)CronType, Interval, FirstStart, LastEnd, DayStart, DayEnd, CronId };
        }

        /// <summary>Runs a statement that must change one row, keeping the reason it failed in Error.</summary>
        private bool Run(Func<int> statement)
        {
            try
            {
                if (statement() != 1)
                {
                    Error = "Cron " + CronId + " is not in the database.";
                    return false;
                }
                Error = null;
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }
    }
}
