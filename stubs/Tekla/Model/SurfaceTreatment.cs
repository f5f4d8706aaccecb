// Stand-in for the host CAD program's API: a surface treatment (tiles, finish) on a face of its father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class SurfaceTreatment : ModelObject
    {
        public enum SurfaceTypeEnum { CONCRETE_FINISH, SPECIAL_MIX, TILE_SURFACE, STEEL_FINISH }

        public Part Father { get; set; }
        public Contour Polygon { get; set; } = new Contour();
        public Point StartPoint { get; set; } = new Point();
        public Point EndPoint { get; set; } = new Point();
        public SurfaceTypeEnum Type { get; set; } = SurfaceTypeEnum.CONCRETE_FINISH;
        public bool CutByFatherBooleans { get; set; }
        public double Thickness { get; set; }
        public Position Position { get; set; } = new Position();
        public Material Material { get; set; } = new Material();
        public string Class { get; set; } = "";
        public string Name { get; set; } = "";

        internal override bool CanInsert(ModelStore s) { return Father != null && Father.Record != null; }
    }
}
