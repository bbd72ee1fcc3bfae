/*
 * Reads a UniProt flat file in two separate passes, each dispatching on the two-letter code at the
 * start of every line. Extract_Proteins_Info fills one Protein per entry and, when the entry's
 * sequence block ends with "//", writes a CSV row and a parameterized insert into ProteinList,
 * committing every 5000 rows. Create_PeptideList creates the PeptideList table and rereads the
 * file, keeping only the accession, selected FT features and sequence of each entry. Every 2500
 * complete proteins go to Treat_Batch, which digests them, tags each peptide through getFeatures
 * and get_Feature, counts hits, inserts the rows and empties the list. Read_Sequence is shared by
 * both passes and leaves the line that ends the sequence block in m_line.
 */
using System;
using System.IO;
using System.Text;
using System.Data.SQLite;
using System.Collections.Generic;

namespace PeptideManager_v2
{
    /// <summary>
    /// Parses UniProt (SwissProt/TrEMBL) flat files into the ProteinList table and the CSV, then
    /// digests the same source file into the PeptideList table with the FT features of each protein.
    /// </summary>
    static class SP_ProtExtractor
    {
        /// <summary>
        /// Used to extract needed protein data from SwissProt/TrEMBL dat files
        /// </summary>
        /// <param name="db_info">Database object</param>
        /// <param name="list_Prot">List of proteins</param>
        public static void Extract_Proteins_Info(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            StreamReader SP_file = new StreamReader(db_info.SourceFile_path);

            // FileMode.Create truncates any earlier AllProteins.csv, and the file is created even
            // when Produce_CSV is false, in which case it stays empty.
            FileStream FS = new FileStream(db_info.OutputFolder + "\\AllProteins.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW = new StreamWriter(FS);

            // The path is built the same way as in Create_PeptideList, so both passes write to the
            // same .dbp file.
            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_info.OutputFolder + "\\" + db_info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();

            Protein ProtTemp = new Protein();
            string m_line = SP_file.ReadLine();
            string extractLineBegin = null;
            char[] Space_TAB = { ' ' };
            int int_itera = 0;

            // Without an explicit transaction, SQLite would commit each insert on its own.
            SQLiteTransaction transaction = m_dbConnection.BeginTransaction();
            sqliteCmd.Connection = m_dbConnection;
            sqliteCmd.Transaction = transaction;

            while (m_line != null)
            {
                m_line = m_line.TrimEnd(Space_TAB);
                // A blank or one-character line keeps the previous line's code in extractLineBegin
                // and goes through the switch again under that code.
                if (m_line != "" && m_line.Length >= 2)
                {
                    extractLineBegin = m_line.Substring(0, 2);
                }
                switch (extractLineBegin)
                {
                    // Name is overwritten by every ID line, unlike AC, DE and GN, which keep their
                    // first value.
                    case "ID":
                        ProtTemp.Name = SP_InfoExtractor.GetID(m_line);
                        break;
                    // Only the first AC, DE and GN lines of an entry are read, as the DBD pass does
                    // for the accession.
                    case "AC":
                        if (ProtTemp.Accession == null) ProtTemp.Accession = SP_InfoExtractor.GetAccession(m_line);
                        break;
                    case "DE":
                        if (ProtTemp.Description == null) ProtTemp.Description = SP_InfoExtractor.GetDesc(m_line);
                        break;
                    case "GN":
                        if (ProtTemp.Gene == null) ProtTemp.Gene = SP_InfoExtractor.GetGene(m_line);
                        break;
                    // Each OX line overwrites Taxonomy, so the last one in the entry is kept.
                    case "OX":
                        ProtTemp.Taxonomy = SP_InfoExtractor.GetTaxo(m_line);
                        break;
                    case "CC":
                        if (m_line.Contains("Named isoforms=")) ProtTemp.Isoforms = SP_InfoExtractor.GetIsoforms(m_line);
                        break;
                    case "SQ":
                        // An entry without a GN line gets "-", so the gene value is never null
                        // when it is inserted.
                        if (ProtTemp.Gene == null) ProtTemp.Gene = "-";
                        ProtTemp.Length = (uint)SP_InfoExtractor.GetLength(m_line);
                        ProtTemp.MW = SP_InfoExtractor.GetMW(m_line);
                        // On return, m_line holds the first line after the sequence, not the SQ
                        // line.
                        ProtTemp.Sequence = Read_Sequence(SP_file, ref m_line);
                        // A length mismatch is only reported on the console, and the entry is
                        // still written.
                        if (ProtTemp.Sequence.Length != (int)ProtTemp.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // If the block after SQ does not end with "//", nothing is written for the
                        // entry, but ProtTemp is still reset below.
                        if (m_line == "//")
                        {
                            if (db_info.Produce_CSV == true) SW.WriteLine(ProtTemp.Name + "," +
                                                                                  ProtTemp.Accession + "," +
                                                                                  ProtTemp.Description + "," +
                                                                                  ProtTemp.Gene + "," +
                                                                                  ProtTemp.Taxonomy + "," +
                                                                                  ProtTemp.Isoforms + "," +
                                                                                  ProtTemp.Length + "," +
                                                                                  ProtTemp.MW + "," +
                                                                                  ProtTemp.Sequence);

                            sqliteCmd.CommandText = "INSERT INTO ProteinList(name, Accession, Desc, Gene, Taxo, Isoforms, Length, MW, Sequence) VALUES(@name, @accession, @desc, @gene, @taxo, @isoforms, @length, @mw, @sequence)";
                            // The command is reused for every entry, so the previous entry's
                            // parameters are removed before the new ones are added.
                            sqliteCmd.Parameters.Clear();
                            sqliteCmd.Parameters.AddWithValue("@name", ProtTemp.Name ?? "");
                            sqliteCmd.Parameters.AddWithValue("@accession", ProtTemp.Accession ?? "");
                            sqliteCmd.Parameters.AddWithValue("@desc", ProtTemp.Description ?? "");
                            sqliteCmd.Parameters.AddWithValue("@gene", ProtTemp.Gene);
                            sqliteCmd.Parameters.AddWithValue("@taxo", ProtTemp.Taxonomy ?? "");
                            sqliteCmd.Parameters.AddWithValue("@isoforms", ProtTemp.Isoforms);
                            sqliteCmd.Parameters.AddWithValue("@length", ProtTemp.Length);
                            sqliteCmd.Parameters.AddWithValue("@mw", ProtTemp.MW);
                            sqliteCmd.Parameters.AddWithValue("@sequence", ProtTemp.Sequence);
                            sqliteCmd.ExecuteNonQuery();

                            // Counts inserted proteins only, so the batch size is measured in rows
                            // actually written.
                            int_itera++;

                            // A commit every 5000 inserted proteins, then a new transaction.
                            if (int_itera % 5000 == 0)
                            {
                                transaction.Commit();
                                transaction = m_dbConnection.BeginTransaction();
                                // After the commit the command must point to the new transaction,
                                // or later inserts would still reference the committed one.
                                sqliteCmd.Transaction = transaction;
                            }
                        }
                        // The reset also clears Accession, Description and Gene, so the
                        // first-line-only checks start over for the next entry.
                        ProtTemp = new Protein();
                        break;
                    default:
                        break;
                }
                // After an SQ line this skips the "//" already held in m_line.
                m_line = SP_file.ReadLine();
            }

            // Commits the last inserts, fewer than 5000 of them.
            transaction.Commit();

            SP_file.Dispose();
            SP_file.Close();

            SW.Dispose();
            SW.Close();

            sqliteCmd.Dispose();

            m_dbConnection.Close();
        }

        /// <summary>
        /// Used to create database peptide list, with the FT features of each protein
        /// </summary>
        /// <param name="db_Info">Database object</param>
        /// <param name="digest">Digest object</param>
        public static void Create_PeptideList(ref DB_information db_Info, ref Digest_Seq digest, ref string txt_Evo)
        {
            // The digest CSV is prepared before any batch; Treat_Batch later calls
            // Populate_CSV_file for each batch.
            if (db_Info.Produce_CSV == true) digest.CSV_Creator(ref db_Info);

            StreamReader SP_file = new StreamReader(db_Info.SourceFile_path);

            SQLiteConnection m_dbConnection = new SQLiteConnection("Data Source=" + db_Info.OutputFolder + "\\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand sqliteCmd = new SQLiteCommand();
            m_dbConnection.Open();
            sqliteCmd = m_dbConnection.CreateCommand();
            // The statement has no IF NOT EXISTS, so it fails on a database that already holds a
            // PeptideList table.
            sqliteCmd.CommandText = "CREATE TABLE PeptideList(Accession TEXT, Previous_AA TEXT, Sequence TEXT, Next_AA TEXT, Length INTEGER, HF DOUBLE, MW DOUBLE, MW_Z1 DOUBLE, MW_Z2 DOUBLE, MW_Z3 DOUBLE, MW_Z4 DOUBLE, Start INTEGER, Hits INTEGER, MisCleavage INTEGER, Features TEXT, M_count INTEGER, W_count INTEGER, C_count INTEGER, P_count INTEGER, KP_count INTEGER, RP_count INTEGER, RR_count INTEGER, RK_count INTEGER, KR_count INTEGER, KK_count INTEGER)";
            sqliteCmd.ExecuteNonQuery();
            sqliteCmd.Dispose();
            // This connection only creates the table; the peptide rows are inserted by
            // IPI_ProtExtractor.Insert_PepList_in_DB.
            m_dbConnection.Close();

            // One row per FT feature kept.
            FileStream FS_Modif = new FileStream(db_Info.OutputFolder + "\\Modification.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW_Modif = new StreamWriter(FS_Modif);
            SW_Modif.WriteLine("Modif,Index,Start,End,Comment,Accession");

            FileStream FS__Features = new FileStream(db_Info.OutputFolder + "\\Features.csv", FileMode.Create, FileAccess.Write);
            StreamWriter SW_Features = new StreamWriter(FS__Features);
            SW_Features.WriteLine("Name");

            Protein ProtTemp = new Protein();
            string m_line = SP_file.ReadLine();
            string extractLineBegin = null;
            char[] Space_TAB = { ' ' };
            int int_itera = 0;
            string tmp;
            Modif Mod;
            List<Modif> list_Mod;
            // Holds the proteins of the current batch; Treat_Batch clears it after each insert.
            List<Protein> list_Prot = new List<Protein>();

            while (m_line != null)
            {
                m_line = m_line.TrimEnd(Space_TAB);
                if (m_line != "" && m_line.Length >= 2)
                {
                    extractLineBegin = m_line.Substring(0, 2);
                }
                switch (extractLineBegin)
                {
                    // This pass reads only AC, FT and SQ lines; name, description and gene come
                    // from Extract_Proteins_Info.
                    case "AC":
                        if (ProtTemp.Accession == null) ProtTemp.Accession = SP_InfoExtractor.GetAccession(m_line);
                        break;
                    // Classic layout: the key in columns 6-13, then start, end and comment. A
                    // line with no key continues the comment of the feature above.
                    case "FT":
                        // A line shorter than 14 characters cannot hold a key and a start
                        // position, so it is skipped.
                        if (m_line.Length < 14) break;
                        // Trim removes the column padding, so "MOD_RES " matches "MOD_RES".
                        tmp = m_line.Substring(5, 8).Trim();
                        switch (tmp)
                        {
                            case "INIT_MET": list_Mod = ProtTemp.SP_Modifs.Init_Met; break;
                            case "CARBOHYD": list_Mod = ProtTemp.SP_Modifs.Carbohyd; break;
                            case "DISULFID": list_Mod = ProtTemp.SP_Modifs.Disulfid; break;
                            case "MOD_RES": list_Mod = ProtTemp.SP_Modifs.Mod_Res; break;
                            case "VAR_SEQ": list_Mod = ProtTemp.SP_Modifs.Var_Seq; break;
                            case "VARIANT": list_Mod = ProtTemp.SP_Modifs.Variant; break;
                            case "CROSSLNK": list_Mod = ProtTemp.SP_Modifs.Cross_Link; break;
                            case "LIPID": list_Mod = ProtTemp.SP_Modifs.Lipid; break;
                            case "PROPEP": list_Mod = ProtTemp.SP_Modifs.Propep; break;
                            case "SIGNAL": list_Mod = ProtTemp.SP_Modifs.Signal; break;
                            case "TRANSIT": list_Mod = ProtTemp.SP_Modifs.Transit; break;
                            default: list_Mod = null; break;
                        }
                        // Features with other keys are dropped. Their continuation lines have a
                        // blank key, so they also land in the default case and are ignored.
                        if (list_Mod == null) break;

                        Mod = new Modif();
                        // Relies on the entry's AC line coming before its FT lines.
                        Mod.Accession = ProtTemp.Accession;
                        // Positions stay as strings, so marks such as "<1" are kept for display;
                        // get_Feature parses them only to test overlap.
                        Mod.Start = SP_InfoExtractor.Get_Start_Modif(m_line, 13);
                        // Mod.End first holds the text after the start position; a space in it
                        // means a comment follows, which is split off below.
                        Mod.End = SP_InfoExtractor.Cut_Start_Modif(m_line, 13);
                        // A feature line may have no comment, e.g. "FT   DISULFID     45     98".
                        if (Mod.End.Contains(" "))
                        {
                            Mod.Comment = SP_InfoExtractor.Get_Comment_Modif(Mod.End);
                            Mod.End = SP_InfoExtractor.Get_End_Modif_comment(Mod.End);
                        }
                        // Reads ahead to collect continuation lines, so after the loop m_line
                        // already holds the next unhandled line.
                        m_line = SP_file.ReadLine().TrimEnd(Space_TAB);
                        // A continuation line has nothing but "FT" in its first 13 columns; a new
                        // feature has its key there, which ends the loop.
                        while (m_line.Length > 13 && m_line.Substring(0, 13).Trim() == "FT")
                        {
                            // "/FTId=" lines are left out of the comment text.
                            if (!m_line.Contains("/FTId="))
                            {
                                // TrimStart removes the leading space when the first line had no
                                // comment, so Comment does not start with a blank.
                                Mod.Comment = (Mod.Comment + " " + SP_InfoExtractor.Treat_Multiple_Comment_Line(m_line)).TrimStart(Space_TAB);
                            }
                            m_line = SP_file.ReadLine().TrimEnd(Space_TAB);
                        }
                        // hasComment is false only when neither the feature line nor its
                        // continuations gave any text.
                        Mod.hasComment = Mod.Comment != null;
                        list_Mod.Add(Mod);
                        // Index is the 1-based position of the feature within its key's list for
                        // this protein; a protein's second MOD_RES writes 2.
                        SW_Modif.WriteLine(tmp + "," + list_Mod.Count + "," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + Mod.Accession);
                        // The line after the feature is already read and has to reach the switch.
                        continue;
                    // The SQ line's length and MW are not read here; only the sequence is needed
                    // for digestion.
                    case "SQ":
                        ProtTemp.Sequence = Read_Sequence(SP_file, ref m_line);
                        if (m_line == "//")
                        {
                            // Only entries whose sequence block ends with "//" are digested.
                            list_Prot.Add(ProtTemp);
                            int_itera++;

                            // Batches of 2500 proteins are digested and inserted at a time, so
                            // list_Prot never holds the whole file.
                            if (int_itera % 2500 == 0)
                            {
                                Treat_Batch(ref db_Info, ref txt_Evo, ref list_Prot, ref digest);
                            }
                        }
                        // The new Protein also starts with empty feature lists, so features cannot
                        // carry over to the next entry.
                        ProtTemp = new Protein();
                        break;
                    default:
                        break;
                }
                m_line = SP_file.ReadLine();
            }

            // Last proteins' peptides...
            Treat_Batch(ref db_Info, ref txt_Evo, ref list_Prot, ref digest);

            SP_file.Dispose();
            SP_file.Close();

            SW_Modif.Close();
            SW_Modif.Dispose();

            SW_Features.Close();
            SW_Features.Dispose();
        }

        /// <summary>
        /// Reads the sequence lines that follow an SQ line, blanks removed as the DBD pass does,
        /// and leaves the line that ends them, normally "//", in m_line.
        /// </summary>
        private static string Read_Sequence(StreamReader SP_file, ref string m_line)
        {
            string sequence = "";
            m_line = SP_file.ReadLine();
            // Sequence lines begin with two spaces, so the first line that does not ends the
            // block, normally "//".
            while (m_line.Substring(0, 2) == "  ")
            {
                // Blanks between residue groups are removed: "     MGQLLKSAMP LEKTEEFGHR" adds
                // "MGQLLKSAMPLEKTEEFGHR", 20 residues.
                sequence = sequence + m_line.Replace(" ", "");
                // Later lines are trimmed so that "//" compares exactly in the callers.
                m_line = SP_file.ReadLine().TrimEnd(' ');
            }
            return sequence;
        }

        /// <summary>
        /// Digests a batch of proteins, sets the hits and features of their peptides, inserts them
        /// and frees the batch.
        /// </summary>
        private static void Treat_Batch(ref DB_information db_Info, ref string txt_Evo, ref List<Protein> list_Prot, ref Digest_Seq digest)
        {
            foreach (Protein prot_temp in list_Prot)
            {
                // Peptides with no missed cleavage are always made. A value of 1 adds one-miss
                // peptides, and 2 adds both kinds; any other value adds only what these conditions
                // allow.
                prot_temp.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr >= 1) prot_temp.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                if (db_Info.MissCleavages_nbr == 2) prot_temp.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);

                foreach (Peptide pep_temp in prot_temp.listPeptide_Digest)
                {
                    // Features are set before the insert so that the Features column is filled.
                    getFeatures(pep_temp, prot_temp.SP_Modifs);
                    // In fast mode, hits come peptide by peptide from digest.GetHits; otherwise
                    // Calcul_Hits_per_Group counts them for the whole batch below.
                    if (db_Info.FastCreation == true)
                    {
                        pep_temp.Hits = digest.GetHits(pep_temp.Sequence);
                    }
                }
            }

            if (db_Info.FastCreation != true)
            {
                IPI_ProtExtractor.Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
            }
            // Runs after the hits are set, so inserted rows carry their final Hits values.
            IPI_ProtExtractor.Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
            if (db_Info.Produce_CSV == true) digest.Populate_CSV_file(ref db_Info, ref list_Prot);

            foreach (Protein prot_temp in list_Prot)
            {
                // Each protein is disposed and the list cleared, while the list object itself
                // stays in use for the next batch.
                prot_temp.Dispose();
            }
            // Forces a garbage collection after every batch.
            GC.Collect();
            list_Prot.Clear();
        }

        /// <summary>
        /// Features of the peptide, in RS's format: "[Label] [start-end] - (comment)" joined with
        /// "; ", for every feature that overlaps the peptide.
        /// </summary>
        private static void getFeatures(Peptide pep, SP_modif modifs)
        {
            // Labels are appended in a fixed order, so features are grouped by kind and then kept
            // in file order within each kind.
            StringBuilder desc = new StringBuilder(200);
            get_Feature(desc, pep, "Init_Met", modifs.Init_Met);
            get_Feature(desc, pep, "Carbohyd", modifs.Carbohyd);
            get_Feature(desc, pep, "Disulfid", modifs.Disulfid);
            get_Feature(desc, pep, "Mod_Res", modifs.Mod_Res);
            get_Feature(desc, pep, "Var_Seq", modifs.Var_Seq);
            get_Feature(desc, pep, "Variant", modifs.Variant);
            get_Feature(desc, pep, "Cross_Link", modifs.Cross_Link);
            get_Feature(desc, pep, "Lipid", modifs.Lipid);
            get_Feature(desc, pep, "Propep", modifs.Propep);
            get_Feature(desc, pep, "Signal", modifs.Signal);
            get_Feature(desc, pep, "Transit", modifs.Transit);

            // Each entry starts with "; ", which TrimStart removes from the front, so "; [Signal]
            // [1-5] - ()" becomes "[Signal] [1-5] - ()". Apostrophes become "(prime)", and a
            // peptide with no overlap gets "".
            pep.Features = desc.ToString().TrimStart(';', ' ').Replace("'", "(prime)");
        }

        /// <summary>
        /// Fuzzy positions lose their '&lt;', '&gt;' or '?' mark; an unknown position ("?") is not
        /// placed on any peptide.
        /// </summary>
        private static void get_Feature(StringBuilder desc, Peptide pep, string label, List<Modif> list_Mod)
        {
            int start, end;
            foreach (Modif Mod in list_Mod)
            {
                // Overlap test against the peptide span from pep.Start to pep.Start+Length-1.
                // MAGSK at 1 spans 1–5, so "<1"–"10" (read as 1–10) matches, but 8–8 does not,
                // because 8 > 5.
                if (int.TryParse(Mod.Start.Trim('<', '>', '?'), out start) && int.TryParse(Mod.End.Trim('<', '>', '?'), out end)
                    && start <= pep.Start + pep.Length - 1 && end >= pep.Start)
                {
                    // The positions shown are the original strings, marks included, e.g. "<1".
                    desc.Append("; [" + label + "] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                }
            }
        }
    }
}
