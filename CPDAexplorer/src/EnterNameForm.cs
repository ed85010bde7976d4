using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Asks for the name of a new folder in the tree. ok is true only after OK with a usable name;
    /// name then holds it.
    /// </summary>
    public class EnterNameForm : Form
    {
        public bool ok;
        public string name;

        private Label label1;
        private TextBox textBoxName;
        private Button buttonOK;
        private Button buttonCancel;
        private IContainer components = null;

        /// <summary>
        /// An empty _name proposes the default new-folder name.
        /// </summary>
        public EnterNameForm(ProgrammSettings _PS, string _name)
        {
            ok = false;
            // name keeps the value passed in unless OK succeeds.
            name = _name;
            InitializeComponent();
            // Null and empty both propose the default name.
            if (name == null || name == "") textBoxName.Text = Properties.Resources.strNewFolder;
            else textBoxName.Text = name;
            // Selected, so typing replaces the proposal.
            textBoxName.SelectAll();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed before the check, and the stored name is the
            // trimmed text.
            string str = textBoxName.Text.Trim();
            // The name becomes one folder under the selected node, so path separators and other
            // characters a file name cannot hold are refused.
            if (str == "" || str.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0 || str.IndexOfAny(new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' }) >= 0)
            {
                // The dialog stays open and ok stays false, so the user can correct the name.
                MessageBox.Show(Properties.Resources.strInvalidValue, Properties.Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            name = str;
            ok = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ok = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter runs the OK check and Esc cancels.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            textBoxName = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            // label1
            label1.AutoSize = true;
            label1.Location = new Point(12, 12);
            label1.Name = "label1";
            label1.Text = Properties.Resources.strNewFolder + ":";
            // textBoxName
            textBoxName.Location = new Point(12, 32);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new Size(300, 20);
            textBoxName.TabIndex = 0;
            // buttonOK
            buttonOK.Location = new Point(156, 64);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // buttonCancel
            buttonCancel.Location = new Point(237, 64);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = Properties.Resources.strCancel;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // EnterNameForm
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(324, 99);
            Controls.Add(label1);
            Controls.Add(textBoxName);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnterNameForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.strNewFolder;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
