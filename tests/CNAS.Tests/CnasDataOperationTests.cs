/*
 * Integration tests for the CNAS database operations against a live server reached through
 * TestSupport. They cover connection checks, table listing, a table's schema and column lengths,
 * inserts and the MAC allow-list check. Port 3309 is used where no server answers, and the tests
 * pin how each operation answers there instead of throwing.
 */
using System;
using System.Data;
using System.Linq;
using CNAS_DBSync;
using Xunit;

namespace CNAS.Tests
{
    public class CnasDataOperationTests
    {
        /// <summary>
        /// xUnit builds a new class instance for every fact, so each test gets its own operation
        /// object and no state carries between facts.
        /// </summary>
        private readonly ICnasDataOperation oper = CnasDataOperationFact.CnasDataOperation();

        [Fact]
        public void TestConnect_TrueOnlyForRightSettingsAndPort()
        {
            var db = TestSupport.DbInfo();
            Assert.True(oper.TestConnect(db.DBHost, db.DBName, db.DBUser, db.DBPwd, db.DBPort));
            // Only the right password on the right port connects; a wrong password or a wrong port
            // each gives false.
            Assert.False(oper.TestConnect(db.DBHost, db.DBName, db.DBUser, "wrong", db.DBPort));
            Assert.False(oper.TestConnect(db.DBHost, db.DBName, db.DBUser, db.DBPwd, "3309"));
        }

        [Fact]
        public void TablesStructAndLengths_ComeFromTheCnasDatabase()
        {
            TestSupport.CreateResultTable("t_struct");
            var item = TestSupport.Item("t_struct");
            // Column 0 of each row holds a table name. cnas_client_mac must be listed next to the
            // test tables, since the MAC check reads it.
            var names = oper.GetAllCNASTablesName(item).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            Assert.Contains("t_struct", names);
            Assert.Contains("cnas_client_mac", names);

            var dtStruct = oper.GetCNASTablesStruct("t_struct", item);
            // The schema table has the created table's columns in order with their types and no
            // rows, so a caller can fill it and pass it to InsertDataToCNASTable.
            Assert.Equal(new[] { "Id", "SampleNo", "Result", "TestTime" }, dtStruct.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(typeof(DateTime), dtStruct.Columns["TestTime"].DataType);
            Assert.Empty(dtStruct.Rows);

            // Rows are keyed by ColumnName. ColumnLength holds the declared length for a sized
            // column, 10 for SampleNo, and DBNull for a DateTime column.
            var lengths = oper.GetCNASTableTypeLenth("t_struct", item).Rows.Cast<DataRow>().ToDictionary(r => r["ColumnName"].ToString());
            Assert.Equal(10L, Convert.ToInt64(lengths["SampleNo"]["ColumnLength"]));
            Assert.Equal(DBNull.Value, lengths["TestTime"]["ColumnLength"]);
        }

        [Fact]
        public void InsertDataToCNASTable_InsertsMappedFieldsAndReturnsCount()
        {
            TestSupport.CreateResultTable("t_insert");
            var item = TestSupport.Item("t_insert");
            var dt = oper.GetCNASTablesStruct("t_insert", item);
            // Id is passed as DBNull and left to the server; the GROUP_CONCAT below, ordered by
            // Id, expects those Ids to follow insert order.
            dt.Rows.Add(DBNull.Value, "S001", 1.5m, new DateTime(2026, 1, 10));
            dt.Rows.Add(DBNull.Value, "S002", 2.25m, new DateTime(2026, 3, 5));

            // The return value is the number of rows inserted, here 2 for 2 added rows.
            Assert.Equal(2, oper.InsertDataToCNASTable(dt, item));
            Assert.Equal("S001,S002", TestSupport.Sql("SELECT GROUP_CONCAT(SampleNo ORDER BY Id) FROM t_insert"));
            // 2.25 comes back as the same decimal, so the Result column keeps both decimals.
            Assert.Equal(2.25m, TestSupport.Sql("SELECT Result FROM t_insert WHERE SampleNo='S002'"));
        }

        [Fact]
        public void UnreachableServer_GivesEmptyTablesAndMinusOne()
        {
            // This is the same table but on the unreachable port. The calls answer with an empty
            // table list, a schema with zero columns, -1 from the insert and false from the MAC
            // check.
            var item = TestSupport.Item("t_insert", TestSupport.DbInfo(strPort: "3309"));
            Assert.Empty(oper.GetAllCNASTablesName(item).Rows);
            Assert.Equal(0, oper.GetCNASTablesStruct("t_insert", item).Columns.Count);
            var dt = new DataTable();
            dt.Columns.Add("SampleNo");
            dt.Rows.Add("S001");
            Assert.Equal(-1, oper.InsertDataToCNASTable(dt, item));
            Assert.False(oper.CheckMacMessage(item.SyncTargetDBInfo, "AA-BB-CC-DD-EE-01"));
        }

        [Fact]
        public void CheckMacMessage_TrueOnlyForAllowedMachines()
        {
            // The allow-list is reset to one address so the result depends only on this row. Only
            // an exact match passes: an address differing in its last byte gives false.
            TestSupport.Sql("DELETE FROM cnas_client_mac");
            TestSupport.Sql("INSERT INTO cnas_client_mac (MacAddress) VALUES ('AA-BB-CC-DD-EE-01')");
            Assert.True(oper.CheckMacMessage(TestSupport.DbInfo(), "AA-BB-CC-DD-EE-01"));
            Assert.False(oper.CheckMacMessage(TestSupport.DbInfo(), "AA-BB-CC-DD-EE-02"));
        }
    }
}
