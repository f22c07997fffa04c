/*
 * Keeps minimum stock levels for each product in each warehouse and turns checked alert rows into
 * a purchase order, inside a docked window. On first show it loads the warehouse list, replaces
 * the designer tab with an all-warehouse tab plus one tab per warehouse, and builds the settings
 * table with one decimal column per warehouse. It then loads the category tree and alert data and
 * selects a tree node, whose AfterSelect fills the left grid. The edit link unlocks that grid,
 * CellValueChanged flags edited rows in 是否修改, and saving sends only flagged rows and copies their
 * values into MerchandiseInfo.merchandiseWarehouseAlertDS. The IsUserOperate flag is false
 * whenever code rather than the user writes grid data. Checked alert rows reach the order function
 * through static fields on ClassStaticData and are then removed from their tab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace WindowsApplicationMain.库存预警
{
    public partial class FormInventoryAlert : WinFormsUI.Docking.DockContent
    {
        #region 定义成员变量
        private bool Layoutting;

        /// <summary>
        /// Main window whose purchase-order menu handler is called to open the order form after
        /// rows are chosen.
        /// </summary>
        private FormMain ParentWindow;

        private bool firstActived = true;

        //定义成员变量_当前店铺商品清单的根节点名称
        private string merchandiseTreeRootNodeName = "商品分类";

        /// <summary>
        /// Only CellValueChanged checks this flag. Code sets it to false around its own writes to
        /// bound data, so those writes are not taken as user edits and do not mark rows as changed.
        /// </summary>
        private bool IsUserOperate = true;

        //定义成员变量_预警设置中显示的商品清单DataSet
        private DataSet showMerchandiseDS = new DataSet();
        #endregion

        #region 构造函数，在FormInventoryAlert中使用
        /// <summary>
        /// Receives the main window so the order function can be started from this form later.
        /// </summary>
        public FormInventoryAlert(FormMain paraFormMain)
        {
            ParentWindow = paraFormMain;
            // Cleared during InitializeComponent so that value changes raised while the designer
            // builds the controls are not counted as user edits.
            IsUserOperate = false;
            InitializeComponent();
            IsUserOperate = true;
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// Fills the shared ClassStaticData.Warehouse.WarehouseListDS. generateAlertTabPage and
        /// generagteShowMerchandiseDS build their tabs and columns from it, so Shown calls this
        /// method first.
        /// </summary>
        private void LoadWarehouseList()
        {
            // Repaints the form before the wait message appears, so the message does not sit over
            // an unpainted window.
            this.Refresh();
            ClassLibraryCommon.ClassWaitMessage objWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在加载仓库信息，请稍等...");
            objWaitMessage.Show();

            string tempErrorMes = "";
            if (ClassLibraryData.ClassStaticData.Warehouse.Load(ref tempErrorMes))
            {
                objWaitMessage.Hide();
                return;
            }
            else
            {
                objWaitMessage.Hide();
                // A failure is only shown to the user and is not returned. Shown goes on with
                // whatever warehouse list is already in place.
                tempErrorMes += "错误代码：0508200315。装载店铺/仓库信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, tempErrorMes, "装载店铺/仓库信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        //装载商品仓库的库存提示数据
        private void LoadMerchandiseWarehouseAlertDS()
        {
            // Loads the stored alert settings through MerchandiseInfo. Shown and the refresh link
            // call this before selecting a tree node, and that selection reads
            // merchandiseWarehouseAlertDS in RefreshMerchandiseList.
            ClassLibraryCommon.ClassWaitMessage objWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在加载商品库存预警设置信息，请稍等...");
            objWaitMessage.Show();

            string tempErrorMes = "";
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.LoadMerchandiseWarehouseAlertDS(ref tempErrorMes))
            {
                objWaitMessage.Hide();
                return;
            }
            else
            {
                objWaitMessage.Hide();
                tempErrorMes += "错误代码：0508200315。装载库存报警信息列表失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, tempErrorMes, "装载库存报警信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        //装载库存报警数据
        private void LoadMerchandiseWarehouseAlertInfo()
        {
            // Fetches the current alert rows and shares them out to the tabs. Each tab gets only
            // the rows whose 仓库 value equals the tab's text, sorted by 商品名称.
            ClassLibraryCommon.ClassWaitMessage objWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在加载商品库存报警信息，请稍等...");
            objWaitMessage.Show();

            string errorMessageShow = "";
            DataSet tempDS = new DataSet();
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.LoadMerchandiseWarehouseAlertInfo(ref tempDS, ref errorMessageShow))
            {
                objWaitMessage.Hide();
                // Replaces the returned set with one whose 商品名称 values follow the system's
                // merchandise naming mode, so the name columns show that format.
                tempDS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(tempDS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);

                string warehouseName = "";
                // Needs the tabs built by generateAlertTabPage. Each tab's text is a warehouse
                // short name, or 全部仓库 for the first tab, and is used here as the filter value.
                for (int i = 0; i < this.tabControl右侧预警数据区域.TabPages.Count; i++)
                {
                    warehouseName = this.tabControl右侧预警数据区域.TabPages[i].Text;
                    // Clone copies only the schema. Each tab therefore gets its own empty table to
                    // fill, and edits to one tab's checkboxes or quantities stay out of the
                    // others.
                    DataSet tempDS2 = tempDS.Clone();
                    // Filter text is built by string joining. A warehouse name that contains a
                    // single quote changes the expression.
                    DataRow[] tempSourceRows = tempDS.Tables[0].Select("仓库='" + warehouseName + "'", "商品名称 asc");
                    for (int j = 0; j < tempSourceRows.Length; j++)
                    {
                        DataRow tempDR = tempDS2.Tables[0].NewRow();
                        for (int k = 0; k < tempDS2.Tables[0].Columns.Count; k++)
                        {
                            // Copies column by column by position. This works because tempDS2 is a
                            // clone of tempDS, so both tables have the same column order.
                            tempDR[k] = tempSourceRows[j][k];
                        }
                        tempDS2.Tables[0].Rows.Add(tempDR);
                    }
                    // Assumes the grid is the first and only control on each tab, as
                    // generateAlertTabPage places it.
                    DataGridView tempDG = (DataGridView)tabControl右侧预警数据区域.TabPages[i].Controls[0];
                    tempDG.DataSource = tempDS2;
                    tempDG.DataMember = tempDS2.Tables[0].TableName;

                    if (tempDS2.Tables[0].Rows.Count > 0)
                    {
                        // Index 0 is the only image in the tab control's image list. It marks tabs
                        // that have at least one alert row, and -1 clears the mark when a tab has
                        // none.
                        this.tabControl右侧预警数据区域.TabPages[i].ImageIndex = 0;
                    }
                    else
                    {
                        this.tabControl右侧预警数据区域.TabPages[i].ImageIndex = -1;
                    }
                }
                return;
            }
            else
            {
                objWaitMessage.Hide();
                errorMessageShow += "错误代码：0508200315。装载商品库存报警信息失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessageShow, "装载商品库存报警信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        /// <summary>
        /// Builds the layout of the settings table: 商品内码, 商品名称, one Decimal column per warehouse
        /// short name, then 是否修改 last. Loops elsewhere rely on this order and walk the warehouse
        /// columns from index 2. With warehouses A and B the columns are 商品内码, 商品名称, A, B, 是否修改.
        /// </summary>
        private void generagteShowMerchandiseDS()
        {
            //创建商品Table
            DataTable tempTable;
            tempTable = new DataTable();
            DataColumn workColumn = new DataColumn("商品内码", Type.GetType("System.String")); tempTable.Columns.Add(workColumn);
            workColumn = new DataColumn("商品名称", Type.GetType("System.String")); tempTable.Columns.Add(workColumn);

            //添加各个店铺/仓库到表格的字段中
            DataTable tempWarehouseTable = ClassLibraryData.ClassStaticData.Warehouse.WarehouseListDS.Tables[0];
            // Needs WarehouseListDS to be loaded already. Two warehouses with the same short name
            // would give duplicate column names, which the DataTable rejects.
            for (int i = 0; i < tempWarehouseTable.Rows.Count; i++)
            {
                workColumn = new DataColumn(tempWarehouseTable.Rows[i]["仓库简称"].ToString(), Type.GetType("System.Decimal")); tempTable.Columns.Add(workColumn);
            }
            //添加是否修改列
            workColumn = new DataColumn("是否修改", Type.GetType("System.String")); tempTable.Columns.Add(workColumn);

            //添加Table到DataSet中
            showMerchandiseDS.Tables.Add(tempTable);
        }
        /// <summary>
        /// Clears the tabs, including the designer's 仓库1 page, and rebuilds them. The order is 全部仓库
        /// first, then one tab per warehouse row, each holding a new grid from generateAlertDG.
        /// </summary>
        private void generateAlertTabPage()
        {
            TabPage tempTabPage = this.tabControl右侧预警数据区域.TabPages[0];
            DataTable tempTable = ClassLibraryData.ClassStaticData.Warehouse.WarehouseListDS.Tables[0];
            
            //删除所有的TabPage
            this.tabControl右侧预警数据区域.TabPages.Clear();

            //添加合计的TabPage
            DataGridView tempDG = generateAlertDG();
            // This tab's text is also the value checked in linkLabel生成订货单_LinkClicked, where a
            // warehouse must be chosen before the order is created.
            tempTabPage = new TabPage("全部仓库");
            tempTabPage.Controls.Add(tempDG);
            this.tabControl右侧预警数据区域.TabPages.Add(tempTabPage);
            
            //增加各个仓库的TabPage
            for (int i = 0; i < tempTable.Rows.Count; i++)
            {
                tempDG = generateAlertDG();

                tempTabPage = new TabPage(tempTable.Rows[i]["仓库简称"].ToString());
                tempTabPage.Controls.Add(tempDG);
                this.tabControl右侧预警数据区域.TabPages.Add(tempTabPage);
            }
        }
        /// <summary>
        /// 装载当前店铺的所有商品信息
        /// </summary>
        private void RefreshMerchandiseInfo()
        {
            //输出“正在装载商品信息”的等待信息
            ClassLibraryCommon.ClassWaitMessage objWaitMessage = new ClassLibraryCommon.ClassWaitMessage("正在装载商品分类信息，请稍候......");
            // Loads categories first, then the merchandise list. A failure in either step shows
            // its message and skips the tree rebuild.
            objWaitMessage.Show();

            string tempErrorMes = "";
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListLoad(ref tempErrorMes))
            {
                // The merchandise list is loaded through the local cache connection, with the same
                // 是 argument used when RefreshMerchandiseList filters by category.
                if (ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassLibraryData.ClassStaticData.LocalCacheConnectionString, "是", ref tempErrorMes))
                {
                    //不能监测树形菜单节点的变化，从而改变DataGridView的显示
                    IsUserOperate = false;

                    // Adds the 0000 category to the category list only when some merchandise
                    // carries code 0000, so those items get a tree node of their own.
                    if (existTempCategoryMerchandise())
                    { addTempCategory(); }

                    objWaitMessage.Hide();
                    // Rebuilds the whole tree. Nodes[0] is then the root, which the next step
                    // expands.
                    FillCategoryTree();

                    this.IsUserOperate = true;

                    //展开节点
                    this.treeViewCategory.Nodes[0].Expand();
                    return;
                }
                else
                {
                    objWaitMessage.Hide();
                    ClassLibraryData.ClassStaticData.ShowMessage(this, tempErrorMes, "装载商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                objWaitMessage.Hide();
                ClassLibraryData.ClassStaticData.ShowMessage(this, tempErrorMes, "装载商品分类失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }
        /// <summary>
        /// Builds the tree under a single root named 商品分类. Each category row is nested by code
        /// prefix, in the order the rows appear in CategoryListDS.
        /// </summary>
        private void FillCategoryTree()
        {
            //首先清空树型控件
            this.treeViewCategory.Nodes.Clear();

            //首先添加根节点
            TreeNode rootNode = new TreeNode();
            rootNode.Name = merchandiseTreeRootNodeName;
            rootNode.Text = merchandiseTreeRootNodeName;
            this.treeViewCategory.Nodes.Add(rootNode);
            for (int i = 0; i < ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Count; i++)
            {
                string categoryName = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                string categoryCode = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();
                // Each category row is placed under the deepest existing node whose code starts
                // its own code.
                InsertIntoMerchandiseTree(rootNode, categoryName, categoryCode);
            }
        }
        /// <summary>
        /// 根据分类名称和分类编号，在树型控件中加入节点
        /// </summary>
        /// <param name="parentNode">父节点</param>
        /// <param name="categoryName">类别名称</param>
        /// <param name="categoryCode">类别编号</param>
        private void InsertIntoMerchandiseTree(TreeNode parentNode, string categoryName, string categoryCode)
        {
            // Nests by code prefix. The first child whose Name (a category code) is a prefix of
            // the new code is descended into; otherwise the new node becomes a sibling. Example:
            // inserting 01, 0101, 02 in that order gives 01 with child 0101, and 02 beside 01. A
            // child row listed before its parent ends up beside it, not under it.
            TreeNode tempTreeNode;
            //分两种情况来考虑树型控件的形成：
            //      当父节点不含子节点时
            if (parentNode.Text == merchandiseTreeRootNodeName && parentNode.Nodes.Count == 0)
            {
                tempTreeNode = new TreeNode();
                tempTreeNode.Name = categoryCode;
                tempTreeNode.Text = categoryName;
                parentNode.Nodes.Add(tempTreeNode);
                return;
            }
            //      当父节点包含子节点时
            bool isCategorized = false;
            string tempTreeNodeCode;
            foreach (TreeNode temp in parentNode.Nodes)
            {
                tempTreeNodeCode = temp.Name;
                // IndexOf == 0 tests for a prefix. Example: 0101 starts with 01, so 0101 is placed
                // under 01.
                if (categoryCode.IndexOf(tempTreeNodeCode) == 0)
                {
                    isCategorized = true;
                    InsertIntoMerchandiseTree(temp, categoryName, categoryCode);
                    // Only the first matching sibling is followed, so nodes earlier in the list
                    // take precedence.
                    break;
                }
            }
            if (!isCategorized)
            {
                tempTreeNode = new TreeNode();
                tempTreeNode.Name = categoryCode;
                tempTreeNode.Text = categoryName;
                parentNode.Nodes.Add(tempTreeNode);
            }
        }
        //判断是否存在临时分类的商品
        private bool existTempCategoryMerchandise()
        {
            bool returnValue = false;
            // Code 0000 is the code addTempCategory gives to the temporary category 临时新增商品.
            DataRow[] rows = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='0000'");
            if (rows.Length > 0)
            {
                returnValue = true;
            }
            return returnValue;
        }
        //增加临时的分类
        private void addTempCategory()
        {
            DataRow[] rows = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='0000'");
            // The check keeps repeated calls from adding a second 0000 row to the shared category
            // list.
            if (rows.Length == 0)
            {
                DataRow tempDR = ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].NewRow();
                tempDR["类别编号"] = "0000";
                tempDR["商品类别"] = "临时新增商品";
                tempDR["说明"] = "";
                tempDR["分类全称"] = "临时新增商品";
                ClassLibraryData.ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Add(tempDR);
            }
        }
        //定义商品分类状态发生变化后商品列表的链接事件
        private void treeViewCategory_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Node Name holds the category code for category nodes and 商品分类 for the root, so this
            // passes a code, or the root name, into RefreshMerchandiseList.
            string tempCategoryName = e.Node.Name;
            RefreshMerchandiseList(tempCategoryName);
        }
        /// <summary>
        /// 刷新商品清单列表
        /// </summary>
        /// <param name="categoryName">当前分类名称</param>
        public void RefreshMerchandiseList(string categoryName)
        {
            // The root node stands for all categories. It is turned into % before the category
            // filter call.
            if (categoryName == merchandiseTreeRootNodeName)
            {
                categoryName = "%";
            }
            // Filters the shared merchandise list. The result is read back from
            // MerchandiseListDSByFilter on the next line.
            ClassLibraryData.ClassStaticData.MerchandiseInfo.GetMerchandiseListDSByCategory("是", categoryName);

            // Clears the rows but keeps the columns, so the layout built by
            // generagteShowMerchandiseDS survives.
            showMerchandiseDS.Tables[0].Rows.Clear();
            DataTable tempMerchandiseDT = ClassLibraryData.ClassStaticData.MerchandiseInfo.MerchandiseListDSByFilter.Tables[0];
            string tempMerchandiseNeiMa = "";
            string tempColumnName = "";
            for (int i = 0; i < tempMerchandiseDT.Rows.Count; i++)
            {
                tempMerchandiseNeiMa = tempMerchandiseDT.Rows[i]["商品内码"].ToString();
                DataRow tempShowMerchandiseDR = showMerchandiseDS.Tables[0].NewRow();
                tempShowMerchandiseDR["商品内码"] = tempMerchandiseDT.Rows[i]["商品内码"].ToString();
                // Left empty here; RebuildMerchandiseName fills it in below.
                tempShowMerchandiseDR["商品名称"] = "";
                // Also visits the final 是否修改 column. No alert row has that warehouse name, so it
                // gets 0 here and is then set to 否 after the loop.
                for (int k = 2; k < showMerchandiseDS.Tables[0].Columns.Count; k++)
                {
                    tempColumnName = showMerchandiseDS.Tables[0].Columns[k].ColumnName;
                    DataRow[] tempRows = ClassLibraryData.ClassStaticData.MerchandiseInfo.merchandiseWarehouseAlertDS.Tables[0].Select("商品内码='" + tempMerchandiseNeiMa + "' and 仓库简称='" + tempColumnName + "'");
                    if (tempRows.Length > 0)
                    {
                        // A stored lower limit is shown when one exists. Otherwise the cell gets
                        // 0, matching the left panel's note that a product with no lower limit
                        // defaults to zero.
                        tempShowMerchandiseDR[tempColumnName] = tempRows[0]["最低库存数量"];
                    }
                    else
                    {
                        tempShowMerchandiseDR[tempColumnName] = 0;
                    }
                }
                // Every rebuilt row starts as unchanged. Only CellValueChanged sets it to 是 after
                // a user edit.
                tempShowMerchandiseDR["是否修改"] = "否";
                showMerchandiseDS.Tables[0].Rows.Add(tempShowMerchandiseDR);
            }
            //创建包含所有分支的商品名称
            showMerchandiseDS = ClassLibraryData.ClassStaticData.MerchandiseInfo.RebuildMerchandiseName(showMerchandiseDS, ClassLibraryData.ClassStaticData.SystemParameter.MerchandiseNameMode);
            
            //显示商品清单
            this.IsUserOperate = false;
            this.dataGridViewAlertSet.DataSource = showMerchandiseDS;
            dataGridViewAlertSet.DataMember = showMerchandiseDS.Tables[0].TableName;
            this.IsUserOperate = true;

            this.dataGridViewAlertSet.Columns["商品内码"].Visible = false;
            // Formats only the warehouse quantity columns (from index 2 up to, but not including,
            // the last column) as 0.##. Example: 12.50 shows as 12.5 and 3.00 as 3.
            for (int k = 2; k < dataGridViewAlertSet.Columns.Count - 1; k++)
            {
                dataGridViewAlertSet.Columns[k].DefaultCellStyle.Format = "0.##";
                dataGridViewAlertSet.Columns[k].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }
            this.dataGridViewAlertSet.Columns["是否修改"].Visible = false;
        }
        #endregion

        #region 窗体显示之后的事件方法

        //窗体首次显示的时候发生的事件
        private void FormInventoryAlert_Shown(object sender, EventArgs e)
        {
            // The order matters. Warehouses must be loaded before tabs and columns are built from
            // them. Alert settings must be loaded before a node is selected, and alert info needs
            // the tabs to already exist.
            LoadWarehouseList();
            generateAlertTabPage();
            generagteShowMerchandiseDS();
            RefreshMerchandiseInfo();

            LoadMerchandiseWarehouseAlertDS();

            LoadMerchandiseWarehouseAlertInfo();

            //选择商品树“商品分类”节点下的一级节点
            if (treeViewCategory.Nodes.Count > 0 && treeViewCategory.Nodes[0].Nodes.Count > 0)
            {
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0].Nodes[0];
            }
            else if (treeViewCategory.Nodes.Count > 0)
            {
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0];
            }
        }

        #endregion

        /// <summary>
        /// Switches the settings grid into edit mode. Every column is unlocked, then the id, name
        /// and change-flag columns are locked again, so only the per-warehouse quantity cells can
        /// be edited.
        /// </summary>
        private void linkLabel修改库存预警设置_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.dataGridViewAlertSet.ReadOnly = false;
            // Cell selection lets a single quantity cell be edited, where full-row selection would
            // select the whole row.
            this.dataGridViewAlertSet.SelectionMode = DataGridViewSelectionMode.CellSelect;
            for (int i = 0; i < this.dataGridViewAlertSet.Columns.Count; i++)
            {
                this.dataGridViewAlertSet.Columns[i].ReadOnly = false;
            }
            this.dataGridViewAlertSet.Columns["商品内码"].ReadOnly = true;
            this.dataGridViewAlertSet.Columns["商品名称"].ReadOnly = true;
            this.dataGridViewAlertSet.Columns["商品内码"].Frozen = true;
            this.dataGridViewAlertSet.Columns["商品名称"].Frozen = true;
            this.dataGridViewAlertSet.Columns["是否修改"].ReadOnly = true; 
        }

        /// <summary>
        /// The grid goes back to read-only only if the save succeeds. After a failure it stays
        /// editable and the edits are kept.
        /// </summary>
        private void linkLabel保存_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (saveAlertSet())
            {
                this.dataGridViewAlertSet.ReadOnly = true;
                this.dataGridViewAlertSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }
        /// <summary>
        /// Sends only rows whose 是否修改 is 是; with none, an empty table is passed to the save. On
        /// success the cached merchandiseWarehouseAlertDS is updated so the next
        /// RefreshMerchandiseList shows the saved values without reloading. 是否修改 stays 是 in
        /// showMerchandiseDS until RefreshMerchandiseList rebuilds the rows.
        /// </summary>
        private bool saveAlertSet()
        {
            bool returnValue = false;
            DataSet tempDS = showMerchandiseDS.Clone();

            //数据集中被修改的数据
            DataRow[] tempDRS = showMerchandiseDS.Tables[0].Select("是否修改='是'");
            for (int i = 0; i < tempDRS.Length; i++)
            {
                // ImportRow keeps the row's values and state in a clone with the same columns, so
                // column positions still match the layout.
                tempDS.Tables[0].ImportRow(tempDRS[i]);
            }
            string errorMessage = "";
            if (ClassLibraryData.ClassStaticData.MerchandiseInfo.SaveMerchandiseWarehouseAlertSet(tempDS, ref errorMessage))
            {
                returnValue = true;
                DataTable tempModelDT = ClassLibraryData.ClassStaticData.MerchandiseInfo.merchandiseWarehouseAlertDS.Tables[0];

                string tempMerchandiseNeiMa = "";
                string tempWarehouseName = "";
                decimal tempLowLimitAmount = 0.0M;
                for (int i = 0; i < tempDS.Tables[0].Rows.Count; i++)
                {
                    tempMerchandiseNeiMa = tempDS.Tables[0].Rows[i]["商品内码"].ToString();
                    // Walks only the warehouse columns, skipping 商品内码, 商品名称 and the last column,
                    // 是否修改.
                    for (int k = 2; k < tempDS.Tables[0].Columns.Count - 1; k++)
                    {
                        tempWarehouseName = tempDS.Tables[0].Columns[k].ColumnName;
                        // An empty cell is saved in the cache as 0, the same default used when
                        // showing a product with no stored limit.
                        tempLowLimitAmount = tempDS.Tables[0].Rows[i].IsNull(k) ? 0.0M : decimal.Parse(tempDS.Tables[0].Rows[i][k].ToString());
                        DataRow[] tempRows = tempModelDT.Select("商品内码='" + tempMerchandiseNeiMa + "' and 仓库简称='" + tempWarehouseName + "'");
                        // Updates the cached setting for this product and warehouse if one exists.
                        // Otherwise it adds one, with 建议库存数量 set to 0.
                        if (tempRows.Length > 0)
                        {
                            tempRows[0]["最低库存数量"] = tempLowLimitAmount;
                        }
                        else
                        {
                            DataRow tempDR = tempModelDT.NewRow();
                            tempDR["仓库简称"] = tempWarehouseName;
                            tempDR["商品内码"] = tempMerchandiseNeiMa;
                            tempDR["最低库存数量"] = tempLowLimitAmount;
                            tempDR["建议库存数量"] = 0;
                            tempModelDT.Rows.Add(tempDR);
                        }
                    }
                }
            }
            else
            {
                errorMessage += "错误代码：201211281700。保存商品库存预警信息失败。\n";
                ClassLibraryData.ClassStaticData.ShowMessage(this, errorMessage, "保存商品库存预警信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            return returnValue;
        }

        /// <summary>
        /// Raised when a typed value cannot be stored in a Decimal column. The user is asked to
        /// enter the value again.
        /// </summary>
        private void dataGridViewAlertSet_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(this, "您输入的不是有效的数字!请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Marks a row as edited so saveAlertSet picks it up. It is ignored while code is writing
        /// data (IsUserOperate false).
        /// </summary>
        private void dataGridViewAlertSet_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (IsUserOperate)
            {
                // The flag is cleared while the marker is written, so a change event raised by
                // that write returns early and does not run this handler again.
                IsUserOperate = false;
                //获得数据更改行的商品内码
                string tempMerchandiseNei = this.dataGridViewAlertSet["商品内码", e.RowIndex].Value.ToString();

                // The row is found by product id, not by grid row index, because
                // showMerchandiseDS.Tables[0] is the table the grid shows.
                DataRow[] tempRows = showMerchandiseDS.Tables[0].Select("商品内码='" + tempMerchandiseNei + "'");
                if (tempRows.Length > 0)
                {
                    tempRows[0]["是否修改"] = "是";
                }
                IsUserOperate = true;
            }
        }

        /// <summary>
        /// Guards against losing unsaved edits when the user picks another category. The check runs
        /// only while the grid is editable and at least one row is marked 是.
        /// </summary>
        private void treeViewCategory_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            //数据是否修改，且DataGridView是否处于编辑状态
            if (!this.dataGridViewAlertSet.ReadOnly)
            {
                DataRow[] tempRows = showMerchandiseDS.Tables[0].Select("是否修改='是'");
                if (tempRows.Length > 0)
                {
                    DialogResult dr = MessageBox.Show(this, "当前库存报警已经更改，是否保存当前分类设置？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (dr == DialogResult.Yes)
                    {
                        if (saveAlertSet())
                        {
                            this.dataGridViewAlertSet.ReadOnly = true;
                            this.dataGridViewAlertSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                        }
                        else
                        {
                            // Cancelling keeps the current node selected, so a failed save does
                            // not throw away the user's edits.
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        // Answering No locks the grid without saving. The following AfterSelect
                        // then rebuilds the rows, and the unsaved edits are lost.
                        this.dataGridViewAlertSet.ReadOnly = true;
                        this.dataGridViewAlertSet.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                    }
                }
            }
        }

        /// <summary>
        /// Shared by every alert grid made in generateAlertDG. It handles values that cannot be
        /// stored, such as text typed into 待补数量.
        /// </summary>
        private void dataGridViewAlert_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            ClassLibraryData.ClassStaticData.ShowMessage(this, "您输入的“待补数量”不是有效的数字！请重新输入。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        private void linkLabelRefreshAlert_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Reloads the alert rows into every tab. This also clears the checkboxes, quantities
            // and warehouse choices made since the last load.
            LoadMerchandiseWarehouseAlertInfo();
        }

        private void linkLabel生成订货单_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Works only on the visible tab. Its DataSource is the per-tab DataSet set in
            // LoadMerchandiseWarehouseAlertInfo.
            DataGridView tempDG = (DataGridView)this.tabControl右侧预警数据区域.SelectedTab.Controls[0];
            DataSet tempDS = (DataSet)tempDG.DataSource;
            DataRow[] tempDRS = tempDS.Tables[0].Select("选择=true", "商品名称 asc");
            if (tempDRS.Length > 0)
            {
                bool isHaveMultiVendor = false;
                string showInfo = "";

                // Picks the default vendor. isHaveMultiVendor is set when the checked rows name
                // more than one vendor.
                string vendorName = checkMerchandiseOfVendor(tempDRS, ref isHaveMultiVendor, ref showInfo);

                DialogResult dr = DialogResult.OK;
                if (isHaveMultiVendor)
                {
                    // Shown only when the checked rows have more than one vendor. The user's
                    // choice comes back in the dialog's Tag, and cancelling leaves dr non-OK,
                    // which stops the rest of the flow.
                    FormSelectVendor fsv = new FormSelectVendor(vendorName, showInfo);
                    dr = fsv.ShowDialog(this);
                    if (dr == DialogResult.OK)
                    {
                        vendorName = fsv.Tag.ToString();
                    }
                    fsv.Dispose();
                }

                //当选择“全部仓库”选项卡时
                if (dr == DialogResult.OK && this.tabControl右侧预警数据区域.SelectedTab.Text.Equals("全部仓库"))
                {
                    FormSelectWarehouse fsw = new FormSelectWarehouse();
                    dr = fsw.ShowDialog(this);
                    if (dr == DialogResult.OK)
                    {
                        string warehouse = fsw.Tag.ToString();
                        for (int i = 0; i < tempDRS.Length; i++)
                        {
                            tempDRS[i]["仓库"] = warehouse;
                        }
                    }
                    fsw.Dispose();
                }

                if (dr == DialogResult.OK)
                {
                    //打开订货单生成页面
                    ClassLibraryData.ClassStaticData.NextFunction = "开进货订单";
                    // These three static values are set before the menu handler is called. They
                    // carry the target function name, the checked DataRows and the vendor.
                    ClassLibraryData.ClassStaticData.NextFunctionValueObject = tempDRS;
                    ClassLibraryData.ClassStaticData.ChoosedBargainerName = vendorName;

                    ParentWindow.进货订货ToolStripMenuItem_Click(null, null);

                    // The handed-off rows are removed from this tab's table, so they are no longer
                    // listed until the alerts are refreshed.
                    for (int i = 0; i < tempDRS.Length; i++)
                    {
                        tempDS.Tables[0].Rows.Remove(tempDRS[i]);
                    }

                }
            }
            else
            {
                MessageBox.Show(this, "当前仓库没有选中的要补货的商品！请选择后再生成订货单。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Counts checked rows per vendor and returns the vendor with the most rows. Example:
        /// vendors A, A, B give {A:2, B:1}, so A is returned and isHaveMultiVendor becomes true.
        /// The method only ever sets that flag to true, so the caller passes it in as false.
        /// </summary>
        private string checkMerchandiseOfVendor(DataRow[] tempDRS, ref bool isHaveMultiVendor, ref string showInfo)
        {
            string vendorName = "";
            Dictionary<string, int> vendorDict = new Dictionary<string, int>();
            for (int i = 0; i < tempDRS.Length; i++)
            {
                // An empty vendor value is counted under the empty string, like any other name.
                vendorName = tempDRS[i]["供货商"].ToString();
                if (vendorDict.ContainsKey(vendorName))
                {
                    vendorDict[vendorName]++;
                }
                else
                {
                    vendorDict.Add(vendorName, 1);
                }
            }
            //指定默认供货商
            string defaultVendorName = getDefaultVendor(vendorDict);
            if (vendorDict.Count == 1)
            {
                showInfo = "  系统依据您选择的商品最近一次进货的供货商替您选择了默认供货商“" + defaultVendorName + "”！";
            }
            else
            {
                isHaveMultiVendor = true;
                showInfo = "  系统发现您选择要订货的商品最近一次进货的供货商并不唯一，系统依据订货品种最多原则替您选择了默认供货商“" + defaultVendorName + "”,如果需要调整您可以自行选择！";
            }

            return defaultVendorName;
        }

        /// <summary>
        /// Keeps the first key with the highest count in the dictionary's enumeration order,
        /// because the test is strictly less-than. Example: {A:2, B:3, C:3} gives B. An empty
        /// dictionary returns an empty string.
        /// </summary>
        private string getDefaultVendor(Dictionary<string, int> VendorDictionary)
        {
            string returnValue = "";
            int maxAmount = 0;
            foreach (string key in VendorDictionary.Keys)
            {
                // Skips a key equal to the current pick. Because the pick starts as an empty
                // string, an empty-string key met before any other vendor is passed over.
                if (returnValue.Equals(key)) continue;
                if (maxAmount < VendorDictionary[key])
                {
                    returnValue = key;
                    maxAmount = VendorDictionary[key];
                }
            }
            return returnValue;
        }

        private void FormInventoryAlert_Load(object sender, EventArgs e)
        {

        }

        private void linkLabel开关库存警报_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Do开关库存警报();
        }
        /// <summary>
        /// Collapses or restores the alert panel. This link sits in the left panel, so it stays
        /// visible while the right panel is hidden, and its text shows what the next click will do.
        /// </summary>
        private void Do开关库存警报()
        {
            if (this.splitContainer主体.Panel2Collapsed)
            {
                this.splitContainer主体.Panel2Collapsed = false;
                this.linkLabel开关库存警报.Text = "隐藏库存警报";
            }
            else
            {
                this.splitContainer主体.Panel2Collapsed = true;
                this.linkLabel开关库存警报.Text = "显示库存警报";
            }
        }

        private void linkLabel开关预警设置信息_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Do开关预警设置信息();
        }
        /// <summary>
        /// Collapses or restores the settings panel. This link sits in the right panel, so it stays
        /// visible while the left panel is hidden.
        /// </summary>
        private void Do开关预警设置信息()
        {
            if (this.splitContainer主体.Panel1Collapsed)
            {
                this.splitContainer主体.Panel1Collapsed = false;
                this.linkLabel开关预警设置信息.Text = "隐藏预警设置";
            }
            else
            {
                this.splitContainer主体.Panel1Collapsed = true;
                this.linkLabel开关预警设置信息.Text = "显示预警设置";
            }
        }

        /// <summary>
        /// Builds a grid with the same columns as the designer's dataGridViewAlert. Here 选择 and
        /// 待补数量 can be edited, and AutoGenerateColumns is off, so only these seven columns appear.
        /// Column names match the designer, so lookups by name such as Cells["选择"] and
        /// Cells["商品内码"] work.
        /// </summary>
        private DataGridView generateAlertDG()
        {
            DataGridView tempDG = new DataGridView();

            DataGridViewTextBoxColumn columnMerchandiseID = new DataGridViewTextBoxColumn();
            DataGridViewCheckBoxColumn columnSelect = new DataGridViewCheckBoxColumn();
            DataGridViewTextBoxColumn columnVendor = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnMerchandiseName = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnLowLimit = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnStorageAmount = new DataGridViewTextBoxColumn();
            DataGridViewTextBoxColumn columnOrderAmount = new DataGridViewTextBoxColumn();
            DataGridViewCellStyle alternatingRowStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle textStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle orderAmountStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle lowLimitStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle storageAmountStyle = new DataGridViewCellStyle();

            columnMerchandiseID.DataPropertyName = "商品内码";
            columnMerchandiseID.HeaderText = "商品内码";
            columnMerchandiseID.Name = "商品内码";
            columnMerchandiseID.ReadOnly = true;
            columnMerchandiseID.Visible = false;
            columnMerchandiseID.Frozen = true;

            columnSelect.DataPropertyName = "选择";
            // The header reads 全选 because clicking it toggles the checkboxes through
            // dataGridViewAlert_MouseDown.
            columnSelect.HeaderText = "全选";
            columnSelect.Name = "选择";
            columnSelect.ReadOnly = false;
            columnSelect.Width = 50;
            // Must stay at index 1 in AddRange below, since dataGridViewAlert_MouseDown finds the
            // select column's header by that index.
            columnSelect.Frozen = true;

            columnVendor.DataPropertyName = "供货商";
            textStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            columnVendor.DefaultCellStyle = textStyle;
            columnVendor.Frozen = true;
            columnVendor.HeaderText = "供货商";
            columnVendor.Name = "供货商";
            columnVendor.ReadOnly = true;

            columnMerchandiseName.DataPropertyName = "商品名称";
            textStyle = new DataGridViewCellStyle();
            textStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            textStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            columnMerchandiseName.DefaultCellStyle = textStyle;
            columnMerchandiseName.FillWeight = 50F;
            columnMerchandiseName.HeaderText = "商品名称";
            columnMerchandiseName.Name = "dataGridViewTextBoxColumn2";
            columnMerchandiseName.ReadOnly = true;
            columnMerchandiseName.Width = 200;
            columnMerchandiseName.Frozen = true;

            columnLowLimit.DataPropertyName = "库存下限";
            lowLimitStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            lowLimitStyle.Format = "0.##";
            columnLowLimit.DefaultCellStyle = lowLimitStyle;
            columnLowLimit.HeaderText = "库存下限";
            columnLowLimit.Name = "dataGridViewTextBoxColumn4";
            columnLowLimit.ReadOnly = true;

            columnStorageAmount.DataPropertyName = "库存数量";
            storageAmountStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            storageAmountStyle.Format = "0.##";
            columnStorageAmount.DefaultCellStyle = storageAmountStyle;
            columnStorageAmount.HeaderText = "库存数量";
            columnStorageAmount.Name = "dataGridViewTextBoxColumn5";
            columnStorageAmount.ReadOnly = true;

            columnOrderAmount.DataPropertyName = "待补数量";
            orderAmountStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            orderAmountStyle.Format = "0.##";
            columnOrderAmount.DefaultCellStyle = orderAmountStyle;
            columnOrderAmount.HeaderText = "待补数量";
            columnOrderAmount.Name = "dataGridViewTextBoxColumn6";
            // The only editable value column. Users type the quantity to reorder here, and a value
            // that cannot be stored is handled in dataGridViewAlert_DataError.
            columnOrderAmount.ReadOnly = false;


            ((ISupportInitialize)(tempDG)).BeginInit();

            tempDG.AllowUserToAddRows = false;
            tempDG.AllowUserToDeleteRows = false;
            alternatingRowStyle.BackColor = System.Drawing.Color.FromArgb(240, 240, 240);
            alternatingRowStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            tempDG.AlternatingRowsDefaultCellStyle = alternatingRowStyle;
            tempDG.BackgroundColor = System.Drawing.SystemColors.ControlLightLight;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = System.Drawing.SystemColors.Control;
            headerStyle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerStyle.FormatProvider = new System.Globalization.CultureInfo("zh-CN");
            headerStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            tempDG.ColumnHeadersDefaultCellStyle = headerStyle;
            tempDG.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            tempDG.Columns.AddRange(new DataGridViewColumn[] {
                                                columnMerchandiseID,
                                                columnSelect ,
                                                columnVendor ,
                                                columnMerchandiseName ,
                                                columnLowLimit ,
                                                columnStorageAmount ,
                                                columnOrderAmount});
            tempDG.Dock = System.Windows.Forms.DockStyle.Fill;
            tempDG.Location = new System.Drawing.Point(3, 3);
            tempDG.Name = "tempDG";
            tempDG.ReadOnly = false;
            tempDG.RowTemplate.Height = 23;
            tempDG.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            tempDG.Size = new System.Drawing.Size(396, 407);
            tempDG.TabIndex = 142;
            tempDG.Text = "tempDataGridView";
            tempDG.RowHeadersWidth = 30;
            // Without this, binding would add a column for every field in the alert data next to
            // the seven defined here.
            tempDG.AutoGenerateColumns = false;
            ((ISupportInitialize)(tempDG)).EndInit();

            tempDG.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridViewAlert_DataError);
            tempDG.MouseDown += new MouseEventHandler(this.dataGridViewAlert_MouseDown);
            return tempDG;
        }

        /// <summary>
        /// A click on the select column's header (index 1) toggles 选择. The new value is the
        /// opposite of the first selected row's value. With more than one selected row, only those
        /// rows change; otherwise every row in the tab changes. Example: one selected row holding 0
        /// sets every row to 1.
        /// </summary>
        private void dataGridViewAlert_MouseDown(object sender, MouseEventArgs e)
        {
            DataGridView localDataGridView = (DataGridView)sender;   
            DataGridView.HitTestInfo hitTestInfo = localDataGridView.HitTest(e.X, e.Y);
                               // Hit testing separates header clicks from cell clicks, so clicking
                               // a checkbox cell still toggles only that cell.
                               if (hitTestInfo.Type == DataGridViewHitTestType.ColumnHeader)
                {
                    if (hitTestInfo.ColumnIndex == 1)//点击在列头判断为选择列
                    {
                 DataGridView tempDG=(DataGridView)this.tabControl右侧预警数据区域.SelectedTab.Controls[0];
                DataSet tempDS = (DataSet)tempDG.DataSource;

                // An empty tab is left alone, so there is no selected row to read.
                if (tempDS.Tables[0].Rows.Count > 0)
                {
                    //选中多行时只切换选中行，否则切换全部行
                     int tempSelected = int.Parse(tempDG.SelectedRows[0].Cells["选择"].Value.ToString());
                     if (tempSelected == 0)
                     {
                         tempSelected = 1;
                     }
                     else
                     {
                         tempSelected = 0;
                     }
                     if (tempDG.SelectedRows.Count > 1)
                     {
                         string tempNeiMa = "";
                         for (int i = 0; i < tempDG.SelectedRows.Count; i++)
                         {
                             tempNeiMa = tempDG.SelectedRows[i].Cells["商品内码"].Value.ToString();
                             // Selected grid rows are matched to data rows by 商品内码, not by
                             // position, so the sort order of the grid does not matter.
                             DataRow[] tempDRS = tempDS.Tables[0].Select("商品内码='" + tempNeiMa + "'");
                             if (tempDRS.Length > 0)
                             {
                                 tempDRS[0]["选择"] = tempSelected;
                             }
                         }
                     }
                     else
                     {
                         for (int j = 0; j < tempDS.Tables[0].Rows.Count; j++)
                         {
                             tempDS.Tables[0].Rows[j]["选择"] = tempSelected;
                         }
                     }
                }
                    }
                            
           }
        }

        /// <summary>
        /// Reloads categories, merchandise and alert settings, then selects a node so AfterSelect
        /// rebuilds the settings grid. The alert tabs are not reloaded here.
        /// </summary>
        private void linkLabel刷新库存预警设置_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //刷新商品信息
            RefreshMerchandiseInfo();
            //刷新商品预警设置信息
            LoadMerchandiseWarehouseAlertDS();
            //选择商品树“商品分类”节点下的一级节点
            if (treeViewCategory.Nodes[0].Nodes.Count > 0)
            {
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0].Nodes[0];
            }
            else
            {
                treeViewCategory.SelectedNode = treeViewCategory.Nodes[0];
            }
            
        }

        private void linkLabelHelp1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {            
            // Both help links open the same modal help window, keyed by the form's trimmed title
            // text, 库存预警.
            ClassLibraryHelp.Help.FormHelp objFormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            objFormHelp.ShowDialog();
        }
        private void linkLabelHelp2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ClassLibraryHelp.Help.FormHelp objFormHelp = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            objFormHelp.ShowDialog();
        }
    }
}
