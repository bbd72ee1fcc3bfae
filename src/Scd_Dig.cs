/*
 * Splits peptide sequences into 21 Thd_Dig buckets by the character at index 1 of each sequence:
 * one bucket for each of twenty uppercase letters, and seq_other for any other character.
 * InsertPeptideSeq hands a sequence, its accession and missC to the bucket chosen this way. Both
 * GetHits overloads send a lookup to the bucket picked by the same switch, and Get_SA walks every
 * bucket to fill one SeqAcc list. The buckets are the only state, and all are created along with
 * the Scd_Dig object.
 */
using System.Collections.Generic;

namespace PeptideManager_v2
{
    public class Scd_Dig
    {
        /// <summary>
        /// One bucket per uppercase letter, named after that letter: seq_R receives every sequence
        /// whose second character is 'R'.
        /// </summary>
        public Thd_Dig seq_R = new Thd_Dig();
        public Thd_Dig seq_H = new Thd_Dig();
        public Thd_Dig seq_K = new Thd_Dig();
        public Thd_Dig seq_D = new Thd_Dig();
        public Thd_Dig seq_E = new Thd_Dig();
        public Thd_Dig seq_S = new Thd_Dig();
        public Thd_Dig seq_T = new Thd_Dig();
        public Thd_Dig seq_N = new Thd_Dig();
        public Thd_Dig seq_Q = new Thd_Dig();
        public Thd_Dig seq_C = new Thd_Dig();
        public Thd_Dig seq_G = new Thd_Dig();
        public Thd_Dig seq_P = new Thd_Dig();
        public Thd_Dig seq_A = new Thd_Dig();
        public Thd_Dig seq_V = new Thd_Dig();
        public Thd_Dig seq_I = new Thd_Dig();
        public Thd_Dig seq_L = new Thd_Dig();
        public Thd_Dig seq_M = new Thd_Dig();
        public Thd_Dig seq_F = new Thd_Dig();
        public Thd_Dig seq_Y = new Thd_Dig();
        public Thd_Dig seq_W = new Thd_Dig();
        /// <summary>
        /// Receives every sequence whose second character is not one of the twenty letters above.
        /// This includes lowercase letters, because the switch compares strings case-sensitively.
        /// </summary>
        public Thd_Dig seq_other = new Thd_Dig();

        /// <summary>
        /// Forwards seq, acc and missC unchanged to a single bucket and stores nothing on Scd_Dig
        /// itself. This switch must pick the same bucket as both GetHits overloads, or a sequence
        /// would be looked up in a bucket it was never put in.
        /// </summary>
        public void InsertPeptideSeq(string seq, string acc, int missC)
        {
            // Keys on the second character, not the first: for "MKWVTF" the key is "K", so seq_K
            // receives it. seq needs at least two characters, or Substring(1, 1) throws
            // ArgumentOutOfRangeException; a null seq throws NullReferenceException.
            switch (seq.Substring(1, 1))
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
                // Digits, symbols, lowercase letters and the letters B, J, O, U, X and Z all land
                // here.
                default:
                    seq_other.InsertPeptideSeq(seq, acc, missC);
                    break;
            }
        }

        /// <summary>
        /// Returns the count that the selected bucket reports for seq, using the same index-1 key
        /// as InsertPeptideSeq. hits starts at 0, but every branch overwrites it.
        /// </summary>
        public int GetHits(string seq)
        {
            int hits = 0;
            // Same length rule as InsertPeptideSeq: a sequence shorter than two characters throws
            // before any bucket is asked.
            switch (seq.Substring(1, 1))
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
                // A sequence with an unlisted second character is counted only against seq_other,
                // never against a lettered bucket.
                default:
                    hits = seq_other.GetHits(seq);
                    break;
            }
            return hits;
        }

        /// <summary>
        /// Routes the same way as GetHits(string) and also passes listAcc by reference to the
        /// chosen bucket. Anything that bucket does to the list, including replacing it, is seen by
        /// the caller. Only one bucket gets the list on each call.
        /// </summary>
        public int GetHits(string seq, ref List<string> listAcc)
        {
            int hits = 0;
            switch (seq.Substring(1, 1))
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
        /// Passes one list to all 21 buckets in field order: R, H, K, D, E, S, T, N, Q, C, G, P, A,
        /// V, I, L, M, F, Y, W, then seq_other. Whatever the buckets contribute arrives grouped by
        /// bucket in that order. Because the list is passed by reference, a bucket that replaces it
        /// hands the new list to every later bucket.
        /// </summary>
        public void Get_SA(ref List<SeqAcc> list)
        {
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
            // seq_other is visited last, so its sequences come after those of all lettered
            // buckets.
            seq_other.Get_SA(ref list);
        }
    }
}
