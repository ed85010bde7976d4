/*
 * Writes event lines to a text file and, when given a ListBox, mirrors them on screen. Both
 * constructors open the file once, truncating it when ClearLog is set or appending otherwise, and
 * close it straight away. A failure shows the exception in a message box and clears LogCreated.
 * addByCode turns a code into text, optionally prefixes the current time, and reopens the file in
 * append mode for each line, so the file is not held open between entries. addStr only reaches the
 * box.
 */
using System;
using System.Windows.Forms;
using System.IO;

using XLSExport;
///////////////////
namespace CPDAexplorer
{
	public class Log
	{
        public int logPtr;
        public bool LogCreated=false; 
        public ListBox LogBox;
        public StreamReader LogRead; 
        public StreamWriter LogWrite;

        public string LPath;
        private bool logBoxEnabled;

        public Log(string LogPath, bool ClearLog)
        {
            LogCreated = true;
            LPath = LogPath;
            logBoxEnabled=false;
            try
            {
                if (ClearLog) LogWrite = new StreamWriter(LogPath, false);
                if (!ClearLog) LogWrite = new StreamWriter(LogPath, true);
                // Closed at once; opening only checks that the path can be written and applies the
                // truncation.
                LogWrite.Close();
            }
            catch (Exception ex)
            {
                LogCreated = false;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// lb must not be null, since logBoxEnabled makes every add write to it.
        /// </summary>
        public Log(string LogPath, ListBox lb, bool refreshLog, bool ClearLog)
        {
            //запись в файл
            assignBox(lb);
            LogCreated = true;
            LPath = LogPath;
            logBoxEnabled = true;
            try
            {
                if (ClearLog) LogWrite = new StreamWriter(LogPath, false);
                if (!ClearLog) LogWrite = new StreamWriter(LogPath, true);
                LogWrite.Close();
            }
            catch (Exception ex)
            {
                LogCreated = false;
                MessageBox.Show(ex.ToString());
            }
            LogCreated = true;
        }

        private string logStr(byte Code)
        {
            string Rstr = "";
            // Only code 0 has a text; any other code yields an empty string, which addByCode still
            // writes as a line.
            switch (Code)
            {
                case 0: Rstr = "Пустое событие";
                    break;
            }
            return Rstr;
        }

        public void addStr(string LogStr, bool InsertTime)
        {
            if (InsertTime)
            {
                // The time comes from DateTime.Now.ToString(), so its format follows the current
                // culture.
                LogStr = System.DateTime.Now.ToString() + ": " + LogStr;
            }
            if (logBoxEnabled)
            {
                LogBox.Items.Add(LogStr);
            }
        }

        public void addByCode(byte Code, bool InsertTime)
        {
            string strI = logStr(Code);
            if (InsertTime)
            {
                strI = System.DateTime.Now.ToString() + ": " + strI;
            }
            // If the file cannot be opened this throws, and this method does not catch it.
            LogWrite = new StreamWriter(LPath, true);
                LogWrite.WriteLine(strI);
            LogWrite.Close();
            if (logBoxEnabled)
            {
                LogBox.Items.Add(strI);
            }
        }

        public void setPtr()
        {
        }

        public void ClrLog()
        {
            // Only resets the counter; the file and the box are left as they are.
            logPtr = 0;
        }

        public void ClrLogWindow()
        {
        }

        private void assignBox(ListBox Box)
        {
            LogBox = Box;
        }
	}
}
