namespace CnasSynchrousModel
{
    /// <summary>
    /// 系统设置(Config/SystemFormatConfig.json；某仪器自己的设置在Config/SystemFormatConfig.仪器编号.json)
    /// </summary>
    public class SystemFormatConfig
    {
        /// <summary>
        /// "1"为通用平台版本，启动时不检查CNAS库和MAC
        /// </summary>
        public string StartGeneralVersion { get; set; }
        /// <summary>
        /// "1"为启用WebApi
        /// </summary>
        public string StartWebApi { get; set; }
        /// <summary>
        /// WebApi地址
        /// </summary>
        public string WebApiUrl { get; set; }
        /// <summary>
        /// 目标数据库类型
        /// </summary>
        public string TargetDBType { get; set; }
        /// <summary>
        /// 显示多少天内的数据，如"-7"为最近7天
        /// </summary>
        public string ShowDelayDays { get; set; }
        /// <summary>
        /// 操作密码
        /// </summary>
        public string OperationPwd { get; set; }
    }
}
