using System.Collections.Generic;

namespace CNAS_DBSync
{
    ///<summary>
    ///同步仪器业务实体类
    ///</summary>
    public class SyncInstrumentItemInfo
    {
        ///<summary>
        ///仪器编号
        ///</summary>
        public string GUID { get; set; }
        ///<summary>
        ///仪器代码
        ///</summary>
        public string Code { get; set; }
        ///<summary>
        ///仪器数据源
        ///</summary>
        public InstrumentDataSourceInfo SyncInstrumentDSInfo { get; set; }

        ///<summary>
        ///目标数据库
        ///</summary>
        public DataBaseInfo SyncTargetDBInfo { get; set; }

        ///<summary>
        ///需要同步的参数项
        ///</summary>
        public List<SyncParamasInfo> LstSyncPramas { get; set; }
        
    }
}
