/*
 * Hands out the CNAS data operation object that the startup checks use to test the connection and
 * the machine's MAC.
 */
namespace CNAS_DBSync
{
    /// <summary>
    /// CNAS数据操作工厂
    /// </summary>
    public static class CnasDataOperationFact
    {
        /// <summary>
        /// 返回程序使用的CNAS数据操作对象
        /// </summary>
        public static ICnasDataOperation CnasDataOperation()
        {
            // Each call builds a new instance, so the connection test and the MAC check in Program
            // each get their own.
            return new CnasDataOperation();
        }
    }
}
