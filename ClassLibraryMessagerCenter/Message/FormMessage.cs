/*
 * Dockable list of unread messages fetched through ClassMessage. The two callbacks passed in let
 * the form act on its creator. On load it stops menu flashing and pauses the periodic message
 * check, then fills the grid. On close it only turns the check back on. The refresh button reloads
 * the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ClassLibraryData;

namespace ClassLibraryMessagerCenter.Message
{
    /// <summary>
    /// 客服在线聊：列出在线服务中的未读留言。窗口打开时主窗口停止闪烁、暂停定时检查留言，关闭后恢复检查。
    /// </summary>
    public class FormMessage : WinFormsUI.Docking.DockContent
    {
        /// <summary>
        /// Called with false when the form loads and with true when it closes.
        /// </summary>
        private Action<bool> EnableCheckMessage;
        /// <summary>
        /// Called only once, with false, when the form loads.
        /// </summary>
        private Action<bool> SetMenuFlash;
        private DataGridView dataGridViewMessage;
        private Button buttonRefresh;

        public FormMessage(System.Action<bool> enableCheckMessage, System.Action<bool> setMenuFlash)
        {
            EnableCheckMessage = enableCheckMessage;
            SetMenuFlash = setMenuFlash;
            this.dataGridViewMessage = new DataGridView();
            this.dataGridViewMessage.Name = "dataGridViewMessage";
            this.dataGridViewMessage.Dock = DockStyle.Fill;
            this.dataGridViewMessage.ReadOnly = true;
            this.dataGridViewMessage.AllowUserToAddRows = false;
            this.dataGridViewMessage.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.buttonRefresh = new Button();
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Text = "刷新(&R)";
            this.buttonRefresh.Dock = DockStyle.Bottom;
            this.buttonRefresh.Click += new EventHandler(this.buttonRefresh_Click);
            // The Fill grid is added before the Bottom button so the button docks first along the
            // bottom edge.
            this.Controls.Add(this.dataGridViewMessage);
            this.Controls.Add(this.buttonRefresh);
            this.Load += new EventHandler(this.FormMessage_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormMessage_FormClosed);
            this.Name = "FormMessage";
            this.Text = "客服在线聊";
        }

        private void FormMessage_Load(object sender, EventArgs e)
        {
            // Flashing and checking are stopped before the load, so no new alert starts while the
            // list is open.
            SetMenuFlash(false);
            EnableCheckMessage(false);
            LoadMessage();
        }

        private void FormMessage_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Only the check is re-enabled; flashing is left for the check to turn on again.
            EnableCheckMessage(true);
        }

        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            LoadMessage();
        }

        private void LoadMessage()
        {
            string messageLevel = "";
            DataSet dataset = new DataSet();
            int checkCycle = 600;
            string warning = "";
            // A new ClassMessage is built on every load; only the returned dataset is shown, and
            // on failure the grid keeps its earlier rows.
            if (new ClassMessage(ClassStaticData.SystemParameter).GetUnreadMessageType(ref messageLevel, ref dataset, ref checkCycle, ref warning))
            {
                dataGridViewMessage.DataSource = dataset.Tables[0];
            }
            else
            {
                ClassStaticData.ShowMessage(this, warning, "读取留言失败", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
