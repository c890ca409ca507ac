/*
 * Maps a data source type to its InstrumentData reader, reading args by position as path, user and
 * password. Excel uses only the path. Access and SQLite need all three values, so a shorter array
 * throws IndexOutOfRangeException.
 */
using System;
using CommonClass;

namespace CNAS_DBSync
{
    /// <summary>
    /// 仪器数据源工厂
    /// </summary>
    public static class InstrumentDataFact
    {
        /// <summary>
        /// 按数据源类型创建读取对象，参数依次为：文件路径、用户名、密码
        /// </summary>
        public static InstrumentData CreateInstrumentDataSource(DataSourceType dataSourceType, object[] args)
        {
            switch (dataSourceType)
            {
                case DataSourceType.Excel:
                    return new ExcelInstrumentData(Convert.ToString(args[0]));
                case DataSourceType.Access:
                    return new AccessInstrumentData(Convert.ToString(args[0]), Convert.ToString(args[1]), Convert.ToString(args[2]));
                case DataSourceType.SQLLite:
                    return new SQLiteInstrumentData(Convert.ToString(args[0]), Convert.ToString(args[1]), Convert.ToString(args[2]));
                // Any other enum value fails at once instead of returning null.
                default:
                    throw new NotSupportedException("不支持的仪器数据源类型：" + dataSourceType);
            }
        }
    }
}
