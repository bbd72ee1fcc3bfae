/*
 * Drives the search tab: choosing a database, looking up the peptides of one protein accession,
 * and setting the filters that shape the displayed result. The chosen combo entry indexes
 * list_DBs_path, which gives db_Infos the DB path, name and folder for the search. A search fills
 * dataset through db_Infos, then either loads the saved default filters or resets them, and passes
 * dataset and searchFilters to Search_DisplayResults. Each filter control's handler turns its
 * combo index or check state into a concrete limit in searchFilters and enables the filter
 * buttons.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace PeptideManager_v2
{
    public partial class Form1 : Form
    {
        #region Search
        private void combo_Search_SelectDB_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An index of -1 means nothing is selected, and the previous path and name stay in
            // db_Infos. The combo index is used directly on list_DBs_path, so the combo entries
            // and that list must be in the same order.
            if (combo_Search_SelectDB.SelectedIndex != -1)
            {
                db_Infos.path_Search = list_DBs_path[combo_Search_SelectDB.SelectedIndex].ToString();
                db_Infos.name_Search = combo_Search_SelectDB.SelectedItem.ToString();
                // Takes the folder part of the DB path, e.g. C:\data\x.dbp gives C:\data and
                // /data/x.dbp gives /data; if the path has neither separator, Substring throws.
                db_Infos.OutputFolder = db_Infos.path_Search.Substring(0, db_Infos.path_Search.LastIndexOfAny(new char[] { '\\', '/' }));
                
                
            }
            
        }

        private void btn_Search_ProtID_Click(object sender, EventArgs e)
        {
            // Clears what a previous search left in the name and paste boxes, and turns CSV
            // creation back on before each lookup.
            txt_Search_ProtName.Text = "";
            text_Search_Paste.Text = "";
            text_Search_Paste.Text = null;
            chkBox_Search_CreateCSVfile.Checked = true;
            // A search needs both a non-empty accession and a chosen DB. Otherwise the else branch
            // checks each condition separately, so both messages can appear.
            if (txt_Search_ProtID.Text != null && txt_Search_ProtID.Text != "" && combo_Search_SelectDB.SelectedIndex >= 0)
            {
                // The accession is upper-cased before lookup, so "abc1" and "ABC1" search the same
                // key.
                string key = txt_Search_ProtID.Text.ToString().ToUpper();
                grpBox_Search_Filter.Enabled = true;
                string protName = null;
                db_Infos.Search_pep_by_ProtID(ref dataset, key, ref protName);
                // protName stays null when the accession was not found, after its message; the
                // data set is then empty, so there is nothing to filter, export or show.
                if (protName == null)
                {
                    grpBox_Search_Filter.Enabled = false;
                    dataGrid_Search.DataSource = null;
                    lbl_ProtName.Visible = false;
                    return;
                }
                // With YesNo buttons the answer is Yes or No, so one of the two branches always
                // runs before the display call.
                DialogResult dialogResult = MessageBox.Show("Use defaults filters ?", "Warning", MessageBoxButtons.YesNo);
                if (dialogResult == DialogResult.Yes)
                {
                    // The defaults are read again from DefaultParam.txt; filling the combos fires
                    // their SelectedIndexChanged handlers, which update searchFilters from them
                    // before the results are displayed.
                    searchFilters.Get_Default_Parameters();
                    Fill_combo_Filters_Search(ref searchFilters);
                    // The button states are set after the combos are filled because each filter
                    // handler enables all the filter buttons. Setting them first would be undone
                    // by those handlers.
                    btn_Search_Filter_UseDefault.Enabled = false;
                    btn_Search_Filter_SaveDefault.Enabled = false;
                    btn_Search_Filter_Reset.Enabled = true;
                    btn_Search_applyFil.Enabled = false;
                    lbl_Result_Information.Visible = true;
                    lbl_ProtName.Visible = true;
                    lbl_ProtName.Text = protName;
                    
                }
                else if (dialogResult == DialogResult.No)
                {
                    // SelectedIndexChanged fires only when the index actually changes, and
                    // CheckedChanged only when the state changes. Index 0 maps to no lower size
                    // limit, no upper size limit, no hit limit and a miscleavage limit of 2, as
                    // traced in the handlers below.
                    combo_Search_LowLim.SelectedIndex = 0;
                    combo_Search_HighLim.SelectedIndex = 0;
                    combo_Search_Hits.SelectedIndex = 0;
                    combo_Search_MissC.SelectedIndex = 0;
                    chk_Search_NoC.Checked = false;
                    chk_Search_NoM.Checked = false;
                    chk_Search_NoW.Checked = false;
                    Fill_default_combo_Filters_Search(ref searchFilters);
                    // As in the Yes branch, the button states come after the filling so the
                    // handlers do not overwrite them. Here the default buttons stay enabled
                    // because no defaults were loaded.
                    btn_Search_Filter_UseDefault.Enabled = true;
                    btn_Search_Filter_SaveDefault.Enabled = true;
                    btn_Search_Filter_Reset.Enabled = false;
                    btn_Search_applyFil.Enabled = false;
                    lbl_Result_Information.Visible = true;
                    lbl_ProtName.Visible = true;
                    lbl_ProtName.Text = protName;
                }
                // Runs for both answers, using the limits now held in searchFilters. It receives
                // the grid and the result label to update.
                db_Infos.Search_DisplayResults(ref dataset, ref searchFilters, ref dataGrid_Search, ref lbl_Result_Information);
            }
            else
            {
                if (combo_Search_SelectDB.SelectedIndex < 0) { MessageBox.Show("Please choose a DB in the list"); }
                if (txt_Search_ProtID.Text == null || txt_Search_ProtID.Text == "") { MessageBox.Show("Please indicate a protein ID"); }

            }
        }

        #region Filter : Search
        /// <summary>
        /// The def_ values are combo indexes, not sizes or counts. For example, def_PepLow_Lim 3
        /// selects the fourth entry, which the low-limit handler turns into a minimum length of 5.
        /// The same indexes go to the Xeno tab's controls, so both tabs show the same defaults;
        /// def_BkgrdHit_Lim has only a Xeno control.
        /// </summary>
        private void Fill_combo_Filters_Search(ref SearchFilters searchFilters)
        {
            combo_Search_LowLim.SelectedIndex = searchFilters.def_PepLow_Lim;
            combo_Search_HighLim.SelectedIndex = searchFilters.def_PepHigh_Lim;
            combo_Search_Hits.SelectedIndex = searchFilters.def_Hit_Lim;
            combo_Search_MissC.SelectedIndex = searchFilters.def_MissC_Lim;
            chk_Search_NoC.Checked = searchFilters.no_Cysteine;
            chk_Search_NoM.Checked = searchFilters.no_Methionine;
            chk_Search_NoW.Checked = searchFilters.no_Tryptophan;

            combo_Xeno_F_PepLowLim.SelectedIndex = searchFilters.def_PepLow_Lim;
            combo_Xeno_F_PepHighLim.SelectedIndex = searchFilters.def_PepHigh_Lim;
            combo_Xeno_F_HitLim.SelectedIndex = searchFilters.def_Hit_Lim;
            combo_Xeno_F_Bkgrd_HitLim.SelectedIndex = searchFilters.def_BkgrdHit_Lim;
            combo_Xeno_F_MissC_Lim.SelectedIndex = searchFilters.def_MissC_Lim;
            chk_Xeno_F_NoC.Checked = searchFilters.no_Cysteine;
            chk_Xeno_F_NoM.Checked = searchFilters.no_Methionine;
            chk_Xeno_F_NoW.Checked = searchFilters.no_Tryptophan;
        }

        /// <summary>
        /// Moves every search and Xeno filter control to its first entry or unchecked, then zeroes
        /// the stored def_ indexes and the check flags. Active limits such as pepSizeLowLimit are
        /// not set here; they change through the handlers that the index changes fire.
        /// </summary>
        private void Fill_default_combo_Filters_Search(ref SearchFilters searchFilters)
        {
            combo_Search_LowLim.SelectedIndex = 0;
            combo_Search_HighLim.SelectedIndex = 0;
            combo_Search_Hits.SelectedIndex = 0;
            combo_Search_MissC.SelectedIndex = 0;
            chk_Search_NoC.Checked = false;
            chk_Search_NoM.Checked = false;
            chk_Search_NoW.Checked = false;
            combo_Xeno_F_PepLowLim.SelectedIndex = 0;
            combo_Xeno_F_PepHighLim.SelectedIndex = 0;
            combo_Xeno_F_HitLim.SelectedIndex = 0;
            combo_Xeno_F_Bkgrd_HitLim.SelectedIndex = 0;
            combo_Xeno_F_MissC_Lim.SelectedIndex = 0;
            chk_Xeno_F_NoC.Checked = false;
            chk_Xeno_F_NoM.Checked = false;
            chk_Xeno_F_NoW.Checked = false;

            searchFilters.def_BkgrdHit_Lim = 0;
            searchFilters.def_Hit_Lim = 0;
            searchFilters.def_MissC_Lim = 0;
            searchFilters.def_PepHigh_Lim = 0;
            searchFilters.def_PepLow_Lim = 0;
            searchFilters.no_Cysteine = false;
            searchFilters.no_Methionine = false;
            searchFilters.no_Tryptophan = false;

        }

        private void combo_Search_LowLim_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every filter change enables Apply, Reset, Save Default and Use Default. The handler
            // only updates searchFilters and does not refresh the grid.
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // Index 0, or -1 when nothing is selected, means no lower bound. Index k from 1 to 6
            // gives a minimum length of k + 2; for example, index 3 gives 5. Any other index keeps
            // the previous value.
            switch (combo_Search_LowLim.SelectedIndex)
            {
                case -1:
                    searchFilters.pepSizeLowLimit = 0;
                    break;
                case 0:
                    searchFilters.pepSizeLowLimit = 0;
                    break;
                case 1:
                    searchFilters.pepSizeLowLimit = 3;
                    break;
                case 2:
                    searchFilters.pepSizeLowLimit = 4;
                    break;
                case 3:
                    searchFilters.pepSizeLowLimit = 5;
                    break;
                case 4:
                    searchFilters.pepSizeLowLimit = 6;
                    break;
                case 5:
                    searchFilters.pepSizeLowLimit = 7;
                    break;
                case 6:
                    searchFilters.pepSizeLowLimit = 8;
                    break;
            }
        }
        private void combo_Search_HighLim_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // Index 0 or -1 gives int.MaxValue, so there is no upper bound. Index k from 1 to 8
            // gives k + 17; for example, index 3 gives 20.
            switch (combo_Search_HighLim.SelectedIndex)
            {
                case -1:
                    searchFilters.pepSizeHighLimit = int.MaxValue;
                    break;
                case 0:
                    searchFilters.pepSizeHighLimit = int.MaxValue;
                    break;
                case 1:
                    searchFilters.pepSizeHighLimit = 18;
                    break;
                case 2:
                    searchFilters.pepSizeHighLimit = 19;
                    break;
                case 3:
                    searchFilters.pepSizeHighLimit = 20;
                    break;
                case 4:
                    searchFilters.pepSizeHighLimit = 21;
                    break;
                case 5:
                    searchFilters.pepSizeHighLimit = 22;
                    break;
                case 6:
                    searchFilters.pepSizeHighLimit = 23;
                    break;
                case 7:
                    searchFilters.pepSizeHighLimit = 24;
                    break;
                case 8:
                    searchFilters.pepSizeHighLimit = 25;
                    break;
            }
        }
        private void combo_Search_Hits_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // Index 0 or -1 gives int.MaxValue, which means no hit limit. Index k from 1 to 6
            // gives k - 1, so index 1 allows 0 hits and index 6 allows 5.
            switch (combo_Search_Hits.SelectedIndex)
            {
                case -1:
                    searchFilters.hitLimit = int.MaxValue;
                    break;
                case 0:
                    searchFilters.hitLimit = int.MaxValue;
                    break;
                case 1:
                    searchFilters.hitLimit = 0;
                    break;
                case 2:
                    searchFilters.hitLimit = 1;
                    break;
                case 3:
                    searchFilters.hitLimit = 2;
                    break;
                case 4:
                    searchFilters.hitLimit = 3;
                    break;
                case 5:
                    searchFilters.hitLimit = 4;
                    break;
                case 6:
                    searchFilters.hitLimit = 5;
                    break;
            }
        }
        private void combo_Search_MissC_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // Indexes 0, -1 and 3 all give 2, index 1 gives 0, and index 2 gives 1. The first
            // entry therefore behaves like the largest limit of 2.
            switch (combo_Search_MissC.SelectedIndex)
            {
                case -1:
                    searchFilters.missC_Limit = 2;
                    break;
                case 0:
                    searchFilters.missC_Limit = 2;
                    break;
                case 1:
                    searchFilters.missC_Limit = 0;
                    break;
                case 2:
                    searchFilters.missC_Limit = 1;
                    break;
                case 3:
                    searchFilters.missC_Limit = 2;
                    break;
            }
        }

        private void chk_Search_NoC_CheckedChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // The flag follows the box state. The same flags are also set from
            // Fill_combo_Filters_Search and cleared by Fill_default_combo_Filters_Search.
            if (chk_Search_NoC.Checked) { searchFilters.no_Cysteine = true; }
            else { searchFilters.no_Cysteine = false; }
        }
        private void chk_Search_NoW_CheckedChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // This follows the same pattern as the cysteine box: no_Tryptophan follows the check
            // state.
            if (chk_Search_NoW.Checked) { searchFilters.no_Tryptophan = true; }
            else { searchFilters.no_Tryptophan = false; }
        }
        private void chk_Search_NoM_CheckedChanged(object sender, EventArgs e)
        {
            btn_Search_applyFil.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_Reset.Enabled = true;
            btn_Search_Filter_SaveDefault.Enabled = true;
            btn_Search_Filter_UseDefault.Enabled = true;
            btn_Search_applyFil.Enabled = true;
            // no_Methionine follows the check state, as the other two check boxes do for their
            // flags.
            if (chk_Search_NoM.Checked) { searchFilters.no_Methionine = true; }
            else { searchFilters.no_Methionine = false; }
        }

        #endregion
        #endregion
    }
}
