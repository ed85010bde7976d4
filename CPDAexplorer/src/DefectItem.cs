/*
 * Serializable record that pairs a double Distance with integer Percent and Muft values, each kept
 * behind a plain get/set property.
 */
using System;

namespace CPDAexplorer
{
    /// <summary>
    /// Summary description for DefectItem.
    /// </summary>
    [Serializable()]
    public class DefectItem
	{
		private double _Distance;
		private int _Percent;
		/// <summary>
		/// N of MUFT
		/// </summary>
		private int _Muft;
		private int _n;

		/// <summary>
		/// Copies each argument into its matching field; the parameterless constructor below leaves
		/// all of them at zero.
		/// </summary>
		public DefectItem(double tDistance, int tPercent,int tMuft, int tn)
		{
			_n = tn;
			_Muft = tMuft;
			_Percent = tPercent;
			_Distance = tDistance;
		}

		public DefectItem()
		{
		}

		public double Distance
		{
			get
			{
				return _Distance;
			}
			set
			{
				_Distance = value;
			}
		}
		public int Percent
		{
			get
			{
				return _Percent;
			}
			set
			{
				_Percent = value;
			}
		}
		public int Muft
		{
			get
			{
				return _Muft;
			}
			set
			{
				_Muft = value;
			}
		}

	}
}
