/*
 * UI tests for frmDatabaseParams, driven through TestSupport's control lookup, clicks and
 * message-box capture. One test walks a new item through a typed source path and CNAS settings, a
 * link test and a confirm, then checks what reaches both callbacks. The other checks that
 * confirming a switch to the Access tab clears the saved Excel path.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using CNAS_DBSync;
using Xunit;

namespace CNAS.Tests
{
    public class DatabaseParamsFormTests
    {
        [Fact]
        public void NewItem_TestLinkThenConfirm_HandsSettingsAndTablesToCaller()
        {
            var item = TestSupport.Item("t_any");
            item.SyncTargetDBInfo = null; // no CNAS settings yet
            // The callbacks keep what the form hands back on confirm, so the asserts can check
            // both the item and the tables read from the source.
            SyncInstrumentItemInfo handedItem = null;
            Dictionary<string, DataTable> handedTables = null;
            var form = new frmDatabaseParams(item)
            {
                InstrumentDelegate = i => handedItem = i,
                InstrumentItemData = d => handedTables = d
            };
            form.Show();
            // The Excel box starts from the item's saved path, and the host box below starts empty
            // because the item has no CNAS settings.
            Assert.Equal(item.SyncInstrumentDSInfo.LocalPath, TestSupport.Find<TextBox>(form, "txtInportExcel").Text);
            // a path typed in the box, not browsed, is the one read and handed on
            string typedPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            // A copy under a fresh name shows that the form reads the box's text when confirming,
            // not the path it was opened with.
            File.Copy(item.SyncInstrumentDSInfo.LocalPath, typedPath);
            TestSupport.Find<TextBox>(form, "txtInportExcel").Text = typedPath;
            Assert.Equal("", TestSupport.Find<TextBox>(form, "txtDBHost").Text);

            var db = TestSupport.DbInfo();
            TestSupport.Find<TextBox>(form, "txtDBHost").Text = db.DBHost;
            TestSupport.Find<TextBox>(form, "txtDBName").Text = db.DBName;
            TestSupport.Find<TextBox>(form, "txtDBUser").Text = db.DBUser;
            TestSupport.Find<TextBox>(form, "txtDBPwd").Text = "wrong";
            // The port is padded with spaces, yet the saved port below equals the bare value, so
            // the form trims it.
            TestSupport.Find<TextBox>(form, "txtPort").Text = " " + db.DBPort + " ";
            var btnTest = TestSupport.Find<Button>(form, "btnCNASTestLink");
            // Each link test raises exactly one box: the wrong password gives the failure text and
            // the right one gives the success text.
            Assert.Equal(new[] { "连接失败！" }, TestSupport.CloseMessageBoxes(() => TestSupport.Click(btnTest)));
            TestSupport.Find<TextBox>(form, "txtDBPwd").Text = db.DBPwd;
            Assert.Equal(new[] { "连接成功！" }, TestSupport.CloseMessageBoxes(() => TestSupport.Click(btnTest)));

            TestSupport.Click(TestSupport.Find<Button>(form, "btnOK"));
            // The same item object comes back, updated in place with the typed path, port and
            // password. The workbook's Results sheet gives 2 rows.
            Assert.Same(item, handedItem);
            Assert.Equal(typedPath, handedItem.SyncInstrumentDSInfo.LocalPath);
            Assert.Equal(db.DBPort, handedItem.SyncTargetDBInfo.DBPort);
            Assert.Equal(db.DBPwd, handedItem.SyncTargetDBInfo.DBPwd);
            Assert.Equal(2, handedTables["Results"].Rows.Count);
        }

        [Fact]
        public void SwitchToAccess_ConfirmedClearsTheExcelPathNotTheAccessFields()
        {
            var form = new frmDatabaseParams(TestSupport.Item("t_any"));
            form.Show();
            // An Access path is typed first so the test can show that confirming clears only the
            // other source's saved value.
            TestSupport.Find<TextBox>(form, "txtAccessPath").Text = "a.mdb";
            var tabs = TestSupport.Find<TabControl>(form, "tabcDS");
            // Changing tab asks for confirmation because the item already holds an Excel path;
            // answering OK accepts the switch.
            var messages = TestSupport.CloseMessageBoxes(() => tabs.SelectedTab = tabs.TabPages["tabAccess"], answer: DialogResult.OK);
            Assert.Equal(new[] { "其他数据源存在已保存数据，继续将删除这些值，是否继续" }, messages);
            Assert.Equal("", TestSupport.Find<TextBox>(form, "txtInportExcel").Text);
            Assert.Equal("a.mdb", TestSupport.Find<TextBox>(form, "txtAccessPath").Text);
            // The form's item takes the Access source type at once, not only when the form is
            // closed.
            Assert.Equal(DataSourceType.Access, form.syncInstrumentItem.SyncInstrumentDSInfo.InstrumentDataSourceType);
        }
    }
}
