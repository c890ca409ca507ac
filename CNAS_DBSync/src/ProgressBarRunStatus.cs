using System.Windows.Forms;

namespace CNAS_DBSync
{
    /// <summary>
    /// 设置单次进度条操作状态的枚举值
    /// </summary>
    public enum ProgressBarRunStatus
    {
        /// <summary>
        /// None is zero, so an unset status defaults to idle.
        /// </summary>
        None = 0,//进度条空闲状态；状态初值
        Start = 1,//启动进度条；
        Pause = 2,//暂停
        GoOn = 3,//继续
        Stop = 4,//停止
        Close = 5,//关闭
    }
}
