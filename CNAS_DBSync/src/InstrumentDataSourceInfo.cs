namespace CNAS_DBSync
{
    ///<summary>
    ///仪器数据源
    ///</summary>
    public class InstrumentDataSourceInfo
    {
        ///<summary>
        ///仪器数据库类型
        ///</summary>
        public DataSourceType InstrumentDataSourceType { get; set; }

        ///<summary>
        ///用户名
        ///</summary>
        public string UserId { get; set; }
        ///<summary>
        ///用户密码
        ///</summary>
        public string UserPwd { get; set; }

        ///<summary>
        ///如果类型是Access、Excel、SQLLite，则该属性是指文件路径
        ///</summary>
        public string LocalPath { get; set; }
       
    }
}
