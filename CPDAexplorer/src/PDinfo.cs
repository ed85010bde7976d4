/*
 * Serializable record of one PD's values: phase zone, phase, polarity, a two-slot cursor-time
 * array plus a third cursor time, two distances, the bytes T1 and T2, and two amplitudes. Each
 * value sits behind a plain get/set property.
 */
using System;

namespace CPDAexplorer
{
	/// <summary>
	/// Summary description for PDsource.
	/// </summary>
	[Serializable()]
	public class PDinfo
	{
		private byte _PhaseZone;
		/// <summary>
		/// Starts as a two-element array, so slots 0 and 1 can be written without allocating first;
		/// the setter replaces the whole array, whatever its length.
		/// </summary>
		private float[] _CursorTime = new float[2];
		private byte _T1;
		private byte _T2;
		private float _Distance;
		private byte _Polarity;
		private byte _Phase;
		private double _AbsMaximumV;
		private double _RealAbsMaximumV;
		private float _CursorTime3;
		private float _Distance2;

		public PDinfo()
		{
		}


		public double  AbsVAmpl
		{
			get
			{
				return _AbsMaximumV;
			}
			set
			{
				_AbsMaximumV=value;
			}
		}

		public double  RealAbsVAmpl
		{
			get
			{
				return _RealAbsMaximumV;
			}
			set
			{
				_RealAbsMaximumV=value;
			}
		}


		/// <summary>
		/// Returns the array itself, so writes made through the returned array change this object's
		/// cursor times too.
		/// </summary>
		public float[] CusorTime
		{
			get
			{
				return _CursorTime;
			}
			set
			{
				_CursorTime=value;
			}
		}

		public byte PhaseZone
		{
			get
			{
				return _PhaseZone;
			}
			set
			{
				_PhaseZone=value;
			}
		}

		public byte Phase
		{
			get
			{
				return _Phase;
			}
			set
			{
				_Phase=value;
			}
		}

		public byte Polarity
		{
			get
			{
				return _Polarity;
			}
			set
			{
				_Polarity=value;
			}
		}

		public float Distance
		{
			get
			{
				return _Distance;
			}
			set
			{
				_Distance=value;
			}
		}

		public byte T1
		{
			get
			{
				return _T1;
			}
			set
			{
				_T1=value;
			}
		}

		public byte T2
		{
			get
			{
				return _T2;
			}
			set
			{
				_T2=value;
			}
		}

		public float CusorTime3
		{
			get
			{
				return _CursorTime3;
			}
			set
			{
				_CursorTime3=value;
			}
		}

		public float Distance2
		{
			get
			{
				return _Distance2;
			}
			set
			{
				_Distance2=value;
			}
		}
}
}
