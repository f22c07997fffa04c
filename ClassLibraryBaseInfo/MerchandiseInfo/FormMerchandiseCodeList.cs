/*
 * Shows a read-only tree of merchandise codes grouped by category in a fixed dialog. On the form's
 * first activation it shows a wait message and has the shared ClassStaticData.MerchandiseInfo
 * object load categories and then merchandise. It then rebuilds the tree as one root node, one
 * child per category and one leaf per item. Later activations skip the load, and the close button
 * or Escape dismisses the form.
 */
#region 命名空间

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Data;

using ClassLibraryCommon;

using ClassLibraryData;
using ClassLibraryHelp.Help;

#endregion

namespace ClassLibraryBaseInfo.MerchandiseInfo
{
    /// <summary>
    /// 窗体FormMerchandiseCodeList。
    /// </summary>
    public class FormMerchandiseCodeList : System.Windows.Forms.Form
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Holds three levels: a single root, category nodes under it, and item leaves whose text
        /// packs the store code, name and mnemonic code.
        /// </summary>
        private System.Windows.Forms.TreeView treeViewMerchandise;
        private System.Windows.Forms.Button buttonClose;
        /// <summary>
        /// Cleared on the first activation so the tree is built once per form instance, not each
        /// time the form regains focus.
        /// </summary>
        private bool FirstActive = true;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMerchandiseCodeList));
            this.treeViewMerchandise = new System.Windows.Forms.TreeView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // treeViewMerchandise
            // 
            this.treeViewMerchandise.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.treeViewMerchandise.HideSelection = false;
            this.treeViewMerchandise.HotTracking = true;
            this.treeViewMerchandise.Location = new System.Drawing.Point(9, 8);
            this.treeViewMerchandise.Name = "treeViewMerchandise";
            this.treeViewMerchandise.Size = new System.Drawing.Size(256, 412);
            this.treeViewMerchandise.TabIndex = 2;
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(100, 427);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 3;
            this.buttonClose.Text = "关闭";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // FormMerchandiseCodeList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(275, 456);
            this.ControlBox = false;
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.treeViewMerchandise);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMerchandiseCodeList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "商品编码表";
            this.Load += new System.EventHandler(this.FormMerchandiseCodeList_Load);
            this.Activated += new System.EventHandler(this.FormMerchandiseCodeList_Activated);
            this.ResumeLayout(false);

        }
        #endregion

        public FormMerchandiseCodeList()
        {
            //
            // Windows 窗体设计器支持所必需的
            //
            InitializeComponent();
        }

        /// <summary>
        /// 003 的商品录入窗体以 ClassStaticData.MerchandiseInfo 调用此构造。窗体本来就从这个对象装载商品树，
        /// 所以参数不另外保存。
        /// </summary>
        public FormMerchandiseCodeList(ClassMerchandiseInfo merchandiseInfo)
            : this()
        {
        }

        private void FormMerchandiseCodeList_Load(object sender, System.EventArgs e)
        {
            // Lets the form receive key presses before the focused control does.
            this.KeyPreview = true;
        }

        private void FormMerchandiseCodeList_Activated(object sender, EventArgs e)
        {
            if (FirstActive)
            {
                FirstActive = false;
                // The wait message stays visible for the whole load and is hidden afterwards, even
                // when a load-failure message box was shown.
                ClassWaitMessage w = new ClassWaitMessage("正在装载数据，请稍候......");
                w.Show();

                LoadMerchandiseTree();
                // The root node exists only when both loads succeeded, so selection is guarded.
                if (treeViewMerchandise.Nodes.Count > 0)
                {
                    treeViewMerchandise.SelectedNode = treeViewMerchandise.Nodes[0];
                }
                treeViewMerchandise.Focus();

                w.Hide();
            }
        }

        /// <summary>
        /// 展开某个商品类别
        /// </summary>
        private void ExpandCategory(string CategoryName)
        {
            //它是展开树结构的根节点
            treeViewMerchandise.Nodes[0].Expand();
            //它是展开第一级结构节点
            foreach (TreeNode ChildNode in treeViewMerchandise.Nodes[0].Nodes)
            {
                // Both sides are trimmed and upper-cased, so " tea " matches a node "TEA". Only
                // the first match is expanded. Nodes[0] above requires the tree to be loaded
                // already.
                if (ChildNode.Text.Trim().ToUpper() == CategoryName.Trim().ToUpper())
                {
                    ChildNode.Expand();
                    break;
                }
            }
        }

        #region 装载商品树
        /// <summary>
        /// 载入商品子结构树。
        /// </summary>
        private void LoadMerchandiseTree()
        {
            string ErrorString = "";

            // Categories must load first because the loop below walks CategoryListDS rows up to
            // CategoryListRowCount. Merchandise is loaded only if that succeeds, and either
            // failure leaves the tree untouched and shows a message.
            if (ClassStaticData.MerchandiseInfo.CategoryListLoad(ref ErrorString))
            {
                bool LoadResult = false;
                //装载商品列表
                LoadResult = ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref ErrorString);

                if (LoadResult)
                {
                    #region 装载商品树

                    // Repainting is suspended while nodes are added and resumes at EndUpdate
                    // below.
                    this.treeViewMerchandise.BeginUpdate();

                    // Clearing first keeps a repeated load from duplicating nodes.
                    treeViewMerchandise.Nodes.Clear();
                    TreeNode RootNode;
                    RootNode = new TreeNode("商品列表");
                    treeViewMerchandise.Nodes.Add(RootNode);

                    for (int k = 0; k < ClassStaticData.MerchandiseInfo.CategoryListRowCount; k++)
                    {
                        string Category = ClassStaticData.MerchandiseInfo.CategoryListDS.Tables[0].Rows[k]["商品类别"].ToString();
                        TreeNode TreeNode = new TreeNode(Category);
                        RootNode.Nodes.Add(TreeNode);

                        // A fresh DataSet per category is filled through the ref parameter, and
                        // only its first table is read.
                        DataSet DSTemp = new DataSet();
                        ClassStaticData.MerchandiseInfo.GetMerchandiseListDSByCategory("是", Category, ref DSTemp);
                        //添加每一种商品
                        for (int i = 0; i < DSTemp.Tables[0].Rows.Count; i++)
                        {
                            string MerchandiseName = DSTemp.Tables[0].Rows[i]["商品名称"].ToString();
                            string MainChildCategoryString = DSTemp.Tables[0].Rows[i]["主子类别"].ToString();
                            string StoreBarcode = DSTemp.Tables[0].Rows[i]["店内码"].ToString();
                            string MnemonicCode = DSTemp.Tables[0].Rows[i]["助记码"].ToString();

                            // Rows whose 主子类别 column is "子" get two leading spaces so they show
                            // indented among their category's items.
                            if (MainChildCategoryString == "子")
                            {
                                MerchandiseName = "  " + MerchandiseName;
                            }

                            // Example: store code 1001, name Tea, mnemonic CY, child row gives
                            // "[1001]  Tea<CY>".
                            TreeNode.Nodes.Add("[" + StoreBarcode + "]" + MerchandiseName + "<" + MnemonicCode + ">");
                        }
                    }
                    this.treeViewMerchandise.EndUpdate();
                    treeViewMerchandise.Nodes[0].Expand();
                    #endregion
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "装载商品基本信息失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "装载商品类别信息失败。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        #endregion

        #region 键盘处理
        /// <summary>
        /// This button is also the form's CancelButton with DialogResult Cancel, so pressing Escape
        /// closes the form through the same path.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
