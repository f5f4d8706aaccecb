// Stand-in for the host CAD program's API: the debonded lengths of one strand of a strand group.
namespace Tekla.Structures.Model
{
    public class StrandUnbondingData
    {
        public int StrandIndex { get; set; }
        public double FromStart { get; set; }
        public double FromEnd { get; set; }
        public double MiddleToStart { get; set; }
        public double MiddleToEnd { get; set; }
    }
}
