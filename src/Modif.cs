/*
 * Plain record of an accession, string start and end positions, and an optional comment with its
 * flag.
 */
namespace PeptideManager_v2
{
    public class Modif
    {
        public string Accession { get; set; }
        public string Start { get; set; }
        public string End { get; set; }
        public string Comment { get; set; }
        public bool hasComment { get; set; }
    }
}
