/*
 * Browses merchandise by category, with a tree built from category codes on the left and a
 * filtered, sorted grid of that category's goods on the right. Load fetches categories and goods
 * into ClassStaticData.MerchandiseInfo, builds the tree and selects the root. Selecting a node or
 * typing in the search box refills the grid. Add, add-similar and modify open
 * FormInputMerchandiseInfo modally and then reload the list. Any caller other than "FormMain" gets
 * a choose button that writes the picked row into shared ClassStaticData fields and closes the
 * form, and every close stores the current category code there.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品基本信息：商品类别树和类别下的商品列表，打开 FormInputMerchandiseInfo 新增、新增类似、修改和多行修改。
    /// 主窗体以 ("FormMain") 打开；FormChooseMerchandiseInTree 和 FormInputMerchandiseInfo 以 (调用者, 查询文本) 打开，
    /// 用来选择商品（写入 ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID）。
    /// </summary>
    public class FormMerchandiseInfo : WinFormsUI.Docking.DockContent
    {
        private string Caller = "";
        private string QueryText = "";

        // 没有类别的商品（从商品调价单等处临时新增的）放在这个类别中，和商品选择窗体一样只在内存中显示
        private const string TempCategoryCode = "0000";
        private const string TempCategoryName = "临时新增商品";

        private Panel panelTop;
        private Label labelQuery;
        private TextBox textBoxQuery;
        private Button buttonAdd;
        private Button buttonAddSame;
        private Button buttonModify;
        private Button buttonChoose;
        private Button buttonClose;
        private SplitContainer splitContainer;
        private TreeView treeViewCategory;
        private DataGridView dataGridViewMerchandise;

        public FormMerchandiseInfo(string caller)
        {
            this.Caller = caller;
            InitializeComponent();
            this.Name = "FormMerchandiseInfo";
            this.Text = "商品基本信息";
            // 作为选择窗体打开时，没有选中商品就关闭，调用者读到的是空的商品内码
            this.buttonChoose.Visible = caller != "FormMain";
            if (caller != "FormMain")
            {
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID = "";
            }
        }

        public FormMerchandiseInfo(string caller, string queryText)
            : this(caller)
        {
            this.QueryText = queryText;
        }

        private void InitializeComponent()
        {
            this.panelTop = new Panel();
            this.labelQuery = new Label();
            this.textBoxQuery = new TextBox();
            this.buttonAdd = new Button();
            this.buttonAddSame = new Button();
            this.buttonModify = new Button();
            this.buttonChoose = new Button();
            this.buttonClose = new Button();
            this.splitContainer = new SplitContainer();
            this.treeViewCategory = new TreeView();
            this.dataGridViewMerchandise = new DataGridView();
            this.panelTop.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandise)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.buttonAdd);
            this.panelTop.Controls.Add(this.buttonAddSame);
            this.panelTop.Controls.Add(this.buttonModify);
            this.panelTop.Controls.Add(this.buttonChoose);
            this.panelTop.Controls.Add(this.buttonClose);
            this.panelTop.Controls.Add(this.labelQuery);
            this.panelTop.Controls.Add(this.textBoxQuery);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Size = new System.Drawing.Size(760, 38);
            this.buttonAdd.Location = new System.Drawing.Point(8, 7);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(80, 25);
            this.buttonAdd.Text = "新增(&N)";
            this.buttonAdd.Click += new EventHandler(this.buttonAdd_Click);
            this.buttonAddSame.Location = new System.Drawing.Point(92, 7);
            this.buttonAddSame.Name = "buttonAddSame";
            this.buttonAddSame.Size = new System.Drawing.Size(96, 25);
            this.buttonAddSame.Text = "新增类似(&L)";
            this.buttonAddSame.Click += new EventHandler(this.buttonAddSame_Click);
            this.buttonModify.Location = new System.Drawing.Point(192, 7);
            this.buttonModify.Name = "buttonModify";
            this.buttonModify.Size = new System.Drawing.Size(80, 25);
            this.buttonModify.Text = "修改(&M)";
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonChoose.Location = new System.Drawing.Point(276, 7);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(80, 25);
            this.buttonChoose.Text = "选择(&S)";
            this.buttonChoose.Click += new EventHandler(this.buttonChoose_Click);
            this.buttonClose.Location = new System.Drawing.Point(360, 7);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(80, 25);
            this.buttonClose.Text = "关闭(&Q)";
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);
            this.labelQuery.AutoSize = true;
            this.labelQuery.Location = new System.Drawing.Point(456, 12);
            this.labelQuery.Text = "查找";
            this.textBoxQuery.Location = new System.Drawing.Point(490, 9);
            this.textBoxQuery.Name = "textBoxQuery";
            this.textBoxQuery.Size = new System.Drawing.Size(200, 21);
            this.textBoxQuery.TextChanged += new EventHandler(this.textBoxQuery_TextChanged);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Panel1.Controls.Add(this.treeViewCategory);
            this.splitContainer.Panel2.Controls.Add(this.dataGridViewMerchandise);
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.Size = new System.Drawing.Size(760, 442);
            this.splitContainer.SplitterDistance = 200;
            this.treeViewCategory.Dock = DockStyle.Fill;
            this.treeViewCategory.HideSelection = false;
            this.treeViewCategory.Name = "treeViewCategory";
            this.treeViewCategory.AfterSelect += new TreeViewEventHandler(this.treeViewCategory_AfterSelect);
            this.dataGridViewMerchandise.AllowUserToAddRows = false;
            this.dataGridViewMerchandise.AllowUserToDeleteRows = false;
            this.dataGridViewMerchandise.AutoGenerateColumns = false;
            this.dataGridViewMerchandise.Dock = DockStyle.Fill;
            this.dataGridViewMerchandise.MultiSelect = true;
            this.dataGridViewMerchandise.Name = "dataGridViewMerchandise";
            this.dataGridViewMerchandise.ReadOnly = true;
            this.dataGridViewMerchandise.RowHeadersVisible = false;
            this.dataGridViewMerchandise.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewMerchandise.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewMerchandise_CellDoubleClick);
            foreach (string column in new string[] { "商品编号", "商品名称", "规格", "型号", "尺码", "颜色", "品牌", "计量单位", "零售价", "条形码", "销售状态" })
            {
                this.dataGridViewMerchandise.Columns.Add(ClassInterface.NewColumn(column, column));
            }
            // 
            // FormMerchandiseInfo
            // 
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelTop);
            this.Load += new EventHandler(this.FormMerchandiseInfo_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormMerchandiseInfo_FormClosed);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMerchandise)).EndInit();
            this.ResumeLayout(false);
        }

        private void FormMerchandiseInfo_Load(object sender, EventArgs e)
        {
            string error = "";
            // Both loads must succeed. On failure the method returns before the tree is built, so
            // the Nodes[0] access below never runs against an empty tree.
            if (!ClassStaticData.MerchandiseInfo.CategoryListLoad(ref error) || !ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref error))
            {
                ClassStaticData.ShowMessage(this, "装载商品基本信息失败。" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FillCategoryTree();
            // A non-empty search text fires TextChanged and fills the grid while no node is
            // selected, which counts as all categories. Selecting the root next refills the grid
            // with the same scope.
            textBoxQuery.Text = QueryText;
            treeViewCategory.SelectedNode = treeViewCategory.Nodes[0];
            treeViewCategory.Nodes[0].Expand();
        }

        #region 类别树和商品列表
        private void FillCategoryTree()
        {
            treeViewCategory.BeginUpdate();
            treeViewCategory.Nodes.Clear();
            TreeNode root = new TreeNode(ClassStaticData.merchandiseTreeRootNodeName);
            root.Name = ClassStaticData.merchandiseTreeRootNodeName;
            treeViewCategory.Nodes.Add(root);
            // Each category is placed by code prefix, so a child is nested only if its parent's
            // row came earlier in the table. Otherwise the child lands directly under the root.
            foreach (DataRow row in ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows)
            {
                AddCategoryNode(root, row["类别编号"].ToString(), row["商品类别"].ToString());
            }
            // The temporary 0000 node appears only when some goods carry that code and no real
            // category row already defines it.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='" + TempCategoryCode + "'").Length > 0
                && ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='" + TempCategoryCode + "'").Length == 0)
            {
                AddCategoryNode(root, TempCategoryCode, TempCategoryName);
            }
            treeViewCategory.EndUpdate();
        }

        /// <summary>
        /// 按类别编号的前缀嵌套（01 ⊃ 0102 ⊃ 010203）。
        /// </summary>
        private void AddCategoryNode(TreeNode parent, string code, string name)
        {
            // Example: adding 0102 under a root holding 01 finds 01 as a prefix and recurses;
            // under 01 nothing matches, so 0102 becomes a child of 01. An equal code is never
            // treated as a parent, so a duplicate code becomes a sibling.
            foreach (TreeNode node in parent.Nodes)
            {
                if (code.StartsWith(node.Name) && code != node.Name)
                {
                    AddCategoryNode(node, code, name);
                    return;
                }
            }
            TreeNode newNode = new TreeNode(name);
            newNode.Name = code;
            parent.Nodes.Add(newNode);
        }

        /// <summary>
        /// 当前选中的类别编号；根节点为空串。
        /// </summary>
        private string CurrentCategoryCode
        {
            get
            {
                TreeNode node = treeViewCategory.SelectedNode;
                // The root has no parent, which is how it maps to the empty code that means all
                // categories.
                return node == null || node.Parent == null ? "" : node.Name;
            }
        }

        private string CategoryFullName(string categoryCode)
        {
            string fullName = ClassStaticData.MerchandiseInfo.GetCategoryFullName(categoryCode);
            // When the lookup gives nothing for the temporary code, its fixed display name is
            // used, matching the tree.
            if (fullName == "" && categoryCode == TempCategoryCode)
            {
                fullName = TempCategoryName;
            }
            return fullName;
        }

        private void treeViewCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            FillMerchandiseList();
        }

        private void textBoxQuery_TextChanged(object sender, EventArgs e)
        {
            FillMerchandiseList();
        }

        /// <summary>
        /// 列出当前类别（根节点为全部）中名称、编号、助记码或条形码含有查找文字的商品，保留原来选中的商品。
        /// </summary>
        private void FillMerchandiseList()
        {
            // With no table loaded the grid keeps its old contents.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables.Count == 0)
            {
                return;
            }
            ArrayList selectedIDs = new ArrayList();
            // Selection is remembered by 商品内码 so it survives rebinding. Rows that no longer pass
            // the new filter drop out of the selection.
            foreach (DataGridViewRow gridRow in dataGridViewMerchandise.SelectedRows)
            {
                selectedIDs.Add(((DataRowView)gridRow.DataBoundItem)["商品内码"].ToString());
            }
            // The grid binds to a copy of the table, so later reloads of the shared data set leave
            // the shown rows unchanged until the grid is refilled.
            DataView view = new DataView(ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Copy());
            string filter = CurrentCategoryCode == "" ? "" : "商品类别 = '" + CurrentCategoryCode.Replace("'", "''") + "'";
            string query = textBoxQuery.Text.Trim();
            if (query != "")
            {
                // Single quotes are doubled, and [, ], * and % are bracketed so they match
                // literally in the RowFilter LIKE. For example, the search 5%' becomes '%5[%]''%'.
                string like = "'%" + System.Text.RegularExpressions.Regex.Replace(query.Replace("'", "''"), @"[\[\]\*%]", "[$0]") + "%'";
                // The search is ORed across name, code, 助记码 and barcode, then ANDed with any
                // category condition.
                filter += (filter == "" ? "" : " and ") + "(商品名称 like " + like + " or 商品编号 like " + like + " or 助记码 like " + like + " or 条形码 like " + like + ")";
            }
            view.RowFilter = filter;
            view.Sort = "商品编号, 商品名称";
            dataGridViewMerchandise.DataSource = view;
            // The selection is cleared so that only rows whose remembered IDs are still listed end
            // up selected.
            dataGridViewMerchandise.ClearSelection();
            foreach (DataGridViewRow gridRow in dataGridViewMerchandise.Rows)
            {
                if (selectedIDs.Contains(((DataRowView)gridRow.DataBoundItem)["商品内码"].ToString()))
                {
                    gridRow.Selected = true;
                }
            }
        }

        private DataRow CurrentRow
        {
            get
            {
                DataGridViewRow gridRow = dataGridViewMerchandise.CurrentRow;
                // A selected row takes precedence over the current cell's row, and with several
                // rows selected only SelectedRows[0] is used.
                if (dataGridViewMerchandise.SelectedRows.Count > 0)
                {
                    gridRow = dataGridViewMerchandise.SelectedRows[0];
                }
                return gridRow == null ? null : ((DataRowView)gridRow.DataBoundItem).Row;
            }
        }

        private void SelectTreeNode(string categoryCode)
        {
            // An empty code, or one with no node in the tree, falls back to the root.
            TreeNode[] nodes = categoryCode == "" ? new TreeNode[0] : treeViewCategory.Nodes[0].Nodes.Find(categoryCode, true);
            TreeNode node = nodes.Length > 0 ? nodes[0] : treeViewCategory.Nodes[0];
            // Reassigning the already-selected node raises no AfterSelect, so the grid is refilled
            // directly to pick up reloaded data.
            if (treeViewCategory.SelectedNode == node)
            {
                FillMerchandiseList();
            }
            else
            {
                treeViewCategory.SelectedNode = node;
            }
        }

        /// <summary>
        /// 在列表中选中刚保存的商品。
        /// </summary>
        public void SelectMerchandise(string merchandiseName, string merchandiseCode)
        {
            // Looks the goods up by name and code together, with quotes doubled, and a miss leaves
            // the form unchanged.
            DataRow[] rows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品名称 = '" + merchandiseName.Replace("'", "''") + "' and 商品编号 = '" + merchandiseCode.Replace("'", "''") + "'");
            if (rows.Length == 0)
            {
                return;
            }
            FillCategoryTree();
            // Clearing the search, which refills the grid through TextChanged if it held text,
            // keeps the saved row from being hidden by an old search.
            textBoxQuery.Text = "";
            SelectTreeNode(rows[0]["商品类别"].ToString());
            dataGridViewMerchandise.ClearSelection();
            foreach (DataGridViewRow gridRow in dataGridViewMerchandise.Rows)
            {
                if (((DataRowView)gridRow.DataBoundItem)["商品内码"].ToString() == rows[0]["商品内码"].ToString())
                {
                    gridRow.Selected = true;
                    // Making the matching row current also scrolls it into view.
                    dataGridViewMerchandise.CurrentCell = gridRow.Cells[0];
                }
            }
        }

        /// <summary>
        /// 重新装载指定类别的商品列表。
        /// </summary>
        public void RefreshMerchandiseList(string categoryCode)
        {
            string error = "";
            // Reloads only the goods and reuses the categories from Load. The tree is still
            // rebuilt so that a newly used 0000 code can get its node.
            if (!ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", ClassStaticData.LocalConnectionString, ref error))
            {
                ClassStaticData.ShowMessage(this, "装载商品基本信息失败。" + error, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            FillCategoryTree();
            SelectTreeNode(categoryCode);
        }
        #endregion

        #region 按钮
        private void ShowInputForm(string function, ArrayList nameList, ArrayList codeList, string categoryCode, string name, string code, string apart)
        {
            FormInputMerchandiseInfo form = new FormInputMerchandiseInfo(this, function, nameList, codeList, categoryCode, CategoryFullName(categoryCode), name, code, apart, ClassStaticData.currentStaffModifyPermission);
            // Modal: the list is reloaded after the input form closes, whether or not anything was
            // saved, and the current category stays selected.
            form.ShowDialog(this);
            RefreshMerchandiseList(CurrentCategoryCode);
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            // With the root selected there is no category, so new goods go into the temporary 0000
            // category.
            string categoryCode = CurrentCategoryCode == "" ? TempCategoryCode : CurrentCategoryCode;
            ShowInputForm("新增", null, null, categoryCode, "", "", "否");
        }

        private void buttonAddSame_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentRow;
            if (row != null)
            {
                ShowInputForm("新增类似", null, null, row["商品类别"].ToString(), row["商品名称"].ToString(), row["商品编号"].ToString(), row["是否拆零"].ToString());
            }
        }

        /// <summary>
        /// 选中一种商品时修改它；选中几种商品时多行修改（类别不同时各自保留原类别）。
        /// </summary>
        private void buttonModify_Click(object sender, EventArgs e)
        {
            if (dataGridViewMerchandise.SelectedRows.Count > 1)
            {
                ArrayList nameList = new ArrayList();
                ArrayList codeList = new ArrayList();
                string categoryCode = null;
                foreach (DataGridViewRow gridRow in dataGridViewMerchandise.SelectedRows)
                {
                    DataRow row = ((DataRowView)gridRow.DataBoundItem).Row;
                    nameList.Add(row["商品名称"].ToString());
                    codeList.Add(row["商品编号"].ToString());
                    // Keeps the code while all selected rows share it and becomes empty at the
                    // first difference. For example, categories 01, 01, 02 end as empty, while 01,
                    // 01 stays 01.
                    categoryCode = categoryCode == null || categoryCode == row["商品类别"].ToString() ? row["商品类别"].ToString() : "";
                }
                ShowInputForm("多行修改", nameList, codeList, categoryCode, "", "", "否");
            }
            else if (CurrentRow != null)
            {
                DataRow row = CurrentRow;
                ShowInputForm("修改", null, null, row["商品类别"].ToString(), row["商品名称"].ToString(), row["商品编号"].ToString(), row["是否拆零"].ToString());
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            DataRow row = CurrentRow;
            if (row != null)
            {
                // ID, name, code and category go to MerchandiseInfo, and the ID also goes to
                // ClassStaticData.ChoosedMerchandiseID, before the form closes.
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID = row["商品内码"].ToString();
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseName = row["商品名称"].ToString();
                ClassStaticData.MerchandiseInfo.ChoosedMerchandiseCode = row["商品编号"].ToString();
                ClassStaticData.MerchandiseInfo.ChoosedCategory = row["商品类别"].ToString();
                ClassStaticData.ChoosedMerchandiseID = row["商品内码"].ToString();
                this.Close();
            }
        }

        private void dataGridViewMerchandise_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            // In choose mode a double-click picks the row; otherwise it opens modification of the
            // selected rows.
            if (buttonChoose.Visible)
            {
                buttonChoose_Click(sender, e);
            }
            else
            {
                buttonModify_Click(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 商品选择窗体在没有选中商品时按 ChoosedCatagoryID 重新展开类别树。
        /// </summary>
        private void FormMerchandiseInfo_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs on every close, whether or not anything was chosen, so the last viewed category
            // is always stored.
            ClassStaticData.ChoosedCatagoryID = CurrentCategoryCode;
        }
        #endregion
    }
}
