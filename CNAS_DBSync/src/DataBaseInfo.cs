namespace CNAS_DBSync
{
    ///<summary>
    ///CNAS数据库连接信息
    ///</summary>
    public class DataBaseInfo
    {
        ///<summary>
        ///服务器地址
        ///</summary>
        public string DBHost { get; set; }
        ///<summary>
        ///数据库名
        ///</summary>
        public string DBName { get; set; }
        ///<summary>
        ///用户名
        ///</summary>
        public string DBUser { get; set; }
        ///<summary>
        ///用户密码
        ///</summary>
        public string DBPwd { get; set; }
        ///<summary>
        ///端口，空值为服务器默认端口
        ///</summary>
        public string DBPort { get; set; }
        ///<summary>
        ///数据库编码
        ///</summary>
        public string DataBaseCode { get; set; }
    }
}
