/*
 * Drives the main window end to end: each test resets the program's files, builds or registers
 * databases through TestSupport, opens Form1, sets its private controls by reflection, invokes its
 * event handlers directly and then checks grids, label texts, the database list file, exported CSV
 * files and SQLite contents. xUnit creates a new instance for each test, so the field initializer
 * gives every test a fresh list and folder, and Dispose closes the window and restores the culture
 * that CommaDecimals may have changed.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace PeptideManager_v2.Tests
{
    /// <summary>
    /// The jobs of the main window, driven through its handlers. The file and folder dialogs are
    /// skipped: the tests set what the dialogs would return, a path with slashes as under Mono.
    /// </summary>
    public class WindowTests : IDisposable
    {
        /// <summary>
        /// FreshStart runs while the instance is built, before any test body, so no test sees
        /// entries left behind by another.
        /// </summary>
        readonly string folder = TestSupport.FreshStart();
        /// <summary>
        /// Captured before any test changes it, so Dispose can put it back.
        /// </summary>
        readonly CultureInfo culture = CultureInfo.CurrentCulture;
        /// <summary>
        /// Stays null in a test that never opens the window, which is why Dispose checks it.
        /// </summary>
        Form1 form;

        public void Dispose()
        {
            if (form != null) form.Dispose();
            CultureInfo.CurrentCulture = culture;
        }

        /// <summary>A culture whose decimal separator is a comma: the CSV files keep their columns.</summary>
        static void CommaDecimals()
        {
            // French formatting writes a decimal as 3,5, which would add a field to a CSV line if
            // a value were written with the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
        }

        static void AssertColumns(int count, string csv)
        {
            // Blank lines are skipped; every other line must split on commas into exactly count
            // fields, so a stray comma inside any value fails the check.
            Assert.All(File.ReadAllLines(csv).Where(line => line != ""), line => Assert.Equal(count, line.Split(',').Length));
        }

        void Handler(string name, object args = null)
        {
            // The sender is null and args default to EventArgs.Empty; an exception from the
            // handler reaches the test wrapped in a TargetInvocationException, which the
            // failed-rename check relies on. DoEvents then processes the UI messages the handler
            // queued.
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, args ?? EventArgs.Empty });
            Application.DoEvents();
        }

        T Control<T>(string name)
        {
            return TestSupport.Get<T>(form, name);
        }

        /// <summary>
        /// Read by reflection on every access, so it always returns whatever object the form's
        /// field holds at that moment.
        /// </summary>
        DB_information DbInfos { get { return Control<DB_information>("db_Infos"); } }

        /// <summary>A database made without "add to list", then added as Management -> Add does.</summary>
        static string CreateAndAdd(string source, string type, string taxonomy, string folder)
        {
            // register: false clears Integrate_in_DBlist, so the list entry comes from
            // Add_Entry_DBlist below instead.
            DB_information created = TestSupport.CreateDatabase(source, type, taxonomy, folder, register: false);
            DB_information db = new DB_information();
            // Built with a forward slash, as a Mono dialog would return it.
            db.DB_filePath = folder + "/" + created.Output_FileName + ".dbp";
            // Get_DBfiles_Info runs before Add_Entry_DBlist, in the same order Management -> Add
            // uses.
            db.Get_DBfiles_Info();
            db.Add_Entry_DBlist();
            return db.DB_filePath;
        }

        void SelectRow(DataGridView grid, int index)
        {
            // Clearing first leaves exactly one selected row for the handler to act on.
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
        }

        [Fact]
        public void Start_opens_the_six_tabs_with_the_registered_databases()
        {
            // One registered database is enough to fill both the Search combo and the
            // background-proteome combo.
            TestSupport.CreateDatabase(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            form = TestSupport.OpenWindow();

            Assert.Equal(6, Control<TabControl>("tabControl1").TabCount);
            // The label is built from taxonomy, type, enzyme, missed cleavages, size limit and
            // version; the text after the opening parenthesis is not checked.
            Assert.StartsWith("Human_SwissProt(UniProt)_Trypsin_0MissC_>=5AA_ver._1_(", Control<ComboBox>("combo_Search_SelectDB").Items[0].ToString());
            Assert.Single(Control<ComboBox>("combo_Xeno_BkgrdProteome").Items);
            Assert.NotNull(Control<PictureBox>("pictureBox1").Image);
            // After Load, the window's db_Infos holds the Create tab defaults.
            Assert.Equal("Trypsin", DbInfos.Enzyme);
            Assert.Equal(5, DbInfos.PepSize_Limit);
        }

        [Fact]
        public void Management_adds_modifies_and_deletes_entries()
        {
            TestSupport.CreateDatabase(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            // The IPI database is built but left unregistered; only its file name is kept for the
            // Add step.
            string ipi = TestSupport.CreateDatabase(TestSupport.Data("ipi_test.dat"), "IPI", "Mouse", folder, register: false).Output_FileName;
            form = TestSupport.OpenWindow();
            DataGridView grid = Control<DataGridView>("dataGrid_DB_Management");
            // Index 2 selects the third tab before the grid is opened.
            Control<TabControl>("tabControl1").SelectedIndex = 2;
            Handler("btn_Manag_Open_Click");

            // A click on a row shows Modify and Delete (Mono raises no RowHeaderMouseClick).
            typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, 0, 1, 1, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)) });
            Assert.True(Control<Button>("btn_Manag_Modify").Visible && Control<Button>("btn_Manag_Delete").Visible);

            // Looking at the SwissProt entry first must not make the IPI one SwissProt.
            SelectRow(grid, 0);
            Handler("btn_Manag_Modify_Click");
            Assert.Equal("SwissProt(UniProt)", Control<TextBox>("txt_Manag_DBtype").Text);
            Handler("btn_Modif_DB_Cancel_Click");

            Handler("btn_Manag_Add_Click");
            // The choice from the Add dialog is set directly on db_Infos as a forward-slash path,
            // and the file's information is then read from it.
            DbInfos.DB_filePath = folder + "/" + ipi + ".dbp";
            DbInfos.Get_DBfiles_Info();
            Control<TextBox>("txt_Manag_Taxonomy").Text = "Mus";
            Handler("btn_Add_Validate_Taxo_Click");
            Handler("btn_Manag_addDB_Click");
            // Index 2 is the third line: the header, then the Human entry, then the new Mus entry.
            Assert.StartsWith("Mus||IPI||Trypsin||0||5||" + folder + "/" + ipi + ".dbp||", File.ReadAllLines(TestSupport.DBsPathFile)[2]);
            // Adding also refreshes the Search combo, which now holds two databases.
            Assert.Equal(2, Control<ComboBox>("combo_Search_SelectDB").Items.Count);

            SelectRow(grid, 1);
            Handler("btn_Manag_Modify_Click");
            Control<TextBox>("txt_Manag_Taxonomy").Text = "Rat";
            Handler("btn_Manag_Update_DB_Click");
            // The update renames the file after the new taxonomy, to
            // Rat_IPI_1_Trypsin_0MissC_5AA.dbp in the same folder.
            string renamed = folder + "/Rat_IPI_1_Trypsin_0MissC_5AA.dbp";
            Assert.StartsWith("Rat||IPI||Trypsin||0||5||" + renamed + "||", File.ReadAllLines(TestSupport.DBsPathFile)[2]);
            // The taxonomy is changed inside the database too, in its DB_Information table.
            Assert.Equal("Rat", TestSupport.Query(renamed, "SELECT taxonomy FROM DB_Information").Rows[0][0]);

            // A file already holds the new name: the rename fails and nothing is changed.
            File.WriteAllText(folder + "/Mus_IPI_1_Trypsin_0MissC_5AA.dbp", "");
            // A snapshot of the list taken before the failing update, compared line by line
            // afterwards.
            string[] list = File.ReadAllLines(TestSupport.DBsPathFile);
            SelectRow(grid, 1);
            Handler("btn_Manag_Modify_Click");
            Control<TextBox>("txt_Manag_Taxonomy").Text = "Mus";
            // The handler's exception reaches the test through reflection as a
            // TargetInvocationException.
            Assert.Throws<TargetInvocationException>(() => Handler("btn_Manag_Update_DB_Click"));
            Assert.Equal(list, File.ReadAllLines(TestSupport.DBsPathFile));
            // The database still reports Rat, so its contents were not updated either.
            Assert.Equal("Rat", TestSupport.Query(renamed, "SELECT taxonomy FROM DB_Information").Rows[0][0]);

            SelectRow(grid, 1);
            Handler("btn_Manag_Delete_Click");
            // Only the header and the Human entry remain.
            Assert.Equal(2, File.ReadAllLines(TestSupport.DBsPathFile).Length);
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void Search_pasted_peptides_gives_hits_and_accessions()
        {
            // Registered through Add rather than at creation.
            CreateAndAdd(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            form = TestSupport.OpenWindow();
            Control<ComboBox>("combo_Search_SelectDB").SelectedIndex = 0;
            Control<CheckBox>("chkBox_Search_CreateCSVfile").Checked = false;
            // Three pasted lines: one in lower case and one that gets no hit.
            Control<TextBox>("text_Search_Paste").Text = "SAMPLEK\r\nmagsk\r\nNOTTHERE";
            Handler("btn_Search_Click");

            DataGridView grid = Control<DataGridView>("dataGrid_Search");
            // Every pasted line gets a row, including the one with no hits.
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(grid.Rows[0].Cells["Hit(s)"].Value));
            // Accessions are joined with semicolons in no fixed order, so they are sorted before
            // comparing: SAMPLEK has 2 hits, in O33333 and P11111.
            Assert.Equal(new[] { "O33333", "P11111" }, grid.Rows[0].Cells["Accession(s)"].Value.ToString().Split(';').OrderBy(a => a));
            // magsk comes back upper-cased and still matches P11111, so input case does not affect
            // the lookup.
            Assert.Equal("MAGSK", grid.Rows[1].Cells["Sequence"].Value);
            Assert.Equal("P11111", grid.Rows[1].Cells["Accession(s)"].Value);
            Assert.Equal(0, Convert.ToInt32(grid.Rows[2].Cells["Hit(s)"].Value));
            // The exports write protein-ID results only, so they go with the disabled filters.
            Assert.False(Control<Button>("btn_Search_Export_csv").Enabled);
        }

        [Fact]
        public void Search_by_protein_ID_filters_and_exports_and_by_name()
        {
            string dbp = CreateAndAdd(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            form = TestSupport.OpenWindow();
            Control<ComboBox>("combo_Search_SelectDB").SelectedIndex = 0;
            // Choosing the database in the combo sets path_Search to its registered .dbp path,
            // forward slash included.
            Assert.Equal(dbp, DbInfos.path_Search);
            // Set before the exports below, so their column counts are checked with commas as
            // decimal separators.
            CommaDecimals();

            DataSet found = null;
            string protName = null;
            // Both results come back by ref: the dataset of the protein's peptides and the
            // protein's display name.
            DbInfos.Search_pep_by_ProtID(ref found, "P11111", ref protName);
            Assert.Equal("ALPHA_HUMAN [Alpha test protein. long form]", protName);
            // The dataset is stored in the window's private field, and the filters are then
            // applied to it.
            typeof(Form1).GetField("dataset", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, found);
            Handler("btn_Search_applyFil_Click");
            DataGridView grid = Control<DataGridView>("dataGrid_Search");
            // Without filters, P11111 yields four peptides.
            Assert.Equal(4, grid.Rows.Count);

            // No methionine: only LLNEYR is left; a 20 to 25 residue window leaves none.
            Control<CheckBox>("chk_Search_NoM").Checked = true;
            Handler("btn_Search_applyFil_Click");
            Assert.Equal("LLNEYR", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Sequence"].Value);
            // The label shows the kept count, then the unfiltered total after a slash.
            Assert.Equal("1 peptides found (/4)", Control<Label>("lbl_Result_Information").Text);
            DbInfos.Save_DataGrid_CSV(folder + "/filtered.csv", ref grid);
            DbInfos.Save_DataSet_CSV(folder + "/all.csv", ref found);
            // The header plus the one filtered row.
            Assert.Equal(2, File.ReadAllLines(folder + "/filtered.csv").Length);
            // The header plus all four peptides from the dataset, so this export ignores the
            // filters.
            Assert.Equal(5, File.ReadAllLines(folder + "/all.csv").Length);
            // Both exports keep 11 columns even with commas as decimal separators.
            AssertColumns(11, folder + "/filtered.csv");
            AssertColumns(11, folder + "/all.csv");

            // With methionine allowed again and these limit indexes, three of the four peptides
            // are kept.
            Control<ComboBox>("combo_Search_LowLim").SelectedIndex = 0;
            Control<CheckBox>("chk_Search_NoM").Checked = false;
            Control<ComboBox>("combo_Search_HighLim").SelectedIndex = 1;
            Handler("btn_Search_applyFil_Click");
            Assert.Equal(3, grid.Rows.Count);

            Control<TextBox>("txt_Search_ProtName").Text = "beta";
            Handler("btn_Search_ProtName_Click");
            // The name search for beta matches a single protein, A0A022YWF9.
            Assert.Equal("A0A022YWF9", grid.Rows.Cast<DataGridViewRow>().Single().Cells["Accession"].Value);
        }

        [Fact]
        public void Saved_default_filters_are_read_back()
        {
            CreateAndAdd(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            form = TestSupport.OpenWindow();
            // Index 3 of the hits combo and the no-tryptophan box are saved, cleared by Reset and
            // then restored by UseDefault.
            Control<ComboBox>("combo_Search_Hits").SelectedIndex = 3;
            Control<CheckBox>("chk_Search_NoW").Checked = true;
            Handler("btn_Search_Filter_SaveDefault_Click");
            Handler("btn_Search_Filter_Reset_Click");
            Handler("btn_Search_Filter_UseDefault_Click");

            Assert.Equal(3, Control<ComboBox>("combo_Search_Hits").SelectedIndex);
            Assert.True(Control<CheckBox>("chk_Search_NoW").Checked);
            // The combo index is not the limit itself: index 3 gives a hitLimit of 2 in
            // SearchFilters.
            Assert.Equal(2, Control<SearchFilters>("searchFilters").hitLimit);
        }

        void ChooseXenoProteomes()
        {
            // Human becomes index 0 and Mouse index 1 in registration order, which the two combo
            // selections below rely on.
            CreateAndAdd(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            string mouse = Path.Combine(folder, "mouse");
            Directory.CreateDirectory(mouse);
            CreateAndAdd(TestSupport.Data("ipi_test.dat"), "IPI", "Mouse", mouse);
            form = TestSupport.OpenWindow();
            Control<ComboBox>("combo_Xeno_InterestProteome").SelectedIndex = 0;
            Control<ComboBox>("combo_Xeno_BkgrdProteome").SelectedIndex = 1;
        }

        [Fact]
        public void Xeno_one_protein_counts_hits_in_the_background_proteome()
        {
            ChooseXenoProteomes();
            CommaDecimals();
            // The length window is 5 to 7 residues, so SAMPLEK, at 7, is inside it and its
            // Pep_Len. cell is true.
            DbInfos.xeno_batch_low_Limit = 5;
            DbInfos.xeno_batch_high_Limit = 7;
            string accession = "P11111";
            DataSet xeno = null;
            // Builds the peptide list of P11111 against the background proteome and returns it by
            // ref.
            DbInfos.Create_Xeno_PeptideList(ref accession, ref xeno);
            DataGridView grid = Control<DataGridView>("dataGrid_Xeno");
            SearchFilters filters = Control<SearchFilters>("searchFilters");
            Label info = Control<Label>("lbl_Result_Information");
            // The filters and the info label are passed by ref along with the grid.
            DbInfos.Display_Xeno_PeptideList(ref xeno, ref grid, ref filters, ref info);

            DataGridViewRow sample = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Human_Seq."].Value == "SAMPLEK");
            // SAMPLEK occurs once in the mouse data, in IPI00000001.1.
            Assert.Equal(1, Convert.ToInt32(sample.Cells["Mouse_Hit(s)_(BkGrd)"].Value));
            Assert.Equal("IPI00000001.1", sample.Cells["Mouse_Acc._(BkGrd)"].Value);
            Assert.Equal(true, sample.Cells["Pep_Len."].Value);
            Assert.Equal(4, grid.Rows.Count);

            // The file's name begins with the accession, so the check below finds it by that
            // pattern.
            DbInfos.Save_xeno_DataGrid_CSV(folder + "/", accession, ref grid);
            // Each line has 17 columns, even with commas as decimal separators.
            AssertColumns(17, Directory.GetFiles(folder, "P11111*.csv").Single());
        }

        [Theory]
        [InlineData("xenoBatch_bkgrdWker_DoWork")]
        [InlineData("xenoBatch_FAST_bkgrdWker_DoWork")]
        public void Xeno_batch_writes_one_csv_per_protein(string worker)
        {
            ChooseXenoProteomes();
            CommaDecimals();
            // The first id is in lower case, yet a P11111 file is written, so ids are matched
            // regardless of case.
            Control<TextBox>("txt_Xeno_ListProtId").Text = "p11111\r\nO33333";
            DbInfos.xeno_batch_low_Limit = 5;
            // The window is wider than in the single-protein test: 5 to 9 residues.
            DbInfos.xeno_batch_high_Limit = 9;
            string output = Path.Combine(folder, "batch");
            Directory.CreateDirectory(output);
            // Stands in for the folder dialog, with a forward-slash path that ends in a slash.
            typeof(Form1).GetField("folderCSV_xeno", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, output + "/");
            // Both workers run synchronously and must produce the same files.
            Handler(worker, new System.ComponentModel.DoWorkEventArgs(null));

            // The file is named accession(interest taxonomy)_vs_background taxonomy_batch.csv.
            string[] lines = File.ReadAllLines(output + "/O33333(Human)_vs_Mouse_batch.csv");
            // Filtered out: M inside, or hits in the background; TEEFGHR is kept.
            Assert.StartsWith("1,O33333,,MGQLLK,SAM,6,", lines[1]);
            Assert.StartsWith("1,O33333,QLLK,SAMPLEK,TEE,7,", lines[2]);
            // SAMPLEK has one background hit, in IPI00000001.1, followed by four flag columns.
            Assert.EndsWith(",1,IPI00000001.1,TRUE,FALSE,TRUE,FALSE", lines[2]);
            Assert.StartsWith("0,O33333,PLEK,TEEFGHR,", lines[3]);
            // One column more than the 17 of the single-protein export.
            AssertColumns(18, output + "/O33333(Human)_vs_Mouse_batch.csv");
            Assert.True(File.Exists(output + "/P11111(Human)_vs_Mouse_batch.csv"));
        }

        [Fact]
        public void Compare_lists_counts_each_string_in_the_reference()
        {
            TestSupport.CreateDatabase(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder);
            form = TestSupport.OpenWindow();
            // A blank line sits between the entries, and the strings to compare differ in case
            // from the reference.
            Control<TextBox>("txt_Comp_toCompare").Text = "abc\r\nXYZ\r\n\r\nABC";
            Control<TextBox>("txt_Comp_ReferenceList").Text = "ABC\r\nabc\r\nQQQ";
            Control<CheckBox>("chk_Comp_ProduceCSV").Checked = false;
            Handler("btn_Comp_Launch_Click");

            DataGridView grid = Control<DataGridView>("dataGrid_Comparison");
            // Only three rows come back, so the blank line is dropped: abc and ABC each count 2
            // against the reference's ABC and abc, and XYZ counts 0, so the matching ignores case.
            Assert.Equal(new[] { 2, 0, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(r.Cells["Hit(s)"].Value)));
        }
    }
}
