/*
 * Splits one protein sequence into peptides for a chosen enzyme, keeping fragments with zero, one
 * or two skipped cleavage sites. The Populate_Digest_Seq methods pass each fragment string, the
 * accession and its skipped-site count to a Digest_Seq supplied by reference. The
 * Populate_Prot_PepList methods instead build Peptide objects with 1-based start positions in
 * listPeptide_Digest. Only the zero-miss list method creates that list, so it must run before the
 * one- and two-miss list methods and before Get_Hits, which looks up each listed peptide in a
 * Digest_Seq. Get_MW derives a rounded mass from the residues, and Dispose clears the text fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace PeptideManager_v2
{
    /// <summary>
    /// Holds the record fields of one protein together with the digestion routines that read
    /// Sequence, Accession and the Enzyme, KRP_areCleaved and PepSize_Limit settings of a
    /// DB_information. All six digestion methods share one scanning pattern: walk the sequence one
    /// character at a time, grow a fragment string, and close it at a cleavage site or at the end
    /// of the sequence.
    /// </summary>
    public class Protein
    {
        /// <summary>
        /// Set by the first Dispose call, so a second call returns at once without touching the
        /// fields again.
        /// </summary>
        private bool isDisposed;
        public string Name { get; set; } // Name

        public string Accession { get; set; } // Accession

        public string Description { get; set; } // Description

        public string Gene { get; set; } // Gene

        public string Taxonomy { get; set; } // Taxonomy

        public int Isoforms { get; set; } // Isoforms

        /// <summary>
        /// Expected to equal Sequence.Length. Each digestion method only prints a console warning
        /// on a mismatch and then scans the real string length. Get_MW, however, uses Length both
        /// in its fixed terms and as its loop bound, so it relies on the two agreeing.
        /// </summary>
        public uint Length { get; set; } // Length

        /// <summary>
        /// Read one character at a time. Cleavage residues are matched as upper-case K, R and D
        /// only, so lower-case letters never count as sites. The proline check after K or R does
        /// upper-case the next character before comparing it.
        /// </summary>
        public string Sequence { get; set; } // Sequence

        public bool IsPredicted { get; set; } // IsPredicted
        /// <summary>
        /// Whole-number result of Get_MW; it stays 0 until Get_MW is called.
        /// </summary>
        public uint MW { get; set; } // MW



        /// <summary>
        /// Null after construction. Populate_Prot_PepList_Seq_0_MissC replaces it with a new list,
        /// the one- and two-miss list methods append to the existing list, and Get_Hits iterates
        /// it. The zero-miss list method must therefore run before any of the others.
        /// </summary>
        public List<Peptide> listPeptide_Digest { get; set; }



        /// <summary>
        /// Both modification holders are created in the constructor, so they are non-null on every
        /// new Protein unless reassigned.
        /// </summary>
        public SP_modif SP_Modifs { get; set; }
        public RS_modif RS_Modifs { get; set; }


        // Constructeur
        public Protein()
        {
            // Only the two modification holders are created here; listPeptide_Digest is left null
            // until a list-building digestion runs. IsPredicted is set explicitly to false, which
            // is also its default value.
            SP_Modifs = new SP_modif();
            RS_Modifs = new RS_modif();
            IsPredicted = false;
        }

        // Methodes



        public void Populate_Digest_Seq_0_MissC(ref Digest_Seq dig, ref DB_information dbInfo)
        {
            // Zero-miss digestion into a Digest_Seq: every valid site closes the current fragment,
            // so each emitted string runs from one site to the next, or to a sequence end. Example
            // for Trypsin with KRP_areCleaved false and PepSize_Limit 2 on "AKPGRLLK": the first K
            // is followed by P, so there is no cut there; R closes "AKPGR", and the final K closes
            // "LLK". Both strings go to dig with miss count 0. Only the local copy is scanned;
            // Sequence itself is not changed.
            string Seq = Sequence;

            string s = "";
            int sl = 0;

            // Seq.Length is an int and Length is a uint, so both are compared as long. A mismatch
            // is only printed, and the scan still covers the whole string.
            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }

            #region Normal enzyme action
            // C-terminal enzymes cut after the site residue, so the scan runs left to right and
            // appends. An Enzyme value outside both name lists of this method matches neither
            // region, and nothing is inserted.
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC" || dbInfo.Enzyme == "LysC")
            {
                for (int i = 0; i < Seq.Length; i++)
                {
                    // Single-character string taken at position i. The switch below compares it
                    // case-sensitively.
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;

                    switch (s1)
                    { 
                        case "K": 
                            // K is a site for Trypsin and LysC. For Trypsin, a following P blocks
                            // the cut unless KRP_areCleaved is true. The i + 1 check keeps the
                            // lookahead inside the string when K is the last residue.
                            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC")
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (dbInfo.Enzyme == "ArgC")
                            {
                                // ArgC ignores K, so the residue simply joins the running
                                // fragment.
                                cut = false;
                            }
                            break;

                        case "R":
                            // R mirrors the K rule: it is a site for Trypsin and ArgC, with the
                            // same proline exception for Trypsin only; LysC ignores it.
                            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC")
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (dbInfo.Enzyme == "LysC")
                            {
                                cut = false;
                            }
                            break;

                        default:
                            cut = false;
                            break;
                    }

                    // Without a cut the residue joins the fragment. At the last position the
                    // remainder is flushed, so the C-terminal piece is not lost.
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            // A fragment shorter than PepSize_Limit is discarded outright, not
                            // carried into the next fragment; a length equal to the limit is kept.
                            // With a limit of 6, "AKPGR" (length 5) is dropped and the scan
                            // restarts empty at the next residue.
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        // On a cut, the site residue stays with the fragment on its left. The
                        // last-position branch and the inner branch do the same work; at the last
                        // position there is simply nothing further to scan.
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                    }
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            // N-terminal enzymes cut before the site residue, so the scan runs right to left and
            // prepends each character. The site residue therefore becomes the first letter of the
            // fragment it closes. Only one of the two regions can run, since the two lists of
            // enzyme names share no entry.
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                // Cut is on the left side of AA

                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;


                    switch (s1)
                    {
                        case "K": 
                            // Each site letter belongs to one enzyme: K to LysN, R to ArgN, D to
                            // AspN. Every other combination leaves cut false.
                            if (dbInfo.Enzyme == "LysN") cut = true;
                            else if (dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN") cut = false;
                            break;

                        case "R":
                            if (dbInfo.Enzyme == "ArgN") cut = true;
                            else if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "AspN") cut = false;
                            break;

                        case "D":
                            if (dbInfo.Enzyme == "AspN") cut = true;
                            else if (dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "LysN") cut = false;
                            break;

                        default:
                            cut = false;
                            break;
                    }

                    if (cut == false)
                    {
                        // Prepending keeps the fragment in sequence order although the scan moves
                        // backwards. Reaching index 0 flushes the N-terminal remainder.
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                        else
                        {
                            // Example for AspN with limit 2 on "AADGGDKK": scanning from the
                            // right, D at index 5 closes "DKK", D at index 2 closes "DGG", and
                            // index 0 flushes "AA". All three go to dig with miss count 0.
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 0);
                                s = "";
                            }
                        }
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Cuts the sequence so that each cut closes a fragment that has passed over exactly one
        /// cleavage site. NbrYield counts the sites passed over in the current fragment. freeze
        /// holds the index of that site, and the scan rewinds there after every cut. When the end
        /// of the sequence is reached, the remaining fragment is inserted only if it has passed
        /// over one site; a site at the last residue (first, for N-terminal enzymes) is no skipped
        /// site. Short fragments are dropped under the same PepSize_Limit rule as the zero-miss
        /// method.
        /// </summary>
        public void Populate_Digest_Seq_1_MissC(ref Digest_Seq dig, ref DB_information dbInfo)
        {
            string Seq = Sequence;

            string s = "";
            int sl = 0;
            // NbrYield and freeze persist across iterations and change only when a site is counted
            // or a cut happens. s1 and cut, by contrast, are fresh for each residue.
            int NbrYield = 0;
            int freeze = 0;

            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }

            #region Normal enzyme action
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC" || dbInfo.Enzyme == "ArgC")
            {
                // Example for Trypsin, KRP_areCleaved false, PepSize_Limit 1, on "AKGRLLK": K at 1
                // is counted and frozen, and R at 3 cuts "AKGR". The scan then rewinds to 1 and
                // resumes at G, where R at 3 becomes the counted site and the last K cuts "GRLLK".
                // After the rewind to 3, the tail "LLK" has no counted site and is dropped. The
                // output is AKGR and GRLLK, each with miss count 1.
                for (int i = 0; i < Seq.Length; i++)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;

                    switch (s1)
                    { 
                        case "K":
                            // Once one site has been passed over, the next valid site cuts. The
                            // Trypsin proline rule still applies, and a blocked KP leaves NbrYield
                            // at 1, so the scan keeps looking for the closing site.
                            if ((NbrYield == 1) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield == 1 && dbInfo.Enzyme == "ArgC")
                            {
                                // ArgC ignores K whatever the count. With NbrYield 0 and ArgC, no
                                // branch matches and cut keeps its default of false.
                                cut = false;
                            }
                            else if (NbrYield == 0 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                // First site in the fragment: it is not cut, its index becomes the
                                // rewind point, and the count rises to 1. A site at the last
                                // position is not counted: nothing is left to skip after it.
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        // A Trypsin KP pair with KRP_areCleaved false is neither
                                        // cut nor counted, so it never serves as the one skipped
                                        // site.
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            break;

                        case "R": 
                            // R follows the same three-way rule as K, here for Trypsin and ArgC.
                            // For LysC no branch matches, and R is treated as plain sequence.
                            if ((NbrYield == 1) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield == 0 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            break;

                        default: cut = false;
                            break;
                    }
                    #region if cut is false
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            // A tail with NbrYield 0 is a zero-miss piece, which the zero-miss
                            // method produces. Both conditions together decide, so even a long
                            // tail is dropped when it has no counted site.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 1) s = "";
                            else
                            {
                                // The tail goes in only when it passed over exactly one site.
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region if cut is true
                    else
                    {
                        // The count is cleared before the rewind, so the fragment restarted after
                        // freeze begins with no skipped site.
                        NbrYield = 0; // Volontaire ****
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // Setting i to freeze makes the loop's i++ resume at freeze + 1,
                                // right after the first skipped site, so the next fragment starts
                                // where a zero-miss fragment would. A dropped short fragment still
                                // rewinds. freeze is cleared, and the next counted site sets it
                                // again before any further cut is possible, since a cut needs
                                // NbrYield 1.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                                // Same rewind after a kept fragment. Example: after "AKGR" is
                                // inserted with freeze 1, i becomes 1, and the next iteration
                                // reads G at index 2.
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            // Right-to-left form of the same rewind scheme. The i > 0 tests below keep a site at
            // index 0 from being counted, since a cut before the first residue would skip nothing.
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                // Cut is on the left side of AA
                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;

                    switch (s1)
                    {
                        case "K":
                            // A cut here prepends the site residue, so the one-miss fragment
                            // starts with it and contains the counted site further to the right.
                            if (NbrYield == 1 && (dbInfo.Enzyme == "LysN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "LysN" && i > 0)
                            {
                                // freeze records the counted site's index. After the following
                                // cut, the loop's i-- resumes at freeze - 1, just to the left of
                                // that site.
                                cut = false;
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;


                        case "R":
                            if (NbrYield == 1 && (dbInfo.Enzyme == "ArgN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "ArgN" && i > 0)
                            {
                                cut = false;
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "D":
                            if (NbrYield == 1 && (dbInfo.Enzyme == "AspN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "AspN" && i > 0)
                            {
                                cut = false;
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        default: cut = false;
                            break;
                    }

                    #region Cut is false
                    if (cut == false)
                    {
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            // The N-terminal remainder is kept only when it has exactly one
                            // counted site and at least PepSize_Limit residues.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 1) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region Cut is true
                    else
                    {
                        NbrYield = 0; // Volontaire ****
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // Example for LysN with limit 1 on "AKGKL": K at 3 is counted and
                                // frozen, and K at 1 cuts "KGKL". i becomes 3, so the loop
                                // continues at 2, and K at 1 is now counted. Index 0 then flushes
                                // "AKG" with NbrYield 1. The output is KGKL and AKG, each with
                                // miss count 1.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 1);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// Two-miss digestion into a Digest_Seq, following the one-miss scheme with a limit of two
        /// counted sites. The first and second valid sites are passed over, the third cuts, and the
        /// scan rewinds to the first; each inserted string carries miss count 2. Example for
        /// Trypsin with limit 1 on "AKGRLKM": K at 1 and R at 3 are passed over, and K at 5 cuts
        /// "AKGRLK". The scan then resumes at 2, passes R at 3 and K at 5, and the end flushes
        /// "GRLKM".
        /// </summary>
        public void Populate_Digest_Seq_2_MissC(ref Digest_Seq dig, ref DB_information dbInfo)
        {
            string Seq = Sequence;

            string s = "";
            int sl = 0;
            // NbrYield ranges from 0 to 2 here. freeze keeps only the index of the first
            // passed-over site of the current fragment.
            int NbrYield = 0;
            int freeze = 0;

            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }

            #region Normal enzyme action
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC" || dbInfo.Enzyme == "ArgC")
            {
                for (int i = 0; i < Seq.Length; i++)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;

                    switch (s1)
                    { 
                        case "K":
                            // A cut happens only once two sites have been passed over. The Trypsin
                            // proline exception can still cancel the cut without changing the
                            // count.
                            if ((NbrYield == 2) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield < 2 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        // freeze is taken only for the first counted site
                                        // (NbrYield 0), so the rewind returns to the earliest
                                        // skipped site rather than the second.
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            else cut = false;
                            break;
                        case "R":
                            // The R rule parallels K for Trypsin and ArgC, with the same count
                            // limit. LysC reaches the final else, and R stays part of the
                            // fragment.
                            if ((NbrYield == 2) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield < 2 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            else cut = false;
                            break;
                        default: cut = false;
                            break;
                    }

                    #region if cut is false
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            // A tail is inserted only if it passed over exactly two sites. Tails
                            // with fewer sites correspond to the zero- and one-miss outputs.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 2) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region if cut is true
                    else
                    {
                        // Cleared before the rewind, so the restarted fragment counts from zero
                        // again.
                        NbrYield = 0; // Volontaire ****
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // The loop's i++ after this assignment resumes at freeze + 1. For
                                // "AKGRLKM", the rewind to 1 continues at G.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            // Two-miss N-terminal scan: it runs right to left and prepends. Two sites left of the
            // fragment's end are passed over, the third cuts, and sites at index 0 are never
            // counted.
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                // Cut is on the left side of AA

                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;

                    switch (s1)
                    {
                        case "K":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "LysN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "LysN" && i > 0)
                            {
                                cut = false;
                                // Only the first counted site sets freeze, so after the cut the
                                // loop's i-- resumes just left of the rightmost skipped site.
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "R":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "ArgN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "ArgN" && i > 0)
                            {
                                cut = false;
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "D":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "AspN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "AspN" && i > 0)
                            {
                                cut = false;
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        default: cut = false;
                            break;
                    }

                    #region Cut is false
                    if (cut == false)
                    {
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            // The N-terminal remainder needs exactly two counted sites as well as
                            // the minimum length.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 2) s = "";
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region Cut is true
                    else
                    {
                        NbrYield = 0; // Volontaire ****
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // Rewinding to the first counted site lets the next fragment end
                                // where a zero-miss fragment would. freeze returns to 0 until the
                                // next count.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                dig.InsertPeptide(s, Accession, 2);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }


        /// <summary>
        /// Zero-miss digestion that builds Peptide objects instead of inserting strings. It starts
        /// by replacing listPeptide_Digest, so peptides from an earlier call are discarded.
        /// Fragment boundaries and the PepSize_Limit rule match Populate_Digest_Seq_0_MissC. Each
        /// kept fragment also gets its length, sequence, 1-based start and accession, and goes
        /// through the calls that take the full sequence by reference.
        /// </summary>
        public void Populate_Prot_PepList_Seq_0_MissC(ref DB_information dbInfo)
        {
            listPeptide_Digest = new List<Peptide>();
            // A local string is needed because C# cannot pass a property by ref, and the Peptide
            // neighbour calls take the sequence by ref.
            string Seq = Sequence;
            string AC = Accession;

            string s = "";
            int sl = 0;

            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }
            #region Normal enzyme action
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC" || dbInfo.Enzyme == "LysC")
            {
                for (int i = 0; i < Seq.Length; i++)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // Here freeze is the 1-based position of the current residue, recomputed on
                    // every iteration. It has no link to the rewind index of the miss methods.
                    int freeze = i+1;

                    switch (s1)
                    {
                        case "K":   
                            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC")
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (dbInfo.Enzyme == "ArgC")
                            {
                                cut = false;
                            }
                            break;
                        case "R": 
                            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC")
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (dbInfo.Enzyme == "LysC")
                            {
                                cut = false;
                            }
                            break;
                        default: cut = false;
                            break;
                    }

                    #region
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 0;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // In the C-terminal scan the fragment ends at the current residue,
                                // so its 1-based start is the end position minus the length plus
                                // one. Example: "AKPGR" closed at index 4 gives freeze 5 and
                                // length 5, hence Start 1.
                                pep.Start = freeze - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                // Both neighbour calls receive the whole protein sequence by
                                // reference, after Start and Sequence have been set on the
                                // peptide.
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        Peptide pep = new Peptide();
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            // Short inner fragments are dropped as in the string version, so the
                            // Start values of kept peptides skip over those stretches.
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 0;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // In the N-terminal scan the fragment is closed at its leftmost residue, so i
                    // + 1 is already its 1-based start.
                    int freeze = i + 1;

                    switch (s1)
                    {
                        case "K":
                            if (dbInfo.Enzyme == "LysN") cut = true;
                            else if (dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN") cut = false;
                            break;

                        case "R":
                            if (dbInfo.Enzyme == "ArgN") cut = true;
                            else if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "AspN") cut = false;
                            break;

                        case "D":
                            if (dbInfo.Enzyme == "AspN") cut = true;
                            else if (dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "LysN") cut = false;
                            break;

                        default:
                            cut = false;
                            break;
                    }

                    #region
                    if (cut == false)
                    {
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 0;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // Example for AspN on "AADGGDKK": "DGG" closes at index 2 and gets
                                // Start 3, and "DKK" closes at index 5 and gets Start 6.
                                pep.Start = freeze;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        Peptide pep = new Peptide();
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 0;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                        else
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit) s = "";
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 0;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// One-miss digestion into Peptide objects. Fragment selection, counting and rewinding
        /// follow Populate_Digest_Seq_1_MissC. Each kept fragment becomes a Peptide with miss count
        /// 1 and is added to listPeptide_Digest, which this method does not create, so
        /// Populate_Prot_PepList_Seq_0_MissC must have run first. Two position variables coexist:
        /// freeze is the rewind index, and freeze2 is the 1-based position of the current residue.
        /// </summary>
        public void Populate_Prot_PepList_Seq_1_MissC(ref DB_information dbInfo)
        {
            string Seq = Sequence;
            string AC = Accession;

            string s = "";
            int sl = 0;
            int NbrYield = 0;
            // freeze survives across iterations as the rewind index of the first counted site.
            int freeze = 0;

            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }
            #region Normal enzyme action
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC" || dbInfo.Enzyme == "ArgC")
            {
                for (int i = 0; i < Seq.Length; i++)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // Computed before any rewind changes i, so it always holds the 1-based
                    // position of the residue at which this iteration's fragment closes.
                    int freeze2 = i + 1;

                    switch (s1)
                    {
                        case "K":
                            // K cuts only after one site has been counted, subject to the Trypsin
                            // proline exception.
                            if ((NbrYield == 1) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield == 1 && dbInfo.Enzyme == "ArgC")
                            {
                                cut = false;
                            }
                            else if (NbrYield == 0 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        // A KP pair with KRP_areCleaved false is neither cut nor
                                        // counted.
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            break;

                        case "R":
                            if ((NbrYield == 1) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield == 0 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            break;

                        default: cut = false;
                            break;
                    }
                    #region
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            // A tail needs exactly one counted site and the minimum length. Any
                            // other tail adds no peptide here.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 1) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // The start is derived from the end position, because the
                                // C-terminal scan closes fragments at their last residue.
                                pep.Start =  freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        Peptide pep = new Peptide();
                        // Cleared before the rewind, so the restarted fragment counts its skipped
                        // site anew.
                        NbrYield = 0;
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // The loop's i++ resumes right after the first counted site; a
                                // dropped short fragment still rewinds.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // Example for Trypsin on "AKGRLLK": "GRLLK" closes at index 6, so
                                // freeze2 is 7, the length is 5 and Start is 3. "AKGR" closes at
                                // index 3 and gets Start 1.
                                pep.Start = freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                // The rewind happens after the Peptide has been added, so the
                                // freeze2 value from this iteration has already been used.
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            // One-miss N-terminal scan: it runs right to left, never counts a site at index 0, and
            // resumes at freeze - 1 after each cut.
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                // Cut is on the left side of AA
                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // The fragment closes at its leftmost residue, so freeze2 is directly its
                    // 1-based start.
                    int freeze2 = i + 1;

                    switch (s1)
                    {
                        case "K":
                            if (NbrYield == 1 && (dbInfo.Enzyme == "LysN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "LysN" && i > 0)
                            {
                                cut = false;
                                // freeze holds the counted site's index for the rewind after the
                                // next cut.
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;


                        case "R":
                            if (NbrYield == 1 && (dbInfo.Enzyme == "ArgN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "ArgN" && i > 0)
                            {
                                cut = false;
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "D":
                            if (NbrYield == 1 && (dbInfo.Enzyme == "AspN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield == 0 && dbInfo.Enzyme == "AspN" && i > 0)
                            {
                                cut = false;
                                freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        default: cut = false;
                            break;
                    }

                    #region
                    if (cut == false)
                    {
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 1) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // Example for LysN on "AKGKL": the remainder "AKG" flushed at
                                // index 0 gets Start 1, and "KGKL" closed at index 1 gets Start 2.
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    else
                    {
                        Peptide pep = new Peptide();
                        NbrYield = 0;
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // After this assignment, the loop's i-- resumes at freeze - 1.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 1;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }
        /// <summary>
        /// Two-miss digestion into Peptide objects, following Populate_Digest_Seq_2_MissC for
        /// boundaries, counting and rewinding. Each kept fragment is added with miss count 2 to the
        /// list created by the zero-miss list method. freeze is the rewind index of the first
        /// counted site, and freeze2 is the 1-based position of the current residue.
        /// </summary>
        public void Populate_Prot_PepList_Seq_2_MissC(ref DB_information dbInfo)
        {
            string Seq = Sequence;
            string AC = Accession;

            string s = "";
            int sl = 0;
            int NbrYield = 0;
            int freeze = 0;

            if (Seq.Length != Length) { Console.WriteLine("Length mismatch !!!!"); }
            #region Normal enzyme action
            if (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC" || dbInfo.Enzyme == "ArgC")
            {
                for (int i = 0; i < Seq.Length; i++)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // 1-based position of the closing residue, read before any rewind changes i.
                    int freeze2 = i + 1;

                    #region
                    switch (s1)
                    { 
                        case "K":
                            if ((NbrYield == 2) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length )
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield < 2 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "LysC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        // Only the first counted site sets freeze, so the rewind
                                        // returns to the earliest skipped site.
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            else cut = false;
                            break;
                        case "R":
                            if ((NbrYield == 2) && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                cut = true;
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin" && Seq.Substring(i + 1, 1).ToString().ToUpper() == "P")
                                    {
                                        if (dbInfo.KRP_areCleaved == false) cut = false;
                                    }
                                }
                            }
                            else if (NbrYield < 2 && (dbInfo.Enzyme == "Trypsin" || dbInfo.Enzyme == "ArgC"))
                            {
                                if (i + 1 != Seq.Length)
                                {
                                    if (dbInfo.Enzyme == "Trypsin")
                                    {
                                        if (Seq.Substring(i + 1, 1).ToString().ToUpper() == "P" && dbInfo.KRP_areCleaved == false) { cut = false; }
                                        else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                    }
                                    else { cut = false; if (NbrYield == 0) freeze = i; NbrYield++; }
                                }
                                else { cut = false; }
                            }
                            else cut = false;
                            break;
                        default: cut = false;
                            break;
                    }
                    #endregion

                    #region if cut is false
                    if (cut == false)
                    {
                        s = s + s1;
                        if (i == Seq.Length - 1)
                        {
                            sl = s.Length;
                            // A tail is added only with exactly two counted sites and at least
                            // PepSize_Limit residues.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 2) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region if cut is true
                    else
                    {
                        Peptide pep = new Peptide();
                        // Cleared before the rewind, so the restarted fragment counts from zero.
                        NbrYield = 0;
                        if (i == Seq.Length - 1)
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                // Example for Trypsin on "AKGRLKM": "AKGRLK" closes at index 5, so
                                // freeze2 is 6, the length is 6 and Start is 1. The tail "GRLKM"
                                // flushed at index 6 gets 7 - 5 + 1 = 3.
                                pep.Start = freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                // The loop's i++ resumes right after the first skipped site.
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s + s1;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2 - sl + 1;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion

            #region N-Term Targeting enzyme
            if (dbInfo.Enzyme == "LysN" || dbInfo.Enzyme == "ArgN" || dbInfo.Enzyme == "AspN")
            {
                // Cut is on the left side of AA

                for (int i = Seq.Length - 1; i >= 0; i--)
                {
                    string s1 = Seq.Substring(i, 1);
                    bool cut = false;
                    // In this scan the fragment closes at its leftmost residue, so freeze2 is the
                    // fragment's 1-based start.
                    int freeze2 = i + 1;

                    switch (s1)
                    {
                        case "K":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "LysN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "LysN" && i > 0)
                            {
                                cut = false;
                                // Only the first counted site sets the rewind index.
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "R":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "ArgN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "ArgN" && i > 0)
                            {
                                cut = false;
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        case "D":
                            if (NbrYield == 2 && (dbInfo.Enzyme == "AspN"))
                            {
                                cut = true;
                            }
                            else if (NbrYield < 2 && dbInfo.Enzyme == "AspN" && i > 0)
                            {
                                cut = false;
                                if (NbrYield == 0) freeze = i;
                                NbrYield++;
                            }
                            else
                            {
                                cut = false;
                            }
                            break;

                        default: cut = false;
                            break;
                    }

                    #region Cut is false
                    if (cut == false)
                    {
                        s = s1 + s;
                        if (i == 0)
                        {
                            sl = s.Length;
                            // The N-terminal remainder needs exactly two counted sites and the
                            // minimum length.
                            if (sl < dbInfo.PepSize_Limit || NbrYield != 2) s = "";
                            else
                            {
                                Peptide pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                            }
                        }
                    }
                    #endregion
                    #region Cut is true
                    else
                    {
                        Peptide pep = new Peptide();
                        // Cleared before the rewind, so the restarted fragment counts from zero.
                        NbrYield = 0;
                        if (i == 0)
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                // After this assignment, the loop's i-- resumes just left of the
                                // first counted site.
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                        else
                        {
                            s = s1 + s;
                            sl = s.Length;
                            if (sl < dbInfo.PepSize_Limit)
                            {
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                            else
                            {
                                pep = new Peptide();
                                pep.Length = sl;
                                pep.Nbr_MisCleav = 2;
                                pep.Sequence = s;
                                pep.MW_Calculator();
                                pep.Start = freeze2;
                                pep.Accession = AC;
                                pep.Get_Peptide_Composition();
                                pep.Get_Next_AA(ref Seq);
                                pep.Get_Previous_AA(ref Seq);
                                listPeptide_Digest.Add(pep);
                                s = "";
                                i = freeze;
                                freeze = 0;
                            }
                        }
                    }
                    #endregion
                }
            }
            #endregion
        }




        /// <summary>
        /// Stores, for each peptide already in listPeptide_Digest, what dig.GetHits returns for
        /// that peptide's sequence. The list comes from the Populate_Prot_PepList methods, so the
        /// zero-miss one must have run; a foreach over a null list throws.
        /// </summary>
        public void Get_Hits(ref Digest_Seq dig)
        {
            foreach (var p in listPeptide_Digest)
            {
                p.Hits = dig.GetHits(p.Sequence);
            }
        }
        /// <summary>
        /// Computes a mass for the whole sequence from three fixed terms scaled by Length, plus a
        /// per-residue value chosen by letter; letters outside the twenty listed add nothing more.
        /// Example for "GA" with Length 2: 62.024203373 + 1 × 43.005813657 + 2 × 13.007825032 =
        /// 131.045667094. G then adds 1.007825032 and A adds 15.023475096, giving 147.076967222,
        /// which is stored as 147.
        /// </summary>
        public void Get_MW()
        {
            double MW = 62.024203373 + (Length - 1) * 43.005813657 + (Length) * 13.007825032;

            for (int i = 0; i < Length; i++)
            {
                // The loop runs to Length, not Sequence.Length, so Sequence must have at least
                // Length characters; Substring throws otherwise.
                string s = Sequence.Substring(i, 1);
                switch (s)
                {
                    case "R": MW = MW + 100.087472335; break;
                    case "H": MW = MW + 81.04527317; break;
                    case "K": MW = MW + 72.081324325; break;
                    case "D": MW = MW + 59.013304336; break;
                    case "E": MW = MW + 73.0289544; break;
                    case "S": MW = MW + 31.018389716; break;
                    case "T": MW = MW + 45.03403978; break;
                    case "N": MW = MW + 58.029288753; break;
                    case "Q": MW = MW + 72.044938817; break;
                    case "C": MW = MW + 46.995546096; break;
                    case "G": MW = MW + 1.007825032; break;
                    case "P": MW = MW + 41.03912516; break;
                    case "A": MW = MW + 15.023475096; break;
                    case "V": MW = MW + 43.054775224; break;
                    case "I": MW = MW + 57.070425288; break;
                    case "L": MW = MW + 57.070425288; break;
                    case "M": MW = MW + 75.026846224; break;
                    case "F": MW = MW + 91.054775224; break;
                    case "Y": MW = MW + 107.049689844; break;
                    case "W": MW = MW + 130.065674261; break;
                }
            }

            // Math.Round without a mode rounds halves to the nearest even number. The result is
            // turned into text and parsed back into the uint MW.
            this.MW = uint.Parse(Math.Round(MW, 0).ToString());
        }

        /// <summary>
        /// Clears the five string fields once and calls GC.SuppressFinalize. The peptide list and
        /// the modification holders keep their references, and the numeric fields keep their
        /// values.
        /// </summary>
        public void Dispose()
        {
            if (this.isDisposed) return;
            this.isDisposed = true;
            Sequence = null;
            Accession = null;
            Name = null;
            Description = null;
            Taxonomy = null;

            // Tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }

    }

}
