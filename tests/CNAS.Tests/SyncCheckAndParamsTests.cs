/*
 * Tests CnasDataCheck's length check against a real CNAS table. They also test frmSyncParams
 * adding one source-to-target field mapping, with target choices from the database and source
 * choices from the nested data-source dialog, and handing the item back on confirm.
 */
using System.Linq;
using System.Windows.Forms;
using CNAS_DBSync;
using Xunit;

namespace CNAS.Tests
{
    public class SyncCheckAndParamsTests
    {
        [Fact]
        public void CnasDataCheck_FlagsOnlyValuesLongerThanTheirColumn()
        {
            TestSupport.CreateResultTable("t_check");
            var item = TestSupport.Item("t_check");
            var dt = CnasDataOperationFact.CnasDataOperation().GetCNASTablesStruct("t_check", item);
            // Null Id and TestTime pass, and S001 fits in the 10-character SampleNo, so no message
            // is raised.
            dt.Rows.Add(null, "S001", 1.5m, null);
            var check = new CnasDataCheck { DtReadyInsert = dt, SyncInstrumentItem = item, StrTableName = "t_check" };
            check.CheckData();
            Assert.Empty(check.LstIllegalMsg);

            // S0123456789 has 11 characters, one more than SampleNo's 10. Exactly one message
            // results, naming that column and value, while the first row still passes.
            dt.Rows.Add(null, "S0123456789", 2m, null);
            check.CheckData();
            var illegal = Assert.Single(check.LstIllegalMsg);
            Assert.Equal("SampleNo", illegal.ColumnName);
            Assert.Equal("S0123456789", illegal.ColumnValue);
        }

        [Fact]
        public void FrmSyncParams_ConfirmsAnAddedMappingIntoTheDelegate()
        {
            TestSupport.CreateResultTable("t_params");
            var item = TestSupport.Item("t_params");
            // The mappings are cleared so that the single mapping asserted at the end is the one
            // added here.
            item.LstSyncPramas.Clear();
            SyncInstrumentItemInfo changed = null;
            var form = new frmSyncParams(item) { ParamsChangedDelegate = i => changed = i };
            form.Show();
            var cmbTargetTable = TestSupport.Find<ComboBox>(form, "cmbTargetTable");
            // Target tables and their fields come from the CNAS database, with the fields in
            // column order.
            Assert.Contains("t_params", cmbTargetTable.Items.Cast<string>());
            cmbTargetTable.SelectedItem = "t_params";
            var cmbTargetField = TestSupport.Find<ComboBox>(form, "cmbTargetField");
            Assert.Equal(new[] { "Id", "SampleNo", "Result", "TestTime" }, cmbTargetField.Items.Cast<string>());
            cmbTargetField.SelectedItem = "TestTime";
            // the source choices come from the tables that frmDatabaseParams hands back
            TestSupport.CloseMessageBoxes(() => TestSupport.Click(TestSupport.Find<Button>(form, "btnDataSource")),
                                          dialog => TestSupport.Click(TestSupport.Find<Button>(dialog, "btnOK")));
            // Confirming the nested dialog unchanged fills the source table list from the
            // workbook's sheets. There is one sheet, Results, and its fields follow below.
            var cmbSourceTable = TestSupport.Find<ComboBox>(form, "cmbSourceTable");
            Assert.Equal(new[] { "Results" }, cmbSourceTable.Items.Cast<string>());
            cmbSourceTable.SelectedItem = "Results";
            var cmbSourceField = TestSupport.Find<ComboBox>(form, "cmbSourceField");
            Assert.Equal(new[] { "SampleNo", "Result", "TestTime" }, cmbSourceField.Items.Cast<string>());
            cmbSourceField.SelectedItem = "TestTime";
            // Ticking chkDateField marks the mapping as the date field, which shows as IfDateField
            // true below.
            TestSupport.Find<CheckBox>(form, "chkDateField").Checked = true;
            TestSupport.Click(TestSupport.Find<Button>(form, "btnAdd"));
            TestSupport.Click(TestSupport.Find<Button>(form, "btnOK"));

            // The same item object returns through ParamsChangedDelegate, with the mapping added
            // in place.
            Assert.Same(item, changed);
            var p = Assert.Single(changed.LstSyncPramas);
            Assert.Equal(new object[] { "Results", "TestTime", "t_params", "TestTime", true },
                         new object[] { p.SourceTable, p.SourceField, p.TargetTable, p.TargetField, p.IfDateField });
        }
    }
}
