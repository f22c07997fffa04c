/*
 * Menu click handlers on the main window that open forms from the ClassLibraryReport,
 * ClassLibraryBaseInfo and ClassLibraryMember libraries, keeping each form to a single instance.
 * Each handler with a body first repaints the main form. It then scans MdiChildren for a form
 * whose Name equals a fixed literal and activates the first match, building a new instance only
 * when nothing matches. A new form is attached according to dockPanel.DocumentStyle: in SystemMdi
 * style it becomes a classic MDI child of this form, and in any other style it is shown through
 * Show(dockPanel). The handlers share no state of their own beyond MdiChildren and dockPanel, and
 * the handler that opens FormPresent also requires a system parameter to hold one exact value.
 */
using System;
using System.Windows.Forms;
using WinFormsUI.Docking;

namespace WindowsApplicationMain
{
    partial class FormMain
    {
        /// <summary>
        /// Opens FormGoodsTypePrint from the BELDATIXReport library, or brings an already open one
        /// to the front. It is public, and because sender and e are never read, other code can call
        /// it directly, even with null arguments.
        /// </summary>
        public void 商品类别进货表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Control.Refresh invalidates the main form and its child controls and repaints them
            // at once, so this repaint finishes before the child lookup and any form construction
            // begin.
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsTypePrint FormGoodsTypePrintNew;
            bool ShowMenuChild = false;
            // Linear scan of the MDI children in array order. With no children open, 0 < 0 fails
            // at once, the body never runs, the flag stays false and a new form is always created.
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The match uses the form's Name property with ordinal, case-sensitive string
                // equality. The form's Name must therefore equal this literal exactly; if it
                // differed, every click would add another instance.
                if (MdiChildren[i].Name == "FormGoodsTypePrint")
                {
                    ShowMenuChild = true;
                    // Activate brings the existing child to the front and gives it focus. Because
                    // of the break that follows, if two children share the name, only the one at
                    // the lowest index is activated.
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormGoodsTypePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsTypePrint();
                // In SystemMdi style the form becomes a classic MDI child. MdiParent is set before
                // Show so the window first appears inside this form's MDI client area and not as a
                // separate top-level window.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormGoodsTypePrintNew.MdiParent = this;
                    FormGoodsTypePrintNew.Show();
                }
                else
                {
                    // In any other DocumentStyle, the new form is handed to dockPanel instead of
                    // getting an MdiParent, and the dock panel decides where it appears.
                    FormGoodsTypePrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Same single-instance handler for FormNoPayStockPrint from BELDATIXReport. Worked
        /// example: with children named FormSalePrint and FormNoPayStockPrint, i = 0 fails, i = 1
        /// matches, that form is activated, and no new form is built.
        /// </summary>
        public void Report进货单据列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormNoPayStockPrint FormNoPayStockPrintNew;
            // ShowMenuChild records whether the scan found an existing instance. It starts false,
            // so an empty or non-matching child list leads to construction.
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormNoPayStockPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                // Built with the parameterless constructor, and only when no match was found, so
                // one click creates at most one new form.
                FormNoPayStockPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormNoPayStockPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormNoPayStockPrintNew.MdiParent = this;
                    FormNoPayStockPrintNew.Show();
                }
                else
                {
                    FormNoPayStockPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStockStaffSummary, which comes from the TALREFENReport namespace
        /// and not from BELDATIXReport. If the form is renamed or moved, the scan literal and the
        /// constructed type must change together.
        /// </summary>
        public void 员工进货汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockStaffSummary FormStockStaffSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStockStaffSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStockStaffSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockStaffSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    // Setting MdiParent requires this form to be an MDI container; Windows Forms
                    // rejects an MdiParent that is not one. The SystemMdi branch therefore depends
                    // on the main form being configured that way.
                    FormStockStaffSummaryNew.MdiParent = this;
                    FormStockStaffSummaryNew.Show();
                }
                else
                {
                    FormStockStaffSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormStockStaffDetail from TALREFENReport. Its
        /// lookup literal differs from the one for FormStockStaffSummary, so both forms can be open
        /// at the same time.
        /// </summary>
        private void 员工进货明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockStaffDetail FormStockStaffDetailNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The lookup depends on the Name property that the form sets for itself. The
                // form's class name is never consulted, so renaming the class alone does not
                // change matching.
                if (MdiChildren[i].Name == "FormStockStaffDetail")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStockStaffDetailNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockStaffDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStockStaffDetailNew.MdiParent = this;
                    FormStockStaffDetailNew.Show();
                }
                else
                {
                    FormStockStaffDetailNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStockYearSummary from TALREFENReport. The constructor takes no
        /// arguments and the handler passes nothing else to the form.
        /// </summary>
        public void 进货年报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockYearSummary FormStockYearSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStockYearSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStockYearSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockYearSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStockYearSummaryNew.MdiParent = this;
                    FormStockYearSummaryNew.Show();
                }
                else
                {
                    FormStockYearSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormNoPaySellPrint from BELDATIXReport, following the same search,
        /// activate-or-create sequence as the other report handlers.
        /// </summary>
        public void Report销售单列表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Declared before the search but assigned only in the not-found branch. It is a local
            // variable, so FormMain keeps no field reference to the new form after the handler
            // returns.
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormNoPaySellPrint FormNoPaySellPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormNoPaySellPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormNoPaySellPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormNoPaySellPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormNoPaySellPrintNew.MdiParent = this;
                    FormNoPaySellPrintNew.Show();
                }
                else
                {
                    FormNoPaySellPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleWarehouseSummary from TALREFENReport. Matching is by name
        /// only, so a form of another type that happened to carry this Name would be activated in
        /// its place.
        /// </summary>
        public void 仓库销售汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleWarehouseSummary FormSaleWarehouseSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // A child named formsalewarehousesummary would not match this literal, because ==
                // compares the two strings ordinally and case-sensitively.
                if (MdiChildren[i].Name == "FormSaleWarehouseSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleWarehouseSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleWarehouseSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleWarehouseSummaryNew.MdiParent = this;
                    FormSaleWarehouseSummaryNew.Show();
                }
                else
                {
                    FormSaleWarehouseSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleWarehouseDetail from TALREFENReport;
        /// sender and e are not used.
        /// </summary>
        private void 仓库销售明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleWarehouseDetail FormSaleWarehouseDetailNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleWarehouseDetail")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleWarehouseDetailNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleWarehouseDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleWarehouseDetailNew.MdiParent = this;
                    FormSaleWarehouseDetailNew.Show();
                }
                else
                {
                    FormSaleWarehouseDetailNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleCustomerSummary from TALREFENReport. It is public, so code
        /// outside the menu can open the same single instance by calling it.
        /// </summary>
        public void 客户销售汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleCustomerSummary FormSaleCustomerSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleCustomerSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            // This block is reached after the loop either ran to the end without a match or never
            // ran at all. A match sets the flag to true and breaks out, so this block is skipped.
            if (ShowMenuChild == false)
            {
                FormSaleCustomerSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleCustomerSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleCustomerSummaryNew.MdiParent = this;
                    FormSaleCustomerSummaryNew.Show();
                }
                else
                {
                    FormSaleCustomerSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleCustomerDetail from TALREFENReport.
        /// </summary>
        private void 客户销售明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleCustomerDetail FormSaleCustomerDetailNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleCustomerDetail")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleCustomerDetailNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleCustomerDetail();
                // DocumentStyle is read at the moment of the click. A style change on dockPanel
                // therefore affects only how forms opened later are attached by this branch.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleCustomerDetailNew.MdiParent = this;
                    FormSaleCustomerDetailNew.Show();
                }
                else
                {
                    FormSaleCustomerDetailNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleTypePrint from BELDATIXReport.
        /// </summary>
        public void 商品类别销售表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleTypePrint FormSaleTypePrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // The literal here differs from FormGoodsTypePrint in the first handler, so these
                // two forms are tracked separately and can coexist.
                if (MdiChildren[i].Name == "FormSaleTypePrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleTypePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleTypePrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleTypePrintNew.MdiParent = this;
                    FormSaleTypePrintNew.Show();
                }
                else
                {
                    FormSaleTypePrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSalePrint from BELDATIXReport.
        /// </summary>
        public void 商品销售汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSalePrint FormSalePrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSalePrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                // Construction runs on the UI thread inside the click event, so any work the
                // constructor does delays the appearance of the window.
                FormSalePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSalePrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSalePrintNew.MdiParent = this;
                    FormSalePrintNew.Show();
                }
                else
                {
                    FormSalePrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleDetailPrint from BELDATIXReport.
        /// </summary>
        private void 商品销售明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleDetailPrint FormSaleDetailPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleDetailPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleDetailPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleDetailPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleDetailPrintNew.MdiParent = this;
                    FormSaleDetailPrintNew.Show();
                }
                else
                {
                    FormSaleDetailPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleStaffPrint. This one is taken from
        /// BELDATIXReport, while the staff purchase forms above come from TALREFENReport.
        /// </summary>
        private void 员工销售汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleStaffPrint FormSaleStaffPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleStaffPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleStaffPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleStaffPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleStaffPrintNew.MdiParent = this;
                    FormSaleStaffPrintNew.Show();
                }
                else
                {
                    FormSaleStaffPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleStaffDetailPrint from BELDATIXReport.
        /// </summary>
        private void 员工销售明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleStaffDetailPrint FormSaleStaffDetailPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                // Example: if FormSaleStaffPrint is open but FormSaleStaffDetailPrint is not, the
                // names differ, nothing matches, and a new detail form is created next to the open
                // one.
                if (MdiChildren[i].Name == "FormSaleStaffDetailPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleStaffDetailPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleStaffDetailPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleStaffDetailPrintNew.MdiParent = this;
                    FormSaleStaffDetailPrintNew.Show();
                }
                else
                {
                    FormSaleStaffDetailPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleYearSummary from TALREFENReport. It is tracked by its own
        /// name, separately from FormStockYearSummary.
        /// </summary>
        public void 销售年报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleYearSummary FormSaleYearSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleYearSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleYearSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleYearSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleYearSummaryNew.MdiParent = this;
                    FormSaleYearSummaryNew.Show();
                }
                else
                {
                    FormSaleYearSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSalePOSOrder from BELDATIXReport.
        /// </summary>
        private void pOS销售排行表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSalePOSOrder FormSalePOSOrderNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSalePOSOrder")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSalePOSOrderNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSalePOSOrder();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSalePOSOrderNew.MdiParent = this;
                    FormSalePOSOrderNew.Show();
                }
                else
                {
                    FormSalePOSOrderNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleProfitBillPrint from BELDATIXReport.
        /// </summary>
        public void 销售按单毛利表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleProfitBillPrint FormSaleProfitBillPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleProfitBillPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleProfitBillPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleProfitBillPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleProfitBillPrintNew.MdiParent = this;
                    FormSaleProfitBillPrintNew.Show();
                }
                else
                {
                    FormSaleProfitBillPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleProfitSummary from TALREFENReport.
        /// </summary>
        public void 销售毛利汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleProfitSummary FormSaleProfitSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleProfitSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleProfitSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleProfitSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleProfitSummaryNew.MdiParent = this;
                    FormSaleProfitSummaryNew.Show();
                }
                else
                {
                    FormSaleProfitSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormSaleProfitDetail from TALREFENReport.
        /// </summary>
        private void 销售毛利明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleProfitDetail FormSaleProfitDetailNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleProfitDetail")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleProfitDetailNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormSaleProfitDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleProfitDetailNew.MdiParent = this;
                    FormSaleProfitDetailNew.Show();
                }
                else
                {
                    FormSaleProfitDetailNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleCustomerAnalysePrint from BELDATIXReport.
        /// </summary>
        public void 客户销售分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleCustomerAnalysePrint FormSaleCustomerAnalysePrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleCustomerAnalysePrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleCustomerAnalysePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleCustomerAnalysePrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleCustomerAnalysePrintNew.MdiParent = this;
                    FormSaleCustomerAnalysePrintNew.Show();
                }
                else
                {
                    FormSaleCustomerAnalysePrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormSaleGoodsAnalysePrint from BELDATIXReport.
        /// </summary>
        public void 商品销售分析ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleGoodsAnalysePrint FormSaleGoodsAnalysePrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSaleGoodsAnalysePrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormSaleGoodsAnalysePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormSaleGoodsAnalysePrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSaleGoodsAnalysePrintNew.MdiParent = this;
                    FormSaleGoodsAnalysePrintNew.Show();
                }
                else
                {
                    FormSaleGoodsAnalysePrintNew.Show(dockPanel);
                }
            }
        }

        private void toolStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Private handler that opens or activates FormOtherStoragePrint from BELDATIXReport.
        /// </summary>
        private void 仓库调拨汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormOtherStoragePrint FormOtherStoragePrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormOtherStoragePrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormOtherStoragePrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormOtherStoragePrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormOtherStoragePrintNew.MdiParent = this;
                    FormOtherStoragePrintNew.Show();
                }
                else
                {
                    FormOtherStoragePrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormOtherStorageDetailPrint from BELDATIXReport.
        /// </summary>
        private void 仓库调拨明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormOtherStorageDetailPrint FormOtherStorageDetailPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormOtherStorageDetailPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormOtherStorageDetailPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormOtherStorageDetailPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormOtherStorageDetailPrintNew.MdiParent = this;
                    FormOtherStorageDetailPrintNew.Show();
                }
                else
                {
                    FormOtherStorageDetailPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStorageByWarehouse from BELDATIXReport.
        /// </summary>
        public void 分仓库存报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageByWarehouse FormStorageByWarehouseNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageByWarehouse")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageByWarehouseNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageByWarehouse();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageByWarehouseNew.MdiParent = this;
                    FormStorageByWarehouseNew.Show();
                }
                else
                {
                    FormStorageByWarehouseNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStorageByGoods from BELDATIXReport.
        /// </summary>
        public void 商品货位报表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageByGoods FormStorageByGoodsNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageByGoods")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageByGoodsNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageByGoods();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageByGoodsNew.MdiParent = this;
                    FormStorageByGoodsNew.Show();
                }
                else
                {
                    FormStorageByGoodsNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStorageSummary from TALREFENReport.
        /// </summary>
        public void 库存汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageSummary FormStorageSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageSummaryNew.MdiParent = this;
                    FormStorageSummaryNew.Show();
                }
                else
                {
                    FormStorageSummaryNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Private handler that opens or activates FormStorageDetail from TALREFENReport.
        /// </summary>
        private void 库存明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageDetail FormStorageDetailNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageDetail")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageDetailNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageDetail();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageDetailNew.MdiParent = this;
                    FormStorageDetailNew.Show();
                }
                else
                {
                    FormStorageDetailNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStorageNumPrint from BELDATIXReport.
        /// </summary>
        public void 库存数量分类表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageNumPrint FormStorageNumPrintNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageNumPrint")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageNumPrintNew = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormStorageNumPrint();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageNumPrintNew.MdiParent = this;
                    FormStorageNumPrintNew.Show();
                }
                else
                {
                    FormStorageNumPrintNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormStorageTypeSummary from TALREFENReport.
        /// </summary>
        public void 商品类别库存表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageTypeSummary FormStorageTypeSummaryNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormStorageTypeSummary")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                FormStorageTypeSummaryNew = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStorageTypeSummary();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormStorageTypeSummaryNew.MdiParent = this;
                    FormStorageTypeSummaryNew.Show();
                }
                else
                {
                    FormStorageTypeSummaryNew.Show(dockPanel);
                }
            }
        }

        public void 店面视频监视ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 摄像机购买及安装方法ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens or activates FormSetPresent from ClassLibraryBaseInfo.Member. Unlike the
        /// FormPresent handler below, it does not check MemberFunctionState, so it opens whatever
        /// that parameter holds.
        /// </summary>
        private void 赠品设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormSetPresent")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                // Here the variable is declared inside the not-found branch, so it exists only
                // when a new form is actually built.
                ClassLibraryBaseInfo.Member.FormSetPresent FormSetPresentNew;
                FormSetPresentNew = new ClassLibraryBaseInfo.Member.FormSetPresent();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormSetPresentNew.MdiParent = this;
                    FormSetPresentNew.Show();
                }
                else
                {
                    FormSetPresentNew.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// Opens or activates FormPresent from ClassLibraryMember.Member, but only when the system
        /// parameter MemberFunctionState holds the exact literal checked below. Otherwise it shows
        /// an information message and opens nothing.
        /// </summary>
        public void 派发赠品ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exact ordinal comparison against the literal 开启. Any other text, including extra
            // whitespace or null, takes the else branch, and the string == operator compares a
            // null value without throwing.
            if (ClassLibraryData.ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                // The repaint happens only on the enabled path. The refusal path shows its message
                // without refreshing the main form first.
                this.Refresh();
                ClassLibraryMember.Member.FormPresent FormPresentNew;
                bool ShowMenuChild = false;
                for (int i = 0; i < this.MdiChildren.Length; i++)
                {
                    // The scan runs only after the feature check passes. When the parameter later
                    // changes away from the literal, an already open FormPresent stays open, and
                    // this handler shows the message instead of activating it.
                    if (MdiChildren[i].Name == "FormPresent")
                    {
                        ShowMenuChild = true;
                        MdiChildren[i].Activate();
                        break;
                    }
                }

                if (ShowMenuChild == false)
                {
                    FormPresentNew = new ClassLibraryMember.Member.FormPresent();
                    if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        FormPresentNew.MdiParent = this;
                        FormPresentNew.Show();
                    }
                    else
                    {
                        FormPresentNew.Show(dockPanel);
                    }
                }
            }
            else
            {
                // ShowMessage receives this form as owner, an OK button and the information icon.
                // The text says the member management function is not enabled and points to the
                // member management settings menu to enable it.
                ClassLibraryData.ClassStaticData.ShowMessage(this, "您现在尚未开通会员管理功能，您不能派发赠品。\n\n如果您需要派发赠品，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// Opens or activates FormMemberIntegralBook from ClassLibraryBaseInfo.Member. Unlike the
        /// FormPresent handler, it does not check MemberFunctionState.
        /// </summary>
        public void 会员积分明细账ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();
            ClassLibraryBaseInfo.Member.FormMemberIntegralBook FormMemberIntegralBookNew;
            bool ShowMenuChild = false;
            for (int i = 0; i < this.MdiChildren.Length; i++)
            {
                if (MdiChildren[i].Name == "FormMemberIntegralBook")
                {
                    ShowMenuChild = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (ShowMenuChild == false)
            {
                // The new instance is created only when no child named FormMemberIntegralBook was
                // found, so repeated clicks reuse the open form.
                FormMemberIntegralBookNew = new ClassLibraryBaseInfo.Member.FormMemberIntegralBook();
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMemberIntegralBookNew.MdiParent = this;
                    FormMemberIntegralBookNew.Show();
                }
                else
                {
                    FormMemberIntegralBookNew.Show(dockPanel);
                }
            }
        }
    }
}
