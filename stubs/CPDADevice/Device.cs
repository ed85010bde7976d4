// Stand-in for the CPDA device: plain replacement so the program's device code runs without the
// hardware. Keeps the device's tables as byte blobs and makes up measurement data.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CPDAInterface;
using AnalogData = CPDAInterface.cpdaControls.AnalogData;
using CableInfo = CPDAInterface.cpdaControls.CableInfo;
using CableType = CPDAInterface.cpdaControls.CableType;
using CalibResult = CPDAInterface.cpdaControls.CalibResult;
using Esetup = CPDAInterface.cpdaControls.Esetup;
using FileHeader = CPDAInterface.cpdaControls.FileHeader;
using HVCinfo = CPDAInterface.cpdaControls.HVCinfo;
using Hdr = CPDAInterface.cpdaControls.Hdr;
using Setup = CPDAInterface.cpdaControls.Setup;
using TTestHdr = CPDAInterface.cpdaControls.TTestHdr;

namespace CPDADevice
{
    /// <summary>
    /// The device behind the packets. Handle answers one request: it returns the payload, fills
    /// the four status bytes ([6..9] of the reply) and the reply code (cmd, 0x1001 no data,
    /// 0x1002 refused).
    /// Jobs (calibration, self-test, fast registration, measurements) run on the clock: a job
    /// started at t0 reports its phase from the elapsed time and its results appear when it ends.
    /// </summary>
    class Device
    {
        const ushort NoData = DataProcess.NoData;
        const ushort Refused = DataProcess.Refused;
        const int Chunk = 1024;          // payload bytes per reply of a chunked read
        const double C0 = cpdaControls.US_LightSpeedMPerS;

        enum Job { None, Calib, Test, SmallReg, PD, Tan, VTest }

        readonly object sync = new object();
        readonly Random rnd = new Random();
        readonly DateTime powerOn = DateTime.Now;

        byte[] esetup, cable, setup, hvc, analog, testHdr, calib;
        // The last measurement: header (Hdr), LF, PD and current samples (Int32 little-endian).
        byte[] hdr, lf, pd, tan;
        readonly List<byte[]> stored = new List<byte[]>();

        Job job = Job.None;
        DateTime jobStart;
        double jobU;
        int jobParam;
        byte dimCode;
        bool calibrator = true;          // calibrator on the cable; taken off after each calibration
        ushort[] charge = new ushort[0];
        int chargeCount;

        public Device()
        {
            Esetup es = new Esetup();
            es.kofPD = 1f;
            es.kofU = 1000f;
            es.kofI = 0.001f;
            es.C = 1f;
            es.cp = 1000;
            es.verDevice = 2;
            es.verFirmWare = 12;
            es.numDevice = 1017;
            es.FWversion = 3.10f;
            es.NoiseLevel = 10;
            es.EnableRadio = 1;
            es.deviceType = (byte)cpdaControls.D_CPDA30;
            es.koef_k = 5000f;           // charge/period samples: k * kofUItoV * raw + b volts
            es.koef_b = -16384f;
            es.kofPDPoverka = 1f;
            esetup = ToBytes(es);

            CableInfo ci = new CableInfo();
            ci.nSeg = 1;
            ci.KuMain = 1.7f;
            ci.SLen = new int[10];
            ci.SLen[0] = 200;
            ci.CT = new CableType[10];
            for (int i = 0; i < 10; i++) { ci.CT[i].ID = new byte[50]; ci.CT[i].Ku = 1.7f; }
            byte[] id = System.Text.Encoding.ASCII.GetBytes("XLPE 1x95");
            Array.Copy(id, ci.CT[0].ID, id.Length);
            ci.calibOK = 1;
            ci.CLen = 200;
            ci.FREQ1 = 100f;
            ci.FREQ2 = 20000f;
            cable = ToBytes(ci);

            Setup su = new Setup();
            su.DP.HVol = 10000;
            su.DP.Frequency = 0.1f;
            su.DP.kofPD = 1f;
            su.DP.nReg = 2;
            su.DP.timeReg = 10;
            su.DP.kofUItoV = 1e-4f;
            su.DP.kofPDtoV = 0.001f;
            su.DP.sensitivity = 1f;
            su.DP.pCl = 100;
            su.DP.koefZD = 1f;
            su.DP.kofU = 1000f;
            su.DP.gain = 1;
            su.DP.kofI = 0.001f;
            su.Prog.Hvol = new int[50];
            su.Prog.Uo = new float[50];
            su.Prog.pCL = new int[50];
            su.Prog.KOF = new short[21];
            su.Prog.Reserv2 = new int[36];
            su.Prog.n = new int[50];
            su.Prog.Reserv3 = new int[49];
            su.Prog.type = new byte[50];
            su.Prog.typeUo = new byte[50];
            su.PowerOff = 30;
            su.LightOff = 5;
            su.CalibFreq = 1000;
            su.nC = 1f;
            su.calcVal = new byte[3];
            setup = ToBytes(su);

            HVCinfo h = new HVCinfo();
            h.dac = new float[75];
            h.HVdata = new int[75];
            hvc = ToBytes(h);
            analog = ToBytes(new AnalogData());
            TTestHdr t = new TTestHdr();
            t.Reserv = new byte[128];
            testHdr = ToBytes(t);
        }

        public byte[] Handle(ushort cmd, ushort p1, ushort p2, byte[] data, byte[] status, out ushort code)
        {
            lock (sync)
            {
                Update();
                code = cmd;
                switch (cmd)
                {
                    case 0x3004: return Part(esetup, p1 | (p2 << 16), ref code);
                    case 0x3003: return Part(cable, p1 | (p2 << 16), ref code);
                    case 0x7000: return Part(setup, p1 | (p2 << 16), ref code);
                    case 0x3025: return Part(hvc, p1 | (p2 << 16), ref code);
                    case 0x3034: return calib == null ? Refuse(ref code) : Part(calib, p1 | (p2 << 16), ref code);
                    case 0x3014: return hdr == null ? Refuse(ref code) : Part(hdr, p1 | (p2 << 16), ref code);
                    case 0x3015: return lf == null ? Refuse(ref code) : Part(lf, p1 | (p2 << 16), ref code);
                    case 0x3032: return tan == null ? Refuse(ref code) : Part(tan, p1 | (p2 << 16), ref code);
                    case 0x3016:
                        {
                            // Reading at the end gives an empty answer, which ends the download.
                            if (pd == null) return Refuse(ref code);
                            int off = p1 | (p2 << 16);
                            return off >= pd.Length ? new byte[0] : Part(pd, off, ref code);
                        }
                    case 0x3018: return Write(ref esetup, data, ref code);
                    case 0x3009: return Write(ref cable, data, ref code);
                    case 0x7010: return Write(ref setup, data, ref code);
                    case 0x3026: return Write(ref hvc, data, ref code);
                    case 0x3021: return Write(ref analog, data, ref code);
                    case 0x3020: return ReadAnalog();
                    case 0x3028: return (byte[])testHdr.Clone();
                    case 0x3010: return Battery(status);
                    case 0x3046:
                        if (!SourcePresent()) { code = NoData; return new byte[0]; }
                        status[1] = (byte)(42 + rnd.Next(3));   // [7] humidity, %
                        status[2] = 1;                          // [8] 1 = source not overheated
                        return new byte[0];
                    case 0x3006:
                        return new byte[] { (byte)(job == Job.Calib || job == Job.Test || job == Job.SmallReg ? 1 : 0) };
                    case 0x3027: return MeasFlag(status);
                    case 0x3039: return Charge(p1 | (p2 << 16), status);
                    case 0x3044: return Period(p1, status);
                    case 0x3005: return Begin(Job.Calib, 0, 0, ref code);
                    case 0x3042: return Begin(Job.Test, 0, p1, ref code);
                    case 0x3031: return Begin(Job.SmallReg, p1, p2, ref code);
                    case 0x3011: return Begin(Job.PD, p1 | (p2 << 16), 0, ref code);
                    case 0x3033: return Begin(Job.Tan, 0, 0, ref code);
                    case 0x3045: return Begin(Job.VTest, 0, 0, ref code);
                    case 0x3013:
                        if (job == Job.PD || job == Job.Tan || job == Job.VTest) { dimCode = 4; job = Job.None; }
                        return new byte[0];
                    case 0x7040:
                        {
                            if (p1 >= stored.Count) return Refuse(ref code);
                            int off = p2;
                            if (data.Length >= 2) off |= (data[0] << 16) | (data[1] << 24);
                            byte[] file = stored[p1];
                            if (off >= file.Length) return Refuse(ref code);
                            int n = Math.Min(Chunk, file.Length - off);
                            byte[] r = new byte[4 + n];
                            BitConverter.GetBytes(file.Length).CopyTo(r, 0);
                            Array.Copy(file, off, r, 4, n);
                            return r;
                        }
                    case 0x3002:                // automatic mode
                    case 0x3035:                // HV source calibration: enter
                    case 0x3038:                //   and leave
                    case 0x3040:                // firmware update: accepted, nothing to flash here
                    case 0x3041:                // power off: accepted, the stand-in keeps running
                    case 0x3043:
                        return new byte[0];
                }
                return Refuse(ref code);
            }
        }

        static byte[] Refuse(ref ushort code)
        {
            code = Refused;
            return new byte[0];
        }

        // One chunk of blob from byte offset off.
        static byte[] Part(byte[] blob, int off, ref ushort code)
        {
            if (off < 0 || off >= blob.Length) return Refuse(ref code);
            byte[] r = new byte[Math.Min(Chunk, blob.Length - off)];
            Array.Copy(blob, off, r, 0, r.Length);
            return r;
        }

        static byte[] Write(ref byte[] blob, byte[] data, ref ushort code)
        {
            if (data.Length != blob.Length) return Refuse(ref code);
            blob = (byte[])data.Clone();
            return new byte[0];
        }

        static byte[] Bytes(int[] v)
        {
            byte[] r = new byte[v.Length * 4];
            Buffer.BlockCopy(v, 0, r, 0, r.Length);
            return r;
        }

        bool SourcePresent()
        {
            return From<Esetup>(esetup).deviceType == cpdaControls.D_PDDetector;
        }

        // [7] source temperature, [8] device temperature, [9] source battery, payload device battery.
        byte[] Battery(byte[] status)
        {
            double min = (DateTime.Now - powerOn).TotalMinutes;
            bool src = SourcePresent();
            status[1] = src ? (byte)(27 + rnd.Next(2)) : (byte)0x80;
            status[2] = (byte)(31 + rnd.Next(2));
            status[3] = src ? (byte)Math.Max(5, 76 - (int)(min / 4)) : (byte)0xFF;
            return new byte[] { (byte)Math.Max(5, 88 - (int)(min / 3)) };
        }

        byte[] ReadAnalog()
        {
            AnalogData ad = From<AnalogData>(analog);
            ad.HVr = (int)Math.Round(ad.DACvoltage * 3000 + Noise(3));
            ad.ADCvoltage = ad.DACvoltage * 0.5 + Noise(0.0005);
            ad.HVt = (int)Math.Round(ad.DACvoltage * 3000);
            analog = ToBytes(ad);
            return (byte[])analog.Clone();
        }

        byte[] Begin(Job j, int u, int param, ref ushort code)
        {
            if (job != Job.None) return Refuse(ref code);
            Setup su = From<Setup>(setup);
            job = j;
            jobStart = DateTime.Now;
            jobU = u > 0 ? u : (su.DP.HVol > 0 ? su.DP.HVol : 10000);
            jobParam = param;
            if (j == Job.PD || j == Job.Tan || j == Job.VTest)
            {
                dimCode = 0;
                charge = new ushort[100];
                chargeCount = 0;
            }
            if (j == Job.Test)
            {
                TTestHdr t = new TTestHdr();
                t.Reserv = new byte[128];
                ushort[] pattern = { 0x0000, 0xFFFF, 0xAAAA, 0x5555 };
                t.Data = param < pattern.Length ? pattern[param] : 0u;
                t.Result = 2;                       // not done yet
                testHdr = ToBytes(t);
            }
            return new byte[0];
        }

        double Elapsed { get { return (DateTime.Now - jobStart).TotalSeconds; } }

        // Phase timetable: PD 1 s charging (4) + 0.8 s registration (1); tan delta 1 s charging
        // (5) + 1 s periods (8); voltage test 1 s charging (9) + 2 s periods (8).
        int Phase()
        {
            double t = Elapsed;
            switch (job)
            {
                case Job.PD: return t < 1.0 ? 4 : 1;
                case Job.Tan: return t < 1.0 ? 5 : 8;
                case Job.VTest: return t < 1.0 ? 9 : 8;
            }
            return 0;
        }

        double Duration()
        {
            switch (job)
            {
                case Job.Calib: return 1.5;
                case Job.Test: return 0.2;
                case Job.SmallReg: return 0.3;
                case Job.PD: return 1.8;
                case Job.Tan: return 2.0;
                case Job.VTest: return 3.0;
            }
            return 0;
        }

        void Update()
        {
            if (job == Job.None) return;
            if (job == Job.PD || job == Job.Tan || job == Job.VTest) FillCharge();
            if (Elapsed < Duration()) return;
            Job done = job;
            job = Job.None;
            switch (done)
            {
                case Job.Calib: MakeCalib(); break;
                case Job.Test:
                    {
                        TTestHdr t = From<TTestHdr>(testHdr);
                        t.Result = 1;
                        testHdr = ToBytes(t);
                        break;
                    }
                case Job.SmallReg: MakeMeasurement(done, jobU, false); break;
                default: MakeMeasurement(done, jobU, true); break;
            }
        }

        // Payload [0] 1 while measuring; [6] phase, [7] result of the last measurement
        // (0 done, 4 stopped).
        byte[] MeasFlag(byte[] status)
        {
            bool meas = job == Job.PD || job == Job.Tan || job == Job.VTest;
            status[0] = (byte)(meas ? Phase() : 0);
            status[1] = dimCode;
            return new byte[] { (byte)(meas ? 1 : 0) };
        }

        // Charging curve at 100 samples/s: U (1 - exp(-t / 0.25 s)).
        void FillCharge()
        {
            int avail = Math.Min(charge.Length, (int)(Elapsed * 100));
            Esetup es = From<Esetup>(esetup);
            Setup su = From<Setup>(setup);
            double perCount = es.koef_k * (su.DP.kofUItoV > 0 ? su.DP.kofUItoV : 1e-4f);
            for (; chargeCount < avail; chargeCount++)
            {
                double v = jobU * (1 - Math.Exp(-chargeCount / 25.0)) + Noise(jobU * 0.002);
                charge[chargeCount] = Raw16((v - es.koef_b) / perCount);
            }
        }

        // [8..9] sample rate x 10.
        byte[] Charge(int off, byte[] status)
        {
            status[2] = 1000 & 0xFF;
            status[3] = 1000 >> 8;
            int n = Math.Max(0, Math.Min(chargeCount - off, Chunk / 2));
            byte[] r = new byte[n * 2];
            Buffer.BlockCopy(charge, off * 2, r, 0, r.Length);
            return r;
        }

        // One period of the output voltage in 600 samples; [8..9] sample rate x 6; [6..7] the
        // sample count on the block that ends the period.
        byte[] Period(int off, byte[] status)
        {
            const int N = 600;
            Setup su = From<Setup>(setup);
            Esetup es = From<Esetup>(esetup);
            double f = su.DP.Frequency > 0 ? su.DP.Frequency : 0.1;
            int rate6 = (int)Math.Min(65535, Math.Round(N * f * 6));
            status[2] = (byte)rate6;
            status[3] = (byte)(rate6 >> 8);
            if (job != Job.Tan && job != Job.VTest || Phase() != 8 || off >= N) return new byte[0];
            double perCount = es.koef_k * (su.DP.kofUItoV > 0 ? su.DP.kofUItoV : 1e-4f);
            int n = Math.Min(N - off, Chunk / 2);
            byte[] r = new byte[n * 2];
            for (int i = 0; i < n; i++)
            {
                double v = jobU * Math.Sin(2 * Math.PI * (off + i) / N) + Noise(jobU * 0.002);
                BitConverter.GetBytes(Raw16((v - es.koef_b) / perCount)).CopyTo(r, i * 2);
            }
            if (off + n >= N) { status[0] = N & 0xFF; status[1] = N >> 8; }
            return r;
        }

        static ushort Raw16(double x)
        {
            return (ushort)Math.Max(0, Math.Min(65535, Math.Round(x)));
        }

        double Noise(double sigma)
        {
            double u1 = 1.0 - rnd.NextDouble(), u2 = rnd.NextDouble();
            return sigma * Math.Sqrt(-2 * Math.Log(u1)) * Math.Cos(2 * Math.PI * u2);
        }

        // Pulse of unit height starting at sample 0: fast rise, exponential tail.
        static double Pulse(double k, double rise, double fall)
        {
            if (k < 0) return 0;
            double peakK = rise * fall / (fall - rise) * Math.Log(fall / rise);
            double peak = Math.Exp(-peakK / fall) - Math.Exp(-peakK / rise);
            return (Math.Exp(-k / fall) - Math.Exp(-k / rise)) / peak;
        }

        void CableOf(out double len, out double ku)
        {
            CableInfo ci = From<CableInfo>(cable);
            len = ci.CLen > 0 ? ci.CLen : 200;
            ku = ci.KuMain > 0 ? ci.KuMain : 1.7;
        }

        // The calibrator's pulse at the near end, its echo from the far end and the second echo;
        // every other run has no calibrator on the cable (error 1: no pulses).
        void MakeCalib()
        {
            Setup su = From<Setup>(setup);
            CalibResult cr = new CalibResult();
            cr.Data = new int[8192];
            cr.kofPD = su.DP.kofPD > 0 ? su.DP.kofPD : 1f;
            cr.kofPDtoV = su.DP.kofPDtoV > 0 ? su.DP.kofPDtoV : 0.001f;
            cr.Version = 5;
            cr.RegFreq = 100000000;
            cr.DataLen = 2000;
            double len, ku;
            CableOf(out len, out ku);
            int delay = (int)Math.Round(2 * len * ku / C0 * cr.RegFreq);
            double amp = 100.0 / (cr.kofPD * cr.kofPDtoV * 1000);      // 100 pC calibrator at 1 nC/V
            for (int i = 0; i < cr.DataLen; i++)
            {
                double v = Noise(2);
                if (calibrator)
                    v += amp * (Pulse(i - 100, 1, 4) + 0.5 * Pulse(i - 100 - delay, 2, 8) + 0.25 * Pulse(i - 100 - 2 * delay, 3, 12));
                cr.Data[i] = (int)Math.Round(v);
            }
            if (calibrator)
            {
                cr.sucsess = 0;
                cr.sens = 5f;
                cr.Vp = 5f;
            }
            else
            {
                cr.sucsess = 1;
                cr.errorCode = 1;
            }
            calibrator = !calibrator;
            calib = ToBytes(cr);
        }

        /// <summary>
        /// Builds the header and samples of a finished measurement: LF sine of FreqLF, PD pulses
        /// from two sites on the cable each with its echo from the far end, and for tan delta the
        /// cable's capacitance oscillating with the inductance PDlevel: voltage and current decay
        /// at (w tan delta + R / L) / 2, tan delta 0.004 and R the device's loss (GetR).
        /// </summary>
        void MakeMeasurement(Job kind, double u, bool store)
        {
            Setup su = From<Setup>(setup);
            Esetup es = From<Esetup>(esetup);
            FileHeader h = new FileHeader();
            h.Reserved = new byte[7];
            DateTime now = DateTime.Now;
            h.DSec = (byte)now.Second; h.DMin = (byte)now.Minute; h.DHour = (byte)now.Hour;
            h.DDay = (byte)now.Day; h.DMonth = (byte)now.Month; h.DYear = (uint)now.Year;
            h.Num = (uint)stored.Count;
            h.Dparams = su.DP;
            h.Dparams.HVol = (int)u;
            if (h.Dparams.kofPD <= 0) h.Dparams.kofPD = es.kofPD > 0 ? es.kofPD : 1f;
            if (h.Dparams.kofU <= 0) h.Dparams.kofU = es.kofU > 0 ? es.kofU : 1000f;
            if (h.Dparams.kofI <= 0) h.Dparams.kofI = es.kofI > 0 ? es.kofI : 0.001f;
            if (h.Dparams.kofUItoV <= 0) h.Dparams.kofUItoV = 1e-4f;
            if (h.Dparams.kofPDtoV <= 0) h.Dparams.kofPDtoV = 0.001f;
            if (h.Dparams.sensitivity <= 0) h.Dparams.sensitivity = 1f;
            if (h.Dparams.Frequency <= 0) h.Dparams.Frequency = 0.1f;
            if (kind == Job.SmallReg) h.Dparams.nReg = Math.Max(1, Math.Min(16, jobParam + 1));
            if (cpdaControls.cInd(h.Dparams.nReg) == 0) h.Dparams.nReg = 2;
            h.Dparams.DeviceType = es.deviceType;
            h.CInfo = From<CableInfo>(cable);
            h.exist = 1;
            h.RegLFFreq = 1000;
            h.RegPDFreq = 100000000;
            h.TimeConst = 1e-5f;
            h.FreqLF = h.Dparams.Frequency;
            h.version = 5;
            h.inverse = su.Inverse;
            // One period of the LF voltage, at least one second.
            h.NLF = (uint)Math.Min(100000, Math.Max(1000, Math.Round(h.RegLFFreq / h.FreqLF)));
            h.typeFile = (byte)(kind == Job.Tan ? 3 : kind == Job.VTest ? 1 : 0);

            double f = h.FreqLF;
            double uCount = u / (h.Dparams.kofUItoV * h.Dparams.kofU);
            int[] v = new int[h.NLF];
            for (int i = 0; i < v.Length; i++)
                v[i] = (int)Math.Round(uCount * Math.Sin(2 * Math.PI * f * i / h.RegLFFreq) + Noise(uCount * 0.001));
            lf = Bytes(v);

            tan = null;
            if (kind == Job.Tan)
            {
                double len, ku;
                CableOf(out len, out ku);
                double c = 0.2e-9 * len;                        // 0.2 nF per metre
                h.PDlevel = 10f;                                // the inductance, H
                h.TimeConst = 20f;                              // scales the device's loss (GetR)
                h.RegLFFreq = 20000;
                h.NLF = 4000;
                h.FreqLF = (float)(1 / (2 * Math.PI * Math.Sqrt(h.PDlevel * c)));
                double w = 2 * Math.PI * h.FreqLF;
                double a = (w * 0.004 + cpdaControls.GetR(h, h.FreqLF) / h.PDlevel) / 2;
                double iAmp = u * w * c / (h.Dparams.kofUItoV * h.Dparams.kofI);
                v = new int[h.NLF];
                int[] cur = new int[h.NLF];
                for (int i = 0; i < v.Length; i++)
                {
                    double t = (double)i / h.RegLFFreq, e = Math.Exp(-a * t);
                    v[i] = (int)Math.Round(uCount * e * Math.Cos(w * t) + Noise(uCount * 0.001));
                    cur[i] = (int)Math.Round(iAmp * e * Math.Sin(w * t) + Noise(iAmp * 0.001));
                }
                lf = Bytes(v);
                tan = Bytes(cur);
            }

            int block = cpdaControls.cInd(h.Dparams.nReg);
            int nPart = kind == Job.PD ? 50 + (int)Math.Min(950, u / 100) : kind == Job.SmallReg ? 1 : 0;
            h.NPart = (uint)nPart;
            h.NpPD = (uint)(nPart * block);
            h.PDMsize = h.NpPD * 4;
            pd = Bytes(MakePD(h, nPart, block, kind == Job.SmallReg));

            Hdr hd = new Hdr();
            hd.Dirs = new byte[144];
            hd.Meas = h;
            hdr = ToBytes(hd);
            if (store) stored.Add(FileImage());
        }

        int[] MakePD(FileHeader h, int nPart, int block, bool tdr)
        {
            double len, ku;
            CableOf(out len, out ku);
            double perPC = h.Dparams.kofPDtoV * h.Dparams.kofPD * h.Dparams.sensitivity * 1000;
            double seconds = h.NLF / (double)h.RegLFFreq;
            // Discharge times, near the crests of the LF voltage.
            double[] times = new double[nPart];
            for (int i = 0; i < nPart; i++)
            {
                double t;
                do t = rnd.NextDouble() * seconds; while (!tdr && Math.Abs(Math.Sin(2 * Math.PI * h.FreqLF * t)) < 0.6);
                times[i] = t;
            }
            Array.Sort(times);
            int[] data = new int[nPart * block];
            int p0 = block / 8;
            for (int b = 0; b < nPart; b++)
            {
                double x, q;
                if (tdr) { x = 0; q = 100; }
                else if (rnd.NextDouble() < 0.65) { x = 0.35 * len; q = 400 + Noise(80); }
                else { x = 0.8 * len; q = 900 + Noise(150); }
                double sign = tdr || Math.Sin(2 * Math.PI * h.FreqLF * times[b]) >= 0 ? 1 : -1;
                double a = sign * Math.Abs(q) / perPC;
                int delay = (int)Math.Round(2 * (len - x) * ku / C0 * h.RegPDFreq);
                for (int k = 0; k < block - 1; k++)
                    data[b * block + k] = (int)Math.Round(Noise(3) + a * (Pulse(k - p0, 1, 4) + 0.5 * Pulse(k - p0 - delay, 2, 8)));
                data[b * block + block - 1] = (int)Math.Round(times[b] / h.TimeConst);
            }
            return data;
        }

        // The measurement as a file: Hdr, then LF and PD (type 0), LF and current (type 3) or
        // nothing (type 1), Int32 little-endian.
        byte[] FileImage()
        {
            FileHeader h = From<Hdr>(hdr).Meas;
            List<byte> f = new List<byte>(hdr);
            if (h.typeFile == 0) { f.AddRange(lf); f.AddRange(pd); }
            if (h.typeFile == 3) { f.AddRange(lf); f.AddRange(tan); }
            return f.ToArray();
        }

        static byte[] ToBytes<T>(T v) where T : struct
        {
            byte[] b = new byte[Marshal.SizeOf(typeof(T))];
            GCHandle g = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { Marshal.StructureToPtr(v, g.AddrOfPinnedObject(), false); }
            finally { g.Free(); }
            return b;
        }

        static T From<T>(byte[] b) where T : struct
        {
            GCHandle g = GCHandle.Alloc(b, GCHandleType.Pinned);
            try { return (T)Marshal.PtrToStructure(g.AddrOfPinnedObject(), typeof(T)); }
            finally { g.Free(); }
        }
    }
}
