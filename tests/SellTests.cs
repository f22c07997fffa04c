/*
 * Drives the sale entry windows end to end and checks what a saved or cancelled sale leaves in the
 * database. Each test makes a new merchant database and logs in with the paid state. It seeds a
 * warehouse, a category and products with PutProducts, then opens the sale list from the main menu
 * and works the entry window through OpenSale and AddLine. Totals, line prices, receivables and
 * stock movements are read back with Number. Messages shown on the way are checked by their
 * position in the order they came up.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Sell;
using Xunit;

namespace Tests
{
    public class SellTests
    {
        // The warehouse 总仓 and, in the category 01, the products a sale draws on: 商品<i> with code A<i>, aid code KL<i>, its retail and lowest price, cost 5.
        private static void PutProducts(string conn, params (decimal price, decimal lowest)[] products)
        {
            // The stock rows the tests insert by hand name this warehouse, 总仓, by its name, and
            // every product below is put in category 01.
            ClassDataBase.Execute(conn, "insert into 仓库信息 (仓库名称) values ('总仓')");
            ClassDataBase.Execute(conn, "insert into 商品类别 (类别编号, 商品类别) values ('01', '食品')");
            // Counting from 1 gives the i-th tuple the name 商品i, code Ai and aid code KLi; the
            // tests address it as 商品内码 i, so the products go in this order into a table that
            // starts empty.
            for (int i = 1; i <= products.Length; i++)
                ClassDataBase.Execute(conn, "insert into 商品信息 (商品名称, 商品编号, 助记码, 零售价, 最低售价, 参考进价, 商品类别) values (@p0, @p1, @p2, @p3, @p4, 5, '01')",
                    "商品" + i, "A" + i, "KL" + i, products[i - 1].price, products[i - 1].lowest);
        }

        // 商品管理 › 销售管理 › 销售, then the list's button (the first row selected for 修改销售单); the sale window's work runs from its own message loop.
        private static void OpenSale(WindowsApplicationMain.FormMain main, string button, Action<FormInputSell> work)
        {
            // Fails early if the login left the sale menu disabled, as the unpaid login in
            // StartTests does to 商品管理.
            Assert.True(main.商品销售ToolStripMenuItem.Enabled);
            main.商品销售ToolStripMenuItem.PerformClick();
            // Single also checks that a later OpenSale in the same test, which clicks the menu
            // again, finds exactly one list window.
            FormSell list = main.MdiChildren.OfType<FormSell>().Single();
            DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewSell");
            // For buttonModify the first row must be the current one; on an empty list the step is
            // skipped, and buttonNewSell does not need it.
            if (grid.RowCount > 0)
                grid.CurrentCell = grid.Rows[0].Cells[0];
            // Posting with BeginInvoke lets the hook return before the work starts, for the same
            // reason Later gives in the stock-taking tests.
            UI.When<FormInputSell>(f => f.BeginInvoke((Action)(() => work(f))));
            UI.Click(list, button);
            UI.WaitAnswered();
        }

        // A line as a user types it: the product (looked up when its box is left), the quantity, then 添加商品.
        private static void AddLine(FormInputSell f, string product, string quantity)
        {
            TextBox box = UI.Get<TextBox>(f, "textBoxMerchandise");
            // Focus comes first, then the text: the lookup runs when the box is left, and a box
            // that never had focus raises no Leave when focus moves on to the quantity box.
            box.Focus();
            box.Text = product;
            UI.Get<TextBox>(f, "textBoxQuantity").Focus();
            UI.Type(f, "textBoxQuantity", quantity);
            // Adding the line updates the running total in textBoxMoney, which the tests read
            // before saving.
            UI.Click(f, "buttonAddDetail");
        }

        [Fact]
        public void NewSaleOfTwoLinesTakesTheStockOutAndSetsTheTotal()
        {
            UI.Run(() =>
            {
                // A new merchant ID deletes any database file of that name, so no earlier sale,
                // product or stock row is present.
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                PutProducts(conn, (3, 0), (5, 0));
                // 10 units bought for 20 give product 1 an average cost of 2; product 2 gets no
                // purchase row.
                ClassDataBase.Execute(conn, "insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) values (@p0, '进货入库', 'JH1', 1, '总仓', 10, 20)", DateTime.Now);
                string total = "";
                OpenSale(main, "buttonNewSell", f =>
                {
                    // Clicking 添加商品 on an empty line brings up one message that names both missing
                    // inputs, the product and the quantity; it is checked as Messages[0] below.
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonAddDetail");
                    // The aid code typed in lower case still has to match KL1, retail price 3: 4 ×
                    // 3 = 12.
                    AddLine(f, "kl1", "4");
                    // the second product chosen in the tree picker
                    UI.When<FormChooseMerchandiseInTree>(p => UI.Pick(p, "2"));
                    // Only the quantity is typed after the picker, for the product at price 5: 1 ×
                    // 5 = 5, so the total is 12 + 5 = 17.
                    UI.Click(f, "buttonChooseMerchandise");
                    UI.Type(f, "textBoxQuantity", "1");
                    UI.Click(f, "buttonAddDetail");
                    total = UI.Get<TextBox>(f, "textBoxMoney").Text;
                    UI.Click(f, "buttonSave");
                });

                // Joined with / so that a failure shows every recorded entry at once.
                Assert.Equal("", string.Join("/", UI.Unexpected));
                Assert.Contains("请输入或选择商品。", UI.Messages[0]);
                Assert.Contains("“数量”必须为大于零的数字。", UI.Messages[0]);
                Assert.Equal("17.00", total);
                Assert.Equal(17m, Number(conn, "select 总金额 from 销售单"));
                // The whole 17 counts as received, since no received amount is typed.
                Assert.Equal(17m, Number(conn, "select 收款金额 from 销售单"));
                // Both lines are under a number that starts with XS, the prefix a sale gets.
                Assert.Equal(2m, Number(conn, "select count(*) from 销售单明细 where 销售单编号 like 'XS%'"));
                // 4 out of 10 at the average cost 2, and 1 out of a product never bought, at its reference cost
                Assert.Equal(6m, Number(conn, "select sum(数量) from 库存明细账 where 商品内码 = 1"));
                // 4 units at the average cost 2 leave as −8.
                Assert.Equal(-8m, Number(conn, "select 金额 from 库存明细账 where 单据类型 = '销售出库' and 商品内码 = 1"));
                // With no purchase on record, 1 unit leaves product 2's stock and takes it to −1.
                Assert.Equal(-1m, Number(conn, "select 数量 from 库存明细账 where 单据类型 = '销售出库' and 商品内码 = 2"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void CancelRestoresTheLinesAndRemovesANewSale()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                // Prices 10 and 40 and no purchase rows: the first sale of 2 × A1 has a total of
                // 20 and takes stock to −2.
                PutProducts(conn, (10, 0), (40, 0));
                OpenSale(main, "buttonNewSell", f => { AddLine(f, "A1", "2"); UI.Click(f, "buttonSave"); });

                // an existing sale: discounted, its line deleted, another added, then cancelled
                OpenSale(main, "buttonModify", f =>
                {
                    // The target 15 would bring the sale of 20 down; the checks after the cancel
                    // show the price back at 10.
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "15"); UI.Click(d, "buttonOK"); });
                    UI.Click(f, "buttonDiscount");
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonDeleteDetail");
                    AddLine(f, "A2", "1");
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                });
                // After the cancel the sale is as it was saved: A1 at 10, one line, a total of 20.
                Assert.Equal(10m, Number(conn, "select 销售单价 from 销售单明细 where 商品内码 = 1"));
                Assert.Equal(1m, Number(conn, "select count(*) from 销售单明细"));
                Assert.Equal(20m, Number(conn, "select 总金额 from 销售单"));
                // Stock is still −2: the movements of the deleted A1 line and the added A2 line
                // are both undone.
                Assert.Equal(-2m, Number(conn, "select sum(数量) from 库存明细账"));

                // a new sale cancelled after its first line is gone with its line and stock movement
                OpenSale(main, "buttonNewSell", f =>
                {
                    // 3 × 40 = 120 on a new sale that is then cancelled.
                    AddLine(f, "A2", "3");
                    UI.Answer(DialogResult.Yes);
                    UI.Click(f, "buttonCancel");
                });
                // Only the first sale is left, with its one 往来账目 row; the cancelled sale's row and
                // stock movement are gone, so the sum of stock is again −2.
                Assert.Equal(1m, Number(conn, "select count(*) from 销售单"));
                Assert.Equal(1m, Number(conn, "select count(*) from 往来账目"));
                Assert.Equal(-2m, Number(conn, "select sum(数量) from 库存明细账"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void ASalesReceiptAndItsReturnsRefundMoveTheAccount()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                PutProducts(conn, (10, 0));
                // Cash starts with a balance of 100.
                ClassDataBase.Execute(conn, "insert into 资金账户 (账户名称, 初始余额) values ('现金', 100)");
                OpenSale(main, "buttonNewSell", f =>
                {
                    AddLine(f, "A1", "2");
                    // 2 × 10 = 20 is due and 15 is received into 现金: 100 + 15 = 115.
                    UI.Type(f, "textBoxGatherMoney", "15");
                    UI.Type(f, "textBoxAccount", "现金");
                    UI.Click(f, "buttonSave");
                });
                // the return names its account before its line: the line's refund follows its total into the account
                OpenSale(main, "buttonNewReturn", f =>
                {
                    UI.Type(f, "textBoxAccount", "现金");
                    // The return of 1 × 10 refunds 10 from 现金: 115 − 10 = 105.
                    AddLine(f, "A1", "1");
                    UI.Click(f, "buttonSave");
                });

                string error = "";
                // Load reports success through its return value and any message through error; the
                // balance is then read from the first row of its first table.
                Assert.True(ClassStaticData.Account.Load(ref error));
                Assert.Equal(105m, Convert.ToDecimal(ClassStaticData.Account.AccountListDS.Tables[0].Rows[0]["余额"]));
                Start.Quit(main);
            });
        }

        private static decimal Number(string conn, string sql, params object[] args)
        {
            // Each query yields one value; Convert.ToDecimal turns a numeric cell of any type into
            // a decimal, and a null into 0.
            return Convert.ToDecimal(ClassDataBase.Scalar(conn, sql, args));
        }

        [Fact]
        public void DiscountSpreadsOverTheLinesAndTheTotalFollows()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                PutProducts(conn, (10, 0), (40, 0));
                // 10 units bought for 60 give an average cost of 6 in 总仓.
                ClassDataBase.Execute(conn, "insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) values (@p0, '进货入库', 'JH1', 1, '总仓', 10, 60)", DateTime.Now);
                string total = "", gathered = "";
                OpenSale(main, "buttonNewSell", f =>
                {
                    AddLine(f, "A1", "2");
                    // 2 × 10 = 20 and 2 × 40 = 80, a total of 100.
                    AddLine(f, "A2", "2");
                    // A target of 90 is 90 % of 100, so each line is scaled by 0.9: A1 to a unit
                    // price of 9, and A2 to 80 × 0.9 = 72.
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "90"); UI.Click(d, "buttonOK"); });
                    UI.Click(f, "buttonDiscount");
                    total = UI.Get<TextBox>(f, "textBoxMoney").Text;
                    // The received amount follows the new total, 90, until it is overwritten with
                    // 50 below.
                    gathered = UI.Get<TextBox>(f, "textBoxGatherMoney").Text;
                    // 50 received out of 90 leaves 40 receivable from the default customer.
                    UI.Type(f, "textBoxGatherMoney", "50");
                    UI.Click(f, "buttonSave");
                });

                Assert.Equal("90.00", total);
                Assert.Equal("90.00", gathered);
                Assert.Equal(9m, Number(conn, "select 销售单价 from 销售单明细 where 单内序号 = 1"));
                Assert.Equal(72m, Number(conn, "select 金额 from 销售单明细 where 单内序号 = 2"));
                Assert.Equal(90m, Number(conn, "select 总金额 from 销售单"));
                // the customer owes total − gathered
                Assert.Equal(40m, Number(conn, "select sum(金额) from 往来账目 where 往来单位名称 = '一般往来单位' and 账目类型 = '应收'"));
                // each line is its stock movement: 2 out at the warehouse's average cost 6
                Assert.Equal(8m, Number(conn, "select sum(数量) from 库存明细账 where 商品内码 = 1 and 仓库 = '总仓'"));
                // 2 units at the average cost 6 leave as −12, and stock falls from 10 to 8.
                Assert.Equal(-12m, Number(conn, "select 金额 from 库存明细账 where 单据类型 = '销售出库' and 商品内码 = 1"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void DiscountBelowTheLowestPriceIsRefusedUnlessAllowed()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                // Retail 10 and lowest 9.5, so a target of 9 on one unit is a price below the
                // lowest price.
                PutProducts(conn, (10, 9.5m));
                string refused = "", allowed = "";
                OpenSale(main, "buttonNewReturn", f =>
                {
                    AddLine(f, "A1", "1");
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "9"); UI.Click(d, "buttonOK"); });
                    UI.Answer(DialogResult.OK);
                    // With the parameter at its default the discount is refused with a message,
                    // and the return's total stays at −10.00.
                    UI.Click(f, "buttonDiscount");
                    refused = UI.Get<TextBox>(f, "textBoxMoney").Text;

                    string err = "";
                    ClassStaticData.SystemParameter.SaveParameter("允许低于最低售价销售", "是", ref err);
                    // The reload follows the save so that the next discount reads 是.
                    ClassStaticData.SystemParameter.LoadAllParameters(false, ref err);
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "9"); UI.Click(d, "buttonOK"); });
                    UI.Answer(DialogResult.OK); // a return's total is negative: the code reports it as adjusted
                    UI.Click(f, "buttonDiscount");
                    allowed = UI.Get<TextBox>(f, "textBoxMoney").Text;
                    // Saved with a unit price of 9, so the return's total is −9.
                    UI.Click(f, "buttonSave");
                });

                Assert.Contains("最低售价为 9.50 元", UI.Messages[0]);
                Assert.Equal("-10.00", refused);
                Assert.Equal("-9.00", allowed);
                Assert.Equal(9m, Number(conn, "select 销售单价 from 销售单明细"));
                Assert.Equal(-9m, Number(conn, "select 总金额 from 销售单"));
                // a return line brings its quantity back into stock
                Assert.Equal(1m, Number(conn, "select 数量 from 库存明细账 where 单据类型 = '退货入库'"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void NumberBoxPrefixesXSOrXSTHAndRestoresThePlaceholder()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                main.商品销售ToolStripMenuItem.PerformClick();
                FormSell list = main.MdiChildren.OfType<FormSell>().Single();
                string[] seen = new string[4];
                // Each button opens one entry window; the offset puts its before and after texts
                // in seen[0] and seen[1] for a sale, and in seen[2] and seen[3] for a return.
                foreach (var (button, offset) in new[] { ("buttonNewSell", 0), ("buttonNewReturn", 2) })
                {
                    UI.When<FormInputSell>(f =>
                    {
                        TextBox box = UI.Get<TextBox>(f, "textBoxSellID");
                        box.Focus();
                        // Emptying the box and moving focus away brings back the placeholder text
                        // for the window's kind.
                        box.Text = "";
                        UI.Get<TextBox>(f, "textBoxMemo").Focus();
                        seen[offset] = box.Text;
                        box.Focus();
                        // A bare 12 gets the kind's prefix when the box is left: XS12 for a sale,
                        // XSTH12 for a return.
                        box.Text = "12";
                        UI.Get<TextBox>(f, "textBoxMemo").Focus();
                        seen[offset + 1] = box.Text;
                        // Saving with no lines still writes a 销售单 row, whose 业务类型 the checks below
                        // read.
                        UI.Click(f, "buttonSave");
                    });
                    UI.Click(list, button);
                    UI.WaitAnswered();
                }

                Assert.Equal(new[] { "自动生成销售单编号", "XS12", "自动生成退货单编号", "XSTH12" }, seen);
                Assert.Equal("销售", ClassDataBase.Scalar(conn, "select 业务类型 from 销售单 where 销售单编号 = 'XS12'"));
                Assert.Equal("退货", ClassDataBase.Scalar(conn, "select 业务类型 from 销售单 where 销售单编号 = 'XSTH12'"));
                Start.Quit(main);
            });
        }
    }
}
