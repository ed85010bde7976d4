using System;
using System.Collections.Generic;
using CPDAInterface;

namespace CPDAexplorer
{
    /// <summary>
    /// One pulse of a group: the file it belongs to (the relative name used in
    /// PDprogramm.AnalyseArray) and its index inside that file.
    /// </summary>
    [Serializable()]
    public class simpleItem
    {
        private string _Filename;
        private int _index;

        public simpleItem(string Filename, int index)
        {
            _Filename = Filename;
            _index = index;
        }

        public string Filename { get { return _Filename; } set { _Filename = value; } }
        public int index { get { return _index; } set { _index = value; } }
    }

    /// <summary>
    /// A group of similar pulses. data holds the group's average waveform, smoothed and scaled to a
    /// peak of 1 as the compared pulses are, and Max the peak of every 50-sample block of it. The
    /// cursors (ns) and distances belong to the group; currentpulse is the member on view.
    /// </summary>
    [Serializable()]
    public class AverageControlNew
    {
        private List<simpleItem> _Items;
        private int _currentpulse;
        private string _name;
        private string _comment;
        private int _phase;
        private bool _Inverse;
        private double _Cur1;
        private double _Cur2;
        private double _Cur3;
        private double _Distance;
        private double _Distance2;
        private byte _Error;
        private int _fIndex;
        private double[] _data;
        private double[] _Max;

        /// <summary>
        /// len is the length of the average, RefLen - 1 (the last sample of a pulse block is its
        /// time stamp).
        /// </summary>
        public AverageControlNew(int len, string name, string comment)
        {
            if (len < 0) len = 0;
            _Items = new List<simpleItem>();
            _currentpulse = 0;
            _name = name;
            _comment = comment;
            _phase = 0;
            _fIndex = -1;
            _data = new double[len];
            _Max = new double[len / 50 + 1];
        }

        public List<simpleItem> Items { get { return _Items; } set { _Items = value; } }
        public int currentpulse { get { return _currentpulse; } set { _currentpulse = value; } }
        public string name { get { return _name; } set { _name = value; } }
        public string comment { get { return _comment; } set { _comment = value; } }
        public int phase { get { return _phase; } set { _phase = value; } }
        public bool Inverse { get { return _Inverse; } set { _Inverse = value; } }
        public double Cur1 { get { return _Cur1; } set { _Cur1 = value; } }
        public double Cur2 { get { return _Cur2; } set { _Cur2 = value; } }
        public double Cur3 { get { return _Cur3; } set { _Cur3 = value; } }
        public double Distance { get { return _Distance; } set { _Distance = value; } }
        public double Distance2 { get { return _Distance2; } set { _Distance2 = value; } }
        public byte Error { get { return _Error; } set { _Error = value; } }
        public int fIndex { get { return _fIndex; } set { _fIndex = value; } }
        public double[] data { get { return _data; } set { _data = value; } }
        public double[] Max { get { return _Max; } set { _Max = value; } }

        /// <summary>
        /// True when the group already holds this pulse of this file.
        /// </summary>
        public bool IsPresent(simpleItem item)
        {
            for (int i = 0; i < _Items.Count; i++)
                if (_Items[i].index == item.index && _Items[i].Filename == item.Filename) return true;
            return false;
        }

        /// <summary>
        /// Recomputes the average from the member pulses. Members whose file is no longer in the
        /// sample, or whose pulse index is past the file's pulses, are dropped first, so a group of
        /// removed files ends up empty. Each file is read once (this reloads the shared data
        /// arrays of cpdaControls).
        /// </summary>
        public void recalcData(PDprogramm Sample, ProgrammSettings PS)
        {
            int len = Sample.RefLen - 1;
            if (len < 0) len = 0;
            _data = new double[len];
            _Max = new double[len / 50 + 1];

            int k = 0;
            while (k < _Items.Count)
            {
                int f = FileIndex(Sample, _Items[k].Filename);
                if (f < 0 || _Items[k].index < 0 || _Items[k].index >= Sample.AnalyseArray[f].PDcount) _Items.RemoveAt(k);
                else k++;
            }
            if (_currentpulse > _Items.Count - 1) _currentpulse = _Items.Count - 1;
            if (_currentpulse < 0) _currentpulse = 0;
            if (_Items.Count == 0 || len == 0) return;

            MyMath m = new MyMath();
            double[] sum = new double[len];
            int n = 0;
            for (int f = 0; f < Sample.AnalyseArray.Length; f++)
            {
                bool loaded = false;
                for (int i = 0; i < _Items.Count; i++)
                {
                    if (_Items[i].Filename != Sample.AnalyseArray[f].FileName) continue;
                    if (!loaded)
                    {
                        cpdaControls.FileHeader H = new cpdaControls.FileHeader();
                        bool newfile = false;
                        if (!PDAnalyse.MeasFromFile(PS.BasePath + "\\" + Sample.AnalyseArray[f].FileName, ref H, cpdaControls.NullHeader_ID, ref newfile)) break;
                        loaded = true;
                    }
                    int[] raw = new int[Sample.RefLen];
                    for (int j = 0; j < Sample.RefLen; j++) raw[j] = cpdaControls.DataPD[j + _Items[i].index * Sample.RefLen];
                    if (_fIndex != -1) raw = Filter.BandFilter(raw, _fIndex);

                    // The same 5-point smoothing and scaling to peak 1 as the compared pulses get.
                    double[] s = new double[len];
                    for (int j = 0; j < len; j++) s[j] = raw[j];
                    for (int j = 2; j < len - 2; j++) s[j] = (raw[j - 2] + raw[j - 1] + raw[j] + raw[j + 1] + raw[j + 2]) / 5.0;
                    double pk = Math.Max(Math.Abs(m.GetMaximum(s, 0, len)), Math.Abs(m.GetMinimum(s, 0, len)));
                    if (pk == 0) continue;
                    for (int j = 0; j < len; j++) sum[j] += s[j] / pk;
                    n++;
                }
            }
            if (n == 0) return;

            double peak = 0;
            for (int j = 0; j < len; j++)
            {
                _data[j] = sum[j] / n;
                if (Math.Abs(_data[j]) > peak) peak = Math.Abs(_data[j]);
            }
            for (int j = 0; j < len; j++)
            {
                if (peak > 0) _data[j] = _data[j] / peak;
                if (Math.Abs(_data[j]) > _Max[j / 50]) _Max[j / 50] = Math.Abs(_data[j]);
            }
        }

        static int FileIndex(PDprogramm Sample, string name)
        {
            if (Sample.AnalyseArray == null) return -1;
            for (int i = 0; i < Sample.AnalyseArray.Length; i++)
                if (Sample.AnalyseArray[i].FileName == name) return i;
            return -1;
        }
    }
}
