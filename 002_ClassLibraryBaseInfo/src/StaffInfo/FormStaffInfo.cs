using System.Windows.Forms;

namespace ClassLibraryBaseInfo.StaffInfo
{
    /// <summary>
    /// 员工基本信息："管理" 由主窗体打开（带主菜单，员工权限从菜单项中选择），"选择" 由单据窗体打开
    /// （选中的员工写入 ClassStaticData.ChoosedStaffName）。列表、权限和按钮由 issue 4 完成。
    /// </summary>
    public class FormStaffInfo : WinFormsUI.Docking.DockContent
    {
        private string RunningMode = "";
        private MenuStrip MainMenu = null;

        public FormStaffInfo(string runningMode)
        {
            this.RunningMode = runningMode;
            this.Name = "FormStaffInfo";
            this.Text = "员工基本信息";
        }

        public FormStaffInfo(string runningMode, MenuStrip mainMenu)
            : this(runningMode)
        {
            this.MainMenu = mainMenu;
        }
    }
}
