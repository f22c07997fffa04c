using System;
using System.Windows.Forms;

namespace ClassLibraryMerchandiseOperation.Redeploy
{
    /// <summary>
    /// 输入或修改一张调拨单（表头和商品列表），由 FormInputRedeployDetail 输入各条商品。
    /// 表头、商品列表和按钮由 issue 8 完成。
    /// </summary>
    public class FormInputRedeploy : Form
    {
        /// <summary>
        /// 调拨单总金额，FormInputRedeployDetail 保存商品后直接写入。
        /// </summary>
        public TextBox textBoxMoney;

        public bool DataModified = false;

        /// <summary>
        /// 在无查看成本权限的情况下保存的调拨总金额。
        /// </summary>
        public decimal protectedTotalMoney = 0;

        public FormInputRedeploy()
        {
            this.textBoxMoney = new TextBox();
            this.textBoxMoney.Name = "textBoxMoney";
            this.textBoxMoney.ReadOnly = true;

            this.Name = "FormInputRedeploy";
            this.Text = "调拨单";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// 新增第 Number 条商品后刷新商品列表。
        /// </summary>
        public void AddDS(int Number)
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// 修改第 Number 条商品后刷新商品列表。
        /// </summary>
        public void UpdateDS(int Number)
        {
            throw new NotImplementedException("issue 8");
        }

        /// <summary>
        /// 选中第 Number 条商品（单内序号）。
        /// </summary>
        public void SelectRow(int Number)
        {
            throw new NotImplementedException("issue 8");
        }
    }
}
