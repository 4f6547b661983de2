using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using JalmeZa;
using Xunit;

// The wizard's forms are driven one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalmeZa.Tests
{
	/// <summary>
	/// Starts PriviTec Manager's wizard from the folder that holds it and drives it through its controls.
	/// A timer closes every box the wizard opens over itself (message, error report, module checklist)
	/// and keeps its text, so a test never waits on a modal box; boxes shown without waiting are closed
	/// the same way after each click.
	/// </summary>
	public class WizardDriver : IDisposable
	{
		public MainForm Form;
		public List<string> Messages = new List<string>();
		// Answers a box itself instead of closing it (true when it did); boxes it opens are closed as usual
		public Func<Form, bool> Answer;
		private List<Form> answering = new List<Form>();
		private Timer closer = new Timer();

		public WizardDriver(bool keepProfile = false)
		{
			Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
			if (!keepProfile)
				File.Delete(AppDomain.CurrentDomain.BaseDirectory + MainForm.PROFILE_FILE_NAME);
			closer.Interval = 50;
			closer.Tick += closeBoxes;
			closer.Start();
			Form = new MainForm();
			Form.Show();
		}

		private void closeBoxes(object sender, EventArgs e)
		{
			List<Form> boxes = new List<Form>();
			foreach (Form form in Application.OpenForms)
				if (form != Form && form.Visible && !answering.Contains(form))
					boxes.Add(form);
			foreach (Form box in boxes)
			{
				Control[] text = box.Controls.Find(box is ExceptionDialog ? "messageValueLabel" : "messageLabel", true);
				Messages.Add(box.Name + ": " + (text.Length > 0 ? text[0].Text : ""));
				if (Answer != null)
				{
					answering.Add(box);
					if (Answer(box))
						continue;
				}
				if (!box.IsDisposed)
					box.Close();
			}
		}

		public T Get<T>(string name) where T : Control
		{
			return (T) Form.Controls.Find(name, true)[0];
		}

		public string Tab
		{
			get { return Get<TabControl>("tabControl").SelectedTab.Text; }
		}

		public string LastMessage
		{
			get { return Messages.Count > 0 ? Messages[Messages.Count - 1] : null; }
		}

		public void Click(string name)
		{
			Get<Button>(name).PerformClick();
			closeBoxes(null, null);
		}

		// The current tab's button of that text
		private void clickOnTab(string text)
		{
			foreach (Control control in Get<TabControl>("tabControl").SelectedTab.Controls)
			{
				if (control is Button && control.Text == text)
				{
					((Button) control).PerformClick();
					closeBoxes(null, null);
					return;
				}
			}
			throw new InvalidOperationException("no " + text + " button on " + Tab);
		}

		public string Next()
		{
			clickOnTab("Next");
			return Tab;
		}

		public string Back()
		{
			clickOnTab("Back");
			return Tab;
		}

		public void Type(string name, string text)
		{
			Get<Control>(name).Text = text;
		}

		public void Choose(string comboBox, object item)
		{
			if (item is int)
				Get<ComboBox>(comboBox).SelectedIndex = (int) item;
			else
				Get<ComboBox>(comboBox).SelectedItem = item;
		}

		public void Dispose()
		{
			closer.Stop();
			if (!Form.IsDisposed)
				Form.Close();
		}
	}
}
