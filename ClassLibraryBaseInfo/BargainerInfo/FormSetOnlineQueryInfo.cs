/*
 * Lets the user bulk-set whether trading partners may use online query, and with what password and
 * price or stock visibility, then saves the choice through
 * ClassStaticData.Bargainer.SetOnlineInfo. On load, neither allow nor forbid is selected and the
 * options are locked. The allow, forbid and scope radio handlers then unlock the groups, pick a
 * default scope and enable saving. Submit checks the password with checkOnlinePwd, then
 * SaveOnlineInfo turns the control state into the call's arguments and returns an error text that
 * is empty on success.
 */
using System;
using System.Windows.Forms;
using ClassLibraryCommon;
using ClassLibraryData;
using ClassLibraryHelp.Help;

namespace ClassLibraryBaseInfo.BargainerInfo
{
    /// <summary>
    /// 批量设置往来单位在线查询信息窗体
    /// </summary>
    public partial class FormSetOnlineQueryInfo : Form
    {
        // 关联的主窗体
        private FormBargainer parentWindow;
        
        /// <summary>
        /// 类的初始化方法
        /// </summary>
        /// <param name="parentWindowHandle">主窗体句柄</param>
        public FormSetOnlineQueryInfo(FormBargainer parentWindowHandle)
        {
            InitializeComponent();

            // Stores the form that opened this dialog.
            this.parentWindow = parentWindowHandle;
        }

        /// <summary>
        /// 设置工具提示信息
        /// </summary>
        private void SetToolStrip()
        {
            string str = "该设置可以让您的业务往来单位（包括供货商、客户）在任何时间和地点查看您的商品售价、库存和他与您的往来业务等信息。\n\n往来单位查看信息的方法为：\n首先告诉往来单位以下三项信息：1.您注册的生财宝商户名称。2.您的生财宝中该往来单位的名称。3.在此设置的密码。\n让往来单位访问生财宝网站（www.retail-portal.example）,在首页点击“在线生财宝”后再点击“客户信息查询”后输入以上三项信息登录即可。";
            this.toolTip.SetToolTip(this.groupBoxOnlineInfo, str);
            this.toolTip.SetToolTip(this.btnSubmit, " Alt+S ");
            this.toolTip.SetToolTip(this.btnCancel, " Alt+C ");
            // 30000 ms keeps the long explanation on the group box visible for 30 seconds instead
            // of the default shorter time.
            this.toolTip.AutoPopDelay = 30000;
        }

        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetOnlineQueryInfo_Load(object sender, EventArgs e)
        {
            // 设置工具提示信息
            SetToolStrip();

            this.rbtnAllow.Checked = false;
            this.rbtnForbid.Checked = false;
            // radioButton1 is hidden but shares groupBoxSetUseOrNot with allow and forbid, so
            // checking it leaves neither visible choice selected and forces the user to pick one
            // explicitly.
            this.radioButton1.Checked = true;
            // Scope, online details and saving stay locked until allow or forbid is chosen,
            // because their handlers unlock them.
            this.groupBoxSetAllOrUnset.Enabled = false;
            this.groupBoxOnlineInfo.Enabled = false;
            this.btnSubmit.Enabled = false;
        }

        // 窗体是否第一次打开
        private bool FirstActive = true;

        /// <summary>
        /// 窗体激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetOnlineQueryInfo_Activated(object sender, EventArgs e)
        {
            // Focus moves only on the first activation, so switching back to the dialog later does
            // not pull focus away from what the user was editing.
            if (FirstActive)
            {
                groupBoxOnlineInfo.Focus();
                FirstActive = false;
            }
        }

        /// <summary>
        /// 允许往来单位访问库存(选中时显示库存选择项,选择显示库存或不显示库存)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxAllowQueryStorage_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxAllowQueryStorage.Checked)
            {
                // When stock viewing is turned on, "don't show quantity" is preselected, so
                // SaveOnlineInfo gets a concrete stock mode rather than its "否" default.
                this.rbtnNotShowNum.Checked = true;
                this.rbtnNotShowNum.Enabled = true;
                this.rbtnShowNum.Enabled = true;
                this.rbtnShowNum.Checked = false;

            }
            else
            {
                // Both stock options are cleared and disabled so no stale choice remains while
                // stock viewing is off.
                this.rbtnNotShowNum.Checked = false;
                this.rbtnNotShowNum.Enabled = false;
                this.rbtnShowNum.Enabled = false;
                this.rbtnShowNum.Checked = false;
            }
        }

        /// <summary>
        /// 检查在线查询设置信息是否完全
        /// </summary>
        /// <returns>true：设置完全  false：设置不完全</returns>
        private bool checkOnlinePwd()
        {
            bool b = false;
            // The password is only required when access is allowed; forbidding skips all checks
            // and returns true.
            if (this.rbtnAllow.Checked == true)
            {
                string onLinePwd = this.textBoxOnlinePwd.Text.Trim();
                string message = "";

                // The checks run in a fixed order and stop at the first failure: empty, then the
                // 100-character limit, then a match with the trimmed confirmation, then the
                // minimum length. For example, "abc" typed twice passes the first three checks and
                // fails only on the under-4 rule.
                if (string.Empty.Equals(onLinePwd))
                {
                    ClassStaticData.ShowMessage(this, "请输入在线查询登录密码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return b;
                }
                else if (!ClassData.CheckStringLength(onLinePwd, 100, "密码", ref message))
                {
                    ClassStaticData.ShowMessage(this, message, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return b;
                }
                else if (!onLinePwd.Equals(this.textBoxOnlineRepeatePwd.Text.Trim()))
                {
                    ClassStaticData.ShowMessage(this, "您两次输入的密码不一致。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return b;
                }
                else if (onLinePwd.Length < 4)
                {
                    ClassStaticData.ShowMessage(this, "为了用户信息安全，请使用长度大于等于4位的密码。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return b;
                }
                else
                {
                    b = true;
                }
            }
            else
            {
                b = true;
            }
            return b;
        }

        /// <summary>
        /// 保存并退出按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (this.checkOnlinePwd())
            {
                // "全部" overwrites every partner's settings; otherwise the scope stays "未设置", which
                // targets only partners not yet set.
                string type = "未设置";
                if (this.rbtnSetAll.Checked)
                {
                    type = "全部";
                }

                ClassWaitMessage cwm = new ClassWaitMessage("正在设置往来单位在线查询信息，请稍候......");
                cwm.Show();
                string mess = this.SaveOnlineInfo(type);
                // The wait window is hidden on both paths before any message box is shown, so it
                // never covers the error.
                if (mess == "")
                {
                    cwm.Hide();
                }
                else
                {
                    cwm.Hide();
                    ClassStaticData.ShowMessage(this, "批量设置往来单位在线查询信息失败。\n" + mess, "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // Once validation passes, the dialog closes whether or not the save succeeded.
                this.Close();
            }
        }

        /// <summary>
        /// 取消按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // One of the scope radios is checked as soon as allow or forbid is picked, so in
            // practice the prompt appears whenever any choice was made. Before that, the dialog
            // closes without asking.
            if (this.rbtnSetAll.Checked || this.rbtnSetUnset.Checked)
            {
                switch (ClassStaticData.ShowMessage(this, "您有未保存数据，是否退出？", "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                {
                    case DialogResult.Yes:
                        this.Close();
                        break;
                    case DialogResult.No:
                        break;
                    default:
                        break;
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// 保存往来单位在线查询信息
        /// </summary>
        /// <param name="type">设置类型：全部或未设置</param>
        /// <returns>为空，则更新数据成功，否则更新数据失败</returns>
        private string SaveOnlineInfo(string type)
        {
            string message = "";
            // mess starts with a header, and failure lines are appended to it. If nothing is
            // appended, it is reset to "" at the end, which is how the caller detects success.
            string mess = "以下往来单位在线信息设置失败：\n";
            bool canUse = this.rbtnAllow.Checked;
            bool allowQueryPrice = this.checkBoxAllowQuertPrice.Checked;
            // "否" is sent when stock viewing is off, and also if it is on but neither quantity
            // option is checked.
            string queryStorage = "否";
            string pwd = this.textBoxOnlinePwd.Text.Trim();
            if (this.checkBoxAllowQueryStorage.Checked)
            {
                if (this.rbtnShowNum.Checked)
                {
                    queryStorage = "显示数量";
                }
                else if (this.rbtnNotShowNum.Checked)
                {
                    queryStorage = "不显示数量";
                }
            }

            // message is filled by the call even when it returns true, so it is appended
            // separately from the boolean result.
            if (!ClassStaticData.Bargainer.SetOnlineInfo(type, canUse, "", pwd, allowQueryPrice, queryStorage, "往来单位", out message))
            {
                mess = mess + "往来单位在线信息设置失败。\n";
            }

            if (message != "")
            {
                mess = mess + message;
            }
            // For example, if the call returns true with an empty message, mess still equals the
            // bare header and is returned as "".
            if (mess.Equals("以下往来单位在线信息设置失败：\n"))
            {
                mess = "";
            }

            return mess;
        }

        /// <summary>
        /// 允许往来单位使用在线查询功能被选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnAllow_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnAllow.Checked)
            {
                this.btnSubmit.Enabled = true;
                this.groupBoxSetAllOrUnset.Enabled = true;
                // Defaults the scope to "only unset partners". If "set all" was checked before,
                // unchecking it raises its handler, which only re-enables saving.
                this.rbtnSetAll.Checked = false;
                this.rbtnSetUnset.Checked = true;
                this.groupBoxOnlineInfo.Enabled = true;

                // When the storage checkbox is already off, its CheckedChanged does not fire
                // again, so the quantity options are disabled here directly.
                if (!checkBoxAllowQueryStorage.Checked)
                {
                    this.rbtnShowNum.Enabled = false;
                    this.rbtnNotShowNum.Enabled = false;
                }
            }
        }

        /// <summary>
        /// 不允许往来单位使用在线查询功能被选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnFobid_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtnForbid.Checked)
            {
                this.btnSubmit.Enabled = true;
                // Forbidding always applies to every partner. Checking "set all" raises its
                // handler, but because forbid is already checked, that handler asks no question.
                this.rbtnSetAll.Checked = true;
                this.rbtnSetUnset.Checked = false;
                // The scope and details are locked because none of them apply when access is
                // forbidden.
                this.groupBoxSetAllOrUnset.Enabled = false;
                this.groupBoxOnlineInfo.Enabled = false;
            }
        }

        /// <summary>
        /// 帮助按钮单击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormSetOnlineQueryInfo_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
        {
            FormHelp fh = new FormHelp(this.Text.Trim());
            // ShowDialog does not dispose the form when it closes, so it is disposed explicitly
            // afterwards.
            fh.ShowDialog();
            fh.Dispose();
        }

        /// <summary>
        /// 设置所有往来单位被选中事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtnSetAll_CheckedChanged(object sender, EventArgs e)
        {
            // Saving is re-enabled on every scope change, checked or unchecked. This lets the user
            // recover after answering No below by switching the scope away and back.
            this.btnSubmit.Enabled = true;
            if (rbtnSetAll.Checked)
            {
                string str = "";
                if (this.rbtnForbid.Checked)
                {
                    str = "您的操作将会禁止所有的业务往来单位（包括未选中的）使用在线查询功能，是否继续？";
                }
                else if(this.rbtnAllow.Checked)
                {
                    str = "本操作将会统一设置所有业务往来单位的在线查询信息，已设置过的也将被覆盖，是否继续？";
                    // Choosing No leaves "set all" checked but disables saving, so an overwrite
                    // cannot be submitted without the user choosing the scope again.
                    switch (ClassStaticData.ShowMessage(this, str, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        case DialogResult.Yes:
                            break;
                        case DialogResult.No:
                            this.btnSubmit.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
            }
        }
    }
}
