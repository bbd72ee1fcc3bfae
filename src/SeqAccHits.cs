/*
 * Holds a sequence, an optional accession and a hit count; the second constructor sets Hits to 0
 * and Accession to null unless given.
 */
namespace PeptideManager_v2
{
    public class SeqAccHits
    {
        public string Sequence { get; set; }
        public string Accession { get; set; }
        public int Hits { get; set; }
        public SeqAccHits() 
        {
        }
        public SeqAccHits(string seq, int hits = 0, string acc = null)
        {
            this.Sequence = seq;
            this.Accession = acc;
            this.Hits = hits;
        }
    }
}
