/*
 * Serializable record of four strings, N, type, Len and Ku, each kept in its own private field
 * behind a plain get/set property.
 */
using System;

namespace CPDAexplorer
{
    /// <summary>
    /// Summary description for CInfo.
    /// </summary>
    [Serializable()]
    public class CInfo
	{
		private string N1;
		private string type1;
		private string Len1;
		private string Ku1;


		public CInfo()
		{
		}


		/// <summary>
		/// Sets all four values through their properties; the parameterless constructor above
		/// leaves every one of them null until it is set.
		/// </summary>
		public CInfo(string _N, string _type, string _Len, string _Ku)
		{
			N = _N;
			type = _type;
			Len = _Len;
			Ku = _Ku;
		}

		#region Auto-generated Minus Props implementation code

		public string N
		{
			get
			{
				return N1;
			}
			set
			{
				N1=value;
			}
		}
		public string type
		{
			get
			{
				return type1;
			}
			set
			{
				type1=value;
			}
		}
		public string Len
		{
			get
			{
				return Len1;
			}
			set
			{
				Len1=value;
			}
		}
		public string Ku
		{
			get
			{
				return Ku1;
			}
			set
			{
				Ku1=value;
			}
		}
 
		#endregion
	}
}
