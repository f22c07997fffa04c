/*
 * Menu and toolbar handlers of the main window. Most handlers open one child window for
 * purchasing, sales, stock, reports, POS, accounts receivable and payable, or member prepaid
 * cards. Each such handler first looks through MdiChildren for a form with a given Name and
 * activates it if found; otherwise it creates the form and shows it as a classic MDI child or
 * inside dockPanel, depending on the panel's DocumentStyle. FormMain_FormClosing decides whether
 * the window may close, using ClassStaticData flags and UserInfo. On the way out it may call
 * SendKQMessage, then calls Logout, which saves the menu state and logs the user out through the
 * web service.
 */
using System;
using System.Net;
using System.Resources;
using System.Windows.Forms;
using WinFormsUI.Docking;

using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryUserInfo;
using ClassLibraryBaseInfo;
using ClassLibraryData.ControlLibrary;
using ClassLibraryMerchandiseInfo;
using ClassLibraryMerchandiseOperation;
using ClassLibraryReport;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using ClassLibraryMerchandiseOperation.SellIndent;
using  ClassLibraryMerchandiseOperation.MerchandiseLoanReturn;
using ClassLibraryMerchandiseOperation.MerchandiseStorage;
using ClassLibraryMerchandiseOperation.SerialNumber;
using ClassLibraryAllLotusMoney;
using ClassLibraryMemo;
using ClassLibraryBaseInfo.System;
using ClassLibraryBaseInfo.Member;
using ClassLibraryMessagerCenter;
using ClassLibraryChainStores;
using ClassLibraryUserInfo.UserInfoSystem;
using ClassLibraryCommon.SystemMessage;
using ClassLibraryMerchandiseOperation.Stock;
using ClassLibraryMerchandiseOperation.StockIndent;
using ClassLibraryHelp;
using ClassLibraryMoneyOperation;
using ClassLibraryMember.Prepaid;
using WindowsApplicationMain.Diagram;
using WindowsApplicationMain.Security;
using WindowsApplicationMain.WebServiceUser;
using WindowsApplicationMain.Login;
using ClassLibraryCommon.UpdateMoney;
using ClassLibraryPOS.POS;

namespace WindowsApplicationMain 
{
	/// <summary>
	/// FormMain 的摘要说明。
	/// </summary>
    public partial class FormMain : Form 
	{
        #region 采购管理

        #region 商品还入
        /// <summary>
        /// Opens the loan-return window, or brings an open one to the front. The lookup matches
        /// MdiChildren by the Name string, so that string must equal the Name the form gives
        /// itself; if it did not, every click would create another instance. The loop stops at the
        /// first match, so only one existing window is activated even if several share the name.
        /// </summary>
        public void 商品还入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints the main window before the child lookup and creation, so the menu area is
            // redrawn after the menu closes.
            this.Refresh();
            FormMerchandiseLoanReturn FormMerchandiseLoanReturn;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseLoanReturn")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            // Reached only when no child with that Name was found, so at most one instance is
            // created per click.
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMerchandiseLoanReturn = new FormMerchandiseLoanReturn();
                // Under SystemMdi the form joins this window through MdiParent; under any other
                // style it is handed to dockPanel as a dock document instead, and MdiParent is
                // left unset.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMerchandiseLoanReturn.MdiParent = this;
                    FormMerchandiseLoanReturn.Show();
                }
                else
                {
                    FormMerchandiseLoanReturn.Show(dockPanel);
                }
            }
        }
        #endregion  

        #region 进货订货
        /// <summary>
        /// Opens the stock-order window with the same reuse-or-create pattern, plus one extra step:
        /// the enabled state of this handler's own menu item is read before the form is created and
        /// decides whether the new form stays open.
        /// </summary>
        public void 进货订货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            this.Refresh();
            FormStockIndent FormStockIndent;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStockIndent")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                // tag is true only when 进货订货ToolStripMenuItem is disabled at the moment of the
                // click. The handler is public, so it can be reached even while the menu item
                // cannot be clicked.
                bool tag;
                if (this.进货订货ToolStripMenuItem.Enabled == false)
                    tag=true;
                else
                    tag=false;
                FormStockIndent = new FormStockIndent();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStockIndent.MdiParent = this;
                    FormStockIndent.Show();
                }
                else
                {
                    // With a disabled menu item in dock mode, the form is shown and then closed
                    // straight away, so no window remains. In SystemMdi mode tag is never checked,
                    // and the form stays open whatever the item's state.
                    FormStockIndent.Show(dockPanel);
                    if (tag == true)
                    FormStockIndent.Close();
                }
            }
        }
        #endregion

        #endregion 采购管理


        #region 销售管理

        #region 销售订货
        /// <summary>
        /// Opens the sales-order window, reusing an open FormSellIndent if one is found by Name.
        /// </summary>
        public void 销售订货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            this.Refresh();
            FormSellIndent FormSellIndent;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormSellIndent")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormSellIndent = new FormSellIndent();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSellIndent.MdiParent = this;
                    FormSellIndent.Show();
                }
                else
                {
                    FormSellIndent.Show(dockPanel);
                }
            }
        }
        #endregion

        #endregion 销售管理

        #region 库存管理

        #region 领用
        /// <summary>
        /// Opens the consumable-use window. The type is fully qualified because its namespace,
        /// ClassLibraryMerchandiseOperation.Expendable, is not among the using directives.
        /// </summary>
        public void 领用ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryMerchandiseOperation.Expendable.FormExpendable FormExpendable;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormExpendable")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                // Created only when no child named "FormExpendable" exists. Reuse therefore
                // depends on that being the form's own Name.
                FormExpendable = new ClassLibraryMerchandiseOperation.Expendable.FormExpendable();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormExpendable.MdiParent = this;
                    FormExpendable.Show();
                }
                else
                {
                    FormExpendable.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 进货
        /// <summary>
        /// Opens the stock-receiving window, reusing an open FormStock found by Name.
        /// </summary>
        public void 进货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            this.Refresh();
            FormStock FormStock;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormStock")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormStock = new FormStock();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStock.MdiParent = this;
                    FormStock.Show();
                }
                else
                {
                    FormStock.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 商品盘点开门盘点
        /// <summary>
        /// Opens the stock-count window in the mode marked "开门模式". Both count modes use the same
        /// form class, so the lookup needs Name and Tag together to tell them apart. An open-mode
        /// window and a closed-mode window can therefore be open at once, and each menu item only
        /// reactivates its own mode.
        /// </summary>
        public void 商品盘点开门盘点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCheckStorage FormCheckStorage;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The && short-circuits, so Tag is read only on children named "FormCheckStorage".
                // Every such child must have a non-null Tag, or ToString() throws here. Reuse also
                // depends on a form built with argument 0 carrying the Tag "开门模式".
                if (this.MdiChildren[i].Name == "FormCheckStorage"&&this.MdiChildren[i].Tag.ToString()=="开门模式")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                // Argument 0 is the mode this menu item stands for, as the trailing comment marks.
                // The sibling handler passes 1 for the other mode.
                FormCheckStorage = new FormCheckStorage(0);//开门模式
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCheckStorage.MdiParent = this;
                    FormCheckStorage.Show();
                }
                else
                {
                    FormCheckStorage.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 商品盘点关门盘点
        /// <summary>
        /// Opens the stock-count window in the mode marked "关门模式". This is the mirror of the
        /// previous handler, differing only in the Tag string it searches for and the constructor
        /// argument.
        /// </summary>
        public void 商品盘点关门盘点ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCheckStorage FormCheckStorage;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // As in the open-mode handler, Tag is read only on forms named "FormCheckStorage"
                // and must be non-null. An open-mode window with the same Name fails the Tag test,
                // so clicking here creates a second form rather than activating that one.
                if (this.MdiChildren[i].Name == "FormCheckStorage" && this.MdiChildren[i].Tag.ToString() == "关门模式")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                // Argument 1 selects this mode. The lookup above expects a form built this way to
                // carry the Tag "关门模式".
                FormCheckStorage = new FormCheckStorage(1);//关门模式
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCheckStorage.MdiParent = this;
                    FormCheckStorage.Show();
                }
                else
                {
                    FormCheckStorage.Show(dockPanel);
                }
            }
        }
        #endregion

        #endregion 库存管理

        #region 账户信息
        /// <summary>
        /// Shows FormSecurity modally, and shows the user-info editor only if that dialog returns
        /// OK. Any other result, including closing the dialog, leaves the handler with nothing else
        /// done. Both dialogs are modal, so the main window is blocked until they close.
        /// </summary>
        public void ModifyUserInfo_Click(object sender, EventArgs e)
        {
            FormSecurity frmValiduser = new FormSecurity();
            if (frmValiduser.ShowDialog() == DialogResult.OK)
            {
                FormUserInfo workUserInfo = new FormUserInfo();
                workUserInfo.ShowDialog();
            }
        }
        /// <summary>
        /// Shows the change-user dialog modally. Only a Yes result acts: ForceQuit is set first,
        /// and then this window closes.
        /// </summary>
        private void ChangeUserID_Click(object sender, EventArgs e)
        {
            FormChangeUserID e1 = new FormChangeUserID();

            if (e1.ShowDialog() == DialogResult.Yes)
            {
                // Must be set before Close. FormMain_FormClosing checks ForceQuit first, and with
                // it true goes straight to Logout, skipping the feedback, survey and
                // exit-confirmation prompts and SendKQMessage.
                ClassStaticData.ForceQuit = true;
                this.Close();
            }
        }
        #endregion

        #region 报表信息
        /// <summary>
        /// Opens the cash-flow summary report, reusing an open one found by the Name
        /// "FormCapitalFlowSummary".
        /// </summary>
        public void 现金流汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCapitalFlowSummary FormCapitalFlowSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormCapitalFlowSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormCapitalFlowSummary = new FormCapitalFlowSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCapitalFlowSummary.MdiParent = this;
                    FormCapitalFlowSummary.Show();
                }
                else
                {
                    FormCapitalFlowSummary.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the fund-account summary report with the same reuse-or-create pattern. The search
        /// string must match FormCapitalAccountSummary's own Name for reuse to work.
        /// </summary>
        public void 资金账户汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCapitalAccountSummary FormCapitalAccountSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormCapitalAccountSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormCapitalAccountSummary = new FormCapitalAccountSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCapitalAccountSummary.MdiParent = this;
                    FormCapitalAccountSummary.Show();
                }
                else
                {
                    FormCapitalAccountSummary.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the fund-account detail report. It is private, unlike most report handlers here,
        /// so it is reachable only from inside FormMain, for example through event wiring.
        /// </summary>
        private void 资金账户明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCapitalAccountDetail FormCapitalAccountDetail;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormCapitalAccountDetail")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormCapitalAccountDetail = new FormCapitalAccountDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCapitalAccountDetail.MdiParent = this;
                    FormCapitalAccountDetail.Show();
                }
                else
                {
                    FormCapitalAccountDetail.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the business-flow journal window, reusing an open FormBusinessFlow found by Name.
        /// </summary>
        public void 经营状况流水账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormBusinessFlow FormBusinessFlow;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormBusinessFlow")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormBusinessFlow = new FormBusinessFlow();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormBusinessFlow.MdiParent = this;
                    FormBusinessFlow.Show();
                }
                else
                {
                    FormBusinessFlow.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the net-profit summary report, reusing an open FormCapitalProfitSummary found by
        /// Name.
        /// </summary>
        public void 净利润汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormCapitalProfitSummary FormCapitalProfitSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormCapitalProfitSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormCapitalProfitSummary = new FormCapitalProfitSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormCapitalProfitSummary.MdiParent = this;
                    FormCapitalProfitSummary.Show();
                }
                else
                {
                    FormCapitalProfitSummary.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the stock-ledger summary report, reusing an open FormMerchandiseStorageSummary
        /// found by Name.
        /// </summary>
        public void 库存账汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseStorageSummary FormMerchandiseStorageSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseStorageSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMerchandiseStorageSummary = new FormMerchandiseStorageSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMerchandiseStorageSummary.MdiParent = this;
                    FormMerchandiseStorageSummary.Show();
                }
                else
                {
                    FormMerchandiseStorageSummary.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the stock-ledger detail report, reusing an open FormMerchandiseStorageDetail found
        /// by Name.
        /// </summary>
        private void Report库存账明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseStorageDetail FormMerchandiseStorageDetail;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseStorageDetail")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMerchandiseStorageDetail = new FormMerchandiseStorageDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMerchandiseStorageDetail.MdiParent = this;
                    FormMerchandiseStorageDetail.Show();
                }
                else
                {
                    FormMerchandiseStorageDetail.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the stock-alert report, reusing an open FormMerchandiseStorageAlert found by Name.
        /// </summary>
        public void 库存预警表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormMerchandiseStorageAlert FormMerchandiseStorageAlert;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMerchandiseStorageAlert")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMerchandiseStorageAlert = new FormMerchandiseStorageAlert();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMerchandiseStorageAlert.MdiParent = this;
                    FormMerchandiseStorageAlert.Show();
                }
                else
                {
                    FormMerchandiseStorageAlert.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 收款机POS
        /// <summary>
        /// Opens the POS customer payment-method window, reusing an open one found by Name.
        /// </summary>
        private void 收款机POS顾客结算方式ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormPOSCustomPayMethod FormPOSCustomPayMethod;
            bool IsOnOpen = false;
            this.Refresh();
            //查找是否已打开，有则转到正在打开的窗口
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The match is by Name only. An open FormPOSCustomPayMethod is reused no matter
                // what string it was constructed with, so the "管理" argument below applies only to
                // newly created instances.
                if (this.MdiChildren[i].Name == "FormPOSCustomPayMethod")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormPOSCustomPayMethod = new FormPOSCustomPayMethod("管理");
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormPOSCustomPayMethod.MdiParent = this;
                    FormPOSCustomPayMethod.Show();
                }
                else
                {
                    FormPOSCustomPayMethod.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the POS sales-bill list, reusing an open FormPOSBillList found by Name.
        /// </summary>
        private void pOS销售单管理ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormPOSBillList FormPOSBillList;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormPOSBillList")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormPOSBillList = new FormPOSBillList();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormPOSBillList.MdiParent = this;
                    FormPOSBillList.Show();
                }
                else
                {
                    FormPOSBillList.Show(dockPanel);
                }
            }
        }
        #endregion


        #region 电话录音
        private void installEasyNC()
        {
        }
        #endregion

        #region 系统帮助
        /// <summary>
        /// Shows the About dialog modally with this window as owner, so the main window is blocked
        /// until it is dismissed.
        /// </summary>
        private void 关于生财宝ToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            FormAbout queryForm = new FormAbout();
            queryForm.ShowDialog(this);
        }
        #endregion

        #region 系统功能
        private void 打开高级功能ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// The toolbar button forwards to the menu item's handler, so both entry points share one
        /// behavior.
        /// </summary>
        private void toolStripButtonSystemFunctionSetup_Click(object sender, EventArgs e)
        {
            打开高级功能ToolStripMenuItem_Click(sender, e);
        }
        #endregion

        #region 商品序列号查询
        /// <summary>
        /// Opens the serial-number search window, reusing an open FormSerialNumberFinder found by
        /// Name.
        /// </summary>
        public void 序列号串号查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FormSerialNumberFinder FormSerialNumberFinder;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            this.Refresh();
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormSerialNumberFinder")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }   
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormSerialNumberFinder = new FormSerialNumberFinder();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSerialNumberFinder.MdiParent = this;
                    FormSerialNumberFinder.Show();
                }
                else
                {
                    FormSerialNumberFinder.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 往来账
        
        /// <summary>
        /// Opens the receivables summary report, reusing an open FrmAccountReceivableSummary found
        /// by Name.
        /// </summary>
        public void 应收款汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FrmAccountReceivableSummary FrmAccountReceivableSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FrmAccountReceivableSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FrmAccountReceivableSummary = new FrmAccountReceivableSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FrmAccountReceivableSummary.MdiParent = this;
                    FrmAccountReceivableSummary.Show();
                }
                else
                {
                    FrmAccountReceivableSummary.Show(dockPanel);
                }
            }
        }


        #endregion

        #region MenuItemClicked
        private void 店面视频监控ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        private void 手机短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        #endregion

        #region 往来账
        /// <summary>
        /// Opens the payables summary report, reusing an open FrmAccountDuePayoutSummary found by
        /// Name.
        /// </summary>
        public void 应付款汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FrmAccountDuePayoutSummary FrmAccountDuePayoutSummary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FrmAccountDuePayoutSummary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FrmAccountDuePayoutSummary = new FrmAccountDuePayoutSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FrmAccountDuePayoutSummary.MdiParent = this;
                    FrmAccountDuePayoutSummary.Show();
                }
                else
                {
                    FrmAccountDuePayoutSummary.Show(dockPanel);
                }
            }
        }
        #endregion

        //显示主界面
        private void toolStripButtonShowDiagram_Click(object sender, EventArgs e)
        {
            // First tries to redisplay the existing diagram window. If Show or Refresh throws, the
            // catch builds a new window, for example when the field is null or the form was
            // disposed after an earlier close. The catch takes any exception, so a failure inside
            // Refresh also leads to a new window.
            try
            {
                FormMainDiagramWindow.Show(dockPanel);
                FormMainDiagramWindow.Refresh();
            }
            catch
            {
                // The new window replaces the field, so later clicks and the closing logic work
                // with this instance.
                FormMainDiagramWindow = new FormMainDiagram(this);
                if (!menuStrip1.Visible)
                {
                    // When the main menu is hidden, removes tab pages from index 7 down to 1,
                    // leaving only page 0. Removing from the highest index downward keeps the
                    // lower indices valid. With eight pages, RemoveAt runs for 7, 6, 5, 4, 3, 2, 1
                    // and leaves one page. This needs at least eight pages, or RemoveAt(7) throws,
                    // and that exception is not inside a try.
                    for (int i = 7; i > 0; i--)
                    {
                        FormMainDiagramWindow.tabControl.TabPages.RemoveAt(i);
                    }
                }
                FormMainDiagramWindow.Show(dockPanel);
                FormMainDiagramWindow.Refresh();
            }
        }
        
        //退出
        private void FormMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // A normal close runs the prompts below. A forced close (ForceQuit true, as set by
            // ChangeUserID_Click) only calls Logout.
            if (ClassStaticData.ForceQuit == false)
            {
                // The administrator, when feedback is due, gets the feedback dialog instead of the
                // survey and confirmation path. Quitting from it logs out; otherwise the close is
                // cancelled.
                if (UserInfo.StaffName.Trim().Equals("管理员") && ClassStaticData.Feedback.IsShouldShow)
                {
                    FormUserFeedback f = new FormUserFeedback();
                    f.ShowDialog();
                    if (f.IsQuit)
                    {
                        Logout();
                    }
                    else
                    {
                        //非强制退出生财宝程序
                        e.Cancel = true;

                        if (this.FormMainDiagramWindow != null)
                        {
                            // Runs only when the close is cancelled and the diagram window exists.
                            // The null check keeps this safe to reach before the diagram was ever
                            // shown.
                            this.FormMainDiagramWindow.ChangeDHNextSTateRverse();
                        }
                    }
                }
                else
                {
                    //当系统参数设置为退出系统的时候，必须输入用户信息,且当前登录用户为管理员时执行
                    if (ClassStaticData.SystemParameter.NeedInputUserInfo
                        && UserInfo.StaffName.Trim().Equals("管理员"))
                    {
                        // Its outcome does not affect whether closing continues. The flow always
                        // goes on to the survey or the confirmation below.
                        InputUserInfo();
                    }

                    //弹出问卷调查
                    if (ClassStaticData.Survey.QuestionCount > 0)
                    {
                        // The survey is shown only when it has at least one question. Any result
                        // other than No continues the exit, so OK, Cancel, or closing the dialog
                        // all lead to Logout. Only an explicit No cancels.
                        FormSurvey f = new FormSurvey();
                        DialogResult dr = f.ShowDialog();
                        if (dr != DialogResult.No)
                        {
                            // On this path SendKQMessage is skipped only for the "POS" application
                            // name. The confirmation path further down also skips it when the name
                            // is empty, so an empty ApplicationName sends the attendance prompt
                            // here but not there.
                            if (!ClassStaticData.ApplicationName.Equals("POS"))
                            {
                                SendKQMessage();
                            }
                            Logout();
                        }
                        else
                        {
                            //放弃退出生财宝系统
                            e.Cancel = true;
                        }       
                    }
                    else
                    {
                        // The exit confirmation is used when no survey is pending. No cancels the
                        // close, and Yes goes on to the attendance prompt and Logout.
                        if (ClassStaticData.ShowMessage(this, "您是否要退出“生财宝”系统？", "请确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            //非强制退出生财宝程序
                            e.Cancel = true;

                            if (this.FormMainDiagramWindow != null)
                            {
                                this.FormMainDiagramWindow.ChangeDHNextSTateRverse();
                            }
                        }
                        else
                        {
                            if(!ClassStaticData.ApplicationName.Equals("POS") && !ClassStaticData.ApplicationName.Equals(""))
                            {
                                SendKQMessage();  
                            }
                            Logout();
                        } 
                    }

                }                
            }
            else
            {
                // The forced close skips every prompt and SendKQMessage, but still runs the
                // web-service logout.
                Logout();
            }
        }

        //发送考勤打卡信息
        private void SendKQMessage()
        {
            // The && chain short-circuits. The end-of-shift question appears only when the
            // attendance message is enabled and bound to this computer, and the message is sent
            // only on Yes. A No answer lets the exit continue without sending anything.
            if (ClassStaticData.mobileMessageParameter.KQMessageState
                && ClassStaticData.mobileMessageParameter.KQBindThisComputer
                && ClassStaticData.ShowMessage(this, "您是否要下班了？\n\n如果您现在要下班，并且不再使用生财宝系统了，请选择“是”；\n\n如果您现在是临时退出生财宝，一会儿还要登录使用生财宝，请选择“否”。", "是否下班？", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Guards against a missing messaging object. In that case a Yes answer sends
                // nothing and raises no error.
                if (ClassStaticData.mobileMessage != null)
                {
                    ClassStaticData.mobileMessage.sendKQMessage("下班", ClassStaticData.warehouseName, ClassStaticData.mobileMessageParameter, false);
                }
            }          
        }

        //退出生财宝系统时将用户退出Web Service层
        private void Logout()
        {
            // Logs out only when all three hold: Logined is true, UserID is non-empty, and
            // loginState is exactly "已登录". If any check fails, nothing is saved or sent and no
            // wait message appears.
            if (Logined && UserInfo.UserID != "" && ClassStaticData.loginState == "已登录")
            {
                string Message = "";
                ClassWaitMessage cwm = new ClassWaitMessage("正在退出，请稍候......");
                cwm.Show();

                // The empty catch swallows every failure in building the proxy, saving the menu
                // state or logging out, so a network error never blocks the exit. cwm.Hide still
                // runs afterwards in both cases.
                try
                {
                    WebServiceUser.WebServiceUser poswSUER = new WebServiceUser.WebServiceUser();
                    string url = poswSUER.Url;
                    // SetUrl receives the proxy's default Url by ref together with the configured
                    // server address. The resulting string is assigned back to the proxy before
                    // any call is made.
                    ClassData.SetUrl(ref url, ClassStaticData.SystemParameter.ServerAddress);
                    poswSUER.Url = url;

                    // Stops .NET from sending the "Expect: 100-continue" header on the POST
                    // requests that follow. ServicePointManager is static, so this applies to the
                    // whole process and not just this proxy.
                    System.Net.ServicePointManager.Expect100Continue = false;
                    ClassRAS.GetLocalHostIPAddress();

                    //收缩、展开菜单状态写入到系统参数，也就是记录
                    string menuState = "显示";
                    // Saves the opposite of the button caption's first two characters. A caption
                    // starting with "显示" saves "隐藏", and any other caption saves "显示". A caption
                    // shorter than two characters throws here, and the empty catch then skips both
                    // web calls.
                    if (toolStripButtonShowMenu.Text.Substring(0, 2).Equals("显示"))
                    {
                        menuState = "隐藏";
                    }
                    // The value is stored under the key StaffName + "菜单状态", so each staff member
                    // gets a separate entry.
                    poswSUER.SaveSystemParameter(ClassStaticData.SystemParameter.UserInfoString, UserInfo.StaffName + "菜单状态", menuState, ref Message);

                    // Message is filled by reference but never read afterwards, so a logout
                    // rejected by the server goes unnoticed.
                    poswSUER.UserLogout(ClassStaticData.SystemParameter.UserInfoString, ClassStaticData.SoftwareVersion, LocalHostIP, ref Message);
                }
                catch { }
                cwm.Hide();
            }
        }

        #region 会员储值
        /// <summary>
        /// Opens the member prepaid top-up window, reusing an open FormMemberPrepaid found by Name.
        /// It is called only from 会员卡充值ToolStripMenuItem_Click in the code shown, after that
        /// handler's feature check.
        /// </summary>
        private void OpenMemberPrepaid()
        {
            this.Refresh();
            FormMemberPrepaid FormMemberPrepaid;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMemberPrepaid")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMemberPrepaid = new FormMemberPrepaid();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMemberPrepaid.MdiParent = this;
                    FormMemberPrepaid.Show();
                }
                else
                {
                    FormMemberPrepaid.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the member prepaid ledger window, reusing an open FormMemberPrepaidBook found by
        /// Name.
        /// </summary>
        private void OpenMemberPrepaidBook()
        {
            this.Refresh();
            FormMemberPrepaidBook FormMemberPrepaidBook;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FormMemberPrepaidBook")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FormMemberPrepaidBook = new FormMemberPrepaidBook();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMemberPrepaidBook.MdiParent = this;
                    FormMemberPrepaidBook.Show();
                }
                else
                {
                    FormMemberPrepaidBook.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Shows the member-level rule dialog modally, creating a new instance every time. Being
        /// modal, it cannot be opened twice, so no MdiChildren search is needed.
        /// </summary>
        private void OpenSetMemberLevelDependPrepaid()
        {
            FormSetMemberLevelDependPrepaid FormSetMemberLevelDependPrepaid = new FormSetMemberLevelDependPrepaid();
            this.Refresh();
            FormSetMemberLevelDependPrepaid.ShowDialog();
        }
        private void 依据会员卡储值信息设置会员等级规则ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenSetMemberLevelDependPrepaid();
        }
        /// <summary>
        /// Opens top-up only when MemberFunctionState equals "开启" exactly. Any other value,
        /// including empty, shows the not-enabled message and opens nothing.
        /// </summary>
        public void 会员卡充值ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                OpenMemberPrepaid();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能使用会员卡充值功能。\n\n如果您需要对会员卡进行充值，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Calls OpenMemberPrepaidBook directly, without the feature check that the top-up handler
        /// applies.
        /// </summary>
        public void 会员卡储值明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenMemberPrepaidBook();
        }
        /// <summary>
        /// Opens the member prepaid summary report. The search string must match the form's own
        /// Name "FrmMemberPrepaidSumary", spelled as in the class name.
        /// </summary>
        private void 会员储值汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FrmMemberPrepaidSumary FrmMemberPrepaidSumary;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FrmMemberPrepaidSumary")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FrmMemberPrepaidSumary = new FrmMemberPrepaidSumary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FrmMemberPrepaidSumary.MdiParent = this;
                    FrmMemberPrepaidSumary.Show();
                }
                else
                {
                    FrmMemberPrepaidSumary.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Opens the member prepaid detail report, reusing an open FrmMemberPrepaidDetail found by
        /// Name.
        /// </summary>
        private void 会员储值明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            FrmMemberPrepaidDetail FrmMemberPrepaidDetail;
            //查找是否已打开，有则转到正在打开的窗口
            bool IsOnOpen = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (this.MdiChildren[i].Name == "FrmMemberPrepaidDetail")
                {
                    IsOnOpen = true;
                    this.MdiChildren[i].Activate();
                    break;
                }
            }
            if (!IsOnOpen)//窗口没有重复打开
            {
                FrmMemberPrepaidDetail = new FrmMemberPrepaidDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FrmMemberPrepaidDetail.MdiParent = this;
                    FrmMemberPrepaidDetail.Show();
                }
                else
                {
                    FrmMemberPrepaidDetail.Show(dockPanel);
                }
            }
        }
        /// <summary>
        /// Shows the member-function setup modally, creating a new dialog on every click.
        /// </summary>
        public void 会员管理基本参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormMemberFunctionSetup FormMemberFunctionSetup = new FormMemberFunctionSetup();
            this.Refresh();
            FormMemberFunctionSetup.ShowDialog();
        }
        #endregion
    }
}
