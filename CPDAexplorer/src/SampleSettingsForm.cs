using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CPDAexplorer
{
    /// <summary>
    /// Edits the sample's parameters that distances and amplitudes are recomputed from: cable
    /// length, KuMain, joint positions, attenuation correction and the noise filter. Nothing is
    /// written into the sample until OK; dataOK tells whether it was.
    /// </summary>
    public class SampleSettingsForm : Form
    {
        public bool dataOK;

        private PDprogramm Sample;

        private Label labelCableLen;
        private TextBox textBoxCableLen;
        private Label labelKu;
        private TextBox textBoxKu;
        private CheckBox checkBoxCorrection;
        private Label labelNoise;
        private TextBox textBoxNoise;
        private GroupBox groupBoxJoints;
        private DataGridView dataGridViewJoints;
        private DataGridViewTextBoxColumn columnJoint;
        private Button buttonOK;
        private Button buttonCancel;
        private IContainer components = null;

        public SampleSettingsForm(PDprogramm _Sample, ProgrammSettings _PS)
        {
            // Only the first nSeg joints are shown, and an SLen shorter than nSeg ends the list
            // early; a null SLen gives an empty grid.
            Sample = _Sample;
            dataOK = false;
            InitializeComponent();
            textBoxCableLen.Text = Sample.CableLen.ToString();
            textBoxKu.Text = Sample.KuMain.ToString("0.000");
            checkBoxCorrection.Checked = Sample.UseCorrection;
            textBoxNoise.Text = Sample.NoiseFilter.ToString();
            if (Sample.SLen != null)
                for (int i = 0; i < Sample.nSeg && i < Sample.SLen.Length; i++)
                    dataGridViewJoints.Rows.Add(Sample.SLen[i].ToString());
        }

        /// <summary>
        /// Reads a number typed with either the current culture's or an invariant decimal point.
        /// </summary>
        private static bool ReadDouble(string text, out double value)
        {
            // The current culture is tried first, so where the separator is a comma "1,5" reads as
            // 1.5, while "1.5" still falls through to the invariant parse.
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out value)
                || double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            int len;
            double ku, noise, joint;
            // The cable length must be a positive whole number, Ku must be positive and the noise
            // filter zero or more; any failure returns before the sample is touched.
            if (!int.TryParse(textBoxCableLen.Text.Trim(), out len) || len <= 0
                || !ReadDouble(textBoxKu.Text.Trim(), out ku) || ku <= 0
                || !ReadDouble(textBoxNoise.Text.Trim(), out noise) || noise < 0)
            {
                MessageBox.Show(Properties.Resources.strInvalidValue, Properties.Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // A cable record holds at most ten joints (CableInfo.SLen).
            int[] joints = new int[10];
            int n = 0;
            // Blank rows are skipped, but an eleventh filled row is refused as a whole rather than
            // dropped.
            foreach (DataGridViewRow row in dataGridViewJoints.Rows)
            {
                if (row.IsNewRow || row.Cells[0].Value == null || row.Cells[0].Value.ToString().Trim() == "") continue;
                if (!ReadDouble(row.Cells[0].Value.ToString().Trim(), out joint) || joint < 0 || n >= joints.Length)
                {
                    MessageBox.Show(Properties.Resources.strInvalidValue, Properties.Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // A joint must lie strictly inside the cable: on a 200 m cable, 200 is refused and
                // 199.6 is accepted.
                if (joint >= len)
                {
                    MessageBox.Show(Properties.Resources.strValueMustBeLessLen, Properties.Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                // Math.Round rounds halves to even, so 12.5 gives 12 and 13.5 gives 14.
                joints[n++] = (int)Math.Round(joint);
            }

            // Ku is compared as a float because that is how it is stored; otherwise a retyped 1.7
            // would never equal the stored 1.7f. Only the length and Ku move the map.
            bool mapChanged = len != Sample.CableLen || (float)ku != Sample.KuMain;
            Sample.CableLen = len;
            Sample.KuMain = (float)ku;
            Sample.UseCorrection = checkBoxCorrection.Checked;
            Sample.NoiseFilter = noise;
            // A new array, so the measurement items that shared the old one keep their own joints.
            Sample.SLen = joints;
            Sample.nSeg = n;
            // The map cells follow the round-trip time along the cable, as PDprogramm.ItemAdd
            // sets them from the first PD measurement.
            if (mapChanged && Sample.AnalyseArray != null)
                for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                    if (Sample.AnalyseArray[i].Type == (int)AnalyseItem.TMType.PD)
                    {
                        // The first PD item's frequency gives the cell count. For example, 200 m,
                        // Ku 1.7 and 1e8 Hz give 2*200*1.7*1e8/2.9979245e8 = 226.8, which
                        // truncates to 226. Without a PD item, nxMap keeps its old value.
                        Sample.nxMap = (int)(2 * Sample.CableLen * Sample.KuMain * (float)Sample.AnalyseArray[i].Freq / 2.9979245e8f);
                        break;
                    }
            // This is set only after every field has been written, so a false value means the
            // sample was left unchanged.
            dataOK = true;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            dataOK = false;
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
            labelCableLen = new Label();
            textBoxCableLen = new TextBox();
            labelKu = new Label();
            textBoxKu = new TextBox();
            checkBoxCorrection = new CheckBox();
            labelNoise = new Label();
            textBoxNoise = new TextBox();
            groupBoxJoints = new GroupBox();
            dataGridViewJoints = new DataGridView();
            columnJoint = new DataGridViewTextBoxColumn();
            buttonOK = new Button();
            buttonCancel = new Button();
            groupBoxJoints.SuspendLayout();
            ((ISupportInitialize)dataGridViewJoints).BeginInit();
            SuspendLayout();
            // labelCableLen
            labelCableLen.AutoSize = true;
            labelCableLen.Location = new Point(12, 15);
            labelCableLen.Name = "labelCableLen";
            labelCableLen.Text = Properties.Resources.strCLLen + ", " + Properties.Resources.Ed_izm_m;
            // textBoxCableLen
            textBoxCableLen.Location = new Point(180, 12);
            textBoxCableLen.Name = "textBoxCableLen";
            textBoxCableLen.Size = new Size(100, 20);
            textBoxCableLen.TabIndex = 0;
            // labelKu
            labelKu.AutoSize = true;
            labelKu.Location = new Point(12, 41);
            labelKu.Name = "labelKu";
            labelKu.Text = Properties.Resources.strKu;
            // textBoxKu
            textBoxKu.Location = new Point(180, 38);
            textBoxKu.Name = "textBoxKu";
            textBoxKu.Size = new Size(100, 20);
            textBoxKu.TabIndex = 1;
            // labelNoise
            labelNoise.AutoSize = true;
            labelNoise.Location = new Point(12, 67);
            labelNoise.Name = "labelNoise";
            labelNoise.Text = "Фильтр шума";
            // textBoxNoise
            textBoxNoise.Location = new Point(180, 64);
            textBoxNoise.Name = "textBoxNoise";
            textBoxNoise.Size = new Size(100, 20);
            textBoxNoise.TabIndex = 2;
            // checkBoxCorrection
            checkBoxCorrection.AutoSize = true;
            checkBoxCorrection.Location = new Point(12, 92);
            checkBoxCorrection.Name = "checkBoxCorrection";
            checkBoxCorrection.TabIndex = 3;
            checkBoxCorrection.Text = "Коррекция амплитуды по затуханию";
            checkBoxCorrection.UseVisualStyleBackColor = true;
            // groupBoxJoints
            groupBoxJoints.Controls.Add(dataGridViewJoints);
            groupBoxJoints.Location = new Point(12, 118);
            groupBoxJoints.Name = "groupBoxJoints";
            groupBoxJoints.Size = new Size(268, 190);
            groupBoxJoints.TabStop = false;
            groupBoxJoints.Text = Properties.Resources.strMuffs;
            // columnJoint
            columnJoint.HeaderText = Properties.Resources.strLen + ", " + Properties.Resources.Ed_izm_m;
            columnJoint.Name = "columnJoint";
            columnJoint.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // dataGridViewJoints
            dataGridViewJoints.AllowUserToAddRows = true;
            dataGridViewJoints.AllowUserToDeleteRows = true;
            dataGridViewJoints.Columns.Add(columnJoint);
            dataGridViewJoints.Location = new Point(8, 20);
            dataGridViewJoints.Size = new Size(252, 160);
            dataGridViewJoints.Name = "dataGridViewJoints";
            dataGridViewJoints.RowHeadersWidth = 24;
            dataGridViewJoints.TabIndex = 4;
            // buttonOK
            buttonOK.Location = new Point(124, 318);
            buttonOK.Name = "buttonOK";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 5;
            buttonOK.Text = "OK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            // buttonCancel
            buttonCancel.Location = new Point(205, 318);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 6;
            buttonCancel.Text = Properties.Resources.strCancel;
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(buttonCancel_Click);
            // SampleSettingsForm
            CancelButton = buttonCancel;
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(292, 353);
            Controls.Add(labelCableLen);
            Controls.Add(textBoxCableLen);
            Controls.Add(labelKu);
            Controls.Add(textBoxKu);
            Controls.Add(labelNoise);
            Controls.Add(textBoxNoise);
            Controls.Add(checkBoxCorrection);
            Controls.Add(groupBoxJoints);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SampleSettingsForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = Properties.Resources.strProp;
            groupBoxJoints.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewJoints).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
