/*
 * Serializable record of one program step holding four strings: a step number, a high-voltage
 * value, N and pcl. The constructor assigns through the properties, and each property reads and
 * writes its private field with no checks, so null or any text is stored as given. Binary
 * serialization stores those private fields by name.
 */
using System;

namespace CPDAexplorer
{
    [Serializable]
    public class ProgStep
    {
        private string Hvoltage;
        private string n;
        private string pCL;              // Амплитуда фронта-спадов
        private string NumStep;
        
        public ProgStep(string _Num, string _Hvoltage, string _n, string _pcl)
        {
            Num = _Num;
            HV = _Hvoltage;
            N = _n;
            pcl = _pcl;
        }

        public string Num
        {
            get
            {
                return NumStep;
            }
            set
            {
                NumStep = value;
            }
        }

        public string HV
        {
            get
            {
                return Hvoltage;
            }
            set
            {
                Hvoltage = value;
            }
        }

        public string N
        {
            get
            {
                return n;
            }
            set
            {
                n = value;
            }
        }

        public string pcl
        {
            get
            {
                return pCL;
            }
            set
            {
                pCL = value;
            }
        }
    }
}
