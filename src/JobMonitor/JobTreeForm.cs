/*
 * Lets the user tick jobs in a checkbox tree and writes the chosen ids into a list the caller
 * passes in. LoadJobs lists each job in JobManager.JobList as a top-level node, hiding jobs that
 * any cron references unless the show-all box is ticked. Each node's text carries the job id
 * between two resource separators. OK clears and refills the caller's list from the checked nodes
 * via ExtractId, then closes the form.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using litbuild;
using System.Drawing;
namespace JobMonitor
{
    internal class JobTreeForm : Form
    {
        /// <summary>
        /// Holds the caller's list itself, so the selection written on OK is visible to the caller
        /// after the form closes.
        /// </summary>
        private List<int> selectedJobIds;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TreeView jobTreeView;
        private System.Windows.Forms.CheckBox showAllCheckBox;
        private System.Windows.Forms.Button okButton;
        public JobTreeForm(List<int> jobIds)
        {
            InitializeComponent();
            selectedJobIds = jobIds;
            LoadJobs(false);
        }

        private void LoadJobs(bool showAll)
        {
            // Clearing first means each toggle of the checkbox rebuilds the tree and drops any
            // ticks already made.
            jobTreeView.Nodes.Clear();
            // A copy of the keys, so removing cron jobs leaves JobManager's dictionary untouched;
            // removing an absent id or the same id twice does nothing.
            List<int> jobIds = JobManager.JobList.Keys.ToList();

            if (!showAll)
            {
                ICron[] crons = CronManager.CronList.Values.ToArray();

                for (int i = 0; i < crons.Length; i++)
                {
                    ICron cron = crons[i];

                    jobIds.Remove(cron.JobId);
                }
            }
            foreach (int jobId in jobIds)
            {
                IJob job = JobManager.JobList[jobId];
                // ExtractId depends on this name, separator, id, separator layout.
                TreeNode node = new TreeNode(job.JobName + StringResources.Strings.Get(36) + job.JobId + StringResources.Strings.Get(48));

                jobTreeView.Nodes.Add(node);
            }
        }
        private void ShowAllCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            LoadJobs(showAllCheckBox.Checked);
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            // Unticking every node leaves the caller an empty list.
            selectedJobIds.Clear();
            foreach (TreeNode node in jobTreeView.Nodes)
            {
                if (node.Checked)
                {
                    // Node text is rebuilt into an id by parsing it back out of the node's end.
                    selectedJobIds.Add(int.Parse(ExtractId(node.Text)));
                }
            }
            Close();
        }
        public static string ExtractId(string text)
        {
            // Returns an empty string when either separator is missing.
            // The id follows the last opening separator, so a job name may contain one too.
            int start = text.LastIndexOf(StringResources.Strings.Get(36));
            string result = "";

            if (start > -1)
            {
                // Searching from start finds the first closing separator after the id.
                int end = text.IndexOf(StringResources.Strings.Get(48), start);

                if (end > start)
                {
                    // Skips a fixed 4 characters after the opening separator, so the separator
                    // from Strings.Get(36) must be exactly 4 characters long; anything else cuts or
                    // pads the number.
                    result = text.Substring(start + 4, end - start - 4);
                }
            }
            return result;
        }


        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            splitContainer = new System.Windows.Forms.SplitContainer();
            jobTreeView = new System.Windows.Forms.TreeView();
            showAllCheckBox = new System.Windows.Forms.CheckBox();
            okButton = new System.Windows.Forms.Button();

            ((System.ComponentModel.ISupportInitialize)splitContainer).BeginInit();
            splitContainer.Panel1.SuspendLayout();
            splitContainer.Panel2.SuspendLayout();
            splitContainer.SuspendLayout();
            SuspendLayout();
            splitContainer.Dock = DockStyle.Fill;
            splitContainer.Location = new Point(0, 0);
            splitContainer.Name = StringResources.Strings.Get(54);
            splitContainer.Orientation = Orientation.Horizontal;
            splitContainer.Panel1.Controls.Add(jobTreeView);
            splitContainer.Panel2.Controls.Add(showAllCheckBox);
            splitContainer.Panel2.Controls.Add(okButton);
            splitContainer.Size = new Size(264, 436);
            splitContainer.SplitterDistance = 401;
            splitContainer.TabIndex = 0;
            jobTreeView.CheckBoxes = true;
            jobTreeView.Dock = DockStyle.Fill;
            jobTreeView.Location = new Point(0, 0);
            jobTreeView.Name = StringResources.Strings.Get(88);
            jobTreeView.Size = new Size(264, 401);
            jobTreeView.TabIndex = 0;
            showAllCheckBox.AutoSize = true;
            showAllCheckBox.Location = new Point(12, 8);
            showAllCheckBox.Name = StringResources.Strings.Get(104);
            showAllCheckBox.Size = new Size(96, 16);
            showAllCheckBox.TabIndex = 1;
            showAllCheckBox.Text = StringResources.Strings.Get(126);
            showAllCheckBox.UseVisualStyleBackColor = true;
            showAllCheckBox.CheckedChanged += new EventHandler(ShowAllCheckBox_CheckedChanged);
            okButton.Location = new Point(179, 3);
            okButton.Name = StringResources.Strings.Get(142);
            okButton.Size = new Size(75, 23);
            okButton.TabIndex = 0;
            okButton.Text = StringResources.Strings.Get(156);
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(OkButton_Click);

            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(264, 436);
            Controls.Add(splitContainer);
            Name = StringResources.Strings.Get(164);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = StringResources.Strings.Get(192);
            splitContainer.Panel1.ResumeLayout(false);
            splitContainer.Panel2.ResumeLayout(false);
            splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer).EndInit();
            splitContainer.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
