/*
 * Holds one device snapshot as five settable references to the interface types plus a dataOK flag,
 * with no checks between them; it is marked Serializable so the whole snapshot can be stored at
 * once.
 */
using System;
using static CPDAInterface.cpdaControls;

namespace CPDAexplorer
{
    /// <summary>
    /// Serialization covers the private fields, so each field's type must itself be serializable.
    /// </summary>
    [Serializable]
    public class DeviceImage
    {
        private CableInfo _Cinf;
        private Esetup _ES;
        private HVCinfo _HVCinf;
        private Programm _Prog;
        private Setup _Set;
        private bool _dataOK;
        public DeviceImage()
        {
            // The flag starts false while all five references are still null.
            dataOK = false;
           
        }
        public bool dataOK
        {
            get { return _dataOK; }
            set { _dataOK = value; }
        }

        public CableInfo Cinf
        {
            get { return _Cinf; }
            set { _Cinf = value; }
        }
        public Esetup ES
        {
            get { return _ES; }
            set { _ES = value; }
        }
        public HVCinfo HVCinf
        {
            get { return _HVCinf; }
            set { _HVCinf = value; }
        }
        public Programm Prog
        {
            get { return _Prog; }
            set { _Prog = value; }
        }
        public Setup Set
        {
            get { return _Set; }
            set { _Set = value; }
        }
    }
}
