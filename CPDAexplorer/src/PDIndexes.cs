/*
 * Keeps file and PD index pairs (PDcoordinats) in a growable array inside PDindexes, and defines a
 * plain column/row cell type for maps. AddIndex grows the array by one slot per call, and Clear
 * resets both the array and Count.
 */
namespace CPDAexplorer
{
	/// <summary>
	/// Summary description for Indexes.
	/// </summary>
	public class PDcoordinats
	{
		private int _cFile;
		private int _cPD;

		public PDcoordinats(int tcFile, int tcPD)
		{
			_cFile = tcFile;
			_cPD = tcPD;
		}

		public int cFile
		{
			get
			{
				return _cFile;
			}
			set
			{
				_cFile = value;
			}
		}

		public int cPD
		{
			get
			{
				return _cPD;
			}
			set
			{
				_cPD = value;
			}
		}

	}

	public class PDindexes 
	{
		private PDcoordinats[] _Indexes;
		private int _Count;

		public PDindexes()
		{
			_Count = 0;
		}
		
		#region Auto-generated Minus Props implementation code

		public PDcoordinats[] Indexes
		{
			get
			{
				return _Indexes;
			}
			set
			{
				_Indexes = value;
			}
		}

		public int Count
		{
			get
			{
				return _Count;
			}
			set
			{
				_Count = value;
			}
		}
		
		/// <summary>
		/// Only replaces an existing slot, so i must be below the array's length; Count is left
		/// unchanged.
		/// </summary>
		public  void SetIndex(int i, PDcoordinats value)
		{
			_Indexes[i] = value;
		}

		/// <summary>
		/// Decides by Count, not by the array. At 0 it makes a fresh one-element array; otherwise
		/// it copies every element into an array one longer and puts value last. For example, the
		/// third add copies two elements.
		/// </summary>
		public  void AddIndex(PDcoordinats value)
		{
			if (Count>0)
			{
				int i;
				PDcoordinats[] temp = new PDcoordinats[_Indexes.Length +1];
				for (i=0;i<_Indexes.Length;i++)
				{
					temp[i]=_Indexes[i];
				}
				temp[_Indexes.Length]=value;
				_Indexes=temp;
				Count++;
			}
			else
			{
				_Indexes = new PDcoordinats[1];
				_Indexes[0]=value;
				Count++;
			}

		}
		#endregion

		// Сбрасывает индексы всех ЧРС
		public void Clear()
		{
			// Leaves Indexes null, so the Count check in AddIndex is what keeps a later add from
			// reading _Indexes.Length.
			Count = 0;
			_Indexes = new PDcoordinats[0];
			_Indexes = null;
		}
	}

	/// <summary>
	/// A cell of a PD map: X and Y are the cell's column and row.
	/// </summary>
	public class MapCoordinats
	{
		public MapCoordinats(int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }
	}
}
