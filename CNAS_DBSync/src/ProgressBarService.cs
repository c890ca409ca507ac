/*
 * Shows a single modeless progress window built in code and lets callers advance and close it. The
 * form and its bar live in static fields, so CreateBarForm first closes any window still open.
 * UpdateProgress and CloseBarForm do nothing once no window exists. RunStatus records Start or
 * Close for callers. Calls belong on the UI thread that created the form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CNAS_DBSync
{
    /// <summary>
    /// 进度条窗口服务：同一时间只有一个进度条窗口
    /// </summary>
    public static class ProgressBarService
    {
        private static Form barForm;
        private static ProgressBar progressBar;

        /// <summary>
        /// 当前进度条状态
        /// </summary>
        public static ProgressBarRunStatus RunStatus { get; private set; } = ProgressBarRunStatus.None;

        /// <summary>
        /// 创建并显示进度条窗口
        /// </summary>
        public static void CreateBarForm(string strCaption, string strMessage, int iMaximum, bool bTopMost, bool bShowInTaskbar, bool bControlBox)
        {
            CloseBarForm();
            progressBar = new ProgressBar { Minimum = 0, Maximum = iMaximum, Dock = DockStyle.Bottom, Height = 24 };
            barForm = new Form
            {
                Text = strCaption,
                Size = new Size(360, 110),
                FormBorderStyle = FormBorderStyle.FixedDialog,
                StartPosition = FormStartPosition.CenterScreen,
                TopMost = bTopMost,
                ShowInTaskbar = bShowInTaskbar,
                ControlBox = bControlBox
            };
            barForm.Controls.Add(new Label { Text = strMessage, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            barForm.Controls.Add(progressBar);
            // Show returns at once. Refresh paints immediately, so the window appears even while
            // the calling code keeps running on the same thread.
            barForm.Show();
            barForm.Refresh();
            RunStatus = ProgressBarRunStatus.Start;
        }

        /// <summary>
        /// 更新进度
        /// </summary>
        public static void UpdateProgress(int iValue)
        {
            if (barForm == null)
                return;
            // The value must lie between 0 and the iMaximum given to CreateBarForm, or ProgressBar
            // throws ArgumentOutOfRangeException.
            progressBar.Value = iValue;
            barForm.Refresh();
        }

        /// <summary>
        /// 关闭进度条窗口
        /// </summary>
        public static void CloseBarForm()
        {
            if (barForm == null)
                return;
            barForm.Close();
            barForm.Dispose();
            // Clearing the field makes repeat calls do nothing. RunStatus stays Close until the
            // next CreateBarForm.
            barForm = null;
            RunStatus = ProgressBarRunStatus.Close;
        }
    }
}
