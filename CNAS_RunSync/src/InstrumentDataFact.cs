/*
 * Wraps the library factory so that a caller gets a reader for a configured instrument source that
 * already points at one table, date column and start time. The reader is then ready for a by-date
 * read.
 */
using CNAS_DBSync;
using CommonClass;

namespace CnasSynchronusClient
{
    /// <summary>
    /// 按时间读取仪器数据的工厂
    /// </summary>
    public static class InstrumentDataFact
    {
        /// <summary>
        /// 数据源对应的读取对象，其GetInstrumentDataByDate()返回表strTableName中strDateField不早于strBeginTime的数据
        /// </summary>
        public static InstrumentData CreateInstrumentDataSource(InstrumentDataSourceInfo dataSourceInfo, string strTableName, string strDateField, string strBeginTime)
        {
            // The argument array holds path, user id and password in that order, the same order
            // the tests pass for Access and SQLite sources.
            InstrumentData instrumentData = CNAS_DBSync.InstrumentDataFact.CreateInstrumentDataSource(dataSourceInfo.InstrumentDataSourceType,
                new object[] { dataSourceInfo.LocalPath, dataSourceInfo.UserId, dataSourceInfo.UserPwd });
            instrumentData.StrTableName = strTableName;
            instrumentData.StrDateField = strDateField;
            instrumentData.StrBeginTime = strBeginTime;
            return instrumentData;
        }
    }
}
