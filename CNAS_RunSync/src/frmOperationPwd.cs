/*
 * A modal password prompt. Enter or btnOK compares the entry with OperationPwd from the system
 * config. On a match the form closes with OK. Otherwise it shows a red message, clears the box and
 * stays open. Esc or Cancel closes it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CnasSynchronusClient;

namespace CNAS_RunSync
{
    /// <summary>
    /// 操作密码：只有系统设置中的操作密码(OperationPwd)返回OK，密码错误时提示并停留在本窗口
    /// </summary>
    public class frmOperationPwd : Form
    {
        public frmOperationPwd()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string strPwd = FileOperation.GetSystemFormatConfigData().OperationPwd;
            // The comparison is exact and case-sensitive, so any difference at all takes this
            // branch.
            if (txtPwd.Text != strPwd)
            {
                lblMsg.Text = "操作密码错误，请重新输入！";
                txtPwd.Clear();
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.txtPwd = new TextBox();
            this.lblMsg = new Label();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.label1.AutoSize = true;
            this.label1.Location = new Point(20, 24);
            this.label1.Text = "操作密码：";
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.Location = new Point(100, 20);
            this.txtPwd.Size = new Size(180, 21);
            this.txtPwd.PasswordChar = '*';
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.ForeColor = Color.Red;
            this.lblMsg.Location = new Point(20, 52);
            this.lblMsg.Size = new Size(260, 20);
            this.btnOK.Name = "btnOK";
            this.btnOK.Location = new Point(120, 80);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Location = new Point(205, 80);
            this.btnCancel.Text = "取消";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(300, 120);
            this.Controls.AddRange(new Control[] { this.label1, this.txtPwd, this.lblMsg, this.btnOK, this.btnCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Name = "frmOperationPwd";
            this.Text = "操作密码";
        }

        private Label label1;
        private TextBox txtPwd;
        private Label lblMsg;
        private Button btnOK;
        private Button btnCancel;
    }
}
