using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.IO;

namespace PeptideManager_v2
{
    #region Global variables
    
    /// <summary>
    /// Splits peptides into buckets by their first character, so that a lookup only searches the
    /// peptides that share that first residue. There is one bucket for each of the twenty standard
    /// residue letters, and one more for everything else.
    /// </summary>
    public class DigestList
    {
        public Scd_Dig seq_R = new Scd_Dig();
        public Scd_Dig seq_H = new Scd_Dig();
        public Scd_Dig seq_K = new Scd_Dig();
        public Scd_Dig seq_D = new Scd_Dig();
        public Scd_Dig seq_E = new Scd_Dig();
        public Scd_Dig seq_S = new Scd_Dig();
        public Scd_Dig seq_T = new Scd_Dig();
        public Scd_Dig seq_N = new Scd_Dig();
        public Scd_Dig seq_Q = new Scd_Dig();
        public Scd_Dig seq_C = new Scd_Dig();
        public Scd_Dig seq_G = new Scd_Dig();
        public Scd_Dig seq_P = new Scd_Dig();
        public Scd_Dig seq_A = new Scd_Dig();
        public Scd_Dig seq_V = new Scd_Dig();
        public Scd_Dig seq_I = new Scd_Dig();
        public Scd_Dig seq_L = new Scd_Dig();
        public Scd_Dig seq_M = new Scd_Dig();
        public Scd_Dig seq_F = new Scd_Dig();
        public Scd_Dig seq_Y = new Scd_Dig();
        public Scd_Dig seq_W = new Scd_Dig();
        public Scd_Dig seq_other = new Scd_Dig();
        /// <summary>
        /// The first character selects the bucket. An empty seq throws in Substring. The match is
        /// case-sensitive, so lowercase letters and non-standard codes go to seq_other.
        /// </summary>
        public void InsertPeptideSeq(string seq, string acc, int missC)
        {
            string firstAA = seq.Substring(0,1);

            switch (firstAA)
            {
                case "R":
                    seq_R.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "H":
                    seq_H.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "K":
                    seq_K.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "D":
                    seq_D.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "E":
                    seq_E.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "S":
                    seq_S.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "T":
                    seq_T.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "N":
                    seq_N.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "Q":
                    seq_Q.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "C":
                    seq_C.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "G":
                    seq_G.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "P":
                    seq_P.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "A":
                    seq_A.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "V":
                    seq_V.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "I":
                    seq_I.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "L":
                    seq_L.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "M":
                    seq_M.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "F":
                    seq_F.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "Y":
                    seq_Y.InsertPeptideSeq(seq, acc, missC);
                    break;
                case "W":
                    seq_W.InsertPeptideSeq(seq, acc, missC);
                    break;
                default:
                    seq_other.InsertPeptideSeq(seq, acc, missC);
                    break;
            }
        }

        /// <summary>
        /// Routes by exactly the same rule as InsertPeptideSeq, so a peptide is always looked up in
        /// the bucket it was inserted into. Any change to the routing must be made in all three
        /// switches.
        /// </summary>
        public int GetHits(string seq)
        {
            int hits = 0;
            string firstAA = seq.Substring(0,1);
            switch (firstAA)
            {
                case "R":
                    hits = seq_R.GetHits(seq);
                    break;
                case "H":
                    hits = seq_H.GetHits(seq);
                    break;
                case "K":
                    hits = seq_K.GetHits(seq);
                    break;
                case "D":
                    hits = seq_D.GetHits(seq);
                    break;
                case "E":
                    hits = seq_E.GetHits(seq);
                    break;
                case "S":
                    hits = seq_S.GetHits(seq);
                    break;
                case "T":
                    hits = seq_T.GetHits(seq);
                    break;
                case "N":
                    hits = seq_N.GetHits(seq);
                    break;
                case "Q":
                    hits = seq_Q.GetHits(seq);
                    break;
                case "C":
                    hits = seq_C.GetHits(seq);
                    break;
                case "G":
                    hits = seq_G.GetHits(seq);
                    break;
                case "P":
                    hits = seq_P.GetHits(seq);
                    break;
                case "A":
                    hits = seq_A.GetHits(seq);
                    break;
                case "V":
                    hits = seq_V.GetHits(seq);
                    break;
                case "I":
                    hits = seq_I.GetHits(seq);
                    break;
                case "L":
                    hits = seq_L.GetHits(seq);
                    break;
                case "M":
                    hits = seq_M.GetHits(seq);
                    break;
                case "F":
                    hits = seq_F.GetHits(seq);
                    break;
                case "Y":
                    hits = seq_Y.GetHits(seq);
                    break;
                case "W":
                    hits = seq_W.GetHits(seq);
                    break;
                default:
                    hits = seq_other.GetHits(seq);
                    break;
            }
            return hits;
        }

        /// <summary>
        /// Same routing as the overload above. listAcc is handed to the chosen bucket, which
        /// decides how it is filled.
        /// </summary>
        public int GetHits(string seq, ref List<string> listAcc)
        {
            int hits = 0;
            string firstAA = seq.Substring(0,1);
            switch (firstAA)
            {
                case "R":
                    hits = seq_R.GetHits(seq, ref listAcc);
                    break;
                case "H":
                    hits = seq_H.GetHits(seq, ref listAcc);
                    break;
                case "K":
                    hits = seq_K.GetHits(seq, ref listAcc);
                    break;
                case "D":
                    hits = seq_D.GetHits(seq, ref listAcc);
                    break;
                case "E":
                    hits = seq_E.GetHits(seq, ref listAcc);
                    break;
                case "S":
                    hits = seq_S.GetHits(seq, ref listAcc);
                    break;
                case "T":
                    hits = seq_T.GetHits(seq, ref listAcc);
                    break;
                case "N":
                    hits = seq_N.GetHits(seq, ref listAcc);
                    break;
                case "Q":
                    hits = seq_Q.GetHits(seq, ref listAcc);
                    break;
                case "C":
                    hits = seq_C.GetHits(seq, ref listAcc);
                    break;
                case "G":
                    hits = seq_G.GetHits(seq, ref listAcc);
                    break;
                case "P":
                    hits = seq_P.GetHits(seq, ref listAcc);
                    break;
                case "A":
                    hits = seq_A.GetHits(seq, ref listAcc);
                    break;
                case "V":
                    hits = seq_V.GetHits(seq, ref listAcc);
                    break;
                case "I":
                    hits = seq_I.GetHits(seq, ref listAcc);
                    break;
                case "L":
                    hits = seq_L.GetHits(seq, ref listAcc);
                    break;
                case "M":
                    hits = seq_M.GetHits(seq, ref listAcc);
                    break;
                case "F":
                    hits = seq_F.GetHits(seq, ref listAcc);
                    break;
                case "Y":
                    hits = seq_Y.GetHits(seq, ref listAcc);
                    break;
                case "W":
                    hits = seq_W.GetHits(seq, ref listAcc);
                    break;
                default:
                    hits = seq_other.GetHits(seq, ref listAcc);
                    break;
            }
            return hits;
        }

        /// <summary>
        /// Clears list first, so earlier contents are discarded. Results then come bucket by bucket
        /// in the fixed order R, H, K, D, E, S, T, N, Q, C, G, P, A, V, I, L, M, F, Y, W, then
        /// other, not in insertion order.
        /// </summary>
        public void Get_SA(ref List<SeqAcc> list)
        {
            list.Clear();
            seq_R.Get_SA(ref list);
            seq_H.Get_SA(ref list);
            seq_K.Get_SA(ref list);
            seq_D.Get_SA(ref list);
            seq_E.Get_SA(ref list);
            seq_S.Get_SA(ref list);
            seq_T.Get_SA(ref list);
            seq_N.Get_SA(ref list);
            seq_Q.Get_SA(ref list);
            seq_C.Get_SA(ref list);
            seq_G.Get_SA(ref list);
            seq_P.Get_SA(ref list);
            seq_A.Get_SA(ref list);
            seq_V.Get_SA(ref list);
            seq_I.Get_SA(ref list);
            seq_L.Get_SA(ref list);
            seq_M.Get_SA(ref list);
            seq_F.Get_SA(ref list);
            seq_Y.Get_SA(ref list);
            seq_W.Get_SA(ref list);
            seq_other.Get_SA(ref list);

        }

    }

    public class SearchFilters{
        
        #region Default

        public int def_PepLow_Lim {get; set;}
        public int def_PepHigh_Lim {get; set;}
        public int def_MissC_Lim {get; set;}
        public int def_Hit_Lim {get; set; }
        public int def_BkgrdHit_Lim { get; set; }
            
        #endregion
        public int pepSizeLowLimit { get;  set; }
        public int pepSizeHighLimit {get; set;}
        public int hitLimit {get;  set;}
        public int xeno_bkgrd_hitLimit { get; set; }
        public int missC_Limit { get;  set;}
        public bool no_Cysteine { get;  set;}
        public bool no_Methionine { get;  set;}
        public bool no_Tryptophan { get;  set;}

        /// <summary>
        /// Int32.MaxValue on the upper limits means no upper bound unless the caller sets one.
        /// Missed cleavages start at 5, and all residue exclusions start off.
        /// </summary>
        public SearchFilters()
        {
            this.pepSizeLowLimit = 0;
            this.pepSizeHighLimit = Int32.MaxValue;
            this.hitLimit = Int32.MaxValue;
            this.missC_Limit = 5;
            this.no_Cysteine = false;
            this.no_Methionine = false;
            this.no_Tryptophan = false;
            this.xeno_bkgrd_hitLimit = Int32.MaxValue;
        }

        /// <summary>
        /// The numeric values go into the def_ fields, but the three flags are written straight
        /// into the active no_ filters.
        /// </summary>
        public void Get_Default_Parameters()
        {
            string file = Application.StartupPath.ToString() + @"\DefaultParam.txt";

            StreamReader sr = new System.IO.StreamReader(file);
            // The first line is the header, so it is skipped and the values come from the second
            // line. A missing file throws. A file with fewer than two lines leaves tmp null and
            // throws below.
            string tmp = sr.ReadLine();
            tmp = sr.ReadLine();
            sr.Close();
            // Fields are read in file order: low, high, hit, background hit, missed cleavages,
            // then the C, W and M flags. Set_Default_Parameters takes missCLim before hitLim but
            // writes hit before missC, so the read order must follow the written order, not the
            // parameter order.
            this.def_PepLow_Lim = Int32.Parse(tmp.Substring(0, tmp.IndexOf("||")).ToString());
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.def_PepHigh_Lim = Int32.Parse(tmp.Substring(0, tmp.IndexOf("||")).ToString());
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.def_Hit_Lim = Int32.Parse(tmp.Substring(0, tmp.IndexOf("||")).ToString());
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.def_BkgrdHit_Lim = Int32.Parse(tmp.Substring(0, tmp.IndexOf("||")).ToString());
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.def_MissC_Lim = Int32.Parse(tmp.Substring(0, tmp.IndexOf("||")).ToString());
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            // Each field, including the last, must end with "||". Otherwise IndexOf returns -1 and
            // Substring throws. Only the exact lowercase text "true" gives true, and any other
            // text gives false.
            this.no_Cysteine = ((tmp.Substring(0, tmp.IndexOf("||")).ToString() == ("true")) ? true : false);
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.no_Tryptophan = ((tmp.Substring(0, tmp.IndexOf("||")).ToString() == ("true")) ? true : false);
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
            this.no_Methionine = ((tmp.Substring(0, tmp.IndexOf("||")).ToString() == ("true")) ? true : false);
            tmp = tmp.Remove(0, tmp.IndexOf("||") + 2);
        }

        /// <summary>
        /// FileMode.Create truncates any existing file. The line format must stay in step with
        /// Get_Default_Parameters. For example, (5, 30, 2, 1, true, false, false) writes
        /// "5||30||1||0||2||true||false||false||", with bkgrdHitLim defaulting to 0.
        /// </summary>
        public void Set_Default_Parameters(int lowLim, int highLim, int missCLim, int hitLim, Boolean noC, Boolean noW, Boolean noM, int bkgrdHitLim = 0)
        {
            string file = Application.StartupPath.ToString() + @"\DefaultParam.txt";

            FileStream f = new FileStream(file, FileMode.Create,FileAccess.Write);
            StreamWriter sw = new System.IO.StreamWriter(f);
            sw.WriteLine("PepSize_LowLimit||PepSize_HigLimit||Hits_Lim||Bkgrd_Hit_Lim||MissC_Lim||No_C||No_W||No_M||");
            sw.WriteLine(lowLim.ToString() + "||" + highLim.ToString() + "||" + hitLim.ToString() + "||" + bkgrdHitLim.ToString() + "||" + missCLim.ToString() + "||" + ((noC == true)?"true" : "false") + "||" + ((noW == true)?"true" : "false") + "||" + ((noM == true)?"true" : "false") + "||");

            // Closing the writer flushes the buffered text and closes the underlying FileStream.
            // Without it, the file may be left empty.
            sw.Close();
        }
    }

    /// <summary>
    /// Writes a new .dbp file holding two tables: an empty ProteinList table and a single
    /// DB_Information row describing how the database was built.
    /// </summary>
    static class SQLiteFileGeneration
    {

        public static void Create_sqliteFile(ref string textEvo, ref DB_information db_Info)
        {
            string fileName = db_Info.OutputFolder + "\\" + db_Info.Output_FileName + ".dbp";
            // SQLiteConnection.CreateFile replaces any existing file at this path with an empty
            // one, so a previous database under the same name is lost.
            SQLiteConnection.CreateFile(fileName);
            SQLiteConnection m_dbConnection;
            m_dbConnection = new SQLiteConnection("Data Source=" + fileName);
            SQLiteCommand m_command = new SQLiteCommand();
            m_dbConnection.Open();
            m_command.Connection = m_dbConnection;

            m_command = m_dbConnection.CreateCommand();
            m_command.CommandText = "CREATE TABLE ProteinList(name TEXT, Accession TEXT, Desc TEXT, Gene TEXT, Taxo TEXT, Isoforms INTEGER, Length INTEGER, MW INTEGER, Sequence TEXT)";
            m_command.ExecuteNonQuery();
            
            #region DBInformation creation
            
            m_command.Connection = m_dbConnection;

            m_command = m_dbConnection.CreateCommand();
            m_command.CommandText = "CREATE TABLE DB_Information(taxonomy TEXT, DB_type TEXT, Enzyme TEXT, KRP_cleaved BOOLEAN, MissC INTEGER, SizeLimit INTEGER, DB_Date TEXT, Version TEXT)";
            m_command.ExecuteNonQuery();

            // These checks are not exclusive. When several flags are set, the last matching check
            // wins, so TREMBL beats SwissProt, which beats RefSeq, which beats IPI. When no flag
            // is set, the value stays null and is stored as an empty string.
            string dbType = null;
            if (db_Info.IsIPI)
            {
                dbType = "IPI";
            }
            if (db_Info.IsRefSeq)
            {
                dbType = "RefSeq";
            }
            if (db_Info.IsSwissProt)
            {
                dbType = "SwissProt(UniProt)";
            }
            if (db_Info.IsTREMBL)
            {
                dbType = "SwissProt(TREMBL)";
            }

            // Uses the short date format of the current culture, so the stored text depends on the
            // machine's regional settings.
            db_Info.Date = DateTime.Today.Date.ToShortDateString();
            
            m_command = m_dbConnection.CreateCommand();
            m_command.CommandText = "INSERT INTO DB_Information(taxonomy, DB_type, Enzyme, KRP_cleaved, MissC, SizeLimit, DB_Date, Version) VALUES(@taxonomy, @dbType, @enzyme, @krpCleaved, @missC, @sizeLimit, @dbDate, @version)";
            m_command.Parameters.AddWithValue("@taxonomy", db_Info.Taxonomy);
            m_command.Parameters.AddWithValue("@dbType", dbType ?? "");
            m_command.Parameters.AddWithValue("@enzyme", db_Info.Enzyme);
            // The value is stored as the text of bool.ToString(), which is "True" or "False", not
            // as 0 or 1.
            m_command.Parameters.AddWithValue("@krpCleaved", db_Info.KRP_areCleaved.ToString());
            m_command.Parameters.AddWithValue("@missC", db_Info.MissCleavages_nbr);
            m_command.Parameters.AddWithValue("@sizeLimit", db_Info.PepSize_Limit);
            m_command.Parameters.AddWithValue("@dbDate", db_Info.Date);
            m_command.Parameters.AddWithValue("@version", db_Info.Version);
            m_command.ExecuteNonQuery();
            
            #endregion

            m_command.Dispose();
            m_dbConnection.Close();

            // textEvo is a running log owned by the caller. The method only appends to it and
            // never clears it.
            textEvo += Environment.NewLine;
            textEvo += DateTime.Now + ": The DB file " + db_Info.Output_FileName + ".dbp was created" + Environment.NewLine;
            textEvo += "***************************" + Environment.NewLine;
        }
    }

    /// <summary>
    /// Holds the feature annotations of one record. The first four are single values and start
    /// null. Every list starts empty rather than null, so callers can Add to it without checking.
    /// </summary>
    public class RS_modif
    {
        public Modif Pro_Protein { get; set; }
        public Modif Transit_Peptide { get; set; }
        public Modif Mature_Peptide { get; set; }
        public Modif Signal_Peptide { get; set; }
        public List<Modif> Phosphorylation = new List<Modif>();
        public List<Modif> DNA_binding = new List<Modif>();
        public List<Modif> Active = new List<Modif>();
        public List<Modif> Binding = new List<Modif>();
        public List<Modif> Cleavage = new List<Modif>();
        public List<Modif> Metal_binding = new List<Modif>();
        public List<Modif> Inhibition = new List<Modif>();
        public List<Modif> Lipid_binding = new List<Modif>();
        public List<Modif> Acetylation = new List<Modif>();
        public List<Modif> Hydroxylation = new List<Modif>();
        public List<Modif> Methylation = new List<Modif>();
        public List<Modif> Glycosylation = new List<Modif>();
        public List<Modif> Sulfatation = new List<Modif>();
        public List<Modif> Myristoylation = new List<Modif>();
        public List<Modif> Amidation = new List<Modif>();
        public List<Modif> Nitrosylation = new List<Modif>();
        public List<Modif> Other_Modif = new List<Modif>();
        public List<Modif> TransMembraneRegion = new List<Modif>();
        public List<Modif> Modified = new List<Modif>();
        public List<Modif> Variation_SNP = new List<Modif>();
        public List<Modif> Disulfid = new List<Modif>();
        public List<Modif> Misc_features = new List<Modif>();
    }

    #endregion

}
