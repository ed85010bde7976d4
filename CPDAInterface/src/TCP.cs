/*
 * Holds two independent pieces: CInfo, a serializable container of four string values exposed
 * through properties, and CPDATcpClient, a blocking TCP client. Connect must succeed before Write
 * or Read are called; until then, or after Close, the stream is null and both calls catch the
 * resulting exception and return false. Every failure is reported as a false result rather than an
 * exception.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace CPDAInterface
{
    [Serializable()]
    public class CInfo  //класс - описывающий "узоры" ее атрибутов
    {
        string N1;
        string type1;
        string Len1;
        string Ku1;
        public CInfo() { }
        public CInfo(string _N,string _type,string _Len,string _Ku)
        {
            this.N = _N;
            this.type = _type;
            this.Len = _Len; this.Ku = _Ku;
        }

        public string N
        {
            get { return this.N1; }
            set { this.N1 = value; }
        }

        public string type
        {
            get { return this.type1; }
            set { this.type1 = value; }
        }
        public string Len
        {
            get { return this.Len1; }
            set { this.Len1 = value; }
        }
        public string Ku
        {
            get { return this.Ku1; }
            set { this.Ku1 = value; }
        }

    }
    class CPDATcpClient
    {
        TcpClient client;
        NetworkStream stream;

        public CPDATcpClient()
        {
        }

        public bool Connect(System.Net.IPEndPoint ep, int timeout)
        {
            client = new TcpClient();
            try
            {
                IAsyncResult ar = client.BeginConnect(ep.Address, ep.Port, null, null);
                // If the connection does not complete within timeout milliseconds, the half-open
                // client is closed and false is returned.
                if (!ar.AsyncWaitHandle.WaitOne(timeout)) { Close(); return false; }
                client.EndConnect(ar);
                // Disables Nagle buffering so small writes are sent immediately.
                client.NoDelay = true;
                stream = client.GetStream();
                return true;
            }
            catch (Exception) { Close(); return false; }
        }

        public bool Write(byte[] buf, int count)
        {
            try { stream.Write(buf, 0, count); return true; }
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Fills exactly count bytes starting at offset, looping over partial reads; for example
        /// count 10 served as 6 then 4 bytes ends with offset advanced by 10.
        /// </summary>
        public bool Read(byte[] buf, int offset, int count, int timeout)
        {
            try
            {
                // The timeout applies to each individual Read call, so the whole loop can wait
                // longer than timeout.
                stream.ReadTimeout = timeout;
                while (count > 0)
                {
                    int n = stream.Read(buf, offset, count);
                    // A zero-byte read means the peer closed the connection before count bytes
                    // arrived.
                    if (n <= 0) return false;
                    offset += n; count -= n;
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        public void Close()
        {
            try { if (client != null) client.Close(); }
            catch (Exception) { }
            // Clearing both fields makes Close safe to call repeatedly.
            client = null; stream = null;
        }
    }
}
