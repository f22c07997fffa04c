/*
 * Applies a whole-sale discount to the sale picked by OperatingSellRow, normalizes the sale ID
 * typed by the user, opens help, and reloads the merchandise list into the local cache. Discount
 * scales each detail row by one ratio and checks the new price and total. It enforces the lowest
 * price unless the system setting allows lower, writes each passing row through the sale's Update
 * and then refreshes the amount text boxes. The return checkbox is shared state: it flips the sign
 * of the discounted total and picks the ID prefix and placeholder text.
 */
using System;
using System.Windows.Forms;

using ClassLibraryOperation.Sell;

using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Sell
{
    public partial class FormInputSell : Form
    {
        // 打折
        private void Discount(decimal sourceMoney, decimal targetMoney)
        {
            string strErrorInfo = "";
            bool formError = false;
            // One ratio is used for every row, e.g. 200 discounted to 180 gives 0.9; sourceMoney
            // must be nonzero, because decimal division by zero throws DivideByZeroException.
            decimal discountPercent = targetMoney / sourceMoney;

            // 0、定位销售单
            ClassSellDetail op = (ClassSellDetail)(ClassStaticData.Sell.SellDetail[OperatingSellRow]); // 定位指定销售单

            // With no table in the detail DataSet nothing is changed, not even the amount boxes.
            if (op.SellDetailListDS.Tables.Count > 0)
            {
                // 1、根据打折比例，计算商品的销售单价、销售总金额、销售数量
                decimal sumMoney = 0;
                for (int i = 0; i < op.SellDetailListDS.Tables[0].Rows.Count; i++)
                {
                    int SellDetailID = Int32.Parse(op.SellDetailListDS.Tables[0].Rows[i]["单内序号"].ToString());
                    string MerchandiseID = op.SellDetailListDS.Tables[0].Rows[i]["商品内码"].ToString();
                    string MerchandiseName = op.SellDetailListDS.Tables[0].Rows[i]["商品名称"].ToString();
                    string MerchandiseUnit = op.SellDetailListDS.Tables[0].Rows[i]["计量单位"].ToString();
                    decimal RetailPrice = Decimal.Parse(op.SellDetailListDS.Tables[0].Rows[i]["零售价"].ToString());
                    decimal SellPrice = Decimal.Parse(op.SellDetailListDS.Tables[0].Rows[i]["销售单价"].ToString());                  
                    // Rounding to six places keeps precision for the total, e.g. 33.33 × 0.9 =
                    // 29.997, and with quantity 3 the new total is 89.991.
                    decimal NewSellPrice = Math.Round(SellPrice * discountPercent, 6);
                    decimal SellQuantity = Decimal.Parse(op.SellDetailListDS.Tables[0].Rows[i]["销售数量"].ToString());
                    decimal NewSumMoney = Math.Round(NewSellPrice * SellQuantity, 6);
                    string SerialNumber = op.SellDetailListDS.Tables[0].Rows[i]["序列号"].ToString();

                    bool SellPriceIsValid = false;
                    bool SumMoneyIsValid = false;
                    // A failed check only marks the form as failed and skips this row's update, so
                    // the loop still goes through the remaining rows.
                    if (ClassData.IsValidNumber(NewSellPrice.ToString()))
                    {
                        SellPriceIsValid = true;
                    }
                    else
                    {
                        formError = true;
                        ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的销售单价时发生错误，请参考以下信息：\n\n" + "您设定的打折比例或优惠金额将导致商品的进货价超出系统允许的范围",
                        "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (ClassData.IsValidNumber(NewSumMoney.ToString()))
                    {
                        SumMoneyIsValid = true;
                    }
                    else
                    {
                        formError = true;
                        ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的销售总金额时发生错误，请参考以下信息：\n\n" + "您设定的打折比例或优惠金额将导致商品的进货总金额超出系统允许的范围",
                        "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    // 2、检查最低售价是否符合要求
                    decimal LowestPrice = 0.0m;
                    decimal HighestPrice = 0.0m; // 用不到
                    ClassStaticData.MerchandiseInfo.GetPrice(MerchandiseID, out HighestPrice, out LowestPrice);
                    // A price below the lowest price clears SumMoneyIsValid, which blocks this
                    // row's Update even though the price itself passed the number check.
                    if (!ClassStaticData.SystemParameter.AllowLowThanMinPrice && NewSellPrice < LowestPrice)
                    {
                        formError = true;
                        SumMoneyIsValid = false;

                        strErrorInfo = "商品“" + MerchandiseName + "”的最低售价为 " + LowestPrice.ToString("0.00####") + " 元，" +
                            "整单打折后的售价已经低于最低售价，系统不允许低于最低售价销售。" +
                            "\n\n您可以在商品基本信息中修改该商品的最低售价。" +
                            "\n如果您想取消最低售价的限制，您可以在“系统设置”菜单中的“设置系统参数”功能里勾选“允许低于最低售价销售”的设置。";

                        ClassStaticData.ShowMessage(this, strErrorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                     }

                    if (SellPriceIsValid)
                    {
                        if (SumMoneyIsValid)
                        {
                            // A row is written to the database only when both checks pass, so
                            // earlier rows may already be updated when a later row fails.
                            if (op.Update(SellDetailID, MerchandiseID, MerchandiseName, MerchandiseUnit, RetailPrice, NewSellPrice, SellQuantity, NewSumMoney, SerialNumber, out strErrorInfo))
                            {
                                // Only rows that were written count toward the new sale total.
                                sumMoney += NewSumMoney;
                            }
                            else
                            {
                                formError = true;
                                ClassStaticData.ShowMessage(this, "在更新商品“" + MerchandiseName + "”的售价时发生错误，请参考以下信息：\n\n" + strErrorInfo + "\n\n由于数据库中的数据已经更新，建议您逐一核对每种商品的售价是否正确。",
                                "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                strErrorInfo = "";
                            }
                        }
                    }
                }
                // A return sale shows its total as a negative amount.
                if (checkBoxReturn.Checked == true)
                { sumMoney = -1 * sumMoney; }
                // 3、同时更改销售总金额和收银金额
                if (formError == false)
                {
                    // The collected-money box follows the total only when it matched the old
                    // total, so a different amount the user typed in is kept.
                    if (this.textBoxMoney.Text == this.textBoxGatherMoney.Text)
                    {
                        this.textBoxGatherMoney.Text = sumMoney.ToString("0.00");
                    }

                    this.textBoxMoney.Text = sumMoney.ToString("0.00");
                    // Because each row is rounded separately, the summed total can differ from the
                    // requested amount; the user is told the adjusted figure.
                    if (sumMoney != targetMoney)
                    {
                        ClassStaticData.ShowMessage(this, "请注意：由于计算误差，您输入的总金额被调整为：" + sumMoney.ToString("0.00") + "元",
                        "发生计算误差", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void pictureBoxHelp_Click(object sender, EventArgs e)
        {
            // The form's trimmed title is passed to the help form, and the using block disposes of
            // the modal dialog after it closes.
            using (ClassLibraryHelp.Help.FormHelp aDsiplay = new ClassLibraryHelp.Help.FormHelp(this.Text.Trim()))
            {
                aDsiplay.ShowDialog();
            }
        }

        private void textBoxSellID_Leave(object sender, EventArgs e)
        {
            string strSellID = this.textBoxSellID.Text.Trim();

            // The sale ID is normalized only when adding a new sale and only when the box does not
            // hold one of the two auto-generate placeholder texts.
            if (this.RunningMode == "新增" && strSellID != "自动生成销售单编号" && strSellID != "自动生成退货单编号")
            {
                // An empty box is turned back into the placeholder that matches the sale or return
                // mode.
                if (strSellID == "")
                {
                    if (this.checkBoxReturn.Checked == false)
                    {
                        strSellID = "自动生成销售单编号";
                    }
                    else
                    {
                        strSellID = "自动生成退货单编号";
                    }
                    this.textBoxSellID.Text = strSellID;
                    return;
                }

                string Key = "XS";
                if (this.checkBoxReturn.Checked == true)
                {
                    Key = "XSTH";
                }

                // The prefix check ignores case, e.g. "12" becomes "XS12" and "xs12" is kept. In
                // return mode "XS12" becomes "XSTHXS12", because it does not start with "XSTH".
                if (strSellID.Length < Key.Length || strSellID.Substring(0, Key.Length).ToUpper() != Key)
                {
                    strSellID = Key + strSellID;
                    this.textBoxSellID.Text = strSellID;
                }
            }
        }

        // 加载商品列表
        private void LoadMerchandiseList()
        {
            string strErrorInfo = "";
            // On failure, the text returned through strErrorInfo is followed by a fixed error code
            // before it is shown to the user.
            if (ClassStaticData.MerchandiseInfo.MerchandiseListLoadIncremental(ClassStaticData.LocalCacheConnectionString, "是", ref strErrorInfo) == false)
            {
                strErrorInfo += "错误代码：201206301630。装载商品基本信息列表失败。\n";
                ClassStaticData.ShowMessage(this, strErrorInfo, "装载商品列表失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
