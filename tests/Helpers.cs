using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using litbuild;
using litbuild.Table;
using Xunit;

// The managers are static: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestDb
{
    /// <summary>
    /// A new database file of that name holding the jobs, joined as API.StartApp joins it, and
    /// loaded into the managers.
    /// </summary>
    public static void Open(string name, params string[] jobNames)
    {
        // An earlier test may have started the scheduler's timer: no tick may run the earlier
        // crons against this database.
        lock (typeof(CronManager).GetField("tickLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null))
        {
            DbConfig.DbFile = Path.Combine(Path.GetTempPath(), name + ".db");
            File.Delete(DbConfig.DbFile);
            DbConfig.InitializeSqliteDBConfig(SQLiteConnection.CreateFile);
            Config.GetIJob = () => new Job();
            Config.GetIGroup = () => new Group();
            Config.GetIPost = () => new Post();
            Config.GetICron = () => new Cron();
            Config.GetStats = () => new Stats();
            foreach (string jobName in jobNames)
            {
                DbConfig.Execute("INSERT INTO Job (JobName) VALUES (@p0)", jobName);
            }
            Reload();
        }
    }

    public static void Reload()
    {
        JobManager.ReloadJob();
        GroupManager.ReloadGroup();
        CronManager.ReloadCron();
    }

    /// <summary>An enabled cron of the job, in the group, with a whole-day window.</summary>
    public static Cron NewCron(int jobId, string group, CronType type, int interval, DateTime firstStart)
    {
        return new Cron
        {
            JobId = jobId, CronGroup = group, CronType = type, Interval = interval, FirstStart = firstStart,
            LastEnd = firstStart.AddDays(30), DayStart = DateTime.Today, DayEnd = DateTime.Today.AddDays(1).AddTicks(-1)
        };
    }
}

static class Ui
{
    /// <summary>
    /// Hands the next window that opens to answer, from a timer that ticks inside its modal loop;
    /// dispose the result once the call that opens it has returned.
    /// </summary>
    public static IDisposable AnswerNextDialog(Action<Form> answer)
    {
        List<Form> open = Application.OpenForms.Cast<Form>().ToList();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !open.Contains(form) && form.Visible);
            if (dialog != null)
            {
                timer.Stop();
                answer(dialog);
            }
        };
        timer.Start();
        return timer;
    }

    public static void ClickOk(Form dialog)
    {
        dialog.AcceptButton.PerformClick();
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>Calls a form's event handler as its control would.</summary>
    public static object Click(object target, string handler, params object[] args)
    {
        MethodInfo method = target.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
        return method.Invoke(target, args.Length > 0 ? args : new object[] { null, EventArgs.Empty });
    }
}
