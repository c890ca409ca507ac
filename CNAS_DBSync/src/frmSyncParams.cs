/*
 * Edits the mappings from instrument columns to CNAS columns for one sync item. The grid is bound
 * to a copy of the item's mapping list, so additions and removals reach the item only when OK
 * copies the list back and passes the item to ParamsChangedDelegate. CNAS table and column options
 * come from the CNAS data operation. Instrument table and column options come from the dictionary
 * that frmDatabaseParams hands back. Choosing a table refills its column list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CNAS_DBSync
{
    /// <summary>
    /// 同步参数配置：编辑仪器同步项的映射(源表、源列、CNAS表、CNAS列、是否日期列)，
    /// 并通过frmDatabaseParams配置仪器数据源和CNAS库。确定后通过ParamsChangedDelegate交回同步项。
    /// </summary>
    public class frmSyncParams : Form
    {
        /// <summary>
        /// 确定后带着修改后的同步项调用
        /// </summary>
        public ReferenceChangeSyncParamHanlder ParamsChangedDelegate = null;

        /// <summary>
        /// This is replaced when the data source dialog returns an item, so OK hands back whichever
        /// item is current.
        /// </summary>
        private SyncInstrumentItemInfo syncInstrumentItem;
        private readonly BindingList<SyncParamasInfo> lstParams;
        /// <summary>
        /// Starts empty, so the source column list stays unfilled until the data source dialog has
        /// passed tables back.
        /// </summary>
        private Dictionary<string, DataTable> dictSourceTables = new Dictionary<string, DataTable>();

        public frmSyncParams(SyncInstrumentItemInfo syncInstrumentItem)
        {
            InitializeComponent();
            this.syncInstrumentItem = syncInstrumentItem;
            // A null mapping list counts as empty. Copying into a new List keeps grid edits off
            // the item's own list until OK.
            lstParams = new BindingList<SyncParamasInfo>(new List<SyncParamasInfo>(syncInstrumentItem.LstSyncPramas ?? new List<SyncParamasInfo>()));
            dgvParams.DataSource = lstParams;
        }

        private void frmSyncParams_Load(object sender, EventArgs e)
        {
            // CNAS tables load only when the item already has a CNAS database configured.
            if (syncInstrumentItem.SyncTargetDBInfo != null)
                LoadCnasTables();
        }

        /// <summary>
        /// CNAS库的表作为目标表的选项
        /// </summary>
        private void LoadCnasTables()
        {
            DataTable dtTables = CnasDataOperationFact.CnasDataOperation().GetAllCNASTablesName(syncInstrumentItem);
            SetItems(cmbTargetTable, dtTables.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])));
        }

        private static void SetItems(ComboBox comboBox, IEnumerable<string> items)
        {
            comboBox.Items.Clear();
            // Items are replaced rather than merged, so options from a previously chosen table
            // disappear.
            comboBox.Items.AddRange(items.Cast<object>().ToArray());
        }

        /// <summary>
        /// 打开数据源配置，交回的仪器表作为源表的选项
        /// </summary>
        private void btnDataSource_Click(object sender, EventArgs e)
        {
            frmDatabaseParams frmParams = new frmDatabaseParams(syncInstrumentItem);
            // Whenever frmDatabaseParams calls this, the new item is swapped in and the CNAS
            // tables are reloaded against it.
            frmParams.InstrumentDelegate = item =>
            {
                syncInstrumentItem = item;
                LoadCnasTables();
            };
            // Keeps the instrument tables for later column lookups and offers their names as
            // source tables.
            frmParams.InstrumentItemData = dictInstrument =>
            {
                dictSourceTables = dictInstrument;
                SetItems(cmbSourceTable, dictInstrument.Keys);
            };
            frmParams.ShowDialog();
        }

        private void cmbSourceTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A table name not in the dictionary, such as text typed by hand, leaves the column
            // list unchanged.
            if (dictSourceTables.TryGetValue(cmbSourceTable.Text, out DataTable dt))
                SetItems(cmbSourceField, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        private void cmbTargetTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This queries on every selection change, and only the column names of the returned
            // table are used.
            DataTable dt = CnasDataOperationFact.CnasDataOperation().GetCNASTablesStruct(cmbTargetTable.Text, syncInstrumentItem);
            SetItems(cmbTargetField, dt.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (new[] { cmbSourceTable, cmbSourceField, cmbTargetTable, cmbTargetField }.Any(c => c.Text.Trim() == ""))
            {
                MessageBox.Show("请选择源表、源列、CNAS表和CNAS列！");
                return;
            }
            lstParams.Add(new SyncParamasInfo
            {
                SourceTable = cmbSourceTable.Text.Trim(),
                SourceField = cmbSourceField.Text.Trim(),
                TargetTable = cmbTargetTable.Text.Trim(),
                TargetField = cmbTargetField.Text.Trim(),
                IfDateField = chkDateField.Checked
            });
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid is empty. Its index matches the list position
            // because a BindingList-bound grid cannot be sorted.
            if (dgvParams.CurrentRow != null)
                lstParams.RemoveAt(dgvParams.CurrentRow.Index);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The copy is written back before the delegate runs, so the receiver sees the edited
            // mappings.
            syncInstrumentItem.LstSyncPramas = lstParams.ToList();
            ParamsChangedDelegate?.Invoke(syncInstrumentItem);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// dgvParams is added before both panels. Controls added later dock first, so the panels
        /// take the edges and the grid fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlTop = new FlowLayoutPanel();
            this.btnDataSource = new Button();
            this.cmbSourceTable = new ComboBox();
            this.cmbSourceField = new ComboBox();
            this.cmbTargetTable = new ComboBox();
            this.cmbTargetField = new ComboBox();
            this.chkDateField = new CheckBox();
            this.btnAdd = new Button();
            this.dgvParams = new DataGridView();
            this.pnlBottom = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnRemove = new Button();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = DockStyle.Top;
            this.pnlTop.Height = 72;
            this.pnlTop.Controls.Add(this.btnDataSource);
            this.pnlTop.SetFlowBreak(this.btnDataSource, true);
            this.pnlTop.Controls.Add(new Label { Text = "源表", AutoSize = true });
            this.pnlTop.Controls.Add(this.cmbSourceTable);
            this.pnlTop.Controls.Add(new Label { Text = "源列", AutoSize = true });
            this.pnlTop.Controls.Add(this.cmbSourceField);
            this.pnlTop.Controls.Add(new Label { Text = "CNAS表", AutoSize = true });
            this.pnlTop.Controls.Add(this.cmbTargetTable);
            this.pnlTop.Controls.Add(new Label { Text = "CNAS列", AutoSize = true });
            this.pnlTop.Controls.Add(this.cmbTargetField);
            this.pnlTop.Controls.Add(this.chkDateField);
            this.pnlTop.Controls.Add(this.btnAdd);
            this.btnDataSource.Name = "btnDataSource";
            this.btnDataSource.Text = "数据源配置";
            this.btnDataSource.AutoSize = true;
            this.btnDataSource.Click += new EventHandler(this.btnDataSource_Click);
            this.cmbSourceTable.Name = "cmbSourceTable";
            this.cmbSourceTable.SelectedIndexChanged += new EventHandler(this.cmbSourceTable_SelectedIndexChanged);
            this.cmbSourceField.Name = "cmbSourceField";
            this.cmbTargetTable.Name = "cmbTargetTable";
            this.cmbTargetTable.SelectedIndexChanged += new EventHandler(this.cmbTargetTable_SelectedIndexChanged);
            this.cmbTargetField.Name = "cmbTargetField";
            foreach (ComboBox comboBox in new[] { cmbSourceTable, cmbSourceField, cmbTargetTable, cmbTargetField })
                comboBox.Width = 110;
            this.chkDateField.Name = "chkDateField";
            this.chkDateField.Text = "日期列";
            this.chkDateField.AutoSize = true;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "添加";
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // dgvParams
            // 
            this.dgvParams.Name = "dgvParams";
            this.dgvParams.Dock = DockStyle.Fill;
            this.dgvParams.ReadOnly = true;
            this.dgvParams.AllowUserToAddRows = false;
            this.dgvParams.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 36;
            this.pnlBottom.FlowDirection = FlowDirection.RightToLeft;
            this.pnlBottom.Controls.Add(this.btnOK);
            this.pnlBottom.Controls.Add(this.btnRemove);
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Text = "删除";
            this.btnRemove.Click += new EventHandler(this.btnRemove_Click);
            // 
            // frmSyncParams
            // 
            this.ClientSize = new System.Drawing.Size(840, 400);
            this.Controls.Add(this.dgvParams);
            this.Controls.Add(this.pnlBottom);
            this.Controls.Add(this.pnlTop);
            this.Name = "frmSyncParams";
            this.Text = "同步参数配置";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.frmSyncParams_Load);
        }

        private FlowLayoutPanel pnlTop;
        private Button btnDataSource;
        private ComboBox cmbSourceTable;
        private ComboBox cmbSourceField;
        private ComboBox cmbTargetTable;
        private ComboBox cmbTargetField;
        private CheckBox chkDateField;
        private Button btnAdd;
        private DataGridView dgvParams;
        private FlowLayoutPanel pnlBottom;
        private Button btnOK;
        private Button btnRemove;
    }
}
