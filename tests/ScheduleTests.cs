using System;
using litbuild;
using litbuild.Table;
using Xunit;

public class ScheduleTests
{
    public ScheduleTests()
    {
        TestDb.Open(nameof(ScheduleTests), "Backup");
    }

    [Fact]
    public void RunsRepeatByTheTypesUnitUntilLastEndAndNotWhenDisabledOrNone()
    {
        DateTime start = DateTime.Today.AddDays(1).AddHours(10);
        Cron cron = TestDb.NewCron(1, "G", CronType.Time, 15, start);
        Assert.Equal(new[] { start, start.AddMinutes(15), start.AddMinutes(30) }, CronManager.GetNextRunTime(cron, 3));
        cron.CronType = CronType.Date;
        Assert.Equal(new[] { start, start.AddHours(15), start.AddHours(30) }, CronManager.GetNextRunTime(cron, 3));
        cron.CronType = CronType.Day;
        Assert.Equal(new[] { start, start.AddDays(15), start.AddDays(30) }, CronManager.GetNextRunTime(cron, 3));
        cron.LastEnd = start.AddDays(29);
        Assert.Equal(new[] { start, start.AddDays(15) }, CronManager.GetNextRunTime(cron, 3));
        cron.CronEnable = false;
        Assert.Empty(CronManager.GetNextRunTime(cron, 3));
        cron.CronEnable = true;
        cron.CronType = CronType.None;
        Assert.Empty(CronManager.GetNextRunTime(cron, 3));
    }

    [Fact]
    public void OnlyRunsAfterNowAndInsideTheDayWindowCount()
    {
        DateTime start = DateTime.Now.AddMinutes(-90);
        Cron cron = TestDb.NewCron(1, "G", CronType.Time, 60, start);
        Assert.Equal(new[] { start.AddMinutes(120) }, CronManager.GetNextRunTime(cron, 1));

        DateTime tomorrow = DateTime.Today.AddDays(1);
        cron = TestDb.NewCron(1, "G", CronType.Date, 1, tomorrow);
        cron.DayStart = DateTime.Today.AddHours(9);
        cron.DayEnd = DateTime.Today.AddHours(11);
        Assert.Equal(new[] { tomorrow.AddHours(9), tomorrow.AddHours(10), tomorrow.AddHours(11), tomorrow.AddHours(33) },
            CronManager.GetNextRunTime(cron, 4));
    }

    [Fact]
    public void CronRowsInsertUpdateAndDeleteSurviveAReload()
    {
        Cron cron = TestDb.NewCron(1, "Nightly", CronType.Day, 3, new DateTime(2030, 1, 2, 3, 4, 5));
        Assert.True(cron.InsertCron());
        TestDb.Reload();
        ICron loaded = CronManager.CronList[cron.CronId];
        Assert.Equal((1, "Nightly", true, CronType.Day, 3, cron.FirstStart, cron.LastEnd, cron.DayStart, cron.DayEnd),
            (loaded.JobId, loaded.CronGroup, loaded.CronEnable, loaded.CronType, loaded.Interval, loaded.FirstStart, loaded.LastEnd, loaded.DayStart, loaded.DayEnd));

        cron.CronGroup = "Hourly";
        cron.CronEnable = false;
        cron.CronType = CronType.Time;
        cron.LastEnd = new DateTime(2031, 1, 1);
        Assert.True(cron.UpdateCron());
        TestDb.Reload();
        loaded = CronManager.CronList[cron.CronId];
        Assert.Equal(("Hourly", false, CronType.Time, cron.LastEnd), (loaded.CronGroup, loaded.CronEnable, loaded.CronType, loaded.LastEnd));

        Assert.True(cron.DeleteCron());
        TestDb.Reload();
        Assert.Empty(CronManager.CronList);
        Assert.False(cron.UpdateCron());
        Assert.False(cron.DeleteCron());
        Assert.NotNull(cron.Error);
    }
}
