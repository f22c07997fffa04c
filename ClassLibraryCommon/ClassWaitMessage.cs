/*
 * Shows a small, always-on-top "please wait" window that does not take focus, and removes it
 * again. Each instance keeps one window, which Show creates on demand and Hide disposes. The form
 * that was active at that Show is remembered so Hide can put keyboard focus back on its current
 * control. setShowMessage changes the text before or during display.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryCommon
{
    /// <summary>
    /// “请稍候”提示：Show 显示一个不抢焦点的小窗口，Hide 关闭它（之后可以再 Show）。
    /// 窗口管理器仍把焦点交给它时（Mono），Hide 把键盘焦点还给 Show 时的活动窗口中的当前控件。
    /// </summary>
    public class ClassWaitMessage
    {
        private string Message;
        private FormWait WaitWindow = null;
        /// <summary>
        /// Captured only when a new wait window is created, so it is the form that was active
        /// before the wait window appeared.
        /// </summary>
        private Form ActiveWindow = null;

        public ClassWaitMessage(string Message)
        {
            this.Message = Message;
        }

        public void Show()
        {
            if (WaitWindow == null)
            {
                ActiveWindow = Form.ActiveForm;
                WaitWindow = new FormWait(Message);
            }
            WaitWindow.Show();
            // Refresh paints the form immediately instead of waiting for the message loop, so the
            // text shows even while the caller keeps the UI thread busy.
            WaitWindow.Refresh();
        }

        public void Hide()
        {
            if (WaitWindow != null)
            {
                WaitWindow.Close();
                WaitWindow.Dispose();
                // Clearing the field lets a later Show build a fresh window and capture the active
                // form again; a second Hide in a row does nothing.
                WaitWindow = null;
                if (ActiveWindow != null && !ActiveWindow.IsDisposed && ActiveWindow.ActiveControl != null)
                {
                    ActiveWindow.ActiveControl.Focus();
                }
            }
        }

        /// <summary>
        /// 改变提示文字（窗口显示着时立即刷新）。
        /// </summary>
        public void setShowMessage(string Message)
        {
            this.Message = Message;
            if (WaitWindow != null)
            {
                WaitWindow.labelMessage.Text = Message;
                WaitWindow.Refresh();
            }
        }

        private class FormWait : Form
        {
            public Label labelMessage;

            public FormWait(string Message)
            {
                labelMessage = new Label();
                labelMessage.Dock = DockStyle.Fill;
                labelMessage.TextAlign = ContentAlignment.MiddleCenter;
                labelMessage.Text = Message;
                Controls.Add(labelMessage);
                Name = "FormWait";
                Text = "请稍候";
                FormBorderStyle = FormBorderStyle.FixedSingle;
                ControlBox = false;
                ShowInTaskbar = false;
                TopMost = true;
                StartPosition = FormStartPosition.CenterScreen;
                ClientSize = new Size(360, 90);
            }

            protected override bool ShowWithoutActivation
            {
                get { return true; }
            }
        }
    }
}
