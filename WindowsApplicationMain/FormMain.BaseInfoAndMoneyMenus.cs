/*
 * Handles the base-information, merchandise and money menu commands of the main window. Most
 * handlers repaint, then scan MdiChildren by form Name to bring an already open screen forward.
 * Otherwise they build the screen and show it either as an MDI child or inside dockPanel,
 * depending on dockPanel.DocumentStyle. The new-book, backup, restore and password commands first
 * need FormSecurity to return OK and then show their form modally with this window as owner. The
 * system parameter command compares ClassStaticData.SystemParameter.ShowDiagram before and after
 * its modal dialog.
 */
using System;
using System.Windows.Forms;
using ClassLibraryBaseInfo.WarehouseInfo;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryPOS;
using ClassLibraryHelp;
using WindowsApplicationMain.Properties;
using ClassLibraryBaseInfo.AccountInfo;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryReport;
using WindowsApplicationMain.Security;
using WindowsApplicationMain.File;

namespace WindowsApplicationMain
{
    public partial class FormMain : Form
    {
        

        #region 启动窗口菜单调用方法


        #region 基本信息菜单调用
        /// <summary>
        /// 店铺基本信息管理
        /// </summary>
        public void 店铺基本信息ToolStripMenuItem_Click(object sender,EventArgs e)
        {
            // Forces the main window and its children to repaint at once, before the scan and
            // before the new window is built.
            Refresh();
            // Only forms in MdiChildren, those opened with MdiParent set to this window, are seen
            // by this scan. A match goes by the form's Name, so if the Name stops matching the
            // string, each click opens another copy.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormWarehouseInfo" && MdiChildren[i].Tag.ToString() == "店铺模式")
                {
                    // Reached only when both the Name and the Tag text 店铺模式 match. Because &&
                    // reads Tag only after the Name has matched, the scan relies on each open
                    // FormWarehouseInfo child having a non-null Tag. This handler sets no Tag
                    // itself.
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Same class as the warehouse screen; only the "店铺" argument and the title set here
            // differ.
            FormWarehouseInfo formWarehouseInfo = new FormWarehouseInfo("店铺", "管理");
            // The title is assigned after construction, so it replaces any title the constructor
            // set. The scan matches on Name and Tag, never on this text.
            formWarehouseInfo.Text = "店铺基本信息";
            // In SystemMdi style the screen becomes a plain MDI child, which needs this form to be
            // an MDI container or setting MdiParent throws. Any other style hosts it inside
            // dockPanel instead.
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formWarehouseInfo.MdiParent = this;
                // Show is modeless, so the handler returns at once and the screen stays open as a
                // child until it is closed.
                formWarehouseInfo.Show();
            }
            else
            {
                // Show(dockPanel) is the DockPanel Suite overload that adds the form to dockPanel
                // as a document.
                formWarehouseInfo.Show(dockPanel);
            }
        }
        /// <summary>
        /// 仓库基本信息管理
        /// </summary>
        public void 仓库基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            // The Tag check keeps this command from bringing forward an open shop screen, which
            // has the same Name.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormWarehouseInfo" && MdiChildren[i].Tag.ToString() == "仓库模式")
                {
                    // Example: if the shop screen is the only child, its Name matches but its Tag
                    // 店铺模式 fails this test, so the loop ends and a separate warehouse screen is
                    // built.
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Same class as the shop screen, opened with the "仓库" argument.
            FormWarehouseInfo formWarehouseInfo = new FormWarehouseInfo("仓库", "管理");
            // The title is set after construction, as in the shop command, and is not used by the
            // scan.
            formWarehouseInfo.Text = "仓库基本信息";
            // Uses the same placement rule as the shop command: MdiParent only under SystemMdi,
            // otherwise dockPanel.
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formWarehouseInfo.MdiParent = this;
                formWarehouseInfo.Show();
            }
            else
            {
                formWarehouseInfo.Show(dockPanel);
            }

        }

        /// <summary>
        /// 收款机基础信息管理
        /// </summary>
        public void 收款机基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormPOSInfo")
                {
                    // FormPOSInfo is matched by Name alone, with no Tag check, so any open child
                    // with that Name is reused. The loop stops at the first match.
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // The literal 管理 is passed as is; the account, bank, income category, payout category
            // and other-bargainer screens below receive the same value.
            FormPOSInfo formPOSInfo = new FormPOSInfo("管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formPOSInfo.MdiParent = this;
                formPOSInfo.Show();
            }
            else
            {
                formPOSInfo.Show(dockPanel);
            }
        }

        /// <summary>
        /// 资金账户基础信息管理
        /// </summary>
        public void 资金账户基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormAccountInfo")
                {
                    // Example: under SystemMdi, the first click builds FormAccountInfo and makes
                    // it a child. A second click finds Name FormAccountInfo in MdiChildren and
                    // lands here, so no second copy is built.
                    MdiChildren[i].Activate();
                    return;
                }
            }
            FormAccountInfo formAccountInfo = new FormAccountInfo("管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formAccountInfo.MdiParent = this;
                formAccountInfo.Show();
            }
            else
            {
                formAccountInfo.Show(dockPanel);
            }
        }
        /// <summary>
        /// 资金账户银行信息窗口调用
        /// </summary>
        private void 金融机构信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormBank")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Unlike the other record screens, this one is always made an MDI child, whatever the
            // DocumentStyle.
            FormBank formBank = new FormBank("管理");
            // Setting MdiParent here, whatever the style, requires this window to be an MDI
            // container even when dockPanel uses another DocumentStyle; otherwise the assignment
            // throws.
            formBank.MdiParent = this;
            // Shown as a plain MDI child, so it sits in the MDI client area and is not docked in
            // dockPanel.
            formBank.Show();
        }
        //资金账户收入分类操作
        public void 收入分类信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormIncomeCategory")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Built only when no child named FormIncomeCategory was found; the payout category
            // screen has its own Name, so both can be open together.
            FormIncomeCategory formIncomeCategory = new FormIncomeCategory("管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formIncomeCategory.MdiParent = this;
                formIncomeCategory.Show();
            }
            else
            {
                formIncomeCategory.Show(dockPanel);
            }
        }
        //资金账户支出分类操作
        public void 支出分类信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormPayoutCategory")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormPayoutCategory, separately from the income category screen,
            // and placed by the DocumentStyle rule.
            FormPayoutCategory formPayoutCategory = new FormPayoutCategory("管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formPayoutCategory.MdiParent = this;
                formPayoutCategory.Show();
            }
            else
            {
                formPayoutCategory.Show(dockPanel);
            }
        }
        #endregion

        #region 商品销售菜单调用
        public void 商品进货ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Neither sender nor e is read, and the method is public, so any code holding the main
        /// window can open or bring forward the sales screen by calling it with null arguments.
        /// </summary>
        public void 商品销售ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSell")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Created with no arguments. It must carry the Name FormSell for the scan above to
            // find it on the next call.
            ClassLibraryMerchandiseOperation.Sell.FormSell formSellDetail = new ClassLibraryMerchandiseOperation.Sell.FormSell();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formSellDetail.MdiParent = this;
                formSellDetail.Show();
            }
            else
            {
                formSellDetail.Show(dockPanel);
            }
        }
        #endregion

        #region 商品库存菜单调用
        /// <summary>
        /// Opens or brings forward the FormMerchandiseStorage screen using the same scan-then-place
        /// pattern.
        /// </summary>
        public void 库存明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMerchandiseStorage")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // The namespace is written out in full because ClassLibraryMerchandiseOperation is not
            // among this file's using directives.
            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorage formMerchandiseStorage = new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorage();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formMerchandiseStorage.MdiParent = this;
                formMerchandiseStorage.Show();
            }
            else
            {
                formMerchandiseStorage.Show(dockPanel);
            }
        }
        public void 商品库存IToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            // FormMerchandiseStorage1 is a separate screen with its own Name, so it can be open at
            // the same time as FormMerchandiseStorage.
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMerchandiseStorage1")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // The local has the same name as in the previous handler, but the class here is
            // FormMerchandiseStorage1.
            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorage1 formMerchandiseStorage = 
                                new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorage1();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formMerchandiseStorage.MdiParent = this;
                formMerchandiseStorage.Show();
            }
            else
            {
                formMerchandiseStorage.Show(dockPanel);
            }
        }
        /// <summary>
        /// Neither argument is read; the handler opens or reuses the FormRedeploy screen.
        /// </summary>
        public void 商品调拨ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormRedeploy")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormRedeploy and placed by the same DocumentStyle rule as the
            // other screens.
            ClassLibraryMerchandiseOperation.Redeploy.FormRedeploy formRedeploy = new ClassLibraryMerchandiseOperation.Redeploy.FormRedeploy();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formRedeploy.MdiParent = this;
                formRedeploy.Show();
            }
            else
            {
                formRedeploy.Show(dockPanel);
            }
        }

        /// <summary>
        /// 商品盈亏
        /// </summary>
        public void 库存商品盈亏ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormPAL")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Constructed with a string and two null arguments. The scan above reuses any open
            // FormPAL, whatever arguments it was opened with.
            ClassLibraryMerchandiseOperation.PAL.FormPAL formPAL = new ClassLibraryMerchandiseOperation.PAL.FormPAL("",null,null);
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formPAL.MdiParent = this;
                formPAL.Show();
            }
            else
            {
                formPAL.Show(dockPanel);
            }
        }
        /// <summary>
        /// Private, unlike most handlers here, so only code inside FormMain can call it directly.
        /// </summary>
        private void 商品库存初始化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormInitWarehouseStorageBalance")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
             // The literal 1 is passed unchanged. An open instance is reused without regard to the
             // value it was given.
             ClassLibraryMerchandiseOperation.MerchandiseStorage.FormInitWarehouseStorageBalance frm =
                                new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormInitWarehouseStorageBalance(1);
            // Always an MDI child, whatever the DocumentStyle, so the scan above can find it on
            // the next click.
            frm.MdiParent = this;
            // Show, not ShowDialog, so the handler returns while the window stays open.
            frm.Show();
        }

        #endregion



        #region 资金往来菜单调用

        //个人部分调用
        /// <summary>
        /// 业务往来单位管理
        /// </summary>
        public void 业务往来单位toolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormBargainer")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // The literals 往来单位模式 and 管理 are passed through unchanged. The scan reuses any child
            // named FormBargainer, whatever mode it was opened in.
            FormBargainer formBargainer = new FormBargainer("往来单位模式", "管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formBargainer.MdiParent = this;
                formBargainer.Show();
            }
            else
            {
                formBargainer.Show(dockPanel);
            }
        }

        /// <summary>
        /// 非经营性收入
        /// </summary>
        public void 非经营性收入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormOtherIncome")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // ClassLibraryMoneyOperation is written out in full because that namespace is not
            // among the using directives of this file.
            ClassLibraryMoneyOperation.OtherIncome.FormOtherIncome formOtherIncome = new ClassLibraryMoneyOperation.OtherIncome.FormOtherIncome();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formOtherIncome.MdiParent = this;
                formOtherIncome.Show();
            }
            else
            {
                formOtherIncome.Show(dockPanel);
            }
        }

        /// <summary>
        /// 应收款收款
        /// </summary>
        public void 应收款收款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormReceivableIncome")
                {
                    // Example: if the receivable income screen is already a child, the second
                    // click finds Name FormReceivableIncome here and activates it instead of
                    // building another copy.
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Built with no arguments and placed by the usual DocumentStyle branch.
            ClassLibraryMoneyOperation.ReceivableIncome.FormReceivableIncome formReceivableIncome = new ClassLibraryMoneyOperation.ReceivableIncome.FormReceivableIncome();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formReceivableIncome.MdiParent = this;
                formReceivableIncome.Show();
            }
            else
            {
                formReceivableIncome.Show(dockPanel);
            }
        }

        /// <summary>
        /// 支付应付款
        /// </summary>
        public void 支付应付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormDuePayout")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormDuePayout; this screen is independent of the receivable
            // income screens, so both can be open at once.
            ClassLibraryMoneyOperation.DuePayout.FormDuePayout formDuePayout = new ClassLibraryMoneyOperation.DuePayout.FormDuePayout();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formDuePayout.MdiParent = this;
                formDuePayout.Show();
            }
            else
            {
                formDuePayout.Show(dockPanel);
            }
        }

        /// <summary>
        /// 系统参数设置
        /// </summary>
        public void 系统参数ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Read before the dialog opens, so that a change made in the dialog can be detected
            // once it closes.
            bool showDiagram = ClassLibraryData.ClassStaticData.SystemParameter.ShowDiagram;
            Refresh();
            // No reuse scan is needed: the dialog is modal, so the main window waits here until it
            // closes and only one can be open.
            FormSystemParameter formSystemParameter = new FormSystemParameter();
            // The returned DialogResult is not used; only the flag comparison below decides what
            // happens. Example: if a save unchecks the diagram box, ShowDiagram goes from true to
            // false, differs from the copy and the message appears. Cancel or a failed save leaves
            // the flag alone, so nothing is shown.
            formSystemParameter.ShowDialog(this);
            // The graphic navigation setting is applied only at login, so a change just tells the
            // user to log in again instead of rebuilding the screen now.
            if (ClassLibraryData.ClassStaticData.SystemParameter.ShowDiagram != showDiagram)
            {
                // Only ShowDiagram is compared, so changing just the price setting shows no
                // message.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您修改了“使用图形导航界面”的设置，该设置在下次登录后生效。", "需要重新启动生财宝", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 资金账户明细账
        /// </summary>
        public void 资金账户明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMoneyAccountBook")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // FormMoneyAccountBook has no namespace prefix here, so it is resolved through one of
            // the using directives at the top.
            FormMoneyAccountBook formMoneyAccountBook = new FormMoneyAccountBook();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formMoneyAccountBook.MdiParent = this;
                formMoneyAccountBook.Show();
            }
            else
            {
                formMoneyAccountBook.Show(dockPanel);
            }
        }

        //转账
        public void toolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormVirement")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormVirement and placed like the other money screens.
            ClassLibraryMoneyOperation.Virement.FormVirement formVirement = new ClassLibraryMoneyOperation.Virement.FormVirement();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formVirement.MdiParent = this;
                formVirement.Show();
            }
            else
            {
                formVirement.Show(dockPanel);
            }
        }


        /// <summary>
        /// 启用新账套
        /// </summary>
        public void toolStripMenuItem5_Click(object sender, EventArgs e)
        {
            // New book, backup, restore and password change all sit behind this password dialog.
            // Any result but OK ends the command with nothing opened; the repaint and scan run
            // only after it passes.
            FormSecurity formSecurity = new FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                Refresh();
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i].Name == "FormClearBook")
                    {
                        MdiChildren[i].Activate();
                        return;
                    }
                }
                // Shown modally with this window as owner; the main window is also handed to the
                // constructor.
                FormClearBook formClearBook = new FormClearBook(this);
                formClearBook.ShowDialog(this);
            }

        }
        /// <summary>
        /// 备份中心服务
        /// </summary>
        public void toolStripMenuItem7_Click(object sender, EventArgs e)
        {
            // Same password gate as the new-book command; a cancelled dialog opens nothing.
            FormSecurity formSecurity = new FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                Refresh();
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i].Name == "FormBackupCenter")
                    {
                        MdiChildren[i].Activate();
                        return;
                    }
                }
                // Modal, with the main window passed both to the constructor and as owner.
                FormBackupCenter formBackupCenter = new FormBackupCenter(this);
                formBackupCenter.ShowDialog(this);
            }

        }
        /// <summary>
        /// 恢复中心服务
        /// </summary>
        public void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            // Same password gate as backup; restore opens only after OK.
            FormSecurity formSecurity = new FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                Refresh();
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i].Name == "FormRestoreCenter")
                    {
                        MdiChildren[i].Activate();
                        return;
                    }
                }
                // FormRestoreCenter also receives this window through its constructor and is shown
                // with it as owner.
                FormRestoreCenter formRestoreCenter = new FormRestoreCenter(this);
                formRestoreCenter.ShowDialog(this);
            }
        }
        /// <summary>
        /// 更改密码
        /// </summary>
        public void toolStripMenuItem6_Click(object sender, EventArgs e)
        {
            // Changing the password also needs the current password dialog to return OK first.
            FormSecurity formSecurity = new FormSecurity();
            if (formSecurity.ShowDialog() == DialogResult.OK)
            {
                Refresh();
                for (int i = 0; i < MdiChildren.Length; i++)
                {
                    if (MdiChildren[i].Name == "FormChangePassword")
                    {
                        MdiChildren[i].Activate();
                        return;
                    }
                }
                // Unlike the new-book, backup and restore forms, this one is built without the
                // main window as an argument.
                FormChangePassword formChangePassword = new FormChangePassword();
                // Modal; the main window waits until the password form closes.
                formChangePassword.ShowDialog(this);
            }
        }

        //应收应付款部分调用
        public void toolStripMenuItem3_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormReceivableIncomeBook")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // The Name FormReceivableIncomeBook differs from that of the receivable income entry
            // screen, so both can be open together.
            ClassLibraryMoneyOperation.ReceivableIncome.FormReceivableIncomeBook formReceivableIncomeBook = new ClassLibraryMoneyOperation.ReceivableIncome.FormReceivableIncomeBook();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formReceivableIncomeBook.MdiParent = this;
                formReceivableIncomeBook.Show();
            }
            else
            {
                formReceivableIncomeBook.Show(dockPanel);
            }
        }


        /// <summary>
        /// 往来单位账目初始化管理
        /// </summary>
        private void 往来单位账目初始化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormChooseInitBook")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }

            // Built with no arguments. The full namespace is written out even though
            // ClassLibraryBaseInfo.BargainerInfo is imported above.
            ClassLibraryBaseInfo.BargainerInfo.FormChooseInitBook formChooseInitBook = new ClassLibraryBaseInfo.BargainerInfo.FormChooseInitBook();
            // Modal with this window as owner; the handler returns only after the dialog closes.
            formChooseInitBook.ShowDialog(this);
           
        }

        private void 关于浩莲生财宝ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }


        /// <summary>
        /// 资金往来明细账
        /// </summary>
        public void 资金往来明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMoneyBLBook")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormMoneyBLBook and placed by the DocumentStyle rule.
            ClassLibraryMoneyOperation.BLMoney.FormMoneyBLBook formMoneyBLBook = new ClassLibraryMoneyOperation.BLMoney.FormMoneyBLBook();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formMoneyBLBook.MdiParent = this;
                formMoneyBLBook.Show();
            }
            else
            {
                formMoneyBLBook.Show(dockPanel);
            }
        }

        /// <summary>
        /// 营业外往来单位管理
        /// </summary>
        private void toolStripMenuItem13_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                //判断要激活的窗口是否已经存在
                if (MdiChildren[i].Name == "FormOtherBargainer")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // This screen is separate from FormBargainer by Name and is opened with the single
            // argument 管理.
            FormOtherBargainer formOtherBargainer = new FormOtherBargainer("管理");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formOtherBargainer.MdiParent = this;
                formOtherBargainer.Show();
            }
            else
            {
                formOtherBargainer.Show(dockPanel);
            }
        }
        private void toolStripMenuItem16_Click(object sender, EventArgs e)
        {

        }
        private void toolStripMenuItem15_Click(object sender, EventArgs e)
        {
            

        }

        #endregion

        #region ecxel插件调用

        /// <summary>
        /// 商品交易往来余额表
        /// </summary>
        public void 根据供货商查看ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMerchandiseBLBalanceList")
                {
                    MdiChildren[i].Activate(); return;
                }
            }
            // Constructed with a string argument, which is empty here. Reuse by Name ignores it.
            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseBLBalanceList formMerchandiseBLBalanceList = new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseBLBalanceList("");
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formMerchandiseBLBalanceList.MdiParent = this;
                formMerchandiseBLBalanceList.Show();
            }
            else
            {
                formMerchandiseBLBalanceList.Show(dockPanel);
            }
        }

        /// <summary>
        /// 一般付款
        /// </summary>
        public void 一般付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormOtherPayout")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormOtherPayout; built with no arguments and placed by the
            // DocumentStyle rule.
            ClassLibraryMoneyOperation.OtherPayout.FormOtherPayout formOtherPayout = new ClassLibraryMoneyOperation.OtherPayout.FormOtherPayout();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formOtherPayout.MdiParent = this;
                formOtherPayout.Show();
            }
            else
            {
                formOtherPayout.Show(dockPanel);
            }
        }

        /// <summary>
        /// 摊销付款
        /// </summary>
        public void 摊销付款ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormAmortize")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormAmortize; built with no arguments and placed by the
            // DocumentStyle rule.
            ClassLibraryMoneyOperation.Amortize.FormAmortize formAmortize = new ClassLibraryMoneyOperation.Amortize.FormAmortize();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formAmortize.MdiParent = this;
                formAmortize.Show();
            }
            else
            {
                formAmortize.Show(dockPanel);
            }
        }

        /// <summary>
        /// 借入资金
        /// </summary>
        public void 借入资金ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormBorrowMoney")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Borrowing, repaying borrowed money, lending and taking back lent money each have
            // their own form and Name, so all four can be open at once.
            ClassLibraryMoneyOperation.BorrowMoney.FormBorrowMoney formBorrowMoney = new ClassLibraryMoneyOperation.BorrowMoney.FormBorrowMoney();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formBorrowMoney.MdiParent = this;
                formBorrowMoney.Show();
            }
            else
            {
                formBorrowMoney.Show(dockPanel);
            }
        }

        /// <summary>
        /// 还出资金
        /// </summary>
        public void 还出资金ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormReturnBorrowMoney")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormReturnBorrowMoney, which is distinct from FormBorrowMoney.
            ClassLibraryMoneyOperation.ReturnBorrowMoney.FormReturnBorrowMoney formReturnBorrowMoney = new ClassLibraryMoneyOperation.ReturnBorrowMoney.FormReturnBorrowMoney();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formReturnBorrowMoney.MdiParent = this;
                formReturnBorrowMoney.Show();
            }
            else
            {
                formReturnBorrowMoney.Show(dockPanel);
            }
        }

        /// <summary>
        /// 借出资金
        /// </summary>
        public void 借出资金ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormLoanMoney")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormLoanMoney; built with no arguments.
            ClassLibraryMoneyOperation.LoanMoney.FormLoanMoney formLoanMoney = new ClassLibraryMoneyOperation.LoanMoney.FormLoanMoney();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formLoanMoney.MdiParent = this;
                formLoanMoney.Show();
            }
            else
            {
                formLoanMoney.Show(dockPanel);
            }
        }

        /// <summary>
        /// 还入资金
        /// </summary>
        public void 还入资金ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Refresh();
            for (int i = 0; i < MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormReturnLoanMoney")
                {
                    MdiChildren[i].Activate();
                    return;
                }
            }
            // Matched by the Name FormReturnLoanMoney, which is distinct from FormLoanMoney, and
            // placed like the other money screens.
            ClassLibraryMoneyOperation.ReturnLoanMoney.FormReturnLoanMoney formReturnLoanMoney = new ClassLibraryMoneyOperation.ReturnLoanMoney.FormReturnLoanMoney();
            if (dockPanel.DocumentStyle == WinFormsUI.Docking.DocumentStyle.SystemMdi)
            {
                formReturnLoanMoney.MdiParent = this;
                formReturnLoanMoney.Show();
            }
            else
            {
                formReturnLoanMoney.Show(dockPanel);
            }
        }
        #endregion

        #endregion
    }
}
