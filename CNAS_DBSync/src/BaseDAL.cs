/*
 * Wraps the CNAS MySQL database. CreateConnectString must run first, because it stores the
 * connection string that every connecting method reads. Reads go through Query, which opens a
 * connection per call and turns any failure into an empty DataTable, so an error looks the same as
 * no rows. InsertCnasData keeps one connection open for all rows and reports an unreachable server
 * as -1.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace CNAS_DBSync
{
    /// <summary>
    /// CNAS数据库(MySQL)访问类
    /// </summary>
    public class BaseDAL
    {
        private string strConnect = "";

        /// <summary>
        /// 生成连接字符串，端口为空时使用服务器默认端口
        /// </summary>
        public void CreateConnectString(string strHost, string strName, string strUser, string strPwd, string strPort = "")
        {
            MySqlConnectionStringBuilder builder = new MySqlConnectionStringBuilder
            {
                Server = strHost ?? "",
                Database = strName ?? "",
                UserID = strUser ?? "",
                Password = strPwd ?? "",
                CharacterSet = "utf8mb4"
            };
            // An empty port keeps the builder's default. A non-numeric port makes Convert.ToUInt32
            // throw before strConnect is assigned, so the previous connection string stays.
            if (!string.IsNullOrEmpty(strPort))
                builder.Port = Convert.ToUInt32(strPort);
            strConnect = builder.ConnectionString;
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        public bool LinkCnasTest()
        {
            try
            {
                // True only means Open succeeded. The connection closes again at once, and any
                // exception, including a malformed connection string, gives false.
                using (MySqlConnection conn = new MySqlConnection(strConnect))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 获取该用户名下的表名
        /// </summary>
        public DataTable GetTableNames(string strUser)
        {
            // The value is matched against TABLE_SCHEMA, which in MySQL is a database name, and
            // the results are sorted by table name.
            return Query("SELECT TABLE_NAME FROM information_schema.TABLES WHERE TABLE_SCHEMA=@owner ORDER BY TABLE_NAME",
                         new MySqlParameter("@owner", strUser));
        }

        /// <summary>
        /// 获取表结构(只有列，没有数据行)
        /// </summary>
        public DataTable GetTableStruct(string strTableName)
        {
            // WHERE 1=0 returns no rows, but the adapter fill still builds the columns, so only
            // the table's structure comes back.
            return Query(string.Format("SELECT * FROM {0} WHERE 1=0", QuoteName(strTableName)));
        }

        /// <summary>
        /// 获取表中各列的名称、类型和长度限制
        /// </summary>
        public DataTable GetTableTypeLenth(string strTableName)
        {
            // DATABASE() limits this to the database named in the connection string. ColumnLength
            // is NULL for types that have no character length.
            return Query("SELECT COLUMN_NAME AS ColumnName, DATA_TYPE AS ColumnType, CHARACTER_MAXIMUM_LENGTH AS ColumnLength " +
                         "FROM information_schema.COLUMNS WHERE TABLE_SCHEMA=DATABASE() AND TABLE_NAME=@table ORDER BY ORDINAL_POSITION",
                         new MySqlParameter("@table", strTableName));
        }

        /// <summary>
        /// 检查MAC地址是否在允许使用的电脑中
        /// </summary>
        public bool CheckMac(string strMac)
        {
            // A failed query also yields no rows, so it reads the same as an unknown MAC.
            DataTable dt = Query("SELECT MacAddress FROM cnas_client_mac WHERE MacAddress=@mac", new MySqlParameter("@mac", strMac));
            return dt.Rows.Count > 0;
        }

        /// <summary>
        /// 逐行插入每行中配置的目标列，返回插入的行数；无法连接服务器时返回-1
        /// </summary>
        public int InsertCnasData(DataTable dt, List<SyncParamasInfo> lstSyncParams)
        {
            // Target fields are de-duplicated and kept only if dt has them. For example, mappings
            // to A, A and B over a dt holding only A give [A]. The table name comes from the first
            // mapping alone.
            List<string> lstField = lstSyncParams.Select(s => s.TargetField).Distinct().Where(f => dt.Columns.Contains(f)).ToList();
            if (lstSyncParams.Count <= 0 || lstField.Count <= 0)
                return 0;
            // For fields [A, B] this builds INSERT INTO `T` (`A`,`B`) VALUES (@p0,@p1). The loop
            // below then binds @p0 to dr[A] and @p1 to dr[B].
            string strSql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", QuoteName(lstSyncParams[0].TargetTable),
                                          string.Join(",", lstField.Select(QuoteName)),
                                          string.Join(",", lstField.Select((f, i) => "@p" + i)));
            MySqlConnection conn = new MySqlConnection(strConnect);
            try
            {
                conn.Open();
            }
            catch (Exception)
            {
                // The connection is disposed by hand here because the using block below has not
                // yet taken it over.
                conn.Dispose();
                return -1;
            }
            int iCount = 0;
            using (conn)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    using (MySqlCommand cmd = new MySqlCommand(strSql, conn))
                    {
                        for (int i = 0; i < lstField.Count; i++)
                            cmd.Parameters.AddWithValue("@p" + i, dr[lstField[i]]);
                        try
                        {
                            // A MySqlException skips just that row, so the count can be lower than
                            // dt.Rows.Count. Other exception types leave the method.
                            iCount += cmd.ExecuteNonQuery();
                        }
                        catch (MySqlException)
                        {
                            // 该行未插入，不计数
                        }
                    }
                }
            }
            return iCount;
        }

        /// <summary>
        /// 执行查询；连接或查询失败时返回空表
        /// </summary>
        private DataTable Query(string strSql, params MySqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            try
            {
                using (MySqlConnection conn = new MySqlConnection(strConnect))
                using (MySqlCommand cmd = new MySqlCommand(strSql, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    new MySqlDataAdapter(cmd).Fill(dt);
                }
            }
            catch (Exception)
            {
                dt = new DataTable();
            }
            return dt;
        }

        private static string QuoteName(string strName)
        {
            return "`" + (strName ?? "").Replace("`", "``") + "`";
        }
    }
}
