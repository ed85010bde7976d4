// Stand-in for the CPDA device: plain replacement so the program's device code runs without the
// hardware. It speaks the packet format of CPDAInterface.DataProcess over TCP on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace CPDADevice
{
    /// <summary>
    /// Listens on 127.0.0.1:port and answers each request packet with one reply packet.
    /// Request: 0x5A, seq, cmd u16, p1 u16, p2 u16, len u16, data[len], CRC16.
    /// Reply:   0xA5, seq, code u16, dataLen u16, status[4], payload[dataLen], CRC16.
    /// </summary>
    public class DeviceServer
    {
        TcpListener listener;
        Thread acceptThread;
        readonly List<TcpClient> clients = new List<TcpClient>();
        volatile bool running;
        readonly Device device = new Device();

        public int Port { get; private set; }

        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            acceptThread = new Thread(AcceptLoop);
            acceptThread.IsBackground = true;
            acceptThread.Start();
        }

        public void Stop()
        {
            running = false;
            try { listener.Stop(); } catch (Exception) { }
            lock (clients)
            {
                foreach (TcpClient c in clients)
                    try { c.Close(); } catch (Exception) { }
                clients.Clear();
            }
        }

        void AcceptLoop()
        {
            while (running)
            {
                TcpClient c;
                try { c = listener.AcceptTcpClient(); }
                catch (Exception) { break; }
                c.NoDelay = true;
                lock (clients) clients.Add(c);
                Thread t = new Thread(() => Serve(c));
                t.IsBackground = true;
                t.Start();
            }
        }

        void Serve(TcpClient c)
        {
            try
            {
                NetworkStream s = c.GetStream();
                byte[] head = new byte[10];
                while (running)
                {
                    if (!ReadAll(s, head, 0, 10)) break;
                    if (head[0] != 0x5A) break;                 // lost framing: drop the connection
                    int len = head[8] | (head[9] << 8);
                    byte[] pkt = new byte[12 + len];
                    Array.Copy(head, pkt, 10);
                    if (!ReadAll(s, pkt, 10, len + 2)) break;
                    if (Crc16(pkt, 10 + len) != (pkt[10 + len] | (pkt[11 + len] << 8)))
                        continue;                               // corrupt request: no answer
                    ushort cmd = (ushort)(pkt[2] | (pkt[3] << 8));
                    ushort p1 = (ushort)(pkt[4] | (pkt[5] << 8));
                    ushort p2 = (ushort)(pkt[6] | (pkt[7] << 8));
                    byte[] data = new byte[len];
                    Array.Copy(pkt, 10, data, 0, len);

                    byte[] status = new byte[4];
                    ushort code;
                    byte[] payload = device.Handle(cmd, p1, p2, data, status, out code);
                    byte[] reply = new byte[12 + payload.Length];
                    reply[0] = 0xA5;
                    reply[1] = pkt[1];
                    reply[2] = (byte)code; reply[3] = (byte)(code >> 8);
                    reply[4] = (byte)payload.Length; reply[5] = (byte)(payload.Length >> 8);
                    Array.Copy(status, 0, reply, 6, 4);
                    Array.Copy(payload, 0, reply, 10, payload.Length);
                    ushort crc = Crc16(reply, 10 + payload.Length);
                    reply[10 + payload.Length] = (byte)crc;
                    reply[11 + payload.Length] = (byte)(crc >> 8);
                    s.Write(reply, 0, reply.Length);
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
            finally
            {
                lock (clients) clients.Remove(c);
                try { c.Close(); } catch (Exception) { }
            }
        }

        static bool ReadAll(NetworkStream s, byte[] buf, int offset, int count)
        {
            while (count > 0)
            {
                int n = s.Read(buf, offset, count);
                if (n <= 0) return false;
                offset += n; count -= n;
            }
            return true;
        }

        /// <summary>
        /// CRC-16/CCITT (polynomial 0x1021, start 0xFFFF) over the first count bytes.
        /// </summary>
        static ushort Crc16(byte[] b, int count)
        {
            int crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= b[i] << 8;
                for (int k = 0; k < 8; k++)
                    crc = ((crc & 0x8000) != 0 ? (crc << 1) ^ 0x1021 : crc << 1) & 0xFFFF;
            }
            return (ushort)crc;
        }
    }
}
