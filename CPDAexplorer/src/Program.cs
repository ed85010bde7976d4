/*
 * Starts the main form only if no other copy holds the named mutex, and keeps that mutex until the
 * form closes or Restart hands it over.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace CPDAexplorer
{
    static class Program
    {
        private static Mutex _mutex = null;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            _mutex = new Mutex(false, "CPDAKEY");
            
            try
            {
                // An abandoned mutex, left by a process that ended without releasing it, still
                // passes ownership, so the exception is swallowed and startup goes on.
                try{
                    // A failed one-millisecond wait means another process owns the mutex; nulling
                    // it keeps the finally block from releasing a mutex this process never got.
                    if (!_mutex.WaitOne(1))
                    {
                        _mutex.Dispose();
                        _mutex = null;

                        MessageBox.Show("Application already run!", "Warning",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);

                        return;
                    }
                }
                catch (AbandonedMutexException)
                { }
            
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
            finally
            {
                if (_mutex != null)
                {
                    _mutex.ReleaseMutex();
                    _mutex.Dispose();
                }
            }            
        }
        /// <summary>
        /// Releasing and nulling before the restart lets the new process take the mutex and makes
        /// Main's finally skip a second release; it must run on the acquiring thread.
        /// </summary>
        public static void Restart()
        {
            if (_mutex != null)
            {
                _mutex.ReleaseMutex();
                _mutex.Dispose();
                _mutex = null;
                Application.Restart();
            }
        }
    }
}
