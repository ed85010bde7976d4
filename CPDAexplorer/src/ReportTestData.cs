/*
 * Holds a test's measured values for a report in three parallel sets named A, B and C. Each set
 * has a PD level, two F levels, a frequency, a capacitance, a Tan value, a count and a DefectItem
 * array, and the class adds a cable type and a summary. The properties pass values straight to
 * their fields without checks. The class is serializable so it can be stored with the rest of the
 * report.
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
    public class ReportTestData
    {

        /// <summary>
        /// Members take the numbers 0 to 11 in declaration order, so NoStandart is 0 and is the
        /// default. Inserting or reordering members shifts the numbers of later ones, so values
        /// stored earlier would then read back as different types.
        /// </summary>
        public enum CableType { NoStandart,PaperOil6,PaperOil10,PaperOil20,PaperOil33,PaperOil35,Polyetilen6,Polyetilen10,Polyetilen20,Polyetilen33,Polyetilen35,Polyvinylchloride6kV}

        /// <summary>
        /// Summary starts as an empty string rather than null, and the type starts as NoStandart.
        /// The PD levels are set to zero here, other numbers are zero by default, and the three
        /// defect arrays stay null until assigned.
        /// </summary>
        public ReportTestData()
        {
            _PDlevelA = 0;
            _PDlevelB = 0;
            _PDlevelC = 0;
            _Summary = "";
            _Ctype = CableType.NoStandart;
             
        }
      
      
        private string _Summary;
        private CableType _Ctype;
        private double _PDlevelA;
  
  double _PDlevelB;
        double _PDlevelC;
        int _FLevelA;
        int _FLevelB;
        int _FLevelC;
        /// <summary>
        /// FLevel and FLowLevel are plain ints, and no order is enforced between the two values of
        /// a set.
        /// </summary>
        int _FLowLevelA;
        int _FLowLevelB;
        int _FLowLevelC;
        DefectItem[] _defA;
        DefectItem[] _defB;
        DefectItem[] _defC;
        double _freqA;
        double _freqB;
        double _freqC;
        double _capacitanceA;
        double _capacitanceB;
        double _capacitanceC;
        double _TanA;
        double _TanB;
        double _TanC;
        /// <summary>
        /// These are kept apart from the defect arrays; nothing here sets countA, countB or countC
        /// from the arrays' lengths.
        /// </summary>
        int _countA;
        int _countB;
        int _countC;
        public string Summary
        { get { return _Summary; } set { _Summary = value; } }
        public int countA
        { get { return _countA; } set { _countA = value; } }
        public int countB
        { get { return _countB; } set { _countB = value; } }
        public int countC
        { get { return _countC; } set { _countC = value; } }
        public CableType CType
        { get { return _Ctype; } set { _Ctype = value; } }
        public double freqA
        { get { return _freqA; } set { _freqA = value; } }
        public double freqB
        { get { return _freqB; } set { _freqB = value; } }
        public double freqC
        { get { return _freqC; } set { _freqC = value; } }

        public double capacitanceA
        { get { return _capacitanceA; } set { _capacitanceA = value; } }
        public double capacitanceB
        { get { return _capacitanceB; } set { _capacitanceB = value; } }
        public double capacitanceC
        { get { return _capacitanceC; } set { _capacitanceC = value; } }

        public double TanA
        { get { return _TanA; } set { _TanA = value; } }
        public double TanB
        { get { return _TanB; } set { _TanB = value; } }
        public double TanC
        { get { return _TanC; } set { _TanC = value; } }
        public DefectItem[] defA
        { get { return _defA; } set { _defA = value; } }
        public DefectItem[] defB
        { get { return _defB; } set { _defB = value; } }
        public DefectItem[] defC
        { get { return _defC; } set { _defC = value; } }
        public int FLevelA
        { get { return _FLevelA; } set { _FLevelA = value; } }
        public int FLevelB
        { get { return _FLevelB; } set { _FLevelB = value; } }
        public int FLevelC
        { get { return _FLevelC; } set { _FLevelC = value; } }

        public int FLowLevelA
        { get { return _FLowLevelA; } set { _FLowLevelA = value; } }
        public int FLowLevelB
        { get { return _FLowLevelB; } set { _FLowLevelB = value; } }
        public int FLowLevelC
        { get { return _FLowLevelC; } set { _FLowLevelC = value; } }

        public double PDlevelA
        { get { return _PDlevelA; } set { _PDlevelA = value; } }
        public double PDlevelB { get { return _PDlevelB; } set { _PDlevelB = value; } }
        public double PDlevelC { get { return _PDlevelC; } set { _PDlevelC = value; } }
    }
}
