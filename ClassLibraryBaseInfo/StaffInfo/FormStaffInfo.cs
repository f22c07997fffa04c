/*
 * Manages staff records in a docked grid-and-editor window. The grid shows the list loaded by
 * ClassStaticData.Staff, and moving to a row copies that row's fields into the editor on the
 * right. The buttons add, restore, update, soft-delete, reset the password or choose a staff
 * member through the same data object, then reload the grid and reselect the row. A checkable tree
 * built from the supplied main menu holds each staff member's function permissions: it is refilled
 * whenever the current row changes and is written back by SaveStaffInfo. Nothing loads until the
 * window is first activated, and the SettingChecks flag is shared by every piece of code that sets
 * tree checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryBaseInfo.StaffInfo
{
    /// <summary>
    /// 员工基本信息："管理" 由主窗体打开（带主菜单），"选择" 由单据窗体打开（选中的员工写入 ClassStaticData.ChoosedStaffName）。
    /// 员工可以使用的功能从主菜单的菜单项中勾选，保存为菜单项的文字（去掉 "[收费功能] " 前缀），
    /// 登录时主窗体的 SetMenuFromPermissionList 按这些文字启用菜单；管理员不受权限限制。
    /// 另有单据窗体读取的权限：查看成本、修改单据、修改单据日期、选择经手人。删除只是标记为已删除。
    /// </summary>
    public class FormStaffInfo : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Only the value "选择" changes behaviour: it makes buttonChoose visible and lets a
        /// double-click choose a row; any other value behaves as management mode.
        /// </summary>
        private string RunningMode = "";
        /// <summary>
        /// Null when the one-argument constructor is used. In that case the permission tree stays
        /// empty and disabled, and saving leaves function permissions untouched.
        /// </summary>
        private MenuStrip MainMenu = null;
        /// <summary>
        /// Lets the Activated handler load data only on the first activation, not each time the
        /// window regains focus.
        /// </summary>
        private bool FirstActive = true;
        // 程序设置勾选状态时不联动上下级菜单
        private bool SettingChecks = false;

        private DataGridView dataGridViewList;
        private TextBox textBoxName;
        private TextBox textBoxPassword;
        private ComboBox comboBoxShop;
        private CheckBox checkBoxViewCost;
        private CheckBox checkBoxModify;
        private CheckBox checkBoxModifyDate;
        private CheckBox checkBoxSelectStaff;
        private TreeView treeViewPermission;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonPassword;
        private Button buttonChoose;
        private Button buttonClose;

        /// <summary>
        /// RunningMode is assigned before InitializeComponent because InitializeComponent reads it
        /// to decide whether buttonChoose is visible.
        /// </summary>
        public FormStaffInfo(string runningMode)
        {
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormStaffInfo";
            this.Text = "员工基本信息";
        }

        /// <summary>
        /// MainMenu is set after InitializeComponent has run, which is soon enough because nothing
        /// reads it until the first activation.
        /// </summary>
        public FormStaffInfo(string runningMode, MenuStrip mainMenu)
            : this(runningMode)
        {
            this.MainMenu = mainMenu;
        }

        /// <summary>
        /// The grid stretches with the window while the editor controls are right-anchored. Labels
        /// and inputs add themselves to Controls through AddLabel and SetInput, but the checkboxes
        /// and tree reach Controls only through the AddRange call here.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewList = new DataGridView();
            this.textBoxName = new TextBox();
            this.textBoxPassword = new TextBox();
            this.comboBoxShop = new ComboBox();
            this.checkBoxViewCost = new CheckBox();
            this.checkBoxModify = new CheckBox();
            this.checkBoxModifyDate = new CheckBox();
            this.checkBoxSelectStaff = new CheckBox();
            this.treeViewPermission = new TreeView();
            this.buttonNew = new Button();
            this.buttonModify = new Button();
            this.buttonDelete = new Button();
            this.buttonPassword = new Button();
            this.buttonChoose = new Button();
            this.buttonClose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).BeginInit();
            this.SuspendLayout();

            this.dataGridViewList.AllowUserToAddRows = false;
            this.dataGridViewList.AllowUserToDeleteRows = false;
            this.dataGridViewList.AutoGenerateColumns = false;
            this.dataGridViewList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dataGridViewList.BackgroundColor = SystemColors.ControlLightLight;
            this.dataGridViewList.Columns.AddRange(new DataGridViewColumn[] {
                ClassInterface.NewColumn("员工名称", "员工名称", 100), ClassInterface.NewColumn("所属店铺", "所属店铺", 100), ClassInterface.NewColumn("查看成本", "查看成本", 60),
                ClassInterface.NewColumn("修改单据", "修改单据", 60), ClassInterface.NewColumn("修改单据日期", "修改单据日期", 80), ClassInterface.NewColumn("选择经手人", "选择经手人", 70) });
            this.dataGridViewList.Location = new Point(6, 41);
            this.dataGridViewList.MultiSelect = false;
            this.dataGridViewList.Name = "dataGridViewList";
            this.dataGridViewList.ReadOnly = true;
            this.dataGridViewList.RowHeadersVisible = false;
            this.dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewList.Size = new Size(490, 450);
            this.dataGridViewList.TabIndex = 60;
            this.dataGridViewList.CurrentCellChanged += new EventHandler(this.dataGridViewList_CurrentCellChanged);
            this.dataGridViewList.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridViewList_CellDoubleClick);

            AddLabel("员工名称：", 41);
            SetInput(this.textBoxName, "textBoxName", 38, 1);
            AddLabel("密码：", 68);
            SetInput(this.textBoxPassword, "textBoxPassword", 65, 2);
            this.textBoxName.TextChanged += new EventHandler(this.textBoxName_TextChanged);
            this.textBoxPassword.PasswordChar = '*';
            AddLabel("所属店铺：", 95);
            SetInput(this.comboBoxShop, "comboBoxShop", 92, 3);
            this.comboBoxShop.DropDownStyle = ComboBoxStyle.DropDownList;
            SetCheckBox(this.checkBoxViewCost, "checkBoxViewCost", "查看成本", 505, 120, 4);
            SetCheckBox(this.checkBoxModify, "checkBoxModify", "修改单据", 600, 120, 5);
            SetCheckBox(this.checkBoxModifyDate, "checkBoxModifyDate", "修改单据日期", 505, 143, 6);
            SetCheckBox(this.checkBoxSelectStaff, "checkBoxSelectStaff", "选择经手人", 600, 143, 7);
            AddLabel("可以使用的功能：", 170);
            this.treeViewPermission.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.treeViewPermission.CheckBoxes = true;
            this.treeViewPermission.Location = new Point(505, 188);
            this.treeViewPermission.Name = "treeViewPermission";
            this.treeViewPermission.Size = new Size(235, 303);
            this.treeViewPermission.TabIndex = 8;
            this.treeViewPermission.AfterCheck += new TreeViewEventHandler(this.treeViewPermission_AfterCheck);

            ClassInterface.SetButton(this.buttonNew, "buttonNew", "新增&N", 6, 10);
            ClassInterface.SetButton(this.buttonModify, "buttonModify", "修改&M", 94, 20);
            ClassInterface.SetButton(this.buttonDelete, "buttonDelete", "删除&D", 182, 30);
            ClassInterface.SetButton(this.buttonPassword, "buttonPassword", "修改密码&P", 270, 35);
            ClassInterface.SetButton(this.buttonChoose, "buttonChoose", "选择&S", 358, 40);
            ClassInterface.SetButton(this.buttonClose, "buttonClose", "关闭&Q", 652, 50);
            this.buttonClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonChoose.Visible = RunningMode == "选择";
            this.buttonNew.Click += new EventHandler(this.buttonNew_Click);
            this.buttonModify.Click += new EventHandler(this.buttonModify_Click);
            this.buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            this.buttonPassword.Click += new EventHandler(this.buttonPassword_Click);
            this.buttonChoose.Click += new EventHandler(this.buttonChoose_Click);
            this.buttonClose.Click += new EventHandler(this.buttonClose_Click);

            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(746, 497);
            this.Controls.AddRange(new Control[] { this.dataGridViewList, this.checkBoxViewCost, this.checkBoxModify, this.checkBoxModifyDate,
                this.checkBoxSelectStaff, this.treeViewPermission, this.buttonNew, this.buttonModify, this.buttonDelete, this.buttonPassword,
                this.buttonChoose, this.buttonClose });
            this.MinimumSize = new Size(700, 300);
            this.ShowInTaskbar = false;
            this.Activated += new EventHandler(this.FormStaffInfo_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Puts a right-anchored label in the editor column at x 505, three pixels below the given
        /// row y, and adds it to Controls. For example, y 41 places "员工名称：" at (505, 44), beside
        /// textBoxName at (580, 38).
        /// </summary>
        private void AddLabel(string text, int y)
        {
            Label label = new Label();
            label.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            label.AutoSize = true;
            label.Location = new Point(505, y + 3);
            label.Text = text;
            this.Controls.Add(label);
        }

        /// <summary>
        /// Places an input at x 580 on row y with a fixed 160×21 size and adds it to Controls
        /// itself.
        /// </summary>
        private void SetInput(Control control, string name, int y, int tabIndex)
        {
            control.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            control.Location = new Point(580, y);
            control.Name = name;
            control.Size = new Size(160, 21);
            control.TabIndex = tabIndex;
            this.Controls.Add(control);
        }

        /// <summary>
        /// Only positions and labels the checkbox; unlike SetInput, it does not add it to Controls,
        /// so the caller must.
        /// </summary>
        private void SetCheckBox(CheckBox checkBox, string name, string text, int x, int y, int tabIndex)
        {
            checkBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkBox.AutoSize = true;
            checkBox.Location = new Point(x, y);
            checkBox.Name = name;
            checkBox.TabIndex = tabIndex;
            checkBox.Text = text;
        }

        private void FormStaffInfo_Activated(object sender, EventArgs e)
        {
            // The order matters: the shop list and tree must exist before RefreshList binds the
            // grid, because binding can move the current row and run CurrentCellChanged, which
            // sets the shop box and the tree checks.
            if (FirstActive)
            {
                FirstActive = false;
                LoadShopList();
                LoadPermissionTree();
                RefreshList();
            }
        }

        /// <summary>
        /// Item 0 is always an empty string, which lets a staff member belong to no shop. Only
        /// warehouse rows whose 类型 is '店铺' follow. On failure the list keeps just the empty entry
        /// and a message is shown.
        /// </summary>
        private void LoadShopList()
        {
            string ErrorMessage = "";
            comboBoxShop.Items.Clear();
            comboBoxShop.Items.Add("");
            if (ClassStaticData.Warehouse.Load(ref ErrorMessage))
            {
                foreach (DataRow row in ClassStaticData.Warehouse.WarehouseListDS.Tables[0].Select("类型 = '店铺'"))
                {
                    comboBoxShop.Items.Add(row["仓库名称"].ToString());
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "装载店铺信息列表失败。", "装载店铺信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// 功能树取自主菜单，与 SetMenuFromPermissionList 处理的菜单项相同：不含 "自助交费"、"帮助"、"客服在线聊"，
        /// 也不含登录之后才加入的 "退出系统"；下级菜单只取与第一项同类型的项（跳过分隔线）。
        /// </summary>
        private void LoadPermissionTree()
        {
            treeViewPermission.Nodes.Clear();
            treeViewPermission.Enabled = MainMenu != null;
            if (MainMenu == null)
            {
                return;
            }
            foreach (ToolStripItem item in MainMenu.Items)
            {
                string text = MenuText(item);
                // Only ToolStripMenuItem entries with non-empty text become top-level nodes, and
                // "窗口" is skipped along with the names listed above.
                if (item is ToolStripMenuItem && text != "" && text != "自助交费" && text != "窗口" && text != "帮助" && text != "客服在线聊" && text != "退出系统")
                {
                    AddMenuNode(treeViewPermission.Nodes, (ToolStripMenuItem)item);
                }
            }
        }

        /// <summary>
        /// Builds the tree recursively, one node per menu item, using the prefix-stripped text so
        /// node texts match the names stored as permissions. A child is kept only if its type
        /// equals the first drop-down entry's type and it is a ToolStripMenuItem. So if the first
        /// entry is a separator, no children are added.
        /// </summary>
        private void AddMenuNode(TreeNodeCollection nodes, ToolStripMenuItem item)
        {
            TreeNode node = nodes.Add(MenuText(item));
            if (item.DropDownItems.Count > 0)
            {
                Type itemType = item.DropDownItems[0].GetType();
                foreach (ToolStripItem subItem in item.DropDownItems)
                {
                    string text = MenuText(subItem);
                    if (subItem.GetType() == itemType && subItem is ToolStripMenuItem && text != "自助交费" && text != "客服在线聊")
                    {
                        AddMenuNode(node.Nodes, (ToolStripMenuItem)subItem);
                    }
                }
            }
        }

        /// <summary>
        /// A null Text becomes "", and a leading "[收费功能] " is removed once, so "[收费功能] X" becomes
        /// "X"; any other text is returned unchanged.
        /// </summary>
        private static string MenuText(ToolStripItem item)
        {
            string text = item.Text == null ? "" : item.Text;
            if (text.StartsWith("[收费功能] "))
            {
                text = text.Substring("[收费功能] ".Length);
            }
            return text;
        }

        /// <summary>
        /// 勾选一项时同时勾选它的上级菜单，取消一项时同时取消它的下级菜单。
        /// </summary>
        private void treeViewPermission_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting parent.Checked or child checks below raises AfterCheck again; this guard
            // lets those nested events return at once instead of cascading a second time.
            if (SettingChecks)
            {
                return;
            }
            SettingChecks = true;
            if (e.Node.Checked)
            {
                // Walks up to the root, so checking a third-level item also checks its parent and
                // its top-level menu.
                for (TreeNode parent = e.Node.Parent; parent != null; parent = parent.Parent)
                {
                    parent.Checked = true;
                }
            }
            else
            {
                // Unchecking clears every descendant of the node, but its ancestors stay checked.
                SetChecks(e.Node.Nodes, null);
            }
            SettingChecks = false;
        }

        /// <summary>
        /// names 为 null 时取消全部勾选，否则勾选文字在 names 中的项。
        /// </summary>
        private void SetChecks(TreeNodeCollection nodes, List<string> names)
        {
            foreach (TreeNode node in nodes)
            {
                // Matching is by node text, so two menu items with the same text anywhere in the
                // tree are always checked or cleared together.
                node.Checked = names != null && names.Contains(node.Text);
                // Recurses into every child regardless of the parent's new state.
                SetChecks(node.Nodes, names);
            }
        }

        /// <summary>
        /// Collects the texts of checked nodes depth-first into names, which must not be null, and
        /// skips texts already present so each name appears once.
        /// </summary>
        private void GetChecks(TreeNodeCollection nodes, List<string> names)
        {
            foreach (TreeNode node in nodes)
            {
                if (node.Checked && !names.Contains(node.Text))
                {
                    names.Add(node.Text);
                }
                GetChecks(node.Nodes, names);
            }
        }

        /// <summary>
        /// Reloads the staff list and rebinds the grid. On failure the grid keeps its previous data
        /// source.
        /// </summary>
        private void RefreshList()
        {
            string ErrorMessage = "";
            if (ClassStaticData.Staff.Load(ref ErrorMessage))
            {
                dataGridViewList.DataSource = ClassStaticData.Staff.StaffListDS.Tables[0];
            }
            else
            {
                ErrorMessage += "装载员工信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载员工信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Reads 员工名称 from the current grid row; callers treat "" as "nothing selected".
        /// </summary>
        private string CurrentName()
        {
            return ClassInterface.CurrentValue(dataGridViewList, "员工名称");
        }

        private void SelectRow(string StaffName)
        {
            ClassInterface.SelectRow(dataGridViewList, "员工名称", StaffName);
        }

        private void dataGridViewList_CurrentCellChanged(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty or while it is being rebound.
            if (dataGridViewList.CurrentRow == null)
            {
                return;
            }
            DataGridViewCellCollection cells = dataGridViewList.CurrentRow.Cells;
            string StaffName = cells["员工名称"].Value.ToString();
            textBoxName.Text = StaffName;
            // The password box is cleared rather than filled, so buttonPassword sets only what is
            // typed after the row is chosen.
            textBoxPassword.Text = "";
            ClassData.SetText(ref comboBoxShop, cells["所属店铺"].Value.ToString());
            // Flags are stored as "是"/"否"; any value other than "是" unchecks the box.
            checkBoxViewCost.Checked = cells["查看成本"].Value.ToString() == "是";
            checkBoxModify.Checked = cells["修改单据"].Value.ToString() == "是";
            checkBoxModifyDate.Checked = cells["修改单据日期"].Value.ToString() == "是";
            checkBoxSelectStaff.Checked = cells["选择经手人"].Value.ToString() == "是";
            if (MainMenu != null)
            {
                string ErrorMessage = "";
                // The flag keeps a stored list from cascading to parents or children, so the saved
                // set is shown exactly. A null list clears every check, as SetChecks shows.
                SettingChecks = true;
                SetChecks(treeViewPermission.Nodes, ClassStaticData.Staff.GetPermissionList(StaffName, ref ErrorMessage));
                SettingChecks = false;
            }
        }

        /// <summary>
        /// Runs on every change of the name box, including when a row is selected, and disables the
        /// tree when the trimmed text is exactly "管理员".
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            // 管理员可以使用全部功能，不设置权限
            treeViewPermission.Enabled = MainMenu != null && textBoxName.Text.Trim() != "管理员";
        }

        /// <summary>
        /// Produces the same "是"/"否" strings that CurrentCellChanged compares against.
        /// </summary>
        private static string YesNo(CheckBox checkBox)
        {
            return checkBox.Checked ? "是" : "否";
        }

        /// <summary>
        /// 保存权限和勾选的功能；没有主菜单（"选择" 模式）或是管理员时不改功能权限。
        /// </summary>
        private bool SaveStaffInfo(string StaffName, ref string ErrorMessage)
        {
            // Shop and flags are written first. If that fails, permissions are not saved and
            // ErrorMessage carries the reason. The password is not part of this update.
            if (!ClassStaticData.Staff.Update(StaffName, comboBoxShop.Text, YesNo(checkBoxViewCost), YesNo(checkBoxModify), YesNo(checkBoxModifyDate), YesNo(checkBoxSelectStaff), ref ErrorMessage))
            {
                return false;
            }
            // The StaffName argument, not the text in the name box, decides whether the 管理员
            // exclusion applies.
            if (MainMenu != null && StaffName != "管理员")
            {
                List<string> names = new List<string>();
                GetChecks(treeViewPermission.Nodes, names);
                return ClassStaticData.Staff.SavePermissionList(StaffName, names, ref ErrorMessage);
            }
            return true;
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            string StaffName = textBoxName.Text.Trim();
            string ErrorMessage = "";
            if (StaffName == "")
            {
                ClassStaticData.ShowMessage(this, "“员工名称”不能为空。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                textBoxName.Focus();
                return;
            }
            if (!ClassData.CheckStringLength(StaffName, 20, "员工名称", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // "" means the name is unknown and a new record is added. "已删除" means a soft-deleted
            // record exists. Any other value means an active staff member already has the name. A
            // non-empty ErrorMessage means the lookup failed and is checked before State.
            string State = ClassStaticData.Staff.StaffNameState(StaffName, ref ErrorMessage);
            bool Saved = false;
            if (ErrorMessage != "")
            {
                Saved = false;
            }
            else if (State == "")
            {
                // && short-circuits, so permissions are saved only after Add succeeds;
                // SaveStaffInfo then writes the flags again together with the permission list.
                Saved = ClassStaticData.Staff.Add(StaffName, textBoxPassword.Text, comboBoxShop.Text, YesNo(checkBoxViewCost), YesNo(checkBoxModify), YesNo(checkBoxModifyDate), YesNo(checkBoxSelectStaff), ref ErrorMessage)
                    && SaveStaffInfo(StaffName, ref ErrorMessage);
            }
            else if (State == "已删除")
            {
                if (ClassStaticData.ShowMessage(this, "员工 “" + StaffName + "” 已经被删除，是否恢复这个员工？", "请确认是否恢复已删除数据", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
                // Restoring passes no password, so whatever is typed in the password box is not
                // applied to a restored staff member.
                Saved = ClassStaticData.Staff.Active(StaffName, ref ErrorMessage) && SaveStaffInfo(StaffName, ref ErrorMessage);
            }
            else
            {
                ClassStaticData.ShowMessage(this, "员工 “" + StaffName + "” 已经存在，请输入其它名称。", "名称重复", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (Saved)
            {
                // Reloading and then reselecting runs CurrentCellChanged, so the editor shows the
                // values as stored.
                RefreshList();
                SelectRow(StaffName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "保存员工信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            // The staff member is identified by the selected grid row; a different name typed into
            // the name box is ignored here.
            string StaffName = CurrentName();
            string ErrorMessage = "";
            if (StaffName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的员工。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // 名称被单据引用，不能修改
            if (SaveStaffInfo(StaffName, ref ErrorMessage))
            {
                RefreshList();
                SelectRow(StaffName);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "修改员工信息失败。", "保存失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string StaffName = CurrentName();
            string ErrorMessage = "";
            if (StaffName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的员工。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The 管理员 record can never be deleted from this window.
            if (StaffName == "管理员")
            {
                ClassStaticData.ShowMessage(this, "不能删除管理员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (ClassStaticData.ShowMessage(this, "是否删除员工 “" + StaffName + "”？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (ClassStaticData.Staff.Delete(StaffName, ref ErrorMessage))
                {
                    // No SelectRow follows, because the deleted staff member no longer appears in
                    // the reloaded list.
                    RefreshList();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, ErrorMessage + "删除员工信息失败。", "删除失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            string StaffName = CurrentName();
            string ErrorMessage = "";
            if (StaffName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改密码的员工。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The password box text is passed untrimmed.
            if (ClassStaticData.Staff.SetPassword(StaffName, textBoxPassword.Text, ref ErrorMessage))
            {
                textBoxPassword.Text = "";
                ClassStaticData.ShowMessage(this, "员工 “" + StaffName + "” 的密码已经修改。", "修改密码", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ClassStaticData.ShowMessage(this, ErrorMessage + "修改密码失败。", "修改密码失败", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string StaffName = CurrentName();
            if (StaffName == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择员工。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The choice is passed out only through this static field; closing with buttonClose
            // leaves it unchanged.
            ClassStaticData.ChoosedStaffName = StaffName;
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for a header double-click, and choosing by double-click works only in
            // "选择" mode.
            if (e.RowIndex >= 0 && RunningMode == "选择")
            {
                buttonChoose_Click(sender, e);
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
