/*
 * Drives the basic-information windows end to end, each test on a fresh merchant database: it logs
 * in, opens a form through its menu path, types into named controls, clicks buttons, then checks
 * the grid and the stored rows with direct SQL. The helpers find menu items by their visible text,
 * open and activate the newest MDI child of a type, read single values, and pick grid rows by
 * their first cell. Dialog answers are set up before the click that raises them, and UI.When
 * handlers are registered before the modal window they handle is shown, because ShowDialog blocks.
 * Shops and warehouses share one form and one table, told apart by the 类型 column.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo.AccountInfo;
using ClassLibraryBaseInfo.StaffInfo;
using ClassLibraryBaseInfo.WarehouseInfo;
using ClassLibraryData;
using WindowsApplicationMain.Security;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 基本信息：店铺/仓库、员工和权限、资金账户、支出分类、收款机。
    /// </summary>
    public class BaseInfoTests
    {
        /// <summary>
        /// Walks the path one menu level at a time and returns the last item matched, so an empty
        /// path returns null. Each level's text is compared after removing the "[收费功能] " prefix, so
        /// paid items are found by their plain name. First throws if any level has no match.
        /// </summary>
        private static ToolStripMenuItem MenuItem(Form main, params string[] path)
        {
            ToolStripItemCollection items = main.MainMenuStrip.Items;
            ToolStripMenuItem item = null;
            foreach (string text in path)
            {
                // Text can be null on a menu item, and the ?? "" keeps Replace from throwing on
                // it.
                item = items.OfType<ToolStripMenuItem>().First(i => (i.Text ?? "").Replace("[收费功能] ", "") == text);
                items = item.DropDownItems;
            }
            return item;
        }

        /// <summary>Opens the form a menu item opens in the main window and lets it load, as its first activation does.</summary>
        private static T Open<T>(Form main, params string[] path) where T : Form
        {
            MenuItem(main, path).PerformClick();
            UI.WaitAnswered();
            // Last picks the newest child of the type, because an earlier instance can still be
            // open; the shop test opens the warehouse window while the shop window stays open, and
            // both are FormWarehouseInfo.
            T form = main.MdiChildren.OfType<T>().Last();
            // DoEvents after activation lets the form finish its first-activation loading before
            // the test reads its controls.
            Activate(form);
            return form;
        }

        private static void Activate(Form form)
        {
            UI.Activate(form);
            Application.DoEvents();
        }

        private static object Value(string id, string sql, params object[] args)
        {
            // Runs a single-value query against this merchant's own database; args are passed on
            // for parameterised SQL.
            return ClassDataBase.Scalar(Start.ConnectionString(id), sql, args);
        }

        private static void SelectRow(Form form, string name)
        {
            DataGridView grid = UI.Get<DataGridView>(form, "dataGridViewList");
            // Makes the first cell of the first row whose first column equals name the current
            // cell. First throws when no row matches.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[0].Value.ToString() == name).Cells[0];
        }

        private static string[] GridNames(Form form)
        {
            // Returns the first column of every grid row, so an empty grid yields an empty array.
            return UI.Get<DataGridView>(form, "dataGridViewList").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray();
        }

        [Fact]
        public void ShopIsAddedModifiedDeletedRestoredAndPicked()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                var form = Open<FormWarehouseInfo>(main, "系统设置", "基本信息", "店铺");
                // The 店铺 menu item opens the shared form in shop mode, which the form reports in
                // its Tag.
                Assert.Equal("店铺模式", form.Tag);
                UI.Type(form, "textBoxName", "一号店");
                UI.Type(form, "textBoxMemo", "东街");
                UI.Click(form, "buttonNew");
                // The row is stored with 类型 店铺, and that column is what separates shops from
                // warehouses.
                Assert.Equal("店铺", Value(id, "select 类型 from 仓库信息 where 仓库名称 = '一号店'"));
                Assert.Equal(new[] { "一号店" }, GridNames(form));

                UI.Type(form, "textBoxMemo", "西街");
                UI.Click(form, "buttonModify");
                Assert.Equal("西街", Value(id, "select 说明 from 仓库信息 where 仓库名称 = '一号店'"));

                // Yes answers the delete confirmation. The delete only marks the row 已删除 and
                // removes it from the grid.
                UI.Answer(DialogResult.Yes);
                UI.Click(form, "buttonDelete");
                Assert.Equal("已删除", Value(id, "select 状态 from 仓库信息 where 仓库名称 = '一号店'"));
                Assert.Empty(GridNames(form));
                string error = "";
                // The static warehouse helper reports the same deleted state for the name.
                Assert.Equal("已删除", ClassStaticData.Warehouse.WarehouseNameState("一号店", ref error));

                // adding the deleted name again offers to restore it
                UI.Type(form, "textBoxName", "一号店");
                // Yes accepts the offer to restore, and afterwards the name reports 店铺 again.
                UI.Answer(DialogResult.Yes);
                UI.Click(form, "buttonNew");
                Assert.Contains("已经被删除", UI.Messages.Last());
                Assert.Equal("店铺", ClassStaticData.Warehouse.WarehouseNameState("一号店", ref error));

                // a warehouse of the same name is refused; the warehouse list does not show shops
                var warehouses = Open<FormWarehouseInfo>(main, "系统设置", "基本信息", "仓库");
                Assert.Empty(GridNames(warehouses));
                UI.Type(warehouses, "textBoxName", "一号店");
                // OK dismisses the refusal, whose text is checked on the next line.
                UI.Answer(DialogResult.OK);
                UI.Click(warehouses, "buttonNew");
                Assert.Contains("已经存在", UI.Messages.Last());

                form.Close();
                warehouses.Close();
                // Clearing the chosen name first means the later assertion can only pass if the
                // picker sets it.
                ClassStaticData.ChoosedWarehouseName = "";
                // Registered before ShowDialog because ShowDialog blocks until the picker closes;
                // the handler activates it, selects the shop and clicks choose.
                UI.When<FormWarehouseInfo>(f =>
                {
                    Activate(f);
                    SelectRow(f, "一号店");
                    UI.Click(f, "buttonChoose");
                });
                new FormWarehouseInfo("店铺", "选择").ShowDialog(main);
                Assert.Equal("一号店", ClassStaticData.ChoosedWarehouseName);
                Start.Quit(main);
            });
        }

        [Fact]
        public void StaffWithPermissionsSeesJustThoseMenus()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                // Whenever FormSecurity appears during this flow, its handler confirms it with OK.
                UI.When<FormSecurity>(f => UI.Click(f, "buttonOK"));
                var form = Open<FormStaffInfo>(main, "系统设置", "基本信息", "员工");
                UI.Type(form, "textBoxName", "王五");
                UI.Type(form, "textBoxPassword", "9");
                // Cost viewing is switched off and is stored as 否 in 查看成本.
                UI.Get<CheckBox>(form, "checkBoxViewCost").Checked = false;
                TreeView tree = UI.Get<TreeView>(form, "treeViewPermission");
                // Grants only 仓库 under 系统设置 › 基本信息, plus the top-level 提醒记事; every other
                // permission node stays unchecked.
                tree.Nodes.Cast<TreeNode>().First(n => n.Text == "系统设置").Nodes.Cast<TreeNode>().First(n => n.Text == "基本信息")
                    .Nodes.Cast<TreeNode>().First(n => n.Text == "仓库").Checked = true;
                tree.Nodes.Cast<TreeNode>().First(n => n.Text == "提醒记事").Checked = true;
                UI.Click(form, "buttonNew");
                Assert.Equal("否", Value(id, "select 查看成本 from 员工信息 where 员工名称 = '王五'"));
                Start.Quit(main);

                // Logs in again as the new staff member with password 9, so the menus now reflect
                // that member's permissions.
                main = Start.Login(id, "王五", "9", paid: true);
                // Parent menus stay enabled because one of their children was granted, while
                // sibling items that were not granted are disabled.
                Assert.True(MenuItem(main, "系统设置").Enabled);
                Assert.True(MenuItem(main, "系统设置", "基本信息").Enabled);
                Assert.True(MenuItem(main, "系统设置", "基本信息", "仓库").Enabled);
                Assert.False(MenuItem(main, "系统设置", "基本信息", "店铺").Enabled);
                Assert.False(MenuItem(main, "系统设置", "基本信息", "员工").Enabled);
                Assert.True(MenuItem(main, "提醒记事").Enabled);
                Assert.False(MenuItem(main, "商品管理").Enabled);
                Assert.False(ClassStaticData.currentStaffViewCostPermission);
                // Modify permission is expected to be true even though the form was not given any
                // value for it here.
                Assert.True(ClassStaticData.currentStaffModifyPermission);
                Start.Quit(main);
            });
        }

        [Fact]
        public void StaffTypedInABillIsAddedOrRestored()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                // Inserted directly as deleted, so a later lookup of this name takes the restore
                // path instead of adding it.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 员工信息 (员工名称, 状态) values ('老赵', '已删除')");
                ComboBox box = new ComboBox();
                string error = "";
                box.Text = "小钱";
                // An unknown name typed into a bill's combo box is added as a new staff member
                // with 状态 正常.
                Assert.True(ClassStaticData.Staff.UpdateList(ref box, ref error));
                Assert.Equal("正常", Value(id, "select 状态 from 员工信息 where 员工名称 = '小钱'"));

                box.Text = "老赵";
                // Answering No to the restore question makes UpdateList return false and put the
                // cancellation text into error.
                UI.Answer(DialogResult.No);
                Assert.False(ClassStaticData.Staff.UpdateList(ref box, ref error));
                Assert.Contains("用户取消恢复操作", error);
                // Answering Yes restores the deleted staff member to 正常.
                UI.Answer(DialogResult.Yes);
                Assert.True(ClassStaticData.Staff.UpdateList(ref box, ref error));
                Assert.Equal("正常", Value(id, "select 状态 from 员工信息 where 员工名称 = '老赵'"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void AccountIsAddedShowsItsBalanceAndIsPicked()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                // Accounts sit one menu level deeper, under 资金.
                var form = Open<FormAccountInfo>(main, "系统设置", "基本信息", "资金", "资金账户信息");
                UI.Type(form, "textBoxName", "现金");
                UI.Type(form, "textBoxInitBalance", "100");
                UI.Click(form, "buttonNew");
                Assert.Equal(100m, Convert.ToDecimal(Value(id, "select 初始余额 from 资金账户 where 账户名称 = '现金'")));

                // the balance follows the money ledger the bills write
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 资金明细账 (账户名称, 单据类型, 金额) values ('现金', '进货单', -30)");
                form.Close();
                ClassStaticData.ChoosedAccountName = "";
                UI.When<FormAccountInfo>(f =>
                {
                    Activate(f);
                    DataGridView grid = UI.Get<DataGridView>(f, "dataGridViewList");
                    // Balance is the initial balance plus the ledger amounts, here 100 + (-30) =
                    // 70.
                    Assert.Equal(70m, Convert.ToDecimal(grid.Rows[0].Cells["余额"].Value));
                    SelectRow(f, "现金");
                    UI.Click(f, "buttonChoose");
                });
                new FormAccountInfo("选择").ShowDialog(main);
                Assert.Equal("现金", ClassStaticData.ChoosedAccountName);
                Start.Quit(main);
            });
        }

        [Fact]
        public void PayoutCategoryIsAddedAndEdited()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                var form = Open<FormPayoutCategory>(main, "系统设置", "基本信息", "资金", "支出分类信息");
                // The handler first saves with the second-level name empty. The OK answer
                // dismisses the "不能为空" message, and the second save, with 房租 typed, succeeds.
                UI.When<FormInputPayoutCategory>(f =>
                {
                    Activate(f);
                    UI.Get<ComboBox>(f, "comboBoxSummaryCategory").SelectedItem = "管理费用";
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonSaveQuit");
                    UI.Type(f, "textBoxPayoutName", "房租");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(form, "buttonNew");
                UI.WaitAnswered();
                Assert.Contains("“二级分类”不能为空", UI.Messages[0]);
                Assert.Equal("管理费用", Value(id, "select 核算类别 from 支出分类 where 支出分类 = '房租'"));
                Assert.Equal(new[] { "房租" }, GridNames(form));

                SelectRow(form, "房租");
                UI.When<FormInputPayoutCategory>(f =>
                {
                    Activate(f);
                    // The name box is disabled on modify, so the stored row is still found by 房租
                    // below.
                    Assert.False(UI.Get<TextBox>(f, "textBoxPayoutName").Enabled);
                    UI.Get<RichTextBox>(f, "richTextBoxMemo").Text = "每月初付";
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(form, "buttonModify");
                UI.WaitAnswered();
                Assert.Equal("每月初付", Value(id, "select 说明 from 支出分类 where 支出分类 = '房租'"));
                // The grid's 说明 column shows the new memo without the form being reopened.
                Assert.Equal("每月初付", UI.Get<DataGridView>(form, "dataGridViewList").Rows[0].Cells["说明"].Value);
                Start.Quit(main);
            });
        }

        [Fact]
        public void POSRegisterIsAddedGetsSalesStaffAndIsDeletedOnlyWithAnEmptyCashAccount()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The shop is inserted before login so it exists when the register form fills its
                // warehouse list.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 仓库信息 (仓库名称, 类型) values ('一号店', '店铺')");
                var main = Start.Login(id, paid: true);
                var form = Open<FormPOSInfo>(main, "系统设置", "基本信息", "收款机(POS)");
                UI.When<FormInputPOSInfo>(f =>
                {
                    UI.Type(f, "textBoxPOSID", "P01");
                    UI.Get<ComboBox>(f, "comboBoxWarehouse").SelectedItem = "一号店";
                    UI.Click(f, "buttonSave");
                });
                UI.Click(form, "buttonNew");
                UI.WaitAnswered();
                Assert.Equal(new[] { "P01" }, GridNames(form));
                // Adding a register also creates its cash account, named from the register ID: P01
                // gives P01POS现金营业款.
                Assert.Equal("P01POS现金营业款", Value(id, "select 对应资金账户 from 收款机信息 where POS机编号 = 'P01'"));
                Assert.Equal("正常", Value(id, "select 状态 from 资金账户 where 账户名称 = 'P01POS现金营业款'"));

                UI.When<FormSetPOSSales>(f =>
                {
                    CheckedListBox list = UI.Get<CheckedListBox>(f, "checkedListBoxStaff");
                    // Checks the 管理员 entry in the staff list; the saved 营业员序列 is then just that
                    // name.
                    list.SetItemChecked(list.Items.IndexOf("管理员"), true);
                    UI.Click(f, "buttonSave");
                });
                UI.Click(form, "buttonSetSales");
                UI.WaitAnswered();
                Assert.Equal("管理员", Value(id, "select 营业员序列 from 收款机信息 where POS机编号 = 'P01'"));

                // money left in the register's cash account blocks the delete
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 资金明细账 (账户名称, 单据类型, 金额) values ('P01POS现金营业款', 'POS销售单', 50)");
                // Yes confirms the delete and OK dismisses the refusal that follows, in that
                // order.
                UI.Answer(DialogResult.Yes);
                UI.Answer(DialogResult.OK);
                UI.Click(form, "buttonDelete");
                Assert.Contains("余额不为零", UI.Messages.Last());
                // The refused delete leaves the register 正常.
                Assert.Equal("正常", Value(id, "select 状态 from 收款机信息 where POS机编号 = 'P01'"));

                // This entry brings the account's ledger total to 50 + (-50) = 0, so the second
                // delete is allowed.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 资金明细账 (账户名称, 单据类型, 金额) values ('P01POS现金营业款', '结营业款', -50)");
                UI.Answer(DialogResult.Yes);
                UI.Click(form, "buttonDelete");
                Assert.Empty(GridNames(form));
                // The delete marks both the register and its cash account 已删除 rather than removing
                // the rows.
                Assert.Equal("已删除", Value(id, "select 状态 from 收款机信息 where POS机编号 = 'P01'"));
                Assert.Equal("已删除", Value(id, "select 状态 from 资金账户 where 账户名称 = 'P01POS现金营业款'"));

                // The reactivation window opens from the menu item below; its handler activates
                // the register and then closes the window.
                UI.When<FormActivePOSID>(f =>
                {
                    UI.Click(f, "buttonActive");
                    UI.Click(f, "buttonClose");
                });
                // After reactivation the register is listed again and its cash account is back to
                // 正常.
                UI.Get<ToolStripMenuItem>(form, "查看已删除收款机ToolStripMenuItem").PerformClick();
                UI.WaitAnswered();
                Assert.Equal(new[] { "P01" }, GridNames(form));
                Assert.Equal("正常", Value(id, "select 状态 from 资金账户 where 账户名称 = 'P01POS现金营业款'"));
                Start.Quit(main);
            });
        }
    }
}
