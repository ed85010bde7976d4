using System;
using CPDAInterface;

namespace CPDAexplorer.Tests
{
    /// <summary>
    /// Writes small measurement files (.pdm, .ttm, .cdm) with the program's own writer
    /// (cpdaControls.MeasToFile): a header plus generated signals with known properties.
    /// </summary>
    public static class MeasurementFiles
    {
        public const float CableLen = 1000, KuMain = 1.7f;
        public const uint RegPDFreq = 100000000;

        /// <summary>
        /// A header with every marshalled array allocated and the scale factors set (version 5).
        /// </summary>
        public static cpdaControls.FileHeader Header(byte typeFile)
        {
            cpdaControls.FileHeader h = new cpdaControls.FileHeader();
            h.typeFile = typeFile;
            h.version = 5;
            h.Reserved = new byte[7];
            h.DYear = 2026; h.DMonth = 12; h.DDay = 13; h.DHour = 10; h.DMin = 20; h.DSec = 30;
            h.Dparams.HVol = 10000;
            h.Dparams.nReg = 1;
            h.Dparams.kofPD = 1;
            h.Dparams.kofPDtoV = 0.001f;
            h.Dparams.kofU = 10000;
            h.Dparams.kofUItoV = 0.0001f;
            h.Dparams.kofI = 1;
            h.Dparams.sensitivity = 1;
            h.Dparams.pCl = 100;
            h.Dparams.gain = 1;
            h.Dparams.DeviceType = (byte)cpdaControls.D_PDDetector;
            h.CInfo.SLen = new int[10];
            h.CInfo.CT = new cpdaControls.CableType[10];
            for (int i = 0; i < 10; i++) h.CInfo.CT[i].ID = new byte[50];
            h.CInfo.CLen = (int)CableLen;
            h.CInfo.KuMain = KuMain;
            h.RegPDFreq = RegPDFreq;
            return h;
        }

        /// <summary>
        /// A PD measurement: a 50 Hz LF trace and nPulses blocks of 255 samples plus a time stamp.
        /// Each pulse (height 500 counts) is followed by its reflection (250 counts) delaySamples
        /// later; pulse i is at time (i + 1) ms.
        /// </summary>
        public static cpdaControls.FileHeader WritePdm(string path, int nPulses, int delaySamples)
        {
            cpdaControls.FileHeader h = Header(0);
            int nn = cpdaControls.cInd(1);
            h.RegLFFreq = 10000;
            h.NLF = 1000;
            h.FreqLF = 50;
            h.TimeConst = 1e-6f;
            h.NPart = (uint)nPulses;
            h.NpPD = (uint)(nn * nPulses);
            for (int i = 0; i < h.NLF; i++)
                cpdaControls.DataLF[i] = (int)(10000 * Math.Sin(2 * Math.PI * 50 * i / h.RegLFFreq));
            for (int p = 0; p < nPulses; p++)
            {
                for (int i = 0; i < nn - 1; i++)
                    cpdaControls.DataPD[p * nn + i] = Pulse(i - 40, 500) + Pulse(i - 40 - delaySamples, 250);
                cpdaControls.DataPD[p * nn + nn - 1] = (p + 1) * 1000;
            }
            cpdaControls.MeasToFile(path, h, true);
            return h;
        }

        /// <summary>
        /// A bipolar pulse: a half sine of the given height over 12 samples, then an undershoot of
        /// half the height, as a PD pulse comes through the sensor.
        /// </summary>
        private static int Pulse(int i, int height)
        {
            if (i < 0 || i > 24) return 0;
            if (i <= 12) return (int)(height * Math.Sin(Math.PI * i / 12.0));
            return (int)(-height / 2 * Math.Sin(Math.PI * (i - 12) / 12.0));
        }

        /// <summary>
        /// A tan-delta measurement: the damped oscillation of the inductance L (PDlevel) with the
        /// cable's capacitance at freq Hz. The envelope decays at (w tan delta + R / L) / 2, R being
        /// the device's loss (TimeConst for a device without tables).
        /// </summary>
        public static cpdaControls.FileHeader WriteTtm(string path, double freq, double tanDelta, double L, double R)
        {
            cpdaControls.FileHeader h = Header(3);
            double w = 2 * Math.PI * freq;
            double alpha = (w * tanDelta + R / L) / 2;
            h.RegLFFreq = 20000;
            h.NLF = 3000;
            h.FreqLF = (float)freq;
            h.PDlevel = (float)L;
            h.TimeConst = (float)R;
            for (int i = 0; i < h.NLF; i++)
            {
                double t = (double)i / h.RegLFFreq;
                cpdaControls.DataTAN[i] = (int)Math.Round(10000 * Math.Exp(-alpha * t) * Math.Sin(w * t));
                cpdaControls.DataLF[i] = (int)Math.Round(10000 * Math.Exp(-alpha * t) * Math.Cos(w * t));
            }
            cpdaControls.MeasToFile(path, h, true);
            return h;
        }

        /// <summary>
        /// A calibration: the calibrator's pulse at sample 100 and its reflection from the far end
        /// delaySamples later, in cDataLen samples.
        /// </summary>
        public static cpdaControls.FileHeader WriteCdm(string path, int delaySamples)
        {
            cpdaControls.FileHeader h = Header(2);
            h.cDataLen = 2048;
            h.RegLFFreq = 10000;
            for (int i = 0; i < h.cDataLen; i++)
                cpdaControls.DataCalib[i] = Pulse(i - 100, 2000) + Pulse(i - 100 - delaySamples, 1000);
            cpdaControls.MeasToFile(path, h, true);
            return h;
        }
    }
}
