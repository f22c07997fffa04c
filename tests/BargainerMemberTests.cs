/*
 * Drives the bargainer and member windows from the main form's menus in end-to-end xUnit tests,
 * then checks what those windows wrote to the database and to ClassStaticData. Each test creates a
 * new merchant id, logs in, and talks to each window by registering a handler with When before the
 * click or menu item that opens it. Wait then collects the outcome and rethrows the first error a
 * handler caught. Handlers nest: a handler for an outer window registers the handler for an inner
 * one before clicking. Query and ClassDataBase.Execute seed rows directly and read back what the
 * forms saved.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBaseInfo.BargainerInfo;
using ClassLibraryBaseInfo.Member;
using ClassLibraryData;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 业务往来单位、客户等级、在线查询、会员、债务初始化、会员价和积分比率，都从主窗体的菜单打开。
    /// </summary>
    public class BargainerMemberTests
    {
        /// <summary>
        /// Looks up a main-form menu item by its field name and clicks it. It fails first if the
        /// item is disabled, because clicking a disabled item would open nothing and the test would
        /// then stall or fail somewhere less clear.
        /// </summary>
        private static void Menu(Form main, string itemField)
        {
            ToolStripMenuItem item = UI.Get<ToolStripMenuItem>(main, itemField);
            Assert.True(item.Enabled, itemField + " is disabled");
            item.PerformClick();
        }

        /// <summary>What a window manager does when a window shows: the first-commit forms load on Activated.</summary>
        private static void Activate(Form f)
        {
            UI.Activate(f);
        }

        private static DataTable Query(string id, string sql, params object[] args)
        {
            return ClassDataBase.Query(Start.ConnectionString(id), sql, args).Tables[0];
        }

        /// <summary>
        /// Makes the first row whose cell in the named column reads exactly as value the current
        /// one. The list forms' buttons then act on that row. The test fails if no row matches.
        /// </summary>
        private static void Select(DataGridView grid, string column, string value)
        {
            for (int i = 0; i < grid.RowCount; i++)
                if (grid[column, i].Value.ToString() == value)
                {
                    // Setting CurrentCell also moves the grid's current row, which is what the
                    // caller needs.
                    grid.CurrentCell = grid[column, i];
                    return;
                }
            Assert.Fail(value + " is not in the list");
        }

        /// <summary>
        /// Adds one bargainer through the list's buttonNew. The handler is registered before the
        /// click that opens FormInputBargainerInfo, and Wait afterwards rethrows any error the
        /// handler hit. The phone is always 8888, which the first test checks in the saved rows.
        /// </summary>
        private static void AddBargainer(FormBargainer list, string name, string type)
        {
            When<FormInputBargainerInfo>(f =>
            {
                UI.Type(f, "textBoxBargainerName", name);
                UI.Get<ComboBox>(f, "comboBoxType").SelectedItem = type;
                UI.Type(f, "textBoxTel", "8888");
                UI.Click(f, "buttonSave");
            });
            UI.Click(list, "buttonNew");
            Wait();
        }

        /// <summary>
        /// Holds the first error caught by any When handler since the last Wait. It is static, so a
        /// single slot serves every step, and Wait clears it each time.
        /// </summary>
        private static Exception LaterError;

        /// <summary>
        /// UI.When, with the handler run from the window's message loop after the answering tick: Mono's timer
        /// does not tick again inside its own tick, so a modal window that the handler opens is answered only so.
        /// A failing handler hides its window, so that the modal call returns and the test ends.
        /// </summary>
        private static void When<T>(Action<T> action) where T : Form
        {
            UI.When<T>(f => f.BeginInvoke((Action)(() =>
            {
                try { action(f); }
                catch (Exception ex)
                {
                    // Keeps only the first error, so the one Wait rethrows is the earliest
                    // failure, not a later one that followed from it.
                    LaterError = LaterError ?? ex;
                    if (f.Visible)
                        f.Hide();
                }
            })));
        }

        /// <summary>
        /// Collects the step's outcome and, if a handler failed, throws a new exception with the
        /// stored one as its InnerException. This way the failure surfaces on the test's own
        /// thread.
        /// </summary>
        private static void Wait()
        {
            UI.WaitAnswered();
            Exception error = LaterError;
            // The slot is cleared before throwing, so a failure is never reported again by the
            // next Wait.
            LaterError = null;
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>Opens 债务初始化 › the init form the button opens and hands it to the action.</summary>
        private static void InitBook(Form main, string button, Action<Form> action)
        {
            // The handlers nest in opening order. The chooser's handler registers the init form's
            // handler before clicking the chooser button. The init handler clicks buttonClose
            // after the action, so the init form returns before the chooser is closed.
            When<FormChooseInitBook>(choose =>
            {
                When<FormBargainerMoneyBookInit>(init =>
                {
                    // The init form is activated before the action reads its combo or amount box.
                    Activate(init);
                    action(init);
                    UI.Click(init, "buttonClose");
                });
                UI.Click(choose, button);
                choose.Close();
            });
            // The menu is clicked only after the whole handler chain is in place, and a single
            // Wait covers the chain.
            Menu(main, "往来账务初始化ToolStripMenuItem");
            Wait();
        }

        /// <summary>
        /// Switches the member function on or off through its setup dialog. The member menu, the
        /// member pickers and the member price and integral forms are all used after this, and the
        /// member test checks both 系统参数 and ClassStaticData for the result.
        /// </summary>
        private static void SetMemberFunction(Form main, bool open)
        {
            When<FormMemberFunctionSetup>(f =>
            {
                UI.Get<RadioButton>(f, open ? "radioButtonOpen" : "radioButtonClose").Checked = true;
                UI.Click(f, "buttonOK");
            });
            Menu(main, "会员管理基本参数设置ToolStripMenuItem");
            Wait();
        }

        [Fact]
        public void CustomerAndVendorAreAddedAndPickedByTheInitBook()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                Menu(main, "业务往来单位toolStripMenuItem");
                // The bargainer list opens as an MDI child, not as a modal dialog, so it is
                // fetched from main.MdiChildren straight after the menu click without a Wait.
                FormBargainer list = main.MdiChildren.OfType<FormBargainer>().Single();
                AddBargainer(list, "客户甲", "客户");
                AddBargainer(list, "供货商乙", "供货商");
                // Rows come back sorted by name, and each expected string joins name, type and
                // phone. The seeded general row gives 一般往来单位/一般往来单位/ because its type is its own
                // name and its phone is DBNull, which concatenates as an empty string.
                DataTable rows = Query(id, "select 往来单位名称, 类型, 联系电话 from 往来单位 order by 往来单位名称");
                Assert.Equal(new[] { "一般往来单位/一般往来单位/", "供货商乙/供货商/8888", "客户甲/客户/8888" },
                    rows.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2]).ToArray());

                list.Close();
                // The vendor's init book picks through FormBargainer("选择", "供货商"), which lists no customer.
                InitBook(main, "buttonVendor", init =>
                {
                    When<FormBargainer>(pick =>
                    {
                        DataGridView grid = UI.Get<DataGridView>(pick, "dataGridViewList");
                        Assert.Equal(new[] { "一般往来单位", "供货商乙" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["往来单位名称"].Value.ToString()).ToArray());
                        Select(grid, "往来单位名称", "供货商乙");
                        UI.Click(pick, "buttonChoose");
                    });
                    // buttonManagementBargainer opens the picker. When the picker returns, the
                    // init form's combo must show the chosen name.
                    UI.Click(init, "buttonManagementBargainer");
                    Assert.Equal("供货商乙", UI.Get<ComboBox>(init, "comboBoxBargainer").Text);
                });
                // With the member function off, the receivable book picks a customer straight away.
                InitBook(main, "buttonBuyer", init =>
                {
                    When<FormBargainer>(pick =>
                    {
                        Select(UI.Get<DataGridView>(pick, "dataGridViewList"), "往来单位名称", "客户甲");
                        UI.Click(pick, "buttonChoose");
                    });
                    UI.Click(init, "buttonManagementBargainer");
                    Assert.Equal("客户甲", UI.Get<ComboBox>(init, "comboBoxBargainer").Text);
                });
                Start.Quit(main);
            });
        }

        /// <summary>
        /// A deleted bargainer is hidden from the list but keeps its row with status 已删除, so its
        /// name stays taken. The general bargainer cannot be deleted at all.
        /// </summary>
        [Fact]
        public void BargainerDeleteKeepsTheNameTakenAndRefusesTheGeneralBargainer()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                Menu(main, "业务往来单位toolStripMenuItem");
                FormBargainer list = main.MdiChildren.OfType<FormBargainer>().Single();
                AddBargainer(list, "客户甲", "客户");
                DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewList");

                Select(grid, "往来单位名称", "一般往来单位");
                // OK suits the single-button refusal shown for the general bargainer. The real
                // delete below needs Yes instead.
                UI.Answer(DialogResult.OK);
                UI.Click(list, "buttonDelete");
                Wait();
                // Messages accumulate over the test. Index 0 is this refusal, 1 is the delete
                // confirmation, and 2 is the rejected reuse of the name.
                Assert.Contains("不能删除", UI.Messages[0]);

                Select(grid, "往来单位名称", "客户甲");
                UI.Answer(DialogResult.Yes);
                UI.Click(list, "buttonDelete");
                Wait();
                // Only the general bargainer is still listed, yet the next query finds 客户甲's row
                // still present with status 已删除.
                Assert.Equal(1, grid.RowCount);
                Assert.Equal("已删除", Query(id, "select 状态 from 往来单位 where 往来单位名称 = '客户甲'").Rows[0][0]);

                When<FormInputBargainerInfo>(f =>
                {
                    UI.Answer(DialogResult.OK);
                    UI.Type(f, "textBoxBargainerName", "客户甲");
                    UI.Click(f, "buttonSave");
                    // A save that succeeds closes the input window by itself, as AddBargainer
                    // relies on. After this refused save the window is closed explicitly so that
                    // its modal call returns.
                    f.Close();
                });
                UI.Click(list, "buttonNew");
                Wait();
                Assert.Contains("曾经使用过", UI.Messages[2]);
                Start.Quit(main);
            });
        }

        /// <summary>
        /// Adds 金卡 and then 银卡. The level just added becomes the current row. Moving it up puts it
        /// first, and trying to move the top row up again shows 已经是最顶部了。. The 序号 order in 客户等级 then
        /// reads 银卡, 金卡.
        /// </summary>
        [Fact]
        public void BuyerLevelsAreAddedAndReordered()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                Menu(main, "业务往来单位toolStripMenuItem");
                FormBargainer list = main.MdiChildren.OfType<FormBargainer>().Single();
                When<FormBuyerLevel>(levels =>
                {
                    // The levels window is activated before its buttons are used, as with the
                    // other forms that load on activation.
                    Activate(levels);
                    foreach (string name in new[] { "金卡", "银卡" })
                    {
                        When<FormInputBuyerLevel>(f =>
                        {
                            UI.Type(f, "textBoxBuyerLevelName", name);
                            UI.Click(f, "buttonSave");
                        });
                        UI.Click(levels, "buttonNew");
                        Wait();
                    }
                    DataGridView grid = UI.Get<DataGridView>(levels, "dataGridViewList");
                    // Column 0 holds the level name. After the second add the current row is 银卡,
                    // at row 1.
                    Assert.Equal("银卡", grid[0, grid.CurrentCellAddress.Y].Value);
                    UI.Click(levels, "buttonMoveUp");
                    // With two rows, 银卡 moves from row 1 to row 0 and the current cell follows it.
                    // This move shows no message, so it needs no answer or Wait.
                    Assert.Equal(0, grid.CurrentCellAddress.Y);
                    Assert.Equal("银卡", grid[0, 0].Value);
                    // The second move has nowhere to go, so only this one gets an answer queued
                    // before it and a Wait after it.
                    UI.Answer(DialogResult.OK);
                    UI.Click(levels, "buttonMoveUp");
                    Wait();
                    Assert.Equal("已经是最顶部了。", UI.Messages[0]);
                    levels.Close();
                });
                UI.Click(list, "buttonBuyerLevel");
                Wait();
                // The list's order is saved in 序号: ordering by 序号 gives 银卡 and then 金卡.
                Assert.Equal(new[] { "银卡", "金卡" }, Query(id, "select 等级名称 from 客户等级 order by 序号").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
                Start.Quit(main);
            });
        }

        /// <summary>
        /// The first submit sets online query on 客户甲 and 供货商乙 but not on the general row. The
        /// second submit, on bargainers not yet set, touches only the newly inserted 客户丙.
        /// </summary>
        [Fact]
        public void OnlineQuerySettingsAreSavedForUnsetBargainersOnly()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // The rows are seeded before login, so the list opened below already holds them.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 往来单位 (往来单位名称, 类型) values ('客户甲', '客户'), ('供货商乙', '供货商')");
                var main = Start.Login(id, paid: true);
                Menu(main, "业务往来单位toolStripMenuItem");
                FormBargainer list = main.MdiChildren.OfType<FormBargainer>().Single();
                When<FormSetOnlineQueryInfo>(f =>
                {
                    UI.Get<RadioButton>(f, "rbtnAllow").Checked = true;
                    UI.Type(f, "textBoxOnlinePwd", "1234");
                    UI.Type(f, "textBoxOnlineRepeatePwd", "1234");
                    UI.Get<CheckBox>(f, "checkBoxAllowQuertPrice").Checked = true;
                    UI.Get<CheckBox>(f, "checkBoxAllowQueryStorage").Checked = true;
                    UI.Click(f, "btnSubmit");
                });
                UI.Click(list, "buttonOnlineQuery");
                Wait();
                DataTable rows = Query(id, "select 往来单位名称, 在线查询, 在线查询密码, 允许查看零售价, 库存显示 from 往来单位 order by 往来单位名称");
                // Each expected string joins name, 在线查询, password, retail price flag and stock
                // display. With both boxes checked, 供货商乙 reads 供货商乙/是/1234/是/不显示数量. The general
                // row stays empty with 否 and 否.
                Assert.Equal(new[] { "一般往来单位///否/否", "供货商乙/是/1234/是/不显示数量", "客户甲/是/1234/是/不显示数量" },
                    rows.Rows.Cast<DataRow>().Select(r => r[0] + "/" + r[1] + "/" + r[2] + "/" + r[3] + "/" + r[4]).ToArray());

                // A second run on the "未设置" target leaves the ones set before alone.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 往来单位 (往来单位名称, 类型) values ('客户丙', '客户')");
                When<FormSetOnlineQueryInfo>(f =>
                {
                    UI.Get<RadioButton>(f, "rbtnAllow").Checked = true;
                    UI.Type(f, "textBoxOnlinePwd", "5678");
                    UI.Type(f, "textBoxOnlineRepeatePwd", "5678");
                    UI.Click(f, "btnSubmit");
                });
                UI.Click(list, "buttonOnlineQuery");
                Wait();
                Assert.Equal("1234", Query(id, "select 在线查询密码 from 往来单位 where 往来单位名称 = '客户甲'").Rows[0][0]);
                // The second run leaves both checkboxes unchecked. So 客户丙 gets 5678 with stock
                // display 否, while 客户甲 keeps the 1234 it was given before.
                Assert.Equal("5678/否", Query(id, "select 在线查询密码 || '/' || 库存显示 from 往来单位 where 往来单位名称 = '客户丙'").Rows[0][0]);
                Start.Quit(main);
            });
        }

        [Fact]
        public void MemberGateOpensTheMemberListWhereMembersAreAddedAndEdited()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                // While the member function is off, the member menu only shows a message. The
                // answer is queued before the click, and Wait collects the message.
                UI.Answer(DialogResult.OK);
                Menu(main, "会员基本信息ToolStripMenuItem");
                Wait();
                Assert.Contains("尚未开通会员管理功能", UI.Messages[0]);

                SetMemberFunction(main, true);
                Assert.Equal("开启", Query(id, "select 参数值 from 系统参数 where 参数名称 = '会员管理功能'").Rows[0][0]);
                // With the function on, the member list opens as an MDI child, so no Wait is
                // needed before fetching it.
                Menu(main, "会员基本信息ToolStripMenuItem");
                FormMemberBaseInfo list = main.MdiChildren.OfType<FormMemberBaseInfo>().Single();

                When<FormInputMemberInfo>(f =>
                {
                    Activate(f);
                    // In an empty member table the automatic number starts at 00000001: eight
                    // digits with leading zeros.
                    Assert.Equal("00000001", UI.Get<TextBox>(f, "textBoxMemberID").Text);
                    UI.Type(f, "textBoxName", "王五");
                    // Index 1 is the choice the grid check below reads back as 男.
                    UI.Get<ComboBox>(f, "comboBoxSex").SelectedIndex = 1;
                    UI.Type(f, "textBoxTel", "13800000000");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(list, "buttonNew");
                Wait();
                DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewList");
                // The member number appears in the 往来单位名称 column, next to name, sex and phone.
                Assert.Equal("00000001/王五/男/13800000000", string.Join("/", new[] { "往来单位名称", "姓名", "性别", "电话" }.Select(c => grid[c, 0].Value.ToString())));

                When<FormInputMemberInfo>(f =>
                {
                    Activate(f);
                    Assert.Equal("王五", UI.Get<TextBox>(f, "textBoxName").Text);
                    UI.Type(f, "textBoxTel", "13900000000");
                    UI.Click(f, "buttonSaveQuit");
                });
                Select(grid, "往来单位名称", "00000001");
                UI.Click(list, "buttonModify");
                Wait();
                // One query reads the phone, the type and the 会员信息 row count, giving
                // 13900000000/会员/1. The member is a 往来单位 row of type 会员, and the edit did not add
                // a second 会员信息 row.
                Assert.Equal("13900000000/会员/1", Query(id, "select 联系电话 || '/' || 类型 || '/' || (select count(*) from 会员信息) from 往来单位 where 往来单位名称 = '00000001'").Rows[0][0]);

                // The next automatic number follows the last member.
                When<FormInputMemberInfo>(f =>
                {
                    Activate(f);
                    Assert.Equal("00000002", UI.Get<TextBox>(f, "textBoxMemberID").Text);
                    // Closing without saving only checks the proposed number and adds no member.
                    f.Close();
                });
                UI.Click(list, "buttonNew");
                Wait();

                list.Close();
                SetMemberFunction(main, false);
                // ClassStaticData is checked rather than the table, which shows the setup also
                // updates the in-memory setting.
                Assert.Equal("关闭", ClassStaticData.SystemParameter.MemberFunctionState);
                // With the function off again, the menu refuses as at the start, so the answer and
                // Wait mirror the first attempt.
                UI.Answer(DialogResult.OK);
                Menu(main, "会员基本信息ToolStripMenuItem");
                Wait();
                Start.Quit(main);
            });
        }

        /// <summary>
        /// Enters an opening payable for 供货商乙 twice through the vendor init book. The second entry
        /// replaces the first, leaving a single 期初 row and a balance of 60.5.
        /// </summary>
        [Fact]
        public void OpeningPayableIsTheVendorBalanceAndIsReplacedOnReentry()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 往来单位 (往来单位名称, 类型) values ('供货商乙', '供货商')");
                var main = Start.Login(id, paid: true);
                foreach (string amount in new[] { "100", "60.5" })
                {
                    InitBook(main, "buttonVendor", init =>
                    {
                        ComboBox combo = UI.Get<ComboBox>(init, "comboBoxBargainer");
                        // The combo lists the placeholder, the general bargainer with a leading
                        // space, and the vendor, all as they stand. It has no customer entries.
                        Assert.Equal(new[] { "- 请选择 -", " 一般往来单位", "供货商乙" }, combo.Items.Cast<object>().Select(o => o.ToString()).ToArray());
                        combo.SelectedItem = "供货商乙";
                        // On the first pass nothing has been saved, so the box shows 0.00. On the
                        // second pass it shows the 100 saved before, formatted as 100.00.
                        Assert.Equal(amount == "100" ? "0.00" : "100.00", UI.Get<TextBox>(init, "textBoxMoney").Text);
                        UI.Type(init, "textBoxMoney", amount);
                        UI.Click(init, "buttonSaveClose");
                    });
                }
                decimal balance = 0;
                string error = "";
                // GetBargainerBalance reports success as its return value and passes the amount
                // back through the ref balance.
                Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("供货商乙", ref balance, ref error));
                Assert.Equal(60.5m, balance);
                // There is one 期初 row, so the re-entry replaced the 100 instead of adding a second
                // row.
                Assert.Equal(1, Query(id, "select * from 往来账目 where 单据类型 = '期初'").Rows.Count);

                // A bill's row (as the purchase bills write them) adds to the opening balance; a receivable does not.
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 往来账目 (往来单位名称, 日期, 账目类型, 单据类型, 单据编号, 金额) values ('供货商乙', @p0, '应付', '进货单', 'J001', 40), ('供货商乙', @p0, '应收', '销售单', 'X001', 7)", DateTime.Now);
                Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("供货商乙", ref balance, ref error));
                // The 60.5 opening amount plus the 40 of J001 gives 100.5. X001's 7 leaves it
                // unchanged.
                Assert.Equal(100.5m, balance);
                Start.Quit(main);
            });
        }

        /// <summary>
        /// With the member function on, an unknown member id typed into the receivable book's combo
        /// is offered for adding when the combo is left. Answering Yes opens FormPOSAddMember with
        /// the id already filled in.
        /// </summary>
        [Fact]
        public void UnknownMemberIDInTheReceivableBookIsAddedThroughQuickAdd()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                SetMemberFunction(main, true);
                InitBook(main, "buttonBuyer", init =>
                {
                    ComboBox combo = UI.Get<ComboBox>(init, "comboBoxBargainer");
                    // Text is set rather than SelectedItem because the typed id is not yet among
                    // the combo's items.
                    combo.Text = "12345678";
                    UI.Answer(DialogResult.Yes);
                    When<FormPOSAddMember>(f =>
                    {
                        Assert.Equal("12345678", UI.Get<TextBox>(f, "textBoxMemberID").Text);
                        UI.Type(f, "textBoxName", "赵六");
                        UI.Click(f, "buttonSave");
                    });
                    // Setting Text does not move focus, so the private Leave handler is invoked by
                    // reflection. It asks the question answered above and opens the quick-add
                    // form, and Wait lets that form finish.
                    init.GetType().GetMethod("comboBoxBargainer_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(init, new object[] { combo, EventArgs.Empty });
                    Wait();
                    Assert.Equal("12345678", ClassStaticData.ChoosedMemberID);
                    UI.Type(init, "textBoxMoney", "25");
                    UI.Click(init, "buttonSaveClose");
                });
                // The quick add stores the name in 往来单位简称 and the type 会员 under the id, giving
                // 赵六/会员.
                Assert.Equal("赵六/会员", Query(id, "select 往来单位简称 || '/' || 类型 from 往来单位 where 往来单位名称 = '12345678'").Rows[0][0]);
                decimal balance = 0;
                string error = "";
                // This overload also takes the account type, here 应收.
                Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("12345678", "应收", ref balance, ref error));
                Assert.Equal(25m, balance);

                // the typed member's own amount is the saved one, so changing it to 0 is saved
                InitBook(main, "buttonBuyer", init =>
                {
                    ComboBox combo = UI.Get<ComboBox>(init, "comboBoxBargainer");
                    combo.Text = "12345678";
                    // Now the id exists, so leaving the combo opens nothing, which is why no
                    // answer, handler or Wait is set up. The box then shows the saved 25 as 25.00.
                    init.GetType().GetMethod("comboBoxBargainer_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(init, new object[] { combo, EventArgs.Empty });
                    Assert.Equal("25.00", UI.Get<TextBox>(init, "textBoxMoney").Text);
                    UI.Type(init, "textBoxMoney", "0");
                    UI.Click(init, "buttonSaveClose");
                });
                Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("12345678", "应收", ref balance, ref error));
                Assert.Equal(0m, balance);
                Start.Quit(main);
            });
        }

        /// <summary>
        /// Seeds one goods row with a retail price of 100 and a lowest price of 50, plus the levels
        /// 金卡 and 银卡. It then sets a 银卡 member price twice, checks that a too-low discount is
        /// questioned, views the prices, and reads back the single 会员价 row.
        /// </summary>
        [Fact]
        public void MemberPriceIsSetAndReadBack()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 商品信息 (商品名称, 商品编号, 零售价, 最低售价, 是否有效) values ('可乐', '001', 100, 50, '是')");
                ClassDataBase.Execute(Start.ConnectionString(id), "insert into 客户等级 (等级名称, 序号) values ('金卡', 1), ('银卡', 2)");
                SetMemberFunction(main, true);
                When<FormSetMerchandiseMemberPrice>(list =>
                {
                    DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewList");
                    // There are two rows, one per seeded level. Row 1 is 银卡, as the input form's
                    // level box confirms below.
                    Assert.Equal(2, grid.RowCount);
                    foreach (string price in new[] { "88", "80" })
                    {
                        grid.CurrentCell = grid[0, 1];
                        When<FormInputMerchandiseMemberPrice2>(f =>
                        {
                            Activate(f);
                            Assert.Equal("银卡", UI.Get<TextBox>(f, "textBoxMemberLevel").Text);
                            UI.Type(f, "textBoxPrice", price);
                            UI.Click(f, "buttonSaveQuit");
                        });
                        UI.Click(list, "buttonSetPrice");
                        Wait();
                        // Each save shows at once in the grid's 会员价 cell. The second save replaces
                        // the first, so the table ends with a single row at 80.
                        Assert.Equal(decimal.Parse(price), Convert.ToDecimal(grid["会员价", 1].Value));
                    }
                    // a discount below the lowest price: 是 (change it) keeps the price as it was
                    When<FormInputMerchandiseMemberPrice2>(f =>
                    {
                        Activate(f);
                        string before = UI.Get<TextBox>(f, "textBoxPrice").Text;
                        UI.Type(f, "textBoxDiscount", "40");
                        UI.Answer(DialogResult.Yes);
                        // The private Leave handler is invoked by reflection with null sender and
                        // args, and the Yes queued before it answers its question.
                        f.GetType().GetMethod("textBoxDiscount_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                        Assert.Contains("低于最低售价，您是否需要修改？", UI.Messages.Last());
                        Assert.Equal(before, UI.Get<TextBox>(f, "textBoxPrice").Text);
                        // The cancel saves nothing, so the 80 saved before stays, as the final row
                        // check shows.
                        UI.Answer(DialogResult.No);
                        UI.Click(f, "buttonCancelQuit");
                    });
                    UI.Click(list, "buttonSetPrice");
                    Wait();
                    When<FormMemberPriceMerchandise>(f =>
                    {
                        DataGridView prices = UI.Get<DataGridView>(f, "dataGridViewList");
                        Assert.Equal(1, prices.RowCount);
                        Assert.Equal("银卡", prices[0, 0].Value);
                        f.Close();
                    });
                    // The view window lists one price row, for 银卡, the only level that was given a
                    // price.
                    UI.Click(list, "buttonView");
                    Wait();
                    list.Close();
                });
                Menu(main, "设置商品会员价ToolStripMenuItem");
                Wait();
                // 商品内码 1 is the seeded goods row, and the price reads back in the concatenation as
                // 80.0.
                Assert.Equal("1/银卡/80.0", Query(id, "select 商品内码 || '/' || 会员等级 || '/' || 会员价 from 会员价").Rows.Cast<DataRow>().Single()[0]);
                Start.Quit(main);
            });
        }

        /// <summary>
        /// The rate starts at 1. The value 2.555 is refused with the two-decimals message, and 2.5
        /// is saved both to 系统参数 and to ClassStaticData, with the member function still 开启.
        /// </summary>
        [Fact]
        public void IntegralRateIsSavedWithTwoDecimalsAtMost()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                SetMemberFunction(main, true);
                When<FormSetIntegralRate>(f =>
                {
                    Activate(f);
                    Assert.Equal("1", UI.Get<TextBox>(f, "textBoxIntegralRate").Text);
                    UI.Answer(DialogResult.OK);
                    UI.Type(f, "textBoxIntegralRate", "2.555");
                    UI.Click(f, "buttonOK");
                    // This Wait runs inside the handler, so the refusal is collected before the
                    // corrected value is typed into the same window.
                    Wait();
                    Assert.Contains("小数点后两位", UI.Messages[0]);
                    UI.Type(f, "textBoxIntegralRate", "2.5");
                    UI.Click(f, "buttonOK");
                });
                Menu(main, "设置积分比率ToolStripMenuItem");
                Wait();
                Assert.Equal(2.5m, ClassStaticData.SystemParameter.MemberIntegralRate);
                Assert.Equal("2.5", Query(id, "select 参数值 from 系统参数 where 参数名称 = '会员积分比率'").Rows[0][0]);
                Assert.Equal("开启", ClassStaticData.SystemParameter.MemberFunctionState);
                Start.Quit(main);
            });
        }

        /// <summary>
        /// Each input window refuses an empty name with its own message, and each window is closed
        /// afterwards so that its modal call returns. Messages are read at 0, 1 and 2 because they
        /// accumulate over the test.
        /// </summary>
        [Fact]
        public void EachInputFormRefusesAnEmptyName()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                var main = Start.Login(id, paid: true);
                Menu(main, "业务往来单位toolStripMenuItem");
                FormBargainer list = main.MdiChildren.OfType<FormBargainer>().Single();
                When<FormInputBargainerInfo>(f =>
                {
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonSave");
                    Wait();
                    f.Close();
                });
                UI.Click(list, "buttonNew");
                Wait();
                Assert.Contains("“往来单位名称”不能为空", UI.Messages[0]);

                When<FormBuyerLevel>(levels =>
                {
                    Activate(levels);
                    When<FormInputBuyerLevel>(f =>
                    {
                        UI.Answer(DialogResult.OK);
                        UI.Click(f, "buttonSave");
                        Wait();
                        f.Close();
                    });
                    UI.Click(levels, "buttonNew");
                    Wait();
                    levels.Close();
                });
                UI.Click(list, "buttonBuyerLevel");
                Wait();
                Assert.Contains("“等级名称”不能为空", UI.Messages[1]);

                SetMemberFunction(main, true);
                Menu(main, "会员基本信息ToolStripMenuItem");
                FormMemberBaseInfo members = main.MdiChildren.OfType<FormMemberBaseInfo>().Single();
                When<FormInputMemberInfo>(f =>
                {
                    Activate(f);
                    UI.Answer(DialogResult.OK);
                    // The member id is filled in automatically, so it is cleared to reach the
                    // empty check.
                    UI.Type(f, "textBoxMemberID", "");
                    UI.Click(f, "buttonSaveQuit");
                    Wait();
                    UI.Answer(DialogResult.No);
                    f.Close();
                });
                UI.Click(members, "buttonNew");
                Wait();
                Assert.Contains("会员编号不能为空", UI.Messages[2]);

                // Only the seeded general bargainer exists, so none of the refused saves left a
                // 往来单位 row behind.
                Assert.Equal(1, Query(id, "select * from 往来单位").Rows.Count);
                Start.Quit(main);
            });
        }
    }
}
