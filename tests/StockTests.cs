using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryMerchandiseOperation.Stock;
using Xunit;

namespace Tests
{
    public class StockTests
    {
        private string conn;

        /// <summary>Logs in with the paid state, adds two products, a warehouse, a vendor and an account, and opens 进货 from the menu.</summary>
        private FormStock Open(out WindowsApplicationMain.FormMain main)
        {
            string id = Start.NewMerchantID();
            main = Start.Login(id, paid: true);
            conn = Start.ConnectionString(id);
            ClassDataBase.Execute(conn, "insert into 商品信息 (商品名称, 商品编号, 计量单位, 参考进价) values ('商品甲', 'A001', '个', 5)");
            ClassDataBase.Execute(conn, "insert into 商品信息 (商品名称, 商品编号, 计量单位, 参考进价) values ('商品乙', 'B001', '件', 8)");
            ClassDataBase.Execute(conn, "insert into 仓库信息 (仓库名称) values ('总仓库')");
            ClassDataBase.Execute(conn, "insert into 往来单位 (往来单位名称) values ('供货商甲')");
            ClassDataBase.Execute(conn, "insert into 资金账户 (账户名称) values ('现金')");
            UI.Get<ToolStripMenuItem>(main, "进货ToolStripMenuItem").PerformClick();
            return main.MdiChildren.OfType<FormStock>().Single();
        }

        private object Scalar(string sql, params object[] args)
        {
            return ClassDataBase.Scalar(conn, sql, args);
        }

        private decimal Sum(string sql, params object[] args)
        {
            return Convert.ToDecimal(Scalar(sql, args));
        }

        /// <summary>What a window manager does when the bill window shows: its first Activated loads the lists.</summary>
        private static void Activate(Form f)
        {
            if (UI.Get<bool>(f, "FirstActive"))
                typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
        }

        /// <summary>Clicks after the current answer returns, so that the windows the click opens are answered in turn.</summary>
        private static void Later(Form f, string button)
        {
            f.BeginInvoke((Action)(() => UI.Click(f, button)));
        }

        private static void Select(Form f, string comboBox, string item)
        {
            UI.Get<ComboBox>(f, comboBox).SelectedItem = item;
        }

        /// <summary>Answers the next line dialog: product typed by its code, quantity and price; the amount follows.</summary>
        private static void Line(string product, string quantity, string price, Action next)
        {
            UI.When<FormInputStockDetail>(d =>
            {
                TextBox box = UI.Get<TextBox>(d, "textBoxMerchandise");
                box.Focus();
                box.Text = product;
                UI.Get<TextBox>(d, "textBoxAmount").Focus();
                UI.Type(d, "textBoxAmount", quantity);
                UI.Type(d, "textBoxPrice", price);
                UI.Click(d, "buttonOK");
                next();
            });
        }

        [Fact]
        public void NewPurchaseWithTwoLinesBooksStockVendorAndAccount()
        {
            UI.Run(() =>
            {
                WindowsApplicationMain.FormMain main;
                FormStock list = Open(out main);
                FormInputStock bill = null;
                UI.When<FormInputStock>(f =>
                {
                    bill = f;
                    Activate(f);
                    Select(f, "comboBoxVendor", "供货商甲");
                    Select(f, "comboBoxAccount", "现金");
                    Later(f, "buttonNewDetail");
                });
                Line("A001", "10", "5", () => Later(bill, "buttonNewDetail"));
                Line("商品乙", "2", "8", () =>
                {
                    Assert.Equal("66.00", UI.Get<TextBox>(bill, "textBoxMoney").Text);
                    UI.Type(bill, "textBoxPaiedMoney", "40");
                    Later(bill, "buttonSaveClose");
                });
                UI.Click(list, "buttonNewStock");
                UI.WaitAnswered();

                string stockID = Scalar("select 进货单编号 from 进货单").ToString();
                Assert.StartsWith("JH" + DateTime.Now.ToString("yyyyMMdd"), stockID);
                Assert.Equal(66m, Sum("select 总金额 from 进货单"));
                decimal cost = 0, quantity = 0;
                string error = "";
                Assert.True(ClassStaticData.MerchandiseStorage.GetOneMerchandiseStorageBalance("总仓库", "1", DateTime.Now.AddMinutes(1), ref cost, ref quantity, ref error));
                Assert.Equal(10m, quantity);
                Assert.Equal(5m, cost);
                decimal vendor = 0;
                Assert.True(ClassStaticData.Bargainer.GetBargainerBalance("供货商甲", ref vendor, ref error));
                Assert.Equal(26m, vendor);
                Assert.Equal(-40m, Sum("select total(金额) from 资金明细账 where 账户名称='现金'"));
                Assert.Equal(1, ClassStaticData.Stock.StockListDS.Tables[0].Rows.Count);
                Start.Quit(main);
            });
        }
    }
}
