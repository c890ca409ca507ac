/*
 * Shows one instrument's source data in a grid, lets the user highlight rows that meet a condition
 * on one column, and uploads the highlighted rows to the CNAS database. On load, BindData reads
 * the instrument's tables, builds one grid column per configured source field plus a hidden
 * GridGuid column, and stores each grid row's source DataRow under a new GUID. A search colours
 * matching rows with FinedBackColor, and that colour is the only selection state: btnRunData_Click
 * copies just those rows, found again by GUID, into a clone of the source table. RunUpLoad then
 * maps them to target columns, validates them with CnasDataCheck and inserts them one row at a
 * time behind a progress bar.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CNAS_DBSync;
using System.Data.Odbc;
using Newtonsoft.Json;
using log4net;

namespace CNAS_RunSync
{
    public partial class ucSyncShow : UserControl
    {
        static ILog log = LogManager.GetLogger("ucSyncShow");
        /// <summary>
        /// Mapping and data source settings for the shown instrument; btnConfig_Click replaces it,
        /// and every upload reads the source and target table names from its first LstSyncPramas
        /// entry.
        /// </summary>
        SyncInstrumentItemInfo syncInstrumentItem = new SyncInstrumentItemInfo();
        /// <summary>
        /// Every table returned by the instrument data source, keyed by table name; the grid shows
        /// only the table named by the first mapping.
        /// </summary>
        Dictionary<string, DataTable> dictSourceTables = new Dictionary<string, DataTable>();
        /// <summary>
        /// Links each grid row, through the GUID in its hidden GridGuid cell, to the DataRow it was
        /// built from, so an upload copies the original typed values rather than the grid's text.
        /// </summary>
        Dictionary<string, DataRow> dictSource = new Dictionary<string, DataRow>();
        /// <summary>
        /// Searchable columns: source-table columns that some mapping names as SourceField, with
        /// their data types; the type decides which condition panel and operator list the search
        /// uses.
        /// </summary>
        Dictionary<string, Type> DictComboBox = new Dictionary<string, Type>();
        /// <summary>
        /// Operator captions for numeric columns; the same strings are matched literally in
        /// CheckMatchCondition, so a renamed caption also needs its case there.
        /// </summary>
        List<string> lstIntOrDouble = new List<string>() { "等于", "不等于", "大于", "小于", "不大于", "不小于" };
        List<string> lstText = new List<string>() { "等于", "不等于", "包含", "不包含" };
        /// <summary>
        /// Highlight colour for search hits; uploading picks rows by comparing against this colour,
        /// so changing it here keeps both sides in step.
        /// </summary>
        Color FinedBackColor = Color.LightCyan;
        public ucSyncShow(SyncInstrumentItemInfo syncInstrumentItem)
        {
            InitializeComponent();
            // Columns are added by hand in BindData, so automatic column generation is turned off
            // to keep the grid from adding its own.
            dgvSyncData.AutoGenerateColumns = false;
            dgvSyncData.RowHeadersVisible = false;
            this.syncInstrumentItem = syncInstrumentItem;
        }

        private void ucSyncShow_Load(object sender, EventArgs e)
        {
            BindData();
        }

        /// <summary>
        /// 绑定数据
        /// </summary>
        private void BindData() {
            // Any missing piece of configuration leaves the control empty with no message;
            // btnConfig_Click depends on this when a new configuration is still incomplete.
            if (syncInstrumentItem == null)
                return;
            if (syncInstrumentItem.LstSyncPramas == null)
                return;
            if (syncInstrumentItem.SyncInstrumentDSInfo == null)
                return;
            if (syncInstrumentItem.SyncInstrumentDSInfo.LocalPath == null)
                return;
            if (syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType == DataSourceType.None)
                return;
            // All three lookups are rebuilt from scratch, because btnConfig_Click calls this again
            // after the grid has been cleared.
            DictComboBox.Clear();
            dictSource.Clear();
            dictSourceTables.Clear();
            lblTitle.Text = string.Format("当前仪器：【{0}】", syncInstrumentItem.Code);
            // The factory picks the reader from the data source type and receives the path, user
            // id and password as an object array in that order.
            var data = InstrumentDataFact.CreateInstrumentDataSource(syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType, new object[] { syncInstrumentItem.SyncInstrumentDSInfo.LocalPath, syncInstrumentItem.SyncInstrumentDSInfo.UserId, syncInstrumentItem.SyncInstrumentDSInfo.UserPwd });
            dictSourceTables = data.GetInstrumentData(); 
            // Tables are read even when no mappings exist, but then no columns are built and
            // search and upload stay disabled by their own guards.
            if (syncInstrumentItem.LstSyncPramas.Count <= 0)
                return;
            //加载配置的列
            foreach (var s in syncInstrumentItem.LstSyncPramas)
            {
                AddDatagridColumn(dgvSyncData, s.SourceField, s.SourceField, 100, true);
            }
            // Added last on purpose: the row loop below appends the GUID cell after all other
            // cells, so the cells line up with the columns only while GridGuid is the final
            // column.
            AddDatagridColumn(dgvSyncData, "GridGuid", "GridGuid", 100, false);

            //加载配置的表数据
            if (!dictSourceTables.ContainsKey(syncInstrumentItem.LstSyncPramas[0].SourceTable))
                return;
            // The first mapping's SourceTable fills the grid; source fields of other mappings that
            // this table lacks get empty cells instead of values.
            var dtToBind = dictSourceTables[syncInstrumentItem.LstSyncPramas[0].SourceTable];
            foreach (DataRow dr in dtToBind.Rows)
            {
                DataGridViewRow dataGridViewRow = new DataGridViewRow();
                foreach (DataGridViewColumn dataGridViewColumn in dgvSyncData.Columns)
                {
                    // Cells must be added in grid column order; a cell is skipped only for
                    // GridGuid, which is filled after the loop.
                    if (dtToBind.Columns.Contains(dataGridViewColumn.Name))
                        AddDataTextCell(dataGridViewRow, dataGridViewColumn, dr);
                    else if (dataGridViewColumn.Name != "GridGuid")
                        dataGridViewRow.Cells.Add(new DataGridViewTextBoxCell());
                }
                string guid = Guid.NewGuid().ToString();
                DataGridViewTextBoxCell gridGuidCell = new DataGridViewTextBoxCell();
                gridGuidCell.Value = guid;
                dataGridViewRow.Cells.Add(gridGuidCell);
                dgvSyncData.Rows.Add(dataGridViewRow);
                dictSource.Add(guid, dr);
            }
            foreach (DataColumn dc in dtToBind.Columns)
            {
                // Only columns that exist in the bound table and are also mapped become
                // searchable, so a mapped field missing from the table never shows up in the
                // column list.
                if (syncInstrumentItem.LstSyncPramas.Where(s => s.SourceField == dc.ColumnName).LongCount() > 0)
                    DictComboBox.Add(dc.ColumnName, dc.DataType);
            }

            // Binding the dictionary makes each item a KeyValuePair<string, Type>, which
            // cmbColumns_SelectedIndexChanged casts back; with ValueMember "Key", SelectedValue is
            // the column name used to index both grid cells and DictComboBox.
            BindingSource bs = new BindingSource();
            bs.DataSource = DictComboBox;
            cmbColumns.DataSource = bs;
            cmbColumns.ValueMember = "Key";
            cmbColumns.DisplayMember = "Key";
        }

        /// <summary>
        /// 添加列
        /// </summary>
        private void AddDatagridColumn(DataGridView dgvShow, string strColumnName, string strColumnHeaderText, int Width, bool bVisible = true)
        {
            // A plain column needs an explicit text box cell template, or the grid cannot create
            // cells for it.
            DataGridViewColumn column = new DataGridViewColumn();
            column.Name = strColumnName;
            column.HeaderText = strColumnHeaderText;
            column.Width = Width;
            column.Visible = bVisible;
            column.CellTemplate = new DataGridViewTextBoxCell();
            column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvShow.Columns.Add(column);
        }
        /// <summary>
        /// 添加数据
        /// </summary>
        private void AddDataTextCell(DataGridViewRow dataGridViewRow, DataGridViewColumn dataGridViewColumn, DataRow dr)
        {
            DataGridViewTextBoxCell cell1 = new DataGridViewTextBoxCell();
            // Convert.ToString turns DBNull into an empty string, so null source values show as
            // blank cells and later search as "".
            cell1.Value = Convert.ToString(dr[dataGridViewColumn.Name]);
            dataGridViewRow.Cells.Add(cell1);
        }

        #region 事件
        /// <summary>
        /// 执行同步数据到CNAS
        /// </summary>
        private void btnRunData_Click(object sender, EventArgs e)
        {
            // Nothing can be uploaded before BindData has built columns and found the first
            // mapping's source table.
            if (dgvSyncData.Columns.Count <= 0 || !dictSourceTables.ContainsKey(syncInstrumentItem.LstSyncPramas[0].SourceTable))
                return;

            // Clone copies the schema without rows, so the copied rows keep the source column
            // types.
            DataTable dtReadySource = dictSourceTables[syncInstrumentItem.LstSyncPramas[0].SourceTable].Clone();
            foreach (DataGridViewRow row in dgvSyncData.Rows)
            {
                if (row.DefaultCellStyle.BackColor == FinedBackColor)
                {
                    var guid = row.Cells["GridGuid"].Value.ToString();
                    if (!dictSource.ContainsKey(guid))
                    {
                        // A highlighted row without a known GUID is left out instead of stopping
                        // the upload.
                        continue;
                    }
                    var selectDr = dictSource[guid];
                    DataRow newDr = dtReadySource.NewRow();
                    foreach (DataColumn dc in dtReadySource.Columns)
                    {
                        if (selectDr.Table.Columns.Contains(dc.ColumnName))
                            newDr[dc.ColumnName] = selectDr[dc.ColumnName];
                    }
                    dtReadySource.Rows.Add(newDr);
                }
            }
            if (dtReadySource.Rows.Count <= 0)
                MessageBox.Show("未能获得上传数据，请查询筛选后重试！");
            RunUpLoad(dtReadySource);
        }
        /// <summary>
        /// 运行上传操作
        /// </summary>
        private void RunUpLoad(DataTable dtReadySource)
        {
            if (dtReadySource == null || dtReadySource.Rows.Count <= 0)
                return;
            //获取cnas数据库结构
            var cnasDataOper = CnasDataOperationFact.CnasDataOperation();
            // An empty DataTable with the CNAS target table's columns; each source row becomes one
            // new row of it.
            var dtGetCnasColumns=cnasDataOper.GetCNASTablesStruct(syncInstrumentItem.LstSyncPramas[0].TargetTable, syncInstrumentItem);

            if (dtGetCnasColumns.Columns.Count <= 0)
            {
                MessageBox.Show("未能成功读取CNAS数据库列，请检查数据库配置。");
                return;
            }

            //转换
            string strMsg = "";
            foreach (DataRow sdr in dtReadySource.Rows)
            {
                var drToInsertCNAS = dtGetCnasColumns.NewRow();
                // For each mapping, the value moves from SourceField to TargetField, and mappings
                // whose column is missing on either side are skipped, leaving that target column
                // at its default.
                foreach (var stp in syncInstrumentItem.LstSyncPramas)
                {
                    string strSourceColumn = stp.SourceField;
                    string strTargetColumn = stp.TargetField;
                    if (dtReadySource.Columns.Contains(strSourceColumn) && dtGetCnasColumns.Columns.Contains(strTargetColumn))
                    {
                        // Assigning through the DataRow indexer converts the value to the target
                        // column type; a value that cannot be converted throws, which is returned
                        // here as text.
                        strMsg = TestConvertValueToTarget(drToInsertCNAS, sdr, strTargetColumn, strSourceColumn);
                        if (strMsg != "")
                        {
                            MessageBox.Show(string.Format("发生数据转换错误，请重新配置映射字段或修改字段值。错误信息如下：{0}", strMsg));
                            // break leaves only the mapping loop; the row is still added, and the
                            // strMsg checks below then end the upload before any validation or
                            // insert.
                            break;
                        }
                    }
                }
                dtGetCnasColumns.Rows.Add(drToInsertCNAS);
                if (strMsg != "")
                {                 
                    return;
                }
            }
            if (strMsg != "")
                return;

            //验证数据
            var check = new CnasDataCheck { DtReadyInsert = dtGetCnasColumns, SyncInstrumentItem = syncInstrumentItem, StrTableName = syncInstrumentItem.LstSyncPramas[0].TargetTable };
            // Validation runs on the whole batch before any insert, so one illegal value blocks
            // every row.
            check.CheckData();
            if (check.LstIllegalMsg != null && check.LstIllegalMsg.Count > 0)
            {
                // Only the first illegal value is reported; when exactly one mapping targets that
                // CNAS column, the user sees the source field name, otherwise the CNAS column
                // name.
                var lstErrorInfo = syncInstrumentItem.LstSyncPramas.Where(s => s.TargetField == check.LstIllegalMsg[0].ColumnName).ToList();
                if(lstErrorInfo.Count==1)
                    MessageBox.Show(string.Format("数据不满足上传条件，请修改后再上传。错误数据:当前列名【{0}】,列值【{1}】", lstErrorInfo[0].SourceField, check.LstIllegalMsg[0].ColumnValue));
                else
                    MessageBox.Show(string.Format("数据不满足上传条件，请修改后再上传。错误数据:CNAS列名【{0}】,列值【{1}】", check.LstIllegalMsg[0].ColumnName, check.LstIllegalMsg[0].ColumnValue));
            }
            else
            {
                List<DataRow> lstNotInsert = new List<DataRow>();
                ProgressBarService.CreateBarForm("CNAS客户端上传", "上传数据...", dtGetCnasColumns.Rows.Count, false, false, false);
                int nProNum = 0;
                foreach (DataRow dr in dtGetCnasColumns.Rows)
                {
                    // Each row is committed and sent as its own single-row table, so one failed
                    // insert does not stop the rest.
                    dr.AcceptChanges();
                    int result = CnasDataOperationFact.CnasDataOperation().InsertDataToCNASTable(CnasSynchronusClient.GlobalCommonOperation.ConvertDataRowToTable(dr), syncInstrumentItem);
                    // Any positive result counts as success; the progress bar advances only on
                    // success, so after failures it ends short of the row count.
                    if (result > 0)
                    {
                        nProNum++;
                        ProgressBarService.UpdateProgress(nProNum);
                    }
                    else
                    {
                        lstNotInsert.Add(dr);
                    }
                }
                ProgressBarService.CloseBarForm();
                if (lstNotInsert.Count <= 0)
                    MessageBox.Show("上传完成！");
                else
                {
                    // Rows that were not inserted are logged as JSON so they can be traced after
                    // the message is shown.
                    log.ErrorFormat("未成功上传的数据如下：{0}", ListToString(lstNotInsert));
                    MessageBox.Show("上传过程中发生异常，存在部分数据未成功上传，请联系管理员！");
                }
            }
        }
        /// <summary>
        /// 转换指定值
        /// </summary>
        private string TestConvertValueToTarget(DataRow drTarget, DataRow drSource, string strTargetColumn,string strSourceColumn)
        {
            string strMsg = "";
            try
            {
                // Throws when the target value cannot be converted to the target column type; the
                // message is logged and returned instead, and an empty string means success.
                drTarget[strTargetColumn] = drSource[strSourceColumn];
            }
            catch(Exception ex)
            {
                log.Error(ex.Message);
                strMsg = ex.Message;
            }
            return strMsg;
        }

        private string ListToString(List<DataRow> lst)
        {
            return JsonConvert.SerializeObject(lst);
        }
        private List<DataRow> StringToList(string strList)
        {
            return JsonConvert.DeserializeObject<List<DataRow>>(strList);
        }

        /// <summary>
        /// 列选项持续选择
        /// </summary>
        private void cmbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null while the data source is being reset in btnConfig_Click, which
            // also raises this event.
            if (cmbColumns.SelectedItem == null)
                return;
            var selectItem = (KeyValuePair<string, Type>)cmbColumns.SelectedItem;
            if (DictComboBox.ContainsKey(selectItem.Key))
            {
                var type = DictComboBox[selectItem.Key];
                // Matching on the type name sends DateTime columns to the range panel, the three
                // numeric types to comparison operators, and every other type, Byte[] and String
                // included, to the text operators.
                switch (type.ToString())
                {
                    case "System.DateTime":
                        UseDateTimeControl();
                        break;
                    case "System.Double":
                    case "System.Int64":
                    case "System.Int32":
                        UseNormalControl();
                        combCondition.DataSource = lstIntOrDouble;
                        break;
                    case "System.Byte[]":
                    case "System.String":
                    default:
                        UseNormalControl();
                        combCondition.DataSource = lstText;
                        break;
                }
            }
        }
        /// <summary>
        /// pnlText and pnlDate are created inside pnlConfig below its visible area and hidden;
        /// Controls.Add moves a panel under pnlCheck, where it is shown filling the space, and
        /// removing it takes it off the form.
        /// </summary>
        private void UseDateTimeControl()
        {
            if (pnlCheck.Controls.Contains(pnlText))
                pnlCheck.Controls.Remove(pnlText);
            if (!pnlCheck.Controls.Contains(pnlDate))
            {
                pnlCheck.Controls.Add(pnlDate);
                pnlDate.Visible = true;
                pnlDate.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }
        private void UseNormalControl()
        {
            if (pnlCheck.Controls.Contains(pnlDate))
                pnlCheck.Controls.Remove(pnlDate);
            if (!pnlCheck.Controls.Contains(pnlText))
            {
                pnlCheck.Controls.Add(pnlText);
                pnlText.Visible = true;
                pnlText.Dock = System.Windows.Forms.DockStyle.Fill;
            }
        }
        /// <summary>
        /// 符合条件查询
        /// </summary>
        private void btnFind_Click(object sender, EventArgs e)
        {
            if (cmbColumns.SelectedValue == null)
                return;
            // A date column needs a range whose end is not before its start; any other column with
            // a blank value clears all highlights.
            if (DictComboBox[cmbColumns.SelectedValue.ToString()].ToString().Equals("System.DateTime"))
            {
                if (dtpTarget.Value < dtpSource.Value)
                {
                    MessageBox.Show("查询时间需要一个有效的时间范围！");
                    return;
                }
            }
            else
            {
                if (txtFind.Text.Trim() == "")
                {
                    btnCancelFind_Click(sender, e);
                    return;
                }
            }
            //find
            foreach (DataGridViewRow row in dgvSyncData.Rows)
            {
                // Every row is reset first, so each search replaces the earlier highlight instead
                // of adding to it.
                row.DefaultCellStyle.BackColor = Color.White;
                var select = row.Cells[cmbColumns.SelectedValue.ToString()].Value.ToString();
                if (CheckMatchCondition(select))
                {
                    row.DefaultCellStyle.BackColor = FinedBackColor;
                }
            }
        }
        private bool CheckMatchCondition(string strValue)
        {
            if (DictComboBox[cmbColumns.SelectedValue.ToString()].ToString().Equals("System.DateTime"))
            {
                DateTime d = DateTime.Now;
                // A cell value that does not parse as a date never matches; both range ends are
                // inclusive, so with 2019-06-15 00:00 to 2019-06-30 00:00, "2019-06-30 08:00"
                // falls outside.
                if (!DateTime.TryParse(strValue, out d))
                    return false;
                if (d >= dtpSource.Value && d <= dtpTarget.Value)
                    return true;
                else
                    return false;
            }
            else
            {
                var strSelectValue = txtFind.Text;
                bool bMark = false;
                // Numeric conditions match nothing where either side is not a number.
                bool bNumbers = double.TryParse(strValue, out double dValue) & double.TryParse(strSelectValue, out double dSelectValue);
                switch (combCondition.SelectedValue.ToString())
                {
                    case "等于":
                        // Equal and not equal compare text exactly, even on numeric columns:
                        // "10.0" does not equal "10", while 大于 with "10" against "9" compares 10 >
                        // 9 as numbers.
                        bMark = strValue == strSelectValue;
                        break;
                    case "不等于":
                        bMark = strValue != strSelectValue;
                        break;
                    case "包含":
                        bMark = strValue.Contains(strSelectValue);
                        break;
                    case "不包含":
                        bMark = !strValue.Contains(strSelectValue);
                        break;
                    case "大于":
                        bMark = bNumbers && dValue > dSelectValue;
                        break;
                    case "不小于":
                        bMark = bNumbers && dValue >= dSelectValue;
                        break;
                    case "小于":
                        bMark = bNumbers && dValue < dSelectValue;
                        break;
                    case "不大于":
                        bMark = bNumbers && dValue <= dSelectValue;
                        break;
                }
                return bMark;
            }
        }
        private string GetSelectString(string strColumnName, string strCondition, string strValue)
        {
            string compare = "";
            switch (strCondition)
            {
                case "等于":
                    compare = "=";
                    break;
                case "不等于":
                    compare = "<>";
                    break;
                case "包含":
                    compare = "like";
                    break;
                case "不包含":
                    compare = "not like";
                    break;
                case "大于":
                    compare = ">";
                    break;
                case "不小于":
                    compare = ">=";
                    break;
                case "小于":
                    compare = "<";
                    break;
                case "不大于":
                    compare = "<=";
                    break;
            }
            string strSafeValue = strValue == null ? strValue : strValue.Replace("'", "''");
            if (compare == "like" || compare == "not like")
                return string.Format("{0} {1} '%{2}%'", strColumnName, compare, strSafeValue);
            else
                return string.Format("{0} {1} '{2}'", strColumnName, compare, strSafeValue);
        }
        private string GetDateSelectString(string strColumnName, DateTime dtSource, DateTime dtTarget)
        {
            string strSource = dtSource.ToString();
            string strTarget = dtTarget.ToString();
            return string.Format("{0}>='{1}' and {0}<='{2}'",strColumnName, strSource, strTarget);
        }
        /// <summary>
        /// 点击配置参数
        /// </summary>
        private void btnConfig_Click(object sender, EventArgs e)
        {
            frmSyncParams fp = new frmSyncParams(syncInstrumentItem);
            // The dialog reports a changed configuration through this callback: the new item
            // replaces the current one, then the grid columns, rows and both combo boxes are
            // cleared before BindData rebuilds them.
            fp.ParamsChangedDelegate = instrumentItemInfo =>
            {
                syncInstrumentItem = instrumentItemInfo;
                dgvSyncData.DataSource = null;
                dgvSyncData.Rows.Clear();
                dgvSyncData.Columns.Clear();
                combCondition.DataSource = null;
                cmbColumns.DataSource = null;
                BindData();
            };
            fp.ShowDialog();
        }
        /// <summary>
        /// 取消查询
        /// </summary>
        private void btnCancelFind_Click(object sender, EventArgs e)
        {
            // Only the colour is reset, which also clears the upload selection because uploading
            // reads this colour.
            foreach (DataGridViewRow row in dgvSyncData.Rows)
            {
                if (row.DefaultCellStyle.BackColor != Color.White)
                    row.DefaultCellStyle.BackColor = Color.White;
            }
        }
        #endregion
    }
}
