/*
 * Dockable member list used either to manage members or, in mode "选择", to pick one. Members come
 * from an incremental load into ClassStaticData.MemberBaseInfo and are copied into a local DataSet
 * for the grid. New and Modify both go through OpenMemberInfo, which loads the bargainer list and
 * shows the input form modally, then reloads the list and reselects the member. Choose, or a
 * double-click in pick mode, writes the selected ID to ClassStaticData.ChoosedMemberID and closes
 * with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;
using ClassLibraryCommon;
using ClassLibraryBaseInfo.BargainerInfo;

namespace ClassLibraryBaseInfo.Member
{
    /// <summary>
    /// 会员基本信息："管理" 由主窗体打开，"选择" 由其他窗体打开（选中的会员编号写入 ClassStaticData.ChoosedMemberID）。
    /// 新增和修改会员由 FormInputMemberInfo 完成，它从 ClassStaticData.Bargainer 的列表中读会员，所以打开前先装载会员。
    /// </summary>
    public class FormMemberBaseInfo : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Only the exact value "选择" is tested; any other value gives management behaviour.
        /// </summary>
        private string RunningMode = "";
        private DataSet DS = new DataSet();

        private DataGridView dataGridViewList;
        private Button buttonNew;
        private Button buttonModify;
        private Button buttonChoose;
        private Button buttonClose;

        public FormMemberBaseInfo(string runningMode)
        {
            this.RunningMode = runningMode;
            InitializeComponent();
            this.Name = "FormMemberBaseInfo";
            this.Text = "会员基本信息";
            this.TabText = this.Text;
        }

        /// <summary>
        /// The grid column named 往来单位名称 carries the member ID; CurrentMemberID and SelectRow look
        /// it up by that name.
        /// </summary>
        private void InitializeComponent()
        {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Top;
            panel.Height = 36;
            buttonNew = ClassInterface.NewButton(panel, "buttonNew", "新增&N", 96, buttonNew_Click);
            buttonModify = ClassInterface.NewButton(panel, "buttonModify", "修改&M", 96, buttonModify_Click);
            buttonChoose = ClassInterface.NewButton(panel, "buttonChoose", "选择&S", 96, buttonChoose_Click);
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
            string[,] columns = { { "往来单位名称", "会员编号" }, { "姓名", "姓名" }, { "性别", "性别" }, { "电话", "电话" },
                { "入会日期", "入会日期" }, { "会员等级", "会员等级" }, { "可用积分", "可用积分" } };
            for (int i = 0; i < columns.GetLength(0); i++)
            {
                dataGridViewList.Columns.Add(ClassInterface.NewColumn(columns[i, 0], columns[i, 1]));
            }
            dataGridViewList.CellDoubleClick += dataGridViewList_CellDoubleClick;

            this.ClientSize = new Size(760, 460);
            this.Controls.Add(dataGridViewList);
            this.Controls.Add(panel);
            this.Load += FormMemberBaseInfo_Load;
        }

        private void FormMemberBaseInfo_Load(object sender, EventArgs e)
        {
            // The Choose button is shown only in pick mode.
            buttonChoose.Visible = RunningMode == "选择";
            RefreshMemberList();
        }

        /// <summary>
        /// On a failed load the grid keeps whatever it was bound to before.
        /// </summary>
        public void RefreshMemberList()
        {
            string ErrorMessage = "";
            if (ClassStaticData.MemberBaseInfo.LoadIncremental(ClassStaticData.LocalConnectionString, ref ErrorMessage))
            {
                // DataSet.Copy copies schema and rows, so the grid works on its own snapshot that
                // later changes to the shared cache do not alter until the next refresh.
                DS = ClassStaticData.MemberBaseInfo.MemberBaseInfoListDS.Copy();
                dataGridViewList.DataSource = DS;
                dataGridViewList.DataMember = DS.Tables[0].TableName;
            }
            else
            {
                ErrorMessage += "装载会员基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载会员基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private string CurrentMemberID()
        {
            return ClassInterface.CurrentValue(dataGridViewList, "往来单位名称");
        }

        /// <summary>
        /// Linear scan that selects the first exact match; an ID that matches no row leaves the
        /// current cell as it was.
        /// </summary>
        public void SelectRow(string memberID)
        {
            for (int i = 0; i < dataGridViewList.RowCount; i++)
            {
                if (dataGridViewList["往来单位名称", i].Value.ToString() == memberID)
                {
                    dataGridViewList.CurrentCell = dataGridViewList["往来单位名称", i];
                    break;
                }
            }
        }

        /// <summary>
        /// 打开会员输入窗体（memberID 为空时新增），关闭后重新装载列表。
        /// </summary>
        private void OpenMemberInfo(string memberID)
        {
            string ErrorMessage = "";
            // A failed load stops here, so the input form is not opened and the list is not
            // refreshed.
            if (!ClassStaticData.Bargainer.LoadIncremental(ClassStaticData.LocalConnectionString, "%", "%", "%", "是", ref ErrorMessage))
            {
                ErrorMessage += "装载会员基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, ErrorMessage, "装载会员基本信息列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            FormInputMemberInfo f = new FormInputMemberInfo(null, memberID);
            f.ShowDialog(this);
            // Runs whatever the dialog returned, so the list is refreshed after a cancel too.
            RefreshMemberList();
            SelectRow(memberID);
        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            OpenMemberInfo("");
        }

        private void buttonModify_Click(object sender, EventArgs e)
        {
            string id = CurrentMemberID();
            // An empty value is taken to mean no row is selected.
            if (id == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择需要修改的会员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            OpenMemberInfo(id);
        }

        private void buttonChoose_Click(object sender, EventArgs e)
        {
            string id = CurrentMemberID();
            if (id == "")
            {
                ClassStaticData.ShowMessage(this, "请先选择一个会员。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ClassStaticData.ChoosedMemberID = id;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridViewList_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which is ignored.
            if (e.RowIndex < 0)
                return;
            if (RunningMode == "选择")
                buttonChoose_Click(sender, e);
            else
                buttonModify_Click(sender, e);
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
