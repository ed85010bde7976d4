/*
 * Collects four text values (firm, department, cable, comment) for a new sample. The constructor
 * sets the thread culture from the language in ProgrammSettings, pre-fills the boxes from
 * TempContainer.td in the startup folder, and then localizes every control through translate.
 * Pre-filled text is drawn light gray until its box is entered, clicked or double-clicked. The OK
 * button copies the texts into the public fields and sets dataOK. However the form is closed,
 * FormClosed writes the current texts back to the same file, so they appear again the next time
 * the form opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;

namespace CPDAexplorer
{
    public class createPDPform : Form
    {
        /// <summary>
        /// These are set only by button2_Click and stay null if the form closes any other way, so
        /// callers should check dataOK first.
        /// </summary>
        public String tFirm;
        public String tDepartament;
        public String tCable;
        public String tComment;

        /// <summary>
        /// Loaded in the constructor and saved in FormClosed; slots 0 to 3 hold firm, department,
        /// cable and comment, in that order.
        /// </summary>
        private TempContainer TC;
        private ProgrammSettings PS;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxFirm;
        private System.Windows.Forms.TextBox textBoxDepartament;
        private System.Windows.Forms.TextBox textBoxCable;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// This becomes true only when button2 is clicked; button1 and the window's close box leave
        /// it false.
        /// </summary>
        public bool dataOK = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent runs first so that the text boxes exist before they are filled from
        /// the saved container.
        /// </summary>
        public createPDPform(ProgrammSettings _PS)
        {
            InitializeComponent();
            PS = _PS;

            // Any language other than these four leaves the thread culture unchanged, while
            // translate falls back to ru-RU.
            if (PS.Language == "en")
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-GB");
            }

            if (PS.Language == "ru")
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("ru-RU");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ru-RU");
            }
            if (PS.Language == "es")
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("es-ES");
            }
            if (PS.Language == "zh")
            {
                Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("zh");
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("zh");
            }

            object myObj;

            FileHandler fh = new FileHandler();

            // Any failure here, such as a missing file or an object that is not a TempContainer,
            // goes to the catch, and the boxes keep their designer text.
            try
            {
                fh.LoadFile(out myObj, Application.StartupPath + "\\TempContainer.td");
                TC = (TempContainer)myObj;
                // A container with fewer than four strings is kept but not shown; FormClosed grows
                // it to four before saving.
                if (TC.cString.Length >= 4)
                {
                    textBoxFirm.Text = TC.cString[0];
                    // Light gray marks a value remembered from the last use; the Enter, MouseClick
                    // and MouseDoubleClick handlers switch it back to black.
                    textBoxFirm.ForeColor = Color.LightGray;

                    textBoxDepartament.Text = TC.cString[1];
                    textBoxDepartament.ForeColor = Color.LightGray;

                    textBoxCable.Text = TC.cString[2];
                    textBoxCable.ForeColor = Color.LightGray;

                    textBoxComment.Text = TC.cString[3];
                    textBoxComment.ForeColor = Color.LightGray;
                }
            }
            catch 
            {
                // A fresh four-slot container lets FormClosed write all four boxes without
                // resizing it.
                TC = new TempContainer();
                TC.SetStringCount(4);
            }
            translate();
        }
        /// <summary>
        /// Reapplies the form's own localized resources to each control, matching resource keys by
        /// control Name and walking nested Controls collections down to four levels.
        /// </summary>
        private void translate()
        {
            // Any language other than en, es or zh, including an empty one, maps to Russian here.
            string temp = "ru-RU";
            if (PS.Language == "en") temp = "en-GB";
            if (PS.Language == "es") temp = "es-ES";
            if (PS.Language == "zh") temp = "zh";

            foreach (Control Cntrl in this.Controls)
            {
                ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(createPDPform));
                resources.ApplyResources(Cntrl, Cntrl.Name, new System.Globalization.CultureInfo(temp));

                if (Cntrl.HasChildren == true)
                {
                    foreach (Control Cntrl2 in Cntrl.Controls)
                    {
                        resources = new System.ComponentModel.ComponentResourceManager(typeof(createPDPform));
                        resources.ApplyResources(Cntrl2, Cntrl2.Name, new System.Globalization.CultureInfo(temp));

                        if (Cntrl2.HasChildren == true)
                        {
                            foreach (Control Cntrl3 in Cntrl2.Controls)
                            {
                                resources = new System.ComponentModel.ComponentResourceManager(typeof(createPDPform));
                                resources.ApplyResources(Cntrl3, Cntrl3.Name, new System.Globalization.CultureInfo(temp));

                                if (Cntrl3.HasChildren == true)
                                {
                                    foreach (Control Cntrl4 in Cntrl3.Controls)
                                    {
                                        resources = new System.ComponentModel.ComponentResourceManager(typeof(createPDPform));
                                        resources.ApplyResources(Cntrl4, Cntrl4.Name, new System.Globalization.CultureInfo(temp));
                                        resources.ApplyResources(Cntrl4, Cntrl4.Text, new System.Globalization.CultureInfo(temp));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The title comes from the project's string resources rather than from ApplyResources.
            this.Text = CPDAexplorer.Properties.Resources.strMakingNewSample;
        }

        /// <summary>
        /// Closes without touching the public fields, so dataOK stays false; FormClosed still saves
        /// whatever was typed.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the four texts into the public fields and marks the data accepted before closing;
        /// FormClosed then also saves them to the file.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            tFirm = textBoxFirm.Text;
            tDepartament = textBoxDepartament.Text;
            tCable = textBoxCable.Text;
            tComment = textBoxComment.Text;

            dataOK = true;
            this.Close();
        }

        private void textBoxFirm_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxFirm.ForeColor = Color.Black;
        }

        /// <summary>
        /// A double-click selects the whole entry, so a remembered value can be replaced by typing
        /// over it.
        /// </summary>
        private void textBoxFirm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBoxFirm.ForeColor = Color.Black;
            textBoxFirm.SelectAll();
        }

        private void textBoxDepartament_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxDepartament.ForeColor = Color.Black;
        }

        private void textBoxDepartament_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBoxDepartament.ForeColor = Color.Black;
            textBoxDepartament.SelectAll();
        }

        private void textBoxCable_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxCable.ForeColor = Color.Black;
        }

        private void textBoxCable_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBoxCable.ForeColor = Color.Black;
            textBoxCable.SelectAll();
        }

        private void textBoxComment_MouseClick(object sender, MouseEventArgs e)
        {
            textBoxComment.ForeColor = Color.Black;
        }

        private void textBoxComment_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            textBoxComment.ForeColor = Color.Black;
            textBoxComment.SelectAll();
        }

        /// <summary>
        /// Runs on every close, whether through button1, button2 or the title bar, and saves the
        /// current contents, including gray values the user never edited.
        /// </summary>
        private void createPDPform_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Guards the four indexed writes below against a shorter array loaded from the file.
            if (TC.cString.Length < 4)
            {
                TC.SetStringCount(4);
            }

            TC.cString[0] = textBoxFirm.Text;
            TC.cString[1] = textBoxDepartament.Text;
            TC.cString[2] = textBoxCable.Text;
            TC.cString[3] = textBoxComment.Text;

            object myObj;

            FileHandler fh = new FileHandler();
            myObj = TC;
            // Overwrites TempContainer.td at the startup path, the same path the constructor
            // reads.
            fh.SaveFile(ref myObj, Application.StartupPath + "\\TempContainer.td");
        }

        /// <summary>
        /// Focus by keyboard also counts as accepting the remembered text, so the text turns black
        /// just as it does on a click.
        /// </summary>
        private void textBoxFirm_Enter(object sender, EventArgs e)
        {
            textBoxFirm.ForeColor = Color.Black;
        }

        private void textBoxDepartament_Enter(object sender, EventArgs e)
        {
            textBoxDepartament.ForeColor = Color.Black;
        }

        private void textBoxCable_Enter(object sender, EventArgs e)
        {
            textBoxCable.ForeColor = Color.Black;
        }

        private void textBoxComment_Enter(object sender, EventArgs e)
        {
            textBoxComment.ForeColor = Color.Black;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. All eleven controls are added directly to the form, which is
        /// why translate's first level reaches each of them. It wires the colour handlers and
        /// button clicks, makes the form TopMost, and hooks FormClosed so the texts get saved.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(createPDPform));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxFirm = new System.Windows.Forms.TextBox();
            this.textBoxDepartament = new System.Windows.Forms.TextBox();
            this.textBoxCable = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.label1.Name = "label1";
            // 
            // textBoxFirm
            // 
            resources.ApplyResources(this.textBoxFirm, "textBoxFirm");
            this.textBoxFirm.Name = "textBoxFirm";
            this.textBoxFirm.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxFirm_MouseClick);
            this.textBoxFirm.Enter += new System.EventHandler(this.textBoxFirm_Enter);
            this.textBoxFirm.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxFirm_MouseDoubleClick);
            // 
            // textBoxDepartament
            // 
            resources.ApplyResources(this.textBoxDepartament, "textBoxDepartament");
            this.textBoxDepartament.Name = "textBoxDepartament";
            this.textBoxDepartament.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxDepartament_MouseClick);
            this.textBoxDepartament.Enter += new System.EventHandler(this.textBoxDepartament_Enter);
            this.textBoxDepartament.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxDepartament_MouseDoubleClick);
            // 
            // textBoxCable
            // 
            resources.ApplyResources(this.textBoxCable, "textBoxCable");
            this.textBoxCable.Name = "textBoxCable";
            this.textBoxCable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxCable_MouseClick);
            this.textBoxCable.Enter += new System.EventHandler(this.textBoxCable_Enter);
            this.textBoxCable.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxCable_MouseDoubleClick);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.label4.Name = "label4";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBoxComment
            // 
            resources.ApplyResources(this.textBoxComment, "textBoxComment");
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxComment_MouseClick);
            this.textBoxComment.Enter += new System.EventHandler(this.textBoxComment_Enter);
            this.textBoxComment.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.textBoxComment_MouseDoubleClick);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ImageKey = global::CPDAexplorer.Properties.Resources.IncorrectParameter;
            this.label5.Name = "label5";
            // 
            // createPDPform
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxComment);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxCable);
            this.Controls.Add(this.textBoxDepartament);
            this.Controls.Add(this.textBoxFirm);
            this.Controls.Add(this.label1);
            this.Name = "createPDPform";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.createPDPform_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
