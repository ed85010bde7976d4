using System;
using System.Net;
using System.Threading;

namespace CPDAInterface
{
    /// <summary>
    /// Packet exchange with the device over TCP (WLAN) or USB. One request gets one reply; the
    /// exchange runs under one lock, so the timer and worker threads may call it at once.
    /// Request: 0x5A, seq, cmd u16, p1 u16, p2 u16, len u16, data[len], CRC16.
    /// Reply:   0xA5, seq, code u16, dataLen u16, four status bytes [6..9], payload[dataLen] at
    /// [10], CRC16. Numbers are little-endian; the CRC (CCITT, 0x1021, start 0xFFFF) covers
    /// every byte before it. The code echoes cmd, or is 0x1001 (no data, still a valid answer)
    /// or 0x1002 (command refused).
    /// The app chooses the transport with UseUSB and EndPoint before the first command.
    /// </summary>
    public static class DataProcess
    {
        public const ushort NoData = 0x1001;
        public const ushort Refused = 0x1002;
        const int ConnectTimeout = 1000;
        const int ReadTimeout = 1500;
        const int BuffSize = 65536 + 12;

        /// <summary>
        /// Transport settings, set by the app: USB through VCUSBDLL.dll, or TCP to EndPoint.
        /// A change takes effect at the next command.
        /// </summary>
        public static bool UseUSB = false;
        public static IPEndPoint EndPoint = new IPEndPoint(new IPAddress(new byte[] { 192, 168, 10, 1 }), 5001);

        /// <summary>
        /// Called on a background thread after the link has been (re)opened and the device has
        /// answered.
        /// </summary>
        public static Action MAction;

        public static int GoodPacket;
        public static int ErrorPacket;
        public static int NoAnswerPacket;
        public static int NoCheckCmd;

        public static bool LinkConnect2;
        public static bool OldLinkConnect2;
        public static bool PeriodDone;

        // No reading: battery < 0, temperature -128, humidity and overheat -1.
        public static sbyte DeviceBatteryLevel = -1;
        public static sbyte SourceBatteryLevel = -1;
        public static sbyte DeviceTempLevel = -128;
        public static sbyte SourceTempLevel = -128;
        public static sbyte SourceOverHeat = -1;
        public static sbyte SourceHumLevel = -1;

        public static float FreqZarad;
        public static float FreqPeriod;

        // The last reply is kept per thread, so a caller reads its own reply after the lock is
        // released even when another thread sends next.
        [ThreadStatic] static byte[] rBuff;
        [ThreadStatic] static int rLen;
        [ThreadStatic] static int rCode;

        public static byte[] RBuff
        {
            get { if (rBuff == null) rBuff = new byte[BuffSize]; return rBuff; }
        }
        public static int dataLen { get { return rLen; } }
        public static int Rcmd { get { return rCode; } }

        static readonly object sync = new object();
        static readonly byte[] txBuff = new byte[BuffSize];
        static readonly byte[] rxBuff = new byte[BuffSize];
        static CPDATcpClient tcp;
        static bool usbOpen;
        static bool openedWithUSB;
        static IPEndPoint openEP;
        static bool reopened;
        static byte seq;
        static volatile bool linkConnect;
        static volatile bool dropLink;
        static volatile int devicePhase;
        static int jobs;
        static int actionRunning;

        /// <summary>
        /// True while the device answers. Setting false drops the link; the next command opens
        /// it again (with the current UseUSB/EndPoint).
        /// </summary>
        public static bool LinkConnect
        {
            get { return linkConnect; }
            set { linkConnect = value; if (!value) dropLink = true; }
        }

        /// <summary>
        /// Job n is running: the phase the device reported in its last measurement-flag reply
        /// (0x3027: [6] = 4, 5 or 9 charging for PD, tan delta or voltage test, 8 period output),
        /// or a job the app marked with SetCommand (e.g. 6 while it runs a programme).
        /// </summary>
        public static bool GetCommand(int n)
        {
            if (n < 0 || n > 31) return false;
            return ((jobs >> n) & 1) != 0 || (linkConnect && devicePhase == n);
        }

        /// <summary>
        /// Marks (run true) or clears job n for GetCommand and CommandWork.
        /// </summary>
        public static void SetCommand(int n, bool run)
        {
            if (n < 0 || n > 31) return;
            int old, val;
            do
            {
                old = jobs;
                val = run ? old | (1 << n) : old & ~(1 << n);
            } while (Interlocked.CompareExchange(ref jobs, val, old) != old);
        }

        /// <summary>
        /// A job is marked or a transfer with progress is under way.
        /// </summary>
        public static bool CommandWork()
        {
            return jobs != 0 || cpdaControls.startpercent;
        }

        /// <summary>
        /// Sends cmd with p1, p2 and len bytes of data; true when the device answered with cmd or
        /// 0x1001. The reply is in RBuff, dataLen and Rcmd. With reconnect set, a lost or corrupt
        /// answer reopens the link and sends once more.
        /// </summary>
        public static bool SendCommand(ushort cmd, ushort p1, ushort p2, ushort len, byte[] data, bool reconnect)
        {
            bool fire = false;
            bool ok = false;
            bool answered = false;
            lock (sync)
            {
                for (int attempt = 0; attempt < 2; attempt++)
                {
                    if (!Open())
                        break;
                    int r = Transfer(cmd, p1, p2, len, data);
                    if (r > 0)
                    {
                        GoodPacket++;
                        if (reopened)
                        {
                            reopened = false;
                            linkConnect = true;
                            fire = true;
                        }
                        Track(cmd);
                        answered = true;
                        ok = rCode != Refused;
                        break;
                    }
                    if (r < 0) ErrorPacket++; else NoAnswerPacket++;
                    Close();
                    if (!reconnect) break;
                }
                if (!answered) LinkLost();
            }
            if (fire) RunAction();
            return ok;
        }

        /// <summary>
        /// Sends cmd with param as p1 (low word) and p2 (high word) and no data. Returns the length
        /// of the reply (10 + payload, > 0) and the payload in data, or -1 when it fails.
        /// </summary>
        public static int SendCommand2(ushort cmd, int param, ref byte[] data, bool reconnect)
        {
            if (!SendCommand(cmd, (ushort)param, (ushort)(param >> 16), 0, null, reconnect))
                return -1;
            data = new byte[rLen];
            Array.Copy(RBuff, 10, data, 0, rLen);
            return 10 + rLen;
        }

        // Status the callers do not parse themselves: source link, device phase.
        static void Track(ushort cmd)
        {
            if (rCode == cmd && cmd == 0x3010)
                LinkConnect2 = rBuff[9] != 0xFF;
            else if (cmd == 0x3046 && rCode == NoData)
                LinkConnect2 = false;
            else if (rCode == cmd && cmd == 0x3027)
                devicePhase = (rLen > 0 && rBuff[10] != 0) ? rBuff[6] : 0;
            else if (cmd == 0x3013)
                devicePhase = 0;
        }

        static void LinkLost()
        {
            linkConnect = false;
            LinkConnect2 = false;
            devicePhase = 0;
            DeviceBatteryLevel = -1;
            SourceBatteryLevel = -1;
            DeviceTempLevel = -128;
            SourceTempLevel = -128;
            SourceOverHeat = -1;
            SourceHumLevel = -1;
        }

        static void RunAction()
        {
            Action a = MAction;
            if (a == null || Interlocked.CompareExchange(ref actionRunning, 1, 0) != 0)
                return;
            Thread t = new Thread(delegate ()
            {
                try { a(); }
                catch (Exception) { }
                finally { actionRunning = 0; }
            });
            t.IsBackground = true;
            t.Start();
        }

        static bool Open()
        {
            IPEndPoint ep = EndPoint;
            bool usb = UseUSB;
            if (dropLink || usb != openedWithUSB || (!usb && !Equals(ep, openEP)))
            {
                dropLink = false;
                Close();
            }
            if (usb ? usbOpen : tcp != null)
                return true;
            openedWithUSB = usb;
            openEP = ep;
            if (usb)
            {
                try { usbOpen = USB.VCUSBInit() == 0; }
                catch (Exception) { usbOpen = false; }   // DllNotFoundException: no driver, no link
                if (!usbOpen) return false;
            }
            else
            {
                if (ep == null) return false;
                CPDATcpClient c = new CPDATcpClient();
                if (!c.Connect(ep, ConnectTimeout)) return false;
                tcp = c;
            }
            reopened = true;
            return true;
        }

        static void Close()
        {
            if (tcp != null) { tcp.Close(); tcp = null; }
            if (usbOpen)
            {
                try { USB.VCUSBDone(); }
                catch (Exception) { }
                usbOpen = false;
            }
        }

        // 1: answer in RBuff; 0: no answer; -1: corrupt answer.
        static int Transfer(ushort cmd, ushort p1, ushort p2, ushort len, byte[] data)
        {
            seq++;
            txBuff[0] = 0x5A;
            txBuff[1] = seq;
            Put16(txBuff, 2, cmd);
            Put16(txBuff, 4, p1);
            Put16(txBuff, 6, p2);
            Put16(txBuff, 8, len);
            for (int i = 0; i < len; i++)
                txBuff[10 + i] = (data != null && i < data.Length) ? data[i] : (byte)0;
            Put16(txBuff, 10 + len, CRC16(txBuff, 10 + len));
            if (!Write(txBuff, 12 + len))
                return 0;
            DateTime end = DateTime.Now.AddMilliseconds(ReadTimeout);
            while (true)
            {
                if (!Read(rxBuff, 0, 10, end))
                    return 0;
                if (rxBuff[0] != 0xA5)
                    return -1;
                int n = rxBuff[4] | (rxBuff[5] << 8);
                if (n > BuffSize - 12)
                    return -1;
                if (!Read(rxBuff, 10, n + 2, end))
                    return 0;
                if (CRC16(rxBuff, 10 + n) != (rxBuff[10 + n] | (rxBuff[11 + n] << 8)))
                    return -1;
                if (rxBuff[1] != seq)
                {
                    NoCheckCmd++;   // late answer to an earlier request
                    continue;
                }
                int code = rxBuff[2] | (rxBuff[3] << 8);
                if (code != cmd && code != NoData && code != Refused)
                    return -1;
                Array.Copy(rxBuff, RBuff, 12 + n);
                rLen = code == cmd ? n : 0;
                rCode = code;
                return 1;
            }
        }

        static bool Write(byte[] buf, int count)
        {
            if (tcp != null)
                return tcp.Write(buf, count);
            return UsbWrite(buf, count);
        }

        static bool Read(byte[] buf, int offset, int count, DateTime end)
        {
            int ms = (int)(end - DateTime.Now).TotalMilliseconds;
            if (ms <= 0) return false;
            if (tcp != null)
                return tcp.Read(buf, offset, count, ms);
            return UsbRead(buf, offset, count, ms);
        }

        static unsafe bool UsbWrite(byte[] buf, int count)
        {
            try
            {
                int done = 0;
                fixed (byte* p = buf)
                {
                    return USB.VCUSBWrite(p, count, &done, ReadTimeout) == 0 && done == count;
                }
            }
            catch (Exception) { return false; }
        }

        static unsafe bool UsbRead(byte[] buf, int offset, int count, int ms)
        {
            try
            {
                while (count > 0)
                {
                    int done = 0;
                    fixed (byte* p = &buf[offset])
                    {
                        if (USB.VCUSBRead(p, count, &done, ms) != 0 || done <= 0)
                            return false;
                    }
                    offset += done;
                    count -= done;
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        static void Put16(byte[] b, int at, int v)
        {
            b[at] = (byte)v;
            b[at + 1] = (byte)(v >> 8);
        }

        static ushort CRC16(byte[] b, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= (ushort)(b[i] << 8);
                for (int k = 0; k < 8; k++)
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
            }
            return crc;
        }
    }
}
