using System;
using System.Data;

namespace ClassLibraryMerchandiseOperation.MerchandiseStorage
{
    /// <summary>
    /// 盘点表列表，mode 0 为开门盘点，1 为关门盘点；由此打开 FormInputCheckStorage2。
    /// 主窗体按 Name 和 Tag（"开门模式"/"关门模式"）查找已打开的窗口。列表和按钮由 issue 8 完成。
    /// </summary>
    public class FormCheckStorage : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// 0：开门盘点 1：关门盘点
        /// </summary>
        private int checkMode = 0;

        public FormCheckStorage(int mode)
        {
            checkMode = mode;
            this.Name = "FormCheckStorage";
            if (mode == 0)
            {
                this.Tag = "开门模式";
                this.Text = "开门盘点";
            }
            else
            {
                this.Tag = "关门模式";
                this.Text = "关门盘点";
            }
        }

        /// <summary>
        /// 把刚保存的盘点表（ClassStaticData.CheckStorage.CheckStorageListDS 中的行）加入列表。
        /// </summary>
        public void AddDS(string CheckStorageID)
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// 在列表中选中指定的盘点表。
        /// </summary>
        public void SelectRow(string CheckStorageID)
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// 显示盘点结果报表（账面数量、盘点数量、盈亏数量）。
        /// </summary>
        public void ShowReport(string CheckStorageID, string Warehouse, string CheckStorageDate, string Staff, DataSet CheckStorageDetailDS)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
