/*
 * Shows one instrument's records in a grid, lets the user filter them and tick rows, and uploads
 * the ticked rows to a target table. BindData builds the grid columns from the instrument's sync
 * parameters and calls RefreshData, which reloads the source rows and links each grid row to its
 * DataRow through a GUID kept in dictSource. Ticking a row paints it FinedBackColor, and that
 * colour is what GetUpLoadData reads to pick rows, which RunUpLoad then converts, checks and
 * inserts one at a time. The last successful upload time for each instrument code is kept as JSON
 * in Cache/SyncTime.bin by ReadSyncTime and WriteSyncTime.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CnasSynchrousModel;
using CnasSynchronousCommon;
using CnasSynchronusClient;
using CNAS_DBSync;
using Newtonsoft.Json;

namespace CNAS_RunSync
{
    public partial class ucSynchrousMain : UserControl
    {
        /// <summary>
        /// Starts from the general config and is replaced in BindData when the instrument has its
        /// own config. RefreshData passes it through Convert.ToInt32, so it must hold a whole
        /// number of days.
        /// </summary>
        string delayDays = FileOperation.GetSystemFormatConfigData().ShowDelayDays;
        SyncInstrumentItemInfo syncInstrumentItem = new SyncInstrumentItemInfo();
        /// <summary>
        /// Table behind the grid. RefreshData replaces it on every load, and its Clone gives the
        /// schema of the upload table.
        /// </summary>
        DataTable dtSource = new DataTable();
        /// <summary>
        /// Maps the GUID in a row's hidden GridGuid cell to the source DataRow it was built from.
        /// It is rebuilt on each refresh, so GUIDs from an earlier load no longer resolve.
        /// </summary>
        Dictionary<string,DataRow> dictSource = new Dictionary<string, DataRow>();
        /// <summary>
        /// Display name of each searchable column mapped to its DataTable column type. It feeds
        /// cmbColumns and decides which condition list and input panel are shown.
        /// </summary>
        Dictionary<string,Type> DictComboBox = new Dictionary<string, Type>();

        /// <summary>
        /// These strings are matched literally in CheckMatchCondition and GetSelectString, so all
        /// three places must use the same text.
        /// </summary>
        List<string> lstIntOrDouble = new List<string>() { "等于","不等于","大于","小于","不大于","不小于"};
        List<string> lstText = new List<string>() { "等于", "不等于", "包含", "不包含" };

        /// <summary>
        /// Marks a ticked row. GetUpLoadData selects rows only by this back colour, so the colour
        /// is the selection state.
        /// </summary>
        Color FinedBackColor = Color.LightCyan;
        /// <summary>
        /// Maps a source field name to the name shown in headers and in cmbColumns; a field with no
        /// entry is shown under its own name.
        /// </summary>
        Dictionary<string, string> DictField = new Dictionary<string, string>();

        public ucSynchrousMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Columns are built by hand in BindData and rows are added cell by cell in RefreshData, so
        /// automatic column generation is turned off.
        /// </summary>
        public ucSynchrousMain(SyncInstrumentItemInfo syncInstrumentItem)
        {
            InitializeComponent();
            dgvSyncData.AutoGenerateColumns = false;
            dgvSyncData.RowHeadersVisible  = false;
            dgvSyncData.AlternatingRowsDefaultCellStyle.BackColor = Color.WhiteSmoke;
            this.syncInstrumentItem = syncInstrumentItem;
        }

        private void ucSynchrousMain_Load(object sender, EventArgs e)
        {
            BindData();
        }

        public void BindData()
        {
            // The title still shows the code when a later guard returns early, leaving the grid
            // and search list empty.
            if (syncInstrumentItem == null)  return;
            lblTitle.Text = string.Format("当前仪器：【{0}】",syncInstrumentItem.Code);
            if (syncInstrumentItem.LstSyncPramas == null) return;
            if(syncInstrumentItem.SyncInstrumentDSInfo == null)  return;
            if (syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType== DataSourceType.None) return;
            lblTitleMsg.Text = string.Format("类型：{0}  路径：{1}",syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType.ToString(), syncInstrumentItem.SyncInstrumentDSInfo.LocalPath);
            var dictSyncTime = ReadSyncTime();
            // ReadSyncTime returns null when there is no readable file, so the null-conditional
            // and the comparison with true cover that case.
            if (dictSyncTime?.ContainsKey(syncInstrumentItem.Code)==true)
            {
                lblTitleLastUpdateTime.Text = "最近上传时间："+ dictSyncTime[syncInstrumentItem.Code];
            }

            var config = FileOperation.GetSystemFormatConfigData(syncInstrumentItem.Code);
            if (config != null)
            {
                delayDays = config.ShowDelayDays;
            }

            DictComboBox.Clear();
            dictSource.Clear();

            // The checkbox column is added first so it sits at index 0, which RefreshData,
            // btnCancelFind_Click and dgvSyncData_CellValueChanged rely on.
            if(syncInstrumentItem.LstSyncPramas.Count>0)
            {
                AddCheckBoxColumn(dgvSyncData, "selectedColumn", "选择", 80,true);
                foreach (SyncParamasInfo item in syncInstrumentItem.LstSyncPramas)
                {
                    var columnName = item.SourceField;
                    if (DictField.ContainsKey(columnName)) columnName = DictField[columnName];
                    // The last argument makes only date fields sortable by header click. The
                    // column Name is the source field, which is how RefreshData matches cells to
                    // table columns.
                    AddDatagridColumn(dgvSyncData, item.SourceField, columnName, 150, true,item.IfDateField);
                }
                // The hidden GridGuid column must come last, because RefreshData appends the GUID
                // cell after all other cells.
                AddDatagridColumn(dgvSyncData, "GridGuid", "GridGuid", 50, false,false);
                RefreshData();
                foreach (DataColumn dc in dtSource.Columns)
                {
                    // Only table columns that match a parameter field, ignoring case, become
                    // searchable. Two fields mapping to the same display name would make Add
                    // throw.
                    if(syncInstrumentItem.LstSyncPramas.Where(s=>s.SourceField.ToUpper()==dc.ColumnName.ToUpper()).LongCount() > 0)
                    {
                        var columnName = dc.ColumnName;
                        if (DictField.ContainsKey(columnName)) columnName = DictField[columnName];
                        DictComboBox.Add(columnName, dc.DataType);
                    }
                }
            }
            if(DictComboBox.Count>0)
            {
                // Binding the dictionary makes each item a KeyValuePair<string, Type>, which
                // cmbColumns_SelectedIndexChanged casts back.
                var bs = new BindingSource() { DataSource = DictComboBox };
                cmbColumns.DataSource = bs;
                cmbColumns.ValueMember = "Key";
                cmbColumns.DisplayMember = "Key";
            }
        }

        /// <summary>
        /// Disposes the old table and empties the grid and GUID map before loading, so every call
        /// starts from a fresh read of the data source.
        /// </summary>
        private void RefreshData()
        {
            dictSource?.Clear();
            dtSource?.Clear();
            dtSource?.Dispose();
            dtSource = null;
            dgvSyncData?.Rows?.Clear();

            var syncDateColumn = syncInstrumentItem.LstSyncPramas.Where(s => s.IfDateField).ToList();
            // Data is loaded only when exactly one parameter is flagged as a date field; with none
            // or several, the grid stays empty. The date argument is now plus delayDays, e.g. "-7"
            // gives the current time minus seven days, formatted yyyy-MM-dd HH:mm:ss. The table
            // name comes from the first parameter.
            if (syncDateColumn.Count==1)
            {
                var data = CnasSynchronusClient.InstrumentDataFact.CreateInstrumentDataSource(syncInstrumentItem.SyncInstrumentDSInfo, syncInstrumentItem.LstSyncPramas[0].SourceTable,
                            syncDateColumn[0].SourceField, DateTime.Now.AddDays(Convert.ToInt32(delayDays)).ToString("yyyy-MM-dd HH:mm:ss"));
                dtSource = data.GetInstrumentDataByDate();
                var view = dtSource.DefaultView;
                try
                {
                    // Sorting newest first; a sort that fails, for example on a column the table
                    // lacks, is ignored and the rows stay in their read order.
                    view.Sort = syncDateColumn[0].SourceField + " DESC";
                }
                catch { }
                // ToTable materialises the sorted view so later row order follows the sort.
                dtSource = view.ToTable();
            }
            if (dtSource == null) dtSource = new DataTable();

            // Cells must line up with columns. For columns [selectedColumn, A, B, GridGuid] a row
            // gets a checkbox, A's value, B's value or an empty cell if the table has no B, and
            // then the GUID cell added after the loop.
            foreach (DataRow dr in dtSource.Rows)
            {
                DataGridViewRow dgvr = new DataGridViewRow();
                foreach (DataGridViewColumn item in dgvSyncData.Columns)
                {
                    if(item.Index==0)
                    {
                        dgvr.Cells.Add(new DataGridViewCheckBoxCell());
                    }
                    if(dtSource.Columns.Contains(item.Name)) AddDataTextCell(dgvr, item, dr);
                    else if (item.Index > 0 && item.Name != "GridGuid") dgvr.Cells.Add(new DataGridViewTextBoxCell());
                }
                // A new GUID per row per load ties this grid row to its DataRow in dictSource.
                var strGuid = Guid.NewGuid().ToString();
                var ct = new DataGridViewTextBoxCell { Value = strGuid };
                dgvr.Cells.Add(ct);
                dgvSyncData.Rows.Add(dgvr);
                dictSource.Add(strGuid, dr);
            }
        }

        private void AddDatagridColumn(DataGridView dgvShow, string strColumnName, string strColumnHeaderText, int Width, bool bVisible = true, bool bSort = false)
        {
            DataGridViewColumn newCol = new DataGridViewColumn()
            {
                Name = strColumnName,
                HeaderText = strColumnHeaderText,
                Width = Width,
                Visible = bVisible,
                CellTemplate = new DataGridViewTextBoxCell(),
                ReadOnly = true,
                SortMode = bSort ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable
            };
            // Every data column is read-only, so the checkbox column is the only place the user
            // can edit.
            newCol.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            newCol.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvShow.Columns.Add(newCol);
        }

        /// <summary>  
        /// 添加CheckBox列
        /// </summary> 
        private void AddCheckBoxColumn(DataGridView dgvShow, string strColumnName, string strColumnHeaderText, int Width, bool bVisible=true)
        {
            // ReadOnly is false so this is the one editable column; its value changes drive the
            // row colour.
            DataGridViewCheckBoxColumn newColumn = new DataGridViewCheckBoxColumn()
            {
                HeaderText = strColumnHeaderText,
                Name = strColumnName,
                Visible = bVisible,
                Width = Width,
                ReadOnly = false
            };
            newColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            newColumn.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvShow.Columns.Add(newColumn);
        }

        private void AddDataTextCell(DataGridViewRow dataGridViewRow, DataGridViewColumn dataGridViewColumn, DataRow dr)
        {
            DataGridViewTextBoxCell tc = new DataGridViewTextBoxCell();
            // Convert.ToString turns DBNull into an empty string, so every filled cell holds a
            // string that the filter code can call ToString on.
            tc.Value = Convert.ToString(dr[dataGridViewColumn.Name]);
            dataGridViewRow.Cells.Add(tc);
        }

        private void btnRunData_Click(object sender, EventArgs e)
        {
            // No columns means BindData never found parameters, so there is nothing to upload.
            if (dgvSyncData.Columns.Count <= 0) return;
            // Clone copies the columns but no rows, giving an empty table with the source schema.
            DataTable dtReadySource = dtSource.Clone();
            GetUpLoadData(ref dtReadySource);
            if (dtReadySource.Rows.Count <=0)
            {
                var strMsg = "未能获得上传数据，请查询筛选后重试！";
                MessageBox.Show(strMsg);
                WriteMsgToRichTextBox(strMsg);
            }
            // Runs even after the empty-data message; RunUpLoad returns at once when the table has
            // no rows.
            RunUpLoad(dtReadySource);
        }

        private void GetUpLoadData(ref DataTable dtReadySource)
        {
            foreach (DataGridViewRow dtr in dgvSyncData.Rows)
            {
                // Rows are picked by colour, not by the checkbox value. Rows removed by a search
                // are no longer in the grid and so are never uploaded.
                if (dtr.DefaultCellStyle.BackColor == FinedBackColor)
                {
                    var strGuid = dtr.Cells["GridGuid"].Value.ToString();
                    if (!dictSource.ContainsKey(strGuid))
                    {
                        continue;
                    }
                    DataRow dr = dictSource[strGuid];
                    DataRow dre = dtReadySource.NewRow();
                    foreach (DataColumn dataColumn in dtReadySource.Columns)
                    {
                        // Copies values by column name, so columns only in one of the two tables
                        // are skipped.
                        if(dr.Table.Columns.Contains(dataColumn.ColumnName)) dre[dataColumn.ColumnName] = dr[dataColumn.ColumnName];
                    }
                    dtReadySource.Rows.Add(dre);
                }
            }
        }

        private void RunUpLoad(DataTable dtReadySource)
        {
            if (dtReadySource == null || dtReadySource.Rows.Count <=0) return;
            // The target structure comes from the first parameter's TargetTable. An empty column
            // set means the target columns could not be read, and nothing is inserted.
            DataTable targetTableStructue = CnasDataOperationFact.CnasDataOperation().GetCNASTablesStruct(syncInstrumentItem.LstSyncPramas[0].TargetTable, syncInstrumentItem);
            if (targetTableStructue.Columns.Count <= 0)
            {
                MessageBox.Show("未能成功读取CNAS数据库列，请检查数据库配置。");
                WriteMsgToRichTextBox("未能成功读取CNAS数据库列，请检查数据库配置。");
                return;
            }
            CnasInsertOperation insertOperation = new CnasInsertOperation() { syncInstrumentItem = syncInstrumentItem };
            // CreateInputData fills the target table's rows through the ref argument and returns
            // an empty string on success; any other text is shown and stops the upload.
            string errMsg = insertOperation.CreateInputData(dtReadySource, ref targetTableStructue);
            if (errMsg != "")
            {
                MessageBox.Show(errMsg);
                return;
            }
            if (targetTableStructue.Rows.Count <=0)
            {
                MessageBox.Show("未能获取到符合要求的数据，请检查配置或联系管理员。");
                WriteMsgToRichTextBox("未能获取到符合要求的数据，请检查配置或联系管理员。");
                return;
            }
            // The format check reports through errMsg, which is empty here because the earlier
            // check passed.
            insertOperation.CheckInsertDataFormat(targetTableStructue,ref errMsg);
            if(errMsg!="")
            {
                MessageBox.Show(errMsg);
                return;
            }
            var iFailedCount = 0;
            var iSucessCount = 0;
            var iOther=0;
            List<DataRow> lstFailedRowData = new List<DataRow>();
            var columnTotalCount = targetTableStructue.Columns.Count;
            // Target columns 11 and later are only logged, except column 11, whose value is first
            // rewritten by RoundHalfToEven.
            foreach (DataRow drTargetData in targetTableStructue.Rows)
            {
                // Values of one character or less skip the rounding, so "5" or an empty value
                // reaches the insert unchanged.
                if (columnTotalCount > 11 && drTargetData[11].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}", drTargetData[11]));
                    drTargetData[11] = RoundHalfToEven(drTargetData[11].ToString());
                }
                if (columnTotalCount > 12 && drTargetData[12].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}",drTargetData[12]));
                }
                if (columnTotalCount > 13 && drTargetData[13].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}", drTargetData[13]));
                }
                if (columnTotalCount > 14 && drTargetData[14].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}", drTargetData[14]));
                }
                if (columnTotalCount > 15 && drTargetData[15].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}", drTargetData[15]));
                }
                if (columnTotalCount > 16 && drTargetData[16].ToString().Length > 1)
                {
                    AppLog.Error(string.Format("逐行插入目标数据，最终准备插入(更新)数据行{0}", drTargetData[16]));
                }

                // AcceptChanges sets the row state to Unchanged, with the rounded value as its
                // current value, before the row is copied into a one-row table.
                drTargetData.AcceptChanges();

                //执行仪器逻辑插入或更新检验数据
                int insertResult = CnasDataOperationFact.CnasDataOperation().InsertDataToCNASTable(GlobalCommonOperation.ConvertDataRowToTable(drTargetData), syncInstrumentItem);

                // Result codes: above 0 counts as success, -1 stops the loop, -2 counts as other,
                // and anything else counts as failed. After a -1 the remaining rows are in no
                // count; with ten rows and -1 on the fourth after three successes, the summary
                // reads 3, 0 and 0.
                if (0 < insertResult)
                {
                    iSucessCount++;
                    continue;
                }
                if(-1==insertResult)
                {
                    AppLog.ServiceInfo("数据库连接中断，终止本次上传。");
                    WriteMsgToRichTextBox("数据库连接中断，终止本次上传。");
                    break;
                }
                if (-2 == insertResult)
                {
                    iOther++;
                    continue;
                }
                iFailedCount++;
                lstFailedRowData.Add(GlobalCommonOperation.ConvertDataRowToTable(drTargetData).Rows[0]);
            }
            MessageBox.Show(string.Format("上传操作完成！其中成功{0}条，失败{1}条，其他{2}条。",iSucessCount,iFailedCount,iOther));
            WriteMsgToRichTextBox(string.Format("上传操作完成！其中成功{0}条，失败{1}条，其他{2}条。", iSucessCount, iFailedCount, iOther));
            if (lstFailedRowData.Count > 0)
            {
                AppLog.Error("未成功上传的数据如下：" + TransConvert.ListToString(lstFailedRowData));
                WriteMsgToRichTextBox("未成功上传的数据如下：" + TransConvert.ListToString(lstFailedRowData));
            }
            // The upload time is saved only when at least one row succeeded.
            if (0 < iSucessCount)
            {
                DateTime tempTime = DateTime.Now;
                lblTitleLastUpdateTime.Text = "最近上传时间：" + tempTime.ToString("yyyy-MM-dd HH:mm:ss");
                WriteSyncTime(tempTime);
            }
        }

        private string RoundHalfToEven(string strValue)
        {
            #region 科学计数法转换
            double dValue = Convert.ToDouble(strValue);
            string num1 ="0";
            string num2 ="0";
            string num3 ="0";
            int n;
            int m;
            int num4;
            if (strValue.Contains('.'))
            {
                string[] strParts = strValue.Split('.');
                // Examples: "1.225" gives "1.22" (even digit, truncated). "1.235" and "1.22501" go
                // to "0.00" formatting. "1.2341" gives "1.23".
                if (strParts[1].Length > 2)
                {
                    if (strParts[1].Length > 2)
                    {
                        // n is the second decimal and m the third. num3 holds the decimals after
                        // the third, or "0" when the value has only three decimals.
                        num1 = (strParts[1]).Substring(1, 1);
                        num2 = (strParts[1]).Substring(2, 1);
                    }
                    n = int.Parse(num1);
                    m = int.Parse(num2);
                    if (strParts[1].Length > 3)
                    {
                        num3 = (strParts[1]).Substring(3);
                    }
                    // num4 counts the digits after the third decimal once zeros are trimmed, so
                    // "1.2250" counts as an exact 5 just like "1.225".
                    num4 = num3.Trim('0').Length;
                    // Any third decimal other than 5 uses normal rounding by the "0.00" format:
                    // "2.346" gives "2.35" and "2.344" gives "2.34".
                    if (m > 5 || m < 5)
                    {
                        return dValue.ToString("0.00");
                    }
                    if (num4 != 0)
                    {
                        return dValue.ToString("0.00");
                    }
                    // An even second decimal keeps the original text cut to two places, e.g.
                    // "2.345" gives "2.34" and "-1.225" gives "-1.22", rather than formatting the
                    // double.
                    if (n == 0 || n == 2 || n == 4 || n == 6 || n == 8)
                    {
                        return strValue.Substring(0, strValue.IndexOf('.') + 3);
                    }
                    else
                    {
                        // An odd second decimal, as in "2.355", goes to the double's "0.00"
                        // formatting.
                        return dValue.ToString("0.00");
                    }
                }
                #endregion
            }
            return strValue;
        }

        private void cmbColumns_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbColumns.SelectedItem == null) return;
            // The cast holds because cmbColumns is bound to DictComboBox through a BindingSource.
            KeyValuePair<string, Type> selectValue = (KeyValuePair<string, Type>)cmbColumns.SelectedItem;
            if (DictComboBox.ContainsKey(selectValue.Key))
            {
                Type type = DictComboBox[selectValue.Key];
                // Only Int32, Int64 and Double get the numeric conditions; every other non-date
                // type, Decimal included, gets the text conditions.
                switch (type.ToString())
                {
                    case "System.DateTime":
                        UseDateTimeControl();
                        break;
                    case "System.Int32":
                    case "System.Int64":
                    case "System.Double":
                        UseNormalControl();
                        combCondition.DataSource = lstIntOrDouble;
                        break;
                    default:
                        UseNormalControl();
                        combCondition.DataSource = lstText;
                        break;
                }
            }
        }

        /// <summary>
        /// pnlDate and pnlText start hidden inside pnlConfig, below its visible area. Adding one to
        /// pnlCheck moves it there and fills the slot, and removing the other leaves only one input
        /// panel showing.
        /// </summary>
        private void UseDateTimeControl()
        {
            if (pnlCheck.Controls.Contains(pnlText))
                pnlCheck.Controls.Remove(pnlText);
            if (!pnlCheck.Controls.Contains(pnlDate))
            {
                pnlCheck.Controls.Add(pnlDate);
                pnlDate.Visible = true;
                pnlDate.Dock = DockStyle.Fill;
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
                pnlText.Dock = DockStyle.Fill;
            }
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            if (cmbColumns.SelectedValue == null)
            {
                return;
            }
            // Each search reloads the data first, so it filters the full set each time, and
            // earlier ticks and colours are lost.
            RefreshData();
            if (DictComboBox[cmbColumns.SelectedValue.ToString()].ToString().Equals("System.DateTime"))
            {
                // The range check runs after the reload, so an invalid range still leaves the grid
                // freshly reloaded and unfiltered.
                if (dtpTarget.Value < dtpSource.Value)
                {
                    MessageBox.Show("查询时间需要一个有效的时间范围！");
                    return;
                }
            }
            else
            {
                // An empty text value clears all ticks and shows the whole reloaded set instead of
                // filtering.
                if (txtFind.Text.Trim() == "")
                {
                    btnCancelFind_Click(sender, e);
                    return;
                }
            }
            // Walks backwards because RemoveAt shifts every later row up one index.
            for (int index = dgvSyncData.Rows.Count - 1; -1 <index; index--)
            {
                DataGridViewRow dgRow = dgvSyncData.Rows[index];

                if (DictField.Count > 0)
                {
                    // DictComboBox is keyed by display name, so the display name is mapped back to
                    // the source field to find the grid column Name. If zero or several fields
                    // share that display name, the row is kept.
                    var filteredSouce =DictField.Where(s => s.Value == cmbColumns.SelectedValue.ToString());
                    if (filteredSouce.Count() == 1)
                    {
                        var strValue = dgRow.Cells[filteredSouce.ElementAtOrDefault(0).Key].Value.ToString();
                        if (!CheckMatchCondition(strValue))
                        {
                            dgvSyncData.Rows.RemoveAt(index);
                        }
                    }
                }
                else
                {
                    // With no name mapping, the display name is the column name itself.
                    var strValue = dgRow.Cells[cmbColumns.SelectedValue.ToString()].Value.ToString();
                    if (!CheckMatchCondition(strValue))
                    {
                        dgvSyncData.Rows.RemoveAt(index);
                    }
                }
            }
        }



        private bool CheckMatchCondition(string strValue)
        {
            // Dates are kept only when they parse and fall inside the inclusive range from
            // dtpSource to dtpTarget; text that does not parse removes the row.
            if (DictComboBox[cmbColumns.SelectedValue.ToString()].ToString().Equals("System.DateTime"))
            {
                DateTime dt = DateTime.Now;
                if (!DateTime.TryParse(strValue,out dt))
                    return false;
                DateTime stateTime = dtpSource.Value;
                DateTime finishTime = dtpTarget.Value;
                if (dt >= stateTime && dt <= finishTime)
                    return true;
                return false;
            }
            else
            {
                var value = txtFind.Text;
                bool bSuccess = false;
                try
                {
                    // Equality is a plain string compare, so "5.0" does not equal "5". The
                    // ordering conditions compare as doubles, e.g. "12.5" with 大于 and "10" is
                    // true. A condition not listed leaves bSuccess false.
                    switch (combCondition.SelectedValue.ToString())
                    {
                        case "等于":
                            bSuccess = strValue == value;
                            break;
                        case "不等于":
                            bSuccess = strValue != value;
                            break;
                        case "包含":
                            bSuccess = strValue.Contains(value);
                            break;
                        case "不包含":
                            bSuccess = !strValue.Contains(value);
                            break;
                        case "大于":
                            bSuccess = Convert.ToDouble(strValue) > Convert.ToDouble(value);
                            break;
                        case "不小于":
                            bSuccess = Convert.ToDouble(strValue) >= Convert.ToDouble(value);
                            break;
                        case "小于":
                            bSuccess = Convert.ToDouble(strValue) < Convert.ToDouble(value);
                            break;
                        case "不大于":
                            bSuccess = Convert.ToDouble(strValue) <= Convert.ToDouble(value);
                            break;
                    }
                }
                catch (Exception ex)
                {
                    AppLog.Error(ex.Message);
                    bSuccess = false;
                }
                return bSuccess;
            }
        }

        /// <summary>
        /// Turns a condition into an expression with the value in quotes, e.g. ("Name", "包含", "ab")
        /// gives "Name like '%ab%'" and ("Val", "大于", "3") gives "Val &gt; '3'". An unknown
        /// condition leaves the operator empty.
        /// </summary>
        private string GetSelectString(string strColumnName, string strCondition, string strValue)
        {
            string strOpr = "";
            switch (strCondition)
            {
                case "等于":
                    strOpr = "=";
                    break;
                case "不等于":
                    strOpr = "<>";
                    break;
                case "包含":
                    strOpr = "like";
                    break;
                case "不包含":
                    strOpr = "not like";
                    break;
                case "大于":
                    strOpr = ">";
                    break;
                case "不小于":
                    strOpr = ">=";
                    break;
                case "小于":
                    strOpr = "<";
                    break;
                case "不大于":
                    strOpr = "<=";
                    break;
            }
            if(strOpr== "like" || strOpr== "not like") return string.Format("{0} {1} '%{2}%'", strColumnName, strOpr, strValue);
            return string.Format("{0} {1} '{2}'", strColumnName, strOpr, strValue);
        }

        /// <summary>
        /// Unticks every row and restores the alternating colours. Rows removed by a search are not
        /// brought back; that needs another find or a rebind.
        /// </summary>
        private void btnCancelFind_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgRow in dgvSyncData.Rows)
            {
                // Setting the value to false also raises CellValueChanged, which resets the colour
                // the same way as the lines below.
                if (dgRow.Cells[0].Value != null && dgRow.Cells[0].Value.ToString() == "True") dgRow.Cells[0].Value = false;

                // Odd rows use WhiteSmoke to match the AlternatingRowsDefaultCellStyle set in the
                // constructor.
                if (dgRow.Index % 2 == 1)
                {
                    dgRow.DefaultCellStyle.BackColor = Color.WhiteSmoke;
                }
                else
                {
                    dgRow.DefaultCellStyle.BackColor = Color.White;
                }
            }
        }

        private void dgvSyncData_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Only the checkbox column changes the colour, which is the selection marker
            // GetUpLoadData reads.
            if (e.ColumnIndex == 0)
            {
                if (dgvSyncData.Rows[e.RowIndex].Cells[0].Value.ToString() == "True")
                    dgvSyncData.Rows[e.RowIndex].DefaultCellStyle.BackColor = FinedBackColor;
                else
                {
                    if (e.RowIndex % 2 == 1)
                    {
                        dgvSyncData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.WhiteSmoke;
                    }
                    else
                    {
                        dgvSyncData.Rows[e.RowIndex].DefaultCellStyle.BackColor = Color.White;
                    }
                }
            }
        }

        public void WriteMsgToRichTextBox(string strMsg)
        {
            // Invoke runs the append on the control's UI thread, which requires the control's
            // handle to exist. Each call adds one line ending in the current time.
            this.Invoke(new MethodInvoker(() =>
            {
                this.rtxtLog.Text += string.Format("{0}    日期:   {1}\n", strMsg, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }));
        }

        /// <summary>
        /// 写上传时间
        /// </summary>
        /// <param name="time"></param>
        private void WriteSyncTime(DateTime time)
        {
            // Rewrites the whole file each time, keeping other instruments' entries, so one file
            // holds the last time for every code. Any failure is written to the log box instead of
            // being thrown.
            try
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache");
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }

                string filePath = Path.Combine(path, "SyncTime.bin");

                var dictSyncTime = ReadSyncTime();
                // A missing or unreadable file starts a new map instead of failing.
                if(dictSyncTime==null) dictSyncTime = new Dictionary<string, string>();
                if (dictSyncTime.ContainsKey(syncInstrumentItem.Code))
                {
                    dictSyncTime[syncInstrumentItem.Code] = time.ToString("yyyy-MM-dd HH:mm:ss");
                }
                else
                {
                    dictSyncTime.Add(syncInstrumentItem.Code, time.ToString("yyyy-MM-dd HH:mm:ss"));
                }
                File.WriteAllText(filePath, JsonConvert.SerializeObject(dictSyncTime,Newtonsoft.Json.Formatting.Indented));
            }
            catch(Exception ex)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    rtxtLog.Text += "记录同步时间出错！" + "错误信息：" + ex.Message + "    日期:   " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\n";
                    return;
                }));
            }
        }

        /// <summary>
        /// 读上传时间
        /// </summary>
        /// <returns></returns>
        private Dictionary<string,string> ReadSyncTime()
        {
            // Returns null when the file is missing, cannot be opened, or does not hold a valid
            // JSON string map; both callers allow for null.
            Dictionary<string, string> dictSyncTime = null;
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache", "SyncTime.bin")))
            {
                try
                {
                    using (StreamReader sr = new StreamReader(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache", "SyncTime.bin"), Encoding.UTF8))
                    {
                        try
                        {
                            // Invalid JSON is swallowed here, leaving the result null.
                            dictSyncTime = JsonConvert.DeserializeObject<Dictionary<string, string>>(sr.ReadToEnd());
                        }
                        catch
                        {
                        }
                        finally
                        {
                            sr.Close();
                            sr.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors opening the file go only to debug output, and the method still
                    // returns null.
                    Debug.WriteLine(ex.Message);
                }
            }
            return dictSyncTime;
        }

    }
}
