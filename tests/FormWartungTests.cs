using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BayernFlora.Wartung;
using Npgsql;
using Xunit;

namespace BayernFlora.Tests
{
    /// <summary>
    /// Drives the maintenance window as a user does, through the SQL Server stand-in
    /// (stubs/start) on data made here straight in PostgreSQL.
    /// </summary>
    public class FormWartungTests : IDisposable
    {
        const string Postgres = "Host=127.0.0.1;Username=postgres;Password=postgres;Database=DiversityCollection";
        const string Plants = "http://tnt.diversityworkbench.de/TaxonNames_Plants/";
        readonly FormWartung Window;

        public FormWartungTests()
        {
            // Empties the tables in the test's own database before every test, so rows from one
            // test never reach the next.
            Sql("TRUNCATE ProjectProxy, CollectionSpecimen, CollectionProject, CollectionEventLocalisation, Identification, IdentificationUnitAnalysis, " +
                "\"DiversityTaxonNames_Plants\".TaxonNameListAnalysis, \"DiversityTaxonNames_Plants\".TaxonSynonymy");
            // Project 7 is Moose and project 3 is Flora Bayern; sorted by name, Flora Bayern comes
            // first in the project list.
            Sql("INSERT INTO ProjectProxy VALUES ($1, $2), ($3, $4)", 7, "Moose", 3, "Flora Bayern");
            Window = new FormWartung();
            Window.Show();
        }

        public void Dispose() => Window.Dispose();

        static void Sql(string sql, params object[] values)
        {
            using (var db = new NpgsqlConnection(Postgres))
            {
                db.Open();
                var command = new NpgsqlCommand(sql, db);
                // Each value becomes one positional parameter, in order, for $1, $2 and so on; a
                // null is sent as DBNull, so SQL NULL is written.
                foreach (object value in values) command.Parameters.Add(new NpgsqlParameter { Value = value ?? DBNull.Value });
                command.ExecuteNonQuery();
            }
        }

        static List<string> Column(string sql)
        {
            using (var db = new NpgsqlConnection(Postgres))
            {
                db.Open();
                var dt = new DataTable();
                new NpgsqlDataAdapter(sql, db).Fill(dt);
                return dt.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToList();
            }
        }

        /// <summary>
        /// Searches the whole control tree by name and takes the first match; a missing name
        /// throws, because the result array is empty.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)Window.Controls.Find(name, true)[0];

        // Clicks the button and returns the text of each message box shown, closing it as a user would.
        List<string> Click(string button)
        {
            var messages = new List<string>();
            // A Windows Forms timer ticks through the message loop, and a modal message box runs
            // its own loop, so the tick can still close the box while PerformClick is blocked.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f != Window).ToList())
                {
                    // The text is read from a non-public field of the box's form, because the form
                    // has no public property that returns it.
                    messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            Find<Button>(button).PerformClick();
            // A click that shows no box returns an empty list, which lets tests assert that no
            // message appeared.
            timer.Dispose();
            return messages;
        }

        // A specimen of project 3 at an event of its own with the TK25 sheet and quadrant.
        static void Fund(int specimen, string sheet, string quadrant, string withholding = null)
        {
            // The specimen id fills both of the first two columns and the withholding reason the
            // third; a null leaves the specimen unwithheld.
            Sql("INSERT INTO CollectionSpecimen VALUES ($1, $1, $2)", specimen, withholding);
            Sql("INSERT INTO CollectionProject VALUES ($1, 3)", specimen);
            Sql("INSERT INTO CollectionEventLocalisation VALUES ($1, 3, $2, $3)", specimen, sheet, quadrant);
        }

        static List<string> Rows(DataGridView grid, params string[] columns) =>
            ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => string.Join(" ", columns.Select(c => r[c]))).ToList();

        [Fact]
        public void StartListsTheProjectsOfTheDatabase()
        {
            ComboBox projects = Find<ComboBox>("comboBoxStatusProject");
            Assert.Equal(new[] { "Sperren", "Status" }, Find<TabControl>("tabControl").TabPages.Cast<TabPage>().Select(p => p.Text));
            Assert.Equal(new[] { "Flora Bayern", "Moose" }, projects.Items.Cast<object>().Select(projects.GetItemText));
            projects.SelectedIndex = 1;
            Assert.Equal(7, projects.SelectedValue);
        }

        void FundeInAndOutsideBavaria()
        {
            // By the expected results, sheet 2526 lies outside Bavaria and 7935 inside. Specimen 2
            // has no quadrant, so it is judged by its sheet alone. Specimen 5 is already withheld,
            // so the search skips it.
            Fund(1, "2526", "3");
            Fund(2, "2526", null);
            Fund(3, "7935", "2");
            Fund(4, "7935", null);
            Fund(5, "2526", "4", "Schon gesperrt");
        }

        [Fact]
        public void SearchListsTheFundeOutsideBavaria()
        {
            FundeInAndOutsideBavaria();
            Assert.Equal(new[] { "2 Funde ausserhalb Bayerns gefunden" }, Click("buttonSucheNichtBayern"));
            DataGridView grid = Find<DataGridView>("dataGridViewSperren");
            Assert.Equal(new[] { "Location1", "Location2", "Project", "CollectionSpecimenID" }, grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            // A missing quadrant shows as an empty field, which gives the double space. Specimen 2
            // sorts ahead of 1 because NULL comes first in ascending order.
            Assert.Equal(new[] { "2526  Flora Bayern 2", "2526 3 Flora Bayern 1" }, Rows(grid, "Location1", "Location2", "Project", "CollectionSpecimenID"));
        }

        [Fact]
        public void WithholdingWritesTheReasonToTheFundeFound()
        {
            FundeInAndOutsideBavaria();
            Click("buttonSucheNichtBayern");
            Assert.Equal(new[] { "Sperrung eingetragen" }, Click("buttonSperreEintragen"));
            // The reason is the text box's default, since the test never sets it. Specimens 3 and
            // 4 inside Bavaria stay empty, and specimen 5 keeps its earlier reason.
            Assert.Equal(new[] { "1 Ausserhalb Bayerns", "2 Ausserhalb Bayerns", "3 ", "4 ", "5 Schon gesperrt" },
                Column("SELECT CollectionSpecimenID || ' ' || COALESCE(DataWithholdingReason, '') FROM CollectionSpecimen ORDER BY 1"));
            // Specimens that are already withheld are no longer found, so a second search finds
            // none.
            Assert.Equal(new[] { "0 Funde ausserhalb Bayerns gefunden" }, Click("buttonSucheNichtBayern"));
        }

        [Fact]
        public void WithholdingWithoutReasonIsRefused()
        {
            FundeInAndOutsideBavaria();
            Click("buttonSucheNichtBayern");
            Find<TextBox>("textBoxSperrgrund").Text = "";
            Assert.Equal(new[] { "Bitte Grund für die Sperrung angeben" }, Click("buttonSperreEintragen"));
            // Only specimen 5 from the setup has a reason, so nothing was written.
            Assert.Equal(new[] { "Schon gesperrt" }, Column("SELECT DataWithholdingReason FROM CollectionSpecimen WHERE DataWithholdingReason IS NOT NULL"));
        }

        // Units of project 3 (specimen 10 to 16) and one of project 7, with the values of the
        // taxon-names server; the last identification of a unit counts.
        void StatusSearch(bool includeSynonyms)
        {
            // Index i gives specimen 10 + i. The last entry, specimen 16, belongs to project 7 and
            // so never shows in a project 3 search; "abc" is a name with no list value.
            var names = new[] { "100", "101", "102", "abc", "100", "101", "100" };
            for (int i = 0; i < names.Length; i++)
            {
                Sql("INSERT INTO CollectionProject VALUES ($1, $2)", 10 + i, i == 6 ? 7 : 3);
                Sql("INSERT INTO Identification VALUES ($1, 1, 1, $2, $3)", 10 + i, "Taxon " + i, Plants + names[i]);
            }
            // A second identification of specimen 15 overrides its first, so the row shows Taxon
            // 5b with the value of name 100.
            Sql("INSERT INTO Identification VALUES (15, 1, 2, 'Taxon 5b', $1)", Plants + "100");
            // Specimen 14 already has a result, so the search leaves it out, and the insert must
            // keep its empty note.
            Sql("INSERT INTO IdentificationUnitAnalysis VALUES (14, 1, 2, '1', 'I', '')");
            Sql("INSERT INTO \"DiversityTaxonNames_Plants\".TaxonNameListAnalysis VALUES (100, 1129, 2, 'H3'), (101, 1129, 2, '2b'), (102, 1129, 3, '1'), (102, 1128, 2, '1')");
            Sql("INSERT INTO \"DiversityTaxonNames_Plants\".TaxonSynonymy VALUES (1128, 101, 102), (1127, 100, 102)");
            Find<TabControl>("tabControl").SelectedIndex = 1;
            Find<CheckBox>("checkBoxStatusIncludeSynonyms").Checked = includeSynonyms;
            ComboBox projects = Find<ComboBox>("comboBoxStatusProject");
            Assert.False(Find<Button>("buttonStatusStartQuery").Enabled);
            projects.SelectedValue = 3;
            // Setting SelectedValue in code does not raise SelectionChangeCommitted, so the
            // handler that enables the start button is called directly.
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(projects, new object[] { EventArgs.Empty });
            Assert.Empty(Click("buttonStatusStartQuery"));
        }

        [Fact]
        public void StatusSearchDerivesTheValueAndFallsBackToTheSynonym()
        {
            StatusSearch(true);
            // Ordering by the text after the first space ignores the True/False prefix and sorts
            // by specimen id. Name 102 has no value of its own, so specimen 12 takes 2 from a
            // synonym.
            Assert.Equal(new[] { "True 10 Taxon 0 I", "True 11 Taxon 1 2", "True 12 Taxon 2 2", "False 13 Taxon 3 ", "True 15 Taxon 5b I" },
                Rows(Find<DataGridView>("dataGridViewStatus"), "OK", "CollectionSpecimenID", "TaxonomicName", "AnalysisResult").OrderBy(r => r.Substring(r.IndexOf(' '))));
        }

        [Fact]
        public void StatusSearchWithoutSynonymsUnticksTheNameWithoutValue()
        {
            StatusSearch(false);
            // Without synonyms, name 102 gets no value, so specimen 12 stays unticked.
            Assert.Equal(new[] { "True 10 I", "True 11 2", "False 12 ", "False 13 ", "True 15 I" },
                Rows(Find<DataGridView>("dataGridViewStatus"), "OK", "CollectionSpecimenID", "AnalysisResult").OrderBy(r => r.Substring(r.IndexOf(' '))));
        }

        [Fact]
        public void StatusInsertStoresTheTickedRows()
        {
            StatusSearch(true);
            Assert.True(Find<Button>("buttonStatusInsert").Enabled);
            Click("buttonStatusInsert");
            Assert.False(Find<Button>("buttonStatusInsert").Enabled);
            Assert.Null(Find<DataGridView>("dataGridViewStatus").DataSource);
            // Ticked rows 10, 11, 12 and 15 get analysis 2, number 1 and the note. Unticked 13 is
            // not written, and 14 keeps its earlier row.
            Assert.Equal(new[] { "10 1 2 1 I Status aus Bayernstatus abgeleitet und ergänzt", "11 1 2 1 2 Status aus Bayernstatus abgeleitet und ergänzt",
                "12 1 2 1 2 Status aus Bayernstatus abgeleitet und ergänzt", "14 1 2 1 I ", "15 1 2 1 I Status aus Bayernstatus abgeleitet und ergänzt" },
                Column("SELECT concat_ws(' ', CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber, AnalysisResult, Notes) FROM IdentificationUnitAnalysis ORDER BY 1"));
            Assert.Empty(Click("buttonStatusStartQuery"));
            // Every other unit of project 3 now has a result, so only specimen 13 is found again.
            Assert.Equal(new[] { "13" }, Rows(Find<DataGridView>("dataGridViewStatus"), "CollectionSpecimenID"));
        }
    }
}
