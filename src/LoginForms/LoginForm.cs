using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LoginForms
{
	internal class LoginForm : Form
	{
		public LoginForm(string title, string prompt, string text)
		{
			InitializeComponent();
			SetControlText(this, title);
			SetControlText(promptLabel, prompt);
			SetControlText(inputTextBox, text);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			string input = GetControlText(inputTextBox).Trim();
			if (AreStringsEqual(input, ""))
			{
				MessageBox.Show(promptLabel.Text + StringResources.Strings.Get(3448));
				return;
			}
			if (PrimaryValidator != null && PrimaryValidator(input))
			{
				base.DialogResult = DialogResult.OK;
				return;
			}
			if (FallbackValidator != null && FallbackValidator(input))
			{
				base.DialogResult = DialogResult.OK;
			}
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
			this.promptLabel = new Label();
			this.inputTextBox = new TextBox();
			this.okButton = new Button();
			this.SuspendLayout();
			this.promptLabel.AutoSize = true;
			SetControlLocation(this.promptLabel, new Point(21, 22));
			this.promptLabel.Name = StringResources.Strings.Get(374);
			this.promptLabel.Size = new Size(41, 12);
			this.promptLabel.TabIndex = 0;
			SetControlText(this.promptLabel, StringResources.Strings.Get(2370));
			this.inputTextBox.Location = new Point(84, 19);
			this.inputTextBox.Name = StringResources.Strings.Get(3460);
			this.inputTextBox.Size = new Size(199, 21);
			this.inputTextBox.TabIndex = 1;
			this.okButton.Location = new Point(130, 55);
			this.okButton.Name = StringResources.Strings.Get(3022);
			this.okButton.Size = new Size(75, 23);
			this.okButton.TabIndex = 2;
			this.okButton.Text = StringResources.Strings.Get(3478);
			SetUseVisualStyleBackColor(this.okButton, true);
			this.okButton.Click += this.OkButton_Click;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			SetFormClientSize(this, new Size(315, 90));
			AddControl(this.Controls, this.okButton);
			this.Controls.Add(this.inputTextBox);
			this.Controls.Add(this.promptLabel);
			this.MaximizeBox = false;
			SetMinimizeBox(this, false);
			SetControlName(this, StringResources.Strings.Get(3486));
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterParent;
			SetControlText(this, StringResources.Strings.Get(3500));
			ResumeControlLayout(this, false);
			this.PerformLayout();
		}

		internal static void SetControlText(Control control, string text)
		{
			control.Text = text;
		}

		internal static bool IsInstanceNull()
		{
			return LoginForm.instance == null;
		}

		internal static LoginForm GetInstance()
		{
			return LoginForm.instance;
		}

		internal static string GetControlText(Control control)
		{
			return control.Text;
		}

		internal static bool AreStringsEqual(string left, string right)
		{
			return left == right;
		}

		internal static void SetControlLocation(Control control, Point location)
		{
			control.Location = location;
		}

		internal static void SetUseVisualStyleBackColor(ButtonBase button, bool value)
		{
			button.UseVisualStyleBackColor = value;
		}

		internal static void SetFormClientSize(Form form, Size size)
		{
			form.ClientSize = size;
		}

		internal static void AddControl(Control.ControlCollection controls, Control control)
		{
			controls.Add(control);
		}

		internal static void SetMinimizeBox(Form form, bool value)
		{
			form.MinimizeBox = value;
		}

		internal static void SetControlName(Control control, string name)
		{
			control.Name = name;
		}

		internal static void ResumeControlLayout(Control control, bool performLayout)
		{
			control.ResumeLayout(performLayout);
		}

		public Func<string, bool> PrimaryValidator;

		public Func<string, bool> FallbackValidator;

		private IContainer components;

		private Label promptLabel;

		private TextBox inputTextBox;

		private Button okButton;

		private static LoginForm instance;
	}
}
