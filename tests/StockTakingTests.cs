using System;
using System.Data;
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
        private string id;

        /// <summary>
        /// A new merchant with the shop 总店 and the store 仓库一, category 01 with 苹果 (10 in 总店 at 2.00) and
        /// 香蕉 (5 in 总店 at 3.00), and the service 包装费; logged in with the paid state.
        /// </summary>
        private FormMain Login()
        {
            id = Start.NewMerchantID();
            string c = Start.ConnectionString(id);
            ClassDataBase.Execute(c, "insert into 仓库信息 (仓库名称, 类型) values ('总店', '店铺'), ('仓库一', '仓库')");
            ClassDataBase.Execute(c, "insert into 商品类别 (类别编号, 商品类别, 分类全称) values ('01', '水果', '水果')");
            ClassDataBase.Execute(c, "insert into 商品信息 (商品名称, 商品编号, 商品类别, 计量单位, 条形码, 参考进价, 服务类商品) values " +
                "('苹果', 'A1', '01', '斤', '690001', 2, '否'), ('香蕉', 'B1', '01', '斤', '690002', 3, '否'), ('包装费', 'S1', '01', '次', '', 0, '是')");
            ClassDataBase.Execute(c, "insert into 库存明细账 (日期, 单据类型, 单据编号, 商品内码, 仓库, 数量, 金额) values " +
                "(@p0, '进货入库', 'JH1', 1, '总店', 10, 20), (@p0, '进货入库', 'JH1', 2, '总店', 5, 15)", DateTime.Now.AddDays(-1));
            return Start.Login(id, paid: true);
        }

        private decimal Stock(string warehouse, int merchandiseID)
        {
            return Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id),
                "select ifnull(sum(数量), 0) from 库存明细账 where 仓库 = @p0 and 商品内码 = @p1", warehouse, merchandiseID));
        }

        /// <summary>What a window manager does when a dialog shows: the form's first Activated loads its data.</summary>
        private static void Activate(Form f)
        {
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs the steps after the window's handler has returned, in the window's own loop: a handler must not
        /// block, or the windows that the steps open would never be answered.
        /// </summary>
        private static void Later(Form f, Action steps)
        {
            f.BeginInvoke(steps);
        }

        private static FormCheckStorage OpenCheckStorage(FormMain main)
        {
            main.商品盘点关门盘点ToolStripMenuItem.PerformClick();
            return (FormCheckStorage)Array.Find(main.MdiChildren, f => f is FormCheckStorage);
        }

        private static void SelectProduct(FormInputCheckStorage2 f, string name)
        {
            DataGridView grid = UI.Get<DataGridView>(f, "dataGridViewMerchandiseList");
            for (int i = 0; i < grid.RowCount; i++)
                if (grid["商品名称", i].Value.ToString().Contains(name))
                    grid.CurrentCell = grid["商品名称", i];
        }

        /// <summary>Counts the given amounts in the amount window, one product after another.</summary>
        private static void Count(params string[] amounts)
        {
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
                    UI.Get<ComboBox>(f, "comboBoxWarehouse").SelectedItem = "总店";
                    SelectProduct(f, "苹果");
                    UI.Answer(DialogResult.Yes);   // 盘点表一旦保存…
                    Count("8", "7");
                    UI.Click(f, "buttonInputAmount");
                    f.Close();
                }));
                UI.Click(list, "buttonNew");
                UI.WaitAnswered();
                Assert.Contains("总店", UI.Messages[0]);
                UI.Answer(DialogResult.Yes);
                UI.Answer(DialogResult.OK);
                UI.Click(list, "buttonBook");
                UI.WaitAnswered();
                Assert.Contains("共记账 2 种商品", UI.Messages[2]);
                Assert.Equal(8m, Stock("总店", 1));
                Assert.Equal(7m, Stock("总店", 2));
                Assert.Equal(-4m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 金额 from 库存明细账 where 单据类型 = '盘点报亏出库'")));
                Assert.Equal(6m, Convert.ToDecimal(ClassDataBase.Scalar(Start.ConnectionString(id), "select 金额 from 库存明细账 where 单据类型 = '盘点报盈入库'")));
                Assert.Equal(0L, ClassDataBase.Scalar(Start.ConnectionString(id), "select count(*) from 盘点表详细信息 where 记账状态 <> '已记账'"));
                Start.Quit(main);
            });
        }
    }
}
