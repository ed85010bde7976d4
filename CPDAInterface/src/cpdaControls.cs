/*
 * Exchanges fixed-layout structures byte for byte with a measuring device through
 * DataProcess.SendCommand and its receive buffer RBuff, and turns raw sample streams into shared
 * static arrays. Large images are read in offset-addressed chunks until the remaining bytes fit in
 * one reply, then pinned and marshalled into a struct; writes go the other way through
 * RawSerialize. Sample transfers fill DataLF, DataTAN, DataPD and related buffers, which
 * MeasToFile stores after a serialized Hdr and which CalculateTg reads to fit a spline and derive
 * frequency, C2 and TG. Every member is static, so progress fields, flagSTOP, the sample buffers
 * and the spline s are shared by all callers.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using Steema.TeeChart;
using System.Xml.Serialization;

namespace CPDAInterface
{
    /// <summary>
    /// Holds only static members and nested structures; the structures each carry their own
    /// Serializable and StructLayout attributes.
    /// </summary>
    [Serializable]
    public class cpdaControls
    {
        /// <summary>
        /// Progress of the current transfer in percent: each chunked Get* method resets it to 0 and
        /// recomputes it after every copied byte or sample, and percentName labels which transfer
        /// it belongs to.
        /// </summary>
        public static byte percent = 0;
        public static string percentName;
        public static bool startpercent = false;
        /// <summary>
        /// Read by GetDataLF, GetDataTAN and GetDataPD after each non-final chunk; when set, they
        /// return false at once and leave their buffer only partly filled.
        /// </summary>
        public static bool flagSTOP = false;
        public static bool GlobalClose = false;
        public static string oldpath = "";
        public static int oldID = -1;
        /// <summary>
        /// Header kind identifiers numbered 0 to 6.
        /// </summary>
        public static int NullHeader_ID = 0;
        public static int TreeHeader_ID = 1;
        public static int SHeader_ID = 2;
        public static int AIHeader_ID = 3;
        public static int rcDHeader_ID = 4;
        public static int GFLHeader_ID = 5;
        public static int CalibHeader_ID = 6;
        public static int pType = 1;

        public const double US_LightSpeedTKmPerS = 299.792458; // скорость света в тыс. км/с
        public const double US_LightSpeedMPerS = 299792458.0; // скорость света в м/с

        /// <summary>
        /// Device type codes compared with DimSett.DeviceType in GetR and CalculateTg to choose an
        /// ArrR table and constant; D_MAXCOUNT equals the number of codes 0 to 6, and D_UNKNOWN
        /// lies outside that range.
        /// </summary>
        public const ushort D_CPDA30 = 0;
        public const ushort D_CPDA60 = 1;
        public const ushort D_CPDA15 = 2;
        public const ushort D_PDDetector = 3;
        public const ushort D_CLTester = 4;
        public const ushort D_CPDA15_2 = 5;
        public const ushort D_CPDA120 = 6;
        public const ushort D_MAXCOUNT = 7;
        public const ushort D_UNKNOWN = 255;
        public const int LenZone = 50;

        /// <summary>
        /// Sequential layout with 4-byte packing, so the marshalled bytes must match the device
        /// image exactly; GetAdata reads it from a single reply and SetAparams writes it back,
        /// which means field order and types cannot change on one side only.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct AnalogData
        {
            public double DACvoltage;
            public int HVt;
            public double ADCvoltage;
            public int HVr;
        }

        /// <summary>
        /// Cable settings read by GetCPDAcableInfo and written by SetcabInfo. SLen and CT are
        /// inline arrays of 10, so after a read they always hold exactly 10 entries, independent of
        /// nSeg. The private reserved bytes and CRC still occupy layout space and are read back
        /// along with the public fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct CableInfo
        {
            public int nSeg;
            public float KuMain;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public int[] SLen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 10)]
            public CableType[] CT;
            public byte calibOK;
            public int CalibTime;
            public int CLen;
            public float FREQ1;
            public float FREQ2;
            public byte TYPE_FILTER;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 41)]
            byte[] reserved;
            ushort CRC;
        }

        /// <summary>
        /// One element of CableInfo.CT, stored inline: a 50-byte ID array followed by Ku. Changing
        /// either field changes the size of every CableInfo image.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct CableType
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] ID;
            public float Ku;
        }

        /// <summary>
        /// Filled by GetCResultPart. Data is an inline array of 8192 ints, so the image is over
        /// 32768 bytes and is read in many chunks; it is the largest structure transferred here.
        /// DataLen is a separate field and is not tied to the array size by this code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct CalibResult
        {
            public byte sucsess;
            public byte errorCode;
            public float sens;
            public float Vp;
            public uint DataLen;
            public uint RegFreq;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8192)]
            public int[] Data;
            public float kofPD;
            public float kofPDtoV;
            public byte Version;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            byte[] Reserved;
        }

        /// <summary>
        /// Embedded both in Setup as DP and in FileHeader as Dparams. tv reads kofPD, kofPDtoV,
        /// kofUItoV, kofU, kofI and gain from it, GetR reads HVol, DeviceType and Inductor_Plus,
        /// and GetDataPD turns nReg into a block length through cInd.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct DimSett
        {
            public int HVol;
            public float Frequency;
            public float kofPD;
            public int nReg;
            public int timeReg;
            public float kofUItoV;
            public float kofPDtoV;
            public float KofA;
            public float sensitivity;
            public Int32 pCl;
            public float koefZD;
            public float kofU;
            public byte gain;
            public float kofI;
            public byte DeviceType;
            public byte Inductor_Plus;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            byte[] reserved;
        }

        /// <summary>
        /// Read by GetCPDAEsetup into CPDAESetup and written by SetESetup. GetDataPD reads
        /// FWversion, verFirmWare and DeltaV from that static copy, so the copy must be fetched
        /// before PD data is converted, or the defaults of zero are used.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct Esetup
        {
            public short NullLineU;    // сдвиг АЦП для напряжения ослабителя
            public short Empty10;      // empty
            public float kofPD;        // коэфициент АЦП ЧР в пКл (единицы напряжения)
            public float kofU;         // коэфициент АЦП НЧ(U) в Вольтах (единицы напряжения)
            public float kofI;         // коэфициент АЦП НЧ(I) в Амперах (единицы напряжения)
            public float C;            // емкость
            public float L;            // индуктивность
            public float R;            // сопротивление
            public Int32 cp;           // опорная емкость
            public byte verDevice;     // Версия изделия
            public byte verFirmWare;   // Версия прошивки
            public short Empty40;      // Empty
            public Int32 numDevice;    // Номер изделия
            public float FWversion;   // Версия FW
            public byte NoiseLevel;   // Уровень шума
            public byte EnableRadio;  // Отключить радиомодуль
            public sbyte DeltaPD;     // DeltaPD
            public byte deviceType;   // DeviceType индуктивности
            public float koef_k;      // Коэффициент k  (/X+k)
            public float koef_b;      // Коэффициент b  (aX+b)
            public float C2;          // Калибровка емкости датчики СРС
            public float L2;          // Калибровка индуктивности датчики СРС
            public float R2;          // Калибровка сопротивления датчики СРС
            public sbyte DeltaV;      // DeltaV
            public sbyte Empty50;     // Empty
            public short NullLineI;    // сдвиг АЦП для напряжения ослабителя
            public sbyte ADCTest;     // Проверка АЦП
            public sbyte Empty60;     // Empty
            public short Empty70;      // Empty
            public float kofPDPoverka; // калибровочная константа для расчета
            public float C3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 44)]
            byte[] reserved;
            public ushort CRC;
        }

        /// <summary>
        /// Measurement header. typeFile selects which buffers MeasToFile writes, NLF, NpPD and
        /// cDataLen give their lengths in samples, RegLFFreq and FreqLF drive CalculateTg, version
        /// selects the conversion in tv, and the D* time fields feed GetFileName.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct FileHeader
        {
            public uint Num;          // количество заголовков в папке
            public byte DSec;         // время измерения: секунды
            public byte DMin;         //   минуты
            public byte DHour;        //   часы
            public byte DDay;         //   дни
            public byte DMonth;       //   месяца
            public uint DYear;        //   года
            public DimSett Dparams;   // параметры РД
            public CableInfo CInfo;   // информация о кабеле
            public byte exist;        // флаг существования файла на диске 0 - файл не существует 1 - файл существует
            public uint NPart;        // количество измерений ЧР
            public uint NpPD;         // количество точек ЧР в промежутке между прерываниями
            public uint PDMsize;      // размер буфера данных ЧР в байтах
            public uint RegLFFreq;    // частота регистрации НЧ
            public uint RegPDFreq;    // частота регистрации ЧР
            public float TimeConst;   // постоянная времени
            public uint NLF;          // количество точек НЧ в регистрации
            public byte typeFile;     // тип файла измерений (0 - PDM, 1 - STM, 2 - CDM, 3 - TTM)
            public float cT1;         // скользящее среднее емкости от 4п/U2 В ФАЙЛЕ НЕ УЧАСТВУЕТ (in-file non-participant)
            public float cT2;         // скользящее среднее емкости от 4п/U3 В ФАЙЛЕ НЕ УЧАСТВУЕТ (in-file non-participant)
            public uint Empty2;       // Empty
            public uint DimLEN;       // границы анализа графиков
            public uint Empty5;       // Empty
            public float FreqLF;      // частота СЧ
            public float PDlevel;     // уровень ЧР
            public float Pshift;      // фаза ЧР
            public float C3;          // Расчётная емкость KU+SPC пикофарады
            public Int32 cDataLen;    // Длина буфера калибровочного сигнала
            public Int32 cPositive;   // Сумма интегралов всей калибровочной части положительной полуволны
            public Int32 cNegative;   // Сумма интегралов всей калибровочной части отрицательной полуволны
            public Int32 NIpoints;    // Число точек ЧР за один полупериод напряжения 50 Гц
            public byte inverse;      // Флаг инверсии напряжения
            public byte version;      // Версия структуры измерений
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Reserved;   // резерв
            public ushort HeaderCRC;

        }

        /// <summary>
        /// Read by GetHVCdata and written by SetHVCinfo; dac and HVdata are inline arrays of 75
        /// entries, and nS is stored beside them rather than limiting them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct HVCinfo
        {
            public Int32 nS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
            public float[] dac;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 75)]
            public Int32[] HVdata;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            char[] reserved;
            ushort CRC;
        }

        /// <summary>
        /// Wrapper stored at the start of every file written by MeasToFile and fetched by GetHdr
        /// and GetFHdr; GetHdr returns only Meas. MeasToFile builds a new Hdr and fills just Meas,
        /// so Parent and the private ID and CRC are written as zero.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct Hdr
        {
            byte ID;              // идентификатор блока
            public uint Parent;      // ссылка на родительский блок - папку
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 144)]
            public byte[] Dirs;      // массив данных деревьев
            public FileHeader Meas;  // структура файла измерения
            ushort CRC;
        }

        /// <summary>
        /// Program block nested in Setup as Prog. The per-step arrays Hvol, Uo, pCL, n, type and
        /// typeUo each hold 50 entries inline; nSteps is a separate count.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct Programm
        {
            public Int32 nSteps; // количество ступеней в программе
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public Int32[] Hvol;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public float[] Uo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public Int32[] pCL;
            public ushort DC_GAIN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 21)]
            public Int16[] KOF;
            public ushort EMPTY1;
            public ushort EMPTY2;
            public float EMPTY3;
            public float EMPTY4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 36)]
            public Int32[] Reserv2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public Int32[] n;   // 50
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 49)]
            public Int32[] Reserv3;   // 49
            public Int32 VUo;
            public byte analyse;
            public Int32 interval;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] type;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] typeUo;
            ushort CRC;
        }

        /// <summary>
        /// Read by GetCPDASetup into CPDAsetup and written by SetSetup. It nests a whole DimSett
        /// and Programm, so any size change in those also changes this image.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct Setup
        {
            public DimSett DP;
            public Programm Prog;
            public ushort PowerOff;     // через сколько выключится
            public ushort LightOff;     // через сколько выключится подсветка
            public int CalibFreq;    // частота калибровочного сигнала.
            public float nC;            // количество емкостей
            public float cValue;        // значение емкости дополнительного кабеля
            public int dimCount;     // номер ПРОГРАММЫ
            public Int32 GlobalIndexMeas;  // тут какой-то индекс
            public Int32 GlobalIndexDir;   // тоже
            ushort Empty;
            public byte edS;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] calcVal;
            public byte TypeGraphAF;
            public byte TypeGraphIntense;
            public byte TypePDX;
            public byte Inverse;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 26)]
            byte[] Reserved;
            ushort CRC;
        }

        /// <summary>
        /// Read from one reply by GetTestHdr, so the whole structure, including 128 reserve bytes,
        /// has to fit in a single reply buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4), Serializable]
        public struct TTestHdr
        {
            public uint Data;
            public byte Result;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 128)]
            public byte[] Reserv;
        }




        /// <summary>
        /// Spline written by CalculateTg and read by findFreq1 and calcDecGraph. Because it is
        /// static, it keeps the last fit between calls; findFreq1 returns 0 while it is still null.
        /// </summary>
        private static alglib.spline1dinterpolant s;
        private static alglib.spline1dfitreport rep;
        /// <summary>
        /// Payload of the last GetPartOfMeasurement reply, reallocated on each successful call.
        /// </summary>
        public static byte[] rBuffer;
        /// <summary>
        /// Static images of device structures: the Get* methods overwrite them on success, callers
        /// edit fields in place, and the matching Set* methods send them back.
        /// </summary>
        public static Setup CPDAsetup;
        public static CableInfo CPDAcabInfo;
        public static Esetup CPDAESetup;
        public static CalibResult CResult;
        public static AnalogData AD;
        /// <summary>
        /// Shared sample buffers filled by the transfer methods and read by MeasToFile, CheckPDInfo
        /// and CalculateTg. Writers index them directly, so their fixed lengths bound how many
        /// samples one measurement can hold.
        /// </summary>
        public static int[] DataLF = new int[100000];
        public static int[] DataTAN = new int[100000];
        public static int[] DataPD = new int[8388608];
        /// <summary>
        /// DataZarad is appended to by GetZarad at currZarad and DataPeriod by GetPeriod at
        /// currPeriod; neither method resets its counter, so a caller has to set it to 0 before a
        /// new run.
        /// </summary>
        public static ushort[] DataZarad = new ushort[360000];
        public static uint[] HV_DATA = new uint[360000];
        public static DateTime[] HV_TIME = new DateTime[360000];
        public static ushort[] DataPeriod = new ushort[6000];
        public static Int32[] DataCalib = new Int32[10000];
        /// <summary>
        /// Voltage axis for ArrRCPDA15: entry i labels row i. GetR searches adjacent pairs, so the
        /// values must stay ascending. This array holds the same values as ArrVoltageCPDA15_2.
        /// </summary>
        public static double[] ArrVoltageCPDA15 = new double[46] { 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2200, 2400, 2600, 2800, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500, 16000, 16500, 17000, 17500, 18000 };
        public static double[] ArrVoltageCPDA15_2 = new double[46] { 1000, 1100, 1200, 1300, 1400, 1500, 1600, 1700, 1800, 1900, 2000, 2200, 2400, 2600, 2800, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500, 16000, 16500, 17000, 17500, 18000 };

        /// <summary>
        /// Frequency axis for ArrRCPDA15, one ascending entry per column (7 columns).
        /// </summary>
        public static double[] ArrFreqCPDA15 = new double[7] { 177, 249.55, 391.80, 549.50, 781, 964, 1113 };

        /// <summary>
        /// Frequency axis for ArrRCPDA15_2, one ascending entry per column (6 columns).
        /// </summary>
        public static double[] ArrFreqCPDA15_2 = new double[6] { 192.35, 297.16, 348.91, 452.68, 548.36, 625.11 };

        /// <summary>
        /// Table indexed [voltage row, frequency column] with 46 rows matching ArrVoltageCPDA15 and
        /// 7 columns matching ArrFreqCPDA15. GetR picks one row and interpolates linearly between
        /// two adjacent columns, so the row and column counts must stay in step with the axes.
        /// </summary>
        public static double[,] ArrRCPDA15 =
        {
        { 45.87,  47.21, 51.33, 59.29,  69.89,  76.35, 84.26 },
        { 43.70 , 45.17, 51.09, 55.27,  62.47,  71.17, 83.91 },
        { 41.27 , 43.51, 48.34, 51.90,  59.51,  72.43, 74.79 },
        { 39.86 , 41.98, 45.27, 52.33,  57.31,  65.12, 70.00 },
        { 38.83 , 40.80, 45.02, 50.06,  56.39,  61.99, 67.55 },
        { 38.07 , 39.83, 43.71, 48.58,  55.37,  59.67, 64.60 },
        { 37.39 , 38.98, 42.74, 46.43,  53.62,  60.10, 62.67 },
        { 36.93 , 38.30, 41.85, 45.32,  52.10,  58.01, 62.12 },
        { 36.37 , 37.67, 41.09, 44.57,  50.55,  56.52, 59.75 },
        { 35.94 , 37.18, 40.39, 44.08,  48.91,  54.80, 58.47 },
        { 35.52 , 36.70, 39.80, 43.30,  48.32,  53.17, 57.25 },
        { 35.02 , 35.92, 38.78, 41.77,  46.97,  50.67, 54.98 },
        { 34.44 , 35.29, 37.89, 40.95,  45.20,  49.48, 53.00 },
        { 33.96 , 34.75, 37.10, 40.04,  44.08,  48.01, 51.31 },
        { 33.56 , 34.30, 36.45, 39.10,  43.50,  46.96, 50.19 },
        { 33.24 , 33.94, 36.01, 38.58,  42.58,  46.24, 49.32 },
        { 32.57 , 33.20, 35.09, 37.54,  41.11,  44.50, 47.18 },
        { 32.05 , 32.62, 34.39, 36.59,  39.83,  42.88, 45.56 },
        { 31.72 , 32.19, 33.84, 35.92,  38.92,  41.82, 44.36 },
        { 31.42 , 31.85, 33.39, 35.29,  38.17,  41.05, 43.45 },
        { 31.16 , 31.58, 33.06, 34.86,  37.64,  40.13, 42.37 },
        { 30.97 , 31.36, 32.78, 34.55,  37.19,  39.78, 41.84 },
        { 30.79 , 31.17, 32.58, 34.17,  36.74,  39.10, 41.21 },
        { 30.65 , 31.00, 32.37, 33.92,  36.42,  38.81, 40.61 },
        { 30.52 , 30.86, 32.18, 33.75,  36.06,  38.54, 40.46 },
        { 30.42 , 30.73, 32.06, 33.55,  35.70,  38.21, 40.04 },
        { 30.32 , 30.62, 31.95, 33.39,  35.51,  37.86, 39.71 },
        { 30.24 , 30.53, 31.84, 33.30,  35.32,  37.62, 39.60 },
        { 30.14 , 30.45, 31.74, 33.18,  35.15,  37.51, 39.29 },
        { 30.10 , 30.37, 31.65, 33.11,  35.05,  37.32, 39.14 },
        { 30.04 , 30.32, 31.58, 33.03,  34.92,  37.19, 38.80 },
        { 29.99 , 30.26, 31.52, 32.92,  34.75,  37.01, 38.70 },
        { 29.94 , 30.21, 31.49, 32.87,  34.71,  36.70, 38.46 },
        { 29.90 , 30.17, 31.46, 32.87,  34.63,  36.80, 38.46 },
        { 29.86 , 30.12, 31.41, 32.84,  34.51,  36.60, 38.36 },
        { 29.83 , 30.09, 31.40, 32.82,  34.41,  36.63, 38.28 },
        { 29.79 , 30.06, 31.36, 32.80,  34.36,  36.50, 38.20 },
        { 29.77 , 30.04, 31.36, 32.79,  34.30,  36.48, 38.21 },
        { 29.74 , 30.01, 31.36, 32.76,  34.21,  36.51, 38.05 },
        { 29.71 , 29.98, 31.37, 32.75,  34.13,  36.31, 37.91 },
        { 29.65 , 29.96, 31.35, 32.81,  34.15,  36.28, 38.08 },
        { 29.29 , 29.94, 31.35, 32.79,  34.08,  36.30, 37.85 },
        { 29.20 , 29.93, 31.36, 32.80,  34.08,  36.27, 37.87 },
        { 29.00 , 29.91, 31.37, 32.84,  34.02,  36.20, 37.88 },
        { 29.00 , 29.90, 31.39, 32.89,  34.05,  36.23, 37.88 },
        { 29.00 , 29.88, 31.40, 32.85,  34.00,  36.27, 37.88 }
         };

        /// <summary>
        /// 46 rows by 6 columns, paired with ArrVoltageCPDA15_2 and ArrFreqCPDA15_2; GetR uses it
        /// for D_CPDA15_2 together with the constant 29.5.
        /// </summary>
        public static double[,] ArrRCPDA15_2 =
            {
        { 48.54 , 52.93 , 53.89 , 57.51 , 62.36 , 66.79 },
{ 48.50 , 50.94 , 51.82 , 55.15 , 59.45 , 63.78 },
{ 48.47 , 49.45 , 50.19 , 53.16 , 57.33 , 61.31 },
{ 47.48 , 48.14 , 48.83 , 51.67 , 55.46 , 59.29 },
{ 45.86 , 47.20 , 47.70 , 50.42 , 54.07 , 57.39 },
{ 44.84 , 46.99 , 46.96 , 49.30 , 53.01 , 56.24 },
{ 43.95 , 46.96 , 46.65 , 48.77 , 52.24 , 55.47 },
{ 43.03 , 45.96 , 46.26 , 48.51 , 51.51 , 55.29 },
{ 42.32 , 45.17 , 45.57 , 47.87 , 50.88 , 54.17 },
{ 41.78 , 44.56 , 45.00 , 47.07 , 50.14 , 52.86 },
{ 41.35 , 44.01 , 44.51 , 46.35 , 49.19 , 51.79 },
{ 40.50 , 43.13 , 43.49 , 45.26 , 48.12 , 50.55 },
{ 39.80 , 42.33 , 42.56 , 44.54 , 47.19 , 49.71 },
{ 39.25 , 41.70 , 41.87 , 43.76 , 46.36 , 48.64 },
{ 38.77 , 41.11 , 41.25 , 43.13 , 45.83 , 48.15 },
{ 38.36 , 40.57 , 40.81 , 42.58 , 45.12 , 47.36 },
{ 37.52 , 39.62 , 39.83 , 41.59 , 43.96 , 46.16 },
{ 36.90 , 38.93 , 39.07 , 40.79 , 43.10 , 45.23 },
{ 36.41 , 38.38 , 38.48 , 40.09 , 42.42 , 44.45 },
{ 36.00 , 37.89 , 37.92 , 39.53 , 41.81 , 43.76 },
{ 35.68 , 37.49 , 37.51 , 39.06 , 41.26 , 43.22 },
{ 35.40 , 37.14 , 37.16 , 38.67 , 40.92 , 42.77 },
{ 35.16 , 36.85 , 36.83 , 38.26 , 40.47 , 42.34 },
{ 34.97 , 36.59 , 36.56 , 37.98 , 40.09 , 42.04 },
{ 34.79 , 36.37 , 36.33 , 37.68 , 39.84 , 41.63 },
{ 34.64 , 36.18 , 36.10 , 37.45 , 39.66 , 41.30 },
{ 34.51 , 36.01 , 35.93 , 37.23 , 39.25 , 41.04 },
{ 34.38 , 35.85 , 35.75 , 36.98 , 39.03 , 40.78 },
{ 34.28 , 35.70 , 35.59 , 36.81 , 38.80 , 40.55 },
{ 34.19 , 35.57 , 35.45 , 36.64 , 38.63 , 40.33 },
{ 34.10 , 35.46 , 35.32 , 36.46 , 38.42 , 40.15 },
{ 34.02 , 35.37 , 35.19 , 36.33 , 38.28 , 39.97 },
{ 33.96 , 35.27 , 35.10 , 36.20 , 38.06 , 39.77 },
{ 33.90 , 35.18 , 35.00 , 36.10 , 37.96 , 39.55 },
{ 33.83 , 35.12 , 34.92 , 35.95 , 37.80 , 39.40 },
{ 33.79 , 35.05 , 34.85 , 35.87 , 37.69 , 39.32 },
{ 33.73 , 34.98 , 34.76 , 35.75 , 37.55 , 39.14 },
{ 33.68 , 34.92 , 34.69 , 35.65 , 37.45 , 39.04 },
{ 33.65 , 34.87 , 34.63 , 35.59 , 37.32 , 38.90 },
{ 33.61 , 34.82 , 34.57 , 35.51 , 37.21 , 38.78 },
{ 33.57 , 34.78 , 34.54 , 35.42 , 37.15 , 38.63 },
{ 33.54 , 34.72 , 34.49 , 35.38 , 37.04 , 38.52 },
{ 33.51 , 34.70 , 34.46 , 35.30 , 36.93 , 38.39 },
{ 33.44 , 34.66 , 34.43 , 35.22 , 36.84 , 38.36 },
{ 33.45 , 34.63 , 34.38 , 35.17 , 36.82 , 38.24 },
{ 33.45 , 34.60 , 34.37 , 35.13 , 36.73 , 38.16 }
};
        /// <summary>
        /// Voltage axis for ArrRCPDA30, 46 ascending entries starting at 2000.
        /// </summary>
        public static double[] ArrVoltageCPDA30 = new double[46] { 2000, 2200, 2400, 2600, 2800, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 10500, 11000, 11500, 12000, 12500, 13000, 13500, 14000, 14500, 15000, 15500, 16000, 16500, 17000, 17500, 18000, 19000, 20000, 21000, 22000, 23000, 24000, 25000, 26000, 27000, 28000 };

        /// <summary>
        /// Frequency axis for ArrRCPDA30, 8 ascending entries, one per column.
        /// </summary>
        public static double[] ArrFreqCPDA30 = new double[8] { 107.84, 150.77, 263.08, 342.08, 483.45, 560.00, 645.50, 720.90 };

        /// <summary>
        /// 46 rows by 8 columns for D_CPDA30; GetR divides the interpolated value by 65.
        /// </summary>
        public static double[,] ArrRCPDA30 =
        {
{ 55.08 , 58.29 , 68.8 , 76.64 , 91.36 , 105.61 , 109.44 , 118.77 },
{ 53.35 , 56.33 , 66.22 , 73.30 , 86.28 , 101.57 , 105.29 , 112.31 },
{ 51.88 , 54.75 , 63.82 , 70.61 , 83.35 , 96.84 , 100.18 , 107.35 },
{ 50.74 , 53.44 , 62.22 , 68.38 , 80.37 , 93.45 , 96.87 , 104.28 },
{ 49.77 , 52.32 , 60.55 , 66.41 , 77.28 , 90.55 , 94.04 , 101.44 },
{ 49.02 , 51.50 , 59.30 , 64.86 , 75.55 , 87.40 , 91.07 , 96.93 },
{ 47.40 , 49.58 , 57.00 , 61.66 , 71.03 , 84.16 , 86.63 , 92.50 },
{ 46.21 , 48.29 , 54.82 , 59.42 , 68.32 , 80.50 , 82.75 , 87.73 },
{ 45.36 , 47.22 , 53.40 , 57.70 , 66.23 , 77.13 , 80.59 , 85.03 },
{ 44.66 , 46.38 , 52.33 , 56.41 , 64.06 , 74.87 , 78.21 , 83.89 },
{ 44.07 , 45.72 , 51.33 , 55.23 , 63.00 , 72.87 , 76.61 , 80.74 },
{ 43.58 , 45.16 , 50.58 , 54.32 , 61.51 , 71.32 , 74.85 , 79.50 },
{ 43.22 , 44.72 , 49.92 , 53.41 , 60.00 , 69.69 , 73.84 , 78.06 },
{ 42.83 , 44.31 , 49.27 , 52.86 , 59.40 , 68.49 , 72.40 , 76.66 },
{ 42.57 , 44.03 , 48.89 , 52.39 , 58.57 , 67.24 , 71.51 , 75.81 },
{ 42.29 , 43.64 , 48.36 , 51.68 , 58.21 , 66.37 , 70.75 , 75.08 },
{ 42.06 , 43.38 , 48.06 , 51.25 , 57.10 , 65.73 , 69.94 , 74.91 },
{ 41.86 , 43.16 , 47.69 , 50.85 , 56.98 , 64.45 , 69.08 , 73.54 },
{ 41.68 , 42.95 , 47.38 , 50.47 , 56.49 , 63.23 , 68.37 , 72.99 },
{ 41.49 , 42.73 , 47.07 , 50.14 , 55.71 , 62.80 , 67.83 , 72.21 },
{ 41.35 , 42.56 , 46.81 , 49.85 , 55.54 , 62.13 , 67.15 , 71.45 },
{ 41.22 , 42.40 , 46.60 , 49.60 , 55.02 , 61.61 , 66.62 , 71.16 },
{ 41.10 , 42.25 , 46.42 , 49.38 , 54.84 , 60.96 , 66.05 , 70.52 },
{ 40.99 , 42.14 , 46.26 , 49.22 , 54.48 , 60.45 , 65.34 , 69.76 },
{ 40.87 , 42.00 , 46.09 , 48.90 , 54.36 , 60.08 , 64.92 , 69.67 },
{ 40.78 , 41.88 , 45.88 , 48.71 , 54.03 , 59.46 , 64.71 , 69.27 },
{ 40.70 , 41.80 , 45.81 , 48.53 , 53.82 , 59.33 , 64.42 , 68.52 },
{ 40.62 , 41.68 , 45.65 , 48.36 , 53.67 , 58.65 , 63.67 , 68.15 },
{ 40.54 , 41.58 , 45.50 , 48.27 , 53.40 , 58.34 , 63.52 , 67.54 },
{ 40.47 , 41.51 , 45.36 , 48.14 , 53.27 , 58.24 , 62.77 , 67.32 },
{ 40.41 , 41.42 , 45.26 , 47.99 , 53.09 , 57.88 , 62.67 , 67.14 },
{ 40.34 , 41.35 , 45.18 , 47.93 , 52.94 , 57.57 , 62.32 , 67.09 },
{ 40.30 , 41.29 , 45.08 , 47.88 , 53.06 , 57.56 , 62.19 , 66.22 },
{ 40.23 , 41.22 , 44.98 , 47.78 , 52.80 , 57.24 , 61.51 , 66.15 },
{ 40.19 , 41.18 , 44.91 , 47.63 , 52.56 , 57.15 , 61.38 , 65.82 },
{ 40.14 , 41.11 , 44.80 , 47.57 , 52.54 , 56.67 , 61.01 , 65.30 },
{ 40.05 , 41.00 , 44.66 , 47.44 , 52.19 , 56.59 , 60.69 , 64.74 },
{ 39.97 , 40.92 , 44.54 , 47.32 , 52.08 , 55.88 , 60.17 , 64.48 },
{ 39.90 , 40.83 , 44.40 , 47.17 , 51.85 , 55.72 , 59.72 , 63.99 },
{ 39.84 , 40.77 , 44.25 , 47.08 , 51.84 , 55.63 , 59.67 , 63.57 },
{ 39.78 , 40.70 , 44.17 , 46.97 , 51.81 , 55.29 , 59.31 , 63.10 },
{ 39.69 , 40.62 , 44.05 , 46.90 , 51.73 , 55.15 , 58.95 , 63.04 },
{ 39.25 , 40.56 , 44.00 , 46.88 , 51.57 , 54.99 , 58.55 , 62.55 },
{ 38.62 , 40.51 , 43.91 , 46.88 , 51.50 , 54.82 , 58.33 , 62.43 },
{ 37.62 , 40.47 , 43.83 , 46.83 , 51.33 , 54.61 , 58.01 , 61.79 },
{ 36.42 , 40.42 , 43.81 , 46.79 , 51.23 , 54.53 , 58.03 , 61.70 }
        };
        /// <summary>
        /// Voltage axis for ArrRCPDA60, 50 ascending entries; the step widens from 500 to 1000 and
        /// then to 2000.
        /// </summary>
        public static double[] ArrVoltageCPDA60 = new double[50] { 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500, 8000, 8500, 9000, 9500, 10000, 11000, 12000, 13000, 14000, 15000, 16000, 17000, 18000, 19000, 20000, 21000, 22000, 23000, 24000, 25000, 26000, 27000, 28000, 29000, 30000, 31000, 32000, 33000, 34000, 36000, 38000, 40000, 42000, 44000, 46000, 48000, 50000, 52000, 54000, 56000 };

        /// <summary>
        /// Frequency axis for ArrRCPDA60, 9 ascending entries, one per column.
        /// </summary>
        public static double[] ArrFreqCPDA60 = new double[9] { 68.46, 75.00, 96.50, 118.78, 167.35, 218.10, 305.90, 371, 429.7 };

        /// <summary>
        /// 50 rows by 9 columns, used by GetR for D_CPDA60 and for any device with Inductor_Plus
        /// set that is not matched earlier, with the constant 70.6.
        /// </summary>
        public static double[,] ArrRCPDA60 =
        {
{ 108.39 , 109.51 , 107.08 , 116.33 , 127.23 , 139.46 , 160.93 , 177.59 , 192.19 },
{ 101.78 , 102.78 , 101.41 , 108.88 , 118.19 , 128.63 , 146.76 , 160.93 , 172.94 },
{ 97.03 , 98.03 , 97.21 , 103.51 , 111.69 , 120.76 , 136.93 , 149.19 , 161.19 },
{ 93.70 , 94.68 , 97.25 , 99.52 , 106.96 , 115.07 , 129.36 , 140.33 , 150.95 },
{ 91.03 , 92.07 , 94.40 , 96.47 , 103.10 , 110.66 , 123.50 , 133.39 , 142.98 },
{ 88.85 , 89.82 , 92.03 , 93.89 , 100.07 , 107.18 , 119.10 , 127.93 , 136.47 },
{ 87.20 , 88.08 , 90.21 , 91.96 , 97.76 , 104.35 , 115.31 , 123.83 , 131.83 },
{ 85.80 , 86.64 , 88.65 , 90.25 , 95.78 , 102.05 , 112.27 , 120.13 , 127.82 },
{ 84.62 , 85.41 , 87.34 , 88.84 , 94.01 , 100.07 , 109.84 , 117.00 , 124.56 },
{ 83.61 , 84.37 , 86.18 , 87.61 , 92.52 , 98.44 , 107.49 , 114.27 , 121.37 },
{ 82.65 , 83.35 , 85.20 , 86.54 , 91.21 , 96.92 , 105.74 , 112.17 , 118.94 },
{ 81.83 , 82.62 , 84.20 , 85.48 , 89.96 , 95.51 , 103.65 , 109.88 , 116.26 },
{ 81.14 , 81.80 , 83.35 , 84.64 , 88.93 , 94.27 , 102.04 , 107.93 , 113.95 },
{ 80.50 , 81.18 , 82.63 , 83.88 , 87.96 , 93.26 , 100.83 , 106.34 , 111.99 },
{ 79.92 , 80.59 , 82.01 , 82.86 , 87.03 , 92.12 , 99.50 , 104.85 , 110.10 },
{ 78.93 , 79.60 , 80.93 , 81.93 , 85.62 , 90.63 , 97.00 , 102.54 , 107.71 },
{ 78.12 , 78.74 , 79.96 , 80.90 , 84.41 , 89.21 , 95.54 , 100.60 , 105.60 },
{ 77.45 , 78.02 , 79.15 , 80.01 , 83.36 , 88.18 , 94.12 , 98.79 , 103.43 },
{ 76.85 , 77.39 , 78.45 , 79.27 , 82.47 , 87.32 , 92.84 , 97.44 , 101.87 },
{ 76.33 , 76.88 , 77.88 , 78.64 , 81.59 , 86.46 , 91.79 , 96.02 , 100.28 },
{ 75.89 , 76.44 , 77.38 , 78.06 , 80.95 , 85.69 , 90.53 , 94.87 , 98.96 },
{ 75.51 , 76.04 , 76.92 , 77.59 , 80.29 , 85.01 , 89.88 , 93.76 , 97.98 },
{ 75.17 , 75.68 , 76.54 , 77.14 , 79.71 , 84.52 , 89.16 , 93.12 , 96.89 },
{ 74.88 , 75.36 , 76.18 , 76.75 , 79.27 , 84.00 , 88.52 , 92.17 , 96.11 },
{ 74.60 , 75.08 , 75.87 , 76.42 , 78.76 , 83.50 , 88.01 , 91.62 , 95.06 },
{ 74.36 , 74.83 , 75.58 , 76.11 , 78.35 , 83.13 , 87.39 , 90.70 , 94.48 },
{ 74.15 , 74.61 , 75.32 , 75.83 , 78.03 , 82.80 , 86.98 , 90.31 , 93.94 },
{ 73.94 , 74.38 , 75.09 , 75.59 , 77.71 , 82.43 , 86.37 , 89.76 , 93.44 },
{ 73.74 , 74.19 , 74.88 , 75.34 , 77.38 , 82.15 , 86.15 , 89.25 , 92.77 },
{ 73.59 , 74.02 , 74.67 , 75.13 , 77.10 , 81.96 , 85.79 , 88.86 , 92.47 },
{ 73.44 , 73.86 , 74.49 , 74.94 , 76.88 , 81.77 , 85.46 , 88.44 , 92.10 },
{ 73.31 , 73.72 , 74.30 , 74.76 , 76.65 , 81.50 , 84.95 , 88.02 , 91.59 },
{ 73.18 , 73.58 , 74.16 , 74.60 , 76.43 , 81.40 , 84.66 , 87.53 , 91.14 },
{ 73.07 , 73.47 , 74.02 , 74.46 , 76.24 , 81.24 , 84.50 , 87.18 , 91.05 },
{ 72.96 , 73.36 , 73.89 , 74.31 , 76.08 , 81.18 , 84.43 , 86.85 , 90.71 },
{ 72.87 , 73.25 , 73.75 , 74.16 , 75.92 , 81.08 , 84.27 , 86.67 , 90.57 },
{ 72.79 , 73.16 , 73.64 , 74.07 , 75.75 , 80.95 , 84.06 , 86.27 , 90.31 },
{ 72.70 , 73.07 , 73.53 , 73.94 , 75.62 , 80.88 , 83.92 , 86.11 , 90.01 },
{ 72.63 , 72.99 , 73.43 , 73.83 , 75.50 , 80.83 , 83.76 , 85.80 , 89.69 },
{ 72.48 , 72.83 , 73.24 , 73.65 , 75.26 , 80.82 , 83.41 , 85.47 , 89.55 },
{ 72.36 , 72.69 , 73.08 , 73.49 , 75.06 , 80.70 , 83.30 , 85.08 , 89.11 },
{ 72.24 , 72.57 , 72.93 , 73.33 , 74.89 , 80.68 , 83.38 , 84.96 , 88.79 },
{ 72.10 , 72.44 , 72.79 , 73.22 , 74.72 , 80.70 , 83.34 , 84.61 , 88.54 },
{ 72.00 , 72.30 , 72.68 , 73.11 , 74.59 , 80.72 , 83.14 , 84.46 , 88.11 },
{ 71.92 , 72.20 , 72.58 , 73.02 , 74.47 , 80.77 , 83.21 , 84.30 , 88.05 },
{ 71.86 , 72.12 , 72.49 , 72.95 , 74.36 , 80.80 , 83.27 , 84.35 , 88.02 },
{ 71.80 , 72.06 , 72.42 , 72.87 , 74.26 , 80.74 , 83.34 , 84.30 , 87.69 },
{ 71.75 , 72.00 , 72.36 , 72.81 , 74.19 , 80.88 , 83.47 , 84.47 , 87.72 },
{ 71.71 , 71.95 , 72.30 , 72.76 , 74.13 , 80.92 , 83.61 , 84.49 , 87.56 },
{ 71.68 , 71.91 , 72.25 , 72.71 , 74.05 , 80.90 , 83.78 , 84.57 , 87.67 }

};

        /// <summary>
        /// Voltage axis for ArrRCPDA120, 14 entries in steps of 10000.
        /// </summary>
        public static double[] ArrVoltageCPDA120 = new double[14] { 20000, 30000, 40000, 50000, 60000, 70000, 80000, 90000, 100000, 110000, 120000, 130000, 140000, 150000 };
        /// <summary>
        /// Frequency axis for ArrRCPDA120, 5 ascending entries.
        /// </summary>
        public static double[] ArrFreqCPDA120 = new double[5] { 56.93, 68.38, 84.62, 116.02, 200.00 };
        /// <summary>
        /// 14 rows by 5 columns for D_CPDA120; GetR divides the interpolated value by 248.
        /// </summary>
        public static double[,] ArrRCPDA120 =
        {
{ 277.21 , 279.17 , 281.27 , 278.23 , 299.39 },
{ 276.96 , 278.06 , 281.57 , 277.80 , 294.20 },
{ 276.37 , 277.51 , 281.17 , 276.20 , 290.96 },
{ 276.18 , 277.21 , 280.54 , 276.05 , 289.97 },
{ 275.65 , 276.80 , 279.97 , 275.39 , 288.34 },
{ 275.02 , 276.18 , 279.41 , 275.57 , 287.66 },
{ 274.33 , 275.84 , 279.00 , 275.46 , 286.83 },
{ 273.52 , 275.04 , 278.56 , 275.14 , 286.23 },
{ 272.77 , 274.33 , 278.25 , 274.79 , 285.58 },
{ 272.28 , 273.84 , 277.91 , 274.82 , 284.67 },
{ 271.61 , 273.22 , 277.91 , 274.71 , 284.49 },
{ 270.90 , 272.40 , 276.69 , 274.08 , 284.28 },
{ 270.48 , 271.82 , 276.25 , 274.03 , 283.82 },
{ 269.93 , 271.51 , 275.74 , 273.76 , 283.48 }
        };


        /// <summary>
        /// currZarad and currPeriod are the next write positions in DataZarad and DataPeriod;
        /// Period takes the value of currPeriod once GetPeriod sees the end marker.
        /// </summary>
        public static int currZarad;
        public static int currPeriod;
        public static int Period;
        public static DateTime FirstTime;

        /// <summary>
        /// Reads the Esetup image in chunks. Each request carries the byte offset Shift, the
        /// payload starts at RBuff[10], and the method copies the smaller of the remaining bytes
        /// and dataLen. For example, a 200-byte image with dataLen 128 is read at Shift 0 and then
        /// 128, copying 128 bytes and then 72. Only when the remainder fits in one reply is the
        /// buffer marshalled into CPDAESetup; if any command fails, the method returns false and
        /// leaves CPDAESetup unchanged.
        /// </summary>
        public static bool GetCPDAEsetup()
        { 
            // Shift counts bytes already requested and Shift2 counts bytes already copied into
            // data; both advance by the same len, so data fills without gaps.
            int allD = Marshal.SizeOf(CPDAESetup), len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[allD];
            percent = 0;
            percentName = "Device Setup";

            while (true)
            {
                if (DataProcess.SendCommand(0x3004, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    // len is the number of bytes to take from this reply: all of dataLen while
                    // more remains, otherwise only what is still missing.
                    if (((allD - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (allD - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[ind + 10];
                        Shift2++;
                        // Progress is Shift2 × 100 / allD, so it reaches 100 only on the last
                        // byte; for example, 100 of 200 bytes gives 50.
                        percent = (byte)((Shift2 * 100) / allD);
                    }
                    // The same comparison as above decides the branch: another request follows
                    // while the remainder exceeds one reply, otherwise this reply completes the
                    // image.
                    if ((allD - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        // The array is pinned so PtrToStructure can read it through a fixed
                        // address; the handle is freed as soon as the struct has been copied out.
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        CPDAESetup = (Esetup)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(Esetup));
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }

        /// <summary>
        /// The same chunked read as GetCPDAEsetup, using command 0x3003 and storing the result in
        /// CPDAcabInfo only after the last chunk arrives.
        /// </summary>
        public static bool GetCPDAcableInfo()
        { 
            int allD = Marshal.SizeOf(CPDAcabInfo), len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[allD];
            percent = 0;
            percentName = "Cable Setup";

            while (true)
            {
                if (DataProcess.SendCommand(0x3003, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    if (((allD - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (allD - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[ind + 10];
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / allD);
                    }
                    if ((allD - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        CPDAcabInfo = (CableInfo)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(CableInfo));
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }

        /// <summary>
        /// The same chunked read, using command 0x7000, for the Setup image with its nested DimSett
        /// and Programm; the result goes to CPDAsetup.
        /// </summary>
        public static bool GetCPDASetup()
        {
            int allD = Marshal.SizeOf(CPDAsetup), len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[allD];
            percent = 0;
            percentName = "Measurement Setup";

            while (true)
            {
                if (DataProcess.SendCommand(0x7000, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    if (((allD - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (allD - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[ind + 10];
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / allD);
                    }
                    if ((allD - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        CPDAsetup = (Setup)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(Setup));
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }

        /// <summary>
        /// The same chunked read, using command 0x3034, for CalibResult; because of its 8192-int
        /// Data array this transfer takes the most requests.
        /// </summary>
        public static bool GetCResultPart()
        {
            int allD = Marshal.SizeOf(CResult), len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[allD];
            percent = 0;
            percentName = "Calibration signal";

            while (true)
            {
                if (DataProcess.SendCommand(0x3034, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    if ((allD - Shift) > DataProcess.dataLen)
                        len = DataProcess.dataLen;
                    else len = (allD - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[10 + ind];
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / allD);
                    }
                    if ((allD - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        CResult = (CalibResult)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(CalibResult));
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }

        /// <summary>
        /// Single-reply read that copies Marshal.SizeOf(AD) bytes from RBuff[10], so it relies on
        /// the whole AnalogData arriving in one reply; on success AD is replaced.
        /// </summary>
        public static bool GetAdata()
        {
            if (DataProcess.SendCommand(0x3020, 0, 0, 0, null, true))
            {
                int ind;
                byte[] data = new byte[Marshal.SizeOf(AD)];

                for (ind = 0; ind < Marshal.SizeOf(AD); ind++)
                {
                    data[ind] = DataProcess.RBuff[ind + 10];
                }
                GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                AD = (AnalogData)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(AnalogData));
                hunk.Free();
                return true;
            }
            return false;
        }

        /// <summary>
        /// The same chunked read, using command 0x3025, except that the result goes to the caller's
        /// HVC rather than a static; HVC is only assigned on success.
        /// </summary>
        public static bool GetHVCdata(ref HVCinfo HVC)
        {
            int allD = Marshal.SizeOf(HVC), len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[allD];
            percent = 0;
            percentName = "HVS Setup";

            while (true)
            {
                if (DataProcess.SendCommand(0x3025, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    if (((allD - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (allD - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[ind + 10];
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / allD);
                    }
                    if ((allD - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        HVC = (HVCinfo)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(HVCinfo));
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }


        /// <summary>
        /// Returns whether command 0x3002 succeeded. needreconnect is passed straight to
        /// SendCommand, while the other wrappers here always pass true.
        /// </summary>
        public static bool MakeServerAutomode(bool needreconnect)
        {
            return DataProcess.SendCommand(0x3002, 0, 0, 0, null, needreconnect);
        }

        /// <summary>
        /// EnterHVcalib, ExitFromHVC, UpdateFW and PowerOff each send one command without data and
        /// return only whether it succeeded.
        /// </summary>
        public static bool EnterHVcalib()
        {
            return DataProcess.SendCommand(0x3035, 0, 0, 0, null, true);
        }

        public static bool ExitFromHVC()
        {
            return DataProcess.SendCommand(0x3038, 0, 0, 0, null, true);
        }

        public static bool UpdateFW()
        {
            return DataProcess.SendCommand(0x3040, 0, 0, 0, null, true);
        }

        public static bool PowerOff()
        {
            return DataProcess.SendCommand(0x3041, 0, 0, 0, null, true);
        }

        /// <summary>
        /// RunCalibration only starts the command; the result is fetched separately through
        /// GetCResultPart.
        /// </summary>
        public static bool RunCalibration()
        {
            return DataProcess.SendCommand(0x3005, 0, 0, 0, null, true);
        }

        /// <summary>
        /// Returns the first payload byte, RBuff[10], on success and 2 when the command fails, so a
        /// result of 2 alone does not tell a failed query from a reply byte of 2.
        /// </summary>
        public static int GetBizyFlag()
        {
            if (DataProcess.SendCommand(0x3006, 0, 0, 0, null, true))
            {
                return DataProcess.RBuff[10];
            }
            return 2;
        }

        /// <summary>
        /// Same convention as GetBizyFlag: the reply byte on success and 2 on failure.
        /// </summary>
        public static int GetDimFlag()
        {
            if (DataProcess.SendCommand(0x3027, 0, 0, 0, null, true))
            {
                return DataProcess.RBuff[10];
            }
            return 2;
        }

        public static bool RunTest(ushort index)
        {
            return DataProcess.SendCommand(0x3042, index, 0, 0, null, true);
        }

        /// <summary>
        /// On success copies four reply bytes, RBuff[10] down to RBuff[7], into DataProcess's
        /// device and source battery and temperature fields. Each byte is cast to sbyte, so raw
        /// values above 127 become negative.
        /// </summary>
        public static bool GetBatteryLevel(bool reconnect)
        {
            if (DataProcess.SendCommand(0x3010, 0, 0, 0, null, reconnect))
            {
                DataProcess.DeviceBatteryLevel = (sbyte)DataProcess.RBuff[10];
                DataProcess.SourceBatteryLevel = (sbyte)DataProcess.RBuff[9];

                DataProcess.DeviceTempLevel = (sbyte)DataProcess.RBuff[8];
                DataProcess.SourceTempLevel = (sbyte)DataProcess.RBuff[7];

                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true whenever the command succeeds, even when the reply code is 0x1001 and both
        /// values are set to -1, so callers must check for -1 rather than rely on the return value.
        /// </summary>
        public static bool GetHumLevel(bool reconnect)
        {
            if (DataProcess.SendCommand(0x3046, 0, 0, 0, null, reconnect))
            {

                // Rcmd is the reply's command code as recorded by DataProcess; for 0x1001 the
                // bytes at RBuff[7] and RBuff[8] are not read.
                if (DataProcess.Rcmd == 0x1001)
                {
                    DataProcess.SourceOverHeat = -1;
                    DataProcess.SourceHumLevel = -1;
                }
                else
                {
                    DataProcess.SourceOverHeat = (sbyte)DataProcess.RBuff[8];
                    DataProcess.SourceHumLevel = (sbyte)DataProcess.RBuff[7];
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses SendCommand2, whose int result counts as success when it is positive; the one-byte
        /// buffer is passed by ref and is not read here.
        /// </summary>
        public static bool GetBatteryLevel2(bool reconnect)
        {
            byte[] data = new byte[1];
            return (DataProcess.SendCommand2(0x3010, 0, ref data, reconnect)) > 0;
        }

        /// <summary>
        /// RunMeasure, RunMeasureTanDelta, RunMeasureVoltageTest and RunSNCH only start an
        /// operation; the data is fetched later through the GetData* methods.
        /// </summary>
        public static bool RunMeasure()
        {
            return DataProcess.SendCommand(0x3011, 0, 0, 0, null, true);
        }

        public static bool RunMeasureTanDelta()
        {
            return DataProcess.SendCommand(0x3033, 0, 0, 0, null, true);
        }
        public static bool RunMeasureVoltageTest()
        {
            return DataProcess.SendCommand(0x3045, 0, 0, 0, null, true);
        }

        public static bool RunSNCH()
        {
            return DataProcess.SendCommand(0x3043, 0, 0, 0, null, true);
        }
        /// <summary>
        /// v and lenReg travel as the two 16-bit command arguments, with no payload.
        /// </summary>
        public static bool RunSmallReg(ushort v, ushort lenReg)
        {
            return DataProcess.SendCommand(0x3031, v, lenReg, 0, null, true);
        }
        /// <summary>
        /// Sends the stop command to the device; this does not touch flagSTOP, which only the local
        /// transfer loops read.
        /// </summary>
        public static bool StopMeasure()
        {
            return DataProcess.SendCommand(0x3013, 0, 0, 0, null, true);
        }

        /// <summary>
        /// Chunked read of the whole Hdr image, of which only Meas is handed back in FHeader; if
        /// the transfer fails, FHeader keeps its previous value.
        /// </summary>
        public static bool GetHdr(ref FileHeader FHeader)
        {
            Hdr Hdr0 = new Hdr();
            int Size = Marshal.SizeOf(Hdr0);
            int len, Shift = 0, Shift2 = 0;
            int ind;
            byte[] data = new byte[Size];
            percent = 0;
            percentName = "Header Setup";

            while (true)
            {
                if (DataProcess.SendCommand(0x3014, (ushort)Shift, (ushort)(Shift << 16), 0, null, true))
                {
                    if (((Size - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (Size - Shift);

                    for (ind = 0; ind < len; ind++)
                    {
                        data[Shift2] = DataProcess.RBuff[ind + 10];
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / Size);
                    }
                    if ((Size - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                        Hdr0 = (Hdr)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(Hdr));
                        // Parent, Dirs, ID and CRC are discarded here; only the embedded
                        // FileHeader reaches the caller.
                        FHeader = Hdr0.Meas;
                        hunk.Free();
                        return true;
                    }
                }
                else
                    break;
            }
            return false;
        }

        /// <summary>
        /// Single-reply read of TTestHdr from RBuff[10]; TestHdr is replaced only on success.
        /// </summary>
        public static bool GetTestHdr(ref TTestHdr TestHdr)
        {
            if (DataProcess.SendCommand(0x3028, 0, 0, 0, null, true))
            {
                int ind;
                byte[] data = new byte[Marshal.SizeOf(TestHdr)];

                for (ind = 0; ind < Marshal.SizeOf(TestHdr); ind++)
                {
                    data[ind] = DataProcess.RBuff[ind + 10];
                }
                GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                TestHdr = (TTestHdr)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(TTestHdr));
                hunk.Free();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fetches one raw reply of measurement num starting at byte Shift. Here the payload starts
        /// at offset 14 of RBuff, and the return value is dataLen - 4, or -1 when the command
        /// fails.
        /// </summary>
        public static int GetPartOfMeasurement(int num, uint Shift)
        {
            // tmp carries the upper 16 bits of Shift, because the command's offset argument is
            // only 16 bits: tmp[0] gets bits 16 to 23 and tmp[1] bits 24 to 31. For example, Shift
            // 0x12345 sends 0x2345 as the offset and tmp as {0x01, 0x00}.
            byte[] tmp = new byte[2];

            // сдвиг
            tmp[0] = 0;
            tmp[1] = 0;
            tmp[0] = (byte)(Shift >> 16);
            tmp[1] = (byte)(Shift >> 24);
            // An offset of 0 is sent with no extra bytes; any other offset sends tmp as a 2-byte
            // payload.
            if (Shift == 0)
            {
                if (DataProcess.SendCommand(0x7040, (ushort)num, (ushort)Shift, 0, null, true))
                {
                    // rBuffer is sized dataLen, but only dataLen - 4 bytes starting at RBuff[14]
                    // are copied, so its last four bytes stay zero.
                    rBuffer = new byte[DataProcess.dataLen];
                    for (int ind = 0; ind < DataProcess.dataLen - 4; ind++)
                    {
                        rBuffer[ind] = DataProcess.RBuff[ind + 14];
                    }
                    return DataProcess.dataLen - 4;
                }
                return -1;
            }
            else
            {
                if (DataProcess.SendCommand(0x7040, (ushort)num, (ushort)Shift, 2, tmp, true))
                {
                    rBuffer = new byte[DataProcess.dataLen];
                    for (int ind = 0; ind < DataProcess.dataLen - 4; ind++)
                    {
                        rBuffer[ind] = DataProcess.RBuff[ind + 14];
                    }
                    return DataProcess.dataLen - 4;
                }
                return -1;
            }
        }

        /// <summary>
        /// Reads the header of measurement num from the first reply at offset 0.
        /// </summary>
        public static Hdr GetFHdr(int num)
        {
            int ind, len;
            Hdr Hdr0 = new Hdr();
            // GetPartOfMeasurement is called for its side effect of filling RBuff; the header is
            // then parsed straight from RBuff[14], the same bytes that were copied into rBuffer.
            len = GetPartOfMeasurement(num, 0);
            // When the command fails or the reply is shorter than Hdr, the default Hdr is
            // returned, with numeric fields at zero and arrays null, so callers have to recognise
            // an empty header by its contents.
            if (len != -1 && len >= Marshal.SizeOf(Hdr0))
            {
                byte[] data = new byte[Marshal.SizeOf(Hdr0)];

                for (ind = 0; ind < Marshal.SizeOf(Hdr0); ind++)
                {
                    data[ind] = DataProcess.RBuff[ind + 14];
                }
                GCHandle hunk = GCHandle.Alloc(data, GCHandleType.Pinned);
                Hdr0 = (Hdr)Marshal.PtrToStructure(hunk.AddrOfPinnedObject(), typeof(Hdr));
                hunk.Free();
                return Hdr0;
            }
            else
                return Hdr0;
        }

        /// <summary>
        /// AllData is a byte count, and every 4 payload bytes become one Int32 in DataLF. For
        /// example, AllData 4000 with dataLen 1024 reads 1024, 1024, 1024 and 928 bytes, storing
        /// 256, 256, 256 and 232 samples, 1000 in all. Progress is counted in samples against
        /// AllData / 4.
        /// </summary>
        public static bool GetDataLF(int AllData)
        {
            int ind, len;
            int Shift = 0, Shift2 = 0;
            percent = 0;
            percentName = "HV signal";
            while (true)
            {
                // Here the third argument carries the upper 16 bits of the offset (Shift >> 16),
                // and the second argument carries the lower 16.
                if (DataProcess.SendCommand(0x3015, (ushort)Shift, (ushort)(Shift >> 16), 0, null, true))
                {
                    if (((AllData - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (AllData - Shift);
                    // The loop runs len / 4 times, so a len that is not a multiple of 4 leaves its
                    // last partial sample unread.
                    for (ind = 0; ind < len / 4; ind++)
                    {
                        DataLF[Shift2] = BitConverter.ToInt32(DataProcess.RBuff, 10 + ind * 4);
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / (AllData / 4));
                    }
                    if ((AllData - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                        return true;
                }
                else
                    break;
                // Checked only after a chunk that was not the last, so a stop request made during
                // the final chunk does not prevent a true result.
                if (flagSTOP)
                    return false;
            }
            return false;
        }

        /// <summary>
        /// The same transfer as GetDataLF, using command 0x3032 and filling DataTAN; CalculateTg
        /// and MeasToFile type 3 read this buffer.
        /// </summary>
        public static bool GetDataTAN(int AllData)
        {
            byte[] data = new byte[AllData];
            int ind, len;
            int Shift = 0, Shift2 = 0;
            percent = 0;
            percentName = "Current signal";
            while (true)
            {
                if (DataProcess.SendCommand(0x3032, (ushort)Shift, (ushort)(Shift >> 16), 0, null, true))
                {
                    if (((AllData - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (AllData - Shift);
                    for (ind = 0; ind < len / 4; ind++)
                    {
                        DataTAN[Shift2] = BitConverter.ToInt32(DataProcess.RBuff, 10 + ind * 4);
                        Shift2++;
                        percent = (byte)((Shift2 * 100) / (AllData / 4));
                    }
                    if ((AllData - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                        return true;
                }
                else
                    break;
                if (flagSTOP)
                    return false;
            }
            return false;
        }


        /// <summary>
        /// Fetches NpPD PD samples into DataPD. Firmware with major version 1 or 2 and a minor
        /// number above 55 sends 16-bit samples (AllData = NpPD × 2) and gets the block
        /// post-processing below; all other firmware sends 32-bit samples (NpPD × 4) that are
        /// stored unchanged. A reply with dataLen 0 ends the transfer early with true.
        /// </summary>
        public static bool GetDataPD(FileHeader FHeader)
        {
            int ind, len;
            int Shift = 0, Shift2 = 0;
            int AllData;
            int Step;
            uint ui_min, ui_mks;
            double dmean;
            bool oldbuild = false;
            percent = 0;
            percentName = "PD";
            // The version splits by rounding FWversion × 100: for example, 2.57 gives 257, so
            // major is 2 and minor is 57, and the 16-bit path is taken; 2.55 gives minor 55, which
            // takes the 32-bit path.
            int major = (int)(System.Math.Round(CPDAESetup.FWversion * 100) / 100);
            int minor = (int)(System.Math.Round(CPDAESetup.FWversion * 100) % 100);
            if ((major == 1 || major == 2) && minor > 55)
                oldbuild = true;

            AllData = (int)FHeader.NpPD * 4;
            if (oldbuild)
                AllData = (int)FHeader.NpPD * 2;
            // Step is the block length from cInd; each of the NPart blocks in the 16-bit format is
            // rewritten in place below, so nReg must map to a nonzero size.
            Step = cInd(FHeader.Dparams.nReg);

            while (true)
            {
                if (DataProcess.SendCommand(0x3016, (ushort)Shift, (ushort)(Shift >> 16), 0, null, true))
                {
                    // An empty reply is treated as the end of the data, even if fewer than AllData
                    // bytes have arrived.
                    if (DataProcess.dataLen == 0)
                        return true;
                    if (((AllData - Shift) > DataProcess.dataLen)) len = DataProcess.dataLen;
                    else len = (AllData - Shift);
                    if (oldbuild)
                    {
                        for (ind = 0; ind < len / 2; ind++)
                        {
                            // ToInt16 sign-extends, so samples with bit 15 set become negative
                            // ints; the later & 0x8000 test still detects that bit.
                            DataPD[Shift2] = BitConverter.ToInt16(DataProcess.RBuff, 10 + ind * 2);
                            Shift2++;
                            percent = (byte)((Shift2 * 100) / (AllData / 2));
                        }
                    }
                    else
                    {
                        for (ind = 0; ind < len / 4; ind++)
                        {
                            DataPD[Shift2] = BitConverter.ToInt32(DataProcess.RBuff, 10 + ind * 4);
                            Shift2++;
                            percent = (byte)((Shift2 * 100) / (AllData / 4));
                        }
                    }
                    if ((AllData - Shift) > DataProcess.dataLen)
                    {
                        Shift += len;
                    }
                    else
                    {
                        if (oldbuild)
                        {
                            // Post-processing of 16-bit blocks. Bit 15 of the first 32 samples in
                            // each block carries two 16-bit words, least significant bit first: x1
                            // from samples 0 to 15 and x2 from samples 16 to 31. For example, if
                            // only samples 0 and 17 have bit 15 set, then x1 = 1 and x2 = 2.
                            for (ind = 0; ind < FHeader.NPart; ind++)
                            {
                                int pos = ind * Step;
                                uint x1 = 0;
                                uint x2 = 0;
                                int bi;
                                for (bi = 0; bi < 32; bi++)
                                {
                                    if (bi < 16)
                                    {
                                        if ((DataPD[pos + bi] & 0x8000) > 0)
                                            x1 += (uint)(System.Math.Pow(2, bi));
                                    }
                                    else
                                    {
                                        if ((DataPD[pos + bi] & 0x8000) > 0)
                                            x2 += (uint)(System.Math.Pow(2, bi - 16));
                                    }
                                }
                                ui_min = x1;
                                ui_mks = x2;
                                // The two words are combined into dmean using fixed scale factors;
                                // when verFirmWare is 10 or above, a shorter factor is used for
                                // x1.
                                dmean = (ui_min * 0.0000305175781250) + (ui_mks * 0.00000001);
                                if (CPDAESetup.verFirmWare >= 10)
                                {
                                    dmean = (ui_min * 0.0000305) + (ui_mks * 0.00000001); // согласно ТЗ
                                }
                                // The last sample of each block is overwritten with dmean /
                                // TimeConst, rounded. This is the position that CheckPDInfo later
                                // compares between neighbouring blocks.
                                DataPD[(ind + 1) * Step - 1] = (Int32)(System.Math.Round(dmean / FHeader.TimeConst));
                                // Every other sample keeps its low 12 bits, is shifted down by
                                // 0x7FF and offset by DeltaV. For example, raw 0x8805 gives 0x805
                                // - 0x7FF = 6, plus DeltaV.
                                for (bi = 0; bi < Step - 1; bi++)
                                {
                                    DataPD[pos + bi] = ((DataPD[pos + bi] & 0xFFF) - 0x7ff) + CPDAESetup.DeltaV;
                                }
                                // Spike filter: a sample that differs by 0x400 or more from its
                                // already-filtered predecessor is replaced by that predecessor, so
                                // a run of jumps stays flat at the last accepted value.
                                for (bi = 1; bi < Step - 1; bi++)
                                {
                                    int _tmp1 = DataPD[pos + bi - 1];
                                    int _tmp2 = DataPD[pos + bi];
                                    if (System.Math.Abs(_tmp1 - _tmp2) >= 0x400)
                                        DataPD[pos + bi] = DataPD[pos + bi - 1];
                                }
                            }
                        }

                        return true;
                    }
                }
                else
                    break;
                if (flagSTOP)
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Requests data starting at position currZarad and appends each 2-byte payload value to
        /// DataZarad as a UInt16, advancing currZarad, so repeated calls continue where the last
        /// one stopped.
        /// </summary>
        public static bool GetZarad()
        {
            if (DataProcess.SendCommand(0x3039, (ushort)currZarad, (ushort)(currZarad >> 16), 0, null, true))
            {
                // FreqZarad is the little-endian 16-bit value at RBuff[8..9] divided by 10; for
                // example, bytes 0xF4 and 0x01 give 500 / 10 = 50.0.
                DataProcess.FreqZarad = (DataProcess.RBuff[8] + DataProcess.RBuff[9] * 256) / 10.0f;
                if (DataProcess.dataLen > 0)
                {
                    for (int ind = 0; ind < DataProcess.dataLen / 2; ind++)
                    {
                        DataZarad[currZarad] = BitConverter.ToUInt16(DataProcess.RBuff, 10 + ind * 2);
                        currZarad++;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Does nothing and returns true once DataProcess.PeriodDone is set; otherwise it appends
        /// the reply's 16-bit values to DataPeriod at currPeriod.
        /// </summary>
        public static bool GetPeriod()
        {
            if (DataProcess.PeriodDone)
                return true;
            if (DataProcess.SendCommand(0x3044, (ushort)currPeriod, 0, 0, null, true))
            {
                // FreqPeriod is the 16-bit value at RBuff[8..9] divided by 6.
                DataProcess.FreqPeriod = (DataProcess.RBuff[8] + DataProcess.RBuff[9] * 256) / 6.0f;
                if (DataProcess.dataLen > 0)
                {
                    for (int ind = 0; ind < DataProcess.dataLen / 2; ind++)
                    {
                        DataPeriod[currPeriod] = BitConverter.ToUInt16(DataProcess.RBuff, 10 + ind * 2);
                        currPeriod++;
                    }
                }
                // A nonzero 16-bit value at RBuff[6..7] marks the last reply: Period records the
                // sample count and PeriodDone stops further requests.
                if (DataProcess.RBuff[6] + DataProcess.RBuff[7] * 256 > 0)
                {
                    Period = currPeriod;
                    DataProcess.PeriodDone = true;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Sends the current AD image in one command, passing its size both as this chunk's length
        /// and as the full length.
        /// </summary>
        public static bool SetAparams()
        {
            byte[] data = RawSerialize(AD);
            ushort Length = (ushort)Marshal.SizeOf(AD);
            ushort FullLength = Length;
            return DataProcess.SendCommand(0x3021, 0, Length, FullLength, data, true);
        }

        /// <summary>
        /// Marshals any structure into a byte array according to its StructLayout and MarshalAs
        /// attributes, through a temporary unmanaged buffer that is freed before returning. This is
        /// the inverse of the PtrToStructure reads above, so the bytes match what the Get* methods
        /// parse.
        /// </summary>
        public static byte[] RawSerialize(object anything)
        {
            int rawsize = Marshal.SizeOf(anything);
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.StructureToPtr(anything, buffer, false);
            byte[] rawdatas = new byte[rawsize];
            Marshal.Copy(buffer, rawdatas, 0, rawsize);
            Marshal.FreeHGlobal(buffer);
            return rawdatas;
        }

        /// <summary>
        /// Stamps the header with the current local time; GetFileName later builds the file name
        /// from these fields.
        /// </summary>
        public static void SetMeasNowTime(ref FileHeader FHeader)
        {
            FHeader.DSec = (byte)DateTime.Now.Second;
            FHeader.DMin = (byte)DateTime.Now.Minute;
            FHeader.DHour = (byte)DateTime.Now.Hour;
            FHeader.DDay = (byte)DateTime.Now.Day;
            FHeader.DMonth = (byte)DateTime.Now.Month;
            FHeader.DYear = (uint)DateTime.Now.Year;
        }

        /// <summary>
        /// Writes a measurement file made of the full Hdr image followed by raw Int32 samples in
        /// machine byte order, chosen by typeFile. For example, typeFile 0 with NLF 1000 and NpPD
        /// 2048 gives a file of Hdr size + 4000 + 8192 bytes.
        /// </summary>
        public static void MeasToFile(string path, FileHeader FHeader, bool MustSave)
        {
            // Unless MustSave is set, type 0 and type 3 headers with FreqLF above 3000 and a
            // positive HVol are skipped entirely, and no file is created.
            if (!MustSave)
                if ((FHeader.typeFile == 0 || FHeader.typeFile == 3) && (FHeader.FreqLF > (3000) && FHeader.Dparams.HVol > 0))
                    return;
            byte[] data, tmp;
            int Shift, len;
            byte[] arrBytes;
            Hdr Hdr0 = new Hdr();
            // FileMode.Create replaces any existing file at path.
            FileStream fw = new FileStream(path, FileMode.Create);
            Hdr0.Meas = FHeader;

            // The header is a new Hdr with only Meas set from FHeader.
            data = RawSerialize(Hdr0);
            fw.Write(data, 0, Marshal.SizeOf(Hdr0));
            int Index2;
            switch (FHeader.typeFile)
            {
                // Type 0: NLF samples from DataLF, then NpPD samples from DataPD.
                case 0:
                    Shift = Marshal.SizeOf(Hdr0);
                    len = (int)FHeader.NLF * 4;
                    tmp = new byte[len + Shift];
                    data = new byte[len];
                    Index2 = 0;
                    for (int ind = 0; ind < FHeader.NLF; ind++)
                    {
                        arrBytes = BitConverter.GetBytes(DataLF[ind]);
                        for (int i = 0; i < 4; i++)
                        {
                            data[Index2] = arrBytes[i];
                            Index2++;
                        }
                    }
                    for (int ind = 0; ind < len; ind++)
                    {
                        tmp[ind + Shift] = data[ind];
                    }
                    // tmp is sized as header plus data, but only its data part, which starts at
                    // offset Shift, is written.
                    fw.Write(tmp, Shift, (int)FHeader.NLF * 4);

                    Shift = Marshal.SizeOf(Hdr0) + (int)FHeader.NLF * 4;
                    len = (int)FHeader.NpPD * 4;
                    tmp = new byte[len + Shift];
                    data = new byte[len];
                    Index2 = 0;
                    for (uint ind = 0; ind < FHeader.NpPD; ind++)
                    {
                        arrBytes = BitConverter.GetBytes(DataPD[ind]);
                        for (int i = 0; i < 4; i++)
                        {
                            data[Index2] = arrBytes[i];
                            Index2++;
                        }
                    }
                    for (int ind = 0; ind < len; ind++)
                    {
                        tmp[ind + Shift] = data[ind];
                    }
                    fw.Write(tmp, Shift, len);
                    fw.Close();
                    break;
                // Type 1 writes the header only.
                case 1:
                    fw.Close();
                    break;
                // Type 2: cDataLen samples from DataCalib.
                case 2:
                    Shift = Marshal.SizeOf(Hdr0);
                    len = FHeader.cDataLen * 4;
                    tmp = new byte[len + Shift];
                    data = new byte[len];
                    Index2 = 0;
                    for (int ind = 0; ind < FHeader.cDataLen; ind++)
                    {
                        arrBytes = BitConverter.GetBytes(DataCalib[ind]);
                        for (int i = 0; i < 4; i++)
                        {
                            data[Index2] = arrBytes[i];
                            Index2++;
                        }
                    }
                    for (int ind = 0; ind < len; ind++)
                    {
                        tmp[ind + Shift] = data[ind];
                    }
                    fw.Write(tmp, Shift, FHeader.cDataLen * 4);
                    fw.Close();
                    break;
                // Type 3: NLF samples from DataLF, then NLF samples from DataTAN, so both channels
                // use the same length, NLF.
                case 3:
                    Shift = Marshal.SizeOf(Hdr0);
                    len = (int)FHeader.NLF * 4;
                    tmp = new byte[len + Shift];
                    data = new byte[len];
                    Index2 = 0;
                    for (int ind = 0; ind < FHeader.NLF; ind++)
                    {
                        arrBytes = BitConverter.GetBytes(DataLF[ind]);
                        for (int i = 0; i < 4; i++)
                        {
                            data[Index2] = arrBytes[i];
                            Index2++;
                        }
                    }
                    for (int ind = 0; ind < len; ind++)
                    {
                        tmp[ind + Shift] = data[ind];
                    }
                    fw.Write(tmp, Shift, (int)FHeader.NLF * 4);

                    Shift = Marshal.SizeOf(Hdr0) + (int)FHeader.NLF * 4;
                    len = (int)FHeader.NLF * 4;
                    tmp = new byte[len + Shift];
                    data = new byte[len];
                    Index2 = 0;
                    for (uint ind = 0; ind < FHeader.NLF; ind++)
                    {
                        arrBytes = BitConverter.GetBytes(DataTAN[ind]);
                        for (int i = 0; i < 4; i++)
                        {
                            data[Index2] = arrBytes[i];
                            Index2++;
                        }
                    }
                    for (int ind = 0; ind < len; ind++)
                    {
                        tmp[ind + Shift] = data[ind];
                    }
                    fw.Write(tmp, Shift, (int)FHeader.NLF * 4);
                    fw.Close();
                    break;


            }

        }


        /// <summary>
        /// Sends the whole CPDAsetup image in one command, giving its size both as this chunk's
        /// length and as the full length.
        /// </summary>
        public static bool SetSetup()
        {
            byte[] tmpdata = RawSerialize(CPDAsetup);
            ushort Length0 = (ushort)Marshal.SizeOf(CPDAsetup);
            return DataProcess.SendCommand(0x7010, 0, Length0, Length0, tmpdata, true);

        }

        /// <summary>
        /// Sends the whole CPDAESetup image in one command, the same way SetSetup sends CPDAsetup.
        /// </summary>
        public static bool SetESetup()
        {
            byte[] tmpdata = RawSerialize(CPDAESetup);
            ushort Length0 = (ushort)Marshal.SizeOf(CPDAESetup);
            return DataProcess.SendCommand(0x3018, 0, Length0, Length0, tmpdata, true);
        }

        /// <summary>
        /// Writes CPDAsetup first and CPDAcabInfo only if that succeeds. A failed cable write does
        /// not undo the setup write, so a false result can leave the new setup on the device
        /// alongside the old cable data.
        /// </summary>
        public static bool SaveSettings()
        {
            if (SetSetup())
            {
                if (SetcabInfo())
                    return true;
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Success means SendCommand2 returned a positive value; the reply buffer tmp is not
        /// inspected.
        /// </summary>
        public static bool HVReady()
        {
            byte[] tmp = new byte[1];
            return DataProcess.SendCommand2(0x3028, 0, ref tmp, true) > 0;
        }

        /// <summary>
        /// voltage is passed to SendCommand2 as its argument, and a positive result counts as
        /// success.
        /// </summary>
        public static bool RunMeasure2(int voltage)
        {
            byte[] tmp = new byte[1];
            return (DataProcess.SendCommand2(0x3011, voltage, ref tmp, true)) > 0;
        }


        /// <summary>
        /// Sends the whole CPDAcabInfo image in one command and returns whether that command
        /// succeeded.
        /// </summary>
        public static bool SetcabInfo()
        {
            byte[] tmpdata = RawSerialize(CPDAcabInfo);
            ushort Length0 = (ushort)Marshal.SizeOf(CPDAcabInfo);

            ushort FullLength = (ushort)Marshal.SizeOf(CPDAcabInfo);
            if ((DataProcess.SendCommand(0x3009, 0, Length0, FullLength, tmpdata, true)))
            {
                return true;

            }
            else
                return false;

        }


        /// <summary>
        /// Maps nReg values 1 to 16 to a block length: 256 × nReg up to 8 (2048), then steps of 512
        /// up to 8192 at 16. For example, 10 gives 3072. Any other value gives 0.
        /// </summary>
        public static int cInd(int nreg)
        {
            switch (nreg)
            {
                case 1: return 256;
                case 2: return 512;
                case 3: return 768;
                case 4: return 1024;
                case 5: return 1280;
                case 6: return 1536;
                case 7: return 1792;
                case 8: return 2048;
                case 9: return 2560;
                case 10: return 3072;
                case 11: return 3584;
                case 12: return 4096;
                case 13: return 5120;
                case 14: return 6144;
                case 15: return 7168;
                case 16: return 8192;
                default: return 0;
            }
        }

        /// <summary>
        /// Builds MEAS_ followed by year, month, day, hour, minute and second from the header,
        /// joined by underscores, with the year padded to 4 digits and the others to 2. The
        /// extension follows typeFile: 0 .pdm, 1 .stm, 2 .cdm, 3 .ttm. Every other type returns the
        /// fixed name tmpFile.unc.
        /// </summary>
        public static string GetFileName(byte type, FileHeader FHeader)
        {
            switch (type)
            {
                case 0: return "MEAS_" + FHeader.DYear.ToString("0000") + "_" + FHeader.DMonth.ToString("00") + "_" + FHeader.DDay.ToString("00") + "_" + FHeader.DHour.ToString("00") + "_" + FHeader.DMin.ToString("00") + "_" + FHeader.DSec.ToString("00") + ".pdm";
                case 1: return "MEAS_" + FHeader.DYear.ToString("0000") + "_" + FHeader.DMonth.ToString("00") + "_" + FHeader.DDay.ToString("00") + "_" + FHeader.DHour.ToString("00") + "_" + FHeader.DMin.ToString("00") + "_" + FHeader.DSec.ToString("00") + ".stm";
                case 3: return "MEAS_" + FHeader.DYear.ToString("0000") + "_" + FHeader.DMonth.ToString("00") + "_" + FHeader.DDay.ToString("00") + "_" + FHeader.DHour.ToString("00") + "_" + FHeader.DMin.ToString("00") + "_" + FHeader.DSec.ToString("00") + ".ttm";
                case 2: return "MEAS_" + FHeader.DYear.ToString("0000") + "_" + FHeader.DMonth.ToString("00") + "_" + FHeader.DDay.ToString("00") + "_" + FHeader.DHour.ToString("00") + "_" + FHeader.DMin.ToString("00") + "_" + FHeader.DSec.ToString("00") + ".cdm";
                default: return "tmpFile.unc";
            }

        }


        /// <summary>
        /// Sends the caller's HVC image in one command and returns whether it succeeded.
        /// </summary>
        public static bool SetHVCinfo(cpdaControls.HVCinfo HVC)
        {
            byte[] tmpdata = RawSerialize(HVC);
            ushort Length0 = (ushort)Marshal.SizeOf(HVC);

            ushort FullLength = (ushort)Marshal.SizeOf(HVC);
            if ((DataProcess.SendCommand(0x3026, 0, Length0, FullLength, tmpdata, true)))
            {
                return true;

            }
            else
            {
                return false;
            }
        } // конец SetHVCinfo

        /// <summary>
        /// Counts how often the value at the end of one block of ind samples is larger than the
        /// value at the end of the next block, across NPart blocks. For example, ind 256 with NPart
        /// 3 compares DataPD[255] with DataPD[511] and DataPD[511] with DataPD[767], returning 0, 1
        /// or 2.
        /// </summary>
        public static int CheckPDInfo(int ind, uint NPart)
        {
            int nerrPoints = 0;
            // With NPart 0 or 1 nothing is compared and 0 is returned; the guard also keeps the
            // unsigned NPart - 1 from wrapping at 0.
            if (NPart > 1)
            {
                for (int ind2 = 0; ind2 < NPart - 1; ind2++)
                {
                    int i1 = (ind2 + 1) * ind - 1;
                    int i2 = (ind2 + 2) * ind - 1;
                    int frst = DataPD[i1];
                    int scnd = DataPD[i2];
                    if (frst > scnd)
                    {
                        nerrPoints++;
                    }
                }
            }
            return nerrPoints;
        }

        /// <summary>
        /// Estimates a decay rate from the spline s. It walks from tmin to tmax in steps of 1/freq,
        /// keeping the largest positive value (val2) and the most negative value (val1) seen since
        /// the last zero crossing; a downward crossing stores the peak in res2, and an upward
        /// crossing stores the trough in res1.
        /// </summary>
        private static double calcDecGraph(double tmin, double tmax, double freq, uint Mode)
        {
            bool flag = false;
            double d1 = 1000.0 / (1000.0 * freq);
            double d0 = tmin;
            double[] res1 = new double[100];
            double[] res2 = new double[100];
            double[] res = new double[100];
            double[] res0 = new double[100];
            int pos1 = 0;
            int pos2 = 0;
            double val1 = 0;
            double val2 = 0;
            double Value1, Value2;
            // Each step compares the spline at d0 and at d0 + 1/freq to detect a sign change
            // between the two points.
            while (!flag)
            {
                Value1 = alglib.spline1dcalc(s, d0);
                Value2 = alglib.spline1dcalc(s, d0 + d1);

                // A peak is recorded only when val2 is nonzero, so a crossing with no positive
                // value seen since the last one adds nothing; val2 is then reset for the next
                // half-wave.
                if ((Value1 >= 0) && (Value2 < 0) && (val2 != 0))
                {
                    if (pos2 >= 0)
                        res2[pos2] = val2;
                    val2 = 0;
                    pos2++;
                }
                if ((Value1 <= 0) && (Value2 > 0) && (val1 != 0))
                {
                    if (pos1 >= 0)
                        res1[pos1] = val1;
                    val1 = 0;
                    pos1++;
                }
                if (Value1 > val2)
                    val2 = Value1;
                if (Value1 < val1)
                    val1 = Value1;
                d0 += d1;
                if (d0 >= tmax)
                {
                    flag = true;
                }
            }

            // Each rate is -ln(last/first) over the elapsed time, using the first and fifth
            // extremum when more than four exist, otherwise the last one; with fewer than two
            // extrema a rate stays 0. For example, peaks 1.0 and 0.5 four periods apart at freq 50
            // give 0.693 / 0.08 ≈ 8.66. The result is the mean of the peak rate and the trough
            // rate.
            double max = 0;
            if (pos2 > 4)
                max = -1 * System.Math.Log(res2[4] / res2[0], System.Math.Exp(1)) / ((1 / freq) * 4);
            else if (pos2 > 1)
                max = -1 * System.Math.Log(res2[pos2 - 1] / res2[0], System.Math.Exp(1)) / ((1 / freq) * (pos2 - 1));
            double min = 0;
            if (pos1 > 4)
                min = -1 * System.Math.Log(res1[4] / res1[0], System.Math.Exp(1)) / ((1 / freq) * 4);
            else if (pos1 > 1)
                min = -1 * System.Math.Log(res1[pos1 - 1] / res1[0], System.Math.Exp(1)) / ((1 / freq) * (pos1 - 1));

            return ((max + min) / 2);
        }

        /// <summary>
        /// Scans the spline from tmin to tmax in steps of 0.001 and records the midpoint of each
        /// step where it crosses zero: downward crossings go to res12, upward ones to res11. It
        /// stops after 100 crossings of either kind or at tmax.
        /// </summary>
        private static double findFreq1(double tmin, double tmax)
        {
            double result = 0;
            double re = 0.001;
            bool flag1 = false;
            double d0 = tmin;
            double Value1, Value2;
            double[] res11 = new double[100];
            int pos1 = 0;
            double val1 = 0;
            double[] res12 = new double[100];
            int pos2 = 0;
            double val2 = 0;
            // Returns 0 before any fit has been made, since s is only assigned by CalculateTg.
            if (s == null)
                return result;

            // d0 advances after the stop test, so the last step checked is the one whose end
            // reaches tmax.
            while (!flag1)
            {
                Value1 = alglib.spline1dcalc(s, d0);
                Value2 = alglib.spline1dcalc(s, d0 + re);
                if ((Value1 >= 0) && (Value2 < 0))
                {
                    res12[pos2] = (d0 + re / 2);
                    pos2++;
                }
                if ((Value1 < 0) && (Value2 >= 0))
                {
                    res11[pos1] = (d0 + re / 2);
                    pos1++;
                }
                if ((pos2 >= 100) || (pos1 >= 100) || ((d0 + re) >= tmax))
                {
                    flag1 = true;
                }
                d0 += re;
            }

            // The mean gap between consecutive same-direction crossings is one period; the
            // downward and upward means are averaged.
            for (int i = 0; i < pos2 - 1; i++)
            {
                val2 += res12[i + 1] - res12[i];
            }
            for (int i = 0; i < pos1 - 1; i++)
            {
                val1 += res11[i + 1] - res11[i];
            }

            val2 /= (pos2 - 1);
            val1 /= (pos1 - 1);
            double val = (val1 + val2) / 2;
            // The period is in the spline's x units, which CalculateTg sets to sample index × 1000
            // / RegFreq, so 1000 / period gives the frequency. For example, crossings spaced 20
            // apart give 1000 / 20 = 50.
            result = 1000.0 / val;

            return result;
        }

        /// <summary>
        /// Looks up a table value for the header's device type, HVol and frequency, divides it by a
        /// device constant and scales it by TimeConst.
        /// </summary>
        public static double GetR(FileHeader FHeader, double freq)
        {
            int i = 0, j = 1;
            int rez1 = 0, rez2 = 0;
            double[] ArrVoltage;
            double[] ArrFreq;
            double[,] ArrR;
            double C2 = 0;


            // The CPDA15 tables and constant 27.7 are the default for any device type not matched
            // below. The checks run in order, so Inductor_Plus only selects the CPDA60 tables when
            // the type is neither D_CPDA15_2 nor D_CPDA30, and it wins over D_CPDA120.
            ArrVoltage = ArrVoltageCPDA15;
            ArrFreq = ArrFreqCPDA15;
            ArrR = ArrRCPDA15;
            C2 = 27.7;
            if (FHeader.Dparams.DeviceType == D_CPDA15_2)
            {
                ArrVoltage = ArrVoltageCPDA15_2;
                ArrFreq = ArrFreqCPDA15_2;
                ArrR = ArrRCPDA15_2;
                C2 = 29.5;
            }
            else if (FHeader.Dparams.DeviceType == D_CPDA30)
            {
                ArrVoltage = ArrVoltageCPDA30;
                ArrFreq = ArrFreqCPDA30;
                ArrR = ArrRCPDA30;
                C2 = 65;
            }
            else if (FHeader.Dparams.DeviceType == D_CPDA60 || FHeader.Dparams.Inductor_Plus > 0)
            {
                ArrVoltage = ArrVoltageCPDA60;
                ArrFreq = ArrFreqCPDA60;
                ArrR = ArrRCPDA60;
                C2 = 70.6;
            }
            else if (FHeader.Dparams.DeviceType == D_CPDA120)
            {
                ArrVoltage = ArrVoltageCPDA120;
                ArrFreq = ArrFreqCPDA120;
                ArrR = ArrRCPDA120;
                C2 = 248;
            }
            // Picks the row whose voltage is nearer to HVol within the bracketing pair; a tie goes
            // to the upper row. For example, HVol 2100 on the CPDA30 axis lies 100 from both 2000
            // and 2200, so row 1 is chosen. If HVol lies outside the axis, row 0 is kept.
            for (i = 0; i < ArrVoltage.Length - 1; i++)
                if (FHeader.Dparams.HVol >= ArrVoltage[i] && FHeader.Dparams.HVol <= ArrVoltage[i + 1])
                {
                    if (System.Math.Abs(FHeader.Dparams.HVol - ArrVoltage[i]) < System.Math.Abs(FHeader.Dparams.HVol - ArrVoltage[i + 1]))
                        rez1 = i;
                    else
                        rez1 = i + 1;
                    break;
                }
            // Finds the frequency column pair [rez2, j] that brackets freq. When freq is below the
            // first entry, the defaults 0 and 1 remain and the first pair is extrapolated.
            for (i = 0; i < ArrFreq.Length - 1; i++)
                if (freq >= ArrFreq[i] && freq <= ArrFreq[i + 1])
                {
                    rez2 = i;
                    j = i + 1;
                    break;
                }
            // Above the last frequency, the last two columns are extrapolated.
            if (freq > ArrFreq[ArrFreq.Length - 1])
            {
                rez2 = ArrFreq.Length - 2;
                j = ArrFreq.Length - 1;
            }

            // Linear interpolation R(rez2) + (R(j) - R(rez2)) × (freq - f(rez2)) / (f(j) -
            // f(rez2)), written in one fraction. Example for CPDA30 at HVol 2100 and freq 200: row
            // 1 between 150.77 (56.33) and 263.08 (66.22) gives about 60.67, and 60.67 / 65 ≈
            // 0.933, which is then multiplied by TimeConst.
            return (((double)(ArrFreq[j] * ArrR[rez1, rez2] - ArrFreq[rez2] * ArrR[rez1, j] - (ArrR[rez1, rez2] - ArrR[rez1, j]) * freq) / (ArrFreq[j] - ArrFreq[rez2])) / C2) * FHeader.TimeConst;
        }

        /// <summary>
        /// Fits a penalized spline to a window of DataTAN, measures its frequency and decay, and
        /// returns freq, C2 and TG through ref parameters. It also plots the spline on Chart when
        /// one is given. The static spline s is replaced here before findFreq1 and calcDecGraph
        /// read it.
        /// </summary>
        public static void CalculateTg(ref double freq, ref double C2, ref double TG, ref Steema.TeeChart.TChart Chart, FileHeader FHeader)
        {
            bool flag = true;
            int IndStart;
            double amp = 0;
            int AmpStart = 0, AmpEnd = 0;
            int DatPoints;
            int NumPoints;
            int NumPeriod;
            double[] DatPeriodX;
            double[] DatPeriodY;

            double tmp;
            int iii = 0;
            double ttt;
            int n;
            double freq2;
            double tmax = 0;
            // Runs at most twice: if the measured frequency differs from FreqLF by more than 1 %,
            // FreqLF is replaced and the window is rebuilt once.
            while (true)
            {
                IndStart = 0;
                amp = 0;
                // amp is the largest absolute current value, computed with tv under SLOW_ADC_TAN,
                // across all NLF samples.
                for (int ind = IndStart; ind < FHeader.NLF; ind++)
                {
                    if (System.Math.Abs(tv(DataTAN[ind], "SLOW_ADC_TAN", FHeader)) > amp)
                        amp = (System.Math.Abs(tv(DataTAN[ind], "SLOW_ADC_TAN", FHeader)));
                }
                for (int ind = IndStart; ind < FHeader.NLF; ind++)
                {
                    // The window starts at the first zero crossing after the first sample that
                    // reaches 10 % of amp, so the fit begins on a crossing rather than in
                    // low-level noise.
                    if (System.Math.Abs(tv(DataTAN[ind], "SLOW_ADC_TAN", FHeader)) >= amp * 0.1)
                    {
                        for (int i = ind + 1; i < FHeader.NLF; i++)
                            if ((tv(DataTAN[i - 1], "SLOW_ADC_TAN", FHeader) >= 0 && tv(DataTAN[i], "SLOW_ADC_TAN", FHeader) <= 0)
                                || ((tv(DataTAN[i - 1], "SLOW_ADC_TAN", FHeader) <= 0 && tv(DataTAN[i], "SLOW_ADC_TAN", FHeader) >= 0)))
                            {
                                AmpStart = i;
                                break;
                            }
                        break;
                    }
                }
                // The window ends at the last sample that still reaches 3 % of amp.
                for (int ind = (int)FHeader.NLF - 1; ind >= IndStart; ind--)
                {
                    if (System.Math.Abs(tv(DataTAN[ind], "SLOW_ADC_TAN", FHeader)) >= amp * 0.03)
                    {
                        AmpEnd = ind;
                        break;
                    }
                }
                // A NaN FreqLF, detected through its string form, ends the method with the ref
                // outputs unchanged.
                if (FHeader.FreqLF.ToString() == "NaN") return;
                // DatPoints is the number of samples per period, RegLFFreq / FreqLF rounded; for
                // example, 10000 / 100 = 100. A zero or negative result also ends the method.
                DatPoints = (int)System.Math.Round(1.0 / FHeader.FreqLF / (1.0 / FHeader.RegLFFreq));
                if (DatPoints <= 0) return;
                NumPoints = AmpEnd - AmpStart;
                // The window is cut to a whole number of periods, at least 1 and at most 10; with
                // DatPoints 100 and 750 usable samples, this gives 7 periods and 700 points.
                NumPeriod = NumPoints / DatPoints;
                if (NumPeriod == 0) NumPeriod = 1;
                if (NumPeriod > 10) NumPeriod = 10;
                NumPoints = NumPeriod * DatPoints;

                DatPeriodX = new double[NumPoints];
                DatPeriodY = new double[NumPoints];
                double RegFreq = FHeader.RegLFFreq;
                // Existing series are removed and one green line is added to receive the spline
                // curve.
                if (Chart != null)
                {
                    Chart.Series.Clear();
                    Steema.TeeChart.Styles.Line L1 = new Steema.TeeChart.Styles.Line();
                    L1.Color = Color.Green;
                    L1.LinePen.Width = 1;
                    Chart.Series.Add(L1);
                    Chart.Series[Chart.Series.Count - 1].Clear();
                }
                // X is in units of 1000 / RegFreq per sample, which is the scale findFreq1 assumes
                // when it converts a period to a frequency.
                for (int ind = 0; ind < NumPoints; ind++)
                {
                    DatPeriodX[ind] = ((ind) * (1000.0 / RegFreq));
                    DatPeriodY[ind] = tv(DataTAN[ind + AmpStart], "SLOW_ADC_TAN", FHeader);
                }
                tmp = -5;
                // Penalized fit with NumPeriod × 5 basis functions and a penalty of -5; the result
                // replaces the static s.
                alglib.spline1dfitpenalized(DatPeriodX, DatPeriodY, NumPeriod * 5, tmp, ref iii, ref s, ref rep);
                ttt = alglib.spline1dcalc(s, 0.0);

                double i2;
                double step = 0.01;
                // The curve is plotted in steps of 0.01 up to the last X of the window.
                n = (int)(DatPeriodX[DatPeriodX.Length - 1] / step);
                if (Chart != null)
                for (int ind = 0; ind < n; ind++)
                {
                    i2 = step * ind;
                    Chart.Series[Chart.Series.Count - 1].Add(i2, alglib.spline1dcalc(s, i2));
                }

                // tmax is the window length in the same X units, and both the frequency scan and
                // the decay scan cover [0, tmax].
                tmax = ((double)NumPoints) * 1000.0 / (double)RegFreq;
                freq2 = findFreq1(0, tmax);
                // When the frequency agrees with FreqLF to within 1 % of freq2, or on the second
                // pass, the loop ends.
                if ((System.Math.Abs(freq2 - FHeader.FreqLF) <= freq2 / 100) || (!flag))
                {
                    break;
                }
                // FHeader is a by-value copy, so this new FreqLF only affects the next pass and is
                // not seen by the caller.
                FHeader.FreqLF = (float)freq2;
                flag = false;
            }
            // freq is always overwritten with the measured frequency; C2 and TG are only set when
            // that frequency is positive.
            if (s != null)
            {
                // The result is the frequency the spline oscillates at.
                freq = freq2;
                if (freq > 0)
                {
                    // w is the angular frequency 2πf.
                    double w = 2.0 * System.Math.PI * freq;
                    double R;
                    // The listed device types and any device with Inductor_Plus set get R from the
                    // GetR tables; any other type uses TimeConst directly.
                    if (FHeader.Dparams.DeviceType == D_CPDA15 || FHeader.Dparams.DeviceType == D_CPDA15_2 || FHeader.Dparams.DeviceType == D_CPDA120 || FHeader.Dparams.DeviceType == D_CPDA30 || FHeader.Dparams.DeviceType == D_CPDA60 || FHeader.Dparams.Inductor_Plus > 0)
                        R = GetR(FHeader, freq);
                    else
                        R = FHeader.TimeConst;
                    double A = FHeader.PDlevel;
                    // C2 = 1 / (A × w²), with A taken from PDlevel. TG = 1 / (w × Up × C2) is
                    // computed from this value, and only afterwards is C3 / 1e6 subtracted for
                    // D_CPDA15_2, so TG uses the unadjusted C2.
                    C2 = 1 / (A * System.Math.Pow(w, 2));
                    // ttg is the decay rate measured on the same spline and window as the
                    // frequency.
                    double ttg = calcDecGraph(0, tmax, freq, 1);
                    // Up combines A, ttg, R and C2 as written; a denominator of zero here makes
                    // Up, and with it TG, non-finite.
                    double Up = A / (2 * ttg * A * C2 - R * C2);
                    TG = 1 / (w * Up * C2);
                    R = ((2 * ttg * A) - (0.0003 * w * A)) / 100;

                    // обработка C2 для pda15_2
                    if (FHeader.Dparams.DeviceType == cpdaControls.D_CPDA15_2)
                        C2 = C2 - (FHeader.C3 / 1000000.0);
                }
            }
        }

        /// <summary>
        /// Converts a raw ADC count into a physical value, selected by strCode and by
        /// FHeader.version. Headers of version 3 and later multiply by stored coefficients; older
        /// ones use fixed formulas. An unrecognised strCode returns 0.
        /// </summary>
        public static double tv(int value, string strCode, FileHeader FHeader)
        {
            double ADCvT = 22728.27;
            switch (strCode)
            {
                case "FAST_ADC":
                    // Version 3 and later: count × kofPDtoV × kofPD. Older headers use a fixed
                    // divider chain divided by gain, so gain must be nonzero.
                    if (FHeader.version >= 3)
                        return value * FHeader.Dparams.kofPDtoV * FHeader.Dparams.kofPD;
                    return value * 2 / 4096.0 * 5.85 * 59.9 / (49.9 * FHeader.Dparams.gain);
                case "SLOW_ADC":
                    // Version 3 and later: count × kofUItoV × kofU. Older versions map the range 0
                    // to 65535 onto -1.5 to +1.5; for example, 65535 gives 1.5 and 0 gives -1.5.
                    if (FHeader.version >= 3)
                        return value * FHeader.Dparams.kofUItoV * FHeader.Dparams.kofU;
                    else
                    {
                        // Version 2 scales that centred value by kofU. Earlier versions use the
                        // fixed factor ADCvT, which is 42728.27 for DeviceType 1 and 22728.27
                        // otherwise.
                        if (FHeader.version == 2)
                            return ((value * 3.0 / 65535.0) - 1.5) * FHeader.Dparams.kofU;
                        else
                        {
                            if (FHeader.Dparams.DeviceType == 1)
                                ADCvT = 42728.27;

                            return ((value * 3.0 / 65535.0) - 1.5) * ADCvT;
                        }
                    }

                case "SLOW_ADC_IN_V":
                    // Same raw mapping as SLOW_ADC, without any scale factor, so the value stays
                    // in the -1.5 to +1.5 range for versions before 3.
                    if (FHeader.version >= 3)
                        return value * FHeader.Dparams.kofUItoV;
                    else
                    {
                        if (FHeader.version == 2)
                            return ((value * 3.0 / 65535.0) - 1.5);
                        else
                        {
                            if (FHeader.Dparams.DeviceType == 1)
                                ADCvT = 42728.27;

                            return ((value * 3.0 / 65535.0) - 1.5);
                        }
                    }


                case "SLOW_ADC_TAN":
                    // Current channel, used by CalculateTg for every DataTAN sample: versions 3
                    // and later multiply by kofUItoV × kofI, version 2 scales the centred value by
                    // kofI, and older versions by 20.
                    if (FHeader.version >= 3)
                        return value * FHeader.Dparams.kofUItoV * FHeader.Dparams.kofI;
                    else
                    {
                        if (FHeader.version == 2)
                            return ((value * 3.0 / 65535.0) - 1.5) * FHeader.Dparams.kofI;
                        else
                            return ((value * 3.0 / 65535.0) - 1.5) * 20;
                    }
                case "SLOW_ADC_TAN_IN_V":
                    // Raw current channel without any coefficient, using the same centred mapping
                    // for every version before 3.
                    if (FHeader.version >= 3)
                        return value * FHeader.Dparams.kofUItoV;
                    else
                    {
                        if (FHeader.version == 2)
                            return ((value * 3.0 / 65535.0) - 1.5);
                        else
                            return ((value * 3.0 / 65535.0) - 1.5);
                    }
            }
            // Reached only for a strCode that matches no case.
            return 0;
        }
    }
}
