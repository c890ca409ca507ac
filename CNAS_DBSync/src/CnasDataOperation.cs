/*
 * Gives the sync process access to a target database described by a SyncInstrumentItemInfo or a
 * DataBaseInfo. It can list tables, read a table's structure and column type lengths, insert a
 * DataTable, test a connection and check a MAC string. Every method builds a new BaseDAL, sets its
 * connection string from host, name, user, password and port, and then makes one call on it, so
 * nothing is kept between calls. Several public methods only forward to others, and CreateBaseDAL
 * holds the same setup that the first three methods write out inline.
 */
using System.Data;

namespace CNAS_DBSync
{
    public class CnasDataOperation : ICnasDataOperation
    {
        public DataTable GetCnasTables(SyncInstrumentItemInfo syncInstrument)
        {
            BaseDAL baseDAL = new BaseDAL();
            baseDAL.CreateConnectString(syncInstrument.SyncTargetDBInfo.DBHost,
                                        syncInstrument.SyncTargetDBInfo.DBName,
                                        syncInstrument.SyncTargetDBInfo.DBUser,
                                        syncInstrument.SyncTargetDBInfo.DBPwd,
                                        syncInstrument.SyncTargetDBInfo.DBPort);
            // The target user name is passed to GetTableNames as well as being part of the
            // connection string.
            return baseDAL.GetTableNames(syncInstrument.SyncTargetDBInfo.DBUser);

        }
        public DataTable GetCnasTableStruct(SyncInstrumentItemInfo syncInstrument)
        {
            BaseDAL baseDAL = new BaseDAL();
            baseDAL.CreateConnectString(syncInstrument.SyncTargetDBInfo.DBHost,
                                        syncInstrument.SyncTargetDBInfo.DBName,
                                        syncInstrument.SyncTargetDBInfo.DBUser,
                                        syncInstrument.SyncTargetDBInfo.DBPwd,
                                        syncInstrument.SyncTargetDBInfo.DBPort);
            // Only the first sync parameter's TargetTable is used, so an empty parameter list
            // makes this index throw.
            return baseDAL.GetTableStruct(syncInstrument.LstSyncPramas[0].TargetTable);
        }

        /// <summary>
        /// 将数据插入CNAS库
        /// </summary>
        public int InsertCnasTableData(DataTable dt, SyncInstrumentItemInfo syncInstrument)
        {
            BaseDAL baseDAL = new BaseDAL();
            baseDAL.CreateConnectString(syncInstrument.SyncTargetDBInfo.DBHost,
                                        syncInstrument.SyncTargetDBInfo.DBName,
                                        syncInstrument.SyncTargetDBInfo.DBUser,
                                        syncInstrument.SyncTargetDBInfo.DBPwd,
                                        syncInstrument.SyncTargetDBInfo.DBPort);

            // The whole parameter list goes to InsertCnasData, and its int result is returned
            // unchanged.
            return baseDAL.InsertCnasData(dt, syncInstrument.LstSyncPramas);
        }

        /// <summary>
        /// 测试CNAS服务器的连接
        /// </summary>
        /// <param name="strHost">DBHost</param>
        /// <param name="strName">DBName</param>
        /// <param name="strUser">User</param>
        /// <param name="strPwd">Pwd</param>
        /// <param name="strPort">Port</param>
        public bool TestCnasLink(string strHost, string strName, string strUser, string strPwd, string strPort)
        {
            BaseDAL baseDAL = new BaseDAL();
            baseDAL.CreateConnectString(strHost, strName, strUser, strPwd, strPort);
            // The result comes from LinkCnasTest on the new connection string, and no connection
            // is kept for later calls.
            return baseDAL.LinkCnasTest();
        }

        public bool TestConnect(string strHost, string strName, string strUser, string strPwd, string strPort)
        {
            // Forwards unchanged to TestCnasLink.
            return TestCnasLink(strHost, strName, strUser, strPwd, strPort);
        }

        public DataTable GetAllCNASTablesName(SyncInstrumentItemInfo syncitem)
        {
            return GetCnasTables(syncitem);
        }

        public DataTable GetCNASTablesStruct(string strTableName, SyncInstrumentItemInfo syncitem)
        {
            // Unlike GetCnasTableStruct, the table name comes from the caller instead of the first
            // sync parameter.
            return CreateBaseDAL(syncitem.SyncTargetDBInfo).GetTableStruct(strTableName);
        }

        public int InsertDataToCNASTable(DataTable dt, SyncInstrumentItemInfo syncitem)
        {
            return InsertCnasTableData(dt, syncitem);
        }

        public DataTable GetCNASTableTypeLenth(string strTableName, SyncInstrumentItemInfo syncitem)
        {
            return CreateBaseDAL(syncitem.SyncTargetDBInfo).GetTableTypeLenth(strTableName);
        }

        public bool CheckMacMessage(DataBaseInfo dbInfo, string strMac)
        {
            // Takes database info directly instead of a sync item, so the MAC can be checked
            // against any configured database.
            return CreateBaseDAL(dbInfo).CheckMac(strMac);
        }

        /// <summary>
        /// Returns a BaseDAL with only its connection string set, and the caller then makes the
        /// actual query on it.
        /// </summary>
        private static BaseDAL CreateBaseDAL(DataBaseInfo dbInfo)
        {
            BaseDAL baseDAL = new BaseDAL();
            baseDAL.CreateConnectString(dbInfo.DBHost, dbInfo.DBName, dbInfo.DBUser, dbInfo.DBPwd, dbInfo.DBPort);
            return baseDAL;
        }

    }
}
