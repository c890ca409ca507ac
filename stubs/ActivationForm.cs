// STAND-IN for the vendor's activation, which no machine here has. It always refuses:
// CheckActivation() is false and activating fails, so a normal start ends at this form.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CNAS_RunSync
{
    /// <summary>
    /// 软件激活(替身)：本机无法激活
    /// </summary>
    public class ActivationForm : Form
    {
        private readonly Label lblMsg = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "本软件尚未激活。" };

        public ActivationForm()
        {
            Button btnActivate = new Button { Text = "激活", Dock = DockStyle.Bottom };
            btnActivate.Click += (sender, e) => lblMsg.Text = "激活失败：无法连接激活服务。";
            Controls.Add(lblMsg);
            Controls.Add(btnActivate);
            ClientSize = new Size(320, 120);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "软件激活";
        }

        /// <summary>
        /// 本机是否已激活：总是否
        /// </summary>
        public bool CheckActivation()
        {
            return false;
        }
    }
}
