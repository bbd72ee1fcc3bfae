/*
 * Builds databases from sample files through TestSupport and checks the resulting SQLite tables,
 * CSV files and digest files. Each test starts with TestSupport.FreshStart and reads rows back
 * with SQL queries. The UniProt tests check protein fields, hits, feature strings and output line
 * counts, and that fast creation gives the same hits. The theory and the last test do the same for
 * IPI and RefSeq inputs.
 */
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace PeptideManager_v2.Tests
{
    public class CreateDatabaseTests
    {
        /// <summary>
        /// 95 residues: five copies of a 17-residue run with no K or R (85), then "ACDEFGHILK"
        /// (10), so it ends at the only lysine.
        /// </summary>
        const string Long95 = "ACDEFGHILMNQSTVWYACDEFGHILMNQSTVWYACDEFGHILMNQSTVWYACDEFGHILMNQSTVWYACDEFGHILMNQSTVWYACDEFGHILK";

        static DataRow Peptide(string dbp, string accession, string sequence)
        {
            // Rows[0] throws when no peptide matches, which makes a missing peptide fail the test.
            return TestSupport.Query(dbp, "SELECT * FROM PeptideList WHERE Accession=@p0 AND Sequence=@p1", accession, sequence).Rows[0];
        }

        [Fact]
        public void UniProt_file_gives_proteins_peptides_hits_features_and_files()
        {
            string folder = TestSupport.FreshStart();
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under a culture whose decimal separator is a comma, too.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            DB_information db;
            try { db = TestSupport.CreateDatabase(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder); }
            finally { CultureInfo.CurrentCulture = culture; }
            string dbp = TestSupport.DbPath(db);

            // Ordered by accession, the rows are A0A022YWF9, O33333 and P11111, which is why the
            // entry without a GN line is row 0.
            DataTable proteins = TestSupport.Query(dbp, "SELECT * FROM ProteinList ORDER BY Accession");
            Assert.Equal(3, proteins.Rows.Count);
            Assert.Equal(new object[] { "GAMMA_YEAST", "O33333", "Gamma test protein", "GAM1", "559292", 0L, 20L, 2222L, "MGQLLKSAMPLEKTEEFGHR" }, proteins.Rows[1].ItemArray);
            // Take(8) leaves out the Sequence column.
            Assert.Equal(new object[] { "ALPHA_HUMAN", "P11111", "Alpha test protein. long form", "ALPHA", "9606", 3L, 113L, 12345L }, proteins.Rows[2].ItemArray.Take(8));
            Assert.Equal("-", proteins.Rows[0]["Gene"]);

            // Hits count the occurrences in the digest files, the 95-residue band included.
            Assert.Equal(2L, Peptide(dbp, "P11111", Long95)["Hits"]);
            Assert.Equal(2L, Peptide(dbp, "O33333", "SAMPLEK")["Hits"]);
            Assert.Equal(1L, Peptide(dbp, "P11111", "MAGSK")["Hits"]);
            // Peptides are stored only under the accession from an entry's first AC line, so these
            // accessions must have no rows.
            Assert.Equal(0, TestSupport.Query(dbp, "SELECT * FROM PeptideList WHERE Accession IN (@p0, @p1, @p2)", "P11112", "P11114", "O33334").Rows.Count);

            // Features: no-comment lines, continuation lines without /FTId, fuzzy and unknown positions.
            Assert.Equal("[Disulfid] [<1-10] - (Interchain.); [Signal] [1-5] - ()", Peptide(dbp, "P11111", "MAGSK")["Features"]);
            Assert.Equal("[Disulfid] [<1-10] - (Interchain.); [Mod_Res] [8-8] - (Phosphoserine; by CK2; by PKA.)", Peptide(dbp, "P11111", Long95)["Features"]);
            // No kept feature overlaps this peptide, so Features is the empty string.
            Assert.Equal("", Peptide(dbp, "P11111", "LLNEYR")["Features"]);
            Assert.Equal("[Carbohyd] [50-50] - (N-linked (GlcNAc...) asparagine.)", Peptide(dbp, "A0A022YWF9", Long95)["Features"]);
            Assert.Equal("[Init_Met] [1-1] - (Removed.)", Peptide(dbp, "O33333", "MGQLLK")["Features"]);

            // The header plus six kept features.
            Assert.Equal(7, File.ReadAllLines(folder + "/Modification.csv").Length);
            // One line per protein, with no header row.
            Assert.Equal(3, File.ReadAllLines(folder + "/AllProteins.csv").Length);
            Assert.Contains("0,P11111,MAGSK", File.ReadAllLines(folder + "/DIGEST/Digest_5.dbd"));
            Assert.Contains("0,A0A022YWF9," + Long95, File.ReadAllLines(folder + "/DIGEST/Digest_95.dbd"));
            // Every line of the digest CSV must split into 37 comma-separated fields.
            Assert.All(File.ReadAllLines(folder + "/" + db.Output_FileName + "_DIGEST.csv"), line => Assert.Equal(37, line.Split(',').Length));
            Assert.True(File.Exists(folder + "/log_DB_creation.txt"));
            Assert.StartsWith("Human||SwissProt(UniProt)||Trypsin||0||5||" + dbp + "||", File.ReadAllLines(TestSupport.DBsPathFile)[1]);
        }

        [Fact]
        public void Fast_creation_gives_the_same_hits()
        {
            string folder = TestSupport.FreshStart();
            // The trailing true requests fast creation, so hits come from digest.GetHits instead
            // of the per-group count.
            DB_information db = TestSupport.CreateDatabase(TestSupport.Data("uniprot_test.dat"), "SwissProt(UniProt)", "Human", folder, true);

            Assert.Equal(2L, Peptide(TestSupport.DbPath(db), "A0A022YWF9", Long95)["Hits"]);
            Assert.Equal(2L, Peptide(TestSupport.DbPath(db), "P11111", "SAMPLEK")["Hits"]);
        }

        [Theory]
        [InlineData("ipi_test.fasta", "IPI", "IPI00000001.1", 1L, "")]
        [InlineData("rs_test.faa", "RefSeq", "NP_000001.1", 2L, "")]
        [InlineData("rs_test.gpff", "RefSeq", "NP_000001.1", 1L, "[Phosphorylation] [8] - ()")]
        public void Other_formats_give_proteins_and_peptides_with_hits(string file, string type, string accession, long hits, string features)
        {
            string folder = TestSupport.FreshStart();
            string dbp = TestSupport.DbPath(TestSupport.CreateDatabase(TestSupport.Data(file), type, "Human", folder));

            DataRow protein = TestSupport.Query(dbp, "SELECT Length, MW FROM ProteinList WHERE Accession=@p0", accession).Rows[0];
            Assert.Equal(24L, protein["Length"]);
            // Finds the single CSV line with length 24 and the MW stored in the database, and
            // checks that it carries the same accession.
            Assert.Contains("," + accession + ",", File.ReadAllLines(folder + "/AllProteins.csv").Single(l => l.Contains(",24," + protein["MW"] + ",")));
            Assert.Equal(hits, Peptide(dbp, accession, "SAMPLEK")["Hits"]);
            Assert.Equal(features, Peptide(dbp, accession, "SAMPLEK")["Features"]);
        }

        [Fact]
        public void IPI_file_keeps_a_name_written_on_two_DE_lines()
        {
            string folder = TestSupport.FreshStart();
            DB_information db = TestSupport.CreateDatabase(TestSupport.Data("ipi_test.dat"), "IPI", "Mouse", folder);

            DataRow protein = TestSupport.Query(TestSupport.DbPath(db), "SELECT * FROM ProteinList").Rows[0];
            // The name is joined from two DE lines.
            Assert.Equal("Alpha-beta protein", protein["name"]);
            Assert.Equal("IPI00000001.1", protein["Accession"]);
            Assert.Equal(1L, Peptide(TestSupport.DbPath(db), "IPI00000001.1", "SAMPLEK")["Hits"]);
        }
    }
}
