/*
 * Pulls single fields out of fixed-layout text lines by dropping fixed-width prefixes and cutting
 * at '=', ';' and spaces, returning strings or parsed numbers. Every method works only on its
 * argument and keeps no state, so calls can come in any order. Cut_Start_Modif returns exactly the
 * text after the token that Get_Start_Modif returns for the same line and len;
 * Get_End_Modif_comment can split that remainder into its first token and Get_Comment_Modif into
 * the rest. Where a needed space or ';' is missing, Substring or Remove throws
 * ArgumentOutOfRangeException instead of returning empty text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PeptideManager_v2
{
    static class SP_InfoExtractor
    {
        /// <summary>
        /// Drops five characters, then keeps the text up to the next space, so "ID   ALBU_HUMAN
        /// Reviewed; 609 AA." gives "ALBU_HUMAN".
        /// </summary>
        public static string GetID(string line)
        {
            string substr = line;
            substr = substr.Remove(0, 5);
            substr = substr.Substring(0, substr.IndexOf(" "));
            return substr;
        }
        /// <summary>
        /// A seven-character remainder is taken as a six-character accession plus ';'. Anything
        /// else is cut at its first ';', so "P12345; Q67890;" gives "P12345" and a ten-character
        /// accession such as "A0A023GPI8;" is kept whole.
        /// </summary>
        public static string GetAccession(string line)
        {
            string substr = line;
            substr = substr.Remove(0, 5);
            if(substr.Length == 7)
                substr = substr.TrimEnd(';');
            else
                substr = substr.Split(';')[0];

            return substr;
        }
        /// <summary>
        /// Keeps the text past the first '=' and drops the trailing ';', so "DE   RecName:
        /// Full=Serum albumin;" gives "Serum albumin". With no '=', IndexOf gives -1 and only the
        /// prefix is removed.
        /// </summary>
        public static string GetDesc(string line)
        {
            string substr = line;
            substr = substr.Remove(0, 5);

            substr = substr.Remove(0, substr.IndexOf("=") + 1);
            substr = substr.TrimEnd(';');

            substr = substr.Replace(",", ".");
            substr = substr.Replace("'", "(Prime)");

            return substr;
        }
        /// <summary>
        /// No prefix is cut; the value lies between the first '=' and the next ';', so "GN
        /// Name=ALB;" gives "ALB".
        /// </summary>
        public static string GetGene(string line)
        {
            string substr = line;

            substr = substr.Remove(0, substr.IndexOf("=") + 1);
            substr = substr.Substring(0, substr.IndexOf(";"));

            return substr;
        }
        /// <summary>
        /// The trailing ';' goes first, so "OX   NCBI_TaxID=9606;" gives "9606"; only the first '='
        /// matters.
        /// </summary>
        public static string GetTaxo(string line)
        {
            string substr = line;

            substr = substr.TrimEnd(';');
            substr = substr.Remove(0, substr.IndexOf("=") + 1);

            return substr;
        }
        /// <summary>
        /// Skips past the second '=': "CC       Event=Alternative splicing; Named isoforms=3;"
        /// becomes "3;" and then 3. int.Parse throws FormatException on anything else.
        /// </summary>
        public static int GetIsoforms(string line)
        {
            string substr = line;

            substr = substr.Remove(0, substr.IndexOf("=") + 1);
            substr = substr.Remove(0, substr.IndexOf("=") + 1);

            substr = substr.TrimEnd(';');
            return int.Parse(substr);
        }
        public static int GetLength(string line)
        {
            string substr = line;
            // Thirteen is the width of "SQ   SEQUENCE"; "SQ   SEQUENCE   609 AA;  69367 MW;"
            // leaves "609 AA;...", and cutting three characters before the ';' drops " AA", giving
            // 609.
            substr = substr.Remove(0, 13);
            substr = substr.TrimStart(' ');
            substr = substr.Substring(0, substr.IndexOf(";") - 3);

            return int.Parse(substr);
        }
        /// <summary>
        /// Starts after the first ';' and makes the same three-character cut, so that SQ line gives
        /// "69367 MW;..." and then 69367.
        /// </summary>
        public static uint GetMW(string line)
        {
            string substr = line;
            substr = substr.TrimStart(' ');
            substr = substr.Remove(0, substr.IndexOf(";") + 1);
            substr = substr.TrimStart(' ');

            substr = substr.Substring(0, substr.IndexOf(";") - 3);
            return uint.Parse(substr);
        }

        /// <summary>
        /// Drops len characters and the spaces after them, turns commas into ';' and returns the
        /// first space-delimited token.
        /// </summary>
        public static string Get_Start_Modif(string line, int len)
        {
            string substr = line;
            substr = substr.Remove(0, len);
            substr = substr.TrimStart(' ');
            substr = substr.Replace(",", ";");
            substr = substr.Substring(0, substr.IndexOf(" "));


            if (substr.Contains("?") || substr.Contains("<") || substr.Contains(">"))
                return substr;
            else
                return substr;
        }
        /// <summary>
        /// Same prefix, trimming and comma handling as Get_Start_Modif, but returns what follows
        /// that token, without its leading spaces.
        /// </summary>
        public static string Cut_Start_Modif(string line, int len)
        {
            string substr = line;
            substr = substr.Remove(0, len);
            substr = substr.TrimStart(' ');
            substr = substr.Replace(",", ";");

            substr = substr.Remove(0, substr.IndexOf(" "));
            substr = substr.TrimStart(' ');
            return substr;
        }

        /// <summary>
        /// Returns the first space-delimited token of its input, such as the text Cut_Start_Modif
        /// returns; commas are not converted here.
        /// </summary>
        public static string Get_End_Modif_comment(string line)
        {
            string substr = line;
            substr = substr.Substring(0, substr.IndexOf(" "));

            if (substr.Contains("?") || substr.Contains("<") || substr.Contains(">"))
                return substr;
            else
                return substr;
        }
        /// <summary>
        /// Returns everything after the first space, trimmed; like Get_End_Modif_comment, it throws
        /// when the input has no space.
        /// </summary>
        public static string Get_Comment_Modif(string line)
        {
            string substr = line;
            substr = substr.Remove(0, substr.IndexOf(" "));
            substr = substr.TrimStart(' ');
            return substr;
        }

        /// <summary>
        /// Drops two characters, not five, and then trims and converts commas the way the
        /// modification helpers do.
        /// </summary>
        public static string Treat_Multiple_Comment_Line(string line)
        {
            string substr = line;
            substr = substr.Remove(0, 2);
            substr = substr.TrimStart(' ');
            substr = substr.Replace(",", ";");
            return substr;
        }
    }
}
