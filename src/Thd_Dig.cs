/*
 * Keeps an in-memory index of peptide sequences, each paired with an accession and a miss-cleavage
 * count, split into buckets by the character at index 2 of the sequence. InsertPeptideSeq picks
 * the bucket, and both GetHits overloads repeat the same choice. A lookup therefore scans only the
 * one bucket that could hold an equal sequence, counting exact matches and, in the second
 * overload, also collecting their accessions. Get_SA flattens every bucket back into one
 * caller-supplied list. The bucket lists are public shared state, so insertion and lookup must
 * keep using the same key rule or stored records become unreachable.
 */
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;

namespace PeptideManager_v2
{
    /// <summary>
    /// Partitions SeqAcc records into 22 lists: seq_2 for sequences shorter than three characters,
    /// twenty lists named after the uppercase letters R, H, K, D, E, S, T, N, Q, C, G, P, A, V, I,
    /// L, M, F, Y, W, and seq_other for everything else. Each record inserted through
    /// InsertPeptideSeq lands in exactly one list, chosen at insertion; nothing here removes or
    /// moves records afterwards.
    /// </summary>
    public class Thd_Dig
    {
        // 1. The separate lists of SeqAcc objects
        public List<SeqAcc> seq_2 = new List<SeqAcc>();
        /// <summary>
        /// Each letter list holds only sequences whose third character is that exact uppercase
        /// letter, e.g. "AKRLE" goes here because index 2 is 'R'. Adding to these public lists
        /// directly instead of through InsertPeptideSeq can put a record where GetHits never looks.
        /// </summary>
        public List<SeqAcc> seq_R = new List<SeqAcc>();
        public List<SeqAcc> seq_H = new List<SeqAcc>();
        public List<SeqAcc> seq_K = new List<SeqAcc>();
        public List<SeqAcc> seq_D = new List<SeqAcc>();
        public List<SeqAcc> seq_E = new List<SeqAcc>();
        public List<SeqAcc> seq_S = new List<SeqAcc>();
        public List<SeqAcc> seq_T = new List<SeqAcc>();
        public List<SeqAcc> seq_N = new List<SeqAcc>();
        public List<SeqAcc> seq_Q = new List<SeqAcc>();
        public List<SeqAcc> seq_C = new List<SeqAcc>();
        public List<SeqAcc> seq_G = new List<SeqAcc>();
        public List<SeqAcc> seq_P = new List<SeqAcc>();
        public List<SeqAcc> seq_A = new List<SeqAcc>();
        public List<SeqAcc> seq_V = new List<SeqAcc>();
        public List<SeqAcc> seq_I = new List<SeqAcc>();
        public List<SeqAcc> seq_L = new List<SeqAcc>();
        public List<SeqAcc> seq_M = new List<SeqAcc>();
        public List<SeqAcc> seq_F = new List<SeqAcc>();
        public List<SeqAcc> seq_Y = new List<SeqAcc>();
        public List<SeqAcc> seq_W = new List<SeqAcc>();
        // there is a chance that certain peptides(with unusual mod) might not fit into any of the classes above
        // we put them here
        public List<SeqAcc> seq_other = new List<SeqAcc>();

        // 2. Insert Peptide into corresponding object list
        public void InsertPeptideSeq(string seq, string acc, int missC)
        {
            // The record is built before the length check, so a null seq still creates it and then
            // throws a NullReferenceException on seq.Length below without storing anything.
            SeqAcc seqAcc = new SeqAcc(seq, acc, missC);

            // Length 3 is the smallest that has an index 2; anything shorter, including the empty
            // string, falls to the else branch and into seq_2.
            if (seq.Length >= 3) // short sequences are handled separately
            {              
                // Substring(2, 1) yields a one-character string, so the switch compares strings;
                // the match is ordinal and case-sensitive, so a lowercase third residue such as
                // "r" does not select seq_R.
                string aa = seq.Substring(2, 1); // 3rd aa - [2] - defines which class it belongs to
                switch (aa)
                {
                    case ("R"):
                        seq_R.Add(seqAcc); break;
                    case ("H"):
                        seq_H.Add(seqAcc); break;
                    case ("K"):
                        seq_K.Add(seqAcc); break;
                    case ("D"):
                        seq_D.Add(seqAcc); break;
                    case ("E"):
                        seq_E.Add(seqAcc); break;
                    case ("S"):
                        seq_S.Add(seqAcc); break;
                    case ("T"):
                        seq_T.Add(seqAcc); break;
                    case ("N"):
                        seq_N.Add(seqAcc); break;
                    case ("Q"):
                        seq_Q.Add(seqAcc); break;
                    case ("C"):
                        seq_C.Add(seqAcc); break;
                    case ("G"):
                        seq_G.Add(seqAcc); break;
                    case ("P"):
                        seq_P.Add(seqAcc); break;
                    case ("A"):
                        seq_A.Add(seqAcc); break;
                    case ("V"):
                        seq_V.Add(seqAcc); break;
                    case ("I"):
                        seq_I.Add(seqAcc); break;
                    case ("L"):
                        seq_L.Add(seqAcc); break;
                    case ("M"):
                        seq_M.Add(seqAcc); break;
                    case ("F"):
                        seq_F.Add(seqAcc); break;
                    case ("Y"):
                        seq_Y.Add(seqAcc); break;
                    case ("W"):
                        seq_W.Add(seqAcc); break;
                    // Any third character outside the twenty uppercase letters, such as a
                    // lowercase letter, a digit or a bracket, lands here; GetHits reaches the same
                    // list through its own default case, so such sequences are still found.
                    default:
                        seq_other.Add(seqAcc); break;
                }
            }
            else // if seq length is only 1/2 we place them at seq_2
                seq_2.Add(seqAcc);
        }

        // 3. Retrieve Hits for a certain sequence
        public int GetHits(string seq)
        {
            // Counts stored records whose sequence equals seq exactly, using the same bucket rule
            // as InsertPeptideSeq. A record can only live in the bucket its own third character
            // picks, so one bucket scan sees every possible match and the other lists can be
            // skipped. The cost is linear in that bucket's size.
            int hits = 0;
            // Must mirror the length threshold in InsertPeptideSeq exactly; if either side changed
            // its cutoff, sequences of the affected length would be stored in one list and
            // searched in another, and every hit count for them would read zero.
            if (seq.Length >= 3)
            {
                // Same key extraction as in InsertPeptideSeq; a null seq has already thrown at
                // seq.Length before reaching this point.
                string aa = seq.Substring(2, 1);
                switch (aa)
                {
                    case ("R"):
                        foreach (SeqAcc tempSeq in seq_R)
                        {
                            // Comparison is ordinal string equality, so duplicates count once per
                            // stored record. Inserting "PEPTIDE" twice puts both in seq_P (index 2
                            // is 'P'), and GetHits("PEPTIDE") returns 2, while "peptide" or
                            // "PEPTIDES" return 0.
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("H"):
                        foreach (SeqAcc tempSeq in seq_H)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("K"):
                        foreach (SeqAcc tempSeq in seq_K)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("D"):
                        foreach (SeqAcc tempSeq in seq_D)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("E"):
                        foreach (SeqAcc tempSeq in seq_E)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("S"):
                        foreach (SeqAcc tempSeq in seq_S)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("T"):
                        foreach (SeqAcc tempSeq in seq_T)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("N"):
                        foreach (SeqAcc tempSeq in seq_N)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("Q"):
                        foreach (SeqAcc tempSeq in seq_Q)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("C"):
                        foreach (SeqAcc tempSeq in seq_C)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("G"):
                        foreach (SeqAcc tempSeq in seq_G)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("P"):
                        foreach (SeqAcc tempSeq in seq_P)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("A"):
                        foreach (SeqAcc tempSeq in seq_A)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("V"):
                        foreach (SeqAcc tempSeq in seq_V)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("I"):
                        foreach (SeqAcc tempSeq in seq_I)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("L"):
                        foreach (SeqAcc tempSeq in seq_L)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("M"):
                        foreach (SeqAcc tempSeq in seq_M)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("F"):
                        foreach (SeqAcc tempSeq in seq_F)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("Y"):
                        foreach (SeqAcc tempSeq in seq_Y)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    case ("W"):
                        foreach (SeqAcc tempSeq in seq_W)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                    // Unrecognised third characters are searched in seq_other, matching where
                    // InsertPeptideSeq put them.
                    default:
                        foreach (SeqAcc tempSeq in seq_other)
                        {
                            if (seq == tempSeq.sequence)
                                hits++;
                        }
                        break;
                }
            }
            else // if seq length is only 1/2 they are stored at seq_2
            {
                // Short queries scan only seq_2, so a two-letter query such as "GK" is compared
                // only with stored sequences under three characters, never with longer ones that
                // start with it; matches are whole-string only.
                foreach (SeqAcc tempSeq in seq_2)
                {
                    if (seq == tempSeq.sequence)
                        hits++;
                }
            }

            // Zero means no stored record has exactly this sequence; it does not distinguish an
            // unknown sequence from an empty index.
            return hits;
        }

        // 4. Retrieve Hits and Accession for a certain sequence(hits/overlaps)
        public int GetHits(string seq, ref List<string> list_acc)
        {
            // Performs the same lookup as the one-argument GetHits, but every matching record also
            // appends its accession to list_acc, so the returned count equals the number of
            // strings this call added. The list is not cleared first: calling this for several
            // sequences with one list accumulates all their accessions. The same accession appears
            // once per matching record, e.g. twice if one peptide was inserted twice under one
            // accession.
            int hits = 0;
            if (seq.Length >= 3)
            {
                string aa = seq.Substring(2, 1);
                switch (aa)
                {
                    case ("R"):
                        foreach (SeqAcc tempSeq in seq_R)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                // list_acc is dereferenced only inside a match, so a null list
                                // throws a NullReferenceException only when at least one record
                                // matches; with no matches the method returns 0 without error.
                                // Accessions are appended in the bucket's insertion order.
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("H"):
                        foreach (SeqAcc tempSeq in seq_H)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("K"):
                        foreach (SeqAcc tempSeq in seq_K)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("D"):
                        foreach (SeqAcc tempSeq in seq_D)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("E"):
                        foreach (SeqAcc tempSeq in seq_E)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            } 
                        }
                        break;
                    case ("S"):
                        foreach (SeqAcc tempSeq in seq_S)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("T"):
                        foreach (SeqAcc tempSeq in seq_T)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("N"):
                        foreach (SeqAcc tempSeq in seq_N)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("Q"):
                        foreach (SeqAcc tempSeq in seq_Q)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("C"):
                        foreach (SeqAcc tempSeq in seq_C)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("G"):
                        foreach (SeqAcc tempSeq in seq_G)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("P"):
                        foreach (SeqAcc tempSeq in seq_P)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("A"):
                        foreach (SeqAcc tempSeq in seq_A)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("V"):
                        foreach (SeqAcc tempSeq in seq_V)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("I"):
                        foreach (SeqAcc tempSeq in seq_I)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("L"):
                        foreach (SeqAcc tempSeq in seq_L)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("M"):
                        foreach (SeqAcc tempSeq in seq_M)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("F"):
                        foreach (SeqAcc tempSeq in seq_F)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("Y"):
                        foreach (SeqAcc tempSeq in seq_Y)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    case ("W"):
                        foreach (SeqAcc tempSeq in seq_W)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                    default:
                        // As in the counting overload, sequences whose third character is none of
                        // the twenty letters are looked up in seq_other.
                        foreach (SeqAcc tempSeq in seq_other)
                        {
                            if (seq == tempSeq.sequence)
                            {
                                hits++;
                                list_acc.Add(tempSeq.accession);
                            }
                        }
                        break;
                }
            }
            else // if seq length is only 1/2 they are stored at seq_2
            {
                // Queries shorter than three characters collect accessions from seq_2 only.
                foreach (SeqAcc tempSeq in seq_2)
                {
                    if (seq == tempSeq.sequence)
                    {
                        hits++;
                        list_acc.Add(tempSeq.accession);
                    }
                }
            }

            // The ref modifier would let this method replace the caller's list reference, but it
            // only appends to the list it was given, so the caller's list object is unchanged
            // apart from the new entries.
            return hits;
        }

        // 5. This function is used to get the combined sequAcc list, used for speeding up checking
        // unmapped MS2 massess and peptides in the database
        public void Get_SA(ref List<SeqAcc> list)
        {
            // Appends every stored record to list without clearing it, so calling this twice with
            // the same list yields every record twice. The bucket order is fixed: seq_2 first,
            // then the twenty letter lists in declaration order R, H, K, D, E, S, T, N, Q, C, G,
            // P, A, V, I, L, M, F, Y, W, then seq_other. Within each bucket, insertion order is
            // kept. The same SeqAcc objects are added, not copies, because SeqAcc is a class, so
            // changing a property through the combined list changes the record held here.
            foreach (SeqAcc sa in seq_2)
            {
                list.Add(sa);
            }

            foreach (SeqAcc sa in seq_R)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_H)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_K)
            {
                list.Add(sa);
            }
           
            foreach (SeqAcc sa in seq_D)
            {
                list.Add(sa);
            }

            foreach (SeqAcc sa in seq_E)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_S)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_T)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_N)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_Q)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_C)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_G)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_P)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_A)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_V)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_I)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_L)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_M)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_F)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_Y)
            {
                list.Add(sa);
            }
            
            foreach (SeqAcc sa in seq_W)
            {
                list.Add(sa);
            }
            
            // seq_other goes last, so records with an unrecognised third character follow all the
            // lettered buckets in the combined list.
            foreach (SeqAcc sa in seq_other)
            {
                list.Add(sa);
            }
            
        }
    }

    /// <summary>
    /// Pairs one peptide sequence with an accession and a miss-cleavage count; Thd_Dig stores these
    /// records in its buckets and hands them out by reference.
    /// </summary>
    public class SeqAcc
    {
        /// <summary>
        /// Leaves accession and sequence null and missC at 0. A record with a null sequence never
        /// equals a non-null query in GetHits, since string equality with null is false.
        /// </summary>
        public SeqAcc() { }
        /// <summary>
        /// The parameter order is sequence, accession, count, matching the call in
        /// InsertPeptideSeq; the assignments run in a different order but are independent of each
        /// other.
        /// </summary>
        public SeqAcc(string seq, string acc, int missC) { accession = acc; sequence = seq; this.missC = missC; }
        public string accession { get; set; } // protein accession associated with the sequence
        /// <summary>
        /// Thd_Dig picks a record's bucket from this value once, at insertion. Setting it
        /// afterwards leaves the record in its old bucket, so GetHits may no longer find it under
        /// the new sequence.
        /// </summary>
        public string sequence { get; set; } // peptide sequence
        /// <summary>
        /// Carried unchanged from the missC argument of InsertPeptideSeq and travels with the
        /// record into the list filled by Get_SA.
        /// </summary>
        public int missC { get; set; } // number of miss cleavage
    }
}
