/*
 * Starts the Windows Forms message loop with the IT9000 main form, and provides a static text log.
 * CreateLogFile must come before WriteLog: it deletes any file already at that path and stores the
 * path that every later WriteLog call appends to.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;

namespace IT9000
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new IT9000());
        }
    }
    public static class Log
    {
        private static string sFileName;

        public static void CreateLogFile(string sLogName)
        {
            if (File.Exists(sLogName))
                File.Delete(sLogName);
            sFileName = sLogName;
        }

        public static void WriteLog(string sText)
        {
            // Each call opens the file, appends one timestamped line and closes it again, so no
            // handle stays open between calls; with no prior CreateLogFile the path is null and
            // the FileStream constructor throws.
            FileStream fs = new FileStream(sFileName, FileMode.Append);
            StreamWriter sw = new StreamWriter(fs, Encoding.Default);
            sw.WriteLine(DateTime.Now.ToString() + "\t" + sText);
            sw.Close(); 
            fs.Close();
        }
    }
}
