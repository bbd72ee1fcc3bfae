/*
 * Keeps the settings of peptide databases and of the searches run on them, and does the file,
 * SQLite and grid work around them. A text list, DBs_Path.txt in the start folder, holds one line
 * of "||"-joined fields per known database under a header line; the list methods read it, rebuild
 * it from a grid or from the properties, and write the whole file back. Database files are SQLite,
 * read through DB_Information for settings and ProteinList and PeptideList for searches. Results
 * become DataTables that are bound to grids, filtered with SearchFilters and saved as
 * comma-separated files.
 */
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Collections.Generic;
using System.ComponentModel;


namespace PeptideManager_v2
{
	/// <summary>
	/// State lives in public properties that callers set before a call, and most methods read them
	/// instead of taking parameters. For example, path_Search must name a database file before a
	/// search, and the type flags must hold the chosen type before a list entry is written.
	/// </summary>
	public class DB_information
	{
		/// <summary>
		/// The four type flags are tested in the order IPI, RefSeq, SwissProt, TREMBL when a list
		/// entry is written, so if more than one is set the last of them wins. Get_DBfiles_Info
		/// clears all four and then sets at most one.
		/// </summary>
		public bool IsSwissProt { get; set; }

		public bool IsTREMBL { get; set; }

		public bool IsRefSeq { get; set; }

		public bool IsIPI { get; set; }

		public bool DB_type_choosen { get; set; }

		public bool FastCreation { get; set; }

		/// <summary>
		/// Filled from column 4 of DB_Information by Get_DBfiles_Info and written as the fourth
		/// field of a list line.
		/// </summary>
		public int MissCleavages_nbr { get; set; }

		/// <summary>
		/// Filled from column 5 of DB_Information by Get_DBfiles_Info and written as the fifth
		/// field of a list line.
		/// </summary>
		public int PepSize_Limit { get; set; }

		public string SourceFile_path { get; set; }

		/// <summary>
		/// Insert_newEntry_DBs joins this folder and Output_FileName as
		/// OutputFolder\Output_FileName.dbp, and Create_log_file writes its log here. The value is
		/// joined with a backslash, so it should not end with one.
		/// </summary>
		public string OutputFolder { get; set; }

		public string Output_FileName { get; set; }

		/// <summary>
		/// Get_DBfiles_Info opens this file, and Add_Entry_DBlist records it as the path field of
		/// the new line.
		/// </summary>
		public string DB_filePath { get; set; }

		public string Enzyme { get; set; }

		public string Taxonomy { get; set; }

		/// <summary>
		/// Kept as text exactly as stored in the database or list, with no date parsing anywhere in
		/// this class.
		/// </summary>
		public string Date { get; set; }

		public string Version { get; set; }

		public bool Produce_CSV { get; set; }

		public bool Integrate_in_DBlist { get; set; }

		public bool KRP_areCleaved { get; set; }
/******************************************************/
		public string path_Search { get; set; }

		public string name_Search { get; set; }

		/// <summary>
		/// Populate_List_SearchResult walks this list, so it must be set to a list, even an empty
		/// one, before that call.
		/// </summary>
		public List<string> Search_list_pasted_Seq { get; set; }

		/// <summary>
		/// Peptides for the comparison are read from this database's PeptideList, and its taxonomy
		/// names the first columns of the result.
		/// </summary>
		public string xeno_intereset_Proteome_path { get; set; }

		/// <summary>
		/// Only this database's taxonomy is read, to label the background columns and file names.
		/// The background hits themselves come from the files in xeno_background_Proteome_folder.
		/// </summary>
		public string xeno_background_Proteome_path { get; set; }

		/// <summary>
		/// Passed to every Digest_Seq populate call in the comparison methods.
		/// </summary>
		public string xeno_background_Proteome_folder { get; set;}

		/// <summary>
		/// The accessions Produce_Xeno_PeptideList_batch walks, writing one CSV file for each.
		/// </summary>
		public List<string> xeno_List_ProtID { get; set; }

		/// <summary>
		/// Together with xeno_batch_high_Limit it gives the inclusive length range behind the
		/// Pep_Len. flag. With 7 and 20, a peptide of length 12 is TRUE and one of length 21 is
		/// FALSE.
		/// </summary>
		public int xeno_batch_low_Limit { get; set; }

		public int xeno_batch_high_Limit { get; set; }

		public string compa_csv_outputPath { get; set;}
/******************************************************/
/******************************************************/
		public void Fill_DataGrid_manageDBlist(ref DataGridView dataGrid)
		{
			// The first ReadLine takes the header line and the second the first entry, so a file
			// with only the header shows an empty grid. Reading stops at the end of the file or at
			// the first empty line, so entries after a blank line are not shown.
			StreamReader reader = new StreamReader(Application.StartupPath.ToString() + "\\DBs_Path.txt");

			String line1 = reader.ReadLine();
			line1 = reader.ReadLine();

			// The grid's column order differs from the file's field order. The file ends with
			// path, date and version, while the grid ends with Version, Date of Creation and DB
			// filepath. Remove_Entry_DBlist and Modify_Entry_DBlist read cells by these positions,
			// so reordering the columns here changes what they write.
			DataTable DBlist = new DataTable("DBlist");

			DataColumn DBtaxo = new DataColumn("Taxonomy");
			DBtaxo.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(DBtaxo);

			DataColumn DBtype = new DataColumn("DB type");
			DBtype.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(DBtype);

			DataColumn enzyme = new DataColumn("Enzyme");
			enzyme.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(enzyme);

			DataColumn missC = new DataColumn("Miscleavage(s)");
			// The count columns are Int16. The int values parsed below are converted when they are
			// assigned to the row, and a number outside the Int16 range is rejected at that point.
			missC.DataType = Type.GetType("System.Int16");
			DBlist.Columns.Add(missC);

			DataColumn sizeLimit = new DataColumn("Size limit");
			sizeLimit.DataType = Type.GetType("System.Int16");
			DBlist.Columns.Add(sizeLimit);

			DataColumn version = new DataColumn("Version");
			version.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(version);

			DataColumn dateDB = new DataColumn("Date of Creation");
			dateDB.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(dateDB);

			DataColumn dbpath = new DataColumn("DB filepath");
			dbpath.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(dbpath);

			// Each step cuts one field. Substring takes the text before the next "||", and Remove
			// drops that text plus the two separator characters.
			// "Mouse||RefSeq||Trypsin||1||25||C:\db\m.dbp||D||V||" gives Mouse, RefSeq, Trypsin,
			// 1, 25, C:\db\m.dbp, D and V. A field with no "||" after it makes IndexOf return -1
			// and Substring throw, so every field, including the last, must end with "||".
			while(line1!=null && line1!="")
			{
				DataRow row = DBlist.NewRow();
				row["Taxonomy"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["DB type"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["Enzyme"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				// The miscleavage and size fields must be integer text, or int.Parse throws a
				// FormatException before the grid is bound.
				row["Miscleavage(s)"] = int.Parse(line1.Substring(0,line1.IndexOf("||")));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["Size limit"] = int.Parse(line1.Substring(0,line1.IndexOf("||")));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["DB filepath"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["Date of Creation"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				row["Version"] = line1.Substring(0,line1.IndexOf("||"));
				line1 = line1.Remove(0,line1.IndexOf("||")+2);
				DBlist.Rows.Add(row);
				line1 = reader.ReadLine();
			}
			// The new table replaces whatever the grid showed before, and later edits read their
			// cells from it.
			dataGrid.DataSource = DBlist;
			dataGrid.Refresh();
			reader.Close();
			reader.Dispose();
		}
/******************************************************/
		public void Remove_Entry_DBlist(Int32 rowIndex, ref DataGridView dataGrid)
		{
			// Rebuilds the whole list file from the grid instead of editing the text. The header
			// is written again, and each grid row except rowIndex becomes one line. The grid must
			// therefore still hold the list as Fill_DataGrid_manageDBlist loaded it. A rowIndex
			// outside the grid drops no row and writes the list back as shown.
			string line2 = "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||"+System.Environment.NewLine;
			int nbRow = dataGrid.RowCount;

			// FileMode.Create truncates DBs_Path.txt as soon as it is opened. The new content is
			// only written in one call after the loop.
			FileStream fs = new FileStream(Application.StartupPath.ToString() + "\\DBs_Path.txt", FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);

			String taxo = null;
			String typeDB = null;
			String enzyme = null;
			int missC = 0;
			int sizeLimit = 0;
			String pathdb = null;
			String date = null;
			String version = null;

			for(int i=0; i<nbRow ; i++)
			{
				if(i!=rowIndex)
				{
					// Cells are read by grid position (version 5, date 6, path 7) and written in
					// file order (path, date, version). This turns the grid layout back into the
					// layout Fill_DataGrid_manageDBlist parses.
					taxo = dataGrid.Rows[i].Cells[0].Value.ToString();
					typeDB = dataGrid.Rows[i].Cells[1].Value.ToString();
					enzyme = dataGrid.Rows[i].Cells[2].Value.ToString();
					// Parsing and reprinting the counts keeps them plain integers. An empty or
					// non-numeric cell throws here.
					missC = int.Parse(dataGrid.Rows[i].Cells[3].Value.ToString());
					sizeLimit = int.Parse(dataGrid.Rows[i].Cells[4].Value.ToString());
					version = dataGrid.Rows[i].Cells[5].Value.ToString();
					date = dataGrid.Rows[i].Cells[6].Value.ToString();
					pathdb = dataGrid.Rows[i].Cells[7].Value.ToString();
					line2 = line2+taxo+"||"+typeDB+"||"+enzyme+"||"+missC+"||"+sizeLimit+"||"+pathdb+"||"+date+"||"+version+"||"+System.Environment.NewLine;
				}
			}
			recorder.Write(line2);
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Modify_Entry_DBlist(int rowIndex, String newTaxo, ref DataGridView dataGrid)
		{
			// Works like Remove_Entry_DBlist, but keeps the row at rowIndex with three changes. It
			// gets the new taxonomy, its database file is renamed to match, and the DB_Information
			// table inside that file is updated. Other rows are copied unchanged.
			string line2 = "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||"+System.Environment.NewLine;
			int nbRow = dataGrid.RowCount;

			String taxo = null;
			String typeDB = null;
			String enzyme = null;
			int missC = 0;
			int sizeLimit = 0;
			String pathdb = null;
			String date = null;
			String version = null;
			
			for(int i=0; i<nbRow ; i++)
			{
				if(i!=rowIndex)
				{
					taxo = dataGrid.Rows[i].Cells[0].Value.ToString();
					typeDB = dataGrid.Rows[i].Cells[1].Value.ToString();
					enzyme = dataGrid.Rows[i].Cells[2].Value.ToString();
					missC = int.Parse(dataGrid.Rows[i].Cells[3].Value.ToString());
					sizeLimit = int.Parse(dataGrid.Rows[i].Cells[4].Value.ToString());
					version = dataGrid.Rows[i].Cells[5].Value.ToString();
					date = dataGrid.Rows[i].Cells[6].Value.ToString();
					pathdb = dataGrid.Rows[i].Cells[7].Value.ToString();
					line2 = line2+taxo+"||"+typeDB+"||"+enzyme+"||"+missC+"||"+sizeLimit+"||"+pathdb+"||"+date+"||"+version+"||"+System.Environment.NewLine;
				}
				else if(i==rowIndex)
				{
					// The current path is read first because the rename needs both the old file
					// and the folder it lies in.
					pathdb = dataGrid.Rows[i].Cells[7].Value.ToString();

					// Keeps the folder part, including the trailing backslash or slash. For example,
					// "C:\dbs\Old_IPI_3_Trypsin_2MissC_30AA.dbp" keeps "C:\dbs\".
					String new_pathdb = pathdb.Substring(0,pathdb.LastIndexOfAny(new char[] { '\\', '/' })+1);
					taxo = newTaxo;
					typeDB = dataGrid.Rows[i].Cells[1].Value.ToString();
					enzyme = dataGrid.Rows[i].Cells[2].Value.ToString();
					missC = int.Parse(dataGrid.Rows[i].Cells[3].Value.ToString());
					sizeLimit = int.Parse(dataGrid.Rows[i].Cells[4].Value.ToString());
					version = dataGrid.Rows[i].Cells[5].Value.ToString();
					date = dataGrid.Rows[i].Cells[6].Value.ToString();

					// The file name is rebuilt from the row's own fields so it reflects the new
					// taxonomy. With newTaxo "Rat", type "IPI", version "3", enzyme "Trypsin", 2
					// miscleavages and size 30, it becomes Rat_IPI_3_Trypsin_2MissC_30AA.dbp in
					// the old folder.
					new_pathdb = new_pathdb + newTaxo + "_" + typeDB + "_" + version + "_" + enzyme + "_" + missC + "MissC_" + sizeLimit + "AA.dbp";
		
					// File.Move throws if a file with the new name already exists. The database
					// and DBs_Path.txt are still unchanged by then: both are written after it.
					File.Move(pathdb,new_pathdb);

					// The connection opens the file under its new name, so the rename must come
					// first. The UPDATE sets taxonomy on each DB_Information row whose DB_type
					// equals this row's type.
					SQLiteConnection sqlite_conn = new SQLiteConnection("Data Source="+new_pathdb);

					SQLiteCommand cmd = new SQLiteCommand();
					sqlite_conn.Open(); 
					cmd.Connection = sqlite_conn;
					cmd = sqlite_conn.CreateCommand();
					cmd.CommandText = "UPDATE DB_Information SET taxonomy = @taxo WHERE DB_type = @type";
					cmd.Parameters.AddWithValue("@taxo", newTaxo);
					cmd.Parameters.AddWithValue("@type", dataGrid.Rows[i].Cells[1].Value.ToString());
					cmd.ExecuteNonQuery();
					cmd.Dispose();
					sqlite_conn.Close();
					// The list line carries new_pathdb, so the list points at the renamed file.
					line2 = line2+taxo+"||"+typeDB+"||"+enzyme+"||"+missC+"||"+sizeLimit+"||"+new_pathdb+"||"+date+"||"+version+"||"+System.Environment.NewLine;
				}
			}
			// Here the list file is opened for writing only after the loop, unlike
			// Remove_Entry_DBlist. The old text therefore stays in place until the new text is
			// complete.
			FileStream fs = new FileStream(Application.StartupPath.ToString() + "\\DBs_Path.txt", FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.Write(line2);
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Get_DBfiles_Info()
		{
			// Loads the settings of the database at DB_filePath into the properties. Only the
			// first DB_Information row is read, at fixed positions: 0 taxonomy, 1 type, 2 enzyme,
			// 4 miscleavages, 5 size limit, 6 date and 7 version. Column 3 is not read. An empty
			// table makes Rows[0] throw.
			SQLiteConnection cnx = new SQLiteConnection("Data Source="+DB_filePath);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet dataSet = new DataSet();

			// The connection is opened and closed explicitly around the Fill.
			cnx.Open();
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

			cmd = cnx.CreateCommand();
			cmd.CommandText = "SELECT * FROM DB_Information";
			dataAdapter.SelectCommand = cmd;
									
			dataAdapter.Fill(dataSet, "DB_Information");
			DataTable pepTable=new DataTable();
			pepTable = dataSet.Tables["DB_Information"];

			Date = dataSet.Tables["DB_Information"].Rows[0].ItemArray[6].ToString();

			Enzyme = dataSet.Tables["DB_Information"].Rows[0].ItemArray[2].ToString();

			// The miscleavage and size columns must hold integer text, because they go through
			// ToString and int.Parse.
			MissCleavages_nbr = int.Parse(dataSet.Tables["DB_Information"].Rows[0].ItemArray[4].ToString());

			PepSize_Limit = int.Parse(dataSet.Tables["DB_Information"].Rows[0].ItemArray[5].ToString());

			Taxonomy = dataSet.Tables["DB_Information"].Rows[0].ItemArray[0].ToString();

			Version = dataSet.Tables["DB_Information"].Rows[0].ItemArray[7].ToString();

			// The flags of a DB looked at before are cleared, so only this file's type is set.
			IsIPI = IsRefSeq = IsSwissProt = IsTREMBL = false;
			// The type text is compared exactly and case-sensitively. Any other value leaves all
			// four flags false, and a later list entry then gets an empty type field.
			if(dataSet.Tables["DB_Information"].Rows[0].ItemArray[1].ToString() =="IPI")
			{
				IsIPI = true;
			}
			if(dataSet.Tables["DB_Information"].Rows[0].ItemArray[1].ToString() =="RefSeq")
			{
				IsRefSeq = true;
			}
			if(dataSet.Tables["DB_Information"].Rows[0].ItemArray[1].ToString() =="SwissProt(UniProt)")
			{
				IsSwissProt = true;
			}
			if(dataSet.Tables["DB_Information"].Rows[0].ItemArray[1].ToString() =="SwissProt(TREMBL)")
			{
				IsTREMBL = true;
			}
			cmd.Dispose();
			cnx.Close(); 
			}
/******************************************************/
		public void Add_Entry_DBlist()
		{
			//Adds a line in DBs_Path.txt and integrate DB in Database manager
			StreamReader reader = new StreamReader(Application.StartupPath.ToString() + "\\DBs_Path.txt");

			String line1 = reader.ReadLine();
			line1 = reader.ReadLine();

			string line2 = "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||" + System.Environment.NewLine;
			String taxo = null;
			String typeDB = null;
			String enzyme = null;
			String missC = null;
			String size = null;
			String pathdb = null;
			String date = null;
			String version = null;

			// Each field is cut at the first '|', and Remove skips two characters, which steps
			// over one "||" separator. So no field may itself contain '|'. For "A||B||..." the
			// first step takes "A" and leaves "B||...". Fields stay in file order, so existing
			// lines are written back as they were.
			while(line1!=null && line1!="")
			{			
				taxo = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				typeDB = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				enzyme = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				missC = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				size = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				pathdb = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				date = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);
				version = line1.Substring(0,line1.IndexOf("|"));
				line1 = line1.Remove(0,line1.IndexOf("|")+2);

				line2 = line2 + taxo + "||" + typeDB + "||" + enzyme + "||" + missC + "||" + size + "||" + pathdb + "||" + date + "||" + version + "||"+System.Environment.NewLine;
				line1 = reader.ReadLine();
			}

			// If no flag is set, type stays null and becomes an empty field when the line is
			// joined.
			String type = null;

			if(IsIPI)
			{
				type = "IPI";
			}
			if(IsRefSeq)
			{
				type = "RefSeq";
			}
			if(IsSwissProt)
			{
				type = "SwissProt(UniProt)";
			}
			if(IsTREMBL)
			{
				type = "SwissProt(TREMBL)";
			}

			// The new line follows file field order: taxonomy, type, enzyme, miscleavages, size
			// limit, DB_filePath, Date and Version, each ending with "||".
			line2 = line2 + Taxonomy + "||" + type + "||" + Enzyme + "||" + MissCleavages_nbr + "||" +  PepSize_Limit + "||" + DB_filePath + "||" + Date + "||" + Version + "||"+System.Environment.NewLine;

			// The reader is closed before the same file is reopened with FileMode.Create. Its open
			// handle would otherwise conflict with the write.
			reader.Close();
			reader.Dispose();

			FileStream fs = new FileStream(Application.StartupPath.ToString() + "\\DBs_Path.txt", FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.Write(line2);
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Insert_newEntry_DBs()
		{
			//Adds a line in DBs_Path.txt 
			String line1 = null;
			// Unlike Add_Entry_DBlist, existing lines are copied as whole text without being split
			// into fields. The new entry describes the file OutputFolder\Output_FileName.dbp with
			// today's date.
			String line2 = "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||"+System.Environment.NewLine;

			StreamReader reader = new StreamReader(Application.StartupPath.ToString() + "\\DBs_Path.txt");
			line1 = reader.ReadLine();
			line1 = reader.ReadLine();

			// Copying stops at the first empty line, so any entries after it are not written back.
			while(line1!=null && line1!="")
			{			
				line2 = line2+line1+System.Environment.NewLine;
				line1 = reader.ReadLine();
			}

			String type = null;
			
			if(IsIPI)
			{
				type = "IPI";
			}
			if(IsRefSeq)
			{
				type = "RefSeq";
			}
			if(IsSwissProt)
			{
				type = "SwissProt(UniProt)";
			}
			if(IsTREMBL)
			{
				type = "SwissProt(TREMBL)";
			}
			reader.Close();
			reader.Dispose();
			
			// Today's date is formatted with the current culture's short date pattern, so the
			// stored text depends on machine settings. The new line gets no trailing line break.
			// ReadLine still returns it as the last entry, and the next Add or Insert adds the
			// break when it copies it.
			line2 = line2+Taxonomy+"||"+type+"||"+Enzyme+"||"+MissCleavages_nbr.ToString()+"||"+PepSize_Limit.ToString()+"||"+OutputFolder+"\\"+Output_FileName+".dbp||"+System.DateTime.Today.Date.ToShortDateString()+"||"+Version+"||";

			FileStream fs = new FileStream(Application.StartupPath.ToString() + "\\DBs_Path.txt", FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.Write(line2);
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Create_log_file(ref String textEvo)
		{
			// Writes the given text to log_DB_creation.txt in OutputFolder, replacing an earlier
			// log of that name. textEvo is passed by ref but is not changed.
			FileStream fs2 = new FileStream(OutputFolder+"\\log_DB_creation.txt", FileMode.Create, FileAccess.Write);
			StreamWriter recorder2 = new StreamWriter(fs2);
			recorder2.Write(textEvo);
			recorder2.Close();
			recorder2.Dispose();
		}
/******************************************************/
		//Searchs for peptides identified for the chosen protein
		public  void Search_pep_by_ProtID(ref DataSet outputDataSet, String protID, ref String protName)
		{	
			// outputDataSet is replaced first. When no protein matches, the caller gets an empty
			// DataSet with no tables, and protName keeps its old value.
			outputDataSet = new System.Data.DataSet();
			// The connection is never opened here. SQLiteDataAdapter.Fill opens a closed
			// connection for its query and closes it again afterwards.
			SQLiteConnection cnx = new SQLiteConnection("Data Source="+path_Search);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet dataSet = new DataSet();

			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

/***************************Protein search***************************/
		cmd = cnx.CreateCommand();
		// The accession is passed as a parameter and must match exactly. Only the first matching
		// protein row is used below.
		cmd.CommandText = "SELECT * FROM ProteinList WHERE Accession=@acc";
		cmd.Parameters.AddWithValue("@acc", protID);
		dataAdapter.SelectCommand = cmd;
								
		dataAdapter.Fill(dataSet, "ProtResult");
		DataTable pepTable=new DataTable();
		pepTable = dataSet.Tables["ProtResult"];

		if(dataSet.Tables["ProtResult"].Rows.Count == 0)
		{
			MessageBox.Show("No protein with the accession number "+protID+" was found in this database.");
			return;
		}
		
		// protName is built from ProteinList columns 0 and 2 of the first match, giving text of
		// the form "NAME [description]".
		protName = dataSet.Tables["ProtResult"].Rows[0].ItemArray[0].ToString()+" ["+dataSet.Tables["ProtResult"].Rows[0].ItemArray[2].ToString()+"]";

/***************************Peptide search***************************/
		cmd = cnx.CreateCommand();
		// The peptide rows go into the same DataSet as table "SearchResult", so the output holds
		// both ProtResult and SearchResult.
		cmd.CommandText = "SELECT * FROM PeptideList WHERE Accession=@acc";
		cmd.Parameters.AddWithValue("@acc", protID);
		dataAdapter.SelectCommand = cmd;
								
		dataAdapter.Fill(dataSet, "SearchResult");
		pepTable=new DataTable();
		pepTable = dataSet.Tables["SearchResult"];
		////////////////////////////

		DataTable resultTable = new DataTable("SearchResult");
		DataColumn previousAA = new DataColumn("Previous_AA");
		previousAA.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(previousAA);

		DataColumn sequence = new DataColumn("Sequence");
		sequence.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(sequence);

		DataColumn nextAA = new DataColumn("Next_AA");
		nextAA.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(nextAA);

		DataColumn length = new DataColumn("Length");
		length.DataType = Type.GetType("System.Int16");
		resultTable.Columns.Add(length);

		DataColumn hitNbr = new DataColumn("Hit(s)");
		hitNbr.DataType = Type.GetType("System.Int16"); 
		resultTable.Columns.Add(hitNbr);

		DataColumn missc = new DataColumn("Miscleavage(s)");
		missc.DataType = Type.GetType("System.Int16"); 
		resultTable.Columns.Add(missc);

		DataColumn feature = new DataColumn("Feature(s)");
		feature.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(feature);
		
		DataColumn mw = new DataColumn("MW");
		mw.DataType = Type.GetType("System.Double");
		resultTable.Columns.Add(mw);

		DataColumn start = new DataColumn("Start");
		start.DataType = Type.GetType("System.Int32"); 
		resultTable.Columns.Add(start);

		DataColumn prot_length = new DataColumn("Prot_Length");
		prot_length.DataType = Type.GetType("System.Int32"); 
		resultTable.Columns.Add(prot_length);

		DataColumn acc = new DataColumn("Accession");
		acc.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(acc);
		////////////////////////////
		for(int i=0; i<dataSet.Tables["SearchResult"].Rows.Count;i++)
		{
			DataRow row = resultTable.NewRow();
			row["Previous_AA"] = dataSet.Tables["SearchResult"].Rows[i].ItemArray[1].ToString();
			row["Sequence"] = dataSet.Tables["SearchResult"].Rows[i].ItemArray[2].ToString();
			row["Next_AA"] = dataSet.Tables["SearchResult"].Rows[i].ItemArray[3].ToString();
			row["Length"] = int.Parse(dataSet.Tables["SearchResult"].Rows[i].ItemArray[4].ToString());
			row["Hit(s)"] = int.Parse(dataSet.Tables["SearchResult"].Rows[i].ItemArray[12].ToString());
			row["Miscleavage(s)"] = int.Parse(dataSet.Tables["SearchResult"].Rows[i].ItemArray[13].ToString());
			row["Feature(s)"] = dataSet.Tables["SearchResult"].Rows[i].ItemArray[14].ToString();
			row["MW"] = double.Parse(dataSet.Tables["SearchResult"].Rows[i].ItemArray[7].ToString());
			row["Start"] = int.Parse(dataSet.Tables["SearchResult"].Rows[i].ItemArray[11].ToString());
			row["Prot_Length"] = int.Parse(dataSet.Tables["ProtResult"].Rows[0].ItemArray[6].ToString());
			row["Accession"] = dataSet.Tables["SearchResult"].Rows[i].ItemArray[0].ToString();
			resultTable.Rows.Add(row);
		}
		cmd.Dispose();
		cnx.Close(); 

		// The caller receives a copy holding both tables with the raw PeptideList columns.
		// Search_DisplayResults and Save_DataSet_CSV read it by column position: 1 previous
		// residue, 2 sequence, 3 next residue, 4 length, 7 MW, 11 start, 12 hits, 13 miscleavages
		// and 14 features.
		outputDataSet = dataSet.Copy();
	}
		/******************************************************/
		public  void Search_DisplayResults(ref DataSet outputDataSet, ref SearchFilters searchFilters, ref DataGridView dataGrid, ref Label lbl_Info)
		{
			// Builds the display table from the raw SearchResult rows on every call, so changed
			// filters can be applied again without a new query. The ProtResult table must hold at
			// least one row, because Prot_Length is read from its first row.
			int lowLimitLength = searchFilters.pepSizeLowLimit;
			int highLimitLength =	 searchFilters.pepSizeHighLimit;
			int hitLimit = searchFilters.hitLimit;
			int missCLimit = searchFilters.missC_Limit;
			bool no_C = searchFilters.no_Cysteine;
			bool no_W = searchFilters.no_Tryptophan;
			bool no_M = searchFilters.no_Methionine;
/////////////////
			DataTable protTable=new DataTable();
			protTable = outputDataSet.Tables["ProtResult"];
		////////////////////////////
			DataTable resultTable = new DataTable("SearchResult");
			DataColumn previousAA = new DataColumn("Previous_AA");
			previousAA.DataType = Type.GetType("System.String");
			resultTable.Columns.Add(previousAA);

			DataColumn sequence = new DataColumn("Sequence");
			sequence.DataType = Type.GetType("System.String");
			resultTable.Columns.Add(sequence);

			DataColumn nextAA = new DataColumn("Next_AA");
			nextAA.DataType = Type.GetType("System.String");
			resultTable.Columns.Add(nextAA);

			DataColumn length = new DataColumn("Length");
			length.DataType = Type.GetType("System.Int16");
			resultTable.Columns.Add(length);

			DataColumn hitNbr = new DataColumn("Hit(s)");
			hitNbr.DataType = Type.GetType("System.Int16"); 
			resultTable.Columns.Add(hitNbr);

			DataColumn missc = new DataColumn("Miscleavage(s)");
			missc.DataType = Type.GetType("System.Int16"); 
			resultTable.Columns.Add(missc);

			DataColumn feature = new DataColumn("Feature(s)");
			feature.DataType = Type.GetType("System.String");
			resultTable.Columns.Add(feature);
		
			DataColumn mw = new DataColumn("MW");
			mw.DataType = Type.GetType("System.Double");
			resultTable.Columns.Add(mw);

			DataColumn start = new DataColumn("Start");
			start.DataType = Type.GetType("System.Int32"); 
			resultTable.Columns.Add(start);

			DataColumn prot_length = new DataColumn("Prot_Length");
			prot_length.DataType = Type.GetType("System.Int32"); 
			resultTable.Columns.Add(prot_length);

			DataColumn acc = new DataColumn("Accession");
			acc.DataType = Type.GetType("System.String");
			resultTable.Columns.Add(acc);

			int lgth = 0;
			int hits = 0;
			string seq = null;
			int missC = 0;

			int nbResult = 0;

			for(int i=0; i<outputDataSet.Tables["SearchResult"].Rows.Count;i++)
			 {
				lgth = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[4].ToString());
				hits = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[12].ToString());
				seq = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[2].ToString();
				missC = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[13].ToString());

				// All limits are inclusive. With size 7..25, hit limit 1 and miscleavage limit 2,
				// a peptide of length 12 with 1 hit and 0 miscleavages passes, while the same
				// peptide with 2 hits is dropped.
				if(lgth>=lowLimitLength && lgth<=highLimitLength && hits<=hitLimit && missC<=missCLimit)
				{
	 				// The residue checks are case-sensitive Contains tests on the sequence. Each
	 				// flag removes only peptides that contain its letter, and a cleared flag
	 				// removes nothing.
	 				if(!(seq.Contains("C") && no_C))
					{
						if(!(seq.Contains("M") && no_M))
						{
							if(!(seq.Contains("W") && no_W))
							{
								DataRow row = resultTable.NewRow();
								row["Previous_AA"] = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[1].ToString();
								row["Sequence"] = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[2].ToString();
								row["Next_AA"] = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[3].ToString();
								row["Length"] = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[4].ToString());
								row["Hit(s)"] = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[12].ToString());
								row["Miscleavage(s)"] = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[13].ToString());
								row["Feature(s)"] = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[14].ToString();
								row["MW"] = double.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[7].ToString());
								row["Start"] = int.Parse(outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[11].ToString());
								// Prot_Length comes from the single protein row, so it is the same
								// for every peptide shown.
								row["Prot_Length"] = int.Parse(outputDataSet.Tables["ProtResult"].Rows[0].ItemArray[6].ToString());
								row["Accession"] = outputDataSet.Tables["SearchResult"].Rows[i].ItemArray[0].ToString();
								resultTable.Rows.Add(row);
								nbResult = nbResult+1;
							}
						}
					}
				}
			}
			dataGrid.DataSource = resultTable;
			dataGrid.Refresh();

			// The label shows kept rows against all rows, for example "12 peptides found (/40)".
			lbl_Info.Text = nbResult + " peptides found (/"+outputDataSet.Tables["SearchResult"].Rows.Count+")";
		}
/******************************************************/
/******************************************************/		
		//Searches for proteins by name or description
		public  void Search_Prot_by_Prot_Name( String protName, ref DataGridView dataGrid, ref Label lbl_Info)
		{	
			// The % wildcards make LIKE a substring test on Name or Desc, and SQLite applies LIKE
			// case-insensitively for ASCII letters. The text is passed as a parameter, but a % or
			// _ typed by the user still acts as a wildcard.
			SQLiteConnection cnx = new SQLiteConnection("Data Source="+path_Search);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet dataSet = new DataSet();

			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

/***************************Protein search***************************/
		cmd = cnx.CreateCommand();
		cmd.CommandText = "SELECT * FROM ProteinList WHERE Name like @name OR Desc like @name";
		cmd.Parameters.AddWithValue("@name", "%"+protName+"%");
		dataAdapter.SelectCommand = cmd;
								
		dataAdapter.Fill(dataSet, "ProtResult");
		DataTable pepTable=new DataTable();
		pepTable = dataSet.Tables["ProtResult"];

		// When nothing matches, a message is shown and the method returns before binding, so the
		// grid keeps its previous contents.
		if(dataSet.Tables["ProtResult"].Rows.Count == 0)
		{
			MessageBox.Show("No protein found.");
			return;
		}

		DataTable resultTable = new DataTable("SearchResult");
		DataColumn name = new DataColumn("Name");
		name.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(name);

		DataColumn acc = new DataColumn("Accession");
		acc.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(acc);

		DataColumn desc = new DataColumn("Description");
		desc.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(desc);

		DataColumn gene = new DataColumn("Gene");
		gene.DataType = Type.GetType("System.String");
		resultTable.Columns.Add(gene);

		DataColumn isoformNmbr = new DataColumn("Isoform(s)");
		isoformNmbr.DataType = Type.GetType("System.Int16");		//Number of different isoform(s) found for the same protein.
		resultTable.Columns.Add(isoformNmbr);
	
		DataColumn length = new DataColumn("Length");
		length.DataType = Type.GetType("System.Int32");
		resultTable.Columns.Add(length);
		
		DataColumn mw = new DataColumn("MW");
		mw.DataType = Type.GetType("System.Int32");
		resultTable.Columns.Add(mw);


		// ProteinList columns are read by position: 0 name, 1 accession, 2 description, 3 gene, 5
		// isoform count, 6 length and 7 MW. Column 4 is skipped. MW goes through int.Parse, so it
		// must be stored as whole-number text.
		for(int i=0; i<dataSet.Tables["ProtResult"].Rows.Count;i++)
		{
			DataRow row = resultTable.NewRow();
			row["Name"] = dataSet.Tables["ProtResult"].Rows[i].ItemArray[0].ToString();
			row["Accession"] = dataSet.Tables["ProtResult"].Rows[i].ItemArray[1].ToString();
			row["Description"] = dataSet.Tables["ProtResult"].Rows[i].ItemArray[2].ToString();
			row["Gene"] = dataSet.Tables["ProtResult"].Rows[i].ItemArray[3].ToString();
			row["Isoform(s)"] = int.Parse(dataSet.Tables["ProtResult"].Rows[i].ItemArray[5].ToString());
			row["Length"] = int.Parse(dataSet.Tables["ProtResult"].Rows[i].ItemArray[6].ToString());
			row["MW"] = int.Parse(dataSet.Tables["ProtResult"].Rows[i].ItemArray[7].ToString());
			resultTable.Rows.Add(row);
		}
		dataGrid.DataSource = resultTable;
		dataGrid.Refresh();
		cmd.Dispose();
		cnx.Close(); 

		// The count here is of all matches, since this search has no filter step.
		lbl_Info.Text = dataSet.Tables["ProtResult"].Rows.Count+" proteins found";
		}
/******************************************************/
		public void Populate_List_SearchResult(ref List<SeqAccHits> list_SearchResult)
		{
			//List containing the pasted sequences
			foreach(string pepSeq in this.Search_list_pasted_Seq)
			{
				// Each pasted sequence starts with 0 hits and a null accession, and Check_unicity
				// fills both later. New entries are appended, so entries already in
				// list_SearchResult stay.
				list_SearchResult.Add(new SeqAccHits(pepSeq, 0, null));
			}
		}
/******************************************************/
		//Counts the hits of each peptide in the digest and records the matching accessions
		public void Check_unicity(ref List<SeqAccHits> list_SearchResult, ref Digest_Seq digest_Search)
		{
			// For each entry, GetHits counts matches in the digest and fills the accessions list.
			// The accessions are joined with ';' only for 1 to 8 hits. Zero hits, or more than 8,
			// give an empty string. For example, 2 hits in P1 and P2 give "P1;P2", and 12 hits
			// give "".
			List<string> accessions = new List<string>();
			String accession = null;
			
			foreach(SeqAccHits element in list_SearchResult)
			{
				accession = null;
				// Hits is overwritten, not added to. When the windowed overload is used, each
				// entry must therefore fall into exactly one window.
				element.Hits = digest_Search.GetHits(element.Sequence, ref accessions);
				
				if(element.Hits <= 8 && element.Hits != 0)
				{
					foreach(string acc in accessions)
					{
						accession = accession+acc+";";
					}
					accession = accession.TrimEnd(new char[]{';'}); 
				}
				if(accession == null)
				{
					accession = "";
				}
				element.Accession = accession;
				// A fresh list is used for each entry so that one peptide's accessions never carry
				// over into the next, since GetHits fills the list it receives.
				accessions = new List<string>();
			}
		}
		/******************************************************/
		//Same as above, processing a small set of peptides (of a specific size length - between lowIndex and highIndex)
		public void Check_unicity(ref List<SeqAccHits> list_SearchResult, ref Digest_Seq digest_Search, Int32 lowIndex, Int32 highIndex)
		{
			// Handles only entries whose sequence length lies in lowIndex..highIndex inclusive.
			// Several calls with non-overlapping bounds, each against a digest populated for the
			// same bounds, together cover the list once. Entries outside every window keep their
			// earlier Hits and Accession.
			List<string> accessions = new List<string>();
			String accession = null;

			foreach(SeqAccHits element in list_SearchResult)
			{
				if(element.Sequence.Length >= lowIndex && element.Sequence.Length <= highIndex)
				{
					accession = null;
					element.Hits = digest_Search.GetHits(element.Sequence, ref accessions);

					if(element.Hits <= 8 && element.Hits != 0)
					{
						foreach(string acc in accessions)
						{
							accession = accession+acc+";";
						}	
						accession = accession.TrimEnd(new char[]{';'}); 
					}
					if(accession == null)
					{
						accession = "";
					}
					element.Accession = accession;
					accessions = new List<string>();
				}
			}
		}	
/******************************************************/
		public void Fill_DataGrid_searchResult(ref DataGridView dataGrid, ref List<SeqAccHits> list_SearchResult)
		{
			// The table is rebuilt from the list on each call, and its Hit(s) column is Int16.
			System.Data.DataTable searchResults = new System.Data.DataTable("searchResults");
			
			DataColumn sequence = new DataColumn("Sequence");
			sequence.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(sequence);

			DataColumn hits = new DataColumn("Hit(s)");
			hits.DataType = Type.GetType("System.Int16");
			searchResults.Columns.Add(hits);

		//Accession number found for the matching peptide. IF there are two numbers separated by ";" it means that the same peptide was found in both proteins
		//if the string is empty, it means that no hit was found for this peptide
			DataColumn accession = new DataColumn("Accession(s)");
			accession.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(accession);

			foreach(SeqAccHits element in list_SearchResult)
			{
				System.Data.DataRow row = searchResults.NewRow();
				row["Sequence"] = element.Sequence;
				row["Hit(s)"] =  element.Hits;
				row["Accession(s)"] = element.Accession;
				searchResults.Rows.Add(row);
			}
			dataGrid.DataSource = searchResults;
			dataGrid.Refresh();
		}
/******************************************************/
		public void Fill_CSVfile_searchResult(string csvPath, ref List<SeqAccHits> list_SearchResult)
		{
			// Fields are joined with commas and no quoting. Accession lists use ';', so they stay
			// within one field, as in the line "PEPTIDEK,2,P1;P2". A sequence or accession
			// containing a comma would shift the columns.
			FileStream fs = new FileStream(csvPath, FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			
			recorder.WriteLine("Sequence,Hits,Accession(s)");
			
			foreach(SeqAccHits element in list_SearchResult)
			{
				recorder.WriteLine(element.Sequence+","+element.Hits.ToString()+","+element.Accession);
			}
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Save_DataGrid_CSV(String csvPath, ref DataGridView dataGrid)
		{
			// Writes the grid that Search_DisplayResults fills, and the header assumes its eleven
			// columns in that order. Cells 0, 2 and 6 may be null and then become empty fields.
			// Any other null cell throws on ToString.
			FileStream fs = new FileStream(csvPath, FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.WriteLine("Previous_AA,Sequence,Next_AA,Length,Hit(s),Miscleavage(s),Feature(s),MW,Start,Prot_Length,Accession");

			int nbRow = dataGrid.RowCount;
			int nbColumn = dataGrid.ColumnCount;
			string line = null;
			for(int i=0; i<nbRow ; i++)
			{
				if(dataGrid.Rows[i].Cells[0].Value != null)
				{
					line = dataGrid.Rows[i].Cells[0].Value.ToString()+",";
				}
				if(dataGrid.Rows[i].Cells[0].Value == null)
				{
					line = ",";
				}
				line = line+dataGrid.Rows[i].Cells[1].Value.ToString()+",";
				if(dataGrid.Rows[i].Cells[2].Value != null)
				{
					line = line+dataGrid.Rows[i].Cells[2].Value.ToString()+",";
				}
				if(dataGrid.Rows[i].Cells[2].Value == null)
				{
					line = line+",";
				}
				line = line+dataGrid.Rows[i].Cells[3].Value.ToString()+",";
				line = line+dataGrid.Rows[i].Cells[4].Value.ToString()+",";
				line = line+dataGrid.Rows[i].Cells[5].Value.ToString()+",";
				if(dataGrid.Rows[i].Cells[6].Value != null)
				{
					// Semicolons in the feature text become " _ " before the comma is appended.
					line = line+dataGrid.Rows[i].Cells[6].Value.ToString().Replace(";", " _ ")+",";
				}
				if(dataGrid.Rows[i].Cells[6].Value == null)
				{
					line = line+",";
				}
				// MW is formatted with the invariant culture, so its decimal separator is always
				// '.'. A culture that writes decimals with ',' would otherwise add an extra field
				// to the line.
				line = line+Convert.ToString(dataGrid.Rows[i].Cells[7].Value, CultureInfo.InvariantCulture)+",";
				line = line+dataGrid.Rows[i].Cells[8].Value.ToString()+",";
				line = line+dataGrid.Rows[i].Cells[9].Value.ToString()+",";
				line = line+dataGrid.Rows[i].Cells[10].Value.ToString();
				recorder.WriteLine(line);
			}
			recorder.Close();
			recorder.Dispose();
		}
		/******************************************************/
		public void Save_DataSet_CSV(String csvPath, ref DataSet dataSet)
		{
			FileStream fs = new FileStream(csvPath, FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.WriteLine("Previous_AA,Sequence,Next_AA,Length,Hit(s),Miscleavage(s),Feature(s),MW,Start,Prot_Length,Accession");

			// The unfiltered form of Save_DataGrid_CSV. It reads the raw SearchResult columns and
			// maps them into the same eleven-column header: 1, 2, 3, 4, 12, 13, 14, 7, 11, the
			// protein length, then 0.
			int nbRow = dataSet.Tables["SearchResult"].Rows.Count;
			string line = null;
			for(int i=0; i<nbRow ; i++)
			{
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[1] != null)
				{
					line = dataSet.Tables["SearchResult"].Rows[i].ItemArray[1].ToString()+",";
				}
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[1] == null)
				{
					line = ",";
				}
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[2].ToString()+",";
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[3] != null)
				{
					line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[3].ToString()+",";
				}
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[3] == null)
				{
					line = line+",";
				}
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[4].ToString()+",";
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[12].ToString()+",";
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[13].ToString()+",";
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[14] != null)
				{
					line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[14].ToString().Replace(";", " _ ")+",";
				}
				if(dataSet.Tables["SearchResult"].Rows[i].ItemArray[14] == null)
				{
					line = line+",";
				}
				line = line+Convert.ToString(dataSet.Tables["SearchResult"].Rows[i].ItemArray[7], CultureInfo.InvariantCulture)+",";
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[11].ToString()+",";
				// Protein length comes from the first ProtResult row, so it is repeated on every
				// line.
				line = line+dataSet.Tables["ProtResult"].Rows[0].ItemArray[6].ToString()+",";
				line = line+dataSet.Tables["SearchResult"].Rows[i].ItemArray[0].ToString();
				recorder.WriteLine(line);
			}
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
/******************************************************/
		public void Save_xeno_DataGrid_CSV(string folder_csv, string acc_xeno, ref DataGridView dataGrid)
		{
			// Each Get_Taxonomy call opens one database to read its taxonomy, and both names go
			// into the file name and header.
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);

			// folder_csv is joined directly, so it must end with a path separator. For folder
			// "C:\out\", accession "P12345" and taxonomies Human and Mouse, the file is
			// C:\out\P12345(Human)_vs_Mouse_FILTERED.csv.
			string path_csv = folder_csv + acc_xeno+"("+taxo_Interest_DB+")_vs_"+taxo_Bkgrd_DB+"_FILTERED.csv";

			FileStream fs = new FileStream(path_csv, FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.WriteLine(taxo_Interest_DB+"_Acc.,"+taxo_Interest_DB+"_Prev.aa,"+
								taxo_Interest_DB+"_Seq.,"+taxo_Interest_DB+"_Next.aa,"+
								taxo_Interest_DB+"_Len.,"+taxo_Interest_DB+"_MZ_mono.,"+
								taxo_Interest_DB+"_MZ_di.,"+taxo_Interest_DB+"_Start.,"+
								taxo_Interest_DB+"_Miscleavage(s),"+
								taxo_Interest_DB+"_Hit(s),"+taxo_Interest_DB+"_Feat.,"+
								taxo_Bkgrd_DB+"_Hit(s),"+taxo_Bkgrd_DB+"_Acc.,Pep_Len.,Pep_C,Pep_M,Pep_W");

			int nbRow = dataGrid.RowCount;
			string line = null;
			for(int i=0; i<nbRow ; i++)
			{
				// Expects the seventeen columns built by Create_Xeno_PeptideList, in its order.
				// Any null cell throws on ToString.
				line = dataGrid.Rows[i].Cells[0].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[1].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[2].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[3].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[4].Value.ToString()+",";
				// The two m/z values are formatted with the invariant culture so that a decimal
				// comma never splits them into two fields.
				line = line + Convert.ToString(dataGrid.Rows[i].Cells[5].Value, CultureInfo.InvariantCulture)+",";
				line = line + Convert.ToString(dataGrid.Rows[i].Cells[6].Value, CultureInfo.InvariantCulture)+",";
				line = line + dataGrid.Rows[i].Cells[7].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[8].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[9].Value.ToString()+",";
				// Semicolons in the feature text become " _ ".
				line = line + (dataGrid.Rows[i].Cells[10].Value.ToString().Replace(";", " _ "))+",";
				line = line + dataGrid.Rows[i].Cells[11].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[12].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[13].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[14].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[15].Value.ToString()+",";
				line = line + dataGrid.Rows[i].Cells[16].Value.ToString();
				recorder.WriteLine(line);
			}
			recorder.Close();
			recorder.Dispose();
		}
/******************************************************/
		public void Save_xeno_DataSet_CSV(string folder_csv, string acc_xeno, ref DataSet dataSet)
		{
			// Same output as Save_xeno_DataGrid_CSV, without the _FILTERED suffix. It reads every
			// row of the "searchResults" table from Create_Xeno_PeptideList, with no filtering.
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);

			string path_csv = folder_csv + acc_xeno+"("+taxo_Interest_DB+")_vs_"+taxo_Bkgrd_DB+".csv";

			FileStream fs = new FileStream(path_csv, FileMode.Create, FileAccess.Write);
			StreamWriter recorder = new StreamWriter(fs);
			recorder.WriteLine(taxo_Interest_DB+"_Acc.,"+taxo_Interest_DB+"_Prev.aa,"+
								taxo_Interest_DB+"_Seq.,"+taxo_Interest_DB+"_Next.aa,"+
								taxo_Interest_DB+"_Len.,"+taxo_Interest_DB+"_MZ_mono.,"+
								taxo_Interest_DB+"_MZ_di.,"+taxo_Interest_DB+"_Start.,"+
								taxo_Interest_DB+"_Miscleavage(s),"+
								taxo_Interest_DB+"_Hit(s),"+taxo_Interest_DB+"_Feat.,"+
								taxo_Bkgrd_DB+"_Hit(s),"+taxo_Bkgrd_DB+"_Acc.,Pep_Len.,Pep_C,Pep_M,Pep_W");

			int nbRow = dataSet.Tables["searchResults"].Rows.Count;
			string line = null;
			for(int i=0; i<nbRow ; i++)
			{
				line = dataSet.Tables["searchResults"].Rows[i].ItemArray[0].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[1].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[3].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString()+",";
				line = line + Convert.ToString(dataSet.Tables["searchResults"].Rows[i].ItemArray[5], CultureInfo.InvariantCulture)+",";
				line = line + Convert.ToString(dataSet.Tables["searchResults"].Rows[i].ItemArray[6], CultureInfo.InvariantCulture)+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[7].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[8].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[9].ToString()+",";
				line = line + (dataSet.Tables["searchResults"].Rows[i].ItemArray[10].ToString().Replace(";", " _ "))+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[11].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[12].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[13].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[14].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[15].ToString()+",";
				line = line + dataSet.Tables["searchResults"].Rows[i].ItemArray[16].ToString();
				recorder.WriteLine(line);
			}
			recorder.Close();
			recorder.Dispose();
		}
		/******************************************************/
		public void Produce_Xeno_PeptideList_batch(ref string folder_csv)
		{
			// For each accession in xeno_List_ProtID, loads its peptides from the database of
			// interest and counts each peptide's hits in the background digest. It then writes one
			// CSV per accession into folder_csv. The DataSet and lists are created anew for each
			// accession, so nothing carries over between proteins.
			SQLiteConnection cnx;

			SQLiteCommand cmd;

			DataSet dataSet;

			SQLiteDataAdapter dataAdapter;
///////////////////////
			List<int> missCindxList;
			bool missCunique = false;
			List<SeqAccHits> List_SeqHitAcc;
			Digest_Seq digest_MissC;
////////////////////////			
			foreach(string acc in this.xeno_List_ProtID)
			{
				// A new connection is opened for each accession and closed before the digest work
				// starts.
				cnx = new SQLiteConnection("Data Source="+xeno_intereset_Proteome_path);

				cmd = new SQLiteCommand();

				dataSet = new DataSet();

				cnx.Open();
				dataAdapter = new SQLiteDataAdapter();
				cmd.Connection = cnx;

				cmd = cnx.CreateCommand();
				cmd.CommandText = "SELECT * FROM PeptideList WHERE Accession=@acc";
				cmd.Parameters.AddWithValue("@acc", acc);
				dataAdapter.SelectCommand = cmd;
									
				dataAdapter.Fill(dataSet, "Ref_Proteome");
				cmd.Dispose();
				cnx.Close(); 
///////////////////////////////
				missCindxList = new List<int>();
				missCunique = false;

				List_SeqHitAcc = new List<SeqAccHits>();

				// List_SeqHitAcc gets one entry per peptide row, in the same order, so
				// List_SeqHitAcc[i] later matches row i. The same pass collects the distinct
				// values of column 4 into missCindxList, adding a value only if no earlier entry
				// equals it. Values 9, 12, 9, 15 give [9, 12, 15].
				for(int i=0; i<dataSet.Tables["Ref_Proteome"].Rows.Count;i++)
				{
					List_SeqHitAcc.Add(new SeqAccHits(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));

					foreach(int index in missCindxList)
					{
						if(int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == index)
						{
							missCunique = true;
							break;
						}
					}
					if(!missCunique)
					{
						missCindxList.Add(int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
					}
					missCunique = false;
				}	

		// After sorting, the first entry is the lowest value and the last is the highest, which
		// the window bounds below rely on.
		missCindxList.Sort();

		digest_MissC = new Digest_Seq();

		// Up to ten distinct values: the digest is populated once per value and checked in one
		// pass with the overload that takes every entry. With no peptides the list is empty,
		// nothing is populated, and the check runs over an empty list.
		if(missCindxList.Count <= 10)
		{
			foreach(int index in missCindxList)
			{
				digest_MissC.Populate_from_DBD_X_indx(this.xeno_background_Proteome_folder, index);
			}
			Check_unicity(ref List_SeqHitAcc, ref digest_MissC);
			digest_MissC.Dispose();
			// The digest is disposed and a collection forced before the next digest is built, so
			// at most one populated digest is alive at a time.
			GC.Collect();
		}
		else if(missCindxList[0] >= 5 && missCindxList[missCindxList.Count-1] <= 25)
		{
			// More than ten values, all between 5 and 25: two fixed windows, 5–15 and 16–25, each
			// in a fresh digest. Between them they cover every value in that range once.
			digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 5, 15);
			Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 5, 15);
			digest_MissC.Dispose();
			GC.Collect();
				
			digest_MissC = new Digest_Seq();
			digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 16, 25);
			Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 16, 25);
			digest_MissC.Dispose();
			GC.Collect();
		}
		else
		{
			// Otherwise, windows of eleven consecutive values from the lowest upward. With low 3
			// and high 40 the loop covers 3–13, 14–24 and 25–35, stops at i = 36 because 36 is not
			// below 30, and the tail window covers 36–40.
			int lowIndex = missCindxList[0];
			int highIndex = missCindxList[missCindxList.Count-1];
			
			int i = lowIndex; 
			for(; i<highIndex-10; i=i+11)
			{
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, i+10);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, i+10);
				digest_MissC.Dispose();
				GC.Collect();
	
				digest_MissC = new Digest_Seq();
			}	
			// The tail window takes what the loop left. It runs whenever i has not passed
			// highIndex, and its upper bound is highIndex itself.
			if(i <= highIndex)
			{
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, highIndex);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, highIndex);
				digest_MissC.Dispose();
				GC.Collect();
			}
		}

/*********************************************************************/
	string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
	string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);
	// The header has seventeen columns: eleven from the database of interest, two for the
	// background, and the four flags.
	string output_csv = taxo_Interest_DB+"_Acc.,"+taxo_Interest_DB+"_Prev.aa,"+
			taxo_Interest_DB+"_Seq.,"+taxo_Interest_DB+"_Next.aa,"+
			taxo_Interest_DB+"_Len.,"+taxo_Interest_DB+"_MZ_mono.,"+
			taxo_Interest_DB+"_MZ_di.,"+taxo_Interest_DB+"_Start.,"+
			taxo_Interest_DB+"_Miscleavage(s),"+
			taxo_Interest_DB+"_Hit(s),"+taxo_Interest_DB+"_Feat.,"+
			taxo_Bkgrd_DB+"_Hit(s),"+taxo_Bkgrd_DB+"_Acc.,Pep_Len.,Pep_C,Pep_M,Pep_W"+System.Environment.NewLine;

		// Row i of the table is paired with List_SeqHitAcc[i], which relies on the two being built
		// in the same order. Pep_Len is TRUE when the length lies in the batch limits inclusive.
		// Pep_C, Pep_M and Pep_W test the upper-cased sequence.
		for(int i=0; i<dataSet.Tables["Ref_Proteome"].Rows.Count;i++)
		{
			output_csv = output_csv + acc+","+		//Accession
					dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString()+","+	//Previous_AA
					dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()+","+	//Sequence
					dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString()+","+	//Next_AA
					int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) +","+	//Length
					double.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString()) +","+		//MZ
					double.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString()) +","+		//MZ_di
					int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString()) +","+	//Start
					int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString()) +","+	//Miscleavages
					int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString())+","+	//Hits
					dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString()+","+				//Features
					List_SeqHitAcc[i].Hits.ToString()+"," +		//Hits_othr_proteome
					List_SeqHitAcc[i].Accession.ToString()+"," +		//Hits_othr_proteome_accessions
					((int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= this.xeno_batch_high_Limit && int.Parse(dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= this.xeno_batch_low_Limit) ? "TRUE" : "FALSE") + "," +
					((dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("C") ? "TRUE" : "FALSE") + "," +
					((dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("M") ? "TRUE" : "FALSE") + "," +
					((dataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("W") ? "TRUE" : "FALSE") +
					System.Environment.NewLine;
		}
	// As in Save_xeno_DataSet_CSV, the file is named accession(interest)_vs_background.csv, joined
	// directly onto folder_csv, and an existing file of that name is replaced.
	string path_csv = folder_csv + acc+"("+taxo_Interest_DB+")_vs_"+taxo_Bkgrd_DB+".csv";
	FileStream fs = new FileStream(path_csv, FileMode.Create, FileAccess.Write);
	StreamWriter recorder = new StreamWriter(fs);
	// The text already ends with a line break, so WriteLine leaves one empty line at the end of
	// the file.
	recorder.WriteLine(output_csv);
	recorder.Close();
	recorder.Dispose();
		}
	}
/******************************************************/
		public string Get_Taxonomy(string db_path)
		{
/////////////////////////////////////
			string taxonomy = null;
			// Opens db_path, reads DB_Information and returns column 0 of its first row. An empty
			// table throws. Each call opens the file again.
			SQLiteConnection cnxref = new SQLiteConnection("Data Source="+db_path);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet dataSetRef = new DataSet();

			cnxref.Open();
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnxref;

			cmd = cnxref.CreateCommand();
			cmd.CommandText = "SELECT * FROM DB_Information";
			dataAdapter.SelectCommand = cmd;
									
			dataAdapter.Fill(dataSetRef, "Infos");
			cmd.Dispose();
			cnxref.Close(); 

			
/*******************************************************/
			taxonomy = dataSetRef.Tables["Infos"].Rows[0].ItemArray[0].ToString();

			return taxonomy;
		}
/******************************************************/
/******************************************************/
		public void Create_Xeno_PeptideList(ref string accession, ref DataSet dataSet)
		{
			// The single-accession form of the batch run. Peptide loading and windowed hit
			// counting are the same, but the result is returned in dataSet as one typed table
			// named searchResults instead of being written to a file. Display_Xeno_PeptideList and
			// Save_xeno_DataSet_CSV read that table by column position.
			SQLiteConnection cnx = new SQLiteConnection("Data Source="+xeno_intereset_Proteome_path);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet pepDataSet = new DataSet();

			cnx.Open();
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

			cmd = cnx.CreateCommand();
			cmd.CommandText = "SELECT * FROM PeptideList WHERE Accession=@acc";
			cmd.Parameters.AddWithValue("@acc", accession);
			dataAdapter.SelectCommand = cmd;
									
			dataAdapter.Fill(pepDataSet, "Ref_Proteome");
			cmd.Dispose();
			cnx.Close(); 
///////////////////////////////
			List<int> missCindxList;
			bool missCunique;
			missCindxList = new List<int>();
			missCunique = false;

			List<SeqAccHits> List_SeqHitAcc;
			List_SeqHitAcc = new List<SeqAccHits>();

			// As in the batch run, entry i matches peptide row i, and column 4 values are gathered
			// without duplicates to choose the digest windows.
			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				List_SeqHitAcc.Add(new SeqAccHits(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));

				foreach(int index in missCindxList)
				{
					if(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == index)
					{
						missCunique = true;
						break;
					}
				}
				if(!missCunique)
				{
					missCindxList.Add(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
				}
				missCunique = false;
			}	

			missCindxList.Sort();

			Digest_Seq digest_MissC = new Digest_Seq();

			// Window choice is the same as in the batch run: per value for up to ten values, the
			// fixed 5–15 and 16–25 windows when all values lie in 5..25, and eleven-value steps
			// otherwise.
			if(missCindxList.Count <= 10)
			{
				foreach(int index in missCindxList)
				{
					digest_MissC.Populate_from_DBD_X_indx(this.xeno_background_Proteome_folder, index);	
				}
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else if(missCindxList[0] >= 5 && missCindxList[missCindxList.Count-1] <= 25)
			{
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 5, 15);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 5, 15);
				digest_MissC.Dispose();
				GC.Collect();
				
				digest_MissC = new Digest_Seq();
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 16, 25);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 16, 25);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else
			{
				int lowIndex = missCindxList[0];
				int highIndex = missCindxList[missCindxList.Count-1];
			
				int i = lowIndex; 
				for(; i<highIndex-10; i=i+11)
				{
						digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, i+10);
						Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, i+10);
						digest_MissC.Dispose();
						GC.Collect();
	
						digest_MissC = new Digest_Seq();
				}	
				if(i <= highIndex)
				{
					digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, highIndex);
					Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, highIndex);
					digest_MissC.Dispose();
					GC.Collect();
				}
			}
///////////////////////////////
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);
			
			// Column positions here are what readers of this table use: 0 accession, 1 previous
			// residue, 2 sequence, 3 next residue, 4 length, 5 and 6 m/z, 7 start, 8 miscleavages,
			// 9 hits, 10 features, 11 and 12 background hits and accessions, and 13 to 16 the
			// flags. Names carry taxonomies and change between databases, which is why readers use
			// positions.
			DataTable searchResults = new System.Data.DataTable("searchResults");
			
			DataColumn Xeno_accession = new DataColumn(taxo_Interest_DB+"_Acc.");
			Xeno_accession.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_accession);

			DataColumn Xeno_previous_AA = new DataColumn(taxo_Interest_DB+"_Prev.aa");
			Xeno_previous_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_previous_AA);

			DataColumn Xeno_sequence = new DataColumn(taxo_Interest_DB+"_Seq.");
			Xeno_sequence.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_sequence);

			DataColumn Xeno_next_AA = new DataColumn(taxo_Interest_DB+"_Next.aa");
			Xeno_next_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_next_AA);

			DataColumn Xeno_length = new DataColumn(taxo_Interest_DB+"_Len.");
			Xeno_length.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_length);

			DataColumn Xeno_MZ_mono = new DataColumn(taxo_Interest_DB+"_MZ_mono.");
			Xeno_MZ_mono.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_mono);

			DataColumn Xeno_MZ_di = new DataColumn(taxo_Interest_DB+"_MZ_di.");
			Xeno_MZ_di.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_di);

			DataColumn Xeno_start = new DataColumn(taxo_Interest_DB+"_Start.");
			Xeno_start.DataType = Type.GetType("System.Int32"); 
			searchResults.Columns.Add(Xeno_start);

			DataColumn Xeno_missc = new DataColumn(taxo_Interest_DB+"_Miscleavage(s)");
			Xeno_missc.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_missc);

			DataColumn Xeno_hitNbr = new DataColumn(taxo_Interest_DB+"_Hit(s)");
			Xeno_hitNbr.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_hitNbr);

			DataColumn Xeno_feature = new DataColumn(taxo_Interest_DB+"_Feat.");
			Xeno_feature.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_feature);

			// The background column names end in "_(BkGrd)". The CSV headers written elsewhere use
			// the plain "_Hit(s)" and "_Acc." forms.
			DataColumn Xeno_bkgrd_hit = new DataColumn(taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)");
			Xeno_bkgrd_hit.DataType = Type.GetType("System.Int16");
			searchResults.Columns.Add(Xeno_bkgrd_hit);

			DataColumn Xeno_bkgrd_acc = new DataColumn(taxo_Bkgrd_DB+"_Acc._(BkGrd)");
			Xeno_bkgrd_acc.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_bkgrd_acc);

			DataColumn Xeno_pepLen = new DataColumn("Pep_Len.");
			Xeno_pepLen.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepLen);

			DataColumn Xeno_pepC = new DataColumn("Pep_C");
			Xeno_pepC.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepC);

			DataColumn Xeno_pepM = new DataColumn("Pep_M");
			Xeno_pepM.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepM);

			DataColumn Xeno_pepW = new DataColumn("Pep_W");
			Xeno_pepW.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepW);
			////////////////////////////////////////////////
			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				DataRow row = searchResults.NewRow();
				row[taxo_Interest_DB+"_Acc."] =  accession;
				row[taxo_Interest_DB+"_Prev.aa"] = pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString();
				row[taxo_Interest_DB+"_Seq."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString();
				row[taxo_Interest_DB+"_Next.aa"] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString();
				row[taxo_Interest_DB+"_Len."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString());
				row[taxo_Interest_DB+"_MZ_mono."] =  double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString());
				row[taxo_Interest_DB+"_MZ_di."] = double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString());
				row[taxo_Interest_DB+"_Start."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString());
				row[taxo_Interest_DB+"_Miscleavage(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString());
				row[taxo_Interest_DB+"_Hit(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString());
				row[taxo_Interest_DB+"_Feat."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString();
				// The hit count is assigned as text and converted to Int16 by the row. The "TRUE"
				// and "FALSE" strings below are likewise converted to the Boolean column type on
				// assignment.
				row[taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)"] =  List_SeqHitAcc[i].Hits.ToString();
				row[taxo_Bkgrd_DB+"_Acc._(BkGrd)"] =  List_SeqHitAcc[i].Accession.ToString();
				row["Pep_Len."] = ((int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= this.xeno_batch_high_Limit && int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= this.xeno_batch_low_Limit) ? "TRUE" : "FALSE");
				row["Pep_C"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("C") ? "TRUE" : "FALSE");
				row["Pep_M"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("M") ? "TRUE" : "FALSE");
				row["Pep_W"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("W") ? "TRUE" : "FALSE");
				searchResults.Rows.Add(row);
			}
			// A new DataSet is returned through the ref parameter, and the caller's previous set
			// is left as it was.
			dataSet = new DataSet();
			dataSet.Tables.Add(searchResults);
		}
/******************************************************/
		public void Display_Xeno_PeptideList(ref DataSet dataSet, ref DataGridView dataGrid, ref SearchFilters searchFilters, ref Label lbl_Info)
		{	
			/////
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);
			/////

			DataTable searchResults = new System.Data.DataTable("searchResults");
			
			DataColumn Xeno_accession = new DataColumn(taxo_Interest_DB+"_Acc.");
			Xeno_accession.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_accession);

			DataColumn Xeno_previous_AA = new DataColumn(taxo_Interest_DB+"_Prev.aa");
			Xeno_previous_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_previous_AA);

			DataColumn Xeno_sequence = new DataColumn(taxo_Interest_DB+"_Seq.");
			Xeno_sequence.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_sequence);

			DataColumn Xeno_next_AA = new DataColumn(taxo_Interest_DB+"_Next.aa");
			Xeno_next_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_next_AA);

			DataColumn Xeno_length = new DataColumn(taxo_Interest_DB+"_Len.");
			Xeno_length.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_length);

			DataColumn Xeno_MZ_mono = new DataColumn(taxo_Interest_DB+"_MZ_mono.");
			Xeno_MZ_mono.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_mono);

			DataColumn Xeno_MZ_di = new DataColumn(taxo_Interest_DB+"_MZ_di.");
			Xeno_MZ_di.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_di);

			DataColumn Xeno_start = new DataColumn(taxo_Interest_DB+"_Start.");
			Xeno_start.DataType = Type.GetType("System.Int32"); 
			searchResults.Columns.Add(Xeno_start);

			DataColumn Xeno_missc = new DataColumn(taxo_Interest_DB+"_Miscleavage(s)");
			Xeno_missc.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_missc);

			DataColumn Xeno_hitNbr = new DataColumn(taxo_Interest_DB+"_Hit(s)");
			Xeno_hitNbr.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_hitNbr);

			DataColumn Xeno_feature = new DataColumn(taxo_Interest_DB+"_Feat.");
			Xeno_feature.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_feature);

			DataColumn Xeno_bkgrd_hit = new DataColumn(taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)");
			Xeno_bkgrd_hit.DataType = Type.GetType("System.Int16");
			searchResults.Columns.Add(Xeno_bkgrd_hit);

			DataColumn Xeno_bkgrd_acc = new DataColumn(taxo_Bkgrd_DB+"_Acc._(BkGrd)");
			Xeno_bkgrd_acc.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_bkgrd_acc);

			DataColumn Xeno_pepLen = new DataColumn("Pep_Len.");
			Xeno_pepLen.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepLen);

			DataColumn Xeno_pepC = new DataColumn("Pep_C");
			Xeno_pepC.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepC);

			DataColumn Xeno_pepM = new DataColumn("Pep_M");
			Xeno_pepM.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepM);

			DataColumn Xeno_pepW = new DataColumn("Pep_W");
			Xeno_pepW.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepW);

			for(int i=0; i<dataSet.Tables["searchResults"].Rows.Count;i++)
			{
				// All limits are inclusive, on length (4), miscleavages (8), hits (9) and
				// background hits (11). With size 8..20, miscleavage limit 1, hit limit 1 and
				// background limit 0, a 10-residue peptide with 0, 1 and 0 stays. The same peptide
				// with one background hit is dropped.
				if(int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString()) >= searchFilters.pepSizeLowLimit && 
					int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString()) <= searchFilters.pepSizeHighLimit &&
					int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[8].ToString()) <= searchFilters.missC_Limit &&
					int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[9].ToString()) <= searchFilters.hitLimit &&
					int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[11].ToString()) <= searchFilters.xeno_bkgrd_hitLimit)
				{
				// As in Search_DisplayResults, the residue filters are case-sensitive tests on the
				// sequence, and each applies only when its flag is set.
				if(!(dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString().Contains("C") && searchFilters.no_Cysteine))
					{
						if(!(dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString().Contains("M") && searchFilters.no_Methionine))
						{
							if(!(dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString().Contains("W") && searchFilters.no_Tryptophan))
							{
								DataRow row = searchResults.NewRow();
								row[taxo_Interest_DB+"_Acc."] = dataSet.Tables["searchResults"].Rows[i].ItemArray[0].ToString();
								row[taxo_Interest_DB+"_Prev.aa"] = dataSet.Tables["searchResults"].Rows[i].ItemArray[1].ToString();
								row[taxo_Interest_DB+"_Seq."] = dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString();
								row[taxo_Interest_DB+"_Next.aa"] = dataSet.Tables["searchResults"].Rows[i].ItemArray[3].ToString();
								row[taxo_Interest_DB+"_Len."] = int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString());
								row[taxo_Interest_DB+"_MZ_mono."] = double.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[5].ToString());
								row[taxo_Interest_DB+"_MZ_di."] = double.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[6].ToString());
								row[taxo_Interest_DB+"_Start."] = int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[7].ToString());
								row[taxo_Interest_DB+"_Miscleavage(s)"] = int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[8].ToString());
								row[taxo_Interest_DB+"_Hit(s)"] = int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[9].ToString());
								row[taxo_Interest_DB+"_Feat."] = dataSet.Tables["searchResults"].Rows[i].ItemArray[10].ToString();
								row[taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)"] =  dataSet.Tables["searchResults"].Rows[i].ItemArray[11].ToString();
								row[taxo_Bkgrd_DB+"_Acc._(BkGrd)"] =  dataSet.Tables["searchResults"].Rows[i].ItemArray[12].ToString();
								// The flags are computed again from the current batch limits
								// instead of being copied, so changed limits show here without a
								// new lookup.
								row["Pep_Len."] = ((int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString()) <= this.xeno_batch_high_Limit && int.Parse(dataSet.Tables["searchResults"].Rows[i].ItemArray[4].ToString()) >= this.xeno_batch_low_Limit) ? "TRUE" : "FALSE");
								row["Pep_C"] = ((dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("C") ? "TRUE" : "FALSE");
								row["Pep_M"] = ((dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("M") ? "TRUE" : "FALSE");
								row["Pep_W"] = ((dataSet.Tables["searchResults"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("W") ? "TRUE" : "FALSE");
								searchResults.Rows.Add(row);
							} 
						}
					} 
				}
			}
			dataGrid.DataSource = searchResults;
			dataGrid.Refresh();
	
			// The label shows kept rows against all rows, for example "8 Peptide(s) (/30)".
			lbl_Info.Text = (searchResults.Rows.Count) +" Peptide(s)"+" (/"+dataSet.Tables["searchResults"].Rows.Count+")";
		}
/******************************************************/
/******************************************************/		
		/******************************************************/
		public void OLD_Produce_Xeno_PeptideList(ref DataGridView dataGrid, ref string accession)
		{
		// Does the same work as Create_Xeno_PeptideList but binds the table straight to dataGrid
		// and keeps no DataSet. Applying a filter later therefore needs the whole lookup and hit
		// count again.
		SQLiteConnection cnx = new SQLiteConnection("Data Source="+xeno_intereset_Proteome_path);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet pepDataSet = new DataSet();

			cnx.Open();
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

			cmd = cnx.CreateCommand();
			cmd.CommandText = "SELECT * FROM PeptideList WHERE Accession=@acc";
			cmd.Parameters.AddWithValue("@acc", accession);
			dataAdapter.SelectCommand = cmd;
									
			dataAdapter.Fill(pepDataSet, "Ref_Proteome");

			cmd.Dispose();
			cnx.Close(); 
///////////////////////////////
			List<int> missCindxList;
			bool missCunique;
			missCindxList = new List<int>();
			missCunique = false;

			List<SeqAccHits> List_SeqHitAcc;
			List_SeqHitAcc = new List<SeqAccHits>();

			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				List_SeqHitAcc.Add(new SeqAccHits(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));

				foreach(int index in missCindxList)
				{
					if(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == index)
					{
						missCunique = true;
						break;
					}
				}
				if(!missCunique)
				{
					missCindxList.Add(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
				}
				missCunique = false;
			}	

			missCindxList.Sort();

			Digest_Seq digest_MissC = new Digest_Seq();

			if(missCindxList.Count <= 10)
			{
				foreach(int index in missCindxList)
				{
					digest_MissC.Populate_from_DBD_X_indx(this.xeno_background_Proteome_folder, index);	
				}
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else if(missCindxList[0] >= 5 && missCindxList[missCindxList.Count-1] <= 25)
			{
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 5, 15);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 5, 15);
				digest_MissC.Dispose();
				GC.Collect();

				digest_MissC = new Digest_Seq();
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 16, 25);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC,16, 25);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else
			{
				int lowIndex = missCindxList[0];
				int highIndex = missCindxList[missCindxList.Count-1];
			
				int i = lowIndex; 
				for(; i<highIndex-10; i=i+11)
				{
						digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, i+10);
						Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, i+10);
						digest_MissC.Dispose();
						GC.Collect();
	
						digest_MissC = new Digest_Seq();
				}	
				if(i <= highIndex)
				{
					digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, highIndex);
					Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, highIndex);
					digest_MissC.Dispose();
					GC.Collect();
				}
			}
///////////////////////////////
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);

			DataTable searchResults = new System.Data.DataTable("searchResults");
			
			DataColumn Xeno_accession = new DataColumn(taxo_Interest_DB+"_Acc.");
			Xeno_accession.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_accession);

			DataColumn Xeno_previous_AA = new DataColumn(taxo_Interest_DB+"_Prev.aa");
			Xeno_previous_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_previous_AA);

			DataColumn Xeno_sequence = new DataColumn(taxo_Interest_DB+"_Seq.");
			Xeno_sequence.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_sequence);

			DataColumn Xeno_next_AA = new DataColumn(taxo_Interest_DB+"_Next.aa");
			Xeno_next_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_next_AA);

			DataColumn Xeno_length = new DataColumn(taxo_Interest_DB+"_Len.");
			Xeno_length.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_length);

			DataColumn Xeno_MZ_mono = new DataColumn(taxo_Interest_DB+"_MZ_mono.");
			Xeno_MZ_mono.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_mono);

			DataColumn Xeno_MZ_di = new DataColumn(taxo_Interest_DB+"_MZ_di.");
			Xeno_MZ_di.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_di);

			DataColumn Xeno_start = new DataColumn(taxo_Interest_DB+"_Start.");
			Xeno_start.DataType = Type.GetType("System.Int32"); 
			searchResults.Columns.Add(Xeno_start);

			DataColumn Xeno_missc = new DataColumn(taxo_Interest_DB+"_Miscleavage(s)");
			Xeno_missc.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_missc);

			DataColumn Xeno_hitNbr = new DataColumn(taxo_Interest_DB+"_Hit(s)");
			Xeno_hitNbr.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_hitNbr);

			DataColumn Xeno_feature = new DataColumn(taxo_Interest_DB+"_Feat.");
			Xeno_feature.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_feature);

			DataColumn Xeno_bkgrd_hit = new DataColumn(taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)");
			Xeno_bkgrd_hit.DataType = Type.GetType("System.Int16");
			searchResults.Columns.Add(Xeno_bkgrd_hit);

			DataColumn Xeno_bkgrd_acc = new DataColumn(taxo_Bkgrd_DB+"_Acc._(BkGrd)");
			Xeno_bkgrd_acc.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_bkgrd_acc);

			DataColumn Xeno_pepLen = new DataColumn("Pep_Len.");
			Xeno_pepLen.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepLen);

			DataColumn Xeno_pepC = new DataColumn("Pep_C");
			Xeno_pepC.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepC);

			DataColumn Xeno_pepM = new DataColumn("Pep_M");
			Xeno_pepM.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepM);

			DataColumn Xeno_pepW = new DataColumn("Pep_W");
			Xeno_pepW.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepW);
			////////////////////////////////////////////////
			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				DataRow row = searchResults.NewRow();
				row[taxo_Interest_DB+"_Acc."] =  accession;
				row[taxo_Interest_DB+"_Prev.aa"] = pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString();
				row[taxo_Interest_DB+"_Seq."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString();
				row[taxo_Interest_DB+"_Next.aa"] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString();
				row[taxo_Interest_DB+"_Len."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString());
				row[taxo_Interest_DB+"_MZ_mono."] =  double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString());
				row[taxo_Interest_DB+"_MZ_di."] = double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString());
				row[taxo_Interest_DB+"_Start."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString());
				row[taxo_Interest_DB+"_Miscleavage(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString());
				row[taxo_Interest_DB+"_Hit(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString());
				row[taxo_Interest_DB+"_Feat."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString();
				row[taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)"] =  List_SeqHitAcc[i].Hits.ToString();
				row[taxo_Bkgrd_DB+"_Acc._(BkGrd)"] =  List_SeqHitAcc[i].Accession.ToString();
				row["Pep_Len."] = ((int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= this.xeno_batch_high_Limit && int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= this.xeno_batch_low_Limit) ? "TRUE" : "FALSE");
				row["Pep_C"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("C") ? "TRUE" : "FALSE");
				row["Pep_M"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("M") ? "TRUE" : "FALSE");
				row["Pep_W"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("W") ? "TRUE" : "FALSE");
				searchResults.Rows.Add(row);
			}
			dataGrid.DataSource = searchResults;
			dataGrid.Refresh();
		}
		/******************************************************/
		public void OLD_Filter_Xeno_PeptideList(ref DataGridView dataGrid, ref string accession, ref SearchFilters searchFilt)
		{
		// Repeats the lookup and hit counting of OLD_Produce_Xeno_PeptideList and adds a row only
		// if it passes the filters that Display_Xeno_PeptideList applies. The filters here read
		// the raw PeptideList positions (4 length, 13 miscleavages, 12 hits) and the counted
		// background hits.
		SQLiteConnection cnx = new SQLiteConnection("Data Source="+xeno_intereset_Proteome_path);

			SQLiteCommand cmd = new SQLiteCommand();

			DataSet pepDataSet = new DataSet();

			cnx.Open();
			SQLiteDataAdapter dataAdapter = new SQLiteDataAdapter();
			cmd.Connection = cnx;

			cmd = cnx.CreateCommand();
			cmd.CommandText = "SELECT * FROM PeptideList WHERE Accession=@acc";
			cmd.Parameters.AddWithValue("@acc", accession);
			dataAdapter.SelectCommand = cmd;
									
			dataAdapter.Fill(pepDataSet, "Ref_Proteome");

			cmd.Dispose();
			cnx.Close(); 
///////////////////////////////
			List<int> missCindxList;
			bool missCunique;
			missCindxList = new List<int>();
			missCunique = false;

			List<SeqAccHits> List_SeqHitAcc;
			List_SeqHitAcc = new List<SeqAccHits>();

			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				List_SeqHitAcc.Add(new SeqAccHits(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString(), 0, null));

				foreach(int index in missCindxList)
				{
					if(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) == index)
					{
						missCunique = true;
						break;
					}
				}
				if(!missCunique)
				{
					missCindxList.Add(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()));
				}
				missCunique = false;
			}	

			missCindxList.Sort();

			Digest_Seq digest_MissC = new Digest_Seq();

			if(missCindxList.Count <= 10)
			{
				foreach(int index in missCindxList)
				{
					digest_MissC.Populate_from_DBD_X_indx(this.xeno_background_Proteome_folder, index);				
				}
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else if(missCindxList[0] >= 5 && missCindxList[missCindxList.Count-1] <= 25)
			{
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 5, 15);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 5, 15);
				digest_MissC.Dispose();
				GC.Collect();
				
				digest_MissC = new Digest_Seq();
				digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, 16, 25);
				Check_unicity(ref List_SeqHitAcc, ref digest_MissC, 16, 25);
				digest_MissC.Dispose();
				GC.Collect();
			}
			else
			{
				int lowIndex = missCindxList[0];
				int highIndex = missCindxList[missCindxList.Count-1];
			
				int i = lowIndex; 
				for(; i<highIndex-10; i=i+11)
				{
						digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, i+10);
						Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, i+10);
						digest_MissC.Dispose();
						GC.Collect();
	
						digest_MissC = new Digest_Seq();
				}	
				if(i <= highIndex)
				{
					digest_MissC.Populate_from_DBD_low_high(this.xeno_background_Proteome_folder, i, highIndex);
					Check_unicity(ref List_SeqHitAcc, ref digest_MissC, i, highIndex);
					digest_MissC.Dispose();
					GC.Collect();
				}
			}
///////////////////////////////
			string taxo_Bkgrd_DB = Get_Taxonomy(this.xeno_background_Proteome_path);
			string taxo_Interest_DB = Get_Taxonomy(this.xeno_intereset_Proteome_path);

			DataTable searchResults = new System.Data.DataTable("searchResults");
			
			DataColumn Xeno_accession = new DataColumn(taxo_Interest_DB+"_Acc.");
			Xeno_accession.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_accession);

			DataColumn Xeno_previous_AA = new DataColumn(taxo_Interest_DB+"_Prev.aa");
			Xeno_previous_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_previous_AA);

			DataColumn Xeno_sequence = new DataColumn(taxo_Interest_DB+"_Seq.");
			Xeno_sequence.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_sequence);

			DataColumn Xeno_next_AA = new DataColumn(taxo_Interest_DB+"_Next.aa");
			Xeno_next_AA.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_next_AA);

			DataColumn Xeno_length = new DataColumn(taxo_Interest_DB+"_Len.");
			Xeno_length.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_length);

			DataColumn Xeno_MZ_mono = new DataColumn(taxo_Interest_DB+"_MZ_mono.");
			Xeno_MZ_mono.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_mono);

			DataColumn Xeno_MZ_di = new DataColumn(taxo_Interest_DB+"_MZ_di.");
			Xeno_MZ_di.DataType = Type.GetType("System.Double"); 		
			searchResults.Columns.Add(Xeno_MZ_di);

			DataColumn Xeno_start = new DataColumn(taxo_Interest_DB+"_Start.");
			Xeno_start.DataType = Type.GetType("System.Int32"); 
			searchResults.Columns.Add(Xeno_start);

			DataColumn Xeno_missc = new DataColumn(taxo_Interest_DB+"_Miscleavage(s)");
			Xeno_missc.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_missc);

			DataColumn Xeno_hitNbr = new DataColumn(taxo_Interest_DB+"_Hit(s)");
			Xeno_hitNbr.DataType = Type.GetType("System.Int16"); 
			searchResults.Columns.Add(Xeno_hitNbr);

			DataColumn Xeno_feature = new DataColumn(taxo_Interest_DB+"_Feat.");
			Xeno_feature.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_feature);

			DataColumn Xeno_bkgrd_hit = new DataColumn(taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)");
			Xeno_bkgrd_hit.DataType = Type.GetType("System.Int16");
			searchResults.Columns.Add(Xeno_bkgrd_hit);

			DataColumn Xeno_bkgrd_acc = new DataColumn(taxo_Bkgrd_DB+"_Acc._(BkGrd)");
			Xeno_bkgrd_acc.DataType = Type.GetType("System.String");
			searchResults.Columns.Add(Xeno_bkgrd_acc);

			DataColumn Xeno_pepLen = new DataColumn("Pep_Len.");
			Xeno_pepLen.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepLen);

			DataColumn Xeno_pepC = new DataColumn("Pep_C");
			Xeno_pepC.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepC);

			DataColumn Xeno_pepM = new DataColumn("Pep_M");
			Xeno_pepM.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepM);

			DataColumn Xeno_pepW = new DataColumn("Pep_W");
			Xeno_pepW.DataType = Type.GetType("System.Boolean");
			searchResults.Columns.Add(Xeno_pepW);
			////////////////////////////////////////////////
			for(int i=0; i<pepDataSet.Tables["Ref_Proteome"].Rows.Count;i++)
			{
				// The raw rows and List_SeqHitAcc share index i, so the background hit limit can
				// be tested before any row is built.
				if(int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= searchFilt.pepSizeLowLimit && 
					int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= searchFilt.pepSizeHighLimit &&
					int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString()) <= searchFilt.missC_Limit &&
					int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString()) <= searchFilt.hitLimit &&
					List_SeqHitAcc[i].Hits <= searchFilt.xeno_bkgrd_hitLimit)
				{
				if(!(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Contains("C") && searchFilt.no_Cysteine))
					{
						if(!(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Contains("M") && searchFilt.no_Methionine))
						{
							if(!(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString().Contains("W") && searchFilt.no_Tryptophan))
							{
								DataRow row = searchResults.NewRow();
								row[taxo_Interest_DB+"_Acc."] =  accession;
								row[taxo_Interest_DB+"_Prev.aa"] = pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[1].ToString();
								row[taxo_Interest_DB+"_Seq."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString();
								row[taxo_Interest_DB+"_Next.aa"] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[3].ToString();
								row[taxo_Interest_DB+"_Len."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString());
								row[taxo_Interest_DB+"_MZ_mono."] =  double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[7].ToString());
								row[taxo_Interest_DB+"_MZ_di."] = double.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[8].ToString());
								row[taxo_Interest_DB+"_Start."] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[11].ToString());
								row[taxo_Interest_DB+"_Miscleavage(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[13].ToString());
								row[taxo_Interest_DB+"_Hit(s)"] =  int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[12].ToString());
								row[taxo_Interest_DB+"_Feat."] =  pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[14].ToString();
								row[taxo_Bkgrd_DB+"_Hit(s)_(BkGrd)"] =  List_SeqHitAcc[i].Hits.ToString();
								row[taxo_Bkgrd_DB+"_Acc._(BkGrd)"] =  List_SeqHitAcc[i].Accession.ToString();
								row["Pep_Len."] = ((int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) <= this.xeno_batch_high_Limit && int.Parse(pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[4].ToString()) >= this.xeno_batch_low_Limit) ? "TRUE" : "FALSE");
								row["Pep_C"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("C") ? "TRUE" : "FALSE");
								row["Pep_M"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("M") ? "TRUE" : "FALSE");
								row["Pep_W"] = ((pepDataSet.Tables["Ref_Proteome"].Rows[i].ItemArray[2].ToString()).ToUpper().Contains("W") ? "TRUE" : "FALSE");
								searchResults.Rows.Add(row); 
							} 
						}
					} 
				}
			}
			dataGrid.DataSource = searchResults;
			dataGrid.Refresh();
		}
		/******************************************************/
		public void Compare_Lists(ref DataGridView dataGrid, string outputCSV_path = null)
		{
			// For each string in list_Elem_to_Compare, counts the entries of list_Elem_Ref that
			// equal it exactly, as an ordinal and case-sensitive ==. Comparing ["AK", "GR"] with
			// ["AK", "AK", "LR"] gives AK 2 and GR 0. Every pair is tested, so the work grows with
			// the product of the two list sizes. Duplicate inputs each get their own row.
			System.Data.DataTable DBlist = new System.Data.DataTable("DBlist");
			DataColumn inputString = new DataColumn("Input_String");
			inputString.DataType = Type.GetType("System.String");
			DBlist.Columns.Add(inputString);

			DataColumn hitNbr = new DataColumn("Hit(s)");
			hitNbr.DataType = Type.GetType("System.Int16");
			DBlist.Columns.Add(hitNbr);

			// The CSV text is built alongside the table, so both hold the same rows in the same
			// order.
			string csv_report = "Input_String,Hit(s)"+System.Environment.NewLine;

			int hit = 0;

			foreach(string inputSeq in list_Elem_to_Compare)
			{
				foreach(string refSeq in list_Elem_Ref)
				{
					if(inputSeq == refSeq)
					{
						hit++;
					}
				}
				DataRow row = DBlist.NewRow();
				row["Input_String"] = inputSeq;
				row["Hit(s)"] = hit;
				DBlist.Rows.Add(row);
				csv_report = csv_report + inputSeq + "," + hit + System.Environment.NewLine;
				// The counter is reset after each input so that one string's count does not carry
				// into the next.
				hit = 0;
			}
			dataGrid.DataSource = DBlist;
			dataGrid.Refresh();

			// A file is written only when a path is given, and it replaces any existing file.
			// WriteLine adds one more line break after the last row.
			if(outputCSV_path!=null)
			{
				FileStream fs = new FileStream(outputCSV_path, FileMode.Create, FileAccess.Write);
				StreamWriter recorder = new StreamWriter(fs);
				recorder.WriteLine(csv_report);
				recorder.Close();
				recorder.Dispose();
				csv_report = null;
			}
			else
			{
				csv_report = null;
			}		
		}
/******************************************************/
	public List<string> list_Elem_to_Compare = new List<string>();
/******************************************************/
	public List<string> list_Elem_Ref = new List<string>();
	}


}
