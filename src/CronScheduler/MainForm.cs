/*
 * Provides the window for managing cron schedules grouped by name: a group list on the left, the
 * crons of the selected group in a list view, and editors below for one cron's settings. Choosing
 * a group reloads the list from CronManager, and choosing exactly one cron copies its settings
 * into the editors. Save writes the editors back into every selected cron, and Preview lists
 * upcoming run times for the editor values without saving anything. Groups that have no crons live
 * only in the list box and in the static CronGroupNames, which RefreshCronGroupNames rebuilds
 * after each group change. A timer updates the next-run column every few seconds.
 */
namespace CronScheduler
{
    using litbuild;
    using litbuild.Utility;
    using LoginForms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    internal partial class MainForm : Form
    {
        /// <summary>
        /// Holds the groups shown in the list box that CronManager.GetCronGroups does not return,
        /// meaning groups with no crons yet. Because it is static, such groups are merged back in
        /// by MainForm_Load the next time a MainForm opens in the same process.
        /// </summary>
        public static List<string> CronGroupNames = new List<string>();

        private IContainer components;

        private MenuStrip menuStrip;

        private ToolStripMenuItem addGroupMenuItem;

        private ToolStripMenuItem renameGroupMenuItem;

        private ToolStripMenuItem deleteGroupMenuItem;

        private ToolStripMenuItem addCronMenuItem;

        private ToolStripMenuItem deleteCronMenuItem;

        private SplitContainer mainSplitContainer;

        private SplitContainer detailSplitContainer;

        private ListView cronListView;

        private ColumnHeader cronIdColumn;

        private ColumnHeader jobIdColumn;

        private ColumnHeader jobNameColumn;

        private ColumnHeader cronTypeColumn;

        private ColumnHeader jobStatusColumn;

        private ColumnHeader lastRunColumn;

        private ListBox groupListBox;

        private Button saveButton;

        private CheckBox enabledCheckBox;

        private Label dayTimeSeparatorLabel;

        private DateTimePicker dayEndPicker;

        private DateTimePicker dayStartPicker;

        private DateTimePicker lastEndPicker;

        private DateTimePicker firstStartPicker;

        private NumericUpDown intervalUpDown;

        private RadioButton typeDayRadioButton;

        private RadioButton typeDateRadioButton;

        private RadioButton typeTimeRadioButton;

        private RadioButton typeNoneRadioButton;

        private Label dayTimeLabel;

        private Label intervalLabel;

        private Label dateRangeSeparatorLabel;

        private Label dateRangeLabel;

        private ColumnHeader nextRunColumn;

        private LinkLabel previewLinkLabel;

        /// <summary>
        /// Enabled in InitializeComponent, so it ticks as soon as the form exists. It is also added
        /// to components, and MainForm_FormClosing disposes it early.
        /// </summary>
        private Timer refreshTimer;

        public MainForm()
        {
            this.InitializeComponent();
            // InitializeComponent sets both date pickers' MaxDate to 2222. The value is set three
            // years out before MaxDate is lowered to ten years out, and both stay inside the new
            // bound.
            this.lastEndPicker.Value = DateTime.Now.AddYears(3);
            this.lastEndPicker.MaxDate = DateTime.Now.AddYears(10);
            this.firstStartPicker.MaxDate = DateTime.Now.AddYears(10);
            // Formats the current time with a resource pattern and parses it back, so the time
            // picker starts at a time derived from now through that pattern.
            this.dayStartPicker.Value = DateTime.Parse(DateTime.Now.ToString(GetText(2274)));
            this.dayEndPicker.Value = DateTime.Parse(DateTime.Now.ToString(GetText(2316)));
        }

        private void AddGroupMenuItem_Click(object sender, EventArgs e)
        {
            // The entered name reaches TryAddGroup through the dialog's PrimaryValidator, and its
            // bool result goes back to the dialog.
            LoginForm form = new LoginForm(GetText(2358), GetText(2370), string.Empty);
            form.PrimaryValidator += this.TryAddGroup;
            form.ShowDialog();
            form.Dispose();
        }

        private bool TryAddGroup(string name)
        {
            // Duplicate check is exact string equality against the items, so names that differ
            // only in case both get added.
            if (this.groupListBox.Items.Contains(name))
            {
                MessageBox.Show(GetText(2380));
                return false;
            }
            this.groupListBox.Items.Add(name);
            // Called after the add so the new, still empty group is recorded in CronGroupNames.
            this.RefreshCronGroupNames();
            return true;
        }

        private void RenameGroupMenuItem_Click(object sender, EventArgs e)
        {
            // The group selected in the list box is both the dialog's starting text and the old
            // name RenameGroup reads.
            string text = this.groupListBox.Text;
            LoginForm form = new LoginForm(GetText(2406), GetText(2370), text);
            form.FallbackValidator += this.RenameGroup;
            form.ShowDialog();
            form.Dispose();
        }

        public bool RenameGroup(string newName)
        {
            // Reads the old name from the list box selection, so this must run while the group
            // being renamed is still selected.
            string oldName = this.groupListBox.Text;
            // An unchanged name counts as success and touches nothing.
            if (oldName == newName)
            {
                return true;
            }
            if (this.groupListBox.Items.Contains(newName))
            {
                MessageBox.Show(GetText(2418));
                return false;
            }
            int index = this.groupListBox.SelectedIndex;
            // Removes and reinserts at the same index so the group keeps its place in the sorted
            // list.
            this.groupListBox.Items.RemoveAt(index);
            this.groupListBox.Items.Insert(index, newName);
            // Moves every cron of the old group to the new name and persists each one through
            // UpdateCron.
            foreach (ICron cron in CronManager.GetCronByGroup(oldName))
            {
                cron.CronGroup = newName;
                cron.UpdateCron();
            }
            this.RefreshCronGroupNames();
            return true;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Starts from the groups that have crons, then adds empty groups remembered in
            // CronGroupNames. For example, groups [B, A] plus remembered [C] become [A, B, C]
            // after the sort.
            List<string> groups = CronManager.GetCronGroups();
            foreach (string name in CronGroupNames)
            {
                if (!groups.Contains(name))
                {
                    groups.Add(name);
                }
            }
            groups.Sort();
            this.groupListBox.Items.AddRange(groups.ToArray());
            // Menu items stay disabled until a selection event enables them. Selecting index 0
            // below fires GroupListBox_SelectedIndexChanged, which fills the cron list.
            this.deleteGroupMenuItem.Enabled = this.renameGroupMenuItem.Enabled = false;
            this.addCronMenuItem.Enabled = this.deleteCronMenuItem.Enabled = false;
            if (this.groupListBox.Items.Count > 0)
            {
                this.groupListBox.SelectedIndex = 0;
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.refreshTimer.Dispose();
        }

        private void CronListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Save and Delete need at least one selected cron. Add also works when only a group is
            // selected.
            bool hasSelection = this.cronListView.SelectedItems.Count > 0;
            this.saveButton.Enabled = this.deleteCronMenuItem.Enabled = hasSelection;
            this.addCronMenuItem.Enabled = hasSelection || this.groupListBox.SelectedItem != null;
            // The editors are loaded only for a single selection. With several crons selected,
            // they keep their last values, and Save writes those values into all selected crons.
            if (this.cronListView.SelectedItems.Count != 1)
            {
                return;
            }
            ICron cron = this.cronListView.SelectedItems[0].Tag as ICron;
            this.enabledCheckBox.Checked = cron.CronEnable;
            switch (cron.CronType)
            {
                case CronType.None:
                    this.typeNoneRadioButton.Checked = true;
                    break;
                case CronType.Time:
                    this.typeTimeRadioButton.Checked = true;
                    break;
                case CronType.Date:
                    this.typeDateRadioButton.Checked = true;
                    break;
                case CronType.Day:
                    this.typeDayRadioButton.Checked = true;
                    break;
            }
            this.dayStartPicker.Value = cron.DayStart;
            this.dayEndPicker.Value = cron.DayEnd;
            this.firstStartPicker.Value = cron.FirstStart;
            this.lastEndPicker.Value = cron.LastEnd;
            this.intervalUpDown.Value = cron.Interval;
        }

        private void GroupListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection turns every group and cron action off and keeps the current cron rows.
            if (this.groupListBox.SelectedItem == null)
            {
                this.deleteGroupMenuItem.Enabled = this.renameGroupMenuItem.Enabled = false;
                this.deleteCronMenuItem.Enabled = this.addCronMenuItem.Enabled = false;
                return;
            }
            this.renameGroupMenuItem.Enabled = this.deleteGroupMenuItem.Enabled = this.addCronMenuItem.Enabled = true;
            this.deleteCronMenuItem.Enabled = false;
            this.cronListView.Items.Clear();
            foreach (ICron cron in CronManager.GetCronByGroup(this.groupListBox.SelectedItem.ToString()))
            {
                // Crons whose job id fails JobManager.HasJob are not listed, because
                // UpdateCronItem looks the job up in JobManager.JobList by that id.
                if (!JobManager.HasJob(cron.JobId))
                {
                    continue;
                }
                ListViewItem item = new ListViewItem(cron.CronId.ToString());
                item.Tag = cron;
                this.cronListView.Items.Add(item);
                this.UpdateCronItem(item, cron);
            }
            // The designer starts the list with MultiSelect off. It is switched on once a group
            // has been loaded.
            this.cronListView.MultiSelect = true;
        }

        private void DeleteGroupMenuItem_Click(object sender, EventArgs e)
        {
            if (this.groupListBox.SelectedItem == null)
            {
                return;
            }
            string group = this.groupListBox.Text;
            // An empty group is removed with no prompt. A group with crons needs confirmation
            // first.
            if (CronManager.GetCronByGroup(group).Count > 0)
            {
                if (MessageBox.Show(GetText(2514), GetText(744), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation) != DialogResult.OK)
                {
                    return;
                }
                string errors = string.Empty;
                // Each cron's DeleteCron failure is added to one message, and the loop carries on
                // with the remaining crons.
                foreach (ICron cron in CronManager.GetCronByGroup(group))
                {
                    if (!cron.DeleteCron())
                    {
                        errors = errors + GetText(2564) + cron.CronId.ToString() + GetText(2582) + cron.Error + GetText(0);
                    }
                }
                // Runs whether or not every DeleteCron succeeded, so CronManager drops the whole
                // group either way.
                CronManager.DeleteCronByGroup(group);
                this.cronListView.Items.Clear();
                if (errors != string.Empty)
                {
                    MessageBox.Show(errors.Trim(), GetText(2596));
                }
            }
            // Removing the group from the list box and refreshing CronGroupNames also drops it
            // from the remembered empty groups.
            this.groupListBox.Items.Remove(group);
            this.RefreshCronGroupNames();
        }

        private void AddCronMenuItem_Click(object sender, EventArgs e)
        {
            List<int> jobIds = new List<int>();
            // The job tree dialog receives jobIds and is expected to fill it with the chosen job
            // ids. An empty list means nothing was chosen.
            using (JobMonitor.JobTreeForm form = new JobMonitor.JobTreeForm(jobIds))
            {
                form.ShowDialog();
            }
            if (jobIds.Count <= 0)
            {
                return;
            }
            string group = string.Empty;
            // With no group selected, the group of the first listed cron is used. If the list is
            // empty too, the group stays the empty string.
            if (this.groupListBox.SelectedItem == null)
            {
                foreach (ListViewItem existing in this.cronListView.Items)
                {
                    group = ((ICron)existing.Tag).CronGroup;
                    break;
                }
            }
            else
            {
                group = this.groupListBox.Text;
            }
            foreach (int jobId in jobIds)
            {
                // New crons default to Date type with interval 2, starting now and ending three
                // years later, with a day window from midnight today to a time formatted from now.
                ICron cron = Config.GetICron();
                cron.JobId = jobId;
                cron.CronType = CronType.Date;
                cron.CronGroup = group;
                cron.Interval = 2;
                cron.FirstStart = DateTime.Now;
                cron.LastEnd = DateTime.Now.AddYears(3);
                cron.DayStart = DateTime.Now.Date;
                cron.DayEnd = DateTime.Parse(DateTime.Now.ToString(GetText(2316)));
                // The item is built before InsertCron, but UpdateCronItem later rewrites its text
                // from CronId, so the row shows whatever id the cron has after the insert.
                ListViewItem item = new ListViewItem(cron.CronId.ToString());
                item.Tag = cron;
                // Stops at the first failed insert. Crons already inserted for earlier jobs in
                // this loop stay in the list and in CronManager.
                if (!cron.InsertCron())
                {
                    MessageBox.Show(cron.Error, GetText(2610));
                    return;
                }
                this.cronListView.Items.Add(item);
                CronManager.Add(cron);
                this.UpdateCronItem(item, cron);
            }
        }

        private void UpdateCronItem(ListViewItem item, ICron cron)
        {
            // A new item has only its caption subitem, so six empty ones are added to match the
            // seven columns. Later calls reuse them.
            if (item.SubItems.Count == 1)
            {
                for (int i = 0; i < 6; i++)
                {
                    item.SubItems.Add(string.Empty);
                }
            }
            item.Text = cron.CronId.ToString();
            item.SubItems[1].Text = JobManager.JobList[cron.JobId].JobId.ToString();
            item.SubItems[2].Text = JobManager.JobList[cron.JobId].JobName;
            item.SubItems[3].Text = EnumName.GetCronType(cron.CronType);
            item.SubItems[4].Text = EnumName.GetJobStatus(RunManager.GetJobStatus(cron.JobId));
            DateTime lastRun = RunManager.GetLastRunTime(cron.JobId);
            // A last-run time equal to the resource sentinel date is shown as placeholder text
            // instead of a formatted time.
            item.SubItems[5].Text = lastRun == DateTime.Parse(GetText(2630)) ? GetText(654) : lastRun.ToString(GetText(622));
            // Only the first upcoming run is asked for. When none is returned, the column shows
            // the same placeholder text.
            List<DateTime> nextRuns = CronManager.GetNextRunTime(cron, 1);
            item.SubItems[6].Text = nextRuns.Count <= 0 ? GetText(654) : nextRuns[0].ToString(GetText(622));
        }

        private void DeleteCronMenuItem_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.cronListView.SelectedItems)
            {
                ICron cron = item.Tag as ICron;
                // Stops at the first failed delete. Crons deleted before it are already removed
                // from CronManager and the list.
                if (!cron.DeleteCron())
                {
                    MessageBox.Show(cron.Error, GetText(2650));
                    return;
                }
                CronManager.Remove(cron.CronId);
                item.Remove();
            }
        }

        private void RefreshCronGroupNames()
        {
            // Example: if the list box holds A, B and C and CronManager has crons in A and C,
            // CronGroupNames becomes [B].
            List<string> names = new List<string>();
            foreach (object entry in this.groupListBox.Items)
            {
                names.Add(entry.ToString());
            }
            foreach (string name in CronManager.GetCronGroups())
            {
                names.Remove(name);
            }
            CronGroupNames = names;
        }

        private void PreviewLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // A fresh cron filled from the editors is used only for computing run times and is
            // never inserted. It is forced enabled, ignoring the checkbox.
            ICron cron = Config.GetICron();
            cron.CronEnable = true;
            this.ReadEditors(cron);
            // Asks for up to 30 upcoming runs, one per line, with the trailing separator trimmed.
            List<DateTime> nextRuns = CronManager.GetNextRunTime(cron, 30);
            StringBuilder builder = new StringBuilder();
            foreach (DateTime time in nextRuns)
            {
                builder.Append(time.ToString()).Append(GetText(0));
            }
            MessageBox.Show(builder.ToString().TrimEnd(), GetText(2670));
        }

        /// <summary>
        /// Saves the editors' values into every selected cron, stopping at the first failed save.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.cronListView.SelectedItems)
            {
                ICron cron = item.Tag as ICron;
                cron.CronEnable = this.enabledCheckBox.Checked;
                // Type, interval and both ranges come from the shared editors, so every selected
                // cron gets the same values.
                this.ReadEditors(cron);
                if (!cron.UpdateCron())
                {
                    MessageBox.Show(cron.Error);
                    return;
                }
                // The row is refreshed only after UpdateCron succeeds.
                this.UpdateCronItem(item, cron);
            }
        }

        /// <summary>
        /// Writes the type, interval, date range and day window from the editors into the cron.
        /// </summary>
        private void ReadEditors(ICron cron)
        {
            // If no type radio button is checked, the cron keeps its current CronType. The
            // designer checks the Time button at start.
            if (this.typeDayRadioButton.Checked)
            {
                cron.CronType = CronType.Day;
            }
            else if (this.typeDateRadioButton.Checked)
            {
                cron.CronType = CronType.Date;
            }
            else if (this.typeTimeRadioButton.Checked)
            {
                cron.CronType = CronType.Time;
            }
            else if (this.typeNoneRadioButton.Checked)
            {
                cron.CronType = CronType.None;
            }
            cron.DayStart = this.dayStartPicker.Value;
            cron.DayEnd = this.dayEndPicker.Value;
            // The up-down is bounded to 1–1000 in InitializeComponent, so the cast to int cannot
            // overflow.
            cron.Interval = (int)this.intervalUpDown.Value;
            cron.FirstStart = this.firstStartPicker.Value;
            cron.LastEnd = this.lastEndPicker.Value;
        }

        private void RefreshTimer_Tick(object sender, EventArgs e)
        {
            // Only the next-run column is recomputed on each tick. Status and last-run stay as
            // UpdateCronItem last wrote them.
            foreach (ListViewItem item in this.cronListView.Items)
            {
                ICron cron = item.Tag as ICron;
                string current = item.SubItems[6].Text;
                List<DateTime> nextRuns = CronManager.GetNextRunTime(cron, 1);
                string text = GetText(654);
                if (nextRuns.Count > 0)
                {
                    text = nextRuns[0].ToString(GetText(622));
                }
                // Writing only changed text avoids redrawing rows whose next run is unchanged.
                if (current != text)
                {
                    item.SubItems[6].Text = text;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the controls and wires every event handler, including the 3000 ms
        /// refresh timer, which starts enabled. The constructor then overrides the date picker
        /// limits and the starting times set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.menuStrip = new MenuStrip();
            this.addGroupMenuItem = new ToolStripMenuItem();
            this.renameGroupMenuItem = new ToolStripMenuItem();
            this.deleteGroupMenuItem = new ToolStripMenuItem();
            this.addCronMenuItem = new ToolStripMenuItem();
            this.deleteCronMenuItem = new ToolStripMenuItem();
            this.mainSplitContainer = new SplitContainer();
            this.groupListBox = new ListBox();
            this.detailSplitContainer = new SplitContainer();
            this.cronListView = new ListView();
            this.cronIdColumn = new ColumnHeader();
            this.jobIdColumn = new ColumnHeader();
            this.jobNameColumn = new ColumnHeader();
            this.cronTypeColumn = new ColumnHeader();
            this.jobStatusColumn = new ColumnHeader();
            this.lastRunColumn = new ColumnHeader();
            this.nextRunColumn = new ColumnHeader();
            this.previewLinkLabel = new LinkLabel();
            this.saveButton = new Button();
            this.enabledCheckBox = new CheckBox();
            this.dayTimeSeparatorLabel = new Label();
            this.dayEndPicker = new DateTimePicker();
            this.dayStartPicker = new DateTimePicker();
            this.lastEndPicker = new DateTimePicker();
            this.firstStartPicker = new DateTimePicker();
            this.intervalUpDown = new NumericUpDown();
            this.typeDayRadioButton = new RadioButton();
            this.typeDateRadioButton = new RadioButton();
            this.typeTimeRadioButton = new RadioButton();
            this.typeNoneRadioButton = new RadioButton();
            this.dayTimeLabel = new Label();
            this.intervalLabel = new Label();
            this.dateRangeSeparatorLabel = new Label();
            this.dateRangeLabel = new Label();
            this.refreshTimer = new Timer(this.components);
            this.menuStrip.SuspendLayout();
            ((ISupportInitialize)this.mainSplitContainer).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((ISupportInitialize)this.detailSplitContainer).BeginInit();
            this.detailSplitContainer.Panel1.SuspendLayout();
            this.detailSplitContainer.Panel2.SuspendLayout();
            this.detailSplitContainer.SuspendLayout();
            ((ISupportInitialize)this.intervalUpDown).BeginInit();
            this.SuspendLayout();
            this.menuStrip.Items.AddRange(new ToolStripItem[] { this.addGroupMenuItem, this.renameGroupMenuItem, this.deleteGroupMenuItem, this.addCronMenuItem, this.deleteCronMenuItem });
            this.menuStrip.Location = new Point(0, 0);
            this.menuStrip.Name = GetText(1276);
            this.menuStrip.Size = new Size(621, 25);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = GetText(1292);
            this.addGroupMenuItem.Name = GetText(2686);
            this.addGroupMenuItem.Size = new Size(68, 21);
            this.addGroupMenuItem.Text = GetText(2358);
            this.addGroupMenuItem.Click += new EventHandler(this.AddGroupMenuItem_Click);
            this.renameGroupMenuItem.Name = GetText(2714);
            this.renameGroupMenuItem.Size = new Size(68, 21);
            this.renameGroupMenuItem.Text = GetText(2406);
            this.renameGroupMenuItem.Click += new EventHandler(this.RenameGroupMenuItem_Click);
            this.deleteGroupMenuItem.Name = GetText(2744);
            this.deleteGroupMenuItem.Size = new Size(68, 21);
            this.deleteGroupMenuItem.Text = GetText(2778);
            this.deleteGroupMenuItem.Click += new EventHandler(this.DeleteGroupMenuItem_Click);
            this.addCronMenuItem.Name = GetText(2790);
            this.addCronMenuItem.Size = new Size(92, 21);
            this.addCronMenuItem.Text = GetText(2816);
            this.addCronMenuItem.Click += new EventHandler(this.AddCronMenuItem_Click);
            this.deleteCronMenuItem.Name = GetText(2832);
            this.deleteCronMenuItem.Size = new Size(92, 21);
            this.deleteCronMenuItem.Text = GetText(2864);
            this.deleteCronMenuItem.Click += new EventHandler(this.DeleteCronMenuItem_Click);
            this.mainSplitContainer.Dock = DockStyle.Fill;
            this.mainSplitContainer.Location = new Point(0, 25);
            this.mainSplitContainer.Name = GetText(54);
            this.mainSplitContainer.Panel1.Controls.Add(this.groupListBox);
            this.mainSplitContainer.Panel2.Controls.Add(this.detailSplitContainer);
            this.mainSplitContainer.Size = new Size(621, 382);
            this.mainSplitContainer.SplitterDistance = 125;
            this.mainSplitContainer.TabIndex = 1;
            this.groupListBox.Dock = DockStyle.Fill;
            this.groupListBox.FormattingEnabled = true;
            this.groupListBox.ItemHeight = 12;
            this.groupListBox.Location = new Point(0, 0);
            this.groupListBox.Name = GetText(2880);
            this.groupListBox.Size = new Size(125, 382);
            this.groupListBox.TabIndex = 0;
            this.groupListBox.SelectedIndexChanged += new EventHandler(this.GroupListBox_SelectedIndexChanged);
            this.detailSplitContainer.Dock = DockStyle.Fill;
            this.detailSplitContainer.Location = new Point(0, 0);
            this.detailSplitContainer.Name = GetText(2896);
            this.detailSplitContainer.Orientation = Orientation.Horizontal;
            this.detailSplitContainer.Panel1.Controls.Add(this.cronListView);
            this.detailSplitContainer.Panel2.Controls.Add(this.previewLinkLabel);
            this.detailSplitContainer.Panel2.Controls.Add(this.saveButton);
            this.detailSplitContainer.Panel2.Controls.Add(this.enabledCheckBox);
            this.detailSplitContainer.Panel2.Controls.Add(this.dayTimeSeparatorLabel);
            this.detailSplitContainer.Panel2.Controls.Add(this.dayEndPicker);
            this.detailSplitContainer.Panel2.Controls.Add(this.dayStartPicker);
            this.detailSplitContainer.Panel2.Controls.Add(this.lastEndPicker);
            this.detailSplitContainer.Panel2.Controls.Add(this.firstStartPicker);
            this.detailSplitContainer.Panel2.Controls.Add(this.intervalUpDown);
            this.detailSplitContainer.Panel2.Controls.Add(this.typeDayRadioButton);
            this.detailSplitContainer.Panel2.Controls.Add(this.typeDateRadioButton);
            this.detailSplitContainer.Panel2.Controls.Add(this.typeTimeRadioButton);
            this.detailSplitContainer.Panel2.Controls.Add(this.typeNoneRadioButton);
            this.detailSplitContainer.Panel2.Controls.Add(this.dayTimeLabel);
            this.detailSplitContainer.Panel2.Controls.Add(this.intervalLabel);
            this.detailSplitContainer.Panel2.Controls.Add(this.dateRangeSeparatorLabel);
            this.detailSplitContainer.Panel2.Controls.Add(this.dateRangeLabel);
            this.detailSplitContainer.Size = new Size(492, 382);
            this.detailSplitContainer.SplitterDistance = 247;
            this.detailSplitContainer.TabIndex = 0;
            this.cronListView.Columns.AddRange(new ColumnHeader[] { this.cronIdColumn, this.jobIdColumn, this.jobNameColumn, this.cronTypeColumn, this.jobStatusColumn, this.lastRunColumn, this.nextRunColumn });
            this.cronListView.Dock = DockStyle.Fill;
            this.cronListView.FullRowSelect = true;
            this.cronListView.Location = new Point(0, 0);
            this.cronListView.MultiSelect = false;
            this.cronListView.Name = GetText(2930);
            this.cronListView.Size = new Size(492, 247);
            this.cronListView.TabIndex = 0;
            this.cronListView.UseCompatibleStateImageBehavior = false;
            this.cronListView.View = View.Details;
            this.cronListView.SelectedIndexChanged += new EventHandler(this.CronListView_SelectedIndexChanged);
            this.cronIdColumn.Text = GetText(794);
            this.cronIdColumn.Width = 33;
            this.jobIdColumn.Text = GetText(424);
            this.jobIdColumn.Width = 50;
            this.jobNameColumn.Text = GetText(2948);
            this.jobNameColumn.Width = 127;
            this.cronTypeColumn.Text = GetText(2958);
            this.cronTypeColumn.Width = 36;
            this.jobStatusColumn.Text = GetText(802);
            this.jobStatusColumn.Width = 36;
            this.lastRunColumn.Text = GetText(2966);
            this.lastRunColumn.Width = 96;
            this.nextRunColumn.Text = GetText(826);
            this.nextRunColumn.Width = 96;
            this.previewLinkLabel.AutoSize = true;
            this.previewLinkLabel.Location = new Point(371, 55);
            this.previewLinkLabel.Name = GetText(2982);
            this.previewLinkLabel.Size = new Size(77, 12);
            this.previewLinkLabel.TabIndex = 40;
            this.previewLinkLabel.TabStop = true;
            this.previewLinkLabel.Text = GetText(3004);
            this.previewLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.PreviewLinkLabel_LinkClicked);
            this.saveButton.Location = new Point(373, 90);
            this.saveButton.Name = GetText(3022);
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 39;
            this.saveButton.Text = GetText(3040);
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new EventHandler(this.SaveButton_Click);
            this.enabledCheckBox.AutoSize = true;
            this.enabledCheckBox.Checked = true;
            this.enabledCheckBox.CheckState = CheckState.Checked;
            this.enabledCheckBox.Location = new Point(371, 20);
            this.enabledCheckBox.Name = GetText(3048);
            this.enabledCheckBox.Size = new Size(96, 16);
            this.enabledCheckBox.TabIndex = 38;
            this.enabledCheckBox.Text = GetText(3076);
            this.enabledCheckBox.UseVisualStyleBackColor = true;
            this.dayTimeSeparatorLabel.AutoSize = true;
            this.dayTimeSeparatorLabel.Location = new Point(210, 95);
            this.dayTimeSeparatorLabel.Name = GetText(3092);
            this.dayTimeSeparatorLabel.Size = new Size(11, 12);
            this.dayTimeSeparatorLabel.TabIndex = 37;
            this.dayTimeSeparatorLabel.Text = GetText(3108);
            this.dayEndPicker.Format = DateTimePickerFormat.Time;
            this.dayEndPicker.Location = new Point(232, 89);
            this.dayEndPicker.Name = GetText(3114);
            this.dayEndPicker.Size = new Size(108, 21);
            this.dayEndPicker.TabIndex = 33;
            this.dayStartPicker.Format = DateTimePickerFormat.Time;
            this.dayStartPicker.Location = new Point(88, 90);
            this.dayStartPicker.Name = GetText(3136);
            this.dayStartPicker.Size = new Size(108, 21);
            this.dayStartPicker.TabIndex = 34;
            this.lastEndPicker.CustomFormat = GetText(3162);
            this.lastEndPicker.Format = DateTimePickerFormat.Custom;
            this.lastEndPicker.Location = new Point(232, 51);
            this.lastEndPicker.MaxDate = new DateTime(2222, 2, 22, 0, 0, 0, 0);
            this.lastEndPicker.MinDate = new DateTime(2013, 6, 6, 0, 0, 0, 0);
            this.lastEndPicker.Name = GetText(3186);
            this.lastEndPicker.Size = new Size(108, 21);
            this.lastEndPicker.TabIndex = 35;
            this.firstStartPicker.CustomFormat = GetText(3162);
            this.firstStartPicker.Format = DateTimePickerFormat.Custom;
            this.firstStartPicker.Location = new Point(88, 51);
            this.firstStartPicker.MaxDate = new DateTime(2222, 2, 22, 0, 0, 0, 0);
            this.firstStartPicker.MinDate = new DateTime(2013, 6, 6, 0, 0, 0, 0);
            this.firstStartPicker.Name = GetText(3210);
            this.firstStartPicker.Size = new Size(108, 21);
            this.firstStartPicker.TabIndex = 36;
            this.intervalUpDown.Location = new Point(88, 18);
            this.intervalUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.intervalUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.intervalUpDown.Name = GetText(3240);
            this.intervalUpDown.Size = new Size(62, 21);
            this.intervalUpDown.TabIndex = 32;
            this.intervalUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.typeDayRadioButton.AutoSize = true;
            this.typeDayRadioButton.Location = new Point(305, 21);
            this.typeDayRadioButton.Name = GetText(3266);
            this.typeDayRadioButton.Size = new Size(35, 16);
            this.typeDayRadioButton.TabIndex = 28;
            this.typeDayRadioButton.Text = GetText(3282);
            this.typeDayRadioButton.UseVisualStyleBackColor = true;
            this.typeDateRadioButton.AutoSize = true;
            this.typeDateRadioButton.Location = new Point(259, 21);
            this.typeDateRadioButton.Name = GetText(3288);
            this.typeDateRadioButton.Size = new Size(35, 16);
            this.typeDateRadioButton.TabIndex = 29;
            this.typeDateRadioButton.Text = GetText(3306);
            this.typeDateRadioButton.UseVisualStyleBackColor = true;
            this.typeTimeRadioButton.AutoSize = true;
            this.typeTimeRadioButton.Checked = true;
            this.typeTimeRadioButton.Location = new Point(209, 21);
            this.typeTimeRadioButton.Name = GetText(3312);
            this.typeTimeRadioButton.Size = new Size(35, 16);
            this.typeTimeRadioButton.TabIndex = 30;
            this.typeTimeRadioButton.TabStop = true;
            this.typeTimeRadioButton.Text = GetText(3334);
            this.typeTimeRadioButton.UseVisualStyleBackColor = true;
            this.typeNoneRadioButton.AutoSize = true;
            this.typeNoneRadioButton.Location = new Point(161, 21);
            this.typeNoneRadioButton.Name = GetText(3340);
            this.typeNoneRadioButton.Size = new Size(35, 16);
            this.typeNoneRadioButton.TabIndex = 31;
            this.typeNoneRadioButton.Text = GetText(3362);
            this.typeNoneRadioButton.UseVisualStyleBackColor = true;
            this.dayTimeLabel.AutoSize = true;
            this.dayTimeLabel.Location = new Point(24, 93);
            this.dayTimeLabel.Name = GetText(3368);
            this.dayTimeLabel.Size = new Size(53, 12);
            this.dayTimeLabel.TabIndex = 24;
            this.dayTimeLabel.Text = GetText(3384);
            this.intervalLabel.AutoSize = true;
            this.intervalLabel.Location = new Point(24, 21);
            this.intervalLabel.Name = GetText(294);
            this.intervalLabel.Size = new Size(41, 12);
            this.intervalLabel.TabIndex = 25;
            this.intervalLabel.Text = GetText(3396);
            this.dateRangeSeparatorLabel.AutoSize = true;
            this.dateRangeSeparatorLabel.Location = new Point(210, 57);
            this.dateRangeSeparatorLabel.Name = GetText(238);
            this.dateRangeSeparatorLabel.Size = new Size(11, 12);
            this.dateRangeSeparatorLabel.TabIndex = 26;
            this.dateRangeSeparatorLabel.Text = GetText(3108);
            this.dateRangeLabel.AutoSize = true;
            this.dateRangeLabel.Location = new Point(24, 56);
            this.dateRangeLabel.Name = GetText(374);
            this.dateRangeLabel.Size = new Size(53, 12);
            this.dateRangeLabel.TabIndex = 27;
            this.dateRangeLabel.Text = GetText(3406);
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 3000;
            this.refreshTimer.Tick += new EventHandler(this.RefreshTimer_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(621, 407);
            this.Controls.Add(this.mainSplitContainer);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = GetText(3418);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = GetText(3436);
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new EventHandler(this.MainForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.mainSplitContainer).EndInit();
            this.mainSplitContainer.ResumeLayout(false);
            this.detailSplitContainer.Panel1.ResumeLayout(false);
            this.detailSplitContainer.Panel2.ResumeLayout(false);
            this.detailSplitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)this.detailSplitContainer).EndInit();
            this.detailSplitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.intervalUpDown).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Every caption, control name, message and date format in this form is looked up by number
        /// through StringResources.Strings.Get.
        /// </summary>
        internal static string GetText(int id)
        {
            return StringResources.Strings.Get(id);
        }
    }
}
