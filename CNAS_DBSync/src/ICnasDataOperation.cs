using System.Data;

namespace CNAS_DBSync
{
    /// <summary>
    /// CNAS数据操作Interface，包括对原始数据的读、写操作
    /// </summary>
    public interface ICnasDataOperation
    {
        /// <summary>
        /// 测试MySql数据库是否能连通;
        /// </summary>
        /// <param name="strHost"></param>
        /// <param name="strName"></param>
        /// <param name="strUser"></param>
        /// <param name="strPwd"></param>
        /// <param name="strPort"></param>
        /// <returns></returns>
        bool TestConnect(string strHost, string strName, string strUser, string strPwd, string strPort);

        /// <summary>
        /// 获取CNAS数据库中的表名
        /// </summary>
        /// <param name="syncitem"></param>
        /// <returns>返回一个DataTable</returns>
        DataTable GetAllCNASTablesName(SyncInstrumentItemInfo syncitem);

        /// <summary>
        /// 获取指定CNAS表名的数据表中的表结构列名
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="syncitem"></param>
        /// <returns></returns>
        DataTable GetCNASTablesStruct(string strTableName, SyncInstrumentItemInfo syncitem);

        /// <summary>
        /// 向CNAS数据表中插入数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="syncitem"></param>
        /// <returns></returns>
        int InsertDataToCNASTable(DataTable dt, SyncInstrumentItemInfo syncitem);

        /// <summary>
        /// 获取指定CNAS表中的列长度限制
        /// </summary>
        /// <param name="strTableName"></param>
        /// <param name="syncitem"></param>
        /// <returns></returns>
        DataTable GetCNASTableTypeLenth(string strTableName,SyncInstrumentItemInfo syncitem) ;

        /// <summary>
        /// 检查MAC地址是否在CNAS库允许使用的电脑中
        /// </summary>
        /// <param name="dbInfo"></param>
        /// <param name="strMac"></param>
        /// <returns></returns>
        bool CheckMacMessage(DataBaseInfo dbInfo, string strMac);
        

    }
}
