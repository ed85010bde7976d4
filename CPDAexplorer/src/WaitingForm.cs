/*
 * A topmost tool window showing a message and a progress bar laid out from resources; the caller
 * sets the bar when constructing it and then through SetPercent.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAexplorer
{
	public class WaitingForm : Form
	{
		private Label mainLabel;

		private ProgressBar mainProgressBar;

		private Button escapeButton;

		private IContainer components = null;

		public WaitingForm(string labelText, int percent)
		{
			InitializeComponent();
			mainLabel.Text = labelText;
			mainProgressBar.Value = percent;
		}

		public void SetPercent(int v)
		{
			mainProgressBar.Value = v;
			// Repaints at once, so the new value shows even while the caller keeps the UI thread
			// busy.
			mainProgressBar.Refresh();
		}

		private static void LoadHdr()
		{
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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WaitingForm));
			mainLabel = new Label();
			mainProgressBar = new ProgressBar();
			escapeButton = new Button();
			SuspendLayout();
			mainLabel.AccessibleDescription = null;
			mainLabel.AccessibleName = null;
			resources.ApplyResources(mainLabel, "mainLabel");
			mainLabel.Name = "mainLabel";
			mainProgressBar.AccessibleDescription = null;
			mainProgressBar.AccessibleName = null;
			resources.ApplyResources(mainProgressBar, "mainProgressBar");
			mainProgressBar.BackgroundImage = null;
			mainProgressBar.Font = null;
			mainProgressBar.Name = "mainProgressBar";
			escapeButton.AccessibleDescription = null;
			escapeButton.AccessibleName = null;
			resources.ApplyResources(escapeButton, "escapeButton");
			escapeButton.BackgroundImage = null;
			escapeButton.Font = null;
			escapeButton.Name = "escapeButton";
			escapeButton.UseVisualStyleBackColor = true;
			AccessibleDescription = null;
			AccessibleName = null;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			BackgroundImage = null;
			Controls.Add(escapeButton);
			Controls.Add(mainProgressBar);
			Controls.Add(mainLabel);
			Font = null;
			FormBorderStyle = FormBorderStyle.FixedToolWindow;
			Icon = null;
			Name = "WaitingForm";
			TopMost = true;
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
