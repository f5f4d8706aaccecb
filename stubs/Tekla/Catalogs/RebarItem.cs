// Stand-in for the host CAD program's API: a bar of the rebar catalog (a `Rebar size=12 grade=B500 diameter=12 usage=MAIN` line).
namespace Tekla.Structures.Catalogs
{
    using Tekla.Structures.Host;

    public class RebarItem
    {
        public string Size { get; set; } = "";
        public string Grade { get; set; } = "";
        public string Usage { get; set; } = "";
        public double NominalDiameter { get; set; }
        public double ActualDiameter { get; set; }

        internal static RebarItem From(HostRecord r)
        {
            double d = r.GetDouble("diameter", 0);
            return new RebarItem
            {
                Size = r.Get("size", ""), Grade = r.Get("grade", ""), Usage = r.Get("usage", ""),
                NominalDiameter = d, ActualDiameter = r.GetDouble("actual", d)
            };
        }
    }
}
