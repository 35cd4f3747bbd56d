using System;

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
    }
}
