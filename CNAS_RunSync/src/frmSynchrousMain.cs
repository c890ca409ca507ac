/*
 * Builds the main window in its constructor. There is one tab for each instrument from
 * FileOperation.GetSyncInstrumentItems, titled with the instrument code and filled by an
 * ucSynchrousMain bound to that item.
 */
using System.Drawing;
using System.Windows.Forms;
using CNAS_DBSync;
using CnasSynchronusClient;

namespace CNAS_RunSync
{
    /// <summary>
    /// 主窗口：每个配置的仪器一页，显示其ucSynchrousMain
    /// </summary>
    public class frmSynchrousMain : Form
    {
        public frmSynchrousMain()
        {
            TabControl tabInstruments = new TabControl { Name = "tabInstruments", Dock = DockStyle.Fill };
            // An empty list leaves the window with an empty tab control.
            foreach (SyncInstrumentItemInfo item in FileOperation.GetSyncInstrumentItems())
            {
                TabPage tabPage = new TabPage(item.Code);
                tabPage.Controls.Add(new ucSynchrousMain(item) { Dock = DockStyle.Fill });
                tabInstruments.TabPages.Add(tabPage);
            }
            Controls.Add(tabInstruments);
            ClientSize = new Size(1000, 620);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "CNAS数据同步客户端";
        }
    }
}
