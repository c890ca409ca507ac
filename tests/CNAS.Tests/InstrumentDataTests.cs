/*
 * Reads one sample source of each kind through the library factory: an Excel workbook from the
 * config folder, an Access file shipped with the tests and a SQLite file built on the spot.
 * GetInstrumentData returns a dictionary of tables keyed by sheet or table name. The SQLite case
 * also sets table, date field and start time to check the by-date read.
 */
using System;
using System.IO;
using CNAS_DBSync;
using Mono.Data.Sqlite;
using Xunit;

namespace CNAS.Tests
{
    public class InstrumentDataTests
    {
        [Fact]
        public void Excel_ReturnsSheetsByNameWithTypedColumns()
        {
            // Excel takes only the path, while Access and SQLite take path, user and password.
            var data = InstrumentDataFact.CreateInstrumentDataSource(DataSourceType.Excel, new object[] { TestSupport.ConfigFile("YQ001.xlsx") });
            var dt = data.GetInstrumentData()["Results"];
            Assert.Equal(2, dt.Rows.Count);
            Assert.Equal("S002", dt.Rows[1]["SampleNo"]);
            // Excel cells come back typed, so TestTime is a DateTime column and is compared with a
            // DateTime value, not with text.
            Assert.Equal(typeof(DateTime), dt.Columns["TestTime"].DataType);
            Assert.Equal(new DateTime(2026, 3, 5, 8, 30, 0), dt.Rows[1]["TestTime"]);
        }

        /// <summary>Data/Monitor.mdb: an Access 2000 file from Debian's mrtg-contrib (GPL-2+), one table with one row.</summary>
        [Fact]
        public void Access_ReturnsTablesByNameWithRows()
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Monitor.mdb");
            var data = InstrumentDataFact.CreateInstrumentDataSource(DataSourceType.Access, new object[] { path, "", "" });
            var dt = data.GetInstrumentData()["Monitor_Authenticate"];
            Assert.Single(dt.Rows);
            // The value is looked for anywhere in ItemArray, so the assert does not depend on
            // column order.
            Assert.Contains("nobody@sunnyline.co.za", dt.Rows[0].ItemArray);
        }

        [Fact]
        public void Sqlite_ReturnsTablesAndRowsSinceATime()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (var conn = new SqliteConnection("Data Source=" + path))
            {
                conn.Open();
                // Two tables are created to show that every table in the file is returned, not
                // only the one that is mapped.
                new SqliteCommand("CREATE TABLE Results (SampleNo TEXT, Result REAL, TestTime DATETIME);" +
                                  "INSERT INTO Results VALUES ('S001', 1.5, '2026-01-10 09:00:00'), ('S002', 2.25, '2026-03-05 08:30:00');" +
                                  "CREATE TABLE Other (Id INTEGER)", conn).ExecuteNonQuery();
            }
            var data = InstrumentDataFact.CreateInstrumentDataSource(DataSourceType.SQLLite, new object[] { path, "", "" });
            var tables = data.GetInstrumentData();
            // Keys are compared as a sorted set because the dictionary's order is not fixed.
            Assert.Equal(new[] { "Other", "Results" }, new System.Collections.Generic.SortedSet<string>(tables.Keys));
            Assert.Equal(2, tables["Results"].Rows.Count);

            data.StrTableName = "Results";
            data.StrDateField = "TestTime";
            // The start time equals S002's time exactly, and that row alone comes back. The bound
            // is inclusive and the earlier S001 is left out.
            data.StrBeginTime = "2026-03-05 08:30:00";
            var since = data.GetInstrumentDataByDate();
            Assert.Single(since.Rows);
            Assert.Equal("S002", since.Rows[0]["SampleNo"]);
            File.Delete(path);
        }
    }
}
