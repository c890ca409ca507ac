/*
 * Loads instrument data files into DataTables keyed by table name. Each subclass reads every table
 * of its source in GetInstrumentData: Excel sheets through ExcelDataReader, Access tables over
 * ODBC and SQLite tables through Mono.Data.Sqlite. GetInstrumentDataByDate reuses that full load
 * and filters one table by a date column, so StrTableName, StrDateField and StrBeginTime must be
 * set first. ReadTables and Fill are the shared steps that name each table and run one adapter
 * fill.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.IO;
using System.Linq;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace CommonClass
{
    /// <summary>
    /// 仪器数据源：读取仪器文件中的全部表，或一张表中某时间之后的数据
    /// </summary>
    public abstract class InstrumentData
    {
        /// <summary>
        /// 按时间读取时的表名
        /// </summary>
        public string StrTableName { get; set; }
        /// <summary>
        /// 按时间读取时的日期列
        /// </summary>
        public string StrDateField { get; set; }
        /// <summary>
        /// 按时间读取时的开始时间(含)
        /// </summary>
        public string StrBeginTime { get; set; }

        /// <summary>
        /// 读取全部表，键为表名
        /// </summary>
        public abstract Dictionary<string, DataTable> GetInstrumentData();

        /// <summary>
        /// 读取表StrTableName中日期列不早于StrBeginTime的数据行；数据源中没有该表时为空表
        /// </summary>
        public DataTable GetInstrumentDataByDate()
        {
            // Every call reads the whole source again. A table that is not present yields an empty
            // table with no columns.
            if (!GetInstrumentData().TryGetValue(StrTableName, out DataTable dtAll))
                return new DataTable();
            // The begin time is parsed with the current culture, and unreadable text throws here.
            // A null value becomes DateTime.MinValue, so every row with a readable date passes.
            DateTime dtBegin = Convert.ToDateTime(StrBeginTime);
            // Clone copies the columns without any rows, so ImportRow can add just the matching
            // rows.
            DataTable dtResult = dtAll.Clone();
            foreach (DataRow dr in dtAll.Rows)
            {
                // The bound is inclusive, and a cell that does not parse as a date drops its row.
                // StrDateField must name a column, or the indexer throws.
                if (DateTime.TryParse(Convert.ToString(dr[StrDateField]), out DateTime dtValue) && dtValue >= dtBegin)
                    dtResult.ImportRow(dr);
            }
            return dtResult;
        }

        /// <summary>
        /// 逐张读入表，键为表名
        /// </summary>
        protected static Dictionary<string, DataTable> ReadTables(IEnumerable<string> lstTable, Func<string, DataTable> fillTable)
        {
            Dictionary<string, DataTable> dictTables = new Dictionary<string, DataTable>();
            foreach (string strTable in lstTable)
            {
                DataTable dt = fillTable(strTable);
                dt.TableName = strTable;
                // If a name repeats, the table read last is the one kept.
                dictTables[strTable] = dt;
            }
            return dictTables;
        }

        /// <summary>
        /// Fill opens and closes a connection that is closed, but leaves an open one open, so
        /// callers can keep reusing theirs.
        /// </summary>
        protected static DataTable Fill(DbDataAdapter adapter)
        {
            DataTable dt = new DataTable();
            adapter.Fill(dt);
            return dt;
        }
    }

    /// <summary>
    /// Excel仪器数据(.xlsx/.xls)，每个工作表一张表，首行为列名
    /// </summary>
    public class ExcelInstrumentData : InstrumentData
    {
        private readonly string strPath;

        public ExcelInstrumentData(string strPath)
        {
            this.strPath = strPath;
        }

        public override Dictionary<string, DataTable> GetInstrumentData()
        {
            Dictionary<string, DataTable> dictTables = new Dictionary<string, DataTable>();
            // FileShare.ReadWrite allows reading a file that another program still holds open for
            // writing.
            using (FileStream stream = File.Open(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                // Each sheet is first gathered as raw rows, because column types are chosen only
                // once all rows are seen. NextResult then moves on to the next sheet.
                do
                {
                    List<object[]> lstRows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                            values[i] = reader.GetValue(i);
                        lstRows.Add(values);
                    }
                    dictTables[reader.Name] = CreateTable(reader.Name, lstRows);
                } while (reader.NextResult());
            }
            return dictTables;
        }

        /// <summary>
        /// 首行为列名；列类型取该列非空值的类型，类型不一时为string
        /// </summary>
        private static DataTable CreateTable(string strName, List<object[]> lstRows)
        {
            DataTable dt = new DataTable(strName);
            // An empty sheet gives a table with no columns.
            if (lstRows.Count <= 0)
                return dt;
            for (int i = 0; i < lstRows[0].Length; i++)
            {
                // Types come from the data rows only. For example, 1.5, 2.0 and null give double,
                // while 1.5 mixed with text, or an all-null column, gives string.
                List<Type> lstType = lstRows.Skip(1).Where(r => r[i] != null).Select(r => r[i].GetType()).Distinct().ToList();
                // Repeated header names make Add throw DuplicateNameException.
                dt.Columns.Add(Convert.ToString(lstRows[0][i]), lstType.Count == 1 ? lstType[0] : typeof(string));
            }
            foreach (object[] values in lstRows.Skip(1))
                dt.Rows.Add(values.Select(v => v ?? DBNull.Value).ToArray());
            return dt;
        }
    }

    /// <summary>
    /// Access仪器数据(.mdb)，通过ODBC的Access驱动读取
    /// </summary>
    public class AccessInstrumentData : InstrumentData
    {
        private readonly string strConnect;

        public AccessInstrumentData(string strPath, string strUser, string strPwd)
        {
            // Doubled braces print as literal braces through string.Format, which the driver name
            // needs.
            strConnect = string.Format("Driver={{Microsoft Access Driver (*.mdb)}};DBQ={0};Uid={1};Pwd={2};", strPath, strUser, strPwd);
        }

        public override Dictionary<string, DataTable> GetInstrumentData()
        {
            using (OdbcConnection conn = new OdbcConnection(strConnect))
            {
                conn.Open();
                List<string> lstTable;
                try
                {
                    // Only entries whose type is TABLE are kept, so other entries in the schema
                    // listing are left out.
                    lstTable = conn.GetSchema("Tables").Rows.Cast<DataRow>().Where(r => Convert.ToString(r["TABLE_TYPE"]) == "TABLE")
                                   .Select(r => Convert.ToString(r["TABLE_NAME"])).ToList();
                }
                catch (Exception)
                {
                    // Mono的ODBC不提供架构信息，改读系统表
                    lstTable = Fill(new OdbcDataAdapter("SELECT Name FROM MSysObjects WHERE Type=1 AND Flags=0", conn)).Rows.Cast<DataRow>()
                                   .Select(r => Convert.ToString(r[0])).ToList();
                }
                // All tables are read over the one open connection. The filled tables stay usable
                // after the connection closes.
                return ReadTables(lstTable, strTable => Fill(new OdbcDataAdapter(string.Format("SELECT * FROM [{0}]", strTable), conn)));
            }
        }
    }

    /// <summary>
    /// SQLite仪器数据(.db)
    /// </summary>
    public class SQLiteInstrumentData : InstrumentData
    {
        private readonly string strConnect;

        public SQLiteInstrumentData(string strPath, string strUser, string strPwd)
        {
            // SQLite没有用户名；密码只在设置时传给驱动
            strConnect = "Data Source=" + strPath + ";Read Only=True;" + (string.IsNullOrEmpty(strPwd) ? "" : "Password=" + strPwd + ";");
        }

        public override Dictionary<string, DataTable> GetInstrumentData()
        {
            using (SqliteConnection conn = new SqliteConnection(strConnect))
            {
                conn.Open();
                // Names beginning with sqlite_ belong to the engine itself and are skipped.
                DataTable dtNames = Fill(new SqliteDataAdapter("SELECT name FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite_%'", conn));
                // Names are double-quoted with inner quotes doubled, so names containing spaces or
                // quotes still read.
                return ReadTables(dtNames.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])),
                                  strTable => Fill(new SqliteDataAdapter(string.Format("SELECT * FROM \"{0}\"", strTable.Replace("\"", "\"\"")), conn)));
            }
        }
    }
}
