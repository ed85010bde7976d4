/*
 * Builds a cable test protocol from header text, per-phase measurements for phases A, B and C,
 * defect-zone lists and annex images, and writes it either as a PDF through iTextSharp or as a
 * Word document through Office interop. The constructor stores the settings, blanks the header
 * strings and switches the calling thread's culture to the chosen language. calcMainData copies
 * per-phase values from a PDprogramm sample into Data, and ExportToFile reads Header, Data, AInfo,
 * LogoPath and reportLogo. ExportToFile first picks the norm strings for the cable type and then
 * lays out sections in a fixed order. The Word path fills a template next to the executable and
 * saves the result to a fixed file there.
 */
using System;
using System.IO;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Diagnostics;

using System.Reflection;
using System.Runtime.InteropServices;

using iTextSharp.text;
using iTextSharp.text.pdf;

using Word = Microsoft.Office.Interop.Word;

namespace CPDAexplorer
{
    /// <summary>
    /// Binary serialization covers every field not marked NonSerialized, so ReportHeader,
    /// ReportTestData, ReportAInfo and ProgrammSettings must themselves be serializable types for
    /// an instance to serialize.
    /// </summary>
    [Serializable]
    public class ReportCPDA
    {
        /// <summary>
        /// Holds the text printed in the report heading and signature blocks; ExportToFile treats
        /// an empty string as "not filled in" and prints an underline placeholder in its place.
        /// </summary>
        private ReportHeader _Header;
        /// <summary>
        /// Per-phase measurement values, counts, defect-zone arrays and the cable type; fields
        /// ending in A, B and C belong to the matching phase.
        /// </summary>
        private ReportTestData _Data;
        /// <summary>
        /// Annex images with descriptions; ExportToFile lays these out in the PDF at up to three
        /// per page.
        /// </summary>
        private ReportAInfo _AInfo;
        /// <summary>
        /// Excluded from serialization, so a deserialized report has this flag false and prints no
        /// logo until it is set again.
        /// </summary>
        [NonSerialized]
        private bool _reportLogo;
        /// <summary>
        /// Captured once per instance and used as the line separator inside getStrDefects.
        /// </summary>
        private string NL = Environment.NewLine;
        /// <summary>
        /// Path of the logo bitmap that ExportToFile tries to load; if loading fails for any
        /// reason, no logo is added to the PDF.
        /// </summary>
        private string _LogoPath = "";
        /// <summary>
        /// Its Language code picks the thread culture in the constructor and the text language in
        /// getStrDefects; ExportToFile replaces it with the settings passed to that call.
        /// </summary>
        ProgrammSettings PS;

        /// <summary>
        /// The report number is kept as text; the PDF export left-pads it with zeros to three
        /// digits, while the Word export prints it as given.
        /// </summary>
        public ReportCPDA(string _num, ProgrammSettings _PS)
        {
            PS = _PS;
            // Every header string used in an equality test is set to "" here so the placeholder
            // checks in ExportToFile see empty text rather than null; CableLen and CableLenDoc are
            // not set by this constructor.
            _Header = new ReportHeader();
            _Header.AddInfo = "";
            _Header.Summary = "";
            _Header.Cable = "";
            _Header.Departament = "";
            _Header.DTime = "";
            _Header.Firm = "";
            _Header.FirmTester = "";
            _Header.PersonOfDiagnost = "";
            _Header.Year = "";
            _Header.PersonJob = "";
            // Number is the only header field that comes from an argument.
            _Header.Number = _num;
            _Data = new ReportTestData();
            _AInfo = new ReportAInfo();

            // The culture is set on the calling thread, so it affects all later formatting on that
            // thread, not only this report; for example 12.5 formatted with "0.0" prints "12,5"
            // under ru-RU and "12.5" under en-GB. A code other than these four leaves the thread's
            // culture unchanged.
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
        }

        /// <summary>
        /// Annex list; ExportToFile writes the annex section of the PDF only when its Count is not
        /// zero.
        /// </summary>
        public ReportAInfo AInfo
        {
            get
            {
                return _AInfo;
            }
            set { _AInfo = value; }
        }

        /// <summary>
        /// The measurement data printed in the tables; calcMainData writes into whatever instance
        /// this holds at call time.
        /// </summary>
        public ReportTestData Data
        {
            get
            {
                return _Data;
            }
            set { _Data = value; }
        }

        /// <summary>
        /// Header text printed in the report; replacing it drops the blank defaults the constructor
        /// set.
        /// </summary>
        public ReportHeader Header
        {
            get
            {
                return _Header; 
            }
            set { _Header = value; }
        }

        /// <summary>
        /// Read by ExportToFile before either format is written; an empty or unreadable path simply
        /// means no logo.
        /// </summary>
        public string LogoPath
        {
            get
            {
                return _LogoPath;
            }
            set { _LogoPath = value; }
        }

        /// <summary>
        /// A logo appears only when this flag is true and the bitmap at LogoPath also loads.
        /// </summary>
        public bool reportLogo
        {
            get { return _reportLogo; }
            set { _reportLogo = value; }
        }

        /// <summary>
        /// Copies per-phase values from the sample, reading index 0 into the A fields, 1 into B and
        /// 2 into C. It sets only PD level, the two F levels, frequency, capacitance and tan;
        /// counts, defect arrays and cable type must be set separately before ExportToFile prints
        /// them.
        /// </summary>
        public void calcMainData(PDprogramm Sample)
        {
            // The PD level is printed as an integer in the PDF, and a zero value also blanks the
            // columns derived from the F levels.
            this.Data.PDlevelA = Sample.GetLevelMaxPcl(0); this.Data.PDlevelB = Sample.GetLevelMaxPcl(1); this.Data.PDlevelC = Sample.GetLevelMaxPcl(2);
            this.Data.FLowLevelA = Sample.GetFLowLevel(0); this.Data.FLowLevelB = Sample.GetFLowLevel(1); this.Data.FLowLevelC = Sample.GetFLowLevel(2);
            this.Data.FLevelA = Sample.GetFLevel(0); this.Data.FLevelB = Sample.GetFLevel(1); this.Data.FLevelC = Sample.GetFLevel(2);
            this.Data.freqA = Sample.GetFreq(0); this.Data.freqB = Sample.GetFreq(1); this.Data.freqC = Sample.GetFreq(2);
            this.Data.capacitanceA = Sample.GetCapacitance(0); this.Data.capacitanceB = Sample.GetCapacitance(1); this.Data.capacitanceC = Sample.GetCapacitance(2);
            this.Data.TanA = Sample.GetTan(0); this.Data.TanB = Sample.GetTan(1); this.Data.TanC = Sample.GetTan(2);
        }

        /// <summary>
        /// Builds a two-line conclusion for phase A only in the Russian, English or Spanish text;
        /// for "zh" or any other code no branch matches and the result is an empty string.
        /// Data.defA must not be null because its Length is read.
        /// </summary>
        string getStrDefects()
        {
            string str = "";

            if (PS.Language == "ru") str += "Заключение по фазе А:" + NL;
            if (PS.Language == "en") str += "Conclusion on phase A:" + NL;
            if (PS.Language == "es") str += "Conclusión de la fase A:" + NL;
            
            // A non-empty defect array selects the "defective area" sentence; an empty array
            // selects the "no defects or insufficient data" sentence.
            if (this.Data.defA.Length != 0)
            {
                if (PS.Language == "ru") str += "На фазе А были обнаружены дефектные зоны.";
                if (PS.Language == "en") str += "In phase A detected defective area";
                if (PS.Language == "es") str += "En la fase A área de detectar defectos.";
            }
            else
            {
                if (PS.Language == "ru") str += "Дефекты отсутствуют либо недостаточно диагностических данных";
                if (PS.Language == "en") str += "Defects are absent or insufficient diagnostic data";
                if (PS.Language == "es") str += "Los defectos son los datos ausentes o insuficientes";
            }

            return str;
        }

        /// <summary>
        /// Format selects the branch: Pdf writes to Filename and opens it when OpenAfterCreate is
        /// set, while MSWordDoc works from a template and a fixed output file next to the
        /// executable. ScaleFactor sets the width of PDF annex images as a fraction of the page
        /// width.
        /// </summary>
        public void ExportToFile(ReportFormat Format, string Filename, bool OpenAfterCreate, float ScaleFactor, object extOptions, ProgrammSettings _PS)
        {
            // Shared text buffer reused by every section, so a section that skips its own
            // assignment prints whatever text was left from the one before.
            string str;
            // A Document built without arguments uses iTextSharp's default A4 page size, which
            // sets the width used for annex images.
            Document pdfDoc = new Document();
            // Cleared when the logo bitmap cannot be loaded; both output branches check it
            // together with reportLogo.
            bool logoLoad = true;

            // var_uslovie and var_norma1 to var_norma3 fill the four norm columns of the PD-level
            // table, var_Itype is the insulation label, and the four VLY strings fill the four
            // norm columns of the second table.
            string var_uslovie = "";
            string var_norma1 = "";
            string var_norma2 = "";
            string var_norma3 = "";
            string var_Itype = "";
            string var_norma1VLY = "";
            string var_norma2VLY = "";
            string var_norma3VLY = "";
            string var_norma4VLY = "";

            // The settings passed here replace the ones given to the constructor for the rest of
            // this report's life.
            PS = _PS;
            // Each case sets all nine strings; a cable type with no case here leaves them all
            // empty. For PaperOil10 the PD row reads "<1200 | 1200-7500 | 7500-15000 | >15000" and
            // the VLY row reads ">12.5 | 8.5-12.5 | 4.5-8.5 | <4.5".
            switch (this.Data.CType)
            {
                // A non-standard cable gets only its insulation label; the PDF then uses the
                // seven-column table and skips both norm tables and their footnotes.
                case ReportTestData.CableType.NoStandart:
                    {
                        var_uslovie = "";
                        var_norma1 = "";
                        var_norma2 = "";
                        var_norma3 = "";
                        var_Itype = Properties.Resources.strNoStandart;
                        var_norma1VLY = "";
                        var_norma2VLY = "";
                        var_norma3VLY = "";
                        var_norma4VLY = "";
                        break;
                    }
                // The paper-oil types share one set of PD bands; only the VLY bands and the
                // insulation label change with voltage class.
                case ReportTestData.CableType.PaperOil6:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-7500";
                        var_norma2 = "7500-15000";
                        var_norma3 = ">15000";
                        var_Itype = Properties.Resources.strPO6KV;
                        var_norma1VLY = ">8.2";
                        var_norma2VLY = "5.9-8.2";
                        var_norma3VLY = "3.2-5.9";
                        var_norma4VLY = "<3.2";
                        break;
                    }
                case ReportTestData.CableType.PaperOil10:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-7500";
                        var_norma2 = "7500-15000";
                        var_norma3 = ">15000";
                        var_Itype = Properties.Resources.strPO10KV;
                        var_norma1VLY = ">12.5";
                        var_norma2VLY = "8.5-12.5";
                        var_norma3VLY = "4.5-8.5";
                        var_norma4VLY = "<4.5";
                        break;
                    }
                case ReportTestData.CableType.PaperOil20:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-7500";
                        var_norma2 = "7500-15000";
                        var_norma3 = ">15000";
                        var_Itype = Properties.Resources.strPO20KV;
                        var_norma1VLY = ">28";
                        var_norma2VLY = "17-28";
                        var_norma3VLY = "10-17";
                        var_norma4VLY = "<10";
                        break;
                    }
                case ReportTestData.CableType.PaperOil33:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-7500";
                        var_norma2 = "7500-15000";
                        var_norma3 = ">15000";
                        var_Itype = Properties.Resources.strPO33KV;
                        var_norma1VLY = ">46.2";
                        var_norma2VLY = "27.3-46.2";
                        var_norma3VLY = "14.1-27.3";
                        var_norma4VLY = "<14.1";
                        break;
                    }
                case ReportTestData.CableType.PaperOil35:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-7500";
                        var_norma2 = "7500-15000";
                        var_norma3 = ">15000";
                        var_Itype = Properties.Resources.strPO35KV;
                        var_norma1VLY = ">49";
                        var_norma2VLY = "29-49";
                        var_norma3VLY = "15-29";
                        var_norma4VLY = "<15";
                        break;
                    }
                // The polyethylene types share the bands 1200-5000 and 5000-10500; only the VLY
                // bands and the label change with voltage class.
                case ReportTestData.CableType.Polyetilen6:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-5000";
                        var_norma2 = "5000-10500";
                        var_norma3 = ">10500";
                        var_Itype = Properties.Resources.strXPLE6kV;
                        var_norma1VLY = ">8.4";
                        var_norma2VLY = "4.8-8.4";
                        var_norma3VLY = "3.0-4.8";
                        var_norma4VLY = "<3.0";
                        break;
                    }
                case ReportTestData.CableType.Polyetilen10:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-5000";
                        var_norma2 = "5000-10500";
                        var_norma3 = ">10500";
                        var_Itype = Properties.Resources.strXPLE10kV;
                        var_norma1VLY = ">14";
                        var_norma2VLY = "8-14";
                        var_norma3VLY = "5-8";
                        var_norma4VLY = "<5";
                        break;
                    }
                case ReportTestData.CableType.Polyetilen20:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-5000";
                        var_norma2 = "5000-10500";
                        var_norma3 = ">10500";
                        var_Itype = Properties.Resources.strXPLE20kV;
                        var_norma1VLY = ">28";
                        var_norma2VLY = "16-28";
                        var_norma3VLY = "10-16";
                        var_norma4VLY = "<10";
                        break;
                    }
                case ReportTestData.CableType.Polyetilen33:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-5000";
                        var_norma2 = "5000-10500";
                        var_norma3 = ">10500";
                        var_Itype = Properties.Resources.strXPLE33kV;
                        var_norma1VLY = ">46.2";
                        var_norma2VLY = "46.2-26.4";
                        var_norma3VLY = "18.9-26.4";
                        var_norma4VLY = "<18.9";
                        break;
                    }
                case ReportTestData.CableType.Polyetilen35:
                    {
                        var_uslovie = "<1200";
                        var_norma1 = "1200-5000";
                        var_norma2 = "5000-10500";
                        var_norma3 = ">10500";
                        var_Itype = Properties.Resources.strXPLE35kV;
                        var_norma1VLY = ">49";
                        var_norma2VLY = "28-49";
                        var_norma3VLY = "20-28";
                        var_norma4VLY = "<20";
                        break;
                    }
                // This label is a fixed literal rather than a resource string, so it is printed in
                // the same text whatever the language setting.
                case ReportTestData.CableType.Polyvinylchloride6kV:
                    {
                        var_uslovie = "<720";
                        var_norma1 = "720-5000";
                        var_norma2 = "5000-8400";
                        var_norma3 = ">8400";
                        var_Itype = "ПВХ 6 кВ";
                        var_norma1VLY = ">3.3";
                        var_norma2VLY = "2.6-3.3";
                        var_norma3VLY = "1.4-2.6";
                        var_norma4VLY = "<1.4";
                        break;
                    }
            }
            //image header
            Bitmap img = new Bitmap(1, 1);
            // If constructing the bitmap throws for any reason, such as a missing file or an
            // invalid path, the 1×1 placeholder stays in img and logoLoad becomes false, so
            // neither branch tries to place a logo.
            try
            {
                img = new Bitmap(LogoPath);
            }
            catch { logoLoad = false; }
            // The PDF is built top to bottom; every Add appends at the current position, so the
            // order of the blocks below is the order on the page.
            if (Format == ReportFormat.Pdf)
            {
                try
                {
                    // GetInstance binds a writer to the document and creates or truncates the file
                    // at Filename; if that fails, for example because the file is open elsewhere,
                    // the error is shown and the method returns without writing anything.
                    PdfWriter.GetInstance(pdfDoc, new FileStream(Filename, FileMode.Create));
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Open has to follow GetInstance and precede every Add, or iTextSharp rejects the
                // content.
                pdfDoc.Open();

                //add logo
                if (logoLoad && reportLogo)
                {
                    // The logo bitmap is encoded to JPEG bytes because iTextSharp builds its Image
                    // from encoded data, then centered above the title.
                    iTextSharp.text.Image imageheader = iTextSharp.text.Image.GetInstance(ImageBytes(img, System.Drawing.Imaging.ImageFormat.Jpeg));
                    imageheader.Alignment = iTextSharp.text.Image.ALIGN_CENTER;
                    pdfDoc.Add(imageheader);
                }

                iTextSharp.text.Rectangle page = pdfDoc.PageSize;

                // The font is loaded from ARIALUNI.ttf in the executable's folder with Identity-H
                // encoding so Cyrillic, Latin and Chinese resource text can all be drawn;
                // NOT_EMBEDDED leaves the font out of the PDF file. A missing font file makes
                // CreateFont throw, and this method does not catch it.
                BaseFont baseFont = BaseFont.CreateFont(Application.StartupPath + "\\ARIALUNI.ttf", BaseFont.IDENTITY_H, BaseFont.NOT_EMBEDDED);
                // Four styles from the same font: 11-point black body text, 12-point bold
                // headings, 7-point blue footnotes and 9-point black lists and captions.
                iTextSharp.text.Font baseReg = new iTextSharp.text.Font(baseFont, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                iTextSharp.text.Font baseBold = new iTextSharp.text.Font(baseFont, 12, iTextSharp.text.Font.BOLD);
                iTextSharp.text.Font baseI = new iTextSharp.text.Font(baseFont, 7, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Blue);
                iTextSharp.text.Font baseIR = new iTextSharp.text.Font(baseFont, 9, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);

                iTextSharp.text.Chapter cap = new iTextSharp.text.Chapter(0);

                // Title line, bold and centered.
                str = Properties.Resources.strProtocol + Environment.NewLine;
                Paragraph para1 = new Paragraph(str, baseBold);
                para1.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para1);

                // The number is padded to three digits and followed by the current year from the
                // system clock, not the filling date: "7" becomes "№007-" plus the year, while
                // "1234" is printed unchanged.
                str = "№";
                if (Header.Number.Length < 3)
                {
                    for (int i = 0; i < 3 - Header.Number.Length; i++)
                        str = str + "0";
                }
                str = str + Header.Number + "-" + DateTime.Now.Year.ToString();

                Paragraph para2 = new Paragraph(str, baseReg);
                para2.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para2);

                // The filling date is printed exactly as stored in the header text.
                str = Properties.Resources.strDateFilling + ": " + Header.DTime.ToString();
                Paragraph para3 = new Paragraph(str, baseReg);
                para3.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para3);

                str = Properties.Resources.strInfoAboutObject;
                Paragraph para4 = new Paragraph(str, baseBold);
                para4.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para4);

                // An empty field prints an underline so the printed form can be filled in by hand;
                // the object, cable type and year lines below follow the same rule.
                str = Properties.Resources.strOrganization + ": ";
                if (Header.Firm == "") str += "_______________________________";
                else str += Header.Firm;

                Paragraph para5 = new Paragraph(str, baseReg);
                para5.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para5);

                str = Properties.Resources.strObject + ": ";
                if (Header.Departament == "") str += "_______________________________";
                else str += Header.Departament;
                Paragraph para6 = new Paragraph(str, baseReg);
                para6.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para6);

                str = Properties.Resources.strInformationAboutCable;
                Paragraph para7 = new Paragraph(str, baseBold);
                para7.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para7);

                // Cable type and year of laying share one paragraph, separated by a line break.
                str = Properties.Resources.strTypeCable + ": ";
                if (Header.Cable == "") str += "_________________________";
                else str += Header.Cable;
                str += Environment.NewLine;
                str = str + Properties.Resources.strYearOfLaying + ": ";

                if (Header.Year == "") str += "________";
                else str += Header.Year;

                Paragraph para8 = new Paragraph(str, baseReg);
                para8.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para8);

                str = Properties.Resources.strLenCableOnSysData + ": ";
                // A length of "" or "0" prints an underline; otherwise the value is printed as
                // text followed by the metre unit string.
                if (Header.CableLen == "" || Header.CableLen == "0")
                    str = str + "_________ " + Properties.Resources.Ed_izm_m;
                else str = str + Header.CableLen + " " + Properties.Resources.Ed_izm_m;
                Paragraph para9 = new Paragraph(str, baseReg);
                para9.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para9);

                str = Properties.Resources.strLenOnDocs + ": ";
                // The documented length also prints the underline when it is null, in addition to
                // "" and "0".
                if (Header.CableLenDoc == "" || Header.CableLenDoc == "0" || Header.CableLenDoc == null)
                    str = str + "_________ " + Properties.Resources.Ed_izm_m;
                else str = str + Header.CableLenDoc + " " + Properties.Resources.Ed_izm_m;
                Paragraph para10 = new Paragraph(str, baseReg);
                para10.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para10);

                // The insulation label chosen by the cable-type switch; a non-standard cable shows
                // the strNoStandart text.
                str = Properties.Resources.strTypeInsulationAndNorms + ": ";
                str = str + var_Itype + Environment.NewLine;
                Paragraph para11 = new Paragraph(str, baseReg);
                para11.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para11);

                // A paragraph holding a single space adds vertical space; the same trick is used
                // before each table.
                str = " " + Environment.NewLine;
                Paragraph para12 = new Paragraph(str, baseReg);
                para12.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para12);

                // Measurement counts for the three phases are printed on one line as stored,
                // including zero.
                str = Properties.Resources.strNumMesuresOnPhases + Environment.NewLine;
                str = str + "     " + Properties.Resources.strPhase + " А: " + this.Data.countA.ToString();
                str = str + "     " + Properties.Resources.strPhase + " B: " + this.Data.countB.ToString();
                str = str + "     " + Properties.Resources.strPhase + " C: " + this.Data.countC.ToString();
                Paragraph para13 = new Paragraph(str, baseReg);
                para13.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para13);

                str = Properties.Resources.strResultsMeasures;
                Paragraph para14 = new Paragraph(str, baseBold);
                para14.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para14);

                str = " " + Environment.NewLine;
                Paragraph para15 = new Paragraph(str, baseReg);
                para15.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para15);

                // The column count has to match the number of cells added per row below: five
                // shared cells plus two extra for a non-standard cable. PdfPTable starts a new row
                // after every N cells, so adding or removing a cell without changing N shifts
                // every later cell.
                PdfPTable testTable;
                if (this.Data.CType == ReportTestData.CableType.NoStandart)
                    testTable = new PdfPTable(7);
                else testTable = new PdfPTable(5);
                PdfPCell testCell;

                // Header row: phase, frequency, capacitance, tan δ and the strVoltageClearing
                // column, in that order.
                testCell = new PdfPCell(new Phrase(Properties.Resources.strPHASE1, baseBold));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                testCell = new PdfPCell(new Phrase(Properties.Resources.strFrequency_Hz, baseBold));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                testCell = new PdfPCell(new Phrase(Properties.Resources.strCapacitance_uF, baseBold));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                testCell = new PdfPCell(new Phrase("Tan δ", baseBold));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                testCell = new PdfPCell(new Phrase(Properties.Resources.strVoltageClearing, baseBold));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // A non-standard cable has no norm table, so its PD level and strVoltage_incPD
                // values go into two extra columns of this table instead.
                if (this.Data.CType == ReportTestData.CableType.NoStandart)
                {
                    testCell = new PdfPCell(new Phrase(Properties.Resources.strPDLevel_pCl, baseBold));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);

                    testCell = new PdfPCell(new Phrase(Properties.Resources.strVoltage_incPD, baseBold));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);
                }

                // Row for phase A; the rows for B and C repeat the same cells with their own
                // fields.
                testCell = new PdfPCell(new Phrase("А", baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // Zero means "no value" and prints "---"; otherwise frequency has one decimal, so
                // 50 prints "50.0".
                if (this.Data.freqA == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.freqA.ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // Capacitance uses four decimals, so 0.31 prints "0.3100".
                if (this.Data.capacitanceA == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.capacitanceA.ToString("0.0000"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // Tan δ uses two decimals, so 0.034 prints "0.03".
                if (this.Data.TanA == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.TanA.ToString("0.00"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // This fifth column tests the PD level but prints FLowLevelA divided by 1000 and
                // rounded to one decimal: with PDlevelA 900 and FLowLevelA 7340 it prints "7.3";
                // with PDlevelA 0 it prints "---" whatever FLowLevelA holds.
                if (this.Data.PDlevelA == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLowLevelA / 1000.0, 1).ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                // The PD level prints as an integer even when it is zero, so zero shows "0" here;
                // the last cell shows FLevelA divided by 1000, e.g. 12460 gives 12.5, and is
                // blanked by the same zero-PD-level test.
                if (this.Data.CType == ReportTestData.CableType.NoStandart)
                {
                    testCell = new PdfPCell(new Phrase(this.Data.PDlevelA.ToString("0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);

                    if (this.Data.PDlevelA == 0)
                        testCell = new PdfPCell(new Phrase("---", baseReg));
                    else
                        testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelA / 1000.0, 1).ToString("0.0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);
                }

                // Phase B row, built exactly like the A row from the B fields, so it keeps the
                // same five or seven cells.
                testCell = new PdfPCell(new Phrase("B", baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.freqB == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.freqB.ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.capacitanceB == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.capacitanceB.ToString("0.0000"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.TanB == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.TanB.ToString("0.00"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.PDlevelB == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLowLevelB / 1000.0, 1).ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.CType == ReportTestData.CableType.NoStandart)
                {
                    testCell = new PdfPCell(new Phrase(this.Data.PDlevelB.ToString("0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);

                    if (this.Data.PDlevelB == 0)
                        testCell = new PdfPCell(new Phrase("---", baseReg));
                    else
                        testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelB / 1000.0, 1).ToString("0.0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);
                }

                // Phase C row, the last of the three, completing the table before it is added.
                testCell = new PdfPCell(new Phrase("C", baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.freqC == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.freqC.ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.capacitanceC == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.capacitanceC.ToString("0.0000"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.TanC == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(this.Data.TanC.ToString("0.00"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.PDlevelC == 0)
                    testCell = new PdfPCell(new Phrase("---", baseReg));
                else
                    testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLowLevelC / 1000.0, 1).ToString("0.0"), baseReg));
                testCell.VerticalAlignment = 1;
                testTable.AddCell(testCell);

                if (this.Data.CType == ReportTestData.CableType.NoStandart)
                {
                    testCell = new PdfPCell(new Phrase(this.Data.PDlevelC.ToString("0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);

                    if (this.Data.PDlevelC == 0)
                        testCell = new PdfPCell(new Phrase("---", baseReg));
                    else
                        testCell = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelC / 1000.0, 1).ToString("0.0"), baseReg));
                    testCell.VerticalAlignment = 1;
                    testTable.AddCell(testCell);
                }

                // The table is added only after all three rows are complete.
                pdfDoc.Add(testTable);

                // Only standard cable types get the PD-norm table and its footnote.
                if (this.Data.CType != ReportTestData.CableType.NoStandart)
                {
                    str = Properties.Resources.strPDLevelOnPhases + ": " + Environment.NewLine;
                    Paragraph para16 = new Paragraph(str, baseReg);
                    para16.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para16);

                    str = " " + Environment.NewLine;
                    Paragraph para17 = new Paragraph(str, baseReg);
                    para17.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para17);

                    // Six columns: phase, the measured PD level on a yellow background, and four
                    // norm columns.
                    PdfPTable testTable2 = new PdfPTable(6);
                    PdfPCell testCell2;

                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strPHASE1, baseBold));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strPDLevel_pCl, baseBold)); testCell2.BackgroundColor = BaseColor.Yellow;
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    // The single asterisk ties these headers to the footnote that begins with "*".
                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 1*, " + Properties.Resources.Ed_izm_pCl, baseBold));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 2*, " + Properties.Resources.Ed_izm_pCl, baseBold));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 3*, " + Properties.Resources.Ed_izm_pCl, baseBold));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 4*, " + Properties.Resources.Ed_izm_pCl, baseBold));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase("А", baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    // Unlike the first table, a zero PD level prints "0" here instead of "---".
                    testCell2 = new PdfPCell(new Phrase(this.Data.PDlevelA.ToString("0"), baseReg)); testCell2.BackgroundColor = BaseColor.Yellow;
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    // The four norm cells take var_uslovie, var_norma1, var_norma2 and var_norma3
                    // in that order, so the first band (e.g. "<1200") sits under Norma 1. All
                    // three phases repeat the same band strings.
                    testCell2 = new PdfPCell(new Phrase(var_uslovie, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma1, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma2, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma3, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    // Phase B row of the norm table: its own PD level in yellow, then the same
                    // four band strings as phase A.
                    testCell2 = new PdfPCell(new Phrase("B", baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(this.Data.PDlevelB.ToString("0"), baseReg)); testCell2.BackgroundColor = BaseColor.Yellow;
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_uslovie, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma1, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma2, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma3, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    // Phase C row of the norm table, built like the A and B rows, which completes
                    // the six-column grid.
                    testCell2 = new PdfPCell(new Phrase("C", baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(this.Data.PDlevelC.ToString("0"), baseReg)); testCell2.BackgroundColor = BaseColor.Yellow;
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_uslovie, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma1, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma2, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    testCell2 = new PdfPCell(new Phrase(var_norma3, baseReg));
                    testCell2.VerticalAlignment = 1;
                    testTable2.AddCell(testCell2);

                    pdfDoc.Add(testTable2);

                    // The footnote text is only built here; it is added by the paragraph that
                    // follows the if block.
                    str =  "*" + Properties.Resources.strNORM_AND_RECOMMENDATIONS + ": " + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 1 - " + Properties.Resources.strGoodControlIn5Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 2 - " + Properties.Resources.strGoodSomeBadControlIn3Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 3 - " + Properties.Resources.strBadDefectsControlIn2Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 4 - " + Properties.Resources.strPreCrashStateChange + Environment.NewLine;
                }
                // For standard types this prints the "*" footnote in small blue text. For a
                // non-standard cable the buffer still holds the single-space spacer set before the
                // measurement table, so only an empty small line appears.
                Paragraph para18 = new Paragraph(str, baseI);
                para18.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para18);

                // Heading for the per-phase lists of zones with intense discharge activity.
                str = Properties.Resources.strDefectZones + ":" + Environment.NewLine;
                Paragraph para19 = new Paragraph(str, baseReg);
                para19.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para19);

                // Each non-null entry adds one line: distance, metre unit, percentage of the total
                // length and, when a joint is known, the distance to the nearest joint. Distance
                // 350, Percent 42 and Muft 340 give "350", the metre unit, "(42" plus the
                // percentage text ")", then the joint text and "- 340" with the unit. A null array
                // or all-null entries leave only the heading line.
                str = "1. " + Properties.Resources.strPhase + " А. " + Properties.Resources.strMainIntensePDinZones + ":" + Environment.NewLine;
                if (this.Data.defA != null)
                {
                    for (int i = 0; i < this.Data.defA.Length; i++)
                    {
                        if (this.Data.defA[i] != null)
                        {
                            str = str + this.Data.defA[i].Distance.ToString() + " " + Properties.Resources.Ed_izm_m
                                + " (" + this.Data.defA[i].Percent.ToString() + Properties.Resources.strPercentFromAllLen + ")";
                            // A Muft value of -1 means no nearest joint; both branches end the
                            // line, so each zone takes exactly one line.
                            if (this.Data.defA[i].Muft != -1)
                                str = str + ", " + Properties.Resources.strNearestJoint + "  - " + this.Data.defA[i].Muft.ToString() + " " + Properties.Resources.Ed_izm_m + Environment.NewLine;
                            else str += Environment.NewLine;
                        }
                    }
                }
                // The whole phase list, heading included, goes into one 9-point paragraph.
                Paragraph para20 = new Paragraph(str, baseIR);
                para20.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para20);

                // Phase B list, built the same way as phase A from defB.
                str = "2. " + Properties.Resources.strPhase + " B. " + Properties.Resources.strMainIntensePDinZones + ":" + Environment.NewLine;
                if (this.Data.defB != null)
                {
                    for (int i = 0; i < this.Data.defB.Length; i++)
                    {
                        if (this.Data.defB[i] != null)
                        {
                            str = str + this.Data.defB[i].Distance.ToString() + " " + Properties.Resources.Ed_izm_m
                                + " (" + this.Data.defB[i].Percent.ToString() + Properties.Resources.strPercentFromAllLen + ")";
                            if (this.Data.defB[i].Muft != -1)
                                str = str + ", " + Properties.Resources.strNearestJoint + "  - " + this.Data.defB[i].Muft.ToString() + " " + Properties.Resources.Ed_izm_m + Environment.NewLine;
                            else str += Environment.NewLine;
                        }
                    }
                }
                Paragraph para21 = new Paragraph(str, baseIR);
                para21.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para21);

                // Phase C list, built the same way as phase A from defC.
                str = "3. " + Properties.Resources.strPhase + " C. " + Properties.Resources.strMainIntensePDinZones + ":" + Environment.NewLine;
                if (this.Data.defC != null)
                {
                    for (int i = 0; i < this.Data.defC.Length; i++)
                    {
                        if (this.Data.defC[i] != null)
                        {
                            str = str + this.Data.defC[i].Distance.ToString() + " " + Properties.Resources.Ed_izm_m
                                + " (" + this.Data.defC[i].Percent.ToString() + Properties.Resources.strPercentFromAllLen + ")";
                            if (this.Data.defC[i].Muft != -1)
                                str = str + ", " + Properties.Resources.strNearestJoint + "  - " + this.Data.defC[i].Muft.ToString() + " " + Properties.Resources.Ed_izm_m + Environment.NewLine;
                            else str += Environment.NewLine;
                        }
                    }
                }
                Paragraph para22 = new Paragraph(str, baseIR);
                para22.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para22);

                //ВЛЫ
                if (this.Data.CType != ReportTestData.CableType.NoStandart)
                {
                    // Second norm table for standard types: each phase's FLevel value set against
                    // the four VLY bands chosen by cable type, with headers carrying the Ed_izm_KV
                    // unit.
                    str = Properties.Resources.strVoltage_incPD + ": " + Environment.NewLine;
                    Paragraph para23 = new Paragraph(str, baseReg);
                    para23.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para23);

                    str = " " + Environment.NewLine;
                    Paragraph para24 = new Paragraph(str, baseI);
                    para24.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para24);

                    // Six columns again: phase, the measured value on yellow, and four band
                    // columns.
                    PdfPTable vlyTable2 = new PdfPTable(6);
                    PdfPCell vlyCell2;

                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strPHASE1, baseBold));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strVoltage_incPD, baseBold)); vlyCell2.BackgroundColor = BaseColor.Yellow;
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // The double asterisk ties these headers to the footnote that begins with
                    // "**".
                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 1**, " + Properties.Resources.Ed_izm_KV, baseBold));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 2**, " + Properties.Resources.Ed_izm_KV, baseBold));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 3**, " + Properties.Resources.Ed_izm_KV, baseBold));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(Properties.Resources.strNorma + " 4**, " + Properties.Resources.Ed_izm_KV, baseBold));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase("А", baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // Zero prints "---"; otherwise FLevelA divided by 1000 is rounded to three
                    // decimals and then shown with one, so 12460 becomes 12.46 and prints "12.5",
                    // and 8200 prints "8.2", matching the format of the band strings such as
                    // ">8.2".
                    if (this.Data.FLevelA == 0)
                        vlyCell2 = new PdfPCell(new Phrase("---", baseReg));
                    else vlyCell2 = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelA / 1000.0, 3).ToString("0.0"), baseReg));
                    vlyCell2.BackgroundColor = BaseColor.Yellow; vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // All four VLY strings are used here, whereas the PD table used var_uslovie
                    // plus three norms.
                    vlyCell2 = new PdfPCell(new Phrase(var_norma1VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma2VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma3VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma4VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase("B", baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // Phase B value, blanked and scaled by the same rules as phase A.
                    if (this.Data.FLevelB == 0)
                        vlyCell2 = new PdfPCell(new Phrase("---", baseReg));
                    else vlyCell2 = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelB / 1000.0, 3).ToString("0.0"), baseReg));
                    vlyCell2.BackgroundColor = BaseColor.Yellow; vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma1VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma2VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma3VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma4VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase("C", baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // Phase C value, blanked and scaled by the same rules as phase A.
                    if (this.Data.FLevelC == 0)
                        vlyCell2 = new PdfPCell(new Phrase("---", baseReg));
                    else vlyCell2 = new PdfPCell(new Phrase(Math.Round(this.Data.FLevelC / 1000.0, 3).ToString("0.0"), baseReg));
                    vlyCell2.BackgroundColor = BaseColor.Yellow; vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma1VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma2VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma3VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    vlyCell2 = new PdfPCell(new Phrase(var_norma4VLY, baseReg));
                    vlyCell2.VerticalAlignment = 1;
                    vlyTable2.AddCell(vlyCell2);

                    // Added after all three rows so the table goes in complete.
                    pdfDoc.Add(vlyTable2);

                    // Unlike the first footnote, this one is built and added inside the same
                    // block.
                    str = "**" + Properties.Resources.strNORM_AND_RECOMMENDATIONS + ": " + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 1 - " + Properties.Resources.strGoodControlIn5Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 2 - " + Properties.Resources.strGoodSomeBadControlIn3Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 3 - " + Properties.Resources.strBadDefectsControlIn2Years + Environment.NewLine;
                    str = str + Properties.Resources.strNorma + " 4 - " + Properties.Resources.strPreCrashStateChange + Environment.NewLine;
                    Paragraph para27 = new Paragraph(str, baseI);
                    para27.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para27);
                }

                // The annex appears only when there is at least one image, and it always starts on
                // a fresh page.
                if (AInfo.Count != 0)
                {
                    pdfDoc.NewPage();

                    str = Properties.Resources.strAnnex + Environment.NewLine;
                    Paragraph para30 = new Paragraph(str, baseBold);
                    para30.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                    pdfDoc.Add(para30);

                    // Each annex item is one image followed by its numbered caption.
                    for (int i = 0; i < AInfo.Count; i++)
                    {
                        // A page break goes before items 3, 6, 9 and so on, so each annex page
                        // holds up to three images; items 0 to 2 share the page with the annex
                        // title.
                        if (i % 3 == 0 && i != 0)
                        {
                            pdfDoc.NewPage();
                        }
                        // Annex images are encoded as PNG, whereas the logo uses JPEG.
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(ImageBytes(AInfo.Items[i].Image, System.Drawing.Imaging.ImageFormat.Png));
                        // Width is a fraction of the page width and height keeps the image's
                        // aspect ratio using integer arithmetic: on A4, 595 × 0.8 gives 476, and a
                        // 1000×600 image gets 476 × 600 / 1000 = 285. ScaleToFit then fits the
                        // image inside that box while keeping its proportions.
                        int w = (int)(pdfDoc.PageSize.Width * ScaleFactor);
                        int h = w * AInfo.Items[i].Image.Height / AInfo.Items[i].Image.Width;
                        image.ScaleToFit(w, h);
                        image.Alignment = iTextSharp.text.Image.ALIGN_CENTER;
                        pdfDoc.Add(image);

                        // Captions are numbered from 1, so the first image is "Image 1." followed
                        // by its description.
                        str = Properties.Resources.strImage + " " + (i + 1).ToString() + ". ";
                        str = str + AInfo.Items[i].Description + Environment.NewLine;
                        Paragraph para31 = new Paragraph(str, baseIR);
                        para31.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        pdfDoc.Add(para31);
                    }
                    // Closes the last annex page; iTextSharp does not add a blank page when
                    // NewPage is called on an empty page, so the next NewPage gives no extra page.
                    pdfDoc.NewPage();
                }

                // The additional-information, conclusion and signature sections always begin on a
                // new page.
                pdfDoc.NewPage();

                str = Properties.Resources.strAddInfoAboutLine + Environment.NewLine;
                Paragraph para34 = new Paragraph(str, baseBold);
                para34.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para34);

                Paragraph para32;
                // Empty additional information prints the strAbsent text followed by a full stop
                // instead of the user's text.
                if (Header.AddInfo != "")
                {
                    str = Header.AddInfo + Environment.NewLine;
                    para32 = new Paragraph(str, baseIR);
                    para32.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                }
                else
                {
                    str = Properties.Resources.strAbsent + "." + Environment.NewLine;
                    para32 = new Paragraph(str, baseIR);
                    para32.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                }
                pdfDoc.Add(para32);

                str = Properties.Resources.strCONCLUSION + Environment.NewLine;
                Paragraph para33 = new Paragraph(str, baseBold);
                para33.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para33);

                // An empty summary prints ten centered underlines for a handwritten conclusion;
                // otherwise the summary text is printed left-aligned as one paragraph.
                if (Header.Summary == "")
                {
                    for (int i = 0; i < 10; i++)
                    {
                        str = "__________________________________________________________________" + Environment.NewLine;
                        Paragraph para36 = new Paragraph(str, baseReg);
                        para36.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                        pdfDoc.Add(para36);
                    }
                }
                else
                {
                    str = Header.Summary;
                    Paragraph para36 = new Paragraph(str, baseReg);
                    para36.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                    pdfDoc.Add(para36);
                }

                // A bold empty paragraph separates the conclusion from the signature block.
                str = Environment.NewLine;
                Paragraph para35 = new Paragraph(str, baseBold);
                para35.Alignment = iTextSharp.text.Element.ALIGN_CENTER;
                pdfDoc.Add(para35);

                // The testing organization follows the same underline rule as the other header
                // fields.
                str = Properties.Resources.strOrganizationDiag + ": ";
                if (Header.FirmTester == "") str = str + "_______________________________ " + Environment.NewLine;
                else str = str + Header.FirmTester + Environment.NewLine;
                Paragraph para38 = new Paragraph(str, baseIR);
                para38.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para38);

                // Person and post share one paragraph, with the post on its own line indented by
                // three spaces.
                str = Properties.Resources.strDiagPerson + ": ";
                if (Header.PersonOfDiagnost == "") str = str + "_______________________________" + Environment.NewLine;
                else str = str + Header.PersonOfDiagnost + Environment.NewLine;
                str = str + "   " + Properties.Resources.strPost + " ";
                if (Header.PersonJob == "") str = str + "_______________________________" + Environment.NewLine;
                else str = str + Header.PersonJob + Environment.NewLine;
                Paragraph para37 = new Paragraph(str, baseIR);
                para37.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para37);

                // Signature and its explanation are always printed as blank lines to be filled in
                // by hand.
                str = Properties.Resources.strSignature + ": ____________________  / " + Properties.Resources.strExplanation + ": ____________________";
                Paragraph para39 = new Paragraph(str, baseIR);
                para39.Alignment = iTextSharp.text.Element.ALIGN_LEFT;
                pdfDoc.Add(para39);

                // Close writes the remaining content and finishes the file; it must come before
                // Process.Start so the opened file is complete, and Process.Start then opens it
                // with the associated viewer.
                pdfDoc.Close();
                if (OpenAfterCreate)
                    Process.Start(Filename);
            }

            // Starts a new Word instance through COM, opens SystemReport.doc from the executable's
            // folder, appends paragraphs and tables, saves the result as SystemReportResult.doc in
            // that folder and shows Word. Filename, OpenAfterCreate and ScaleFactor are not read
            // on this path.
            if (Format == ReportFormat.MSWordDoc)
            {
                // Index of the paragraph currently being filled; Word paragraph indices start at
                // 1, and each append below increments nn so doc.Paragraphs[nn] addresses the
                // paragraph the following lines format.
                int nn = 1;
                Word.Application word = new Word.Application();
                Word.Documents myDocs = word.Documents;

                // Held as object because the interop Open method takes every argument by
                // reference.
                object templateName = Application.StartupPath + "\\SystemReport.doc";
                // Each optional argument needs its own variable holding Type.Missing, which tells
                // Word to use its default for that parameter.
                object o1 = Type.Missing;
                object o2 = Type.Missing;
                object o3 = Type.Missing;
                object o4 = Type.Missing;
                object o5 = Type.Missing;
                object o6 = Type.Missing;
                object o7 = Type.Missing;
                object o8 = Type.Missing;
                object o9 = Type.Missing;
                object o10 = Type.Missing;
                object o11 = Type.Missing;
                object o12 = Type.Missing;
                object o13 = Type.Missing;
                object o14 = Type.Missing;
                object o15 = Type.Missing;
                Word.Document doc = myDocs.Open(ref templateName, ref o1, ref o2, ref o3, ref o4, ref o5, ref o6, ref o7,
                    ref o8, ref o9, ref o10, ref o11, ref o12, ref o13, ref o14, ref o15);
                // Adds a centered paragraph for the logo and selects it, so the picture inserted
                // below lands at the selection; failures here are only reported, and the export
                // continues.
                try
                {
                    //add logo
                    Word.Paragraphs wPs = doc.Paragraphs;
                    wPs.Add(ref o15);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    word.Selection.Select();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // The image written here is Header.Logo, not the bitmap loaded from LogoPath;
                // logoLoad only decides whether this step runs. It is saved as a BMP file in the
                // executable's folder because AddPicture inserts from a file path.
                if (logoLoad && reportLogo)
                {
                    try
                    {
                        FileStream fileLogo = new FileStream(Application.StartupPath + "\\LogoImage.bmp", FileMode.OpenOrCreate, FileAccess.Write);
                        Header.Logo.Save(fileLogo, System.Drawing.Imaging.ImageFormat.Bmp);
                        fileLogo.Close();

                        Word.InlineShapes pictures = word.Selection.InlineShapes;
                        string pathLogo = Application.StartupPath + "\\LogoImage.bmp";
                        pictures.AddPicture(pathLogo, ref o10, ref o11, ref o12);
                    }
                    catch (Exception ex)
                    {
                        // On failure the logo paragraph gets a red, non-bold 12-point message
                        // instead of the picture.
                        MessageBox.Show(ex.Message, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                        doc.Paragraphs[nn].Range.Font.Bold = 0;
                        doc.Paragraphs[nn].Range.Font.Size = 12;
                        doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorRed;
                        doc.Paragraphs[nn].Range.Text = Properties.Resources.strUnableLoadImageLogo;
                    }
                }
                // The whole body is in one try block: the first exception skips every later
                // section, but the document is still saved afterwards with what was built up to
                // that point.
                try
                {
                    // Each block appends a paragraph, advances nn, then sets alignment, font and
                    // text on it; the formatting must follow the append or it lands on the
                    // previous paragraph.
                    Word.Paragraphs wPs2 = doc.Paragraphs;
                    wPs2.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    doc.Paragraphs[nn].Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Font.Size = 14;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = Properties.Resources.strProtocol;

                    Word.Paragraphs wPs3 = doc.Paragraphs;
                    wPs3.Add(ref o12);
                    nn++;
                    // Unlike the PDF, the number is not zero-padded here, so "7" prints "№7-" plus
                    // the current year.
                    doc.Paragraphs[nn].Range.Text = "№" + Header.Number.ToString() + "-" + DateTime.Now.Year.ToString();

                    Word.Paragraphs wPs4 = doc.Paragraphs;
                    wPs4.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    doc.Paragraphs[nn].Range.Font.Bold = 0;
                    doc.Paragraphs[nn].Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = Properties.Resources.strDateFilling + ": " + Header.DTime;
                    // OutlineLevel is set on the whole Paragraphs collection, so it applies to
                    // every paragraph present at this point, not only the date line.
                    doc.Paragraphs.OutlineLevel = Word.WdOutlineLevel.wdOutlineLevel1;

                    Word.Paragraphs wPs5 = doc.Paragraphs;
                    wPs5.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    doc.Paragraphs[nn].Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Font.Size = 14;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = Properties.Resources.strInfoAboutObject;

                    // Same underline placeholders as the PDF for empty organization and object
                    // fields.
                    str = Properties.Resources.strOrganization + ": ";
                    if (Header.Firm == "") str += "_______________________________";
                    else str += Header.Firm;

                    Word.Paragraphs wPs6 = doc.Paragraphs;
                    wPs6.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    doc.Paragraphs[nn].Range.Font.Bold = 0;
                    doc.Paragraphs[nn].Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strObject + ": ";
                    if (Header.Departament == "") str += "_______________________________";
                    else str += Header.Departament;

                    Word.Paragraphs wPs7 = doc.Paragraphs;
                    wPs7.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    Word.Paragraphs wPs8 = doc.Paragraphs;
                    wPs8.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    doc.Paragraphs[nn].Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Font.Size = 14;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = Properties.Resources.strInformationAboutCable;

                    str = Properties.Resources.strTypeCable + ": ";
                    if (Header.Cable == "") str += "_________________________";
                    else str += Header.Cable;

                    Word.Paragraphs wPs9 = doc.Paragraphs;
                    wPs9.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    doc.Paragraphs[nn].Range.Font.Bold = 0;
                    doc.Paragraphs[nn].Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strYearOfLaying + ": ";
                    if (Header.Year == "") str += "________";
                    else str += Header.Year;

                    Word.Paragraphs wPs10 = doc.Paragraphs;
                    wPs10.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strLenCableOnSysData + ": ";
                    // Here only an empty length prints the underline; "0" is printed as a value.
                    if (Header.CableLen == "")
                        str = str + "_________ " + Properties.Resources.Ed_izm_m;
                    else str = str + Header.CableLen + " " + Properties.Resources.Ed_izm_m;

                    Word.Paragraphs wPs11 = doc.Paragraphs;
                    wPs11.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strLenOnDocs + ": ";
                    if (Header.CableLenDoc == "")
                        str = str + "_________ " + Properties.Resources.Ed_izm_m;
                    else str = str + Header.CableLenDoc + " " + Properties.Resources.Ed_izm_m;

                    Word.Paragraphs wPs12 = doc.Paragraphs;
                    wPs12.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strTypeInsulationAndNorms + ": ";
                    str = str + var_Itype + Environment.NewLine;

                    Word.Paragraphs wPs13 = doc.Paragraphs;
                    wPs13.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    // The segments-and-joints table exists only in the Word output.
                    str = Properties.Resources.strSegAndJoints + ": " + Environment.NewLine;

                    Word.Paragraphs wPsseg = doc.Paragraphs;
                    wPsseg.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    Word.Paragraphs wPs13seg = doc.Paragraphs;
                    wPs13seg.Add(ref o12);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    // The table has nSeg + 1 rows and two columns: row 1 holds the headers and row
                    // i + 2 holds segment number i + 1 and Segments[i]. With nSeg 3 there are 4
                    // rows filled from Segments[0] to Segments[2], so Segments must hold at least
                    // nSeg entries. Tables[1] is the first table in this paragraph's range, the
                    // one just created.
                    doc.Paragraphs[nn].Range.Tables.Add(doc.Paragraphs[nn].Range, Header.nSeg + 1, 2, ref o1, ref o2);
                    doc.Paragraphs[nn].Range.Tables[1].Borders.Enable = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Borders.OutsideColor = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Text = Properties.Resources.strSegment;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Text = Properties.Resources.strLen + ", " + Properties.Resources.Ed_izm_m;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Font.Size = 12;

                    for (int i = 0; i < Header.nSeg; i++)
                    {
                        doc.Paragraphs[nn].Range.Tables[1].Cell(2 + i, 1).Range.Text = (i + 1).ToString();
                        doc.Paragraphs[nn].Range.Tables[1].Cell(2 + i, 2).Range.Text = Header.Segments[i].ToString();
                    }

                    // The table's cells add paragraphs, so nn is recomputed from the live count:
                    // with 40 paragraphs nn becomes 39, and after the next append and increment nn
                    // is 40 while the count is 41.
                    nn = doc.Paragraphs.Count - 1;
                    str = Properties.Resources.strNumMesuresOnPhases;

                    Word.Paragraphs wPs14 = doc.Paragraphs;
                    wPs14.Add(ref o13);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    // A zero count prints 5 for that phase in this output, while the PDF prints
                    // the stored count, including 0.
                    if (this.Data.countA != 0)
                        str = Properties.Resources.strPhase + " А: " + this.Data.countA.ToString();
                    else str = Properties.Resources.strPhase + " А: 5";
                    if (this.Data.countB != 0)
                        str = str + "     " + Properties.Resources.strPhase + " B: " + this.Data.countB.ToString();
                    else str = str + "     " + Properties.Resources.strPhase + " B: 5";
                    if (this.Data.countC != 0)
                        str = str + "     " + Properties.Resources.strPhase + " C: " + this.Data.countC.ToString();
                    else str = str + "     " + Properties.Resources.strPhase + " C: 5";

                    Word.Paragraphs wPs15 = doc.Paragraphs;
                    wPs15.Add(ref o13);
                    nn++;
                    doc.Paragraphs[nn].Range.Text = str;

                    // Bold centered section heading, matching the PDF's results heading.
                    str = Properties.Resources.strResultsMeasures;

                    Word.Paragraphs wPs16 = doc.Paragraphs;
                    wPs16.Add(ref o13);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphCenter;
                    doc.Paragraphs[nn].Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Font.Size = 14;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = str;

                    str = Properties.Resources.strPDLevelOnPhases + ": " + Environment.NewLine;

                    Word.Paragraphs wPs17 = doc.Paragraphs;
                    wPs17.Add(ref o13);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    doc.Paragraphs[nn].Range.Font.Bold = 0;
                    doc.Paragraphs[nn].Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Font.Color = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Text = str;

                    Word.Paragraphs wPs18 = doc.Paragraphs;
                    wPs18.Add(ref o13);
                    nn++;
                    doc.Paragraphs[nn].Alignment = Word.WdParagraphAlignment.wdAlignParagraphLeft;
                    // A 4×6 table mirroring the PDF norm table; only its header row is filled in
                    // this method, so rows 2 to 4 are empty in the saved document.
                    doc.Paragraphs[nn].Range.Tables.Add(doc.Paragraphs[nn].Range, 4, 6, ref o13, ref o12);
                    doc.Paragraphs[nn].Range.Tables[1].Borders.Enable = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Borders.OutsideColor = Word.WdColor.wdColorBlack;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Text = Properties.Resources.strPHASE1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 1).Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Text = Properties.Resources.strPDLevel_pCl;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Font.Size = 12;
                    // Sets the text color of the PD-level header cell to 25% gray.
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 2).Range.Font.ColorIndex = Word.WdColorIndex.wdGray25;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 3).Range.Text = Properties.Resources.strNorma + " 1*, " + Properties.Resources.Ed_izm_pCl;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 3).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 3).Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 4).Range.Text = Properties.Resources.strNorma + " 2*, " + Properties.Resources.Ed_izm_pCl;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 4).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 4).Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 5).Range.Text = Properties.Resources.strNorma + " 3*, " + Properties.Resources.Ed_izm_pCl;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 5).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 5).Range.Font.Size = 12;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 6).Range.Text = Properties.Resources.strNorma + " 4*, " + Properties.Resources.Ed_izm_pCl;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 6).Range.Font.Bold = 1;
                    doc.Paragraphs[nn].Range.Tables[1].Cell(1, 6).Range.Font.Size = 12;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, Properties.Resources.strCaptionError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Second reference to the same document object, used only for the save.
                Word.Document doc2 = doc;

                // The output path is fixed next to the executable, independent of the Filename
                // argument.
                object fileName2 = Application.StartupPath + "\\SystemReportResult.doc";
                object oo2 = Type.Missing;
                object oo3 = Type.Missing;
                object oo4 = Type.Missing;
                object oo5 = Type.Missing;
                object oo6 = Type.Missing;
                object oo7 = Type.Missing;
                object oo8 = Type.Missing;
                object oo9 = Type.Missing;
                object oo10 = Type.Missing;
                object oo11 = Type.Missing;
                object oo12 = Type.Missing;
                object oo13 = Type.Missing;
                object oo14 = Type.Missing;
                object oo15 = Type.Missing;
                object oo16 = Type.Missing;

                // All optional SaveAs arguments are Type.Missing, so Word uses its defaults for
                // format and other options.
                doc2.SaveAs(ref fileName2, ref oo2, ref oo3, ref oo4, ref oo5, ref oo6, ref oo7,
                    ref oo8, ref oo9, ref oo10, ref oo11, ref oo12, ref oo13,
                    ref oo14, ref oo15, ref oo16);
                // Word is made visible so the saved document can be seen and edited; the Word
                // instance is not closed by this method.
                word.Visible = true;
            }
        }

        /// <summary>
        /// The iTextSharp port takes images as encoded bytes.
        /// </summary>
        private static byte[] ImageBytes(System.Drawing.Image image, System.Drawing.Imaging.ImageFormat format)
        {
            // Encodes the image in the requested format into a memory buffer; ToArray copies out
            // exactly the bytes written, and the using block disposes the stream.
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, format);
                return ms.ToArray();
            }
        }
    }
}
