/*
 * Holds one peptide's sequence, its place in a parent protein string and values derived from them.
 * Callers set Sequence, Length and Start, then call the calculators, which write their results
 * back into the public properties. MW_Calculator sums a fixed base term and per-letter increments
 * into one value, then derives Raw_MW and the charge 2 to 4 values from it.
 * Get_Peptide_Composition fills single-letter and two-letter counts, and Get_Previous_AA and
 * Get_Next_AA copy up to four preceding and three following letters from the protein string passed
 * in.
 */
using System;

namespace PeptideManager_v2
{
    public class Peptide
    {
        /// <summary>
        /// Set by the first Dispose call so later calls return at once without clearing again.
        /// </summary>
        private bool isDisposed = false;

        public string Sequence { get; set; }
        public string Accession { get; set; }
        public double HF { get; set; }
        public double Raw_MW { get; set; }
        public double MW_Charge_1 { get; set; }
        public double MW_Charge_2 { get; set; }
        public double MW_Charge_3 { get; set; }
        public double MW_Charge_4 { get; set; }
        /// <summary>
        /// One-based position of the peptide's first letter in the protein string: Get_Previous_AA
        /// and Get_Next_AA subtract 1 to get a zero-based index.
        /// </summary>
        public int Start { get; set; }
        /// <summary>
        /// The loops below run to Length rather than Sequence.Length, so Length must not exceed the
        /// sequence length or Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public int Length { get; set; }
        public int Hits { get; set; }
        public string Features { get; set; }
        public string Features_index { get; set; }
        public string Previous_4_AA { get; set; }
        public string Next_3_AA { get; set; }
        public bool IsMiscleaved { get; set; }
        public int Nbr_MisCleav { get; set; }
        public int Nbr_R { get; set; }
        public int Nbr_H { get; set; }
        public int Nbr_K { get; set; }
        public int Nbr_D { get; set; }
        public int Nbr_E { get; set; }
        public int Nbr_S { get; set; }
        public int Nbr_T { get; set; }
        public int Nbr_N { get; set; }
        public int Nbr_Q { get; set; }
        public int Nbr_C { get; set; }
        public int Nbr_G { get; set; }
        public int Nbr_P { get; set; }
        public int Nbr_A { get; set; }
        public int Nbr_V { get; set; }
        public int Nbr_I { get; set; }
        public int Nbr_L { get; set; }
        public int Nbr_M { get; set; }
        public int Nbr_F { get; set; }
        public int Nbr_Y { get; set; }
        public int Nbr_W { get; set; }
        /// <summary>
        /// Counts letters that match none of the twenty cases in Get_AA, including lowercase
        /// letters.
        /// </summary>
        public int Nbr_other { get; set; }
        /// <summary>
        /// The six pair counts below are overwritten on each Get_Peptide_Composition call.
        /// </summary>
        public int Nbr_KP { get; set; }
        public int Nbr_RP { get; set; }
        public int Nbr_RR { get; set; }
        public int Nbr_RK { get; set; }
        public int Nbr_KR { get; set; }
        public int Nbr_KK { get; set; }

        /// <summary>
        /// Builds the value from a length-dependent base plus one increment per recognised letter,
        /// then derives Raw_MW and the charge 2 to 4 values from it; only the result properties are
        /// written.
        /// </summary>
        public void MW_Calculator()
        {
            // For a one-letter peptide the middle term is zero: "G" gives 62.024203373 +
            // 13.007825032 = 75.032028405 here, then 76.039853437 after the loop adds 1.007825032.
            double MW = 62.024203373 + (this.Length - 1) * 43.005813657 + this.Length * 13.007825032;
            for (int i = 0; (i < this.Length); i++)
            {
                string aa = this.Sequence.Substring(i, 1);
                switch (aa)
                {
                    case "R":
                        MW = (MW + 100.087472335);
                        break;
                    case "H":
                        MW = (MW + 81.04527317);
                        break;
                    case "K":
                        MW = (MW + 72.081324325);
                        break;
                    case "D":
                        MW = (MW + 59.013304336);
                        break;
                    case "E":
                        MW = (MW + 73.0289544);
                        break;
                    case "S":
                        MW = (MW + 31.018389716);
                        break;
                    case "T":
                        MW = (MW + 45.03403978);
                        break;
                    case "N":
                        MW = (MW + 58.029288753);
                        break;
                    case "Q":
                        MW = (MW + 72.044938817);
                        break;
                    case "C":
                        MW = (MW + 46.995546096);
                        break;
                    case "G":
                        MW = (MW + 1.007825032);
                        break;
                    case "P":
                        MW = (MW + 41.03912516);
                        break;
                    case "A":
                        MW = (MW + 15.023475096);
                        break;
                    case "V":
                        MW = (MW + 43.054775224);
                        break;
                    case "I":
                        MW = (MW + 57.070425288);
                        break;
                    case "L":
                        MW = (MW + 57.070425288);
                        break;
                    case "M":
                        MW = (MW + 75.026846224);
                        break;
                    case "F":
                        MW = (MW + 91.054775224);
                        break;
                    case "Y":
                        MW = (MW + 107.049689844);
                        break;
                    case "W":
                        MW = (MW + 130.065674261);
                        break;
                }
            }
            // Each charge-n value is (MW_Charge_1 + (n - 1) × 1.007825032) / n, the added
            // constants being multiples of that step; for "G", charge 2 is (76.039853437 +
            // 1.007825032) / 2 = 38.5238392345.
            this.MW_Charge_1 = MW;
            // Raw_MW takes one step of 1.007825032 back off MW, so for "G" it equals 75.032028405.
            this.Raw_MW = MW - 1.007825032;
            this.MW_Charge_2 = (MW + 1.007825032) / 2;
            this.MW_Charge_3 = (MW + 2.015650064) / 3;
            this.MW_Charge_4 = (MW + 3.023475096) / 4;
        }

        /// <summary>
        /// Runs the single-letter count, then the six pair counts; the calls are independent, so
        /// their order does not change the result. Single-letter counts are added onto whatever the
        /// properties already hold, so a second call doubles them, while pair counts are replaced.
        /// </summary>
        public void Get_Peptide_Composition()
        {
            this.Get_AA();
            this.Get_RK();
            this.Get_RP();
            this.Get_RR();
            this.Get_KK();
            this.Get_KP();
            this.Get_KR();
        }

        /// <summary>
        /// Every one of the first Length letters lands in exactly one of the 21 counters, so
        /// together they rise by exactly Length.
        /// </summary>
        private void Get_AA()
        {
            for (int i = 0; (i < this.Length); i++)
            {
                string aa = this.Sequence.Substring(i, 1).ToString();
                switch (aa)
                {
                    case "R":
                        this.Nbr_R = (this.Nbr_R + 1);
                        break;
                    case "H":
                        this.Nbr_H = (this.Nbr_H + 1);
                        break;
                    case "K":
                        this.Nbr_K = (this.Nbr_K + 1);
                        break;
                    case "D":
                        this.Nbr_D = (this.Nbr_D + 1);
                        break;
                    case "E":
                        this.Nbr_E = (this.Nbr_E + 1);
                        break;
                    case "S":
                        this.Nbr_S = (this.Nbr_S + 1);
                        break;
                    case "T":
                        this.Nbr_T = (this.Nbr_T + 1);
                        break;
                    case "N":
                        this.Nbr_N = (this.Nbr_N + 1);
                        break;
                    case "Q":
                        this.Nbr_Q = (this.Nbr_Q + 1);
                        break;
                    case "C":
                        this.Nbr_C = (this.Nbr_C + 1);
                        break;
                    case "G":
                        this.Nbr_G = (this.Nbr_G + 1);
                        break;
                    case "P":
                        this.Nbr_P = (this.Nbr_P + 1);
                        break;
                    case "A":
                        this.Nbr_A = (this.Nbr_A + 1);
                        break;
                    case "V":
                        this.Nbr_V = (this.Nbr_V + 1);
                        break;
                    case "I":
                        this.Nbr_I = (this.Nbr_I + 1);
                        break;
                    case "L":
                        this.Nbr_L = (this.Nbr_L + 1);
                        break;
                    case "M":
                        this.Nbr_M = (this.Nbr_M + 1);
                        break;
                    case "F":
                        this.Nbr_F = (this.Nbr_F + 1);
                        break;
                    case "Y":
                        this.Nbr_Y = (this.Nbr_Y + 1);
                        break;
                    case "W":
                        this.Nbr_W = (this.Nbr_W + 1);
                        break;
                    default:
                        this.Nbr_other = (this.Nbr_other + 1);
                        break;
                }
            }
        }

        /// <summary>
        /// Counts positions i where letters i and i+1 read "KP"; with Length below 2 the loop does
        /// not run and the result is 0.
        /// </summary>
        private void Get_KP()
        {
            int Nbr_KP = 0;

            // Stopping at Length - 1 keeps Substring(i, 2) inside the first Length letters.
            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "KP"))
                {
                    Nbr_KP++;
                }
            }
            this.Nbr_KP = Nbr_KP;
        }

        private void Get_RP()
        {
            int Nbr_RP = 0;

            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "RP"))
                {
                    Nbr_RP++;
                }
            }
            this.Nbr_RP = Nbr_RP;
        }

        private void Get_RR()
        {
            int Nbr_RR = 0;

            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "RR"))
                {
                    Nbr_RR++;
                }
            }
            this.Nbr_RR = Nbr_RR;
        }

        private void Get_RK()
        {
            int Nbr_RK = 0;

            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "RK"))
                {
                    Nbr_RK++;
                }
            }
            this.Nbr_RK = Nbr_RK;
        }

        private void Get_KR()
        {
            int Nbr_KR = 0;

            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "KR"))
                {
                    Nbr_KR++;
                }
            }
            this.Nbr_KR = Nbr_KR;
        }

        /// <summary>
        /// Matches overlap because the scan advances one letter at a time: "KKK" gives 2, and
        /// Get_RR counts "RRR" the same way.
        /// </summary>
        private void Get_KK()
        {
            int Nbr_KK = 0;

            for (int i = 0; (i < this.Length - 1); i++)
            {
                if ((this.Sequence.Substring(i, 2) == "KK"))
                {
                    Nbr_KK++;
                }
            }
            this.Nbr_KK = Nbr_KK;
        }

        /// <summary>
        /// Stores the letters just before the peptide: up to four, fewer when Start is near the
        /// protein's beginning. protSeq is only read, never reassigned, despite ref. Start below 1
        /// makes Substring throw.
        /// </summary>
        public void Get_Previous_AA(ref string protSeq)
        {
            string Previous_aa = null;
            // With Start 3 this takes Substring(0, 2), the two letters before; Start 1 yields an
            // empty string. With Start 7 the else branch takes Substring(2, 4), positions 3 to 6.
            if ((this.Start < 5))
            {
                Previous_aa = protSeq.Substring(0, (this.Start - 1));
            }
            else
            {
                Previous_aa = protSeq.Substring((this.Start - 5), 4);
            }
            this.Previous_4_AA = Previous_aa;
        }

        /// <summary>
        /// Stores up to three letters following the peptide, reading from zero-based index Start +
        /// Length - 1, which is the first letter after its end.
        /// </summary>
        public void Get_Next_AA(ref string protSeq)
        {
            string Next_aa = null;
            // The branch is taken when fewer than three letters remain and copies the rest
            // instead. With a 10-letter protein, Start 6 and Length 4 the index is 9 > 7, giving
            // one letter; Length 5 gives index 10 and an empty string. An index past the protein's
            // end throws.
            if (((this.Start + this.Length - 1) > (protSeq.Length - 3)))
            {
                Next_aa = protSeq.Substring(((this.Start + this.Length) - 1), (protSeq.Length - ((this.Start + this.Length) - 1)));
            }
            else
            {
                Next_aa = protSeq.Substring(((this.Start + this.Length) - 1), 3);
            }
            this.Next_3_AA = Next_aa;
        }

        /// <summary>
        /// Only the six string properties are set to null; the numeric results and counts keep
        /// their values after disposal.
        /// </summary>
        public void Dispose()
        {
            if (isDisposed)
                return;

            isDisposed = true;

            Sequence = null;
            Accession = null;
            Features = null;
            Features_index = null;
            Previous_4_AA = null;
            Next_3_AA = null;
            GC.SuppressFinalize(this);
        }
    }
}
