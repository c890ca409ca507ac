/*
 * Checks rows bound for a CNAS table against that table's column length limits. CheckData fetches
 * the columns of StrTableName through the CNAS data operation. For each column that has a length
 * and also exists in DtReadyInsert, it records every longer value in LstIllegalMsg. All three
 * input properties must be set before the call.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace CNAS_DBSync
{
    /// <summary>
    /// 上传前的数据检查：值的长度不能超过CNAS列允许的长度
    /// </summary>
    public class CnasDataCheck
    {
        /// <summary>
        /// 准备插入CNAS表的数据(列为CNAS表的列)
        /// </summary>
        public DataTable DtReadyInsert { get; set; }
        /// <summary>
        /// 仪器同步项(CNAS库连接)
        /// </summary>
        public SyncInstrumentItemInfo SyncInstrumentItem { get; set; }
        /// <summary>
        /// CNAS表名
        /// </summary>
        public string StrTableName { get; set; }
        /// <summary>
        /// 不合规的值
        /// </summary>
        public List<IllegalMessageInfo> LstIllegalMsg { get; set; } = new List<IllegalMessageInfo>();

        /// <summary>
        /// 检查数据，把超过列长度的值放入LstIllegalMsg
        /// </summary>
        public void CheckData()
        {
            // The list is reset on each call, so results from an earlier check never carry over.
            LstIllegalMsg = new List<IllegalMessageInfo>();
            DataTable dtLength = CnasDataOperationFact.CnasDataOperation().GetCNASTableTypeLenth(StrTableName, SyncInstrumentItem);
            foreach (DataRow drLength in dtLength.Rows)
            {
                string strColumn = Convert.ToString(drLength["ColumnName"]);
                // Columns whose length value is DBNull are not checked.
                if (drLength["ColumnLength"] == DBNull.Value || !DtReadyInsert.Columns.Contains(strColumn))
                    continue;
                long lMaxLength = Convert.ToInt64(drLength["ColumnLength"]);
                foreach (DataRow dr in DtReadyInsert.Rows)
                {
                    // DBNull converts to "" and passes. A 12-character value against a limit of 10
                    // is reported, with one entry for each such cell.
                    string strValue = Convert.ToString(dr[strColumn]);
                    if (strValue.Length > lMaxLength)
                        LstIllegalMsg.Add(new IllegalMessageInfo { ColumnName = strColumn, ColumnValue = strValue });
                }
            }
        }
    }

    /// <summary>
    /// 不合规的值：CNAS列名和值
    /// </summary>
    public class IllegalMessageInfo
    {
        public string ColumnName { get; set; }
        public string ColumnValue { get; set; }
    }
}
