/*
 * Reads a protein source file and fills the SQLite file OutputFolder\Output_FileName.dbp, with
 * optional CSV copies written into the same folder. Two protein passes turn each record into one
 * ProteinList row: Extract_Proteins_Info reads GenBank-style flat records (LOCUS, DEFINITION,
 * VERSION, FEATURES, ORIGIN, closed by "//"), and Extract_Proteins_Info_light reads FASTA records
 * whose headers start with ">gi|". Two peptide passes create the PeptideList table, then collect
 * proteins in batches of 2500. For each batch they have every Protein build its peptide list,
 * attach feature text (flat-file pass only, through insertFeaturesOnPeptides, getFeatures and the
 * get_ helpers), and set hit counts through Digest_Seq, either directly or band by band in
 * Calcul_Hits_per_Group. Insert_PepList_in_DB then writes the batch. No state is kept between
 * calls: each public method reopens the source and the .dbp, and within a call the parse state is
 * the reader position plus the Protein being filled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data.SQLite;

namespace PeptideManager_v2
{

    /// <summary>
    /// Static class used to obtain data from RS Database and create our Database.
    /// </summary>
    static class RS_ProtExtractor
    {
        /// <summary>
        /// Procedure use to get every proteins in dbRS
        /// </summary>
        public static void Extract_Proteins_Info(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            // Only the ReadLine calls spread over the switch cases move the reader, so the line
            // each case stops on decides what the outer loop sees next. A case that stops on a
            // line it did not handle relies on the outer loop or the feature loop to dispatch that
            // line.
            StreamReader RS_stream_reader = new StreamReader(db_info.SourceFile_path);
            // AllProteins.csv is created, or truncated if it exists, on every call even when
            // Produce_CSV is false. Rows are written only when that flag is set, and no header row
            // is ever written.
            FileStream output_filestream = new FileStream(db_info.OutputFolder + "\\AllProteins.csv", FileMode.Create, FileAccess.Write);
            StreamWriter output_streamwriter = new StreamWriter(output_filestream);

            // The path is OutputFolder, a backslash, Output_FileName and ".dbp", the same path
            // every method here builds. This method inserts into ProteinList but never creates
            // that table, so it must already exist in the file before the call.
            SQLiteConnection DB_conn = new SQLiteConnection(@"Data Source=" + db_info.OutputFolder + @"\" + db_info.Output_FileName + ".dbp");
            SQLiteCommand DB_cmd = new SQLiteCommand();
            SQLiteTransaction DB_SQLtrans;
            DB_conn.Open();
            // CreateCommand returns a command already tied to the open connection; the instance
            // built by the constructor just above is simply replaced.
            DB_cmd = DB_conn.CreateCommand();

            // One Protein gathers fields while a record's lines go by. It is replaced by a fresh
            // instance after the record's ORIGIN block, so no field value leaks into the next
            // record.
            Protein prot = new Protein();
            string line = RS_stream_reader.ReadLine();
            string line_start = null;
            // Only the space character is in the trim set, so tabs or other whitespace survive
            // every trim that uses TrimChar.
            char[] TrimChar = { ' ' };
            // Counts rows inserted so far; each multiple of 5000 closes the running transaction
            // and opens the next.
            int refseq_count = 0;
            // Raised right after a batch commit so that a new transaction is begun, and lowered
            // again in that same pass; whenever the loop condition is tested it reads false.
            bool triggerDB = false;


            // All inserts run inside explicit transactions. Outside one, SQLite commits every
            // statement by itself, so grouping thousands of inserts per commit keeps a large load
            // fast.
            DB_SQLtrans = DB_conn.BeginTransaction();
            DB_cmd.Connection = DB_conn;
            // The command has to be pointed at its transaction; the same two assignments are
            // repeated each time a new transaction is begun after a batch commit.
            DB_cmd.Transaction = DB_SQLtrans;

            triggerDB = false;
            // One pass per top-level line until ReadLine returns null at end of file. Cases that
            // read several lines leave line on the last one they looked at, and the read at the
            // bottom of the loop steps past it, except for the ORIGIN hand-off handled there.
            while (line != null)
            {
                // Trailing spaces go first, so a bare keyword line with padding shrinks to the
                // keyword alone. This is how the ORIGIN line, shorter than 12 characters once
                // trimmed, can still match its own case.
                line = line.TrimEnd(TrimChar);
                line_start = line;
                // Keywords sit in a 12-character column padded with spaces, so the first 12
                // characters form the switch key. A shorter line keeps its whole text as key and
                // can only match the unpadded "ORIGIN" case; continuation lines and unknown
                // keywords match nothing and are just stepped over.
                if (line.Length >= 12)
                {
                    line_start = line.Substring(0, 12);
                }
                switch (line_start)
                {
                    // LOCUS supplies the declared length. Example: "LOCUS       AB_1          250
                    // aa     linear" loses the keyword column, then the locus name through its
                    // first space, then the leading blanks, leaving "250 aa ..." from which 250 is
                    // parsed.
                    case ("LOCUS       "):
                        line = line.Remove(0, 12);
                        line = line.Remove(0, line.IndexOf(" ") + 1);
                        line = line.TrimStart(TrimChar);
                        // The length token ends at the next space, and uint.Parse accepts only a
                        // non-negative whole number there.
                        prot.Length = uint.Parse(line.Substring(0, line.IndexOf(" ")));
                        break;
                    // DEFINITION text runs until a line holding '[', and everything before that
                    // bracket becomes the start of Description.
                    case ("DEFINITION  "):
                        // Only 10 characters are removed here; the last two blanks of the keyword
                        // column, and any extra spacing, are left for TrimStart.
                        line = line.Remove(0, 10);
                        line = line.TrimStart(TrimChar);
                        // IsPredicted is set only when the first definition line holds the
                        // "PREDICTED: " marker with its trailing space; a marker on a continuation
                        // line is not checked.
                        if (line.Contains("PREDICTED: "))
                        {
                            prot.IsPredicted = true;
                        }
                        // Lines without '[' are added as read, indentation included and with no
                        // separator, and the next line is fetched. Example: "alpha" followed by "
                        // beta [X]" adds "alpha", then "            beta" from the bracket line,
                        // giving "alpha            beta".
                        while (!line.Contains("["))
                        {
                            prot.Description += line;
                            line = RS_stream_reader.ReadLine();
                        }
                        // The text before the bracket is added with trailing spaces removed. line
                        // stays on this bracket line, and the read at the bottom of the outer loop
                        // then steps past it.
                        prot.Description += line.Substring(0, line.IndexOf("[")).TrimEnd(TrimChar);
                        break;
                    case ("VERSION     "):
                        // Drops the 12-character keyword column before the accession is split off.
                        line = line.Remove(0, 12);
                        // The accession is the token up to the first space, if any, so
                        // "NP_000005.3" and "NP_000005.2  GI:4557225" both give the version.
                        prot.Accession = line.Split(' ')[0];
                        break;
                    // FEATURES opens the feature table, which is read here up to the ORIGIN line.
                    // That line is left unread in line so the outer loop can hand it to the
                    // sequence case.
                    case ("FEATURES    "):
                        line = RS_stream_reader.ReadLine();
                        string feat_start;
                        // Each pass starts on a feature key line, or on a line an earlier case
                        // left unhandled. The key is taken from the first 12 characters after the
                        // indentation is trimmed.
                        while (!line.Contains("ORIGIN"))
                        {
                            // Key lines carry less indentation than qualifier lines, whose first
                            // six characters are all spaces. Once trimmed, a key line begins with
                            // its key padded to 12 characters, for example "Protein     ".
                            line = line.TrimStart(TrimChar);
                            feat_start = line;
                            if (line.Length >= 12)
                            {
                                feat_start = line.Substring(0, 12);
                            }
                            switch (feat_start)
                            {
                                // The source feature is read only for its taxon cross-reference.
                                // Example: `/db_xref="taxon:1234"` keeps the text after the first
                                // ':' as `1234"`, then cuts it at the quote, giving Taxonomy
                                // "1234".
                                case ("source      "):
                                    line = RS_stream_reader.ReadLine();
                                    // A line belongs to the current feature while its first six
                                    // characters are spaces. The first line failing this is the
                                    // next feature key; it is left in line so the feature loop
                                    // dispatches it without another read.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/db_xref=\"taxon:"))
                                        {
                                            prot.Taxonomy = line.Remove(0, line.IndexOf(":") + 1);
                                            prot.Taxonomy = prot.Taxonomy.Substring(0, prot.Taxonomy.IndexOf("\""));
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    break;
                                // The Protein feature supplies the computed weight, the product
                                // name and any notes. Its qualifier lines are scanned the same way
                                // as for source.
                                case ("Protein     "):
                                    line = RS_stream_reader.ReadLine();
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        // "/calculated_mol_wt=" is 19 characters, so after the
                                        // indentation is trimmed only the number is left:
                                        // "/calculated_mol_wt=52364" gives MW 52364. Anything
                                        // after the digits would make uint.Parse fail.
                                        if (line.Contains("/calculated_mol_wt="))
                                        {
                                            line = line.TrimStart(TrimChar);
                                            line = line.Remove(0, 19);
                                            prot.MW = uint.Parse(line);
                                        }
                                        // `/product="` is 10 characters, and the closing quote is
                                        // trimmed, so `/product="alpha chain"` gives Name "alpha
                                        // chain". Only the text on this one line is taken.
                                        if (line.Contains("/product="))
                                        {
                                            line = line.TrimStart(TrimChar);
                                            prot.Name = line.Remove(0, 10);
                                            prot.Name = prot.Name.TrimEnd('"');
                                        }

                                        // Notes are added to Description. `/note="` is 7
                                        // characters and is removed after the indentation is
                                        // trimmed; feat_start is reused here as the buffer for the
                                        // note text.
                                        if (line.Contains("/note="))
                                        {
                                            feat_start = line.TrimStart(TrimChar);
                                            feat_start = feat_start.Remove(0, 7);
                                            // A quote still present after the opening one was
                                            // removed means the note closes on this same line, so
                                            // only its trailing quote is trimmed.
                                            if (feat_start.Contains('"'))
                                            {
                                                feat_start = feat_start.TrimEnd('"');
                                            }
                                            else
                                            {
                                                // Otherwise the following lines are joined with
                                                // single spaces, indentation trimmed, until one
                                                // whose first quote is its last character. That
                                                // closing line is added without its quote. Example:
                                                // `/note="abc` followed by `   def"` gives "abc
                                                // def".
                                                line = RS_stream_reader.ReadLine();
                                                while (line.IndexOf('"') != line.Length - 1)
                                                {
                                                    feat_start += " " + line.TrimStart(TrimChar);
                                                    line = RS_stream_reader.ReadLine();
                                                }
                                                feat_start = feat_start + " " + line.TrimStart(TrimChar).TrimEnd('"');
                                            }

                                            // Description normally holds the DEFINITION text by
                                            // now, so each note is added after " - ". A note
                                            // becomes the whole Description only when nothing was
                                            // set before, and several notes chain as "text - note1
                                            // - note2".
                                            if (prot.Description == null)
                                            {
                                                prot.Description = feat_start;
                                            }
                                            else
                                            {
                                                prot.Description = prot.Description + " - " + feat_start;
                                            }
                                        }
                                        // Moves to the next qualifier line; after a multi-line
                                        // note this steps past the note's closing line.
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    break;
                                // CDS is read only for its gene. The line right after the key is
                                // taken as `/gene="NAME"`; its first 7 characters are removed and
                                // the trailing quote is trimmed. The remaining CDS qualifiers then
                                // reach the default case one line per pass.
                                case ("CDS         "):
                                    line = RS_stream_reader.ReadLine();
                                    line = line.TrimStart(TrimChar);
                                    prot.Gene = line.Remove(0, 7);
                                    prot.Gene = prot.Gene.TrimEnd('"');
                                    break;
                                // Any other line, such as an unhandled feature key or one of its
                                // qualifiers, is skipped one line per pass of the feature loop.
                                default:
                                    line = RS_stream_reader.ReadLine();
                                    break;
                            }
                        }
                        break;
                    // The line after ORIGIN begins the sequence block, which runs up to the "//"
                    // line that ends the record; reaching that line is also when the finished
                    // Protein is written out.
                    case ("ORIGIN"):
                        line = RS_stream_reader.ReadLine();
                        // Only the first two characters are compared with the "//" record
                        // terminator.
                        line_start = line.Substring(0, 2);
                        string tmpseq = "";
                        while (line_start != "//")
                        {
                            // Each sequence line is a position number followed by groups of
                            // residues. Example: "       61 mkvlaa lllvg" is trimmed, loses "61 "
                            // up to and including the first space, drops its inner spaces and is
                            // upper-cased to "MKVLAALLLVG".
                            line = line.TrimStart(TrimChar);
                            line = line.TrimEnd(TrimChar);
                            line = line.Remove(0, line.IndexOf(" ") + 1);
                            line = line.Replace(" ", "");

                            tmpseq += line.ToUpper();
                            line = RS_stream_reader.ReadLine();
                            // Trailing spaces are removed before the terminator test, matching how
                            // the first sequence line was prepared.
                            line = line.TrimEnd(TrimChar);
                            line_start = line.Substring(0, 2);
                        }
                        prot.Sequence = tmpseq;
                        int seqlength = tmpseq.Length;
                        // The residue count is compared with the LOCUS length. A mismatch is only
                        // reported on the console; the record is still stored with the parsed
                        // sequence.
                        if (seqlength != prot.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        // The loop above stops only on "//", so this block runs for every record
                        // that reaches its terminator.
                        if (line_start == "//")
                        {
                            // The CSV row lists fields in a fixed order joined by bare commas with
                            // no quoting, so a comma inside a name or description reads as an
                            // extra column. Values go out before the apostrophe replacement below.
                            if (db_info.Produce_CSV)
                            {
                                output_streamwriter.WriteLine(prot.Name + "," + prot.Accession + "," + prot.Description + "," + prot.Gene + "," + prot.Taxonomy + "," + prot.Isoforms + "," + prot.Length + "," + prot.MW + "," + prot.Sequence);
                            }
                            // Apostrophes in Description and Name become the letter 'p' for the
                            // database copy only; the CSV row above kept them.
                            if (prot.Description.Contains('\'') == true)
                            {
                                prot.Description = prot.Description.Replace('\'', 'p');
                            }
                            if (prot.Name.Contains('\'') == true)
                            {
                                prot.Name = prot.Name.Replace('\'', 'p');
                            }
                            // An MW of 0 means no calculated-weight qualifier was read, so Get_MW
                            // is asked to fill it before the insert.
                            if (prot.MW == 0)
                            {
                                prot.Get_MW();
                            }
                            // A Length of 0 means no LOCUS length was parsed, so the residue count
                            // is used instead, turned into a uint by way of its string form.
                            if (prot.Length == 0)
                            {
                                prot.Length = uint.Parse((prot.Sequence.Length).ToString());
                            }
                            // Values travel as named parameters, so quotes or commas in the text
                            // need no SQL escaping. The ?? "" fallbacks store a missing text field
                            // as an empty string rather than NULL.
                            DB_cmd.CommandText = "INSERT INTO ProteinList(name, Accession, Desc, Gene, Taxo, Isoforms, Length, MW, Sequence) VALUES(@name, @accession, @desc, @gene, @taxo, @isoforms, @length, @mw, @sequence)";
                            // The same command object serves every row, so the previous row's
                            // parameters are cleared before this row's set is added.
                            DB_cmd.Parameters.Clear();
                            DB_cmd.Parameters.AddWithValue("@name", prot.Name ?? "");
                            DB_cmd.Parameters.AddWithValue("@accession", prot.Accession ?? "");
                            DB_cmd.Parameters.AddWithValue("@desc", prot.Description ?? "");
                            DB_cmd.Parameters.AddWithValue("@gene", prot.Gene ?? "");
                            DB_cmd.Parameters.AddWithValue("@taxo", prot.Taxonomy ?? "");
                            DB_cmd.Parameters.AddWithValue("@isoforms", prot.Isoforms);
                            DB_cmd.Parameters.AddWithValue("@length", prot.Length);
                            DB_cmd.Parameters.AddWithValue("@mw", prot.MW);
                            DB_cmd.Parameters.AddWithValue("@sequence", prot.Sequence ?? "");
                            DB_cmd.ExecuteNonQuery();

                            // Every 5000th insert commits and a new transaction begins at once.
                            // Example: with 12,000 records, commits fall after rows 5000 and
                            // 10000, and the last 2000 rows are committed after the loop.
                            refseq_count++;
                            if (refseq_count % 5000 == 0)
                            {
                                DB_SQLtrans.Commit();
                                triggerDB = true;
                            }
                            // Opening the next transaction here keeps every later insert inside a
                            // batch. The command is rebound because it still points at the
                            // committed transaction.
                            if (triggerDB)
                            {
                                DB_SQLtrans = DB_conn.BeginTransaction();
                                DB_cmd.Connection = DB_conn;
                                DB_cmd.Transaction = DB_SQLtrans;
                                triggerDB = false;
                            }
                        }
                        // A fresh Protein is started for the next record.
                        prot = new Protein();
                        break;
                }
                // The FEATURES case stops on the ORIGIN line without handling it. Skipping the
                // read here lets the next pass send that same line to the ORIGIN case; every other
                // line is stepped past.
                if (!line.Contains("ORIGIN"))
                {
                    line = RS_stream_reader.ReadLine();
                }
            }
            // triggerDB is always lowered in the pass that raises it, so this final commit runs.
            // It closes the transaction opened after the last batch commit, even when that
            // transaction holds no rows, as when the count is an exact multiple of 5000.
            if (!triggerDB)
            {
                // final commit to insert remaining proteins
                DB_SQLtrans.Commit();
            }
            // Disposing the writer flushes the buffered CSV rows to AllProteins.csv and closes its
            // file stream; the Close calls that follow each Dispose act on objects already closed.
            RS_stream_reader.Dispose();
            RS_stream_reader.Close();
            output_streamwriter.Dispose();
            output_streamwriter.Close();
            DB_cmd.Dispose();
            // Closing the connection releases the .dbp before another method here opens it again.
            DB_conn.Close();

        }
        /// <summary>
        /// Procedure use to get every proteins in dbRefseq. 
        /// Use this function instead of Extract_prot_info when DBRS is too big.
        /// </summary>
        public static void Extract_Proteins_Info_light(ref DB_information db_info, ref List<Protein> list_Prot)
        {
            // Same outputs as the flat-file parser, but the source is read as FASTA: a header line
            // beginning ">gi|" followed by sequence lines up to the next header.
            StreamReader RS_stream_reader = new StreamReader(db_info.SourceFile_path);
            // AllProteins.csv is created or truncated here too, whatever Produce_CSV says.
            FileStream output_filestream = new FileStream(db_info.OutputFolder + "\\AllProteins.csv", FileMode.Create, FileAccess.Write);
            StreamWriter output_streamwriter = new StreamWriter(output_filestream);

            // create dbp
            SQLiteConnection DB_conn = new SQLiteConnection(@"Data Source=" + db_info.OutputFolder + @"\" + db_info.Output_FileName + ".dbp");
            SQLiteCommand DB_cmd = new SQLiteCommand();
            SQLiteTransaction DB_SQLtrans;
            DB_conn.Open();
            // The command is bound to the open connection; as in the flat-file pass, ProteinList
            // must already exist in the .dbp.
            DB_cmd = DB_conn.CreateCommand();
            // Holds the current record; replaced by a fresh instance after each insert.
            Protein prot = new Protein();

            string line = RS_stream_reader.ReadLine();
            char[] TrimChar = { ' ' };
            int refseq_count = 0;
            bool triggerDB = false;

            // Inserts are grouped into transactions of 5000 rows, with the same commit-and-reopen
            // scheme as the flat-file parser.
            DB_SQLtrans = DB_conn.BeginTransaction();
            DB_cmd.Connection = DB_conn;
            DB_cmd.Transaction = DB_SQLtrans;

            triggerDB = false;

            // Runs until line is null. A record's inner loop can itself reach end of file, in
            // which case line is null here and the loop stops.
            while (line != null)
            {
                // Only lines beginning ">gi|" start a record, and Substring(0, 4) needs at least
                // four characters on the line. Other lines outside a record fall to the else
                // branch and are skipped.
                if (line.Substring(0, 4) == ">gi|")
                {
                    // The header is cut field by field on '|'. Example: ">gi|111|ref|AB_1.1| alpha
                    // chain [Org]" loses ">gi|", then "111|", then "ref|", leaving "AB_1.1| alpha
                    // chain [Org]", so Accession becomes "AB_1.1".
                    line = line.Remove(0, 4);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    prot.Accession = line.Substring(0, line.IndexOf('|'));
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    // After the accession and its bar, the text before '[', trimmed of spaces,
                    // becomes both Name and Description, "alpha chain" in the example. Gene and
                    // Taxonomy are not in this header and stay null.
                    prot.Name = line.Substring(0, line.IndexOf('[')).TrimEnd(TrimChar).TrimStart(TrimChar);
                    prot.Description = line.Substring(0, line.IndexOf('[')).TrimEnd(TrimChar).TrimStart(TrimChar);
                    line = RS_stream_reader.ReadLine();
                    string tmpseq = "";
                    // Sequence lines are joined as read until the next line starting with '>' or
                    // the end of the file. The null check ends the loop before Substring could run
                    // on a null line.
                    while (line.Substring(0, 1) != ">")
                    {
                        tmpseq += line;
                        line = RS_stream_reader.ReadLine();
                        if (line == null)
                            break;
                    }
                    // Only spaces at the two ends are trimmed, and the text is not upper-cased,
                    // unlike the ORIGIN path of the flat-file parser.
                    prot.Sequence = tmpseq.Trim(TrimChar);
                    // Length comes from the joined sequence through its string form. Get_MW runs
                    // for every record, since this header carries no weight.
                    prot.Length = uint.Parse((prot.Sequence.Length).ToString());
                    prot.Get_MW();

                    // Gene and Taxonomy were never set, so they print as empty fields in the CSV
                    // row.
                    if (db_info.Produce_CSV)
                    {
                        output_streamwriter.WriteLine(prot.Name + "," + prot.Accession + "," + prot.Description + "," + prot.Gene + "," + prot.Taxonomy + "," + prot.Isoforms + "," + prot.Length + "," + prot.MW + "," + prot.Sequence);
                    }
                    // Apostrophes are replaced only after the CSV row is written, so the file
                    // keeps the original text and the table gets 'p'.
                    if (prot.Description.Contains('\'') == true)
                    {
                        prot.Description = prot.Description.Replace('\'', 'p');
                    }
                    if (prot.Name.Contains('\'') == true)
                    {
                        prot.Name = prot.Name.Replace('\'', 'p');
                    }

                    // Same parameterised insert as the flat-file parser; the null Gene and
                    // Taxonomy reach the table as empty strings.
                    DB_cmd.CommandText = "INSERT INTO ProteinList(name, Accession, Desc, Gene, Taxo, Isoforms, Length, MW, Sequence) VALUES(@name, @accession, @desc, @gene, @taxo, @isoforms, @length, @mw, @sequence)";
                    DB_cmd.Parameters.Clear();
                    DB_cmd.Parameters.AddWithValue("@name", prot.Name ?? "");
                    DB_cmd.Parameters.AddWithValue("@accession", prot.Accession ?? "");
                    DB_cmd.Parameters.AddWithValue("@desc", prot.Description ?? "");
                    DB_cmd.Parameters.AddWithValue("@gene", prot.Gene ?? "");
                    DB_cmd.Parameters.AddWithValue("@taxo", prot.Taxonomy ?? "");
                    DB_cmd.Parameters.AddWithValue("@isoforms", prot.Isoforms);
                    DB_cmd.Parameters.AddWithValue("@length", prot.Length);
                    DB_cmd.Parameters.AddWithValue("@mw", prot.MW);
                    DB_cmd.Parameters.AddWithValue("@sequence", prot.Sequence ?? "");
                    DB_cmd.ExecuteNonQuery();

                    // Commits every 5000 rows and, in the next step, opens the transaction that
                    // the following inserts use.
                    refseq_count++;
                    if (refseq_count % 5000 == 0)
                    {
                        DB_SQLtrans.Commit();
                        triggerDB = true;
                    }
                    if (triggerDB)
                    {
                        DB_SQLtrans = DB_conn.BeginTransaction();
                        DB_cmd.Connection = DB_conn;
                        DB_cmd.Transaction = DB_SQLtrans;
                        triggerDB = false;
                    }
                    // When the inner loop stopped, line already held the next header or null, so
                    // the outer loop carries on without a read and handles that header directly.
                    prot = new Protein();
                }
                else
                {
                    // Lines that are not ">gi|" headers, such as anything before the first record,
                    // are skipped one by one.
                    line = RS_stream_reader.ReadLine();
                }
            }
            // Commits the rows inserted since the last batch commit.
            if (!triggerDB)
            {
                // final commit to insert remaining proteins
                DB_SQLtrans.Commit();
            }
            RS_stream_reader.Dispose();
            RS_stream_reader.Close();
            output_streamwriter.Dispose();
            output_streamwriter.Close();
            DB_cmd.Dispose();
            DB_conn.Close();
        }

        /// <summary>
        /// Create the Peptide table in the .dbp. Try to get info on Features insert this info in the Peptide_List
        /// </summary>
        /// 
        ///<param name="db_Info"> Object containing the informations about the DB creation (Feature ? CSV ? Missed Cleave. ? ...) </param>
        ///<param name="digest"> Object containing the digestion informations (Feature ? CSV ? Missed Cleave. ? ...) </param>
        ///<param name="txt_Evo"> Reference to the textbox showing the creation steps </param>
        public static void Create_PeptideList(ref DB_information db_Info, ref Digest_Seq digest, ref string txt_Evo)
        {
            // CSV_Creator runs once, before any reading, when CSV output is asked for;
            // Populate_CSV_file is then called batch by batch with the same db_Info.
            if (db_Info.Produce_CSV)
            {
                digest.CSV_Creator(ref db_Info);
            }
            // Data from RS
            StreamReader RS_stream_reader = new StreamReader(db_Info.SourceFile_path);

            // create dbp
            SQLiteConnection DB_conn = new SQLiteConnection(@"Data Source=" + db_Info.OutputFolder + @"\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand DB_cmd = new SQLiteCommand();
            DB_conn.Open();
            DB_cmd = DB_conn.CreateCommand();

            // Create peptide list table
            DB_cmd.CommandText = "CREATE TABLE PeptideList(Accession TEXT, Previous_AA TEXT, Sequence TEXT, Next_AA TEXT, Length INTEGER, HF DOUBLE, MW DOUBLE, MW_Z1 DOUBLE, MW_Z2 DOUBLE, MW_Z3 DOUBLE, MW_Z4 DOUBLE, Start INTEGER, Hits INTEGER, MisCleavage INTEGER, Features TEXT, M_count INTEGER, W_count INTEGER, C_count INTEGER, P_count INTEGER, KP_count INTEGER, RP_count INTEGER, RR_count INTEGER, RK_count INTEGER, KR_count INTEGER, KK_count INTEGER)";
            DB_cmd.ExecuteNonQuery();
            DB_cmd.Dispose();
            // The connection is closed at once; Insert_PepList_in_DB opens its own connection for
            // each batch.
            DB_conn.Close();
            // Modification.csv receives one row for each stored site entry, signal, mature, pro-
            // and transit peptide, disulfide bond and misc feature: type label, location text with
            // commas turned into ';', start, end, comment and the accession of the current record.
            FileStream Mod_output_filestream = new FileStream(db_Info.OutputFolder + "\\Modification.csv", FileMode.Create, FileAccess.Write);
            StreamWriter Mod_output_streamwriter = new StreamWriter(Mod_output_filestream);
            Mod_output_streamwriter.WriteLine("Modif,Index,Start,End,Comment,Accession");
            FileStream FT_output_filestream = new FileStream(db_Info.OutputFolder + "\\Features.csv", FileMode.Create, FileAccess.Write);
            StreamWriter FT_output_streamwriter = new StreamWriter(FT_output_filestream);
            FT_output_streamwriter.WriteLine("Name");

            // Per-record state, filled as the record's lines pass and replaced after each ORIGIN
            // block.
            Protein prot = new Protein();
            char[] TrimChar = { ' ' };
            // Counts proteins added to list_Prot; each multiple of 2500 starts a batch.
            int refseq_count = 0;

            string line = RS_stream_reader.ReadLine();
            string line_start = null;
            // The variables below are declared once and reused by the feature cases; each case
            // sets the ones it reads before using them.
            string feat_start;
            string tmp;
            string comment;
            // Parsed positions for Site locations, kept as numbers before being stored as text in
            // a Modif.
            int start, end;
            Modif Mod;
            // Holds the Modif objects for one Site location, since an order(...) location gives
            // one entry per position or range.
            List<Modif> list_Mod;
            Modif Mod_to_Add;
            string tmp_comm;
            string order_loc;
            // b_N records whether a Bond is a disulfide; b_Comm records whether any comment text
            // was gathered for the current feature.
            bool b_N;
            bool b_Comm;

            // Proteins are buffered here and processed 2500 at a time, then disposed, so the
            // peptides of the whole file are never held at once.
            List<Protein> list_Prot = new List<Protein>();
            // Same top-level dispatch as Extract_Proteins_Info: 12-character keyword keys, and the
            // ORIGIN line handed over without a read at the bottom.
            while (line != null)
            {
                line = line.TrimEnd(TrimChar);
                line_start = line;
                if (line.Length >= 12)
                {
                    line_start = line.Substring(0, 12);
                }

                switch (line_start)
                {
                    // LOCUS length, parsed the same way as in Extract_Proteins_Info.
                    case ("LOCUS       "):
                        line = line.Remove(0, 12);
                        line = line.Remove(0, line.IndexOf(" ") + 1);
                        line = line.TrimStart(TrimChar);
                        prot.Length = uint.Parse(line.Substring(0, line.IndexOf(" ")));
                        break;
                    // Only the first DEFINITION line is used here; continuation lines match no
                    // case and are stepped over by the outer loop.
                    case ("DEFINITION  "):
                        line = line.Remove(0, 10);
                        line = line.TrimStart(TrimChar);
                        if (line.Contains("PREDICTED: "))
                        {
                            prot.IsPredicted = true;
                        }
                        // Description keeps the text up to and including the first '['. Example:
                        // "alpha chain [Org]" gives "alpha chain [". With no '[' on the line,
                        // IndexOf returns -1, the length becomes 0 and Description is the empty
                        // string.
                        prot.Description = line.Substring(0, line.IndexOf("[") + 1);
                        break;
                    case ("VERSION     "):
                        line = line.Remove(0, 12);
                        // The feature cases below write this accession into every Modification.csv
                        // row, so they depend on VERSION coming before FEATURES in the record.
                        prot.Accession = line.Split(' ')[0];
                        break;
                    // The feature table is read up to ORIGIN. Besides the fields the protein pass
                    // reads, most annotation features are parsed into prot.RS_Modifs and written
                    // to Modification.csv.
                    case ("FEATURES    "):
                        line = RS_stream_reader.ReadLine();
                        while (!line.Contains("ORIGIN"))
                        {
                            // Feature keys are matched on their first 12 characters once the
                            // indentation is removed.
                            line = line.TrimStart(TrimChar);
                            feat_start = line;
                            if (line.Length >= 12)
                            {
                                feat_start = line.Substring(0, 12);
                            }
                            switch (feat_start)
                            {
                                // Taxonomy id from `/db_xref="taxon:..."`, cut between the first
                                // ':' and the next quote.
                                case ("source      "):
                                    line = RS_stream_reader.ReadLine();
                                    // Qualifier lines are those whose first six characters are
                                    // spaces; the loop stops on the next key line, which stays in
                                    // line for the feature loop.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/db_xref=\"taxon:"))
                                        {
                                            prot.Taxonomy = line.Remove(0, line.IndexOf(":") + 1);
                                            prot.Taxonomy = prot.Taxonomy.Substring(0, prot.Taxonomy.IndexOf("\""));
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    break;

                                // Protein feature: computed weight, product name and notes, as in
                                // the protein pass but with a different note reader.
                                case ("Protein     "):
                                    line = RS_stream_reader.ReadLine();
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        // The 19 characters of "/calculated_mol_wt=" are removed;
                                        // the remainder has to be a whole number.
                                        if (line.Contains("/calculated_mol_wt="))
                                        {
                                            line = line.TrimStart(TrimChar);
                                            line = line.Remove(0, 19);
                                            prot.MW = uint.Parse(line);
                                        }
                                        // Product name from `/product="...`, with 10 characters
                                        // removed and the closing quote trimmed.
                                        if (line.Contains("/product="))
                                        {
                                            line = line.TrimStart(TrimChar);
                                            prot.Name = line.Remove(0, 10);
                                            prot.Name = prot.Name.TrimEnd('"');
                                        }
                                        // Note text is built in tmp_comm; the 7 characters of
                                        // `/note="` are removed first.
                                        if (line.Contains("/note="))
                                        {
                                            tmp_comm = line.TrimStart(TrimChar);
                                            tmp_comm = tmp_comm.Remove(0, 7);
                                            // The first test is on the untouched line: if it
                                            // already ends with a quote, nothing more is read.
                                            // Otherwise lines are read and joined with one space
                                            // each, indentation trimmed, until the line just read
                                            // ends with a quote. Example: `/note="abc` then `
                                            // def"` gives `abc def"`, and the quote is trimmed
                                            // next.
                                            while (line.LastIndexOf('"') != line.Length - 1)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                tmp_comm += " " + line.TrimStart(TrimChar);
                                            }
                                            tmp_comm = tmp_comm.TrimEnd('"');
                                            // The note follows " - ", or becomes the Description
                                            // when none was set. An empty Description from the
                                            // DEFINITION rule is not null, so in that case the
                                            // result starts with " - ".
                                            if (prot.Description == null)
                                            {
                                                prot.Description = tmp_comm;
                                            }
                                            else
                                            {
                                                prot.Description = prot.Description + " - " + tmp_comm;
                                            }
                                        }
                                        // Next qualifier line; after a multi-line note this steps
                                        // past its closing line.
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    break;
                                // CDS gene from the line right after the key: `/gene="` (7
                                // characters) removed and the closing quote trimmed.
                                case ("CDS         "):
                                    line = RS_stream_reader.ReadLine();
                                    line = line.TrimStart(TrimChar);
                                    prot.Gene = line.Remove(0, 7);
                                    prot.Gene = prot.Gene.TrimEnd('"');
                                    break;
                                // A variation stores the location text after the 12-character key
                                // as Start, kept as text; its /replace qualifier becomes the
                                // comment. Variations go to Variation_SNP only and get no
                                // Modification.csv row.
                                case ("variation   "):
                                    Mod = new Modif();
                                    line = line.Remove(0, 12);
                                    line = line.TrimStart(TrimChar);
                                    Mod.Start = line.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        // `/replace="` is 10 characters: `/replace="K"` gives
                                        // Comment "K" and sets hasComment.
                                        if (line.Contains("/replace=\""))
                                        {
                                            line = line.TrimStart(TrimChar);
                                            line = line.Remove(0, 10);
                                            Mod.Comment = line.TrimEnd('"');
                                            Mod.hasComment = true;
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // Added after all its qualifiers were read; the loop left line
                                    // on the next feature key.
                                    prot.RS_Modifs.Variation_SNP.Add(Mod);
                                    break;
                                // Site: the location is a range, an order(...) list or a single
                                // position. The line after the key gives the site type, which
                                // selects the RS_Modifs list and the Modification.csv label.
                                case ("Site        "):
                                    // "Site" is 4 characters. tmp2 keeps the location as written
                                    // for the location column of Modification.csv, while tmp is
                                    // parsed into positions.
                                    tmp = line.Remove(0, 4).TrimStart(TrimChar);
                                    string tmp2 = tmp;
                                    start = 0;
                                    end = 0;
                                    tmp = tmp.TrimEnd(TrimChar);
                                    list_Mod = new List<Modif>();
                                    Mod_to_Add = new Modif();
                                    // A dot without "order(" means a range such as "12..34". The
                                    // start runs up to the first dot and the end follows the last
                                    // dot, giving Start 12 and End 34.
                                    if (tmp.Contains('.') && !tmp.Contains("order("))
                                    {
                                        Mod_to_Add = new Modif();
                                        start = int.Parse(tmp.Substring(0, tmp.IndexOf('.')));
                                        tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                        end = int.Parse(tmp);
                                        Mod_to_Add.Start = start.ToString();
                                        Mod_to_Add.End = end.ToString();
                                        list_Mod.Add(Mod_to_Add);
                                    } 
                                    else if(tmp.Contains("order("))
                                    {
                                        // An order(...) location can continue over several lines;
                                        // lines are appended, each after one space, until a ')'
                                        // has appeared.
                                        order_loc = tmp;
                                        while(!order_loc.Contains(')'))
                                        {
                                            line = RS_stream_reader.ReadLine();
                                            order_loc += " " + line;
                                        }
                                        tmp = null;
                                        // Removes "order(" (6 characters) so the list begins with
                                        // its first item.
                                        order_loc = order_loc.Remove(0, 6);
                                        // Items are cut from the front one at a time until the
                                        // remaining text starts with ')'. Example: "10,20..25)"
                                        // gives position 10, leaving "20..25)", then the range 20
                                        // to 25, leaving ")", which ends the loop with two Modif
                                        // objects.
                                        while (order_loc.IndexOf(')') != 0)
                                        {
                                            Mod_to_Add = new Modif();
                                            if (order_loc.Contains(','))
                                            {
                                                // An item followed by a comma is the text before
                                                // that comma; it is read as a range when it holds a
                                                // dot, otherwise as a single position.
                                                tmp = order_loc.Substring(0, order_loc.IndexOf(','));
                                                if (tmp.Contains('.'))
                                                {
                                                    start = int.Parse(tmp.Substring(0, tmp.IndexOf('.')));
                                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                                    end = int.Parse(tmp);
                                                    Mod_to_Add.Start = start.ToString();
                                                    Mod_to_Add.End = end.ToString();
                                                    list_Mod.Add(Mod_to_Add);
                                                }
                                                else
                                                {
                                                    // A single position gives a Modif with Start only;
                                                    // End stays null. int.Parse accepts blanks around
                                                    // the digits, so spacing picked up from joined lines
                                                    // does no harm.
                                                    start = int.Parse(tmp);
                                                    Mod_to_Add.Start = start.ToString();
                                                    list_Mod.Add(Mod_to_Add);
                                                }
                                                // Drops the item and its comma; any blanks after the
                                                // comma are left for int.Parse to absorb on the next
                                                // item.
                                                order_loc = order_loc.Remove(0, order_loc.IndexOf(',') + 1);
                                            }
                                            else
                                            {
                                                // The last item runs up to the closing ')'.
                                                tmp = order_loc.Substring(0, order_loc.IndexOf(')'));
                                                if (tmp.Contains('.'))
                                                {
                                                    start = int.Parse(tmp.Substring(0, tmp.IndexOf('.')));
                                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                                    end = int.Parse(tmp);
                                                    Mod_to_Add.Start = start.ToString();
                                                    Mod_to_Add.End = end.ToString();
                                                    list_Mod.Add(Mod_to_Add);
                                                }
                                                else
                                                {
                                                    start = int.Parse(tmp);
                                                    Mod_to_Add.Start = start.ToString();
                                                    list_Mod.Add(Mod_to_Add);
                                                }
                                                // Removing up to the ')' leaves it at index 0, which
                                                // ends the item loop.
                                                order_loc = order_loc.Remove(0, order_loc.IndexOf(')'));
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Neither a dot nor "order(": the location is one
                                        // position, stored as Start only.
                                        start = int.Parse(tmp);
                                        Mod_to_Add = new Modif();
                                        Mod_to_Add.Start = start.ToString();
                                        list_Mod.Add(Mod_to_Add);
                                    }
                                    // The line after the Site key is taken as `/site_type="..."`.
                                    // The first 12 characters of the trimmed line, `/site_type="`,
                                    // are removed and the closing quote trimmed, leaving the type
                                    // name used by the switch.
                                    line = RS_stream_reader.ReadLine();
                                    tmp_comm = line.TrimStart(TrimChar);
                                    tmp_comm = tmp_comm.Remove(0, 12).TrimEnd('"');
                                    // comment and b_Comm are reset so nothing carries over from
                                    // the previous feature.
                                    comment = null;
                                    b_Comm = false;
                                    // Each known site type reads the same qualifiers and differs
                                    // only in the RS_Modifs list and the CSV label. An unknown
                                    // type does nothing here: line stays on the site_type line,
                                    // and the feature loop's default case then skips the rest of
                                    // the feature's qualifiers.
                                    switch (tmp_comm)
                                    {
                                        // Transmembrane regions go to TransMembraneRegion and are
                                        // labelled "Transmembrane Region" in Modification.csv.
                                        case ("transmembrane region"):
                                            line = RS_stream_reader.ReadLine();
                                            // Reads every qualifier line of this feature; the loop
                                            // ends on the next feature key, which the feature loop
                                            // then handles.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                // An experiment qualifier adds ";(e)_" followed by
                                                // the text after its opening quote; the quote that
                                                // ends the value is trimmed once the value is
                                                // complete.
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    // With no quote left on this line, the value
                                                    // continues: lines are read and joined with single
                                                    // spaces, indentation trimmed, until one contains a
                                                    // quote.
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    // Trimming quotes from the end of the whole comment
                                                    // removes the closing quote of the value just read.
                                                    comment = comment.TrimEnd('"');
                                                }
                                                // A note qualifier is tagged ";(n)_" and read the
                                                // same way, including its continuation lines.
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                // An inference qualifier is tagged ";(i)_" and read
                                                // the same way.
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                // Next qualifier line; after a multi-line value this
                                                // steps past the value's closing line.
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // comment stays null when none of the three tagged
                                            // qualifiers appeared.
                                            if (comment != null)
                                            {
                                                // The leading ';' of the first tag is dropped and
                                                // commas become ';' so the comment fits in one CSV
                                                // field. Example: ";(e)_a, b;(n)_c" becomes "(e)_a;
                                                // b;(n)_c".
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Every Modif from the location, one per position or
                                            // range, gets the same comment and is added to the
                                            // list, with one Modification.csv row each.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.TransMembraneRegion.Add(Mo);
                                                // Row layout: label, location as written with commas
                                                // turned into ';', start, end (empty when End is
                                                // null), comment and accession.
                                                Mod_output_streamwriter.WriteLine("Transmembrane Region," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Phosphorylation sites fill Phosphorylation and use the
                                        // CSV label "phosphorylation".
                                        case ("phosphorylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // The tagged parts follow the order in which the
                                            // qualifiers appear in the file; a note before an
                                            // experiment gives "(n)_...;(e)_..." in the result.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Same normalisation as the other site types: leading
                                            // ';' removed and commas turned into ';'.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Each position or range of the location becomes one
                                            // phosphorylation entry sharing the comment.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Phosphorylation.Add(Mo);
                                                // One row per entry, so an order(...) location with
                                                // three positions yields three rows with the same
                                                // location column.
                                                Mod_output_streamwriter.WriteLine("phosphorylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Site type "other" fills Other_Modif and uses the CSV
                                        // label "Other_Modif".
                                        case ("other"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifiers other than experiment, note and inference
                                            // are read and passed over without adding to the
                                            // comment.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Example: `/experiment="x"` and `/inference="y"` give
                                            // ";(e)_x;(i)_y", which becomes "(e)_x;(i)_y" here.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // The entries keep the Start and End parsed from the
                                            // location, End null for single positions.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Other_Modif.Add(Mo);
                                                // The accession column is whatever VERSION set
                                                // earlier in the same record.
                                                Mod_output_streamwriter.WriteLine("Other_Modif," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // DNA-binding sites fill DNA_binding and use the CSV label
                                        // "DNA_binding".
                                        case ("DNA binding"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection identical to the transmembrane
                                            // case.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // A null comment is left as null and prints as an
                                            // empty field in the row below.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // A range location such as "30..45" gives one entry
                                            // with Start 30 and End 45.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.DNA_binding.Add(Mo);
                                                // The raw location in tmp2 has its commas replaced
                                                // so it stays within one CSV field.
                                                Mod_output_streamwriter.WriteLine("DNA_binding," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Acetylation sites fill Acetylation and use the CSV label
                                        // "Acetylation".
                                        case ("acetylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // The loop reads this feature's qualifiers until a
                                            // line no longer starts with six spaces.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Commas inside qualifier text become ';' here, so the
                                            // CSV row keeps its six columns.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // A single-position location gives one entry with End
                                            // null, shown as an empty end column.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Acetylation.Add(Mo);
                                                // One Modification.csv row per acetylation entry.
                                                Mod_output_streamwriter.WriteLine("Acetylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Active sites fill Active and use the CSV label
                                        // "Active_Site".
                                        case ("active"):
                                            line = RS_stream_reader.ReadLine();
                                            // Experiment, note and inference values are collected
                                            // with their tags as above.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // The comment is finalised once all qualifiers of the
                                            // feature were read.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Each entry of list_Mod is a separate Modif, so
                                            // setting its comment does not touch other features.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Active.Add(Mo);
                                                // Row written with the "Active_Site" label.
                                                Mod_output_streamwriter.WriteLine("Active_Site," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Binding sites fill Binding and use the CSV label
                                        // "Binding".
                                        case ("binding"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier values spanning several lines are joined
                                            // with single spaces.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas replaced, as for
                                            // every site type.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // An order(...) location adds several Binding entries
                                            // that share one comment and one location text.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Binding.Add(Mo);
                                                // One row for each of those entries.
                                                Mod_output_streamwriter.WriteLine("Binding," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Cleavage sites fill Cleavage and use the CSV label
                                        // "Cleavage".
                                        case ("cleavage"):
                                            line = RS_stream_reader.ReadLine();
                                            // Reads until the next feature key, which the feature
                                            // loop dispatches next.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // With no tagged qualifier, comment stays null and the
                                            // Comment column is empty.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // The entries are added to Cleavage in location order.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Cleavage.Add(Mo);
                                                // Row written with the "Cleavage" label.
                                                Mod_output_streamwriter.WriteLine("Cleavage," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Metal-binding sites fill Metal_binding and use the CSV
                                        // label "Metal_Binding".
                                        case ("metal-binding"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifiers are read as in the other site types;
                                            // untagged ones are skipped.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Normalised comment shared by all entries of this
                                            // location.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Each position in the location gives a Metal_binding
                                            // entry.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Metal_binding.Add(Mo);
                                                // Row written with the "Metal_Binding" label.
                                                Mod_output_streamwriter.WriteLine("Metal_Binding," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Inhibition sites fill Inhibition and use the CSV label
                                        // "Inhibition".
                                        case ("inhibition"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection as above, with (e), (n) and (i)
                                            // tags.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas turned into ';'.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Entries are added with the shared comment.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Inhibition.Add(Mo);
                                                // Row written with the "Inhibition" label.
                                                Mod_output_streamwriter.WriteLine("Inhibition," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Glycosylation sites fill Glycosylation and use the CSV
                                        // label "Glycosylation".
                                        case ("glycosylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Reads the feature's qualifier lines up to the next
                                            // key.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Comment normalised for one CSV field.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Each position of the location becomes a
                                            // Glycosylation entry.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Glycosylation.Add(Mo);
                                                // Row written with the "Glycosylation" label.
                                                Mod_output_streamwriter.WriteLine("Glycosylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Site type "modified" fills Modified and uses the CSV
                                        // label "Modified".
                                        case ("modified"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection as in the other site types.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas replaced.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Entries share the comment and keep their own
                                            // positions.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Modified.Add(Mo);
                                                // Row written with the "Modified" label.
                                                Mod_output_streamwriter.WriteLine("Modified," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Methylation sites fill Methylation and use the CSV label
                                        // "Methylation".
                                        case ("methylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Tagged qualifier values are read, joining
                                            // continuation lines.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Comment normalised as for every site type.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // One Methylation entry per position or range.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Methylation.Add(Mo);
                                                // Row written with the "Methylation" label.
                                                Mod_output_streamwriter.WriteLine("Methylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Amidation sites fill Amidation and use the CSV label
                                        // "Amidation".
                                        case ("amidation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection as above.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas turned into ';'.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Entries added with the shared comment.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Amidation.Add(Mo);
                                                // Row written with the "Amidation" label.
                                                Mod_output_streamwriter.WriteLine("Amidation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Hydroxylation sites fill Hydroxylation and use the CSV
                                        // label "Hydroxylation".
                                        case ("hydroxylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Reads this feature's qualifiers until the next key
                                            // line.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Comment normalised for the CSV.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // One Hydroxylation entry per position or range.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Hydroxylation.Add(Mo);
                                                // Row written with the "Hydroxylation" label.
                                                Mod_output_streamwriter.WriteLine("Hydroxylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Sites typed "sulfatation" fill Sulfatation and use the
                                        // CSV label "Sulfatation".
                                        case ("sulfatation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection as in the other site types.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas replaced.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Entries share the comment.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Sulfatation.Add(Mo);
                                                // Row written with the "Sulfatation" label.
                                                Mod_output_streamwriter.WriteLine("Sulfatation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Lipid-binding sites fill Lipid_binding and use the CSV
                                        // label "Lipid_Binding".
                                        case ("lipid-binding"):
                                            line = RS_stream_reader.ReadLine();
                                            // Tagged qualifier values are collected as above.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Comment normalised for one CSV field.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // One Lipid_binding entry per position or range.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Lipid_binding.Add(Mo);
                                                // Row written with the "Lipid_Binding" label.
                                                Mod_output_streamwriter.WriteLine("Lipid_Binding," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Nitrosylation sites fill Nitrosylation and use the CSV
                                        // label "Nitrosylation".
                                        case ("nitrosylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Qualifier collection as above.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Leading ';' removed and commas turned into ';'.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // Entries added with the shared comment.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Nitrosylation.Add(Mo);
                                                // Row written with the "Nitrosylation" label.
                                                Mod_output_streamwriter.WriteLine("Nitrosylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Myristoylation sites fill Myristoylation and use the CSV
                                        // label "Myristoylation".
                                        case ("myristoylation"):
                                            line = RS_stream_reader.ReadLine();
                                            // Reads the qualifiers of this feature up to the next
                                            // key.
                                            while (line.Substring(0, 6) == "      ")
                                            {
                                                if (line.Contains("/experiment="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(e)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/note="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(n)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                if (line.Contains("/inference="))
                                                {
                                                    line = line.Remove(0, line.IndexOf('"') + 1);
                                                    comment += ";(i)_" + line;
                                                    while (line.IndexOf('"') < 0)
                                                    {
                                                        line = RS_stream_reader.ReadLine();
                                                        comment = comment + " " + line.TrimStart(TrimChar);
                                                    }
                                                    comment = comment.TrimEnd('"');
                                                }
                                                line = RS_stream_reader.ReadLine();
                                            }
                                            // Comment normalised as for every site type.
                                            if (comment != null)
                                            {
                                                comment = comment.TrimStart(';');
                                                comment = comment.Replace(",", ";");
                                            }
                                            // One Myristoylation entry per position or range.
                                            foreach (Modif Mo in list_Mod)
                                            {
                                                Mo.Comment = comment;
                                                Mo.hasComment = b_Comm;
                                                prot.RS_Modifs.Myristoylation.Add(Mo);
                                                // Row written with the "Myristoylation" label.
                                                Mod_output_streamwriter.WriteLine("Myristoylation," + tmp2.Replace(',', ';') + "," + Mo.Start + "," + Mo.End + "," + Mo.Comment + "," + prot.Accession);
                                            }
                                            break;
                                        // Any other site type is not stored; its remaining
                                        // qualifier lines are skipped by the feature loop's
                                        // default case.
                                        default:
                                            break;
                                    }
                                    break;
                                // "sig_peptide" plus its trailing space fills the 12-character
                                // key. The location after the 11-character keyword is read as a
                                // range, the start up to the first dot and the end after the last
                                // one, so "1..22" gives 1 and 22.
                                case ("sig_peptide "):
                                    Mod = new Modif();
                                    tmp = line.Remove(0, 11).TrimStart(TrimChar);
                                    Mod.Start = tmp.Substring(0, tmp.IndexOf('.'));
                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                    Mod.End = tmp.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    // Reset so that no comment from the previous feature carries
                                    // over.
                                    comment = null;
                                    b_Comm = false;
                                    // Qualifiers are collected with the same (e), (n) and (i) tags
                                    // as the site types.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/note="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(n)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // Here b_Comm is set whenever any comment text was gathered,
                                    // so hasComment tells whether Comment holds text.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                        b_Comm = true;
                                    }
                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // A record holds one signal peptide; a second sig_peptide
                                    // feature in the same record replaces the first.
                                    prot.RS_Modifs.Signal_Peptide = Mod;
                                    // The location column is left empty for this type; start and
                                    // end carry the positions.
                                    Mod_output_streamwriter.WriteLine("sig_peptide,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    break;
                                // Mature peptide, read the same way as the signal peptide: an
                                // 11-character keyword and a range location.
                                case ("mat_peptide "):
                                    Mod = new Modif();
                                    tmp = line.Remove(0, 11).TrimStart(TrimChar);
                                    Mod.Start = tmp.Substring(0, tmp.IndexOf('.'));
                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                    Mod.End = tmp.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    comment = null;
                                    b_Comm = false;
                                    // Tagged qualifiers are joined into one comment.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/note="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(n)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // hasComment follows whether any text was collected.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                        b_Comm = true;
                                    }
                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // One mature peptide per record; a later mat_peptide feature
                                    // in the same record overwrites this one.
                                    prot.RS_Modifs.Mature_Peptide = Mod;
                                    // Row with an empty location column, as for the signal
                                    // peptide.
                                    Mod_output_streamwriter.WriteLine("mat_peptide,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    break;
                                // Region features are not stored. One line is read, and the
                                // qualifier lines that follow fall to the default case, which
                                // skips them up to the next feature key.
                                case ("Region      "):
                                    line = RS_stream_reader.ReadLine();
                                    break;
                                // Bond location example: "Bond            bond(12,45)" loses
                                // "Bond", the blanks and "bond(" (5 characters) and its closing
                                // ')', leaving "12,45", so Start is 12 and End is 45.
                                case ("Bond        "):
                                    Mod = new Modif();
                                    tmp = line.Remove(0, 4).TrimStart(TrimChar);
                                    tmp = tmp.Remove(0, 5).TrimEnd(')');
                                    Mod.Start = tmp.Substring(0, tmp.IndexOf(','));
                                    tmp = tmp.Remove(0, tmp.IndexOf(',') + 1);
                                    Mod.End = tmp.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    // b_N starts true, so a bond with no bond_type qualifier is
                                    // treated as a disulfide.
                                    b_N = true;
                                    comment = null;
                                    b_Comm = false;
                                    // Experiment and inference values are collected; notes are not
                                    // read for bonds.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        // The bond type is the text between the quotes; any type
                                        // other than "disulfide" clears b_N.
                                        if (line.Contains("/bond_type"))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            line = line.TrimEnd('"');
                                            if (line != "disulfide")
                                            {
                                                b_N = false;
                                            }
                                        }
                                        // The bond_type check above only rewrote line when that
                                        // qualifier was present, so the inference test still sees
                                        // an untouched inference line.
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // hasComment follows whether any text was collected.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                        b_Comm = true;
                                    }
                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // Only disulfide bonds are kept in Disulfid and written to
                                    // Modification.csv; other bonds are dropped.
                                    if (b_N)
                                    {
                                        prot.RS_Modifs.Disulfid.Add(Mod);
                                        // Start and End hold the two bonded positions.
                                        Mod_output_streamwriter.WriteLine("disulfide,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    }
                                    break;
                                // "misc_feature" fills the 12-character key exactly, so it is
                                // removed whole after the indentation is trimmed.
                                case ("misc_feature"):
                                    Mod = new Modif();
                                    line = line.TrimStart(TrimChar);
                                    line = line.Remove(0, 12);
                                    line = line.TrimStart(TrimChar);
                                    // The location is a range when it holds a dot, split at the
                                    // first and last dots; otherwise it is a single position with
                                    // End left null.
                                    if (line.Contains('.'))
                                    {
                                        Mod.Start = line.Substring(0, line.IndexOf('.'));
                                        line = line.Remove(0, line.LastIndexOf('.') + 1);
                                        Mod.End = line.TrimEnd(TrimChar);
                                    }
                                    else
                                    {
                                        Mod.Start = line.TrimEnd(TrimChar);
                                    }
                                    line = RS_stream_reader.ReadLine();
                                    comment = null;
                                    b_Comm = false;
                                    // Qualifiers are collected with the same tags as above.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/note="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(n)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // Leading ';' removed and commas turned into ';'.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                    }

                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // Misc features are a list, so every misc_feature in the
                                    // record is kept.
                                    prot.RS_Modifs.Misc_features.Add(Mod);
                                    // Row with an empty location column.
                                    Mod_output_streamwriter.WriteLine("Misc_features,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    break;
                                // Proprotein: the key is "proprotein" plus two spaces; the
                                // 10-character keyword is removed and the range location split at
                                // its dots.
                                case ("proprotein  "):
                                    Mod = new Modif();
                                    tmp = line.Remove(0, 10).TrimStart(TrimChar);
                                    Mod.Start = tmp.Substring(0, tmp.IndexOf('.'));
                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                    Mod.End = tmp.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    comment = null;
                                    b_Comm = false;
                                    // Tagged qualifiers are joined into one comment.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/note="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(n)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // hasComment follows whether any text was collected.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                        b_Comm = true;
                                    }
                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // One proprotein per record; a later one in the same record
                                    // replaces it.
                                    prot.RS_Modifs.Pro_Protein = Mod;
                                    // Row with the "pro_protein" label and an empty location
                                    // column.
                                    Mod_output_streamwriter.WriteLine("pro_protein,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    break;
                                // The key "transit_pept" is the first 12 characters of
                                // "transit_peptide", so 15 characters are removed to reach the
                                // location.
                                case ("transit_pept"):
                                    Mod = new Modif();
                                    tmp = line.Remove(0, 15).TrimStart(TrimChar);
                                    Mod.Start = tmp.Substring(0, tmp.IndexOf('.'));
                                    tmp = tmp.Remove(0, tmp.LastIndexOf('.') + 1);
                                    Mod.End = tmp.TrimEnd(TrimChar);
                                    line = RS_stream_reader.ReadLine();
                                    comment = null;
                                    b_Comm = false;
                                    // Tagged qualifiers are joined into one comment.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        if (line.Contains("/experiment="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(e)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/note="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(n)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        if (line.Contains("/inference="))
                                        {
                                            line = line.Remove(0, line.IndexOf('"') + 1);
                                            comment += ";(i)_" + line;
                                            while (line.IndexOf('"') < 0)
                                            {
                                                line = RS_stream_reader.ReadLine();
                                                comment = comment + " " + line.TrimStart(TrimChar);
                                            }
                                            comment = comment.TrimEnd('"');
                                        }
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    // hasComment follows whether any text was collected.
                                    if (comment != null)
                                    {
                                        comment = comment.TrimStart(';');
                                        comment = comment.Replace(",", ";");
                                        b_Comm = true;
                                    }
                                    Mod.Comment = comment;
                                    Mod.hasComment = b_Comm;
                                    // One transit peptide per record; a later one in the same
                                    // record replaces it.
                                    prot.RS_Modifs.Transit_Peptide = Mod;
                                    // Row with the "transit_peptide" label and an empty location
                                    // column.
                                    Mod_output_streamwriter.WriteLine("transit_peptide,," + Mod.Start + "," + Mod.End + "," + Mod.Comment + "," + prot.Accession);
                                    break;
                                // Unknown feature keys are skipped together with their qualifier
                                // lines.
                                default:
                                    line = RS_stream_reader.ReadLine();
                                    // Stops on the first line without six leading spaces, the next
                                    // key or the ORIGIN line.
                                    while (line.Substring(0, 6) == "      ")
                                    {
                                        line = RS_stream_reader.ReadLine();
                                    }
                                    break;
                            }
                        }
                        // line now holds the ORIGIN line, which the bottom check passes on to the
                        // next pass without a read.
                        break;
                    // Sequence parsing identical to Extract_Proteins_Info; the finished Protein
                    // goes into the batch list instead of a ProteinList row.
                    case ("ORIGIN"):
                        line = RS_stream_reader.ReadLine();
                        line_start = line.Substring(0, 2);
                        string tmpseq = "";
                        while (line_start != "//")
                        {
                            line = line.TrimStart(TrimChar);
                            line = line.TrimEnd(TrimChar);
                            line = line.Remove(0, line.IndexOf(" ") + 1);
                            line = line.Replace(" ", "");

                            tmpseq += line.ToUpper();
                            line = RS_stream_reader.ReadLine();
                            line = line.TrimEnd(TrimChar);
                            line_start = line.Substring(0, 2);
                        }
                        prot.Sequence = tmpseq;
                        int seqlength = tmpseq.Length;
                        if (seqlength != prot.Length)
                        {
                            Console.WriteLine("Difference in protein length !!!!");
                        }
                        if (line_start == "//")
                        {
                            // Apostrophes in Description and Name become 'p' before the Protein
                            // joins the batch.
                            if (prot.Description.Contains('\'') == true)
                            {
                                prot.Description = prot.Description.Replace('\'', 'p');
                            }
                            if (prot.Name.Contains('\'') == true)
                            {
                                prot.Name = prot.Name.Replace('\'', 'p');
                            }
                            
                            // The Protein is kept until its batch is processed, and list_Prot
                            // holds the only reference to it after prot is replaced.
                            list_Prot.Add(prot);
                            refseq_count++;

                            // Every 2500th protein closes a batch. Example: 6000 proteins give
                            // batches at 2500 and 5000, and the last 1000 are handled after the
                            // loop.
                            if (refseq_count % 2500 == 0)
                            {
                                foreach (Protein prot_dig in list_Prot)
                                {
                                    // Later steps read listPeptide_Digest, so the Populate calls
                                    // run first for every protein.
                                    prot_dig.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);

                                    // Missed-cleavage handling by MissCleavages_nbr: 0 runs only
                                    // the base call, 1 adds the one-miss call, 2 adds both; a
                                    // value of 3 or more runs the base and one-miss calls only.
                                    if (db_Info.MissCleavages_nbr >= 1)
                                    {
                                        prot_dig.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                                    }
                                    if (db_Info.MissCleavages_nbr == 2)
                                    {
                                        prot_dig.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);
                                    }
                                    // Feature text is attached once the peptides exist, using the
                                    // RS_Modifs filled while this protein's FEATURES block was
                                    // read.
                                    insertFeaturesOnPeptides(prot_dig);
                                    // In fast mode each peptide's hits come straight from the
                                    // digest held by the caller.
                                    if (db_Info.FastCreation == true)
                                    {
                                        foreach (Peptide pept in prot_dig.listPeptide_Digest)
                                        {
                                            pept.Hits = digest.GetHits(pept.Sequence);
                                        }
                                    }
                                }
                                
                                // Otherwise hits are set band by band. Because digest is passed by
                                // ref, the caller's variable is replaced by the instances that
                                // method creates.
                                if (!db_Info.FastCreation)
                                {
                                    Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
                                }
                                // Writes every peptide of the batch in one transaction.
                                Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
                                // The CSV step runs after hits and features are set, so it sees
                                // the final peptide values.
                                if (db_Info.Produce_CSV == true)
                                {
                                    digest.Populate_CSV_file(ref db_Info, ref list_Prot);
                                }
                                // Proteins are disposed once their rows are written, and the list
                                // is emptied to free the batch.
                                foreach (Protein prot_dig in list_Prot)
                                {
                                    prot_dig.Dispose();
                                }
                                // Forces a collection so the batch's memory is released before the
                                // next one is built.
                                GC.Collect();
                                list_Prot.Clear();
                                list_Prot = null;
                                // A new list holds the next batch.
                                list_Prot = new List<Protein>();
                            }
                        }
                        // A fresh Protein for the next record.
                        prot = new Protein();
                        break;
                }
                // Leaves the ORIGIN line in place for the next pass, as in Extract_Proteins_Info.
                if (!line.Contains("ORIGIN"))
                {
                    line = RS_stream_reader.ReadLine();
                }
            }
            // Processes the last, partial batch; when the protein count is an exact multiple of
            // 2500 this list is empty and the steps below only open and commit an empty
            // transaction.
            foreach (Protein prot_dig in list_Prot)
            {
                prot_dig.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);

                if (db_Info.MissCleavages_nbr >= 1)
                {
                    prot_dig.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                }
                if (db_Info.MissCleavages_nbr == 2)
                {
                    prot_dig.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);
                }
                insertFeaturesOnPeptides(prot_dig);
                if (db_Info.FastCreation == true)
                {
                    foreach (Peptide pept in prot_dig.listPeptide_Digest)
                    {
                        pept.Hits = digest.GetHits(pept.Sequence);
                    }
                }
            }
            // Same hit assignment as inside the loop.
            if (!db_Info.FastCreation)
            {
                Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
            }
            // Remaining peptides written to PeptideList.
            Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
            if (db_Info.Produce_CSV == true)
            {
                digest.Populate_CSV_file(ref db_Info, ref list_Prot);
            }
            // Final clean-up of the last batch.
            foreach (Protein prot_dig in list_Prot)
            {
                prot_dig.Dispose();
            }
            GC.Collect();
            list_Prot.Clear();
            list_Prot = null;

            // Closing the writers flushes Modification.csv and Features.csv to disk.
            RS_stream_reader.Dispose();
            RS_stream_reader.Close();
            Mod_output_streamwriter.Close();
            Mod_output_streamwriter.Dispose();
            FT_output_streamwriter.Close();
            FT_output_streamwriter.Dispose();
        }

        /// <summary>
        /// Create the Peptide table in  the DBP. Do not try to get info on Features. 
        /// Use this function instead of Create_PeptideList when DBRS is too big
        /// </summary>
        /// 
        ///<param name="db_Info"> Object containing the informations about the DB creation (Feature ? CSV ? Missed Cleave. ? ...) </param>
        ///<param name="digest"> Object containing the digestion informations (Feature ? CSV ? Missed Cleave. ? ...) </param>
        ///<param name="txt_Evo"> Reference to the textbox showing the creation steps </param>
        public static void Create_PeptideList_light(ref DB_information db_Info, ref Digest_Seq digest, ref string txt_Evo)
        {
            // CSV setup runs once before the source is read.
            if (db_Info.Produce_CSV)
            {
                digest.CSV_Creator(ref db_Info);
            }
            // Data from RS
            StreamReader RS_stream_reader = new StreamReader(db_Info.SourceFile_path);

            // create dbp
            SQLiteConnection DB_conn = new SQLiteConnection(@"Data Source=" + db_Info.OutputFolder + @"\" + db_Info.Output_FileName + ".dbp");
            SQLiteCommand DB_cmd = new SQLiteCommand();
            DB_conn.Open();
            DB_cmd = DB_conn.CreateCommand();

            // Create peptide list table
            DB_cmd.CommandText = "CREATE TABLE PeptideList(Accession TEXT, Previous_AA TEXT, Sequence TEXT, Next_AA TEXT, Length INTEGER, HF DOUBLE, MW DOUBLE, MW_Z1 DOUBLE, MW_Z2 DOUBLE, MW_Z3 DOUBLE, MW_Z4 DOUBLE, Start INTEGER, Hits INTEGER, MisCleavage INTEGER, Features TEXT, M_count INTEGER, W_count INTEGER, C_count INTEGER, P_count INTEGER, KP_count INTEGER, RP_count INTEGER, RR_count INTEGER, RK_count INTEGER, KR_count INTEGER, KK_count INTEGER)";
            DB_cmd.ExecuteNonQuery();
            DB_cmd.Dispose();
            // The connection is closed at once; each batch opens its own in Insert_PepList_in_DB.
            DB_conn.Close();

            // Current record; no feature annotations exist in this format.
            Protein prot = new Protein();

            string line = RS_stream_reader.ReadLine();
            char[] TrimChar = { ' ' };
            // Counts proteins added to the batch list.
            int refseq_count = 0;

            // Proteins are buffered 2500 at a time, as in the flat-file peptide pass.
            List<Protein> list_Prot = new List<Protein>();
            while (line != null)
            {
                // Header lines start a record; Substring(0, 4) needs at least four characters on
                // the line.
                if (line.Substring(0, 4) == ">gi|")
                {
                    line = line.Remove(0, 4);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    // Accession is the fourth '|' field counting ">gi" as the first; the header
                    // trace in Extract_Proteins_Info_light applies here unchanged.
                    prot.Accession = line.Substring(0, line.IndexOf('|'));
                    line = line.Remove(0, line.IndexOf('|') + 1);
                    // Name and Description are both the text before '['.
                    prot.Name = line.Substring(0, line.IndexOf('[')).TrimEnd(TrimChar).TrimStart(TrimChar);
                    prot.Description = line.Substring(0, line.IndexOf('[')).TrimEnd(TrimChar).TrimStart(TrimChar);
                    line = RS_stream_reader.ReadLine();
                    string tmpseq = "";
                    // Sequence lines are joined until the next '>' line or end of file.
                    while (line.Substring(0, 1) != ">")
                    {
                        tmpseq += line;
                        line = RS_stream_reader.ReadLine();
                        if (line == null)
                            break;
                    }
                    // Neither Length nor a protein mass is set here; only the sequence and header
                    // fields are filled before digestion.
                    prot.Sequence = tmpseq.Trim(TrimChar);
                    // The Protein joins the batch; no ProteinList row is written in this method.
                    list_Prot.Add(prot);
                    refseq_count++;

                    // Every 2500th protein closes a batch.
                    if (refseq_count % 2500 == 0)
                    {
                        foreach (Protein prot_dig in list_Prot)
                        {
                            // Peptides are built before any hit lookup.
                            prot_dig.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);

                            // Same missed-cleavage rule as the flat-file pass: 0 gives the base
                            // set only, 1 and 2 add the further calls, 3 or more add only the
                            // one-miss call.
                            if (db_Info.MissCleavages_nbr >= 1)
                            {
                                prot_dig.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                            }
                            if (db_Info.MissCleavages_nbr == 2)
                            {
                                prot_dig.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);
                            }
                            // No feature step in this pass, so each peptide's Features stays as
                            // Protein set it and is stored as an empty string when null.
                            if (db_Info.FastCreation == true)
                            {
                                foreach (Peptide pept in prot_dig.listPeptide_Digest)
                                {
                                    pept.Hits = digest.GetHits(pept.Sequence);
                                }
                            }
                        }
                        // Band-by-band hits otherwise, replacing the caller's digest through the
                        // ref parameter.
                        if (!db_Info.FastCreation)
                        {
                            Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
                        }
                        // Batch written in one transaction.
                        Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
                        if (db_Info.Produce_CSV == true)
                        {
                            digest.Populate_CSV_file(ref db_Info, ref list_Prot);
                        }
                        // Proteins disposed and the list rebuilt for the next batch.
                        foreach (Protein prot_dig in list_Prot)
                        {
                            prot_dig.Dispose();
                        }
                        GC.Collect();
                        list_Prot.Clear();
                        list_Prot = null;
                        list_Prot = new List<Protein>();
                    }
                    // After a record line already holds the next header or null, so no read is
                    // needed here.
                    prot = new Protein();
                }
                else
                {
                    // Non-header lines outside a record are skipped.
                    line = RS_stream_reader.ReadLine();
                }
            }
            // Last, partial batch, possibly empty.
            foreach (Protein prot_dig in list_Prot)
            {
                prot_dig.Populate_Prot_PepList_Seq_0_MissC(ref db_Info);

                if (db_Info.MissCleavages_nbr >= 1)
                {
                    prot_dig.Populate_Prot_PepList_Seq_1_MissC(ref db_Info);
                }
                if (db_Info.MissCleavages_nbr == 2)
                {
                    prot_dig.Populate_Prot_PepList_Seq_2_MissC(ref db_Info);
                }
                if (db_Info.FastCreation == true)
                {
                    foreach (Peptide pept in prot_dig.listPeptide_Digest)
                    {
                        pept.Hits = digest.GetHits(pept.Sequence);
                    }
                }
            }
            // Same hit assignment as inside the loop.
            if (!db_Info.FastCreation)
            {
                Calcul_Hits_per_Group(ref db_Info, ref list_Prot, ref digest);
            }
            // Remaining peptides written to PeptideList.
            Insert_PepList_in_DB(ref db_Info, ref txt_Evo, ref list_Prot);
            if (db_Info.Produce_CSV == true)
            {
                digest.Populate_CSV_file(ref db_Info, ref list_Prot);
            }
            foreach (Protein prot_dig in list_Prot)
            {
                prot_dig.Dispose();
            }
            GC.Collect();
            list_Prot.Clear();
            list_Prot = null;
            // Only the reader needs closing; this pass writes no Modification.csv.
            RS_stream_reader.Dispose();
            RS_stream_reader.Close();
        }
        /// <summary>
        /// Procedure use to get features of a peptide
        /// </summary>
        ///
        public static void insertFeaturesOnPeptides(Protein prot)
        {
            // For each peptide, getFeatures writes the combined annotation text into its Features.
            // The protein's RS_Modifs have to be filled already, which the FEATURES parsing of
            // Create_PeptideList does.
            foreach (Peptide p in prot.listPeptide_Digest)
            {
                getFeatures(p, ref prot);
            }
        }

        private static void getFeatures(Peptide pep, ref Protein protein)
        {
            // 200 is only a starting capacity; the builder grows as text is added.
            StringBuilder desc = new StringBuilder(200);

            // Single-entry types are tested for null and list types for a zero Count, so a helper
            // only runs when there is something to compare. A helper that finds no overlap returns
            // null, and appending null adds nothing.
            if (protein.RS_Modifs.Signal_Peptide != null)
            {
                desc.Append(get_Signal_Peptide(pep, protein));
            }
            if (protein.RS_Modifs.Mature_Peptide != null)
            {
                desc.Append(get_Mature_Peptide(pep, protein));
            }
            if (protein.RS_Modifs.Pro_Protein != null)
            {
                desc.Append(get_Pro_Protein(pep, protein));
            }
            if (protein.RS_Modifs.Transit_Peptide != null)
            {
                desc.Append(get_Transit_Peptide(pep, protein));
            }
            // The order of these checks fixes the order of the sections in the stored text: the
            // four single-entry types first, then disulfides and the site types, then
            // phosphorylation, transmembrane regions and SNPs last.
            if (protein.RS_Modifs.Disulfid.Count != 0)
            {
                desc.Append(get_Disulfide(pep, protein));
            }
            if (protein.RS_Modifs.Other_Modif.Count != 0)
            {
                desc.Append(get_Other_Modif(pep, protein));
            }
            if (protein.RS_Modifs.DNA_binding.Count != 0)
            {
                desc.Append(get_DNA_binding(pep, protein));
            }
            if (protein.RS_Modifs.Acetylation.Count != 0)
            {
                desc.Append(get_Acetylation(pep, protein));
            }
            if (protein.RS_Modifs.Active.Count != 0)
            {
                desc.Append(get_Active(pep, protein));
            }
            if (protein.RS_Modifs.Binding.Count != 0)
            {
                desc.Append(get_Binding(pep, protein));
            }
            if (protein.RS_Modifs.Cleavage.Count != 0)
            {
                desc.Append(get_Cleavage(pep, protein));
            }
            if (protein.RS_Modifs.Metal_binding.Count != 0)
            {
                desc.Append(get_Metal_binding(pep, protein));
            }
            if (protein.RS_Modifs.Inhibition.Count != 0)
            {
                desc.Append(get_Inhibition(pep, protein));
            }
            if (protein.RS_Modifs.Glycosylation.Count != 0)
            {
                desc.Append(get_Glycosylation(pep, protein));
            }
            if (protein.RS_Modifs.Modified.Count != 0)
            {
                desc.Append(get_Modified(pep, protein));
            }
            if (protein.RS_Modifs.Methylation.Count != 0)
            {
                desc.Append(get_Methylation(pep, protein));
            }
            if (protein.RS_Modifs.Amidation.Count != 0)
            {
                desc.Append(get_Amidation(pep, protein));
            }
            if (protein.RS_Modifs.Hydroxylation.Count != 0)
            {
                desc.Append(get_Hydroxylation(pep, protein));
            }
            if (protein.RS_Modifs.Sulfatation.Count != 0)
            {
                desc.Append(get_Sulfatation(pep, protein));
            }
            if (protein.RS_Modifs.Lipid_binding.Count != 0)
            {
                desc.Append(get_Lipid_binding(pep, protein));
            }
            if (protein.RS_Modifs.Nitrosylation.Count != 0)
            {
                desc.Append(get_Nitrosylation(pep, protein));
            }
            if (protein.RS_Modifs.Myristoylation.Count != 0)
            {
                desc.Append(get_Myristoylation(pep, protein));
            }
            if (protein.RS_Modifs.Phosphorylation.Count != 0)
            {
                desc.Append(get_Phosphorylation(pep, protein));
            }
            if (protein.RS_Modifs.TransMembraneRegion.Count != 0)
            {
                desc.Append(get_Transmembrane_Region(pep, protein));
            }
            if (protein.RS_Modifs.Variation_SNP.Count != 0)
            {
                desc.Append(get_SNP(pep, protein));
            }

            // Each section begins with "; ", so the leading separator is stripped: first ';', then
            // spaces, then any '-' at the very start. Example: "; [Signal_Pep] [1-22] - (x); [SNP]
            // [30] - (K)" becomes "[Signal_Pep] [1-22] - (x); [SNP] [30] - (K)".
            string tmp = desc.ToString();
            tmp = tmp.TrimStart(';');
            tmp = tmp.TrimStart(' ');
            tmp = tmp.TrimStart('-');

            // Apostrophes are spelled out as "(prime)" in the stored text.
            tmp = tmp.Replace("'", "(prime)");
            // An empty string is stored when no annotation touches the peptide.
            pep.Features = tmp;
        }

        private static string get_SNP(Peptide pep, Protein protein)
        {
            // The builder starts with the open header "; [SNP] [", 9 characters; a length above 9
            // afterwards means at least one SNP was written.
            StringBuilder desc = new StringBuilder("; [SNP] [");
            foreach (Modif Mod in protein.RS_Modifs.Variation_SNP)
            {
                // A SNP counts when its position lies within the peptide, whose last residue is
                // Start + Length - 1. Example: a peptide at 10 with length 8 covers 10 to 17, so
                // position 17 is in and 18 is out. Start is parsed from its text on every test.
                if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                {
                    // The first match completes the open header with "position] - (comment)"; each
                    // later match adds a full "; [SNP] [...]" section of its own.
                    if (desc.Length > 9)
                    {
                        desc.Append("; [SNP] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            // Returns null when nothing matched, so no empty header reaches getFeatures.
            if (desc.Length > 9)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Transmembrane_Region(Peptide pep, Protein protein)
        {
            // The open header "; [TransmembraneRegion] [" is 25 characters, the value every length
            // test in this method uses.
            StringBuilder desc = new StringBuilder("; [TransmembraneRegion] [");
            foreach (Modif Mod in protein.RS_Modifs.TransMembraneRegion)
            {
                // Entries without End are single positions and use the same inside test as SNPs;
                // entries with End are ranges.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        // First match closes the open header; later matches start their own
                        // section.
                        if (desc.Length > 25)
                        {
                            desc.Append("; [TransmembraneRegion] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // A range touches the peptide when its end lies inside the peptide, its start
                    // lies inside it, or the peptide lies wholly within the range. Example: a
                    // peptide covering 10 to 17 matches 15..30 (start inside), 5..12 (end inside)
                    // and 1..40 (peptide inside), but not 18..20.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        // Range entries are written as "start-end".
                        if (desc.Length > 25)
                        {
                            desc.Append("; [TransmembraneRegion] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when the header was never completed.
            if (desc.Length > 25)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Phosphorylation(Peptide pep, Protein protein)
        {
            // "; [Phosphorylation] [" is 21 characters, the threshold used below.
            StringBuilder desc = new StringBuilder("; [Phosphorylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Phosphorylation)
            {
                // Single-position phosphorylation entries use the inside test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 21)
                        {
                            desc.Append("; [Phosphorylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Same three-way overlap test as the transmembrane helper.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 21)
                        {
                            desc.Append("; [Phosphorylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 21)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Other_Modif(Peptide pep, Protein protein)
        {
            // "; [Other_modif] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [Other_modif] [");
            foreach (Modif Mod in protein.RS_Modifs.Other_Modif)
            {
                // Position entries: Start within the peptide's span.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Other_modif] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range entries: either end inside the peptide, or the peptide inside the
                    // range.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Other_modif] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when no entry matched.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_DNA_binding(Peptide pep, Protein protein)
        {
            // "; [DNA_binding] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [DNA_binding] [");
            foreach (Modif Mod in protein.RS_Modifs.DNA_binding)
            {
                // End is null for single positions parsed from the Site location.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [DNA_binding] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Overlap test for ranges, as above. Example: a peptide covering 40 to 49 and
                    // a range 30..45 match because the range end 45 lies inside.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [DNA_binding] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Acetylation(Peptide pep, Protein protein)
        {
            // "; [Acetylation] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [Acetylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Acetylation)
            {
                // Single positions, the usual form for this site type's entries, take this branch.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Acetylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Acetylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when no acetylation entry falls in the peptide.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Active(Peptide pep, Protein protein)
        {
            // "; [Active_site] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [Active_site] [");
            foreach (Modif Mod in protein.RS_Modifs.Active)
            {
                // Position test for single-site entries.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Active_site] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Active_site] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Binding(Peptide pep, Protein protein)
        {
            // "; [Binding_site] [" is 18 characters.
            StringBuilder desc = new StringBuilder("; [Binding_site] [");
            foreach (Modif Mod in protein.RS_Modifs.Binding)
            {
                // Position entries use the inside test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 18)
                        {
                            desc.Append("; [Binding_site] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 18)
                        {
                            desc.Append("; [Binding_site] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when nothing matched.
            if (desc.Length > 18)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Cleavage(Peptide pep, Protein protein)
        {
            // "; [Cleavage_site] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Cleavage_site] [");
            foreach (Modif Mod in protein.RS_Modifs.Cleavage)
            {
                // Single cleavage positions use the inside test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Cleavage_site] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Cleavage_site] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Metal_binding(Peptide pep, Protein protein)
        {
            // "; [Metal_binding] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Metal_binding] [");
            foreach (Modif Mod in protein.RS_Modifs.Metal_binding)
            {
                // Position entries use the inside test; an order(...) location contributes one
                // entry per position, each tested on its own.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Metal_binding] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Metal_binding] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Lipid_binding(Peptide pep, Protein protein)
        {
            // "; [Lipid_binding] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Lipid_binding] [");
            foreach (Modif Mod in protein.RS_Modifs.Lipid_binding)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Lipid_binding] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Lipid_binding] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when nothing matched.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Inhibition(Peptide pep, Protein protein)
        {
            // "; [Inhibition] [" is 16 characters.
            StringBuilder desc = new StringBuilder("; [Inhibition] [");
            foreach (Modif Mod in protein.RS_Modifs.Inhibition)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 16)
                        {
                            desc.Append("; [Inhibition] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 16)
                        {
                            desc.Append("; [Inhibition] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 16)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Glycosylation(Peptide pep, Protein protein)
        {
            // "; [Glycosylation] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Glycosylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Glycosylation)
            {
                // Position test for single glycosylation sites.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Glycosylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Glycosylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Modified(Peptide pep, Protein protein)
        {
            // "; [Modified] [" is 14 characters.
            StringBuilder desc = new StringBuilder("; [Modified] [");
            foreach (Modif Mod in protein.RS_Modifs.Modified)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 14)
                        {
                            desc.Append("; [Modified] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 14)
                        {
                            desc.Append("; [Modified] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when nothing matched.
            if (desc.Length > 14)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Methylation(Peptide pep, Protein protein)
        {
            // "; [Methylation] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [Methylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Methylation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Methylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Methylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Amidation(Peptide pep, Protein protein)
        {
            // "; [Amidation] [" is 15 characters.
            StringBuilder desc = new StringBuilder("; [Amidation] [");
            foreach (Modif Mod in protein.RS_Modifs.Amidation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 15)
                        {
                            desc.Append("; [Amidation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 15)
                        {
                            desc.Append("; [Amidation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 15)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Hydroxylation(Peptide pep, Protein protein)
        {
            // "; [Hydroxylation] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Hydroxylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Hydroxylation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Hydroxylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Hydroxylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when nothing matched.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Sulfatation(Peptide pep, Protein protein)
        {
            // "; [Sulfatation] [" is 17 characters.
            StringBuilder desc = new StringBuilder("; [Sulfatation] [");
            foreach (Modif Mod in protein.RS_Modifs.Sulfatation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Sulfatation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 17)
                        {
                            desc.Append("; [Sulfatation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Nitrosylation(Peptide pep, Protein protein)
        {
            // "; [Nitrosylation] [" is 19 characters.
            StringBuilder desc = new StringBuilder("; [Nitrosylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Nitrosylation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Nitrosylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 19)
                        {
                            desc.Append("; [Nitrosylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 19)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Myristoylation(Peptide pep, Protein protein)
        {
            // "; [Myristoylation] [" is 20 characters.
            StringBuilder desc = new StringBuilder("; [Myristoylation] [");
            foreach (Modif Mod in protein.RS_Modifs.Myristoylation)
            {
                // Position test.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 20)
                        {
                            desc.Append("; [Myristoylation] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Range overlap test.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 20)
                        {
                            desc.Append("; [Myristoylation] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // null when nothing matched.
            if (desc.Length > 20)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Signal_Peptide(Peptide pep, Protein protein)
        {
            // "; [Signal_Pep] [" is 16 characters. A record has at most one signal peptide, so at
            // most one section results and the first-match branch is the one that runs.
            StringBuilder desc = new StringBuilder("; [Signal_Pep] [");
            Modif Mod = protein.RS_Modifs.Signal_Peptide;
            if (Mod.End == null)
            {
                if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                {
                    if (desc.Length > 16)
                    {
                        desc.Append("; [Signal_Pep] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            else
            {
                // A signal peptide parsed from its range has both ends set, so this overlap branch
                // is the one used. Example: signal 1..22 and a peptide covering 20 to 30 match
                // because the signal's end 22 lies inside.
                if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                {
                    if (desc.Length > 16)
                    {
                        desc.Append("; [Signal_Pep] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            // Returns the section or null.
            if (desc.Length > 16)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Mature_Peptide(Peptide pep, Protein protein)
        {
            // "; [Mature_Pep] [" is 16 characters; a single entry, so at most one section.
            StringBuilder desc = new StringBuilder("; [Mature_Pep] [");
            Modif Mod = protein.RS_Modifs.Mature_Peptide;
            if (Mod.End == null)
            {
                if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                {
                    if (desc.Length > 16)
                    {
                        desc.Append("; [Mature_Pep] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            else
            {
                // Range overlap test against the mature peptide.
                if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                {
                    if (desc.Length > 16)
                    {
                        desc.Append("; [Mature_Pep] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            // Returns the section or null.
            if (desc.Length > 16)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Pro_Protein(Peptide pep, Protein protein)
        {
            // "; [Pro_Protein] [" is 17 characters; a single entry.
            StringBuilder desc = new StringBuilder("; [Pro_Protein] [");
            Modif Mod = protein.RS_Modifs.Pro_Protein;
            if (Mod.End == null)
            {
                if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                {
                    if (desc.Length > 17)
                    {
                        desc.Append("; [Pro_Protein] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            else
            {
                // Range overlap test against the proprotein.
                if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                {
                    if (desc.Length > 17)
                    {
                        desc.Append("; [Pro_Protein] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            // Returns the section or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Transit_Peptide(Peptide pep, Protein protein)
        {
            // "; [Transit_Pep] [" is 17 characters; a single entry.
            StringBuilder desc = new StringBuilder("; [Transit_Pep] [");
            Modif Mod = protein.RS_Modifs.Transit_Peptide;
            if (Mod.End == null)
            {
                if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                {
                    if (desc.Length > 17)
                    {
                        desc.Append("; [Transit_Pep] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            else
            {
                // Range overlap test against the transit peptide.
                if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                {
                    if (desc.Length > 17)
                    {
                        desc.Append("; [Transit_Pep] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                    else
                    {
                        desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                    }
                }
            }
            // Returns the section or null.
            if (desc.Length > 17)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }
        private static string get_Disulfide(Peptide pep, Protein protein)
        {
            // "; [Disulfide] [" is 15 characters.
            StringBuilder desc = new StringBuilder("; [Disulfide] [");
            foreach (Modif Mod in protein.RS_Modifs.Disulfid)
            {
                // Bonds always get both Start and End when parsed, so entries normally take the
                // range branch below.
                if (Mod.End == null)
                {
                    if (int.Parse(Mod.Start) >= pep.Start && int.Parse(Mod.Start) <= (pep.Start + pep.Length - 1))
                    {
                        if (desc.Length > 15)
                        {
                            desc.Append("; [Disulfide] [" + Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
                else
                {
                    // Start and End are the two bonded positions, and the range test treats them
                    // as a span: a peptide containing either position matches, and so does one
                    // lying between them. Example: bond 12..45 and a peptide covering 20 to 30
                    // match as a peptide inside the span.
                    if ((pep.Start <= int.Parse(Mod.End) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.End)) || (pep.Start <= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) >= int.Parse(Mod.Start)) || (pep.Start >= int.Parse(Mod.Start) && (pep.Start + pep.Length - 1) <= int.Parse(Mod.End)))
                    {
                        if (desc.Length > 15)
                        {
                            desc.Append("; [Disulfide] [" + Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                        else
                        {
                            desc.Append(Mod.Start + "-" + Mod.End + "] - (" + Mod.Comment + ")");
                        }
                    }
                }
            }
            // Returns the sections or null.
            if (desc.Length > 15)
            {
                return desc.ToString();
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Calculate hits score for each group of peptide ([2;5], [6;10], [11;20], [21;30], [31;40], [41;50], [51;60], [61;70], [71;80], [81;90], [>90])
        /// </summary>
        private static void Calcul_Hits_per_Group(ref DB_information db_Info, ref List<Protein> list_Prot, ref Digest_Seq digest)
        {
            // The band bounds are set before each pass; lengths are compared inclusively.
            int int_low = 0;
            int int_high = 0;

            // The first band, lengths 2 to 5, uses the Digest_Seq passed in; each later band
            // replaces it with a new instance.
            int_low = 2;
            int_high = 5;
            // The digest receives the output folder and the band bounds before GetHits is asked
            // about peptides of that band.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            // Every peptide of every protein in the batch is visited, but Hits is set only for
            // lengths inside the band; others keep their value until their own band. Peptides
            // shorter than 2 are never set here.
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            // The band's digest is disposed and a collection forced before the next band is
            // loaded, so one band's data is held at a time.
            digest.Dispose();
            GC.Collect();

            int_low = 6;
            int_high = 10;
            // digest is a ref parameter, so this assignment also replaces the caller's variable.
            digest = new Digest_Seq();
            // Second band, lengths 6 to 10.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 11;
            int_high = 20;
            digest = new Digest_Seq();
            // Third band, lengths 11 to 20; a peptide of length 15 gets its hits here.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 21;
            int_high = 30;
            digest = new Digest_Seq();
            // Lengths 21 to 30.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 31;
            int_high = 40;
            digest = new Digest_Seq();
            // Lengths 31 to 40.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 41;
            int_high = 50;
            digest = new Digest_Seq();
            // Lengths 41 to 50.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 51;
            int_high = 60;
            digest = new Digest_Seq();
            // Lengths 51 to 60.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 61;
            int_high = 70;
            digest = new Digest_Seq();
            // Lengths 61 to 70.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 71;
            int_high = 80;
            digest = new Digest_Seq();
            // Lengths 71 to 80.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            int_low = 81;
            int_high = 90;
            digest = new Digest_Seq();
            // Lengths 81 to 90.
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    if (Pept.Length >= int_low && Pept.Length <= int_high)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();

            // Last band from 91 up; the value 101 is passed only to the digest loader, not used as
            // a length limit.
            int_low = 91;
            int_high = 101;
            digest = new Digest_Seq();
            digest.Populate_from_DBD_low_high(db_Info.OutputFolder, int_low, int_high);
            foreach (Protein prot_dig in list_Prot)
            {
                foreach (Peptide Pept in prot_dig.listPeptide_Digest)
                {
                    // The last band has no upper limit in the filter; every length above 100 is
                    // in Digest_101E.dbd, which index 101 loads.
                    if (Pept.Length >= int_low)
                    {
                        Pept.Hits = digest.GetHits(Pept.Sequence);
                    }
                }
            }
            digest.Dispose();
            GC.Collect();
            // The caller's digest ends as this fresh, unpopulated Digest_Seq, and the caller's
            // later calls, such as Populate_CSV_file, go to this instance.
            digest = new Digest_Seq();
        }
        /// <summary>
        /// Insert the information stock in the peptide_list in the database
        /// </summary>
        private static void Insert_PepList_in_DB(ref DB_information db_Info, ref string txt_Evo, ref List<Protein> list_Prot)
        {
            // create dbp
            SQLiteConnection DB_conn = new SQLiteConnection(@"Data Source=" + db_Info.OutputFolder + @"\" + db_Info.Output_FileName + ".dbp");
            // Same .dbp path as every other method; the PeptideList table must exist, as created
            // by the peptide passes.
            SQLiteCommand DB_cmd = new SQLiteCommand();
            SQLiteTransaction DB_SQLtrans;
            DB_conn.Open();
            DB_cmd = DB_conn.CreateCommand();

            // The whole batch goes into one transaction, committed after the last peptide.
            DB_SQLtrans = DB_conn.BeginTransaction();
            DB_cmd.Connection = DB_conn;
            DB_cmd.Transaction = DB_SQLtrans;
            // Rows are written protein by protein, each peptide carrying its protein's accession.
            foreach (Protein prot in list_Prot)
            {
                foreach (Peptide pept in prot.listPeptide_Digest)
                {
                    // Column order and placeholders match the CREATE TABLE of the peptide passes.
                    DB_cmd.CommandText = "INSERT INTO PeptideList(Accession, Previous_AA, Sequence, Next_AA, Length, HF, MW, MW_Z1, MW_Z2, MW_Z3, MW_Z4, Start, Hits, MisCleavage, Features, M_count, W_count, C_count, P_count, KP_count, RP_count, RR_count, RK_count, KR_count, KK_count) VALUES(@accession, @previous_aa, @sequence, @next_aa, @length, @hf, @mw, @mw_z1, @mw_z2, @mw_z3, @mw_z4, @start, @hits, @miscleavage, @features, @m_count, @w_count, @c_count, @p_count, @kp_count, @rp_count, @rr_count, @rk_count, @kr_count, @kk_count)";
                    // The command is reused, so the previous peptide's parameters are cleared
                    // first.
                    DB_cmd.Parameters.Clear();
                    DB_cmd.Parameters.AddWithValue("@accession", prot.Accession ?? "");
                    // Previous_4_AA and Next_3_AA fill the Previous_AA and Next_AA columns; null
                    // values are stored as empty strings.
                    DB_cmd.Parameters.AddWithValue("@previous_aa", pept.Previous_4_AA ?? "");
                    DB_cmd.Parameters.AddWithValue("@sequence", pept.Sequence ?? "");
                    DB_cmd.Parameters.AddWithValue("@next_aa", pept.Next_3_AA ?? "");
                    DB_cmd.Parameters.AddWithValue("@length", pept.Length);
                    DB_cmd.Parameters.AddWithValue("@hf", pept.HF);
                    // Masses are rounded to four decimals with Math.Round's default rule, round
                    // half to even; 1234.567891 is stored as 1234.5679.
                    DB_cmd.Parameters.AddWithValue("@mw", Math.Round(pept.Raw_MW, 4));
                    DB_cmd.Parameters.AddWithValue("@mw_z1", Math.Round(pept.MW_Charge_1, 4));
                    DB_cmd.Parameters.AddWithValue("@mw_z2", Math.Round(pept.MW_Charge_2, 4));
                    DB_cmd.Parameters.AddWithValue("@mw_z3", Math.Round(pept.MW_Charge_3, 4));
                    DB_cmd.Parameters.AddWithValue("@mw_z4", Math.Round(pept.MW_Charge_4, 4));
                    // Start is the peptide's first position in the protein, the same value the
                    // feature helpers use for overlap.
                    DB_cmd.Parameters.AddWithValue("@start", pept.Start);
                    // Hits holds whatever the fast lookup or the band pass left, and its default
                    // for peptides no band covered.
                    DB_cmd.Parameters.AddWithValue("@hits", pept.Hits);
                    DB_cmd.Parameters.AddWithValue("@miscleavage", pept.Nbr_MisCleav);
                    // Features is null for peptides that never went through getFeatures, and is
                    // then stored as an empty string.
                    DB_cmd.Parameters.AddWithValue("@features", pept.Features ?? "");
                    // Residue and pair counts are copied from the peptide as they stand.
                    DB_cmd.Parameters.AddWithValue("@m_count", pept.Nbr_M);
                    DB_cmd.Parameters.AddWithValue("@w_count", pept.Nbr_W);
                    DB_cmd.Parameters.AddWithValue("@c_count", pept.Nbr_C);
                    DB_cmd.Parameters.AddWithValue("@p_count", pept.Nbr_P);
                    DB_cmd.Parameters.AddWithValue("@kp_count", pept.Nbr_KP);
                    DB_cmd.Parameters.AddWithValue("@rp_count", pept.Nbr_RP);
                    DB_cmd.Parameters.AddWithValue("@rr_count", pept.Nbr_RR);
                    DB_cmd.Parameters.AddWithValue("@rk_count", pept.Nbr_RK);
                    DB_cmd.Parameters.AddWithValue("@kr_count", pept.Nbr_KR);
                    DB_cmd.Parameters.AddWithValue("@kk_count", pept.Nbr_KK);
                    // One INSERT per peptide, all inside the batch transaction.
                    DB_cmd.ExecuteNonQuery();
                }
            }
            // A single commit writes the whole batch.
            DB_SQLtrans.Commit();
            DB_cmd.Dispose();
            // The connection is closed so the next batch, or the caller, can reopen the file.
            DB_conn.Close();
        }
    }
}
