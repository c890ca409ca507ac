/*
 * Starts a Windows Forms sync client: it loads format settings into shared static fields, runs an
 * availability check, and then gates the main window behind activation and an operation-password
 * dialog. CheckAvailability reports failure only through its ref string, and Main stops on any
 * non-empty message. The check ends early for the general-platform setting; otherwise it tests the
 * CNAS database connection and then checks the local MAC against that database.
 */
using System;
using System.Windows.Forms;
using CnasSynchronusClient;
using CNAS_DBSync;
using CnasSynchrousModel;

namespace CNAS_RunSync
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // An empty string means success, since CheckAvailability assigns a message only when a
            // check fails.
            string strErrorMsg = "";
            CheckAvailability(ref strErrorMsg);
            if (strErrorMsg != "")
            {
                MessageBox.Show(strErrorMsg);
                return;
            }

            // When activation is not confirmed, the activation dialog must return OK before the
            // same password step used by the other branch is reached.
            if (new ActivationForm().CheckActivation() == false)
            {
                using (ActivationForm newStartFrm = new ActivationForm())
                {
                    if (newStartFrm.ShowDialog() == DialogResult.OK)
                    {
                        frmOperationPwd fPwd = new frmOperationPwd();
                        if (fPwd.ShowDialog() == DialogResult.OK)
                        {
                            Application.Run(new frmSynchrousMain());
                        }
                    }
                }
            }
            else
            {
                frmOperationPwd fPwd = new frmOperationPwd();
                if (fPwd.ShowDialog() == DialogResult.OK)
                {
                    Application.Run(new frmSynchrousMain());
                }
            }
        }

        /// <summary>
        /// 检查
        /// </summary>
        /// <param name="strErrorMsg"></param>
        public static void CheckAvailability(ref string strErrorMsg)
        {
            SystemFormatConfig sysFormatConfig = FileOperation.GetSystemFormatConfigData();
            // The settings are copied into shared static fields before the early return, so they
            // are set even for the general-platform version.
            GlobalCommonOperation.strStartGeneralVersion = sysFormatConfig.StartGeneralVersion;
            GlobalCommonOperation.strStartWebApi = sysFormatConfig.StartWebApi;
            GlobalCommonOperation.strWebApiUrl = sysFormatConfig.WebApiUrl;
            GlobalCommonOperation.strTargetDbType = sysFormatConfig.TargetDBType;

            if (GlobalCommonOperation.strStartGeneralVersion == "1")//用于通用平台版本
            {
                return;
            }
            else
            {

                //检测数据库连接是否正常
                DataBaseInfo dbInfo = null;

                if (GlobalCommonOperation.strStartWebApi != "1")
                {
                    dbInfo = FileOperation.GetLocalCnasDB();
                }
                else
                {
                    // In web API mode only DataBaseCode is filled in, so host, name, user,
                    // password and port reach TestConnect unset.
                    dbInfo = new DataBaseInfo { DataBaseCode = "cnas" };
                }

                if (CnasDataOperationFact.CnasDataOperation().TestConnect(dbInfo.DBHost, dbInfo.DBName, dbInfo.DBUser, dbInfo.DBPwd, dbInfo.DBPort) == false)
                {
                    strErrorMsg = "无法正常连接CNAS库，请先配置数据库连接。";
                    return;
                }

                //检测机器MAC是不在可用范围内
                string strLocalMac = CnasSynchronousCommon.ComputeMessage.getLocalMac(ref strErrorMsg);
                // getLocalMac writes its own error into the same ref string, which Main then shows
                // as is.
                if (strErrorMsg != "")
                {
                    return;
                }
                // The MAC check reuses the dbInfo chosen above, so it runs only after the
                // connection test passes.
                if (CnasDataOperationFact.CnasDataOperation().CheckMacMessage(dbInfo, strLocalMac) == false)
                {
                    strErrorMsg = "当前电脑没有使用权限，请联系管理员。";
                    return;
                }
            }
            
        }
    }
}
