using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Service window (Ctrl+S in the main window): every property of the program settings in a
    /// property grid. Edits go straight into PS; the caller saves it after the window closes.
    /// </summary>
    public class ServiceProgSWindow : Form
    {
        private ProgrammSettings PS;

        private PropertyGrid propertyGrid1;
        private Button buttonClose;
        private IContainer components = null;

        public ServiceProgSWindow(ProgrammSettings _PS)
        {
            PS = _PS;
            InitializeComponent();
            // The grid writes each edit into PS as it is made. The same button is both Accept and
            // Cancel, so Escape keeps the edits too, and there is no undo.
            propertyGrid1.SelectedObject = PS;
        }

        private void buttonClose_Click(object sender, EventArgs e)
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

        private void InitializeComponent()
        {
            propertyGrid1 = new PropertyGrid();
            buttonClose = new Button();
            SuspendLayout();
            // propertyGrid1
            propertyGrid1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            propertyGrid1.Location = new Point(8, 8);
            propertyGrid1.Name = "propertyGrid1";
            propertyGrid1.PropertySort = PropertySort.Categorized;
            propertyGrid1.Size = new Size(416, 400);
            propertyGrid1.TabIndex = 0;
            // buttonClose
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Location = new Point(349, 416);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(75, 23);
            buttonClose.TabIndex = 1;
            buttonClose.Text = "OK";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // ServiceProgSWindow
            AcceptButton = buttonClose;
            CancelButton = buttonClose;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(432, 447);
            Controls.Add(propertyGrid1);
            Controls.Add(buttonClose);
            MinimizeBox = false;
            Name = "ServiceProgSWindow";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.strProgSettings;
            ResumeLayout(false);
        }
    }
}
