/*
 * Keeps process-wide settings in static fields and turns one DataRow into a one-row table with the
 * same columns.
 */
using System.Data;

namespace CnasSynchronusClient
{
    /// <summary>
    /// 全局设置和公共操作
    /// </summary>
    public static class GlobalCommonOperation
    {
        public static string strStartGeneralVersion = "";
        public static string strStartWebApi = "";
        public static string strWebApiUrl = "";
        public static string strTargetDbType = "";

        /// <summary>
        /// 只含这一行的表(结构同原表)
        /// </summary>
        public static DataTable ConvertDataRowToTable(DataRow dr)
        {
            // Clone copies only the schema, so ImportRow leaves a table that holds this row alone,
            // with its values and row state.
            DataTable dt = dr.Table.Clone();
            dt.ImportRow(dr);
            return dt;
        }
    }
}
