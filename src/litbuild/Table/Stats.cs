using System;
using System.Collections.Generic;

namespace litbuild.Table
{
    /// <summary>The record of one run of a cron's job.</summary>
    public class Stats
    {
        public int StatsId { get; set; }
        public int JobId { get; set; }
        public int CronId { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }
        public string Error { get; set; }

        public bool InsertStats()
        {
            try
            {
                DbConfig.Read("INSERT INTO Stats (JobId, CronId, StartTime, EndTime) VALUES (@p0, @p1, @p2, @p3);"
                    + " SELECT last_insert_rowid();", row => StatsId = row.GetInt32(0), JobId, CronId, StartTime, EndTime);
                return true;
            }
            catch (Exception ex)
            {
                Error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The run records whose StartTime lies from the day of from through the day of to, of the
        /// job, or of every job when jobId is null, newest first.
        /// </summary>
        public static List<Stats> Query(int? jobId, DateTime from, DateTime to)
        {
            var records = new List<Stats>();
            DbConfig.Read("SELECT StatsId, JobId, CronId, StartTime, EndTime FROM Stats"
                + " WHERE StartTime >= @p0 AND StartTime < @p1 AND (@p2 IS NULL OR JobId = @p2) ORDER BY StartTime DESC",
                row => records.Add(new Stats
                {
                    StatsId = row.GetInt32(0),
                    JobId = row.GetInt32(1),
                    CronId = row.GetInt32(2),
                    StartTime = row.GetDateTime(3),
                    EndTime = row.GetDateTime(4)
                }), from.Date, to.Date.AddDays(1), jobId);
            return records;
        }
    }
}
