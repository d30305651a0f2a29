/*
 * A small, centred, always-on-top window with one text label and no close button, shown before
 * lengthy work and hidden by the caller afterwards.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ClassLibraryCommon
{
    /// <summary>
    /// “请稍候”提示窗口：在耗时操作前 Show，操作结束后 Hide。
    /// </summary>
    public class ClassWaitMessage : Form
    {
        private Label label提示信息 = new Label();

        public ClassWaitMessage(string message)
        {
            label提示信息.Dock = DockStyle.Fill;
            label提示信息.TextAlign = ContentAlignment.MiddleCenter;
            label提示信息.Text = message;
            this.Controls.Add(label提示信息);
            this.ClientSize = new Size(360, 80);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
        }

        public new void Show()
        {
            base.Show();
            // Refresh paints the label at once, so it is readable even if the caller blocks the UI
            // thread straight after Show. This Show hides Form.Show rather than overriding it, so
            // a call through a Form reference skips the refresh.
            this.Refresh();
        }
    }
}
