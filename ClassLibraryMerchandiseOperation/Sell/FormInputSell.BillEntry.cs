/*
 * Handles events for the sell bill entry form. The form works on one bill, identified by
 * OperatingSellID and by OperatingSellRow, its row number in ClassStaticData.Sell.SellListDS. The
 * SellDetail property indexes the shared detail collection by that row, so detail lines can only
 * be written once the header exists. Adding or deleting a line goes straight to SellDetail, and
 * DetailChanged then refreshes the grid and totals; Save writes the header through
 * SaveSellBaseInfo. Closing without OK undoes the work: a new bill is deleted, and a modified one
 * is rebuilt from the backup taken in SetModifyState.
 */
using System;
using System.Data;
using System.Windows.Forms;

using ClassLibraryOperation.Sell;

using ClassLibraryData;
using ClassLibraryCommon;

namespace ClassLibraryMerchandiseOperation.Sell
{
    /// <summary>
    /// 销售单：表头新增或修改，录入和删除商品明细（新增的销售单在添加第一行商品前先保存表头），
    /// 整单打折，保存；取消时恢复本窗口中改过的明细，新增的销售单连同明细删除。
    /// </summary>
    public partial class FormInputSell
    {
        private void FormInputSell_Load(object sender, EventArgs e)
        {
            LoadMerchandiseList();
            string strErrorInfo = "";
            if (ClassStaticData.Warehouse.Load(ref strErrorInfo))
            {
                ClassStaticData.Warehouse.FillComboBox(ref comboBoxWarehouse);
                // With exactly two items, index 1 is preselected; otherwise index 0 is used, which
                // buttonAddDetail_Click treats as no warehouse chosen.
                comboBoxWarehouse.SelectedIndex = comboBoxWarehouse.Items.Count == 2 ? 1 : 0;
            }
            else
            {
                ClassStaticData.ShowMessage(this, strErrorInfo + "装载仓库信息列表失败。", "装载数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // OperatingCategory decides only the initial state of the return checkbox.
            // SetModifyState later overrides it from the bill's 业务类型.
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

            // An empty OperatingSellID means a new bill; otherwise the existing bill is loaded for
            // editing.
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
            // For example, RunningMode "新增" on a return gives "新增销售退货单".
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
            // The date defaults to the server's time rather than the local clock.
            dateTimePickerSellDate.Value = ClassStaticData.GetServerDateTime();
            if (checkBoxReturn.Checked)
            {
                // SaveSellBaseInfo recognises these placeholder texts and replaces them with a
                // number from GetNewSellID.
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
            // A negative row number means the bill is not in the loaded list; the form then closes
            // without loading anything.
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
            // The checkbox is visible only on return bills and can never be changed while
            // modifying.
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

            BackupSell = row;
            // Must come after OperatingSellRow is set, because SellDetail uses it. Copy()
            // duplicates the detail rows at opening time, and RestoreSell rebuilds the lines from
            // that copy.
            BackupSellDetail = SellDetail.SellDetailListDS.Tables[0].Copy();
            ShowDetail();
        }

        private ClassSellDetail SellDetail
        {
            // Only valid once OperatingSellRow ≥ 0. A new bill has no detail entry until its
            // header is saved.
            get { return (ClassSellDetail)(ClassStaticData.Sell.SellDetail[OperatingSellRow]); }
        }

        private void ShowDetail()
        {
            dataGridViewDetail.DataSource = SellDetail.SellDetailListDS.Tables[0];
            // The internal ID column stays in the bound table but is hidden from the user.
            dataGridViewDetail.Columns["商品内码"].Visible = false;
        }

        // 把找到的商品填入，单价默认为零售价；row 为 null 时清除
        private void SetMerchandise(DataRow row)
        {
            MerchandiseID = row == null ? "" : row["商品内码"].ToString();
            MerchandiseName = row == null ? "" : row["商品名称"].ToString();
            MerchandiseUnit = row == null ? "" : row["计量单位"].ToString();
            MerchandiseRetailPrice = row == null ? 0 : Convert.ToDecimal(row["零售价"]);
            textBoxMerchandise.Text = MerchandiseName;
            textBoxPrice.Text = row == null ? "" : MerchandiseRetailPrice.ToString("0.00####");
        }

        private void textBoxMerchandise_Leave(object sender, EventArgs e)
        {
            string text = textBoxMerchandise.Text.Trim();
            // Decoding only when the text differs from the current name keeps a price the user
            // edited, because SetMerchandise resets the price to the retail price.
            if (text != MerchandiseName)
            {
                SetMerchandise(text == "" ? null : ClassStaticData.MerchandiseInfo.MerchandiseListDecode(text, false));
                // If nothing was found, SetMerchandise cleared the box, so the typed text is put
                // back for the user to correct.
                if (MerchandiseID == "")
                {
                    textBoxMerchandise.Text = text;
                }
            }
        }

        private void buttonChooseMerchandise_Click(object sender, EventArgs e)
        {
            // The chooser dialog reports its choice through ClassStaticData.ChoosedMerchandiseID,
            // so the value is reset first and a still-empty value means nothing was chosen.
            ClassStaticData.ChoosedMerchandiseID = "";
            var formChooseMerchandise = new ClassLibraryBaseInfo.MerchandiseInfo.FormChooseMerchandiseInTree("", "");
            formChooseMerchandise.ShowDialog(this);
            formChooseMerchandise.Dispose();
            // 选择窗口装载了商品列表（在其中新增的商品也已在列表中）
            if (ClassStaticData.ChoosedMerchandiseID != "")
            {
                DataRow[] rows = ClassStaticData.MerchandiseInfo.MerchandiseListDS.Tables[0].Select("商品内码 = " + ClassStaticData.ChoosedMerchandiseID);
                SetMerchandise(rows.Length > 0 ? rows[0] : null);
            }
        }

        private void textBoxQuantityOrPrice_TextChanged(object sender, EventArgs e)
        {
            decimal quantity, price;
            // The single & runs both TryParse calls, so quantity and price are both definitely
            // assigned before the next line uses them. valid is false if either text does not
            // parse.
            bool valid = decimal.TryParse(textBoxQuantity.Text.Trim(), out quantity) & decimal.TryParse(textBoxPrice.Text.Trim(), out price);
            // For example, quantity 3 and price 12.5 show 37.50; the amount is rounded to six
            // decimals, as when the line is saved.
            textBoxLineMoney.Text = valid ? Math.Round(quantity * price, 6).ToString("0.00####") : "";
        }

        private void buttonAddDetail_Click(object sender, EventArgs e)
        {
            //先走商品输入框的失去焦点事件
            buttonAddDetail.Focus();
            string strErrorInfo = "";
            if (MerchandiseID == "")
                strErrorInfo += "请输入或选择商品。\n";
            // Index 0 counts as no warehouse, matching the default set when the form loads.
            if (comboBoxWarehouse.SelectedIndex <= 0)
                strErrorInfo += "请选择仓库。\n";
            if (!ClassData.IsValidNumber(textBoxQuantity.Text.Trim(), true) || decimal.Parse(textBoxQuantity.Text.Trim()) == 0)
                strErrorInfo += "“数量”必须为大于零的数字。\n";
            if (!ClassData.IsValidNumber(textBoxPrice.Text.Trim(), true))
                strErrorInfo += "“单价”必须为不小于零的数字。\n";
            if (strErrorInfo != "")
            {
                ClassStaticData.ShowMessage(this, strErrorInfo, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // 新增的销售单先保存表头，明细行才有销售单编号
            if (OperatingSellRow < 0 && !SaveSellBaseInfo())
                return;

            DataTable lines = SellDetail.SellDetailListDS.Tables[0];
            int number = lines.Rows.Count == 0 ? 1 : Convert.ToInt32(lines.Compute("max(单内序号)", "")) + 1;
            decimal quantity = Decimal.Parse(textBoxQuantity.Text.Trim());
            decimal price = Decimal.Parse(textBoxPrice.Text.Trim());
            if (SellDetail.Add(number, MerchandiseID, MerchandiseName, MerchandiseUnit, MerchandiseRetailPrice, price, quantity, Math.Round(price * quantity, 6), comboBoxWarehouse.Text, "", ref strErrorInfo))
            {
                DetailChanged();
                SetMerchandise(null);
                textBoxQuantity.Text = "";
                // After a successful add, the merchandise and quantity are cleared and focus goes
                // back to the merchandise box, ready for the next line.
                textBoxMerchandise.Focus();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "保存销售商品失败，请参考以下信息：\n\n" + strErrorInfo, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonDeleteDetail_Click(object sender, EventArgs e)
        {
            if (dataGridViewDetail.CurrentRow == null)
            {
                ClassStaticData.ShowMessage(this, "请先选择需要删除的商品。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The line number in 单内序号 is the key that SellDetail.Delete uses.
            int number = Convert.ToInt32(dataGridViewDetail.CurrentRow.Cells["单内序号"].Value);
            if (ClassStaticData.ShowMessage(this, "是否删除第" + number + "行（商品为 “" + dataGridViewDetail.CurrentRow.Cells["商品名称"].Value + "” ）销售信息？", "请确认删除", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            string strErrorInfo = "";
            if (SellDetail.Delete(number, ref strErrorInfo))
            {
                DetailChanged();
            }
            else
            {
                ClassStaticData.ShowMessage(this, "删除销售商品失败，请参考以下信息：\n\n" + strErrorInfo, "错误信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // 明细变化后：显示明细，总金额随之变化，收款金额等于原总金额时也随之变化（与整单打折相同）
        private void DetailChanged()
        {
            DetailModified = true;
            ShowDetail();
            // Sum over no rows gives DBNull, which is taken as 0.
            object sum = SellDetail.SellDetailListDS.Tables[0].Compute("sum(金额)", "");
            decimal sumMoney = sum == DBNull.Value ? 0 : Convert.ToDecimal(sum);
            // Returns show their total as a negative amount.
            if (checkBoxReturn.Checked)
                sumMoney = -sumMoney;
            // The collected amount follows the total only if the two were equal. For example, if
            // both were 100.00 and a 20.00 line is added, both become 120.00; if the collected
            // amount was 50.00, it stays.
            if (textBoxMoney.Text == textBoxGatherMoney.Text)
                textBoxGatherMoney.Text = sumMoney.ToString("0.00");
            textBoxMoney.Text = sumMoney.ToString("0.00");
        }

        // 取消：新增的销售单连同明细删除；修改的销售单按打开窗口时的备份恢复明细和表头
        private void FormInputSell_FormClosing(object sender, FormClosingEventArgs e)
        {
            // No prompt is needed when saving with OK, when a new bill never got a saved header
            // (OperatingSellRow < 0), or when a modified bill's details were not changed.
            if (DialogResult == DialogResult.OK || !(RunningMode == "新增" ? OperatingSellRow >= 0 : DetailModified))
                return;
            if (ClassStaticData.ShowMessage(this, "是否真的放弃您刚才" + (RunningMode == "新增" ? "录入" : "修改") + "的所有数据？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                e.Cancel = true;
                return;
            }
            string strErrorInfo = "";
            // If undoing fails, the close is cancelled so the user can see the error and try
            // again.
            if (!(RunningMode == "新增" ? ClassStaticData.Sell.Delete(OperatingSellID, ref strErrorInfo) : RestoreSell(ref strErrorInfo)))
            {
                ClassStaticData.ShowMessage(this, strErrorInfo, "恢复数据失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                e.Cancel = true;
            }
        }

        private bool RestoreSell(ref string strErrorInfo)
        {
            // Loops over the array returned by Select() rather than over Rows, so lines can be
            // deleted while looping.
            foreach (DataRow line in SellDetail.SellDetailListDS.Tables[0].Select())
            {
                if (!SellDetail.Delete(Convert.ToInt32(line["单内序号"]), ref strErrorInfo))
                    return false;
            }
            // Re-adds each backed-up line with its original line number and serial number.
            foreach (DataRow line in BackupSellDetail.Rows)
            {
                if (!SellDetail.Add(Convert.ToInt32(line["单内序号"]), line["商品内码"].ToString(), line["商品名称"].ToString(), line["计量单位"].ToString(), Convert.ToDecimal(line["零售价"]),
                    Convert.ToDecimal(line["销售单价"]), Convert.ToDecimal(line["销售数量"]), Convert.ToDecimal(line["金额"]), line["仓库"].ToString(), line["序列号"].ToString(), ref strErrorInfo))
                    return false;
            }
            // Finally writes the header fields saved in BackupSell back to the bill.
            return ClassStaticData.Sell.Update(OperatingSellID, Convert.ToDateTime(BackupSell["销售日期"]), BackupSell["业务类型"].ToString(), BackupSell["客户"].ToString(), Convert.ToDecimal(BackupSell["总金额"]),
                Convert.ToDecimal(BackupSell["收款金额"]), BackupSell["收款账户"].ToString(), BackupSell["经手人"].ToString(), BackupSell["备注"].ToString(), ref strErrorInfo);
        }

        private void buttonDiscount_Click(object sender, EventArgs e)
        {
            if (dataGridViewDetail.RowCount > 0)
            {
                // A return shows its total as negative; the discount is taken from its size.
                decimal totalMoney = Math.Abs(Decimal.Parse(textBoxMoney.Text));
                // The size of the total must be above zero. Discount receives that size and the
                // target returned by FormDiscount.
                if (totalMoney > 0)
                {
                    // Reset first, so a value left over from earlier is not taken as this dialog's
                    // input.
                    ClassStaticData.UserInputNubmer = 0;
                    FormDiscount formDiscount = new FormDiscount(totalMoney);
                    if (formDiscount.ShowDialog(this) == DialogResult.OK)
                    {
                        Discount(totalMoney, ClassStaticData.UserInputNubmer);
                        DetailModified = true;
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
            // A successful save sets OK, which lets FormInputSell_FormClosing return without
            // undoing anything.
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
            // Validated before anything is written, so an invalid collected amount leaves the bill
            // untouched.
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
            // An empty customer is saved as the default 一般往来单位.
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
                // An empty ID (GetNewSellID failed) skips Add, and saved is false.
                saved = sellID != "" && ClassStaticData.Sell.Add(sellID, dateTimePickerSellDate.Value, category, customer, totalMoney, gatherMoney,
                    textBoxAccount.Text.Trim(), textBoxStaff.Text.Trim(), textBoxMemo.Text.Trim(), ref strErrorInfo);
                if (saved)
                {
                    OperatingSellID = sellID;
                    textBoxSellID.Text = sellID;
                    textBoxSellID.Enabled = false;
                    // The list is reloaded so that GetRowNumber can find the new bill and
                    // SellDetail can index its detail entry. saved then reflects the reload as
                    // well.
                    saved = ClassStaticData.Sell.Load(ref strErrorInfo);
                    OperatingSellRow = ClassStaticData.Sell.GetRowNumber(sellID);
                }
            }
            else
            {
                // An existing bill is updated in place; its row number does not change.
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
