/*
 * Tests the product list and its entry form, opened from the main menu, on a fresh paid merchant
 * that has one category, 01 饮料. Login sets the static id that Sql, Rows and AddProduct use, so
 * those helpers only work after Login in the same test. Dialog handlers go through a local When:
 * it activates forms whose FirstActive flag is still set and catches any failure inside the
 * handler, closing that window so the blocked modal call returns. Done then waits on
 * UI.WaitAnswered and rethrows the first failure recorded. Products are inserted with SQL and the
 * list is refreshed before rows are selected.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ClassLibraryBaseInfo.MerchandiseInfo;
using ClassLibraryData;
using ClassLibraryMerchandiseInfo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 系统设置 › 基本信息 › 商品: the product list, the entry form, attribute lists, code list and picker.
    /// </summary>
    public class MerchandiseTests
    {
        /// <summary>
        /// Holds the current test's merchant; each Login overwrites it.
        /// </summary>
        private static string id;

        /// <summary>Logs in a new paid merchant with one category 01 饮料 and opens the list the menu opens.</summary>
        private static FormMerchandiseInfo OpenList(out WindowsApplicationMain.FormMain main)
        {
            main = Login();
            main.商品基本信息ToolStripMenuItem.PerformClick();
            FormMerchandiseInfo list = main.MdiChildren.OfType<FormMerchandiseInfo>().Single();
            TreeView tree = UI.Get<TreeView>(list, "treeViewCategory");
            // TreeNodeCollection.Find matches node names, not texts, and searches all levels under
            // the first root for the 01 node.
            tree.SelectedNode = tree.Nodes[0].Nodes.Find("01", true)[0];
            return list;
        }

        private static WindowsApplicationMain.FormMain Login()
        {
            id = Start.NewMerchantID();
            var main = Start.Login(id, paid: true);
            // The category is inserted after login, straight into that merchant's database.
            Sql("insert into 商品类别 (类别编号, 商品类别, 分类全称) values ('01', '饮料', '饮料')");
            return main;
        }

        private static object Sql(string sql, params object[] args)
        {
            // Returns the first column of the first row, or of the count for count(*) queries.
            return ClassDataBase.Scalar(Start.ConnectionString(id), sql, args);
        }

        private static DataTable Rows(string sql)
        {
            return ClassDataBase.Query(Start.ConnectionString(id), sql).Tables[0];
        }

        private static void AddProduct(string name, string code, string unit, string spec)
        {
            // Every product added this way has retail price 2, which later assertions expect on
            // products that were not edited.
            Sql("insert into 商品信息 (商品名称, 商品编号, 商品类别, 计量单位, 规格, 零售价) values (@p0, @p1, '01', @p2, @p3, 2)", name, code, unit, spec);
        }

        /// <summary>Selects the list rows with these names, as a user's (Ctrl-)click does.</summary>
        private static void Select(FormMerchandiseInfo list, params string[] names)
        {
            // Refreshes first so that rows inserted with SQL appear. Each row is then selected
            // only if its name is listed, and unlisted rows end up deselected.
            list.RefreshMerchandiseList("01");
            DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewMerchandise");
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = names.Contains(row.Cells["商品名称"].Value.ToString());
        }

        /// <summary>What the window manager does when a dialog shows: the form sets itself up in its first Activated.</summary>
        private static void Activate(Form form)
        {
            // Reads the form's private FirstActive flag and activates only while it is still set,
            // so a form that has already run its first activation is not activated again.
            FieldInfo first = form.GetType().GetField("FirstActive", BindingFlags.NonPublic | BindingFlags.Instance);
            if ((bool)first.GetValue(form))
                UI.Activate(form);
        }

        /// <summary>
        /// Keeps the first failure from any handler until Done reads it and clears it.
        /// </summary>
        private static Exception failure;

        /// <summary>The next window of type T is set up and handed to the action; a failure closes it and fails the test in Done.</summary>
        private static void When<T>(Action<T> action) where T : Form
        {
            UI.When<T>(f =>
            {
                // Forms without a FirstActive field are handed to the action without activation.
                try { if (f.GetType().GetField("FirstActive", BindingFlags.NonPublic | BindingFlags.Instance) != null) Activate(f); action(f); }
                catch (Exception ex) { failure = failure ?? ex; f.Close(); }
            });
        }

        private static void Entry(Action<FormInputMerchandiseInfo> action)
        {
            When(action);
        }

        /// <summary>
        /// Rethrows the recorded failure with the same message and the original as inner exception,
        /// so the test fails where the handler failed.
        /// </summary>
        private static void Done()
        {
            UI.WaitAnswered();
            Exception ex = failure;
            failure = null;
            if (ex != null)
                throw new Exception(ex.Message, ex);
        }

        [Fact]
        public void AddedProductIsInTheListAndTheDatabase()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                Entry(f =>
                {
                    // A new product's proposed code is six digits followed by 0001.
                    Assert.Matches(@"^\d{6}0001$", UI.Get<TextBox>(f, "textBoxMerchandiseCode").Text);
                    UI.Type(f, "textBoxMerchandiseName", "可乐");
                    UI.Get<ComboBox>(f, "comboBoxUnit").Text = "瓶";
                    UI.Type(f, "textBoxRetailPrice", "3.5");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(list, "buttonAdd");
                Done();
                DataRow row = Rows("select * from 商品信息").Rows.Cast<DataRow>().Single();
                // 是否有效 is saved as 是, and the typed unit is also added to 商品计量单位.
                Assert.Equal(new object[] { "可乐", "01", "瓶", 3.5, "是" }, new[] { row["商品名称"], row["商品类别"], row["计量单位"], row["零售价"], row["是否有效"] });
                Assert.Equal("瓶", Sql("select 名称 from 商品计量单位"));
                DataGridView grid = UI.Get<DataGridView>(list, "dataGridViewMerchandise");
                // After saving, the list selects the new row and records its internal ID as the
                // chosen product.
                Assert.Equal("可乐", grid.SelectedRows[0].Cells["商品名称"].Value);
                Assert.Equal(row["商品内码"].ToString(), ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID);
                Start.Quit(main);
            });
        }

        [Fact]
        public void ModifyChangesTheProduct()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                AddProduct("可乐", "A1", "瓶", "");
                Select(list, "可乐");
                Entry(f =>
                {
                    Assert.Equal("修改商品基本信息", f.Text);
                    Assert.Equal("瓶", UI.Get<ComboBox>(f, "comboBoxUnit").Text);
                    UI.Type(f, "textBoxMerchandiseName", "雪碧");
                    UI.Type(f, "textBoxRetailPrice", "5");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(list, "buttonModify");
                Done();
                DataRow row = Rows("select * from 商品信息").Rows.Cast<DataRow>().Single();
                // The code A1 is kept; only the name and the price change.
                Assert.Equal(new object[] { "雪碧", "A1", 5.0, "瓶" }, new[] { row["商品名称"], row["商品编号"], row["零售价"], row["计量单位"] });
                Start.Quit(main);
            });
        }

        [Fact]
        public void AddSimilarCopiesUnderANewCodeWithPinyinAidCode()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                AddProduct("可乐", "A1", "瓶", "500ml");
                Select(list, "可乐");
                Entry(f =>
                {
                    UI.Type(f, "textBoxRetailPrice", "2.5");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(list, "buttonAddSame");
                Done();
                DataRow copy = Rows("select * from 商品信息 where 商品编号 <> 'A1'").Rows.Cast<DataRow>().Single();
                // The copy takes name, unit, spec and category from A1, gets a new code in the six
                // digits plus 0001 form and its own price, while A1 keeps price 2.
                Assert.Equal(new object[] { "可乐", "瓶", "500ml", 2.5, "01" }, new[] { copy["商品名称"], copy["计量单位"], copy["规格"], copy["零售价"], copy["商品类别"] });
                Assert.Matches(@"^\d{6}0001$", copy["商品编号"].ToString());
                // The aid code is built from the source code A1, the pinyin initials KL of 可乐 and
                // the spec in upper case.
                Assert.Equal("A1 KL 500ML", copy["助记码"]);
                Assert.Equal(2.0, Sql("select 零售价 from 商品信息 where 商品编号 = 'A1'"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void MultiRowModifyChangesTheSharedFieldAndKeepsTheOthers()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                AddProduct("可乐", "A1", "瓶", "");
                AddProduct("薯片", "A2", "袋", "");
                AddProduct("果汁", "A3", "瓶", "");
                Sql("update 商品信息 set 销售状态 = '暂不销售', 是否预警过期 = '是' where 商品编号 = 'A1'");
                Select(list, "可乐", "薯片");
                Entry(f =>
                {
                    Assert.Equal("修改商品基本信息 - 2种商品", f.Text);
                    // The two selected units differ (瓶 and 袋), so the unit box shows the
                    // keep-original placeholder instead of a value.
                    Assert.Equal("- 保留原值 -", UI.Get<ComboBox>(f, "comboBoxUnit").Text);
                    UI.Type(f, "textBoxRetailPrice", "9.9");
                    UI.Click(f, "buttonSaveQuit");
                });
                UI.Click(list, "buttonModify");
                Done();
                // sale state and expiry alert differ, so their boxes stay indeterminate and each keeps its own
                DataTable rows = Rows("select 商品编号, 零售价, 计量单位, 商品类别, 销售状态, 是否预警过期 from 商品信息 order by 商品编号");
                // Only the two selected products get 9.9 and each keeps its own unit; the
                // unselected A3 stays at 2.0.
                Assert.Equal(new object[] { "A1", 9.9, "瓶", "01", "暂不销售", "是", "A2", 9.9, "袋", "01", "正在销售", "否", "A3", 2.0, "瓶", "01", "正在销售", "否" },
                    rows.Rows.Cast<DataRow>().SelectMany(r => r.ItemArray));
                Start.Quit(main);
            });
        }

        [Fact]
        public void DuplicateNameAndCodeIsRefused()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                AddProduct("可乐", "A1", "瓶", "");
                Sql("insert into 商品信息 (商品名称, 商品编号, 商品类别, 是否有效) values ('雪碧', 'A2', '01', '否')");
                Entry(f =>
                {
                    // Each save attempt is preceded by the OK answer for the message it raises, so
                    // the five messages arrive in the order the later assertions read them.
                    UI.Answer(DialogResult.OK);
                    UI.Type(f, "textBoxMerchandiseName", "可乐");
                    // Lower-case a1 still clashes with the existing A1.
                    UI.Type(f, "textBoxMerchandiseCode", "a1");
                    UI.Click(f, "buttonSaveQuit");
                    UI.Answer(DialogResult.OK);
                    // 雪碧 A2 exists only as an inactive product, which gives the "曾经使用过" message.
                    UI.Type(f, "textBoxMerchandiseName", "雪碧");
                    UI.Type(f, "textBoxMerchandiseCode", "A2");
                    UI.Click(f, "buttonSaveQuit");
                    UI.Answer(DialogResult.OK);
                    UI.Type(f, "textBoxMerchandiseName", "");
                    UI.Type(f, "textBoxMerchandiseCode", "");
                    UI.Click(f, "buttonSaveQuit");
                    UI.Answer(DialogResult.OK);
                    UI.Type(f, "textBoxMerchandiseName", "芬达");
                    UI.Type(f, "textBoxRetailPrice", "abc");
                    UI.Click(f, "buttonSaveQuit");
                    // No answers the unsaved-data question raised by 取消; nothing is saved and the
                    // table still holds its two rows.
                    UI.Answer(DialogResult.No);
                    UI.Click(f, "buttonCancelQuit");
                });
                UI.Click(list, "buttonAdd");
                Done();
                Assert.Contains("两项同时与已有商品信息重复", UI.Messages[0]);
                Assert.Contains("与曾经使用过的商品信息重复", UI.Messages[1]);
                Assert.Contains("“商品编号”与“商品名称”不能同时为空。", UI.Messages[2]);
                Assert.Contains("“零售价”必须为不大于14位的正数", UI.Messages[3]);
                Assert.Contains("数据尚未保存", UI.Messages[4]);
                Assert.Equal(2L, Sql("select count(*) from 商品信息"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void AttributeListAddsAValueThatTheEntryFormPicks()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                Sql("insert into 商品计量单位 (名称) values ('瓶')");
                Entry(f =>
                {
                    ComboBox unit = UI.Get<ComboBox>(f, "comboBoxUnit");
                    // The unit list starts with a placeholder followed by the stored units.
                    Assert.Equal(new[] { "- 请输入或选择 -", "瓶" }, unit.Items.Cast<string>());
                    // Registered inside the entry handler, before the unit button opens the unit
                    // window; that window adds 箱 and returns it as the choice.
                    When<FormMerchandiseUnitInfo>(u =>
                    {
                        UI.Type(u, "textBoxName", "箱");
                        UI.Click(u, "buttonAdd");
                        UI.Click(u, "buttonChoose");
                    });
                    UI.Click(f, "buttonManageUnit");
                    Assert.Equal("箱", unit.Text);
                    Assert.Equal(3, unit.Items.Count);
                    UI.Answer(DialogResult.No);
                    UI.Click(f, "buttonCancelQuit");
                });
                UI.Click(list, "buttonAdd");
                Done();
                // The new unit stays stored even though the product itself is cancelled.
                Assert.Equal(2L, Sql("select count(*) from 商品计量单位"));
                Assert.Equal(0L, Sql("select count(*) from 商品信息"));
                Start.Quit(main);
            });
        }

        [Fact]
        public void CodeListShowsTheProductsOfEachCategory()
        {
            UI.Run(() =>
            {
                var list = OpenList(out var main);
                Sql("insert into 商品信息 (商品名称, 商品编号, 商品类别, 店内码, 助记码) values ('可乐', 'A1', '01', '88', 'A1 KL')");
                Entry(f =>
                {
                    When<FormMerchandiseCodeList>(c =>
                    {
                        TreeNode category = UI.Get<TreeView>(c, "treeViewMerchandise").Nodes[0].Nodes[0];
                        Assert.Equal("饮料", category.Text);
                        // Product nodes read as [店内码], then the name, then <助记码>: here [88]可乐<A1
                        // KL>.
                        Assert.Equal("[88]可乐<A1 KL>", category.Nodes[0].Text);
                        c.Close();
                    });
                    UI.Click(f, "buttonCodeList");
                    UI.Click(f, "buttonCancelQuit");
                });
                UI.Click(list, "buttonAdd");
                Done();
                Start.Quit(main);
            });
        }

        [Fact]
        public void PickerReturnsTheChosenProduct()
        {
            UI.Run(() =>
            {
                var main = Login();
                AddProduct("可乐", "A1", "瓶", "");
                AddProduct("薯片", "A2", "袋", "");
                string chips = Sql("select 商品内码 from 商品信息 where 商品编号 = 'A2'").ToString();
                string cola = Sql("select 商品内码 from 商品信息 where 商品编号 = 'A1'").ToString();
                When<FormChooseMerchandiseInTree>(p =>
                {
                    TreeView tree = UI.Get<TreeView>(p, "treeViewMerchandise");
                    // Product nodes are keyed by a backslash plus the internal ID and show the
                    // code, a space and the name.
                    tree.SelectedNode = tree.Nodes[0].Nodes.Find("\\" + chips, true)[0];
                    Assert.Equal("A2 薯片", tree.SelectedNode.Text);
                    UI.Click(p, "buttonOK");
                });
                new FormChooseMerchandiseInTree("01", "").ShowDialog();
                Done();
                Assert.Equal(chips, ClassStaticData.ChoosedMerchandiseID);

                // 新增 in the picker opens the product list; the product picked there is the picker's result
                When<FormChooseMerchandiseInTree>(p =>
                {
                    // The nested handler is registered before 新增, so the product list opened from
                    // the picker is handled. Select refreshes it, and choosing there becomes the
                    // picker's result.
                    When<FormMerchandiseInfo>(m =>
                    {
                        Select(m, "可乐");
                        UI.Click(m, "buttonChoose");
                    });
                    UI.Click(p, "buttonManagement");
                });
                new FormChooseMerchandiseInTree("01", "").ShowDialog();
                Done();
                Assert.Equal(cola, ClassStaticData.ChoosedMerchandiseID);
                Start.Quit(main);
            });
        }
    }
}
