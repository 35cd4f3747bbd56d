using System;

namespace litbuild
{
    public enum CronType { None, Time, Date, Day }

    public enum JobStatus { Stop, Running }

    public interface IJob
    {
        int JobId { get; set; }
        string JobName { get; set; }
    }

    public interface IGroup
    {
        int GroupId { get; set; }
        string GroupName { get; set; }
    }

    public interface IPost
    {
    }

    public interface ICron
    {
        int CronId { get; set; }
        int JobId { get; set; }
        string CronGroup { get; set; }
        bool CronEnable { get; set; }
        CronType CronType { get; set; }
        int Interval { get; set; }
        DateTime FirstStart { get; set; }
        DateTime LastEnd { get; set; }
        DateTime DayStart { get; set; }
        DateTime DayEnd { get; set; }
        string Error { get; set; }

        /// <summary>Inserts the row and sets CronId; false with the message in Error on failure.</summary>
        bool InsertCron();
        bool UpdateCron();
        bool DeleteCron();
    }
}
