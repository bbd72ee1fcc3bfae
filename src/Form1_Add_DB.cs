/*
 * Runs the creation of a new peptide database on a BackgroundWorker and resets the creation form
 * when it ends. The DoWork handler goes through fixed stages in order: it logs the chosen
 * parameters, creates the SQLite file, extracts and digests the proteins, builds the protein list,
 * and then builds the peptide list with the extractor that matches the DB type and source file.
 * Every stage reads and writes the shared db_Infos object and appends to the txt_Create_DB string.
 * The ProgressChanged handler copies that string into textBox_Evo. RunWorkerCompleted reports
 * success or the error, refreshes the DB selectors, and clears db_Infos and the controls for the
 * next run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace PeptideManager_v2
{
    public partial class Form1 : Form
    {
        #region Create New DB

		/// <summary>
		/// Runs on the worker thread, so it only appends to txt_Create_DB and hands UI updates to
		/// ProgressChanged through ReportProgress. If any stage throws, the later stages do not
		/// run, and the exception reaches RunWorkerCompleted as e.Error.
		/// </summary>
		private void Create_DB_bkgrdWker_DoWork(object sender, DoWorkEventArgs e)  
        {
			//---INITIALIZATION---
            txt_Create_DB += DateTime.Now + ": DB creation started." + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;
            txt_Create_DB += Environment.NewLine;
            
            txt_Create_DB += "Parameters used:" + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;
            txt_Create_DB += Environment.NewLine;
            // The else-if chain means the first flag that is true decides the logged type. If no
            // flag is set, no type line is written.
            if (db_Infos.IsIPI)
            {
                txt_Create_DB += "DB type: IPI." + Environment.NewLine;
            }
            else if (db_Infos.IsRefSeq)
            {
                txt_Create_DB += "DB type: RefSeq." + Environment.NewLine;
            }
            else if (db_Infos.IsSwissProt)
            {
                txt_Create_DB += "DB type: SwissProt (UniProt)." + Environment.NewLine;
            }
            else if (db_Infos.IsTREMBL)
            {
                txt_Create_DB += "DB type: SwissProt (TREMBL)." + Environment.NewLine;
            }

            txt_Create_DB += "Source File Path: " + db_Infos.SourceFile_path + Environment.NewLine;

            txt_Create_DB += "Output Folder: " + db_Infos.OutputFolder + Environment.NewLine;

            txt_Create_DB += "DB File Name: " + db_Infos.Output_FileName + Environment.NewLine;

            txt_Create_DB += "Taxonomy: " + db_Infos.Taxonomy + Environment.NewLine;

            txt_Create_DB += "Version: " + db_Infos.Version + Environment.NewLine;

            // The two conditions are complementary, so exactly one CSV line is logged. The same
            // holds for the DB list lines below.
            if (db_Infos.Produce_CSV)
            {
                txt_Create_DB += "Produce output CSV file." + Environment.NewLine;
            }
            if (!db_Infos.Produce_CSV)
            {
                txt_Create_DB += "Do not produce output CSV file." + Environment.NewLine;
            }
            if (db_Infos.Integrate_in_DBlist)
            {
                txt_Create_DB += "Integrate directly the DB in the DB list." + Environment.NewLine;
            }
            if (!db_Infos.Integrate_in_DBlist)
            {
                txt_Create_DB += "Do not integrate directly the DB in the PepManage_Mars2013 DB list." + Environment.NewLine;
            }
            
            txt_Create_DB += "Enzyme: "+db_Infos.Enzyme + Environment.NewLine;
            txt_Create_DB += "Miscleavage(s): " + db_Infos.MissCleavages_nbr + Environment.NewLine;
            txt_Create_DB += "Peptide Size Limit: >=" + db_Infos.PepSize_Limit + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;
            // The percentage is always 0 because it is not used. Each call only makes
            // ProgressChanged copy the whole log so far into the text box on the UI thread.
            Create_DB_bkgrdWker.ReportProgress(0);
				
			//---SQL DB CREATION---
            SQLiteFileGeneration.Create_sqliteFile(ref txt_Create_DB, ref db_Infos);
            Create_DB_bkgrdWker.ReportProgress(0);

            //---DIGEST THE PROTEINS---
            txt_Create_DB += DateTime.Now + ": Extraction and digestion of the proteins started." + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);
            // seq_cs and digest are passed by ref into the digestion step. digest.count_Proteins
            // is read from the same object afterwards, before it is disposed.
            Digest_Seq seq_cs = new Digest_Seq();
            Digestor digest = new Digestor();
            digest.Create_DBD_File(ref db_Infos, ref txt_Create_DB, ref seq_cs);            
            
            txt_Create_DB += DateTime.Now + ": Extraction and digestion done." + Environment.NewLine;
			txt_Create_DB += DateTime.Now + ": " + digest.count_Proteins.ToString() + " proteins extracted and digested." + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);
            // Each stage's objects are disposed and a collection is requested before the next
            // stage starts. digest is disposed here, which is why a new Digestor is created for
            // the protein list.
            seq_cs.Dispose();
            digest.Dispose();
            GC.Collect();

            //---CREATION OF THE PROTEIN LIST---
            txt_Create_DB += DateTime.Now + ": Creation of the Protein List started." + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);
            digest = new Digestor();
            digest.Create_ProteinList(ref db_Infos);
            digest.Dispose();
            GC.Collect();
            txt_Create_DB += DateTime.Now + ": Protein List created." + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;

            //---CREATION OF THE PEPTIDE LIST---
            txt_Create_DB += DateTime.Now + ": Creation of the Peptide List started. (+ hits calculation and features insertion)." + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);
            seq_cs = new Digest_Seq();
            // With FastCreation, seq_cs is filled from the DBD file written in the digestion
            // stage. Otherwise the extractors receive a freshly created, unpopulated Digest_Seq.
            if (db_Infos.FastCreation)
            {
                seq_cs.Populate_from_DBD(ref db_Infos);
            }

            // SwissProt and TREMBL share one extractor. RefSeq and IPI each choose a full or light
            // variant from the source file name.
            if (db_Infos.IsSwissProt || db_Infos.IsTREMBL)
            {
                SP_ProtExtractor.Create_PeptideList(ref db_Infos, ref seq_cs, ref txt_Create_DB);
            }
            else if (db_Infos.IsRefSeq)
            {
                // Contains matches the text anywhere in the path, not only at the end. The two ifs
                // are independent, so a path containing both texts runs both extractors, and a
                // path containing neither runs none. For example, a path ending in ".faa" runs
                // only the light variant.
                if (db_Infos.SourceFile_path.Contains(".gpff"))
                {
                    RS_ProtExtractor.Create_PeptideList(ref db_Infos, ref seq_cs, ref txt_Create_DB);
                }
                if (db_Infos.SourceFile_path.Contains(".faa"))
                {
                    RS_ProtExtractor.Create_PeptideList_light(ref db_Infos, ref seq_cs, ref txt_Create_DB);
                }
            }
            else if (db_Infos.IsIPI)
            {
                // This follows the same pattern for IPI: ".dat" selects the full extractor and
                // ".fasta" the light one, and both or neither can run.
                if (db_Infos.SourceFile_path.Contains(".dat"))
                {
                    IPI_ProtExtractor.Create_PeptideList(ref db_Infos, ref seq_cs, ref txt_Create_DB);
                }
                if (db_Infos.SourceFile_path.Contains(".fasta"))
                {
                    IPI_ProtExtractor.Create_PeptideList_light(ref db_Infos, ref seq_cs, ref txt_Create_DB);
                }
            }

            seq_cs.Dispose();
            GC.Collect();
            
            txt_Create_DB += DateTime.Now + ": Creation of the Peptide List completed." + Environment.NewLine;
            txt_Create_DB += "***************************" + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);

            txt_Create_DB += Environment.NewLine;
            txt_Create_DB += DateTime.Now + ": DB created successfully." + Environment.NewLine;
            Create_DB_bkgrdWker.ReportProgress(0);

            // Insert_newEntry_DBs is called only when integration was chosen. In both branches the
            // log file is written after the last line has been appended, so it holds the complete
            // text.
            if (db_Infos.Integrate_in_DBlist)//We generate a new connection and insert the new DB info in the local DB list
            {
                txt_Create_DB += DateTime.Now + ": the DB has been added directly to the Db list !" + Environment.NewLine;
                txt_Create_DB += "***************************" + Environment.NewLine;
                db_Infos.Insert_newEntry_DBs();
            }
            else
            {
                txt_Create_DB += "***************************" + Environment.NewLine;
            }
            db_Infos.Create_log_file(ref txt_Create_DB);
            Create_DB_bkgrdWker.ReportProgress(0);
        }

        /// <summary>
        /// The box is replaced with the whole accumulated log each time, not appended to, so it
        /// always matches txt_Create_DB.
        /// </summary>
        private void Create_DB_bkgrdWker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            textBox_Evo.Text = txt_Create_DB;
        }

        /// <summary>
        /// This runs after success and after failure alike. e.Error holds the exception thrown in
        /// DoWork. The DB combos are refreshed and the whole form is reset in both cases, so the
        /// user must enter everything again for another run.
        /// </summary>
        private void Create_DB_bkgrdWker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            MessageBox.Show(e.Error == null ? "Database creation completed." : "Database creation failed: " + e.Error.Message);
            UpdateCombo();
            progressBar1.Visible = false;
            check_AddDB.Enabled = true;
            check_CSV.Enabled = true;
            db_Infos.Output_FileName = null;
            btn_Create_Launch.Enabled = false;
            btn_Taxo_Validate.Enabled = true;
            btn_Create_Reset.Visible = false;
            btn_Create_Reset.Enabled = true;
            // Clearing all four type flags and DB_type_choosen means the next run has to choose a
            // DB type again.
            db_Infos.IsIPI = false;
            db_Infos.IsRefSeq = false;
            db_Infos.IsSwissProt = false;
            db_Infos.IsTREMBL = false;
            combo_DB_type.SelectedIndex = -1;
            db_Infos.DB_type_choosen = false;
            // This restores the creation defaults: the first entry for enzyme and miscleavages,
            // and the fourth entry (index 3) for the size limit.
            combo_Enzyme.SelectedIndex = 0;
            combo_MissCleav.SelectedIndex = 0;
            combo_SizeLimit.SelectedIndex = 3;
            check_AddDB.Checked = true;
            check_CSV.Checked = true;
            combo_DB_type.Enabled = true;
            chk_KRP_MissC.Enabled = true;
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
            textBox_Evo.Text = "";
            txt_Create_DB = "";
            chk_FastCreation.Enabled = false;
        }

        //Update the combo box of the DB available when a new DB is created
        private void UpdateCombo()
        {
            Fill_combo_search_DB(ref combo_Search_SelectDB);
            Fill_combo_search_DB(ref combo_Xeno_BkgrdProteome);
            Fill_combo_search_DB(ref combo_Xeno_InterestProteome);
        }
        #endregion
        #region Advanced recipe check boxes

        /// <summary>
        /// Keeps db_Infos.KRP_areCleaved equal to the box state, so the next creation run, which
        /// works from db_Infos, sees it.
        /// </summary>
        private void chk_KRP_MissC_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_KRP_MissC.Checked)
            {
                db_Infos.KRP_areCleaved = true;
            }
            else
            {
                db_Infos.KRP_areCleaved = false;
            }
        }

        /// <summary>
        /// db_Infos.FastCreation is read in DoWork to decide whether seq_cs is filled from the DBD
        /// file before the peptide list is built.
        /// </summary>
        private void chk_FastCreation_CheckedChanged(object sender, EventArgs e)
        {
            if (chk_FastCreation.Checked)
            {
                db_Infos.FastCreation = true;
            }
            else
            {
                db_Infos.FastCreation = false;
            }
        }
        #endregion

        
    }
}
