/*
 * Sends program messages to one log4net logger named AppLog. Error writes at error level and
 * ServiceInfo at info level, with output governed by the configuration that the assembly attribute
 * loads.
 */
using log4net;

// log4net为整个程序配置一次：程序目录下的log4net.config，日志写入程序目录下的Log文件夹
[assembly: log4net.Config.XmlConfigurator(ConfigFile = "log4net.config")]

namespace CnasSynchronousCommon
{
    /// <summary>
    /// 程序日志
    /// </summary>
    public static class AppLog
    {
        private static readonly ILog log = LogManager.GetLogger("AppLog");

        public static void Error(string strMsg)
        {
            log.Error(strMsg);
        }

        public static void ServiceInfo(string strMsg)
        {
            log.Info(strMsg);
        }
    }
}
