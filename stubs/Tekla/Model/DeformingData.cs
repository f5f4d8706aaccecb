// Stand-in for the host CAD program's API: a part's deforming values (warping angles, cambering, shortening).
namespace Tekla.Structures.Model
{
    public class DeformingData
    {
        public double Angle { get; set; }
        public double Angle2 { get; set; }
    }
}
