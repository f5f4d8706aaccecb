// Stand-in for the host CAD program's API: a numbering series (position prefix and start number).
namespace Tekla.Structures.Model
{
    public class NumberingSeries
    {
        public string Prefix { get; set; } = "";
        public int StartNumber { get; set; } = 1;

        public NumberingSeries() { }
        public NumberingSeries(string prefix, int startNumber) { Prefix = prefix; StartNumber = startNumber; }
    }
}
