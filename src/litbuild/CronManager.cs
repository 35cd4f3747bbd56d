using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using litbuild.Table;

namespace litbuild
{
    public static class CronManager
    {
        /// <summary>Whether the program starts the scheduler; turn it off before StartApp.</summary>
        public static bool CronEnable = true;

        /// <summary>Changed under listLock, which the scheduler's timer takes to copy it.</summary>
        public static Dictionary<int, ICron> CronList = new Dictionary<int, ICron>();

        private static readonly object listLock = new object();
        private static readonly object tickLock = new object();
        private static Timer timer;
        private static DateTime lastTick;

        public static void ReloadCron()
        {
            var crons = new Dictionary<int, ICron>();
            DbConfig.Read("SELECT CronId, JobId, CronGroup, CronEnable, CronType, Interval, FirstStart, LastEnd, DayStart, DayEnd FROM Cron", row =>
            {
                ICron cron = Config.GetICron();
                cron.CronId = row.GetInt32(0);
                cron.JobId = row.GetInt32(1);
                cron.CronGroup = row.GetString(2);
                cron.CronEnable = row.GetBoolean(3);
                cron.CronType = (CronType)row.GetInt32(4);
                cron.Interval = row.GetInt32(5);
                cron.FirstStart = row.GetDateTime(6);
                cron.LastEnd = row.GetDateTime(7);
                cron.DayStart = row.GetDateTime(8);
                cron.DayEnd = row.GetDateTime(9);
                crons[cron.CronId] = cron;
            });
            lock (listLock)
            {
                CronList = crons;
            }
        }

        public static List<ICron> GetCronByGroup(string group)
        {
            lock (listLock)
            {
                return CronList.Values.Where(cron => cron.CronGroup == group).ToList();
            }
        }

        public static List<string> GetCronGroups()
        {
            lock (listLock)
            {
                return CronList.Values.Select(cron => cron.CronGroup).Distinct().ToList();
            }
        }

        /// <summary>Takes the group's crons out of CronList; their rows are the caller's to delete.</summary>
        public static void DeleteCronByGroup(string group)
        {
            lock (listLock)
            {
                foreach (ICron cron in GetCronByGroup(group))
                {
                    CronList.Remove(cron.CronId);
                }
            }
        }

        public static void Add(ICron cron)
        {
            lock (listLock)
            {
                CronList[cron.CronId] = cron;
            }
        }

        public static void Remove(int cronId)
        {
            lock (listLock)
            {
                CronList.Remove(cronId);
            }
        }

        /// <summary>The next count run times after now.</summary>
        public static List<DateTime> GetNextRunTime(ICron cron, int count)
        {
            return GetRunTimes(cron, DateTime.Now, cron.LastEnd, count);
        }

        /// <summary>
        /// At most count run times later than after and no later than until. Runs start at
        /// FirstStart and repeat every Interval minutes, hours or days; a run counts only when it is
        /// no later than LastEnd and its time of day lies in the DayStart to DayEnd window.
        /// </summary>
        private static List<DateTime> GetRunTimes(ICron cron, DateTime after, DateTime until, int count)
        {
            var times = new List<DateTime>();
            TimeSpan step;
            switch (cron.CronType)
            {
                case CronType.Time: step = TimeSpan.FromMinutes(cron.Interval); break;
                case CronType.Date: step = TimeSpan.FromHours(cron.Interval); break;
                case CronType.Day: step = TimeSpan.FromDays(cron.Interval); break;
                default: return times;
            }
            if (!cron.CronEnable || step <= TimeSpan.Zero)
            {
                return times;
            }
            if (until > cron.LastEnd)
            {
                until = cron.LastEnd;
            }
            long skipped = after < cron.FirstStart ? 0 : (after - cron.FirstStart).Ticks / step.Ticks + 1;
            for (DateTime time = cron.FirstStart.AddTicks(skipped * step.Ticks); time <= until && times.Count < count; time += step)
            {
                if (time.TimeOfDay >= cron.DayStart.TimeOfDay && time.TimeOfDay <= cron.DayEnd.TimeOfDay)
                {
                    times.Add(time);
                }
            }
            return times;
        }

        /// <summary>Starts the timer that runs the crons' jobs when their run times come.</summary>
        public static void StartCron()
        {
            lock (tickLock)
            {
                if (timer == null)
                {
                    lastTick = DateTime.Now;
                    timer = new Timer(Tick, null, 1000, 1000);
                }
            }
        }

        /// <summary>
        /// Runs the job of each enabled cron whose job is known and one of whose run times has come
        /// since the last tick. The crons are read anew each tick, so an edit counts from the next.
        /// </summary>
        private static void Tick(object state)
        {
            lock (tickLock)
            {
                DateTime now = DateTime.Now;
                ICron[] crons;
                lock (listLock)
                {
                    crons = CronList.Values.ToArray();
                }
                foreach (ICron cron in crons)
                {
                    if (JobManager.HasJob(cron.JobId) && GetRunTimes(cron, lastTick, now, 1).Count > 0)
                    {
                        RunManager.RunJob(cron);
                    }
                }
                lastTick = now;
            }
        }
    }
}
