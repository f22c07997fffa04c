/*
 * Provides a modal dialog in which the user picks a merchandise item, a category or the root from
 * a tree built from the category and merchandise tables cached in ClassStaticData.MerchandiseInfo.
 * On first activation it loads the merchandise list and then the categories, either from a given
 * connection string or incrementally from the local cache. It then builds the tree and expands the
 * default category. Category nodes nest by code prefix, and merchandise leaves hang under the node
 * whose Name equals their category code; leaf Names carry a leading backslash so GetUserSelect can
 * tell them apart. OK writes the choice to ClassStaticData.ChoosedRoot, ChoosedCatagoryID and
 * ChoosedMerchandiseID according to the accept flags, and Cancel clears them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.MerchandiseInfo
{
    public class FormChooseMerchandiseInTree : System.Windows.Forms.Form
    {

        /// <summary>
        /// Guards the Activated handler so the data load and tree build run only on the first
        /// activation, not each time the dialog regains focus after a child dialog closes.
        /// </summary>
        private bool FirstActive = true;
        /// <summary>
        /// Kept in sync with the tree selection by AfterSelect; the Enter key handler reads this to
        /// decide whether a leaf is selected.
        /// </summary>
        private string currentMerchandiseID = "";
        private string currentCategoryCode = "";
        /// <summary>
        /// Category expanded and selected after loading; when empty, the root node is expanded and
        /// selected instead.
        /// </summary>
        private string defaultCategoryID = "";
        /// <summary>
        /// Together with AcceptCategory and AcceptMerchandise, this decides which kinds of
        /// selection buttonOK_Click accepts; by default only merchandise leaves are accepted.
        /// </summary>
        private bool AcceptAll = false;
        private bool AcceptCategory = false;
        private bool AcceptMerchandise = true;
        /// <summary>
        /// When true, only rows whose 是否为赠品 column is "是" become leaves, and the buttons and
        /// management action switch to presents.
        /// </summary>
        private bool ShowPresentOnly = false;
        /// <summary>
        /// Root selection flag, set after the tree is built and overwritten by each AfterSelect.
        /// </summary>
        private bool choosedRoot = false;
        /// <summary>
        /// Result slot for the recursive SetCategoryNode search; it must be reset to null before
        /// each search because the search stops once it is non-null.
        /// </summary>
        private TreeNode foundCategoryNode = null;
        /// <summary>
        /// A non-empty value makes both tables load from this database instead of the local cache,
        /// and Load hides the management button.
        /// </summary>
        private string LocalConnectionString = "";
        /// <summary>
        /// Rows of its first table list 商品内码 values whose leaves are painted InintedColor; null or
        /// an empty DataSet disables the colouring.
        /// </summary>
        private DataSet InitedDS = null;

        /// <summary>
        /// Hover tracking pair; LastNode starts as a detached node so the first hover always counts
        /// as a change.
        /// </summary>
        private TreeNode CurrentNode = new TreeNode();
        private TreeNode LastNode = new TreeNode();
        private System.Drawing.Color InintedColor = Color.LightGreen;
        private System.Drawing.Color UnInitedColor = Color.Black;
        /// <summary>
        /// Created lazily once and shared by every category node; it is disposed in Dispose because
        /// no control owns it.
        /// </summary>
        private Font NodeFontBold = null;

        /// <summary>
        /// Applied to the management button's Enabled state only after a successful load.
        /// </summary>
        private bool ManageButtonState = true;

        /// <summary>
        /// 包括赠送品
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="showPresentOnly"></param>
        public FormChooseMerchandiseInTree(string categoryID, bool showPresentOnly)
        {
            InitializeComponent();
            InitedDS = null;
            // LocalConnectionString stays empty here, so data comes from the local cache.
            defaultCategoryID = categoryID;
            ShowPresentOnly = showPresentOnly;
        }

        /// <summary>
        /// 从本地数据库提取数据，不包含赠送品
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="localConnectionString"></param>
        public FormChooseMerchandiseInTree(string categoryID, string localConnectionString)
        {
            InitializeComponent();
            InitedDS = null;
            defaultCategoryID = categoryID;
            // A non-empty connection string switches loading to this database and hides the
            // management button in Load.
            LocalConnectionString = localConnectionString;
        }

        /// <summary>
        /// 包括赠送品
        /// </summary>
        /// <param name="acceptAll"></param>
        /// <param name="acceptCategory"></param>
        /// <param name="acceptMerchandise"></param>
        public FormChooseMerchandiseInTree(bool acceptAll, bool acceptCategory, bool acceptMerchandise)
        {
            InitializeComponent();
            InitedDS = null;
            // defaultCategoryID stays empty, so the root is expanded and selected after loading.
            AcceptAll = acceptAll;
            AcceptCategory = acceptCategory;
            AcceptMerchandise = acceptMerchandise;
        }

        /// <summary>
        /// 包括赠送品
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="initedDS"></param>
        /// <param name="initedColor"></param>
        /// <param name="unInitedColor"></param>
        public FormChooseMerchandiseInTree(string categoryID, System.Data.DataSet initedDS, Color initedColor, Color unInitedColor)
        {
            InitializeComponent();
            defaultCategoryID = categoryID;
            // Merchandise IDs in this DataSet are coloured with initedColor when the tree is
            // filled.
            InitedDS = initedDS;
            InintedColor = initedColor;
            UnInitedColor = unInitedColor;
        }

        /// <summary>
        /// 包括赠送品
        /// </summary>
        /// <param name="categoryID"></param>
        /// <param name="initedDS"></param>
        /// <param name="initedColor"></param>
        /// <param name="unInitedColor"></param>
        public FormChooseMerchandiseInTree(string categoryID, System.Data.DataSet initedDS, Color initedColor, Color unInitedColor, bool manageButtonState)
        {
            InitializeComponent();
            defaultCategoryID = categoryID;
            InitedDS = initedDS;
            InintedColor = initedColor;
            UnInitedColor = unInitedColor;
            // Passed on to buttonManagement.Enabled once loading succeeds.
            ManageButtonState = manageButtonState;
        }

        #region 窗体事件处理

        /// <summary>
        /// Adjusts only the layout and texts; the data load is deferred to the first Activated
        /// event.
        /// </summary>
        private void FormChooseMerchandiseInTree_Load(object sender, EventArgs e)
        {
            // 初始化
            labelTip.Visible = false;
            KeyPreview = true;

            // 界面处理
            if (LocalConnectionString != "")
            {
                // With the management button hidden, OK grows from 113 to 153 px (111–264) and
                // Cancel moves to 319 and grows to 153 px (319–472), covering most of the gap left
                // at 235–348.
                this.buttonManagement.Visible = false;
                this.buttonOK.Width += 40;
                this.buttonCancel.Left -= 40;
                this.buttonCancel.Width += 40;
            }
            if (ShowPresentOnly)
            {
                // Text also serves as the help key in the F1 and help-picture handlers, so present
                // mode opens a different help entry.
                this.Text = "请选择赠品";
                this.buttonOK.Text = "选择赠品&S";
                this.buttonManagement.Text = "新增赠品&N";
            }

            this.Refresh();
            SetToolTips();
        }

        private void SetToolTips()
        {
            toolTip.SetToolTip(buttonCancel, "Alt + Q");
            toolTip.SetToolTip(buttonOK, "Alt + S");
            toolTip.SetToolTip(buttonManagement, "Alt + N");
        }

        /// <summary>
        /// Runs only once, after the form has been displayed, showing a wait message while the
        /// tables load and the tree is built.
        /// </summary>
        private void FormChooseMerchandiseInTree_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;

                // 初始化
                this.Refresh();

                ClassWaitMessage WaitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                WaitMessage.Show();

                // Receives the loaders' error text, which becomes the message body if loading
                // fails.
                string s = "";
                bool ok = false;
                if (LocalConnectionString != "")
                {
                    // Categories are loaded only after the merchandise list loads successfully;
                    // either failure shows a message and closes the dialog.
                    ok = ClassStaticData.MerchandiseInfo.MerchandiseListLoad("是", LocalConnectionString, ref s);
                } 
                else
                {
                    ok = ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref s);
                }
                if (ok)
                {
                    if (LocalConnectionString != "")
                    {
                        ok = ClassStaticData.MerchandiseInfo.CategoryListLoad(LocalConnectionString, ref s);
                    } 
                    else
                    {
                        ok = ClassStaticData.MerchandiseInfo.CategoryListLoad(ref s);
                    }
                    if (ok)
                    {
                        // The temporary category must exist before FillTree, otherwise merchandise
                        // filed under "0000" would find no category node and be left out.
                        if (this.existTempCategoryMerchandise())
                        {
                            this.addTempCategory();
                        }
                        FillTree();
                        // Setting SelectedNode below raises AfterSelect, which recomputes this
                        // flag; if the default category is not found, nothing is selected and the
                        // flag stays true.
                        this.choosedRoot = true;
                        if (this.defaultCategoryID == "")
                        {
                            // Nodes[0] is always the root created by FillCategoryTree.
                            this.treeViewMerchandise.Nodes[0].Expand();
                            this.treeViewMerchandise.SelectedNode = this.treeViewMerchandise.Nodes[0];
                        }
                        else
                        {
                            this.ExpandCategory(this.treeViewMerchandise.Nodes[0], this.defaultCategoryID);
                        }
                        WaitMessage.Hide();
                        this.buttonManagement.Enabled = ManageButtonState;
                        this.treeViewMerchandise.Focus();
                    }
                    else
                    {
                        WaitMessage.Hide();
                        ClassStaticData.ShowMessage(this, s, "装载商品分类信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Closing here returns without touching the ClassStaticData choice fields.
                        Close();
                    }
                }
                else
                {
                    WaitMessage.Hide();
                    ClassStaticData.ShowMessage(this, s, "装载商品基本信息失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    Close();
                }
            }
        }

        /// <summary>
        /// Adds a "0000" category row to the shared category table only if none exists; the added
        /// row stays in ClassStaticData after this dialog closes.
        /// </summary>
        private void addTempCategory()
        {
            DataRow[] MyRow = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Select("类别编号='0000'");
            if (MyRow.Length == 0)
            {
                DataRow MyNewRow = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].NewRow();
                MyNewRow["类别编号"] = "0000";
                MyNewRow["商品类别"] = "临时新增商品";
                MyNewRow["说明"] = "";
                MyNewRow["分类全称"] = "临时新增商品";
                ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Add(MyNewRow);
            }
        }

        /// <summary>
        /// True when any cached merchandise row has category "0000".
        /// </summary>
        private bool existTempCategoryMerchandise()
        {
            bool retValue = false;
            DataRow[] MyRow = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品类别='0000'");
            if (MyRow.Length > 0)
            {
                retValue = true;
            }
            return retValue;
        }

        /// <summary>
        /// Categories must be built before merchandise because leaves are attached by looking up
        /// existing category nodes; BeginUpdate and EndUpdate keep the TreeView from repainting
        /// during the rebuild.
        /// </summary>
        private void FillTree()
        {
            treeViewMerchandise.Nodes.Clear();
            treeViewMerchandise.BeginUpdate();
            this.treeViewMerchandise.Nodes.Clear();
            FillCategoryTree();
            FillMerchandiseTree();
            treeViewMerchandise.EndUpdate();
        }

        /// <summary>
        /// Creates the root node, then inserts every category row in table order; a category nests
        /// under another only if its prefix parent was inserted earlier.
        /// </summary>
        private void FillCategoryTree()
        {
            this.treeViewMerchandise.Nodes.Clear();

            TreeNode MyRootNode = new TreeNode();
            if (NodeFontBold == null)
            {
                NodeFontBold = new Font(this.Font, FontStyle.Bold);
            }
            Font MyFontBold = NodeFontBold;
            MyRootNode.NodeFont = MyFontBold;
            MyRootNode.Name = ClassStaticData.merchandiseTreeRootNodeName;
            MyRootNode.Text = ClassStaticData.merchandiseTreeRootNodeName;
            this.treeViewMerchandise.Nodes.Add(MyRootNode);

            for (int i = 0; i < ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows.Count; i++)
            {
                string productCategory = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["商品类别"].ToString();
                string categoryCode = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[i]["类别编号"].ToString();

                InsertIntoMerchandiseTree(MyRootNode, productCategory, categoryCode);
            }
        }

        /// <summary>
        /// Nests by code prefix: it descends into the first child whose Name is a prefix of
        /// categoryCode, otherwise it adds the node here. With rows "01", "0101", "010102", "02" in
        /// that order, "0101" goes under "01", "010102" under "0101", and "02" under the root. If a
        /// child code came before its parent, the two would end up siblings.
        /// </summary>
        private void InsertIntoMerchandiseTree(TreeNode parentNode, string categoryName, string categoryCode)
        {
            if (parentNode.Text == ClassStaticData.merchandiseTreeRootNodeName && parentNode.Nodes.Count == 0)
            {
                TreeNode MyNode = new TreeNode();
                Font MyFontBold = NodeFontBold;
                MyNode.NodeFont = MyFontBold;
                MyNode.Name = categoryCode;
                MyNode.Text = categoryName;
                parentNode.Nodes.Add(MyNode);
                return;
            }

            bool FoundParent = false;

            foreach (TreeNode MyNodeIndex in parentNode.Nodes)
            {
                string MyCategoryCode = MyNodeIndex.Name;
                // IndexOf(...) == 0 means MyCategoryCode is a prefix of categoryCode; only the
                // first matching child is followed.
                if (categoryCode.IndexOf(MyCategoryCode) == 0)
                {
                    FoundParent = true;
                    InsertIntoMerchandiseTree(MyNodeIndex, categoryName, categoryCode);
                    break;
                }
            }

            if (!FoundParent)
            {
                TreeNode MyNode = new TreeNode();
                Font MyFontBold = NodeFontBold;
                MyNode.NodeFont = MyFontBold;
                MyNode.Name = categoryCode;
                MyNode.Text = categoryName;
                parentNode.Nodes.Add(MyNode);
            }
        }

        /// <summary>
        /// Walks the merchandise rows sorted by number then name. It skips non-presents in present
        /// mode and rows whose category code matches no node, and adds each remaining row as a leaf
        /// under its category.
        /// </summary>
        private void FillMerchandiseTree()
        {
            DataSet MyResultDS = ClassData.SortDataSet(ClassStaticData.MerchandiseInfo.MerchandiseListDS, "商品编号,商品名称");
            for (int i = 0; i < MyResultDS.Tables[0].Rows.Count; i++)
            {
                string productCategory = MyResultDS.Tables[0].Rows[i]["商品类别"].ToString();
                string merchandiseID = MyResultDS.Tables[0].Rows[i]["商品内码"].ToString();
                string merchandiseName = MyResultDS.Tables[0].Rows[i]["商品名称"].ToString();
                string merchandiseNumber = MyResultDS.Tables[0].Rows[i]["商品编号"].ToString();
                string specification = MyResultDS.Tables[0].Rows[i]["规格"].ToString();
                string merchandiseType = MyResultDS.Tables[0].Rows[i]["型号"].ToString();
                string merchandiseSize = MyResultDS.Tables[0].Rows[i]["尺码"].ToString();
                string merchandiseColor = MyResultDS.Tables[0].Rows[i]["颜色"].ToString();
                string merchandiseMark = MyResultDS.Tables[0].Rows[i]["品牌"].ToString();
                string merchandiseProducer = MyResultDS.Tables[0].Rows[i]["厂商"].ToString();
                string isPresent = MyResultDS.Tables[0].Rows[i]["是否为赠品"].ToString();

                if (!this.ShowPresentOnly || isPresent == "是")
                {

                    foundCategoryNode = null;
                    SetCategoryNode(this.treeViewMerchandise.Nodes[0], productCategory);

                    if (foundCategoryNode != null)
                    {
                        TreeNode NewNode = new TreeNode();
                        // The leading backslash marks leaves; GetUserSelect and
                        // GetUserSelectedMerchandiseName strip it to recover the 商品内码.
                        NewNode.Name = "\\" + merchandiseID;
                        NewNode.Text = ClassStaticData.MerchandiseInfo.GetMerchandiseShowName(merchandiseNumber, merchandiseName, specification, merchandiseType, merchandiseSize,
                        merchandiseColor, merchandiseMark, merchandiseProducer);
                        foundCategoryNode.Nodes.Add(NewNode);
                        // Because leaves arrive in sorted order, a later non-inited leaf resets
                        // category colours set earlier. For example, with A inited and B not, A
                        // first turns its category InintedColor, then B turns the category and all
                        // its ancestors UnInitedColor.
                        if (this.Inited(merchandiseID))
                        {
                            this.SetNodeColor(NewNode, this.InintedColor);
                        }
                        else
                        {
                            this.ClearNodeColor(NewNode.Parent);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Colours the node, then climbs one level whenever all siblings now share that colour. A
        /// category becomes coloured only when every item under it is; the recursion stops at the
        /// root, whose Parent is null.
        /// </summary>
        private void SetNodeColor(TreeNode currentNode, System.Drawing.Color setColor)
        {
            currentNode.ForeColor = setColor;
            if (currentNode.Parent != null)
            {
                bool parentHasSameColor = true;
                foreach (TreeNode siblingNode in currentNode.Parent.Nodes)
                {
                    if (siblingNode.ForeColor != setColor)
                    {
                        parentHasSameColor = false;
                        break;
                    }
                }
                if (parentHasSameColor)
                {
                    this.SetNodeColor(currentNode.Parent, setColor);
                }
            }
        }

        /// <summary>
        /// Resets this node and every ancestor up to the root, so any uncoloured item clears the
        /// colour of its whole branch.
        /// </summary>
        private void ClearNodeColor(TreeNode currentNode)
        {
            currentNode.ForeColor = this.UnInitedColor;
            if (currentNode.Parent != null)
            {
                this.ClearNodeColor(currentNode.Parent);
            }
        }

        /// <summary>
        /// Depth-first search for the first node whose Name equals categoryCode exactly; the match
        /// is stored in foundCategoryNode, and every call after a match returns immediately.
        /// </summary>
        private void SetCategoryNode(TreeNode parentNode, string categoryCode)
        {
            if (foundCategoryNode == null)
            {
                if (parentNode.Name == categoryCode)
                {
                    foundCategoryNode = parentNode;
                    return;
                }
                foreach (TreeNode MyNode in parentNode.Nodes)
                {
                    this.SetCategoryNode(MyNode, categoryCode);
                }
            }
        }

        /// <summary>
        /// Keeps the current selection fields up to date for the Enter key, the double-click and
        /// the management handlers.
        /// </summary>
        private void treeViewMerchandise_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.GetUserSelect(ref this.choosedRoot, ref this.currentCategoryCode, ref this.currentMerchandiseID);
        }

        /// <summary>
        /// Decodes the selected node's Name. The root name gives root = true, a Name without a
        /// leading backslash is a category code, and "\123" gives merchandise ID "123" with its
        /// category looked up from the cache. No selection or an empty Name leaves all three
        /// outputs cleared.
        /// </summary>
        private void GetUserSelect(ref bool root, ref string categoryCode, ref string merchandiseID)
        {
            root = false;
            categoryCode = "";
            merchandiseID = "";
            TreeNode MySelectedNode = this.treeViewMerchandise.SelectedNode;
            if (MySelectedNode != null)
            {
                if (MySelectedNode.Name == ClassStaticData.merchandiseTreeRootNodeName)
                {
                    root = true;
                    return;
                }
                else if (MySelectedNode.Name.Length > 0)
                {
                    if (MySelectedNode.Name.Substring(0, 1) != "\\")
                    {
                        categoryCode = MySelectedNode.Name;
                        return;
                    }
                    else
                    {
                        merchandiseID = MySelectedNode.Name.Substring(1, (MySelectedNode.Name.Length - 1));
                        categoryCode = ClassStaticData.MerchandiseInfo.GetMerchandiseCategoryCode(merchandiseID);
                    }
                }
            }
        }

        /// <summary>
        /// Re-reads the selection instead of trusting the fields, then applies the accept flags.
        /// The root is accepted only with AcceptAll. Category plus merchandise mode accepts either
        /// kind of node, merchandise-only mode needs a leaf, and category-only mode needs a
        /// category node. A rejected choice shows a message and keeps the dialog open.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            bool root = false;
            string categoryCode = "";
            string merchandiseID = "";
            this.GetUserSelect(ref root, ref categoryCode, ref merchandiseID);

            this.currentMerchandiseID = merchandiseID;
            this.currentCategoryCode = categoryCode;
            this.choosedRoot = root;
            // Without AcceptAll, a root selection falls through with empty codes and is rejected
            // by whichever branch follows.
            if (this.AcceptAll && this.choosedRoot)
            {
                ClassStaticData.ChoosedRoot = true;
                ClassStaticData.ChoosedCatagoryID = "";
                ClassStaticData.ChoosedMerchandiseID = "";
                this.Close();
            }
            else
            {
                ClassStaticData.ChoosedRoot = false;
                if (this.AcceptCategory && this.AcceptMerchandise)
                {
                    if (this.currentCategoryCode != "" || this.currentMerchandiseID != "")
                    {
                        ClassStaticData.ChoosedCatagoryID = this.currentCategoryCode;
                        ClassStaticData.ChoosedMerchandiseID = this.currentMerchandiseID.Trim();
                        this.Close();
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "请您选择商品或商品类别。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.treeViewMerchandise.Focus();
                    }
                }
                else if (!this.AcceptCategory && this.AcceptMerchandise)
                {
                    if (this.currentMerchandiseID != "")
                    {
                        ClassStaticData.ChoosedCatagoryID = this.currentCategoryCode;
                        ClassStaticData.ChoosedMerchandiseID = this.currentMerchandiseID.Trim();
                        this.Close();
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "请您选择商品。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.treeViewMerchandise.Focus();
                    }
                }
                else if (this.AcceptCategory && !this.AcceptMerchandise)
                {
                    // A leaf also fills currentCategoryCode from its lookup, so requiring an empty
                    // merchandise ID is what rejects leaves here.
                    if (this.currentCategoryCode != "" && this.currentMerchandiseID == "")
                    {
                        ClassStaticData.ChoosedCatagoryID = this.currentCategoryCode;
                        ClassStaticData.ChoosedMerchandiseID = this.currentMerchandiseID.Trim();
                        this.Close();
                    }
                    else
                    {
                        ClassStaticData.ShowMessage(this, "请您选择商品类别。", "选择无效", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.treeViewMerchandise.Focus();
                    }
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "系统设置错误，没有适当的选项。", "内部错误", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Esc also runs this handler, since the designer makes buttonCancel the form's
        /// CancelButton.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            ClassStaticData.ChoosedRoot = false;
            ClassStaticData.ChoosedCatagoryID = "";
            ClassStaticData.ChoosedMerchandiseID = "";
            Close();
        }

        /// <summary>
        /// Only a merchandise leaf confirms on double-click; on other nodes the handler does
        /// nothing further.
        /// </summary>
        private void treeViewMerchandise_DoubleClick(object sender, EventArgs e)
        {
            string MerchandiseName = this.treeViewMerchandise.SelectedNode == null ? "" : this.treeViewMerchandise.SelectedNode.FullPath;
            this.GetUserSelect(ref this.choosedRoot, ref this.currentCategoryCode, ref this.currentMerchandiseID);
            if (this.currentMerchandiseID != "")
            {
                this.buttonOK_Click(sender, e);
            }
        }

        /// <summary>
        /// Updates the tip only when the node under the pointer changes. The label is positioned
        /// with tree-relative coordinates but lives on the form; with the tree at (16,65), it lands
        /// 14 px right of and 97 px above the pointer.
        /// </summary>
        private void treeViewMerchandise_MouseMove(object sender, MouseEventArgs e)
        {
            this.CurrentNode = this.treeViewMerchandise.GetNodeAt(e.X, e.Y);
            if (this.CurrentNode != this.LastNode)
            {
                LastNode = this.CurrentNode;
                if (CurrentNode != null)
                {
                    string merchandiseName = GetUserSelectedMerchandiseName(this.CurrentNode);
                    if (merchandiseName != "")//第一层树不显示信息
                    {
                        string tip = GetMerchandiseInfo(merchandiseName.Trim());
                        if (tip != "")
                        {
                            labelTip.Text = tip;
                            labelTip.Left = e.X + 30;
                            labelTip.Top = e.Y - 32;
                            labelTip.Show();
                        }
                        else
                        {
                            labelTip.Hide();
                        }
                    }
                    else
                    {
                        labelTip.Hide();
                    }
                }
                else
                {
                    labelTip.Hide();
                }
            }
        }

        /// <summary>
        /// Returns the 商品名称 of the first cached row whose 商品内码 matches a leaf's Name minus the
        /// backslash; for category nodes, the root, or no match, it returns "".
        /// </summary>
        private string GetUserSelectedMerchandiseName(TreeNode selectedNode)
        {
            string MerchandiseName = "";
            if (selectedNode != null)
            {
                // 选择了词条
                if (selectedNode.Name.StartsWith("\\"))
                {
                    DataRow[] MyRow = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品内码='" + selectedNode.Name.Substring(1) + "'");
                    if (MyRow.Length > 0)
                    {
                        MerchandiseName = MyRow[0]["商品名称"].ToString();
                    }
                }
            }
            return MerchandiseName;
        }

        /// <summary>
        /// Matches by name, ignoring case, and returns details of the first row in table order with
        /// that name. Two items sharing a name therefore show the first one's short name, unit and
        /// specification.
        /// </summary>
        private string GetMerchandiseInfo(string MerchandiseName)
        {
            string tip = "";

            for (int i = 0; i < ClassStaticData.MerchandiseInfo.MerchandiseListRowCount; i++)
            {
                if (MerchandiseName.ToUpper() == ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品名称"].ToString().ToUpper())
                {
                    string merchandiseShortName = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["简称"].ToString();
                    string merchandiseUnit = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    string merchandiseNumber = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["商品编号"].ToString();
                    string merchandiseSpecify = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Rows[i]["规格"].ToString();

                    tip = "商品名称：" + MerchandiseName + "\n商品简称：" + merchandiseShortName + "\n计量单位：" + merchandiseUnit + "\n规格：" + merchandiseSpecify;

                    break;
                }
            }

            return tip;
        }

        private void treeViewMerchandise_MouseLeave(object sender, EventArgs e)
        {
            labelTip.Visible = false;
        }

        /// <summary>
        /// Depth-first search comparing trimmed, upper-cased Names. It expands and selects the
        /// first match and returns true to stop the outer loops; it returns false, selecting
        /// nothing, when no node matches.
        /// </summary>
        private bool ExpandCategory(TreeNode parentNode, string categoryCode)
        {
            bool hasExpand = false;

            foreach (TreeNode MyNode in parentNode.Nodes)
            {
                if (MyNode.Name.Trim().ToUpper() == categoryCode.Trim().ToUpper())
                {
                    MyNode.Expand();
                    this.treeViewMerchandise.SelectedNode = MyNode;
                    hasExpand = true;
                    break;
                }
                else if (MyNode.Nodes.Count > 0)
                {
                    hasExpand = this.ExpandCategory(MyNode, categoryCode);
                    if (hasExpand == true)
                    {
                        break;
                    }
                }
            }

            return hasExpand;
        }

        /// <summary>
        /// In present mode it opens the present editor, then rebuilds the tree from the datasets
        /// currently cached in ClassStaticData.MerchandiseInfo (nothing is reloaded here) and
        /// re-expands the category that was selected. Otherwise, if the menu permission is enabled,
        /// it opens the merchandise editor.
        /// </summary>
        private void buttonManagement_Click(object sender, EventArgs e)
        {
            if (this.ShowPresentOnly)
            {
                GetUserSelect(ref this.choosedRoot, ref this.currentCategoryCode, ref this.currentMerchandiseID);
                ClassLibraryBaseInfo.Member.FormSetPresent MyForm = new ClassLibraryBaseInfo.Member.FormSetPresent();
                MyForm.ShowDialog();
                FillTree();
                ExpandCategory(this.treeViewMerchandise.Nodes[0], this.currentCategoryCode);
            }
            else if (ClassStaticData.MenuMerchandiseInfo.Enabled)
            {
                ClassStaticData.ChoosedMerchandiseID = "";

                ClassLibraryMerchandiseInfo.FormMerchandiseInfo MyForm = new ClassLibraryMerchandiseInfo.FormMerchandiseInfo("FormChooseMerchandiseInTree", "");
                MyForm.MinimizeBox = false;
                MyForm.WindowState = FormWindowState.Normal;
                MyForm.StartPosition = FormStartPosition.CenterScreen;

                MyForm.ShowDialog(this);
                // An empty pick means the editor returned no merchandise, so the tree is rebuilt
                // and ClassStaticData.ChoosedCatagoryID is expanded. Otherwise the picked ID is
                // adopted and the dialog closes without updating ChoosedRoot or ChoosedCatagoryID.
                if (ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID == "")
                {
                    ClassWaitMessage MyWaitMessage = new ClassWaitMessage("正在装载数据，请稍候......");
                    MyWaitMessage.Show();
                    FillTree();
                    this.defaultCategoryID = ClassStaticData.ChoosedCatagoryID;
                    this.ExpandCategory(this.treeViewMerchandise.Nodes[0], this.defaultCategoryID);
                    MyWaitMessage.Hide();
                    this.treeViewMerchandise.Focus();
                }
                else
                {
                    ClassStaticData.ChoosedMerchandiseID = ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID;
                    this.Close();
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "您没有使用商品基本信息管理功能的权限。", "拒绝访问", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Searches only two levels, the root's children and their direct children, for a node
        /// whose trimmed Text matches the name ignoring case, and selects the first one found.
        /// </summary>
        private void SelectNode(string MerchandiseName)
        {
            bool hasFound = false;
            foreach (TreeNode nodeIndexRoot in this.treeViewMerchandise.Nodes[0].Nodes)
            {
                hasFound = false;
                foreach (TreeNode nodeIndex in nodeIndexRoot.Nodes)
                {
                    if (nodeIndex.Text.Trim().ToUpper() == MerchandiseName.Trim().ToUpper())
                    {
                        this.treeViewMerchandise.SelectedNode = nodeIndex;
                        hasFound = true;
                        break;
                    }
                }
                if (hasFound)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Relies on currentMerchandiseID kept by AfterSelect; on a category, the simulated Right
        /// arrow expands the node or moves to its first child, as a TreeView does.
        /// </summary>
        private void treeViewMerchandise_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (currentMerchandiseID == "")
                { 
                    // 叶子节点才是商品项
                    System.Windows.Forms.SendKeys.Send("{RIGHT}");
                    return;
                }
                this.buttonOK_Click(sender, e);
            }
        }

        #endregion

        /// <summary>
        /// 判断这个商品是否已经被选择过
        /// </summary>
        /// <param name="merchandiseID"></param>
        /// <returns></returns>
        private bool Inited(string merchandiseID)
        {
            // A linear scan of InitedDS per call; FillMerchandiseTree calls it once per leaf, so
            // the cost grows with both row counts. IDs are compared trimmed and upper-cased.
            bool retValue = false;
            if (this.InitedDS != null && this.InitedDS.Tables.Count > 0)
            {
                for (int i = 0; i < this.InitedDS.Tables[0].Rows.Count; i++)
                {
                    string MID = this.InitedDS.Tables[0].Rows[i]["商品内码"].ToString();
                    if (merchandiseID.Trim().ToUpper() == MID.Trim().ToUpper())
                    {
                        retValue = true;
                        break;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// Selecting the expanded node raises AfterSelect, so expanding by click, the Right key or
        /// ExpandCategory also moves the selection there.
        /// </summary>
        private void treeViewMerchandise_AfterExpand(object sender, TreeViewEventArgs e)
        {
            this.treeViewMerchandise.SelectedNode = e.Node;
        }

        /// <summary>
        /// Works whichever control has focus because KeyPreview is true.
        /// </summary>
        private void FormChooseMerchandiseInTree_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                ClassLibraryHelp.Help.FormHelp MyForm = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
                MyForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the same help entry as F1, keyed by the form's current Text.
        /// </summary>
        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            ClassLibraryHelp.Help.FormHelp MyForm = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim());
            MyForm.ShowDialog();
        }

        #region 窗体设计

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Hover details use this label; the toolTip component carries only the button shortcut
        /// hints set in SetToolTips.
        /// </summary>
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TreeView treeViewMerchandise;
        private System.Windows.Forms.Button buttonManagement;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        private System.Windows.Forms.ToolTip toolTip;

        /// <summary>
        /// Also disposes NodeFontBold, which the components container does not own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && NodeFontBold != null)
            {
                NodeFontBold.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The OK, management and Cancel buttons sit at y = 605 with x = 111, 235 and 359 and a
        /// width of 113 each, which the Load handler's 40 px adjustment assumes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormChooseMerchandiseInTree));
            this.labelTip = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.treeViewMerchandise = new System.Windows.Forms.TreeView();
            this.buttonManagement = new System.Windows.Forms.Button();
            this.pictureBoxHelp = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.BackColor = System.Drawing.SystemColors.Info;
            this.labelTip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelTip.Location = new System.Drawing.Point(176, 65);
            this.labelTip.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelTip.Name = "labelTip";
            this.labelTip.Size = new System.Drawing.Size(2, 22);
            this.labelTip.TabIndex = 69;
            this.labelTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(359, 605);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(113, 30);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "取消&Q";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOK.Location = new System.Drawing.Point(111, 605);
            this.buttonOK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(113, 30);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "选择&S";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // treeViewMerchandise
            // 
            this.treeViewMerchandise.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeViewMerchandise.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewMerchandise.HideSelection = false;
            this.treeViewMerchandise.HotTracking = true;
            this.treeViewMerchandise.Location = new System.Drawing.Point(16, 65);
            this.treeViewMerchandise.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.treeViewMerchandise.Name = "treeViewMerchandise";
            this.treeViewMerchandise.Size = new System.Drawing.Size(549, 526);
            this.treeViewMerchandise.TabIndex = 1;
            this.treeViewMerchandise.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMerchandise_AfterExpand);
            this.treeViewMerchandise.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewMerchandise_AfterSelect);
            this.treeViewMerchandise.DoubleClick += new System.EventHandler(this.treeViewMerchandise_DoubleClick);
            this.treeViewMerchandise.KeyDown += new System.Windows.Forms.KeyEventHandler(this.treeViewMerchandise_KeyDown);
            this.treeViewMerchandise.MouseLeave += new System.EventHandler(this.treeViewMerchandise_MouseLeave);
            this.treeViewMerchandise.MouseMove += new System.Windows.Forms.MouseEventHandler(this.treeViewMerchandise_MouseMove);
            // 
            // buttonManagement
            // 
            this.buttonManagement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonManagement.Location = new System.Drawing.Point(235, 605);
            this.buttonManagement.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonManagement.Name = "buttonManagement";
            this.buttonManagement.Size = new System.Drawing.Size(113, 30);
            this.buttonManagement.TabIndex = 3;
            this.buttonManagement.Text = "新增商品&N";
            this.buttonManagement.Click += new System.EventHandler(this.buttonManagement_Click);
            // 
            // pictureBoxHelp
            // 
            this.pictureBoxHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxHelp.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxHelp.Image")));
            this.pictureBoxHelp.Location = new System.Drawing.Point(535, 13);
            this.pictureBoxHelp.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxHelp.Name = "pictureBoxHelp";
            this.pictureBoxHelp.Size = new System.Drawing.Size(32, 40);
            this.pictureBoxHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxHelp.TabIndex = 524;
            this.pictureBoxHelp.TabStop = false;
            this.pictureBoxHelp.Click += new System.EventHandler(this.pictureBoxHelp_Click);
            // 
            // FormChooseMerchandiseInTree
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(583, 652);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBoxHelp);
            this.Controls.Add(this.labelTip);
            this.Controls.Add(this.buttonManagement);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.treeViewMerchandise);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChooseMerchandiseInTree";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "请选择商品";
            this.Activated += new System.EventHandler(this.FormChooseMerchandiseInTree_Activated);
            this.Load += new System.EventHandler(this.FormChooseMerchandiseInTree_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormChooseMerchandiseInTree_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
