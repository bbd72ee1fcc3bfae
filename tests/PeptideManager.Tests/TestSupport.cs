/*
 * Resets the files the program reads beside its executable, builds databases by calling the Create
 * tab's private worker directly, reads the resulting SQLite files with bound parameters, and
 * reaches Form1's private members by reflection. FreshStart should run before CreateDatabase or
 * OpenWindow, because both then work against the database list it has just reset.
 */
using System;
using System.ComponentModel;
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

        /// <summary>
        /// This is the list file the program itself reads; its first line is a header, so
        /// registered entries begin on the second line.
        /// </summary>
        public static string DBsPathFile { get { return Application.StartupPath + "/DBs_Path.txt"; } }

        /// <summary>Fresh-install DBs_Path.txt and DefaultParam.txt, and a new empty folder.</summary>
        public static string FreshStart()
        {
            // Only the header is written, so the database list starts empty.
            File.WriteAllText(DBsPathFile, "DB_taxo||DB_type||Enzyme||DB_missC||DB_sizeLimit||DB_path||DB_date||DB_version||" + Environment.NewLine);
            File.WriteAllText(Application.StartupPath + "/DefaultParam.txt", "PepSize_LowLimit||PepSize_HigLimit||Hits_Lim||Bkgrd_Hit_Lim||MissC_Lim||No_C||No_W||No_M||" + Environment.NewLine + "0||0||0||0||0||false||false||false||" + Environment.NewLine);
            // A GUID in "N" format gives each call its own folder, so no run sees another run's
            // outputs.
            string folder = Path.Combine(Path.GetTempPath(), "pm_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Create_DB_bkgrdWker_DoWork run on the window's db_Infos, set as the Create tab sets it
        /// with its defaults (CSV checked, 0 missed cleavages, peptides of 5 or more).
        /// </summary>
        public static DB_information CreateDatabase(string source, string type, string taxonomy, string folder, bool fast = false, bool register = true)
        {
            using (Form1 form = new Form1())
            {
                // The settings go into the form's own db_Infos object, which is also what gets
                // returned; it stays readable after the form is disposed.
                DB_information db = Get<DB_information>(form, "db_Infos");
                // Exactly one of the three flags is set when type matches one of these strings;
                // any other string leaves all three false.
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
                // The handler gets a null sender and a DoWorkEventArgs without an argument, so the
                // work runs synchronously on the test thread; an exception inside it comes out
                // wrapped in a TargetInvocationException.
                typeof(Form1).GetMethod("Create_DB_bkgrdWker_DoWork", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { null, new DoWorkEventArgs(null) });
                return db;
            }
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
                // The i-th value binds to the parameter named @p plus i, so values[0] fills @p0
                // and values[1] fills @p1.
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
            // Pumping pending messages lets the Load handler run before the form is returned; the
            // caller owns the form and must dispose it.
            Application.DoEvents();
            return form;
        }

        public static T Get<T>(Form1 form, string field)
        {
            // A wrong field name makes GetField return null and this line throw a
            // NullReferenceException; a wrong T throws an InvalidCastException.
            return (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }
    }
}
