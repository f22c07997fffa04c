/*
 * Opens the main window's report, member-setting, receivable/payable and merchandise forms from
 * menu and toolbar clicks. Most handlers follow one find-or-open pattern: repaint, scan
 * MdiChildren for a form whose Name equals a fixed literal, and activate it if found; otherwise
 * construct the form and show it either as an MDI child or in the dock panel, depending on
 * dockPanel.DocumentStyle. Several member handlers first check the shared static
 * SystemParameter.MemberFunctionState and show a message instead of a form when it is not "开启",
 * and some forms open as modal dialogs. The remaining handlers forward a toolbar button to a menu
 * handler and mirror its enabled state, open the status-bar link in the default browser, and size
 * the status label to its strip.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using WinFormsUI.Docking;
using System.Web.Services.Protocols;
using ClassLibraryUserInfo;
using ClassLibraryMerchandiseInfo;
using ClassLibraryOperation;

namespace WindowsApplicationMain
{
    public partial class FormMain : System.Windows.Forms.Form
    {
        #region  销售货品折扣汇总表ToolStripMenuItem_Click 8
        /// <summary>
        /// 销售货品折扣汇总表
        /// </summary>
        private void 销售货品折扣汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Control.Refresh forces the main window to repaint at once, before the child lookup
            // and before the constructor of any new form runs.
            this.Refresh();
            // Declared up front but assigned only on the path where no open copy is found.
            ClassLibraryReport.Report.LYZReport.WinForm.FormSaleDiscountPrint f;
            bool formFinded = false;
            // Linear scan of the open MDI children, comparing each child's Name property with the
            // literal using ==, which is exact and case-sensitive. An open copy is reused only if
            // its Name is exactly "FormSaleDiscountPrint"; any other Name lets a second copy open.
            // With no children the loop body never runs and formFinded stays false.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormSaleDiscountPrint")
                {
                    formFinded = true;
                    // Activate brings the existing copy to the front, and break stops at the first
                    // match, so if two children share the Name only the earlier one in the array
                    // is activated.
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            // Reached with formFinded still false only when no child matched, so at most one new
            // form is created per click.
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.LYZReport.WinForm.FormSaleDiscountPrint();
                // Two display paths chosen by the dock panel's document style: under SystemMdi the
                // form becomes an ordinary MDI child of this window; under any other style it is
                // handed to the docking library.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    // MdiParent is set before Show so the form opens inside this window's client
                    // area rather than as a separate top-level window.
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    // The Show overload that takes the DockPanel comes from the docking library
                    // and adds the form to dockPanel; MdiParent is left unset on this path.
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 销售货品折扣明细表ToolStripMenuItem_Click 8
        /// <summary>
        /// 销售货品折扣明细表,已完
        /// </summary>
        public void 销售货品折扣明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same find-or-open pattern as the discount summary handler, keyed on
            // "FormSaleDiscountDetailPrint"; unlike that handler this one is public, so it can be
            // called from outside FormMain.
            this.Refresh();
            ClassLibraryReport.Report.LYZReport.WinForm.FormSaleDiscountDetailPrint f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The literal must match the detail form's Name exactly, or every click opens
                // another copy.
                if (this.MdiChildren[i].Name == "FormSaleDiscountDetailPrint")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.LYZReport.WinForm.FormSaleDiscountDetailPrint();
                // Same style switch: SystemMdi makes an MDI child, any other style docks the form
                // in dockPanel.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 会员设置
        #region 开通停用会员管理功能ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Unlike the other member-setting handlers, this one has no MemberFunctionState check, so
        /// it opens in either state.
        /// </summary>
        private void 开通停用会员管理功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryBaseInfo.Member.FormEnableMemberFunction f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The lookup still scans MdiChildren by Name, although the form below is never
                // given an MdiParent.
                if (this.MdiChildren[i].Name == "FormEnableMemberFunction")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // The form is created without an MdiParent and the dock style is not consulted.
                f = new ClassLibraryBaseInfo.Member.FormEnableMemberFunction();
                // ShowDialog opens the form modally and blocks this handler until the dialog
                // closes.
                f.ShowDialog();
            }
        }
        #endregion

        #region 设置会员等级ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Public handler that opens the member-level form, but only while the member function is
        /// switched on.
        /// </summary>
        public void 设置会员等级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // == on strings is an ordinal, case-sensitive comparison, so only the exact value "开启"
            // passes; any other value, including null or extra whitespace, takes the else branch.
            // SystemParameter is static shared data, so the check sees whatever value it holds at
            // the moment of the click.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();
                ClassLibraryBaseInfo.Member.FormMemberLevel f;
                bool formFinded = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // Lookup key for the member-level form; an open copy with this Name is
                    // activated instead of creating another.
                    if (this.MdiChildren[i].Name == "FormMemberLevel")
                    {
                        formFinded = true;

                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (formFinded == false)
                {
                    f = new ClassLibraryBaseInfo.Member.FormMemberLevel();
                    // Inside the gate the display path is the same as for the report handlers: MDI
                    // child under SystemMdi, docked otherwise.
                    if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        f.MdiParent = this;
                        f.Show();
                    }
                    else
                    {
                        f.Show(this.dockPanel);
                    }
                }
            }
            else
            {
                // When the gate fails, no form is created: ClassStaticData.ShowMessage is called
                // with this window as owner, a two-paragraph text joined by "\n\n", a title, an OK
                // button and the Asterisk icon.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能设置会员等级。" + "\n\n" +
                    "如果您需要设置会员等级，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 设置自动晋级ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Gated on MemberFunctionState like the member-level handler, but the auto-grade form
        /// opens modally instead of as an MDI or docked child.
        /// </summary>
        private void 设置自动晋级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();
                ClassLibraryBaseInfo.Member.FormSetMemberLevelAutoGrade f;
                bool formFinded = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // Key for the auto-grade form in the MdiChildren scan.
                    if (this.MdiChildren[i].Name == "FormSetMemberLevelAutoGrade")
                    {
                        formFinded = true;

                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (formFinded == false)
                {
                    // Created without MdiParent; ShowDialog on the next line blocks until the user
                    // closes it.
                    f = new ClassLibraryBaseInfo.Member.FormSetMemberLevelAutoGrade();
                    f.ShowDialog();
                }
            }
            else
            {
                // Same refusal message shape as the member-level handler, with text about
                // auto-grade rules.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能设置自动晋级规则。" + "\n\n" +
                    "如果您需要设置自动晋级规则，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 设置赠品ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// 设置赠品
        /// </summary>
        public void 设置赠品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gate for the present-setting form; only the exact value "开启" lets the form open.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();
                ClassLibraryBaseInfo.Member.FormSetPresent f;
                bool formFinded = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // Name key "FormSetPresent" decides whether an existing copy is reused.
                    if (this.MdiChildren[i].Name == "FormSetPresent")
                    {
                        formFinded = true;

                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (formFinded == false)
                {
                    f = new ClassLibraryBaseInfo.Member.FormSetPresent();
                    // Present-setting form opens non-modally, as an MDI child or in the dock
                    // panel, unlike the auto-grade form.
                    if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        f.MdiParent = this;
                        f.Show();
                    }
                    else
                    {
                        f.Show(this.dockPanel);
                    }
                }
            }
            else
            {
                // Refusal branch: shows the message and returns without touching MdiChildren.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能设置赠品规则。" + "\n\n" +
                    "如果您需要设置赠品规则，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 设置商品会员价ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// 设置商品会员价
        /// </summary>
        public void 设置商品会员价ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Gate for the member-price form, checked against the same shared static value as the
            // other member handlers.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();
                ClassLibraryBaseInfo.Member.FormSetMerchandiseMemberPrice f;
                bool formFinded = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // The form is looked up by Name even though it is opened modally below without
                    // an MdiParent.
                    if (this.MdiChildren[i].Name == "FormSetMerchandiseMemberPrice")
                    {
                        formFinded = true;

                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (formFinded == false)
                {
                    // Modal path: no MdiParent, no dock-style check.
                    f = new ClassLibraryBaseInfo.Member.FormSetMerchandiseMemberPrice();
                    // ShowDialog blocks this handler until the member-price form closes.
                    f.ShowDialog();
                }
            }
            else
            {
                // Refusal text for member prices; the method returns after the message with no
                // form created.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能设置商品会员价。" + "\n\n" +
                    "如果您需要设置商品会员价，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion


        #region 会员积分汇总表ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Opens the member-integral summary report with no MemberFunctionState check, so it opens
        /// in either state, unlike the integral detail handler further down.
        /// </summary>
        private void 会员积分汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmMemberIntegralSumary f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Key "FrmMemberIntegralSumary" must equal the report form's Name for an open copy
                // to be reused.
                if (this.MdiChildren[i].Name == "FrmMemberIntegralSumary")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmMemberIntegralSumary();
                // Display choice as in the other report handlers: MDI child under SystemMdi,
                // docked otherwise.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion
        #endregion

        #region 查询
        #region 库存数量明细表ToolStripMenuItem_Click 8
        /// <summary>
        /// 库存数量明细表, 已完 8
        /// </summary>
        private void 库存数量明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stock-quantity detail report, opened through the same find-or-open pattern with no
            // precondition.
            this.Refresh();
            ClassLibraryReport.Report.LYZReport.WinForm.FormStorageNumberDetailPrint f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // A child with Name "FormStorageNumberDetailPrint" is activated; otherwise a new
                // report form is constructed below.
                if (this.MdiChildren[i].Name == "FormStorageNumberDetailPrint")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // Constructed only when the scan found nothing, then shown by one of the two paths
                // below.
                f = new ClassLibraryReport.Report.LYZReport.WinForm.FormStorageNumberDetailPrint();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 库存数量汇总表ToolStripMenuItem_Click 8
        /// <summary>
        /// Public stock-quantity summary handler; same pattern, keyed on "FormStorageNumberPrint".
        /// </summary>
        public void 库存数量汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.Refresh();
            ClassLibraryReport.Report.LYZReport.WinForm.FormStorageNumberPrint f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStorageNumberPrint")
                {
                    formFinded = true;

                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // The new form is shown either as an MDI child of this window or docked in
                // dockPanel.
                f = new ClassLibraryReport.Report.LYZReport.WinForm.FormStorageNumberPrint();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 会员赠品汇总表ToolStripMenuItem_Click 8
        /// <summary>
        /// Member-present summary report from the WZXReport namespace; unlike the member-setting
        /// forms it opens without the member-function gate.
        /// </summary>
        private void 会员赠品汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.WZXReport.WinForm.FormMemberPresentSummary f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Name key for reusing an open summary window.
                if (this.MdiChildren[i].Name == "FormMemberPresentSummary")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.WZXReport.WinForm.FormMemberPresentSummary();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 会员赠品明细表ToolStripMenuItem1_Click 8
        /// <summary>
        /// Member-present detail report; same ungated find-or-open pattern.
        /// </summary>
        private void 会员赠品明细表ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.WZXReport.WinForm.FormMemberPresentDetail f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Exact Name match on "FormMemberPresentDetail" activates an existing copy.
                if (this.MdiChildren[i].Name == "FormMemberPresentDetail")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.WZXReport.WinForm.FormMemberPresentDetail();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion


        #region pOS营业日报表汇总ToolStripMenuItem_Click 8
        /// <summary>
        /// POS daily business summary; this handler is also reached through toolStripButton8_Click,
        /// so the button and the menu item share one window.
        /// </summary>
        private void pOS营业日报表汇总ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.WZXReport.WinForm.FormPOSDayBusinessSummary f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Whichever control starts it, a copy named "FormPOSDayBusinessSummary" already
                // open is activated instead of opening a second one.
                if (this.MdiChildren[i].Name == "FormPOSDayBusinessSummary")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.WZXReport.WinForm.FormPOSDayBusinessSummary();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region POS销售明细表ToolStripMenuItem_Click
        /// <summary>
        /// POS销售明细表ToolStripMenuItem_Click
        /// </summary>
        private void POS销售明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // POS sale detail report from the LYZReport namespace, opened with the usual
            // find-or-open pattern.
            this.Refresh();
            ClassLibraryReport.Report.LYZReport.WinForm.FrmSalePOSDetail f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Key "FrmSalePOSDetail" must match the form's Name for reuse.
                if (this.MdiChildren[i].Name == "FrmSalePOSDetail")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.LYZReport.WinForm.FrmSalePOSDetail();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 功能测试
        private void 新功能调试ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 会员积分明细表ToolStripMenuItem_Click
        /// <summary>
        /// Member-integral detail report, gated on MemberFunctionState, whereas the integral
        /// summary at the top of this group opens regardless.
        /// </summary>
        private void 会员积分明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the exact value "开启" lets the detail report open; any other value shows the
            // message instead.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();
                ClassLibraryReport.Report.TALREFENReport.WinForm.FrmMemberIntegralSumaryDetail f;
                bool formFinded = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // Name key for reusing an open detail report.
                    if (this.MdiChildren[i].Name == "FrmMemberIntegralSumaryDetail")
                    {
                        formFinded = true;
                        this.MdiChildren[i].Activate();
                        break;
                    }
                }
                if (formFinded == false)
                {
                    f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmMemberIntegralSumaryDetail();
                    // Display choice inside the gate: MDI child under SystemMdi, docked otherwise.
                    if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        f.MdiParent = this;
                        f.Show();
                    }
                    else
                    {
                        f.Show(this.dockPanel);
                    }

                }
            }
            else
            {
                // Refusal message for the integral detail report, shown with OK and the Asterisk
                // icon; no form is created.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能查看会员积分明细表。" + "\n\n" +
                    "如果您需要设置会员规则，请您先使用“会员管理”菜单中的“会员管理基本参数设置”命令开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
        }
        #endregion
        #endregion




        #region NewAdd
        private void toolStripButton8_Click(object sender, EventArgs e)
        {
            // Toolbar shortcut: forwards to the POS daily summary menu handler with its own sender
            // and arguments, so both controls share the one find-or-open path.
            this.pOS营业日报表汇总ToolStripMenuItem_Click(sender, e);
        }
        private void toolStripButton8_Paint(object sender, PaintEventArgs e)
        {
            // Runs every time the button is painted and copies the menu item's Enabled value onto
            // the button, so a change to the menu item's state appears on the button at its next
            // repaint.
            this.toolStripButton8.Enabled = this.pOS营业日报表汇总ToolStripMenuItem.Enabled;
        }
        #endregion

        #region 员工业绩汇总表ToolStripMenuItem_Click 8
        /// <summary>
        /// 员工业绩汇总表
        /// </summary>
        public void 员工业绩汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public staff-achievement summary handler; same find-or-open pattern, keyed on
            // "FormStaffAchievementSummary".
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementSummary f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStaffAchievementSummary")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // Created only when no open child matched, then shown as MDI child or docked.
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementSummary();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 员工业绩明细表ToolStripMenuItem_Click 8
        /// <summary>
        /// Staff-achievement detail report, same pattern keyed on "FormStaffAchievementDetail".
        /// </summary>
        private void 员工业绩明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementDetail f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStaffAchievementDetail")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // New detail form, displayed by the style switch below.
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStaffAchievementDetail();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region toolStripStatusLabelAD_Click 8
        /// <summary>
        /// Opens the status-bar link held in ClassStaticData.CurrentLink in the default handler for
        /// its URL.
        /// </summary>
        private void toolStripStatusLabelAD_Click(object sender, EventArgs e)
        {
            string url = "";
            if (ClassLibraryData.ClassStaticData.CurrentLink.ToUpper().IndexOf("HTTP://") >= 0 || ClassLibraryData.ClassStaticData.CurrentLink.ToUpper().IndexOf("HTTPS://") >= 0)
            {
                // A link that already contains a scheme is used unchanged.
                url = ClassLibraryData.ClassStaticData.CurrentLink;
            }
            else
            {
                url = "http://" + ClassLibraryData.ClassStaticData.CurrentLink;
            }
            // Process.Start with a URL string asks the shell to open it with the registered
            // handler; the link itself is not checked beyond the scheme test above.
            System.Diagnostics.Process.Start(url);
        }
        #endregion

        #region statusStripAD_Resize 8
        private void statusStripAD_Resize(object sender, EventArgs e)
        {
            // Keeps the label 20 pixels narrower than its strip on every resize; for example, a
            // strip 800 pixels wide gives a label 780 pixels wide.
            this.toolStripStatusLabelAD.Width = this.statusStripAD.Width - 20;
        }
        #endregion

        #region 应收应付
        #region 应收应付汇总表ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Public receivable/payable summary handler, using the same find-or-open pattern with no
        /// precondition.
        /// </summary>
        public void 应收应付汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutSummary f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Key "FrmAccountReceivableDuePayoutSummary" decides whether an open copy is
                // activated.
                if (this.MdiChildren[i].Name == "FrmAccountReceivableDuePayoutSummary")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutSummary();
                // Shown as an MDI child under SystemMdi, otherwise docked in dockPanel.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 应收应付明细表ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Receivable/payable detail report; same pattern, keyed on
        /// "FrmAccountReceivableDuePayoutDetail".
        /// </summary>
        private void 应收应付明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutDetail f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FrmAccountReceivableDuePayoutDetail")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // Created only after the scan found no open copy.
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutDetail();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 应收应付对账单ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Public receivable/payable statement handler; same find-or-open pattern.
        /// </summary>
        public void 应收应付对账单ToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutBook f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Key "FrmAccountReceivableDuePayoutBook" for reusing an open statement window.
                if (this.MdiChildren[i].Name == "FrmAccountReceivableDuePayoutBook")
                {
                    formFinded = true;

                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryReport.Report.TALREFENReport.WinForm.FrmAccountReceivableDuePayoutBook();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion
        #endregion

        #region 商品资料内的Menu事件

        #region 商品尺码ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Merchandise size form; the type is referenced without a namespace and resolves through
        /// the using directives at the top of the file.
        /// </summary>
        private void 商品尺码ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseSizeInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // An open child named "FormMerchandiseSizeInfo" is activated rather than
                // duplicated.
                if (this.MdiChildren[i].Name == "FormMerchandiseSizeInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new FormMerchandiseSizeInfo();

                // Non-modal display: MDI child under SystemMdi, docked otherwise.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品颜色ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Merchandise color form, same unqualified type reference and find-or-open pattern.
        /// </summary>
        private void 商品颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseColorInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Exact Name key for the color form.
                if (this.MdiChildren[i].Name == "FormMerchandiseColorInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new FormMerchandiseColorInfo();

                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品规格ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Merchandise specification form, same pattern keyed on
        /// "FormMerchandiseSpecificationInfo".
        /// </summary>
        private void 商品规格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseSpecificationInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseSpecificationInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new FormMerchandiseSpecificationInfo();

                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品型号ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Merchandise model form, same pattern keyed on "FormMerchandiseModelInfo".
        /// </summary>
        private void 商品型号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseModelInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseModelInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // Created only when no open model form was found, then shown by one of the two
                // paths.
                f = new FormMerchandiseModelInfo();

                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 生产厂商ToolStripMenuItem_Click
        /// <summary>
        /// 生产厂商ToolStripMenuItem_Click
        /// </summary>
        private void 生产厂商ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Vendor form, found or opened in the same way as the other merchandise attribute
            // forms.
            this.Refresh();
            FormMerchandiseVendorInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Key "FormMerchandiseVendorInfo" must match the vendor form's Name for reuse.
                if (this.MdiChildren[i].Name == "FormMerchandiseVendorInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new FormMerchandiseVendorInfo();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }

            }
        }
        #endregion

        #region 品牌ToolStripMenuItem_Click 已完 8
        /// <summary>
        /// Brand form, same pattern; the lookup key "FormMerchandiseBandInfo" is the string
        /// compared with each child's Name.
        /// </summary>
        private void 品牌ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseBandInfo f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseBandInfo")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // New brand form, shown as an MDI child or docked depending on DocumentStyle.
                f = new FormMerchandiseBandInfo();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion
        #endregion

        #region 商品操作
        #region 商品变幻ToolStripMenuItem_Click 8
        /// <summary>
        /// 商品变幻，已完
        /// </summary>
        public void 商品变幻ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public merchandise transform handler, using the fully qualified operation-library
            // type and the usual find-or-open pattern.
            this.Refresh();
            ClassLibraryMerchandiseOperation.MerchandiseTransform.FormMerchandiseTransform f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Name key "FormMerchandiseTransform" for reusing an open transform window.
                if (this.MdiChildren[i].Name == "FormMerchandiseTransform")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryMerchandiseOperation.MerchandiseTransform.FormMerchandiseTransform();

                // Display choice for the transform form: MDI child under SystemMdi, docked
                // otherwise.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品借入ToolStripMenuItem_Click 8
        /// <summary>
        /// 商品借入，已经完成。
        /// </summary>
        public void 商品借入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public merchandise borrow handler, same pattern keyed on "FormMerchandiseBorrow".
            this.Refresh();
            ClassLibraryMerchandiseOperation.MerchandiseBorrow.FormMerchandiseBorrow f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseBorrow")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // Constructed only when no borrow form is open.
                f = new ClassLibraryMerchandiseOperation.MerchandiseBorrow.FormMerchandiseBorrow();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品还出ToolStripMenuItem_Click 已完 8
        public void 商品还出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public handler for returning borrowed merchandise, same pattern keyed on
            // "FormMerchandiseBorrowReturn".
            this.Refresh();
            ClassLibraryMerchandiseOperation.MerchandiseBorrowReturn.FormMerchandiseBorrowReturn f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseBorrowReturn")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                f = new ClassLibraryMerchandiseOperation.MerchandiseBorrowReturn.FormMerchandiseBorrowReturn();



                // Same style switch as the other operation forms: MDI child or docked.
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion

        #region 商品借出ToolStripMenuItem_Click 已完 8
        public void 商品借出ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Public merchandise loan handler, same find-or-open pattern keyed on
            // "FormMerchandiseLoan".
            this.Refresh();
            ClassLibraryMerchandiseOperation.MerchandiseLoan.FormMerchandiseLoan f;
            bool formFinded = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseLoan")
                {
                    formFinded = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (formFinded == false)
            {
                // New loan form, displayed as an MDI child under SystemMdi and docked in dockPanel
                // under any other style.
                f = new ClassLibraryMerchandiseOperation.MerchandiseLoan.FormMerchandiseLoan();
                if (this.dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    f.MdiParent = this;
                    f.Show();
                }
                else
                {
                    f.Show(this.dockPanel);
                }
            }
        }
        #endregion
        #endregion
    }
}
