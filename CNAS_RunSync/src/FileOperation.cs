/*
 * Loads settings from JSON files in the Config folder under the program's base directory, using
 * Newtonsoft.Json. Each reader opens its file on every call, so a missing file or invalid JSON
 * throws to the caller. The per-instrument reader is the exception: it returns null when its file
 * is absent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CNAS_DBSync;
using CnasSynchrousModel;
using Newtonsoft.Json;

namespace CnasSynchronusClient
{
    /// <summary>
    /// 读取程序目录下Config文件夹中的设置(JSON)
    /// </summary>
    public static class FileOperation
    {
        private static string ConfigPath(string strFileName)
        {
            // BaseDirectory is used rather than the working directory, so the files are found
            // however the program is started.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", strFileName);
        }

        private static T ReadConfig<T>(string strFileName)
        {
            return JsonConvert.DeserializeObject<T>(File.ReadAllText(ConfigPath(strFileName), Encoding.UTF8));
        }

        /// <summary>
        /// 系统设置
        /// </summary>
        public static SystemFormatConfig GetSystemFormatConfigData()
        {
            return ReadConfig<SystemFormatConfig>("SystemFormatConfig.json");
        }

        /// <summary>
        /// 某仪器自己的设置，没有时返回null
        /// </summary>
        public static SystemFormatConfig GetSystemFormatConfigData(string strCode)
        {
            // For code ABC the file is SystemFormatConfig.ABC.json, beside the shared settings
            // file.
            string strFileName = string.Format("SystemFormatConfig.{0}.json", strCode);
            return File.Exists(ConfigPath(strFileName)) ? ReadConfig<SystemFormatConfig>(strFileName) : null;
        }

        /// <summary>
        /// 本地配置的CNAS库
        /// </summary>
        public static DataBaseInfo GetLocalCnasDB()
        {
            return ReadConfig<DataBaseInfo>("LocalCnasDB.json");
        }

        /// <summary>
        /// 配置的仪器同步项；文件的相对路径以程序目录为准
        /// </summary>
        public static List<SyncInstrumentItemInfo> GetSyncInstrumentItems()
        {
            List<SyncInstrumentItemInfo> lstItems = ReadConfig<List<SyncInstrumentItemInfo>>("SyncInstruments.json");
            foreach (SyncInstrumentItemInfo item in lstItems)
            {
                // A relative LocalPath is resolved against the program directory. An absolute path
                // stays as it is, because Path.Combine returns the second path when it is rooted.
                // Items without data source info or a path are left untouched.
                if (!string.IsNullOrEmpty(item.SyncInstrumentDSInfo?.LocalPath))
                    item.SyncInstrumentDSInfo.LocalPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, item.SyncInstrumentDSInfo.LocalPath);
            }
            return lstItems;
        }
    }
}
