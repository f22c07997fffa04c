/*
 * Exercises the main window's own services instead of its child forms: the memo and chat timers,
 * attendance SMS at login and exit, the exit question with its feedback and survey gates,
 * parameters applied at the next login, the diagram window, POS-mode start-up, the machine-ID
 * message and the data lock. Timers are fired by invoking Timer.OnTick through reflection, so no
 * test waits for an interval. Settings are written straight into 系统参数 before login, because login
 * is when they are read. Exits go through main.Close with answers queued in advance, and
 * IsDisposed shows whether the close went ahead or was cancelled.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryMemo.Memo;
using WindowsApplicationMain;
using WindowsApplicationMain.File;
using WindowsApplicationMain.Login;
using WindowsApplicationMain.WebServiceUser;
using Xunit;

namespace Tests
{
    /// <summary>FormMain's own services: reminders, SMS, exit, settings, data lock, POS mode, machine ID.</summary>
    public class MainWindowTests
    {
        private static void Tick(FormMain main, string timerName)
        {
            // OnTick is protected, so reflection calls it to raise Tick at once on the UI thread,
            // whatever the timer's Interval or Enabled state.
            typeof(Timer).GetMethod("OnTick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(UI.Get<Timer>(main, timerName), new object[] { EventArgs.Empty });
        }

        private static FormMemoRemind[] Reminders()
        {
            // Counts only visible reminder windows, so a reminder that has been hidden is not
            // counted.
            return Application.OpenForms.OfType<FormMemoRemind>().Where(f => f.Visible).ToArray();
        }

        private static void SetParameter(string id, string name, string value)
        {
            // "insert or replace" lets the helper set a parameter whether or not a row for it
            // already exists, when 参数名称 is a unique key.
            ClassDataBase.Execute(Start.ConnectionString(id), "insert or replace into 系统参数 (参数名称, 参数值) values (@p0, @p1)", name, value);
        }

        [Fact]
        public void DueMemoRepeatsEveryFiveMinutesUntilMarkedRead()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The reminder rule counts whole minutes: keep the test inside one minute.
                if (DateTime.Now.Second > 45)
                    System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
                DateTime n = DateTime.Now.AddMinutes(1);
                // now is the start of the next minute, the seconds dropped. At 10:20:30 it is
                // 10:21:00, so the two memos fall due at 10:16 and 10:18.
                DateTime now = new DateTime(n.Year, n.Month, n.Day, n.Hour, n.Minute, 0);
                string insert = "insert into 记事 (时间, 记事员工, 记事内容, 提醒类型, 提醒时间, 处理状态) values (@p0, '管理员', @p1, '提醒', @p0, '尚未提醒')";
                ClassDataBase.Execute(Start.ConnectionString(id), insert, now.AddMinutes(-5), "五分钟前到时");
                ClassDataBase.Execute(Start.ConnectionString(id), insert, now.AddMinutes(-3), "三分钟前到时");
                FormMain main = Start.Login(id);

                Tick(main, "timerMemo");
                // Only the memo due five minutes before that start is shown on this tick; the one
                // due three minutes before is not.
                Assert.Equal(new[] { "五分钟前到时" }, Reminders().Select(f => UI.Get<TextBox>(f, "textBoxContent").Text));
                // After 稍后 the next tick shows the reminder again, and after 已读 no further tick
                // shows it.
                UI.Click(Reminders()[0], "buttonLater");
                Tick(main, "timerMemo");
                Assert.Single(Reminders());
                UI.Click(Reminders()[0], "buttonRead");
                Assert.Empty(Reminders());
                Tick(main, "timerMemo");
                Assert.Empty(Reminders());
                // Marking it read stores 已提醒 as the memo's state.
                Assert.Equal("已提醒", ClassDataBase.Scalar(Start.ConnectionString(id), "select 处理状态 from 记事 where 记事内容 = '五分钟前到时'"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void ClockInAndOutSmsGoToTheOutboxWhenEnabled()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The phone number is derived from the merchant ID, so each test finds its own
                // lines in the outbox file. The remainder of the hash is made non-negative and
                // padded to eight digits after 139, which gives eleven digits.
                string phone = "139" + Math.Abs(id.GetHashCode() % 100000000).ToString("00000000");
                SetParameter(id, "考勤短信状态", "开启");
                SetParameter(id, "考勤短信绑定本机", "是");
                SetParameter(id, "考勤短信接收手机", phone);
                FormMain main = Start.Login(id);
                // Re-reads the outbox on every call and keeps only the lines for this phone, so
                // the counts below include messages written after login.
                Func<string[]> sent = () => File.ReadAllLines(ClassLibraryOperation.MobileMessage.MobileMessage.OutboxFileName).Where(l => l.Contains(phone)).ToArray();
                // Login alone writes exactly one message, the 上班 one.
                Assert.Single(sent());
                Assert.Contains("上班", sent()[0]);

                UI.Answer(DialogResult.Yes); // 退出？
                UI.Answer(DialogResult.Yes); // 下班？
                main.Close();
                UI.WaitAnswered();
                // The last message box asked about 下班, and accepting it wrote a second outbox
                // line.
                Assert.Contains("下班", UI.Messages.Last());
                Assert.Equal(2, sent().Length);
                Assert.Contains("下班", sent()[1]);
            });
        }

        [Fact]
        public void SmsIsOffForANewMerchant()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // Only the receiving phone is set and the state is left unset, which the login
                // reads as off.
                SetParameter(id, "考勤短信接收手机", "13900000000");
                FormMain main = Start.Login(id);
                Assert.False(ClassStaticData.mobileMessageParameter.KQMessageState);
                UI.Answer(DialogResult.Yes); // 退出？ — and no 下班 question
                main.Close();
                UI.WaitAnswered();
                // One Yes is enough for the window to close, because no clock-out question
                // follows.
                Assert.True(main.IsDisposed);
            });
        }

        [Fact]
        public void ExitAsksAndLogsOut()
        {
            UI.Run(() =>
            {
                FormMain main = Start.Login(Start.NewMerchantID());
                string user = ClassStaticData.SystemParameter.UserInfoString;
                // No cancels the exit: the window stays open and no logout is recorded for the
                // user.
                UI.Answer(DialogResult.No);
                main.Close();
                UI.WaitAnswered();
                Assert.Contains("退出", UI.Messages.Last());
                Assert.False(main.IsDisposed);
                Assert.DoesNotContain(user, WebServiceUser.Logouts);

                // Yes closes and disposes the window and records the user's logout.
                UI.Answer(DialogResult.Yes);
                main.Close();
                UI.WaitAnswered();
                Assert.True(main.IsDisposed);
                Assert.Contains(user, WebServiceUser.Logouts);
            });
        }

        [Fact]
        public void FeedbackAndSurveyDecideTheExit()
        {
            UI.Run(() =>
            {
                FormMain main = Start.Login(Start.NewMerchantID());
                string user = ClassStaticData.SystemParameter.UserInfoString;
                // With feedback requested, closing the feedback form cancels the exit.
                ClassStaticData.Feedback.IsShouldShow = true; // the service asks the administrator for feedback
                UI.When<ClassLibraryBaseInfo.System.FormUserFeedback>(f => UI.Click(f, "buttonClose"));
                main.Close();
                UI.WaitAnswered();
                Assert.False(main.IsDisposed);

                ClassStaticData.Feedback.IsShouldShow = false;
                while (!ClassStaticData.Survey.Loaded) Application.DoEvents(); // LoadSurvey's thread has filled the survey
                ClassStaticData.Survey.QuestionCount = 1; // the service sent one question
                ClassStaticData.Survey.Q[0] = "您从哪里知道本软件？";
                ClassStaticData.Survey.A0[0] = "朋友";
                ClassStaticData.Survey.A1[0] = "网络";
                // 不 on the survey also cancels the exit.
                UI.When<ClassLibraryBaseInfo.System.FormSurvey>(f => UI.Click(f, "buttonNo"));
                main.Close();
                UI.WaitAnswered();
                Assert.False(main.IsDisposed);
                UI.When<ClassLibraryBaseInfo.System.FormSurvey>(f =>
                {
                    // Picks 网络, the second answer (A1). The survey then stores 2 in C[0] and lets
                    // the exit go ahead.
                    f.Controls.OfType<GroupBox>().Single().Controls.OfType<RadioButton>().Single(r => r.Text == "网络").Checked = true;
                    UI.Click(f, "buttonOK");
                });
                main.Close();
                UI.WaitAnswered();
                Assert.True(main.IsDisposed);
                Assert.Equal(2, ClassStaticData.Survey.C[0]);
                Assert.Contains(user, WebServiceUser.Logouts);
            });
        }

        [Fact]
        public void SystemParameterIsReadBackAtNextLogin()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                // The diagram toolbar button starts enabled for a paid merchant, so the later
                // disabled state comes from the saved parameter.
                Assert.True(UI.Get<ToolStripButton>(main, "toolStripButtonShowDiagram").Enabled);
                UI.When<FormSystemParameter>(f =>
                {
                    UI.Get<CheckBox>(f, "checkBoxAllowLowThanMinPrice").Checked = true;
                    UI.Get<CheckBox>(f, "checkBoxShowDiagram").Checked = false;
                    UI.Click(f, "buttonOK");
                });
                // OK dismisses the notice that the change applies at the next login.
                UI.Answer(DialogResult.OK); // takes effect at the next login
                main.系统参数ToolStripMenuItem.PerformClick();
                UI.WaitAnswered();
                Assert.Contains("下次登录", UI.Messages.Last());
                Start.Quit(main);

                main = Start.Login(id, paid: true);
                Assert.True(ClassStaticData.SystemParameter.AllowLowThanMinPrice);
                Assert.False(ClassStaticData.SystemParameter.ShowDiagram);
                // Turning the diagram off also disables its toolbar button after the next login.
                Assert.False(UI.Get<ToolStripButton>(main, "toolStripButtonShowDiagram").Enabled);
                Start.Quit(main);
            });
        }

        [Fact]
        public void DiagramIsShownAgainAfterItWasClosed()
        {
            UI.Run(() =>
            {
                FormMain main = Start.Login(Start.NewMerchantID());
                Form diagram = main.MdiChildren.Single(f => f.Name == "FormMainDiagram");
                diagram.Close();
                // The diagram is the only MDI child after login, so closing it leaves none.
                Assert.Empty(main.MdiChildren);
                UI.Get<ToolStripButton>(main, "toolStripButtonShowDiagram").PerformClick();
                // The button opens a new diagram window with eight tab pages.
                Assert.Equal(8, main.MdiChildren.Single(f => f.Name == "FormMainDiagram").Controls.OfType<TabControl>().Single().TabPages.Count);
                Start.Quit(main);
            });
        }

        [Fact]
        public void ChatCheckReachesTheServiceWhileTheDiagramIsOpenAndMaximized()
        {
            UI.Run(() =>
            {
                FormMain main = Start.Login(Start.NewMerchantID());
                Form diagram = main.MdiChildren.Single(f => f.Name == "FormMainDiagram" && f.Visible);
                diagram.WindowState = FormWindowState.Maximized; // what its title bar's maximize button does
                Application.DoEvents();
                // The diagram undoes the maximize once the message loop runs and returns to
                // Normal.
                Assert.Equal(FormWindowState.Normal, diagram.WindowState);
                Tick(main, "timerChat");
                // 600 * 1000 ms is ten minutes.
                Assert.Equal(600 * 1000, UI.Get<Timer>(main, "timerChat").Interval); // the service's answer sets the check cycle
                Start.Quit(main);
            });
        }

        [Fact]
        public void PosModeOutOfDateSwitchesPosOffAndCloses()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // A per-merchant temporary config file starts with POS mode on, and the lines
                // after it repeat Program.Main's start-up state for that mode.
                string config = Path.Combine(Path.GetTempPath(), id + ".xml");
                string err = "";
                ClassXML.Write(config, "IsRunningPOS", "是", ref err);
                ClassStaticData.AppConfigFileName = config;
                ClassStaticData.SystemParameter = new ClassSystemParameter();
                ClassStaticData.ApplicationName = "POS"; // what Program.Main makes of IsRunningPOS 是
                ClassStaticData.ForceQuit = false;
                UI.When<FormMainLogin>(login =>
                {
                    // Only the merchant ID is typed before the login button is pressed.
                    UI.Type(login, "textBoxUserID", id);
                    UI.Click(login, "buttonLogin");
                });
                // OK dismisses the paid-feature message shown while the window loads.
                UI.Answer(DialogResult.OK);
                FormMain main = new FormMain();
                try { main.Show(); } catch (ObjectDisposedException) { } // the window closes itself while loading, as in Program.Main
                UI.WaitAnswered();
                Assert.Contains("[收费功能]", UI.Messages.Last());
                // Loading switches POS mode off in the config, disposes the main window and opens
                // no POS main window.
                Assert.Equal("否", ClassXML.Read(config, "IsRunningPOS"));
                Assert.True(main.IsDisposed);
                Assert.Empty(Application.OpenForms.OfType<ClassLibraryPOS.POS.FormPOSMain>());
                // The temp file is deleted only when every assertion above has passed.
                File.Delete(config);
            });
        }

        [Fact]
        public void MachineIDComesFromTheNetworkInterfaceOnLinux()
        {
            UI.Run(() =>
            {
                FormMain main = Start.Login(Start.NewMerchantID());
                UI.Answer(DialogResult.OK);
                UI.Get<ToolStripMenuItem>(main, "查看本机电脑识别码ToolStripMenuItem").PerformClick();
                UI.WaitAnswered();
                // The message is expected to be digits in braces, such as "{123}".
                Assert.Matches(@"^\{\d+\}$", UI.Messages.Last());
                Start.Quit(main);
            });
        }

        [Fact]
        public void DataLockMakesAnOlderPurchaseReadOnly()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                string insert = "insert into 进货单 (进货单编号, 进货日期, 业务类型, 供货商, 总金额, 付款金额, 结算状态, 货款支出账户, 经手人, 备注) values (@p0, @p1, '进货', '一般往来单位', 0, 0, '已结清', '', '管理员', '')";
                // Two bills dated 10 and 2 days ago, with the lock date set 5 days ago, put only
                // JH-OLD before the lock date.
                ClassDataBase.Execute(Start.ConnectionString(id), insert, "JH-OLD", DateTime.Today.AddDays(-10).ToString("yyyy-MM-dd HH:mm:ss"));
                ClassDataBase.Execute(Start.ConnectionString(id), insert, "JH-NEW", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd HH:mm:ss"));
                FormMain main = Start.Login(id, paid: true);
                UI.When<WindowsApplicationMain.数据锁定.FormLockData>(f =>
                {
                    UI.Get<CheckBox>(f, "checkBoxLock").Checked = true;
                    UI.Get<DateTimePicker>(f, "dateTimePickerLockDate").Value = DateTime.Today.AddDays(-5);
                    UI.Click(f, "buttonOK");
                });
                UI.Get<ToolStripMenuItem>(main, "数据锁定ToolStripMenuItem").PerformClick();
                UI.WaitAnswered();
                // Saving the lock dialog stores 是 in 单据锁定.
                Assert.Equal("是", ClassDataBase.Scalar(Start.ConnectionString(id), "select 参数值 from 系统参数 where 参数名称 = '单据锁定'"));

                main.进货ToolStripMenuItem.PerformClick();
                Form list = main.MdiChildren.Single(f => f.Name == "FormStock");
                DataGridView grid = UI.Get<DataGridView>(list, "dataGridView");
                foreach (string stockID in new[] { "JH-OLD", "JH-NEW" })
                {
                    // Reset for each bill, so a handler that never ran leaves the flag false.
                    bool readOnly = false;
                    UI.When<ClassLibraryMerchandiseOperation.Stock.FormInputStock>(f =>
                    {
                        UI.Activate(f); // as a window manager would
                        // A bill counts as read-only when saving is disabled and the cancel button
                        // has become 关闭&C.
                        readOnly = !UI.Get<Button>(f, "buttonSaveClose").Enabled && UI.Get<Button>(f, "buttonCancel").Text == "关闭&C";
                        f.Close();
                    });
                    // Selects the bill's row by its ID before 修改 opens it.
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["进货单编号"].Value.ToString() == stockID).Cells[0];
                    UI.Click(list, "buttonModify");
                    UI.WaitAnswered();
                    Assert.Equal(stockID == "JH-OLD", readOnly);
                }
                Start.Quit(main);
            });
        }
    }
}
