/*
 * End-to-end tests of the sync client's screens. They cover the operation password form, the main
 * window's tabs and uploads of ticked rows from ucSynchrousMain into the CNAS database. They also
 * cover find and cancel, conversion errors, half-to-even rounding of one column and the order of
 * Program.CheckAvailability's checks. TestSupport closes the message boxes an action raises and
 * collects their texts. The upload-time cache, the log and the config files all live under the
 * program's base directory.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CNAS_DBSync;
using CNAS_RunSync;
using Xunit;

namespace CNAS.Tests
{
    public class RunSyncTests
    {
        /// <summary>
        /// Ticks the given row indexes in the checkbox column, cell 0, then clicks upload and
        /// returns the text of each message box shown. With no indexes, nothing is ticked.
        /// </summary>
        private static List<string> Upload(ucSynchrousMain uc, params int[] rows)
        {
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            foreach (int i in rows)
                dgv.Rows[i].Cells[0].Value = true;
            return TestSupport.CloseMessageBoxes(() => TestSupport.Click(TestSupport.Find<Button>(uc, "btnRunData")));
        }

        [Fact]
        public void OperationPwd_OnlyTheConfiguredPasswordGivesOk()
        {
            var form = new frmOperationPwd();
            form.Show();
            var txtPwd = TestSupport.Find<TextBox>(form, "txtPwd");
            // An empty entry and a wrong entry both keep the form visible with the error text.
            // Only the configured password sets DialogResult to OK and hides the form.
            foreach (string pwd in new[] { "", "wrong" })
            {
                txtPwd.Text = pwd;
                TestSupport.Click(TestSupport.Find<Button>(form, "btnOK"));
                Assert.True(form.Visible);
                Assert.Equal("操作密码错误，请重新输入！", TestSupport.Find<Label>(form, "lblMsg").Text);
            }
            txtPwd.Text = "123456";
            TestSupport.Click(TestSupport.Find<Button>(form, "btnOK"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.False(form.Visible);
        }

        [Fact]
        public void MainWindow_ShowsEachConfiguredInstrument()
        {
            var form = new frmSynchrousMain();
            form.Show();
            // Assert.Single requires the shipped config to list exactly one instrument, whose code
            // titles both the tab and the control's label.
            var tab = Assert.Single(TestSupport.Find<TabControl>(form, "tabInstruments").TabPages.Cast<TabPage>());
            Assert.Equal("YQ001", tab.Text);
            var uc = Assert.IsType<ucSynchrousMain>(Assert.Single(tab.Controls.Cast<Control>()));
            Assert.Equal("当前仪器：【YQ001】", TestSupport.Find<Label>(uc, "lblTitle").Text);
            Assert.EndsWith("YQ001.xlsx", TestSupport.Find<Label>(uc, "lblTitleMsg").Text);
            // its own ShowDelayDays (Config/SystemFormatConfig.YQ001.json) reaches back far enough for the sample rows
            Assert.Equal(new[] { "S002", "S001" }, TestSupport.Find<DataGridView>(uc, "dgvSyncData").Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SampleNo"].Value));
        }

        [Fact]
        public void Upload_SendsTickedRowsRecordsTimeAndShowsItOnNextLoad()
        {
            // Removing the cached upload time makes the later title check depend only on this
            // run's upload.
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Cache", "SyncTime.bin"));
            var item = TestSupport.SqliteItem("t_upload");
            var uc = TestSupport.Host(new ucSynchrousMain(item));
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            // The grid shows S002 first, so the ticked rows 0 and 1 below are S002 and S001.
            Assert.Equal(new[] { "S002", "S001" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SampleNo"].Value));

            var messages = Upload(uc, 0, 1);
            // A single summary box gives the success, failure and other counts, and the same text
            // is appended to the log box.
            Assert.Equal(new[] { "上传操作完成！其中成功2条，失败0条，其他0条。" }, messages);
            Assert.Equal("S001,S002", TestSupport.Sql("SELECT GROUP_CONCAT(SampleNo ORDER BY SampleNo) FROM t_upload"));
            Assert.Contains("上传操作完成！其中成功2条", TestSupport.Find<RichTextBox>(uc, "rtxtLog").Text);

            // A fresh control reads the upload time the first control recorded, and its title
            // starts with today's date.
            var next = TestSupport.Host(new ucSynchrousMain(item));
            Assert.StartsWith("最近上传时间：" + DateTime.Now.ToString("yyyy-MM-dd"), TestSupport.Find<Label>(next, "lblTitleLastUpdateTime").Text);
        }

        [Fact]
        public void Upload_ShippedSampleGoesIntoTheShippedSchemasTable()
        {
            // Uses the shipped instrument and its mappings but points the target at the test
            // database, so the mapped table instrument_result must exist there.
            TestSupport.Sql("DELETE FROM instrument_result");
            var item = CnasSynchronusClient.FileOperation.GetSyncInstrumentItems()[0];
            item.SyncTargetDBInfo = TestSupport.DbInfo();
            var uc = TestSupport.Host(new ucSynchrousMain(item));
            Assert.Equal(new[] { "上传操作完成！其中成功2条，失败0条，其他0条。" }, Upload(uc, 0, 1));
            Assert.Equal("S001,S002", TestSupport.Sql("SELECT GROUP_CONCAT(SampleNo ORDER BY SampleNo) FROM instrument_result"));
        }

        [Fact]
        public void FindKeepsMatchingRowsAndCancelClearsTicks()
        {
            var item = TestSupport.SqliteItem("t_find");
            // a configured field the source lacks keeps its empty column, the others keep theirs
            item.LstSyncPramas.Insert(1, new SyncParamasInfo { SourceTable = "Results", SourceField = "Missing", TargetTable = "t_find", TargetField = "C4" });
            var uc = TestSupport.Host(new ucSynchrousMain(item));
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            // SelectedValue names a grid column, and the 大于 condition with 2 keeps only the S002
            // row.
            TestSupport.Find<ComboBox>(uc, "cmbColumns").SelectedValue = "Result";
            TestSupport.Find<ComboBox>(uc, "combCondition").SelectedItem = "大于";
            TestSupport.Find<TextBox>(uc, "txtFind").Text = "2";
            TestSupport.Click(TestSupport.Find<Button>(uc, "btnFind"));
            Assert.Equal(new[] { "S002" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["SampleNo"].Value));

            dgv.Rows[0].Cells[0].Value = true;
            TestSupport.Click(TestSupport.Find<Button>(uc, "btnCancelFind"));
            // Cancelling the find unticks the rows, so the upload that follows has nothing ticked
            // and reports that there is no data.
            Assert.Equal(false, dgv.Rows[0].Cells[0].Value);
            Assert.Equal(new[] { "未能获得上传数据，请查询筛选后重试！" }, Upload(uc));

            // a source table the source lacks: no rows, and nothing to upload
            item.LstSyncPramas.ForEach(p => p.SourceTable = "NoSuchTable");
            Assert.Equal(new[] { "未能获得上传数据，请查询筛选后重试！" }, Upload(TestSupport.Host(new ucSynchrousMain(item))));
        }

        [Fact]
        public void Upload_ValueThatCannotConvertStopsWithTheMessage()
        {
            // The ticked row holds a value that can't convert to its target column. The upload
            // stops with the conversion message, and the table stays empty.
            var uc = TestSupport.Host(new ucSynchrousMain(TestSupport.SqliteItem("t_convert", "abc", 1)));
            var messages = Upload(uc, 1);
            Assert.StartsWith("发生数据转换错误，请重新配置映射字段或修改字段值。", Assert.Single(messages));
            Assert.Equal(0L, TestSupport.Sql("SELECT COUNT(*) FROM t_convert"));
        }

        [Fact]
        public void Upload_RoundsColumn11HalfToEvenAndLogsIt()
        {
            var uc = TestSupport.Host(new ucSynchrousMain(TestSupport.SqliteItem("t_round", 1.225, 1.235)));
            Upload(uc, 0, 1);
            // Values are rounded half to even to two decimals and stored with three. 1.225 goes
            // down to 1.220 because 2 is even, and 1.235 goes up to 1.240 because 4 is even.
            Assert.Equal("1.220,1.240", TestSupport.Sql("SELECT GROUP_CONCAT(Rounded ORDER BY SampleNo) FROM t_round"));
            // a 5 with non-zero digits after it is above the half, even past the fourth decimal
            Upload(TestSupport.Host(new ucSynchrousMain(TestSupport.SqliteItem("t_round_up", 1.22501))), 1);
            Assert.Equal("1.230", TestSupport.Sql("SELECT GROUP_CONCAT(Rounded) FROM t_round_up"));
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "CNAS_RunSync.log");
            // Shutting log4net down flushes and closes its appenders, so the log file can be read
            // in full.
            log4net.LogManager.Shutdown();
            // The log line shows 1.235, the value before it was rounded.
            Assert.Contains("逐行插入目标数据，最终准备插入(更新)数据行1.235", File.ReadAllText(log));
        }

        [Fact]
        public void CheckAvailability_GeneralVersionThenDatabaseThenMac()
        {
            string msg = "";
            // With StartGeneralVersion set to "1", the check leaves no message and copies
            // TargetDBType into the global setting.
            TestSupport.WithConfig("SystemFormatConfig.json", "{\"StartGeneralVersion\":\"1\",\"TargetDBType\":\"MySql\"}", () => Program.CheckAvailability(ref msg));
            Assert.Equal("", msg);
            Assert.Equal("MySql", CnasSynchronusClient.GlobalCommonOperation.strTargetDbType);

            var db = TestSupport.DbInfo(strPort: "3309");
            // Without that flag, a CNAS setting on the unreachable port stops at the connection
            // message.
            TestSupport.WithConfig("LocalCnasDB.json", Newtonsoft.Json.JsonConvert.SerializeObject(db), () => Program.CheckAvailability(ref msg));
            Assert.Equal("无法正常连接CNAS库，请先配置数据库连接。", msg);

            // msg is reset so the next assert sees only this call's message.
            msg = "";
            // An empty allow-list on a reachable server gives the no-permission message, so the
            // MAC check comes after the connection check.
            TestSupport.Sql("DELETE FROM cnas_client_mac");
            TestSupport.WithConfig("LocalCnasDB.json", Newtonsoft.Json.JsonConvert.SerializeObject(TestSupport.DbInfo()), () => Program.CheckAvailability(ref msg));
            Assert.Equal("当前电脑没有使用权限，请联系管理员。", msg);
        }
    }
}
