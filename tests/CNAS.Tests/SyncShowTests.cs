/*
 * UI tests for ucSyncShow, where the upload writes the rows that a search has highlighted. They
 * cover each highlighted row being written once and the length check that blocks an upload. They
 * also cover a mapping or search that doesn't fit the source, and rebinding after the mappings are
 * edited in the config dialog.
 */
using System.Linq;
using System.Windows.Forms;
using CNAS_DBSync;
using CNAS_RunSync;
using Mono.Data.Sqlite;
using Xunit;

namespace CNAS.Tests
{
    public class SyncShowTests
    {
        /// <summary>
        /// Picks the column by value and the condition by its shown text, types the operand and
        /// clicks find. Matching rows turn LightCyan.
        /// </summary>
        private static void Find(ucSyncShow uc, string column, string condition, string value)
        {
            TestSupport.Find<ComboBox>(uc, "cmbColumns").SelectedValue = column;
            TestSupport.Find<ComboBox>(uc, "combCondition").SelectedItem = condition;
            TestSupport.Find<TextBox>(uc, "txtFind").Text = value;
            TestSupport.Click(TestSupport.Find<Button>(uc, "btnFind"));
        }

        /// <summary>
        /// Clicks upload and returns the text of each message box it raised; the list is empty when
        /// no box was shown.
        /// </summary>
        private static System.Collections.Generic.List<string> Upload(ucSyncShow uc)
        {
            return TestSupport.CloseMessageBoxes(() => TestSupport.Click(TestSupport.Find<Button>(uc, "btnRunData")));
        }

        [Fact]
        public void Upload_WritesEachHighlightedRowOnce()
        {
            var uc = TestSupport.Host(new ucSyncShow(TestSupport.SqliteItem("t_show")));
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            // All three source rows are shown before any search.
            Assert.Equal(3, dgv.Rows.Count);
            // 不等于 with S002 highlights the other two rows, and exactly those two are written, once
            // each.
            Find(uc, "SampleNo", "不等于", "S002");
            Assert.Equal(new[] { "S001", "S003" }, dgv.Rows.Cast<DataGridViewRow>().Where(r => r.DefaultCellStyle.BackColor == System.Drawing.Color.LightCyan)
                                                           .Select(r => r.Cells["SampleNo"].Value));

            Assert.Equal(new[] { "上传完成！" }, Upload(uc));
            Assert.Equal("S001,S003", TestSupport.Sql("SELECT GROUP_CONCAT(SampleNo ORDER BY SampleNo) FROM t_show"));
        }

        [Fact]
        public void Upload_ValueTooLongStopsWithTheSourceFieldInTheMessage()
        {
            var item = TestSupport.SqliteItem("t_long");
            using (var conn = new SqliteConnection("Data Source=" + item.SyncInstrumentDSInfo.LocalPath))
            {
                conn.Open();
                // Lengthening S001's sample number past the target column's length makes the check
                // before upload fail.
                new SqliteCommand("UPDATE Results SET SampleNo='S0123456789' WHERE SampleNo='S001'", conn).ExecuteNonQuery();
            }
            var uc = TestSupport.Host(new ucSyncShow(item));
            Find(uc, "SampleNo", "包含", "S0");
            // The message names the offending column and value, and no highlighted row is
            // inserted.
            Assert.Equal(new[] { "数据不满足上传条件，请修改后再上传。错误数据:当前列名【SampleNo】,列值【S0123456789】" }, Upload(uc));
            Assert.Equal(0L, TestSupport.Sql("SELECT COUNT(*) FROM t_long"));
        }

        [Fact]
        public void SourceOrSearchThatDoesNotFit_LeavesTheScreenWorking()
        {
            var item = TestSupport.SqliteItem("t_misfit");
            // a configured field the source lacks: its cells stay empty, the others keep their columns
            item.LstSyncPramas.Insert(1, new SyncParamasInfo { SourceTable = "Results", SourceField = "Missing", TargetTable = "t_misfit", TargetField = "C4" });
            var uc = TestSupport.Host(new ucSyncShow(item));
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            // The mapped Result shows as the text 1.5, so the grid cells hold strings.
            Assert.Equal("1.5", dgv.Rows[0].Cells["Result"].Value);
            // a numeric condition with text to compare matches nothing
            Find(uc, "Result", "大于", "abc");
            // No row is highlighted, and the search raises no error.
            Assert.DoesNotContain(dgv.Rows.Cast<DataGridViewRow>(), r => r.DefaultCellStyle.BackColor == System.Drawing.Color.LightCyan);
            // A later search still works, and only its match is uploaded, despite the Missing
            // mapping.
            Find(uc, "SampleNo", "等于", "S001");
            Assert.Equal(new[] { "上传完成！" }, Upload(uc));
            Assert.Equal("S001", TestSupport.Sql("SELECT GROUP_CONCAT(SampleNo) FROM t_misfit"));

            // a source table the source lacks: columns but no rows, and nothing to upload
            item.LstSyncPramas.ForEach(p => p.SourceTable = "NoSuchTable");
            // With no rows, an upload raises no message at all, while ucSynchrousMain reports that
            // there is no data.
            Assert.Empty(Upload(TestSupport.Host(new ucSyncShow(item))));
        }

        [Fact]
        public void ConfigConfirm_RebindsTheGridWithTheNewMappings()
        {
            var uc = TestSupport.Host(new ucSyncShow(TestSupport.SqliteItem("t_config")));
            // The config dialog is driven inside the message-box hook: the Result mapping is
            // removed and the change is confirmed.
            TestSupport.CloseMessageBoxes(() => TestSupport.Click(TestSupport.Find<Button>(uc, "btnConfig")), dialog =>
            {
                var dgvParams = TestSupport.Find<DataGridView>(dialog, "dgvParams");
                dgvParams.CurrentCell = dgvParams.Rows[1].Cells[0]; // the Result mapping
                TestSupport.Click(TestSupport.Find<Button>(dialog, "btnRemove"));
                TestSupport.Click(TestSupport.Find<Button>(dialog, "btnOK"));
            });
            var dgv = TestSupport.Find<DataGridView>(uc, "dgvSyncData");
            // The grid is rebuilt without Result, with RawValue and GridGuid after the mapped
            // columns, and the row count is unchanged.
            Assert.Equal(new[] { "SampleNo", "TestTime", "RawValue", "GridGuid" }, dgv.Columns.Cast<DataGridViewColumn>().Select(c => c.Name));
            Assert.Equal(3, dgv.Rows.Count);
        }
    }
}
