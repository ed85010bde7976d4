using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Shows the program's name and version, both read from its assembly.
    /// </summary>
    public class About : Form
    {
        private Label labelName;
        private Label labelVersion;
        private Label labelCopyright;
        private Button buttonOK;
        private IContainer components = null;

        public About(ProgrammSettings _PS)
        {
            InitializeComponent();
            Assembly asm = typeof(About).Assembly;
            // The product name is preferred; an assembly without one shows its title or its name.
            string str = asm.GetName().Name;
            object[] attr = asm.GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (attr.Length > 0 && ((AssemblyTitleAttribute)attr[0]).Title != "") str = ((AssemblyTitleAttribute)attr[0]).Title;
            attr = asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            // Checked after the title, so a non-empty product replaces it; an attribute holding an
            // empty string counts as absent.
            if (attr.Length > 0 && ((AssemblyProductAttribute)attr[0]).Product != "") str = ((AssemblyProductAttribute)attr[0]).Product;
            labelName.Text = str;
            labelVersion.Text = Properties.Resources.strVersion + " " + asm.GetName().Version.ToString();
            attr = asm.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            labelCopyright.Text = attr.Length > 0 ? ((AssemblyCopyrightAttribute)attr[0]).Copyright : "";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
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
        /// Enter and Esc both press OK, which only closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            labelName = new Label();
            labelVersion = new Label();
            labelCopyright = new Label();
            buttonOK = new Button();
            SuspendLayout();
            // labelName
            labelName.AutoSize = true;
            labelName.Font = new Font(SystemFonts.DefaultFont.FontFamily, 12F, FontStyle.Bold);
            labelName.Location = new Point(16, 16);
            labelName.Name = "labelName";
            // labelVersion
            labelVersion.AutoSize = true;
            labelVersion.Location = new Point(16, 48);
            labelVersion.Name = "labelVersion";
            // labelCopyright
            labelCopyright.AutoSize = true;
            labelCopyright.Location = new Point(16, 72);
            labelCopyright.Name = "labelCopyright";
            // buttonOK
            buttonOK.Location = new Point(197, 100);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 0;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // About
            AcceptButton = buttonOK;
            CancelButton = buttonOK;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(284, 135);
            Controls.Add(labelName);
            Controls.Add(labelVersion);
            Controls.Add(labelCopyright);
            Controls.Add(buttonOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "About";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.strAboutProgram;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
