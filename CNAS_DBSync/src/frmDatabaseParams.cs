/*
 * Lets the user edit one instrument sync item's data-source and target-database settings, read
 * that source's tables, and pass both the settings and the tables back to the caller. When the
 * form loads, the text boxes are filled from the item's stored source type and target settings.
 * The browse buttons and the data-source tab handler write the source type and path to that same
 * shared item as soon as they run. The OK button reads the boxes for the stored type and builds a
 * source through InstrumentDataFact. It then reads that source's tables, copies the target fields,
 * calls the two delegates in order and closes the form. The test button checks the current target
 * boxes through CnasDataOperationFact and saves nothing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CommonClass;

namespace CNAS_DBSync
{
    /// <summary>
    /// Dialog that edits a SyncInstrumentItemInfo in place: it loads the instrument source and
    /// target database settings into the fields, then on confirm writes them back, reads the
    /// instrument data and hands both to the caller through the two delegates.
    /// </summary>
    public class frmDatabaseParams : Form
    {
        /// <summary>
        /// The caller must assign this and InstrumentItemData before the user confirms, because
        /// btnOK_Click invokes both without a null check.
        /// </summary>
        public  InstumentCodeHanlder InstrumentDelegate = null;
        /// <summary>
        /// Receives the dictionary read in btnOK_Click, and only after InstrumentDelegate has
        /// returned. It is not called when creating or reading the source throws, because that
        /// exception leaves the click handler first.
        /// </summary>
        public  InstrumentItemDataHanlder InstrumentItemData = null;
        /// <summary>
        /// 要保存的仪器同步项对象
        /// </summary>
        public SyncInstrumentItemInfo syncInstrumentItem = new SyncInstrumentItemInfo();
        /// <summary>
        /// Filled only by btnOK_Click, replaced with whatever the chosen data source returns; it
        /// stays empty until then.
        /// </summary>
        public Dictionary<string, DataTable> dictInstrument = new Dictionary<string, DataTable>();
        /// <summary>
        /// Starts as an empty DataBaseInfo. The handlers in this class read and write target
        /// settings through syncInstrumentItem.SyncTargetDBInfo, not through this field.
        /// </summary>
        public DataBaseInfo dataBaseInfo = new DataBaseInfo();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="syncInstrumentItem">要被保存参数的仪器同步内容</param>
        public frmDatabaseParams(SyncInstrumentItemInfo syncInstrumentItem)
        {
            // InitializeComponent must run first so the text boxes exist and
            // frmDatabaseParams_Load is attached before the form is shown and Load fires.
            InitializeComponent();
            // The caller's object is kept by reference, so every later assignment to its
            // properties, including those made by the browse buttons and tab switches, changes the
            // caller's instance even if the dialog is never confirmed.
            this.syncInstrumentItem = syncInstrumentItem;
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDatabaseParams_Load(object sender, EventArgs e)
        {
            // A new item may have no source settings yet; creating them here lets the switch below
            // and the later handlers dereference SyncInstrumentDSInfo without checks.
            if (syncInstrumentItem.SyncInstrumentDSInfo == null)
                syncInstrumentItem.SyncInstrumentDSInfo = new InstrumentDataSourceInfo();
            // Only the tab matching the stored source type is filled; the fields on the other
            // source tabs stay blank.
            switch (syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType)
            {
                // The Access and SQLLite cases each restore three values into their own tab, while
                // Excel restores only the path because its tab has no login boxes. Nothing here
                // changes tabcDS, so the dialog still opens on the Excel page (SelectedIndex 0)
                // whatever type is stored.
                case DataSourceType.Access:
                    txtAccessPath.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath;
                    txtAccessUser.Text = syncInstrumentItem.SyncInstrumentDSInfo.UserId;
                    txtAceessPwd.Text = syncInstrumentItem.SyncInstrumentDSInfo.UserPwd;
                    break;
                case DataSourceType.Excel:
                    txtInportExcel.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath;
                    break;
                case DataSourceType.SQLLite:
                    txtSqlitePath.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath;
                    txtSqliteUser.Text = syncInstrumentItem.SyncInstrumentDSInfo.UserId;
                    txtSqlitePwd.Text = syncInstrumentItem.SyncInstrumentDSInfo.UserPwd;
                    break;
            }

            // Same guard for the target database, so the five target fields can be read and
            // btnOK_Click can assign to them.
            if (syncInstrumentItem.SyncTargetDBInfo == null)
                syncInstrumentItem.SyncTargetDBInfo = new DataBaseInfo();
            // These five boxes are filled on every load whatever the source type. A null property
            // leaves its box empty, because a TextBox's Text reads back as an empty string after
            // null is assigned.
            txtDBHost.Text = syncInstrumentItem.SyncTargetDBInfo.DBHost;
            txtDBName.Text = syncInstrumentItem.SyncTargetDBInfo.DBName;
            txtDBUser.Text = syncInstrumentItem.SyncTargetDBInfo.DBUser;
            txtDBPwd.Text = syncInstrumentItem.SyncTargetDBInfo.DBPwd;
            txtPort.Text = syncInstrumentItem.SyncTargetDBInfo.DBPort;
        }

        /// <summary>
        /// 保存配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each switch branch, default included, assigns this from the factory before
            // GetInstrumentData is called on it.
            InstrumentData instrumentData = null;
            // The stored source type, set by the browse buttons or the tab switch, decides which
            // tab's fields are read, not the tab that is currently visible.
            switch (syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType)
            {
                // The trimmed values are stored on the shared item before the factory call, so the
                // item keeps them even if creating or reading the source then throws.
                case DataSourceType.Access:
                    syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = txtAccessPath.Text.Trim();
                    syncInstrumentItem.SyncInstrumentDSInfo.UserId = txtAccessUser.Text.Trim();
                    syncInstrumentItem.SyncInstrumentDSInfo.UserPwd = txtAceessPwd.Text.Trim();
                    // Access takes three constructor arguments in the order path, user, password.
                    instrumentData =
                        InstrumentDataFact.CreateInstrumentDataSource(syncInstrumentItem.SyncInstrumentDSInfo.
                                                                          InstrumentDataSourceType, new object[3]
                                                                                                       {
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .LocalPath,
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .UserId,
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .UserPwd
                                                                                                       });
                    // The data is read here, before the target database fields are copied back; if
                    // this call throws, the target settings are not updated and neither delegate
                    // is called.
                    dictInstrument = instrumentData.GetInstrumentData();
                    break;
                // Repeats the Access steps with the SQLite tab's boxes, passing the same three
                // values in the same path, user, password order.
                case DataSourceType.SQLLite:
                    syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = txtSqlitePath.Text.Trim();
                    syncInstrumentItem.SyncInstrumentDSInfo.UserId = txtSqliteUser.Text.Trim();
                    syncInstrumentItem.SyncInstrumentDSInfo.UserPwd = txtSqlitePwd.Text.Trim();
                    instrumentData =
                        InstrumentDataFact.CreateInstrumentDataSource(syncInstrumentItem.SyncInstrumentDSInfo.
                                                                          InstrumentDataSourceType, new object[3]
                                                                                                       {
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .LocalPath,
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .UserId,
                                                                                                           syncInstrumentItem.
                                                                                                               SyncInstrumentDSInfo
                                                                                                               .UserPwd
                                                                                                       });
                    // The result replaces the previous dictionary rather than merging with it, so
                    // tables from an earlier confirm are dropped.
                    dictInstrument = instrumentData.GetInstrumentData();
                    break;
                // Excel and any other source type pass the path alone as a one-element argument
                // array.
                case DataSourceType.Excel:
                default:
                    // Only LocalPath is refreshed on this branch. UserId and UserPwd on the item
                    // keep whatever they held before, unless the tab switch cleared them.
                    syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = txtInportExcel.Text.Trim();
                    instrumentData =
                        InstrumentDataFact.CreateInstrumentDataSource(syncInstrumentItem.SyncInstrumentDSInfo.
                                                                          InstrumentDataSourceType, new object[1]
                                                                                                        {
                                                                                                            syncInstrumentItem.
                                                                                                                SyncInstrumentDSInfo
                                                                                                                .LocalPath
                                                                                                        });
                    // The tables are read inside the click handler, so the dialog waits on the UI
                    // thread until this call returns.
                    dictInstrument = instrumentData.GetInstrumentData();
                    break;
            }
 
            // All target values are trimmed, so leading or trailing spaces typed by the user are
            // never stored.
            syncInstrumentItem.SyncTargetDBInfo.DBHost = txtDBHost.Text.Trim();
            // The values are stored as the same strings they were loaded from, with the port kept
            // as text rather than a number.
            syncInstrumentItem.SyncTargetDBInfo.DBName = txtDBName.Text.Trim();
            syncInstrumentItem.SyncTargetDBInfo.DBUser = txtDBUser.Text.Trim();
            syncInstrumentItem.SyncTargetDBInfo.DBPwd = txtDBPwd.Text.Trim();
            syncInstrumentItem.SyncTargetDBInfo.DBPort = txtPort.Text.Trim();

            // Settings go to the caller first, then the instrument data, and the form closes only
            // after both calls return.
            InstrumentDelegate(syncInstrumentItem);
            // At this point dictInstrument holds the tables just read, since every branch of the
            // switch assigned it.
            InstrumentItemData(dictInstrument);
            // If either delegate throws, this line is not reached and the dialog stays open. By
            // then the item has already been updated in place.
            Close();
        }

        /// <summary>
        /// 查找本地路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFileExcel_Click(object sender, EventArgs e)
        {
            // Browsing does nothing until the item has a code; the source type and path stay
            // unchanged.
            if (syncInstrumentItem.Code == null)
                return;
            // Repeats the guard from frmDatabaseParams_Load so this handler does not depend on
            // Load having run first.
            if (syncInstrumentItem.SyncInstrumentDSInfo == null)
                syncInstrumentItem.SyncInstrumentDSInfo = new InstrumentDataSourceInfo();
            // The source type switches to Excel before the file dialog opens, so it stays Excel
            // even if the user cancels.
            syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType = DataSourceType.Excel;
            // The .xlsx filter is listed first, so it is the filter chosen when the dialog opens.
            // With Multiselect false, FileName holds exactly one path.
            OpenFileDialog openFile = new OpenFileDialog
                                          {
                                              Filter = "Excel(*.xlsx)|*.xlsx|Excel(*.xls)|*.xls",
                                              InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),//设定当前用户的桌面是默认打开的路径
                                              Multiselect = false
                                          };
            // Only Cancel returns early. Any other result falls through and uses FileName.
            if (openFile.ShowDialog() == DialogResult.Cancel)
                return;
            // The chained assignment writes the chosen file to both the text box and the stored
            // settings, which keeps them in step without waiting for OK.
            txtInportExcel.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = openFile.FileName;
        }

        /// <summary>
        /// Runs after the data-source tab control changes its selected page, and e.TabPage is the
        /// page just selected. Only the Excel and Access pages are handled, so the SQLLite type is
        /// set only by btnOpenFileSQLite_Click.
        /// </summary>
        private void tabcDS_Selected(object sender, TabControlEventArgs e)
        {
            // Switching to the Excel tab warns only when the Access or SQLite fields are fully
            // filled. Confirming clears those fields and the stored path and login, and the source
            // type is set to Excel whichever button the user picks.
            if (e.TabPage == tabExcel)
            {
                // Each check returns false when its tab already holds data. Example: with the
                // Access path, user and password all filled and SQLite empty, bolAccess is false
                // and bolSQLite is true, so the prompt appears. If the Access password is blank,
                // both checks are true and no prompt appears.
                bool bolAccess = CheckAccessControl();
                bool bolSQLite = CheckSQLiteControl();
                if (!bolAccess || !bolSQLite)
                {
                    // On Cancel nothing is cleared, but the type still becomes Excel below. OK
                    // then reads only txtInportExcel, while the Access or SQLite boxes keep their
                    // text.
                    if (MessageBox.Show("其他数据源存在已保存数据，继续将删除这些值，是否继续", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // Both other tabs are cleared, even when only one of them caused the
                        // prompt.
                        txtAccessPath.Text = "";
                        txtAccessUser.Text = "";
                        txtAceessPwd.Text = "";
                        txtSqliteUser.Text = "";
                        txtSqlitePath.Text = "";
                        txtSqlitePwd.Text = "";
                        // The stored login is cleared along with the path, because the Excel
                        // branch of btnOK_Click passes only LocalPath.
                        syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = "";
                        syncInstrumentItem.SyncInstrumentDSInfo.UserId = "";
                        syncInstrumentItem.SyncInstrumentDSInfo.UserPwd = "";
                    }
                }
                syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType = DataSourceType.Excel;
            }
            // The Access tab follows the same pattern: it warns when the Excel path or the full
            // SQLite login is present. On OK it clears the Excel path, the SQLite fields and the
            // stored path and login.
            if (e.TabPage == tabAccess)
            {
                // CheckExcelControl counts any text in the path box as entered, unlike the
                // all-three rule for SQLite. A lone Excel path is therefore enough to trigger the
                // prompt here.
                bool bolExcel = CheckExcelControl();
                bool bolSQLite = CheckSQLiteControl();
                if (!bolExcel || !bolSQLite)
                {
                    if (MessageBox.Show("其他数据源存在已保存数据，继续将删除这些值，是否继续", "提示", MessageBoxButtons.OKCancel) == DialogResult.OK)
                    {
                        // The Access boxes are left untouched because they belong to the page
                        // being switched to.
                        txtInportExcel.Text = "";
                        txtSqliteUser.Text = "";
                        txtSqlitePath.Text = "";
                        txtSqlitePwd.Text = "";
                        syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = "";
                        syncInstrumentItem.SyncInstrumentDSInfo.UserId = "";
                        syncInstrumentItem.SyncInstrumentDSInfo.UserPwd = "";
                    }
                }
                syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType = DataSourceType.Access;
               }
        }

        /// <summary>
        /// 检查excel控件
        /// </summary>
        /// <returns></returns>
        private bool CheckExcelControl()
        {
            // Returns false when the path box has text, so true means "nothing entered here".
            if (txtInportExcel.Text != "")
                return false;
            // Only the exact empty string counts as blank. A box holding only spaces returns false
            // and triggers the prompt, although btnOK_Click would trim that text to empty.
            return true;
        }

        /// <summary>
        /// 检查Access控件
        /// </summary>
        /// <returns></returns>
        private bool CheckAccessControl()
        {
            // Counts as entered only when path, user and password are all non-empty; with any one
            // blank it returns true and triggers no warning.
            if (txtAccessPath.Text != "" && txtAccessUser.Text != "" && txtAceessPwd.Text != "")
                return false;
            // Example: with the path and user filled and the password empty, the condition is
            // false, so this returns true and the tab switch does not warn.
            return true;
        }

        /// <summary>
        /// 检查SQLite控件
        /// </summary>
        /// <returns></returns>
        private bool CheckSQLiteControl()
        {
            // Same all-three rule as the Access check, applied to the SQLite fields.
            if (txtSqlitePath.Text != "" && txtSqliteUser.Text != "" && txtSqlitePwd.Text != "")
                return false;
            // Like the other two checks, this compares the raw text without trimming.
            return true;
        }

        /// <summary>
        /// CNAS测试连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCNASTestLink_Click(object sender, EventArgs e)
        {
            // Tests the values currently in the text boxes, trimmed, not the saved settings, so
            // the user can check them before confirming.
            if (CnasDataOperationFact.CnasDataOperation().TestConnect(txtDBHost.Text.Trim(), txtDBName.Text.Trim(), txtDBUser.Text.Trim(), txtDBPwd.Text.Trim(), txtPort.Text.Trim()))
                MessageBox.Show("连接成功！");
            else
                MessageBox.Show("连接失败！");
        }

        /// <summary>
        /// 查找本地路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFileAccess_Click(object sender, EventArgs e)
        {
            // Same behaviour as the Excel browse: no code means no change, and the type becomes
            // Access before the dialog, so it stays Access on cancel.
            if (syncInstrumentItem.Code == null)
                return;
            // Same guard as in the Excel browse handler, kept so this handler does not rely on
            // Load.
            if (syncInstrumentItem.SyncInstrumentDSInfo == null)
                syncInstrumentItem.SyncInstrumentDSInfo = new InstrumentDataSourceInfo();
            syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType = DataSourceType.Access;
            // The filter lists only *.mdb files, and the dialog opens on the current user's
            // desktop.
            OpenFileDialog openFile = new OpenFileDialog
                                          {
                                              Filter = "Microsoft Access(*.mdb)|*.mdb",
                                              InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),//设定当前用户的桌面是默认打开的路径
                                              Multiselect = false
                                          };
            if (openFile.ShowDialog() == DialogResult.Cancel)
                return;
            // The chained assignment stores the path on the caller's item at once. Because the
            // item is held by reference, the path stays there even if the dialog is closed without
            // pressing OK.
            txtAccessPath.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = openFile.FileName;
        }

        /// <summary>
        /// 查找本地路径
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOpenFileSQLite_Click(object sender, EventArgs e)
        {
            // Same pattern for SQLite; only *.db files are offered.
            if (syncInstrumentItem.Code == null)
                return;
            if (syncInstrumentItem.SyncInstrumentDSInfo == null)
                syncInstrumentItem.SyncInstrumentDSInfo = new InstrumentDataSourceInfo();
            // This handler is the only place in the class that sets the SQLLite type.
            syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType = DataSourceType.SQLLite;
            OpenFileDialog openFile = new OpenFileDialog
                                          {
                                              Filter = "SQLite(*.db)|*.db",
                                              InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop),//设定当前用户的桌面是默认打开的路径
                                              Multiselect = false
                                          };
            if (openFile.ShowDialog() == DialogResult.Cancel)
                return;
            // As in the other browse handlers, the text box and the stored LocalPath receive the
            // same chosen file name.
            txtSqlitePath.Text = syncInstrumentItem.SyncInstrumentDSInfo.LocalPath = openFile.FileName;
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// 释放所有资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the controls are released through
            // base.Dispose.
            if (disposing && (components != null))
            {
                // InitializeComponent never assigns components, so here it stays null and the
                // check skips this call.
                components.Dispose();
            }
            // base.Dispose releases the form together with the controls added to it in
            // InitializeComponent.
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlAll = new Panel();
            this.pnlCenter = new Panel();
            this.tabParamas = new TabControl();
            this.tabInstrument = new TabPage();
            this.label14 = new Label();
            this.textBox2 = new TextBox();
            this.tabcDS = new TabControl();
            this.tabExcel = new TabPage();
            this.btnOpenFileExcel = new Button();
            this.label3 = new Label();
            this.txtInportExcel = new TextBox();
            this.tabAccess = new TabPage();
            this.txtAceessPwd = new TextBox();
            this.txtAccessUser = new TextBox();
            this.label15 = new Label();
            this.label16 = new Label();
            this.btnOpenFileAccess = new Button();
            this.label4 = new Label();
            this.txtAccessPath = new TextBox();
            this.tabSQLite = new TabPage();
            this.txtSqlitePwd = new TextBox();
            this.txtSqliteUser = new TextBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.btnOpenFileSQLite = new Button();
            this.label5 = new Label();
            this.txtSqlitePath = new TextBox();
            this.label2 = new Label();
            this.tabCnas = new TabPage();
            this.btnCNASTestLink = new Button();
            this.txtDBName = new TextBox();
            this.txtDBHost = new TextBox();
            this.label11 = new Label();
            this.label10 = new Label();
            this.txtDBPwd = new TextBox();
            this.txtDBUser = new TextBox();
            this.label8 = new Label();
            this.label9 = new Label();
            this.pnlBottom = new Panel();
            this.btnOK = new Button();
            this.pnlTop = new Panel();
            this.txtPort = new TextBox();
            this.label1 = new Label();
            this.pnlAll.SuspendLayout();
            this.pnlCenter.SuspendLayout();
            this.tabParamas.SuspendLayout();
            this.tabInstrument.SuspendLayout();
            this.tabcDS.SuspendLayout();
            this.tabExcel.SuspendLayout();
            this.tabAccess.SuspendLayout();
            this.tabSQLite.SuspendLayout();
            this.tabCnas.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlAll
            // 
            this.pnlAll.Controls.Add(this.pnlCenter);
            this.pnlAll.Controls.Add(this.pnlBottom);
            this.pnlAll.Controls.Add(this.pnlTop);
            this.pnlAll.Dock = DockStyle.Fill;
            this.pnlAll.Location = new Point(0, 0);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Size = new Size(612, 426);
            this.pnlAll.TabIndex = 0;
            // 
            // pnlCenter
            // 
            this.pnlCenter.Controls.Add(this.tabParamas);
            this.pnlCenter.Dock = DockStyle.Fill;
            this.pnlCenter.Location = new Point(0, 10);
            this.pnlCenter.Name = "pnlCenter";
            this.pnlCenter.Size = new Size(612, 374);
            this.pnlCenter.TabIndex = 4;
            // 
            // tabParamas
            // 
            this.tabParamas.Controls.Add(this.tabInstrument);
            this.tabParamas.Controls.Add(this.tabCnas);
            this.tabParamas.Dock = DockStyle.Fill;
            this.tabParamas.Location = new Point(0, 0);
            this.tabParamas.Name = "tabParamas";
            this.tabParamas.SelectedIndex = 0;
            this.tabParamas.Size = new Size(612, 374);
            this.tabParamas.TabIndex = 1;
            // 
            // tabInstrument
            // 
            this.tabInstrument.Controls.Add(this.label14);
            this.tabInstrument.Controls.Add(this.textBox2);
            this.tabInstrument.Controls.Add(this.tabcDS);
            this.tabInstrument.Controls.Add(this.label2);
            this.tabInstrument.Location = new Point(4, 22);
            this.tabInstrument.Name = "tabInstrument";
            this.tabInstrument.Padding = new Padding(3);
            this.tabInstrument.Size = new Size(604, 348);
            this.tabInstrument.TabIndex = 0;
            this.tabInstrument.Text = "仪器数据源";
            this.tabInstrument.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = Color.Red;
            this.label14.Location = new Point(287, 23);
            this.label14.Name = "label14";
            this.label14.Size = new Size(149, 12);
            this.label14.TabIndex = 8;
            this.label14.Text = "(暂时自动生成，不可更改)";
            // 
            // textBox2
            // 
            this.textBox2.Location = new Point(76, 20);
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.Size = new Size(205, 21);
            this.textBox2.TabIndex = 7;
            // 
            // tabcDS
            // 
            this.tabcDS.Controls.Add(this.tabExcel);
            this.tabcDS.Controls.Add(this.tabAccess);
            this.tabcDS.Controls.Add(this.tabSQLite);
            this.tabcDS.Location = new Point(8, 65);
            this.tabcDS.Name = "tabcDS";
            this.tabcDS.SelectedIndex = 0;
            this.tabcDS.Size = new Size(588, 277);
            this.tabcDS.TabIndex = 6;
            this.tabcDS.Selected += new TabControlEventHandler(this.tabcDS_Selected);
            // 
            // tabExcel
            // 
            this.tabExcel.Controls.Add(this.btnOpenFileExcel);
            this.tabExcel.Controls.Add(this.label3);
            this.tabExcel.Controls.Add(this.txtInportExcel);
            this.tabExcel.Location = new Point(4, 22);
            this.tabExcel.Name = "tabExcel";
            this.tabExcel.Padding = new Padding(3);
            this.tabExcel.Size = new Size(580, 251);
            this.tabExcel.TabIndex = 0;
            this.tabExcel.Text = "Excel";
            this.tabExcel.UseVisualStyleBackColor = true;
            // 
            // btnOpenFileExcel
            // 
            this.btnOpenFileExcel.Location = new Point(410, 80);
            this.btnOpenFileExcel.Name = "btnOpenFileExcel";
            this.btnOpenFileExcel.Size = new Size(60, 23);
            this.btnOpenFileExcel.TabIndex = 6;
            this.btnOpenFileExcel.Text = "浏览";
            this.btnOpenFileExcel.UseVisualStyleBackColor = true;
            this.btnOpenFileExcel.Click += new EventHandler(this.btnOpenFileExcel_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(14, 83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(41, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "路径：";
            // 
            // txtInportExcel
            // 
            this.txtInportExcel.Location = new Point(64, 80);
            this.txtInportExcel.Name = "txtInportExcel";
            this.txtInportExcel.Size = new Size(329, 21);
            this.txtInportExcel.TabIndex = 5;
            // 
            // tabAccess
            // 
            this.tabAccess.Controls.Add(this.txtAceessPwd);
            this.tabAccess.Controls.Add(this.txtAccessUser);
            this.tabAccess.Controls.Add(this.label15);
            this.tabAccess.Controls.Add(this.label16);
            this.tabAccess.Controls.Add(this.btnOpenFileAccess);
            this.tabAccess.Controls.Add(this.label4);
            this.tabAccess.Controls.Add(this.txtAccessPath);
            this.tabAccess.Location = new Point(4, 22);
            this.tabAccess.Name = "tabAccess";
            this.tabAccess.Padding = new Padding(3);
            this.tabAccess.Size = new Size(580, 251);
            this.tabAccess.TabIndex = 1;
            this.tabAccess.Text = "Access";
            this.tabAccess.UseVisualStyleBackColor = true;
            // 
            // txtAceessPwd
            // 
            this.txtAceessPwd.Location = new Point(66, 109);
            this.txtAceessPwd.Name = "txtAceessPwd";
            this.txtAceessPwd.PasswordChar = '*';
            this.txtAceessPwd.Size = new Size(329, 21);
            this.txtAceessPwd.TabIndex = 17;
            // 
            // txtAccessUser
            // 
            this.txtAccessUser.Location = new Point(66, 65);
            this.txtAccessUser.Name = "txtAccessUser";
            this.txtAccessUser.Size = new Size(329, 21);
            this.txtAccessUser.TabIndex = 16;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new Point(16, 109);
            this.label15.Name = "label15";
            this.label15.Size = new Size(41, 12);
            this.label15.TabIndex = 15;
            this.label15.Text = "密码：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new Point(6, 65);
            this.label16.Name = "label16";
            this.label16.Size = new Size(53, 12);
            this.label16.TabIndex = 14;
            this.label16.Text = "用户名：";
            // 
            // btnOpenFileAccess
            // 
            this.btnOpenFileAccess.Location = new Point(412, 21);
            this.btnOpenFileAccess.Name = "btnOpenFileAccess";
            this.btnOpenFileAccess.Size = new Size(60, 23);
            this.btnOpenFileAccess.TabIndex = 9;
            this.btnOpenFileAccess.Text = "浏览";
            this.btnOpenFileAccess.UseVisualStyleBackColor = true;
            this.btnOpenFileAccess.Click += new EventHandler(this.btnOpenFileAccess_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(16, 24);
            this.label4.Name = "label4";
            this.label4.Size = new Size(41, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "路径：";
            // 
            // txtAccessPath
            // 
            this.txtAccessPath.Location = new Point(66, 21);
            this.txtAccessPath.Name = "txtAccessPath";
            this.txtAccessPath.Size = new Size(329, 21);
            this.txtAccessPath.TabIndex = 8;
            // 
            // tabSQLite
            // 
            this.tabSQLite.Controls.Add(this.txtSqlitePwd);
            this.tabSQLite.Controls.Add(this.txtSqliteUser);
            this.tabSQLite.Controls.Add(this.label7);
            this.tabSQLite.Controls.Add(this.label6);
            this.tabSQLite.Controls.Add(this.btnOpenFileSQLite);
            this.tabSQLite.Controls.Add(this.label5);
            this.tabSQLite.Controls.Add(this.txtSqlitePath);
            this.tabSQLite.Location = new Point(4, 22);
            this.tabSQLite.Name = "tabSQLite";
            this.tabSQLite.Size = new Size(580, 251);
            this.tabSQLite.TabIndex = 2;
            this.tabSQLite.Text = "SQLLite";
            this.tabSQLite.UseVisualStyleBackColor = true;
            // 
            // txtSqlitePwd
            // 
            this.txtSqlitePwd.Location = new Point(81, 115);
            this.txtSqlitePwd.Name = "txtSqlitePwd";
            this.txtSqlitePwd.PasswordChar = '*';
            this.txtSqlitePwd.Size = new Size(316, 21);
            this.txtSqlitePwd.TabIndex = 13;
            // 
            // txtSqliteUser
            // 
            this.txtSqliteUser.Location = new Point(81, 71);
            this.txtSqliteUser.Name = "txtSqliteUser";
            this.txtSqliteUser.Size = new Size(316, 21);
            this.txtSqliteUser.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new Point(18, 115);
            this.label7.Name = "label7";
            this.label7.Size = new Size(41, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "密码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(18, 71);
            this.label6.Name = "label6";
            this.label6.Size = new Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "用户名：";
            // 
            // btnOpenFileSQLite
            // 
            this.btnOpenFileSQLite.Location = new Point(414, 23);
            this.btnOpenFileSQLite.Name = "btnOpenFileSQLite";
            this.btnOpenFileSQLite.Size = new Size(60, 23);
            this.btnOpenFileSQLite.TabIndex = 9;
            this.btnOpenFileSQLite.Text = "浏览";
            this.btnOpenFileSQLite.UseVisualStyleBackColor = true;
            this.btnOpenFileSQLite.Click += new EventHandler(this.btnOpenFileSQLite_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(18, 26);
            this.label5.Name = "label5";
            this.label5.Size = new Size(41, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "路径：";
            // 
            // txtSqlitePath
            // 
            this.txtSqlitePath.Location = new Point(81, 23);
            this.txtSqlitePath.Name = "txtSqlitePath";
            this.txtSqlitePath.Size = new Size(316, 21);
            this.txtSqlitePath.TabIndex = 8;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 23);
            this.label2.Name = "label2";
            this.label2.Size = new Size(53, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "进程名：";
            // 
            // tabCnas
            // 
            this.tabCnas.Controls.Add(this.txtPort);
            this.tabCnas.Controls.Add(this.label1);
            this.tabCnas.Controls.Add(this.btnCNASTestLink);
            this.tabCnas.Controls.Add(this.txtDBName);
            this.tabCnas.Controls.Add(this.txtDBHost);
            this.tabCnas.Controls.Add(this.label11);
            this.tabCnas.Controls.Add(this.label10);
            this.tabCnas.Controls.Add(this.txtDBPwd);
            this.tabCnas.Controls.Add(this.txtDBUser);
            this.tabCnas.Controls.Add(this.label8);
            this.tabCnas.Controls.Add(this.label9);
            this.tabCnas.Location = new Point(4, 22);
            this.tabCnas.Name = "tabCnas";
            this.tabCnas.Padding = new Padding(3);
            this.tabCnas.Size = new Size(604, 348);
            this.tabCnas.TabIndex = 1;
            this.tabCnas.Text = "CNAS数据库";
            this.tabCnas.UseVisualStyleBackColor = true;
            // 
            // btnCNASTestLink
            // 
            this.btnCNASTestLink.Location = new Point(444, 237);
            this.btnCNASTestLink.Name = "btnCNASTestLink";
            this.btnCNASTestLink.Size = new Size(79, 24);
            this.btnCNASTestLink.TabIndex = 22;
            this.btnCNASTestLink.Text = "测试连接";
            this.btnCNASTestLink.UseVisualStyleBackColor = true;
            this.btnCNASTestLink.Click += new EventHandler(this.btnCNASTestLink_Click);
            // 
            // txtDBName
            // 
            this.txtDBName.Location = new Point(96, 73);
            this.txtDBName.Name = "txtDBName";
            this.txtDBName.Size = new Size(316, 21);
            this.txtDBName.TabIndex = 21;
            // 
            // txtDBHost
            // 
            this.txtDBHost.Location = new Point(96, 27);
            this.txtDBHost.Name = "txtDBHost";
            this.txtDBHost.Size = new Size(316, 21);
            this.txtDBHost.TabIndex = 20;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new Point(51, 77);
            this.label11.Name = "label11";
            this.label11.Size = new Size(41, 12);
            this.label11.TabIndex = 19;
            this.label11.Text = "实例：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new Point(40, 30);
            this.label10.Name = "label10";
            this.label10.Size = new Size(53, 12);
            this.label10.TabIndex = 18;
            this.label10.Text = "服务器：";
            // 
            // txtDBPwd
            // 
            this.txtDBPwd.Location = new Point(96, 164);
            this.txtDBPwd.Name = "txtDBPwd";
            this.txtDBPwd.PasswordChar = '*';
            this.txtDBPwd.Size = new Size(316, 21);
            this.txtDBPwd.TabIndex = 17;
            // 
            // txtDBUser
            // 
            this.txtDBUser.Location = new Point(96, 120);
            this.txtDBUser.Name = "txtDBUser";
            this.txtDBUser.Size = new Size(316, 21);
            this.txtDBUser.TabIndex = 16;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new Point(51, 168);
            this.label8.Name = "label8";
            this.label8.Size = new Size(41, 12);
            this.label8.TabIndex = 15;
            this.label8.Text = "密码：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new Point(39, 124);
            this.label9.Name = "label9";
            this.label9.Size = new Size(53, 12);
            this.label9.TabIndex = 14;
            this.label9.Text = "用户名：";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Location = new Point(0, 384);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new Size(612, 42);
            this.pnlBottom.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(522, 4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "确认";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Location = new Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new Size(612, 10);
            this.pnlTop.TabIndex = 2;
            // 
            // txtPort
            // 
            this.txtPort.Location = new Point(96, 205);
            this.txtPort.Name = "txtPort";
            this.txtPort.PasswordChar = '*';
            this.txtPort.Size = new Size(316, 21);
            this.txtPort.TabIndex = 24;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(51, 209);
            this.label1.Name = "label1";
            this.label1.Size = new Size(41, 12);
            this.label1.TabIndex = 23;
            this.label1.Text = "端口：";
            // 
            // frmDatabaseParams
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(612, 426);
            this.Controls.Add(this.pnlAll);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDatabaseParams";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "仪表数据库配置";
            this.Load += new EventHandler(this.frmDatabaseParams_Load);
            this.pnlAll.ResumeLayout(false);
            this.pnlCenter.ResumeLayout(false);
            this.tabParamas.ResumeLayout(false);
            this.tabInstrument.ResumeLayout(false);
            this.tabInstrument.PerformLayout();
            this.tabcDS.ResumeLayout(false);
            this.tabExcel.ResumeLayout(false);
            this.tabExcel.PerformLayout();
            this.tabAccess.ResumeLayout(false);
            this.tabAccess.PerformLayout();
            this.tabSQLite.ResumeLayout(false);
            this.tabSQLite.PerformLayout();
            this.tabCnas.ResumeLayout(false);
            this.tabCnas.PerformLayout();
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The designer-created controls follow. The handlers read and write only the txt boxes and
        /// tabcDS, while the panels, labels and other pages only hold layout.
        /// </summary>
        private Panel pnlAll;
        private Panel pnlCenter;
        private TabControl tabParamas;
        private TabPage tabInstrument;
        private Label label14;
        private TextBox textBox2;
        /// <summary>
        /// The three source pages are hosted here, and its Selected event is wired to
        /// tabcDS_Selected in InitializeComponent.
        /// </summary>
        private TabControl tabcDS;
        /// <summary>
        /// tabcDS_Selected compares e.TabPage against this reference and tabAccess to decide which
        /// boxes to check and which type to set.
        /// </summary>
        private TabPage tabExcel;
        private Button btnOpenFileExcel;
        private Label label3;
        /// <summary>
        /// This box holds the Excel path that btnOK_Click reads for both the Excel and the default
        /// branches.
        /// </summary>
        private TextBox txtInportExcel;
        private TabPage tabAccess;
        /// <summary>
        /// This is the masked Access password box. The handlers refer to it by this name as it
        /// stands.
        /// </summary>
        private TextBox txtAceessPwd;
        private TextBox txtAccessUser;
        private Label label15;
        private Label label16;
        private Button btnOpenFileAccess;
        private Label label4;
        private TabPage tabSQLite;
        private TextBox txtSqlitePwd;
        private TextBox txtSqliteUser;
        private Label label7;
        private Label label6;
        private Button btnOpenFileSQLite;
        private Label label5;
        private TextBox txtSqlitePath;
        private Label label2;
        private TabPage tabCnas;
        /// <summary>
        /// The Click handler for this button tests the current target boxes without writing them to
        /// the item.
        /// </summary>
        private Button btnCNASTestLink;
        private TextBox txtDBName;
        private TextBox txtDBHost;
        private Label label11;
        private Label label10;
        private TextBox txtDBPwd;
        private TextBox txtDBUser;
        private Label label8;
        private Label label9;
        private Panel pnlBottom;
        private Button btnOK;
        private Panel pnlTop;
        private TextBox txtAccessPath;
        /// <summary>
        /// This box is filled from SyncTargetDBInfo.DBPort on load, stored back as trimmed text on
        /// OK, and passed as a string to TestConnect.
        /// </summary>
        private TextBox txtPort;
        private Label label1;
    }
}
