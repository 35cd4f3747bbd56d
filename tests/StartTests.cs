using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using cyridor;
using litbuild;
using litbuild.Table;
using Xunit;

public class StartTests
{
    [Fact]
    public void StartAppOpensTheMainWindowAndRunsTheJobsOfDueCrons()
    {
        TestDb.Open(nameof(StartTests), "Backup", "Report");
        DateTime due = DateTime.Now.AddSeconds(1);
        Assert.True(TestDb.NewCron(1, "Nightly", CronType.Time, 1, due).InsertCron());
        Cron disabled = TestDb.NewCron(2, "Nightly", CronType.Time, 1, due);
        disabled.CronEnable = false;
        Assert.True(disabled.InsertCron());
        Assert.True(TestDb.NewCron(99, "Nightly", CronType.Time, 1, due).InsertCron());
        JobManager.JobList.Clear();
        CronManager.CronList.Clear();

        var app = new Thread(API.StartApp);
        app.SetApartmentState(ApartmentState.STA);
        app.Start();

        Assert.True(SpinWait.SpinUntil(() => RunManager.GetLastRunTime(1) != DateTime.MinValue, 10000));
        Assert.Equal("Backup", JobManager.JobList[1].JobName);
        Assert.Equal(3, CronManager.CronList.Count);
        Thread.Sleep(500);
        Assert.Equal(new[] { 1 }, Stats.Query(null, due, due).Select(stats => stats.JobId));
        Form main = API.GetMainForm();
        Assert.True((bool)main.Invoke(new Func<bool>(() => main.Visible)));
        main.Invoke(new Action(main.Close));
        Assert.True(app.Join(5000));
    }
}
