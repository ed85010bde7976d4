using System.Runtime.InteropServices;
using System.Security;

namespace CPDAInterface
{
    /// <summary>
    /// Обеспечивает низкоуровневые вызовы к драйверу VCUSBDLL.dll для связи с МК через USB.
    /// </summary>
    public class USB
    {
        /// <summary>
        /// Читает указанное количество байт из USB.
        /// </summary>
        /// <param name="ReadBuf">Буфер для приёма данных.</param>
        /// <param name="Len">Количество байт для чтения.</param>
        /// <param name="Count">Выходной параметр: количество реально прочитанных байт.</param>
        /// <param name="Delay">Таймаут ожидания.</param>
        /// <returns>Код результата.</returns>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("VCUSBDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe int VCUSBRead(byte* ReadBuf, int Len, int* Count, int Delay);

        /// <summary>
        /// Записывает указанное количество байт в USB.
        /// </summary>
        /// <param name="ReadBuf">Буфер с данными для записи.</param>
        /// <param name="Len">Количество байт для записи.</param>
        /// <param name="Count">Выходной параметр: количество реально записанных байт.</param>
        /// <param name="Delay">Таймаут ожидания.</param>
        /// <returns>Код результата.</returns>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("VCUSBDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern unsafe int VCUSBWrite(byte* ReadBuf, int Len, int* Count, int Delay);

        /// <summary>
        /// Инициализирует USB-соединение.
        /// </summary>
        /// <returns>Код результата.</returns>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("VCUSBDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VCUSBInit();

        /// <summary>
        /// Завершает работу с USB-соединением.
        /// </summary>
        /// <returns>Код результата.</returns>
        [SuppressUnmanagedCodeSecurity]
        [DllImport("VCUSBDLL.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int VCUSBDone();
    }
}
