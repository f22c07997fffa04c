using System;
using System.Linq;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Sell;
using Xunit;

namespace Tests
{
    public class SellTests
    {
        // A sale as the data holds it (the sale form enters no lines): header, lines (product, price, quantity) and the products.
        private static void PutSale(string conn, string id, string category, decimal total, params (int product, decimal price, decimal quantity, decimal lowest)[] lines)
        {
            ClassDataBase.Execute(conn, "insert into 销售单 (销售单编号, 销售日期, 业务类型, 客户, 总金额, 收款金额) values (@p0, @p1, @p2, '客户甲', @p3, @p3)", id, DateTime.Now, category, total);
            for (int i = 0; i < lines.Length; i++)
            {
                var l = lines[i];
                ClassDataBase.Execute(conn, "insert into 商品信息 (商品内码, 商品名称, 零售价, 最低售价, 参考进价) values (@p0, @p1, @p2, @p3, 5)", l.product, "商品" + l.product, l.price, l.lowest);
                ClassDataBase.Execute(conn, "insert into 销售单明细 (销售单编号, 单内序号, 商品内码, 商品名称, 零售价, 销售单价, 销售数量, 金额, 仓库) values (@p0, @p1, @p2, @p3, @p4, @p4, @p5, @p6, '总仓')",
                    id, i + 1, l.product, "商品" + l.product, l.price, l.quantity, l.price * l.quantity);
            }
        }

        // 商品管理 › 销售管理 › 销售, then the sale in the list's first row is opened with 修改销售单.
        private static void OpenFirstSale(WindowsApplicationMain.FormMain main)
        {
            Assert.True(main.商品销售ToolStripMenuItem.Enabled);
            main.商品销售ToolStripMenuItem.PerformClick();
            FormSell list = main.MdiChildren.OfType<FormSell>().Single();
            DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewSell");
            grid.CurrentCell = grid.Rows[0].Cells[0];
            UI.Click(list, "buttonModify");
            UI.WaitAnswered();
        }

        private static decimal Number(string conn, string sql, params object[] args)
        {
            return Convert.ToDecimal(ClassDataBase.Scalar(conn, sql, args));
        }

        [Fact]
        public void DiscountSpreadsOverTheLinesAndTheTotalFollows()
        {
            UI.Run(() =>
            {
                string id = Start.NewMerchantID(), conn = Start.ConnectionString(id);
                var main = Start.Login(id, paid: true);
                PutSale(conn, "XS001", "销售", 100, (1, 10, 2, 0), (2, 40, 2, 0));
                ClassDataBase.Execute(conn, "insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) values (@p0, '进货入库', 'JH1', 1, '总仓', 10, 60)", DateTime.Now);
                string total = "", gathered = "";
                // The dialog's work runs from its own message loop, so the discount window it opens gets answered.
                UI.When<FormInputSell>(f => f.BeginInvoke((Action)(() =>
                {
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "90"); UI.Click(d, "buttonOK"); });
                    UI.Click(f, "buttonDiscount");
                    total = UI.Get<TextBox>(f, "textBoxMoney").Text;
                    gathered = UI.Get<TextBox>(f, "textBoxGatherMoney").Text;
                    UI.Type(f, "textBoxGatherMoney", "50");
                    UI.Click(f, "buttonSave");
                })));
                OpenFirstSale(main);

                Assert.Equal("90.00", total);
                Assert.Equal("90.00", gathered);
                Assert.Equal(9m, Number(conn, "select 销售单价 from 销售单明细 where 单内序号 = 1"));
                Assert.Equal(72m, Number(conn, "select 金额 from 销售单明细 where 单内序号 = 2"));
                Assert.Equal(90m, Number(conn, "select 总金额 from 销售单"));
                // the customer owes total − gathered
                Assert.Equal(40m, Number(conn, "select sum(金额) from 往来账目 where 往来单位名称 = '客户甲' and 账目类型 = '应收'"));
                // each line is its stock movement: 2 out at the warehouse's average cost 6
                Assert.Equal(8m, Number(conn, "select sum(数量) from 库存明细账 where 商品内码 = 1 and 仓库 = '总仓'"));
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
                PutSale(conn, "XSTH001", "退货", -10, (1, 10, 1, 9.5m));
                string refused = "", allowed = "";
                // The dialog's work runs from its own message loop, so the discount window it opens gets answered.
                UI.When<FormInputSell>(f => f.BeginInvoke((Action)(() =>
                {
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "9"); UI.Click(d, "buttonOK"); });
                    UI.Answer(DialogResult.OK);
                    UI.Click(f, "buttonDiscount");
                    refused = UI.Get<TextBox>(f, "textBoxMoney").Text;

                    string err = "";
                    ClassStaticData.SystemParameter.SaveParameter("允许低于最低售价销售", "是", ref err);
                    ClassStaticData.SystemParameter.LoadAllParameters(false, ref err);
                    UI.When<FormDiscount>(d => { UI.Type(d, "textBoxTargetMoney", "9"); UI.Click(d, "buttonOK"); });
                    UI.Answer(DialogResult.OK); // a return's total is negative: the code reports it as adjusted
                    UI.Click(f, "buttonDiscount");
                    allowed = UI.Get<TextBox>(f, "textBoxMoney").Text;
                    UI.Click(f, "buttonSave");
                })));
                OpenFirstSale(main);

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
                foreach (var (button, offset) in new[] { ("buttonNewSell", 0), ("buttonNewReturn", 2) })
                {
                    UI.When<FormInputSell>(f =>
                    {
                        TextBox box = UI.Get<TextBox>(f, "textBoxSellID");
                        box.Focus();
                        box.Text = "";
                        UI.Get<TextBox>(f, "textBoxMemo").Focus();
                        seen[offset] = box.Text;
                        box.Focus();
                        box.Text = "12";
                        UI.Get<TextBox>(f, "textBoxMemo").Focus();
                        seen[offset + 1] = box.Text;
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
