using System;
using System.Data;
using System.Windows.Forms;

using ClassLibraryOperation.Sell;

using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 销售单的表头：新增或修改，明细行来自数据库（本窗体不录入商品），整单打折和保存表头。
    /// </summary>
    public partial class FormInputSell
    {
        private void FormInputSell_Load(object sender, EventArgs e)
        {
            if (OperatingCategory == "销售")
            {
                this.checkBoxReturn.Checked = false;
                this.checkBoxReturn.Visible = false;
            }
            else if (OperatingCategory == "退货")
            {
                this.checkBoxReturn.Visible = true;
                this.checkBoxReturn.Checked = true;
                this.checkBoxReturn.Enabled = false;
            }

            if (OperatingSellID == "")
            {
                SetNewState();
            }
            else
            {
                SetModifyState();
            }
        }

        private string GetTitle()
        {
            return RunningMode + (checkBoxReturn.Checked ? "销售退货单" : "销售单");
        }

        private void SetNewState()
        {
            RunningMode = "新增";
            Text = GetTitle();
            //自动赋初始值
            var FormUserInfo = new ClassLibraryUserInfo.ClassUserInfo(ClassStaticData.SystemParameter.UserInfoString);
            textBoxStaff.Text = FormUserInfo.StaffName;
            textBoxCustomer.Text = "一般往来单位";
            dateTimePickerSellDate.Value = ClassStaticData.GetServerDateTime();
            if (checkBoxReturn.Checked)
            {
                textBoxSellID.Text = "自动生成退货单编号";
            }
            else
            {
                textBoxSellID.Text = "自动生成销售单编号";
            }
        }

        private void SetModifyState()
        {
            RunningMode = "修改";
            OperatingSellRow = ClassStaticData.Sell.GetRowNumber(OperatingSellID);
            if (OperatingSellRow < 0)
            {
                ClassStaticData.ShowMessage(this, "未能装载此销售单信息，请刷新数据后再重试。", "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
                return;
            }

            DataRow row = ClassStaticData.Sell.SellListDS.Tables[0].Rows[OperatingSellRow];
            OperatingSellID = row["销售单编号"].ToString();
            checkBoxReturn.Checked = row["业务类型"].ToString() == "退货";
            checkBoxReturn.Visible = checkBoxReturn.Checked;
            checkBoxReturn.Enabled = false;
            Text = GetTitle();
            textBoxSellID.Text = OperatingSellID;
            textBoxSellID.Enabled = false;
            dateTimePickerSellDate.Value = DateTime.Parse(row["销售日期"].ToString());
            textBoxCustomer.Text = row["客户"].ToString();
            textBoxStaff.Text = row["经手人"].ToString();
            textBoxAccount.Text = row["收款账户"].ToString();
            textBoxMemo.Text = row["备注"].ToString();
            textBoxMoney.Text = Convert.ToDecimal(row["总金额"]).ToString("0.00");
            textBoxGatherMoney.Text = Convert.ToDecimal(row["收款金额"]).ToString("0.00");

            ClassSellDetail op = (ClassSellDetail)(ClassStaticData.Sell.SellDetail[OperatingSellRow]);
            dataGridViewDetail.DataSource = op.SellDetailListDS.Tables[0];
            dataGridViewDetail.Columns["商品内码"].Visible = false;
        }

        private void buttonDiscount_Click(object sender, EventArgs e)
        {
            if (dataGridViewDetail.RowCount > 0)
            {
                // A return shows its total as negative; the discount is taken from its size.
                decimal totalMoney = Math.Abs(Decimal.Parse(textBoxMoney.Text));
                if (totalMoney > 0)
                {
                    ClassStaticData.UserInputNubmer = 0;
                    FormDiscount formDiscount = new FormDiscount(totalMoney);
                    if (formDiscount.ShowDialog(this) == DialogResult.OK)
                    {
                        Discount(totalMoney, ClassStaticData.UserInputNubmer);
                    }
                    formDiscount.Dispose();
                }
                else
                {
                    ClassStaticData.ShowMessage(this, "总金额小于等于零时不能进行整单打折。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else
            {
                ClassStaticData.ShowMessage(this, "请先输入销售商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // 先让编号输入框的 Leave 检查执行
            buttonSave.Focus();
            if (SaveSellBaseInfo())
            {
                DialogResult = DialogResult.OK;
            }
        }

        // 保存销售单表头：新增的添加，已有的更新
        private bool SaveSellBaseInfo()
        {
            string strErrorInfo = "";
            string strGatherMoney = textBoxGatherMoney.Text.Trim();
            if (!ClassData.IsValidNumber(strGatherMoney))
            {
                ClassStaticData.ShowMessage(this, "“收款金额”必须是有效的数字。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                textBoxGatherMoney.Focus();
                return false;
            }
            decimal totalMoney = Decimal.Parse(textBoxMoney.Text);
            decimal gatherMoney = Decimal.Parse(strGatherMoney);
            string category = checkBoxReturn.Checked ? "退货" : "销售";
            string customer = textBoxCustomer.Text.Trim();
            if (customer == "")
            {
                customer = "一般往来单位";
            }

            bool saved;
            if (OperatingSellRow < 0)
            {
                string sellID = textBoxSellID.Text.Trim();
                if (sellID == "自动生成销售单编号" || sellID == "自动生成退货单编号")
                {
                    sellID = ClassStaticData.Sell.GetNewSellID(sellID, ref strErrorInfo);
                }
                saved = sellID != "" && ClassStaticData.Sell.Add(sellID, dateTimePickerSellDate.Value, category, customer, totalMoney, gatherMoney,
                    textBoxAccount.Text.Trim(), textBoxStaff.Text.Trim(), textBoxMemo.Text.Trim(), ref strErrorInfo);
                if (saved)
                {
                    OperatingSellID = sellID;
                }
            }
            else
            {
                saved = ClassStaticData.Sell.Update(OperatingSellID, dateTimePickerSellDate.Value, category, customer, totalMoney, gatherMoney,
                    textBoxAccount.Text.Trim(), textBoxStaff.Text.Trim(), textBoxMemo.Text.Trim(), ref strErrorInfo);
            }
            if (!saved)
            {
                ClassStaticData.ShowMessage(this, "保存销售单失败，请参考以下信息：\n\n" + strErrorInfo, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            return saved;
        }
    }
}
