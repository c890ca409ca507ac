// Example: a window that hosts ucSyncShow for the first instrument of Config/SyncInstruments.json, the way another
// program would. 配置连接 opens the library's dialogs (frmSyncParams, then frmDatabaseParams).
using System;
using System.Drawing;
using System.Windows.Forms;
using CNAS_DBSync;
using CNAS_RunSync;
using CnasSynchronusClient;

namespace SyncShowExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            SyncInstrumentItemInfo item = FileOperation.GetSyncInstrumentItems()[0];
            Form form = new Form { Text = "ucSyncShow: " + item.Code, ClientSize = new Size(1000, 600), StartPosition = FormStartPosition.CenterScreen };
            form.Controls.Add(new ucSyncShow(item) { Dock = DockStyle.Fill });
            Application.Run(form);
        }
    }
}
