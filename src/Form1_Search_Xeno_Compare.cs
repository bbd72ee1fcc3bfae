/*
 * Handles the form's search, cross-species (Xeno), list comparison and database-editing controls,
 * passing the user's input to db_Infos, which does the matching, filtering, display and csv
 * writing. Text boxes rebuild lists on db_Infos on every edit, and the launch buttons read those
 * lists together with combo selections. Filter combos and checkboxes turn each choice into a
 * concrete value in the shared searchFilters object and enable an apply button, which redisplays
 * results from dataset through those filters; the default buttons store combo indices as defaults
 * or reload them. Choosing a background proteome also sets OutputFolder, the folder from which the
 * sequence search loads per-length DBD files in windows, disposing each window before loading the
 * next.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;

using System.Data.SQLite;



namespace PeptideManager_v2
{
    public partial class Form1 : Form
    {
        
        /// <summary>
        /// Restores the saved default filters for the search tab: searchFilters is reloaded first
        /// and then passed to Fill_combo_Filters_Search, which sets the controls from it, so the
        /// two calls must stay in this order.
        /// </summary>
        private void btn_Search_Filter_UseDefault_Click(object sender, EventArgs e)
        {
            searchFilters.Get_Default_Parameters();
            Fill_combo_Filters_Search(ref searchFilters);
            // Both default buttons are disabled because the controls now hold the defaults, while
            // apply is enabled so the reloaded filters can be run against the current results.
            btn_Search_Filter_UseDefault.Enabled = false;
            btn_Search_Filter_SaveDefault.Enabled = false;
            btn_Search_applyFil.Enabled = true;
        }

        private void btn_Search_Filter_SaveDefault_Click(object sender, EventArgs e)
        {
            #region boutons filtres SEARCH

            btn_Search_Filter_UseDefault.Enabled = false;
            btn_Search_Filter_SaveDefault.Enabled = false;
            // The selected indices are stored, not the limits they stand for, so a saved default
            // only keeps its meaning while the combo item order stays the same; -1 is stored when
            // a combo has no selection.
            int pepSizeLowLimit_ = combo_Search_LowLim.SelectedIndex;
            int pepSizeHighLimit_ = combo_Search_HighLim.SelectedIndex;
            int missC_Limit_ = combo_Search_MissC.SelectedIndex;
            int hitLimit_ = combo_Search_Hits.SelectedIndex;
            bool nocys = chk_Search_NoC.Checked;
            bool nowrp = chk_Search_NoW.Checked;
            bool nomet = chk_Search_NoM.Checked;
            // The search tab has no background hit filter, so 0 is passed in that last position,
            // while btn_Xeno_SaveDefault_Click passes the selected index of its own combo there.
            searchFilters.Set_Default_Parameters(pepSizeLowLimit_, pepSizeHighLimit_, missC_Limit_, hitLimit_, nocys, nowrp, nomet, 0);
            #endregion
        }

        /// <summary>
        /// Returns every search filter control to its first item or unchecked state; apply is
        /// enabled so this reset state can then be run against the results.
        /// </summary>
        private void btn_Search_Filter_Reset_Click(object sender, EventArgs e)
        {
            #region boutons
            combo_Search_LowLim.SelectedIndex = 0;
            combo_Search_HighLim.SelectedIndex = 0;
            combo_Search_Hits.SelectedIndex = 0;
            combo_Search_MissC.SelectedIndex = 0;
            chk_Search_NoC.Checked = false;
            chk_Search_NoM.Checked = false;
            chk_Search_NoW.Checked = false;
            btn_Search_Filter_Reset.Enabled = false;
            btn_Search_applyFil.Enabled = true; 
            #endregion
        }

        /// <summary>
        /// Reruns the display of the search results held in dataset through searchFilters; the
        /// button stays disabled until another handler enables it again, so the same filters are
        /// not applied twice in a row.
        /// </summary>
        private void btn_Search_applyFil_Click(object sender, EventArgs e)
        {
            this.btn_Search_applyFil.Enabled = false;
            db_Infos.Search_DisplayResults (ref this.dataset, ref this.searchFilters, ref this.dataGrid_Search, ref this.lbl_Result_Information);
            
        }

        /// <summary>
        /// Rebuilds the pasted sequence list from scratch on every edit of the paste box, so it
        /// always mirrors the box's current lines.
        /// </summary>
        private void text_Search_Paste_TextChanged(object sender, EventArgs e)
        {
            db_Infos.Search_list_pasted_Seq = new List<string>();
            string[] text = this.text_Search_Paste.Lines;
            foreach (string element in text)
            {
                string elem = element;
                // Each loop removes a fixed number of characters starting at the first remaining
                // occurrence of a modification tag and repeats until that tag is gone, so several
                // tags on one line are all stripped. The Carboxyamidomethyl loop removes 20
                // characters, exactly its tag, so "C[Carboxyamidomethyl]K" becomes "CK".
                while (elem.Contains("[Oxid"))
                    elem = elem.Remove(elem.IndexOf("[Oxid"), 6);
                while (elem.Contains("[Heavy"))
                    elem = elem.Remove(elem.IndexOf("[Heav"), 8);
                while (elem.Contains("[Carboxyamidomethyl]"))
                    elem = elem.Remove(elem.IndexOf("[Carboxyamidomethyl]"), 20);
                // Blank lines are skipped, and because the test comes after tag removal, a line
                // that held only tags is skipped too. Uppercasing happens only after the cuts, so
                // the tag searches are case-sensitive while the stored sequences are upper case.
                if (elem != "")
                {
                    db_Infos.Search_list_pasted_Seq.Add(elem.ToUpper());
                }
            }
        }

        /// <summary>
        /// Searches the selected database for the pasted sequences. The distinct lengths of those
        /// sequences decide which per-length DBD files are read; they are loaded into a Digest_Seq
        /// in windows, each window is matched against list_result with Check_unicity and disposed
        /// before the next one, and list_result is finally shown in the grid and, if asked, written
        /// to csv.
        /// </summary>
        private void btn_Search_Click(object sender, EventArgs e)
        {
            // on reinitialise tous les éléments en avant launch
            this.dataGrid_Search.DataSource = null;
            // Unbinding and refreshing empties the grid first, so a cancelled or skipped run
            // leaves no earlier hits on screen.
            dataGrid_Search.Refresh();
            // The filter group stays disabled through the whole handler; nothing here enables it
            // again.
            this.grpBox_Search_Filter.Enabled = false;
            this.txt_Search_ProtID.Text= "";
            this.txt_Search_ProtName.Text = "";
            this.lbl_ProtName.Visible = false;
            this.lbl_Result_Information.Visible = false;


            this.txt_Search_ProtID.Text = null;
            this.grpBox_Search_Filter.Enabled = false;





            #region BLOC BON

            // pour chaque seq a utiliser comme probe, on regarde dans quels fichier DBD on va farfouiller.
            // on a donc une liste de integer "list_pepSzUsed"
            // de taille égale au nbdr d'éléments distincts dans la search_list_pasted_Seq
            // chaque fichier DBD sera decomprime dans un peptideList, et
            // pour chaque element de list_PepSz_Used, on cherchera dans le digest_seq
            // le fichier concerne.
            // exemple : search_list_pasted_Sq = { MAELISPPYQR, ESSSLKMFGTGPR, SLYTLSPLPATLDAR, SLYTLSPLPATLDAR }
            //          donne search_list_pasted_Seq = { MAELISPPYQR , ESSSLKMFGTGPR , SLYTLSPLPATLDAR }
            //          soit list_pepSzUsed = { 11, 13, 15} et donc les fichiers 
            //          DBD_011 , DBD_013, DBD_015 seront utilisés.
            Digest_Seq temp = new Digest_Seq();
            List<int> list_pepSzUsed = new List<int>();
            bool to_add = true;
            //chaque element de pasted_seq est lu
            //chaque element de liste_pepSzUsed est lu et si l'element est égal à la longueur du pasted_seq, to_add=false, donc list_pepSzUsed n'est pas incrémenté.
            if (( (this.text_Search_Paste.Text != null) && ( this.text_Search_Paste.Text!=""))&&(this.combo_Search_SelectDB.SelectedIndex>=0))
            {
                // Collects each distinct length once: to_add is cleared when the length is already
                // in list_pepSzUsed, and it is set back to true after every sequence so the next
                // one starts fresh.
                foreach (string element in db_Infos.Search_list_pasted_Seq)
                {
                    foreach (int number in list_pepSzUsed)
                    {
                        if (number == element.Length)
                        {
                            to_add = false;
                            break;
                        }
                    }
                    if (to_add)
                    {
                        list_pepSzUsed.Add(element.Length);
                    }
                    to_add = true;
                }
                
                // Sorting puts the shortest length at index 0 and the longest at the end, which
                // the window branches below use as their lower and upper bounds.
                list_pepSzUsed.Sort();

                ///// debut : BD non indexee ////
                List<SeqAccHits> list_result = new List<SeqAccHits>();
                // list_result is filled before any DBD data is read and then passed by reference
                // to every Check_unicity call, so all windows work on the one list that is
                // displayed at the end.
                db_Infos.Populate_List_SearchResult(ref list_result);

                // The csv and non-csv branches pick windows in the same way; the csv branch only
                // asks for a file first and also writes list_result into it.
                if (chkBox_Search_CreateCSVfile.Checked)
                {
                    #region si création du fichier csv demandée
                    SaveFileDialog savefile = new SaveFileDialog();
                    // set filters - this can be done in properties as well
                    savefile.InitialDirectory = "C:\\";
                    savefile.Title = "Choose where to save the csv file";
                    savefile.Filter = "csv files|*.csv";
                    savefile.AddExtension = true;
                    DialogResult dr = savefile.ShowDialog();

                    // If the save dialog is cancelled nothing is searched at all and the grid
                    // stays empty.
                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        string sFileName = savefile.FileName;

                        // Three strategies: up to ten distinct lengths load only those exact
                        // length files; more than ten lengths that all lie within 5–25 load the
                        // fixed windows 5–15 and then 16–25; anything else walks from the shortest
                        // to the longest length in windows of eleven. list_pepSzUsed[0] is read
                        // only when the count is above ten, so the list is never empty there.
                        if (list_pepSzUsed.Count <= 10)
                        {
                            // Every used length is loaded into the same temp before a single
                            // Check_unicity call without a range, unlike the windowed branches,
                            // which pass each window's bounds.
                            foreach (int element in list_pepSzUsed)
                                temp.Populate_from_DBD_X_indx(db_Infos.OutputFolder, element);
                            // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                            db_Infos.Check_unicity(ref list_result, ref temp);

                            // on libere des ressources !!
                            temp.Dispose();
                            // Dispose followed by a forced collection releases the loaded DBD data
                            // before the results are drawn.
                            GC.Collect();

                            // on remplit les deux éléments résultats graphiques et csv
                            db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);
                            // The grid is filled before the csv is written, both from the same
                            // list_result.
                            db_Infos.Fill_CSVfile_searchResult(sFileName, ref list_result);
                        }
                        else if ((list_pepSzUsed[0] >= 5) && (list_pepSzUsed[list_pepSzUsed.Count - 1] <= 25))
                        {
                            // on travaille par lots de 11
                            temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, 5, 15);
                            // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                            db_Infos.Check_unicity(ref list_result, ref temp, 5, 15);

                            // on libere des ressources !!
                            temp.Dispose();
                            GC.Collect();

                            // A fresh Digest_Seq is needed because the previous one was just
                            // disposed; with 5–15 and 16–25 every length from 5 to 25 is loaded,
                            // including lengths that no pasted sequence has.
                            temp = new Digest_Seq();
                            temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, 16, 25);
                            // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                            db_Infos.Check_unicity(ref list_result, ref temp, 16, 25);

                            // on libere des ressources !!
                            temp.Dispose();
                            GC.Collect();
                            // on remplit les deux éléments résultats gaphiques et csv
                            db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);
                            db_Infos.Fill_CSVfile_searchResult(sFileName, ref list_result);
                        }
                        else
                        {
                            // Example: twelve distinct lengths from 3 to 14 fail the 5–25 test,
                            // giving bootlim 3 and toplim 14.
                            int bootlim = list_pepSzUsed[0];
                            int toplim = list_pepSzUsed[list_pepSzUsed.Count - 1];

                            int curr;
                            // The loop runs while curr is below toplim minus 10, loading curr to
                            // curr + 10 each time. Tracing 3 to 14: curr 3 passes (3 < 4) and
                            // loads 3–13; curr 14 fails, leaving 14 for the step below. With 7 to
                            // 30 the windows are 7–17 and 18–28, and curr ends at 29.
                            for (curr = bootlim; (curr < (toplim - 10)); curr = curr + 11)
                            {
                                temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, curr, curr + 10);
                                // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                                db_Infos.Check_unicity(ref list_result, ref temp, curr, curr + 10);

                                // on libere des ressources !!
                                temp.Dispose();
                                GC.Collect();
                                // temp is replaced after each window because the one just used is
                                // disposed; the new instance is what the remainder step below
                                // loads into.
                                temp = new Digest_Seq();
                            }

                            // Loads the last partial window from curr up to toplim; since the loop
                            // stopped once curr reached toplim minus 10, this window holds between
                            // one and eleven lengths.
                            if (curr <= toplim)
                            {
                                temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, curr, toplim);
                                // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                                db_Infos.Check_unicity(ref list_result, ref temp, curr, toplim);

                                // on libere des ressources !!
                                temp.Dispose();
                                GC.Collect();
                            }

                            // on remplit les deux éléments résultats graphiques et csv
                            db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);

                            db_Infos.Fill_CSVfile_searchResult(sFileName, ref list_result);
                        }

                    }


                    #endregion
                }
                else
                {
                    #region pas de csv
                    // Same three strategies as the csv branch, ending with only the grid fill.
                    if (list_pepSzUsed.Count <= 10)
                    {
                        foreach (int element in list_pepSzUsed)
                            temp.Populate_from_DBD_X_indx(db_Infos.OutputFolder, element);
                        // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                        db_Infos.Check_unicity(ref list_result, ref temp);

                        // on libere des ressources !!
                        temp.Dispose();
                        GC.Collect();

                        // on remplit l'élément résultat graphique
                        db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);
                    }
                    else if ((list_pepSzUsed[0] >= 5) && (list_pepSzUsed[list_pepSzUsed.Count - 1] <= 25))
                    {
                        // on travaille par lots de 11
                        temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, 5, 15);
                        // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                        db_Infos.Check_unicity(ref list_result, ref temp, 5, 15);

                        // on libere des ressources !!
                        temp.Dispose();
                        GC.Collect();
                        temp = new Digest_Seq();
                        temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, 16, 25);
                        // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                        db_Infos.Check_unicity(ref list_result, ref temp, 16, 25);

                        // on libere des ressources !!
                        temp.Dispose();
                        GC.Collect();
                        // on remplit l'élément résultat graphique
                        db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);
                    }
                    else
                    {
                        int bootlim = list_pepSzUsed[0];
                        int toplim = list_pepSzUsed[list_pepSzUsed.Count - 1];

                        int curr;
                        // Same window walk as in the csv branch; see the trace there.
                        for (curr = bootlim; (curr < (toplim - 10)); curr = curr + 11)
                        {
                            temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, curr, curr + 10);
                            // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                            db_Infos.Check_unicity(ref list_result, ref temp, curr, curr + 10);

                            // on libere des ressources !!
                            temp.Dispose();
                            GC.Collect();
                            temp = new Digest_Seq();
                        }

                        if (curr <= toplim)
                        {
                            temp.Populate_from_DBD_low_high(db_Infos.OutputFolder, curr, toplim);
                            // on confronte les peptides presents dans la BD avec ceux de la fenêtre Search et on garde les hits
                            db_Infos.Check_unicity(ref list_result, ref temp, curr, toplim);

                            // on libere des ressources !!
                            temp.Dispose();
                            GC.Collect();
                        }

                        // on remplit l'élément résultat graphique
                        db_Infos.Fill_DataGrid_searchResult(ref dataGrid_Search, ref list_result);
                    }
                    #endregion
                }
                temp.Dispose();
                list_result = new List<SeqAccHits>(0);
                list_result = null;
                GC.Collect();
            }
            #endregion

            // These checks run after the search block, which was skipped if either of them fails;
            // both messages can appear in one click.
            if (this.combo_Search_SelectDB.SelectedIndex < 0)
                MessageBox.Show("Please choose a DB in the list");
            if ((text_Search_Paste.Text == null) || (text_Search_Paste.Text == ""))
                MessageBox.Show("Please insert a peptide sequence");
        }

        /// <summary>
        /// Exports search results to a chosen csv file: with the filtered-only box checked the rows
        /// now in the grid are written, otherwise dataset is passed to the save call.
        /// </summary>
        private void btn_Search_Export_csv_Click(object sender, EventArgs e)
        {
            string path = null;
            SaveFileDialog savefile = new SaveFileDialog();
            // set filters - this can be done in properties as well
            savefile.InitialDirectory = "C:\\";
            savefile.Title = "Choose where to save the csv file";
            savefile.Filter = "csv files|*.csv";
            savefile.AddExtension = true;
            DialogResult dr = savefile.ShowDialog();

            if (dr == System.Windows.Forms.DialogResult.OK)
            {
                path = savefile.FileName;

                if (this.chkBox_Search_FilteredOnly.Checked)
                {
                    db_Infos.Save_DataGrid_CSV(path, ref dataGrid_Search);
                }
                else
                {
                    db_Infos.Save_DataSet_CSV(path, ref dataset);
                }
                // The confirmation follows either save call; a cancelled dialog skips both the
                // save and the message.
                MessageBox.Show("CSV file created");
            }
        }
        #region //// Xeno ////

        /// <summary>
        /// The combo index doubles as the index into list_DBs_path, so the combo items must be
        /// listed in the same order as list_DBs_path; -1, meaning no selection, is ignored.
        /// </summary>
        private void combo_Xeno_InterestProteome_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.combo_Xeno_InterestProteome.SelectedIndex != -1)
            {
                db_Infos.xeno_intereset_Proteome_path = list_DBs_path[this.combo_Xeno_InterestProteome.SelectedIndex].ToString();
            }
        }

        private void combo_Xeno_BkgrdProteome_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.combo_Xeno_BkgrdProteome.SelectedIndex != -1)
            {
                db_Infos.xeno_background_Proteome_path = list_DBs_path[this.combo_Xeno_BkgrdProteome.SelectedIndex].ToString();
                // Keeps everything up to and including the last backslash or slash, so file names
                // can be appended directly. If neither is present, the result is empty.
                db_Infos.xeno_background_Proteome_folder = db_Infos.xeno_background_Proteome_path.Substring(0, db_Infos.xeno_background_Proteome_path.LastIndexOfAny(new char[] { '\\', '/' }) + 1);

                // The background proteome's path also becomes the current DB file path, and its
                // folder becomes OutputFolder, which btn_Search_Click passes to every DBD load, so
                // choosing a background proteome also changes where the search tab reads from.
                db_Infos.DB_filePath = list_DBs_path[this.combo_Xeno_BkgrdProteome.SelectedIndex].ToString();

                db_Infos.OutputFolder = list_DBs_path[this.combo_Xeno_BkgrdProteome.SelectedIndex].ToString();
                db_Infos.OutputFolder = db_Infos.OutputFolder.Substring(0, db_Infos.OutputFolder.LastIndexOfAny(new char[] { '\\', '/' }) + 1);
            }
        }

        /// <summary>
        /// Rebuilt on each edit with blank lines dropped and entries uppercased; its count later
        /// becomes the progress bar maximum of a batch run.
        /// </summary>
        private void txt_Xeno_ListProtId_TextChanged(object sender, EventArgs e)
        {
            db_Infos.xeno_List_ProtID = new List<string>();
            string[] text = this.txt_Xeno_ListProtId.Lines;
            foreach (string element in text)
            {
                if (element != "")
                {
                    db_Infos.xeno_List_ProtID.Add(element.ToUpper());
                }
            }
        }

        /// <summary>
        /// Starts a batch cross-species run for every listed protein ID once both proteomes and an
        /// output folder are chosen, handing the work to one of two BackgroundWorkers so the form
        /// keeps responding.
        /// </summary>
        private void btn_Xeno_batch_Launch_Click(object sender, EventArgs e)
        {

            this.lbl_Result_Information.Visible = true;

            #region reinitialises les datagrids et leurs leurs graphiques
            grpBox_Xeno_Filters.Enabled = false;
            dataGrid_Xeno.DataSource = null;
            dataGrid_Xeno.Refresh();
            #endregion

            // on lit les éventuels filtres de taille min et max de peptide
            db_Infos.xeno_batch_low_Limit = int.Parse(this.combo_Xeno_PepSize_Low.SelectedItem.ToString());
            // Both limits are parsed from the selected item text before any check below, so each
            // size combo needs a selected numeric item or this handler throws.
            db_Infos.xeno_batch_high_Limit = int.Parse(this.combo_Xeno_PepSize_High.SelectedItem.ToString());

            #region vérifications diverses
            // Only a non-empty ID box with both proteomes selected reaches the folder dialog; each
            // missing input shows its own message instead.
            if ((txt_Xeno_ListProtId.Text != null) && (txt_Xeno_ListProtId.Text != ""))
            {
                if ((combo_Xeno_BkgrdProteome.SelectedIndex != -1) && (combo_Xeno_InterestProteome.SelectedIndex != -1))
                {
                    #region voit le aath des peptides

                    this.folderBrowserDialog1.ShowNewFolderButton = true;
                    this.folderBrowserDialog1.Description = "Choose the folder in which the csv files will be saved.";
                    if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
                    {

                        this.groupBox1.Enabled = false;
                        this.groupBox2.Enabled = false;
                        this.combo_Xeno_BkgrdProteome.Enabled = false;
                        this.combo_Xeno_InterestProteome.Enabled = false;
                        progressBar1.Minimum = 0;
                        progressBar1.Style = ProgressBarStyle.Blocks;
                        // The bar's range is one step per protein ID in xeno_List_ProtID.
                        progressBar1.Maximum = db_Infos.xeno_List_ProtID.Count;
                        progressBar1.Visible = true;

                        // A trailing backslash is added so file names can be appended directly to
                        // the chosen folder.
                        this.folderCSV_xeno = this.folderBrowserDialog1.SelectedPath + "\\";

                        // The fast checkbox picks which worker runs; RunWorkerAsync returns at
                        // once and throws InvalidOperationException if that worker is still busy.
                        if (!this.chkBox_XENOfast.Checked)
                        {
                            this.xenoBatch_bkgrdWker.RunWorkerAsync();
                        }
                        else
                        {
                            this.xenoBatch_FAST_bkgrdWker.RunWorkerAsync();
                        }
                    #endregion
                    }
                }
                else { 
                    if (combo_Xeno_BkgrdProteome.SelectedIndex == -1)
                        MessageBox.Show("Please select a background/host proteome.");
                    if (combo_Xeno_InterestProteome.SelectedIndex == -1)
                    {
                        MessageBox.Show("Please select the proteome of interest.");
                        return;
                    }
                }
            }
            else if ((txt_Xeno_ListProtId.Text == null) || (txt_Xeno_ListProtId.Text == ""))
            {
                MessageBox.Show("Please insert your protein ID's.");
            }
            #endregion

        }

        /// <summary>
        /// Builds the peptide list of one protein against the two selected proteomes, asks whether
        /// to use the default filters, then shows the filtered list in the Xeno grid.
        /// </summary>
        private void btn_Xeno_Launch_Click(object sender, EventArgs e)
        {
            
            this.lbl_Result_Information.Visible = true;
            if ((combo_Xeno_BkgrdProteome.SelectedIndex != -1) && (combo_Xeno_InterestProteome.SelectedIndex != -1))
            {
                // The ID is uppercased, as the batch and comparison lists store their entries.
                string protId = this.txt_Xeno_ProteinID.Text.ToString().ToUpper();
                // The Pep_Len. column flags lengths inside this peptide size window.
                db_Infos.xeno_batch_low_Limit = int.Parse(this.combo_Xeno_PepSize_Low.SelectedItem.ToString());
                db_Infos.xeno_batch_high_Limit = int.Parse(this.combo_Xeno_PepSize_High.SelectedItem.ToString());

                this.grpBox_Xeno_Filters.Enabled = true;
                this.btn_Xeno_Export_csv.Enabled = true;
                this.chkBox_Xeno_FilteredOnly.Enabled = true;

                // on prépare la liste de peptides pour l'affichage final
                db_Infos.Create_Xeno_PeptideList (ref protId, ref dataset);

                // filtre specific au cross species
                DialogResult dr = MessageBox.Show("Use defaults filters ?", "Warning", MessageBoxButtons.YesNo);
                // Create_Xeno_PeptideList has already built dataset, so the filter choice here
                // only changes what Display_Xeno_PeptideList shows, not what was computed. Yes
                // loads the saved defaults into searchFilters and the controls, and the default
                // buttons are disabled since nothing differs from them.
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    searchFilters.Get_Default_Parameters();
                    Fill_combo_Filters_Search(ref searchFilters);
                    btn_Xeno_UseDefault.Enabled = false;
                    btn_Xeno_SaveDefault.Enabled = false;
                }
                else if (dr == System.Windows.Forms.DialogResult.No)
                {
                    // No resets the filter controls and then overwrites searchFilters field by
                    // field with no limits; these assignments come after the control reset, so
                    // they are the values Display_Xeno_PeptideList reads.
                    Fill_default_combo_Filters_Search(ref searchFilters);
                    btn_Xeno_UseDefault.Enabled = true;
                    btn_Xeno_SaveDefault.Enabled = true;
                    searchFilters.hitLimit = int.MaxValue;
                    // 3 is above the 0–2 range that the miss-cleavage combo handler can set.
                    searchFilters.missC_Limit = 3;
                    searchFilters.no_Cysteine = false;
                    searchFilters.no_Methionine = false;
                    searchFilters.no_Tryptophan = false;
                    searchFilters.pepSizeHighLimit = int.MaxValue;
                    searchFilters.xeno_bkgrd_hitLimit = int.MaxValue;
                    searchFilters.pepSizeLowLimit = 0;
                }

                // on applique les filtres ( valeurs par défaut ou changées) et on affiche les résultats
                // les filtres appliqués sont dans la structure searchFilters
                db_Infos.Display_Xeno_PeptideList(ref  dataset, ref dataGrid_Xeno, ref searchFilters, ref lbl_Result_Information);
            }
            else
            {
                if (combo_Xeno_InterestProteome.SelectedIndex == -1)
                    MessageBox.Show("Please select the proteome of interest");
                if (combo_Xeno_BkgrdProteome.SelectedIndex == -1)
                    MessageBox.Show("Please select the background/host proteome");
            }
        }

        /// <summary>
        /// Maps the minimum length choice into searchFilters.pepSizeLowLimit. The four filter
        /// buttons are enabled first, so any change, even to no selection, offers apply, reset and
        /// both default actions.
        /// </summary>
        private void combo_Xeno_F_PepLowLim_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.btn_Xeno_ApplyFilt.Enabled = true;
            this.btn_Xeno_ResetFilt.Enabled = true;
            this.btn_Xeno_SaveDefault.Enabled = true;
            this.btn_Xeno_UseDefault.Enabled = true;

            #region gestion de la minlimit

            // Index 0 and -1 mean no minimum (0); indices 1 to 6 give the index plus 2, so index 3
            // sets 5. Any other index leaves the previous limit in place.
            switch (this.combo_Xeno_F_PepLowLim.SelectedIndex)
            {
                case -1:
                    {
                        searchFilters.pepSizeLowLimit = 0;
                        return;
                    }
                case 0:
                    {
                        searchFilters.pepSizeLowLimit = 0;
                        return;
                    }
                case 1:
                    {
                        searchFilters.pepSizeLowLimit = 3;
                        return;
                    }
                case 2:
                    {
                        searchFilters.pepSizeLowLimit = 4;
                        return;
                    }
                case 3:
                    {
                        searchFilters.pepSizeLowLimit = 5;
                        return;
                    }
                case 4:
                    {
                        searchFilters.pepSizeLowLimit = 6;
                        return;
                    }
                case 5:
                    {
                        searchFilters.pepSizeLowLimit = 7;
                        return;
                    }
                case 6:
                    {
                        searchFilters.pepSizeLowLimit = 8;
                        return;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Maps the maximum length choice into searchFilters.pepSizeHighLimit, with the same button
        /// handling as the minimum.
        /// </summary>
        private void combo_Xeno_F_PepHighLim_SelectedIndexChanged(object sender, EventArgs e)
        {

            this.btn_Xeno_ApplyFilt.Enabled = true;
            this.btn_Xeno_ResetFilt.Enabled = true;
            this.btn_Xeno_SaveDefault.Enabled = true;
            this.btn_Xeno_UseDefault.Enabled = true;

            #region gestion de la maxlimit

            // Index 0 and -1 mean no maximum (int.MaxValue); indices 1 to 8 give the index plus
            // 17, so index 4 sets 21. Other indices keep the previous value.
            switch (this.combo_Xeno_F_PepHighLim.SelectedIndex)
            {
                case -1:
                    {
                        searchFilters.pepSizeHighLimit = int.MaxValue;
                        return;
                    }
                case 0:
                    {
                        searchFilters.pepSizeHighLimit = int.MaxValue;
                        return;
                    }
                case 1:
                    {
                        searchFilters.pepSizeHighLimit = 18;
                        return;
                    }
                case 2:
                    {
                        searchFilters.pepSizeHighLimit = 19;
                        return;
                    }
                case 3:
                    {
                        searchFilters.pepSizeHighLimit = 20;
                        return;
                    }
                case 4:
                    {
                        searchFilters.pepSizeHighLimit = 21;
                        return;
                    }
                case 5:
                    {
                        searchFilters.pepSizeHighLimit = 22;
                        return;
                    }
                case 6:
                    {
                        searchFilters.pepSizeHighLimit = 23;
                        return;
                    }
                case 7:
                    {
                        searchFilters.pepSizeHighLimit = 24;
                        return;
                    }
                case 8:
                    {
                        searchFilters.pepSizeHighLimit = 25;
                        return;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Maps the hit limit choice into searchFilters.hitLimit.
        /// </summary>
        private void combo_Xeno_F_HitLim_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btn_Xeno_ApplyFilt.Enabled = true;
            this.btn_Xeno_ResetFilt.Enabled = true;
            this.btn_Xeno_SaveDefault.Enabled = true;
            this.btn_Xeno_UseDefault.Enabled = true;

            #region gestion du hitLimit

            // Index 0 and -1 remove the limit (int.MaxValue); indices 1 to 6 give the index minus
            // 1, so index 1 allows 0 hits and index 6 allows 5.
            switch ((this.combo_Xeno_F_HitLim.SelectedIndex))
            {
                case -1:
                    {
                        searchFilters.hitLimit = int.MaxValue;
                        return;
                    }
                case 0:
                    {
                        searchFilters.hitLimit = int.MaxValue;
                        return;
                    }
                case 1:
                    {
                        searchFilters.hitLimit = 0;
                        return;
                    }
                case 2:
                    {
                        searchFilters.hitLimit = 1;
                        return;
                    }
                case 3:
                    {
                        searchFilters.hitLimit = 2;
                        return;
                    }
                case 4:
                    {
                        searchFilters.hitLimit = 3;
                        return;
                    }
                case 5:
                    {
                        searchFilters.hitLimit = 4;
                        return;
                    }
                case 6:
                    {
                        searchFilters.hitLimit = 5;
                        return;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Maps the background hit limit choice into searchFilters.xeno_bkgrd_hitLimit.
        /// </summary>
        private void combo_Xeno_F_Bkgrd_HitLim_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btn_Xeno_ApplyFilt.Enabled = true;
            this.btn_Xeno_ResetFilt.Enabled = true;
            this.btn_Xeno_SaveDefault.Enabled = true;
            this.btn_Xeno_UseDefault.Enabled = true;

            #region gestion du hitLimit de la bkgrd

            // Index 0 and -1 remove the limit; indices 1 to 3 give 0, 1 and 2.
            switch (this.combo_Xeno_F_Bkgrd_HitLim.SelectedIndex)
            {
                case -1:
                    {
                        searchFilters.xeno_bkgrd_hitLimit = int.MaxValue;
                        return;
                    }
                case 0:
                    {
                        searchFilters.xeno_bkgrd_hitLimit = int.MaxValue;
                        return;
                    }
                case 1:
                    {
                        searchFilters.xeno_bkgrd_hitLimit = 0;
                        return;
                    }
                case 2:
                    {
                        searchFilters.xeno_bkgrd_hitLimit = 1;
                        return;
                    }
                case 3:
                    {
                        searchFilters.xeno_bkgrd_hitLimit = 2;
                        return;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Maps the miss-cleavage choice into searchFilters.missC_Limit.
        /// </summary>
        private void combo_Xeno_F_MissC_Lim_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.btn_Xeno_ApplyFilt.Enabled = true;
            this.btn_Xeno_ResetFilt.Enabled = true;
            this.btn_Xeno_SaveDefault.Enabled = true;
            this.btn_Xeno_UseDefault.Enabled = true;
            #region gestion de la missCLim

            // Indices 0, 3 and -1 all give 2, while 1 and 2 give 0 and 1; unlike the other limits,
            // the first item here is not unbounded.
            switch (this.combo_Xeno_F_MissC_Lim.SelectedIndex)
            {
                case -1:
                    {
                        searchFilters.missC_Limit = 2;
                        return;
                    }
                case 0:
                    {
                        searchFilters.missC_Limit = 2;
                        return;
                    }
                case 1:
                    {
                        searchFilters.missC_Limit = 0;
                        return;
                    }
                case 2:
                    {
                        searchFilters.missC_Limit = 1;
                        return;
                    }
                case 3:
                    {
                        searchFilters.missC_Limit = 2;
                        return;
                    }
            }
            #endregion
        }

        /// <summary>
        /// Same as the search tab's use-default handler, for the Xeno filter controls; apply is not
        /// enabled here.
        /// </summary>
        private void btn_Xeno_UseDefault_Click(object sender, EventArgs e)
        {
            searchFilters.Get_Default_Parameters();
            Fill_combo_Filters_Search(ref searchFilters);
            btn_Xeno_UseDefault.Enabled = false;
            btn_Xeno_SaveDefault.Enabled = false;
        }

        private void btn_Xeno_SaveDefault_Click(object sender, EventArgs e)
        {
            #region boutons filtres xeno
            
            // As on the search tab, selected indices rather than limits are saved, here including
            // the background hit limit index.
            int pepSizeLowLimit_ = combo_Xeno_F_PepLowLim.SelectedIndex;
            int pepSizeHighLimit_ = combo_Xeno_F_PepHighLim.SelectedIndex;
            int missC_Limit_ = combo_Xeno_F_MissC_Lim.SelectedIndex;
            int hitLimit_ = combo_Xeno_F_HitLim.SelectedIndex;
            int xeno_bkgrd_hitLimit_ = combo_Xeno_F_Bkgrd_HitLim.SelectedIndex;
            bool nocys = chk_Xeno_F_NoC.Checked;
            bool nowrp = chk_Xeno_F_NoW.Checked;
            bool nomet = chk_Xeno_F_NoM.Checked;
            searchFilters.Set_Default_Parameters(pepSizeLowLimit_, pepSizeHighLimit_, missC_Limit_, hitLimit_, nocys, nowrp, nomet, xeno_bkgrd_hitLimit_);
            #endregion
        }

        private void btn_Xeno_ResetFilt_Click(object sender, EventArgs e)
        {
            #region boutons filtre XENO
            // Setting SelectedIndex to 0 raises the combo's SelectedIndexChanged handler when the
            // index actually changes, so handlers like the ones above rewrite searchFilters to
            // their first-item values and enable the filter buttons; unchecking works the same way
            // through the CheckedChanged handlers.
            combo_Xeno_F_PepLowLim.SelectedIndex = 0;
            combo_Xeno_F_PepHighLim.SelectedIndex = 0;
            combo_Xeno_F_HitLim.SelectedIndex = 0;
            combo_Xeno_F_Bkgrd_HitLim.SelectedIndex = 0;
            combo_Xeno_F_MissC_Lim.SelectedIndex = 0;
            chk_Xeno_F_NoC.Checked = false;
            chk_Xeno_F_NoM.Checked = false;
            chk_Xeno_F_NoW.Checked = false;
            // Disabling reset must come after the assignments above, since any handler they
            // trigger turns it back on.
            btn_Xeno_ResetFilt.Enabled = false;
            btn_Xeno_SaveDefault.Enabled = true;
            btn_Xeno_UseDefault.Enabled = true;
            #endregion
        }

        /// <summary>
        /// Reapplies searchFilters to the already built dataset; nothing is recomputed, so a
        /// different protein needs the launch button.
        /// </summary>
        private void btn_Xeno_ApplyFilt_Click(object sender, EventArgs e)
        {

             //on applique les filtres et on affiche le nouveau résultat
            db_Infos.Display_Xeno_PeptideList(ref dataset, ref dataGrid_Xeno, ref searchFilters, ref lbl_Result_Information);
            this.btn_Xeno_ApplyFilt.Enabled = false;
        }

        private void label27_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the Xeno results into a chosen folder, passing the path with a trailing backslash
        /// and the uppercased ID from the single-protein box; filtered-only writes the grid rows,
        /// otherwise dataset.
        /// </summary>
        private void btn_Xeno_Export_csv_Click(object sender, EventArgs e)
        {
            string path = null;

            #region csv dossier a choisir dans l'appli
            this.folderBrowserDialog1.ShowNewFolderButton = true;
            this.folderBrowserDialog1.Description = "Choose the folder in which the csv files will be saved.";
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                path = this.folderBrowserDialog1.SelectedPath + "\\" ;

                if (this.chkBox_Xeno_FilteredOnly.Checked)
                {
                    db_Infos.Save_xeno_DataGrid_CSV(path, this.txt_Xeno_ProteinID.Text.ToString().ToUpper(), ref this.dataGrid_Xeno);
                }
                else
                {
                    db_Infos.Save_xeno_DataSet_CSV(path, this.txt_Xeno_ProteinID.Text.ToString().ToUpper(), ref this.dataset);
                }
                MessageBox.Show("CSV file created");
            }
            #endregion
        }
        #endregion

        #region /////comparaison listes

        /// <summary>
        /// Rebuilds the list to compare on every edit: the existing list is cleared in place rather
        /// than replaced, blank lines are dropped and entries are uppercased, the same way as the
        /// reference list.
        /// </summary>
        private void txt_Comp_toCompare_TextChanged(object sender, EventArgs e)
        {
            string[] text = this.txt_Comp_toCompare.Lines;
            db_Infos.list_Elem_to_Compare.Clear();
            foreach (string element in text)
            {
                if (element != "")
                {
                    db_Infos.list_Elem_to_Compare.Add (element.ToUpper());
                }
            }
        }

        /// <summary>
        /// Same rebuild for the reference list.
        /// </summary>
        private void txt_Comp_ReferenceList_TextChanged(object sender, EventArgs e)
        {
            string[] text = this.txt_Comp_ReferenceList.Lines;
            db_Infos.list_Elem_Ref.Clear ();
            foreach (string element in text)
            {
                if (element != "")
                {
                    db_Infos.list_Elem_Ref.Add (element.ToUpper());
                }
            }

        }

        private void chk_Comp_ProduceCSV_CheckedChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Compares the two pasted lists into dataGrid_Comparison, optionally with a csv; the
        /// inputs and launch button are locked first and are unlocked by btn_Comp_reset_Click.
        /// </summary>
        private void btn_Comp_Launch_Click(object sender, EventArgs e)
        {
            this.txt_Comp_ReferenceList.Enabled = false;
            this.txt_Comp_toCompare.Enabled = false;
            this.btn_Comp_Launch.Enabled = false;
            this.chk_Comp_ProduceCSV.Enabled = false;
            // Selecting all and then clearing leaves no row selected in the grid.
            dataGrid_Comparison.SelectAll();
            dataGrid_Comparison.ClearSelection();

            #region comparaison et affichage des résultats
            // When either list is empty only the message appears, and the controls disabled above
            // stay disabled until reset.
            if ((db_Infos.list_Elem_Ref.Count != 0) && (db_Infos.list_Elem_to_Compare.Count != 0))
            {
                if (this.chk_Comp_ProduceCSV.Checked)
                {
                    SaveFileDialog savefile = new SaveFileDialog();
                    // set filters - this can be done in properties as well
                    savefile.InitialDirectory = "C:\\";
                    savefile.Title = "Choose where to save the csv file";
                    savefile.Filter = "csv files|*.csv";
                    savefile.AddExtension = true;
                    DialogResult dr = savefile.ShowDialog();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {
                        db_Infos.compa_csv_outputPath = savefile.FileName;
                    }

                    // Compare_Lists runs even when the dialog is cancelled, then with whatever
                    // compa_csv_outputPath already held; without the checkbox a null path is
                    // passed.
                    db_Infos.Compare_Lists(ref dataGrid_Comparison, db_Infos.compa_csv_outputPath);
                }
                else
                {
                    db_Infos.Compare_Lists(ref dataGrid_Comparison, null);
                }

            }
            else
            {
                MessageBox.Show("Missing values in reference and/or comparison list");
            }
            
            #endregion
        }

        /// <summary>
        /// Unlocks the comparison inputs and empties both lists and the grid. Clearing the text
        /// boxes also raises their TextChanged handlers, which clear the lists; the explicit clears
        /// below still empty them when a box was already empty.
        /// </summary>
        private void btn_Comp_reset_Click(object sender, EventArgs e)
        {
            this.txt_Comp_ReferenceList.Text= "";
            this.txt_Comp_ReferenceList.Enabled = true;
            this.txt_Comp_toCompare.Text = "";
            this.txt_Comp_toCompare.Enabled = true;
            this.btn_Comp_Launch.Enabled = true;
            this.chk_Comp_ProduceCSV.Enabled = true;

            #region vidage des listes et datagrid
            db_Infos.list_Elem_Ref.Clear();
            db_Infos.list_Elem_to_Compare.Clear();
            this.dataGrid_Comparison.DataSource = null;
            this.dataGrid_Comparison.Refresh();
            #endregion
        }
        #endregion

        #region database modification

        /// <summary>
        /// Makes the taxonomy box editable and shows the validate button, while the add and change
        /// buttons are disabled so only one edit is in progress.
        /// </summary>
        private void btn_Add_Change_taxo_Click(object sender, EventArgs e)
        {
            this.btn_Manag_addDB.Enabled = false;
            this.btn_Add_Change_taxo.Enabled = false;
            this.txt_Manag_Taxonomy.Enabled = true;
            this.txt_Manag_Taxonomy.ReadOnly = false;
            this.btn_Add_Validate_Taxo.Enabled = true;
            this.btn_Add_Validate_Taxo.Visible = true;

        }

         /// <summary>
         /// Clicking a row header reveals the delete and modify buttons; nothing here hides them
         /// again.
         /// </summary>
         private void dataGrid_DB_Management_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.btn_Manag_Delete.Visible = true;
            this.btn_Manag_Modify.Visible = true;
        }

         /// <summary>
         /// This requires a selected row, or dgr_row[0] throws.
         /// </summary>
         private void btn_Manag_Update_DB_Click(object sender, EventArgs e)
         {
             // recup infos depuis datagrid
             DataGridViewSelectedRowCollection dgr_row = dataGrid_DB_Management.SelectedRows;
             // The position of the first selected row is passed as the entry index, so the grid
             // rows must stay in the same order as db_Infos' DB list.
             int index_DB = dgr_row[0].Index;
             // etat grp
             this.grp_Manage_Modify_Add.Enabled = false;
             // on sauvegarde les modif
             db_Infos.Modify_Entry_DBlist(index_DB,txt_Manag_Taxonomy.Text.ToString(), ref this.dataGrid_DB_Management);

             // on remplit le datagrid
             db_Infos.Fill_DataGrid_manageDBlist(ref dataGrid_DB_Management);

             // on met a jour les comboBox
             Fill_combo_search_DB(ref this.combo_Search_SelectDB);
             // The search and both Xeno combos are refilled after the change, all through the same
             // fill method.
             Fill_combo_search_DB(ref this.combo_Xeno_BkgrdProteome);
             Fill_combo_search_DB(ref this.combo_Xeno_InterestProteome);

             // etat bouton
             this.btn_Manag_Update_DB.Visible = false;
             // After saving, the taxonomy box is read-only and disabled again, and the update and
             // cancel buttons are hidden.
             this.txt_Manag_Taxonomy.ReadOnly = true;
             this.txt_Manag_Taxonomy.Enabled = false;
             this.grp_Manage_Modify_Add.Enabled = false;
             this.btn_Modif_DB_Cancel.Visible = false;
         }
        #endregion

        #region checkedChanged XENO chkBoxes

         /// <summary>
         /// Copies the checkbox state into searchFilters.no_Cysteine and enables the filter
         /// buttons; the filter takes effect only when apply is pressed.
         /// </summary>
         private void chk_Xeno_F_NoC_CheckedChanged(object sender, EventArgs e)
         {
             this.btn_Xeno_ApplyFilt.Enabled = true;
             this.btn_Xeno_ResetFilt.Enabled = true;
             this.btn_Xeno_SaveDefault.Enabled = true;
             this.btn_Xeno_UseDefault.Enabled = true;

             if (this.chk_Xeno_F_NoC.Checked)
             {
                 searchFilters.no_Cysteine = true;
             }
             else
             {
                 searchFilters.no_Cysteine = false;
             }
         }

         /// <summary>
         /// Same as the cysteine box, for searchFilters.no_Tryptophan.
         /// </summary>
         private void chk_Xeno_F_NoW_CheckedChanged(object sender, EventArgs e)
         {
             this.btn_Xeno_ApplyFilt.Enabled = true;
             this.btn_Xeno_ResetFilt.Enabled = true;
             this.btn_Xeno_SaveDefault.Enabled = true;
             this.btn_Xeno_UseDefault.Enabled = true;

             if (this.chk_Xeno_F_NoW.Checked)
             {
                 searchFilters.no_Tryptophan = true;
             }
             else
             {
                 searchFilters.no_Tryptophan = false;
             }
         }

         private void chk_Xeno_F_NoM_CheckedChanged(object sender, EventArgs e)
         {
             ///// eviter que l'affichage soit effectif des l'arrivée dans cette méthode !!!!!!
             this.btn_Xeno_ApplyFilt.Enabled = true;
             // Same as the cysteine box, for searchFilters.no_Methionine; the list is redrawn only
             // by apply.
             this.btn_Xeno_ResetFilt.Enabled = true;
             this.btn_Xeno_SaveDefault.Enabled = true;
             this.btn_Xeno_UseDefault.Enabled = true;
             if (this.chk_Xeno_F_NoM.Checked)
             {
                 searchFilters.no_Methionine = true;
             }
             else
             {
                 searchFilters.no_Methionine = false;
             }
         }

        #endregion

         /// <summary>
         /// Cancels a DB edit by hiding the update and cancel buttons, locking the edit group and
         /// redrawing the grid through Fill_DataGrid_manageDBlist.
         /// </summary>
         private void btn_Modif_DB_Cancel_Click(object sender, EventArgs e)
         {
             this.btn_Modif_DB_Cancel.Visible = false;
             this.btn_Manag_Update_DB.Visible = false;

             this.grp_Manage_Modify_Add.Enabled = false;
             db_Infos.Fill_DataGrid_manageDBlist(ref this.dataGrid_DB_Management);
         }

         private void textBox_Evo_TextChanged(object sender, EventArgs e)
         {
             // permet de rendre visible en temps reel l'avancee de la verif
             textBox_Evo.SelectionStart = textBox_Evo.Text.Length;
             // scroll it automatically
             textBox_Evo.ScrollToCaret();
         }
    }
}
