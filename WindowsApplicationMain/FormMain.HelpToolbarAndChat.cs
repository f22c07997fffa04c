/*
 * Opens the main window's child forms, help links and chat features, and keeps the toolbar in step
 * with the menus. Most menu handlers open a form only once: they search MdiChildren for a form
 * with a given Name and activate it if it is there. Otherwise they create the form and show it as
 * a classic MDI child or inside dockPanel, depending on its DocumentStyle; some open modal dialogs
 * instead. Help items start the shell on a web address, and configured addresses are resolved
 * through a three-step fallback on ClassStaticData.SystemParameter. A chat menu item named 留言 is
 * added at runtime: timerChat polls for unread messages, while timerChangeColor flashes that item
 * and toolStripButton1, and SetMenuFlash and EnableCheckMessage are handed to the message form as
 * callbacks.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Management;
using System.Windows.Forms;
using WinFormsUI.Docking;
using ClassLibraryData;
using ClassLibraryOperation;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryMessagerCenter.Message;


namespace WindowsApplicationMain
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// 显示按商品查看余额表窗体的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 根据商品查看ToolStripMenuItem3_Click(Object sender, EventArgs e)
        {
            // Repaints the main window right away, before the child search and form construction
            // below run on the UI thread.
            this.Refresh();

            // Only declared here; it is assigned only when no open child with a matching Name is
            // found.
            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseBLBalanceList2 frmMerchandiseBLBalanceList2;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            // The match is on Form.Name against a literal, not on the form's type, so the literal
            // must equal the Name the child form gives itself; otherwise every click opens another
            // copy.
            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有按商品查看余额表的窗体
            {
                if (MdiChildren[i].Name == "FormMerchandiseBLBalanceList2")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    // Activating the existing child brings it to the front instead of creating a
                    // second instance, and break stops at the first match.
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                // The constructor is passed an empty string here; the meaning of that argument
                // lies in the form's own code.
                frmMerchandiseBLBalanceList2 = new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseBLBalanceList2("");

                // SystemMdi uses the plain MDI parent/child relation of WinForms; any other
                // DocumentStyle hands the form to dockPanel, which places it as a docked document.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    frmMerchandiseBLBalanceList2.MdiParent = this;
                    frmMerchandiseBLBalanceList2.Show();
                }
                else
                {
                    frmMerchandiseBLBalanceList2.Show(dockPanel);
                }
            }
        }

        #region 菜单“帮助”下的功能按钮：帮助ToolStripMenuItem1_Click
        /// <summary>
        /// 菜单“帮助”下的功能按钮：执行打开生财宝在线教学系统页面的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void 帮助ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Process.Start with a web address hands it to the shell, which opens it in the
            // system's default browser.
            System.Diagnostics.Process.Start("http://www.retail-suite.example/index.php/chaozhiban-jiaoxue");      //执行语句，以IE浏览器打开生财宝在线教学系统页面的动作
        }
        #endregion

        #region 菜单“帮助”下的功能按钮：用户反馈意见ToolStripMenuItem_Click
        /// <summary>
        /// 菜单“帮助”下的功能按钮：执行打开生财宝在线交流系统页面的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void 用户反馈意见ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The address is resolved again on every click, so a value set in SystemParameter
            // after startup takes effect without a restart.
            string SCBDiscusURL = GetSCBDiscusURL();

            System.Diagnostics.Process.Start(SCBDiscusURL);      //执行语句，以IE浏览器打开生财宝在线交流系统页面的动作
        }

        /// <summary>
        /// 构造获取生财宝在线交流网址的函数
        /// </summary>
        /// <returns>函数返回“生财宝在线交流网址”</returns>
        private String GetSCBDiscusURL()
        {
            // Resolution order: a non-empty cached SCBDiscusURL wins. Otherwise
            // SystemParameter.GetSCBDiscusURL is tried, and after a true return the property is
            // read back. Otherwise the default is used. For example, with an empty cache and a
            // false lookup, the default is returned.
            string str_Value = "";

            // Receives any warning text from the lookup by ref; this method does not show or
            // return it.
            string strWarning = "";

            //若系统还未记录在线交流的网址
            if (ClassStaticData.SystemParameter.SCBDiscusURL.Equals(""))
            {
                //若对应于主程序入口参数的本地文件有在线交流的网址,则不采用默认网址,采用对应于本地文件的网址
                if (ClassStaticData.SystemParameter.GetSCBDiscusURL(ref strWarning))
                {
                    // Read back after a true return, so this branch relies on the lookup having
                    // stored the address into SCBDiscusURL.
                    str_Value = ClassStaticData.SystemParameter.SCBDiscusURL;
                }
                else  //若对应于主程序入口参数的本地文件没有在线交流网址时,则采用默认的网址
                {
                    str_Value = ClassStaticData.SystemParameter.SCBDiscusURLDefault;
                }
            }
            else  //若系统已经设置过访问在线交流的网址,则采用这个网址
            {
                str_Value = ClassStaticData.SystemParameter.SCBDiscusURL;
            }

            return str_Value;
        }
        #endregion 菜单“帮助”下的功能按钮：用户反馈意见ToolStripMenuItem_Click

        #region 菜单“帮助”下的功能按钮：访问浩莲主页ToolStripMenuItem_Click
        /// <summary>
        /// 菜单“帮助”下的功能按钮：执行打开公司网站主页页面的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void 访问浩莲主页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same cached/looked-up/default order as the feedback link, but through the
            // SCBWebSiteURL group of properties.
            string SCBWebSiteURL = GetSCBWebSiteURL();

            System.Diagnostics.Process.Start(SCBWebSiteURL);      //执行语句，以IE浏览器打开网站主页页面的动作
        }

        /// <summary>
        /// 构造获取生财宝网站主页网址的函数
        /// </summary>
        /// <returns>函数返回“生财宝网站主页网址”</returns>
        private String GetSCBWebSiteURL()
        {
            // Empty cache plus a true GetSCBWebSiteURL gives the value just stored on
            // SystemParameter. Empty cache plus a false lookup gives SCBWebSiteURLDefault. A
            // non-empty cache skips the lookup entirely.
            string str_Value = "";

            string strWarning = "";

            //若系统还未记录网站主页的网址
            if (ClassStaticData.SystemParameter.SCBWebSiteURL.Equals(""))
            {
                //若对应于主程序入口参数的本地文件有网站主页的网址,则不采用默认网址,采用对应于本地文件的网址
                if (ClassStaticData.SystemParameter.GetSCBWebSiteURL(ref strWarning))
                {
                    str_Value = ClassStaticData.SystemParameter.SCBWebSiteURL;
                }
                else  //若对应于主程序入口参数的本地文件没有网站主页网址时,则采用默认的网址
                {
                    str_Value = ClassStaticData.SystemParameter.SCBWebSiteURLDefault;
                }
            }
            else  //若系统已经设置过访问网站主页的网址,则采用这个网址
            {
                str_Value = ClassStaticData.SystemParameter.SCBWebSiteURL;
            }

            return str_Value;
        }

        /// <summary>
        /// 构造获取员工工作记录单网址的函数
        /// </summary>
        /// <returns>函数返回“员工工作记录单网址”</returns>
        private String GetStaffOperateRecordURL()
        {
            // Applies the same three-step fallback to the StaffOperateRecordURL properties; the
            // warning text from the lookup is discarded.
            string str_Value = "";

            string strWarning = "";

            //若系统还未记录员工工作记录单的网址
            if (ClassStaticData.SystemParameter.StaffOperateRecordURL.Equals(""))
            {
                //若对应于主程序入口参数的本地文件有员工工作记录单的网址,则不采用默认网址,采用对应于本地文件的网址
                if (ClassStaticData.SystemParameter.GetStaffOperateRecordURL(ref strWarning))
                {
                    str_Value = ClassStaticData.SystemParameter.StaffOperateRecordURL;
                }
                else  //若对应于主程序入口参数的本地文件没有员工工作记录单网址时,则采用默认的网址
                {
                    str_Value = ClassStaticData.SystemParameter.StaffOperateRecordURLDefault;
                }
            }
            else  //若系统已经设置过员工工作记录单的网址,则采用这个网址
            {
                str_Value = ClassStaticData.SystemParameter.StaffOperateRecordURL;
            }

            return str_Value;
        }

        /// <summary>
        /// 构造获取录像类别网址的函数
        /// </summary>
        /// <returns>函数返回“录像类别网址”</returns>
        private String GetVideoClassURL()
        {
            // Applies the same three-step fallback to the VideoClassURL properties, so all four
            // address getters behave alike when their cached value is empty.
            string str_Value = "";

            string strWarning = "";

            //若系统还未记录录像类别的网址
            if (ClassStaticData.SystemParameter.VideoClassURL.Equals(""))
            {
                //若对应于主程序入口参数的本地文件有录像类别的网址,则不采用默认网址,采用对应于本地文件的网址
                if (ClassStaticData.SystemParameter.GetVideoClassURL(ref strWarning))
                {
                    str_Value = ClassStaticData.SystemParameter.VideoClassURL;
                }
                else  //若对应于主程序入口参数的本地文件没有录像类别网址时,则采用默认的网址
                {
                    str_Value = ClassStaticData.SystemParameter.VideoClassURLDefault;
                }
            }
            else  //若系统已经设置过录像类别的网址,则采用这个网址
            {
                str_Value = ClassStaticData.SystemParameter.VideoClassURL;
            }

            return str_Value;
        }
        #endregion 菜单“帮助”下的功能按钮：访问浩莲主页ToolStripMenuItem_Click

        #region 菜单“帮助”下的功能按钮：关于生财宝ToolStripMenuItem_Click
        /// <summary>
        /// 菜单“帮助”下的功能按钮：执行显示“关于生财宝”的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void 关于生财宝ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new FormAbout instance is created on every click rather than reused.
            FormAbout frmAbout = new FormAbout();                //新建“关于”窗体的类实例

            // ShowDialog with this as owner keeps the dialog above the main window and blocks this
            // handler until it closes.
            frmAbout.ShowDialog((IWin32Window)this);             //作为模式窗体打开“关于”窗体
        }
        #endregion

        #region 显示商品库存初始化窗体的方法：商品库存初始化ToolStripMenuItem1_Click
        /// <summary>
        /// 显示商品库存初始化窗体的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 商品库存初始化ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Repaints before the lookup, as the other open-once handlers do.
            this.Refresh();

            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormInitWarehouseStorageBalance FormInitWarehouseStorageBalance;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有商品库存初始化的窗体
            {
                // The literal must match the Name set by FormInitWarehouseStorageBalance, or the
                // single-instance check never finds it.
                if (MdiChildren[i].Name == "FormInitWarehouseStorageBalance")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                // The constructor receives the integer 1; its meaning is defined by that form.
                FormInitWarehouseStorageBalance = new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormInitWarehouseStorageBalance(1);

                // Same choice as elsewhere: classic MDI child under SystemMdi, otherwise docked
                // into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormInitWarehouseStorageBalance.MdiParent = this;
                    FormInitWarehouseStorageBalance.Show();
                }
                else
                {
                    FormInitWarehouseStorageBalance.Show(dockPanel);
                }
            }
        }
        #endregion

        #region 显示往来账务初始化窗体的方法：往来账务初始化ToolStripMenuItem_Click
        /// <summary>
        /// 显示往来账务初始化窗体的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 往来账务初始化ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();

            ClassLibraryBaseInfo.BargainerInfo.FormChooseInitBook FormChooseInitBook;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有往来账务初始化的窗体
            {
                // Searches for an open child with this Name, as the other handlers do.
                if (MdiChildren[i].Name == "FormChooseInitBook")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                // Unlike the report windows, this form is not made an MDI or docked child.
                FormChooseInitBook = new FormChooseInitBook();

                // It is shown modally with the main form as owner, so the main window takes no
                // input until it closes.
                FormChooseInitBook.ShowDialog((IWin32Window)this);
            }
        }
        #endregion

        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // The toolbar button reuses the menu handler, so both entry points share one code path
            // and the same single-instance checks.
            进货ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton3_Paint(object sender, PaintEventArgs e)
        {
            // On each repaint the button copies Enabled from 商品进货ToolStripMenuItem, so an enable
            // or disable applied to that menu item shows on the toolbar the next time it paints.
            toolStripButton3.Enabled = 商品进货ToolStripMenuItem.Enabled;
        }

        private void toolStripButton6_Click(object sender, EventArgs e)
        {
            // Forwards to the sales-summary menu handler with the same sender and event arguments.
            商品销售汇总表ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton6_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 商品销售汇总表ToolStripMenuItem on each paint.
            toolStripButton6.Enabled = 商品销售汇总表ToolStripMenuItem.Enabled;
        }

        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            // Clears the shared selected-merchandise id before the dialog opens, so the dialog
            // does not see an id left over from an earlier selection.
            ClassStaticData.ChoosedMerchandiseID = "";
            // The constructor receives the negation of currentStaffViewCostPermission: true when
            // the current staff member lacks permission to view cost, false when they have it.
            ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorageDistributing FormMerchandiseStorageDistributing = new ClassLibraryMerchandiseOperation.MerchandiseStorage.FormMerchandiseStorageDistributing(!ClassStaticData.currentStaffViewCostPermission);
            // Shown modally without an owner argument.
            FormMerchandiseStorageDistributing.ShowDialog();
        }

        private void toolStripButton7_Paint(object sender, PaintEventArgs e)
        {
            // This button's enabled state follows 库存明细账ToolStripMenuItem, not a menu item named
            // after the dialog it opens.
            toolStripButton7.Enabled = 库存明细账ToolStripMenuItem.Enabled;
        }

        private void toolStripButton9_Click(object sender, EventArgs e)
        {
            // Delegates to the payables menu handler.
            支付应付款ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton9_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 支付应付款ToolStripMenuItem on each paint.
            toolStripButton9.Enabled = 支付应付款ToolStripMenuItem.Enabled;
        }

        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            // Calls the public purchase-summary handler further down, which opens FormGoodsPrint
            // once.
            商品进货汇总表ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton4_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 商品进货汇总表ToolStripMenuItem on each paint.
            toolStripButton4.Enabled = 商品进货汇总表ToolStripMenuItem.Enabled;
        }

        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Delegates to the sales menu handler.
            商品销售ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton5_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 商品销售ToolStripMenuItem on each paint.
            toolStripButton5.Enabled = 商品销售ToolStripMenuItem.Enabled;
        }

        private void toolStripButton10_Click(object sender, EventArgs e)
        {
            // Delegates to the receivables menu handler.
            应收款收款ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton10_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 应收款收款ToolStripMenuItem on each paint.
            toolStripButton10.Enabled = 应收款收款ToolStripMenuItem.Enabled;
        }

        private void toolStripButton11_Click(object sender, EventArgs e)
        {
            // Delegates to the fund-account summary menu handler.
            资金账户汇总表ToolStripMenuItem_Click(sender, e);
        }

        private void toolStripButton11_Paint(object sender, PaintEventArgs e)
        {
            // Copies Enabled from 资金账户汇总表ToolStripMenuItem on each paint.
            toolStripButton11.Enabled = 资金账户汇总表ToolStripMenuItem.Enabled;
        }

        private void toolStripButton12_Paint(object sender, PaintEventArgs e)
        {
            toolStripButton12.Enabled = toolStripButton12.Enabled;
        }

        private void 如何开始ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The constructor receives false; its meaning is defined by FormHowToStart. The form
            // is then shown modally, owned by the main window.
            FormHowToStart frmHowToStart = new FormHowToStart(false);
            frmHowToStart.ShowDialog((IWin32Window)this);
        }

        private void toolStripMenuItem18_Click(object sender, EventArgs e)
        {

        }

        private void 资金借出ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void toolStripStatusLabelAD_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor of the whole form, not of the status label, so it has to be restored
            // on MouseLeave.
            Cursor = Cursors.Hand;
        }

        private void toolStripStatusLabelAD_MouseLeave(object sender, EventArgs e)
        {
            // Restores the default cursor once the pointer leaves the label.
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// 显示费用支出表的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void toolStripMenuItem4_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FormDuePayoutBook child.
            this.Refresh();

            ClassLibraryMoneyOperation.DuePayout.FormDuePayoutBook FormDuePayoutBook;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有费用支出表的窗体
            {
                // A child named FormDuePayoutBook is activated instead of a new one being created.
                if (MdiChildren[i].Name == "FormDuePayoutBook")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FormDuePayoutBook = new ClassLibraryMoneyOperation.DuePayout.FormDuePayoutBook();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormDuePayoutBook.MdiParent = this;
                    FormDuePayoutBook.Show();
                }
                else
                {
                    FormDuePayoutBook.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// 加载调查数据的方法
        /// </summary>
        private void LoadSurvey()
        {
            // Collects the loader's warning text; LoadSurvey does not show or return it.
            string strWarning = "";

            // Replaces the shared survey data with fresh storage on every call, so stale questions
            // from an earlier load are dropped even if this load fails.
            ClassStaticData.Survey = new ClassStaticData.SurveyStruct();
            // Every array has exactly four slots, which is why the copy loop below stops at index
            // 4.
            ClassStaticData.Survey.QNumber = new string[4];
            ClassStaticData.Survey.Q = new string[4];
            ClassStaticData.Survey.A0 = new string[4];
            ClassStaticData.Survey.A1 = new string[4];
            ClassStaticData.Survey.A2 = new string[4];
            ClassStaticData.Survey.A3 = new string[4];
            // C is allocated here with all zeros and is not filled by this method.
            ClassStaticData.Survey.C = new int[4];
            // Loaded stays false unless Load succeeds, so readers of Survey can tell empty arrays
            // from real data.
            ClassStaticData.Survey.Loaded = false;

            // The loader is built from the shared SystemParameter object.
            ClassLibraryOperation.Survey.ClassSurvey classSurvey = new ClassLibraryOperation.Survey.ClassSurvey(ClassStaticData.SystemParameter);

            // On a false return nothing is copied: Survey keeps empty slots, Loaded false and
            // whatever QuestionCount the new struct starts with.
            if (classSurvey.Load(ref strWarning))
            {
                for (int i = 0; i < classSurvey.RowCount; i++)
                {
                    // Caps the copy at four rows. With RowCount 6, only rows 0–3 are copied; with
                    // RowCount 2, slots 2 and 3 stay null.
                    if (i >= 4)
                    {
                        break;
                    }
                    // Columns are read by header name from the first table; a missing column name
                    // makes the DataRow indexer throw ArgumentException.
                    ClassStaticData.Survey.QNumber[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["问题编号"].ToString();
                    ClassStaticData.Survey.Q[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["问题"].ToString();
                    ClassStaticData.Survey.A0[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["答案1"].ToString();
                    ClassStaticData.Survey.A1[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["答案2"].ToString();
                    ClassStaticData.Survey.A2[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["答案3"].ToString();
                    ClassStaticData.Survey.A3[i] = classSurvey.QuestionListDS.Tables[0].Rows[i]["答案4"].ToString();
                }

                // QuestionCount is min(RowCount, 4): 6 rows give 4 and 2 rows give 2, so it
                // matches the number of filled slots.
                if (classSurvey.RowCount > 4)
                {
                    ClassStaticData.Survey.QuestionCount = 4;
                }
                else
                {
                    ClassStaticData.Survey.QuestionCount = classSurvey.RowCount;
                }

                // Set last, only after all copying has finished.
                ClassStaticData.Survey.Loaded = true;
            }
        }

        private void 生财宝特色功能介绍ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a fixed address through the shell's default browser, the same way as the help
            // link above.
            System.Diagnostics.Process.Start("http://www.retail-suite.example/7menu_2.htm");      //执行语句，以IE浏览器打开生财宝特色功能介绍页面的动作
        }

        private void timerChat_Tick(object sender, EventArgs e)
        {
            // Counts the top-level items of the main menu; the chat check depends on where the 留言
            // item sits among them.
            int n = MainMenuStrip.Items.Count;  //构造整数量：获取主菜单的菜单数量
            if (n > 0)  //判断如果主菜单的菜单数量大于零
            {
                // Polls only when the second-to-last top-level item is named 留言. Because
                // AddChatMenu appends that item at the end, this holds once exactly one more item
                // follows it.
                if (MainMenuStrip.Items[n-2].Name == "留言")
                {
                    CheckMessage();
                }
            }
        }

        /// <summary>
        /// 定义加入留言菜单的动作
        /// </summary>
        private void AddChatMenu()
        {
            // Builds the chat entry of the top-level menu. Its Name 留言 is the key that
            // SetMenuFlash, timerChangeColor_Tick and timerChat_Tick use to find it, so this
            // method must run before any of them.
            ToolStripMenuItem ChatMenu = new ToolStripMenuItem();
            // Added hidden; the shown code does not make it visible.
            ChatMenu.Visible = false;
            ChatMenu.Name = "留言";
            ChatMenu.Text = "客服在线聊";
            // Starts black because timerChangeColor_Tick tests for exactly Color.Black to decide
            // the next colour.
            ChatMenu.ForeColor = Color.Black;
            ChatMenu.Click += new EventHandler(Chat_Click);
            // Appended at the end of the main menu's items; timerChat_Tick relies on this
            // position.
            MainMenuStrip.Items.Add(ChatMenu);
        }

        /// <summary>
        /// 定义单击留言菜单打开留言窗体的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void Chat_Click(object sender, EventArgs e)
        {
            // Clicking the chat item opens or activates the message window.
            OpenChatWindow();
        }

        /// <summary>
        /// 定义打开留言窗体的方法
        /// </summary>
        private void OpenChatWindow()
        {
            // Stops the flashing first, so opening the chat window counts as seeing the new
            // message.
            SetMenuFlash(false);

            this.Refresh();

            FormMessage frmMessage;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有留言的窗体
            {
                // The open-once check is keyed on the Name FormMessage.
                if (MdiChildren[i].Name == "FormMessage")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                // Passes EnableCheckMessage and SetMenuFlash as callbacks, so the message form can
                // pause or resume polling and turn flashing on or off in this window.
                frmMessage = new FormMessage(EnableCheckMessage,SetMenuFlash);

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    frmMessage.MdiParent = this;
                    frmMessage.Show();
                }
                else
                {
                    frmMessage.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// 定义计时器改变留言菜单颜色的动作
        /// </summary>
        /// <param name="sender">由.net菜单内的子菜单自动返回的“对象”</param>
        /// <param name="e">由.net菜单内的子菜单自动返回的“事件参数”</param>
        private void timerChangeColor_Tick(object sender, EventArgs e)
        {
            // Each tick flips the colour. A black item turns red, and a red one (or any colour
            // that is not exactly black) turns black. toolStripButton1 is kept in the same colour.
            if (MainMenuStrip.Items["留言"].ForeColor == Color.Black)
            {
                MainMenuStrip.Items["留言"].ForeColor = Color.Red;
                toolStripButton1.ForeColor = Color.Red;
            }
            else
            {
                // Only the red-to-black half of the cycle counts toward the chime.
                MainMenuStrip.Items["留言"].ForeColor = Color.Black;
                toolStripButton1.ForeColor = Color.Black;

                // The chime file is expected next to the executable, in Application.StartupPath.
                string wavfile = Application.StartupPath + "\\chimes.wav";

                // Any exception from loading or playing the sound, such as a missing chimes.wav,
                // is swallowed so the flashing continues.
                try
                {
                    SoundCounter++;
                    // SetMenuFlash(true) resets the counter to 0, and it rises once every two
                    // ticks, so the chime sounds on the 120th tick after flashing starts and every
                    // 120 ticks after that. With an interval of t milliseconds, that is every
                    // 120·t ms.
                    if (SoundCounter == 60)
                    {
                        SoundCounter = 0;
                        System.Media.SoundPlayer sd = new System.Media.SoundPlayer(wavfile);
                        // SoundPlayer.Play plays in the background and does not block the timer
                        // tick.
                        sd.Play(); 
                    }
                }
                catch
                { }
            }

        }

        /// <summary>
        /// 定义检查是否有未读留言的方法
        /// </summary>
        private void CheckMessage()
        {
            string messageLevel = "";
            DataSet dataset = new DataSet();
            string strWarning = "";

            ClassMessage CHK = new ClassMessage(ClassStaticData.SystemParameter);
            // Starts at 600 seconds and is passed by ref, so the message service can replace it
            // with its own polling period.
            int checkCycleInterval = 600;

            // Everything below runs only when GetUnreadMessageType returns true; on false the
            // timer keeps its current interval and nothing is shown.
            if (CHK.GetUnreadMessageType(ref messageLevel, ref dataset, ref checkCycleInterval, ref strWarning))
            {
                // The value is in seconds and is converted to milliseconds, so 600 becomes 600000
                // ms, ten minutes. It is reassigned only when it differs. Timer.Interval rejects
                // values below 1 with ArgumentOutOfRangeException, and values above 2147483
                // overflow the int product.
                if (checkCycleInterval * 1000 != timerChat.Interval)
                {
                    timerChat.Interval = checkCycleInterval * 1000;
                }

                // Picks the rows whose message type column equals 评价客服; the filter assumes the
                // returned dataset has at least one table with that column.
                DataRow[] rows = dataset.Tables[0].Select("消息类型='评价客服'");

                if (rows.Length > 0)
                {
                    // Plays an alert through the shared PlaySound helper; the number selects the
                    // sound inside that helper.
                    ClassLibraryOperation.Message.PlaySound.play(201);

                    string EvaluateBillCode = "";
                    string SendMessageman = "";
                    //暂停检查留言
                    timerChat.Stop();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        EvaluateBillCode = rows[i]["标识码"].ToString();
                        SendMessageman = rows[i]["发送留言方"].ToString();

                        // Rows with an empty 标识码 are skipped, so no evaluation dialog opens
                        // without an identifier.
                        if (EvaluateBillCode.Length > 0)
                        {
                            // One modal FormEvaluateKF opens per row, in row order, each sharing
                            // the same ClassMessage instance with its sender and identifier.
                            FormEvaluateKF frmEvaluateKF = new FormEvaluateKF(CHK, SendMessageman, EvaluateBillCode);
                            frmEvaluateKF.ShowDialog((IWin32Window)this);
                        }
                    }
                    //重新启动检查留言
                    timerChat.Start();
                }


                // Chooses a reaction by message level. 无 does nothing, 普通 starts flashing, 重要 asks
                // before opening the chat, and 紧急 opens it after a notice. Any other string does
                // nothing.
                switch (messageLevel)
                {
                    case "无":
                        break;
                    case "普通":
                        SetMenuFlash(true);
                        break;
                    case "重要":
                        //暂停检查留言
                        timerChat.Stop();
                        if (ClassStaticData.ShowMessage((IWin32Window)this, "系统收到来自生财宝客户服务人员的重要留言，是否立即查看？", "是否查看重要留言", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // On Yes the chat window opens, which also stops any flashing; on No
                            // nothing is opened and the timer restarts.
                            OpenChatWindow();
                        }
                        //重新启动检查留言
                        timerChat.Start();
                        break;
                    case "紧急":
                        //暂停检查留言
                        timerChat.Stop();
                        // An informational notice with only an OK button, so the user cannot
                        // decline: the chat window opens right after.
                        ClassStaticData.ShowMessage((IWin32Window)this, "系统收到来自生财宝客户服务人员的紧急留言。", "收到紧急留言", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        OpenChatWindow();
                        //重新启动检查留言
                        timerChat.Start();
                        break;
                }
            }
        }

        /// <summary>
        /// 定义设置计时器启动关闭状态的方法
        /// </summary>
        /// <param name="State">布尔量：参数“计时器启动关闭状态”</param>
        public void EnableCheckMessage(Boolean State)
        {
            // Setting Enabled has the same effect as Start and Stop; the message form calls this
            // through the callback passed in OpenChatWindow.
            timerChat.Enabled = State;
        }

        /// <summary>
        /// 定义设置计时器改变留言菜单名称颜色启动关闭状态的方法
        /// </summary>
        /// <param name="State">布尔量：参数“计时器改变留言菜单名称颜色启动关闭状态”</param>
        public void SetMenuFlash(bool State)
        {
            // True resets the chime counter and starts timerChangeColor. False stops it and forces
            // both the menu item and the toolbar button back to black, so flashing never stops
            // with them left red.
            if (State)
            {
                SoundCounter = 0;
                timerChangeColor.Enabled = true;
                // Both branches set the same caption on the menu item and on toolStripButton1.
                MainMenuStrip.Items["留言"].Text = "客服在线聊/员工在线聊";
                toolStripButton1.Text = "客服在线聊/员工在线聊";
            }
            else
            {
                timerChangeColor.Enabled = false;
                MainMenuStrip.Items["留言"].Text = "客服在线聊/员工在线聊";
                // Resetting the colour is needed because the timer may have stopped while the item
                // was red.
                MainMenuStrip.Items["留言"].ForeColor = Color.Black;
                toolStripButton1.Text = "客服在线聊/员工在线聊";
                toolStripButton1.ForeColor = Color.Black;
            }
        }

        private void 从Excel导入基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open import form.
            this.Refresh();

            ClassLibraryMerchandiseInfo.FormImportMerchandiseInfo FormImportMerchandiseInfo;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有从Excel导入商品信息的窗体
            {
                if (MdiChildren[i].Name == "FormImportMerchandiseInfo")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                // Receives the shared SystemParameter and MerchandiseInfo objects and is shown
                // modally, owned by the main window, not as an MDI or docked child.
                FormImportMerchandiseInfo = new ClassLibraryMerchandiseInfo.FormImportMerchandiseInfo(ClassStaticData.SystemParameter, ClassStaticData.MerchandiseInfo);
                FormImportMerchandiseInfo.ShowDialog((IWin32Window)this);
            }
        }

        private void 从Excel文件导入业务往来单位基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Refresh();

            // File here resolves to a name declared in the enclosing namespace or class, which C#
            // prefers over System.IO.File brought in by the using directive.
            File.FormImportBargainerInfo FormImportBargainerInfo;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有导入业务往来单位基本信息的窗体
            {
                if (MdiChildren[i].Name == "FormImportBargainerInfo")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FormImportBargainerInfo = new File.FormImportBargainerInfo();
                // Shown modally with the main window as owner.
                FormImportBargainerInfo.ShowDialog((IWin32Window)this);
            }
        }

        /// <summary>
        /// 定义显示会员信息中会员等级设置的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        private void 会员等级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FormMemberLevel child.
            this.Refresh();

            ClassLibraryBaseInfo.Member.FormMemberLevel FormMemberLevel;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有会员等级的窗体
            {
                // A child named FormMemberLevel is activated instead of a new one being created.
                if (MdiChildren[i].Name == "FormMemberLevel")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FormMemberLevel = new ClassLibraryBaseInfo.Member.FormMemberLevel();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormMemberLevel.MdiParent = this;
                    FormMemberLevel.Show();
                }
                else
                {
                    FormMemberLevel.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// 定义显示会员信息中会员基本信息的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 会员基本信息ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The member feature counts as on only when MemberFunctionState equals exactly 开启; any
            // other value, including an empty string, takes the message branch.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();

                ClassLibraryBaseInfo.Member.FormMemberBaseInfo FormMemberBaseInfo;   //定义表单框变量

                Boolean IsFind = false;    //设置标志量

                for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有会员基本信息的窗体
                {
                    if (MdiChildren[i].Name == "FormMemberBaseInfo")  //有相同的窗体的处理方式
                    {
                        IsFind = true;
                        MdiChildren[i].Activate();
                        break;
                    }
                }

                if (IsFind == false)   //没有相同的窗体的处理方式
                {
                    // The constructor receives the string 管理; its meaning is defined by
                    // FormMemberBaseInfo.
                    FormMemberBaseInfo = new ClassLibraryBaseInfo.Member.FormMemberBaseInfo("管理");

                    // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                    if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        FormMemberBaseInfo.MdiParent = this;
                        FormMemberBaseInfo.Show();
                    }
                    else
                    {
                        FormMemberBaseInfo.Show(dockPanel);
                    }
                }
            }
            else
            {
                // Tells the user how to turn the member feature on, and opens no form.
                ClassStaticData.ShowMessage((IWin32Window)this, "您现在尚未开通会员管理功能，您不能管理会员基本信息。" + "\n\n" +
                    "如果您需要管理会员基本信息，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// 定义显示会员信息中赠送积分的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 赠送积分ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same 开启 gate as the member-info handler before opening the present-points
            // form.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();

                ClassLibraryMember.Member.FormPresentIntegral FormPresentIntegral;   //定义表单框变量

                Boolean IsFind = false;    //设置标志量

                for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有赠送积分的窗体
                {
                    // A child named FormPresentIntegral is activated instead of a new one being
                    // created.
                    if (MdiChildren[i].Name == "FormPresentIntegral")  //有相同的窗体的处理方式
                    {
                        IsFind = true;
                        MdiChildren[i].Activate();
                        break;
                    }
                }

                if (IsFind == false)   //没有相同的窗体的处理方式
                {
                    FormPresentIntegral = new ClassLibraryMember.Member.FormPresentIntegral();

                    // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                    if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        FormPresentIntegral.MdiParent = this;
                        FormPresentIntegral.Show();
                    }
                    else
                    {
                        FormPresentIntegral.Show(dockPanel);
                    }
                }
            }
            else
            {
                // Shown when the member feature is off; no form is opened.
                ClassStaticData.ShowMessage((IWin32Window)this, "您现在尚未开通会员管理功能，您不能赠送积分。" + "\n\n" +
                    "如果您需要赠送积分，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// 定义显示会员信息中扣除积分的方法
        /// </summary>
        /// <param name="sender">事件自动提供的参数</param>
        /// <param name="e">事件自动提供的参数</param>
        public void 扣除积分ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses the same 开启 gate before opening the deduct-points form.
            if (ClassStaticData.SystemParameter.MemberFunctionState == "开启")
            {
                this.Refresh();

                ClassLibraryMember.Member.FormDeductIntegral FormDeductIntegral;   //定义表单框变量

                Boolean IsFind = false;    //设置标志量

                for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有扣除积分的窗体
                {
                    // A child named FormDeductIntegral is activated instead of a new one being
                    // created.
                    if (MdiChildren[i].Name == "FormDeductIntegral")  //有相同的窗体的处理方式
                    {
                        IsFind = true;
                        MdiChildren[i].Activate();
                        break;
                    }
                }

                if (IsFind == false)   //没有相同的窗体的处理方式
                {
                    FormDeductIntegral = new ClassLibraryMember.Member.FormDeductIntegral();

                    // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                    if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                    {
                        FormDeductIntegral.MdiParent = this;
                        FormDeductIntegral.Show();
                    }
                    else
                    {
                        FormDeductIntegral.Show(dockPanel);
                    }
                }
            }
            else
            {
                // Shown when the member feature is off; no form is opened.
                ClassStaticData.ShowMessage((IWin32Window)this, "您现在尚未开通会员管理功能，您不能扣除积分。" + "\n\n" +
                    "如果您需要扣除积分，请您先使用“会员管理”菜单中的“会员管理基本参数设置”开通会员管理功能。", "尚未开通会员管理功能", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
        }

        /// <summary>
        /// 定义短信费用对账单按钮的动作
        /// </summary>
        private void 短信费用对账单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FrmMoneyDetail child.
            this.Refresh();

            MobileMessage.FrmMoneyDetail FrmMoneyDetail;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有短信费用对账单的窗体
            {
                // The Name literal FrmMoneyDetail must match the form's own Name for the
                // single-instance check to work.
                if (MdiChildren[i].Name == "FrmMoneyDetail")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FrmMoneyDetail = new MobileMessage.FrmMoneyDetail();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FrmMoneyDetail.MdiParent = this;
                    FrmMoneyDetail.Show();
                }
                else
                {
                    FrmMoneyDetail.Show(dockPanel);
                }
            }
        }

        /// <summary>
        /// 定义视频监控参数设置按钮的动作
        /// </summary>
        private void 视频监控参数设置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 定义历史视频录像查阅按钮的动作
        /// </summary>
        private void 历史视频录像查阅ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 定义考勤短信按钮的动作
        /// </summary>
        public void 考勤短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens with no single-instance check: a new modal FrmKaoQin is created on each click
            // and blocks the main window until closed.
            MobileMessage.FrmKaoQin frm = new MobileMessage.FrmKaoQin();
            frm.ShowDialog((IWin32Window)this);
        }
        
        /// <summary>
        /// 定义经营状况短信按钮的动作
        /// </summary>
        public void 经营状况短信ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A new modal FrmBusinessState is created on each click, owned by the main window.
            MobileMessage.FrmBusinessState frm = new MobileMessage.FrmBusinessState();
            frm.ShowDialog((IWin32Window)this);
        }

        public void 供货商供货汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FormStockBargainerSummary child.
            this.Refresh();

            // The variable holds a FormStockBargainerSummary, whatever its name suggests.
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockBargainerSummary frmstockgoodssellcountsheet;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有供货商供货汇总表的窗体
            {
                // A child named FormStockBargainerSummary is activated instead of a new one being
                // created.
                if (MdiChildren[i].Name == "FormStockBargainerSummary")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                frmstockgoodssellcountsheet = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockBargainerSummary();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    frmstockgoodssellcountsheet.MdiParent = this;
                    frmstockgoodssellcountsheet.Show();
                }
                else
                {
                    frmstockgoodssellcountsheet.Show(dockPanel);
                }
            }
        }

        private void 供货商供货明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FormStockBargainerDetail child.
            this.Refresh();

            // The variable holds a FormStockBargainerDetail, whatever its name suggests.
            ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockBargainerDetail frmstockgoodsselldetailsheet;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有供货商供货明细表的窗体
            {
                // A child named FormStockBargainerDetail is activated instead of a new one being
                // created.
                if (MdiChildren[i].Name == "FormStockBargainerDetail")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                frmstockgoodsselldetailsheet = new ClassLibraryReport.Report.TALREFENReport.WinForm.FormStockBargainerDetail();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    frmstockgoodsselldetailsheet.MdiParent = this;
                    frmstockgoodsselldetailsheet.Show();
                }
                else
                {
                    frmstockgoodsselldetailsheet.Show(dockPanel);
                }
            }
        }

        public void 商品进货汇总表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reached both from the menu and from toolStripButton4_Click, so both paths share this
            // single-instance check.
            this.Refresh();

            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsPrint FormGoodsPrint;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有商品进货汇总表的窗体
            {
                // A child named FormGoodsPrint is activated instead of a new one being created.
                if (MdiChildren[i].Name == "FormGoodsPrint")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FormGoodsPrint = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsPrint();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormGoodsPrint.MdiParent = this;
                    FormGoodsPrint.Show();
                }
                else
                {
                    FormGoodsPrint.Show(dockPanel);
                }
            }
        }

        private void 商品进货明细表ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Repaints before looking for an open FormGoodsDetailPrint child.
            this.Refresh();

            ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsDetailPrint FormGoodsDetailPrint;   //定义表单框变量

            Boolean IsFind = false;    //设置标志量

            for (int i = 0; i < this.MdiChildren.Length; i++)   //搜索是否有商品进货明细表的窗体
            {
                // A child named FormGoodsDetailPrint is activated instead of a new one being
                // created.
                if (MdiChildren[i].Name == "FormGoodsDetailPrint")  //有相同的窗体的处理方式
                {
                    IsFind = true;
                    MdiChildren[i].Activate();
                    break;
                }
            }

            if (IsFind == false)   //没有相同的窗体的处理方式
            {
                FormGoodsDetailPrint = new ClassLibraryReport.Report.BELDATIXReport.WinForm.FormGoodsDetailPrint();

                // Classic MDI child under SystemMdi, otherwise docked into dockPanel.
                if (dockPanel.DocumentStyle == DocumentStyle.SystemMdi)
                {
                    FormGoodsDetailPrint.MdiParent = this;
                    FormGoodsDetailPrint.Show();
                }
                else
                {
                    FormGoodsDetailPrint.Show(dockPanel);
                }
            }
        }
    }
}
