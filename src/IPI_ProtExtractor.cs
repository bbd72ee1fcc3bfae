/*
 * Reads a protein source file and loads it into a SQLite file named Output_FileName plus ".dbp"
 * inside OutputFolder. Two input layouts are handled. One is records of two-letter tagged lines
 * (ID, DE, OX, DR, SQ, sequence lines, then "//"); the other is FASTA entries whose header starts
 * with ">IPI:". For each layout one extractor fills the ProteinList table and optionally
 * AllProteins.csv, and one peptide builder creates PeptideList, re-reads the source and handles
 * proteins in batches of 2500. Each batch is digested, gets Hits straight from the Digest_Seq
 * passed in or through Calcul_Hits_per_Group, and is then written by Insert_PepList_in_DB. Every
 * method opens and closes its own handles, so data passes between them only through the .dbp file,
 * the CSV files and ref arguments.
 */
using System;
using System.IO;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PeptideManager_v2
{
    /// <summary>
    /// Has no fields: every method builds its own reader, writers and SQLite connection from the
    /// paths in DB_information, so one call leaves nothing in memory for the next except what it
    /// returns through ref parameters.
    /// </summary>
    static class IPI_ProtExtractor
    {
        /// <summary>
        /// Used to extract needed protein data from fasta ipi files
        /// </summary>
        /// <param name="db_info">Database object</param>
        /// <param name="list_Prot">List of proteins</param>
        public static void Extract_Proteins_Info(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            // Parses the tagged-record layout line by line into one Protein per record. When a
            // record's sequence block is closed by "//", the protein is written to AllProteins.csv
            // if Produce_CSV is set and inserted into ProteinList. Only INSERT statements run
            // here, so ProteinList must already exist in the .dbp file. Parsing depends on exact
            // spacing and punctuation: a tagged line without an expected space, ';', '.', or '='
            // makes IndexOf return -1, and the following Substring or Remove throws.
            StreamReader Fasta_IPI_file = new StreamReader(db_info.SourceFile_path);

            // FileMode.Create creates or truncates AllProteins.csv before any record is read, so
            // the file ends up empty when Produce_CSV is false.
            FileStream FS = new FileStream(db_info.OutputFolder + "\\AllProteins.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW = new StreamWriter(FS);

            // The database path is OutputFolder, a backslash, Output_FileName and ".dbp"; the
            // peptide methods build the same string, so all of them work on one file.
            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_info.OutputFolder +  "\\" + db_info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            // A single command object serves every insert; its text is reset and its parameters
            // cleared before each protein.
            sqliteCmd = m_dbConnection.CreateCommand();

            // ProtTemp collects fields from successive tagged lines of one record and is replaced
            // after each SQ block, so each record that reaches an SQ line leaves the next one a
            // new Protein.
            Protein ProtTemp = new Protein();
            string m_line = Fasta_IPI_file.ReadLine();
            string extractLineBegin = null;
            char[] Space_TAB = {' '};
            int int_itera = 0;
            bool BoolwaitCommit = false;
            string str_TempPepSeq = "";

            // Inserts run inside a transaction that is committed and reopened every 5000 proteins,
            // so rows are written in batches; the command has to be re-bound to each new
            // transaction.
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            sqliteCmd.Connection = m_dbConnection;
            sqliteCmd.Transaction = transaction;
            BoolwaitCommit = false;

            // ReadLine returns null at end of file, which is the only way this loop ends.
            while (m_line != null)
            {
                // For an empty or one-character line extractLineBegin keeps the tag of the line
                // before, so that line is dispatched to the same case again.
                if (m_line != "" && m_line.Length >= 2)
                {
                    extractLineBegin = m_line.Substring(0, 2);
                }
                // Only ID, DE, OX, DR and SQ are acted on; lines with any other tag go to default
                // and are skipped.
                switch (extractLineBegin)
                {
                    case "ID":
                        m_line = m_line.Remove(0, 2);
                        m_line = m_line.TrimStart(Space_TAB);
                        // The accession is the first space-delimited word after the tag: "ID
                        // P1.2   STANDARD;" loses "ID" and the leading spaces, giving "P1.2
                        // STANDARD;", and the text before the first space is "P1.2".
                        ProtTemp.Accession = m_line.Substring(0, m_line.IndexOf(' '));
                        break;
                    case "DE":
                        m_line = m_line.Remove(0, 2);
                        m_line = m_line.TrimStart(Space_TAB);
                        ProtTemp.Name = m_line;
                        // A name may span several DE lines: each continuation line loses its tag
                        // and leading spaces and is appended with no separator until a line
                        // holding '.' is reached. The name is then cut at its first '.', so "DE
                        // Kinase A." gives "Kinase A".
                        while (m_line.Contains('.') == false)
                        {
                            m_line = Fasta_IPI_file.ReadLine();
                            m_line = m_line.Remove(0, 2);
                            m_line = m_line.TrimStart(Space_TAB);
                            ProtTemp.Name += m_line;
                        }
                        ProtTemp.Name = ProtTemp.Name.Substring(0, ProtTemp.Name.IndexOf('.'));
                        break;
                    case "OX":
                        m_line = m_line.Remove(0, 2);
                        m_line = m_line.TrimStart(Space_TAB);
                        // Everything up to and including the first '=' is removed and the value
                        // ends at the next ';': "OX   Tax_Id=123;" gives Taxonomy "123".
                        m_line = m_line.Remove(0, m_line.IndexOf('=') + 1);
                        ProtTemp.Taxonomy = m_line.Substring(0, m_line.IndexOf(';'));
                        break;
                    case "DR":
                        // Each DR line adds a cross-reference to Description as a prefix, ':', the
                        // identifier and a '|' separator. The identifier is the field after the
                        // first ';', read up to the next ';'. For example, "DR
                        // UniProtKB/Swiss-Prot; Q1; NAME." is cut to "Q1; NAME." and appends
                        // "SWISS-PROT:Q1|".
                        if (m_line.Contains("UniProtKB/Swiss-Prot;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "SWISS-PROT:" + m_line.Substring(0, m_line.IndexOf(';')) + "|";
                        }
                        // The checks below run on m_line as already shortened by any earlier
                        // branch, so each database name is matched in the order written here.
                        if (m_line.Contains("Vega;") == true)
                        { 
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "VEGA:" + m_line.Substring(0, m_line.IndexOf(';')) + "|";
                        }
                        // REFSEQ, TrEMBL and ENSEMBL entries may repeat on consecutive DR lines.
                        // This branch reads ahead and joins the identifiers with ';' under a
                        // single prefix, so lines for NP_1 and NP_2 give "REFSEQ:NP_1;NP_2|". The
                        // read-ahead stops on the first line without the database name, and that
                        // line has not been processed yet.
                        if (m_line.Contains("REFSEQ_REVIEWED;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "REFSEQ:" + m_line.Substring(0, m_line.IndexOf(';'));
                            m_line = Fasta_IPI_file.ReadLine();
                            while (m_line.Contains("REFSEQ_REVIEWED;") == true)
                            { 
                                m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                                m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                                ProtTemp.Description = ProtTemp.Description + ";" + m_line.Substring(0, m_line.IndexOf(';'));
                                m_line = Fasta_IPI_file.ReadLine();
                            }
                            ProtTemp.Description = ProtTemp.Description + "|";
                            // continue skips the ReadLine at the bottom of the loop, so the line
                            // that ended the run is dispatched on the next pass instead of being
                            // passed over.
                            continue;
                        }
                        // Grouped the same way as the REFSEQ run, with the prefix "TREMBL:";
                        // continue again keeps the look-ahead line for the next pass.
                        if (m_line.Contains("UniProtKB/TrEMBL;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "TREMBL:" + m_line.Substring(0, m_line.IndexOf(';'));
                            m_line = Fasta_IPI_file.ReadLine();
                            while (m_line.Contains("UniProtKB/TrEMBL;") == true)
                            {
                                m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                                m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                                ProtTemp.Description = ProtTemp.Description + ";" + m_line.Substring(0, m_line.IndexOf(';'));
                                m_line = Fasta_IPI_file.ReadLine();
                            }
                            ProtTemp.Description = ProtTemp.Description + "|";
                            continue;
                        }
                        if (m_line.Contains("ENSEMBL;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "ENSEMBL:" + m_line.Substring(0, m_line.IndexOf(';'));
                            m_line = Fasta_IPI_file.ReadLine();
                            while (m_line.Contains("ENSEMBL;") == true)
                            {
                                m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                                m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                                ProtTemp.Description = ProtTemp.Description + ";" + m_line.Substring(0, m_line.IndexOf(';'));
                                m_line = Fasta_IPI_file.ReadLine();
                            }
                            ProtTemp.Description = ProtTemp.Description + "|";
                            continue;
                        }
                        // H-InvDB and Entrez Gene are read from single lines only, with no
                        // look-ahead.
                        if (m_line.Contains("H-InvDB;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Description = ProtTemp.Description + "H-INV:" + m_line.Substring(0, m_line.IndexOf(';')) + "|";
                        }
                        if (m_line.Contains("Entrez Gene;") == true)
                        {
                            m_line = m_line.Remove(0, 2).TrimStart(Space_TAB);
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            // Entrez Gene lines carry the gene symbol in the third field, so two
                            // ';'-delimited fields are dropped: "DR   Entrez Gene; 42; ABC; -."
                            // becomes "42; ABC; -.", then "ABC; -.", and Gene is "ABC".
                            m_line = m_line.Remove(0, m_line.IndexOf(';') + 1).TrimStart(Space_TAB);
                            ProtTemp.Gene = m_line.Substring(0, m_line.IndexOf(';'));
                        }
                        break;
                    case "SQ":
                        // The SQ line follows all header lines, so missing values are finalised
                        // here. A record with no Entrez Gene line gets Gene "-", and the '|' after
                        // the last cross-reference is trimmed.
                        if (ProtTemp.Gene == null) ProtTemp.Gene = "-";
                        if (ProtTemp.Description != null) ProtTemp.Description = ProtTemp.Description.TrimEnd('|');
                        m_line = m_line.Remove(0, 2);
                        m_line = m_line.TrimStart(Space_TAB);
                        // After the tag and leading spaces, a fixed eight characters are removed
                        // before the numbers are read, so the layout must hold an eight-character
                        // word at that spot.
                        m_line = m_line.Remove(0, 8);
                        m_line = m_line.TrimStart(Space_TAB);
                        // Length is the number before "AA; ", and MW is the number before "MW; "
                        // once the text up to the first ';' is dropped. For "SQ   SEQUENCE   100
                        // AA;  11000 MW;  X CRC64;", removing the tag and eight characters leaves
                        // "100 AA;  11000 MW;  X CRC64;", so Length is 100; the rest is "  11000
                        // MW;  X CRC64;" and MW is 11000. uint.Parse throws on anything but a
                        // plain non-negative integer.
                        ProtTemp.Length = uint.Parse(m_line.Substring(0, m_line.IndexOf("AA; ")).Trim(Space_TAB));
                        m_line = m_line.Remove(0, m_line.IndexOf(';') + 1);
                        ProtTemp.MW = uint.Parse(m_line.Substring(0, m_line.IndexOf("MW; ")).Trim(Space_TAB));
                        // Sequence lines are recognised by two leading spaces; the loop ends at
                        // the first line that does not start that way, normally the "//" line.
                        m_line = Fasta_IPI_file.ReadLine();
                        extractLineBegin = m_line.Substring(0, 2);
                        str_TempPepSeq = "";
                        while (extractLineBegin == "  ")
                        {
                            m_line = m_line.TrimStart(Space_TAB);
                            // Spaces between residue blocks are removed and letters uppercased, so
                            // "  mkvl aagg" adds "MKVLAAGG".
                            m_line = m_line.Replace(" ", "");
                            str_TempPepSeq += m_line.ToUpper();
                            m_line = Fasta_IPI_file.ReadLine();
                            m_line = m_line.TrimEnd(Space_TAB);
                            extractLineBegin = m_line.Substring(0, 2);
                        }
                        ProtTemp.Sequence = str_TempPepSeq;
                        int test_Length = ProtTemp.Sequence.Length;
                        // A mismatch between the collected residue count and the SQ length is only
                        // printed to the console; the protein is kept.
                        if (test_Length != (int)ProtTemp.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // Only a record whose sequence block is followed directly by "//" is
                        // written out; otherwise ProtTemp is still replaced below and the record
                        // is dropped.
                        if (extractLineBegin == "//")
                        {
                            // Fields are joined with commas in the order name, accession,
                            // description, gene, taxonomy, isoforms, length, MW, sequence; no
                            // header line is written to this file.
                            if (db_info.Produce_CSV == true) SW.WriteLine(ProtTemp.Name + "," +
                                                                                  ProtTemp.Accession + "," +
                                                                                  ProtTemp.Description + "," +
                                                                                  ProtTemp.Gene + "," +
                                                                                  ProtTemp.Taxonomy + "," +
                                                                                  ProtTemp.Isoforms + "," +
                                                                                  ProtTemp.Length + "," +
                                                                                  ProtTemp.MW + "," +
                                                                                  ProtTemp.Sequence);

                            // Apostrophes are replaced with 'p' only after the CSV line is
                            // written, so AllProteins.csv keeps "3'-kinase" while ProteinList
                            // stores "3p-kinase".
                            if (ProtTemp.Description != null && ProtTemp.Description.Contains('\'') == true)
                            {
                                ProtTemp.Description = ProtTemp.Description.Replace('\'', 'p');
                            }
                            if (ProtTemp.Name.Contains('\'') == true)
                            {
                                ProtTemp.Name = ProtTemp.Name.Replace('\'', 'p');
                            }
                            // Values are bound as named parameters; a null text field is stored as
                            // an empty string, and Isoforms, Length and MW are passed as they are.
                            sqliteCmd.CommandText = "INSERT INTO ProteinList(name, Accession, Desc, Gene, Taxo, Isoforms, Length, MW, Sequence) VALUES(@name, @accession, @desc, @gene, @taxo, @isoforms, @length, @mw, @sequence)";
                            sqliteCmd.Parameters.Clear();
                            sqliteCmd.Parameters.AddWithValue("@name", ProtTemp.Name ?? "");
                            sqliteCmd.Parameters.AddWithValue("@accession", ProtTemp.Accession ?? "");
                            sqliteCmd.Parameters.AddWithValue("@desc", ProtTemp.Description ?? "");
                            sqliteCmd.Parameters.AddWithValue("@gene", ProtTemp.Gene ?? "");
                            sqliteCmd.Parameters.AddWithValue("@taxo", ProtTemp.Taxonomy ?? "");
                            sqliteCmd.Parameters.AddWithValue("@isoforms", ProtTemp.Isoforms);
                            sqliteCmd.Parameters.AddWithValue("@length", ProtTemp.Length);
                            sqliteCmd.Parameters.AddWithValue("@mw", ProtTemp.MW);
                            sqliteCmd.Parameters.AddWithValue("@sequence", ProtTemp.Sequence ?? "");
                            sqliteCmd.ExecuteNonQuery();

                            int_itera++;

                            // Every 5000th stored protein commits the open transaction. With
                            // 12,000 proteins, commits happen after the 5000th and the 10,000th,
                            // and the remaining 2000 are committed after the loop.
                            if (int_itera % 5000 == 0)
                            {
                                transaction.Commit(); 
                                BoolwaitCommit = true;    
                            }

                            // The flag is raised and cleared within the same record, so a new
                            // transaction is opened and bound to the command right after each
                            // commit, before the next insert.
                            if (BoolwaitCommit == true) 
                            {
                                transaction = m_dbConnection.BeginTransaction();
                                sqliteCmd.Connection = m_dbConnection;
                                sqliteCmd.Transaction = transaction;
                                BoolwaitCommit = false;
                            }
                        }
                        // A new Protein starts the next record whether or not this one was stored.
                        ProtTemp = new Protein();
                        break;
                    default:
                        break;
                }
                // Every case except the DR look-ahead branches leaves m_line on the line it
                // handled, so the next line is read here.
                m_line = Fasta_IPI_file.ReadLine();
            }

            // The flag is always false once a record is done, so this commit runs and stores the
            // last partial batch.
            if (BoolwaitCommit == false) transaction.Commit();

            Fasta_IPI_file.Dispose();
            Fasta_IPI_file.Close();

            // Disposing the writer flushes its buffered lines into AllProteins.csv; the database
            // connection is closed last.
            SW.Dispose();
            SW.Close();

            sqliteCmd.Dispose();

            m_dbConnection.Close();
        }

        /// <summary>
        /// Used to extract needed protein data from fasta ipi files
        /// </summary>
        /// <param name="db_info">Database object</param>
        /// <param name="list_Prot">List of proteins</param>
        public static void Extract_Proteins_Info_light(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            // Handles the FASTA layout. Each ">IPI:" header gives accession, description,
            // taxonomy, gene and name, and the lines up to the next '>' give the sequence. The
            // protein is written to AllProteins.csv if Produce_CSV is set and inserted into
            // ProteinList, which must already exist. Length is the joined sequence's character
            // count rather than a value from the file. Inserts are committed in batches of 5000 as
            // in Extract_Proteins_Info.
            StreamReader Fasta_IPI_file = new StreamReader(db_info.SourceFile_path);

            FileStream FS = new FileStream(db_info.OutputFolder + "\\AllProteins.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW = new StreamWriter(FS);

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_info.OutputFolder + "\\" + db_info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();

            Protein ProtTemp = new Protein();
            string m_line = Fasta_IPI_file.ReadLine();
            char[] Space_TAB = { ' ' };
            int int_itera = 0;
            bool BoolwaitCommit = false;

            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            sqliteCmd.Connection = m_dbConnection;
            sqliteCmd.Transaction = transaction;
            BoolwaitCommit = false;

            while (m_line != null)
            {
                // A header is fully consumed here together with its sequence lines, which leaves
                // m_line on the next header or null.
                if (m_line.Substring(0,5) == ">IPI:")
                {
                    m_line = m_line.Remove(0, 5);                    // Remove '>IPI:' at the start of line string
                    // Header fields are cut at fixed markers. For ">IPI:IPI1.1|SWISS-PROT:Q1
                    // Tax_Id=123 Sym=ABC Kinase A", the accession is "IPI1.1" (before '|'). The
                    // description is "SWISS-PROT:Q1" (up to "Tax_Id", trailing spaces trimmed).
                    // The taxonomy is "123" (after "Tax_Id" and the one character that follows it,
                    // up to a space). The gene is "ABC" (after the next '=', up to a space), and
                    // the rest, "Kinase A", is the name.
                    ProtTemp.Accession = m_line.Substring(0, m_line.IndexOf('|'));
                    m_line = m_line.Remove(0, m_line.IndexOf('|') + 1);
                    ProtTemp.Description = m_line.Substring(0, m_line.IndexOf("Tax_Id")).TrimEnd(Space_TAB);
                    m_line = m_line.Remove(0, m_line.IndexOf("Tax_Id") + 7);
                    ProtTemp.Taxonomy = m_line.Substring(0, m_line.IndexOf(' '));
                    m_line = m_line.Remove(0, m_line.IndexOf(' ') + 1);
                    m_line = m_line.Remove(0, m_line.IndexOf('=') + 1);
                    ProtTemp.Gene = m_line.Substring(0, m_line.IndexOf(' '));
                    m_line = m_line.Remove(0, m_line.IndexOf(' ') + 1);
                    ProtTemp.Name = m_line.TrimStart(Space_TAB).TrimEnd(Space_TAB);

                    // Sequence lines are appended as they are, with no uppercasing and no removal
                    // of inner spaces, until a line starting with '>' or end of file; only the
                    // outer spaces of the joined text are trimmed.
                    m_line = Fasta_IPI_file.ReadLine();
                    string tmpseq = "";
                    while (m_line != null && m_line.Substring(0,1) != ">")
                    {
                        tmpseq += m_line;
                        m_line = Fasta_IPI_file.ReadLine();
                    }
                    ProtTemp.Sequence = tmpseq.Trim(Space_TAB);
                    // Length comes from the joined sequence, and Get_MW is called before the CSV
                    // line and the insert, both of which read MW.
                    ProtTemp.Length = uint.Parse(ProtTemp.Sequence.Length.ToString());
                    ProtTemp.Get_MW();
                    if (db_info.Produce_CSV == true) SW.WriteLine(ProtTemp.Name + "," +
                                                                                      ProtTemp.Accession + "," +
                                                                                      ProtTemp.Description + "," +
                                                                                      ProtTemp.Gene + "," +
                                                                                      ProtTemp.Taxonomy + "," +
                                                                                      ProtTemp.Isoforms + "," +
                                                                                      ProtTemp.Length + "," +
                                                                                      ProtTemp.MW + "," +
                                                                                      ProtTemp.Sequence);

                    // As in Extract_Proteins_Info, apostrophes become 'p' only for the database
                    // row, after the CSV line is written.
                    if (ProtTemp.Description.Contains('\'') == true)
                    {
                        ProtTemp.Description = ProtTemp.Description.Replace('\'', 'p');
                    }
                    if (ProtTemp.Name.Contains('\'') == true )
                    {
                        ProtTemp.Name = ProtTemp.Name.Replace('\'', 'p');
                    }

                    sqliteCmd.CommandText = "INSERT INTO ProteinList(name, Accession, Desc, Gene, Taxo, Isoforms, Length, MW, Sequence) VALUES(@name, @accession, @desc, @gene, @taxo, @isoforms, @length, @mw, @sequence)";
                    sqliteCmd.Parameters.Clear();
                    sqliteCmd.Parameters.AddWithValue("@name", ProtTemp.Name ?? "");
                    sqliteCmd.Parameters.AddWithValue("@accession", ProtTemp.Accession ?? "");
                    sqliteCmd.Parameters.AddWithValue("@desc", ProtTemp.Description ?? "");
                    sqliteCmd.Parameters.AddWithValue("@gene", ProtTemp.Gene ?? "");
                    sqliteCmd.Parameters.AddWithValue("@taxo", ProtTemp.Taxonomy ?? "");
                    sqliteCmd.Parameters.AddWithValue("@isoforms", ProtTemp.Isoforms);
                    sqliteCmd.Parameters.AddWithValue("@length", ProtTemp.Length);
                    sqliteCmd.Parameters.AddWithValue("@mw", ProtTemp.MW);
                    sqliteCmd.Parameters.AddWithValue("@sequence", ProtTemp.Sequence ?? "");
                    sqliteCmd.ExecuteNonQuery();

                    int_itera++;

                    if (int_itera % 5000 == 0)
                    {
                        transaction.Commit();
                        BoolwaitCommit = true;
                    }

                    if (BoolwaitCommit == true)
                    {
                        transaction = m_dbConnection.BeginTransaction();
                        sqliteCmd.Connection = m_dbConnection;
                        sqliteCmd.Transaction = transaction;
                        BoolwaitCommit = false;
                    }
                    // The next header is already in m_line, so the loop goes on without another
                    // ReadLine.
                    ProtTemp = new Protein();
                }
                else
                {
                    // A line that is neither a header nor part of a sequence is skipped.
                    m_line = Fasta_IPI_file.ReadLine();
                }
            }

            // Commits the proteins inserted since the last 5000-protein boundary.
            if (BoolwaitCommit == false) transaction.Commit();

            Fasta_IPI_file.Dispose();
            Fasta_IPI_file.Close();

            SW.Dispose();
            SW.Close();

            sqliteCmd.Dispose();

            m_dbConnection.Close();
        }

        /// <summary>
        /// Used to create database peptide list
        /// </summary>
        /// <param name="db_Info">Database object</param>
        /// <param name="digest">Digest object</param>
        public static void Create_PeptideList(ref DB_information db_Info, ref Digest_Seq digest, ref string txt_Evo)
        {
            // Builds PeptideList for the tagged-record layout. It creates the table, and CREATE
            // TABLE fails if PeptideList already exists. It then re-reads the source, keeping only
            // accession and sequence. Proteins closed by "//" are collected, and every 2500 of
            // them, plus the remainder at end of file, are digested, given Hits, inserted and,
            // with Produce_CSV, passed to Populate_CSV_file. The digest's CSV output is set up
            // here, before any batch. Calcul_Hits_per_Group replaces digest through ref, so the
            // caller may end up holding a different Digest_Seq.
            if (db_Info.Produce_CSV == true) digest.CSV_Creator(ref db_Info);

            StreamReader Fasta_IPI_file = new StreamReader(db_Info.SourceFile_path);

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_Info.OutputFolder + "\\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();
            // This connection only creates the table and is closed right away; each batch insert
            // opens its own connection.
            sqliteCmd.CommandText = "CREATE TABLE PeptideList(Accession TEXT, Previous_AA TEXT, Sequence TEXT, Next_AA TEXT, Length INTEGER, HF DOUBLE, MW DOUBLE, MW_Z1 DOUBLE, MW_Z2 DOUBLE, MW_Z3 DOUBLE, MW_Z4 DOUBLE, Start INTEGER, Hits INTEGER, MisCleavage INTEGER, Features TEXT, M_count INTEGER, W_count INTEGER, C_count INTEGER, P_count INTEGER, KP_count INTEGER, RP_count INTEGER, RR_count INTEGER, RK_count INTEGER, KR_count INTEGER, KK_count INTEGER)";
            sqliteCmd.ExecuteNonQuery();
            sqliteCmd.Dispose();
            m_dbConnection.Close();

            // Modification.csv and Features.csv are created or truncated, and only their header
            // lines are written in this method; both are closed at the end.
            FileStream FS_notUsed = new FileStream(db_Info.OutputFolder + "\\Modification.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW_notUsed = new StreamWriter(FS_notUsed);
            SW_notUsed.WriteLine("Modif,Index,Start,End,Comment,Accession");

            FileStream FS__Features = new FileStream(db_Info.OutputFolder + "\\Features.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW_Features = new StreamWriter(FS__Features);
            SW_Features.WriteLine("Name");

            Protein ProtTemp = new Protein();
            string m_line = Fasta_IPI_file.ReadLine();
            string extractLineBegin = null;
            char[] Space_TAB = { ' ' };
            int int_itera = 0;
            string str_TempPepSeq = "";
            List<Protein> list_Prot = new List<Protein>();

            while (m_line != null)
            {
                if (m_line != "" && m_line.Length >= 2)
                {
                    extractLineBegin = m_line.Substring(0, 2);
                }
                // Only ID and SQ lines are used here; description, taxonomy and cross-reference
                // lines go to default.
                switch (extractLineBegin)
                {
                    case "ID":
                        m_line = m_line.Remove(0, 2);
                        m_line = m_line.TrimStart(Space_TAB);
                        ProtTemp.Accession = m_line.Substring(0, m_line.IndexOf(' '));
                        break;
                    // Unlike Extract_Proteins_Info, the SQ line itself is not parsed; the next
                    // line is read at once, and sequence lines are collected the same way, spaces
                    // removed and letters uppercased.
                    case "SQ":
                        m_line = Fasta_IPI_file.ReadLine();
                        extractLineBegin = m_line.Substring(0, 2);
                        str_TempPepSeq = "";
                        while (extractLineBegin == "  ")
                        {
                            m_line = m_line.TrimStart(Space_TAB); // remove starting " " or "   " or ...
                            m_line = m_line.Replace(" ", ""); // remove " " after first line
                            str_TempPepSeq += m_line.ToUpper();
                            m_line = Fasta_IPI_file.ReadLine();
                            m_line = m_line.TrimEnd(Space_TAB);
                            extractLineBegin = m_line.Substring(0, 2);
                        }
                        ProtTemp.Sequence = str_TempPepSeq;
                        int test_Length = ProtTemp.Sequence.Length;
                        if (test_Length != (int)ProtTemp.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // A protein joins the batch only if its sequence block ends at "//".
                        if (extractLineBegin == "//")
                        {
                            list_Prot.Add(ProtTemp);
                            int_itera++;

                            // A batch is digested, written, disposed and dropped before the next
                            // one is gathered. With 6000 proteins, batches are processed after the
                            // 2500th and the 5000th, and the last 1000 after the loop.
                            if (int_itera % 2500 == 0)
                            {
                                foreach (Protein prot_temp in list_Prot)
                                {
                                    // Peptides with no missed cleavage are always generated. The
                                    // one- and two-missed-cleavage passes are added for
                                    // MissCleavages_nbr of at least 1 and exactly 2, so a value
                                    // above 2 runs only the 0 and 1 passes.
                                    prot_temp.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);
                                    if (db_Info.MissCleavages_nbr >= 1) prot_temp.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                                    if (db_Info.MissCleavages_nbr == 2) prot_temp.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);
                                    
                                    // With FastCreation, Hits comes from the Digest_Seq passed in,
                                    // one GetHits call per peptide; otherwise
                                    // Calcul_Hits_per_Group sets Hits for the whole batch by
                                    // length band.
                                    if (db_Info.FastCreation == true)
                                    {
                                        foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                                        {
                                            pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                                        }
                                    }
                                }

                                if (db_Info.FastCreation != true)
                                {
                                    Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
                                }

                                // Hits must be set before this call, because each inserted row
                                // stores pepT.Hits.
                                Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
                                

                                // When Calcul_Hits_per_Group has run, digest here is the object it
                                // created last, not the one passed in.
                                if (db_Info.Produce_CSV == true) digest.Populate_CSV_file(ref db_Info, ref list_Prot);

                                // Proteins are disposed and the list replaced only after the
                                // database and CSV writes, so the next batch starts empty.
                                foreach (Protein prot_temp in list_Prot)
                                {
                                    prot_temp.Dispose();
                                }

                                GC.Collect();
                                list_Prot.Clear();
                                list_Prot = null;
                                list_Prot = new List<Protein>();
                            }
                            
                        }
                        ProtTemp = new Protein();
                        break;
                    default:
                        break;
                }
                m_line = Fasta_IPI_file.ReadLine();
            }

            // Last protein's peptides...

            foreach (Protein prot_temp in list_Prot)
            {
                // The remainder after the last full batch goes through the same steps. If the
                // protein count is an exact multiple of 2500 the list is empty, but the bands are
                // still loaded when FastCreation is off and an empty insert transaction is still
                // committed.
                prot_temp.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr >= 1) prot_temp.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr == 2) prot_temp.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);

                if (db_Info.FastCreation == true)
                {
                    foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }

            if (db_Info.FastCreation != true)
            {
                Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
            }
            Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
            if (db_Info.Produce_CSV == true) digest.Populate_CSV_file(ref db_Info, ref list_Prot);

            foreach (Protein prot_temp in list_Prot)
            {
                prot_temp.Dispose();
            }

            GC.Collect();
            list_Prot.Clear();
            list_Prot = null;

            // The source reader and the two CSV writers holding only headers are released last.
            Fasta_IPI_file.Dispose();
            Fasta_IPI_file.Close();

            SW_notUsed.Close();
            SW_notUsed.Dispose();

            SW_Features.Close();
            SW_Features.Dispose();
        }

        /// <summary>
        /// Used to create database peptide list
        /// </summary>
        /// <param name="db_Info">Database object</param>
        /// <param name="digest">Digest object</param>
        public static void Create_PeptideList_light(ref DB_information db_Info, ref Digest_Seq digest, ref string txt_Evo)
        {
            // Builds PeptideList for the FASTA layout with the same table creation and
            // 2500-protein cycle as Create_PeptideList. From each ">IPI:" header only the
            // accession is kept, and every header starts a protein whether or not sequence lines
            // follow. No Modification.csv or Features.csv is created here.
            if (db_Info.Produce_CSV == true) digest.CSV_Creator(ref db_Info);

            StreamReader Fasta_IPI_file = new StreamReader(db_Info.SourceFile_path);

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_Info.OutputFolder + "\\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();
            sqliteCmd.CommandText = "CREATE TABLE PeptideList(Accession TEXT, Previous_AA TEXT, Sequence TEXT, Next_AA TEXT, Length INTEGER, HF DOUBLE, MW DOUBLE, MW_Z1 DOUBLE, MW_Z2 DOUBLE, MW_Z3 DOUBLE, MW_Z4 DOUBLE, Start INTEGER, Hits INTEGER, MisCleavage INTEGER, Features TEXT, M_count INTEGER, W_count INTEGER, C_count INTEGER, P_count INTEGER, KP_count INTEGER, RP_count INTEGER, RR_count INTEGER, RK_count INTEGER, KR_count INTEGER, KK_count INTEGER)";
            sqliteCmd.ExecuteNonQuery();
            sqliteCmd.Dispose();
            m_dbConnection.Close();

            Protein ProtTemp = new Protein();
            string m_line = Fasta_IPI_file.ReadLine();
            char[] Space_TAB = { ' ' };
            int int_itera = 0;
            List<Protein> list_Prot = new List<Protein>();

            while (m_line != null)
            {
                if (m_line.Substring(0, 5) == ">IPI:")
                {
                    m_line = m_line.Remove(0, 5);                    // Remove '>IPI:' at the start of line string
                    // For ">IPI:IPI1.1|SWISS-PROT:Q1 ..." the accession is "IPI1.1"; the rest of
                    // the header is ignored.
                    ProtTemp.Accession = m_line.Substring(0, m_line.IndexOf('|'));
                    m_line = Fasta_IPI_file.ReadLine();
                    
                    string tmpseq = "";
                    // Lines up to the next '>' or end of file are joined as they are and trimmed
                    // of outer spaces; m_line is left on the next header, so this branch does not
                    // read again.
                    while (m_line != null && m_line.Substring(0,1) != ">")
                    {
                        tmpseq += m_line;
                        m_line = Fasta_IPI_file.ReadLine();
                    }
                    ProtTemp.Sequence = tmpseq.Trim(Space_TAB);
                    list_Prot.Add(ProtTemp);
                    int_itera++;

                    // Same batch cycle as in Create_PeptideList: digest, set Hits, insert,
                    // optional CSV output, then dispose and start a new list.
                    if (int_itera % 2500 == 0)
                    {
                        foreach (Protein prot_temp in list_Prot)
                        {
                            prot_temp.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);
                            if (db_Info.MissCleavages_nbr >= 1) prot_temp.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                            if (db_Info.MissCleavages_nbr == 2) prot_temp.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);

                            if (db_Info.FastCreation == true)
                            {
                                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                                {
                                    pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                                }
                            }
                        }

                        if (db_Info.FastCreation != true) 
                        {
                            Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
                        }

                        Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);

                        if (db_Info.Produce_CSV == true) digest.Populate_CSV_file(ref db_Info, ref list_Prot);

                        foreach (Protein prot_temp in list_Prot)
                        {
                            prot_temp.Dispose();
                        }

                        GC.Collect();
                        list_Prot.Clear();
                        list_Prot = null;
                        list_Prot = new List<Protein>();
                    }
                    ProtTemp = new Protein();
                }
                else
                {
                    m_line = Fasta_IPI_file.ReadLine();
                }
            }

            // Last protein's peptides...

            foreach (Protein prot_temp in list_Prot)
            {
                // Proteins left after the last full batch, possibly none, go through the same
                // steps.
                prot_temp.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr >= 1) prot_temp.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr == 2) prot_temp.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);

                if (db_Info.FastCreation == true)
                {
                    foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }

            if (db_Info.FastCreation != true)
            {
                Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
            }
            Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
            if (db_Info.Produce_CSV == true) digest.Populate_CSV_file(ref db_Info, ref list_Prot);

            foreach (Protein prot_temp in list_Prot)
            {
                prot_temp.Dispose();
            }

            GC.Collect();
            list_Prot.Clear();
            list_Prot = null;
            
            // Only the reader is still open here; each database connection was closed by the
            // method that opened it.
            Fasta_IPI_file.Dispose();
            Fasta_IPI_file.Close();
        }

        /// <summary>
        /// Used to calculate number of hits for each peptides in the database
        /// </summary>
        /// <param name="db_Info">Currently used database</param>
        /// <param name="list_Prot">list of proteins</param>
        /// <param name="digest">initial digest</param>
        internal static void Calcul_Hits_per_Group(ref DB_information db_Info, ref List<Protein> list_Prot, ref Digest_Seq digest)
        {
            // Sets Hits for every peptide of length 2 or more by loading the digest one length
            // band at a time: 2–5, 6–10, then steps of ten up to 81–90, and finally 91 and above.
            // For each band, Populate_from_DBD_low_high is called with OutputFolder and the
            // limits, each peptide in range is looked up with GetHits, and the object is disposed
            // and replaced before the next band. A peptide of length 15 is looked up only in the
            // 11–20 pass, and one of length 1 keeps its earlier Hits.
            int low = 0;
            int high = 0;

            // Each band below repeats the same load, look-up and dispose cycle with new limits;
            // the bands do not overlap, so each peptide's Hits is set at most once here.
            low = 2;
            high = 5;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder,low,high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    // Both bounds are inclusive, so a peptide of length 5 is counted in this band
                    // and not in the 6–10 band.
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            // This band's data is disposed and collected before the next band loads. The new
            // Digest_Seq is assigned through the ref parameter, so the caller's variable changes
            // too.
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();
            low = 6;
            high = 10;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 11;
            high = 20;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();
            low = 21;
            high = 30;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 31;
            high = 40;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 41;
            high = 50;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 51;
            high = 60;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 61;
            high = 70;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 71;
            high = 80;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();

            low = 81;
            high = 90;
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low && pep_temp.Length <= high)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            digest = new Digest_Seq();
            low = 91;
            // The last band is open-ended, so its filter checks only the lower bound; every length
            // above 100 is in Digest_101E.dbd, which index 101 loads.
            high = 101;

            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, low, high);
            foreach (Protein prot_temp in list_Prot)
            {
                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    if (pep_temp.Length >= low)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            // On return the ref parameter holds a newly constructed Digest_Seq rather than the one
            // passed in, and all band data has been disposed.
            digest = new Digest_Seq();
        }

        /// <summary>
        /// Used to insert peptide list in DB
        /// </summary>
        /// <param name="db_Info">Database in use</param>
        /// <param name="list_Prot">List of proteins</param>
        internal static void Insert_PepList_in_DB(ref DB_information db_Info, ref string txt_Evo, ref List<Protein> list_Prot)
        {
            // Writes one PeptideList row per peptide of every protein in the list, each tagged
            // with its protein's accession, inside one transaction committed at the end.
            // PeptideList must already exist, as the Create_PeptideList methods make it. An empty
            // list, or proteins with no peptides, still open and commit an empty transaction.
            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_Info.OutputFolder + "\\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();

            sqliteCmd.Connection = m_dbConnection;
            sqliteCmd.Transaction = transaction;

            foreach (Protein proT in list_Prot)
            {
                foreach (Peptide pepT in proT.listPeptide_Digest)
                {
                    // The column order matches the CREATE TABLE statement in the peptide builders;
                    // only the bound values change from row to row.
                    sqliteCmd.CommandText = "INSERT INTO PeptideList(Accession, Previous_AA, Sequence, Next_AA, Length, HF, MW, MW_Z1, MW_Z2, MW_Z3, MW_Z4, Start, Hits, MisCleavage, Features, M_count, W_count, C_count, P_count, KP_count, RP_count, RR_count, RK_count, KR_count, KK_count) VALUES(" +
                                            "@accession, @previous_aa, @sequence, @next_aa, @length, @hf, @mw, @mw_z1, @mw_z2, @mw_z3, @mw_z4, @start, @hits, @miscleavage, @features, " +
                                            "@m_count, @w_count, @c_count, @p_count, @kp_count, @rp_count, @rr_count, @rk_count, @kr_count, @kk_count)";
                    // Clearing first keeps the previous peptide's values from being bound again
                    // along with the new ones.
                    sqliteCmd.Parameters.Clear();
                    // Null strings are stored as empty text; numeric fields pass unchanged except
                    // the five masses.
                    sqliteCmd.Parameters.AddWithValue("@accession", proT.Accession ?? "");
                    sqliteCmd.Parameters.AddWithValue("@previous_aa", pepT.Previous_4_AA ?? "");
                    sqliteCmd.Parameters.AddWithValue("@sequence", pepT.Sequence ?? "");
                    sqliteCmd.Parameters.AddWithValue("@next_aa", pepT.Next_3_AA ?? "");
                    sqliteCmd.Parameters.AddWithValue("@length", pepT.Length);
                    sqliteCmd.Parameters.AddWithValue("@hf", pepT.HF);
                    // Masses are rounded to four decimals before storage, so 1234.56789 becomes
                    // 1234.5679.
                    sqliteCmd.Parameters.AddWithValue("@mw", Math.Round(pepT.Raw_MW, 4));
                    sqliteCmd.Parameters.AddWithValue("@mw_z1", Math.Round(pepT.MW_Charge_1, 4));
                    sqliteCmd.Parameters.AddWithValue("@mw_z2", Math.Round(pepT.MW_Charge_2, 4));
                    sqliteCmd.Parameters.AddWithValue("@mw_z3", Math.Round(pepT.MW_Charge_3, 4));
                    sqliteCmd.Parameters.AddWithValue("@mw_z4", Math.Round(pepT.MW_Charge_4, 4));
                    sqliteCmd.Parameters.AddWithValue("@start", pepT.Start);
                    sqliteCmd.Parameters.AddWithValue("@hits", pepT.Hits);
                    sqliteCmd.Parameters.AddWithValue("@miscleavage", pepT.Nbr_MisCleav);
                    sqliteCmd.Parameters.AddWithValue("@features", pepT.Features ?? "");
                    sqliteCmd.Parameters.AddWithValue("@m_count", pepT.Nbr_M);
                    sqliteCmd.Parameters.AddWithValue("@w_count", pepT.Nbr_W);
                    sqliteCmd.Parameters.AddWithValue("@c_count", pepT.Nbr_C);
                    sqliteCmd.Parameters.AddWithValue("@p_count", pepT.Nbr_P);
                    sqliteCmd.Parameters.AddWithValue("@kp_count", pepT.Nbr_KP);
                    sqliteCmd.Parameters.AddWithValue("@rp_count", pepT.Nbr_RP);
                    sqliteCmd.Parameters.AddWithValue("@rr_count", pepT.Nbr_RR);
                    sqliteCmd.Parameters.AddWithValue("@rk_count", pepT.Nbr_RK);
                    sqliteCmd.Parameters.AddWithValue("@kr_count", pepT.Nbr_KR);
                    sqliteCmd.Parameters.AddWithValue("@kk_count", pepT.Nbr_KK);
                    sqliteCmd.ExecuteNonQuery();
                }
            }

            // None of the batch's rows are stored until this commit; afterwards the command is
            // disposed and the connection closed, so each call stands on its own.
            transaction.Commit();
            sqliteCmd.Dispose();

            m_dbConnection.Close();
        }
    }
}
