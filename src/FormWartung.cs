/*
 * Backs a maintenance window that works on the collection database through the static Connection
 * helper. On the Sperren tab, a search fills the temporary table #TK with collection events whose
 * quadrant code is not among Connection.SqlBayernQuadranten() and lists their specimens. Entering
 * a lock then writes the typed reason to every specimen reached through #TK, so the search must
 * run first. On the Status tab, a project choice enables the query, and a successful query enables
 * the insert, which reads the shared _DtStatus.
 */
using System.Data;
using System.Windows.Forms;
using System;

namespace BayernFlora.Wartung
{
    public partial class FormWartung : Form
    {
        /// <summary>
        /// Loads the project list right after building the controls, so the Status combo box has
        /// items before the form is shown.
        /// </summary>
        public FormWartung()
        {
            InitializeComponent();
            this.initStatus();
        }

        private void buttonSucheNichtBayern_Click(object sender, EventArgs e)
        {
            // Created before the try so the count message after the catch can still read it when
            // the query throws.
            System.Data.DataTable dtSperren = new System.Data.DataTable();
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // One batch creates or empties #TK and keeps one quadrant code per collection
                // event. The code is the first four characters of Location1 plus the first
                // character of Location2, taking MAX over several localisations: '1234' and '3'
                // give '12343', and a null Location2 gives '1234'. Bavarian codes are then deleted
                // and the remaining specimens returned. Specimens that already have a withholding
                // reason are skipped.
                Connection.FillTableWithDefaultConnection("/*begin try drop table #TK; end try begin catch delete from #TK end catch;*/" +
                    " begin try create table #TK (ID [int] Primary key, Quadrant varchar(5)); end try begin catch delete from #TK end catch; " +
                    "delete from #TK; " +
                    "insert into #TK(ID, Quadrant) " +
                    "SELECT L.CollectionEventID, MAX(substring(L.Location1, 1, 4) + SUBSTRING(CASE WHEN L.Location2 IS NULL THEN '' ELSE L.Location2 END, 1, 1)) " +
                    "FROM CollectionSpecimen AS S INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID " +
                    "WHERE(L.LocalisationSystemID = 3) AND(S.DataWithholdingReason IS NULL OR S.DataWithholdingReason = '') group by L.CollectionEventID; " +
                    "begin try CREATE NONCLUSTERED INDEX[IX_Quadrant] ON #TK (Quadrant ASC) end try begin catch end catch ; " +
                    "delete T from #TK AS T where T.Quadrant IN (" + Connection.SqlBayernQuadranten() + "); " +
                    "SELECT L.Location1, L.Location2, PP.Project, S.CollectionSpecimenID " +
                    "FROM  CollectionProject AS P " +
                    "INNER JOIN CollectionSpecimen AS S ON P.CollectionSpecimenID = S.CollectionSpecimenID " +
                    "INNER JOIN ProjectProxy AS PP ON P.ProjectID = PP.ProjectID " +
                    "INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID " +
                    "INNER JOIN #TK AS T ON T.ID = L.CollectionEventID " +
                    "WHERE (L.LocalisationSystemID = 3) AND (S.DataWithholdingReason IS NULL OR S.DataWithholdingReason = '')" +
                    "ORDER BY L.Location1, L.Location2, PP.Project;", 0, dtSperren);
                // Rebinding only after a successful fill leaves the previous result in the grid
                // when the query fails.
                this.dataGridViewSperren.DataSource = dtSperren;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            this.Cursor = System.Windows.Forms.Cursors.Default;
            System.Windows.Forms.MessageBox.Show(dtSperren.Rows.Count.ToString() + " Funde ausserhalb Bayerns gefunden");
        }

        private void buttonSperreEintragen_Click(object sender, EventArgs e)
        {
            // An empty reason would store '', which the search treats like no lock at all.
            if (this.textBoxSperrgrund.Text.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show("Bitte Grund für die Sperrung angeben");
                return;
            }
            // Single quotes are doubled so the reason stays one SQL literal. The update reads #TK,
            // which only the search fills, and the message appears only when ExecuteSQL returns
            // true.
            if (Connection.ExecuteSQL("UPDATE C SET C.DataWithholdingReason = '" + this.textBoxSperrgrund.Text.Replace("'", "''") + "' from CollectionSpecimen C where c.CollectionSpecimenID in ( SELECT S.CollectionSpecimenID " +
                "FROM  CollectionSpecimen AS S INNER JOIN CollectionEventLocalisation AS L ON S.CollectionEventID = L.CollectionEventID INNER JOIN #TK AS T ON T.ID = L.CollectionEventID " +
                "WHERE(L.LocalisationSystemID = 3))"))
            {
                System.Windows.Forms.MessageBox.Show("Sperrung eingetragen");
            }
        }

        void initStatus()
        {
            // StatusSuchen later parses the bound ProjectID value as an integer.
            this.comboBoxStatusProject.DataSource = Connection.dtProjectList();
            this.comboBoxStatusProject.DisplayMember = "Project";
            this.comboBoxStatusProject.ValueMember = "ProjectID";
        }

        private void comboBoxStatusProject_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The query button starts disabled, so StatusSuchen normally runs only after a project
            // has been committed.
            this.buttonStatusStartQuery.Enabled = true;
        }

        /// <summary>
        /// Holds the last status query result, whose OK, ID and AnalysisResult columns the insert
        /// handler reads.
        /// </summary>
        System.Data.DataTable _DtStatus;

        /// <summary>
        /// Returns true only when the project value parses as an integer and the query and all
        /// lookups finish. Otherwise the grid and insert button stay as they were, and exceptions
        /// are shown as messages.
        /// </summary>
        bool StatusSuchen()
        {
            bool OK = false;
            try
            {
                int iProject;
                if (int.TryParse(this.comboBoxStatusProject.SelectedValue.ToString(), out iProject))
                {
                    // Keeps per identification unit only the identification with the highest
                    // IdentificationSequence, restricted to the NameURI prefix and the chosen
                    // project, and skips units that already have analysis 2. Each row starts
                    // ticked with an empty AnalysisResult.
                    string sSQL = "SELECT CAST(1 AS bit) AS OK, I.CollectionSpecimenID, I.IdentificationUnitID, I.TaxonomicName, I.NameURI, '' AS AnalysisResult " +
                    "FROM Identification AS I INNER JOIN CollectionProject AS P ON I.CollectionSpecimenID = P.CollectionSpecimenID " +
                    "WHERE EXISTS(select* from Identification L where I.CollectionSpecimenID = L.CollectionSpecimenID and I.IdentificationUnitID = L.IdentificationUnitID " +
                    "group by L.CollectionSpecimenID, L.IdentificationUnitID having I.IdentificationSequence = MAX(L.IdentificationSequence)) " +
                    "AND I.NameURI LIKE 'http://tnt.diversityworkbench.de/TaxonNames_Plants/%' " +
                    "AND NOT EXISTS(select * from IdentificationUnitAnalysis AS A where a.CollectionSpecimenID = I.CollectionSpecimenID and a.IdentificationUnitID = i.IdentificationUnitID and a.AnalysisID = 2) " +
                    "AND P.ProjectID = " + iProject.ToString() + " ";
                    this._DtStatus = new DataTable();
                    Connection.FillTable(sSQL, this._DtStatus, false);
                    if (this._DtStatus.Rows.Count > 0)
                    {
                        foreach (DataRow R in this._DtStatus.Rows)
                        {
                            int NameID = 0;
                            // NameID is the numeric tail of NameURI. If the tail is not an
                            // integer, the row is unticked.
                            if (int.TryParse(R["NameURI"].ToString().Replace("http://tnt.diversityworkbench.de/TaxonNames_Plants/", ""), out NameID))
                            {
                                // Makes one linked-server lookup per row. A value starting with H
                                // becomes 'I', and any other value is cut to its first character,
                                // so 'Xyz' gives 'X'.
                                string Status = Connection.ExecuteScalar("SELECT TOP 1 CASE WHEN AnalysisValue LIKE 'H%' THEN 'I' ELSE SUBSTRING([AnalysisValue], 1, 1) END AS AnalysisValue FROM [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonNameListAnalysis] A WHERE A.AnalysisID = 2 AND A.ProjectID = 1129 AND A.NameID = " + NameID.ToString());
                                if (Status.Length > 0)
                                {
                                    R.BeginEdit();
                                    R["AnalysisResult"] = Status;
                                    R.EndEdit();
                                }
                                else if (this.checkBoxStatusIncludeSynonyms.Checked)
                                {
                                    // With synonyms included, a name without its own value takes
                                    // the value of the name listed for it in TaxonSynonymy.
                                    Status = Connection.ExecuteScalar(
                                        "SELECT TOP 1 CASE WHEN AnalysisValue LIKE 'H%' THEN 'I' ELSE SUBSTRING([AnalysisValue], 1, 1) END AS AnalysisValue " +
                                        "FROM [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonNameListAnalysis] A, [TNT.DIVERSITYWORKBENCH.DE,5432].[DiversityTaxonNames_Plants].[dbo].[TaxonSynonymy] S " +
                                        "WHERE A.AnalysisID = 2 AND A.ProjectID = 1129 AND S.ProjectID = 1128 AND S.NameID = A.NameID AND S.SynNameID = " + NameID.ToString()
                                        );
                                    if (Status.Length > 0)
                                    {
                                        R.BeginEdit();
                                        R["AnalysisResult"] = Status;
                                        R.EndEdit();
                                    }
                                    else
                                    {
                                        // Rows left without a status are unticked here and below,
                                        // so the insert skips them.
                                        R[0] = false;
                                    }
                                }
                                else
                                {
                                    R[0] = false;
                                }
                            }
                            else R[0] = false;
                        }
                    }
                    this.dataGridViewStatus.DataSource = this._DtStatus;
                    // Columns 1 and 2 hold the two IDs and are hidden. Every column except OK is
                    // read-only, so the user can only untick rows.
                    for (int i = 1; i < 3; i++) this.dataGridViewStatus.Columns[i].Visible = false;
                    for (int i = 1; i < this.dataGridViewStatus.ColumnCount; i++) this.dataGridViewStatus.Columns[i].ReadOnly = true;
                    OK = true;
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                OK = false;
            }
            return OK;
        }

        private void buttonStatusStartQuery_Click(object sender, EventArgs e)
        {
            if (this.StatusSuchen())
            {
                this.buttonStatusInsert.Enabled = true;
            }
        }

        private void buttonStatusInsert_Click(object sender, EventArgs e)
        {
            foreach (DataRow R in this._DtStatus.Rows)
            {
                bool OK = false;
                // Only rows still ticked are written, each as analysis 2 with AnalysisNumber '1',
                // with quotes in the status doubled.
                if (bool.TryParse(R["OK"].ToString(), out OK) & OK == true)
                {
                    Connection.ExecuteScalar("INSERT INTO IdentificationUnitAnalysis (CollectionSpecimenID, IdentificationUnitID, AnalysisID, AnalysisNumber, AnalysisResult, Notes) VALUES(" + R["CollectionSpecimenID"].ToString() + ", " + R["IdentificationUnitID"].ToString() + ", 2, '1', '" + R["AnalysisResult"].ToString().Replace("'", "''") + "', 'Status aus Bayernstatus abgeleitet und ergänzt')");
                }
            }
            // Clearing the grid and disabling the button stops the same rows from being written
            // twice, so a new query is needed before the next insert.
            this.dataGridViewStatus.DataSource = null;
            this.buttonStatusInsert.Enabled = false;
        }
    }
}
