using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;
using System.Net;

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
			Stream file = File.Create(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Serialize(file, mas);
			file.Close();
		}
		//	Чтение из файла
		public void LoadFile(out object mas,string FileName)
		{
			mas = null;
			//читаем масив из файла
			Stream file=File.OpenRead(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new FileTypesBinder();
			
            try
			{
				mas = bf.Deserialize(file);
				file.Close();
			}
			catch(Exception ex)
			{
				MessageBox.Show(Properties.Resources.strInvalidFileFormat,Properties.Resources.strErrorOpeningFile,MessageBoxButtons.OK,MessageBoxIcon.Error);
				MessageBox.Show(ex.Message, Properties.Resources.strErrorOpeningFile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				file.Close();
			}
		}
		public bool LoadFileWithError(out object mas,string FileName)
		{
			mas = null;
			//читаем масив из файла
			Stream file=File.OpenRead(FileName);
			BinaryFormatter bf = new BinaryFormatter();
			bf.Binder = new FileTypesBinder();
			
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

	/// <summary>
	/// Binds only the types that the program's files hold: its own and CPDAInterface's, lists of
	/// them, the report's bitmaps and the device's address. A file that names any other type is
	/// not read: the load fails as one of an invalid format.
	/// </summary>
	class FileTypesBinder : SerializationBinder
	{
		static readonly Type[] frameworkTypes = { typeof(List<>), typeof(System.Drawing.Bitmap), typeof(IPEndPoint), typeof(IPAddress), typeof(System.Net.Sockets.AddressFamily) };

		public override Type BindToType(string assemblyName, string typeName)
		{
			Type t = Type.GetType(typeName + ", " + assemblyName);
			if (!Allowed(t)) throw new SerializationException(typeName);
			return t;
		}

		static bool Allowed(Type t)
		{
			if (t == null) return false;
			if (t.IsArray) return Allowed(t.GetElementType());
			if (t.IsGenericType) return Array.IndexOf(frameworkTypes, t.GetGenericTypeDefinition()) >= 0 && Array.TrueForAll(t.GetGenericArguments(), Allowed);
			return t.IsPrimitive || t == typeof(string) || t.Assembly == typeof(FileHandler).Assembly || t.Assembly == typeof(CPDAInterface.cpdaControls).Assembly || Array.IndexOf(frameworkTypes, t) >= 0;
		}
	}
}
