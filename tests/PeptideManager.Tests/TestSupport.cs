using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps DBs_Path.txt and DefaultParam.txt beside the exe: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PeptideManager_v2.Tests
{
    static class TestSupport
    {
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        public static string DBsPathFile { get { return Application.StartupPath + "/DBs_Path.txt"; } }

        /// <summary>Fresh-install DBs_Path.txt and DefaultParam.txt, and a new empty folder.</summary>
        public static string FreshStart()
        {
            File.WriteAllText(DBsPathFile, "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||" + Environment.NewLine);
            File.WriteAllText(Application.StartupPath + "/DefaultParam.txt", "PepSize_LowLimit||PepSize_HigLimit||Hits_Lim||Bkgrd_Hit_Lim||MissC_Lim||No_C||No_W||No_M||" + Environment.NewLine + "0||0||0||0||0||false||false||false||" + Environment.NewLine);
            string folder = Path.Combine(Path.GetTempPath(), "pm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// The steps of Create_DB_bkgrdWker_DoWork, in its order, with the settings the Create tab
        /// gives by default (CSV checked, 0 missed cleavages, peptides of 5 or more).
        /// </summary>
        public static DB_information CreateDatabase(string source, string type, string taxonomy, string folder, bool fast = false, bool register = true)
        {
            DB_information db = new DB_information();
            db.IsSwissProt = type == "SwissProt(UniProt)";
            db.IsIPI = type == "IPI";
            db.IsRefSeq = type == "RefSeq";
            db.Enzyme = "Trypsin";
            db.MissCleavages_nbr = 0;
            db.PepSize_Limit = 5;
            db.Taxonomy = taxonomy;
            db.Version = "1";
            db.SourceFile_path = source;
            db.OutputFolder = folder;
            db.Output_FileName = taxonomy + "_" + type + "_1_Trypsin_0Miscl_5AA";
            db.Produce_CSV = true;
            db.Integrate_in_DBlist = register;
            db.FastCreation = fast;

            string log = "";
            SQLiteFileGeneration.Create_sqliteFile(ref log, ref db);
            Digest_Seq seq_cs = new Digest_Seq();
            new Digestor().Create_DBD_File(ref db, ref log, ref seq_cs);
            new Digestor().Create_ProteinList(ref db);
            seq_cs = new Digest_Seq();
            if (fast) seq_cs.Populate_from_DBD(ref db);
            if (db.IsSwissProt) SP_ProtExtractor.Create_PeptideList(ref db, ref seq_cs, ref log);
            else if (source.EndsWith(".gpff")) RS_ProtExtractor.Create_PeptideList(ref db, ref seq_cs, ref log);
            else if (source.EndsWith(".faa")) RS_ProtExtractor.Create_PeptideList_light(ref db, ref seq_cs, ref log);
            else if (source.EndsWith(".dat")) IPI_ProtExtractor.Create_PeptideList(ref db, ref seq_cs, ref log);
            else IPI_ProtExtractor.Create_PeptideList_light(ref db, ref seq_cs, ref log);
            if (db.Integrate_in_DBlist) db.Insert_newEntry_DBs();
            db.Create_log_file(ref log);
            return db;
        }

        public static string DbPath(DB_information db)
        {
            return db.OutputFolder + "\\" + db.Output_FileName + ".dbp";
        }

        /// <summary>Values are bound to @p0, @p1, ... in the SQL.</summary>
        public static DataTable Query(string dbp, string sql, params object[] values)
        {
            using (SQLiteConnection cnx = new SQLiteConnection("Data Source=" + dbp))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, cnx))
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd))
            {
                for (int i = 0; i < values.Length; i++) cmd.Parameters.AddWithValue("@p" + i, values[i]);
                DataTable table = new DataTable();
                adapter.Fill(table);
                return table;
            }
        }

        /// <summary>The main window, shown as the program shows it (Load runs).</summary>
        public static Form1 OpenWindow()
        {
            Form1 form = new Form1();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(Form1 form, string field)
        {
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
