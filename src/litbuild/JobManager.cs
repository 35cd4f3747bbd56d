using System.Collections.Generic;
using litbuild.Table;

namespace litbuild
{
    public static class JobManager
    {
        /// <summary>Replaced whole on reload, so a reader on another thread sees the old or the new list.</summary>
        public static Dictionary<int, IJob> JobList = new Dictionary<int, IJob>();

        public static void ReloadJob()
        {
            var jobs = new Dictionary<int, IJob>();
            DbConfig.Read("SELECT JobId, JobName FROM Job", row =>
            {
                IJob job = Config.GetIJob();
                job.JobId = row.GetInt32(0);
                job.JobName = row.GetString(1);
                jobs[job.JobId] = job;
            });
            JobList = jobs;
        }

        public static bool HasJob(int jobId)
        {
            return JobList.ContainsKey(jobId);
        }
    }

    public static class GroupManager
    {
        public static Dictionary<int, IGroup> GroupList = new Dictionary<int, IGroup>();

        public static void ReloadGroup()
        {
            var groups = new Dictionary<int, IGroup>();
            DbConfig.Read("SELECT GroupId, GroupName FROM JobGroup", row =>
            {
                IGroup group = Config.GetIGroup();
                group.GroupId = row.GetInt32(0);
                group.GroupName = row.GetString(1);
                groups[group.GroupId] = group;
            });
            GroupList = groups;
        }
    }
}
