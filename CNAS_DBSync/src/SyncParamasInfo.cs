namespace CNAS_DBSync
{
    ///<summary>
    ///同步参数项：仪器数据源的表和列对应CNAS库的表和列
    ///</summary>
    public class SyncParamasInfo
    {
        ///<summary>
        ///仪器数据源表名
        ///</summary>
        public string SourceTable { get; set; }
        ///<summary>
        ///仪器数据源列名
        ///</summary>
        public string SourceField { get; set; }
        ///<summary>
        ///CNAS表名
        ///</summary>
        public string TargetTable { get; set; }
        ///<summary>
        ///CNAS列名
        ///</summary>
        public string TargetField { get; set; }
        ///<summary>
        ///是否为日期列
        ///</summary>
        public bool IfDateField { get; set; }
    }
}
