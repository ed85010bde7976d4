/*
 * Holds static status flags and counters for Form2, and a helper that relabels a form and its
 * controls by language. TranslateForm loads the resource table and the English fallback culture,
 * sets the form's own title, then walks the controls tree. For each control, menu item or
 * first-level dropdown item it uses TranslateString, which looks up the item's Name. TranslateForm
 * must run before any standalone TranslateString call. Until then the resource manager is null,
 * every lookup fails and null is returned.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using CPDAInterface;
using XLSExport;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Steema.TeeChart;
using Steema.TeeChart.Functions;
using Steema.TeeChart.Tools;
using Steema;
using Steema.TeeChart.Drawing;
using System.Drawing.Printing;
using System.Reflection;
using System.Resources;
using System.Globalization;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;


namespace CPDAexplorer
{
    public partial class Form2 : System.Windows.Forms.Form
    {
        //Input params
        private static Boolean GlobalChange = false;//Signaling that something has been changed in the connected instruments       
        private static Boolean firstconnection = false; //Signals that the first connection has been made so we can ask for changes

        private static int blink = 0, blink2 = 0, blink3 = 0, blink4 = 0, blink5 = 0, blink6 = 0, blink7 = 0;
        private static bool dataLoaded = false, dataUploaded = false, cyclework = false, TestEnd = false, CheckRemoveCalibrator = false, CalibrationEnd = false;
        private static bool OldLinkConnect = false, infocalibOK = false, infomeasureEnd = false;
        /// <summary>
        /// Nine slots, each starting at 2, sized to match the nine entries of datatest.
        /// </summary>
        private static int[] resulttest = new int[] { 2, 2, 2, 2, 2, 2, 2, 2, 2 };
        private static uint[] datatest = new uint[9];
        private static double PDKofForThreshold = 20;
        private static byte NewVersion = 5;

        private static bool informProgOK = false, StartMeasureBlink = false, localChange = false, ShowPeriod = false, informProgStop = false;
        private static bool inforegOK = false, inforegStop = false;
        private static bool infocalibHVOk = false;

        private static bool endHVcalib = false, setAparams = false, setHVCInfo = false, setESetup = false;
    }











    public class TranslationHelp
    {
        private static System.Resources.ResourceManager rm;
        private static System.Globalization.CultureInfo default_ci, lang_ci = null;

        /// <summary>
        /// Each overload leaves the current Text untouched when the lookup yields null.
        /// </summary>
        private static void Translate(System.Windows.Forms.Control ctrl, string lang)
        {
            string text = TranslateString(ctrl.Name, lang);
            if (text != null)
                ctrl.Text = text;
        }

        private static void Translate(System.Windows.Forms.ToolStripMenuItem o, string lang)
        {
            string text = TranslateString(o.Name, lang);
            if (text != null)
                o.Text = text;
        }

        private static void Translate(System.Windows.Forms.ToolStripItem o, string lang)
        {
            string text = TranslateString(o.Name, lang);
            if (text != null)
                o.Text = text;
        }

        /// <summary>
        /// TranslateForm calls this overload for its parent, because Form is a closer match than
        /// Control.
        /// </summary>
        public void Translate(System.Windows.Forms.Form o, string lang)
        {
            string text = TranslateString(o.Name, lang);
            if (text != null)
                o.Text = text;
        }

        public static string TranslateString(string name, string lang)
        {
            // The cache is compared with the two-letter code, so a value like "en-US" never equals
            // "en" and a new culture is built on every call. A name the runtime doesn't recognise
            // throws here, outside the try.
            if (lang_ci == null || !lang_ci.TwoLetterISOLanguageName.Equals(lang))
                lang_ci = new System.Globalization.CultureInfo(lang);
            try
            {
                // A name that is missing returns null rather than throwing. So the English
                // fallback only runs when the lookup raises an exception.
                return rm.GetString(name, lang_ci);
            }
            catch (Exception)
            {
                try
                {
                    return rm.GetString(name, default_ci);
                }
                catch (Exception) { return null; }
            }
        }

        public void TranslateForm(string lang, System.Windows.Forms.Form parent)
        {
            // Built once and kept in static fields, so later forms reuse it.
            if (rm == null)
                rm = new System.Resources.ResourceManager("brirorex.i18nResources.i18n", System.Reflection.Assembly.GetExecutingAssembly());
            if (default_ci == null)
                default_ci = new System.Globalization.CultureInfo("en");

            Translate(parent, lang);

            System.Windows.Forms.Control.ControlCollection cc = parent.Controls;

            foreach (System.Windows.Forms.Control con in cc)
            {
                // This is an exact type match, so a class derived from MenuStrip skips menu
                // handling but is still walked as a control.
                if (con.GetType() == typeof(System.Windows.Forms.MenuStrip))
                {
                    foreach (System.Windows.Forms.ToolStripMenuItem menitem in ((System.Windows.Forms.MenuStrip)con).Items)
                    {
                        //respective translations
                        Translate(menitem, lang);
                        // Only direct dropdown items are visited. Submenus nested deeper keep
                        // their text.
                        foreach (System.Windows.Forms.ToolStripItem item in menitem.DropDownItems)
                        {
                            // Separators carry no text, so they are skipped.
                            if (typeof(System.Windows.Forms.ToolStripSeparator) != item.GetType())
                                Translate(item, lang);
                        }
                    }
                }

                // Runs for menu strips too, which also sets the strip's own Text.
                RecursiveTranslateCtrl(lang, con);
            }
        }

        private static void RecursiveTranslateCtrl(string lang, System.Windows.Forms.Control ctrl)
        {
            // Parent before children, depth-first through every nested container.
            Translate(ctrl, lang);

            foreach (System.Windows.Forms.Control c in ctrl.Controls)
            {
                RecursiveTranslateCtrl(lang, c);
            }
        }
    }
}
