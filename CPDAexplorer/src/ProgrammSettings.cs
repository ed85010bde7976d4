/*
 * Holds the program's user settings as one serializable object: report options, save paths,
 * interface language, device link type and the device's network endpoint. A caller can fill the
 * fields with starting values through SetDefaults, change them through the properties, and then
 * call Save. Save hands the instance itself to FileHandler, which writes ProgSettings.s30 beside
 * the executable. If writing throws, Save shows an error box and returns false.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.ComponentModel;
using CPDAexplorer.Properties;
 
namespace CPDAexplorer
{
    /// <summary>
    /// Serializable so that Save can pass the whole instance to FileHandler.SaveFile as a single
    /// object.
    /// </summary>
    [Serializable]
    public class ProgrammSettings
    {
        #region Поля
        private byte _Edizm;
        private bool _ShowAddErrors;
        private Int32 _ColorTopPD;
        private ReportFormat _Format;
        private string _NumberReport;
        private bool _AutoSave;
        private bool _Area;

        private int _nDefects;
        private int _filterIndexOnePD;
        private int _reportImagesScale;
        private string _ReportDirPath;					// Пути сохранения отчетов
        private string _lang;							// Язык интерфейса проги
        private string _CurrentSavePath;
        private string _BasePath;

        private int _SaveEmpty;								// Сохранение пустых файлов D и M
        private bool _enableTool;
        private DataInterface _Dinterface;
        private IPEndPoint _DestSocket;
        #endregion
        #region Свойства
        public int filterIndexOnePD { get { return _filterIndexOnePD; } set { _filterIndexOnePD = value; } }

        #region Внешний вид окон программы

        /// <summary>
        /// These attributes give the name, description and category that a property grid shows; no
        /// other property here carries them.
        /// </summary>
        [DisplayName("Тип связи с прибором"), Description("Тип связи с прибором "), Category("Внешний вид основного окна")]
        public DataInterface Dinterface { get { return _Dinterface; } set { _Dinterface = value; } }

        #endregion
        #region Подключение устройств

        public IPEndPoint DestSocket { get { return _DestSocket; } set { _DestSocket = value; } }

        #region Эхомодуль
        public bool enableTool { get { return _enableTool; } set { _enableTool = value; } }
        #endregion
        #endregion
        #region Кнопки
        public int SaveEmpty { get { return _SaveEmpty; } set { _SaveEmpty = value; } }
        #endregion
        #region Пути сохранения
        public string CurrentSavePath { get { return _CurrentSavePath; } set { _CurrentSavePath = value; } }
        public string BasePath { get { return _BasePath; } set { _BasePath = value; } }
        #endregion
        #region Язык интерфейса
        public string Language { get { return _lang; } set { _lang = value; } }
        #endregion
        #region Формат отчета
        
        public string ReportDirPath { get { return _ReportDirPath; } set { _ReportDirPath = value; } }
        public int reportImageScale { get { return _reportImagesScale; } set { _reportImagesScale = value; } }
        public int nDefects { get { return _nDefects; } set { _nDefects = value; } }
        public string NumberReport { get { return _NumberReport; } set { _NumberReport = value; } }
        public bool ShowAddErrors { get { return _ShowAddErrors; } set { _ShowAddErrors = value; } }

        #endregion
        #region Размеры дефектов
        public byte EdIzm { get { return _Edizm; } set { _Edizm = value; } }
        #endregion
        #region Автосохранение
        public bool AutoSave { get { return _AutoSave; } set { _AutoSave = value; } }
        #endregion
        #region Уровень Д
        public bool Area { get { return _Area; } set { _Area = value; } }
        #endregion
        #endregion
        #region Методы
        /// <summary>
        /// Resets most fields to starting values. _ShowAddErrors, _Area and _Dinterface are not
        /// touched, so they keep what they already held, which on a new instance is false, false
        /// and USB.
        /// </summary>
        public void SetDefaults()
        {
            _Edizm = 0;
            _Format = ReportFormat.Pdf;
            _NumberReport = "1";
            _ColorTopPD = 0x32;
            _nDefects = 3;
            _reportImagesScale = 80;
            // All three paths start out as the folder the executable was started from.
            _ReportDirPath = Application.StartupPath;
            _lang = "ru";
            _CurrentSavePath = Application.StartupPath;
            _BasePath = Application.StartupPath;
            _SaveEmpty = 0;
            _enableTool = false;
            // The default device endpoint is a fixed IPv4 address on port 5001, set through the
            // property rather than the field.
            DestSocket = new IPEndPoint(new IPAddress(new byte[] { 192, 168, 10, 1 }), 5001);
            _filterIndexOnePD = 0;
            _AutoSave = true;
        }

        public Int32 ColorTopPD { get { return _ColorTopPD; } set { _ColorTopPD = value; } }
        public ReportFormat Format { get { return _Format; } set { _Format = value; } }
        /// <summary>
        /// Returns true only when SaveFile finishes without throwing. Any exception is caught,
        /// shown as a message box built from the localized Resources strings, and turned into
        /// false.
        /// </summary>
        public bool Save()
        {
            FileHandler fh = new FileHandler();
            try
            {
                // SaveFile takes its argument by ref as an object, and this cannot be passed by
                // ref, so it is copied into a local object variable first.
                object tmp = this;
                // The name is joined to StartupPath with a backslash, so the target is always
                // ProgSettings.s30 in the executable's folder, whatever CurrentSavePath or
                // BasePath hold.
                fh.SaveFile(ref tmp, Application.StartupPath + @"\ProgSettings.s30");
                return true;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show(Resources.strSavingError, Resources.strMessage, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        #endregion
    }

    /// <summary>
    /// Report file formats; the value is the index in the settings dialog's format list.
    /// </summary>
    [Serializable]
    public enum ReportFormat { MSWordDoc = 0, Pdf = 1 }

    /// <summary>
    /// Link to the device.
    /// </summary>
    [Serializable]
    public enum DataInterface { USB, WLAN }
}
