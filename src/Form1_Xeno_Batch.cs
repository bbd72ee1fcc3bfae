/*
 * Windows Forms handlers for one part of the main form: searching by protein name, resetting each
 * tab's controls when the user leaves it, and running a batch comparison on background workers.
 * For each accession in db_Infos.xeno_List_ProtID, the two batch workers read that protein's
 * peptides from the interest proteome SQLite file and count their hits in the background proteome
 * through Digest_Seq and db_Infos.Check_unicity. Each protein then gets its own CSV file in
 * folderCSV_xeno. The standard worker reloads the background data for every protein, in slices
 * keyed by the peptides' column 4 values, while the FAST worker loads it once and reuses it. Both
 * workers write the shared field counter_XenoBatch, and their ProgressChanged handlers read it on
 * the UI thread. The db_Infos paths, the protein list, the size limits and folderCSV_xeno must be
 * set before a worker starts.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace PeptideManager_v2
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Clears any earlier result and the other search inputs, then searches the selected
        /// database by protein name and shows the result count in lbl_Result_Information.
        /// </summary>
        private void btn_Search_ProtName_Click(object sender, EventArgs e)
        {
            dataGrid_Search.DataSource = null;
            dataGrid_Search.Refresh();
            grpBox_Search_Filter.Enabled = false;
            txt_Search_ProtID.Text = "";
            text_Search_Paste.Text = "";
            lbl_ProtName.Visible = false;
            text_Search_Paste.Text = null;
            chkBox_Search_CreateCSVfile.Checked = true;

            // A search needs both a non-empty name and a chosen database. Otherwise the else
            // branch reports each missing input.
            if (txt_Search_ProtName.Text != null && txt_Search_ProtName.Text != "" && combo_Search_SelectDB.SelectedIndex >= 0)
            {
                // The name is upper-cased before the lookup, so "abc1" and "ABC1" search for the
                // same thing.
                string protName = txt_Search_ProtName.Text.ToString().ToUpper();
                // The filter combos are filled before the grid is populated by the search call
                // that follows.
                Fill_combo_Filters_Search(ref searchFilters);
                db_Infos.Search_Prot_by_Prot_Name(protName, ref dataGrid_Search, ref lbl_Result_Information);
                btn_Search_Filter_UseDefault.Enabled = false;
                btn_Search_Filter_SaveDefault.Enabled = false;
                btn_Search_Filter_Reset.Enabled = true;
                btn_Search_applyFil.Enabled = false;
                lbl_Result_Information.Visible = true;
            }
            else
            {
                // These two checks are independent, so if both inputs are missing the user sees
                // two message boxes in a row.
                if (combo_Search_SelectDB.SelectedIndex < 0)
                {
                    MessageBox.Show("Please choose a DB in the list");
                }
                if (txt_Search_ProtName.Text == null || txt_Search_ProtName.Text == "")
                {
                    MessageBox.Show("Please indicate a protein name");
                }
            }
        }




        private void lbl_ProtName_Click(object sender, EventArgs e)
        {

        }

        private void txt_Create_SourceFile_TextChanged(object sender, EventArgs e)
        {

        }


        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clears the shared result label when the tab changes, so one tab's count does not
            // show on another.
            lbl_Result_Information.Text = "";
        }

        private void tabControl1_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            // Deselecting fires before the selection changes, so SelectedIndex here is still the
            // tab being left, and only that tab's controls are reset.
            if (tabControl1.SelectedIndex == 0)
            {

                txt_Search_ProtID.Text = "";
                txt_Search_ProtName.Text = "";
                text_Search_Paste.Text = "";
                lbl_ProtName.Text = "";
                lbl_Result_Information.Text = "";
                dataGrid_Search.DataSource = null;
                dataGrid_Search.Refresh();
                grpBox_Search_Filter.Enabled = false;
                combo_Search_SelectDB.SelectedItem = null;

            }
            else if (tabControl1.SelectedIndex == 1)
            {
                // Resets the creation tab: it clears the db_Infos database-type flags, output name
                // and paths, and puts the combos back to their default indexes.
                check_AddDB.Enabled = true;
                check_CSV.Enabled = true;
                db_Infos.Output_FileName = null;
                btn_Create_Launch.Enabled = false;
                btn_Taxo_Validate.Enabled = true;
                btn_Create_Reset.Visible = false;
                db_Infos.DB_type_choosen = false;
                db_Infos.IsIPI = false;
                db_Infos.IsRefSeq = false;
                db_Infos.IsSwissProt = false;
                db_Infos.IsTREMBL = false;
                // An index of -1 leaves the database-type combo with no selection, while the
                // enzyme, missed-cleavage and size-limit combos go back to fixed default
                // positions.
                combo_DB_type.SelectedIndex = -1;
                combo_Enzyme.SelectedIndex = 0;
                combo_MissCleav.SelectedIndex = 0;
                combo_SizeLimit.SelectedIndex = 3;
                check_AddDB.Checked = true;
                check_CSV.Checked = true;

                combo_DB_type.Enabled = true;
                combo_Enzyme.Enabled = true;
                combo_MissCleav.Enabled = true;
                combo_SizeLimit.Enabled = true;
                txt_DB_Version.Enabled = true;
                txt_TaxoName.Enabled = true;

                db_Infos.SourceFile_path = null;
                db_Infos.OutputFolder = null;

                txt_Create_OutputFolder.Text = "";
                txt_Create_SourceFile.Text = "";
                txt_DB_Version.Text = "";
                txt_TaxoName.Text = "";
                txt_Create_OutputDB_Name.Text = "";

                // The source-file controls start disabled again, along with chk_FastCreation and
                // the select button.
                btn_Create_Select_DB.Enabled = false;
                label2.Enabled = false;
                txt_Create_SourceFile.Enabled = false;
                chk_FastCreation.Enabled = false;
            }

            else if (tabControl1.SelectedIndex == 2)
            {
                // Resets the management tab: it unbinds the grid, disables the modify/add group
                // and clears every detail text box.
                grp_Manage_Modify_Add.Enabled = false;
                btn_Manag_Open.Enabled = true;
                btn_Manag_Add.Visible = false;
                dataGrid_DB_Management.DataSource = null;
                dataGrid_DB_Management.Refresh();
                btn_Manag_addDB.Enabled = false;
                btn_Manag_Add.Enabled = true;
                grp_Manage_Modify_Add.Enabled = false;
                txt_Manag_DBpath.Text = "";
                txt_Manag_Date.Text = "";
                txt_Manag_DBtype.Text = "";
                txt_Manag_Enzyme.Text = "";
                txt_Manag_MissC.Text = "";
                txt_Manag_SizeLimit.Text = "";
                txt_Manag_Taxonomy.Text = "";
                txt_Manag_Version.Text = "";


            }

            else if (tabControl1.SelectedIndex == 3)
            {
                // Resets the batch tab: both proteome choices are cleared, the peptide size combos
                // go back to indexes 2 and 4, and all result filters are cleared and disabled.
                combo_Xeno_InterestProteome.SelectedItem = null;
                combo_Xeno_BkgrdProteome.SelectedItem = null;
                combo_Xeno_PepSize_Low.SelectedIndex = 2;
                combo_Xeno_PepSize_High.SelectedIndex = 4;
                txt_Xeno_ProteinID.Text = "";
                txt_Xeno_ListProtId.Text = "";
                dataGrid_Xeno.DataSource = null;
                dataGrid_Xeno.Refresh();
                btn_Xeno_Launch.Enabled = true;
                grpBox_Xeno_Filters.Enabled = false;
                combo_Xeno_F_Bkgrd_HitLim.SelectedItem = null;
                combo_Xeno_F_HitLim.SelectedItem = null;
                combo_Xeno_F_MissC_Lim.SelectedItem = null;
                combo_Xeno_F_PepHighLim.SelectedItem = null;
                combo_Xeno_F_PepLowLim.SelectedItem = null;
                chk_Xeno_F_NoC.Checked = false;
                chk_Xeno_F_NoM.Checked = false;
                chk_Xeno_F_NoW.Checked = false;
                lbl_Result_Information.Text = "";
            }

            else if (tabControl1.SelectedIndex == 4)
            {
                // Resets the comparison tab: both lists are cleared and re-enabled, CSV output is
                // turned back on and the grid is unbound.
                txt_Comp_ReferenceList.Text = "";
                txt_Comp_toCompare.Text = "";
                txt_Comp_toCompare.Enabled = true;
                txt_Comp_ReferenceList.Enabled = true;
                btn_Comp_Launch.Enabled = true;
                btn_Comp_reset.Enabled = true;
                chk_Comp_ProduceCSV.Checked = true;
                dataGrid_Comparison.DataSource = null;
                dataGrid_Comparison.Refresh();
            }
        }

        private void tabControl1_Deselected(object sender, TabControlEventArgs e)
        {

        }
        private void btn_Manag_Cancel_Click(object sender, EventArgs e)
        {
            // Performs the same reset of the add/modify fields as leaving the management tab, but
            // keeps the grid and its data.
            btn_Manag_addDB.Enabled = false;
            btn_Manag_Add.Enabled = true;
            grp_Manage_Modify_Add.Enabled = false;
            txt_Manag_DBpath.Text = "";
            txt_Manag_Date.Text = "";
            txt_Manag_DBtype.Text = "";
            txt_Manag_Enzyme.Text = "";
            txt_Manag_MissC.Text = "";
            txt_Manag_SizeLimit.Text = "";
            txt_Manag_Taxonomy.Text = "";
            txt_Manag_Version.Text = "";
        }


        private void dataGrid_Search_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Shows the rows left in the grid against the row count of the "SearchResult" table in
            // the shared dataset.
            lbl_Result_Information.Text = dataGrid_Search.RowCount.ToString() + " peptide(s) found (/" + dataset.Tables["SearchResult"].Rows.Count + ")";
        }
        private void dataGrid_Xeno_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // The same count for the batch grid, taken against the "searchResults" table.
            lbl_Result_Information.Text = dataGrid_Xeno.RowCount.ToString() + " peptide(s) found (/" + dataset.Tables["searchResults"].Rows.Count + ")";
        }

        /// <summary>
        /// Runs on the worker thread. It handles one protein per iteration, and each iteration
        /// writes one CSV file and then reports progress. An exception from any step ends the whole
        /// loop, and the completion handler receives it in e.Error.
        /// </summary>
        private void xenoBatch_bkgrdWker_DoWork(object sender, DoWorkEventArgs e)
        {
            int counter = 0;
            foreach (string protId in db_Infos.xeno_List_ProtID)
            {
                if (counter == 0)
                {
                    // The first report is sent at zero, so the bar and label appear before the
                    // first, possibly long, protein is finished.
                    xenoBatch_bkgrdWker.ReportProgress(counter);
                }

                // A new connection is opened for each protein and closed right after the fill, so
                // the file is not held open during the background matching. The accession is
                // passed as a parameter, not spliced into the SQL.
                SQLiteConnection sqConnexion = new SQLiteConnection("Data Source=" + db_Infos.xeno_intereset_Proteome_path);
                SQLiteCommand sqCommand = new SQLiteCommand();
                DataSet sqDataSet = new DataSet();
                sqConnexion.Open();
                SQLiteDataAdapter sqAdapter = new SQLiteDataAdapter();
                sqCommand.Connection = sqConnexion;
                sqCommand = sqConnexion.CreateCommand();
                sqCommand.CommandText = "SELECT * FROM PeptideList WHERE Accession=@accession";
                sqCommand.Parameters.AddWithValue("@accession", protId);
                sqAdapter.SelectCommand = sqCommand;
                // Every column of PeptideList lands in the "Ref_Proteome" table. The code below
                // reads the columns by position, so their order in the file determines what each
                // CSV field contains.
                sqAdapter.Fill(sqDataSet, "Ref_Proteome");
                sqCommand.Dispose();
                sqConnexion.Close();

                //Create list number of Missed Cleavage list
                List<int> numMissClv = new List<int>();
                bool alreadyListed = false;
                //Create list of seq and num of hits
                List<SeqAccHits> hitsList = new List<SeqAccHits>();

                // This loop keeps two things. hitsList gets one entry per row, in row order, so
                // that hitsList[i] matches row i in the report loop below; reordering either side
                // misaligns the hit counts. numMissClv collects each distinct value of column 4
                // once, using alreadyListed as a "seen already" flag.
                for (int i = 0; i < sqDataSet.Tables["Ref_Proteome"].Rows.Count; i++)
                {
                    hitsList.Add(new SeqAccHits(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));
                    foreach (int indx in numMissClv)
                    {
                        if (int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == indx)
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (alreadyListed == false)
                    {
                        numMissClv.Add(int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
                    }
                    alreadyListed = false;
                }

                // Sorting puts the smallest value at [0] and the largest at the end, and the range
                // branches below rely on that.
                numMissClv.Sort();
                Digest_Seq refDb = new Digest_Seq();


                // Three ways of loading the background data, keyed by the distinct column 4
                // values. With ten or fewer values, each matching slice is loaded into one
                // Digest_Seq and checked once. An empty result also takes this branch: nothing is
                // loaded and an empty hitsList is checked.
                if (numMissClv.Count <= 10)
                {
                    foreach (int splitDB_index in numMissClv)
                    {
                        // All slices go into the same refDb, so one Check_unicity call sees every
                        // loaded slice together.
                        refDb.Populate_from_DBD_X_indx(db_Infos.xeno_background_Proteome_folder, splitDB_index);
                    }
                    db_Infos.Check_unicity(ref hitsList, ref refDb);
                    refDb.Dispose();
                    // Disposing and collecting after each check releases the loaded background
                    // data before the next protein loads its own.
                    GC.Collect();

                }
                else if (numMissClv[0] >= 5 && numMissClv[numMissClv.Count - 1] <= 25)
                {
                    // When the values span part of 5..25, two fixed passes, 5–15 and then 16–25,
                    // cover the whole range. Each pass gets a fresh Digest_Seq, so only one half
                    // is in memory at a time.
                    refDb.Populate_from_DBD_low_high(db_Infos.xeno_background_Proteome_folder, 5, 15);
                    db_Infos.Check_unicity(ref hitsList, ref refDb, 5, 15);
                    refDb.Dispose();
                    GC.Collect();
                    refDb = new Digest_Seq();
                    refDb.Populate_from_DBD_low_high(db_Infos.xeno_background_Proteome_folder, 16, 25);
                    db_Infos.Check_unicity(ref hitsList, ref refDb, 16, 25);
                    refDb.Dispose();
                    GC.Collect();
                }
                else
                {
                    // Otherwise the span from the lowest to the highest value is covered in
                    // windows of eleven indexes, [c, c+10], with c stepping by 11. For low 3 and
                    // high 40 the windows are 3–13, 14–24 and 25–35. At c = 36 the loop condition
                    // 36 < 30 fails, and the tail pass covers 36–40.
                    int lowIndex = numMissClv[0];
                    int highIndex = numMissClv[numMissClv.Count - 1];
                    int c = lowIndex;
                    while (c < (highIndex - 10))
                    {
                        refDb.Populate_from_DBD_low_high(db_Infos.xeno_background_Proteome_folder, c, c + 10);
                        db_Infos.Check_unicity(ref hitsList, ref refDb, c, c + 10);
                        refDb.Dispose();
                        GC.Collect();
                        refDb = new Digest_Seq();

                        c += 11;
                    }
                    // The tail pass covers whatever the loop left, up to and including the highest
                    // index. Its refDb is the fresh instance created at the end of the last loop
                    // pass, or the first one if the loop never ran.
                    if (c <= highIndex)
                    {
                        refDb.Populate_from_DBD_low_high(db_Infos.xeno_background_Proteome_folder, c, highIndex);
                        db_Infos.Check_unicity(ref hitsList, ref refDb, c, highIndex);
                        refDb.Dispose();
                        GC.Collect();
                    }
                }


                // The two taxonomy names are used to label the header columns and to build the
                // output file name.
                string bkGrdTaxo = db_Infos.Get_Taxonomy(db_Infos.xeno_background_Proteome_path);
                string interestTaxo = db_Infos.Get_Taxonomy(db_Infos.xeno_intereset_Proteome_path);
                // The header has 18 columns. The row text below writes its fields in exactly this
                // order, so adding or moving a column means changing both.
                string strOutputAll = "Filtered Out.,"
                    + interestTaxo + "_Acc.," + interestTaxo
                    + "_Prev.aa," + interestTaxo
                    + "_Seq.," + interestTaxo
                    + "_Next.aa," + interestTaxo
                    + "_Len.," + interestTaxo
                    + "_MZ_mono.," + interestTaxo
                    + "_MZ_di.," + interestTaxo
                    + "_Start.," + interestTaxo
                    + "_Miscleavage(s)," + interestTaxo
                    + "_Hit(s)," + interestTaxo
                    + "_Feat.,"
                    + bkGrdTaxo + "_Hit(s)," + bkGrdTaxo + "_Acc.,Pep_Len.,Pep_C,Pep_M,Pep_W" + Environment.NewLine;

                for (int i = 0; i < sqDataSet.Tables["Ref_Proteome"].Rows.Count; i++)
                {
                    // A row is marked 1 (filtered out) if any one of these holds: its sequence
                    // length is outside the batch limits, it contains C, M or W, it has any
                    // background hit, or column 12 is above 1. For example, with limits 7–25,
                    // "PEPTIDEK" with 0 hits and column 12 equal to 1 is written as 0, while
                    // "PEPTMDEK" is written as 1 because it contains M.
                    bool seqFilter = false;
                    // This length test uses the sequence text in column 2, while the Pep_Len field
                    // further on compares the column 4 value against the same limits.
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Length < db_Infos.xeno_batch_low_Limit || sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Length > db_Infos.xeno_batch_high_Limit)
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("C"))
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("M"))
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("W"))
                    {
                        seqFilter = true;
                    }
                    // hitsList[i] is the entry built from row i above and updated by
                    // Check_unicity.
                    if (hitsList[i].Hits > 0)
                    {
                        seqFilter = true;
                    }
                    // Column 12 is the value written under the interest proteome's "_Hit(s)"
                    // header, so more than one hit in the interest proteome itself also filters
                    // the row.
                    if (int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString()) > 1)
                    {
                        seqFilter = true;
                    }
                    if (seqFilter)
                    {
                        // Adding an int to a string gives "1," or "0," as the first CSV field.
                        strOutputAll += 1 + ",";
                    }
                    else
                    {
                        strOutputAll += 0 + ",";
                    }
                    // Fields follow the header order: accession, columns 1–3, column 4, columns 7
                    // and 8, then 11, 13, 12 and 14, then the background hits and accession, then
                    // the four TRUE/FALSE flags. The masses are parsed and then printed with
                    // InvariantCulture, so the decimal point is always '.' and never a comma that
                    // would split the field.
                    strOutputAll += protId + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString()
                        + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()
                        + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString() + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString())
                        + "," + double.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString()).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString()).ToString(CultureInfo.InvariantCulture)
                        + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString()) + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString())
                        + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString()) + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString()
                        + "," + hitsList[i].Hits.ToString() + "," + hitsList[i].Accession.ToString() + ","
                        + ((int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= db_Infos.xeno_batch_high_Limit && int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= db_Infos.xeno_batch_low_Limit) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("C")) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("M")) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("W")) ? "TRUE" : "FALSE") + Environment.NewLine;
                }
                // The folder string is joined directly to the file name with no separator added,
                // so it must already end with one for the file to land inside the folder.
                string resultCsvPath = folderCSV_xeno + protId + "(" + interestTaxo + ")_vs_" + bkGrdTaxo + "_batch.csv";
                // FileMode.Create replaces an earlier file for the same protein and taxonomy pair.
                FileStream fsCsvOut = new FileStream(resultCsvPath, FileMode.Create, FileAccess.Write);
                StreamWriter swCsvOut = new StreamWriter(fsCsvOut);
                // Each row already ends in a newline, so WriteLine leaves one empty line at the
                // end of the file.
                swCsvOut.WriteLine(strOutputAll);
                swCsvOut.Close();
                swCsvOut.Dispose();

                counter++;
                // The shared field is what the progress handler displays. The value passed to
                // ReportProgress is not read there.
                counter_XenoBatch = counter;
                xenoBatch_bkgrdWker.ReportProgress(counter);

            }

        }

        private void xenoBatch_bkgrdWker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar.Value throws if it is set outside Minimum..Maximum, so the number of
            // proteins processed must not exceed the Maximum set for the bar.
            progressBar1.Value = counter_XenoBatch;
            progressBar1.Refresh();
            lbl_Result_Information.Text = counter_XenoBatch + " treated proteins on " + progressBar1.Maximum + " proteins";
        }

        private void xenoBatch_bkgrdWker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception that ended DoWork, so a failed batch reports its message
            // instead of "Done". Files already written for earlier proteins stay on disk.
            MessageBox.Show(e.Error == null ? "Done" : "Batch stopped: " + e.Error.Message);
            // Clears the batch inputs and re-enables the groups and proteome combos, so a new
            // batch can be set up.
            combo_Xeno_InterestProteome.SelectedItem = null;
            combo_Xeno_BkgrdProteome.SelectedItem = null;
            txt_Xeno_ListProtId.Text = "";
            progressBar1.Visible = false;
            lbl_Result_Information.Text = "";
            lbl_Result_Information.Visible = false;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            combo_Xeno_BkgrdProteome.Enabled = true;
            combo_Xeno_InterestProteome.Enabled = true;
        }

        private void combo_Xeno_PepSize_Low_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same per-protein flow and CSV layout as the standard worker. The difference is that the
        /// whole background data set is loaded once, before the loop, and every protein is checked
        /// against it.
        /// </summary>
        private void xenoBatch_FAST_bkgrdWker_DoWork(object sender, DoWorkEventArgs e)
        {
            int counter = 0;

            Digest_Seq refDb = new Digest_Seq();
            // Populate_from_DBD takes db_Infos by reference and reads what it needs from it. This
            // one load serves every protein in the list.
            refDb.Populate_from_DBD(ref db_Infos);
            foreach (string protId in db_Infos.xeno_List_ProtID)
            {
                if (counter == 0)
                {
                    xenoBatch_FAST_bkgrdWker.ReportProgress(counter);
                }

                SQLiteConnection sqConnexion = new SQLiteConnection("Data Source=" + db_Infos.xeno_intereset_Proteome_path);
                SQLiteCommand sqCommand = new SQLiteCommand();
                DataSet sqDataSet = new DataSet();
                sqConnexion.Open();
                SQLiteDataAdapter sqAdapter = new SQLiteDataAdapter();
                sqCommand.Connection = sqConnexion;
                sqCommand = sqConnexion.CreateCommand();
                sqCommand.CommandText = "SELECT * FROM PeptideList WHERE Accession=@accession";
                sqCommand.Parameters.AddWithValue("@accession", protId);
                sqAdapter.SelectCommand = sqCommand;
                sqAdapter.Fill(sqDataSet, "Ref_Proteome");
                sqCommand.Dispose();
                sqConnexion.Close();

                //Create list number of Missed Cleavage list
                List<int> numMissClv = new List<int>();
                bool alreadyListed = false;
                //Create list of seq and num of hits
                List<SeqAccHits> hitsList = new List<SeqAccHits>();

                // As in the standard worker, hitsList gets one entry per row in row order, so
                // hitsList[i] lines up with row i when the rows are written out.
                for (int i = 0; i < sqDataSet.Tables["Ref_Proteome"].Rows.Count; i++)
                {
                    hitsList.Add(new SeqAccHits(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));
                    foreach (int indx in numMissClv)
                    {
                        if (int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == indx)
                        {
                            alreadyListed = true;
                            break;
                        }
                    }
                    if (alreadyListed == false)
                    {
                        numMissClv.Add(int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
                    }
                    alreadyListed = false;
                }

                numMissClv.Sort();

                // This call has no index range, so each protein is checked against everything
                // loaded before the loop.
                db_Infos.Check_unicity(ref hitsList, ref refDb);


                string bkGrdTaxo = db_Infos.Get_Taxonomy(db_Infos.xeno_background_Proteome_path);
                string interestTaxo = db_Infos.Get_Taxonomy(db_Infos.xeno_intereset_Proteome_path);
                string strOutputAll = "Filtered Out.,"
                    + interestTaxo + "_Acc.," + interestTaxo
                    + "_Prev.aa," + interestTaxo
                    + "_Seq.," + interestTaxo
                    + "_Next.aa," + interestTaxo
                    + "_Len.," + interestTaxo
                    + "_MZ_mono.," + interestTaxo
                    + "_MZ_di.," + interestTaxo
                    + "_Start.," + interestTaxo
                    + "_Miscleavage(s)," + interestTaxo
                    + "_Hit(s)," + interestTaxo
                    + "_Feat.,"
                    + bkGrdTaxo + "_Hit(s)," + bkGrdTaxo + "_Acc.,Pep_Len.,Pep_C,Pep_M,Pep_W" + Environment.NewLine;

                // The filter rules and field order here match the standard worker, so the files
                // from both workers share one layout.
                for (int i = 0; i < sqDataSet.Tables["Ref_Proteome"].Rows.Count; i++)
                {
                    bool seqFilter = false;
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Length < db_Infos.xeno_batch_low_Limit || sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Length > db_Infos.xeno_batch_high_Limit)
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("C"))
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("M"))
                    {
                        seqFilter = true;
                    }
                    if (sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("W"))
                    {
                        seqFilter = true;
                    }
                    if (hitsList[i].Hits > 0)
                    {
                        seqFilter = true;
                    }
                    if (int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString()) > 1)
                    {
                        seqFilter = true;
                    }
                    if (seqFilter)
                    {
                        strOutputAll += 1 + ",";
                    }
                    else
                    {
                        strOutputAll += 0 + ",";
                    }
                    strOutputAll += protId + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString()
                        + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()
                        + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString() + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString())
                        + "," + double.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString()).ToString(CultureInfo.InvariantCulture) + "," + double.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString()).ToString(CultureInfo.InvariantCulture)
                        + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString()) + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString())
                        + "," + int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString()) + "," + sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString()
                        + "," + hitsList[i].Hits.ToString() + "," + hitsList[i].Accession.ToString() + ","
                        + ((int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= db_Infos.xeno_batch_high_Limit && int.Parse(sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= db_Infos.xeno_batch_low_Limit) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("C")) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("M")) ? "TRUE" : "FALSE") + ","
                        + ((sqDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().ToUpper().Contains("W")) ? "TRUE" : "FALSE") + Environment.NewLine;
                }
                // Same file naming as the standard worker, so a FAST run overwrites a standard
                // run's file for the same protein and taxonomy pair.
                string resultCsvPath = folderCSV_xeno + protId + "(" + interestTaxo + ")_vs_" + bkGrdTaxo + "_batch.csv";
                FileStream fsCsvOut = new FileStream(resultCsvPath, FileMode.Create, FileAccess.Write);
                StreamWriter swCsvOut = new StreamWriter(fsCsvOut);
                swCsvOut.WriteLine(strOutputAll);
                swCsvOut.Close();
                swCsvOut.Dispose();

                counter++;
                // The progress handler reads this shared field on the UI thread.
                counter_XenoBatch = counter;
                xenoBatch_FAST_bkgrdWker.ReportProgress(counter);

            }

        }

        private void xenoBatch_FAST_bkgrdWker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Same display as the standard worker's progress handler, driven by the shared
            // counter.
            progressBar1.Value = counter_XenoBatch;
            progressBar1.Refresh();
            lbl_Result_Information.Text = counter_XenoBatch + " treated proteins on " + progressBar1.Maximum + " proteins";
        }

        private void xenoBatch_FAST_bkgrdWker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Same completion handling as the standard worker: the result message, then the
            // controls are reset and re-enabled.
            MessageBox.Show(e.Error == null ? "Done" : "Batch stopped: " + e.Error.Message);
            combo_Xeno_InterestProteome.SelectedItem = null;
            combo_Xeno_BkgrdProteome.SelectedItem = null;
            txt_Xeno_ListProtId.Text = "";
            progressBar1.Visible = false;
            lbl_Result_Information.Text = "";
            lbl_Result_Information.Visible = false;
            groupBox1.Enabled = true;
            groupBox2.Enabled = true;
            combo_Xeno_BkgrdProteome.Enabled = true;
            combo_Xeno_InterestProteome.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            // Designer-style disposal: the contained components are released only on an explicit
            // dispose, before the base form cleans up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
