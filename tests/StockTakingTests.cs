/*
 * Drives stock-taking sheets and warehouse transfers through their windows and checks the stock
 * ledger afterwards. Login seeds a new merchant with two warehouses, two stocked products and a
 * service product. It also stores the merchant ID in the field that Stock and Line query, so it
 * must run before them. Windows are worked through Later, which posts the steps into the window's
 * loop and records any exception; Count, SelectProduct and OpenSheet wrap the entry steps used
 * again and again. CountedSheet writes a sheet straight into the tables for tests that start from
 * an existing count.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.MerchandiseStorage;
using ClassLibraryMerchandiseOperation.Redeploy;
using WindowsApplicationMain;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 盘点（商品管理 › 盘点 › 开门盘点 / 关门盘点）和调拨（商品管理 › 库存管理 › 调拨）。
    /// </summary>
    public class StockTakingTests
    {
        /// <summary>
        /// Set by Login; xUnit makes a new instance of the class for each test, so no two tests
        /// share it.
        /// </summary>
        private string id;

        /// <summary>
        /// A new merchant with the shop 总店 and the store 仓库一, category 01 with 苹果 (10 in 总店 at 2.00) and
        /// 香蕉 (5 in 总店 at 3.00), and the service 包装费; logged in with the paid state.
        /// </summary>
        private FormMain Login()
        {
            id = Start.NewMerchantID();
            string c = Start.ConnectionString(id);
            // 总店 is a shop and 仓库一 a store; transfers go from the first to the second.
            ClassDataBase.Execute(c, "insert into 仓库信息 (仓库名称, 类型) values ('总店', '店铺'), ('仓库一', '仓库')");
            ClassDataBase.Execute(c, "insert into 商品类别 (类别编号, 商品类别, 分类全称) values ('01', '水果', '水果')");
            // The rows get 商品内码 1, 2 and 3 in insert order, which Stock, Line and CountedSheet
            // rely on; 包装费 is marked as a service product.
            ClassDataBase.Execute(c, "insert into 商品信息 (商品名称, 商品编号, 商品类别, 计量单位, 条形码, 参考进价, 服务类商品) values " +
                "('苹果', 'A1', '01', '斤', '690001', 2, '否'), ('香蕉', 'B1', '01', '斤', '690002', 3, '否'), ('包装费', 'S1', '01', '次', '', 0, '是')");
            // 10 apples for 20 and 5 bananas for 15 give unit costs of 2 and 3, the costs behind
            // the amounts asserted below; dated a day back, they come before anything the tests
            // create.
            ClassDataBase.Execute(c, "insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) values " +
                "(@p0, '进货入库', 'JH1', 1, '总店', 10, 20), (@p0, '进货入库', 'JH1', 2, '总店', 5, 15)", DateTime.Now.AddDays(-1));
            return Start.Login(id, paid: true);
        }

        private decimal Stock(string warehouse, int merchandiseID)
        {
            // ifnull makes a warehouse and product with no rows read as 0 instead of null.
            return Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id),
                "select ifnull(sum(数量), 0) from 库存明细账 where 仓库 = @p0 and 商品内码 = @p1", warehouse, merchandiseID));
        }

        /// <summary>What a window manager does when a dialog shows: the form's first Activated loads its data.</summary>
        private static void Activate(Form f)
        {
            UI.Activate(f);
        }

        /// <summary>
        /// Runs the steps after the window's handler has returned, in the window's own loop: a handler must not
        /// block, or the windows that the steps open would never be answered.
        /// </summary>
        private static void Later(Form f, Action steps)
        {
            // Exceptions are caught here, on the window's own thread, and kept in UI.Unexpected;
            // closing the window keeps a failed step from leaving it open.
            f.BeginInvoke(new Action(() =>
            {
                try { steps(); }
                catch (Exception ex)
                {
                    UI.Unexpected.Add(ex.ToString());
                    f.Close();
                }
            }));
        }

        private static FormCheckStorage OpenCheckStorage(FormMain main)
        {
            main.商品盘点关门盘点ToolStripMenuItem.PerformClick();
            // Array.Find yields null when no such child is open; the cast lets null through, and
            // the first use of it fails.
            return (FormCheckStorage)Array.Find(main.MdiChildren, f => f is FormCheckStorage);
        }

        private static void SelectProduct(FormInputCheckStorage2 f, string name)
        {
            DataGridView grid = UI.Get<DataGridView>(f, "dataGridViewMerchandiseList");
            // Rows are named like "A1 苹果", hence Contains; when several rows match, the last one
            // becomes current.
            for (int i = 0; i < grid.RowCount; i++)
                if (grid["商品名称", i].Value.ToString().Contains(name))
                    grid.CurrentCell = grid["商品名称", i];
        }

        /// <summary>Counts the given amounts in the amount window, one product after another.</summary>
        private static void Count(params string[] amounts)
        {
            // Each amount is typed and saved in turn, and each save moves on to the next product;
            // the Visible check covers a save that has already closed the window.
            UI.When<FormInputCheckStorageAmount2>(w => Later(w, () =>
            {
                foreach (string amount in amounts)
                {
                    UI.Type(w, "textBoxAmount", amount);
                    UI.Click(w, "buttonSave");
                }
                if (w.Visible)
                    w.Close();
            }));
        }

        [Fact]
        public void CountTwoProductsThenBookingMovesTheDifferencesIntoStock()
        {
            UI.Run(() =>
            {
                var main = Login();
                FormCheckStorage list = OpenCheckStorage(main);
                UI.When<FormInputCheckStorage2>(f => Later(f, () =>
                {
                    Activate(f);
                    // The sheet is for 总店, whose name appears in the first message.
                    UI.Get<ComboBox>(f, "comboBoxWarehouse").SelectedItem = "总店";
                    SelectProduct(f, "苹果");
                    UI.Answer(DialogResult.Yes);   // 盘点表一旦保存…
                    // 苹果 is counted 8 against a book quantity of 10 (−2), and the next product,
                    // 香蕉, 7 against 5 (+2).
                    Count("8", "7");
                    UI.Click(f, "buttonInputAmount");
                    f.Close();
                }));
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                Assert.Contains("总店", UI.Messages[0]);
                UI.Answer(DialogResult.Yes);
                // Booking asks a question, answered Yes, and reports with an OK; the report is the
                // third message, after the sheet's confirmation and the question.
                UI.Answer(DialogResult.OK);
                UI.Click(list, "buttonBook");
                UI.WaitAnswered();
                Assert.Contains("共记账 2 种商品", UI.Messages[2]);
                Assert.Equal(8m, Stock("总店", 1));
                Assert.Equal(7m, Stock("总店", 2));
                // The loss of 2 apples at cost 2 is booked as −4.
                Assert.Equal(-4m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 金额 from 库存明细账 where 单据类型 = '盘点报亏出库'")));
                // The gain of 2 bananas at cost 3 is booked as 6.
                Assert.Equal(6m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 金额 from 库存明细账 where 单据类型 = '盘点报盈入库'")));
                // No line is left unbooked; count(*) comes back boxed as a long, hence 0L.
                Assert.Equal(0L, ClassDataBase.Scalar(Start.ConnectionString(id), "select count(*) from 盘点表详细信息 where 记账状态 <> '已记账'"));
                Start.Quit(main);
            });
        }

        /// <summary>Sheet PD001 (closed-door, 总店) on which 苹果 was counted 8 against a book quantity of 10.</summary>
        private void CountedSheet()
        {
            string c = Start.ConnectionString(id);
            ClassDataBase.Execute(c, "insert into 盘点表 (盘点表编号, 盘点日期, 盘点类型, 仓库, 经手人) values ('PD001', @p0, '关门盘点', '总店', '管理员')", DateTime.Now);
            // Book 10, counted 8, difference −2; no 记账状态 is written, and the report test reads it
            // as 未记账.
            ClassDataBase.Execute(c, "insert into 盘点表详细信息 (盘点表编号, 商品内码, 商品名称, 计量单位, 账面数量, 盘点数量, 盈亏数量) values ('PD001', 1, 'A1 苹果', '斤', 10, 8, -2)");
        }

        /// <summary>Opens sheet PD001 from the list and hands its entry window to the steps.</summary>
        private static void OpenSheet(FormMain main, Action<FormInputCheckStorage2> steps)
        {
            FormCheckStorage list = OpenCheckStorage(main);
            // Activate loads the sheet before the steps; if a step throws, Later closes the window
            // instead of the Close below.
            UI.When<FormInputCheckStorage2>(f => Later(f, () =>
            {
                Activate(f);
                steps(f);
                f.Close();
            }));
            UI.Click(list, "buttonOpen");
            UI.WaitAnswered();
        }

        private decimal? Line(string column)
        {
            // The column name is spliced into the SQL, so only the fixed names used in the tests
            // are passed.
            object value = ClassDataBase.Scalar(Start.ConnectionString(id), "select " + column + " from 盘点表详细信息 where 盘点表编号 = 'PD001' and 商品内码 = 1");
            // A null result stays null instead of becoming 0, which the clear test relies on.
            return value == null ? (decimal?)null : Convert.ToDecimal(value);
        }

        [Fact]
        public void RepeatCountAddsToOrReplacesTheCountedQuantity()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                OpenSheet(main, f =>
                {
                    SelectProduct(f, "苹果");
                    UI.When<FormInputCheckStorageAmount2>(w => Later(w, () =>
                    {
                        // The window shows the saved count of 8 before anything is added.
                        Assert.Equal("8", UI.Get<TextBox>(w, "textBoxCheckedAmount").Text);
                        UI.Type(w, "textBoxAmount", "3");
                        UI.Click(w, "buttonSave");
                        w.Close();
                    }));
                    UI.Click(f, "buttonInputAmount");
                    // Accumulated: 8 + 3 = 11, so the difference from the book quantity 10 is +1.
                    Assert.Equal(11m, Line("盘点数量"));
                    Assert.Equal(1m, Line("盈亏数量"));

                    SelectProduct(f, "苹果");
                    UI.When<FormInputCheckStorageAmount2>(w => Later(w, () =>
                    {
                        // In replace mode the count becomes 4, and the difference is 4 − 10 = −6.
                        UI.Get<RadioButton>(w, "radioButtonReplace").Checked = true;
                        UI.Type(w, "textBoxAmount", "4");
                        UI.Click(w, "buttonSave");
                        w.Close();
                    }));
                    UI.Click(f, "buttonInputAmount");
                    Assert.Equal(4m, Line("盘点数量"));
                    Assert.Equal(-6m, Line("盈亏数量"));
                });
                Start.Quit(main);
            });
        }

        [Fact]
        public void ALaterCountOnABookedLineReachesStock()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                // Each booking brings up two messages, the question and the report, so the second
                // booking's report is Messages[3].
                Action book = () =>
                {
                    UI.Answer(DialogResult.Yes);
                    UI.Answer(DialogResult.OK);
                    UI.Click(OpenCheckStorage(main), "buttonBook");
                    UI.WaitAnswered();
                };
                book();
                // 10 + (−2) = 8 after the first booking.
                Assert.Equal(8m, Stock("总店", 1));
                OpenSheet(main, f =>
                {
                    SelectProduct(f, "苹果");
                    Count("3"); // 累加
                    UI.Click(f, "buttonInputAmount");
                    // the row shows the saved line, re-based on the book quantity 8 that the first posting left
                    DataGridView grid = UI.Get<DataGridView>(f, "dataGridViewMerchandiseList");
                    int row = grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["商品名称"].Value.ToString().Contains("苹果")).Index;
                    // 8 + 3 = 11 counted against the book quantity 8 gives +3, not the +1 that the
                    // old book quantity 10 would give.
                    Assert.Equal(new[] { 8m, 11m, 3m }, new[] { "账面数量", "盘点数量", "盈亏数量" }.Select(c => Convert.ToDecimal(grid[c, row].Value)));
                });
                book();
                // Only 苹果's changed line is booked again, taking stock from 8 to 11.
                Assert.Contains("共记账 1 种商品", UI.Messages[3]);
                Assert.Equal(11m, Line("盘点数量"));
                Assert.Equal(11m, Stock("总店", 1));
                Start.Quit(main);
            });
        }

        [Fact]
        public void ClearingACountMakesTheProductUncountedAgain()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                OpenSheet(main, f =>
                {
                    SelectProduct(f, "苹果");
                    UI.Answer(DialogResult.Yes);
                    // The Yes confirms the clearing, whose message names 苹果.
                    UI.Click(f, "buttonClearAmount");
                    DataGridView grid = UI.Get<DataGridView>(f, "dataGridViewMerchandiseList");
                    Assert.Equal(DBNull.Value, grid["盘点数量", grid.CurrentCell.RowIndex].Value);
                });
                Assert.Contains("苹果", UI.Messages[0]);
                // Cleared means null, not 0, both in the grid and in the table.
                Assert.Null(Line("盘点数量"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void ADuplicateSheetNumberIsRefused()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                FormCheckStorage list = OpenCheckStorage(main);
                UI.When<FormInputCheckStorage2>(f => Later(f, () =>
                {
                    Activate(f);
                    UI.Get<ComboBox>(f, "comboBoxWarehouse").SelectedItem = "总店";
                    UI.Type(f, "textBoxCheckStorageID", "001");
                    // The private Leave handler is called by reflection with a null sender; it
                    // turns 001 into PD001.
                    typeof(FormInputCheckStorage2).GetMethod("textBoxCheckStorageID_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                    Assert.Equal("PD001", UI.Get<TextBox>(f, "textBoxCheckStorageID").Text);
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonCheckCheckStorageIDDup");
                    UI.Answer(DialogResult.OK);
                    // The duplicate check and the attempt to enter amounts each report that PD001
                    // exists, and no second sheet row is written.
                    UI.Click(f, "buttonInputAmount");
                    f.Close();
                }));
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                Assert.Contains("“PD001” 已经存在", UI.Messages[0]);
                Assert.Contains("“PD001” 已经存在", UI.Messages[1]);
                Assert.Equal(1L, ClassDataBase.Scalar(Start.ConnectionString(id), "select count(*) from 盘点表"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheResultReportListsBookCountedAndDifference()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                DataTable result = null;
                OpenSheet(main, f =>
                {
                    UI.When<FormCheckStorageReport>(r =>
                    {
                        // The result table is the report's first data source; the window is closed
                        // once the table has been read.
                        result = (DataTable)r.reportViewer.LocalReport.DataSources[0].Value;
                        r.Close();
                    });
                    UI.Click(f, "buttonShowReport");
                });
                Assert.Single(result.Rows);
                // One row for the counted line: name, unit, book 10, counted 8, difference −2 and
                // the booking status.
                Assert.Equal(new object[] { "A1 苹果", "斤", 10m, 8m, -2m, "未记账" }, result.Rows[0].ItemArray);
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheCountListOfAClosedDoorCountShowsBookQuantitiesAndPrints()
        {
            UI.Run(() =>
            {
                // PreviewPrintController renders pages in memory, so buttonPrint sends nothing to
                // a printer.
                ClassLibraryCommon.PrintReport.Controller = new System.Drawing.Printing.PreviewPrintController();
                var main = Login();
                CountedSheet();
                DataTable list = null;
                OpenSheet(main, f =>
                {
                    UI.When<FormStockTakingPrint>(p =>
                    {
                        list = (DataTable)p.reportViewer.LocalReport.DataSources[0].Value;
                        UI.Click(p, "buttonPrint");
                        p.Close();
                    });
                    UI.Click(f, "buttonPrintList");
                });
                // The list holds the two stocked products and leaves out the service product 包装费;
                // Select compares 商品内码 with a quoted value.
                Assert.Equal(2, list.Rows.Count);
                Assert.Equal(10m, list.Select("商品内码 = '1'")[0]["账面数量"]);
                Assert.Equal(5m, list.Select("商品内码 = '2'")[0]["账面数量"]);
                Start.Quit(main);
            });
        }

        [Fact]
        public void AProductWithStockCannotBeDeleted()
        {
            UI.Run(() =>
            {
                var main = Login();
                CountedSheet();
                OpenSheet(main, f =>
                {
                    SelectProduct(f, "苹果");
                    UI.Answer(DialogResult.Yes);
                    UI.Answer(DialogResult.OK);
                    // The Yes confirms the deletion; the OK closes the refusal, which is the
                    // second message.
                    UI.Get<ToolStripMenuItem>(f, "删除商品基本信息ToolStripMenuItem").PerformClick();
                });
                Assert.Contains("库存余额不为零", UI.Messages[1]);
                // The product stays active, with 是否有效 still 是.
                Assert.Equal("是", ClassDataBase.Scalar(Start.ConnectionString(id), "select 是否有效 from 商品信息 where 商品内码 = 1"));
                Start.Quit(main);
            });
        }

        private static FormRedeploy OpenRedeploy(FormMain main)
        {
            main.商品调拨ToolStripMenuItem.PerformClick();
            // As with OpenCheckStorage, null passes the cast when no transfer list is open.
            return (FormRedeploy)Array.Find(main.MdiChildren, f => f is FormRedeploy);
        }

        /// <summary>Enters one transfer line in the open line window and saves it with the given button.</summary>
        private static void EnterLine(FormInputRedeployDetail d, string product, string amount, string button)
        {
            UI.Type(d, "textBoxShortName", product);
            // Moving focus to the amount box leaves the code box, so the product is looked up
            // before the amount is typed.
            UI.Get<TextBox>(d, "textBoxAmount").Focus();
            UI.Type(d, "textBoxAmount", amount);
            UI.Click(d, button);
        }

        [Fact]
        public void ATransferOfTwoLinesMovesStockBetweenTheWarehouses()
        {
            UI.Run(() =>
            {
                var main = Login();
                FormRedeploy list = OpenRedeploy(main);
                UI.When<FormInputRedeploy>(f => Later(f, () =>
                {
                    UI.Get<ComboBox>(f, "comboBoxFromWarehouse").SelectedItem = "总店";
                    // The transfer goes from 总店 to 仓库一.
                    UI.Get<ComboBox>(f, "comboBoxToWarehouse").SelectedItem = "仓库一";
                    UI.When<FormInputRedeployDetail>(d => Later(d, () =>
                    {
                        Activate(d);
                        EnterLine(d, "A1", "4", "buttonSaveNew");
                        // 4 apples and 2 bananas; the first line is saved with buttonSaveNew and
                        // the last with buttonSaveClose.
                        EnterLine(d, "B1", "2", "buttonSaveClose");
                    }));
                    UI.Click(f, "buttonNewDetail");
                    // 4 × 2 + 2 × 3 = 14 at the products' costs, shown once the line window is
                    // done.
                    Assert.Equal("14.00", f.textBoxMoney.Text);
                    UI.Click(f, "buttonSave");
                }));
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                // 总店 keeps 10 − 4 = 6 apples and 5 − 2 = 3 bananas, and 仓库一 gains 4 and 2.
                Assert.Equal(6m, Stock("总店", 1));
                Assert.Equal(4m, Stock("仓库一", 1));
                Assert.Equal(3m, Stock("总店", 2));
                Assert.Equal(2m, Stock("仓库一", 2));
                // 4 apples at cost 2 leave 总店 as −8.
                Assert.Equal(-8m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 金额 from 库存明细账 where 单据类型 = '调拨出库' and 商品内码 = 1")));
                Assert.Equal(14m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 总金额 from 调拨单")));
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheLineWindowRefusesAZeroQuantityAndAServiceProduct()
        {
            UI.Run(() =>
            {
                var main = Login();
                FormRedeploy list = OpenRedeploy(main);
                UI.When<FormInputRedeploy>(f => Later(f, () =>
                {
                    UI.Get<ComboBox>(f, "comboBoxFromWarehouse").SelectedItem = "总店";
                    UI.Get<ComboBox>(f, "comboBoxToWarehouse").SelectedItem = "仓库一";
                    UI.When<FormInputRedeployDetail>(d => Later(d, () =>
                    {
                        Activate(d);
                        UI.Answer(DialogResult.OK);
                        UI.Type(d, "textBoxShortName", "S1");
                        // Leaving the code box after the service product S1 brings up the first
                        // message.
                        UI.Get<TextBox>(d, "textBoxAmount").Focus();
                        UI.Answer(DialogResult.OK);
                        // A zero quantity is refused on save with the second message.
                        EnterLine(d, "A1", "0", "buttonSaveClose");
                        UI.Answer(DialogResult.No);
                        d.Close();
                    }));
                    UI.Click(f, "buttonNewDetail");
                    f.Close();
                }));
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                Assert.Contains("服务类商品", UI.Messages[0]);
                Assert.Contains("调拨数量必须大于零", UI.Messages[1]);
                // Neither refused line reached the table.
                Assert.Equal(0L, ClassDataBase.Scalar(Start.ConnectionString(id), "select count(*) from 调拨单明细"));
                Start.Quit(main);
            });
        }
    }
}
