using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cyridor
{
    internal class MainForm : Form
    {
        internal static MainForm instance;

        private IContainer components;
        private MenuStrip menuStrip;
        private ToolStripMenuItem planMenuItem;
        private ToolStripMenuItem logMenuItem;
        private ToolStripMenuItem toolsMenuItem;
        private TextBox logTextBox;

        public MainForm()
        {
            InitializeComponent();
        }

        public void AddToolMenu(ToolStripMenuItem tsmi)
        {
            toolsMenuItem.DropDownItems.Add(tsmi);
        }

        public void SetLog(string log)
        {
            logTextBox.AppendText(log + Environment.NewLine);
        }

        private void PlanMenuItem_Click(object sender, EventArgs e)
        {
            API.ShowPlanForm();
        }

        private void LogMenuItem_Click(object sender, EventArgs e)
        {
            API.ShowLogForm();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            menuStrip = new MenuStrip();
            planMenuItem = new ToolStripMenuItem();
            logMenuItem = new ToolStripMenuItem();
            toolsMenuItem = new ToolStripMenuItem();
            logTextBox = new TextBox();
            menuStrip.SuspendLayout();
            SuspendLayout();
            menuStrip.Items.AddRange(new ToolStripItem[] { planMenuItem, logMenuItem, toolsMenuItem });
            menuStrip.Location = new Point(0, 0);
            menuStrip.Name = "menuStrip";
            menuStrip.Size = new Size(621, 25);
            menuStrip.TabIndex = 0;
            planMenuItem.Name = "planMenuItem";
            planMenuItem.Text = "Plan";
            planMenuItem.Click += new EventHandler(PlanMenuItem_Click);
            logMenuItem.Name = "logMenuItem";
            logMenuItem.Text = "Log";
            logMenuItem.Click += new EventHandler(LogMenuItem_Click);
            toolsMenuItem.Name = "toolsMenuItem";
            toolsMenuItem.Text = "Tools";
            logTextBox.Dock = DockStyle.Fill;
            logTextBox.Multiline = true;
            logTextBox.Name = "logTextBox";
            logTextBox.ReadOnly = true;
            logTextBox.ScrollBars = ScrollBars.Vertical;
            logTextBox.TabIndex = 1;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(621, 407);
            Controls.Add(logTextBox);
            Controls.Add(menuStrip);
            MainMenuStrip = menuStrip;
            Name = "MainForm";
            Text = "Job scheduler";
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
