/*
 * Shows two checkboxes loaded from ClassStaticData.SystemParameter. On save it writes each one as
 * 是 or 否 through SaveParameter, then updates the in-memory flags and closes with OK. If a save
 * fails, the error is shown, the dialog stays open and the flags are unchanged; cancel closes
 * without touching anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace WindowsApplicationMain.File
{
    /// <summary>
    /// 设置系统参数：商户的“允许低于最低售价销售”和“使用图形导航界面”（显示导航图），保存在商户数据库的系统参数表中。
    /// </summary>
    public class FormSystemParameter : Form
    {
        private CheckBox checkBoxAllowLowThanMinPrice;
        private CheckBox checkBoxShowDiagram;
        private Button buttonOK;
        private Button buttonCancel;

        public FormSystemParameter()
        {
            // InitializeComponent must run first, because it creates the checkboxes that the next
            // two lines fill.
            InitializeComponent();
            checkBoxAllowLowThanMinPrice.Checked = ClassStaticData.SystemParameter.AllowLowThanMinPrice;
            checkBoxShowDiagram.Checked = ClassStaticData.SystemParameter.ShowDiagram;
        }

        private void InitializeComponent()
        {
            this.checkBoxAllowLowThanMinPrice = new CheckBox();
            this.checkBoxShowDiagram = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.checkBoxAllowLowThanMinPrice.Name = "checkBoxAllowLowThanMinPrice";
            this.checkBoxAllowLowThanMinPrice.Text = "允许低于最低售价销售";
            this.checkBoxAllowLowThanMinPrice.Location = new Point(24, 20);
            this.checkBoxAllowLowThanMinPrice.Size = new Size(260, 22);
            this.checkBoxShowDiagram.Name = "checkBoxShowDiagram";
            this.checkBoxShowDiagram.Text = "使用图形导航界面";
            this.checkBoxShowDiagram.Location = new Point(24, 50);
            this.checkBoxShowDiagram.Size = new Size(260, 22);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Text = "保存(&S)";
            this.buttonOK.Location = new Point(110, 92);
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "取消(&C)";
            this.buttonCancel.Location = new Point(200, 92);
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(this.checkBoxAllowLowThanMinPrice);
            this.Controls.Add(this.checkBoxShowDiagram);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(300, 132);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Name = "FormSystemParameter";
            this.Text = "设置系统参数";
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            string ErrorMessage = "";
            // The || short-circuits: when the first save fails, the second is never tried. When
            // the first succeeds and the second fails, the first value is already stored while
            // both in-memory flags keep their old values.
            if (!ClassStaticData.SystemParameter.SaveParameter("允许低于最低售价销售", checkBoxAllowLowThanMinPrice.Checked ? "是" : "否", ref ErrorMessage)
                || !ClassStaticData.SystemParameter.SaveParameter("显示导航图", checkBoxShowDiagram.Checked ? "是" : "否", ref ErrorMessage))
            {
                ClassStaticData.ShowMessage(this, ErrorMessage, "保存系统参数失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // The flags change only after both saves succeed. That lets the main window compare
            // ShowDiagram before and after the dialog.
            ClassStaticData.SystemParameter.AllowLowThanMinPrice = checkBoxAllowLowThanMinPrice.Checked;
            ClassStaticData.SystemParameter.ShowDiagram = checkBoxShowDiagram.Checked;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
