/*
 * Handles the grid and form that list the registered databases: opening the grid, adding an
 * existing .dbp file, changing a taxonomy name, and removing or inspecting an entry. All list
 * operations go through db_Infos, which loads a file's details with Get_DBfiles_Info, adds or
 * removes list entries, and refills the grid. After each add or delete, the three DB combo boxes
 * of the search and Xeno tabs are refilled as well. Adding is a sequence: Add, then select a file,
 * optionally validate a taxonomy, then addDB, with buttons enabled step by step to keep that
 * order.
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
        #region Datagrid : Manage database list
        /// <summary>
        /// The grid and the Add button are made visible, and then the grid is loaded with the
        /// current DB list from db_Infos.
        /// </summary>
        private void btn_Manag_Open_Click(object sender, EventArgs e)
        {
            dataGrid_DB_Management.Visible = true;
            btn_Manag_Add.Visible = true;

            db_Infos.Fill_DataGrid_manageDBlist(ref dataGrid_DB_Management);
        }

        /// <summary>
        /// Enters add mode. Only the file-select button is usable; addDB and change-taxonomy are
        /// shown but stay disabled until a file is chosen in btn_Add_SelectDB_Click.
        /// </summary>
        private void btn_Manag_Add_Click(object sender, EventArgs e)
        {
            btn_Add_SelectDB.Enabled = true;
            btn_Add_SelectDB.Visible = true;
            btn_Manag_addDB.Enabled = false;
            btn_Manag_addDB.Visible = true;
            btn_Add_Change_taxo.Enabled = false;
            btn_Add_Change_taxo.Visible = true;
            btn_Add_Change_taxo.Enabled = false;
            btn_Manag_Add.Enabled = false;
            grp_Manage_Modify_Add.Enabled = true;
        }


        /// <summary>
        /// Only the first selected row is used, and at least one row must be selected because
        /// selection[0] throws on an empty collection. After removal, the grid and the three combos
        /// are refilled so the deleted DB disappears from every selector.
        /// </summary>
        private void btn_Manag_Delete_Click(object sender, EventArgs e)
        {
            DataGridViewSelectedRowCollection selection = dataGrid_DB_Management.SelectedRows;
            int rowNumber = selection[0].Index;

            btn_Manag_Delete.Visible = false;
            btn_Manag_Modify.Visible = false;
            
            db_Infos.Remove_Entry_DBlist(rowNumber, ref dataGrid_DB_Management);
            db_Infos.Fill_DataGrid_manageDBlist(ref dataGrid_DB_Management);
            Fill_combo_search_DB(ref combo_Search_SelectDB);
            Fill_combo_search_DB(ref combo_Xeno_BkgrdProteome);
            Fill_combo_search_DB(ref combo_Xeno_InterestProteome);
        }
               
        /// <summary>
        /// Uses the same selected-row requirement as the delete handler.
        /// </summary>
        private void btn_Manag_Modify_Click(object sender, EventArgs e)
        {
            //retrieve informations from the DB list of the app
            DataGridViewSelectedRowCollection selection = dataGrid_DB_Management.SelectedRows; //This is the row number of the PepManager DB
            int rowNumber = selection[0].Index;

            // Cells[7] is the eighth column and is read as the DB file path. Get_DBfiles_Info then
            // loads the details shown below into db_Infos from that path.
            db_Infos.DB_filePath = dataGrid_DB_Management.Rows[rowNumber].Cells[7].Value.ToString();//8=DB path
            
            txt_Manag_DBpath.Text = db_Infos.DB_filePath;
            db_Infos.Get_DBfiles_Info();

            // These ifs are independent, so if several flags were true the last one decides the
            // text. If none is true, the box keeps its previous text.
            if (db_Infos.IsIPI)
            {
                txt_Manag_DBtype.Text = "IPI";
            }
            if (db_Infos.IsRefSeq)
            {
                txt_Manag_DBtype.Text = "RefSeq";
            }
            if (db_Infos.IsSwissProt)
            {
                txt_Manag_DBtype.Text = "SwissProt(UniProt)";
            }
            if (db_Infos.IsTREMBL)
            {
                txt_Manag_DBtype.Text = "SwissProt(TREMBL)";
            }

            txt_Manag_Enzyme.Text = db_Infos.Enzyme;

            txt_Manag_MissC.Text = db_Infos.MissCleavages_nbr.ToString();
            txt_Manag_SizeLimit.Text = db_Infos.PepSize_Limit.ToString();
            txt_Manag_Taxonomy.Text = db_Infos.Taxonomy;
            txt_Manag_Date.Text = db_Infos.Date;
            txt_Manag_Version.Text = db_Infos.Version;

            // Switches to modify mode. The add-mode buttons are hidden, the taxonomy becomes
            // editable, Update and Cancel appear, and Delete and Modify are hidden until the edit
            // ends.
            btn_Add_SelectDB.Enabled = false;
            btn_Manag_addDB.Enabled = true;
            btn_Add_Change_taxo.Enabled = true;
            btn_Add_SelectDB.Visible = false;
            btn_Manag_addDB.Visible = false;
            btn_Add_Change_taxo.Visible = false;
            txt_Manag_Taxonomy.ReadOnly = false;
            txt_Manag_Taxonomy.Enabled = true;
            grp_Manage_Modify_Add.Enabled = true;
            btn_Modif_DB_Cancel.Visible = true;

            btn_Manag_Update_DB.Visible = true;

            btn_Manag_Delete.Visible = false;
            btn_Manag_Modify.Visible = false;
        }
        #endregion
        #region Form : Manage database list
        //First button, select DB
        private void btn_Add_SelectDB_Click(object sender, EventArgs e)
        {
            
            // Reset clears settings left by earlier uses of the shared dialog before the .dbp
            // filter and the existence check are applied. On any result other than OK, nothing
            // changes.
            openFileDialog1.Reset();
            openFileDialog1.InitialDirectory = @"C:\";
            openFileDialog1.Filter = "dbp files|*.dbp";
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Title = "Choose the DB file to add";
            DialogResult result = openFileDialog1.ShowDialog();
            {
                if(result == DialogResult.OK)
                {                    
                    // After a file is chosen, its details are loaded into db_Infos and shown.
                    // addDB and change-taxonomy become usable, and select is disabled so one file
                    // is handled per add.
                    db_Infos.DB_filePath = openFileDialog1.FileName;

                    txt_Manag_DBpath.Text = db_Infos.DB_filePath;
                    db_Infos.Get_DBfiles_Info();

                    if (db_Infos.IsIPI)
                    {
                        txt_Manag_DBtype.Text = "IPI";
                    }
                    if (db_Infos.IsRefSeq)
                    {
                        txt_Manag_DBtype.Text = "RefSeq";
                    }
                    if (db_Infos.IsSwissProt)
                    {
                        txt_Manag_DBtype.Text = "SwissProt(UniProt)";
                    }
                    if (db_Infos.IsTREMBL)
                    {
                        txt_Manag_DBtype.Text = "SwissProt(TREMBL)";
                    }

                    txt_Manag_Enzyme.Text = db_Infos.Enzyme;

                    txt_Manag_MissC.Text = db_Infos.MissCleavages_nbr.ToString();
                    txt_Manag_SizeLimit.Text = db_Infos.PepSize_Limit.ToString();
                    txt_Manag_Taxonomy.Text = db_Infos.Taxonomy;
                    txt_Manag_Date.Text = db_Infos.Date;
                    txt_Manag_Version.Text = db_Infos.Version;

                    btn_Add_SelectDB.Enabled = false;
                    btn_Manag_addDB.Enabled = true;
                    btn_Add_Change_taxo.Enabled = true;
                }                
            }
        }

        //validate The TAXONOMY NAME
        private void btn_Add_Validate_Taxo_Click(object sender, EventArgs e)
        {
            // Copies the edited name into db_Infos.Taxonomy and locks the box, so the name in
            // db_Infos is fixed before addDB is pressed.
            btn_Add_Change_taxo.Enabled = true;
            db_Infos.Taxonomy = txt_Manag_Taxonomy.Text.ToString();
            btn_Manag_addDB.Enabled = true;
            btn_Add_Validate_Taxo.Visible = false;
            txt_Manag_Taxonomy.ReadOnly = true;
        }
       
        //Add the DB to the DB list manager and generate new connection
        private void btn_Manag_addDB_Click(object sender, EventArgs e)
        {
            // The detail boxes are cleared before Add_Entry_DBlist runs. That call takes no
            // arguments, so what it adds rests on the db_Infos state set by the earlier steps.
            // Re-enabling Add at the end lets a new add sequence start.
            btn_Manag_addDB.Enabled = false;
            grp_Manage_Modify_Add.Enabled = false;
            txt_Manag_DBpath.Text = "";
            txt_Manag_Date.Text = "";
            txt_Manag_DBtype.Text = "";
            txt_Manag_Enzyme.Text = "";
            txt_Manag_MissC.Text = "";
            txt_Manag_SizeLimit.Text = "";
            txt_Manag_Taxonomy.Text = "";
            txt_Manag_Version.Text = "";
            db_Infos.Add_Entry_DBlist();
            db_Infos.Fill_DataGrid_manageDBlist(ref dataGrid_DB_Management);
            Fill_combo_search_DB(ref combo_Search_SelectDB);
            Fill_combo_search_DB(ref combo_Xeno_BkgrdProteome);
            Fill_combo_search_DB(ref combo_Xeno_InterestProteome);
            btn_Manag_Add.Enabled = true;
        }
        #endregion
    }
}
