using System;
using System.IO;
using System.Windows.Forms;
using ClassLibraryData;
using WindowsApplicationMain;
using WindowsApplicationMain.Login;

namespace Tests
{
    /// <summary>
    /// Starts the program as Program.Main does and logs in through the login window.
    /// </summary>
    public static class Start
    {
        public static string NewMerchantID()
        {
            string id = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.Delete(Path.Combine(Application.StartupPath, id + ".MDB"));
            return id;
        }

        public static string ConnectionString(string merchantID)
        {
            return "Data source=" + Path.Combine(Application.StartupPath, merchantID + ".MDB");
        }

        /// <summary>Logs in; paid = true sets the paid account state the way a paying customer's login would leave it.</summary>
        public static FormMain Login(string merchantID, string staff = "管理员", string password = "", bool paid = false)
        {
            ClassStaticData.AppConfigFileName = Path.Combine(Application.StartupPath, "AppConfig.xml");
            ClassStaticData.SystemParameter = new ClassSystemParameter();
            ClassStaticData.ApplicationName = "Management";
            ClassStaticData.ForceQuit = false;
            UI.When<FormMainLogin>(login =>
            {
                UI.Type(login, "textBoxUserID", merchantID);
                UI.Type(login, "textBoxStaffName", staff);
                UI.Type(login, "textBoxPassword", password);
                UI.Click(login, "buttonLogin");
                if (paid)
                    ClassStaticData.OutOfDate = false;
            });
            if (!paid)
                UI.Answer(DialogResult.OK); // the paid-feature notice of an out-of-date account
            FormMain main = new FormMain();
            main.Show();
            UI.WaitAnswered();
            // What a desktop's window manager does when the window shows: FormMain_Activated sets up the back office.
            UI.Activate(main);
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            return main;
        }

        public static void Quit(FormMain main)
        {
            ClassStaticData.ForceQuit = true;
            main.Close();
        }
    }
}
