/*
 * These are UI tests for entering purchase and return bills. Each test logs into a fresh merchant
 * database, often seeds a saved bill, opens the purchase list from the main menu and clicks a list
 * button. A handler registered beforehand by Bill then drives the bill window that opens. Database
 * queries and the static Stock, MerchandiseStorage and Bargainer objects then check the totals,
 * stock, vendor balance and account entries. A step that fails inside the bill window is stored in
 * the shared failure field and rethrown by Click once the windows have been answered, so the test
 * fails on its main flow.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Stock;
using Microsoft.Reporting.WinForms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Purchases and returns: 商品管理 › 进货管理 › 进货 → FormStock → FormInputStock (with the paid state set by the test).
    /// </summary>
    public class StockTests
    {
        /// <summary>
        /// Connection string of the merchant database created by Login; Sum and the direct queries
        /// read through it.
        /// </summary>
        private string conn;
        /// <summary>
        /// Main window returned by the login. OpenList reads its MDI children, and each test ends
        /// by passing it to Start.Quit.
        /// </summary>
        private WindowsApplicationMain.FormMain main;
        /// <summary>
        /// Set only by Bill's catch on the UI thread and read by Click after UI.WaitAnswered; it is
        /// not cleared between bills.
        /// </summary>
        private Exception failure;

        /// <summary>Logs in with the paid state and adds two products, a warehouse, a vendor and an account.</summary>
        private void Login()
        {
            // A new merchant ID per test gives each test its own database, so the seeded rows and
            // counts start from empty.
            string id = Start.NewMerchantID();
            main = Start.Login(id, paid: true);
            conn = Start.ConnectionString(id);
            // The reference costs 5 and 8 are the prices that later lines default to and that the
            // tests check are left unchanged.
            ClassDataBase.Execute(conn, "insert into 商品信息 (商品名称, 商品编号, 计量单位, 参考进价) values ('商品甲', 'A001', '个', 5)");
            ClassDataBase.Execute(conn, "insert into 商品信息 (商品名称, 商品编号, 计量单位, 参考进价) values ('商品乙', 'B001', '件', 8)");
            ClassDataBase.Execute(conn, "insert into 仓库信息 (仓库名称) values ('总仓库')");
            ClassDataBase.Execute(conn, "insert into 往来单位 (往来单位名称, 类型) values ('供货商甲', '供货商')");
            ClassDataBase.Execute(conn, "insert into 资金账户 (账户名称) values ('现金')");
        }

        /// <summary>A saved purchase JH001 from 供货商甲: 10 × 商品甲 at 5 and 2 × 商品乙 at 8, 40 paid from 现金.</summary>
        private void SavedPurchase()
        {
            // The ref error string carries the library's message into the assertion text when a
            // call returns false.
            string error = "";
            var detail = new ClassLibraryOperation.Stock.ClassStockDetail("JH001");
            // The header is stamped an hour back with total 66 and 40 paid. The vendor then owes
            // 66 − 40 = 26, the balance several tests start from.
            Assert.True(ClassStaticData.Stock.Add("JH001", DateTime.Now.AddHours(-1), "进货", "供货商甲", 66, "", 40, "现金", "管理员", "", ref error), error);
            // The second argument names product internal code "1", the same key that Storage("1")
            // and 商品内码=1 queries use.
            Assert.True(detail.Add(1, "1", "商品甲", "个", 5, 10, 50, "总仓库", "", "", ref error), error);
            Assert.True(detail.Add(2, "2", "商品乙", "件", 8, 2, 16, "总仓库", "", "", ref error), error);
        }

        /// <summary>
        /// Opens the list through its menu item, as a user would. Single() fails if the click
        /// opened no FormStock or more than one.
        /// </summary>
        private FormStock OpenList()
        {
            UI.Get<ToolStripMenuItem>(main, "进货ToolStripMenuItem").PerformClick();
            return main.MdiChildren.OfType<FormStock>().Single();
        }

        /// <summary>
        /// Scalar's result goes through Convert.ToDecimal, so counts, totals and SQLite total()
        /// sums all compare as decimals.
        /// </summary>
        private decimal Sum(string sql, params object[] args)
        {
            return Convert.ToDecimal(ClassDataBase.Scalar(conn, sql, args));
        }

        /// <summary>
        /// Reads the 总仓库 balance as of one minute ahead, so stock entries stamped at the current
        /// time are counted. Only the quantity is returned; the cost is discarded.
        /// </summary>
        private decimal Storage(string merchandiseID)
        {
            decimal cost = 0, quantity = 0;
            string error = "";
            Assert.True(ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance("总仓库", merchandiseID, DateTime.Now.AddMinutes(1), ref cost, ref quantity, ref error), error);
            return quantity;
        }

        /// <summary>
        /// Balance the vendor 供货商甲 is owed: total billed less paid. For example, 66 − 40 gives 26.
        /// </summary>
        private decimal VendorBalance()
        {
            decimal balance = 0;
            string error = "";
            Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("供货商甲", ref balance, ref error), error);
            return balance;
        }

        /// <summary>
        /// Answers the next bill window: its first Activated (what a window manager does when it shows) loads the
        /// lists, then the steps run after the answer returns, so the windows they open are answered in turn.
        /// A failing step closes the bill and fails the test.
        /// </summary>
        private void Bill(Action<FormInputStock> steps)
        {
            // The handler is registered before the list button is clicked, so it is waiting when
            // the bill window appears.
            UI.When<FormInputStock>(f =>
            {
                // A bill that has not yet had its first activation is activated here; the existing
                // summary ties that to loading the lists that steps then select from.
                if (UI.Get<bool>(f, "FirstActive"))
                    UI.Activate(f);
                // BeginInvoke queues the steps behind the current message, so this handler returns
                // first. The dialogs the steps open are then answered by handlers registered
                // inside them.
                f.BeginInvoke((Action)(() =>
                {
                    try { steps(f); }
                    catch (Exception e)
                    {
                        failure = e;
                        // Sets the private AllDataSaved flag through reflection before Close, so a
                        // failed step closes the bill as if nothing were left unsaved.
                        typeof(FormInputStock).GetField("AllDataSaved", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(f, true);
                        f.Close();
                    }
                }));
            });
        }

        /// <summary>
        /// Use this for buttons on the list, not inside a bill. It waits for all registered answers
        /// and then surfaces a failure from the bill as an exception on the test's own flow.
        /// </summary>
        private void Click(FormStock list, string button)
        {
            UI.Click(list, button);
            UI.WaitAnswered();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>Answers the next line dialog: the product typed (code or name), quantity and price; the amount follows.</summary>
        private static void Line(string product, string quantity, string price)
        {
            UI.When<FormInputStockDetail>(d =>
            {
                // The product text is set while its box has focus, then focus moves to the
                // quantity box, as a user tabbing out of the product box would.
                TextBox box = UI.Get<TextBox>(d, "textBoxMerchandise");
                box.Focus();
                box.Text = product;
                UI.Get<TextBox>(d, "textBoxAmount").Focus();
                UI.Type(d, "textBoxAmount", quantity);
                // With a null price the dialog keeps the price it filled in for the product, which
                // the first test expects to be the reference cost.
                if (price != null)
                    UI.Type(d, "textBoxPrice", price);
                UI.Click(d, "buttonOK");
            });
        }

        /// <summary>
        /// SelectedItem must match one of the combo box's loaded items, which is why Bill activates
        /// the form before the steps run.
        /// </summary>
        private static void Select(Form f, string comboBox, string item)
        {
            UI.Get<ComboBox>(f, comboBox).SelectedItem = item;
        }

        private static string Text(Form f, string textBox)
        {
            return UI.Get<TextBox>(f, textBox).Text;
        }

        /// <summary>
        /// Setting CurrentCell selects the row that the modify and delete buttons act on.
        /// </summary>
        private static void SelectLine(FormInputStock f, int row)
        {
            DataGridView grid = UI.Get<DataGridView>(f, "dataGridView");
            grid.CurrentCell = grid[0, row];
        }

        [Fact]
        public void NewPurchaseWithTwoLinesBooksStockVendorAndAccount()
        {
            UI.Run(() =>
            {
                Login();
                FormStock list = OpenList();
                Bill(f =>
                {
                    Select(f, "comboBoxVendor", "供货商甲");
                    Select(f, "comboBoxAccount", "现金");
                    // The first line is 10 × 5 = 50, and the second defaults to 2 × 8 = 16, so the
                    // bill totals 66.
                    Line("A001", "10", "5");
                    UI.Click(f, "buttonNewDetail");
                    Line("商品乙", "2", null); // price defaults to the reference cost
                    UI.Click(f, "buttonNewDetail");
                    Assert.Equal("66.00", Text(f, "textBoxMoney"));
                    // The paid amount shows the full total until it is overwritten with 40, which
                    // leaves 26 owed to the vendor.
                    Assert.Equal("66.00", Text(f, "textBoxPaiedMoney"));
                    UI.Type(f, "textBoxPaiedMoney", "40");
                    UI.Click(f, "buttonSaveClose");
                });
                Click(list, "buttonNewStock");

                string stockID = ClassDataBase.Scalar(conn, "select 进货单编号 from 进货单").ToString();
                // A new purchase number is JH, then today's date as yyyyMMdd, then a four-digit
                // counter. The first bill of the day here gets 0001.
                Assert.Equal("JH" + DateTime.Now.ToString("yyyyMMdd") + "0001", stockID);
                Assert.Equal(66m, Sum("select 总金额 from 进货单"));
                Assert.Equal(10m, Storage("1"));
                Assert.Equal(2m, Storage("2"));
                Assert.Equal(26m, VendorBalance());
                // A payment books a negative amount against the account, so paying 40 sums to −40.
                Assert.Equal(-40m, Sum("select total(金额) from 资金明细账 where 账户名称='现金'"));
                Assert.Equal(8m, Sum("select 参考进价 from 商品信息 where 商品内码=2"));
                // Saving also refreshes the list's data set, whose first row is the new bill.
                Assert.Equal(stockID, ClassStaticData.Stock.StockListDS.Tables[0].Rows[0]["进货单编号"]);
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheTreePickersChoiceReachesTheLine()
        {
            UI.Run(() =>
            {
                Login();
                FormStock list = OpenList();
                Bill(f =>
                {
                    UI.When<FormInputStockDetail>(d =>
                    {
                        // Registered before the picker opens and nested inside the line handler.
                        // Picking node "2" selects 商品乙, whose reference cost of 8 fills the price.
                        UI.When<ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree>(t => UI.Pick(t, "2"));
                        UI.Click(d, "buttonChooseMerchandise");
                        Assert.Equal("商品乙", Text(d, "textBoxMerchandise"));
                        UI.Type(d, "textBoxAmount", "3");
                        UI.Click(d, "buttonOK");
                    });
                    UI.Click(f, "buttonNewDetail");
                    // Three at the reference cost of 8 makes 3 × 8 = 24.
                    Assert.Equal("24.00", Text(f, "textBoxMoney"));
                    // Yes confirms the cancel prompt, so nothing from this bill remains.
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                });
                Click(list, "buttonNewStock");
                Start.Quit(main);
            });
        }

        [Fact]
        public void ReturnTakesStockOutAndLowersWhatIsOwed()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                FormStock list = OpenList();
                Bill(f =>
                {
                    // The return button opens the bill with the return box already checked and a
                    // placeholder in place of the number.
                    Assert.True(UI.Get<CheckBox>(f, "checkBoxReturn").Checked);
                    Assert.Equal("自动生成退货单编号", Text(f, "textBoxStockID"));
                    Select(f, "comboBoxVendor", "供货商甲");
                    Line("A001", "3", "5");
                    UI.Click(f, "buttonNewDetail");
                    UI.Type(f, "textBoxPaiedMoney", "0");
                    UI.Click(f, "buttonSaveClose");
                });
                Click(list, "buttonNewReturn");

                string stockID = ClassDataBase.Scalar(conn, "select 进货单编号 from 进货单 where 业务类型='退货'").ToString();
                Assert.StartsWith("JHTH", stockID);
                // A return is stored with a negative total: 3 × 5 = 15, saved as −15.
                Assert.Equal(-15m, Sum("select 总金额 from 进货单 where 进货单编号=@p0", stockID));
                // The outgoing stock entry has type 退货出库 and quantity −3, which leaves 10 − 3 = 7
                // in stock.
                Assert.Equal(-3m, Sum("select 数量 from 库存明细账 where 单据编号=@p0 and 单据类型='退货出库'", stockID));
                Assert.Equal(7m, Storage("1"));
                // A return with nothing paid lowers what is owed by its amount: 26 − 15 = 11.
                Assert.Equal(26m - 15m, VendorBalance());
                Assert.Equal(5m, Sum("select 参考进价 from 商品信息 where 商品内码=1")); // a return leaves the reference cost
                Start.Quit(main);
            });
        }

        [Fact]
        public void ModifyAndDeleteLinesOfASavedBill()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                FormStock list = OpenList();
                Bill(f =>
                {
                    // The modify button opens the seeded bill with the title 修改进货单.
                    Assert.Equal("修改进货单", f.Text);
                    SelectLine(f, 0);
                    UI.When<FormInputStockDetail>(d =>
                    {
                        Assert.Equal("商品甲", Text(d, "textBoxMerchandise"));
                        UI.Type(d, "textBoxAmount", "4");
                        UI.Click(d, "buttonOK");
                    });
                    UI.Click(f, "buttonModifyDetail");
                    Assert.Equal("36.00", Text(f, "textBoxMoney"));

                    SelectLine(f, 0);
                    // Answers the delete question that the next click asks.
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonDeleteDetail");
                    Assert.Matches("是否删除第1行（商品为 “.*商品甲” ）进货信息？", UI.Messages.Last());
                    Assert.Equal("16.00", Text(f, "textBoxMoney"));
                    UI.Click(f, "buttonSaveClose");
                });
                Click(list, "buttonModify");

                Assert.Equal(16m, Sum("select 总金额 from 进货单"));
                Assert.Equal(1m, Sum("select count(*) from 进货单明细"));
                Assert.Equal(1m, Sum("select 单内序号 from 进货单明细 where 商品内码=2"));
                Assert.Equal(0m, Storage("1"));
                Assert.Equal(2m, Storage("2"));
                Assert.Equal(1m, Sum("select 单内序号 from 库存明细账 where 商品内码=2"));
                // The paid amount followed the total of 16, so nothing is owed and the account
                // shows −16 instead of −40.
                Assert.Equal(0m, VendorBalance()); // the paid amount followed the total
                Assert.Equal(-16m, Sum("select total(金额) from 资金明细账"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void DiscountToATargetTotal()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                FormStock list = OpenList();
                Bill(f =>
                {
                    UI.When<ClassLibraryMerchandiseOperation.Sell.FormDiscount>(d =>
                    {
                        // The discount dialog starts from the bill total of 66.
                        Assert.Equal("66.00", Text(d, "textBoxSourceMoney"));
                        UI.Type(d, "textBoxTargetMoney", "33");
                        UI.Click(d, "buttonOK");
                    });
                    UI.Click(f, "buttonDiscount");
                    Assert.Equal("33.00", Text(f, "textBoxMoney"));
                    UI.Click(f, "buttonSaveClose");
                });
                Click(list, "buttonModify");

                Assert.Equal(2.5m, Sum("select 进货单价 from 进货单明细 where 单内序号=1"));
                Assert.Equal(8m, Sum("select 金额 from 进货单明细 where 单内序号=2"));
                Assert.Equal(33m, Sum("select 总金额 from 进货单"));
                // The stock ledger amounts follow the discounted lines: 25 + 8 = 33.
                Assert.Equal(33m, Sum("select total(金额) from 库存明细账"));
                // The 40 paid stays while the total drops to 33, so the balance becomes 33 − 40 =
                // −7, an overpayment.
                Assert.Equal(-7m, VendorBalance());
                Start.Quit(main);
            });
        }

        [Fact]
        public void CancelRemovesTheDraftOfANewBillAndRestoresAnEditedOne()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                FormStock list = OpenList();
                Bill(f =>
                {
                    Line("A001", "1", "5");
                    UI.Click(f, "buttonNewDetail");
                    // The new bill is written to the database as soon as it has a line, so a
                    // second 进货单 row exists before any save.
                    Assert.Equal(2m, Sum("select count(*) from 进货单"));
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                    // For a new bill the cancel prompt asks about giving up entered data; after
                    // Yes the draft row is removed.
                    Assert.Contains("是否真的放弃您刚才录入的所有数据？", UI.Messages.Last());
                });
                Click(list, "buttonNewStock");
                Assert.Equal(1m, Sum("select count(*) from 进货单"));
                Assert.Equal(10m, Storage("1"));
                Assert.Equal(1, ClassStaticData.Stock.StockListDS.Tables[0].Rows.Count);

                Bill(f =>
                {
                    SelectLine(f, 0);
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonDeleteDetail");
                    // Deleting a line of a saved bill books the stock change at once, so 总仓库 drops
                    // to 0 before cancel.
                    Assert.Equal(0m, Storage("1"));
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                    // For an edited bill the cancel prompt asks about giving up modifications.
                    // After Yes, the lines, stock, total, status, vendor balance and account
                    // entries are all back at their seeded values.
                    Assert.Contains("是否真的放弃您刚才修改的所有数据？", UI.Messages.Last());
                });
                Click(list, "buttonModify");
                Assert.Equal(2m, Sum("select count(*) from 进货单明细"));
                Assert.Equal(10m, Storage("1"));
                Assert.Equal(66m, Sum("select 总金额 from 进货单 where 进货单编号='JH001'"));
                Assert.Equal("", ClassDataBase.Scalar(conn, "select 结算状态 from 进货单 where 进货单编号='JH001'"));
                Assert.Equal(26m, VendorBalance());
                Assert.Equal(-40m, Sum("select total(金额) from 资金明细账"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void PrintPreviewShowsTheBillAndPrintPrintsIt()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                // A preview print controller makes the print button render without sending output
                // to a printer.
                ClassLibraryCommon.PrintReport.Controller = new System.Drawing.Printing.PreviewPrintController();
                FormStock list = OpenList();
                Bill(f =>
                {
                    UI.When<ClassLibraryReport.Report.WinForm.FrmJHDReportPrint>(p =>
                    {
                        // Each report parameter is keyed by its name and holds only its first
                        // value.
                        var parameters = p.reportViewer.LocalReport.GetParameters().Cast<ReportParameterInfo>().ToDictionary(i => i.Name, i => i.Values[0]);
                        Assert.Equal(19, parameters.Count);
                        Assert.Equal("JH001", parameters["单号"]);
                        Assert.Equal("供货商甲", parameters["供货商名称"]);
                        Assert.Equal("66.00", parameters["金额"]);
                        // The settlement text carries the 26 still owed from 66 − 40.
                        Assert.Contains("未付货款: 26", parameters["结算状态"]);
                        DataTable lines = (DataTable)p.reportViewer.LocalReport.DataSources.Single(s => s.Name == "进货单详细信息").Value;
                        Assert.Equal(2, lines.Rows.Count);
                        // Closing the preview lets the steps continue to the print and cancel
                        // buttons.
                        p.Close();
                    });
                    UI.Click(f, "buttonPrintPreview");
                    UI.Click(f, "buttonPrint");
                    UI.Click(f, "buttonCancel");
                });
                Click(list, "buttonModify");
                Start.Quit(main);
            });
        }

        [Fact]
        public void CheckDataRefusesDuplicateIDUnpaidGeneralVendorAndPaidWithoutAccount()
        {
            UI.Run(() =>
            {
                Login();
                SavedPurchase();
                FormStock list = OpenList();
                Bill(f =>
                {
                    Line("A001", "1", "5");
                    UI.Click(f, "buttonNewDetail");
                    // 一般往来单位 with 2 of 5 paid
                    UI.Type(f, "textBoxPaiedMoney", "2");
                    Select(f, "comboBoxAccount", "现金");
                    // OK answers the message box that the refused save shows. The text of that
                    // message is then read from UI.Messages.
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonSaveClose");
                    Assert.Contains("尚未全额付款或超额付款时“供货商”不能为空或“一般往来单位”", UI.Messages.Last());
                    // paid in full but no account
                    UI.Type(f, "textBoxPaiedMoney", "5");
                    // Index 0 leaves the account empty, which is refused for a bill with money
                    // paid.
                    UI.Get<ComboBox>(f, "comboBoxAccount").SelectedIndex = 0;
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonSaveClose");
                    Assert.Contains("已付货款的进货单“货款支出账户”不能为空", UI.Messages.Last());
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                });
                Click(list, "buttonNewStock");

                // saved under the number of JH001, the bill is refused and then given up
                Action<FormInputStock> saveAsJH001 = f =>
                {
                    TextBox id = UI.Get<TextBox>(f, "textBoxStockID");
                    id.Focus();
                    id.Text = "JH001";
                    Select(f, "comboBoxAccount", "现金");
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonSaveClose");
                    Assert.Contains("进货单编号 “JH001” 已经存在", UI.Messages.Last());
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                };
                Bill(saveAsJH001);
                Click(list, "buttonNewStock");
                // After the refusal and cancel only JH001 remains, and its stock of 10 is
                // unchanged.
                Assert.Equal(1m, Sum("select count(*) from 进货单"));
                Assert.Equal(10m, Storage("1"));

                // after 保存并新增 the next bill is a new one again
                Bill(f =>
                {
                    Line("A001", "1", "5");
                    UI.Click(f, "buttonNewDetail");
                    Select(f, "comboBoxAccount", "现金");
                    // 保存并新增 saves this one-line bill and leaves the same window open as a new,
                    // empty bill. The duplicate-number steps then run against it.
                    UI.Click(f, "buttonSaveNew");
                    saveAsJH001(f);
                });
                Click(list, "buttonNewStock");
                // The bill saved with 保存并新增 is kept and the refused one is not, making two; JH001
                // still totals 66.
                Assert.Equal(2m, Sum("select count(*) from 进货单"));
                Assert.Equal(66m, Sum("select 总金额 from 进货单 where 进货单编号='JH001'"));
                Start.Quit(main);
            });
        }
    }
}
