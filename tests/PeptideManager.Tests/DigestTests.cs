/*
 * Runs a protein's 0-, 1- and 2-missed-cleavage passes one after another, both for its own peptide
 * list and for a shared Digest_Seq, and checks that no peptide comes out twice in either.
 */
using System.Linq;
using Xunit;

namespace PeptideManager_v2.Tests
{
    public class DigestTests
    {
        /// <summary>
        /// The n-missed-cleavage passes give only peptides holding exactly n uncut sites, in the
        /// peptide list and in the digest from which hits are counted: each peptide has 1 hit.
        /// </summary>
        [Theory]
        [InlineData("Trypsin", "GAGAKLVLVRSTSTK", "GAGAK/0@1 LVLVR/0@6 STSTK/0@11 GAGAKLVLVR/1@1 LVLVRSTSTK/1@6 GAGAKLVLVRSTSTK/2@1")]
        [InlineData("Trypsin", "GAGAGAGA", "GAGAGAGA/0@1")]
        [InlineData("LysC", "GAGAKLVLVRSTSTA", "GAGAK/0@1 LVLVRSTSTA/0@6 GAGAKLVLVRSTSTA/1@1")]
        [InlineData("AspN", "DGAGAGDLVLVLDSTST", "DSTST/0@13 DLVLVL/0@7 DGAGAG/0@1 DLVLVLDSTST/1@7 DGAGAGDLVLVL/1@1 DGAGAGDLVLVLDSTST/2@1")]
        public void Missed_cleavage_passes_repeat_no_peptide(string enzyme, string sequence, string expected)
        {
            DB_information db = new DB_information { Enzyme = enzyme, PepSize_Limit = 4 };
            Protein protein = new Protein { Accession = "P1", Sequence = sequence, Length = (uint)sequence.Length };
            Digest_Seq digest = new Digest_Seq();
            // The list passes run in ascending order, so each expected string lists all 0-miss
            // peptides first, then the 1-miss ones, then the 2-miss one.
            protein.Populate_Prot_PepList_Seq_0_MissC(ref db);
            protein.Populate_Prot_PepList_Seq_1_MissC(ref db);
            protein.Populate_Prot_PepList_Seq_2_MissC(ref db);
            protein.Populate_Digest_Seq_0_MissC(ref digest, ref db);
            protein.Populate_Digest_Seq_1_MissC(ref digest, ref db);
            protein.Populate_Digest_Seq_2_MissC(ref digest, ref db);

            // Each peptide is written as sequence/missed-cleavages@start with 1-based starts:
            // GAGAKLVLVRSTSTK cut after K5 and R10 gives starts 1, 6 and 11.
            Assert.Equal(expected, string.Join(" ", protein.listPeptide_Digest.Select(p => p.Sequence + "/" + p.Nbr_MisCleav + "@" + p.Start)));
            // A count above 1 here would mean a later pass added a peptide that an earlier pass
            // had already digested.
            Assert.All(protein.listPeptide_Digest, p => Assert.Equal(1, digest.GetHits(p.Sequence)));
        }
    }
}
