using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CNAS_DBSync;
using Mono.Data.Sqlite;
using MySqlConnector;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CNAS.Tests
{
    /// <summary>
    /// The private MariaDB that tests/run.sh starts (database and user "cnas"), and helpers for the forms.
    /// </summary>
    public static class TestSupport
    {
        public static readonly string Port = Environment.GetEnvironmentVariable("CNAS_TEST_PORT") ?? "3307";

        public static DataBaseInfo DbInfo(string strPwd = "cnas_pwd", string strPort = null)
        {
            return new DataBaseInfo { DBHost = "127.0.0.1", DBName = "cnas", DBUser = "cnas", DBPwd = strPwd, DBPort = strPort ?? Port, DataBaseCode = "cnas" };
        }

        public static string ConfigFile(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", name);
        }

        /// <summary>Runs action with a settings file of the program replaced by json, then puts the file back.</summary>
        public static void WithConfig(string name, string json, Action action)
        {
            string path = ConfigFile(name);
            string old = File.Exists(path) ? File.ReadAllText(path) : null;
            File.WriteAllText(path, json);
            try { action(); }
            finally { if (old == null) File.Delete(path); else File.WriteAllText(path, old); }
        }

        /// <summary>
        /// An item whose source is the shipped sample Excel file and whose target is the test database,
        /// mapping SampleNo, Result and TestTime (the date field) of sheet Results into table.
        /// </summary>
        public static SyncInstrumentItemInfo Item(string table, DataBaseInfo dbInfo = null)
        {
            return new SyncInstrumentItemInfo
            {
                Code = "T1",
                SyncInstrumentDSInfo = new InstrumentDataSourceInfo { InstrumentDataSourceType = DataSourceType.Excel, LocalPath = ConfigFile("YQ001.xlsx") },
                SyncTargetDBInfo = dbInfo ?? DbInfo(),
                LstSyncPramas = new[] { "SampleNo", "Result", "TestTime" }.Select(f => new SyncParamasInfo
                {
                    SourceTable = "Results", SourceField = f, TargetTable = table, TargetField = f, IfDateField = f == "TestTime"
                }).ToList()
            };
        }

        public static object Sql(string strSql)
        {
            var b = new MySqlConnectionStringBuilder { Server = "127.0.0.1", Port = uint.Parse(Port), Database = "cnas", UserID = "cnas", Password = "cnas_pwd" };
            using (var conn = new MySqlConnection(b.ConnectionString))
            using (var cmd = new MySqlCommand(strSql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>A fresh CNAS table: SampleNo VARCHAR(10), Result DECIMAL(10,2), TestTime DATETIME, and extra columns.</summary>
        public static void CreateResultTable(string table, string extraColumns = "")
        {
            Sql("DROP TABLE IF EXISTS " + table);
            Sql("CREATE TABLE " + table + " (Id INT AUTO_INCREMENT PRIMARY KEY, SampleNo VARCHAR(10), Result DECIMAL(10,2), TestTime DATETIME" + extraColumns + ")");
        }

        /// <summary>
        /// An SQLite instrument file with rows 1, 2 and 30 days old (the shipped settings show 7 days), mapped into a
        /// fresh CNAS table whose column 11 (Rounded) takes RawValue.
        /// </summary>
        public static SyncInstrumentItemInfo SqliteItem(string table, params object[] rawValues)
        {
            CreateResultTable(table, ", C4 INT, C5 INT, C6 INT, C7 INT, C8 INT, C9 INT, C10 INT, Rounded DECIMAL(10,3)");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (var conn = new SqliteConnection("Data Source=" + path))
            {
                conn.Open();
                new SqliteCommand("CREATE TABLE Results (SampleNo TEXT, Result DOUBLE, TestTime DATETIME, RawValue)", conn).ExecuteNonQuery();
                for (int i = 0; i < 3; i++)
                {
                    var cmd = new SqliteCommand("INSERT INTO Results VALUES (@no, @r, @t, @raw)", conn);
                    cmd.Parameters.AddWithValue("@no", "S00" + (i + 1));
                    cmd.Parameters.AddWithValue("@r", 1.5 + i);
                    cmd.Parameters.AddWithValue("@t", DateTime.Now.AddDays(new[] { -2, -1, -30 }[i]).ToString("yyyy-MM-dd HH:mm:ss"));
                    cmd.Parameters.AddWithValue("@raw", i < rawValues.Length ? rawValues[i] : 1);
                    cmd.ExecuteNonQuery();
                }
            }
            var item = Item(table);
            item.Code = "SQ_" + table;
            item.SyncInstrumentDSInfo = new InstrumentDataSourceInfo { InstrumentDataSourceType = DataSourceType.SQLLite, LocalPath = path };
            item.LstSyncPramas.Add(new SyncParamasInfo { SourceTable = "Results", SourceField = "RawValue", TargetTable = table, TargetField = "Rounded" });
            return item;
        }

        /// <summary>
        /// Runs action, closing each message box it opens with answer (returns their texts); onDialog gets each other
        /// modal form once.
        /// </summary>
        public static List<string> CloseMessageBoxes(Action action, Action<Form> onDialog = null, DialogResult answer = DialogResult.Cancel)
        {
            var texts = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.DialogResult = answer;
                }
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name != "MessageBoxForm" && handled.Add(f)).ToList())
                    onDialog?.Invoke(f);
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Clicks a button the way the user does, also on a tab page that is not in front.</summary>
        public static void Click(Button button)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>Shows control filling a window of its own, as a host program would.</summary>
        public static T Host<T>(T control) where T : Control
        {
            var form = new Form { ClientSize = new System.Drawing.Size(1000, 600) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return control;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
