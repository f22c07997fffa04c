using System;

namespace ClassLibraryMerchandiseInfo
{
    /// <summary>
    /// 商品基本信息：商品类别树和类别下的商品列表，打开 FormInputMerchandiseInfo 新增、新增类似、修改和多行修改。
    /// 主窗体以 ("FormMain") 打开；FormChooseMerchandiseInTree 和 FormInputMerchandiseInfo 以 (调用者, 查询文本) 打开，
    /// 用来选择商品（写入 ClassStaticData.MerchandiseInfo.ChoosedMerchandiseID）。列表和按钮由 issue 3 完成。
    /// </summary>
    public class FormMerchandiseInfo : WinFormsUI.Docking.DockContent
    {
        private string Caller = "";
        private string QueryText = "";

        public FormMerchandiseInfo(string caller)
        {
            this.Caller = caller;
            this.Name = "FormMerchandiseInfo";
            this.Text = "商品基本信息";
        }

        public FormMerchandiseInfo(string caller, string queryText)
            : this(caller)
        {
            this.QueryText = queryText;
        }

        /// <summary>
        /// 在列表中选中刚保存的商品。
        /// </summary>
        public void SelectMerchandise(string merchandiseName, string merchandiseCode)
        {
            throw new NotImplementedException("issue 3");
        }

        /// <summary>
        /// 重新装载指定类别的商品列表。
        /// </summary>
        public void RefreshMerchandiseList(string categoryCode)
        {
            throw new NotImplementedException("issue 3");
        }
    }
}
