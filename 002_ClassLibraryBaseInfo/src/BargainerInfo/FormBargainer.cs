using System;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 业务往来单位。mode 为 "往来单位模式"；runningMode 为 "管理" 或 "选择"（选中的名称写入
    /// ClassStaticData.ChoosedBargainerName）；bargainerType 为 "客户"、"供货商" 或 "资金往来单位"（单据窗体按它筛选）。
    /// 列表和按钮由 issue 5 完成。
    /// </summary>
    public class FormBargainer : WinFormsUI.Docking.DockContent
    {
        private string Mode = "";
        private string RunningMode = "";
        private string BargainerType = "";

        public FormBargainer(string mode, string runningMode)
        {
            this.Mode = mode;
            this.RunningMode = runningMode;
            this.Name = "FormBargainer";
            this.Text = "业务往来单位";
        }

        public FormBargainer(string mode, string runningMode, string bargainerType)
            : this(mode, runningMode)
        {
            this.BargainerType = bargainerType;
        }

        /// <summary>
        /// 选中列表中指定的往来单位。
        /// </summary>
        public void SelectRow(string bargainerName)
        {
            throw new NotImplementedException("issue 5");
        }
    }
}
