using System;
using CPDAInterface;

namespace CPDAexplorer
{
    /// <summary>
    /// One measurement file of a sample. The path is kept relative to PS.BasePath; everything the
    /// sample needs of the file (type, pulses, header values, per-pulse flags and info) is read
    /// from the file once, when the item is created. Ready is set only when the file was read and
    /// holds something to analyse.
    /// </summary>
    [Serializable()]
    public class AnalyseItem
    {
        public enum TMType : int
        {
            PD = 0,
            TG = 3
        };

        private string _FileName;
        private byte _Phase;
        private int _Type;
        private int _PDcount;
        private bool[] _aFlag;
        private bool[] _Error;
        private bool[] _AutoCheck;
        private PDinfo[] _Info;
        private int[] _FLevel;
        private bool _Inverse;
        private int _HVol;
        private int _PCl;
        private cpdaControls.CableInfo _Cinfo;
        private double _MaxV;
        private float _Sens;
        private float _KofA;
        private int _RefLen;
        private int _Freq;
        private double _Lfreq;
        private double _Capacitance;
        private double _Tg;
        private bool _Ready;

        /// <summary>
        /// relPath is relative to the program's base folder (Form1.PS.BasePath), as the file tree
        /// gives it; phase is 0, 1 or 2 for A, B, C.
        /// </summary>
        public AnalyseItem(string relPath, byte phase)
        {
            _FileName = relPath;
            _Phase = phase;
            _Ready = false;
            _PDcount = 0;
            _aFlag = new bool[0];
            _Error = new bool[0];
            _AutoCheck = new bool[0];
            _Info = new PDinfo[0];
            _FLevel = new int[0];

            cpdaControls.FileHeader H = new cpdaControls.FileHeader();
            bool newfile = false;
            // ID 0 forces the file to be read, and leaves the shared data arrays marked so that the
            // next reader with its own ID reads its file again.
            if (!PDAnalyse.MeasFromFile(Form1.PS.BasePath + "\\" + relPath, ref H, cpdaControls.NullHeader_ID, ref newfile)) return;

            _Type = H.typeFile;
            _HVol = H.Dparams.HVol;
            _PCl = H.Dparams.pCl;
            _Sens = H.Dparams.sensitivity;
            _KofA = H.Dparams.KofA;
            _Inverse = H.inverse != 0;
            _Cinfo = H.CInfo;
            _Freq = (int)H.RegPDFreq;
            _Lfreq = H.FreqLF;

            if (_Type == (int)TMType.TG)
            {
                double freq = 0, C = 0, tg = 0;
                Steema.TeeChart.TChart noChart = null;
                cpdaControls.CalculateTg(ref freq, ref C, ref tg, ref noChart, H);
                if (freq > 0) _Lfreq = freq;
                // Capacitance is kept in microfarads, the loss tangent as a fraction.
                _Capacitance = C * 1000000.0;
                _Tg = tg;
                _Ready = true;
                return;
            }
            if (_Type != (int)TMType.PD) return;

            _RefLen = cpdaControls.cInd(H.Dparams.nReg);
            if (_RefLen == 0) return;
            _PDcount = (int)H.NPart;
            if ((long)_PDcount * _RefLen > H.NpPD) _PDcount = (int)(H.NpPD / (uint)_RefLen);
            _aFlag = new bool[_PDcount];
            _Error = new bool[_PDcount];
            _AutoCheck = new bool[_PDcount];
            _Info = new PDinfo[_PDcount];
            _FLevel = new int[_PDcount];

            int[] buf = new int[_RefLen];
            for (int p = 0; p < _PDcount; p++)
            {
                for (int i = 0; i < _RefLen; i++) buf[i] = cpdaControls.DataPD[i + p * _RefLen];
                int[] b1 = null, b2 = null, b3 = null;
                PDAnalyse.rInfo r = PDAnalyse.ASignal(buf, _RefLen, 0.25, false, H, 0, 0, 0, ref b1, ref b2, ref b3);
                PDinfo info = new PDinfo();
                info.Polarity = r.pol1;
                info.PhaseZone = r.ph;
                info.Phase = phase;
                info.CusorTime[0] = (float)(r.Left1 * 1e9F / (float)H.RegPDFreq);
                info.CusorTime[1] = (float)(r.Left2 * 1e9F / (float)H.RegPDFreq);
                info.CusorTime3 = (float)(r.Left3 * 1e9F / (float)H.RegPDFreq);
                // The same distance rule as the pulse view: the cursor gap is a round trip, counted
                // back from the far end, or from the near end for an inverted file.
                double dl = Math.Abs(info.CusorTime[1] - info.CusorTime[0]) * 2.99792458E+08f / (2f * _Cinfo.KuMain * 1.0E9f);
                double d = _Inverse ? dl : _Cinfo.CLen - dl;
                if (!_Inverse && d < 0) d = _Cinfo.CLen;
                if (_Inverse && d > _Cinfo.CLen) d = 0;
                info.Distance = (float)d;
                info.RealAbsVAmpl = (H.version == 4) ? r.Area1 : r.AbsVAmpl1;
                info.AbsVAmpl = info.RealAbsVAmpl;
                _Info[p] = info;
                if (r.AbsVAmpl1 > _MaxV) _MaxV = r.AbsVAmpl1;

                // The test voltage at the moment of the pulse: the block's time stamp (in
                // TimeConst units) picks the low-frequency sample.
                double t = (double)cpdaControls.DataPD[_RefLen * (p + 1) - 1] * H.TimeConst;
                long li = (long)Math.Round(t * H.RegLFFreq);
                if (li < 0) li = 0;
                if (li > (long)H.NLF - 1) li = (long)H.NLF - 1;
                if (li >= 0) _FLevel[p] = (int)Math.Round(Math.Abs(cpdaControls.tv(cpdaControls.DataLF[li], "SLOW_ADC", H)));
            }
            _Ready = _PDcount > 0;
        }

        /// <summary>
        /// Test voltage (V) on the cable when the pulse was registered; 0 for a pulse out of range.
        /// </summary>
        public int GetFLevel(int pulse)
        {
            if (_FLevel == null || pulse < 0 || pulse >= _FLevel.Length) return 0;
            return _FLevel[pulse];
        }

        public string FileName { get { return _FileName; } set { _FileName = value; } }
        public byte Phase { get { return _Phase; } set { _Phase = value; } }
        public int Type { get { return _Type; } set { _Type = value; } }
        public int PDcount { get { return _PDcount; } set { _PDcount = value; } }
        public bool[] aFlag { get { return _aFlag; } set { _aFlag = value; } }
        public bool[] Error { get { return _Error; } set { _Error = value; } }
        public bool[] AutoCheck { get { return _AutoCheck; } set { _AutoCheck = value; } }
        public PDinfo[] Info { get { return _Info; } set { _Info = value; } }
        public bool Inverse { get { return _Inverse; } set { _Inverse = value; } }
        public int HVol { get { return _HVol; } set { _HVol = value; } }
        public int PCl { get { return _PCl; } set { _PCl = value; } }
        public cpdaControls.CableInfo Cinfo { get { return _Cinfo; } set { _Cinfo = value; } }
        public double MaxV { get { return _MaxV; } set { _MaxV = value; } }
        public float Sens { get { return _Sens; } set { _Sens = value; } }
        public float KofA { get { return _KofA; } set { _KofA = value; } }
        public int RefLen { get { return _RefLen; } set { _RefLen = value; } }
        public int Freq { get { return _Freq; } set { _Freq = value; } }
        public double Lfreq { get { return _Lfreq; } set { _Lfreq = value; } }
        public double Capacitance { get { return _Capacitance; } set { _Capacitance = value; } }
        public double Tg { get { return _Tg; } set { _Tg = value; } }
        public bool Ready { get { return _Ready; } set { _Ready = value; } }
    }
}
