/*
 * Collects the measurement items of one cable test into AnalyseArray and derives per-phase
 * summaries from them. ItemAdd is the entry point: the first accepted item seeds the cable
 * parameters (length, reference length, sensitivity, KuMain, segment lengths and the nxMap sample
 * count). Later PD items must match that length within about 3 percent and must not have a shorter
 * reference length. The Get methods scan AnalyseArray by phase and item type, reading PD items for
 * pulse levels and voltages and TG items for frequency, capacitance and Tg, while RefreshCounters
 * recounts pulses from their accept and error flags. A null AnalyseArray stands for an empty
 * sample, which the Get methods and RefreshCounters check for and both ItemRemove overloads
 * restore when the last item goes. TempContainer is a resizable holder of strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using System.Globalization;
namespace CPDAexplorer
{
    [Serializable]public class PDprogramm
    {
        /// <summary>
        /// The numeric values match the int phase that the Get methods compare with
        /// AnalyseItem.Phase, so (int)Phase.C passes 2.
        /// </summary>
        public enum Phase : int 
        {
            A = 0,
            B = 1,
            C = 2
        };
        /// <summary>
        /// Null means no items, and it is set back to null when the last item is removed.
        /// </summary>
        AnalyseItem[] _AnalyseArray;
        string _Firm;
        string _Departament;
        string _Cable;

        /// <summary>
        /// _cFile and _cPD start at -1 in the constructor, and ItemAdd sets both to 0 when the
        /// first item is added.
        /// </summary>
        int _cFile;
        int _cPD;

        int _Positive;
        int _Negative;
        int _Accepted;
        int _AllPulses;
        int _NoEvaluate;
        int _Errors;
        int _CableLen;
        /// <summary>
        /// A value of 0 means no PD item has supplied cable parameters yet; while it stays 0,
        /// ItemAdd seeds them from the next PD item.
        /// </summary>
        int _RefLen;
        float _Sens;
        float _KuMain;
        string _Comment;

        /// <summary>
        /// Supplies Language to the constructor and ShowAddErrors to ItemAdd.
        /// </summary>
        ProgrammSettings PS;

        string _ReportComment;

        /// <summary>
        /// Sample count for the round trip over CableLen, recomputed by ItemAdd whenever CableLen
        /// is set or grows.
        /// </summary>
        int _nxMap;
        int _nSeg;
        int[] _SLen;

        ReportCPDA _Report;

        double _noiseFilter;
        /// <summary>
        /// Largest accepted pulse amplitude among PD items of the phase, each AbsVAmpl scaled by
        /// 1000 and by its own item's Sens; pulses with aFlag false are ignored. Returns 0 when
        /// there are no such pulses. For example, amplitudes 0.002 and 0.005 with Sens 10 give 50.
        /// </summary>
        public double GetLevelMaxPcl(int phase)
        {
            double LVal = 0.0;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if ((AnalyseArray[index].Phase == phase) && (AnalyseArray[index].Type == (int)AnalyseItem.TMType.PD))
                    {
                        for (int i = 0; i < AnalyseArray[index].PDcount; i++)
                        {
                            if (AnalyseArray[index].aFlag[i])
                            {
                                if (LVal <= AnalyseArray[index].Info[i].AbsVAmpl * 1000.0 * AnalyseArray[index].Sens)
                                    LVal = AnalyseArray[index].Info[i].AbsVAmpl * 1000.0 * AnalyseArray[index].Sens;
                            }
                        }
                    }
                }
            }
            return LVal;
        }
        /// <summary>
        /// Lowest HVol among the phase's PD items that hold at least one accepted pulse. The first
        /// pass finds the highest HVol as the starting value, so if no item has an accepted pulse
        /// the highest HVol is returned, or 0 if the phase has no PD items. Example: HVol 10 (none
        /// accepted), 20 and 30 (both with accepted pulses) gives 20; with no accepted pulses
        /// anywhere it gives 30.
        /// </summary>
        public int GetFLevel(int phase)
        {
            int F = 0;
            int LVol = 0;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if ((AnalyseArray[index].Phase == phase) && (AnalyseArray[index].Type == (int)AnalyseItem.TMType.PD))
                        if (AnalyseArray[index].HVol > LVol)
                            LVol = AnalyseArray[index].HVol;
                }
                F = LVol;
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if ((AnalyseArray[index].Phase == phase) && (AnalyseArray[index].Type == (int)AnalyseItem.TMType.PD))
                    {
                        // Only whether an accepted pulse exists matters, so the loop stops at the
                        // first one found.
                        for (int i = AnalyseArray[index].PDcount - 1; i >= 0; i--)
                        {
                            if (AnalyseArray[index].aFlag[i])
                            {
                                if (AnalyseArray[index].HVol < F)
                                    F = AnalyseArray[index].HVol;
                                break;
                            }
                        }
                    }
                }
            }

            return F;
        }
        /// <summary>
        /// Walks the phase's PD items in array order, with F holding the HVol of the item last
        /// walked; items whose HVol is lower than that are skipped. For each walked item, the last
        /// accepted pulse with a positive AnalyseItem.GetFLevel gives t. When the voltage changes,
        /// tF restarts at the item's HVol, and t replaces it when not larger, so items sharing one
        /// voltage keep the smallest t. Trace: HVol 10 with t 8, then HVol 20 with t 25, gives tF 8
        /// and then 20, so 20 is returned.
        /// </summary>
        public int GetFLowLevel(int phase)
        {
            int F = 0;
            int tF = 0;
            int t = 0;
            
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if ((AnalyseArray[index].Phase == phase) && (AnalyseArray[index].Type == (int)AnalyseItem.TMType.PD))
                        if (!(AnalyseArray[index].HVol < F))
                        {
                            for (int i = AnalyseArray[index].PDcount - 1; i >= 0; i--)
                            {
                                if (AnalyseArray[index].aFlag[i])
                                {
                                    t = AnalyseArray[index].GetFLevel(i);
                                    if (t > 0)
                                    {
                                        if (F != AnalyseArray[index].HVol)
                                            tF = AnalyseArray[index].HVol;
                                        if (t <= tF)
                                        {
                                            tF = t;
                                        }

                                        break;
                                    }
                                }
                            }
                            F = AnalyseArray[index].HVol;
                        }
                }
            }
            // When no positive pulse level was found, the HVol of the last walked item is
            // returned, or 0 if no item was walked.
            if (tF == 0)
                tF = F;
            return tF;
        }
        /// <summary>
        /// Takes Lfreq from the last TG item of the phase whose Lfreq is positive. Without one, it
        /// falls back to the item of the phase, of any type, with the highest positive HVol, with
        /// later items winning ties because of &gt;=, and returns that item's Lfreq even if it is
        /// 0.
        /// </summary>
        public double GetFreq(int Phase)
        {
            int V = 0;
            double F = 0.0;
            bool F1 = false;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if (AnalyseArray[index].Type == (int)AnalyseItem.TMType.TG)
                        if (AnalyseArray[index].Phase == Phase)
                        {
                            if (AnalyseArray[index].Lfreq > 0.0)
                            {
                                F = AnalyseArray[index].Lfreq;
                                F1 = true;
                            }
                        }
                }

                if (!F1)
                {
                    for (int index = 0; index < AnalyseArray.Length; index++)
                    {
                        if ((AnalyseArray[index].Phase == Phase) && (AnalyseArray[index].HVol > 0))
                        {
                            if (AnalyseArray[index].HVol >= V)
                            {
                                F = AnalyseArray[index].Lfreq;
                                V = AnalyseArray[index].HVol;
                            }
                        }
                    }
                }
            }
            return F;
        }
        /// <summary>
        /// Capacitance of the last TG item of the phase that has a positive value; 0 when none has
        /// one.
        /// </summary>
        public double GetCapacitance(int Phase)
        {
            double C = 0.0;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if (AnalyseArray[index].Type == (int)AnalyseItem.TMType.TG)
                        if (AnalyseArray[index].Phase == Phase)
                        {
                            if (AnalyseArray[index].Capacitance > 0.0)
                                C = AnalyseArray[index].Capacitance;
                        }
                }
            }
            return C;
        }
        /// <summary>
        /// Same selection as GetCapacitance applied to Tg, with the value multiplied by 100, so
        /// 0.004 becomes 0.4.
        /// </summary>
        public double GetTan(int Phase)
        {
            double C = 0.0;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    if (AnalyseArray[index].Type == (int)AnalyseItem.TMType.TG)
                        if (AnalyseArray[index].Phase == Phase)
                        {
                            if (AnalyseArray[index].Tg > 0.0)
                                C = AnalyseArray[index].Tg * 100;
                        }
                }
            }
            return C;
        }
        /// <summary>
        /// Appends one slot holding 0 to SLen; Array.Resize copies into a new array, so SLen no
        /// longer refers to the array it held before.
        /// </summary>
        public void ResizeSLen()
        {
            Array.Resize<int>(ref _SLen, SLen.Length + 1);

        }
        /// <summary>
        /// Counters start at 0 and cFile and cPD at -1. The calling thread's culture, for both
        /// formatting and resource lookup, is switched to match PS.Language when it is en, ru, es
        /// or zh; any other value leaves the thread's culture unchanged. Later number formatting on
        /// this thread follows whichever culture is set.
        /// </summary>
        public PDprogramm(ProgrammSettings _PS)
        {
            _cPD = -1;
            _cFile = -1;
            _Sens = 0;
            Positive = 0;
            Negative = 0;
            Accepted = 0;
            Errors = 0;

            NoiseFilter = 0.2;
            UseCorrection = true;

            PS = _PS;
            _RefLen = 0;
            if (PS.Language == "en")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-GB");
            }
            if (PS.Language == "ru")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("ru-RU");
            }
            if (PS.Language == "es")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("es-ES");
            }
            if (PS.Language == "zh")
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("zh");
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh");
            }
            // This is read after the culture switch, so the resource lookup uses the new UI
            // culture.
            _ReportComment = Properties.Resources.strDiagPersonComment;
        }
        public List<AverageControlNew> AControl { get; set; }
        public List<AverageControlNew> AControlAccept { get; set; }
        double _parameterPDexist = .25;


        public double parameterPDexist
        {
            get { return _parameterPDexist; }
            set { _parameterPDexist = value; }
        }

        public double NoiseFilter
        {
            get { return _noiseFilter; }
            set { _noiseFilter = value; }
        }


        bool _UseCorrection ;
        public bool UseCorrection
        {
            get { return _UseCorrection; }
            set { _UseCorrection = value; }
        }
        public ReportCPDA Report
        {
            get { return _Report; }
            set { _Report = value; }
        }
        
        public int[] SLen
        {
            get { return _SLen; }
            set { _SLen = value; }
        }
        public int nSeg
        {
            get { return _nSeg; }
            set { _nSeg = value; }
        }
        public int nxMap
        {
            get { return _nxMap; }
            set { _nxMap = value; }
        }
        
        public string ReportComment
        {
            get { return _ReportComment; }
            set { _ReportComment = value; }
        }
        public string Comment
        {
            get { return _Comment; }
            set { _Comment = value; }
        }
        public int CableLen
        {
            get { return _CableLen; }
            set { _CableLen = value; }
        }
        public int RefLen
        {
            get { return _RefLen; }
            set { _RefLen = value; }
        }
        public float Sens
        {
            get { return _Sens; }
            set { _Sens = value; }
        }
        public float KuMain
        {
            get { return _KuMain; }
            set { _KuMain = value; }
        }
        public int Positive
        {
            get { return _Positive; }
            set { _Positive = value; }
        }
        public int Negative
        {
            get { return _Negative; }
            set { _Negative = value; }
        }
        public int Accepted
        {
            get { return _Accepted; }
            set { _Accepted = value; }
        }
        public int AllPulses
        {
            get { return _AllPulses; }
            set { _AllPulses = value; }
        }
        public int NoEvaluate
        {
            get { return _NoEvaluate; }
            set { _NoEvaluate = value; }
        }
        public int Errors
        {
            get { return _Errors; }
            set { _Errors = value; }
        }
        public int cFile
        {
            get { return _cFile; }
            set { _cFile = value; }
        }
        public int cPD
        {
            get { return _cPD; }
            set { _cPD = value; }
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
        public string Cable
        {
            get { return _Cable; }
            set { _Cable = value; }
        }
        public AnalyseItem[] AnalyseArray
        {
            get { return _AnalyseArray; }
            set { _AnalyseArray = value; }
        }
        
        /// <summary>
        /// Appends a measurement unless it is rejected; a rejection returns silently, or after a
        /// message box when PS.ShowAddErrors is set. The first item must have a .pdm or .ttm
        /// extension and seeds cFile, cPD and, for a PD item, the cable parameters. Later items are
        /// checked only for a repeated FileName and, if they are PD items, for a matching length.
        /// </summary>
        public void ItemAdd(AnalyseItem Item)
        {
            FileInfo fi = new FileInfo( Item.FileName);
            if (AnalyseArray != null)
            {
                if (Dubles(Item.FileName))
                {
                    if (PS.ShowAddErrors)
                        MessageBox.Show(Properties.Resources.strFilaExistInSample);
                    return;
                }
                else
                {
                    if (Item.Type == (int)AnalyseItem.TMType.PD)
                    {
                        // RefLen still being 0 means earlier items set no cable parameters, so
                        // this PD item seeds them and then passes the check below against itself.
                        if (RefLen == 0)
                        {
                            RefLen = Item.RefLen;
                            CableLen = Item.Cinfo.CLen;
                            Sens = Item.Sens;
                            KuMain = Item.Cinfo.KuMain;
                            nSeg = Item.Cinfo.nSeg;
                            SLen = Item.Cinfo.SLen;
                            // nxMap counts periods of Freq in the round trip 2*CableLen*KuMain
                            // divided by the speed of light; for example, CableLen 1000, KuMain
                            // 1.5 and Freq 1e8 give 1000.69, truncated to 1000.
                            nxMap = (int)(2 * CableLen * KuMain * (float)Item.Freq / 2.9979245e8f);
                        }
                        // The tolerance is CableLen/33 in integer division, about 3 percent: with
                        // CableLen 1000 it is 30, so lengths 970 to 1030 pass. An item whose
                        // RefLen is below the established RefLen is also rejected.
                        if ((Math.Abs(Item.Cinfo.CLen - CableLen) > CableLen / 33) || (Item.RefLen < RefLen))
                        {
                            if (PS.ShowAddErrors) 
                                MessageBox.Show(Properties.Resources.strOnlyMeasTheSameLengthMayBeAdded);
                            return;
                        }
                        // A longer accepted item widens CableLen, and with it the tolerance for
                        // later items, and nxMap is recomputed with this item's Freq.
                        if (Item.Cinfo.CLen > CableLen) 
                        {
                            CableLen = Item.Cinfo.CLen;
                            nxMap = (int)(2 * CableLen * KuMain * (float)Item.Freq / 2.9979245e8f);
                        }
                    }
                    // Grows the array by one and copies the existing references; non-PD items
                    // reach this point without any length check.
                    AnalyseItem[] temp = AnalyseArray;
                    AnalyseArray = new AnalyseItem[temp.Length + 1];
                    for (int i = 0; i < temp.Length; i++)
                    {
                        AnalyseArray[i] = temp[i];
                    }
                    AnalyseArray[temp.Length] = Item;
                }
            }
            else
            {
                // Only the first item's extension is checked, and the comparison is exact, so
                // ".PDM" is refused.
                if ((fi.Extension != ".pdm") && (fi.Extension != ".ttm"))
                {
                    if (PS.ShowAddErrors)
                        MessageBox.Show(Properties.Resources.strOnlyMeasMayBeAdded);
                    return;
                }
                cPD = 0;
                cFile = 0;
                if (Item.Type == (int)AnalyseItem.TMType.PD)
                {
                    RefLen = Item.RefLen;
                    CableLen = Item.Cinfo.CLen;
                    Sens = Item.Sens;
                    KuMain = Item.Cinfo.KuMain;
                    nxMap = (int)(2 * CableLen * KuMain * (float)Item.Freq / 2.9979245e8f);
                    nSeg = Item.Cinfo.nSeg;
                    SLen = Item.Cinfo.SLen;
                    // Only a PD item added as the very first item gets this; a PD item that seeds
                    // through the RefLen == 0 branch keeps its own first segment length.
                    SLen[0] = 10;
                }
                AnalyseArray = new AnalyseItem[1];
                AnalyseArray[0] = Item;
            }
        }
        /// <summary>
        /// True when an item with exactly the same FileName string is already in the sample; the
        /// caller checks AnalyseArray for null first.
        /// </summary>
        bool Dubles(string Filename)
        {
            
            for (int i = 0; i < AnalyseArray.Length; i++)
            {
                if (AnalyseArray[i].FileName == Filename)
                    return true;
            }
            return false;
            
        }
        /// <summary>
        /// Removes the item at index by copying every other item into an array one shorter. An
        /// index at or past the end shows a message box regardless of PS.ShowAddErrors. Cable
        /// parameters and counters are not recalculated here.
        /// </summary>
        public void ItemRemove(int index)
        {
            if (index < AnalyseArray.Length)
            {
                AnalyseItem[] temp = new AnalyseItem[AnalyseArray.Length - 1];
                for (int i = 0; i < temp.Length; i++)
                {
                    if (i < index)
                        temp[i] = AnalyseArray[i];
                    else
                        temp[i] = AnalyseArray[i + 1];
                }
                AnalyseArray = temp;
                // An empty sample is stored as null, which sends the next ItemAdd through its
                // first-item branch.
                if (temp.Length == 0) AnalyseArray = null;
            }
            else 
            {
                MessageBox.Show(Properties.Resources.strInvalidIndexDel);
            }
        }
        /// <summary>
        /// Recounts every pulse of every item from its flags. An accepted pulse counts as Accepted
        /// and as Positive (Polarity 0) or Negative; otherwise it counts as Errors if flagged, else
        /// as NoEvaluate. Hence Accepted + Errors + NoEvaluate equals AllPulses, and Positive +
        /// Negative equals Accepted.
        /// </summary>
        public void RefreshCounters()
        {
            Accepted = 0;
            Positive = 0;
            Negative = 0;
            Errors = 0;
            AllPulses = 0;
            NoEvaluate = 0;
            if (AnalyseArray != null)
            {
                for (int index = 0; index < AnalyseArray.Length; index++)
                {
                    for (int c = 0; c < AnalyseArray[index].PDcount; c++)
                    {
                        if (AnalyseArray[index].aFlag[c])
                        {
                            Accepted++;
                            // Acceptance takes precedence over an earlier error mark, which is
                            // cleared so the item's flags agree with the counts.
                            AnalyseArray[index].Error[c] = false;
                            if (AnalyseArray[index].Info[c].Polarity == 0)
                                Positive++;
                            else
                                Negative++;
                        }
                        else if (AnalyseArray[index].Error[c])
                            Errors++;
                        else
                            NoEvaluate++;
                        AllPulses++;
                    }
                }
            }

        }
        /// <summary>
        /// Removes several items using one cursor into indexes, so indexes must be non-empty,
        /// ascending and without repeats; an index lower than the one before it is never matched.
        /// Kept items are compacted into the front of the current array, which works because the
        /// write position num never passes the read position i, and are then copied into an array
        /// of the kept length. Example: five items with indexes {1, 3} keep items 0, 2 and 4.
        /// </summary>
        public void ItemRemove(int[] indexes)
        {
            int num = 0;
            int index = 0;
            AnalyseItem[] temp = AnalyseArray;
            for (int i = 0; i < AnalyseArray.Length; i++)
            {
                if (i != indexes[index])
                {
                    temp[num] = AnalyseArray[i];
                    num++;
                }
                else
                {
                    // The cursor stops on the last index, which no later i can equal.
                    if (index < indexes.Length - 1)
                        index++;
                }
            }
            AnalyseArray = new AnalyseItem[num];
            for (int i = 0; i < num; i++) AnalyseArray[i] = temp[i];
            if (num == 0) AnalyseArray = null;
        }
    }
    /// <summary>
    /// SetStringCount must create the array before SetString can fill it.
    /// </summary>
    [Serializable] public class TempContainer
    {
        string[] _containerString;
        public TempContainer()
        { }
        public string[] cString
        {
            get { return _containerString; }
            set { _containerString = value; }
        }
        /// <summary>
        /// Resizes the array to Count, keeping the first min(old length, Count) strings and leaving
        /// new slots null; growing from 2 to 4 keeps both strings and adds two nulls, and shrinking
        /// to 1 keeps only the first.
        /// </summary>
        public void SetStringCount(int Count)
        {
            if (_containerString != null)
            {
                string[] _tempcontainer = new string[_containerString.Length];
                _tempcontainer = _containerString;
                _containerString = new string[Count];
                for (int i = 0; i < Count; i++)
                {
                    if (i < _tempcontainer.Length)
                        _containerString[i] = _tempcontainer[i];
                }
            }
            else
            {
                _containerString = new string[Count];
            }
        }
        /// <summary>
        /// Writes value at index; an index at or beyond the length is ignored without error.
        /// </summary>
        public void SetString(int index, string value)
        {
            if (index < _containerString.Length)
            {
                _containerString[index] = value;
            }
        }
    }

    [Serializable]
    public class cpdaControl
    { 
    
    }
}
