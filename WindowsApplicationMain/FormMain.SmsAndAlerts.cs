/*
 * Part of the main management window: it opens tool windows from menus, toolbar buttons and hidden
 * debug key chords, builds a machine identifier from a network adapter's MAC address, and flashes
 * two stock alert toolbar buttons from timers. Most openers follow one pattern. They scan
 * MdiChildren for a form whose Name equals a literal and activate it if found; otherwise they
 * create the form and show it as an MDI child or as a dock panel document, depending on
 * dockPanel.DocumentStyle. For the deadline alert, a background check sets the alert flag, each
 * timer tick reads that flag and a run flag, and opening the alert window clears the run flag so
 * the next tick stops the timer. Both timer handlers share one SoundCounter field.
 */
using System;
using System.Drawing;
using System.Net;
using System.Threading;
using System.Management;
using System.Windows.Forms;
using ClassLibraryBaseInfo.Member;
using ClassLibraryData;
using ClassLibraryHelp.Help;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using ClassLibraryUserInfo;
using WindowsApplicationMain.MobileMessage;
using WindowsApplicationMain.Login;
using WindowsApplicationMain.库存预警;
using WindowsApplicationMain.数据锁定;
using WinFormsUI.Docking;

namespace WindowsApplicationMain
{
    /// <summary>
    /// 系统管理主窗口
    /// </summary>
    public partial class FormMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Gates the Ctrl+Alt+Shift shortcuts in FormMain_KeyDown; while false, those five chords
        /// do nothing.
        /// </summary>
        public static bool DebugMode = false;

        public static string LocalHostIP = "";

        #region 委托定义

        public delegate void EnableCheckMessageMethod(bool state);
        public delegate void SetMenuFlashMethod(bool state);

        #endregion

        /// <summary>
        /// 打开短信发送监视器
        /// </summary>
        public void OpenMessageSendMonitor()
        {
            // Repaints the main window before the search so that a menu closing over it does not
            // leave stale pixels while a new child form is built.
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            // The lookup compares each child's Name property with this literal, so it only finds
            // an open monitor if the form sets its Name to exactly this text; otherwise a second
            // instance is created on every call.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMessageSendMonitor")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                FormMessageSendMonitor FormMessage = new FormMessageSendMonitor();
                // In SystemMdi style the form becomes a classic MDI child; in any other style it
                // is handed to the dock panel as a document, so it is never both.
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormMessage.MdiParent = this;
                    FormMessage.Show();
                }
                else
                {
                    FormMessage.Show(this.dockPanel);
                }
            }
        }

        /// <summary>
        /// 会员手机短信群发
        /// </summary>
        public void 会员手机短信群发ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMemberMessageSender")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }

            //新建窗口
            if (!state)
            {
                // Passes OpenMessageSendMonitor itself to the sender form as a delegate; whenever
                // it is invoked, it runs the same find-or-create check and reuses a monitor that
                // is already open.
                FormMemberMessageSender FormMemberMessageSender = new FormMemberMessageSender(OpenMessageSendMonitor);
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormMemberMessageSender.MdiParent = this;
                    FormMemberMessageSender.Show();
                }
                else
                {
                    FormMemberMessageSender.Show(this.dockPanel);
                }
            }
        }

        private void webBrowserQQ_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // DocumentText holds the loaded page's HTML, and the search below runs on that HTML
            // rather than on the address.
            string srcUrl = webBrowserQQ.DocumentText;
            // The bottom panel and browser are shown only when the page text contains neither of
            // the two marker phrases (cannot display, cancelled); if either is present, their
            // visibility is left unchanged.
            if (srcUrl.IndexOf("无法显示") < 0 && srcUrl.IndexOf("已取消") < 0)
            {
                panel底部.Visible = true;
                this.webBrowserQQ.Show();
            }
        }

        private void 联系客服专员ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            ClassStaticData.ShowMessage(this,"您可以使用下方的QQ或旺旺联系客服专员。\n" +
                "您也可以致电客服中心 022-55501234，我们的工作时间为周一至周五，9:30至16:30。非工作时间请使用客服在线聊、QQ或者旺旺留言。",
                "客户服务专员联系方式",MessageBoxButtons.OK,MessageBoxIcon.Information);
        }
        public void toolStripButtonRecommendInfo_Click(object sender, System.EventArgs e)
        {
            // Process.Start with a URL string hands it to the system's default handler, normally
            // the browser; an empty or invalid URL makes Process.Start throw here.
            string cUrl = Get近期优惠活动链接();
            System.Diagnostics.Process.Start(cUrl);
        }

        private string Get近期优惠活动链接()
        {
            string UrlPath = "";
            string returnValue = "";
            // An empty cached URL triggers one lookup; a non-empty one is returned directly
            // without querying again.
            if (ClassStaticData.SystemParameter.SCB近期优惠活动URL.Equals(""))
            {
                // The result comes from the SCB近期优惠活动URL property after a successful call, not
                // from UrlPath. On failure, the default URL property is used instead.
                if (ClassStaticData.SystemParameter.Get近期优惠活动URL(ref UrlPath))
                {
                    returnValue = ClassStaticData.SystemParameter.SCB近期优惠活动URL;
                }
                else
                {
                    returnValue = ClassStaticData.SystemParameter.SCB近期优惠活动URLDefault;
                }
            }
            else
            {
                returnValue = ClassStaticData.SystemParameter.SCB近期优惠活动URL;
            }
            return returnValue;

        }

        private void 查看本机电脑识别码ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Shows the identifier in a message box only; nothing is stored.
            string MachineID = Get电脑识别码();
            ClassStaticData.ShowMessage(this, MachineID, "本机的电脑识别码", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        
        }

        public string Get电脑识别码()
        {
            // If no MAC is found, the empty string flows through and the identifier becomes "{}".
            string returnValue = Get本机Mac地址();
            returnValue = CodeString(returnValue);
            // Example: a MAC of "00:1A" encodes to "4848584965", so the result is "{4848584965}".
            // A full 17-character MAC in hex-with-colons form always gives 34 digits, because
            // every one of those characters has a two-digit code.
            string BarCode = "{" + returnValue + "}";
            return BarCode;
        }

        /// <summary>
        /// Replaces each character with the decimal value of its low byte and joins the values with
        /// no separator. For example, '0' becomes 48, ':' becomes 58 and 'A' becomes 65. The
        /// mapping is not reversible in general, because codes of different lengths run together.
        /// </summary>
        private string CodeString(string inputString)
        {
            string getValue = "";
            for (int i = 0; i < inputString.Length; i++)
            {
                char getChar = inputString[i];
                // The byte cast keeps only the low 8 bits of the UTF-16 code unit; for ASCII
                // input, that equals the character code.
                byte getByte = (byte)getChar;
                getValue += getByte.ToString();
            }
            return getValue;
        }

        /// <summary>
        /// 获得本机Mac地址
        /// </summary>
        /// <returns>第一个启用IP的网卡的Mac地址</returns>
        public string Get本机Mac地址()
        {
            string MacString = "";
            string LocalHost = "";
            string StrTempMac = "";

            LocalHost = Dns.GetHostName();

            // Host addresses are concatenated into MacString, but the method's return value comes
            // only from StrTempMac.
            IPAddress[] ips = Dns.GetHostEntry(LocalHost).AddressList;
            int i;
            for (i = 0; i < ips.Length; i++)
            {
                MacString += ips[i].ToString();
            }

            ManagementClass mc;
            try { // WMI is missing on Linux/Mono (it throws); then the MAC comes from the network interfaces below
            mc = new ManagementClass("Win32_NetworkAdapterConfiguration");

            // WMI returns MacAddress as colon-separated uppercase hex, which is the same shape the
            // fallback below produces.
            ManagementObjectCollection moc = mc.GetInstances();
            // Takes the first adapter, in WMI enumeration order, whose IPEnabled value prints as
            // "True" (Boolean.ToString). Adapters without IP never count. If none match, the first
            // network interface that is up gives the MAC.
            foreach (ManagementObject mo in moc)
            {
                if (mo["IPEnabled"].ToString() == "True")
                {
                    StrTempMac = mo["MacAddress"].ToString();
                    break;
                }
            }
            } catch { }
            // The StrTempMac == "" test makes this loop take only the first match and leaves a WMI
            // result untouched; loopback and down interfaces are skipped.
            foreach (System.Net.NetworkInformation.NetworkInterface ni in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                if (StrTempMac == "" && ni.OperationalStatus == System.Net.NetworkInformation.OperationalStatus.Up && ni.NetworkInterfaceType != System.Net.NetworkInformation.NetworkInterfaceType.Loopback)
                    StrTempMac = BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes()).Replace('-', ':');

            // Returns "" when neither WMI nor any up, non-loopback interface yields an address.
            return StrTempMac;
        }
        private void 库存预警ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Do打开库存预警();
        }
        private void Do打开库存预警()
        {
            // Resets the warehouse alert flashing before the window opens. The deadline
            // counterpart's false branch clears its run flag, so its next tick stops the timer.
            SetMerchandiseWarehouseAlertFlash(false);
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormInventoryAlert")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                // The alert form receives this main window in its constructor, unlike the report
                // forms, which take no arguments.
                FormInventoryAlert FormInventoryAlert = new FormInventoryAlert(this);
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormInventoryAlert.MdiParent = this;
                    FormInventoryAlert.Show();
                }
                else
                {
                    FormInventoryAlert.Show(this.dockPanel);
                }
            }
        }

        private void toolStripButton库存预警_Click(object sender, System.EventArgs e)
        {
            Do打开库存预警();
        }

        private void 员工商品销售统计表ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStaffMerchandiseSaleStatics")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                // Same find-or-create pattern, keyed on the form Name
                // "FormStaffMerchandiseSaleStatics".
                FormStaffMerchandiseSaleStatics FormStaffMerchandiseSaleStatics = new FormStaffMerchandiseSaleStatics();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormStaffMerchandiseSaleStatics.MdiParent = this;
                    FormStaffMerchandiseSaleStatics.Show();
                }
                else
                {
                    FormStaffMerchandiseSaleStatics.Show(this.dockPanel);
                }
            }
        }

        private void timerMerchandiseWarehouseAlert_Tick(object sender, System.EventArgs e)
        {
            // While the run flag is false, the next tick stops the timer and forces the button
            // back to black, so flashing ends within one interval of the flag being cleared.
            if (isRunTimerMerchandiseWarehouse)
            {
                if (isMerchandiseWarehouseAlert)
                {
                    // Toggles between red and black on each tick; the sound logic runs only on
                    // red-to-black ticks, that is, on every second tick.
                    if (toolStripButton库存预警.ForeColor == Color.Black)
                    {
                        toolStripButton库存预警.ForeColor = Color.Red;
                    }
                    else
                    {
                        toolStripButton库存预警.ForeColor = Color.Black;

                        string SoundFile = Application.StartupPath + @"\库存预警.wav";
                        try
                        {
                            // SoundCounter is also incremented by the deadline timer, so when both
                            // alerts flash, each sound plays sooner than it would alone. Alone,
                            // the sound plays once every 60 black ticks, which is 120 ticks.
                            SoundCounter++;
                            if (SoundCounter == 60)
                            {
                                // The counter is reset before Play, so a missing or unplayable
                                // wave file fails silently in the empty catch, and the next
                                // attempt comes after another 60 counts.
                                SoundCounter = 0;
                                System.Media.SoundPlayer SoundPlayer = new System.Media.SoundPlayer(SoundFile);
                                SoundPlayer.Play();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                this.timerMerchandiseWarehouseAlert.Stop();
                this.toolStripButton库存预警.ForeColor = Color.Black;
            }
        }

        private void pOS结算方式汇总表ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPOSBillByPayMethod")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                // Same pattern, keyed on "FormPOSBillByPayMethod".
                FormPOSBillByPayMethod FormPOSBillByPayMethod = new FormPOSBillByPayMethod();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormPOSBillByPayMethod.MdiParent = this;
                    FormPOSBillByPayMethod.Show();
                }
                else
                {
                    FormPOSBillByPayMethod.Show(this.dockPanel);
                }
            }
        }

        /// <summary>
        /// Shows or hides the separator together with its menu item, so neither appears without the
        /// other.
        /// </summary>
        private void Do显示指定登录电脑菜单(bool state)
        {
            this.toolStripMenuItem指定登录电脑分割线.Visible = state;
            this.指定登录电脑ToolStripMenuItem.Visible = state;
        }
        private void 指定登录电脑ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do指定登录电脑();
        }
        private void Do指定登录电脑()
        {
            // A modal dialog. Forms shown with ShowDialog are not disposed when closed, which is
            // why Dispose is called explicitly afterwards.
            FormSetValidComputer FormSetValidComputer = new FormSetValidComputer();
            FormSetValidComputer.ShowDialog();
            FormSetValidComputer.Dispose();
        }

        private void Do打开按供货商补货()
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if ( this.MdiChildren[i].Name == "FormStockByVendor")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                // Like the inventory alert form, this form receives the main window in its
                // constructor.
                FormStockByVendor FormStockByVendor = new FormStockByVendor(this);
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormStockByVendor.MdiParent = this;
                    FormStockByVendor.Show();
                }
                else
                {
                    FormStockByVendor.Show(this.dockPanel);
                }
            }

        }
        private void 按供货商补货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开按供货商补货();
        }


        private void Do打开导入商品基本信息功能()
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Reachable only through the Ctrl+Alt+Shift+M debug chord in FormMain_KeyDown.
                if (this.MdiChildren[i].Name == "Form导入商品基本信息")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                Form导入商品基本信息 Form导入商品基本信息 = new Form导入商品基本信息();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    Form导入商品基本信息.MdiParent = this;
                    Form导入商品基本信息.Show();
                }
                else
                {
                    Form导入商品基本信息.Show(this.dockPanel);
                }
            }
        }

        private void Do打开合并商品功能()
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Opened from the 商品合并 menu item and from the Ctrl+Alt+Shift+N debug chord.
                if (this.MdiChildren[i].Name == "Form商品账目合并")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                Form商品账目合并 Form商品账目合并 = new Form商品账目合并();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    Form商品账目合并.MdiParent = this;
                    Form商品账目合并.Show();
                }
                else
                {
                    Form商品账目合并.Show(this.dockPanel);
                }
            }
        }

        private void Do打开商品调价功能()
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Opened from the retail price adjustment menu item and from the Ctrl+Alt+Shift+B
                // debug chord.
                if (this.MdiChildren[i].Name == "Form商品调价")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                Form商品调价 Form商品调价 = new Form商品调价();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    Form商品调价.MdiParent = this;
                    Form商品调价.Show();
                }
                else
                {
                    Form商品调价.Show(this.dockPanel);
                }
            }
        }

        private void Do打开库存商品过期预警功能()
        {
            // Clears isRunTimerMerchandiseDeadlineAlert. At its next tick the deadline timer stops
            // and the button returns to black, so opening the window acknowledges the alert.
            SetMerchandiseDeadlineAlertFlash(false);
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "Form库存商品保质期预警")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                Form库存商品保质期预警 Form库存商品保质期预警 = new Form库存商品保质期预警();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    Form库存商品保质期预警.MdiParent = this;
                    Form库存商品保质期预警.Show();
                }
                else
                {
                    Form库存商品保质期预警.Show(this.dockPanel);
                }
            }
        }
        private void Do打开调整库存分布功能()
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "Form调节库存分布")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                Form调节库存分布 Form调节库存分布 = new Form调节库存分布(this);
                // Read before the form is shown: when the 调节库存分布 menu item is disabled, a docked
                // instance is opened and immediately closed.
                bool IsClose = !this.调节库存分布ToolStripMenuItem.Enabled;
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    Form调节库存分布.MdiParent = this;
                    Form调节库存分布.Show();
                }
                else
                {
                    Form调节库存分布.Show(this.dockPanel);
                    // This close runs only in the dock panel branch; in SystemMdi style the form
                    // stays open even when the menu item is disabled.
                    if (IsClose)
                    {
                        Form调节库存分布.Close();
                    }
                }
            }
        }


        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape runs the same handler as the exit menu item, passing on this key event's
                // sender and arguments.
                this.退出ToolStripMenuItem_Click(sender, e);
            }
            else if (e.KeyCode == Keys.F1)
            {
                // Marks F1 as handled before the modal help window opens; the return skips the
                // remaining checks.
                e.Handled = true;
                FormHelp FormHelp = new FormHelp("管理主窗口");
                FormHelp.ShowDialog();
                return;
            }
            else if (e.KeyCode == Keys.M && e.Control && e.Alt && e.Shift && DebugMode)
            {
                Do打开导入商品基本信息功能();
            }
            else if (e.KeyCode == Keys.N && e.Control && e.Alt && e.Shift && DebugMode)
            {
                Do打开合并商品功能();
            }
            else if (e.KeyCode == Keys.B && e.Control && e.Alt && e.Shift && DebugMode)
            {
                Do打开商品调价功能();
            }
            else if (e.KeyCode == Keys.V && e.Control && e.Alt && e.Shift && DebugMode)
            {
                Do打开库存商品过期预警功能();
            }
            else if (e.KeyCode == Keys.C && e.Control && e.Alt && e.Shift && DebugMode)
            {
                Do打开调整库存分布功能();
            }
        }

        #region 库存过期定时器
        /// <summary>
        /// Same red/black toggle and shared SoundCounter as the warehouse timer, but driven by the
        /// deadline flags and using its own wave file.
        /// </summary>
        private void timerMerchandiseDeadlineAlert_Tick(object sender, EventArgs e)
        {
            if (isRunTimerMerchandiseDeadlineAlert)
            {
                if (isMerchandiseDeadlineAlert)
                {
                    if (toolStripButtonDeadlineAlert.ForeColor == Color.Black)
                    {
                        this.toolStripButtonDeadlineAlert.ForeColor = Color.Red;
                    }
                    else
                    {
                        this.toolStripButtonDeadlineAlert.ForeColor = Color.Black;

                        string SoundFile = Application.StartupPath + @"\保质期预警.wav";
                        try
                        {
                            SoundCounter++;
                            if (SoundCounter == 60)
                            {
                                SoundCounter = 0;
                                System.Media.SoundPlayer SoundPlayer = new System.Media.SoundPlayer(SoundFile);
                                SoundPlayer.Play();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                this.timerMerchandiseDeadlineAlert.Stop();
                this.toolStripButtonDeadlineAlert.ForeColor = Color.Black;
            }
        }
        private void checkIsMerchandiseDeadlineAlert()
        {
            // Runs the database check off the UI thread so the window stays responsive;
            // IsBackground means the thread does not keep the process alive at exit.
            Thread FunctionThread = new Thread(new ThreadStart(threadCheckIsMerchandiseDeadlineAlert));
            FunctionThread.IsBackground = true;
            FunctionThread.Start();
        }
        private void threadCheckIsMerchandiseDeadlineAlert()
        {
            string cError = "";
            bool IsMerchandiseDeadlineAlert = false;
            // The alert is raised only when the query succeeds and reports a deadline alert. A
            // failed query leaves cError unused and changes nothing, and this path never clears
            // the alert.
            if (ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseDeadlineAlert(ref IsMerchandiseDeadlineAlert, ref cError))
            {
                if (IsMerchandiseDeadlineAlert)
                {
                    // Called from the background thread; it only writes fields, which the
                    // UI-thread timer reads on its next tick.
                    SetMerchandiseDeadlineAlertFlash(true);
                }
            }
        }
        /// <summary>
        /// True resets SoundCounter and marks the alert active, but it does not start the timer or
        /// set the run flag, so flashing appears only if those are already on. False clears only
        /// the run flag and leaves isMerchandiseDeadlineAlert set.
        /// </summary>
        private void SetMerchandiseDeadlineAlertFlash(bool State)//设置过期
        {
            if (State)
            {
                SoundCounter = 0;
                isMerchandiseDeadlineAlert = true;
            }
            else
            {
                this.isRunTimerMerchandiseDeadlineAlert = false;
            }
        }
        #endregion

        private void 商品过期预警ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开库存商品过期预警功能();
        }

        /// <summary>
        /// The toolbar button and the menu item open the same window, so both acknowledge the
        /// alert.
        /// </summary>
        private void toolStripButtonDeadlineAlert_Click(object sender, EventArgs e)
        {
            Do打开库存商品过期预警功能();
        }

        private void 商品调价零售价ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开商品调价功能();
        }

        /// <summary>
        /// Public, unlike most handlers here, so code outside this class can trigger the stock
        /// distribution window.
        /// </summary>
        public void 调节库存分布ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开调整库存分布功能();
        }

        private void 店铺仓库商品销售统计表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            //窗口是否已经打开
            bool state = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormWarehouseMerchandiseSaleStatics")
                {
                    state = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            //新建窗口
            if (!state)
            {
                // Same pattern, keyed on "FormWarehouseMerchandiseSaleStatics".
                FormWarehouseMerchandiseSaleStatics FormWarehouseMerchandiseSaleStatics = new FormWarehouseMerchandiseSaleStatics();
                if (this.dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
                {
                    FormWarehouseMerchandiseSaleStatics.MdiParent = this;
                    FormWarehouseMerchandiseSaleStatics.Show();
                }
                else
                {
                    FormWarehouseMerchandiseSaleStatics.Show(this.dockPanel);
                }
            }
        }

        private void 商品合并ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开合并商品功能();
        }

        private void 数据锁定ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Do打开数据锁定功能();
        }
        private void Do打开数据锁定功能()
        {

            // Rebuilds UserInfo from the stored user info string on every attempt, so the check
            // uses the current login.
            UserInfo = new ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            // Only the exact staff name 管理员 (administrator), after trimming spaces, may open the
            // data lock dialog; every other user gets the message below.
            if (UserInfo.StaffName.Trim().Equals("管理员"))
            {
                FormLockData FormLockData = new FormLockData();
                FormLockData.ShowDialog();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "只有管理员才能锁定数据。", "操作无效", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void 安装手机版报表中心ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a modal dialog that blocks the main window until it is closed.
            FormAppInstall FormAppInstall = new FormAppInstall();
            FormAppInstall.ShowDialog();
        }


        private void 调节库存分布ToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar button's Enabled in step with the menu item, so one permission
            // switch on the menu item covers both entry points.
            this.toolStripButton库存分布.Enabled = 调节库存分布ToolStripMenuItem.Enabled;
        }

        private void 库存预警ToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Mirrors the menu item's Enabled onto the inventory alert toolbar button each time it
            // changes.
            this.toolStripButton库存预警.Enabled = 库存预警ToolStripMenuItem.Enabled;
        }

        private void 商品过期预警ToolStripMenuItem_EnabledChanged(object sender, EventArgs e)
        {
            // Mirrors the menu item's Enabled onto the deadline alert toolbar button; a disabled
            // button still flashes if its timer keeps running.
            this.toolStripButtonDeadlineAlert.Enabled = 商品过期预警ToolStripMenuItem.Enabled;
        }

    }
}
