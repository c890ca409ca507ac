namespace CNAS_DBSync
{
    ///<summary>
    ///仪器数据库类型
    ///</summary>
    public enum DataSourceType
    {
        ///<summary>
        ///空项
        ///</summary>
        None=0,

        ///<summary>
        ///Access数据库
        ///</summary>
        Access=1,
        
        ///<summary>
        ///Excel数据库
        ///</summary>
        Excel=2,
       

        ///<summary>
        ///SQLLite数据库
        ///</summary>
        SQLLite=3,

        ///<summary>
        ///SQL数据库
        ///</summary>
        SQL=4,
        




    }
}
