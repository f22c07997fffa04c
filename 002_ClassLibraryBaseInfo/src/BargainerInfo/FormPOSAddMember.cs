using System.Windows.Forms;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 快速新增会员：保存后把会员编号写入 ClassStaticData.ChoosedMemberID，取消时为 ""。
    /// 输入项和保存由 issue 5 完成。
    /// </summary>
    public class FormPOSAddMember : Form
    {
        private string MemberID = "";
        private bool Mode = false;

        public FormPOSAddMember(string memberID, bool mode)
        {
            this.MemberID = memberID;
            this.Mode = mode;
            this.Name = "FormPOSAddMember";
            this.Text = "新增会员";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
