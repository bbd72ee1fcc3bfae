/*
 * A Windows Forms window for building peptide databases from protein source files and for picking
 * registered databases for search and comparison. On load it sets default choices, fills three
 * database combo boxes from DBs_Path.txt in the startup folder, and loads the default search
 * filters. The creation tab works as a chain of steps: each handler copies one choice into the
 * shared db_Infos object and unlocks the next control, from type and digestion settings to
 * taxonomy and version, source file, output folder and name, and finally launch. Reset undoes the
 * chain and clears what it stored.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data.SQLite;

namespace PeptideManager_v2
{
    public partial class Form1 : Form
    {

        #region Variables declaration
        /// <summary>
        /// Settings for the database being created: the combo and check box handlers write the type
        /// flags and digestion values, the validate button adds taxonomy and version, the dialogs
        /// add the paths, and Reset clears the flags, paths and output name.
        /// </summary>
        DB_information db_Infos = new DB_information();
        string txt_Create_DB = "";
        string folderCSV_xeno;
        DataSet dataset = new DataSet();
        // view search
        List<string> list_DBs_path = new List<string>(); // this list contain the list of the DBs path for search algo
        /// <summary>
        /// Filter values for the search views; Form1_Load fills them with the saved defaults before
        /// the user can search.
        /// </summary>
        SearchFilters searchFilters = new SearchFilters();
        int counter_XenoBatch=0;
        #endregion     

        #region Controls declaration
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tab_Search;
        private GroupBox grpBox_Search_Filter;
        private Button btn_Search_Filter_UseDefault;
        private Button btn_Search_Filter_SaveDefault;
        private Button btn_Search_Filter_Reset;
        private Label label33;
        private Label label32;
        private Label label31;
        private Label label30;
        private ComboBox combo_Search_LowLim;
        private ComboBox combo_Search_MissC;
        private ComboBox combo_Search_HighLim;
        private CheckBox chk_Search_NoM;
        private ComboBox combo_Search_Hits;
        private CheckBox chk_Search_NoW;
        private CheckBox chk_Search_NoC;
        private Button btn_Search_ProtID;
        private TextBox txt_Search_ProtID;
        private Label label20;
        private DataGridView dataGrid_Search;
        private CheckBox chkBox_Search_CreateCSVfile;
        private Button btn_Search;
        private Label label10;
        private TextBox text_Search_Paste;
        private ComboBox combo_Search_SelectDB;
        private Label label9;
        private TabPage tab_Create;
        private Button btn_Create_Reset;
        private TextBox txt_DB_Version;
        private Label label17;
        private TextBox textBox_Evo;
        private Button btn_Create_Launch;
        private CheckBox check_AddDB;
        private Button btn_Taxo_Validate;
        private TextBox txt_TaxoName;
        private Label label8;
        private Button btn_Create_Name_Validate;
        private Button btn_Create_Name_Change;
        private TextBox txt_Create_OutputDB_Name;
        private CheckBox check_CSV;
        private ComboBox combo_SizeLimit;
        private ComboBox combo_Enzyme;
        private Label label7;
        private Label label6;
        private ComboBox combo_MissCleav;
        private Label label5;
        private Label label4;
        private TextBox txt_Create_OutputFolder;
        private Button btn_Create_Select_OutputFolder;
        private Label label3;
        private TextBox txt_Create_SourceFile;
        private Button btn_Create_Select_DB;
        private Label label2;
        private Label label1;
        private ComboBox combo_DB_type;
        private TabPage tab_DB_Management;
        private GroupBox grp_Manage_Modify_Add;
        private Button btn_Manag_addDB;
        private TextBox txt_Manag_Date;
        private Label label19;
        private TextBox txt_Manag_Version;
        private Label label18;
        private Button btn_Add_SelectDB;
        private TextBox txt_Manag_DBpath;
        private Label label16;
        private TextBox txt_Manag_SizeLimit;
        private TextBox txt_Manag_MissC;
        private TextBox txt_Manag_Enzyme;
        private TextBox txt_Manag_DBtype;
        private Label label14;
        private Label label15;
        private Label label13;
        private Label label12;
        private Button btn_Add_Validate_Taxo;
        private TextBox txt_Manag_Taxonomy;
        private Label label11;
        private Button btn_Manag_Add;
        private Button btn_Manag_Modify;
        private Button btn_Manag_Delete;
        private DataGridView dataGrid_DB_Management;
        private Button btn_Manag_Open;
        private TabPage tab_Compa;
        private CheckBox chk_Comp_ProduceCSV;
        private PictureBox pictureBox1;
        private DataGridView dataGrid_Comparison;
        private Button btn_Comp_Launch;
        private Label label22;
        private Label label21;
        private TextBox txt_Comp_ReferenceList;
        private TextBox txt_Comp_toCompare;
        private TabPage tabPage1;
        private TextBox textBox1;
        /// <summary>
        /// Runs the database creation off the UI thread; the launch button disables itself before
        /// starting it, so RunWorkerAsync is not called again while it is busy, which would throw
        /// InvalidOperationException.
        /// </summary>
        private BackgroundWorker Create_DB_bkgrdWker;
        private OpenFileDialog openFileDialog1;
        private FolderBrowserDialog folderBrowserDialog1;
        private SaveFileDialog saveFileDialog1;
        private ProgressBar progressBar1;
        private CheckBox chk_KRP_MissC;
        private CheckBox chk_FastCreation;
        private Button btn_Search_applyFil;
        private Button btn_Search_Export_csv;
        private Button btn_Comp_reset;
        private Button btn_Add_Change_taxo;
        private Button btn_Manag_Update_DB;
        private Label lbl_Result_Information;
        private Button btn_Modif_DB_Cancel;
        private TextBox txt_Search_ProtName;
        private Label label39;
        private Button btn_Search_ProtName;
        private Label lbl_ProtName;
        private Button btn_Manag_Cancel;
        private CheckBox chkBox_Search_FilteredOnly;
        private TabPage tab_Xeno;
        private GroupBox groupBox2;
        private CheckBox chkBox_Xeno_FilteredOnly;
        private Button btn_Xeno_Export_csv;
        private Button btn_Xeno_Launch;
        private Label label26;
        private DataGridView dataGrid_Xeno;
        private GroupBox grpBox_Xeno_Filters;
        private Button btn_Xeno_ApplyFilt;
        private ComboBox combo_Xeno_F_Bkgrd_HitLim;
        private Label label38;
        private Button btn_Xeno_UseDefault;
        private Button btn_Xeno_SaveDefault;
        private Button btn_Xeno_ResetFilt;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private ComboBox combo_Xeno_F_PepLowLim;
        private ComboBox combo_Xeno_F_MissC_Lim;
        private ComboBox combo_Xeno_F_PepHighLim;
        private CheckBox chk_Xeno_F_NoM;
        private ComboBox combo_Xeno_F_HitLim;
        private CheckBox chk_Xeno_F_NoW;
        private CheckBox chk_Xeno_F_NoC;
        private TextBox txt_Xeno_ProteinID;
        private Label label27;
        private GroupBox groupBox1;
        private Label label25;
        private Label label28;
        private ComboBox combo_Xeno_PepSize_Low;
        private Label label29;
        private ComboBox combo_Xeno_PepSize_High;
        private Button btn_Xeno_batch_Launch;
        private TextBox txt_Xeno_ListProtId;
        private ComboBox combo_Xeno_BkgrdProteome;
        private Label label24;
        private Label label23;
        private ComboBox combo_Xeno_InterestProteome;
        private BackgroundWorker xenoBatch_bkgrdWker;
        private CheckBox chkBox_XENOfast;
        private BackgroundWorker xenoBatch_FAST_bkgrdWker;
        #endregion

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // These starting indexes go through the change handlers below, which is how db_Infos
            // gets its first enzyme, missed-cleavage and size values without the user touching the
            // combos; Reset sets the same three indexes again.
            combo_Enzyme.SelectedIndex = 0;
            combo_MissCleav.SelectedIndex = 0;
            combo_SizeLimit.SelectedIndex = 3;
            check_AddDB.Checked  = true;
            check_CSV.Checked = true;
            chk_Comp_ProduceCSV.Checked = true;

            // Each call clears the combo and rebuilds list_DBs_path from the same file, so after
            // the three calls the list holds one path per data line and item i of any of these
            // combos matches path i.
            this.Fill_combo_search_DB(ref combo_Search_SelectDB);
            this.Fill_combo_search_DB(ref combo_Xeno_BkgrdProteome);
            this.Fill_combo_search_DB(ref combo_Xeno_InterestProteome);

            combo_Xeno_PepSize_Low.SelectedIndex = 2;
            combo_Xeno_PepSize_High.SelectedIndex = 4;

            // Loads the stored default filter values into searchFilters.
            searchFilters.Get_Default_Parameters();

            #region "Not very usefull"
            /* This part is only there to check if there is at least one DB registered */
            StreamReader DBpathReader = new StreamReader((Application.StartupPath + "\\DBs_Path.txt"));
            // The first line of DBs_Path.txt is a header and is read only to be skipped; the
            // StreamReader above throws if the file does not exist.
            string line = DBpathReader.ReadLine();
            line = DBpathReader.ReadLine();                         // Going to first line of data to check if there is at least a DB
            // Null means the file has nothing after the header, and an empty string means the
            // first data line is blank; either way the user is sent to the management tab to
            // create or add a database.
            if (line == null || line == "")
            {
                MessageBox.Show("No Database found! Please create a database or add an existing database.");
                tabControl1.SelectedTab = tab_DB_Management;
            }
            DBpathReader.Close();
            DBpathReader.Dispose();

            #endregion
        }

        /// <summary>
        /// Reads every data line of DBs_Path.txt and turns it into one combo label plus one path in
        /// list_DBs_path, in the same order, so a selected index can be used directly on the list.
        /// Each field must end with "|" followed by one more character, usually a space: every step
        /// takes the text before the next "|" and then removes that text plus two characters.
        /// Example line "Human| RefSeq| Trypsin| 1| 5| C:\x.db| d| 3|" gives the label
        /// "Human_RefSeq_Trypsin_1MissC_&gt;=5AA_ver._3_(d)" and adds "C:\x.db" to the list. A
        /// field with no "|" after it, including the last one, makes IndexOf return -1 and
        /// Substring throw.
        /// </summary>
        private void Fill_combo_search_DB(ref ComboBox comboChoiceDB)
        {
            comboChoiceDB.Items.Clear(); 
            // A new list is made on each call so paths from an earlier fill are not kept beside
            // the new ones.
            this.list_DBs_path = new List<string>();
            StreamReader DBpathReader = new StreamReader((Application.StartupPath + "\\DBs_Path.txt"));
            string line = DBpathReader.ReadLine();
            string tmp_DB_line = null;
            line = DBpathReader.ReadLine();                         // Going to first line of data
            while (line != null)
            {
                // The first three fields are joined with "_" as they stand; any spaces before a
                // "|" stay in the label.
                tmp_DB_line = line.Substring(0, (line.IndexOf("|")));
                line = line.Remove(0, line.IndexOf("|") + 2);

                tmp_DB_line = tmp_DB_line + "_" + line.Substring(0, (line.IndexOf("|")));
                line = line.Remove(0, line.IndexOf("|") + 2);

                tmp_DB_line = tmp_DB_line + "_" + line.Substring(0, (line.IndexOf("|")));
                line = line.Remove(0, line.IndexOf("|") + 2);

                // The fourth field is followed by "MissC" and the fifth is put between "_>=" and
                // "AA".
                tmp_DB_line = tmp_DB_line + "_" + line.Substring(0, (line.IndexOf("|"))) + "MissC";
                line = line.Remove(0, line.IndexOf("|") + 2);

                tmp_DB_line = tmp_DB_line + "_>=" + line.Substring(0, (line.IndexOf("|"))) + "AA";
                line = line.Remove(0, line.IndexOf("|") + 2);

                // The sixth field is the file path: it goes only into list_DBs_path, never into
                // the label.
                this.list_DBs_path.Add(line.Substring(0, (line.IndexOf("|"))));
                line = line.Remove(0, line.IndexOf("|") + 2);

                // The seventh field is held in parentheses and appended after the eighth, so the
                // label shows "_ver._" and the eighth field before it.
                string dateDB_suffix = "_(" + line.Substring(0, (line.IndexOf("|"))) + ")";
                line = line.Remove(0, line.IndexOf("|") + 2);
                // The eighth field is read but not removed, which is fine since the next ReadLine
                // replaces the line.
                tmp_DB_line = tmp_DB_line + "_ver._" + line.Substring(0, (line.IndexOf("|")));
                tmp_DB_line = tmp_DB_line + dateDB_suffix;
                comboChoiceDB.Items.Add(tmp_DB_line);
                line = DBpathReader.ReadLine();
            }
            DBpathReader.Dispose();
            DBpathReader.Close();
        }

        /// <summary>
        /// Exactly one of the three type flags is set and the other two cleared for a known item
        /// text; IsTREMBL is not changed here. Any other text leaves the flags as they were.
        /// </summary>
        private void combo_DB_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The flag is set before the null check, so clearing the selection (index -1 on reset)
            // marks a type as chosen: Reset and the end of a creation set it back to false after.
            db_Infos.DB_type_choosen = true;
            if (combo_DB_type.SelectedItem != null)
            {
                switch (combo_DB_type.SelectedItem.ToString())
                {
                    case ("SwissProt/TrEMBL/UniProt"):
                        db_Infos.IsSwissProt = true;
                        db_Infos.IsRefSeq = false;
                        db_Infos.IsIPI = false;
                        break;
                    case ("IPI"):
                        db_Infos.IsIPI = true;
                        db_Infos.IsSwissProt = false;
                        db_Infos.IsRefSeq = false;
                        break;
                    case ("RefSeq"):
                        db_Infos.IsRefSeq = true;
                        db_Infos.IsIPI = false;
                        db_Infos.IsSwissProt = false;
                        break;
                } 
            }
        }

        /// <summary>
        /// Stores the chosen enzyme name as text in db_Infos; the chk_KRP_MissC box is shown only
        /// for Trypsin and hidden for every other listed enzyme. An item text not in the list
        /// leaves Enzyme unchanged.
        /// </summary>
        private void combo_Enzyme_SelectedIndexChanged(object sender, EventArgs e)
        {
                if (combo_Enzyme.SelectedItem != null)
                {
                    switch (combo_Enzyme.SelectedItem.ToString())
                    {
                        case ("Trypsin"):
                            db_Infos.Enzyme = "Trypsin";
                            chk_KRP_MissC.Visible = true;
                            break;
                        case ("LysC"):
                            db_Infos.Enzyme = "LysC";
                            chk_KRP_MissC.Visible = false;
                            break;
                        case ("ArgC"):
                            db_Infos.Enzyme = "ArgC";
                            chk_KRP_MissC.Visible = false;
                            break;
                        case ("AspN"):
                            db_Infos.Enzyme = "AspN";
                            chk_KRP_MissC.Visible = false;
                            break;
                        case ("LysN"):
                            db_Infos.Enzyme = "LysN";
                            chk_KRP_MissC.Visible = false;
                            break;
                        case ("ArgN"):
                            db_Infos.Enzyme = "ArgN";
                            chk_KRP_MissC.Visible = false;
                            break;
                    }
                }
            
        }

        /// <summary>
        /// Maps the item text "0", "1" or "2" to the missed cleavage count; other text keeps the
        /// last stored value.
        /// </summary>
        private void combo_MissCleav_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_MissCleav.SelectedItem != null)
            {
                switch (combo_MissCleav.SelectedItem.ToString())
                {
                    case ("0"):
                        db_Infos.MissCleavages_nbr = 0;
                        break;
                    case ("1"):
                        db_Infos.MissCleavages_nbr = 1;
                        break;
                    case ("2"):
                        db_Infos.MissCleavages_nbr = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Maps the item text "2" to "5" to the peptide size limit; other text keeps the last
        /// stored value.
        /// </summary>
        private void combo_SizeLimit_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (combo_SizeLimit.SelectedItem != null)
            {
                switch (combo_SizeLimit.SelectedItem.ToString())
                {
                    case ("2"):
                        db_Infos.PepSize_Limit = 2;
                        break;
                    case ("3"):
                        db_Infos.PepSize_Limit = 3;
                        break;
                    case ("4"):
                        db_Infos.PepSize_Limit = 4;
                        break;
                    case ("5"):
                        db_Infos.PepSize_Limit = 5;
                        break;
                } 
            }
        }

        /// <summary>
        /// Checks in order that a type was chosen, then the version, then the taxonomy, and stops
        /// at the first missing one with a message. Whitespace alone passes the checks. On success
        /// the digestion combos are locked, so the enzyme, missed-cleavage and size values already
        /// stored in db_Infos stay as they are, and the source file step is unlocked.
        /// </summary>
        private void btn_Taxo_Validate_Click(object sender, EventArgs e)
        {
            if(db_Infos.DB_type_choosen == false)
            {
                MessageBox.Show("Please choose a DB type");
            }
            else
            {
                if(txt_DB_Version.Text.ToString() == "" || txt_DB_Version.Text.ToString() == null)
                {
                    MessageBox.Show("Please complete the DB information information box.");
                }
                else
                {
                    if(txt_TaxoName.Text.ToString() == "" || txt_TaxoName.Text.ToString() == null)
                    {
                        MessageBox.Show("Please complete the taxonomy information box.");
                    }
                    else
                    {
                        combo_DB_type.Enabled = false;
                        combo_Enzyme.Enabled = false;
                        combo_MissCleav.Enabled = false;
                        combo_SizeLimit.Enabled = false;
                        txt_DB_Version.Enabled = false;
                        txt_TaxoName.Enabled = false;
                        btn_Taxo_Validate.Enabled = false;
                        btn_Create_Reset.Visible = true;

                        // Taxonomy and version are copied only here, so the output name built
                        // later uses the text as it was when validated.
                        db_Infos.Taxonomy = txt_TaxoName.Text.ToString(); 
                        db_Infos.Version = txt_DB_Version.Text.ToString();

                        label2.Enabled = true;
                        txt_Create_SourceFile.Enabled = true;
                        btn_Create_Select_DB.Enabled = true;
                    }

                }
            }

        }

        /// <summary>
        /// Brings the creation tab back to its starting state: every step after the first is locked
        /// again and the stored paths, name and type flags are cleared, so the chain must be
        /// followed again from the type choice.
        /// </summary>
        private void btn_Create_Reset_Click(object sender, EventArgs e)
        {
            // Launch disables these option boxes and chk_KRP_MissC, so they are enabled again
            // here.
            check_AddDB.Enabled = true;
            check_CSV.Enabled = true;

            db_Infos.Output_FileName = null;
            btn_Create_Launch.Enabled = false;
            btn_Taxo_Validate.Enabled = true;
            btn_Create_Reset.Visible = false;

            db_Infos.IsIPI = false;
            db_Infos.IsRefSeq = false;
            db_Infos.IsSwissProt = false;
            db_Infos.IsTREMBL = false;
            // Index -1 fires combo_DB_type_SelectedIndexChanged with no selection, and that
            // handler sets DB_type_choosen to true, so it is set back to false just after.
            combo_DB_type.SelectedIndex = -1;
            db_Infos.DB_type_choosen = false;
            // Same defaults as Form1_Load; through the change handlers they also put the default
            // enzyme, missed-cleavage and size values back into db_Infos.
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
            // The source file step is locked again so it can only be reached through the taxonomy
            // validation.
            btn_Create_Select_DB.Enabled = false;
            label2.Enabled = false;
            txt_Create_SourceFile.Enabled = false;
            chk_FastCreation.Enabled = false;
        }

        /// <summary>
        /// Mirrors the box into Produce_CSV; Form1_Load and Reset check it, so CSV output is on
        /// unless the user unchecks it.
        /// </summary>
        private void check_CSV_CheckedChanged(object sender, EventArgs e)
        {
            if (check_CSV.Checked)
            {
                db_Infos.Produce_CSV = true;
            }
            else
            {
                db_Infos.Produce_CSV = false;
            }
        }

        /// <summary>
        /// Mirrors the box into Integrate_in_DBlist; like the CSV box it starts checked after load
        /// and after Reset.
        /// </summary>
        private void check_AddDB_CheckedChanged(object sender, EventArgs e)
        {
            if (check_AddDB.Checked)
            {
                db_Infos.Integrate_in_DBlist = true;
            }
            else
            {
                db_Infos.Integrate_in_DBlist = false;
            } 
        }

        /// <summary>
        /// Opens a file picker for the source database, with the file types suited to the chosen
        /// type; cancelling leaves the stored path and the locked next step unchanged.
        /// </summary>
        private void btn_Create_Select_DB_Click(object sender, EventArgs e)
        {
            // Reset clears settings left by an earlier use of the shared dialog before the new
            // ones are set.
            openFileDialog1.Reset();
            openFileDialog1.InitialDirectory = "C:\\";
            // All files are offered only when no type flag is set; otherwise one of the checks
            // below replaces the filter, and the first entry of the new filter is the one
            // preselected.
            openFileDialog1.Filter = "All files|*.*";
            if (db_Infos.IsRefSeq)
            {
                openFileDialog1.Filter = "gpff files (full database) (*.gpff)|*.gpff|faa files (fasta like - light database) (*.faa)|*.faa";
            }
            if (db_Infos.IsSwissProt || db_Infos.IsTREMBL)
            {
                openFileDialog1.Filter = "dat files (*.dat)|*.dat|txt files (*.txt)|*.txt";
            }
            if (db_Infos.IsIPI)
            {
                openFileDialog1.Filter = "dat files (*.dat)|*.dat|fasta files (*.fasta)|*.fasta";
            }
            openFileDialog1.CheckFileExists = true;
            openFileDialog1.Title = "Choose the source DB";

            DialogResult diagRes = openFileDialog1.ShowDialog();

            if (diagRes == DialogResult.OK)
            {
                // The path is stored before the output folder step is unlocked, so every later
                // step has a source file.
                db_Infos.SourceFile_path = openFileDialog1.FileName;
                txt_Create_SourceFile.Text = db_Infos.SourceFile_path;
                label3.Enabled = true;
                btn_Create_Select_OutputFolder.Enabled = true;
                txt_Create_OutputFolder.Enabled = true;
            }
        }

        /// <summary>
        /// On OK stores the folder and builds a default database name from the values already in
        /// db_Infos; on cancel nothing changes and the name step stays locked.
        /// </summary>
        private void btn_Create_Select_OutputFolder_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            DialogResult diagRes = folderBrowserDialog1.ShowDialog();

            if (diagRes == DialogResult.OK)
            {
                db_Infos.OutputFolder = folderBrowserDialog1.SelectedPath;
                txt_Create_OutputFolder.Text = db_Infos.OutputFolder;

                label4.Enabled = true;
                btn_Create_Name_Change.Enabled = true;
                btn_Create_Name_Validate.Enabled = true;
                txt_Create_OutputDB_Name.Enabled = true;
                // The name is built anew, for example Taxon_RefSeq_ver_Trypsin_1Miscl_5AA, so
                // picking the folder again gives the same name once.
                db_Infos.Output_FileName = db_Infos.Taxonomy + "_";
                // Only one type flag is normally set, so one type tag goes into the name; with no
                // flag set the name goes straight from the taxonomy to the version.
                if (db_Infos.IsSwissProt)
                {
                    db_Infos.Output_FileName += "SwissProt(UniProt)";
                }
                if (db_Infos.IsTREMBL)
                {
                    db_Infos.Output_FileName += "SwissProt(TREMBL)";
                }

                if (db_Infos.IsRefSeq)
                {
                    db_Infos.Output_FileName += "RefSeq";
                }
                if (db_Infos.IsIPI)
                {
                    db_Infos.Output_FileName += "IPI";
                }
                db_Infos.Output_FileName += "_" + db_Infos.Version;
                db_Infos.Output_FileName += "_" + db_Infos.Enzyme;
                db_Infos.Output_FileName += "_" + Convert.ToString(db_Infos.MissCleavages_nbr) + "Miscl";
                db_Infos.Output_FileName += "_" + Convert.ToString(db_Infos.PepSize_Limit) + "AA";
                txt_Create_OutputDB_Name.Text = db_Infos.Output_FileName;
   
            }
        }
   
        /// <summary>
        /// Makes the proposed name editable; whatever is in the box is taken as the name when it is
        /// validated.
        /// </summary>
        private void btn_Create_Name_Change_Click(object sender, EventArgs e)
        {
            txt_Create_OutputDB_Name.ReadOnly = false;
            txt_Create_OutputDB_Name.BackColor = SystemColors.ActiveCaptionText;
            btn_Create_Name_Change.Enabled = false;   
        }

        /// <summary>
        /// Locks the source, folder and name steps and stores the text box content as the output
        /// name, replacing the built one, so a user edit takes effect only here. Launch is then
        /// enabled, with fast creation checked by default.
        /// </summary>
        private void btn_Create_Name_Validate_Click(object sender, EventArgs e)
        {
            btn_Create_Select_DB.Enabled = false;
            btn_Create_Name_Validate.Enabled = false;
            btn_Create_Name_Change.Enabled = false;
            btn_Create_Select_OutputFolder.Enabled = false;
            txt_Create_OutputDB_Name.Enabled = false;

            db_Infos.Output_FileName = txt_Create_OutputDB_Name.Text.ToString();
            btn_Create_Launch.Enabled = true;
            chk_FastCreation.Checked = true;
            chk_FastCreation.Enabled = true;
        }

        /// <summary>
        /// Disables every option that could change while the background worker runs, shows the
        /// progress bar, and starts the creation with the settings gathered in db_Infos.
        /// </summary>
        private void btn_Create_Launch_Click(object sender, EventArgs e)
        {
            check_AddDB.Enabled = false;
            check_CSV.Enabled = false;
            chk_KRP_MissC.Enabled = false;
            chk_FastCreation.Enabled = false;
            btn_Create_Launch.Enabled = false;
            btn_Create_Reset.Enabled = false;

            progressBar1.Visible = true;
           
            textBox_Evo.Enabled = true;
            // RunWorkerAsync returns at once and the work runs on another thread; the launch
            // button was disabled above, so it cannot be started twice.
            this.Create_DB_bkgrdWker.RunWorkerAsync();
        }
    }
}
