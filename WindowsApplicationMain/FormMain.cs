/*
 * Acts as the application's main window: it runs the login flow, builds the signed-in session,
 * sets up menus from permission and billing data, and opens child windows. FormMain_Load hides the
 * form, shows the login dialog, and then either forces an exit, runs the point-of-sale window and
 * quits, or continues into the full shell. The heavy loading is deferred to the first Activated
 * event, which the FirstActive flag guards. That handler builds the local database connection
 * strings, loads system parameters, adds extra menus and starts background threads and timers. The
 * menu passes walk menuStrip1 recursively, matching item text against the permission and
 * free-function tables held in ClassStaticData.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Threading;
using ClassLibraryData;
using ClassLibraryUserInfo;
using ClassLibraryCommon;
using ClassLibraryOperation.MobileMessage;
using ClassLibraryOperation;
using WindowsApplicationMain.Login;
using WindowsApplicationMain.Diagram;
using WinFormsUI.Docking;
namespace WindowsApplicationMain
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Cleared once the first-activation setup has run, or when the POS paths take over, so
        /// FormMain_Activated does its one-time loading only once.
        /// </summary>
        private bool FirstActive = true;
        private ArrayList OpenedWindowsList = new ArrayList();//记录导航图打开的窗口

        /// <summary>
        /// Starts true. Only the false branch of SetMerchandiseWarehouseAlertFlash clears it.
        /// </summary>
        private bool isRunTimerMerchandiseWarehouse = true;
        private bool isRunTimerMerchandiseDeadlineAlert = true;
        public FormMain()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// Startup sequence. The login dialog must finish before anything here reads
        /// UserInfoString. An empty UserID afterwards means the login was cancelled.
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // Both calls work on the menu tree before any permission pass, so SetMenuPoint
            // publishes references to the original, unprefixed items.
            AddChatMenu();
            SetMenuPoint();

            this.KeyPreview = true;//允许功能键翻页

            // The main window stays hidden while the modal login runs, and is shown at the end
            // only on the full-shell path.
            this.Hide();
            this.Refresh();
            FormMainLogin login = new FormMainLogin(this);
            login.ShowDialog(this);
            login.Dispose();

            // Set whether or not the login succeeded. FormMain_Activated also checks UserID, so a
            // cancelled login still skips the first-activation setup.
            Logined = true;

            UserInfo = new ClassUserInfo();
            UserInfo.SetUserInfo(ClassStaticData.SystemParameter.UserInfoString);

            // Turns the relative picture path into an absolute one under the startup folder. For
            // example, a value of "img\\none.jpg" becomes StartupPath + "\\img\\none.jpg". Because
            // it only prepends, this must run once per process.
            ClassStaticData.SystemParameter.MerchandiseNotPictureURL = System.Windows.Forms.Application.StartupPath + "\\" + ClassStaticData.SystemParameter.MerchandiseNotPictureURL;

            if (UserInfo.UserID != "")//登录后状态
            {
                // Static objects, the feedback check and the SMS parameters are prepared before
                // the POS branches, so the POS window can use them too.
                ClassLibraryData.ClassStaticData.InitStaticObject();
                ClassLibraryData.ClassStaticData.Feedback.startCheck();
                Do加载手机短信功能参数();

                // POS mode never shows this shell. FirstActive is cleared so the Activated handler
                // does not load the management data, and the form closes with ForceQuit set once
                // the POS window returns.
                if (ClassStaticData.ApplicationName == "POS")
                {
                    FirstActive = false;
                    SetMenuFromPermissionList();
                    this.Hide();
                    this.Refresh();
                    // When the account is out of date, the POS window is not opened at all. The
                    // IsRunningPOS entry in the app config file is set to "否" instead, and the
                    // shell closes.
                    if (ClassStaticData.OutOfDate)
                    {
                        ClassStaticData.ShowMessage(this, "您可永久免费使用生财宝，但所有[收费功能]交费后才能继续使用。\n\n交费请使用“管理员”登录，选择管理功能中的“自助交费”功能。\n", "交费提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        string Value = "";
                        ClassXML.Write(ClassLibraryData.ClassStaticData.AppConfigFileName, "IsRunningPOS", "否", ref Value);
                    }
                    else
                    {
                        ClassLibraryPOS.POS.FormPOSMain PosForm;
                        PosForm = new ClassLibraryPOS.POS.FormPOSMain();
                        PosForm.ShowDialog(this);
                    }
                    ClassStaticData.ForceQuit = true;
                    this.Close();
                    return;
                }
                // The "POS(T)" variant clears OutOfDate first, so the POS window opens whatever
                // the account state is.
                if (ClassStaticData.ApplicationName == "POS(T)")
                {
                    FirstActive = false;
                    SetMenuFromPermissionList();
                    this.Hide();
                    this.Refresh();
                    ClassStaticData.OutOfDate = false;
                    ClassLibraryPOS.POS.FormPOSMain PosForm;
                    PosForm = new ClassLibraryPOS.POS.FormPOSMain();
                    PosForm.ShowDialog(this);
                    ClassStaticData.ForceQuit = true;
                    this.Close();
                    return;
                }

                // Full-shell path. The expiry prompt and the attendance SMS come before the menu
                // passes, and the form becomes visible only after the menus are restricted.
                Do显示账户过期提示();
                Do发送上班考勤短信();
                Do设置员工权限和对应的菜单();
                this.Show();
            }
            else//没有登录就取消了
            {
                // The login was cancelled, so the program exits instead of showing an empty shell.
                Do强制退出程序();
            }
        }
        /// <summary>
        /// Hides the bottom panel in every case. The web panel is loaded, and the refresh thread
        /// started, only when the ShowQQ parameter is on.
        /// </summary>
        private void Do初始化QQ客服面板()
        {
            panel底部.Visible = false;
            if (ClassStaticData.SystemParameter.ShowQQ)
            {
                webBrowserQQ.Navigate("http://www.service-panel.example/QQService-new2.htm");
                // A background thread, so the pending ten-minute sleep does not keep the process
                // alive after the main window closes.
                Thread RefreshHtml = new Thread(new ThreadStart(Do刷新客服QQ网页));
                RefreshHtml.IsBackground = true;
                RefreshHtml.Start(); 
            }
        }
        private void Do刷新客服QQ网页()//该线程为推广和客服专员服务
        {
            //10分钟后刷新网页。
            Thread.Sleep(600000);
            // The page is refreshed exactly once. The refresh is passed to the UI thread with
            // BeginInvoke, because this worker thread must not touch webBrowserQQ directly.
            this.BeginInvoke((MethodInvoker)delegate { webBrowserQQ.Refresh(WebBrowserRefreshOption.Completely); });
        }
        /// <summary>
        /// Runs only when loginState reads "已登录". A false result from LoadmobileMessageParameter
        /// shows the collected errors. The wait box is hidden on both the success and the failure
        /// path.
        /// </summary>
        private void Do加载手机短信功能参数()
        {
            if (ClassStaticData.loginState == "已登录")
            {
                //装载手机短信的设置
                string ErrorMessages = "";
                // The error string starts empty because LoadmobileMessageParameter appends to it
                // rather than replacing it.
                ClassWaitMessage msg = new ClassWaitMessage("加载手机短信功能参数，请稍候......");
                msg.Show();
                if (LoadmobileMessageParameter(ref ErrorMessages) == false)
                {
                    msg.Hide();
                    ClassStaticData.ShowMessage(this, ErrorMessages, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                msg.Hide();
            }

        }
        /// <summary>
        /// Order matters here. The permission pass compares plain menu text, and the function-list
        /// pass may then prefix "[收费功能] " to that text. Reversing the two would make permission
        /// lookups miss.
        /// </summary>
        private void Do设置员工权限和对应的菜单()
        {
            SetMenuFromPermissionList();
            SetMenuFromFunctionList();
        }
        private void Do发送上班考勤短信()
        {
            // Sends the check-in ("上班") attendance message for the current warehouse using the SMS
            // parameters loaded earlier. The final false is passed through as shown.
            ClassStaticData.mobileMessage.sendKQMessage("上班", ClassStaticData.warehouseName, ClassStaticData.mobileMessageParameter, false);
        }
        private void Do显示账户过期提示()
        {
            if (ClassStaticData.OutOfDate)
            {
                ClassStaticData.ShowMessage(this, "您可永久免费使用生财宝，但所有[收费功能]交费后才能继续使用。\n\n交费请使用“管理员”登录，选择管理功能中的“自助交费”功能。\n", "交费提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// ForceQuit is set before Close so the close path can tell a forced exit apart from a
        /// normal one.
        /// </summary>
        private void Do强制退出程序()
        {
            ClassStaticData.ForceQuit = true;
            this.Close();
        }
        /// <summary>
        /// One-time setup after login. All three conditions must hold, so a cancelled login or a
        /// POS-mode start never reaches the data loading.
        /// </summary>
        private void FormMain_Activated(object sender, System.EventArgs e)
        {
            if (FirstActive && Logined && UserInfo.UserID != "")
            {
                FirstActive = false;
                this.WindowState = FormWindowState.Maximized;
                this.Refresh();
                ClassWaitMessage msg = new ClassWaitMessage("正在装载数据，请稍候...");
                msg.Show();

                // Connection strings are built before LoadAllParameters and the later steps, so
                // the local database paths are already in place for them.
                SetLocalConnectionString(UserInfo.UserID);
                Do显示窗体标题();
                Do设置推广获奖金功能是否可见();

                string ErrorMessages = "";
                // On success the rest of the shell is assembled. On failure the errors are shown
                // and the main form closes.
                if (ClassStaticData.SystemParameter.LoadAllParameters(ClassStaticData.OutOfDate, ref ErrorMessages))
                {
                    Do设置是否显示菜单();
                    Do增加管理员可见的菜单();
                    // The quit item is added after the permission pass in FormMain_Load, so
                    // SetMenuState never sees it and it stays enabled.
                    AddQuitMenu();
                    SetAppendStringAndBillMemo();

                    // The title is rebuilt now that the system parameters have been loaded, since
                    // the header and version text come from SystemParameter.
                    Do显示窗体标题();
                    Do启动加载返回问题的进程();
                    Do启动定时检查客服留言功能();
                    Do显示导航图窗口();
                    Do启动定时检查记事备注功能();

                    Do处理定制程序的特殊要求();
                    Do初始化QQ客服面板();
                    // Both stock alert checks start here, after parameters and menus are in place.
                    checkIsMerchandiseWarehouseAlert();
                    checkIsMerchandiseDeadlineAlert();
                    // Brings the main window back to the front after the wait message and the
                    // diagram window.
                    Activate();
                    this.Focus();
                    msg.Hide();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessages, "加载系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    msg.Hide();
                    Close();
                }
            }
        }
        /// <summary>
        /// Runs the warehouse alert query on a background thread so the database check does not
        /// block the UI during startup.
        /// </summary>
        private void checkIsMerchandiseWarehouseAlert()
        {
            Thread checkAlert = new Thread(new ThreadStart(this.threadCheckIsMerchandiseWarehouseAlert));
            checkAlert.IsBackground = true;
            checkAlert.Start();
        }
        private void threadCheckIsMerchandiseWarehouseAlert()
        {
            string Error = "";
            bool Alert = false;
            // Nothing happens when the check fails or finds no alert. No error is reported from
            // this thread.
            if (ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseAlert(ref Alert, ref Error))
            {
                if (Alert)
                {
                    // Called on the worker thread. It only sets fields and does not touch any
                    // control.
                    SetMerchandiseWarehouseAlertFlash(true);
                }
            }
        }
        /// <summary>
        /// True resets the sound counter and raises the alert flag for the code that flashes the
        /// alert. False only stops the warehouse timer flag and leaves isMerchandiseWarehouseAlert
        /// as it is.
        /// </summary>
        private void SetMerchandiseWarehouseAlertFlash(bool State)
        {
            if (State)//开始闪烁
            {
                SoundCounter = 0;
                this.isMerchandiseWarehouseAlert = true;
            }
            else
            {
                this.isRunTimerMerchandiseWarehouse = false;
            }
        }
        private void Do处理定制程序的特殊要求()
        {
            // Shows an extra detail toolbar button for two specific account IDs only.
            if ((UserInfo.UserID.Equals("demo-user01")) || (UserInfo.UserID.Equals("示例客户有限公司")))
            {
                toolStripButtonWLDWSFKDetail.Visible = true;
            }
        }
        private void Do启动定时检查记事备注功能()
        {
            timerMemo.Enabled = true;
        }

        /// <summary>
        /// When the diagram is turned off in the parameters, its toolbar button is disabled so it
        /// cannot be reopened.
        /// </summary>
        private void Do显示导航图窗口()
        {
            //创建导航图窗体
            if (ClassStaticData.SystemParameter.ShowDiagram == true)
            {
                ShowDiagram();
            }
            else
            {
                toolStripButtonShowDiagram.Enabled = false;
            }
        }
        private void Do启动定时检查客服留言功能()
        {
            // The message check is enabled only when the application runs as "Management".
            if (ClassStaticData.ApplicationName == "Management")
            {
                EnableCheckMessage(true);
            }
        }
        private void Do设置是否显示菜单()
        {
        }
        private void Do增加管理员可见的菜单()
        {
            // Only the staff name "管理员" gets the modify-user-info and change-UserID items. Every
            // other user has the designated-computer menu turned off.
            if (UserInfo.StaffName.Trim() == "管理员")
            {
                AddModifyUserInfoMenu();
                AddChangeUserIDMenu();
                Do显示指定登录电脑菜单(true);
            }
            else
            {
                Do显示指定登录电脑菜单(false);
            }
        }
        private void Do启动加载返回问题的进程()
        {
            // The survey load runs in the background and does not stop the process from exiting.
            Thread surveyThread = new Thread(new ThreadStart(LoadSurvey));
            surveyThread.IsBackground = true;
            surveyThread.Start();
        }
        private void Do设置推广获奖金功能是否可见()
        {
            string ErrorMessages = "";
            // Both conditions must hold, and the getter is evaluated first. The button and
            // separator are only ever made visible here, never hidden.
            if (ClassStaticData.SystemParameter.GetRecommendMoneyState(ref ErrorMessages) && ClassStaticData.SystemParameter.RecommendMoneyFunction.Equals("开启"))
            {
                toolStripButtonRecommendInfo.Visible = true;
                toolStripSeparator12.Visible = true;
            }
        }
        /// <summary>
        /// Builds the title as header + version + UserID/UserName（StaffName）. The remaining-days
        /// suffix is added only when effectiveDays is 90 or less. For example, 30 days appends "
        /// 高级功能可用天数：30天", while 120 days appends nothing.
        /// </summary>
        private void Do显示窗体标题()
        {
            #region 显示高级功能可用天数
            string IsNotFeeString = "";
            if (ClassLibraryData.ClassStaticData.effectiveDays <= 90)
            {
                IsNotFeeString = "    高级功能可用天数：" + ClassLibraryData.ClassStaticData.effectiveDays.ToString() + "天";
            }
            #endregion
            this.Text = ClassStaticData.SystemParameter.CalneTraSCBHeader + ClassStaticData.SystemParameter.CalneTraShowVersion + UserInfo.UserID
                 + "/" + UserInfo.UserName + "（" + UserInfo.StaffName.Trim() + "）" + IsNotFeeString;
        }

        #region 导航图处理
        /// <summary>
        /// The diagram window is created only once. Later calls just show the existing instance in
        /// the dock panel.
        /// </summary>
        private void ShowDiagram()
        {
            this.Refresh();
            if (FormMainDiagramWindow == null)
            {
                this.FormMainDiagramWindow = new FormMainDiagram(this);
                // When the show-menu button reads "显示主菜单", seven tab pages are removed from the
                // new diagram's tab control, and only the remaining tabs are shown.
                if (this.toolStripButtonShowMenu.Text.Equals("显示主菜单"))
                {
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageJH);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageXS);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageKC);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMerchandiseBL);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMoney);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMoneyBL);
                    FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageSystemSet);
                }
                // Under SystemMdi the window is parented as a classic MDI child. Otherwise it is
                // docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    this.FormMainDiagramWindow.MdiParent = this;
                    this.FormMainDiagramWindow.Show();
                }
                else
                {
                    this.FormMainDiagramWindow.Show(this.dockPanel);
                }
            }
            else
            {
                this.FormMainDiagramWindow.Show(this.dockPanel);
            }

            this.toolStripButtonShowDiagram.Enabled = true;
        }

        /// <summary>
        /// Expects ShowDiagram to have created the window first. It hides the window and disables
        /// the toolbar button.
        /// </summary>
        private void HideDiagram()
        {
            this.Refresh();
            FormMainDiagramWindow.Hide();
            this.toolStripButtonShowDiagram.Enabled = false;
        }

        #endregion
 
        #region 菜单处理
        /// <summary>
        /// Inserted at index 5 of the 文件 drop-down, so that drop-down must already hold at least
        /// five items.
        /// </summary>
        private void AddModifyUserInfoMenu()//修改用户注册信息菜单
        {
            System.Windows.Forms.ToolStripMenuItem MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            MenuItem.Name = "修改商户注册信息";
            MenuItem.Text = "修改商户注册信息";
            MenuItem.ForeColor = System.Drawing.Color.Black;
            MenuItem.Click += new System.EventHandler(ModifyUserInfo_Click);
            this.文件ToolStripMenuItem.DropDownItems.Insert(5, MenuItem);
        }
        /// <summary>
        /// Also inserted at index 5. It runs after AddModifyUserInfoMenu, so this item takes
        /// position 5 and pushes the user-info item down to 6.
        /// </summary>
        private void AddChangeUserIDMenu()//增加管理状态下，修改UserID的菜单项
        {
            if (ClassStaticData.SystemParameter.allowChangeUserID == true)
            {
                System.Windows.Forms.ToolStripMenuItem MenuItem = new System.Windows.Forms.ToolStripMenuItem();
                MenuItem.Name = "修改商户名称";
                MenuItem.Text = "修改商户名称";
                MenuItem.ForeColor = System.Drawing.Color.Black;
                MenuItem.Click += new System.EventHandler(ChangeUserID_Click);
                this.文件ToolStripMenuItem.DropDownItems.Insert(5, MenuItem);
            }
        }
        /// <summary>
        /// Appended to the top-level menu strip, so it sits at the far right of the bar.
        /// </summary>
        private void AddQuitMenu()
        {
            System.Windows.Forms.ToolStripMenuItem MenuItem = new System.Windows.Forms.ToolStripMenuItem();
            MenuItem.Name = "退出系统";
            MenuItem.Text = "退出系统";
            MenuItem.ForeColor = System.Drawing.Color.Black;
            MenuItem.Click += new System.EventHandler(QuitMenu_Click);
            this.menuStrip1.Items.Add(MenuItem);
        }

        /// <summary>
        /// When users may edit the POS bill memo, the SMS append string is cleared and the report
        /// tail text is taken from the BillMemo parameter.
        /// </summary>
        private void SetAppendStringAndBillMemo()
        {
            if (ClassStaticData.SystemParameter.AllowUserEditPOSBillMemo == true)
            {
                ClassLibraryOperation.MobileMessage.MobileMessage.appendString = "";
                ClassStaticData.ReportTailMessage = ClassStaticData.SystemParameter.BillMemo;
            }
        }
        /// <summary>
        /// Builds three Jet OLE DB connection strings that share one database password from
        /// GetDBPWD. The user's own file is named after the UserID.
        /// </summary>
        private void SetLocalConnectionString(string UserID)
        {
            string AppPath = System.Windows.Forms.Application.StartupPath;
            // Trims a trailing backslash so no doubled separator appears. For example, "C:\\App\\"
            // with UserID "U1" gives "C:\\App\\U1.MDB".
            if (AppPath.Substring(AppPath.Length - 1, 1) == "\\")//路径最后一位是\
            {
                AppPath = AppPath.Substring(0, AppPath.Length - 1);
            }
            string DataPath = AppPath + "\\" + UserID + ".MDB";
            string HelpInfoDataPath = AppPath + "\\HelpInfo.MDB";
            string CacheDataPath = AppPath + "\\SCB.MDB";
            string DBPWD = ClassLibraryCommon.ClassData.GetDBPWD();

            ClassStaticData.LocalConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + DataPath + ";Jet OLEDB:Database Password=" + DBPWD;
            ClassStaticData.localHelpInfoConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + HelpInfoDataPath + ";Jet OLEDB:Database Password=" + DBPWD;
            ClassStaticData.LocalCacheConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data source=" + CacheDataPath + ";Jet OLEDB:Database Password=" + DBPWD;
        }
        /// <summary>
        /// Reloads every SMS setting into ClassStaticData.mobileMessageParameter. Each getter gets
        /// a fresh error string, and any failure appends that text plus a coded line to
        /// ErrorMessages and applies a fallback value. Only the three attendance settings make the
        /// result false. Failures in the management-sale or POS settings add text but still return
        /// true, so the caller does not show them.
        /// </summary>
        public static bool LoadmobileMessageParameter(ref string ErrorMessages)
        {
            #region 装载手机短信设置
            bool ret = true;
            // The loaded flags are cleared before reloading, so the parameter object does not
            // report old data as loaded.
            ClassStaticData.mobileMessageParameter.isLoad = false;
            ClassStaticData.mobileMessageParameter.isLoadKQSetInfo = false;
            ClassStaticData.mobileMessageParameter.isLoadManageSale = false;
            ClassStaticData.mobileMessageParameter.isLoadPosSaleSet = false;
            String MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.KQMessageState = ClassStaticData.mobileMessageParameter.getKQMessageState(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111217。装载考勤短信状态失败。\n";
                ClassStaticData.mobileMessageParameter.KQMessageState = false;
                ret = false;
            }
            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.KQPhoneIDS = ClassStaticData.mobileMessageParameter.getKQPhoneIDS(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111218。装载考勤短信接收手机失败。\n";
                ClassStaticData.mobileMessageParameter.KQPhoneIDS = "";
                ret = false;
            }
            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.KQBindThisComputer = ClassStaticData.mobileMessageParameter.getKQBindState(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111219。装载考勤短信绑定机器失败。\n";
                ClassStaticData.mobileMessageParameter.KQBindThisComputer = false;
                ret = false;
            }

            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.ManageSaleMessageState = ClassStaticData.mobileMessageParameter.getManageSaleMessageState(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111220。装载管理端销售额短信状态失败。\n";
                ClassStaticData.mobileMessageParameter.ManageSaleMessageState = false;
            }

            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.ManageSalePhoneIDS = ClassStaticData.mobileMessageParameter.getManageSaleMessagePhoneIDS(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111221。装载管理端销售额短信接收手机失败。\n";
                ClassStaticData.mobileMessageParameter.ManageSalePhoneIDS = "";
            }

            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.ManageSaleIsContainDetail = ClassStaticData.mobileMessageParameter.getManageSaleIsContainDetail(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111222。装载管理端销售额短信是否包含各店铺明细时失败。\n";
                ClassStaticData.mobileMessageParameter.ManageSaleIsContainDetail = true;
            }

            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.ManageSaleSendWeek = ClassStaticData.mobileMessageParameter.getManageSaleSendWeek(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703181710。加载管理端销售额发送星期失败。\n";
                // The fallback is a seven-character string of zeros.
                ClassStaticData.mobileMessageParameter.ManageSaleSendWeek = "0000000";
            }

            MyErrorMessages = "";
            ClassStaticData.mobileMessageParameter.ManageSaleSendTime = ClassStaticData.mobileMessageParameter.getManageSaleSendTime(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703181711。加载管理端销售额发送时间失败。\n";
                ClassStaticData.mobileMessageParameter.ManageSaleSendTime = "";
            }

            MyErrorMessages = "";
            // There is no fallback here. PosSaleSetArray keeps whatever the getter returned, even
            // when an error was reported.
            ClassStaticData.mobileMessageParameter.PosSaleSetArray = ClassStaticData.mobileMessageParameter.getPosSaleSetInfo(ref MyErrorMessages);
            if (MyErrorMessages != "")
            {
                ErrorMessages = ErrorMessages + MyErrorMessages;
                ErrorMessages = ErrorMessages + "错误代码：0703111222。装载POS端销售额短信设置信息失败。\n";
            }
            #endregion
            return ret;
        }
        /// <summary>
        /// Applies only to non-administrators. Each top-level item is cast to ToolStripMenuItem, so
        /// a top-level item of any other type would make the cast throw.
        /// </summary>
        private void SetMenuFromPermissionList()//设置菜单的可用状态，根据员工的权限
        {
            if (UserInfo.StaffName.Trim() != "管理员")
            {
                for (int i = 0; i < menuStrip1.Items.Count; i++)
                {
                    System.Windows.Forms.ToolStripMenuItem TSMI = (System.Windows.Forms.ToolStripMenuItem)menuStrip1.Items[i];
                    string MenuName = TSMI.Text;
                    // A top-level "自助交费" item is disabled here without checking its children.
                    // Items with empty text, "窗口" or "帮助" are skipped, so those stay as designed.
                    if (MenuName == "自助交费")
                    {
                        TSMI.Enabled = false;
                    }
                    else
                    {
                        if ((MenuName != "") && (MenuName != "窗口") && (MenuName != "帮助"))
                        {
                            SetMenuState(TSMI);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Used when the account is out of date. It disables and prefixes "[收费功能] " on any item not
        /// in the free-function table, except the chat item (always enabled) and the self-payment
        /// item (enabled only for 管理员). Free items keep the state the permission pass gave them.
        /// </summary>
        private void SetMenuDisable(System.Windows.Forms.ToolStripMenuItem MenuItem)//设置该菜单下的所有菜单不能用
        {
            string MenuName = MenuItem.Text;
            if (MenuName == "客服在线聊")
            {
                MenuItem.Enabled = true;
            }
            else if (MenuName == "自助交费")
            {
                if (UserInfo.StaffName.Trim() == "管理员")
                {
                    MenuItem.Enabled = true;
                }
                else
                {
                    MenuItem.Enabled = false;
                }
            }
            else if (IsFreeFunction(MenuItem.Text) == false)
            {
                MenuItem.Text = MenuItem.Text.Insert(0, "[收费功能] ");
                MenuItem.Enabled = false;
            }
            // Only children whose runtime type matches the first drop-down item's type are
            // visited. When the first item is a menu item, this skips separators and other
            // non-menu entries.
            for (int i = 0; i < MenuItem.DropDownItems.Count; i++)
            {
                if (MenuItem.DropDownItems[i].GetType() == MenuItem.DropDownItems[0].GetType())
                {
                    System.Windows.Forms.ToolStripMenuItem ChildMenu = (System.Windows.Forms.ToolStripMenuItem)MenuItem.DropDownItems[i];
                    SetMenuDisable(ChildMenu);
                }
            }
        }
        /// <summary>
        /// Looks up a free-function row by exact name that also has 是否有效='是'. It returns false when
        /// the dataset has no tables.
        /// </summary>
        private bool IsFreeFunction(string FunctionName)//判断是否是免费功能
        {
            bool ret = false;
            if (ClassStaticData.FreeFunctionListDS.Tables.Count > 0)
            {
                // Single quotes are doubled for DataTable.Select, so a name such as A'B becomes
                // '功能名称='A''B''. A null name is treated as empty.
                String FilterString = "功能名称='" + (FunctionName ?? "").Replace("'", "''") + "' and 是否有效='是'";
                DataRow[] FoundRows = ClassStaticData.FreeFunctionListDS.Tables[0].Select(FilterString);
                if (FoundRows.Length > 0)
                {
                    ret = true;
                }
            }
            return ret;
        }
        /// <summary>
        /// Enables an item only if its text appears in the user's permission table, apart from the
        /// two special names. It then recurses through the children. A disabled parent still has
        /// its children evaluated.
        /// </summary>
        private void SetMenuState(System.Windows.Forms.ToolStripMenuItem MenuItem)//设置该菜单及子菜单的状态
        {
            string MenuName = MenuItem.Text;
            if (MenuName == "客服在线聊")
            {
                MenuItem.Enabled = true;
            }
            else if (MenuName == "自助交费")
            {
                if (UserInfo.StaffName.Trim() == "管理员")
                {
                    MenuItem.Enabled = true;
                }
                else
                {
                    MenuItem.Enabled = false;
                }
            }
            else if (FunctionNameExist(MenuName))
            {
                MenuItem.Enabled = true;
            }
            else
            {
                MenuItem.Enabled = false;
            }
            for (int i = 0; i < MenuItem.DropDownItems.Count; i++)
            {
                if (MenuItem.DropDownItems[i].GetType() == MenuItem.DropDownItems[0].GetType())
                {
                    System.Windows.Forms.ToolStripMenuItem ChildMenu = (System.Windows.Forms.ToolStripMenuItem)MenuItem.DropDownItems[i];
                    SetMenuState(ChildMenu);
                }
            }
        }
        /// <summary>
        /// An exact text match against the 功能名称 column. An empty permission dataset returns false,
        /// which disables every ordinary menu for that user.
        /// </summary>
        private Boolean FunctionNameExist(string FunctionName)
        {
            bool ret = false;
            if (ClassStaticData.UserPermissionDS.Tables.Count > 0)
            {
                // 创建过滤器
                String FilterString = "功能名称='" + (FunctionName ?? "").Replace("'", "''") + "'";
                DataRow[] FoundRows = ClassStaticData.UserPermissionDS.Tables[0].Select(FilterString);
                if (FoundRows.Length > 0)
                {
                    ret = true;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }
        /// <summary>
        /// Users of type "公测免费用户" are skipped. Out-of-date accounts get paid items disabled. Trial
        /// ("试用用户") and dealer ("经销商") users only get the paid-feature prefix and keep the items
        /// enabled.
        /// </summary>
        private void SetMenuFromFunctionList()//设置菜单的可用状态，根据员工的权限
        {
            if (UserInfo.UserType.Equals("公测免费用户") == false)
            {
                if (ClassStaticData.OutOfDate == true)//不管是试用的还是经销商的，一律执行
                {
                    for (int i = 0; i < menuStrip1.Items.Count; i++)
                    {
                        System.Windows.Forms.ToolStripMenuItem TSMI = (System.Windows.Forms.ToolStripMenuItem)menuStrip1.Items[i];
                        string MenuName = TSMI.Text;
                        if ((MenuName != "") && (MenuName != "窗口") && (MenuName != "帮助"))
                        {
                            SetMenuDisable(TSMI);
                        }
                    }
                }
                else//试用用户或者经销商
                {
                    if ((UserInfo.UserType.Equals("试用用户")) || (UserInfo.UserType.Equals("经销商")))
                    {
                        for (int i = 0; i < menuStrip1.Items.Count; i++)
                        {
                            System.Windows.Forms.ToolStripMenuItem TSMI = (System.Windows.Forms.ToolStripMenuItem)menuStrip1.Items[i];
                            string MenuName = TSMI.Text;
                            if ((MenuName != "") && (MenuName != "窗口") && (MenuName != "帮助"))
                            {
                                ReSetMenuName(TSMI);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefixes "[收费功能] " on every item not found in the free-function table, then recurses
        /// with the same type filter as the other passes. Enabled state is left unchanged.
        /// </summary>
        private void ReSetMenuName(System.Windows.Forms.ToolStripMenuItem MenuItem)//设置该菜单的状态
        {
            string MenuName = MenuItem.Text;
            if (IsFreeFunction(MenuItem.Text) == false)
            {
                MenuItem.Text = MenuItem.Text.Insert(0, "[收费功能] ");
            }
            for (int i = 0; i < MenuItem.DropDownItems.Count; i++)
            {
                if (MenuItem.DropDownItems[i].GetType() == MenuItem.DropDownItems[0].GetType())
                {
                    System.Windows.Forms.ToolStripMenuItem ChildMenu = (System.Windows.Forms.ToolStripMenuItem)MenuItem.DropDownItems[i];
                    ReSetMenuName(ChildMenu);
                }
            }
        }

        #endregion

        #region 全局变量指针
        /// <summary>
        /// Stores references to the base-data menu items in ClassStaticData so code outside this
        /// form can reach those items.
        /// </summary>
        private void SetMenuPoint()
        {
            ClassStaticData.MenuStaffInfo = this.员工基本信息ToolStripMenuItem;
            ClassStaticData.MenuMerchandiseInfo = this.商品基本信息ToolStripMenuItem;
            ClassStaticData.MenuStoreInfo = this.店铺基本信息ToolStripMenuItem;
            ClassStaticData.MenuWarehouseInfo = this.仓库基本信息ToolStripMenuItem;
            ClassStaticData.MenuAccountInfo = this.资金账户基本信息ToolStripMenuItem;
            ClassStaticData.MenuIncomeCategory = this.收入分类信息ToolStripMenuItem;
            ClassStaticData.MenuPayoutCategory = this.支出分类信息ToolStripMenuItem;
            ClassStaticData.MenuBargainer = this.业务往来单位toolStripMenuItem;
            ClassStaticData.MenuMemberInfo = this.会员基本信息ToolStripMenuItem;
            ClassStaticData.MenuPOSCustomPayMethod = this.收款机POS顾客结算方式ToolStripMenuItem;
        }

        #endregion

        #region 菜单操作
        /// <summary>
        /// The change-password dialog is modal and is disposed as soon as it closes.
        /// </summary>
        private void 更改密码ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            WindowsApplicationMain.File.FormChangePassword ChangePasswordForm;
            ChangePasswordForm = new WindowsApplicationMain.File.FormChangePassword();
            ChangePasswordForm.ShowDialog(this);
            ChangePasswordForm.Dispose();
        }

        private void 退出ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// The security dialog must return OK before the staff form opens. An existing MDI child
        /// named "FormStaffInfo" is brought forward instead of opening a second copy.
        /// </summary>
        public void 员工基本信息ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            WindowsApplicationMain.Security.FormSecurity EmployeeAuthorityForm;
            EmployeeAuthorityForm = new WindowsApplicationMain.Security.FormSecurity();
            DialogResult result = EmployeeAuthorityForm.ShowDialog();
            EmployeeAuthorityForm.Dispose();

            if (result == DialogResult.OK)
            {
                this.Refresh();
                ClassLibraryBaseInfo.StaffInfo.FormStaffInfo FormChild;
                bool Found = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    if (this.MdiChildren[i].Name == "FormStaffInfo")
                    {
                        Found = true;
                        MdiChildren[i].Activate();
                        break;
                    }
                }
                if (Found == false)
                {
                    // The form opens in "管理" mode and receives this form's main menu strip.
                    FormChild = new ClassLibraryBaseInfo.StaffInfo.FormStaffInfo("管理", this.MainMenuStrip);
                    if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        FormChild.MdiParent = this;
                        FormChild.Show();
                    }
                    else
                    {
                        FormChild.Show(this.dockPanel);
                    }
                }
            }
        }
        /// <summary>
        /// Opens a single instance: a child named "FormMerchandiseInfo" is reused if one exists.
        /// Otherwise a new form is opened as an MDI child or in the dock panel, depending on
        /// DocumentStyle.
        /// </summary>
        public void 商品基本信息ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            ClassLibraryMerchandiseInfo.FormMerchandiseInfo FormChild;
            bool Found = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseInfo")
                {
                    Found = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }
            if (Found == false)
            {
                FormChild = new ClassLibraryMerchandiseInfo.FormMerchandiseInfo("FormMain");
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormChild.MdiParent = this;
                    FormChild.Show();
                }
                else
                {
                    FormChild.Show(this.dockPanel);
                }
            }
        }
        private void 层叠ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);
        }
        private void 水平平铺ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
        }

        private void 垂直平铺ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);
        }

        /// <summary>
        /// Follows the same reuse-or-create pattern for the unit form, keyed on the child name
        /// "FormMerchandiseUnitInfo".
        /// </summary>
        private void 商品计量单位ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ClassLibraryMerchandiseInfo.FormMerchandiseUnitInfo Form;
            bool Found = false;
            this.Refresh();
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseUnitInfo")
                {
                    Found = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }
            if (Found == false)
            {
                Form = new ClassLibraryMerchandiseInfo.FormMerchandiseUnitInfo();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    Form.MdiParent = this;
                    Form.Show();
                }
                else
                {
                    Form.Show(this.dockPanel);
                }
            }
        }

        private void 商品盈亏原因ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            

            bool Found = false;
            this.Refresh();
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPALReason")
                {
                    Found = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }
            // Unlike the other handlers, this form is always made an MDI child and is not shown in
            // dockPanel, whatever DocumentStyle is set to.
            if (Found == false)
            {
                ClassLibraryBaseInfo.MerchandiseInfo.FormPALReason Form;
                Form = new ClassLibraryBaseInfo.MerchandiseInfo.FormPALReason("管理");
                Form.MdiParent = this;
                Form.Show();
            }
        }
        #endregion
    }
}
