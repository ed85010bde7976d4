/*
 * Holds the heading details for a report: organisation and tester names, a cable description and
 * its length as text, year and time strings, an optional logo bitmap with an on/off flag, a
 * segment array and count, and a summary. Every property reads and writes its backing field
 * directly, with no checks or conversions. The class is marked serializable so an instance can be
 * stored whole.
 */
using System;
using Microsoft.Office.Interop.Word;
using Steema.TeeChart;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace CPDAexplorer
{
     [Serializable()]
    public class ReportHeader
    {
        private string _Firm;
        private string _Departament;
        private string _FirmTester;
        private string _Cable;
        private string _AddInfo;
        private string _PersonOfDiagnost;
        private string _PersonJob;
        private int[] _Segments;

        

        private string _DTime;
        private string _CableLen;
        private string _Year;

        private System.Drawing.Bitmap _Logo;
        private bool _AddLogo;
        private string _CableLenDoc;
        private string _Number;
        private int _nSeg;
        private string _Summary;
		/// <summary>
		/// Leaves every field at its default: strings, Logo and Segments are null, AddLogo is false
		/// and nSeg is zero.
		/// </summary>
		public ReportHeader()
		{
		}
        /// <summary>
        /// This is stored apart from Segments, and nothing here keeps it equal to Segments.Length.
        /// </summary>
        public int nSeg
        {
            get { return _nSeg; }
            set { _nSeg = value; }
        }
        public string Number
        {
            get { return _Number; }
            set { _Number = value; }
        }
        /// <summary>
        /// This is only a flag: setting it true does not require Logo to be set, and setting Logo
        /// does not switch it on.
        /// </summary>
        public bool AddLogo
        {
            get { return _AddLogo; }
            set { _AddLogo = value; }
        }
        public System.Drawing.Bitmap Logo
        {
            get { return _Logo; }
            set { _Logo = value; }
        }
        public string PersonJob
        {
            get { return _PersonJob; }
            set { _PersonJob = value; }
        }
        public string Year
        {
            get { return _Year; }
            set { _Year = value; }
        }
        public string CableLen
        {
            get { return _CableLen; }
            set { _CableLen = value; }
        }
        /// <summary>
        /// This is kept as text separate from CableLen, so the two can hold different values.
        /// </summary>
        public string CableLenDoc
        {
            get { return _CableLenDoc; }
            set { _CableLenDoc = value; }
        }

        public string Firm
        {
            get { return _Firm; }
            set { _Firm = value; }
        }

        public string Departament
        {
            get { return _Departament; }
            set { _Departament = value; }
        }

        public string FirmTester
        {
            get { return _FirmTester; }
            set { _FirmTester = value; }
        }

        public string Cable
        {
            get { return _Cable; }
            set { _Cable = value; }
        }
        public string AddInfo
        {
            get { return _AddInfo; }
            set { _AddInfo = value; }
        }
        public string Summary
        {
            get { return _Summary; }
            set { _Summary = value; }
        }
        public string PersonOfDiagnost
        {
            get { return _PersonOfDiagnost; }
            set { _PersonOfDiagnost = value; }
        }
        /// <summary>
        /// The getter returns the stored array itself, so changes made to its elements through the
        /// result are seen by this header.
        /// </summary>
        public int[] Segments
        {
            get { return _Segments; }
            set { _Segments = value; }
        }
        public string DTime
        {
            get { return _DTime; }
            set { _DTime = value; }
        }
    }
}
