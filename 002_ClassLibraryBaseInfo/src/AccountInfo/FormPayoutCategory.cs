using System;

namespace ClassLibraryBaseInfo.AccountInfo
{
    /// <summary>
    /// 支出分类信息列表。FormInputPayoutCategory 保存后回调 AddDS、UpdateDS 和 SelectRow。
    /// 列表和按钮由 issue 4 完成。
    /// </summary>
    public class FormPayoutCategory : WinFormsUI.Docking.DockContent
    {
        private string RunningMode = "";

        public FormPayoutCategory(string runningMode)
        {
            this.RunningMode = runningMode;
            this.Name = "FormPayoutCategory";
            this.Text = "支出分类信息";
        }

        /// <summary>
        /// 把新增的支出分类加入列表。
        /// </summary>
        public void AddDS(string payoutName)
        {
            throw new NotImplementedException("issue 4");
        }

        /// <summary>
        /// 更新列表中的一行。
        /// </summary>
        public void UpdateDS(string oldPayoutName, string newPayoutName, string summaryCategory, string isEnable, string memo)
        {
            throw new NotImplementedException("issue 4");
        }

        /// <summary>
        /// 选中列表中指定的支出分类。
        /// </summary>
        public void SelectRow(string payoutName)
        {
            throw new NotImplementedException("issue 4");
        }
    }
}
