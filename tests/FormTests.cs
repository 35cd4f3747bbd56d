using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using JobMonitor;
using litbuild;
using litbuild.Table;
using LoginForms;
using Xunit;
using PlanForm = CronScheduler.MainForm;

public class PlanFormTests
{
    public PlanFormTests()
    {
        TestDb.Open(nameof(PlanFormTests), "Backup", "Report");
        PlanForm.CronGroupNames.Clear();
    }

    [Fact]
    public void GroupsAreAddedRenamedAndDeletedWithTheirCrons()
    {
        var form = new PlanForm();
        form.Show();
        Assert.True((bool)Ui.Click(form, "TryAddGroup", "Nightly"));
        bool refused = false;
        using (Ui.AnswerNextDialog(dialog => { refused = true; Ui.ClickOk(dialog); }))
        {
            Assert.False((bool)Ui.Click(form, "TryAddGroup", "Nightly"));
        }
        Assert.True(refused);
        Assert.Equal(new[] { "Nightly" }, PlanForm.CronGroupNames);

        ListBox groups = Ui.Get<ListBox>(form, "groupListBox");
        groups.SelectedIndex = 0;
        using (Ui.AnswerNextDialog(picker =>
        {
            foreach (TreeNode node in Ui.Get<TreeView>(picker, "jobTreeView").Nodes)
            {
                node.Checked = true;
            }
            Ui.Click(picker, "OkButton_Click");
        }))
        {
            Ui.Click(form, "AddCronMenuItem_Click");
        }
        ListView list = Ui.Get<ListView>(form, "cronListView");
        Assert.Equal(new[] { "Backup", "Report" }, list.Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text));
        Assert.Equal(DateTime.Now.AddHours(2).ToString("yyyy-MM-dd HH"), list.Items[1].SubItems[6].Text.Substring(0, 13));

        list.Items[1].Selected = true;
        list.Items[1].Selected = false;
        Assert.True(Ui.Get<ToolStripMenuItem>(form, "addCronMenuItem").Enabled);
        list.Items[0].Selected = true;
        Ui.Click(form, "DeleteCronMenuItem_Click");
        Assert.True(form.RenameGroup("Hourly"));
        TestDb.Reload();
        Assert.Equal((2, "Hourly"), CronManager.CronList.Values.Select(cron => (cron.JobId, cron.CronGroup)).Single());

        groups.SelectedIndex = 0;
        using (Ui.AnswerNextDialog(Ui.ClickOk))
        {
            Ui.Click(form, "DeleteGroupMenuItem_Click");
        }
        Assert.Empty(groups.Items);
        Assert.Empty(CronManager.CronList);
        TestDb.Reload();
        Assert.Empty(CronManager.CronList);
        form.Close();
    }

    [Fact]
    public void SaveWritesTheEditorsIntoTheSelectedCronsAndStopsAtAFailure()
    {
        Cron cron = TestDb.NewCron(1, "Nightly", CronType.Date, 2, DateTime.Now);
        Assert.True(cron.InsertCron());
        TestDb.Reload();
        var form = new PlanForm();
        form.Show();
        ListView list = Ui.Get<ListView>(form, "cronListView");
        list.Items[0].Selected = true;
        Ui.Get<RadioButton>(form, "typeDayRadioButton").Checked = true;
        Ui.Get<NumericUpDown>(form, "intervalUpDown").Value = 5;
        Ui.Get<CheckBox>(form, "enabledCheckBox").Checked = false;
        Ui.Click(form, "SaveButton_Click");
        Assert.Equal("Days", list.Items[0].SubItems[3].Text);
        TestDb.Reload();
        ICron saved = CronManager.CronList[cron.CronId];
        Assert.Equal((CronType.Day, 5, false), (saved.CronType, saved.Interval, saved.CronEnable));

        DbConfig.Execute("DELETE FROM Cron");
        Ui.Get<RadioButton>(form, "typeTimeRadioButton").Checked = true;
        string shown = null;
        using (Ui.AnswerNextDialog(dialog => { shown = dialog.Controls.Cast<Control>().Last().Text; Ui.ClickOk(dialog); }))
        {
            Ui.Click(form, "SaveButton_Click");
        }
        Assert.NotNull(shown);
        Assert.Equal("Days", list.Items[0].SubItems[3].Text);

        using (Ui.AnswerNextDialog(Ui.ClickOk))
        {
            Ui.Click(form, "DeleteCronMenuItem_Click");
        }
        Assert.Single(list.Items);
        form.Close();
    }
}

public class DialogTests
{
    public DialogTests()
    {
        TestDb.Open(nameof(DialogTests), "Backup", "Report" + StringResources.Strings.Get(36) + "daily");
    }

    [Fact]
    public void JobPickerHidesScheduledJobsUnlessShowAllAndReturnsTheTickedIds()
    {
        Assert.True(TestDb.NewCron(1, "Nightly", CronType.Day, 1, DateTime.Now).InsertCron());
        TestDb.Reload();
        var ids = new List<int> { 7 };
        var picker = new JobTreeForm(ids);
        TreeView tree = Ui.Get<TreeView>(picker, "jobTreeView");
        Assert.StartsWith("Report", tree.Nodes.Cast<TreeNode>().Single().Text);
        Ui.Get<CheckBox>(picker, "showAllCheckBox").Checked = true;
        Assert.Equal(2, tree.Nodes.Count);
        tree.Nodes[0].Checked = tree.Nodes[1].Checked = true;
        Ui.Click(picker, "OkButton_Click");
        Assert.Equal(new[] { 1, 2 }, ids);
    }

    [Fact]
    public void NameDialogRefusesAnEmptyNameAndAcceptsOneItsValidatorTakes()
    {
        var form = new LoginForm("Add", "Name", "  ");
        var names = new List<string>();
        form.PrimaryValidator = name => { names.Add(name); return name == "Nightly"; };
        bool refused = false;
        using (Ui.AnswerNextDialog(dialog => { refused = true; Ui.ClickOk(dialog); }))
        {
            Ui.Click(form, "OkButton_Click");
        }
        Assert.True(refused);
        Assert.Empty(names);
        Assert.Equal(DialogResult.None, form.DialogResult);

        Ui.Get<TextBox>(form, "inputTextBox").Text = " Nightly ";
        Ui.Click(form, "OkButton_Click");
        Assert.Equal(new[] { "Nightly" }, names);
        Assert.Equal(DialogResult.OK, form.DialogResult);
    }
}

public class LogFormTests
{
    [Fact]
    public void QueryListsTheChosenJobsRunsOfTheWholeDaysNewestFirst()
    {
        TestDb.Open(nameof(LogFormTests), "Backup", "Report");
        DateTime today = DateTime.Today;
        foreach (var (jobId, start) in new[] { (1, today.AddDays(-1)), (1, today.AddDays(1).AddTicks(-10)), (1, today.AddDays(1)),
            (1, today.AddDays(-1).AddTicks(-10)), (2, today.AddHours(12)) })
        {
            Assert.True(new Stats { JobId = jobId, CronId = 3, StartTime = start, EndTime = start.AddSeconds(1) }.InsertStats());
        }
        var form = new Reporting.Ui.MainForm();
        ComboBox jobs = Ui.Get<ComboBox>(form, "comboBox");
        Assert.Equal(new[] { "Backup", "Report" }, jobs.Items.Cast<IJob>().Select(job => job.JobName));
        jobs.SelectedIndex = 0;
        Ui.Get<DateTimePicker>(form, "dateTimePickerStart").Value = today.AddDays(-1).AddHours(15);
        Ui.Get<DateTimePicker>(form, "dateTimePickerEnd").Value = today.AddHours(3);
        ListView list = Ui.Get<ListView>(form, "listView");
        Ui.Click(form, "buttonQuery_Click");
        DateTime last = today.AddDays(1).AddTicks(-10);
        Assert.Equal(new[] { "2", "1", "Backup", "3", last.ToString("yyyy-MM-dd HH:mm:ss"), last.AddSeconds(1).ToString("yyyy-MM-dd HH:mm:ss"), "Stopped" },
            list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(cell => cell.Text));
        Assert.Equal(new[] { "2", "1" }, list.Items.Cast<ListViewItem>().Select(row => row.Text));

        jobs.SelectedIndex = -1;
        Ui.Click(form, "buttonQuery_Click");
        Assert.Equal(new[] { "2", "5", "1" }, list.Items.Cast<ListViewItem>().Select(row => row.Text));
    }
}
