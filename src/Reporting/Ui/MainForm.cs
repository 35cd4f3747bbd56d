/*
 * Shows a form where the user picks a job and a date range, then lists the matching run
 * statistics. The constructor fills the combo box from JobManager.JobList. The query button passes
 * the selection and both dates to Stats.Query. It adds one row per result, looking up the job name
 * in that same list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using litbuild;
using litbuild.Table;
using litbuild.Utility;
using StringResources;

namespace Reporting.Ui {
  internal class MainForm : Form {

    private IContainer components;

    private SplitContainer splitContainer;
    private ListView listView;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private ColumnHeader columnHeader6;
    private DateTimePicker dateTimePickerEnd;
    private Label labelSeparator;
    private DateTimePicker dateTimePickerStart;
    private Label labelDate;
    private Button buttonQuery;
    private ComboBox comboBox;
    private Label labelCombo;
    private ColumnHeader columnHeader7;

      public MainForm() {
        InitializeComponent();
        // The items are IJob objects, so the combo box shows each one's JobName.
        comboBox.DisplayMember = nameof( IJob.JobName);
        comboBox.Items.AddRange( JobManager.JobList.Values.ToArray());
      }

    private void splitContainerPanel1_Paint( object sender, PaintEventArgs e) {
      }

    private void buttonQuery_Click( object sender, EventArgs e) {
      listView.Items.Clear();
      IJob chosen = comboBox.SelectedItem as IJob;
      // With nothing selected, chosen is null and a null job id is passed.
      foreach ( Stats stats in Stats.Query( chosen?.JobId, dateTimePickerStart.Value, dateTimePickerEnd.Value)) {
        // If the id is missing from JobList, job stays null and the name cell is left null.
        JobManager.JobList.TryGetValue( stats.JobId, out IJob job);
        // The last cell is read from RunManager at query time, by job id.
        listView.Items.Add( new ListViewItem( new[] {
          stats.StatsId.ToString(), stats.JobId.ToString(), job?.JobName, stats.CronId.ToString(),
          stats.StartTime.ToString( Strings.Get( 622)), stats.EndTime.ToString( Strings.Get( 622)),
          EnumName.GetJobStatus( RunManager.GetJobStatus( stats.JobId)) }));
      }
      }

    protected override void Dispose( bool disposing) {
      if ( disposing && components != null) {
        components.Dispose();
      }
      base.Dispose( disposing);
    }

    private void InitializeComponent() {
      splitContainer = new SplitContainer();
      dateTimePickerEnd = new DateTimePicker();
      labelSeparator = new Label();
      dateTimePickerStart = new DateTimePicker();
      labelDate = new Label();
      buttonQuery = new Button();
      comboBox = new ComboBox();
      labelCombo = new Label();
      listView = new ListView();
      columnHeader1 = new ColumnHeader();
      columnHeader2 = new ColumnHeader();
      columnHeader3 = new ColumnHeader();
      columnHeader4 = new ColumnHeader();
      columnHeader5 = new ColumnHeader();
      columnHeader6 = new ColumnHeader();
      columnHeader7 = new ColumnHeader();
      ((ISupportInitialize)splitContainer).BeginInit();
      splitContainer.Panel1.SuspendLayout();
      splitContainer.Panel2.SuspendLayout();
      splitContainer.SuspendLayout();
      SuspendLayout();

      splitContainer.Dock = DockStyle.Fill;
      splitContainer.FixedPanel = FixedPanel.Panel1;
      splitContainer.Location = new Point(0, 0);
      splitContainer.Name = Strings.Get(54);
      splitContainer.Orientation = Orientation.Horizontal;
      splitContainer.Panel1.Controls.Add(dateTimePickerEnd);
      splitContainer.Panel1.Controls.Add(labelSeparator);
      splitContainer.Panel1.Controls.Add(dateTimePickerStart);
      splitContainer.Panel1.Controls.Add(labelDate);
      splitContainer.Panel1.Controls.Add(buttonQuery);
      splitContainer.Panel1.Controls.Add(comboBox);
      splitContainer.Panel1.Controls.Add(labelCombo);
      splitContainer.Panel1.Paint += new PaintEventHandler(splitContainerPanel1_Paint);
      splitContainer.Panel2.Controls.Add(listView);
      splitContainer.Size = new Size(621, 451);
      splitContainer.SplitterDistance = 49;
      splitContainer.TabIndex = 0;

      dateTimePickerEnd.Location = new Point(390, 16);
      dateTimePickerEnd.Name = Strings.Get(204);
      dateTimePickerEnd.Size = new Size(84, 21);
      dateTimePickerEnd.TabIndex = 6;

      labelSeparator.AutoSize = true;
      labelSeparator.Location = new Point(374, 21);
      labelSeparator.Name = Strings.Get(238);
      labelSeparator.Size = new Size(11, 12);
      labelSeparator.TabIndex = 5;
      labelSeparator.Text = Strings.Get(254);

      dateTimePickerStart.Location = new Point(286, 15);
      dateTimePickerStart.Name = Strings.Get(260);
      dateTimePickerStart.Size = new Size(84, 21);
      dateTimePickerStart.TabIndex = 4;

      labelDate.AutoSize = true;
      labelDate.Location = new Point(227, 19);
      labelDate.Name = Strings.Get(294);
      labelDate.Size = new Size(53, 12);
      labelDate.TabIndex = 3;
      labelDate.Text = Strings.Get(310);

      buttonQuery.Location = new Point(485, 14);
      buttonQuery.Name = Strings.Get(322);
      buttonQuery.Size = new Size(75, 23);
      buttonQuery.TabIndex = 2;
      buttonQuery.Text = Strings.Get(344);
      buttonQuery.UseVisualStyleBackColor = true;
      buttonQuery.Click += new EventHandler(buttonQuery_Click);

      comboBox.FormattingEnabled = true;
      comboBox.Location = new Point(80, 15);
      comboBox.Name = Strings.Get(352);
      comboBox.Size = new Size(141, 20);
      comboBox.TabIndex = 1;

      labelCombo.AutoSize = true;
      labelCombo.Location = new Point(24, 19);
      labelCombo.Name = Strings.Get(374);
      labelCombo.Size = new Size(53, 12);
      labelCombo.TabIndex = 0;
      labelCombo.Text = Strings.Get(192);

      listView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7 });
      listView.Dock = DockStyle.Fill;
      listView.Location = new Point(0, 0);
      listView.Name = Strings.Get(390);
      listView.Size = new Size(621, 398);
      listView.TabIndex = 0;
      listView.UseCompatibleStateImageBehavior = false;
      listView.View = View.Details;

      columnHeader1.Text = Strings.Get(412);
      columnHeader2.Text = Strings.Get(424);
      columnHeader3.Text = Strings.Get(436);
      columnHeader3.Width = 130;
      columnHeader4.Text = Strings.Get(448);
      columnHeader4.Width = 105;
      columnHeader5.Text = Strings.Get(460);
      columnHeader5.Width = 90;
      columnHeader6.Text = Strings.Get(472);
      columnHeader6.Width = 79;
      columnHeader7.Text = Strings.Get(486);
      columnHeader7.Width = 76;

      AutoScaleDimensions = new SizeF(6f, 12f);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(621, 451);
      Controls.Add(splitContainer);
      Name = Strings.Get(500);
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = Strings.Get(516);
      splitContainer.Panel1.ResumeLayout(false);
      splitContainer.Panel1.PerformLayout();
      splitContainer.Panel2.ResumeLayout(false);
      ((ISupportInitialize)splitContainer).EndInit();
      splitContainer.ResumeLayout(false);
      ResumeLayout(false);
    }
    }
}
