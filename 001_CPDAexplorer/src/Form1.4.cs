using System.Windows.Forms;
using System.IO.Ports;
using CPDA_interface;
using XLSExport;
using iTextSharp;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Office.Interop.Word;


namespace CPDAexplorer
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		private static int merge=0;
		private static int merge2=0;
		private static int merge3=0;
		private static int merge4=0;
		private static int merge5=0;
		private static int merge6=0;

        /// <summary>
        /// Static, so every Form1 instance reads and writes the same settings object.
        /// </summary>
        public static ProgrammSettings PS = new ProgrammSettings();

        private static bool EndProc=false, EndProc2=false, NeedEndProc=false, NeedEndProc2=false ;
	}
}
