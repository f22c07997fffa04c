/*
 * Lists bargainers in a grid bound to a copy of ClassStaticData.Bargainer's list, filtered by
 * BargainerType. Buttons flow across a panel docked at the top. New and Modify open
 * FormInputBargainerInfo modally; on OK the list is reloaded and the edited row is reselected.
 * Delete asks for confirmation, calls the shared Delete and reloads. The built-in "一般往来单位" cannot
 * be modified or deleted. In "选择" mode, Choose or a double-click stores the name and closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 业务往来单位。mode 为 "往来单位模式"；runningMode 为 "管理" 或 "选择"（选中的名称写入
    /// ClassStaticData.ChoosedBargainerName）；bargainerType 为 "客户"、"供货商" 或 "资金往来单位"（单据窗体按它筛选）。
    /// 客户等级和批量设置在线查询由这里打开。
    /// </summary>
    public class FormBargainer : WinFormsUI.Docking.DockContent
    {
        private string Mode = "";
        private string RunningMode = "";
        /// <summary>
        /// Stays empty when the two-argument constructor is used. In that case every type filter in
        /// RefreshBargainerList gets "%" and the input form receives an empty type.
        /// </summary>
        private string BargainerType = "";
        private DataSet DS = new DataSet();

        private DataGridView dataGridViewList;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonDelete;
        private Button buttonChoose;
        private Button buttonBuyerLevel;
        private Button buttonOnlineQuery;
        private Button buttonClose;

        public FormBargainer(string mode, string runningMode)
        {
            this.Mode = mode;
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormBargainer";
            this.Text = "业务往来单位";
            // TabText is the caption shown on the docking tab, so it is kept equal to the window
            // title.
            this.TabText = this.Text;
        }

        public FormBargainer(string mode, string runningMode, string bargainerType)
            : this(mode, runningMode)
        {
            // Set after the chained constructor has built the controls. It still takes effect
            // because it is only read later, in Load and in the click handlers.
            this.BargainerType = bargainerType;
        }

        /// <summary>
        /// The grid is added to Controls before the panel. WinForms docks the later-added panel
        /// first, so it takes the top strip and the Fill grid takes the rest. The online-query
        /// button is widened to 140 after creation to fit its longer caption.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 36;
            buttonNew = ClassInterface.NewButton(panel, "buttonNew", "新增&N", 96, buttonNew_Click);
            buttonModify = ClassInterface.NewButton(panel, "buttonModify", "修改&M", 96, buttonModify_Click);
            buttonDelete = ClassInterface.NewButton(panel, "buttonDelete", "删除&D", 96, buttonDelete_Click);
            buttonChoose = ClassInterface.NewButton(panel, "buttonChoose", "选择&S", 96, buttonChoose_Click);
            buttonBuyerLevel = ClassInterface.NewButton(panel, "buttonBuyerLevel", "客户等级&L", 96, buttonBuyerLevel_Click);
            buttonOnlineQuery = ClassInterface.NewButton(panel, "buttonOnlineQuery", "批量设置在线查询&O", 96, buttonOnlineQuery_Click);
            buttonOnlineQuery.Width = 140;
            buttonClose = ClassInterface.NewButton(panel, "buttonClose", "关闭&Q", 96, buttonClose_Click);

            dataGridViewList = new DataGridView();
            dataGridViewList.Name = "dataGridViewList";
            dataGridViewList.Dock = DockStyle.Fill;
            dataGridViewList.ReadOnly = true;
            dataGridViewList.AllowUserToAddRows = false;
            dataGridViewList.AllowUserToDeleteRows = false;
            dataGridViewList.MultiSelect = false;
            dataGridViewList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewList.AutoGenerateColumns = false;
            dataGridViewList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            foreach (string column in new string[] { "往来单位名称", "类型", "负责人", "联系电话", "邮政地址", "客户等级", "说明" })
            {
                dataGridViewList.Columns.Add(ClassInterface.NewColumn(column, column));
            }
            dataGridViewList.CellDoubleClick += dataGridViewList_CellDoubleClick;

            this.ClientSize = new Size(820, 460);
            this.Controls.Add(dataGridViewList);
            this.Controls.Add(panel);
            this.Load += FormBargainer_Load;
        }

        private void FormBargainer_Load(object sender, EventArgs e)
        {
            // Visibility is decided at Load time, after every constructor has finished.
            buttonChoose.Visible = RunningMode == "选择";
            if (RunningMode == "选择")
            {
                // 关闭而未选择时，调用者读到的是空名称，而不是上一次的选择
                ClassStaticData.ChoosedBargainerName = "";
            }
            RefreshBargainerList();
        }

        /// <summary>
        /// 按往来单位类型装载列表（不含会员）。
        /// </summary>
        public void RefreshBargainerList()
        {
            string ErrorMessage = "";
            // Each of the vendor, customer and fund-bargainer flags gets "是" only when it matches
            // BargainerType and "%" otherwise. For example, "客户" sends "%", "是", "%", and an empty
            // type sends "%" for all three.
            if (ClassStaticData.Bargainer.LoadIncremental(ClassStaticData.LocalConnectionString,
                BargainerType == "供货商" ? "是" : "%", BargainerType == "客户" ? "是" : "%", BargainerType == "资金往来单位" ? "是" : "%", "否", ref ErrorMessage))
            {
                // The grid is bound through DataSource plus DataMember, naming the first table of
                // the copy.
                DS = ClassStaticData.Bargainer.BargainerListDS.Copy();
                dataGridViewList.DataSource = DS;
                dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                ErrorMessage += "装载往来单位信息列表失败。\n";
                // On failure the grid keeps its previous binding.
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载往来单位信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private string CurrentName()
        {
            return ClassInterface.CurrentValue(dataGridViewList, "往来单位名称");
        }

        /// <summary>
        /// 选中列表中指定的往来单位。
        /// </summary>
        public void SelectRow(string bargainerName)
        {
            // Each cell value is upper-cased but not trimmed, while the argument is both trimmed
            // and upper-cased. The first match becomes current; if none matches, the selection is
            // left unchanged.
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                if (dataGridViewList["往来单位名称", i].Value.ToString().ToUpper() == bargainerName.Trim().ToUpper())
                {
                    dataGridViewList.CurrentCell = dataGridViewList["往来单位名称", i];
                    break;
                }
            }
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            // An empty name opens the input form for a new entry. The name it saved is read back
            // from f.BargainerName so the new row can be selected.
            FormInputBargainerInfo f = new FormInputBargainerInfo(this, "", BargainerType);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                RefreshBargainerList();
                SelectRow(f.BargainerName);
            }
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            string name = CurrentName();
            if (name == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的往来单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // This check compares the exact string, so only that spelling is protected; Delete
            // applies the same test.
            if (name == "一般往来单位")
            {
                ClassStaticData.ShowMessage(this, "“一般往来单位”是系统内置的往来单位，不能修改。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FormInputBargainerInfo f = new FormInputBargainerInfo(this, name, BargainerType);
            if (f.ShowDialog(this) == DialogResult.OK)
            {
                RefreshBargainerList();
                SelectRow(name);
            }
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            string name = CurrentName();
            if (name == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的往来单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (name == "一般往来单位")
            {
                ClassStaticData.ShowMessage(this, "“一般往来单位”是系统内置的往来单位，不能删除。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (ClassStaticData.ShowMessage(this, "是否删除往来单位 “" + name + "”？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string ErrorMessage = "";
                if (ClassStaticData.Bargainer.Delete(name, ref ErrorMessage))
                {
                    RefreshBargainerList();
                }
                else
                {
                    ErrorMessage += "删除往来单位失败。\n";
                    ClassStaticData.ShowMessage(this, ErrorMessage, "删除往来单位失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string name = CurrentName();
            if (name == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择一个往来单位。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ClassStaticData.ChoosedBargainerName = name;
            // Setting OK lets callers that opened this window with ShowDialog tell a choice apart
            // from a plain close.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks are ignored. Selection mode chooses the row; any other mode
            // opens Modify.
            if (e.RowIndex < 0)
                return;
            if (RunningMode == "选择")
                buttonChoose_Click(sender, e);
            else
                buttonModify_Click(sender, e);
        }

        private void buttonBuyerLevel_Click(object sender, EventArgs e)
        {
            FormBuyerLevel f = new FormBuyerLevel();
            f.ShowDialog(this);
        }

        private void buttonOnlineQuery_Click(object sender, EventArgs e)
        {
            FormSetOnlineQueryInfo f = new FormSetOnlineQueryInfo(this);
            f.ShowDialog(this);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
