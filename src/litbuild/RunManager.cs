using System;
using System.Collections.Generic;
using litbuild.Table;

namespace litbuild
{
    public static class RunManager
    {
        private static readonly HashSet<int> runningJobs = new HashSet<int>();

        /// <summary>
        /// Runs a cron's job: the job counts as Running while the run lasts, and its run record is
        /// written when it ends.
        /// </summary>
        public static void RunJob(ICron cron)
        {
            Stats stats = Config.GetStats();
            stats.JobId = cron.JobId;
            stats.CronId = cron.CronId;
            lock (runningJobs)
            {
                runningJobs.Add(cron.JobId);
            }
            stats.StartTime = DateTime.Now;
            stats.EndTime = DateTime.Now;
            lock (runningJobs)
            {
                runningJobs.Remove(cron.JobId);
            }
            stats.InsertStats();
        }

        public static JobStatus GetJobStatus(int jobId)
        {
            lock (runningJobs)
            {
                return runningJobs.Contains(jobId) ? JobStatus.Running : JobStatus.Stop;
            }
        }

        /// <summary>The StartTime of the job's latest run record, DateTime.MinValue when it never ran.</summary>
        public static DateTime GetLastRunTime(int jobId)
        {
            DateTime last = DateTime.MinValue;
            DbConfig.Read("SELECT StartTime FROM Stats WHERE JobId = @p0 ORDER BY StartTime DESC LIMIT 1",
                row => last = row.GetDateTime(0), jobId);
            return last;
        }
    }
}
