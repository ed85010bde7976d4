using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;

namespace CPDAexplorer
{
	/// <summary>
	/// Summary description for Files.
	/// </summary>
	public class FileHandler
	{

		//	Запись объекта в файл
		public void SaveFile(ref object mas,string FileName)
		{
			// File.Create overwrites an existing file with the same name.
			Stream file = File.Create(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(file, mas);
			file.Close();
		}
		//	Чтение из файла
		public void LoadFile(out object mas,string FileName)
		{
			// mas stays null when deserialization fails, so callers must check it for null.
			mas = null;
			//читаем масив из файла
			Stream file=File.OpenRead(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			
            try
			{
				mas = bf.Deserialize(file);
				file.Close();
			}
			catch(Exception ex)
			{
				// Shows two dialogs: first the generic message, then the exception text.
				MessageBox.Show(Properties.Resources.strInvalidFileFormat,Properties.Resources.strErrorOpeningFile,MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show(ex.Message, Properties.Resources.strErrorOpeningFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				file.Close();
			}
		}
		/// <summary>
		/// Same as LoadFile, but returns false on failure so callers can test the result instead of
		/// mas.
		/// </summary>
		public bool LoadFileWithError(out object mas,string FileName)
		{
			mas = null;
			//читаем масив из файла
			Stream file=File.OpenRead(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			
            try
			{
				mas = bf.Deserialize(file);
				file.Close();
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(Properties.Resources.strInvalidFileFormat,Properties.Resources.strErrorOpeningFile,MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show(ex.Message,Properties.Resources.strErrorOpeningFile,MessageBoxButtons.OK,MessageBoxIcon.Error);
				file.Close();
				return false;
			}
		}

	}
}
