// Stand-in for the host CAD program's API: an end offset of a beam (along the beam, across, up).
namespace Tekla.Structures.Model
{
    public class Offset
    {
        public double Dx { get; set; }
        public double Dy { get; set; }
        public double Dz { get; set; }
    }
}
