using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace WindowsApplicationMain
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。参数可指定程序配置文件（默认为程序目录下的 AppConfig.xml）。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            ClassStaticData.AppConfigFileName = Path.Combine(Application.StartupPath, args.Length > 0 ? args[0] : "AppConfig.xml");
            ClassStaticData.SystemParameter = new ClassSystemParameter();
            ClassStaticData.ApplicationName = ClassXML.Read(ClassStaticData.AppConfigFileName, "IsRunningPOS") == "是" ? "POS" : "Management";
            FormMain main = new FormMain();
            try
            {
                Application.Run(main);
            }
            catch (ObjectDisposedException) when (main.IsDisposed)
            {
                // Mono: the main window closed itself while loading (login cancelled, POS mode); the program ends here
            }
        }
    }
}
