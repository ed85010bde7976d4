using System;
using System.Net.Sockets;
using System.Windows.Forms;

namespace CPDAInterface
{
    /// <summary>
    /// Marked [Serializable] so binary formatting stores the four private backing fields; renaming
    /// them changes the stored form and breaks reading earlier data.
    /// </summary>
    [Serializable()]
    public class CInfo  //класс - описывающий "узоры" ее атрибутов
    {
        string N1;
        string type1;
        string Len1;
        string Ku1;
        /// <summary>
        /// The parameterless constructor leaves all four values null.
        /// </summary>
        public CInfo() { }
        /// <summary>
        /// Values are kept as given, with no parsing or checks, so null or non-numeric text is
        /// accepted.
        /// </summary>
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
        public CPDATcpClient()
        {
        }
    }
}
