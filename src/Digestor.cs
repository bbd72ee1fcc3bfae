/*
 * Reads protein database source files and sends every parsed sequence through peptide digestion in
 * batches. Create_DBD_File calls digest.DBD_Creator first, then chooses extractors from the
 * database flags and substrings of the file path. Each extractor reads the file line by line,
 * builds one Protein per entry with its accession and sequence, and adds it to the shared listProt
 * field. Every 10,000 proteins, and once more at end of file, the batch is digested, written with
 * Populate_DBD_file, and disposed, and new list and digest objects follow. Create_ProteinList uses
 * the same format choice but hands listProt to static extractor classes and does no digestion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;


namespace PeptideManager_v2
{
    /// <summary>
    /// Owns the protein batch shared by the extractors and Digestion_pep_ListProt; disposing it
    /// only drops the list reference.
    /// </summary>
    public class Digestor : IDisposable
    {
        /// <summary>
        /// Holds the proteins parsed since the last flush. Extractors replace it with a new list
        /// after each 10,000-protein flush and set it to null when they finish.
        /// </summary>
        public List<Protein> listProt = new List<Protein>();

        /// <summary>
        /// Set by the first Dispose call so that later calls return at once.
        /// </summary>
        private Boolean isDisposed;

        /// <summary>
        /// Passed by ref to the extractors, which reset it to zero and add one per stored protein,
        /// so it keeps the count from the last extractor that ran.
        /// </summary>
        public int count_Proteins;

        // Create the DBD file of a SourceFile
        public void Create_DBD_File(ref DB_information db_Info, ref string txt_Evo, ref Digest_Seq digest)
        {
            // Runs before any extractor, on the same digest object that the extractors later pass
            // to Populate_DBD_file.
            digest.DBD_Creator(ref db_Info);
            
            // General info for SwissProt and TREMBL
            if (db_Info.IsSwissProt || db_Info.IsTREMBL)
            {
                // SwissProt and TrEMBL use the same flat-file layout, so one parser serves both.
                SP_Extract_Proteins_Seq_for_DBD(ref db_Info, ref txt_Evo, ref digest, ref count_Proteins);
            }
            // For IPI
            if (db_Info.IsIPI)
            {
                // The format is chosen by a substring test on the whole path, not on the extension
                // alone. The checks are separate ifs, so a path containing both ".dat" and
                // ".fasta" runs both extractors in turn.
                if (db_Info.SourceFile_path.Contains(".dat"))
                {
                    IPI_Extract_Proteins_Seq_for_DBD(ref db_Info, ref txt_Evo, ref digest, ref count_Proteins);
                }
                if (db_Info.SourceFile_path.Contains(".fasta"))
                {
                    IPI_Extract_Proteins_Seq_for_DBD_light(ref db_Info, ref txt_Evo, ref digest, ref count_Proteins);
                }
            }
            // For RefSeq
            if (db_Info.IsRefSeq)
            {
                // ".gpff" selects the full flat-file parser, which reads lengths and sequences
                // from LOCUS and ORIGIN blocks. ".faa" selects the FASTA parser, which reads only
                // headers and sequence lines.
                if (db_Info.SourceFile_path.Contains(".gpff"))
                {
                    RS_Extract_Proteins_Seq_for_DBD(ref db_Info, ref txt_Evo, ref digest, ref count_Proteins);
                }
                if (db_Info.SourceFile_path.Contains(".faa"))
                {
                    RS_Extract_Proteins_Seq_for_DBD_light(ref db_Info, ref txt_Evo, ref digest, ref count_Proteins);
                }
                
            }

        }
        /// <summary>
        /// Uses the same flag and path dispatch as Create_DBD_File, but passes listProt by ref to
        /// the static extractors, with no batching and no digestion.
        /// </summary>
        public void Create_ProteinList(ref DB_information db_Info)
        {
            // General info for SwissProt and TREMBL
            if (db_Info.IsSwissProt || db_Info.IsTREMBL)
            {
                SP_ProtExtractor.Extract_Proteins_Info(ref db_Info,ref listProt);
            }
            // For IPI
            if (db_Info.IsIPI)
            {
                if (db_Info.SourceFile_path.Contains(".dat"))
                {
                    IPI_ProtExtractor.Extract_Proteins_Info(ref db_Info,ref listProt);
                }
                if (db_Info.SourceFile_path.Contains(".fasta"))
                {
                    IPI_ProtExtractor.Extract_Proteins_Info_light(ref db_Info,ref listProt);
                }
            }
            // For RefSeq
            if (db_Info.IsRefSeq)
            {
                if (db_Info.SourceFile_path.Contains(".gpff"))
                {
                    RS_ProtExtractor.Extract_Proteins_Info(ref db_Info,ref listProt);
                }
                if (db_Info.SourceFile_path.Contains(".faa"))
                {
                    RS_ProtExtractor.Extract_Proteins_Info_light(ref db_Info,ref listProt);
                }

            }

        }
        public void Create_PeptideList(ref DB_information db_Info, ref string txt_Evo, ref Digest_Seq digest)
        {

        }
        public void Insert_Entries_PeptideList(ref DB_information db_Info, ref string txt_Evo, ref Digest_Seq digest_Seq)
        {
        }

        // Extract the Info from SwissProt & Trembl Source File - for DBD creation
        private void SP_Extract_Proteins_Seq_for_DBD(ref DB_information db_info, ref string txt_Evo,ref Digest_Seq digest,ref int count_Proteins)
        {
            // Parses a SwissProt or TrEMBL flat file by the two-letter code at the start of each
            // line. Only the AC, DT and SQ codes are acted on.
            StreamReader sr = new StreamReader(db_info.SourceFile_path);
            Protein objProt = new Protein();
            string line = sr.ReadLine();
            string word = null;
            String sequence;
            char[] spaces = { ' ' };
            char[] separation = { ';' };
            count_Proteins = 0;
            // Counts the AC lines seen since the last DT line. Only the first AC line of an entry
            // sets the accession, so further AC lines that list secondary accessions are skipped.
            int cptDT_begin = 0;

            while (line != null)
            {
                line = line.TrimEnd(spaces);
                // Substring(0, 2) needs each line to have at least two characters, as every line
                // of this format begins with a two-letter code.
                word = line.Substring(0, 2);
                switch (word)
                {
                    case "AC":
                        cptDT_begin++;
                        // A second AC line gets here with a count of 2 and leaves the switch
                        // without changing the accession.
                        if(cptDT_begin != 1)
                        {
                            break;
                        }
                        // Removes the 5-character "AC   " key and keeps the text up to the first
                        // ';'. For example, "P12345;" becomes "P12345", "P12345; Q67890;" also
                        // becomes "P12345", and "A0A023GPI8;" becomes "A0A023GPI8".
                        objProt.Accession = line.Remove(0, 5);
                        if (objProt.Accession.Length == 7)
                        {
                            objProt.Accession = objProt.Accession.TrimEnd(separation);
                        }
                        objProt.Accession = objProt.Accession.Split(separation)[0];
                        break;
                    case "DT":
                        // DT lines follow the AC lines of an entry, so resetting here arms the
                        // counter for the next entry's first AC line.
                        cptDT_begin = 0;
                        break;
                    case "SQ":
                        // Takes the length from the SQ header. For "SQ   SEQUENCE   256 AA;  29735
                        // MW; ...", removing 13 characters and trimming leaves "256 AA;  ...". The
                        // first ';' is at index 6, so Substring(0, 3) gives "256".
                        line = line.Remove(0, 13);
                        line = line.TrimStart(spaces);
                        line = line.Substring(0, line.IndexOf(";") - 3);
                        objProt.Length = uint.Parse(line);
                        // Sequence lines start with two spaces. Their inner spaces are removed and
                        // the rest is appended, and the loop stops at the first line that has a
                        // different start, normally "//".
                        line = sr.ReadLine();
                        word = line.Substring(0, 2);
                        sequence = "";
                        while (word == "  ") // the amino acids texts.
                        {
                            line = line.Replace(" ", "");
                            sequence = sequence + line;
                            line = sr.ReadLine();
                            line = line.TrimEnd(spaces);
                            word = line.Substring(0, 2);
                        }
                        objProt.Sequence = sequence;
                        // A length mismatch is only written to the console; the protein is still
                        // kept.
                        if (sequence.Length != objProt.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // A protein is stored only when its sequence block ends at the "//"
                        // terminator. Otherwise the object is dropped when objProt is replaced
                        // below.
                        if (word == "//")
                        {
                            this.listProt.Add(objProt);
                            count_Proteins++;

                            // Flushes at every multiple of 10,000. For example, 25,000 entries
                            // flush at 10,000 and 20,000 here, and the last 5,000 flush after the
                            // loop.
                            if (count_Proteins % 10000 == 0)
                            {
                               // Order matters: the batch is digested into digest, then written,
                               // then the digest and the proteins are disposed. Because digest is
                               // a ref parameter, the new Digest_Seq created below also replaces
                               // the caller's object.
                               Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
                               digest.Populate_DBD_file(ref db_info);
                               digest.Dispose();
                               foreach (Protein p in listProt)
                               {
                                  p.Dispose();
                               }
                               GC.Collect();
                               listProt = null;
                               // The list is replaced rather than cleared, so the disposed
                               // proteins are no longer referenced.
                               listProt = new List<Protein>();
                               digest = new Digest_Seq();
                            }
                        }
                        // A new Protein starts after every SQ block, whether or not the previous
                        // one was stored.
                        objProt = new Protein();
                    break;

                    default:
                        break;
                }
                line = sr.ReadLine();
            }
            // Final flush for the proteins left over after the last multiple of 10,000. With an
            // empty list no peptides are produced, but Populate_DBD_file is still called.
            Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
            digest.Populate_DBD_file(ref db_info);
            digest.Dispose();
            foreach (Protein p in listProt)
            {
                p.Dispose();
            }
            GC.Collect();
            // Leaves listProt null once the DBD run ends.
            listProt = null;
            sr.Dispose();
            sr.Close();
        }
        // Extract the Info from RefSeq Source File - for DBD creation
        private void RS_Extract_Proteins_Seq_for_DBD(ref DB_information db_info, ref string txt_Evo, ref Digest_Seq digest, ref int count_Proteins)
        {
            // Parses a RefSeq flat file by its 12-character field keys: LOCUS gives the length,
            // VERSION the accession, and ORIGIN the sequence.
            StreamReader sr = new StreamReader(db_info.SourceFile_path);
            Protein objProt = new Protein();
            string line = sr.ReadLine();
            string word = null;
            string sequence;
            char[] spaces = { ' ' };
            count_Proteins = 0;

            while (line != null)
            {
                // Lines shorter than 12 characters do not refresh word, so the switch sees the key
                // of the last line that was long enough.
                if (line != "" && line.Length >= 12)
                {
                    word = line.Substring(0, 12);
                }
                switch (word)
                {
                    // From "LOCUS       NP_000005  1474 aa  linear", removing the key leaves
                    // "NP_000005  1474 aa ...". Removing through the first space and trimming
                    // leaves "1474 aa ...", and the text before the next space, "1474", is parsed
                    // as the length.
                    case "LOCUS       ":
                        line = line.Remove(0, 12);
                        line = line.Remove(0, line.IndexOf(" ") + 1);
                        line = line.TrimStart(spaces);
                        objProt.Length = uint.Parse(line.Substring(0, line.IndexOf(" ")));
                        break;
                    case "VERSION     ":
                        // The accession is the text up to the first space after the key, if any.
                        // For example, "VERSION     NP_000005.2  GI:..." gives "NP_000005.2".
                        line = line.Remove(0, 12);
                        objProt.Accession = line.Split(' ')[0];
                        break;
                    // ORIGIN lines start with a residue position. "        1 mktvrqerlk sdivrvkl"
                    // is trimmed, loses "1 ", and has its spaces removed, giving
                    // "MKTVRQERLKSDIVRVKL" after ToUpper.
                    case "ORIGIN      ":
                        line = sr.ReadLine();
                        word = line.Substring(0, 2);
                        sequence = "";
                        while (word == "  ") // the amino acids texts.
                        {
                            line = line.TrimStart(spaces);
                            line = line.TrimEnd(spaces);
                            line = line.Remove(0, line.IndexOf(" ") +1);
                            line = line.Replace(" ", "");
                            sequence = sequence + line.ToUpper();
                            line = sr.ReadLine();
                            line = line.TrimEnd(spaces);
                            word = line.Substring(0, 2);
                        }
                        objProt.Sequence = sequence;
                        // Compares against the LOCUS length, which is set earlier in the same
                        // entry.
                        if (sequence.Length != objProt.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // Only a sequence block that ends at "//" stores the protein and counts it
                        // toward the 10,000 flush.
                        if (word == "//")
                        {
                            this.listProt.Add(objProt);
                            count_Proteins++;

                            if (count_Proteins % 10000 == 0)
                            {
                               Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
                               digest.Populate_DBD_file(ref db_info);
                               digest.Dispose();
                               foreach (Protein p in listProt)
                               {
                                  p.Dispose();
                               }
                               GC.Collect();
                               listProt = null;
                               listProt = new List<Protein>();
                               digest = new Digest_Seq();
                            }
                            
                        }
                        objProt = new Protein();
                        break;

                    

                    default:
                        break;
                }
                line = sr.ReadLine();
            }
            Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
            digest.Populate_DBD_file(ref db_info);
            digest.Dispose();
            foreach (Protein p in listProt)
            {
                p.Dispose();
            }
            GC.Collect();
            listProt = null;
            sr.Dispose();
            sr.Close();
        }
        // Extract the Info from RefSeq Source File - for DBD creation
        private void RS_Extract_Proteins_Seq_for_DBD_light(ref DB_information db_info, ref string txt_Evo, ref Digest_Seq digest, ref int count_Proteins)
        {
            // Parses a RefSeq FASTA file whose headers begin with ">gi|". Every line must have at
            // least four characters for the header test.
            StreamReader sr = new StreamReader(db_info.SourceFile_path);
            Protein objProt = new Protein();
            string line = sr.ReadLine();
            string sequence;
            char[] spaces = { ' ' };
            count_Proteins = 0;

            while (line != null)
            {
                // For a header such as ">gi|123|ref|NP_000005.2| desc", the prefix and two
                // '|'-ended fields are removed, leaving "NP_000005.2| desc". The text before the
                // next '|' becomes the accession.
                if (line.Substring(0, 4) == ">gi|")
                {
                    sequence = "";
                    line = line.Remove(0, 4);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    objProt.Accession = line.Substring(0, line.IndexOf('|'));
                    line = sr.ReadLine();
                    // Appends lines until the next header. The loop leaves line on that header, so
                    // the outer loop handles it without reading again; only non-header lines
                    // advance at the else branch.
                    while (line.Substring(0, 1) != ">")
                    {
                        sequence = sequence + line;
                        line = sr.ReadLine();
                        if (line == null)
                        {
                            break;
                        }
                    }
                    // Only spaces at the two ends are removed; inner characters are kept as read.
                    objProt.Sequence = sequence.Trim(spaces);

                    this.listProt.Add(objProt);
                    count_Proteins++;

                    if (count_Proteins % 10000 == 0)
                    {
                        Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
                        digest.Populate_DBD_file(ref db_info);
                        digest.Dispose();
                        foreach (Protein p in listProt)
                        {
                            p.Dispose();
                        }
                        GC.Collect();
                        listProt = null;
                        listProt = new List<Protein>();
                        digest = new Digest_Seq();
                    }

                    // Each header yields a stored protein; unlike the flat-file parsers, there is
                    // no terminator check and no length check.
                    objProt = new Protein();
                }
                else
                {
                    line = sr.ReadLine();
                }
            }
            Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
            digest.Populate_DBD_file(ref db_info);
            digest.Dispose();
            foreach (Protein p in listProt)
            {
                p.Dispose();
            }
            GC.Collect();
            listProt = null;
            sr.Dispose();
            sr.Close();
        }
        // Extract the Info from IPI Source File - for DBD creation
        private void IPI_Extract_Proteins_Seq_for_DBD(ref DB_information db_info, ref string txt_Evo, ref Digest_Seq digest, ref int count_Proteins)
        {
            // Parses an IPI flat file. The accession comes from the ID line and the sequence from
            // the lines after SQ.
            StreamReader sr = new StreamReader(db_info.SourceFile_path);
            Protein objProt = new Protein();
            string line = sr.ReadLine();
            string word = null;
            String sequence;
            char[] spaces = { ' ' };
            count_Proteins = 0;

            while (line != null)
            {
                // Empty or one-character lines keep the previous key in word.
                if (line != "" && line.Length >= 2)
                {
                    word = line.Substring(0, 2);
                }
                switch (word)
                {
                    case "ID":
                        // From "ID   IPI00000001.2  IPI; ...", removing "ID" and trimming leaves
                        // "IPI00000001.2  IPI; ...", and the text before the first space becomes
                        // the accession.
                        line = line.Remove(0, 2);
                        line = line.TrimStart(spaces);
                        objProt.Accession = line.Substring(0, line.IndexOf(' '));
                        break;
                    case "SQ":
                        // Unlike the SwissProt parser, this one takes no length from the SQ line,
                        // so there is no length check.
                        line = sr.ReadLine();
                        word = line.Substring(0, 2);
                        sequence = "";
                        while (word == "  ") // the amino acids texts.
                        {
                            // Sequence lines are trimmed, have their spaces removed, and are
                            // uppercased before being appended.
                            line = line.TrimStart(spaces);
                            line = line.Replace(" ", "");
                            sequence = sequence + line.ToUpper();
                            line = sr.ReadLine();
                            line = line.TrimEnd(spaces);
                            word = line.Substring(0, 2);
                        }
                        objProt.Sequence = sequence;
                        if (word == "//")
                        {
                            this.listProt.Add(objProt);
                            count_Proteins++;

                            if (count_Proteins % 10000 == 0)
                            {
                                Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
                                digest.Populate_DBD_file(ref db_info);
                                digest.Dispose();
                                foreach (Protein p in listProt)
                                {
                                    p.Dispose();
                                }
                                GC.Collect();
                                listProt = null;
                                listProt = new List<Protein>();
                                digest = new Digest_Seq();
                            }
                        }
                        objProt = new Protein();
                        break;

                    default:
                        break;
                }
                line = sr.ReadLine();
            }
            Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
            digest.Populate_DBD_file(ref db_info);
            digest.Dispose();
            foreach (Protein p in listProt)
            {
                p.Dispose();
            }
            GC.Collect();
            listProt = null;
            sr.Dispose();
            sr.Close();
        }
        // Extract the Info from IPI Source File - for DBD creation
        private void IPI_Extract_Proteins_Seq_for_DBD_light(ref DB_information db_info, ref string txt_Evo, ref Digest_Seq digest, ref int count_Proteins)
        {
            // Parses an IPI FASTA file whose headers begin with ">IPI:". Every line must have at
            // least five characters for the header test.
            StreamReader sr = new StreamReader(db_info.SourceFile_path);
            Protein objProt = new Protein();
            string line = sr.ReadLine();
            char[] spaces = { ' ' };
            string sequence;
            count_Proteins = 0;

            while (line != null)
            {
                if (line.Substring(0, 5) == ">IPI:")
                {
                    sequence = "";
                    line = line.Remove(0, 5);
                    // From ">IPI:IPI00000001.2|SWISS-PROT:...", removing ">IPI:" leaves text whose
                    // part before the first '|' is the accession, here "IPI00000001.2".
                    objProt.Accession = line.Substring(0, line.IndexOf('|'));
                    line = sr.ReadLine();
                    // The null test comes first, so the end of the file stops the loop before
                    // Substring is called.
                    while (line != null && line.Substring(0, 1) != ">")
                    {
                        sequence = sequence + line;
                        line = sr.ReadLine();
                    }
                    objProt.Sequence = sequence.Trim(spaces);

                    this.listProt.Add(objProt);
                    count_Proteins++;

                    if (count_Proteins % 10000 == 0)
                    {
                        Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
                        digest.Populate_DBD_file(ref db_info);
                        digest.Dispose();
                        foreach (Protein p in listProt)
                        {
                            p.Dispose();
                        }
                        GC.Collect();
                        listProt = null;
                        listProt = new List<Protein>();
                        digest = new Digest_Seq();
                    }

                    objProt = new Protein();
                }
                else
                {
                    line = sr.ReadLine();
                }
            }
            Digestion_pep_ListProt(ref listProt, ref db_info, ref digest);
            digest.Populate_DBD_file(ref db_info);
            digest.Dispose();
            foreach (Protein p in listProt)
            {
                p.Dispose();
            }
            GC.Collect();
            listProt = null;
            sr.Dispose();
            sr.Close();
        }

        // Create the list of Peptides from Protein List
        private void Digestion_pep_ListProt(ref List<Protein> list_Prot, ref DB_information db_Info, ref Digest_Seq digest)
        {
            // Digest the protein sequences and store the peptides
            foreach (Protein p in list_Prot)
            {
                // Every protein gets the 0-missed-cleavage pass. MissCleavages_nbr 1 adds the
                // 1-cleavage pass, and 2 adds the 1- and 2-cleavage passes in that order. Any
                // other value, such as 3, gets only the first pass.
                p.Populate_Digest_Seq_0_MissC(ref digest, ref db_Info);
                if (db_Info.MissCleavages_nbr == 1)
                {
                    p.Populate_Digest_Seq_1_MissC(ref digest, ref db_Info);
                }
                else if (db_Info.MissCleavages_nbr == 2)
                {
                    p.Populate_Digest_Seq_1_MissC(ref digest, ref db_Info);
                    p.Populate_Digest_Seq_2_MissC(ref digest, ref db_Info);
                }
            }
        }

        // Free the allocated memory durind teh destruction of this object
        public void Dispose()
        {
            // Later calls return here, so the method acts only once.
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;
            // Drops only the list reference and does not dispose the proteins it holds; the
            // extractors dispose them at each flush.
            listProt = null;
            GC.SuppressFinalize(this);
        }


    }
}
