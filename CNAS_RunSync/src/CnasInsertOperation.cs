/*
 * Prepares instrument rows for upload to CNAS using the mappings of syncInstrumentItem, which must
 * be set first. CreateInputData copies each source row into a new row of the caller's target
 * table. CheckInsertDataFormat then runs CnasDataCheck on that table and reports the first value
 * that is too long.
 */
using System;
using System.Data;
using CNAS_DBSync;

namespace CnasSynchronusClient
{
    /// <summary>
    /// 上传前把仪器数据转换为CNAS表的数据并检查
    /// </summary>
    public class CnasInsertOperation
    {
        public SyncInstrumentItemInfo syncInstrumentItem;

        /// <summary>
        /// 按映射把每行源数据转为目标表的行；成功返回""，否则返回转换错误
        /// </summary>
        public string CreateInputData(DataTable dtSource, ref DataTable dtTarget)
        {
            foreach (DataRow drSource in dtSource.Rows)
            {
                DataRow drTarget = dtTarget.NewRow();
                foreach (SyncParamasInfo param in syncInstrumentItem.LstSyncPramas)
                {
                    // A mapping whose source or target column is missing is skipped, leaving that
                    // target cell at its default.
                    if (!dtSource.Columns.Contains(param.SourceField) || !dtTarget.Columns.Contains(param.TargetField))
                        continue;
                    try
                    {
                        // A value the target column type cannot accept throws here. The method
                        // returns at once, and rows already added stay in dtTarget.
                        drTarget[param.TargetField] = drSource[param.SourceField];
                    }
                    catch (Exception ex)
                    {
                        return string.Format("发生数据转换错误，请重新配置映射字段或修改字段值。错误信息如下：{0}", ex.Message);
                    }
                }
                dtTarget.Rows.Add(drTarget);
            }
            return "";
        }

        /// <summary>
        /// 检查值是否超过CNAS列的长度，有则写入strErrMsg
        /// </summary>
        public void CheckInsertDataFormat(DataTable dtTarget, ref string strErrMsg)
        {
            // The table name comes from the first mapping, so at least one mapping is required.
            CnasDataCheck check = new CnasDataCheck { DtReadyInsert = dtTarget, SyncInstrumentItem = syncInstrumentItem, StrTableName = syncInstrumentItem.LstSyncPramas[0].TargetTable };
            check.CheckData();
            // Only the first illegal value is reported. strErrMsg is left unchanged when none is
            // found.
            if (check.LstIllegalMsg.Count > 0)
                strErrMsg = string.Format("数据不满足上传条件，请修改后再上传。错误数据:CNAS列名【{0}】,列值【{1}】", check.LstIllegalMsg[0].ColumnName, check.LstIllegalMsg[0].ColumnValue);
        }
    }
}
