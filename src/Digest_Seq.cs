/*
 * Keeps peptide records in memory, grouped by sequence length, and moves them between those
 * groups, per-length .dbd text files and a per-peptide CSV report. InsertPeptide and both GetHits
 * overloads pick a DigestList bucket from seq.Length alone. Lengths 2 to 100 each have their own
 * field, and every other length, including 0, 1 and anything above 100, shares Seq101E.
 * DBD_Creator truncates the DIGEST files and writes a MissC,Accession,Sequence header;
 * Populate_DBD_file then appends bucket contents, and Populate_from_DBD reads the same files back
 * through InsertPeptide. CSV_Creator writes the report header before Populate_CSV_file appends
 * peptide rows, and Dispose nulls every bucket.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace PeptideManager_v2
{
    /// <summary>
    /// Holds 100 DigestList buckets as public fields and implements IDisposable only to drop them.
    /// No stream stays open between calls: each method that opens a FileStream, StreamWriter or
    /// StreamReader closes it before returning on the normal path. The object has no length range
    /// of its own; the range comes from which switch case or file index a caller reaches.
    /// </summary>
    public class Digest_Seq : IDisposable
	// Digest 2 à 100 lettres
	// Digest 101 ou "101E" pour plus de 100 lettres
	{
        /// <summary>
        /// Stores nothing itself: it forwards seq, acc and missC unchanged to the bucket matching
        /// seq.Length. Any validation, duplicate handling or ordering is left to
        /// DigestList.InsertPeptideSeq. A null seq throws NullReferenceException at seq.Length
        /// before any bucket is touched, and so does any call after Dispose, because the chosen
        /// field is then null. Populate_from_DBD_X_indx calls this for every row it reads, so file
        /// loading and direct inserts share the same routing.
        /// </summary>
        public void InsertPeptide(string seq, string acc, int missC)
        {
           
            // Only the character count decides the bucket, not the letters or their case. For
            // example "GK" has length 2 and goes to Seq2, "ACDEFGHIK" has length 9 and goes to
            // Seq9, and "acdefghik" also goes to Seq9. GetHits must use exactly the same mapping,
            // or lookups would search the wrong bucket.
            switch (seq.Length)
            {
                // Two is the smallest dedicated length. Sequences of length 0 or 1 match no case
                // and fall through to the default branch.
                case 2:
                    Seq2.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 3:
                    Seq3.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 4:
                    Seq4.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 5:
                    Seq5.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 6:
                    Seq6.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 7:
                    Seq7.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 8:
                    Seq8.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 9:
                    Seq9.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 10:
                    Seq10.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 11:
                    Seq11.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 12:
                    Seq12.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 13:
                    Seq13.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 14:
                    Seq14.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 15:
                    Seq15.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 16:
                    Seq16.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 17:
                    Seq17.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 18:
                    Seq18.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 19:
                    Seq19.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 20:
                    Seq20.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 21:
                    Seq21.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 22:
                    Seq22.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 23:
                    Seq23.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 24:
                    Seq24.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 25:
                    Seq25.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 26:
                    Seq26.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 27:
                    Seq27.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 28:
                    Seq28.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 29:
                    Seq29.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 30:
                    Seq30.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 31:
                    Seq31.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 32:
                    Seq32.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 33:
                    Seq33.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 34:
                    Seq34.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 35:
                    Seq35.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 36:
                    Seq36.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 37:
                    Seq37.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 38:
                    Seq38.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 39:
                    Seq39.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 40:
                    Seq40.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 41:
                    Seq41.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 42:
                    Seq42.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 43:
                    Seq43.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 44:
                    Seq44.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 45:
                    Seq45.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 46:
                    Seq46.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 47:
                    Seq47.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 48:
                    Seq48.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 49:
                    Seq49.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 50:
                    Seq50.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 51:
                    Seq51.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 52:
                    Seq52.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 53:
                    Seq53.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 54:
                    Seq54.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 55:
                    Seq55.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 56:
                    Seq56.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 57:
                    Seq57.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 58:
                    Seq58.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 59:
                    Seq59.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 60:
                    Seq60.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 61:
                    Seq61.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 62:
                    Seq62.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 63:
                    Seq63.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 64:
                    Seq64.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 65:
                    Seq65.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 66:
                    Seq66.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 67:
                    Seq67.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 68:
                    Seq68.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 69:
                    Seq69.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 70:
                    Seq70.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 71:
                    Seq71.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 72:
                    Seq72.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 73:
                    Seq73.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 74:
                    Seq74.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 75:
                    Seq75.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 76:
                    Seq76.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 77:
                    Seq77.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 78:
                    Seq78.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 79:
                    Seq79.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 80:
                    Seq80.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 81:
                    Seq81.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 82:
                    Seq82.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 83:
                    Seq83.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 84:
                    Seq84.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 85:
                    Seq85.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 86:
                    Seq86.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 87:
                    Seq87.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 88:
                    Seq88.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 89:
                    Seq89.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 90:
                    Seq90.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 91:
                    Seq91.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 92:
                    Seq92.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 93:
                    Seq93.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 94:
                    Seq94.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 95:
                    Seq95.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 96:
                    Seq96.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 97:
                    Seq97.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 98:
                    Seq98.InsertPeptideSeq(seq, acc, missC);
                    break;
                case 99:
                    Seq99.InsertPeptideSeq(seq, acc, missC);
                    break;
                // 100 is the largest dedicated length. A 101-letter sequence matches no case and
                // goes to the shared default bucket.
                case 100:
                    Seq100.InsertPeptideSeq(seq, acc, missC);
                    break;
                // Seq101E is the catch-all for every length without its own case: 0, 1 and 101
                // upward. A one-letter "K" and a 250-letter sequence both end up here. As a
                // result, this bucket mixes lengths and cannot be assumed to hold only long
                // sequences.
                default:
                    Seq101E.InsertPeptideSeq(seq, acc, missC);
                    break;
            }
        }

        /// <summary>
        /// Returns whatever count the length-matched bucket reports for seq, using the same mapping
        /// as InsertPeptide. A query can therefore only be answered from records of the same length
        /// inserted earlier, either directly or through Populate_from_DBD. What counts as a hit is
        /// decided by DigestList.GetHits. A null seq, or a call after Dispose, throws
        /// NullReferenceException.
        /// </summary>
        public int GetHits(string seq)
        {
            // The starting 0 is never returned as is, because every branch of the switch,
            // including default, assigns nHits before the return.
            int nHits=0;
            // Routing is identical to InsertPeptide. For example, "PEPTIDEK" has length 8, so only
            // Seq8 is asked.
            switch (seq.Length)
            {
                case 2:
                    nHits = Seq2.GetHits(seq);
                    break;
                case 3:
                    nHits = Seq3.GetHits(seq);
                    break;
                case 4:
                    nHits = Seq4.GetHits(seq);
                    break;
                case 5:
                    nHits = Seq5.GetHits(seq);
                    break;
                case 6:
                    nHits = Seq6.GetHits(seq);
                    break;
                case 7:
                    nHits = Seq7.GetHits(seq);
                    break;
                case 8:
                    nHits = Seq8.GetHits(seq);
                    break;
                case 9:
                    nHits = Seq9.GetHits(seq);
                    break;
                case 10:
                    nHits = Seq10.GetHits(seq);
                    break;
                case 11:
                    nHits = Seq11.GetHits(seq);
                    break;
                case 12:
                    nHits = Seq12.GetHits(seq);
                    break;
                case 13:
                    nHits = Seq13.GetHits(seq);
                    break;
                case 14:
                    nHits = Seq14.GetHits(seq);
                    break;
                case 15:
                    nHits = Seq15.GetHits(seq);
                    break;
                case 16:
                    nHits = Seq16.GetHits(seq);
                    break;
                case 17:
                    nHits = Seq17.GetHits(seq);
                    break;
                case 18:
                    nHits = Seq18.GetHits(seq);
                    break;
                case 19:
                    nHits = Seq19.GetHits(seq);
                    break;
                case 20:
                    nHits = Seq20.GetHits(seq);
                    break;
                case 21:
                    nHits = Seq21.GetHits(seq);
                    break;
                case 22:
                    nHits = Seq22.GetHits(seq);
                    break;
                case 23:
                    nHits = Seq23.GetHits(seq);
                    break;
                case 24:
                    nHits = Seq24.GetHits(seq);
                    break;
                case 25:
                    nHits = Seq25.GetHits(seq);
                    break;
                case 26:
                    nHits = Seq26.GetHits(seq);
                    break;
                case 27:
                    nHits = Seq27.GetHits(seq);
                    break;
                case 28:
                    nHits = Seq28.GetHits(seq);
                    break;
                case 29:
                    nHits = Seq29.GetHits(seq);
                    break;
                case 30:
                    nHits = Seq30.GetHits(seq);
                    break;
                case 31:
                    nHits = Seq31.GetHits(seq);
                    break;
                case 32:
                    nHits = Seq32.GetHits(seq);
                    break;
                case 33:
                    nHits = Seq33.GetHits(seq);
                    break;
                case 34:
                    nHits = Seq34.GetHits(seq);
                    break;
                case 35:
                    nHits = Seq35.GetHits(seq);
                    break;
                case 36:
                    nHits = Seq36.GetHits(seq);
                    break;
                case 37:
                    nHits = Seq37.GetHits(seq);
                    break;
                case 38:
                    nHits = Seq38.GetHits(seq);
                    break;
                case 39:
                    nHits = Seq39.GetHits(seq);
                    break;
                case 40:
                    nHits = Seq40.GetHits(seq);
                    break;
                case 41:
                    nHits = Seq41.GetHits(seq);
                    break;
                case 42:
                    nHits = Seq42.GetHits(seq);
                    break;
                case 43:
                    nHits = Seq43.GetHits(seq);
                    break;
                case 44:
                    nHits = Seq44.GetHits(seq);
                    break;
                case 45:
                    nHits = Seq45.GetHits(seq);
                    break;
                case 46:
                    nHits = Seq46.GetHits(seq);
                    break;
                case 47:
                    nHits = Seq47.GetHits(seq);
                    break;
                case 48:
                    nHits = Seq48.GetHits(seq);
                    break;
                case 49:
                    nHits = Seq49.GetHits(seq);
                    break;
                case 50:
                    nHits = Seq50.GetHits(seq);
                    break;
                case 51:
                    nHits = Seq51.GetHits(seq);
                    break;
                case 52:
                    nHits = Seq52.GetHits(seq);
                    break;
                case 53:
                    nHits = Seq53.GetHits(seq);
                    break;
                case 54:
                    nHits = Seq54.GetHits(seq);
                    break;
                case 55:
                    nHits = Seq55.GetHits(seq);
                    break;
                case 56:
                    nHits = Seq56.GetHits(seq);
                    break;
                case 57:
                    nHits = Seq57.GetHits(seq);
                    break;
                case 58:
                    nHits = Seq58.GetHits(seq);
                    break;
                case 59:
                    nHits = Seq59.GetHits(seq);
                    break;
                case 60:
                    nHits = Seq60.GetHits(seq);
                    break;
                case 61:
                    nHits = Seq61.GetHits(seq);
                    break;
                case 62:
                    nHits = Seq62.GetHits(seq);
                    break;
                case 63:
                    nHits = Seq63.GetHits(seq);
                    break;
                case 64:
                    nHits = Seq64.GetHits(seq);
                    break;
                case 65:
                    nHits = Seq65.GetHits(seq);
                    break;
                case 66:
                    nHits = Seq66.GetHits(seq);
                    break;
                case 67:
                    nHits = Seq67.GetHits(seq);
                    break;
                case 68:
                    nHits = Seq68.GetHits(seq);
                    break;
                case 69:
                    nHits = Seq69.GetHits(seq);
                    break;
                case 70:
                    nHits = Seq70.GetHits(seq);
                    break;
                case 71:
                    nHits = Seq71.GetHits(seq);
                    break;
                case 72:
                    nHits = Seq72.GetHits(seq);
                    break;
                case 73:
                    nHits = Seq73.GetHits(seq);
                    break;
                case 74:
                    nHits = Seq74.GetHits(seq);
                    break;
                case 75:
                    nHits = Seq75.GetHits(seq);
                    break;
                case 76:
                    nHits = Seq76.GetHits(seq);
                    break;
                case 77:
                    nHits = Seq77.GetHits(seq);
                    break;
                case 78:
                    nHits = Seq78.GetHits(seq);
                    break;
                case 79:
                    nHits = Seq79.GetHits(seq);
                    break;
                case 80:
                    nHits = Seq80.GetHits(seq);
                    break;
                case 81:
                    nHits = Seq81.GetHits(seq);
                    break;
                case 82:
                    nHits = Seq82.GetHits(seq);
                    break;
                case 83:
                    nHits = Seq83.GetHits(seq);
                    break;
                case 84:
                    nHits = Seq84.GetHits(seq);
                    break;
                case 85:
                    nHits = Seq85.GetHits(seq);
                    break;
                case 86:
                    nHits = Seq86.GetHits(seq);
                    break;
                case 87:
                    nHits = Seq87.GetHits(seq);
                    break;
                case 88:
                    nHits = Seq88.GetHits(seq);
                    break;
                case 89:
                    nHits = Seq89.GetHits(seq);
                    break;
                case 90:
                    nHits = Seq90.GetHits(seq);
                    break;
                case 91:
                    nHits = Seq91.GetHits(seq);
                    break;
                case 92:
                    nHits = Seq92.GetHits(seq);
                    break;
                case 93:
                    nHits = Seq93.GetHits(seq);
                    break;
                case 94:
                    nHits = Seq94.GetHits(seq);
                    break;
                case 95:
                    nHits = Seq95.GetHits(seq);
                    break;
                case 96:
                    nHits = Seq96.GetHits(seq);
                    break;
                case 97:
                    nHits = Seq97.GetHits(seq);
                    break;
                case 98:
                    nHits = Seq98.GetHits(seq);
                    break;
                case 99:
                    nHits = Seq99.GetHits(seq);
                    break;
                case 100:
                    nHits = Seq100.GetHits(seq);
                    break;
                default:
                    // For lengths 0, 1 and above 100 the query runs against the shared Seq101E
                    // bucket. A long query is therefore compared with everything stored there,
                    // including very short sequences.
                    nHits = Seq101E.GetHits(seq);
                    break;

            }

            // The bucket's result is passed back unchanged; no adding or clamping happens here.
            return nHits;
            
        }

        /// <summary>
        /// Same routing as the one-argument GetHits, but the caller's list reference is forwarded
        /// by ref to the chosen bucket. Because of ref, if the bucket assigns a new list to the
        /// parameter, the caller's variable sees that new list after the call. What is added to the
        /// list, and whether it is cleared first, is decided by DigestList.GetHits.
        /// </summary>
        public int GetHits(string seq, ref List<string> listAcc)
        {
            int nHits = 0;
            // Length-only routing again. Accessions can only come from records whose sequence
            // length equals seq.Length, or from the shared Seq101E bucket for the other lengths.
            switch (seq.Length)
            {
                // The ref argument must come from a variable, not a property or expression,
                // because C# only allows ref on assignable storage.
                case 2:
                    nHits = Seq2.GetHits(seq,ref listAcc);
                    break;
                case 3:
                    nHits = Seq3.GetHits(seq, ref listAcc);
                    break;
                case 4:
                    nHits = Seq4.GetHits(seq, ref listAcc);
                    break;
                case 5:
                    nHits = Seq5.GetHits(seq, ref listAcc);
                    break;
                case 6:
                    nHits = Seq6.GetHits(seq, ref listAcc);
                    break;
                case 7:
                    nHits = Seq7.GetHits(seq, ref listAcc);
                    break;
                case 8:
                    nHits = Seq8.GetHits(seq, ref listAcc);
                    break;
                case 9:
                    nHits = Seq9.GetHits(seq, ref listAcc);
                    break;
                case 10:
                    nHits = Seq10.GetHits(seq, ref listAcc);
                    break;
                case 11:
                    nHits = Seq11.GetHits(seq, ref listAcc);
                    break;
                case 12:
                    nHits = Seq12.GetHits(seq, ref listAcc);
                    break;
                case 13:
                    nHits = Seq13.GetHits(seq, ref listAcc);
                    break;
                case 14:
                    nHits = Seq14.GetHits(seq, ref listAcc);
                    break;
                case 15:
                    nHits = Seq15.GetHits(seq, ref listAcc);
                    break;
                case 16:
                    nHits = Seq16.GetHits(seq, ref listAcc);
                    break;
                case 17:
                    nHits = Seq17.GetHits(seq, ref listAcc);
                    break;
                case 18:
                    nHits = Seq18.GetHits(seq, ref listAcc);
                    break;
                case 19:
                    nHits = Seq19.GetHits(seq, ref listAcc);
                    break;
                case 20:
                    nHits = Seq20.GetHits(seq, ref listAcc);
                    break;
                case 21:
                    nHits = Seq21.GetHits(seq, ref listAcc);
                    break;
                case 22:
                    nHits = Seq22.GetHits(seq, ref listAcc);
                    break;
                case 23:
                    nHits = Seq23.GetHits(seq, ref listAcc);
                    break;
                case 24:
                    nHits = Seq24.GetHits(seq, ref listAcc);
                    break;
                case 25:
                    nHits = Seq25.GetHits(seq, ref listAcc);
                    break;
                case 26:
                    nHits = Seq26.GetHits(seq, ref listAcc);
                    break;
                case 27:
                    nHits = Seq27.GetHits(seq, ref listAcc);
                    break;
                case 28:
                    nHits = Seq28.GetHits(seq, ref listAcc);
                    break;
                case 29:
                    nHits = Seq29.GetHits(seq, ref listAcc);
                    break;
                case 30:
                    nHits = Seq30.GetHits(seq, ref listAcc);
                    break;
                case 31:
                    nHits = Seq31.GetHits(seq, ref listAcc);
                    break;
                case 32:
                    nHits = Seq32.GetHits(seq, ref listAcc);
                    break;
                case 33:
                    nHits = Seq33.GetHits(seq, ref listAcc);
                    break;
                case 34:
                    nHits = Seq34.GetHits(seq, ref listAcc);
                    break;
                case 35:
                    nHits = Seq35.GetHits(seq, ref listAcc);
                    break;
                case 36:
                    nHits = Seq36.GetHits(seq, ref listAcc);
                    break;
                case 37:
                    nHits = Seq37.GetHits(seq, ref listAcc);
                    break;
                case 38:
                    nHits = Seq38.GetHits(seq, ref listAcc);
                    break;
                case 39:
                    nHits = Seq39.GetHits(seq, ref listAcc);
                    break;
                case 40:
                    nHits = Seq40.GetHits(seq, ref listAcc);
                    break;
                case 41:
                    nHits = Seq41.GetHits(seq, ref listAcc);
                    break;
                case 42:
                    nHits = Seq42.GetHits(seq, ref listAcc);
                    break;
                case 43:
                    nHits = Seq43.GetHits(seq, ref listAcc);
                    break;
                case 44:
                    nHits = Seq44.GetHits(seq, ref listAcc);
                    break;
                case 45:
                    nHits = Seq45.GetHits(seq, ref listAcc);
                    break;
                case 46:
                    nHits = Seq46.GetHits(seq, ref listAcc);
                    break;
                case 47:
                    nHits = Seq47.GetHits(seq, ref listAcc);
                    break;
                case 48:
                    nHits = Seq48.GetHits(seq, ref listAcc);
                    break;
                case 49:
                    nHits = Seq49.GetHits(seq, ref listAcc);
                    break;
                case 50:
                    nHits = Seq50.GetHits(seq, ref listAcc);
                    break;
                case 51:
                    nHits = Seq51.GetHits(seq, ref listAcc);
                    break;
                case 52:
                    nHits = Seq52.GetHits(seq, ref listAcc);
                    break;
                case 53:
                    nHits = Seq53.GetHits(seq, ref listAcc);
                    break;
                case 54:
                    nHits = Seq54.GetHits(seq, ref listAcc);
                    break;
                case 55:
                    nHits = Seq55.GetHits(seq, ref listAcc);
                    break;
                case 56:
                    nHits = Seq56.GetHits(seq, ref listAcc);
                    break;
                case 57:
                    nHits = Seq57.GetHits(seq, ref listAcc);
                    break;
                case 58:
                    nHits = Seq58.GetHits(seq, ref listAcc);
                    break;
                case 59:
                    nHits = Seq59.GetHits(seq, ref listAcc);
                    break;
                case 60:
                    nHits = Seq60.GetHits(seq, ref listAcc);
                    break;
                case 61:
                    nHits = Seq61.GetHits(seq, ref listAcc);
                    break;
                case 62:
                    nHits = Seq62.GetHits(seq, ref listAcc);
                    break;
                case 63:
                    nHits = Seq63.GetHits(seq, ref listAcc);
                    break;
                case 64:
                    nHits = Seq64.GetHits(seq, ref listAcc);
                    break;
                case 65:
                    nHits = Seq65.GetHits(seq, ref listAcc);
                    break;
                case 66:
                    nHits = Seq66.GetHits(seq, ref listAcc);
                    break;
                case 67:
                    nHits = Seq67.GetHits(seq, ref listAcc);
                    break;
                case 68:
                    nHits = Seq68.GetHits(seq, ref listAcc);
                    break;
                case 69:
                    nHits = Seq69.GetHits(seq, ref listAcc);
                    break;
                case 70:
                    nHits = Seq70.GetHits(seq, ref listAcc);
                    break;
                case 71:
                    nHits = Seq71.GetHits(seq, ref listAcc);
                    break;
                case 72:
                    nHits = Seq72.GetHits(seq, ref listAcc);
                    break;
                case 73:
                    nHits = Seq73.GetHits(seq, ref listAcc);
                    break;
                case 74:
                    nHits = Seq74.GetHits(seq, ref listAcc);
                    break;
                case 75:
                    nHits = Seq75.GetHits(seq, ref listAcc);
                    break;
                case 76:
                    nHits = Seq76.GetHits(seq, ref listAcc);
                    break;
                case 77:
                    nHits = Seq77.GetHits(seq, ref listAcc);
                    break;
                case 78:
                    nHits = Seq78.GetHits(seq, ref listAcc);
                    break;
                case 79:
                    nHits = Seq79.GetHits(seq, ref listAcc);
                    break;
                case 80:
                    nHits = Seq80.GetHits(seq, ref listAcc);
                    break;
                case 81:
                    nHits = Seq81.GetHits(seq, ref listAcc);
                    break;
                case 82:
                    nHits = Seq82.GetHits(seq, ref listAcc);
                    break;
                case 83:
                    nHits = Seq83.GetHits(seq, ref listAcc);
                    break;
                case 84:
                    nHits = Seq84.GetHits(seq, ref listAcc);
                    break;
                case 85:
                    nHits = Seq85.GetHits(seq, ref listAcc);
                    break;
                case 86:
                    nHits = Seq86.GetHits(seq, ref listAcc);
                    break;
                case 87:
                    nHits = Seq87.GetHits(seq, ref listAcc);
                    break;
                case 88:
                    nHits = Seq88.GetHits(seq, ref listAcc);
                    break;
                case 89:
                    nHits = Seq89.GetHits(seq, ref listAcc);
                    break;
                case 90:
                    nHits = Seq90.GetHits(seq, ref listAcc);
                    break;
                case 91:
                    nHits = Seq91.GetHits(seq, ref listAcc);
                    break;
                case 92:
                    nHits = Seq92.GetHits(seq, ref listAcc);
                    break;
                case 93:
                    nHits = Seq93.GetHits(seq, ref listAcc);
                    break;
                case 94:
                    nHits = Seq94.GetHits(seq, ref listAcc);
                    break;
                case 95:
                    nHits = Seq95.GetHits(seq, ref listAcc);
                    break;
                case 96:
                    nHits = Seq96.GetHits(seq, ref listAcc);
                    break;
                case 97:
                    nHits = Seq97.GetHits(seq, ref listAcc);
                    break;
                case 98:
                    nHits = Seq98.GetHits(seq, ref listAcc);
                    break;
                case 99:
                    nHits = Seq99.GetHits(seq, ref listAcc);
                    break;
                case 100:
                    nHits = Seq100.GetHits(seq, ref listAcc);
                    break;
                default:
                    // For lengths 0, 1 and above 100, listAcc is filled, if at all, from the
                    // shared bucket.
                    nHits = Seq101E.GetHits(seq, ref listAcc);
                    break;

            }

            // The count and the list are produced by the same bucket call. They describe the same
            // lookup, but how they relate is decided by DigestList.
            return nHits;
        }

        /// <summary>
        /// One bucket per sequence length from 2 to 100, plus Seq101E for all other lengths: 100
        /// fields in all. Field initializers run before the constructor body, so every bucket
        /// exists before any method can be called. InsertPeptide fills them, GetHits reads them,
        /// DBD_Insertor exports them through Get_SA, and Dispose sets them to null. The fields are
        /// public, so outside code can also reach a bucket directly by length.
        /// </summary>
        public DigestList Seq2 = new DigestList();
        public DigestList Seq3 = new DigestList();
        public DigestList Seq4 = new DigestList();
        public DigestList Seq5 = new DigestList();
        public DigestList Seq6 = new DigestList();
        public DigestList Seq7 = new DigestList();
        public DigestList Seq8 = new DigestList();
        public DigestList Seq9 = new DigestList();
        public DigestList Seq10 = new DigestList();
        public DigestList Seq11 = new DigestList();
        public DigestList Seq12 = new DigestList();
        public DigestList Seq13 = new DigestList();
        public DigestList Seq14 = new DigestList();
        public DigestList Seq15 = new DigestList();
        public DigestList Seq16 = new DigestList();
        public DigestList Seq17 = new DigestList();
        public DigestList Seq18 = new DigestList();
        public DigestList Seq19 = new DigestList();
        public DigestList Seq20 = new DigestList();
        public DigestList Seq21 = new DigestList();
        public DigestList Seq22 = new DigestList();
        public DigestList Seq23 = new DigestList();
        public DigestList Seq24 = new DigestList();
        public DigestList Seq25 = new DigestList();
        public DigestList Seq26 = new DigestList();
        public DigestList Seq27 = new DigestList();
        public DigestList Seq28 = new DigestList();
        public DigestList Seq29 = new DigestList();
        public DigestList Seq30 = new DigestList();
        public DigestList Seq31 = new DigestList();
        public DigestList Seq32 = new DigestList();
        public DigestList Seq33 = new DigestList();
        public DigestList Seq34 = new DigestList();
        public DigestList Seq35 = new DigestList();
        public DigestList Seq36 = new DigestList();
        public DigestList Seq37 = new DigestList();
        public DigestList Seq38 = new DigestList();
        public DigestList Seq39 = new DigestList();
        public DigestList Seq40 = new DigestList();
        public DigestList Seq41 = new DigestList();
        public DigestList Seq42 = new DigestList();
        public DigestList Seq43 = new DigestList();
        public DigestList Seq44 = new DigestList();
        public DigestList Seq45 = new DigestList();
        public DigestList Seq46 = new DigestList();
        public DigestList Seq47 = new DigestList();
        public DigestList Seq48 = new DigestList();
        public DigestList Seq49 = new DigestList();
        public DigestList Seq50 = new DigestList();
        public DigestList Seq51 = new DigestList();
        public DigestList Seq52 = new DigestList();
        public DigestList Seq53 = new DigestList();
        public DigestList Seq54 = new DigestList();
        public DigestList Seq55 = new DigestList();
        public DigestList Seq56 = new DigestList();
        public DigestList Seq57 = new DigestList();
        public DigestList Seq58 = new DigestList();
        public DigestList Seq59 = new DigestList();
        public DigestList Seq60 = new DigestList();
        public DigestList Seq61 = new DigestList();
        public DigestList Seq62 = new DigestList();
        public DigestList Seq63 = new DigestList();
        public DigestList Seq64 = new DigestList();
        public DigestList Seq65 = new DigestList();
        public DigestList Seq66 = new DigestList();
        public DigestList Seq67 = new DigestList();
        public DigestList Seq68 = new DigestList();
        public DigestList Seq69 = new DigestList();
        public DigestList Seq70 = new DigestList();
        public DigestList Seq71 = new DigestList();
        public DigestList Seq72 = new DigestList();
        public DigestList Seq73 = new DigestList();
        public DigestList Seq74 = new DigestList();
        public DigestList Seq75 = new DigestList();
        public DigestList Seq76 = new DigestList();
        public DigestList Seq77 = new DigestList();
        public DigestList Seq78 = new DigestList();
        public DigestList Seq79 = new DigestList();
        public DigestList Seq80 = new DigestList();
        public DigestList Seq81 = new DigestList();
        public DigestList Seq82 = new DigestList();
        public DigestList Seq83 = new DigestList();
        public DigestList Seq84 = new DigestList();
        public DigestList Seq85 = new DigestList();
        public DigestList Seq86 = new DigestList();
        public DigestList Seq87 = new DigestList();
        public DigestList Seq88 = new DigestList();
        public DigestList Seq89 = new DigestList();
        public DigestList Seq90 = new DigestList();
        public DigestList Seq91 = new DigestList();
        public DigestList Seq92 = new DigestList();
        public DigestList Seq93 = new DigestList();
        public DigestList Seq94 = new DigestList();
        public DigestList Seq95 = new DigestList();
        public DigestList Seq96 = new DigestList();
        public DigestList Seq97 = new DigestList();
        public DigestList Seq98 = new DigestList();
        public DigestList Seq99 = new DigestList();
        public DigestList Seq100 = new DigestList();
        /// <summary>
        /// Shared bucket for lengths with no dedicated field. It is written to and read from
        /// Digest_101E.dbd, the name DBD_Creator uses for index 101.
        /// </summary>
        public DigestList Seq101E = new DigestList();


        #region Population of the Digest Files (*.dbd)
        /// <summary>
        /// Writes every bucket's records into the DIGEST folder under db_info.OutputFolder,
        /// appending to what is already there. db_info is passed by ref but only read. DBD_Creator
        /// should have run first: it creates the folder and the headed files. A missing DIGEST
        /// folder makes FileStream throw DirectoryNotFoundException on the first file.
        /// </summary>
        public void Populate_DBD_file(ref DB_information db_info)
        {
            // The trailing separator matters because DBD_Insertor appends bare file names. With
            // OutputFolder "out", the path becomes "out\DIGEST\" and the first file
            // "out\DIGEST\Digest_2.dbd".
            string path = db_info.OutputFolder + "\\DIGEST\\";

            // All writing happens in the private helper. This method only fixes the folder, so the
            // same folder layout is used as in DBD_Creator and Populate_from_DBD_X_indx.
            DBD_Insertor(path);
        }
        #endregion

        #region Creation of the Digest Files (*.dbd)
        /// <summary>
        /// Prepares the DIGEST folder and fresh .dbd files before any records are appended.
        /// FileMode.Create truncates existing files, so calling this after Populate_DBD_file would
        /// erase the records just written. It must come first in a write cycle.
        /// </summary>
        public void DBD_Creator(ref DB_information db_info)
        {
            string newFolder = db_info.OutputFolder;
            // Path.Combine adds a separator only when needed. The later file names are joined with
            // a literal backslash, which ties the layout to Windows-style paths.
            newFolder = Path.Combine(newFolder, "DIGEST");
            //Create Folder
            Directory.CreateDirectory(newFolder);


            // Digest_5.dbd is created or truncated here with no content. If PepSize_Limit is 5 or
            // less, the loop below re-creates it with the header. If the limit is above 5, it
            // stays empty until DBD_Insertor appends Seq5 rows to it.
            FileStream ds = new FileStream(newFolder + "\\Digest_5.dbd", FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(ds);
            // Closing the StreamWriter also closes the FileStream it wraps, so ds needs no
            // separate close. The same pairing is used for every file below.
            writer.Close();
            writer.Dispose();

            // Creates one file per index from PepSize_Limit through 101. With PepSize_Limit 6,
            // that is Digest_6.dbd to Digest_100.dbd (95 files) plus Digest_101E.dbd, 96 in all. A
            // limit above 101 creates none, and a limit below 2 also creates files such as
            // Digest_1.dbd, which no bucket writes to.
            for (int i = db_info.PepSize_Limit; i < 102; i++)
            {
                // Index 101 is the only one that gets the "E" suffix, matching the Seq101E field
                // and the name Populate_from_DBD_X_indx builds for indexes 101 and above.
                if (i != 101)
                {
                    ds = new FileStream(newFolder + "\\Digest_"+ i +".dbd", FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(ds);

                    // The column order here matches both the lines DBD_Insertor writes (missC,
                    // accession, sequence) and the parse order in Populate_from_DBD_X_indx. That
                    // parser skips exactly one line, so each file must start with exactly this one
                    // header line.
                    writer.WriteLine("MissC,Accession,Sequence");
                    writer.Close();
                    writer.Dispose();
                }
                else
                {
                    // Gives the catch-all bucket's file the 101E name, with the same header as the
                    // numbered files.
                    ds = new FileStream(newFolder + "\\Digest_" + i + "E.dbd", FileMode.Create, FileAccess.Write);
                    writer = new StreamWriter(ds);

                    writer.WriteLine("MissC,Accession,Sequence");
                    writer.Close();
                    writer.Dispose();
                }
            }



            
        }

        /// <summary>
        /// Exports all 100 buckets in a fixed order: Seq2 to Seq100, then Seq101E, each to its own
        /// Digest_N.dbd under path. Each block passes the same listSeqAcc by ref to the bucket's
        /// Get_SA, opens the file in append mode, writes one comma-separated line per entry, and
        /// closes it. Whatever the list holds after each Get_SA call is what gets written.
        /// FileMode.Append creates a missing file without any header, so lengths below
        /// PepSize_Limit still get a file.
        /// </summary>
        private void DBD_Insertor(string path)
        {
            // A single list instance is shared by all blocks. Whether Get_SA empties it before
            // adding entries is decided by DigestList, so the contents written for one bucket
            // depend on that behaviour.
            List<SeqAcc> listSeqAcc = new List<SeqAcc>();
            
            // Opening Digest_2.dbd in append mode and closing it without writing leaves existing
            // content untouched. It only creates the file if it is missing. The block that follows
            // reopens the same file to write Seq2's rows.
            FileStream ds = new FileStream(path + "Digest_2.dbd", FileMode.Append, FileAccess.Write);
            StreamWriter writer = new StreamWriter(ds);
            writer.Close();
            writer.Dispose();

            // Seq2 supplies the entries for length-2 records. Its list is written only after this
            // call returns.
            Seq2. Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_2.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                // Each record becomes missC, accession and sequence joined by commas, with no
                // quoting. For example, missC 0, accession "ACC1" and sequence "GK" give
                // "0,ACC1,GK". The reader splits at the first two commas, so a comma inside the
                // accession would shift the sequence field when the file is read back.
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            // Closing here flushes the buffered lines and releases the file before the next
            // bucket's file is opened.
            writer.Close();
            writer.Dispose();

            // From here on, each block follows the same order: fill the list from the bucket, open
            // the matching file in append mode, write, then close.
            Seq3.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_3.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq4.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_4.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            // Digest_5.dbd receives Seq5's rows appended to whatever DBD_Creator left there: a
            // header line if PepSize_Limit was 5 or less, otherwise an empty file.
            Seq5.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_5.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq6.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_6.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq7.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_7.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq8.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_8.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq9.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_9.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq10.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_10.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq11.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_11.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq12.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_12.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq13.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_13.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq14.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_14.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq15.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_15.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq16.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_16.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq17.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_17.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq18.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_18.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq19.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_19.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq20.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_20.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq21.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_21.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq22.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_22.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq23.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_23.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq24.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_24.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq25.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_25.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq26.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_26.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq27.Get_SA(ref listSeqAcc);
            // The writer closed here is the Digest_26 writer, which the previous block already
            // closed. A second Close and Dispose on a StreamWriter has no further effect, so the
            // Digest_27 file is then opened and written like the others.
            writer.Close();
            writer.Dispose();
            ds = new FileStream(path + "Digest_27.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq28.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_28.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq29.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_29.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq30.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_30.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq31.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_31.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq32.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_32.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq33.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_33.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq34.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_34.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq35.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_35.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq36.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_36.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq37.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_37.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq38.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_38.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq39.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_39.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq40.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_40.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq41.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_41.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq42.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_42.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq43.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_43.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq44.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_44.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq45.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_45.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq46.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_46.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq47.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_47.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq48.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_48.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq49.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_49.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq50.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_50.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq51.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_51.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq52.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_52.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq53.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_53.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq54.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_54.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq55.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_55.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq56.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_56.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq57.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_57.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq58.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_58.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq59.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_59.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq60.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_60.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq61.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_61.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq62.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_62.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq63.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_63.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq64.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_64.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq65.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_65.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq66.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_66.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq67.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_67.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq68.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_68.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq69.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_69.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq70.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_70.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq71.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_71.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq72.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_72.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq73.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_73.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq74.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_74.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq75.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_75.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq76.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_76.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq77.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_77.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq78.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_78.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq79.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_79.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq80.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_80.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq81.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_81.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq82.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_82.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq83.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_83.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq84.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_84.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq85.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_85.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq86.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_86.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq87.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_87.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq88.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_88.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq89.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_89.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq90.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_90.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq91.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_91.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq92.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_92.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq93.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_93.dbd", FileMode.Append, FileAccess.Write);
            // This closes the Digest_92 writer again, which is already closed; the Digest_93
            // stream just opened in ds is not wrapped by it and stays open. The new writer on the
            // next line wraps ds and writes Seq93's rows.
            writer.Close();
            writer.Dispose();
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq94.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_94.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq95.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_95.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq96.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_96.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq97.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_97.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq98.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_98.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            Seq99.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_99.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            // Seq100 is the last dedicated bucket and goes to Digest_100.dbd, the highest numbered
            // name DBD_Creator produces.
            Seq100.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_100.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();

            // The catch-all bucket is exported last, to Digest_101E.dbd. That is the file
            // Populate_from_DBD_X_indx opens for index 101 and above, so its mixed lengths are
            // re-routed by InsertPeptide when read back.
            Seq101E.Get_SA(ref listSeqAcc);
            ds = new FileStream(path + "Digest_101E.dbd", FileMode.Append, FileAccess.Write);
            writer = new StreamWriter(ds);
            foreach (SeqAcc sa in listSeqAcc)
            {
                writer.WriteLine(sa.missC + "," + sa.accession + "," + sa.sequence);
            }
            writer.Close();
            writer.Dispose();


            
        }

        #endregion

        #region Population of the Results Files (*.csv)
        /// <summary>
        /// Appends the digest rows of every protein to the report file named after
        /// db_info.Output_FileName. Both parameters are passed by ref but only read. CSV_Creator
        /// must have written the header first; otherwise append mode creates the file with data
        /// rows only.
        /// </summary>
        public void Populate_CSV_file(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            
            // With OutputFolder "out" and Output_FileName "run1", the report path is
            // "out\run1_DIGEST.csv". CSV_Creator builds the same string, so both methods address
            // the same file.
            string path = db_info.OutputFolder +"\\" +  db_info.Output_FileName + "_DIGEST.csv";

            CSV_Insertor(path, ref list_Prot);
            
        }


        #endregion

        #region Creation of the Results Files (*.csv)
        /// <summary>
        /// Creates or truncates the report file and writes only the 37-column header. Calling it
        /// after Populate_CSV_file would discard the appended rows, so it belongs at the start of a
        /// report cycle.
        /// </summary>
        public void CSV_Creator(ref DB_information db_info)
        {

            FileStream ds = new FileStream(db_info.OutputFolder + "\\" + db_info.Output_FileName + "_DIGEST.csv", FileMode.Create, FileAccess.Write);
            StreamWriter writer = new StreamWriter(ds);

            // These 37 column names are in exactly the order CSV_Insertor concatenates Peptide
            // members. Adding, removing or reordering a column here needs the same change in the
            // row expression, or values will appear under the wrong headings.
            writer.WriteLine("Length,Accession,Sequence,Hits,Nbr_MisCleav,Raw_MW,MW_Charge_1,MW_Charge_2,MW_Charge_3,MW_Charge_4,Nbr_C,Nbr_M,Nbr_W,Nbr_R,Nbr_K,Nbr_P,Nbr_A,Nbr_D,Nbr_E,Nbr_F,Nbr_G,Nbr_H,Nbr_I,Nbr_L,Nbr_N,Nbr_Q,Nbr_S,Nbr_T,Nbr_V,Nbr_Y,Nbr_other,Nbr_KP,Nbr_RP,Nbr_KK,Nbr_RR,Nbr_KR,Nbr_RK");
            writer.Close();
            writer.Dispose();
        }

        /// <summary>
        /// Writes one row per Peptide in prot.listPeptide_Digest, proteins in list order and
        /// peptides in their list order within each protein, through one append-mode writer.
        /// Nothing is sorted or de-duplicated here. Hits and every count are written as already
        /// stored on each Peptide; this method computes nothing. An empty protein list leaves the
        /// file unchanged.
        /// </summary>
        private void CSV_Insertor(string path, ref List<Protein> list_Prot)
        {

            

            // The writer is opened once for the whole loop and closed after it. All rows land in
            // one pass without reopening the file per peptide.
            FileStream ds = new FileStream(path, FileMode.Append, FileAccess.Write);
            StreamWriter writer = new StreamWriter(ds);

            //for each Protein, get the peptide list along with their infos
            foreach (Protein prot in list_Prot)
            {
                //Foreach Peptide, get the infos from each one
                foreach (Peptide pep in prot.listPeptide_Digest)
                {
                    // Each row is the peptide's values joined by commas in header order, with no
                    // quoting. The five mass values are rounded to 4 decimals and formatted with
                    // InvariantCulture, so the decimal separator is always a period and never a
                    // comma that would split the field. For example, a Raw_MW of 1234.567891 is
                    // written as 1234.5679.
                    writer.WriteLine(pep.Length + 
                                        "," + pep.Accession + 
                                        "," + pep.Sequence + 
                                        "," + pep.Hits + 
                                        "," + pep.Nbr_MisCleav + 
                                        "," + Math.Round(pep.Raw_MW, 4).ToString(CultureInfo.InvariantCulture) + 
                                        "," + Math.Round(pep.MW_Charge_1, 4).ToString(CultureInfo.InvariantCulture) + 
                                        "," + Math.Round(pep.MW_Charge_2, 4).ToString(CultureInfo.InvariantCulture) + 
                                        "," + Math.Round(pep.MW_Charge_3, 4).ToString(CultureInfo.InvariantCulture) + 
                                        "," + Math.Round(pep.MW_Charge_4,4).ToString(CultureInfo.InvariantCulture) + 
                                        "," + pep.Nbr_C + 
                                        "," + pep.Nbr_M + 
                                        "," + pep.Nbr_W + 
                                        "," + pep.Nbr_R + 
                                        "," + pep.Nbr_K + 
                                        "," + pep.Nbr_P + 
                                        "," + pep.Nbr_A + 
                                        "," + pep.Nbr_D + 
                                        "," + pep.Nbr_E + 
                                        "," + pep.Nbr_F + 
                                        "," + pep.Nbr_G + 
                                        "," + pep.Nbr_H + 
                                        "," + pep.Nbr_I + 
                                        "," + pep.Nbr_L + 
                                        "," + pep.Nbr_N + 
                                        "," + pep.Nbr_Q + 
                                        "," + pep.Nbr_S + 
                                        "," + pep.Nbr_T + 
                                        "," + pep.Nbr_V + 
                                        "," + pep.Nbr_Y + 
                                        "," + pep.Nbr_other + 
                                        "," + pep.Nbr_KP + 
                                        "," + pep.Nbr_RP + 
                                        "," + pep.Nbr_KK + 
                                        "," + pep.Nbr_RR + 
                                        "," + pep.Nbr_KR + 
                                        "," + pep.Nbr_RK
                    );

                }
            }


            // Closing flushes all buffered rows to disk. Until this point, part of the report may
            // exist only in the writer's buffer.
            writer.Close();
            writer.Dispose();
            
            
        }

        #endregion

        #region Populate_from_DBD

        /// <summary>
        /// Reloads the buckets from the DIGEST files for indexes PepSize_Limit through 101, the
        /// same range DBD_Creator creates. Rows are added to whatever the buckets already hold,
        /// since InsertPeptide is called for each row and nothing is cleared first. A missing file
        /// in that range throws from the StreamReader constructor and stops the loop at that index.
        /// </summary>
        public void Populate_from_DBD(ref DB_information db_info)
        {
            // With PepSize_Limit 6, the loop reads Digest_6.dbd through Digest_100.dbd and then
            // Digest_101E.dbd. Index 101 is the last value because the loop stops below 102.
            for (int index_X = db_info.PepSize_Limit; index_X < 102; index_X++)
            {
                Populate_from_DBD_X_indx(db_info.OutputFolder, index_X);
            }

        }

        /// <summary>
        /// Reads one .dbd file and inserts each data row through InsertPeptide. Rows are re-routed
        /// by their actual sequence length, not by the file they came from. Rows read from a
        /// numbered file return to the same bucket, because DBD_Insertor wrote each file from the
        /// matching bucket. Rows from Digest_101E.dbd likewise return to Seq101E.
        /// </summary>
        public void Populate_from_DBD_X_indx(string db_Folder, int index_X)
        {
            // The index only chooses the file name. Any int is accepted, and values below 2 simply
            // name files such as Digest_1.dbd.
            string indexStr = index_X.ToString();

            // Index 101 becomes "101E". The next check maps every larger index to the same name,
            // so 150 also reads Digest_101E.dbd.
            if (index_X == 101) indexStr += "E";
            if (index_X > 101) indexStr = "101E";

            // With db_Folder "out" and index 7, this gives "out\DIGEST\Digest_7.dbd".
            string dbd_File = db_Folder + "\\DIGEST\\" + "Digest_" + indexStr + ".dbd";
            

            
            // The StreamReader constructor throws FileNotFoundException if the file is missing, so
            // every index requested must have been created beforehand.
            StreamReader dbd_Read_StreamReader = new StreamReader(dbd_File);
            
            // The first line is the MissC,Accession,Sequence header written by DBD_Creator and is
            // discarded without checking its content.
            string line = dbd_Read_StreamReader.ReadLine(); //skip first line of the file
            // The first data row. For a file holding only the header, this is null and the loop
            // does not run.
            line = dbd_Read_StreamReader.ReadLine();
            int missCl;
            string accNumber;
            string seq;

            // Reading stops at the end of the file or at the first empty line. Any rows after an
            // empty line are never inserted.
            while (line != null && line != "")
            {
                // The text before the first comma is parsed as the missed-cleavage count. A
                // non-numeric field makes int.Parse throw FormatException, and a line with no
                // comma makes Substring throw ArgumentOutOfRangeException. Either exception ends
                // the read with the reader left unclosed.
                missCl = int.Parse(line.Substring(0, line.IndexOf(",")).ToString());
                // Dropping up to and including the first comma turns "1,ACC1,ABCDEK" into
                // "ACC1,ABCDEK", so the next IndexOf finds the accession's end.
                line = line.Remove(0, line.IndexOf(",") + 1);
                // The accession is the text up to the second original comma, "ACC1" in the
                // example.
                accNumber = line.Substring(0, line.IndexOf(",")).ToString();
                line = line.Remove(0, line.IndexOf(",") + 1);
                // Everything after the second comma is the sequence, commas included, so "ABCDEK"
                // here has length 6 and InsertPeptide places it in Seq6.
                seq = line;
                
                InsertPeptide(seq, accNumber, missCl);

                // The loop condition is evaluated again on this next line, so a trailing empty
                // line or end of file finishes the read.
                line = dbd_Read_StreamReader.ReadLine();
            }

            // Closing releases the file so later writes, such as another DBD_Creator run, can open
            // it.
            dbd_Read_StreamReader.Close();
            dbd_Read_StreamReader.Dispose();
        }

        /// <summary>
        /// Reads the files for an inclusive index range. For example, lowIndex 7 and highIndex 9
        /// reads Digest_7.dbd, Digest_8.dbd and Digest_9.dbd. A lowIndex above highIndex reads
        /// nothing. Each index above 101 reads Digest_101E.dbd again and passes its rows to
        /// InsertPeptide once more.
        /// </summary>
        public void Populate_from_DBD_low_high(string db_Folder, int lowIndex, int highIndex)
        {

            // The bound highIndex + 1 is what makes highIndex itself part of the range.
            for (int index_X = lowIndex; index_X < highIndex + 1; index_X++)
            {
                Populate_from_DBD_X_indx(db_Folder, index_X);
            }

            

        }


        #endregion

        #region IDisposable Support
        /// <summary>
        /// Guards Dispose so the bucket fields are cleared only on the first call.
        /// </summary>
        private bool isDiposed;

        /// <summary>
        /// Drops the references to all 100 buckets so their contents can be garbage-collected once
        /// nothing else refers to them. After this, InsertPeptide, both GetHits overloads and
        /// DBD_Insertor throw NullReferenceException on their first bucket access. The instance
        /// should not be used again once disposed.
        /// </summary>
        public void Dispose()
        {
            // A second Dispose call returns at once, so disposing twice is harmless.
            if (isDiposed) return;

            // The flag is set before the fields are cleared, so any later Dispose call is a no-op
            // even though clearing is still in progress here.
            isDiposed = true;

            //Free all memory
            Seq2 = null;
            // Each field is simply set to null. DigestList objects are not disposed here, so
            // anything they own is released only by the garbage collector.
            Seq3 = null;
            Seq4 = null;
            Seq5 = null;
            Seq6 = null;
            Seq7 = null;
            Seq8 = null;
            Seq9 = null;
            Seq10 = null;
            Seq11 = null;
            Seq12 = null;
            Seq13 = null;
            Seq14 = null;
            Seq15 = null;
            Seq16 = null;
            Seq17 = null;
            Seq18 = null;
            Seq19 = null;
            Seq20 = null;
            Seq21 = null;
            Seq22 = null;
            Seq23 = null;
            Seq24 = null;
            Seq25 = null;
            Seq26 = null;
            Seq27 = null;
            Seq28 = null;
            Seq29 = null;
            Seq30 = null;
            Seq31 = null;
            Seq32 = null;
            Seq33 = null;
            Seq34 = null;
            Seq35 = null;
            Seq36 = null;
            Seq37 = null;
            Seq38 = null;
            Seq39 = null;
            Seq40 = null;
            Seq41 = null;
            Seq42 = null;
            Seq43 = null;
            Seq44 = null;
            Seq45 = null;
            Seq46 = null;
            Seq47 = null;
            Seq48 = null;
            Seq49 = null;
            Seq50 = null;
            Seq51 = null;
            Seq52 = null;
            Seq53 = null;
            Seq54 = null;
            Seq55 = null;
            Seq56 = null;
            Seq57 = null;
            Seq58 = null;
            Seq59 = null;
            Seq60 = null;
            Seq61 = null;
            Seq62 = null;
            Seq63 = null;
            Seq64 = null;
            Seq65 = null;
            Seq66 = null;
            Seq67 = null;
            Seq68 = null;
            Seq69 = null;
            Seq70 = null;
            Seq71 = null;
            Seq72 = null;
            Seq73 = null;
            Seq74 = null;
            Seq75 = null;
            Seq76 = null;
            Seq77 = null;
            Seq78 = null;
            Seq79 = null;
            Seq80 = null;
            Seq81 = null;
            Seq82 = null;
            Seq83 = null;
            Seq84 = null;
            Seq85 = null;
            Seq86 = null;
            Seq87 = null;
            Seq88 = null;
            Seq89 = null;
            Seq90 = null;
            Seq91 = null;
            Seq92 = null;
            Seq93 = null;
            Seq94 = null;
            Seq95 = null;
            Seq96 = null;
            Seq97 = null;
            Seq98 = null;
            Seq99 = null;
            Seq100 = null;
            // Seq101E is the last field cleared. After this, GC.SuppressFinalize tells the runtime
            // not to run a finalizer for this object.
            Seq101E = null;


            //Remove this object from the finalization queue
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
