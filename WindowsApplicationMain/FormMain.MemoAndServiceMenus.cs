/*
 * Handles the main window's menu and toolbar clicks and runs the memo reminder timer. Most report
 * and finance entries share one find-or-open pattern: if an MDI child with a given Name is already
 * open it is activated, otherwise a new form is shown as an MDI child or as a dock-panel document,
 * depending on the dock panel's DocumentStyle. Member-related entries first check the system
 * parameter MemberFunctionState, and the data restore and import entries first require a security
 * dialog to return OK. The memo timer calls CheckMemo, which reads today's memos and opens a
 * reminder window for each one that is due. A toolbar button hides or shows the main menu and the
 * extra tabs of FormMainDiagramWindow together.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Diagnostics;
using System.Resources;

using Microsoft.Win32;

using WinFormsUI.Docking;

using ClassLibraryBaseInfo.WarehouseInfo;
using ClassLibraryChainStores;
using ClassLibraryMerchandiseOperation.AlmightyTrading;
using ClassLibraryBaseInfo.Member;
using ClassLibraryData;

using ClassLibraryAllLotusMoney;
using ClassLibraryMessagerCenter.Message;


namespace WindowsApplicationMain
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class FormMain : Form
    {
        #region 会员
        /// <summary>
        /// 清除会员卡消费密码
        /// </summary>
        public void 清除会员卡消费密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The member feature counts as on only when MemberFunctionState equals this exact
            // string; any other value, including empty, takes the else branch.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                ClassLibraryBaseInfo.Member.FormClearMemberPassword clearPassword = new ClassLibraryBaseInfo.Member.FormClearMemberPassword();
                // Refresh repaints the main window at once, so the area under the closed menu is
                // redrawn before the modal dialog takes over the message loop.
                this.Refresh();
                clearPassword.ShowDialog();
            }
            else
            {
                // When the member feature is off, the user only gets a message pointing to the
                // menu entry that turns it on, and no form is created.
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                        "您现在尚未开通会员管理功能，您不能清除会员卡消费密码。"
                        + "\n\n如果您需要清除会员卡消费密码，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。",
                        "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 设置会员卡消费密码
        /// </summary>
        public void 设置会员卡消费密码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This uses the same member-feature gate as clearing the password, so both password
            // entries are either available together or unavailable together.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                ClassLibraryBaseInfo.Member.FormMemberChangePassword changePassword = new ClassLibraryBaseInfo.Member.FormMemberChangePassword("");
                this.Refresh();
                changePassword.ShowDialog();
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                        "您现在尚未开通会员管理功能，您不能设置会员卡消费密码。"
                        + "\n\n如果您需要设置会员卡消费密码，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。",
                        "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 设置积分比率
        /// </summary>
        public void 设置积分比率ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only when the member feature is on does this entry go on to look for an open rate
            // form.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();

                FormSetIntegralRate formSetIntegralRate;

                bool load = false;

                // This scans the open MDI children by Name. A match only happens if a
                // FormSetIntegralRate was opened elsewhere as an MDI child, because this method
                // itself opens it modally below.
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    if (this.MdiChildren[i].Name == "FormSetIntegralRate")
                    {
                        load = true;
                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (!load)
                {
                    // ShowDialog makes the form modal rather than an MDI child, so this handler
                    // does not return until the rate form closes.
                    formSetIntegralRate = new FormSetIntegralRate();
                    formSetIntegralRate.ShowDialog();
                }
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                        "您现在尚未开通会员管理功能，您不能设置积分率。"
                        + "\n\n如果您需要设置积分率，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。",
                        "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void toolStripButton4_Click_1(object sender, EventArgs e)
        {
            // The toolbar button forwards to the menu item's handler, so both controls run the
            // same code.
            toolStripMenuItem1_Click(sender, e);
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {

            // This forwards to the Chat_Click handler, so the toolbar button and that control
            // behave the same way.
            Chat_Click(sender, e);
        }

        private void toolStripButton4_Paint_1(object sender, PaintEventArgs e)
        {

            // On every repaint the button copies the menu item's Enabled state, so enabling or
            // disabling toolStripMenuItem1 is reflected on the button without any separate update.
            toolStripButton4.Enabled = toolStripMenuItem1.Enabled;
        }

      

        private void toolStripButton6_Click_1(object sender, EventArgs e)
        {

            // This forwards to the about menu item's handler.
            关于生财宝ToolStripMenuItem_Click(sender, e);
        }

        #endregion

        #region 调拨
        public void 调拨汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormRedeploySummary formRedeploySummary;

            bool load = false;

            // The find-or-open pattern used throughout this file starts here. Each open MDI child
            // is compared by its Name property to a literal string. The string must match the Name
            // the report form gives itself, otherwise a second copy opens on every click.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormRedeploySummary")
                {
                    load = true;
                    // An already open report is brought to the front and the search stops, so at
                    // most one instance of this report is opened from here.
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formRedeploySummary = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormRedeploySummary();

                // In SystemMdi mode the dock panel uses classic MDI, so the form becomes a child
                // of this window. In the other styles it is handed to the dock panel as a document
                // instead.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formRedeploySummary.MdiParent = this;
                    formRedeploySummary.Show();
                }
                else
                {
                    // Show(dockPanel) lets the docking library host the form as a tabbed or docked
                    // document. Because of that, MdiParent is not set on this path.
                    formRedeploySummary.Show(dockPanel);
                }
            }
        }

        private void 调拨明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The detail report follows the same find-or-open pattern as the summary report, keyed
            // on the Name "FormRedeployDetail".
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormRedeployDetail formRedeployDetail;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormRedeployDetail")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formRedeployDetail = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormRedeployDetail();
                // The new form is constructed before the style check, so it is always created when
                // no open copy was found, whichever display mode applies.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formRedeployDetail.MdiParent = this;
                    formRedeployDetail.Show();
                }
                else
                {
                    formRedeployDetail.Show(dockPanel);
                }
            }
          
        }

        #endregion

        #region 盘点
        public void 盘点汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stocktaking summary uses the find-or-open pattern with the key "FormPALSummary";
            // clicking again only activates the open copy.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormPALSummary formPALSummary;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPALSummary")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formPALSummary = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormPALSummary();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formPALSummary.MdiParent = this;
                    formPALSummary.Show();
                }
                else
                {
                    formPALSummary.Show(dockPanel);
                }
            }
        }

        private void 盘点明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The stocktaking detail report is keyed on "FormPALDetail". It is independent of the
            // summary, so both can be open at the same time.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormPALDetail formPALDetail;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPALDetail")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formPALDetail = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormPALDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formPALDetail.MdiParent = this;
                    formPALDetail.Show();
                }
                else
                {
                    formPALDetail.Show(dockPanel);
                }
            }
        }

        #endregion

        #region 领用
        public void 领用汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The usage summary is looked up by the Name "FormUsageSummary" before a new instance
            // is created.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormUsageSummary formUsageSummary;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormUsageSummary")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formUsageSummary = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormUsageSummary();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formUsageSummary.MdiParent = this;
                    formUsageSummary.Show();
                }
                else
                {
                    formUsageSummary.Show(dockPanel);
                }
            }
        }

        private void 领用明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The usage detail report reuses an open "FormUsageDetail" if one exists. Otherwise it
            // is shown according to the dock panel's DocumentStyle.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormUsageDetail formUsageDetail;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormUsageDetail")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formUsageDetail = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormUsageDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formUsageDetail.MdiParent = this;
                    formUsageDetail.Show();
                }
                else
                {
                    formUsageDetail.Show(dockPanel);
                }
            }
        }

        #endregion

        #region 变幻
        public void 变幻汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The transform summary report is keyed on "FormTransformSummary" in the MDI child
            // search.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormTransformSummary formTransformSummary;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormTransformSummary")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formTransformSummary = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormTransformSummary();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formTransformSummary.MdiParent = this;
                    formTransformSummary.Show();
                }
                else
                {
                    formTransformSummary.Show(dockPanel);
                }
            }
        }

        private void 变幻明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The transform detail report follows the same pattern with the key
            // "FormTransformDetail".
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormTransformDetail formTransformDetail;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormTransformDetail")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formTransformDetail = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormTransformDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formTransformDetail.MdiParent = this;
                    formTransformDetail.Show();
                }
                else
                {
                    formTransformDetail.Show(dockPanel);
                }
            }
        }

        #endregion

        private void 借货ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripMenuItem18_Click_1(object sender, EventArgs e)
        {

        }

        private void pOS结营业款管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The POS cash hand-over form lives in the POS library but is opened through the same
            // single-instance find-or-open pattern as the reports.
            this.Refresh();

            ClassLibraryPOS.POS.FormPOSHandOverCashAccount formPOSHandOverCashAccount;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPOSHandOverCashAccount")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                // A new form is created only when the loop found no open child named
                // "FormPOSHandOverCashAccount".
                formPOSHandOverCashAccount = new ClassLibraryPOS.POS.FormPOSHandOverCashAccount();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formPOSHandOverCashAccount.MdiParent = this;
                    formPOSHandOverCashAccount.Show();
                }
                else
                {
                    formPOSHandOverCashAccount.Show(dockPanel);
                }
            }
        }

        public void 开通高级服务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The payment form for the advanced service is kept to one instance, keyed on
            // "FormAllLotusPayment".
            this.Refresh();

            ClassLibraryAllLotusMoney.FormAllLotusPayment formAllLotusPayment;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormAllLotusPayment")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formAllLotusPayment = new ClassLibraryAllLotusMoney.FormAllLotusPayment();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formAllLotusPayment.MdiParent = this;
                    formAllLotusPayment.Show();
                }
                else
                {
                    formAllLotusPayment.Show(dockPanel);
                }
            }
        }

        public void 网络备份还原ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The security dialog acts as a gate: the network backup and restore form opens only
            // if that dialog returns DialogResult.OK. Cancelling or closing the dialog does
            // nothing further.
            WindowsApplicationMain.Security.FormSecurity formSecurity = new WindowsApplicationMain.Security.FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                // The data center form receives this main window in its constructor and is shown
                // modally.
                WindowsApplicationMain.File.FormNetworkDataCenter formNetworkDataCenter = new WindowsApplicationMain.File.FormNetworkDataCenter(this);
                formNetworkDataCenter.ShowDialog();
            }
        }

        public void 全能进销存ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();

            this.Refresh();

            // The trading form uses the find-or-open pattern keyed on "FormAlmighty", the class's
            // own name.
            ClassLibraryMerchandiseOperation.AlmightyTrading.FormAlmighty formAlmighty;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormAlmighty")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formAlmighty = new ClassLibraryMerchandiseOperation.AlmightyTrading.FormAlmighty();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formAlmighty.MdiParent = this;
                    formAlmighty.Show();
                }
                else
                {
                    formAlmighty.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Timer handler that drives memo reminders; the lookup and display work is done in
        /// CheckMemo.
        /// </summary>
        private void timerMemo_Tick(object sender, EventArgs e)
        {
            // The timer is switched off while the check runs and back on afterwards, which
            // restarts its interval from the end of the check. If CheckMemo throws, the timer
            // is still switched back on so later reminders keep appearing.
            timerMemo.Enabled = false;
            try
            {
                CheckMemo();
            }
            finally
            {
                timerMemo.Enabled = true;
            }
        }

        /// <summary>
        /// This builds today's window, loads the memos in it, keeps those that are reminders, not
        /// yet reminded and belong to the current staff member, and opens a non-modal reminder for
        /// each one that is due on this tick.
        /// </summary>
        private void CheckMemo()
        {
            string FaultDesc = "";

            DateTime TodayStart;
            DateTime TodayEnd;

            DataSet dataSet;
            DataRow[] dataRows;
            int i;

            DateTime TheTime;
            DateTime ConfigTime;
            DateTime ConfigTime2;
            DateTime NowTime;
            DateTime NowTime2;
            string MemoContent;
            ClassLibraryMemo.Memo.FormMemoRemind myMemoRemind;

            // TodayStart is midnight of the current day and TodayEnd is the following midnight.
            // Memo.Load therefore receives a one-day range.
            TodayStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, 0, 0, 0, 0);
            TodayEnd = TodayStart.AddDays(1);

            // Errors are reported through FaultDesc rather than by exceptions. Any non-empty text,
            // or a result with no tables, skips all reminders on this tick.
            dataSet = ClassLibraryData.ClassStaticData.Memo.Load(TodayStart, TodayEnd, ref FaultDesc);
            if (FaultDesc == "" && dataSet.Tables.Count > 0)
            {
                // Doubling single quotes keeps a staff name that contains an apostrophe from
                // ending the string literal in the DataTable.Select filter expression. The staff
                // name is trimmed to match how it was compared.
                dataRows = dataSet.Tables[0].Select("提醒类型='提醒' AND 处理状态='尚未提醒' and 记事员工='" + UserInfo.StaffName.Trim().Replace("'", "''") + "'");
                for (i = 0; i < dataRows.Length; i++)
                {
                    // These casts expect non-null DateTime values. A DBNull in either column
                    // throws InvalidCastException, and the tick handler's finally block then still
                    // switches the timer back on.
                    TheTime = (DateTime)dataRows[i]["时间"];
                    ConfigTime = (DateTime)dataRows[i]["提醒时间"];
                    // The reminder time is cut down to whole minutes, so seconds and milliseconds
                    // do not affect the comparison below.
                    ConfigTime2 = new DateTime(ConfigTime.Year, ConfigTime.Month, ConfigTime.Day, ConfigTime.Hour, ConfigTime.Minute, 0, 0);
                    // The current time is moved forward one minute and then truncated to the
                    // minute. This lets a reminder fire up to a minute early; for example, at
                    // 14:29:20 a 14:30 reminder compares as 14:30 and shows.
                    NowTime = DateTime.Now.AddMinutes(1);
                    NowTime2 = new DateTime(NowTime.Year, NowTime.Month, NowTime.Day, NowTime.Hour, NowTime.Minute, 0, 0);
                    // This test fires when the reminder time has been reached and the minutes
                    // component of the gap is a multiple of five. For a 14:30 reminder, ticks that
                    // compare as 14:35 or 14:40 fire again, while one that compares as 14:33 gives
                    // 3, which is not 5*0, so it is skipped. Only TimeSpan.Minutes is used, so a
                    // gap of 1h05 counts as 5.
                    if (ConfigTime2 <= NowTime2 && ((NowTime2 - ConfigTime2).Minutes / 5) * 5 == (NowTime2 - ConfigTime2).Minutes)
                    {
                        MemoContent = dataRows[i]["记事内容"].ToString();
                        myMemoRemind = new ClassLibraryMemo.Memo.FormMemoRemind(TheTime, ConfigTime2, MemoContent);
                        // Show is non-modal, so several due memos produce several reminder windows
                        // on the same tick and the timer keeps running.
                        myMemoRemind.Show();
                    }
                }
            }
        }

        public void 记事ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The memo main form opens modally from this handler.
            ClassLibraryMemo.Memo.FormMemoMain formMemoMain = new ClassLibraryMemo.Memo.FormMemoMain();
            formMemoMain.ShowDialog();
        }

        private void 进货报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 通知所有收款机POS下载基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form that notifies POS terminals to download base information is shown as a
            // modal dialog, not through the MDI search.
            ClassLibraryBaseInfo.WarehouseInfo.FormNotifyPOSDownloadBaseInfo formNotifyPOSDownloadBaseInfo = new ClassLibraryBaseInfo.WarehouseInfo.FormNotifyPOSDownloadBaseInfo();
            formNotifyPOSDownloadBaseInfo.ShowDialog();
        }

        public void 免除未收售货款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writing off unpaid sales receivables opens a single "FormBadReceivableIncome"
            // instance through the find-or-open pattern.
            this.Refresh();

            ClassLibraryMoneyOperation.ReceivableIncome.FormBadReceivableIncome formBadReceivableIncome;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormBadReceivableIncome")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formBadReceivableIncome = new ClassLibraryMoneyOperation.ReceivableIncome.FormBadReceivableIncome();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formBadReceivableIncome.MdiParent = this;
                    formBadReceivableIncome.Show();
                }
                else
                {
                    formBadReceivableIncome.Show(dockPanel);
                }
            }
        }

        public void 免除未付进货款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writing off unpaid purchase payables uses the key "FormBadDuePayout" in the same
            // pattern.
            this.Refresh();

            ClassLibraryMoneyOperation.DuePayout.FormBadDuePayout formBadDuePayout;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormBadDuePayout")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formBadDuePayout = new ClassLibraryMoneyOperation.DuePayout.FormBadDuePayout();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formBadDuePayout.MdiParent = this;
                    formBadDuePayout.Show();
                }
                else
                {
                    formBadDuePayout.Show(dockPanel);
                }
            }
        }

        public void 免除资金拆借债务ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Writing off money-lending debt uses the key "FormBadBLMoney"; an open copy is
            // activated instead of opening a second one.
            this.Refresh();

            ClassLibraryMoneyOperation.BLMoney.FormBadBLMoney formBadBLMoney;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormBadBLMoney")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formBadBLMoney = new ClassLibraryMoneyOperation.BLMoney.FormBadBLMoney();

                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formBadBLMoney.MdiParent = this;
                    formBadBLMoney.Show();
                }
                else
                {
                    formBadBLMoney.Show(dockPanel);
                }
            }
        }

        private void 连锁店设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Chain store setup is a modal dialog, so no instance check is needed; only one can be
            // open from here at a time.
            FormChainStoreSetup formChainStoreSetup = new FormChainStoreSetup();
            formChainStoreSetup.ShowDialog();
        }

        private void toolStripButtonQQ_Click(object sender, EventArgs e)
        {
            ClassLibraryMessagerCenter.Message.FormQQ formQQ = new ClassLibraryMessagerCenter.Message.FormQQ();
            // Passing this as the owner centres the messaging dialog on the main window and keeps
            // it above it.
            formQQ.ShowDialog(this);
        }

        private void 导入演示数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Importing demo data is behind the same security dialog as network backup and
            // restore, and the import form opens only on DialogResult.OK.
            WindowsApplicationMain.Security.FormSecurity formSecurity = new WindowsApplicationMain.Security.FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                WindowsApplicationMain.File.FormImportDemoData formImportDemoData = new WindowsApplicationMain.File.FormImportDemoData(this);
                formImportDemoData.ShowDialog();
            }
        }

        private void 还原用户数据ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Restoring user data also requires the security dialog to return OK first.
            WindowsApplicationMain.Security.FormSecurity formSecurity = new WindowsApplicationMain.Security.FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            { 
                WindowsApplicationMain.File.FormRestoreUserData formRestoreUserData = new WindowsApplicationMain.File.FormRestoreUserData(this);
                formRestoreUserData.ShowDialog();
            }
        }

        /// <summary>
        /// This shows the first-use welcome prompt. A background thread saves the first-login flag
        /// while the message box is on screen, and a Yes answer opens the demo data import modally.
        /// </summary>
        private void Welcome()
        {
            // The parameter save runs on its own thread, so the welcome message appears without
            // waiting for the save to finish.
            System.Threading.Thread myThread = new System.Threading.Thread(UpdateLoginFirstTime);
            // As a background thread it does not keep the process alive if the application exits
            // before the save ends.
            myThread.IsBackground = true;
            myThread.Start();

            // The import runs only when the user answers Yes. The message names the system menu
            // entries for importing demo data later and restoring user data afterwards.
            if (ClassLibraryData.ClassStaticData.ShowMessage(this,
                    "欢迎您使用生财宝来管理您的生意。"
                    + "\n\n为了能够快速了解生财宝的各种功能，您可以先导入某一行业例子账簿的数据，以便能方便的学习。"
                    + "\n\n您也可以先开始试用，在需要学习的时候再使用“系统设置”菜单下的“导入演示数据”功能随时导入演示数据。"
                    + "\n\n您还可以在学习之后，使用“系统设置”菜单下的“还原用户数据”功能还原您自己的数据，继续管理您的生意。"
                    + "\n\n\n您现在是否需要导入演示数据？",
                    "是否导入演示数据", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                // Unlike the menu entry for importing demo data, this path skips the security
                // dialog and opens the import form directly.
                WindowsApplicationMain.File.FormImportDemoData formImportDemoData = new WindowsApplicationMain.File.FormImportDemoData(this);
                formImportDemoData.ShowDialog();
            }
        }

        /// <summary>
        /// This runs on the thread started by Welcome. It stores "否" under the "第一次登录" system
        /// parameter, and the error text returned in FaultDesc is not read afterwards.
        /// </summary>
        private void UpdateLoginFirstTime()
        {
            string FaultDesc = "";

            ClassLibraryData.ClassStaticData.SystemParameter.SaveAllLotusSystemParameter("第一次登录", "否", ref FaultDesc);
        }

        public void 会员生日ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The birthday reminder form opens only with the member feature on, and it is owned by
            // this window.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                FormMemberBirthdayRemind formMemberBirthdayRemind = new FormMemberBirthdayRemind();
                formMemberBirthdayRemind.ShowDialog(this);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                        "您现在尚未开通会员管理功能，您不能管理会员基本信息。"
                        + "\n\n如果您需要管理会员基本信息，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。",
                        "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public void 会员生日祝福短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The birthday SMS form has the same member-feature gate and owner as the birthday
            // reminder.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                FormMemberBirthdayMobileMessage formMemberBirthdayMobileMessage = new FormMemberBirthdayMobileMessage();
                formMemberBirthdayMobileMessage.ShowDialog(this);
            }
            else
            {
                ClassLibraryData.ClassStaticData.ShowMessage(this,
                        "您现在尚未开通会员管理功能，您不能管理会员基本信息。"
                        + "\n\n如果您需要管理会员基本信息，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。",
                        "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void 会员报表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This offers to complete missing user information and opens FormUserInfo modally only on
        /// Yes; a No answer leaves the information incomplete.
        /// </summary>
        private void InputUserInfo()
        {
            if (ClassLibraryData.ClassStaticData.ShowMessage(this,
                    "您的用户信息不全，这会给您的系统安全带来隐患，建议您立即补充用户信息。"
                    + "\n\n是否立即补充用户信息？",
                    "需要补充用户信息", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                WindowsApplicationMain.Login.FormUserInfo formUserInfo = new WindowsApplicationMain.Login.FormUserInfo();
                formUserInfo.ShowDialog();
            }
        }

        private void 新报表体验ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void QuitMenu_Click(System.Object sender, System.EventArgs e)
        {
            // Close raises the form's closing events, so any FormClosing handling of the main
            // window still runs before the application shuts down.
            this.Close();
        }

        private void toolStrip_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void menuStrip1_MouseLeave(object sender, EventArgs e)
        {
        }

        private void toolStrip_MouseEnter(object sender, EventArgs e)
        {
        }

        private void menuStrip1_Leave(object sender, EventArgs e)
        {
           
        }

        private void menuStrip1_MenuDeactivate(object sender, EventArgs e)
        {
          
        }

        private void toolStripButton16_Click(object sender, EventArgs e)
        {
            // NextFunction is set before OpenChatWindow is called, so anything that reads it
            // during that call already sees the chat value.
            ClassStaticData.NextFunction = "员工在线聊";//记录下一步执行的函数

            OpenChatWindow();
            
        }

       

        private void toolStripButtonShowMenu_Click(object sender, EventArgs e)
        {
            // The button's own text serves as the toggle state. Changing either caption string
            // elsewhere would break the check and leave the menu stuck in one state.
            if (toolStripButtonShowMenu.Text.Equals("隐藏主菜单"))
            {
                //隐藏主菜单
                menuStrip1.Visible = false;  //隐藏菜单栏
                //改变按钮状态为显示主菜单
                toolStripButtonShowMenu.Text = "显示主菜单";

                // The diagram window may not exist yet. In that case only the menu bar and the
                // button caption change.
                if (FormMainDiagramWindow != null)
                {
                    // The seven tabs are removed only when more than the first page is present, so
                    // a repeated hide does not act on an already reduced tab control.
                    if (FormMainDiagramWindow.tabControl.TabPages.Count > 1)
                    {
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageJH); //移除进货标签
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageXS); //移除销售标签
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageKC);//移除库存标签
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMerchandiseBL);//移除商品调拨
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMoney);//移除财务收支标签
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageMoneyBL);//移除资金拆借标签
                        FormMainDiagramWindow.tabControl.TabPages.Remove(FormMainDiagramWindow.tabPageSystemSet);//移除系统设置标签
                    }

                }
               
            }
            else //显示主菜单
            {
                //显示主菜单，这只恢复显示菜单栏
                menuStrip1.Visible = true;  //显示菜单栏
                // Swapping the caption back makes the next click take the hide branch.
                toolStripButtonShowMenu.Text = "隐藏主菜单";

                if (FormMainDiagramWindow != null)
                {
                    //如果>1则表示已经增加了
                    if (FormMainDiagramWindow.tabControl.TabPages.Count == 1)
                    {
                        // The tabs are added back only when exactly one page remains. This
                        // prevents duplicate pages and restores them in this fixed order after the
                        // first page.
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageJH);  //增加进货标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageXS);  //增加销售标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageKC);  //增加库存标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageMerchandiseBL); //增加商品调拨标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageMoney);  //增加财务收支标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageMoneyBL); //增加资金拆借标签
                        FormMainDiagramWindow.tabControl.TabPages.Add(FormMainDiagramWindow.tabPageSystemSet); //增加系统设置标签
                    }

                }
            }

       
        }

        private void toolStripButtonStaffRecord_Click(object sender, EventArgs e)
        {
            // The address comes from GetStaffOperateRecordURL and is opened as it is returned.
            string WebURL = GetStaffOperateRecordURL(); 
            // Process.Start with a single string goes through the shell, so a web address opens in
            // the system's default browser.
            System.Diagnostics.Process.Start(WebURL);
        }

        private void toolStripButtonVideoClass_Click(object sender, EventArgs e)
        {
        }

        private void 进货订货未到表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report of purchase orders not yet arrived is kept to one instance through the
            // key "FormStockIndentReport".
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockIndentReport formStockIndentReport;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStockIndentReport")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formStockIndentReport = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockIndentReport();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formStockIndentReport.MdiParent = this;
                    formStockIndentReport.Show();
                }
                else
                {
                    formStockIndentReport.Show(dockPanel);
                }
            }
        }

        private void 销售订货未发表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The report of sales orders not yet shipped uses the key "FormSaleIndentReport" in
            // the MDI child search.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleIndentReport formSaleIndentReport;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormSaleIndentReport")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formSaleIndentReport = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleIndentReport();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formSaleIndentReport.MdiParent = this;
                    formSaleIndentReport.Show();
                }
                else
                {
                    formSaleIndentReport.Show(dockPanel);
                }
            }
        }

        private void toolStripLabelWLDWSFKDEtail_Click(object sender, EventArgs e)
        {

        }

        private void toolStripButtonWLDWSFKDetail_Click(object sender, EventArgs e)
        {
            // The toolbar button opens the "FormWLDWSFKDetail" report with the same find-or-open
            // pattern as the menu reports.
            this.Refresh();

            ClassLibraryReport.Report.TALREFENReport.WinForm.FormWLDWSFKDetail formWLDWSFKDetail;

            bool load = false;

            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormWLDWSFKDetail")
                {
                    load = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!load)
            {
                formWLDWSFKDetail = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormWLDWSFKDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    formWLDWSFKDetail.MdiParent = this;
                    formWLDWSFKDetail.Show();
                }
                else
                {
                    formWLDWSFKDetail.Show(dockPanel);
                }
            }
           
        }

        private void toolStripButton下载全部数据_Click(object sender, EventArgs e)
        {
            // Downloading all data uses a modal form, unlike the restore entries, and no security
            // dialog is shown first.
            WindowsApplicationMain.File.FormDownloadAllData formDownloadAllData = new WindowsApplicationMain.File.FormDownloadAllData();
            formDownloadAllData.ShowDialog();
        }

        private void 手机短信发送状态监控ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The SMS send-status monitor is opened through OpenMessageSendMonitor, so this menu
            // entry and any other caller share the same opening logic.
            OpenMessageSendMonitor();
        }
    }
}
