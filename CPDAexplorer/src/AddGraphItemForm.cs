using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Shows a chart image with its description before it goes to the report annex, and shows an
    /// annex item again later. dataOK is true only after OK; comment then holds the edited text.
    /// </summary>
    public class AddGraphItemForm : Form
    {
        public bool dataOK;
        public string comment;

        private PictureBox pictureBox1;
        private Label label1;
        private TextBox textBoxComment;
        private Button buttonOK;
        private Button buttonCancel;
        private IContainer components = null;

        public AddGraphItemForm(Bitmap image, string description, ProgrammSettings _PS)
        {
            dataOK = false;
            // comment starts as the given description, so a caller reading it after Cancel or the
            // window's close box gets the unedited text.
            comment = description;
            InitializeComponent();
            Text = Properties.Resources.strAnnex;
            pictureBox1.Image = image;
            textBoxComment.Text = description;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            comment = textBoxComment.Text;
            dataOK = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closing by the close box skips both handlers; dataOK then keeps the false set in the
            // constructor.
            dataOK = false;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The image belongs to the caller (the annex keeps it), so it is detached, not disposed.
            if (disposing && pictureBox1 != null) pictureBox1.Image = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no AcceptButton, Enter in the multiline comment box adds a line instead of
        /// confirming.
        /// </summary>
        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            label1 = new Label();
            textBoxComment = new TextBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // pictureBox1
            pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pictureBox1.BorderStyle = BorderStyle.FixedSingle;
            pictureBox1.Location = new Point(8, 8);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(624, 360);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabStop = false;
            // label1
            label1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label1.AutoSize = true;
            label1.Location = new Point(8, 376);
            label1.Name = "label1";
            label1.Text = Properties.Resources.strDiagPersonComment + ":";
            // textBoxComment
            textBoxComment.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            textBoxComment.Location = new Point(8, 394);
            textBoxComment.Multiline = true;
            textBoxComment.Name = "textBoxComment";
            textBoxComment.ScrollBars = ScrollBars.Vertical;
            textBoxComment.Size = new Size(624, 52);
            textBoxComment.TabIndex = 0;
            // buttonOK
            buttonOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonOK.Location = new Point(476, 454);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 1;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // buttonCancel
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Location = new Point(557, 454);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 2;
            buttonCancel.Text = Properties.Resources.strCancel;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // AddGraphItemForm
            CancelButton = buttonCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(640, 485);
            Controls.Add(pictureBox1);
            Controls.Add(label1);
            Controls.Add(textBoxComment);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            MinimizeBox = false;
            Name = "AddGraphItemForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
