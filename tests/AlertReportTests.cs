/*
 * Each test drives the program as a user would. UI.Run wraps it, Start.Login signs a new merchant
 * in as a paid user, and Setup then seeds that merchant's database with plain SQL. Menu clicks
 * open MDI children, which Child finds. Link and DoubleClickRow call private or protected handlers
 * by reflection. Results are read back from bound grids, the stub ReportViewer's tabs or direct
 * queries. When a step opens a dialog, the UI.When handler for that form is set up before the
 * click that opens it, and UI.WaitAnswered follows the click. Every test ends with Start.Quit.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Expendable;
using ClassLibraryMerchandiseOperation.Stock;
using ClassLibraryMerchandiseOperation.StockIndent;
using ClassLibraryReport.Report.TALREFENReport.WinForm;
using Microsoft.Reporting.WinForms;
using WindowsApplicationMain;
using WindowsApplicationMain.库存预警;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Stock alerts, purchase orders from alerts, retail price changes, requisition print, stock ledger report.
    /// </summary>
    public class AlertReportTests
    {
        /// <summary>Two warehouses, one category, one product 牛奶 (商品内码 1, 参考进价 2, 零售价 5), vendor 华联.</summary>
        private static string Setup(string id)
        {
            // The connection string comes from the merchant id, so Setup runs after Start.Login.
            // The later queries take 商品内码 1 to be this one product.
            string c = Start.ConnectionString(id);
            ClassDataBase.Execute(c, "insert into 仓库信息 (仓库名称) values ('总仓'); insert into 仓库信息 (仓库名称) values ('门店');" +
                "insert into 商品类别 (类别编号, 商品类别, 分类全称) values ('01', '食品', '食品');" +
                "insert into 商品信息 (商品名称, 商品编号, 商品类别, 计量单位, 参考进价, 零售价) values ('牛奶', 'NN01', '01', '盒', 2, 5);" +
                "insert into 往来单位 (往来单位名称, 类型) values ('华联', '供货商')");
            return c;
        }

        /// <summary>A purchase bill (and its ledger rows) as the purchase job writes it.</summary>
        private static void Purchase(string c, string bill, DateTime date, string warehouse, decimal quantity)
        {
            // One Execute writes the bill, its line and its ledger row. Arguments bind by position
            // to @p0..@p4, and @p2 is 2 × quantity because the unit price is 2: a quantity of 5
            // gives 总金额, 金额 and ledger 金额 of 10.
            ClassDataBase.Execute(c, "insert into 进货单 (进货单编号, 进货日期, 供货商, 总金额) values (@p0, @p1, '华联', @p2);" +
                "insert into 进货单明细 (进货单编号, 单内序号, 商品内码, 商品名称, 计量单位, 进货单价, 进货数量, 金额, 仓库) values (@p0, 1, 1, '牛奶', '盒', 2, @p3, @p2, @p4);" +
                "insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额) values (@p1, '进货入库', @p0, 1, 1, @p4, @p3, @p2)",
                bill, date, 2 * quantity, quantity, warehouse);
        }

        private static decimal Num(string c, string sql, params object[] args)
        {
            // Scalars are converted to decimal, so the asserts compare against decimal literals
            // such as 10m.
            return Convert.ToDecimal(ClassDataBase.Scalar(c, sql, args));
        }

        private static T Child<T>(FormMain main) where T : Form
        {
            // The message loop is pumped 20 times so the form opened by the preceding click exists
            // as an MDI child. Single throws if there is none or more than one of that type.
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            return main.MdiChildren.OfType<T>().Single();
        }

        /// <summary>What a desktop's window manager does when the window shows.</summary>
        private static void Activate(Form f)
        {
            // After activation the loop is pumped again, so whatever the form does on activation
            // has run before the caller reads it.
            UI.Activate(f);
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
        }

        private static void Menu(FormMain main, string name)
        {
            // PerformClick runs the menu item's Click handlers just as a user's click would.
            UI.Get<ToolStripMenuItem>(main, name).PerformClick();
        }

        private static void Link(Form form, string linkName)
        {
            // This calls the private handler named linkName + "_LinkClicked" with a null sender
            // and null args. If that handler is renamed, GetMethod returns null and Invoke throws
            // NullReferenceException.
            form.GetType().GetMethod(linkName + "_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
        }

        private static DataTable AlertTab(FormInventoryAlert alert, string warehouse)
        {
            // The tab is found by its caption: a warehouse name, or 全部仓库 for all of them. It must
            // hold exactly one tab with that caption, whose first control is a grid bound to a
            // DataSet.
            TabControl tabs = UI.Get<TabControl>(alert, "tabControl右侧预警数据区域");
            TabPage page = tabs.TabPages.Cast<TabPage>().Single(p => p.Text == warehouse);
            tabs.SelectedTab = page;
            return ((DataSet)((DataGridView)page.Controls[0]).DataSource).Tables[0];
        }

        private static DataGridView ViewerGrid(ReportViewer viewer)
        {
            // This relies on the stub viewer's layout: its one TabControl holds one tab per data
            // source, each with its grid. A drill-through rebuilds the tabs, so calling this again
            // returns the new grid.
            TabControl tabs = viewer.Controls.OfType<TabControl>().Single();
            return (DataGridView)tabs.TabPages[0].Controls[0];
        }

        private static void DoubleClickRow(DataGridView grid, int row)
        {
            // The protected OnCellDoubleClick is raised for column 0 of the given row, which
            // starts the stub viewer's drill-through.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, row) });
        }

        [Fact]
        public void SavedMinimumStockShowsTheProductInTheLowStockList()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                // There has been no minimum yet, so 2 boxes in 总仓 give no alert row.
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                Purchase(c, "JH1", DateTime.Now, "总仓", 2);
                Menu(main, "库存预警ToolStripMenuItem");
                FormInventoryAlert alert = Child<FormInventoryAlert>(main);
                Assert.Equal(0, AlertTab(alert, "总仓").Rows.Count);

                Link(alert, "linkLabel修改库存预警设置");
                DataGridView settings = UI.Get<DataGridView>(alert, "dataGridViewAlertSet");
                // The minimum for 总仓 is set on the first row of the settings grid, whose columns
                // are named after the warehouses.
                settings["总仓", 0].Value = 10m;
                // what leaving the edited row does
                settings.BindingContext[settings.DataSource, settings.DataMember].EndCurrentEdit();
                Link(alert, "linkLabel保存");
                // Saving writes a row for every warehouse: 总仓 holds the entered 10, and 门店, left
                // untouched, is stored as 0.
                Assert.Equal(10m, Num(c, "select 预警数量 from 商品仓库预警 where 商品内码 = 1 and 仓库 = '总仓'"));
                Assert.Equal(0m, Num(c, "select 预警数量 from 商品仓库预警 where 商品内码 = 1 and 仓库 = '门店'"));

                Link(alert, "linkLabelRefreshAlert");
                DataRow row = AlertTab(alert, "总仓").Rows.Cast<DataRow>().Single();
                Assert.Equal("华联", row["供货商"]);
                Assert.Equal(2m, row["库存数量"]);
                // The quantity still to order is the minimum minus the stock: 10 − 2 = 8.
                Assert.Equal(8m, row["待补数量"]);
                Assert.Equal(1, AlertTab(alert, "全部仓库").Rows.Count);
                Assert.Equal(0, AlertTab(alert, "门店").Rows.Count);

                bool flag = false;
                string error = "";
                // The return value says the check ran; flag says whether any product is short.
                Assert.True(ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseAlert(ref flag, ref error));
                Assert.True(flag);

                // a cleared minimum is saved as none
                Link(alert, "linkLabel修改库存预警设置");
                // A cleared cell is DBNull, and the next assert shows it is stored as 0.
                settings["总仓", 0].Value = DBNull.Value;
                settings.BindingContext[settings.DataSource, settings.DataMember].EndCurrentEdit();
                Link(alert, "linkLabel保存");
                Assert.Equal(0m, Num(c, "select 预警数量 from 商品仓库预警 where 商品内码 = 1 and 仓库 = '总仓'"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void AnOrderFromTheAlertsBecomesAPurchaseBill()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                // 门店 has 1 box against a minimum of 6, so 5 are to be ordered.
                Purchase(c, "JH1", DateTime.Now, "门店", 1);
                ClassDataBase.Execute(c, "insert into 商品仓库预警 (商品内码, 仓库, 预警数量) values (1, '门店', 6)");
                Menu(main, "库存预警ToolStripMenuItem");
                FormInventoryAlert alert = Child<FormInventoryAlert>(main);
                DataTable rows = AlertTab(alert, "全部仓库");
                // The row is marked in the 全部仓库 tab, so the warehouse dialog set up next supplies
                // the order's warehouse.
                rows.Rows[0]["选择"] = 1;
                UI.When<FormSelectWarehouse>(f =>
                {
                    UI.Get<ComboBox>(f, "comboBoxWarehouse").SelectedItem = "门店";
                    UI.Click(f, "buttonOK");
                });
                Link(alert, "linkLabel生成订货单");
                UI.WaitAnswered();
                // Once ordered, the row leaves the alert list.
                Assert.Equal(0, rows.Rows.Count);

                FormStockIndent indent = Child<FormStockIndent>(main);
                Assert.Equal("华联", UI.Get<ComboBox>(indent, "comboBoxVendor").Text);
                UI.Click(indent, "buttonSave");
                // The ordered quantity is the shortfall: 6 − 1 = 5.
                Assert.Equal(5m, Num(c, "select 订货数量 from 进货订单明细 d join 进货订单 o on o.进货订单编号 = d.进货订单编号 where o.供货商 = '华联' and d.仓库 = '门店'"));

                string vendor = null;
                int lines = -1;
                UI.When<FormInputStock>(f =>
                {
                    // The finally block closes the bill form even when a lookup throws, so the
                    // WaitAnswered that follows does not wait on an open form.
                    try
                    {
                        Activate(f);
                        vendor = UI.Get<ComboBox>(f, "comboBoxVendor").Text;
                        lines = UI.Get<DataGridView>(f, "dataGridView").Rows.Count;
                    }
                    finally
                    {
                        f.Close();
                    }
                });
                UI.Click(indent, "buttonStock");
                UI.WaitAnswered();
                Assert.Equal("华联", vendor);
                Assert.Equal(1, lines);
                // The order records the number of the purchase bill made from it.
                string bill = ClassDataBase.Scalar(c, "select 进货单编号 from 进货订单").ToString();
                Assert.StartsWith("JH", bill);
                // 5 boxes at the purchase price of 2 give 10 in the bill total and in the payable
                // entry.
                Assert.Equal(10m, Num(c, "select 总金额 from 进货单 where 进货单编号 = @p0 and 供货商 = '华联'", bill));
                Assert.Equal(5m, Num(c, "select 数量 from 库存明细账 where 单据编号 = @p0 and 单据类型 = '进货入库' and 仓库 = '门店'", bill));
                Assert.Equal(10m, Num(c, "select 金额 from 往来账目 where 单据编号 = @p0 and 账目类型 = '应付'", bill));

                // The bill is made once; the order opens it again.
                UI.When<FormInputStock>(f =>
                {
                    Activate(f);
                    f.Close();
                });
                UI.Click(indent, "buttonStock");
                UI.WaitAnswered();
                // The two bills are JH1 from the setup and the one made from the order, so opening
                // it a second time made no new bill.
                Assert.Equal(2L, ClassDataBase.Scalar(c, "select count(*) from 进货单"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void APriceChangeBillSetsTheRetailPriceAndRefusesANegativePrice()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                Menu(main, "商品调价零售价ToolStripMenuItem");
                Form商品调价 list = Child<Form商品调价>(main);
                UI.When<Form商品调价详情>(f =>
                {
                    Application.DoEvents();
                    UI.Type(f, "textBoxShortName", "牛奶");
                    // The Leave handler, called directly, looks the product up by the name typed
                    // and fills in the old price, 5.00.
                    f.GetType().GetMethod("textBoxShortName_Leave", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                    Assert.Equal("5.00", UI.Get<TextBox>(f, "textBoxOldPrice").Text);
                    UI.Type(f, "textBoxNewPrice", "-1");
                    // This OK answers the message box that the save with a negative price shows.
                    // UI.Messages[0] then holds its text.
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "button保存");
                    Assert.Contains("“新零售价”一项不能输入负数。", UI.Messages[0]);
                    UI.Type(f, "textBoxNewPrice", "6.5");
                    UI.Click(f, "button保存");
                });
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                Assert.Equal(6.5m, Num(c, "select 零售价 from 商品信息 where 商品内码 = 1"));
                DataRow bill = ((DataTable)UI.Get<DataGridView>(list, "dataGridView").DataSource).Rows.Cast<DataRow>().Single();
                Assert.StartsWith("TJ", bill["调价单编号"].ToString());
                Assert.EndsWith("牛奶", bill["商品名称"].ToString());
                // The bill keeps the price before the change, 5, while 商品信息 now carries 6.5.
                Assert.Equal(5m, Num(c, "select 原价格 from 商品调价单"));

                // a new price with three decimals and a changed date stay so when the bill is edited again
                DateTime date = new DateTime(2026, 1, 5, 10, 0, 0);
                // The bill is modified twice: first the price and date are changed, then only the
                // memo. The asserts then check that the second save kept 6.125 and the date.
                foreach (string box in new[] { "textBoxNewPrice", "textBoxMemo" })
                {
                    UI.When<Form商品调价详情>(f =>
                    {
                        Application.DoEvents();
                        if (box == "textBoxNewPrice")
                            UI.Get<DateTimePicker>(f, "dateTimePickerModifyDate").Value = date;
                        UI.Type(f, box, box == "textBoxMemo" ? "改备注" : "6.125");
                        UI.Click(f, "button保存");
                    });
                    UI.Click(list, "buttonModify");
                    UI.WaitAnswered();
                }
                Assert.Equal(6.125m, Num(c, "select 新价格 from 商品调价单"));
                Assert.Equal(date, Convert.ToDateTime(ClassDataBase.Scalar(c, "select 调价日期 from 商品调价单")));
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheRequisitionPreviewShowsItsLines()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                ClassDataBase.Execute(c, "insert into 领用单 (领用单编号, 领用日期, 领用人) values ('LY1', @p0, '李四');" +
                    "insert into 领用单明细 (领用单编号, 单内序号, 商品内码, 商品名称, 计量单位, 仓库, 领用数量) values ('LY1', 1, 1, '牛奶', '盒', '总仓', 3)", DateTime.Now);
                Menu(main, "领用ToolStripMenuItem");
                FormExpendable list = Child<FormExpendable>(main);
                UI.Get<DataGridView>(list, "dataGridView").Rows[0].Selected = true;
                UI.When<FrmLYDPrint>(f =>
                {
                    // The preview form's viewer is a public field. The handler reads the report as
                    // the form left it and closes the form.
                    LocalReport report = f.reportViewer.LocalReport;
                    Assert.Equal("LY1", report.GetParameters().Single(p => p.Name == "单号").Values[0]);
                    // The first data source is a BindingSource, and its first item is a
                    // DataRowView over a line of the requisition.
                    DataRow line = ((DataRowView)((BindingSource)report.DataSources[0].Value)[0]).Row;
                    Assert.EndsWith("牛奶", line["商品名称"].ToString());
                    Assert.Equal(3m, line["领用数量"]);
                    f.Close();
                });
                UI.Click(list, "buttonPreview");
                UI.WaitAnswered();
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheSummaryShowsInAndOutAndDrillsToThePurchaseBill()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                // JH1 falls before the range, which starts yesterday, so its 4 boxes are the
                // opening stock. JH2 adds 5 today, and XS1 takes 2 out: 4 + 5 − 2 = 7.
                Purchase(c, "JH1", DateTime.Today.AddDays(-40), "总仓", 4);
                Purchase(c, "JH2", DateTime.Today, "总仓", 5);
                ClassDataBase.Execute(c, "insert into 销售单 (销售单编号, 销售日期, 客户, 总金额) values ('XS1', @p0, '一般往来单位', 10);" +
                    "insert into 销售单明细 (销售单编号, 单内序号, 商品内码, 商品名称, 计量单位, 零售价, 销售单价, 销售数量, 金额, 仓库) values ('XS1', 1, 1, '牛奶', '盒', 5, 5, 2, 10, '总仓');" +
                    "insert into 库存明细账 (日期, 单据类型, 单据编号, 单内序号, 商品内码, 仓库, 数量, 金额) values (@p0, '销售出库', 'XS1', 1, 1, '总仓', -2, -4)", DateTime.Today);
                Menu(main, "库存账汇总表ToolStripMenuItem");
                FormMerchandiseStorageSummary summary = Child<FormMerchandiseStorageSummary>(main);
                UI.Get<DateTimePicker>(summary, "DTFrom").Value = DateTime.Today.AddDays(-1);
                UI.Get<DateTimePicker>(summary, "DTTo").Value = DateTime.Today;
                // The split button's plain click shows the chosen range. Only a click on its arrow
                // would open its menu.
                UI.Get<Button>(summary, "splitButtonRefresh").PerformClick();
                DataTable rows = ((DataSet)UI.Get<BindingSource>(summary, "商品库存明细账汇总信息BindingSource").DataSource).Tables[0];
                DataRow row = rows.Rows.Cast<DataRow>().Single();
                Assert.Equal(4m, row["期初数量"]);
                Assert.Equal(5m, row["入库数量"]);
                Assert.Equal(2m, row["出库数量"]);
                Assert.Equal(7m, row["结存数量"]);

                ReportViewer viewer = UI.Get<ReportViewer>(summary, "reportViewer");
                // Drilling into the summary row replaces the viewer's report with that product's
                // ledger, which the form's Drillthrough handler fills.
                DoubleClickRow(ViewerGrid(viewer), 0);
                DataGridView ledger = ViewerGrid(viewer);
                Assert.Equal(2, ledger.Rows.Count);
                Assert.Equal("JH2", ledger.Rows[0].Cells["单号"].Value);
                // The ledger lists the newest row first, each with its running balance: after JH2,
                // 4 + 5 = 9, and after the sale, 9 − 2 = 7.
                Assert.Equal(9m, ledger.Rows[0].Cells["结存数量"].Value);
                Assert.Equal(7m, ledger.Rows[1].Cells["结存数量"].Value);

                // Drilling into the JH2 ledger row gives a report of that purchase bill, with its
                // number as a parameter and its lines in the 进货单详细信息 data source.
                DoubleClickRow(ledger, 0);
                Assert.Equal("JH2", viewer.LocalReport.GetParameters().Single(p => p.Name == "进货单编号").Values[0]);
                DataTable lines = (DataTable)viewer.LocalReport.DataSources.Single(d => d.Name == "进货单详细信息").Value;
                Assert.Equal(5m, Convert.ToDecimal(lines.Rows[0]["进货数量"]));
                Start.Quit(main);
            });
        }

        [Fact]
        public void TheToolbarAlertChecksFollowStockAndExpiryAndNeverThrow()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID();
                FormMain main = Start.Login(id, paid: true);
                string c = Setup(id);
                bool alert = false, deadline = false;
                string error = "";
                Purchase(c, "JH1", DateTime.Now, "总仓", 3);
                ClassDataBase.Execute(c, "insert into 商品仓库预警 (商品内码, 仓库, 预警数量) values (1, '总仓', 3); update 商品信息 set 是否预警过期 = '是'");
                Assert.True(ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseAlert(ref alert, ref error));
                Assert.False(alert); // stock equal to the minimum is no shortage
                // Expiry alerts are switched on, but no line has a 到期日期 yet, so there is nothing
                // to flag.
                Assert.True(ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseDeadlineAlert(ref deadline, ref error));
                Assert.False(deadline);

                // A 到期日期 of today counts as due.
                ClassDataBase.Execute(c, "update 进货单明细 set 到期日期 = @p0", DateTime.Today);
                Assert.True(ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseDeadlineAlert(ref deadline, ref error));
                Assert.True(deadline);

                // Without the ledger table, the check returns false and names the table in error
                // instead of throwing.
                ClassDataBase.Execute(c, "drop table 库存明细账");
                Assert.False(ClassStaticData.MerchandiseInfo.CheckIsHaveMerchandiseAlert(ref alert, ref error));
                Assert.Contains("库存明细账", error);
                Start.Quit(main);
            });
        }
    }
}
