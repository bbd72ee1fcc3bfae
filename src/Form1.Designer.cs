namespace PeptideManager_v2
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Search = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.combo_Search_SelectDB = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.text_Search_Paste = new System.Windows.Forms.TextBox();
            this.chkBox_Search_CreateCSVfile = new System.Windows.Forms.CheckBox();
            this.btn_Search = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txt_Search_ProtID = new System.Windows.Forms.TextBox();
            this.btn_Search_ProtID = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.txt_Search_ProtName = new System.Windows.Forms.TextBox();
            this.btn_Search_ProtName = new System.Windows.Forms.Button();
            this.lbl_ProtName = new System.Windows.Forms.Label();
            this.grpBox_Search_Filter = new System.Windows.Forms.GroupBox();
            this.label30 = new System.Windows.Forms.Label();
            this.combo_Search_LowLim = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.combo_Search_HighLim = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.combo_Search_Hits = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.combo_Search_MissC = new System.Windows.Forms.ComboBox();
            this.chk_Search_NoC = new System.Windows.Forms.CheckBox();
            this.chk_Search_NoW = new System.Windows.Forms.CheckBox();
            this.chk_Search_NoM = new System.Windows.Forms.CheckBox();
            this.btn_Search_applyFil = new System.Windows.Forms.Button();
            this.btn_Search_Filter_Reset = new System.Windows.Forms.Button();
            this.btn_Search_Filter_SaveDefault = new System.Windows.Forms.Button();
            this.btn_Search_Filter_UseDefault = new System.Windows.Forms.Button();
            this.dataGrid_Search = new System.Windows.Forms.DataGridView();
            this.btn_Search_Export_csv = new System.Windows.Forms.Button();
            this.chkBox_Search_FilteredOnly = new System.Windows.Forms.CheckBox();
            this.tab_Create = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.combo_DB_type = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.combo_Enzyme = new System.Windows.Forms.ComboBox();
            this.chk_KRP_MissC = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.combo_MissCleav = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.combo_SizeLimit = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txt_DB_Version = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txt_TaxoName = new System.Windows.Forms.TextBox();
            this.btn_Taxo_Validate = new System.Windows.Forms.Button();
            this.btn_Create_Reset = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_Create_SourceFile = new System.Windows.Forms.TextBox();
            this.btn_Create_Select_DB = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_Create_OutputFolder = new System.Windows.Forms.TextBox();
            this.btn_Create_Select_OutputFolder = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_Create_OutputDB_Name = new System.Windows.Forms.TextBox();
            this.btn_Create_Name_Change = new System.Windows.Forms.Button();
            this.btn_Create_Name_Validate = new System.Windows.Forms.Button();
            this.check_CSV = new System.Windows.Forms.CheckBox();
            this.check_AddDB = new System.Windows.Forms.CheckBox();
            this.chk_FastCreation = new System.Windows.Forms.CheckBox();
            this.btn_Create_Launch = new System.Windows.Forms.Button();
            this.textBox_Evo = new System.Windows.Forms.TextBox();
            this.tab_DB_Management = new System.Windows.Forms.TabPage();
            this.btn_Manag_Open = new System.Windows.Forms.Button();
            this.dataGrid_DB_Management = new System.Windows.Forms.DataGridView();
            this.btn_Manag_Add = new System.Windows.Forms.Button();
            this.btn_Manag_Modify = new System.Windows.Forms.Button();
            this.btn_Manag_Delete = new System.Windows.Forms.Button();
            this.btn_Manag_Update_DB = new System.Windows.Forms.Button();
            this.btn_Modif_DB_Cancel = new System.Windows.Forms.Button();
            this.grp_Manage_Modify_Add = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.txt_Manag_DBpath = new System.Windows.Forms.TextBox();
            this.btn_Add_SelectDB = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_Manag_DBtype = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txt_Manag_Enzyme = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txt_Manag_MissC = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.txt_Manag_SizeLimit = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txt_Manag_Taxonomy = new System.Windows.Forms.TextBox();
            this.btn_Add_Change_taxo = new System.Windows.Forms.Button();
            this.btn_Add_Validate_Taxo = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txt_Manag_Version = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txt_Manag_Date = new System.Windows.Forms.TextBox();
            this.btn_Manag_addDB = new System.Windows.Forms.Button();
            this.btn_Manag_Cancel = new System.Windows.Forms.Button();
            this.tab_Xeno = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.combo_Xeno_InterestProteome = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.combo_Xeno_BkgrdProteome = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txt_Xeno_ProteinID = new System.Windows.Forms.TextBox();
            this.btn_Xeno_Launch = new System.Windows.Forms.Button();
            this.btn_Xeno_Export_csv = new System.Windows.Forms.Button();
            this.chkBox_Xeno_FilteredOnly = new System.Windows.Forms.CheckBox();
            this.label26 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label25 = new System.Windows.Forms.Label();
            this.txt_Xeno_ListProtId = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.combo_Xeno_PepSize_Low = new System.Windows.Forms.ComboBox();
            this.label29 = new System.Windows.Forms.Label();
            this.combo_Xeno_PepSize_High = new System.Windows.Forms.ComboBox();
            this.chkBox_XENOfast = new System.Windows.Forms.CheckBox();
            this.btn_Xeno_batch_Launch = new System.Windows.Forms.Button();
            this.grpBox_Xeno_Filters = new System.Windows.Forms.GroupBox();
            this.label34 = new System.Windows.Forms.Label();
            this.combo_Xeno_F_PepLowLim = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.combo_Xeno_F_PepHighLim = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.combo_Xeno_F_HitLim = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.combo_Xeno_F_Bkgrd_HitLim = new System.Windows.Forms.ComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.combo_Xeno_F_MissC_Lim = new System.Windows.Forms.ComboBox();
            this.chk_Xeno_F_NoC = new System.Windows.Forms.CheckBox();
            this.chk_Xeno_F_NoW = new System.Windows.Forms.CheckBox();
            this.chk_Xeno_F_NoM = new System.Windows.Forms.CheckBox();
            this.btn_Xeno_ApplyFilt = new System.Windows.Forms.Button();
            this.btn_Xeno_ResetFilt = new System.Windows.Forms.Button();
            this.btn_Xeno_SaveDefault = new System.Windows.Forms.Button();
            this.btn_Xeno_UseDefault = new System.Windows.Forms.Button();
            this.dataGrid_Xeno = new System.Windows.Forms.DataGridView();
            this.tab_Compa = new System.Windows.Forms.TabPage();
            this.label21 = new System.Windows.Forms.Label();
            this.txt_Comp_toCompare = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label22 = new System.Windows.Forms.Label();
            this.txt_Comp_ReferenceList = new System.Windows.Forms.TextBox();
            this.chk_Comp_ProduceCSV = new System.Windows.Forms.CheckBox();
            this.btn_Comp_Launch = new System.Windows.Forms.Button();
            this.btn_Comp_reset = new System.Windows.Forms.Button();
            this.dataGrid_Comparison = new System.Windows.Forms.DataGridView();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lbl_Result_Information = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.Create_DB_bkgrdWker = new System.ComponentModel.BackgroundWorker();
            this.xenoBatch_bkgrdWker = new System.ComponentModel.BackgroundWorker();
            this.xenoBatch_FAST_bkgrdWker = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tab_Search.SuspendLayout();
            this.grpBox_Search_Filter.SuspendLayout();
            this.tab_Create.SuspendLayout();
            this.tab_DB_Management.SuspendLayout();
            this.grp_Manage_Modify_Add.SuspendLayout();
            this.tab_Xeno.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grpBox_Xeno_Filters.SuspendLayout();
            this.tab_Compa.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Search)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_DB_Management)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Xeno)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Comparison)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Search);
            this.tabControl1.Controls.Add(this.tab_Create);
            this.tabControl1.Controls.Add(this.tab_DB_Management);
            this.tabControl1.Controls.Add(this.tab_Xeno);
            this.tabControl1.Controls.Add(this.tab_Compa);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Location = new System.Drawing.Point(6, 6);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1188, 696);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Deselected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Deselected);
            this.tabControl1.Deselecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Deselecting);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Search
            // 
            this.tab_Search.Controls.Add(this.label9);
            this.tab_Search.Controls.Add(this.combo_Search_SelectDB);
            this.tab_Search.Controls.Add(this.label10);
            this.tab_Search.Controls.Add(this.text_Search_Paste);
            this.tab_Search.Controls.Add(this.chkBox_Search_CreateCSVfile);
            this.tab_Search.Controls.Add(this.btn_Search);
            this.tab_Search.Controls.Add(this.label20);
            this.tab_Search.Controls.Add(this.txt_Search_ProtID);
            this.tab_Search.Controls.Add(this.btn_Search_ProtID);
            this.tab_Search.Controls.Add(this.label39);
            this.tab_Search.Controls.Add(this.txt_Search_ProtName);
            this.tab_Search.Controls.Add(this.btn_Search_ProtName);
            this.tab_Search.Controls.Add(this.lbl_ProtName);
            this.tab_Search.Controls.Add(this.grpBox_Search_Filter);
            this.tab_Search.Controls.Add(this.dataGrid_Search);
            this.tab_Search.Location = new System.Drawing.Point(4, 22);
            this.tab_Search.Name = "tab_Search";
            this.tab_Search.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Search.Size = new System.Drawing.Size(1180, 670);
            this.tab_Search.TabIndex = 0;
            this.tab_Search.Text = "Search";
            this.tab_Search.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(10, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(54, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Database:";
            // 
            // combo_Search_SelectDB
            // 
            this.combo_Search_SelectDB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Search_SelectDB.FormattingEnabled = true;
            this.combo_Search_SelectDB.Location = new System.Drawing.Point(120, 12);
            this.combo_Search_SelectDB.Name = "combo_Search_SelectDB";
            this.combo_Search_SelectDB.Size = new System.Drawing.Size(520, 21);
            this.combo_Search_SelectDB.TabIndex = 1;
            this.combo_Search_SelectDB.SelectedIndexChanged += new System.EventHandler(this.combo_Search_SelectDB_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(10, 48);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(144, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "Peptides (one per line):";
            // 
            // text_Search_Paste
            // 
            this.text_Search_Paste.Location = new System.Drawing.Point(10, 68);
            this.text_Search_Paste.Multiline = true;
            this.text_Search_Paste.Name = "text_Search_Paste";
            this.text_Search_Paste.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.text_Search_Paste.Size = new System.Drawing.Size(420, 200);
            this.text_Search_Paste.TabIndex = 3;
            this.text_Search_Paste.TextChanged += new System.EventHandler(this.text_Search_Paste_TextChanged);
            // 
            // chkBox_Search_CreateCSVfile
            // 
            this.chkBox_Search_CreateCSVfile.Location = new System.Drawing.Point(10, 277);
            this.chkBox_Search_CreateCSVfile.Name = "chkBox_Search_CreateCSVfile";
            this.chkBox_Search_CreateCSVfile.Size = new System.Drawing.Size(150, 20);
            this.chkBox_Search_CreateCSVfile.TabIndex = 4;
            this.chkBox_Search_CreateCSVfile.Text = "Create CSV file";
            this.chkBox_Search_CreateCSVfile.UseVisualStyleBackColor = true;
            // 
            // btn_Search
            // 
            this.btn_Search.Location = new System.Drawing.Point(320, 274);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(110, 25);
            this.btn_Search.TabIndex = 5;
            this.btn_Search.Text = "Search";
            this.btn_Search.UseVisualStyleBackColor = true;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 315);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 13);
            this.label20.TabIndex = 6;
            this.label20.Text = "Protein ID:";
            // 
            // txt_Search_ProtID
            // 
            this.txt_Search_ProtID.Location = new System.Drawing.Point(110, 312);
            this.txt_Search_ProtID.Name = "txt_Search_ProtID";
            this.txt_Search_ProtID.Size = new System.Drawing.Size(200, 20);
            this.txt_Search_ProtID.TabIndex = 7;
            // 
            // btn_Search_ProtID
            // 
            this.btn_Search_ProtID.Location = new System.Drawing.Point(320, 310);
            this.btn_Search_ProtID.Name = "btn_Search_ProtID";
            this.btn_Search_ProtID.Size = new System.Drawing.Size(110, 25);
            this.btn_Search_ProtID.TabIndex = 8;
            this.btn_Search_ProtID.Text = "Search by ID";
            this.btn_Search_ProtID.UseVisualStyleBackColor = true;
            this.btn_Search_ProtID.Click += new System.EventHandler(this.btn_Search_ProtID_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(10, 347);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(78, 13);
            this.label39.TabIndex = 9;
            this.label39.Text = "Protein name:";
            // 
            // txt_Search_ProtName
            // 
            this.txt_Search_ProtName.Location = new System.Drawing.Point(110, 344);
            this.txt_Search_ProtName.Name = "txt_Search_ProtName";
            this.txt_Search_ProtName.Size = new System.Drawing.Size(200, 20);
            this.txt_Search_ProtName.TabIndex = 10;
            // 
            // btn_Search_ProtName
            // 
            this.btn_Search_ProtName.Location = new System.Drawing.Point(320, 342);
            this.btn_Search_ProtName.Name = "btn_Search_ProtName";
            this.btn_Search_ProtName.Size = new System.Drawing.Size(110, 25);
            this.btn_Search_ProtName.TabIndex = 11;
            this.btn_Search_ProtName.Text = "Search by name";
            this.btn_Search_ProtName.UseVisualStyleBackColor = true;
            this.btn_Search_ProtName.Click += new System.EventHandler(this.btn_Search_ProtName_Click);
            // 
            // lbl_ProtName
            // 
            this.lbl_ProtName.Location = new System.Drawing.Point(10, 376);
            this.lbl_ProtName.Name = "lbl_ProtName";
            this.lbl_ProtName.Size = new System.Drawing.Size(420, 18);
            this.lbl_ProtName.TabIndex = 12;
            this.lbl_ProtName.Text = "";
            this.lbl_ProtName.Visible = false;
            this.lbl_ProtName.Click += new System.EventHandler(this.lbl_ProtName_Click);
            // 
            // grpBox_Search_Filter
            // 
            this.grpBox_Search_Filter.Controls.Add(this.label30);
            this.grpBox_Search_Filter.Controls.Add(this.combo_Search_LowLim);
            this.grpBox_Search_Filter.Controls.Add(this.label31);
            this.grpBox_Search_Filter.Controls.Add(this.combo_Search_HighLim);
            this.grpBox_Search_Filter.Controls.Add(this.label32);
            this.grpBox_Search_Filter.Controls.Add(this.combo_Search_Hits);
            this.grpBox_Search_Filter.Controls.Add(this.label33);
            this.grpBox_Search_Filter.Controls.Add(this.combo_Search_MissC);
            this.grpBox_Search_Filter.Controls.Add(this.chk_Search_NoC);
            this.grpBox_Search_Filter.Controls.Add(this.chk_Search_NoW);
            this.grpBox_Search_Filter.Controls.Add(this.chk_Search_NoM);
            this.grpBox_Search_Filter.Controls.Add(this.btn_Search_applyFil);
            this.grpBox_Search_Filter.Controls.Add(this.btn_Search_Filter_Reset);
            this.grpBox_Search_Filter.Controls.Add(this.btn_Search_Filter_SaveDefault);
            this.grpBox_Search_Filter.Controls.Add(this.btn_Search_Filter_UseDefault);
            this.grpBox_Search_Filter.Controls.Add(this.btn_Search_Export_csv);
            this.grpBox_Search_Filter.Controls.Add(this.chkBox_Search_FilteredOnly);
            this.grpBox_Search_Filter.Enabled = false;
            this.grpBox_Search_Filter.Location = new System.Drawing.Point(10, 400);
            this.grpBox_Search_Filter.Name = "grpBox_Search_Filter";
            this.grpBox_Search_Filter.Size = new System.Drawing.Size(420, 225);
            this.grpBox_Search_Filter.TabIndex = 13;
            this.grpBox_Search_Filter.Text = "Filters";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(10, 25);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 13);
            this.label30.TabIndex = 0;
            this.label30.Text = "Min. peptide length:";
            // 
            // combo_Search_LowLim
            // 
            this.combo_Search_LowLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Search_LowLim.FormattingEnabled = true;
            this.combo_Search_LowLim.Items.AddRange(new object[] {
                        "No limit",
                        "3",
                        "4",
                        "5",
                        "6",
                        "7",
                        "8"});
            this.combo_Search_LowLim.Location = new System.Drawing.Point(160, 22);
            this.combo_Search_LowLim.Name = "combo_Search_LowLim";
            this.combo_Search_LowLim.Size = new System.Drawing.Size(120, 21);
            this.combo_Search_LowLim.TabIndex = 1;
            this.combo_Search_LowLim.SelectedIndexChanged += new System.EventHandler(this.combo_Search_LowLim_SelectedIndexChanged);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(10, 55);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(120, 13);
            this.label31.TabIndex = 2;
            this.label31.Text = "Max. peptide length:";
            // 
            // combo_Search_HighLim
            // 
            this.combo_Search_HighLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Search_HighLim.FormattingEnabled = true;
            this.combo_Search_HighLim.Items.AddRange(new object[] {
                        "No limit",
                        "18",
                        "19",
                        "20",
                        "21",
                        "22",
                        "23",
                        "24",
                        "25"});
            this.combo_Search_HighLim.Location = new System.Drawing.Point(160, 52);
            this.combo_Search_HighLim.Name = "combo_Search_HighLim";
            this.combo_Search_HighLim.Size = new System.Drawing.Size(120, 21);
            this.combo_Search_HighLim.TabIndex = 3;
            this.combo_Search_HighLim.SelectedIndexChanged += new System.EventHandler(this.combo_Search_HighLim_SelectedIndexChanged);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(10, 85);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(60, 13);
            this.label32.TabIndex = 4;
            this.label32.Text = "Max. hits:";
            // 
            // combo_Search_Hits
            // 
            this.combo_Search_Hits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Search_Hits.FormattingEnabled = true;
            this.combo_Search_Hits.Items.AddRange(new object[] {
                        "No limit",
                        "0",
                        "1",
                        "2",
                        "3",
                        "4",
                        "5"});
            this.combo_Search_Hits.Location = new System.Drawing.Point(160, 82);
            this.combo_Search_Hits.Name = "combo_Search_Hits";
            this.combo_Search_Hits.Size = new System.Drawing.Size(120, 21);
            this.combo_Search_Hits.TabIndex = 5;
            this.combo_Search_Hits.SelectedIndexChanged += new System.EventHandler(this.combo_Search_Hits_SelectedIndexChanged);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(10, 115);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(132, 13);
            this.label33.TabIndex = 6;
            this.label33.Text = "Max. missed cleavages:";
            // 
            // combo_Search_MissC
            // 
            this.combo_Search_MissC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Search_MissC.FormattingEnabled = true;
            this.combo_Search_MissC.Items.AddRange(new object[] {
                        "No limit",
                        "0",
                        "1",
                        "2"});
            this.combo_Search_MissC.Location = new System.Drawing.Point(160, 112);
            this.combo_Search_MissC.Name = "combo_Search_MissC";
            this.combo_Search_MissC.Size = new System.Drawing.Size(120, 21);
            this.combo_Search_MissC.TabIndex = 7;
            this.combo_Search_MissC.SelectedIndexChanged += new System.EventHandler(this.combo_Search_MissC_SelectedIndexChanged);
            // 
            // chk_Search_NoC
            // 
            this.chk_Search_NoC.Location = new System.Drawing.Point(300, 23);
            this.chk_Search_NoC.Name = "chk_Search_NoC";
            this.chk_Search_NoC.Size = new System.Drawing.Size(110, 20);
            this.chk_Search_NoC.TabIndex = 8;
            this.chk_Search_NoC.Text = "No Cys (C)";
            this.chk_Search_NoC.UseVisualStyleBackColor = true;
            this.chk_Search_NoC.CheckedChanged += new System.EventHandler(this.chk_Search_NoC_CheckedChanged);
            // 
            // chk_Search_NoW
            // 
            this.chk_Search_NoW.Location = new System.Drawing.Point(300, 53);
            this.chk_Search_NoW.Name = "chk_Search_NoW";
            this.chk_Search_NoW.Size = new System.Drawing.Size(110, 20);
            this.chk_Search_NoW.TabIndex = 9;
            this.chk_Search_NoW.Text = "No Trp (W)";
            this.chk_Search_NoW.UseVisualStyleBackColor = true;
            this.chk_Search_NoW.CheckedChanged += new System.EventHandler(this.chk_Search_NoW_CheckedChanged);
            // 
            // chk_Search_NoM
            // 
            this.chk_Search_NoM.Location = new System.Drawing.Point(300, 83);
            this.chk_Search_NoM.Name = "chk_Search_NoM";
            this.chk_Search_NoM.Size = new System.Drawing.Size(110, 20);
            this.chk_Search_NoM.TabIndex = 10;
            this.chk_Search_NoM.Text = "No Met (M)";
            this.chk_Search_NoM.UseVisualStyleBackColor = true;
            this.chk_Search_NoM.CheckedChanged += new System.EventHandler(this.chk_Search_NoM_CheckedChanged);
            // 
            // btn_Search_applyFil
            // 
            this.btn_Search_applyFil.Location = new System.Drawing.Point(10, 150);
            this.btn_Search_applyFil.Name = "btn_Search_applyFil";
            this.btn_Search_applyFil.Size = new System.Drawing.Size(90, 25);
            this.btn_Search_applyFil.TabIndex = 11;
            this.btn_Search_applyFil.Text = "Apply";
            this.btn_Search_applyFil.UseVisualStyleBackColor = true;
            this.btn_Search_applyFil.Click += new System.EventHandler(this.btn_Search_applyFil_Click);
            // 
            // btn_Search_Filter_Reset
            // 
            this.btn_Search_Filter_Reset.Location = new System.Drawing.Point(105, 150);
            this.btn_Search_Filter_Reset.Name = "btn_Search_Filter_Reset";
            this.btn_Search_Filter_Reset.Size = new System.Drawing.Size(90, 25);
            this.btn_Search_Filter_Reset.TabIndex = 12;
            this.btn_Search_Filter_Reset.Text = "Reset";
            this.btn_Search_Filter_Reset.UseVisualStyleBackColor = true;
            this.btn_Search_Filter_Reset.Click += new System.EventHandler(this.btn_Search_Filter_Reset_Click);
            // 
            // btn_Search_Filter_SaveDefault
            // 
            this.btn_Search_Filter_SaveDefault.Location = new System.Drawing.Point(200, 150);
            this.btn_Search_Filter_SaveDefault.Name = "btn_Search_Filter_SaveDefault";
            this.btn_Search_Filter_SaveDefault.Size = new System.Drawing.Size(105, 25);
            this.btn_Search_Filter_SaveDefault.TabIndex = 13;
            this.btn_Search_Filter_SaveDefault.Text = "Save as default";
            this.btn_Search_Filter_SaveDefault.UseVisualStyleBackColor = true;
            this.btn_Search_Filter_SaveDefault.Click += new System.EventHandler(this.btn_Search_Filter_SaveDefault_Click);
            // 
            // btn_Search_Filter_UseDefault
            // 
            this.btn_Search_Filter_UseDefault.Location = new System.Drawing.Point(310, 150);
            this.btn_Search_Filter_UseDefault.Name = "btn_Search_Filter_UseDefault";
            this.btn_Search_Filter_UseDefault.Size = new System.Drawing.Size(100, 25);
            this.btn_Search_Filter_UseDefault.TabIndex = 14;
            this.btn_Search_Filter_UseDefault.Text = "Use default";
            this.btn_Search_Filter_UseDefault.UseVisualStyleBackColor = true;
            this.btn_Search_Filter_UseDefault.Click += new System.EventHandler(this.btn_Search_Filter_UseDefault_Click);
            // 
            // dataGrid_Search
            // 
            this.dataGrid_Search.AllowUserToAddRows = false;
            // Result grids: columns fill the width, since under Mono a grid scrolled sideways fails to
            // repaint once its DataSource is cleared.
            this.dataGrid_Search.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_Search.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Search.Location = new System.Drawing.Point(450, 48);
            this.dataGrid_Search.Name = "dataGrid_Search";
            this.dataGrid_Search.Size = new System.Drawing.Size(715, 560);
            this.dataGrid_Search.TabIndex = 14;
            this.dataGrid_Search.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGrid_Search_UserDeletedRow);
            // 
            // btn_Search_Export_csv
            // 
            this.btn_Search_Export_csv.Location = new System.Drawing.Point(10, 185);
            this.btn_Search_Export_csv.Name = "btn_Search_Export_csv";
            this.btn_Search_Export_csv.Size = new System.Drawing.Size(110, 25);
            this.btn_Search_Export_csv.TabIndex = 15;
            this.btn_Search_Export_csv.Text = "Export CSV";
            this.btn_Search_Export_csv.UseVisualStyleBackColor = true;
            this.btn_Search_Export_csv.Click += new System.EventHandler(this.btn_Search_Export_csv_Click);
            // 
            // chkBox_Search_FilteredOnly
            // 
            this.chkBox_Search_FilteredOnly.Location = new System.Drawing.Point(130, 188);
            this.chkBox_Search_FilteredOnly.Name = "chkBox_Search_FilteredOnly";
            this.chkBox_Search_FilteredOnly.Size = new System.Drawing.Size(160, 20);
            this.chkBox_Search_FilteredOnly.TabIndex = 16;
            this.chkBox_Search_FilteredOnly.Text = "Filtered rows only";
            this.chkBox_Search_FilteredOnly.UseVisualStyleBackColor = true;
            // 
            // tab_Create
            // 
            this.tab_Create.Controls.Add(this.label1);
            this.tab_Create.Controls.Add(this.combo_DB_type);
            this.tab_Create.Controls.Add(this.label5);
            this.tab_Create.Controls.Add(this.combo_Enzyme);
            this.tab_Create.Controls.Add(this.chk_KRP_MissC);
            this.tab_Create.Controls.Add(this.label6);
            this.tab_Create.Controls.Add(this.combo_MissCleav);
            this.tab_Create.Controls.Add(this.label7);
            this.tab_Create.Controls.Add(this.combo_SizeLimit);
            this.tab_Create.Controls.Add(this.label17);
            this.tab_Create.Controls.Add(this.txt_DB_Version);
            this.tab_Create.Controls.Add(this.label8);
            this.tab_Create.Controls.Add(this.txt_TaxoName);
            this.tab_Create.Controls.Add(this.btn_Taxo_Validate);
            this.tab_Create.Controls.Add(this.btn_Create_Reset);
            this.tab_Create.Controls.Add(this.label2);
            this.tab_Create.Controls.Add(this.txt_Create_SourceFile);
            this.tab_Create.Controls.Add(this.btn_Create_Select_DB);
            this.tab_Create.Controls.Add(this.label3);
            this.tab_Create.Controls.Add(this.txt_Create_OutputFolder);
            this.tab_Create.Controls.Add(this.btn_Create_Select_OutputFolder);
            this.tab_Create.Controls.Add(this.label4);
            this.tab_Create.Controls.Add(this.txt_Create_OutputDB_Name);
            this.tab_Create.Controls.Add(this.btn_Create_Name_Change);
            this.tab_Create.Controls.Add(this.btn_Create_Name_Validate);
            this.tab_Create.Controls.Add(this.check_CSV);
            this.tab_Create.Controls.Add(this.check_AddDB);
            this.tab_Create.Controls.Add(this.chk_FastCreation);
            this.tab_Create.Controls.Add(this.btn_Create_Launch);
            this.tab_Create.Controls.Add(this.textBox_Evo);
            this.tab_Create.Location = new System.Drawing.Point(4, 22);
            this.tab_Create.Name = "tab_Create";
            this.tab_Create.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Create.Size = new System.Drawing.Size(1180, 670);
            this.tab_Create.TabIndex = 1;
            this.tab_Create.Text = "Create DB";
            this.tab_Create.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "DB type:";
            // 
            // combo_DB_type
            // 
            this.combo_DB_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_DB_type.FormattingEnabled = true;
            this.combo_DB_type.Items.AddRange(new object[] {
                        "SwissProt/TrEMBL/UniProt",
                        "IPI",
                        "RefSeq"});
            this.combo_DB_type.Location = new System.Drawing.Point(150, 12);
            this.combo_DB_type.Name = "combo_DB_type";
            this.combo_DB_type.Size = new System.Drawing.Size(220, 21);
            this.combo_DB_type.TabIndex = 1;
            this.combo_DB_type.SelectedIndexChanged += new System.EventHandler(this.combo_DB_type_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Enzyme:";
            // 
            // combo_Enzyme
            // 
            this.combo_Enzyme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Enzyme.FormattingEnabled = true;
            this.combo_Enzyme.Items.AddRange(new object[] {
                        "Trypsin",
                        "LysC",
                        "ArgC",
                        "AspN",
                        "LysN",
                        "ArgN"});
            this.combo_Enzyme.Location = new System.Drawing.Point(150, 42);
            this.combo_Enzyme.Name = "combo_Enzyme";
            this.combo_Enzyme.Size = new System.Drawing.Size(120, 21);
            this.combo_Enzyme.TabIndex = 3;
            this.combo_Enzyme.SelectedIndexChanged += new System.EventHandler(this.combo_Enzyme_SelectedIndexChanged);
            // 
            // chk_KRP_MissC
            // 
            this.chk_KRP_MissC.Location = new System.Drawing.Point(285, 43);
            this.chk_KRP_MissC.Name = "chk_KRP_MissC";
            this.chk_KRP_MissC.Size = new System.Drawing.Size(200, 20);
            this.chk_KRP_MissC.TabIndex = 4;
            this.chk_KRP_MissC.Text = "Cleave K/R before P";
            this.chk_KRP_MissC.UseVisualStyleBackColor = true;
            this.chk_KRP_MissC.CheckedChanged += new System.EventHandler(this.chk_KRP_MissC_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(10, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(102, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Missed cleavages:";
            // 
            // combo_MissCleav
            // 
            this.combo_MissCleav.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_MissCleav.FormattingEnabled = true;
            this.combo_MissCleav.Items.AddRange(new object[] {
                        "0",
                        "1",
                        "2"});
            this.combo_MissCleav.Location = new System.Drawing.Point(150, 72);
            this.combo_MissCleav.Name = "combo_MissCleav";
            this.combo_MissCleav.Size = new System.Drawing.Size(120, 21);
            this.combo_MissCleav.TabIndex = 6;
            this.combo_MissCleav.SelectedIndexChanged += new System.EventHandler(this.combo_MissCleav_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 105);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 13);
            this.label7.TabIndex = 7;
            this.label7.Text = "Min. peptide size:";
            // 
            // combo_SizeLimit
            // 
            this.combo_SizeLimit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_SizeLimit.FormattingEnabled = true;
            this.combo_SizeLimit.Items.AddRange(new object[] {
                        "2",
                        "3",
                        "4",
                        "5"});
            this.combo_SizeLimit.Location = new System.Drawing.Point(150, 102);
            this.combo_SizeLimit.Name = "combo_SizeLimit";
            this.combo_SizeLimit.Size = new System.Drawing.Size(120, 21);
            this.combo_SizeLimit.TabIndex = 8;
            this.combo_SizeLimit.SelectedIndexChanged += new System.EventHandler(this.combo_SizeLimit_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(10, 135);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 13);
            this.label17.TabIndex = 9;
            this.label17.Text = "DB version:";
            // 
            // txt_DB_Version
            // 
            this.txt_DB_Version.Location = new System.Drawing.Point(150, 132);
            this.txt_DB_Version.Name = "txt_DB_Version";
            this.txt_DB_Version.Size = new System.Drawing.Size(220, 20);
            this.txt_DB_Version.TabIndex = 10;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(10, 165);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Taxonomy:";
            // 
            // txt_TaxoName
            // 
            this.txt_TaxoName.Location = new System.Drawing.Point(150, 162);
            this.txt_TaxoName.Name = "txt_TaxoName";
            this.txt_TaxoName.Size = new System.Drawing.Size(220, 20);
            this.txt_TaxoName.TabIndex = 12;
            // 
            // btn_Taxo_Validate
            // 
            this.btn_Taxo_Validate.Location = new System.Drawing.Point(150, 195);
            this.btn_Taxo_Validate.Name = "btn_Taxo_Validate";
            this.btn_Taxo_Validate.Size = new System.Drawing.Size(100, 25);
            this.btn_Taxo_Validate.TabIndex = 13;
            this.btn_Taxo_Validate.Text = "Validate";
            this.btn_Taxo_Validate.UseVisualStyleBackColor = true;
            this.btn_Taxo_Validate.Click += new System.EventHandler(this.btn_Taxo_Validate_Click);
            // 
            // btn_Create_Reset
            // 
            this.btn_Create_Reset.Location = new System.Drawing.Point(260, 195);
            this.btn_Create_Reset.Name = "btn_Create_Reset";
            this.btn_Create_Reset.Size = new System.Drawing.Size(100, 25);
            this.btn_Create_Reset.TabIndex = 14;
            this.btn_Create_Reset.Text = "Reset";
            this.btn_Create_Reset.UseVisualStyleBackColor = true;
            this.btn_Create_Reset.Visible = false;
            this.btn_Create_Reset.Click += new System.EventHandler(this.btn_Create_Reset_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Enabled = false;
            this.label2.Location = new System.Drawing.Point(10, 240);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Source file:";
            // 
            // txt_Create_SourceFile
            // 
            this.txt_Create_SourceFile.Enabled = false;
            this.txt_Create_SourceFile.Location = new System.Drawing.Point(150, 237);
            this.txt_Create_SourceFile.Name = "txt_Create_SourceFile";
            this.txt_Create_SourceFile.Size = new System.Drawing.Size(500, 20);
            this.txt_Create_SourceFile.TabIndex = 16;
            this.txt_Create_SourceFile.TextChanged += new System.EventHandler(this.txt_Create_SourceFile_TextChanged);
            // 
            // btn_Create_Select_DB
            // 
            this.btn_Create_Select_DB.Enabled = false;
            this.btn_Create_Select_DB.Location = new System.Drawing.Point(660, 235);
            this.btn_Create_Select_DB.Name = "btn_Create_Select_DB";
            this.btn_Create_Select_DB.Size = new System.Drawing.Size(90, 25);
            this.btn_Create_Select_DB.TabIndex = 17;
            this.btn_Create_Select_DB.Text = "Browse...";
            this.btn_Create_Select_DB.UseVisualStyleBackColor = true;
            this.btn_Create_Select_DB.Click += new System.EventHandler(this.btn_Create_Select_DB_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Enabled = false;
            this.label3.Location = new System.Drawing.Point(10, 272);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Output folder:";
            // 
            // txt_Create_OutputFolder
            // 
            this.txt_Create_OutputFolder.Enabled = false;
            this.txt_Create_OutputFolder.Location = new System.Drawing.Point(150, 269);
            this.txt_Create_OutputFolder.Name = "txt_Create_OutputFolder";
            this.txt_Create_OutputFolder.Size = new System.Drawing.Size(500, 20);
            this.txt_Create_OutputFolder.TabIndex = 19;
            // 
            // btn_Create_Select_OutputFolder
            // 
            this.btn_Create_Select_OutputFolder.Enabled = false;
            this.btn_Create_Select_OutputFolder.Location = new System.Drawing.Point(660, 267);
            this.btn_Create_Select_OutputFolder.Name = "btn_Create_Select_OutputFolder";
            this.btn_Create_Select_OutputFolder.Size = new System.Drawing.Size(90, 25);
            this.btn_Create_Select_OutputFolder.TabIndex = 20;
            this.btn_Create_Select_OutputFolder.Text = "Browse...";
            this.btn_Create_Select_OutputFolder.UseVisualStyleBackColor = true;
            this.btn_Create_Select_OutputFolder.Click += new System.EventHandler(this.btn_Create_Select_OutputFolder_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Enabled = false;
            this.label4.Location = new System.Drawing.Point(10, 304);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(90, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Output DB name:";
            // 
            // txt_Create_OutputDB_Name
            // 
            this.txt_Create_OutputDB_Name.Enabled = false;
            this.txt_Create_OutputDB_Name.Location = new System.Drawing.Point(150, 301);
            this.txt_Create_OutputDB_Name.Name = "txt_Create_OutputDB_Name";
            this.txt_Create_OutputDB_Name.ReadOnly = true;
            this.txt_Create_OutputDB_Name.Size = new System.Drawing.Size(500, 20);
            this.txt_Create_OutputDB_Name.TabIndex = 22;
            // 
            // btn_Create_Name_Change
            // 
            this.btn_Create_Name_Change.Enabled = false;
            this.btn_Create_Name_Change.Location = new System.Drawing.Point(660, 299);
            this.btn_Create_Name_Change.Name = "btn_Create_Name_Change";
            this.btn_Create_Name_Change.Size = new System.Drawing.Size(90, 25);
            this.btn_Create_Name_Change.TabIndex = 23;
            this.btn_Create_Name_Change.Text = "Change";
            this.btn_Create_Name_Change.UseVisualStyleBackColor = true;
            this.btn_Create_Name_Change.Click += new System.EventHandler(this.btn_Create_Name_Change_Click);
            // 
            // btn_Create_Name_Validate
            // 
            this.btn_Create_Name_Validate.Enabled = false;
            this.btn_Create_Name_Validate.Location = new System.Drawing.Point(760, 299);
            this.btn_Create_Name_Validate.Name = "btn_Create_Name_Validate";
            this.btn_Create_Name_Validate.Size = new System.Drawing.Size(90, 25);
            this.btn_Create_Name_Validate.TabIndex = 24;
            this.btn_Create_Name_Validate.Text = "Validate";
            this.btn_Create_Name_Validate.UseVisualStyleBackColor = true;
            this.btn_Create_Name_Validate.Click += new System.EventHandler(this.btn_Create_Name_Validate_Click);
            // 
            // check_CSV
            // 
            this.check_CSV.Location = new System.Drawing.Point(10, 342);
            this.check_CSV.Name = "check_CSV";
            this.check_CSV.Size = new System.Drawing.Size(160, 20);
            this.check_CSV.TabIndex = 25;
            this.check_CSV.Text = "Produce CSV files";
            this.check_CSV.UseVisualStyleBackColor = true;
            this.check_CSV.CheckedChanged += new System.EventHandler(this.check_CSV_CheckedChanged);
            // 
            // check_AddDB
            // 
            this.check_AddDB.Location = new System.Drawing.Point(180, 342);
            this.check_AddDB.Name = "check_AddDB";
            this.check_AddDB.Size = new System.Drawing.Size(160, 20);
            this.check_AddDB.TabIndex = 26;
            this.check_AddDB.Text = "Add to DB list";
            this.check_AddDB.UseVisualStyleBackColor = true;
            this.check_AddDB.CheckedChanged += new System.EventHandler(this.check_AddDB_CheckedChanged);
            // 
            // chk_FastCreation
            // 
            this.chk_FastCreation.Enabled = false;
            this.chk_FastCreation.Location = new System.Drawing.Point(350, 342);
            this.chk_FastCreation.Name = "chk_FastCreation";
            this.chk_FastCreation.Size = new System.Drawing.Size(140, 20);
            this.chk_FastCreation.TabIndex = 27;
            this.chk_FastCreation.Text = "Fast creation";
            this.chk_FastCreation.UseVisualStyleBackColor = true;
            this.chk_FastCreation.CheckedChanged += new System.EventHandler(this.chk_FastCreation_CheckedChanged);
            // 
            // btn_Create_Launch
            // 
            this.btn_Create_Launch.Enabled = false;
            this.btn_Create_Launch.Location = new System.Drawing.Point(530, 338);
            this.btn_Create_Launch.Name = "btn_Create_Launch";
            this.btn_Create_Launch.Size = new System.Drawing.Size(120, 25);
            this.btn_Create_Launch.TabIndex = 28;
            this.btn_Create_Launch.Text = "Launch";
            this.btn_Create_Launch.UseVisualStyleBackColor = true;
            this.btn_Create_Launch.Click += new System.EventHandler(this.btn_Create_Launch_Click);
            // 
            // textBox_Evo
            // 
            this.textBox_Evo.Location = new System.Drawing.Point(10, 380);
            this.textBox_Evo.Multiline = true;
            this.textBox_Evo.Name = "textBox_Evo";
            this.textBox_Evo.ReadOnly = true;
            this.textBox_Evo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Evo.Size = new System.Drawing.Size(1155, 265);
            this.textBox_Evo.TabIndex = 29;
            this.textBox_Evo.WordWrap = false;
            this.textBox_Evo.TextChanged += new System.EventHandler(this.textBox_Evo_TextChanged);
            // 
            // tab_DB_Management
            // 
            this.tab_DB_Management.Controls.Add(this.btn_Manag_Open);
            this.tab_DB_Management.Controls.Add(this.dataGrid_DB_Management);
            this.tab_DB_Management.Controls.Add(this.btn_Manag_Add);
            this.tab_DB_Management.Controls.Add(this.btn_Manag_Modify);
            this.tab_DB_Management.Controls.Add(this.btn_Manag_Delete);
            this.tab_DB_Management.Controls.Add(this.btn_Manag_Update_DB);
            this.tab_DB_Management.Controls.Add(this.btn_Modif_DB_Cancel);
            this.tab_DB_Management.Controls.Add(this.grp_Manage_Modify_Add);
            this.tab_DB_Management.Location = new System.Drawing.Point(4, 22);
            this.tab_DB_Management.Name = "tab_DB_Management";
            this.tab_DB_Management.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DB_Management.Size = new System.Drawing.Size(1180, 670);
            this.tab_DB_Management.TabIndex = 2;
            this.tab_DB_Management.Text = "Manage DBs";
            this.tab_DB_Management.UseVisualStyleBackColor = true;
            // 
            // btn_Manag_Open
            // 
            this.btn_Manag_Open.Location = new System.Drawing.Point(10, 10);
            this.btn_Manag_Open.Name = "btn_Manag_Open";
            this.btn_Manag_Open.Size = new System.Drawing.Size(120, 25);
            this.btn_Manag_Open.TabIndex = 0;
            this.btn_Manag_Open.Text = "Open DB list";
            this.btn_Manag_Open.UseVisualStyleBackColor = true;
            this.btn_Manag_Open.Click += new System.EventHandler(this.btn_Manag_Open_Click);
            // 
            // dataGrid_DB_Management
            // 
            this.dataGrid_DB_Management.AllowUserToAddRows = false;
            this.dataGrid_DB_Management.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_DB_Management.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_DB_Management.Location = new System.Drawing.Point(10, 45);
            this.dataGrid_DB_Management.Name = "dataGrid_DB_Management";
            this.dataGrid_DB_Management.Size = new System.Drawing.Size(1155, 330);
            this.dataGrid_DB_Management.TabIndex = 1;
            this.dataGrid_DB_Management.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid_DB_Management.Visible = false;
            this.dataGrid_DB_Management.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_DB_Management_RowHeaderMouseClick);
            // Mono raises no RowHeaderMouseClick: a click on a cell of the row does the same.
            this.dataGrid_DB_Management.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_DB_Management_RowHeaderMouseClick);
            // 
            // btn_Manag_Add
            // 
            this.btn_Manag_Add.Location = new System.Drawing.Point(10, 385);
            this.btn_Manag_Add.Name = "btn_Manag_Add";
            this.btn_Manag_Add.Size = new System.Drawing.Size(110, 25);
            this.btn_Manag_Add.TabIndex = 2;
            this.btn_Manag_Add.Text = "Add a DB";
            this.btn_Manag_Add.UseVisualStyleBackColor = true;
            this.btn_Manag_Add.Visible = false;
            this.btn_Manag_Add.Click += new System.EventHandler(this.btn_Manag_Add_Click);
            // 
            // btn_Manag_Modify
            // 
            this.btn_Manag_Modify.Location = new System.Drawing.Point(130, 385);
            this.btn_Manag_Modify.Name = "btn_Manag_Modify";
            this.btn_Manag_Modify.Size = new System.Drawing.Size(110, 25);
            this.btn_Manag_Modify.TabIndex = 3;
            this.btn_Manag_Modify.Text = "Modify";
            this.btn_Manag_Modify.UseVisualStyleBackColor = true;
            this.btn_Manag_Modify.Visible = false;
            this.btn_Manag_Modify.Click += new System.EventHandler(this.btn_Manag_Modify_Click);
            // 
            // btn_Manag_Delete
            // 
            this.btn_Manag_Delete.Location = new System.Drawing.Point(250, 385);
            this.btn_Manag_Delete.Name = "btn_Manag_Delete";
            this.btn_Manag_Delete.Size = new System.Drawing.Size(110, 25);
            this.btn_Manag_Delete.TabIndex = 4;
            this.btn_Manag_Delete.Text = "Delete";
            this.btn_Manag_Delete.UseVisualStyleBackColor = true;
            this.btn_Manag_Delete.Visible = false;
            this.btn_Manag_Delete.Click += new System.EventHandler(this.btn_Manag_Delete_Click);
            // 
            // btn_Manag_Update_DB
            // 
            this.btn_Manag_Update_DB.Location = new System.Drawing.Point(370, 385);
            this.btn_Manag_Update_DB.Name = "btn_Manag_Update_DB";
            this.btn_Manag_Update_DB.Size = new System.Drawing.Size(110, 25);
            this.btn_Manag_Update_DB.TabIndex = 5;
            this.btn_Manag_Update_DB.Text = "Save changes";
            this.btn_Manag_Update_DB.UseVisualStyleBackColor = true;
            this.btn_Manag_Update_DB.Visible = false;
            this.btn_Manag_Update_DB.Click += new System.EventHandler(this.btn_Manag_Update_DB_Click);
            // 
            // btn_Modif_DB_Cancel
            // 
            this.btn_Modif_DB_Cancel.Location = new System.Drawing.Point(490, 385);
            this.btn_Modif_DB_Cancel.Name = "btn_Modif_DB_Cancel";
            this.btn_Modif_DB_Cancel.Size = new System.Drawing.Size(110, 25);
            this.btn_Modif_DB_Cancel.TabIndex = 6;
            this.btn_Modif_DB_Cancel.Text = "Cancel";
            this.btn_Modif_DB_Cancel.UseVisualStyleBackColor = true;
            this.btn_Modif_DB_Cancel.Visible = false;
            this.btn_Modif_DB_Cancel.Click += new System.EventHandler(this.btn_Modif_DB_Cancel_Click);
            // 
            // grp_Manage_Modify_Add
            // 
            this.grp_Manage_Modify_Add.Controls.Add(this.label16);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_DBpath);
            this.grp_Manage_Modify_Add.Controls.Add(this.btn_Add_SelectDB);
            this.grp_Manage_Modify_Add.Controls.Add(this.label12);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_DBtype);
            this.grp_Manage_Modify_Add.Controls.Add(this.label13);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_Enzyme);
            this.grp_Manage_Modify_Add.Controls.Add(this.label14);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_MissC);
            this.grp_Manage_Modify_Add.Controls.Add(this.label15);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_SizeLimit);
            this.grp_Manage_Modify_Add.Controls.Add(this.label11);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_Taxonomy);
            this.grp_Manage_Modify_Add.Controls.Add(this.btn_Add_Change_taxo);
            this.grp_Manage_Modify_Add.Controls.Add(this.btn_Add_Validate_Taxo);
            this.grp_Manage_Modify_Add.Controls.Add(this.label18);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_Version);
            this.grp_Manage_Modify_Add.Controls.Add(this.label19);
            this.grp_Manage_Modify_Add.Controls.Add(this.txt_Manag_Date);
            this.grp_Manage_Modify_Add.Controls.Add(this.btn_Manag_addDB);
            this.grp_Manage_Modify_Add.Controls.Add(this.btn_Manag_Cancel);
            this.grp_Manage_Modify_Add.Enabled = false;
            this.grp_Manage_Modify_Add.Location = new System.Drawing.Point(10, 420);
            this.grp_Manage_Modify_Add.Name = "grp_Manage_Modify_Add";
            this.grp_Manage_Modify_Add.Size = new System.Drawing.Size(1155, 225);
            this.grp_Manage_Modify_Add.TabIndex = 7;
            this.grp_Manage_Modify_Add.Text = "Database information";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(10, 28);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "DB file:";
            // 
            // txt_Manag_DBpath
            // 
            this.txt_Manag_DBpath.Location = new System.Drawing.Point(130, 25);
            this.txt_Manag_DBpath.Name = "txt_Manag_DBpath";
            this.txt_Manag_DBpath.ReadOnly = true;
            this.txt_Manag_DBpath.Size = new System.Drawing.Size(700, 20);
            this.txt_Manag_DBpath.TabIndex = 1;
            // 
            // btn_Add_SelectDB
            // 
            this.btn_Add_SelectDB.Location = new System.Drawing.Point(840, 23);
            this.btn_Add_SelectDB.Name = "btn_Add_SelectDB";
            this.btn_Add_SelectDB.Size = new System.Drawing.Size(150, 25);
            this.btn_Add_SelectDB.TabIndex = 2;
            this.btn_Add_SelectDB.Text = "Select .dbp file...";
            this.btn_Add_SelectDB.UseVisualStyleBackColor = true;
            this.btn_Add_SelectDB.Click += new System.EventHandler(this.btn_Add_SelectDB_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(10, 60);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 13);
            this.label12.TabIndex = 3;
            this.label12.Text = "DB type:";
            // 
            // txt_Manag_DBtype
            // 
            this.txt_Manag_DBtype.Location = new System.Drawing.Point(130, 57);
            this.txt_Manag_DBtype.Name = "txt_Manag_DBtype";
            this.txt_Manag_DBtype.ReadOnly = true;
            this.txt_Manag_DBtype.Size = new System.Drawing.Size(200, 20);
            this.txt_Manag_DBtype.TabIndex = 4;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 92);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(42, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "Enzyme:";
            // 
            // txt_Manag_Enzyme
            // 
            this.txt_Manag_Enzyme.Location = new System.Drawing.Point(130, 89);
            this.txt_Manag_Enzyme.Name = "txt_Manag_Enzyme";
            this.txt_Manag_Enzyme.ReadOnly = true;
            this.txt_Manag_Enzyme.Size = new System.Drawing.Size(200, 20);
            this.txt_Manag_Enzyme.TabIndex = 6;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 124);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(102, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Missed cleavages:";
            // 
            // txt_Manag_MissC
            // 
            this.txt_Manag_MissC.Location = new System.Drawing.Point(130, 121);
            this.txt_Manag_MissC.Name = "txt_Manag_MissC";
            this.txt_Manag_MissC.ReadOnly = true;
            this.txt_Manag_MissC.Size = new System.Drawing.Size(200, 20);
            this.txt_Manag_MissC.TabIndex = 8;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 156);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Min. peptide size:";
            // 
            // txt_Manag_SizeLimit
            // 
            this.txt_Manag_SizeLimit.Location = new System.Drawing.Point(130, 153);
            this.txt_Manag_SizeLimit.Name = "txt_Manag_SizeLimit";
            this.txt_Manag_SizeLimit.ReadOnly = true;
            this.txt_Manag_SizeLimit.Size = new System.Drawing.Size(200, 20);
            this.txt_Manag_SizeLimit.TabIndex = 10;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(360, 60);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 13);
            this.label11.TabIndex = 11;
            this.label11.Text = "Taxonomy:";
            // 
            // txt_Manag_Taxonomy
            // 
            this.txt_Manag_Taxonomy.Location = new System.Drawing.Point(450, 57);
            this.txt_Manag_Taxonomy.Name = "txt_Manag_Taxonomy";
            this.txt_Manag_Taxonomy.Size = new System.Drawing.Size(250, 20);
            this.txt_Manag_Taxonomy.TabIndex = 12;
            // 
            // btn_Add_Change_taxo
            // 
            this.btn_Add_Change_taxo.Location = new System.Drawing.Point(710, 55);
            this.btn_Add_Change_taxo.Name = "btn_Add_Change_taxo";
            this.btn_Add_Change_taxo.Size = new System.Drawing.Size(130, 25);
            this.btn_Add_Change_taxo.TabIndex = 13;
            this.btn_Add_Change_taxo.Text = "Change taxonomy";
            this.btn_Add_Change_taxo.UseVisualStyleBackColor = true;
            this.btn_Add_Change_taxo.Click += new System.EventHandler(this.btn_Add_Change_taxo_Click);
            // 
            // btn_Add_Validate_Taxo
            // 
            this.btn_Add_Validate_Taxo.Location = new System.Drawing.Point(850, 55);
            this.btn_Add_Validate_Taxo.Name = "btn_Add_Validate_Taxo";
            this.btn_Add_Validate_Taxo.Size = new System.Drawing.Size(140, 25);
            this.btn_Add_Validate_Taxo.TabIndex = 14;
            this.btn_Add_Validate_Taxo.Text = "Validate taxonomy";
            this.btn_Add_Validate_Taxo.UseVisualStyleBackColor = true;
            this.btn_Add_Validate_Taxo.Visible = false;
            this.btn_Add_Validate_Taxo.Click += new System.EventHandler(this.btn_Add_Validate_Taxo_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(360, 92);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(48, 13);
            this.label18.TabIndex = 15;
            this.label18.Text = "Version:";
            // 
            // txt_Manag_Version
            // 
            this.txt_Manag_Version.Location = new System.Drawing.Point(450, 89);
            this.txt_Manag_Version.Name = "txt_Manag_Version";
            this.txt_Manag_Version.ReadOnly = true;
            this.txt_Manag_Version.Size = new System.Drawing.Size(250, 20);
            this.txt_Manag_Version.TabIndex = 16;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(360, 124);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(30, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Date:";
            // 
            // txt_Manag_Date
            // 
            this.txt_Manag_Date.Location = new System.Drawing.Point(450, 121);
            this.txt_Manag_Date.Name = "txt_Manag_Date";
            this.txt_Manag_Date.ReadOnly = true;
            this.txt_Manag_Date.Size = new System.Drawing.Size(250, 20);
            this.txt_Manag_Date.TabIndex = 18;
            // 
            // btn_Manag_addDB
            // 
            this.btn_Manag_addDB.Location = new System.Drawing.Point(450, 185);
            this.btn_Manag_addDB.Name = "btn_Manag_addDB";
            this.btn_Manag_addDB.Size = new System.Drawing.Size(120, 25);
            this.btn_Manag_addDB.TabIndex = 19;
            this.btn_Manag_addDB.Text = "Add to list";
            this.btn_Manag_addDB.UseVisualStyleBackColor = true;
            this.btn_Manag_addDB.Click += new System.EventHandler(this.btn_Manag_addDB_Click);
            // 
            // btn_Manag_Cancel
            // 
            this.btn_Manag_Cancel.Location = new System.Drawing.Point(580, 185);
            this.btn_Manag_Cancel.Name = "btn_Manag_Cancel";
            this.btn_Manag_Cancel.Size = new System.Drawing.Size(100, 25);
            this.btn_Manag_Cancel.TabIndex = 20;
            this.btn_Manag_Cancel.Text = "Cancel";
            this.btn_Manag_Cancel.UseVisualStyleBackColor = true;
            this.btn_Manag_Cancel.Click += new System.EventHandler(this.btn_Manag_Cancel_Click);
            // 
            // tab_Xeno
            // 
            this.tab_Xeno.Controls.Add(this.label23);
            this.tab_Xeno.Controls.Add(this.combo_Xeno_InterestProteome);
            this.tab_Xeno.Controls.Add(this.label24);
            this.tab_Xeno.Controls.Add(this.combo_Xeno_BkgrdProteome);
            this.tab_Xeno.Controls.Add(this.groupBox2);
            this.tab_Xeno.Controls.Add(this.groupBox1);
            this.tab_Xeno.Controls.Add(this.grpBox_Xeno_Filters);
            this.tab_Xeno.Controls.Add(this.dataGrid_Xeno);
            this.tab_Xeno.Location = new System.Drawing.Point(4, 22);
            this.tab_Xeno.Name = "tab_Xeno";
            this.tab_Xeno.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Xeno.Size = new System.Drawing.Size(1180, 670);
            this.tab_Xeno.TabIndex = 3;
            this.tab_Xeno.Text = "Xeno";
            this.tab_Xeno.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(10, 15);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(126, 13);
            this.label23.TabIndex = 0;
            this.label23.Text = "Proteome of interest:";
            // 
            // combo_Xeno_InterestProteome
            // 
            this.combo_Xeno_InterestProteome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_InterestProteome.FormattingEnabled = true;
            this.combo_Xeno_InterestProteome.Location = new System.Drawing.Point(160, 12);
            this.combo_Xeno_InterestProteome.Name = "combo_Xeno_InterestProteome";
            this.combo_Xeno_InterestProteome.Size = new System.Drawing.Size(420, 21);
            this.combo_Xeno_InterestProteome.TabIndex = 1;
            this.combo_Xeno_InterestProteome.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_InterestProteome_SelectedIndexChanged);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(10, 45);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 13);
            this.label24.TabIndex = 2;
            this.label24.Text = "Background proteome:";
            // 
            // combo_Xeno_BkgrdProteome
            // 
            this.combo_Xeno_BkgrdProteome.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_BkgrdProteome.FormattingEnabled = true;
            this.combo_Xeno_BkgrdProteome.Location = new System.Drawing.Point(160, 42);
            this.combo_Xeno_BkgrdProteome.Name = "combo_Xeno_BkgrdProteome";
            this.combo_Xeno_BkgrdProteome.Size = new System.Drawing.Size(420, 21);
            this.combo_Xeno_BkgrdProteome.TabIndex = 3;
            this.combo_Xeno_BkgrdProteome.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_BkgrdProteome_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.txt_Xeno_ProteinID);
            this.groupBox2.Controls.Add(this.btn_Xeno_Launch);
            this.groupBox2.Controls.Add(this.btn_Xeno_Export_csv);
            this.groupBox2.Controls.Add(this.chkBox_Xeno_FilteredOnly);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Location = new System.Drawing.Point(10, 75);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(570, 110);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.Text = "One protein";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(10, 28);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(66, 13);
            this.label27.TabIndex = 0;
            this.label27.Text = "Protein ID:";
            this.label27.Click += new System.EventHandler(this.label27_Click);
            // 
            // txt_Xeno_ProteinID
            // 
            this.txt_Xeno_ProteinID.Location = new System.Drawing.Point(100, 25);
            this.txt_Xeno_ProteinID.Name = "txt_Xeno_ProteinID";
            this.txt_Xeno_ProteinID.Size = new System.Drawing.Size(200, 20);
            this.txt_Xeno_ProteinID.TabIndex = 1;
            // 
            // btn_Xeno_Launch
            // 
            this.btn_Xeno_Launch.Location = new System.Drawing.Point(310, 23);
            this.btn_Xeno_Launch.Name = "btn_Xeno_Launch";
            this.btn_Xeno_Launch.Size = new System.Drawing.Size(100, 25);
            this.btn_Xeno_Launch.TabIndex = 2;
            this.btn_Xeno_Launch.Text = "Launch";
            this.btn_Xeno_Launch.UseVisualStyleBackColor = true;
            this.btn_Xeno_Launch.Click += new System.EventHandler(this.btn_Xeno_Launch_Click);
            // 
            // btn_Xeno_Export_csv
            // 
            this.btn_Xeno_Export_csv.Enabled = false;
            this.btn_Xeno_Export_csv.Location = new System.Drawing.Point(10, 57);
            this.btn_Xeno_Export_csv.Name = "btn_Xeno_Export_csv";
            this.btn_Xeno_Export_csv.Size = new System.Drawing.Size(100, 25);
            this.btn_Xeno_Export_csv.TabIndex = 3;
            this.btn_Xeno_Export_csv.Text = "Export CSV";
            this.btn_Xeno_Export_csv.UseVisualStyleBackColor = true;
            this.btn_Xeno_Export_csv.Click += new System.EventHandler(this.btn_Xeno_Export_csv_Click);
            // 
            // chkBox_Xeno_FilteredOnly
            // 
            this.chkBox_Xeno_FilteredOnly.Enabled = false;
            this.chkBox_Xeno_FilteredOnly.Location = new System.Drawing.Point(120, 60);
            this.chkBox_Xeno_FilteredOnly.Name = "chkBox_Xeno_FilteredOnly";
            this.chkBox_Xeno_FilteredOnly.Size = new System.Drawing.Size(160, 20);
            this.chkBox_Xeno_FilteredOnly.TabIndex = 4;
            this.chkBox_Xeno_FilteredOnly.Text = "Filtered rows only";
            this.chkBox_Xeno_FilteredOnly.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(10, 88);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(408, 13);
            this.label26.TabIndex = 5;
            this.label26.Text = "Peptides of the protein, with their hits in the background proteome.";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label25);
            this.groupBox1.Controls.Add(this.txt_Xeno_ListProtId);
            this.groupBox1.Controls.Add(this.label28);
            this.groupBox1.Controls.Add(this.combo_Xeno_PepSize_Low);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.combo_Xeno_PepSize_High);
            this.groupBox1.Controls.Add(this.chkBox_XENOfast);
            this.groupBox1.Controls.Add(this.btn_Xeno_batch_Launch);
            this.groupBox1.Location = new System.Drawing.Point(600, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(565, 175);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.Text = "Batch (one CSV file per protein)";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(10, 22);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(162, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Protein IDs (one per line):";
            // 
            // txt_Xeno_ListProtId
            // 
            this.txt_Xeno_ListProtId.Location = new System.Drawing.Point(10, 42);
            this.txt_Xeno_ListProtId.Multiline = true;
            this.txt_Xeno_ListProtId.Name = "txt_Xeno_ListProtId";
            this.txt_Xeno_ListProtId.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Xeno_ListProtId.Size = new System.Drawing.Size(250, 120);
            this.txt_Xeno_ListProtId.TabIndex = 1;
            this.txt_Xeno_ListProtId.TextChanged += new System.EventHandler(this.txt_Xeno_ListProtId_TextChanged);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(280, 45);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(120, 13);
            this.label28.TabIndex = 2;
            this.label28.Text = "Min. peptide length:";
            // 
            // combo_Xeno_PepSize_Low
            // 
            this.combo_Xeno_PepSize_Low.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_PepSize_Low.FormattingEnabled = true;
            this.combo_Xeno_PepSize_Low.Items.AddRange(new object[] {
                        "5",
                        "6",
                        "7",
                        "8",
                        "9"});
            this.combo_Xeno_PepSize_Low.Location = new System.Drawing.Point(420, 42);
            this.combo_Xeno_PepSize_Low.Name = "combo_Xeno_PepSize_Low";
            this.combo_Xeno_PepSize_Low.Size = new System.Drawing.Size(80, 21);
            this.combo_Xeno_PepSize_Low.TabIndex = 3;
            this.combo_Xeno_PepSize_Low.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_PepSize_Low_SelectedIndexChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(280, 75);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(120, 13);
            this.label29.TabIndex = 4;
            this.label29.Text = "Max. peptide length:";
            // 
            // combo_Xeno_PepSize_High
            // 
            this.combo_Xeno_PepSize_High.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_PepSize_High.FormattingEnabled = true;
            this.combo_Xeno_PepSize_High.Items.AddRange(new object[] {
                        "21",
                        "22",
                        "23",
                        "24",
                        "25"});
            this.combo_Xeno_PepSize_High.Location = new System.Drawing.Point(420, 72);
            this.combo_Xeno_PepSize_High.Name = "combo_Xeno_PepSize_High";
            this.combo_Xeno_PepSize_High.Size = new System.Drawing.Size(80, 21);
            this.combo_Xeno_PepSize_High.TabIndex = 5;
            // 
            // chkBox_XENOfast
            // 
            this.chkBox_XENOfast.Location = new System.Drawing.Point(280, 104);
            this.chkBox_XENOfast.Name = "chkBox_XENOfast";
            this.chkBox_XENOfast.Size = new System.Drawing.Size(140, 20);
            this.chkBox_XENOfast.TabIndex = 6;
            this.chkBox_XENOfast.Text = "Fast mode";
            this.chkBox_XENOfast.UseVisualStyleBackColor = true;
            // 
            // btn_Xeno_batch_Launch
            // 
            this.btn_Xeno_batch_Launch.Location = new System.Drawing.Point(280, 134);
            this.btn_Xeno_batch_Launch.Name = "btn_Xeno_batch_Launch";
            this.btn_Xeno_batch_Launch.Size = new System.Drawing.Size(120, 25);
            this.btn_Xeno_batch_Launch.TabIndex = 7;
            this.btn_Xeno_batch_Launch.Text = "Launch batch";
            this.btn_Xeno_batch_Launch.UseVisualStyleBackColor = true;
            this.btn_Xeno_batch_Launch.Click += new System.EventHandler(this.btn_Xeno_batch_Launch_Click);
            // 
            // grpBox_Xeno_Filters
            // 
            this.grpBox_Xeno_Filters.Controls.Add(this.label34);
            this.grpBox_Xeno_Filters.Controls.Add(this.combo_Xeno_F_PepLowLim);
            this.grpBox_Xeno_Filters.Controls.Add(this.label35);
            this.grpBox_Xeno_Filters.Controls.Add(this.combo_Xeno_F_PepHighLim);
            this.grpBox_Xeno_Filters.Controls.Add(this.label36);
            this.grpBox_Xeno_Filters.Controls.Add(this.combo_Xeno_F_HitLim);
            this.grpBox_Xeno_Filters.Controls.Add(this.label38);
            this.grpBox_Xeno_Filters.Controls.Add(this.combo_Xeno_F_Bkgrd_HitLim);
            this.grpBox_Xeno_Filters.Controls.Add(this.label37);
            this.grpBox_Xeno_Filters.Controls.Add(this.combo_Xeno_F_MissC_Lim);
            this.grpBox_Xeno_Filters.Controls.Add(this.chk_Xeno_F_NoC);
            this.grpBox_Xeno_Filters.Controls.Add(this.chk_Xeno_F_NoW);
            this.grpBox_Xeno_Filters.Controls.Add(this.chk_Xeno_F_NoM);
            this.grpBox_Xeno_Filters.Controls.Add(this.btn_Xeno_ApplyFilt);
            this.grpBox_Xeno_Filters.Controls.Add(this.btn_Xeno_ResetFilt);
            this.grpBox_Xeno_Filters.Controls.Add(this.btn_Xeno_SaveDefault);
            this.grpBox_Xeno_Filters.Controls.Add(this.btn_Xeno_UseDefault);
            this.grpBox_Xeno_Filters.Enabled = false;
            this.grpBox_Xeno_Filters.Location = new System.Drawing.Point(10, 195);
            this.grpBox_Xeno_Filters.Name = "grpBox_Xeno_Filters";
            this.grpBox_Xeno_Filters.Size = new System.Drawing.Size(1155, 85);
            this.grpBox_Xeno_Filters.TabIndex = 6;
            this.grpBox_Xeno_Filters.Text = "Filters";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(10, 25);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(120, 13);
            this.label34.TabIndex = 0;
            this.label34.Text = "Min. peptide length:";
            // 
            // combo_Xeno_F_PepLowLim
            // 
            this.combo_Xeno_F_PepLowLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_F_PepLowLim.FormattingEnabled = true;
            this.combo_Xeno_F_PepLowLim.Items.AddRange(new object[] {
                        "No limit",
                        "3",
                        "4",
                        "5",
                        "6",
                        "7",
                        "8"});
            this.combo_Xeno_F_PepLowLim.Location = new System.Drawing.Point(150, 22);
            this.combo_Xeno_F_PepLowLim.Name = "combo_Xeno_F_PepLowLim";
            this.combo_Xeno_F_PepLowLim.Size = new System.Drawing.Size(100, 21);
            this.combo_Xeno_F_PepLowLim.TabIndex = 1;
            this.combo_Xeno_F_PepLowLim.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_F_PepLowLim_SelectedIndexChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(270, 25);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(120, 13);
            this.label35.TabIndex = 2;
            this.label35.Text = "Max. peptide length:";
            // 
            // combo_Xeno_F_PepHighLim
            // 
            this.combo_Xeno_F_PepHighLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_F_PepHighLim.FormattingEnabled = true;
            this.combo_Xeno_F_PepHighLim.Items.AddRange(new object[] {
                        "No limit",
                        "18",
                        "19",
                        "20",
                        "21",
                        "22",
                        "23",
                        "24",
                        "25"});
            this.combo_Xeno_F_PepHighLim.Location = new System.Drawing.Point(410, 22);
            this.combo_Xeno_F_PepHighLim.Name = "combo_Xeno_F_PepHighLim";
            this.combo_Xeno_F_PepHighLim.Size = new System.Drawing.Size(100, 21);
            this.combo_Xeno_F_PepHighLim.TabIndex = 3;
            this.combo_Xeno_F_PepHighLim.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_F_PepHighLim_SelectedIndexChanged);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(530, 25);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(60, 13);
            this.label36.TabIndex = 4;
            this.label36.Text = "Max. hits:";
            // 
            // combo_Xeno_F_HitLim
            // 
            this.combo_Xeno_F_HitLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_F_HitLim.FormattingEnabled = true;
            this.combo_Xeno_F_HitLim.Items.AddRange(new object[] {
                        "No limit",
                        "0",
                        "1",
                        "2",
                        "3",
                        "4",
                        "5"});
            this.combo_Xeno_F_HitLim.Location = new System.Drawing.Point(640, 22);
            this.combo_Xeno_F_HitLim.Name = "combo_Xeno_F_HitLim";
            this.combo_Xeno_F_HitLim.Size = new System.Drawing.Size(100, 21);
            this.combo_Xeno_F_HitLim.TabIndex = 5;
            this.combo_Xeno_F_HitLim.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_F_HitLim_SelectedIndexChanged);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(760, 25);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(126, 13);
            this.label38.TabIndex = 6;
            this.label38.Text = "Max. background hits:";
            // 
            // combo_Xeno_F_Bkgrd_HitLim
            // 
            this.combo_Xeno_F_Bkgrd_HitLim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_F_Bkgrd_HitLim.FormattingEnabled = true;
            this.combo_Xeno_F_Bkgrd_HitLim.Items.AddRange(new object[] {
                        "No limit",
                        "0",
                        "1",
                        "2"});
            this.combo_Xeno_F_Bkgrd_HitLim.Location = new System.Drawing.Point(910, 22);
            this.combo_Xeno_F_Bkgrd_HitLim.Name = "combo_Xeno_F_Bkgrd_HitLim";
            this.combo_Xeno_F_Bkgrd_HitLim.Size = new System.Drawing.Size(100, 21);
            this.combo_Xeno_F_Bkgrd_HitLim.TabIndex = 7;
            this.combo_Xeno_F_Bkgrd_HitLim.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_F_Bkgrd_HitLim_SelectedIndexChanged);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 55);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(132, 13);
            this.label37.TabIndex = 8;
            this.label37.Text = "Max. missed cleavages:";
            // 
            // combo_Xeno_F_MissC_Lim
            // 
            this.combo_Xeno_F_MissC_Lim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_Xeno_F_MissC_Lim.FormattingEnabled = true;
            this.combo_Xeno_F_MissC_Lim.Items.AddRange(new object[] {
                        "No limit",
                        "0",
                        "1",
                        "2"});
            this.combo_Xeno_F_MissC_Lim.Location = new System.Drawing.Point(150, 52);
            this.combo_Xeno_F_MissC_Lim.Name = "combo_Xeno_F_MissC_Lim";
            this.combo_Xeno_F_MissC_Lim.Size = new System.Drawing.Size(100, 21);
            this.combo_Xeno_F_MissC_Lim.TabIndex = 9;
            this.combo_Xeno_F_MissC_Lim.SelectedIndexChanged += new System.EventHandler(this.combo_Xeno_F_MissC_Lim_SelectedIndexChanged);
            // 
            // chk_Xeno_F_NoC
            // 
            this.chk_Xeno_F_NoC.Location = new System.Drawing.Point(270, 53);
            this.chk_Xeno_F_NoC.Name = "chk_Xeno_F_NoC";
            this.chk_Xeno_F_NoC.Size = new System.Drawing.Size(100, 20);
            this.chk_Xeno_F_NoC.TabIndex = 10;
            this.chk_Xeno_F_NoC.Text = "No Cys (C)";
            this.chk_Xeno_F_NoC.UseVisualStyleBackColor = true;
            this.chk_Xeno_F_NoC.CheckedChanged += new System.EventHandler(this.chk_Xeno_F_NoC_CheckedChanged);
            // 
            // chk_Xeno_F_NoW
            // 
            this.chk_Xeno_F_NoW.Location = new System.Drawing.Point(380, 53);
            this.chk_Xeno_F_NoW.Name = "chk_Xeno_F_NoW";
            this.chk_Xeno_F_NoW.Size = new System.Drawing.Size(100, 20);
            this.chk_Xeno_F_NoW.TabIndex = 11;
            this.chk_Xeno_F_NoW.Text = "No Trp (W)";
            this.chk_Xeno_F_NoW.UseVisualStyleBackColor = true;
            this.chk_Xeno_F_NoW.CheckedChanged += new System.EventHandler(this.chk_Xeno_F_NoW_CheckedChanged);
            // 
            // chk_Xeno_F_NoM
            // 
            this.chk_Xeno_F_NoM.Location = new System.Drawing.Point(490, 53);
            this.chk_Xeno_F_NoM.Name = "chk_Xeno_F_NoM";
            this.chk_Xeno_F_NoM.Size = new System.Drawing.Size(100, 20);
            this.chk_Xeno_F_NoM.TabIndex = 12;
            this.chk_Xeno_F_NoM.Text = "No Met (M)";
            this.chk_Xeno_F_NoM.UseVisualStyleBackColor = true;
            this.chk_Xeno_F_NoM.CheckedChanged += new System.EventHandler(this.chk_Xeno_F_NoM_CheckedChanged);
            // 
            // btn_Xeno_ApplyFilt
            // 
            this.btn_Xeno_ApplyFilt.Location = new System.Drawing.Point(640, 50);
            this.btn_Xeno_ApplyFilt.Name = "btn_Xeno_ApplyFilt";
            this.btn_Xeno_ApplyFilt.Size = new System.Drawing.Size(90, 25);
            this.btn_Xeno_ApplyFilt.TabIndex = 13;
            this.btn_Xeno_ApplyFilt.Text = "Apply";
            this.btn_Xeno_ApplyFilt.UseVisualStyleBackColor = true;
            this.btn_Xeno_ApplyFilt.Click += new System.EventHandler(this.btn_Xeno_ApplyFilt_Click);
            // 
            // btn_Xeno_ResetFilt
            // 
            this.btn_Xeno_ResetFilt.Location = new System.Drawing.Point(740, 50);
            this.btn_Xeno_ResetFilt.Name = "btn_Xeno_ResetFilt";
            this.btn_Xeno_ResetFilt.Size = new System.Drawing.Size(90, 25);
            this.btn_Xeno_ResetFilt.TabIndex = 14;
            this.btn_Xeno_ResetFilt.Text = "Reset";
            this.btn_Xeno_ResetFilt.UseVisualStyleBackColor = true;
            this.btn_Xeno_ResetFilt.Click += new System.EventHandler(this.btn_Xeno_ResetFilt_Click);
            // 
            // btn_Xeno_SaveDefault
            // 
            this.btn_Xeno_SaveDefault.Location = new System.Drawing.Point(840, 50);
            this.btn_Xeno_SaveDefault.Name = "btn_Xeno_SaveDefault";
            this.btn_Xeno_SaveDefault.Size = new System.Drawing.Size(110, 25);
            this.btn_Xeno_SaveDefault.TabIndex = 15;
            this.btn_Xeno_SaveDefault.Text = "Save as default";
            this.btn_Xeno_SaveDefault.UseVisualStyleBackColor = true;
            this.btn_Xeno_SaveDefault.Click += new System.EventHandler(this.btn_Xeno_SaveDefault_Click);
            // 
            // btn_Xeno_UseDefault
            // 
            this.btn_Xeno_UseDefault.Location = new System.Drawing.Point(960, 50);
            this.btn_Xeno_UseDefault.Name = "btn_Xeno_UseDefault";
            this.btn_Xeno_UseDefault.Size = new System.Drawing.Size(100, 25);
            this.btn_Xeno_UseDefault.TabIndex = 16;
            this.btn_Xeno_UseDefault.Text = "Use default";
            this.btn_Xeno_UseDefault.UseVisualStyleBackColor = true;
            this.btn_Xeno_UseDefault.Click += new System.EventHandler(this.btn_Xeno_UseDefault_Click);
            // 
            // dataGrid_Xeno
            // 
            this.dataGrid_Xeno.AllowUserToAddRows = false;
            this.dataGrid_Xeno.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_Xeno.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Xeno.Location = new System.Drawing.Point(10, 290);
            this.dataGrid_Xeno.Name = "dataGrid_Xeno";
            this.dataGrid_Xeno.Size = new System.Drawing.Size(1155, 355);
            this.dataGrid_Xeno.TabIndex = 7;
            this.dataGrid_Xeno.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGrid_Xeno_UserDeletedRow);
            // 
            // tab_Compa
            // 
            this.tab_Compa.Controls.Add(this.label21);
            this.tab_Compa.Controls.Add(this.txt_Comp_toCompare);
            this.tab_Compa.Controls.Add(this.pictureBox1);
            this.tab_Compa.Controls.Add(this.label22);
            this.tab_Compa.Controls.Add(this.txt_Comp_ReferenceList);
            this.tab_Compa.Controls.Add(this.chk_Comp_ProduceCSV);
            this.tab_Compa.Controls.Add(this.btn_Comp_Launch);
            this.tab_Compa.Controls.Add(this.btn_Comp_reset);
            this.tab_Compa.Controls.Add(this.dataGrid_Comparison);
            this.tab_Compa.Location = new System.Drawing.Point(4, 22);
            this.tab_Compa.Name = "tab_Compa";
            this.tab_Compa.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Compa.Size = new System.Drawing.Size(1180, 670);
            this.tab_Compa.TabIndex = 4;
            this.tab_Compa.Text = "Compare lists";
            this.tab_Compa.UseVisualStyleBackColor = true;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(10, 10);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(186, 13);
            this.label21.TabIndex = 0;
            this.label21.Text = "List to compare (one per line):";
            // 
            // txt_Comp_toCompare
            // 
            this.txt_Comp_toCompare.Location = new System.Drawing.Point(10, 30);
            this.txt_Comp_toCompare.Multiline = true;
            this.txt_Comp_toCompare.Name = "txt_Comp_toCompare";
            this.txt_Comp_toCompare.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Comp_toCompare.Size = new System.Drawing.Size(300, 280);
            this.txt_Comp_toCompare.TabIndex = 1;
            this.txt_Comp_toCompare.TextChanged += new System.EventHandler(this.txt_Comp_toCompare_TextChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::PeptideManager.Properties.Resources.arrowright_f;
            this.pictureBox1.Location = new System.Drawing.Point(325, 150);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(40, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabStop = false;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(380, 10);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(180, 13);
            this.label22.TabIndex = 2;
            this.label22.Text = "Reference list (one per line):";
            // 
            // txt_Comp_ReferenceList
            // 
            this.txt_Comp_ReferenceList.Location = new System.Drawing.Point(380, 30);
            this.txt_Comp_ReferenceList.Multiline = true;
            this.txt_Comp_ReferenceList.Name = "txt_Comp_ReferenceList";
            this.txt_Comp_ReferenceList.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Comp_ReferenceList.Size = new System.Drawing.Size(300, 280);
            this.txt_Comp_ReferenceList.TabIndex = 3;
            this.txt_Comp_ReferenceList.TextChanged += new System.EventHandler(this.txt_Comp_ReferenceList_TextChanged);
            // 
            // chk_Comp_ProduceCSV
            // 
            this.chk_Comp_ProduceCSV.Location = new System.Drawing.Point(700, 32);
            this.chk_Comp_ProduceCSV.Name = "chk_Comp_ProduceCSV";
            this.chk_Comp_ProduceCSV.Size = new System.Drawing.Size(160, 20);
            this.chk_Comp_ProduceCSV.TabIndex = 4;
            this.chk_Comp_ProduceCSV.Text = "Produce CSV file";
            this.chk_Comp_ProduceCSV.UseVisualStyleBackColor = true;
            this.chk_Comp_ProduceCSV.CheckedChanged += new System.EventHandler(this.chk_Comp_ProduceCSV_CheckedChanged);
            // 
            // btn_Comp_Launch
            // 
            this.btn_Comp_Launch.Location = new System.Drawing.Point(700, 62);
            this.btn_Comp_Launch.Name = "btn_Comp_Launch";
            this.btn_Comp_Launch.Size = new System.Drawing.Size(110, 25);
            this.btn_Comp_Launch.TabIndex = 5;
            this.btn_Comp_Launch.Text = "Compare";
            this.btn_Comp_Launch.UseVisualStyleBackColor = true;
            this.btn_Comp_Launch.Click += new System.EventHandler(this.btn_Comp_Launch_Click);
            // 
            // btn_Comp_reset
            // 
            this.btn_Comp_reset.Location = new System.Drawing.Point(700, 97);
            this.btn_Comp_reset.Name = "btn_Comp_reset";
            this.btn_Comp_reset.Size = new System.Drawing.Size(110, 25);
            this.btn_Comp_reset.TabIndex = 6;
            this.btn_Comp_reset.Text = "Reset";
            this.btn_Comp_reset.UseVisualStyleBackColor = true;
            this.btn_Comp_reset.Click += new System.EventHandler(this.btn_Comp_reset_Click);
            // 
            // dataGrid_Comparison
            // 
            this.dataGrid_Comparison.AllowUserToAddRows = false;
            this.dataGrid_Comparison.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGrid_Comparison.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid_Comparison.Location = new System.Drawing.Point(10, 320);
            this.dataGrid_Comparison.Name = "dataGrid_Comparison";
            this.dataGrid_Comparison.Size = new System.Drawing.Size(1155, 325);
            this.dataGrid_Comparison.TabIndex = 7;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1180, 670);
            this.tabPage1.TabIndex = 5;
            this.tabPage1.Text = "Notes";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(10, 10);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(300, 20);
            this.textBox1.TabIndex = 0;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar1.Location = new System.Drawing.Point(6, 712);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(400, 23);
            this.progressBar1.TabIndex = 1;
            this.progressBar1.Visible = false;
            // 
            // lbl_Result_Information
            // 
            this.lbl_Result_Information.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_Result_Information.AutoSize = true;
            this.lbl_Result_Information.Location = new System.Drawing.Point(420, 717);
            this.lbl_Result_Information.Name = "lbl_Result_Information";
            this.lbl_Result_Information.Size = new System.Drawing.Size(0, 13);
            this.lbl_Result_Information.TabIndex = 2;
            this.lbl_Result_Information.Text = "";
            this.lbl_Result_Information.Visible = false;
            // 
            // openFileDialog1
            // 
            // 
            // folderBrowserDialog1
            // 
            // 
            // saveFileDialog1
            // 
            // 
            // Create_DB_bkgrdWker
            // 
            this.Create_DB_bkgrdWker.WorkerReportsProgress = true;
            this.Create_DB_bkgrdWker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Create_DB_bkgrdWker_DoWork);
            this.Create_DB_bkgrdWker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Create_DB_bkgrdWker_ProgressChanged);
            this.Create_DB_bkgrdWker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Create_DB_bkgrdWker_RunWorkerCompleted);
            // 
            // xenoBatch_bkgrdWker
            // 
            this.xenoBatch_bkgrdWker.WorkerReportsProgress = true;
            this.xenoBatch_bkgrdWker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.xenoBatch_bkgrdWker_DoWork);
            this.xenoBatch_bkgrdWker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.xenoBatch_bkgrdWker_ProgressChanged);
            this.xenoBatch_bkgrdWker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.xenoBatch_bkgrdWker_RunWorkerCompleted);
            // 
            // xenoBatch_FAST_bkgrdWker
            // 
            this.xenoBatch_FAST_bkgrdWker.WorkerReportsProgress = true;
            this.xenoBatch_FAST_bkgrdWker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.xenoBatch_FAST_bkgrdWker_DoWork);
            this.xenoBatch_FAST_bkgrdWker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.xenoBatch_FAST_bkgrdWker_ProgressChanged);
            this.xenoBatch_FAST_bkgrdWker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.xenoBatch_FAST_bkgrdWker_RunWorkerCompleted);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 750);
            this.Controls.Add(this.lbl_Result_Information);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.tabControl1);
            this.Name = "Form1";
            this.Text = "PeptideManager";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_Search.ResumeLayout(false);
            this.tab_Search.PerformLayout();
            this.grpBox_Search_Filter.ResumeLayout(false);
            this.grpBox_Search_Filter.PerformLayout();
            this.tab_Create.ResumeLayout(false);
            this.tab_Create.PerformLayout();
            this.tab_DB_Management.ResumeLayout(false);
            this.grp_Manage_Modify_Add.ResumeLayout(false);
            this.grp_Manage_Modify_Add.PerformLayout();
            this.tab_Xeno.ResumeLayout(false);
            this.tab_Xeno.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpBox_Xeno_Filters.ResumeLayout(false);
            this.grpBox_Xeno_Filters.PerformLayout();
            this.tab_Compa.ResumeLayout(false);
            this.tab_Compa.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Search)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_DB_Management)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Xeno)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid_Comparison)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
