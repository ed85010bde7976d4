using System;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Progress window: a caption, a line of text, the percent done and a button the user
    /// breaks the work with (mbreak). It shows itself when made; the owner sets percent while
    /// the work runs and closes it at the end.
    /// </summary>
    public class ULoadForm : Form
    {
        private Label mainLabel;
        private ProgressBar mainProgressBar;
        private Button escapeButton;
        private byte _percent;

        /// <summary>
        /// Set once the user asks to break; the owner stops the work when it sees it.
        /// </summary>
        public bool mbreak = false;

        public ULoadForm(string caption, string text, ProgrammSettings _PS)
        {
            mainLabel = new Label { Text = text, AutoSize = false, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
            mainProgressBar = new ProgressBar { Dock = DockStyle.Top, Height = 22, Minimum = 0, Maximum = 100 };
            escapeButton = new Button { Text = Properties.Resources.strCancel, Dock = DockStyle.Bottom, Height = 28 };
            escapeButton.Click += new EventHandler(escapeButton_Click);
            Padding = new Padding(8);
            Controls.Add(escapeButton);
            Controls.Add(mainProgressBar);
            Controls.Add(mainLabel);
            Text = caption;
            ClientSize = new Size(360, 100);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
            KeyPreview = true;
            KeyPress += new KeyPressEventHandler(ULoadForm_KeyPress);
            Show();
        }

        /// <summary>
        /// Percent done, 0..100 (larger values show as 100).
        /// </summary>
        public byte percent
        {
            get { return _percent; }
            set
            {
                _percent = value;
                mainProgressBar.Value = Math.Min((int)value, 100);
                mainProgressBar.Refresh();
            }
        }

        private void escapeButton_Click(object sender, EventArgs e)
        {
            mbreak = true;
            escapeButton.Enabled = false;
        }

        private void ULoadForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape) escapeButton_Click(sender, e);
        }
    }
}
