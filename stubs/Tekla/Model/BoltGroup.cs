// Stand-in for the host CAD program's API: a group of bolts through parts, laid out from FirstPosition toward SecondPosition.
namespace Tekla.Structures.Model
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// The group's frame: X from FirstPosition (moved by StartPointOffset) toward SecondPosition, Z up (global Z made
    /// square to X), Y = Z x X. Bolt positions are laid out in X and Y; the other parts are kept as `OtherPartsToBolt=ID,ID`.
    /// </summary>
    public abstract class BoltGroup : ModelObject
    {
        public enum BoltTypeEnum { BOLT_TYPE_SITE, BOLT_TYPE_WORKSHOP }
        public enum BoltHoleTypeEnum { HOLE_TYPE_OVERSIZED, HOLE_TYPE_SLOTTED }
        public enum BoltThreadInMaterialEnum { THREAD_IN_MATERIAL_YES, THREAD_IN_MATERIAL_NO }

        public Part PartToBoltTo { get; set; }
        public Part PartToBeBolted { get; set; }
        [NotStored]
        public ArrayList OtherPartsToBolt { get; set; } = new ArrayList();

        public Point FirstPosition { get; set; } = new Point();
        public Point SecondPosition { get; set; } = new Point();
        public Offset StartPointOffset { get; set; } = new Offset();
        public Offset EndPointOffset { get; set; } = new Offset();
        public Position Position { get; set; } = new Position();

        public double BoltSize { get; set; }
        public string BoltStandard { get; set; } = "";
        public BoltTypeEnum BoltType { get; set; } = BoltTypeEnum.BOLT_TYPE_WORKSHOP;
        public double Tolerance { get; set; }
        public BoltThreadInMaterialEnum ThreadInMaterial { get; set; } = BoltThreadInMaterialEnum.THREAD_IN_MATERIAL_YES;
        public double CutLength { get; set; }
        public double Length { get; set; }
        public double ExtraLength { get; set; }
        public BoltHoleTypeEnum HoleType { get; set; } = BoltHoleTypeEnum.HOLE_TYPE_OVERSIZED;
        public double SlottedHoleX { get; set; }
        public bool Bolt { get; set; } = true;
        public bool Washer1 { get; set; }
        public bool Washer2 { get; set; }
        public bool Washer3 { get; set; }
        public bool Nut1 { get; set; }
        public bool Nut2 { get; set; }
        public bool Hole1 { get; set; }
        public bool Hole2 { get; set; }
        public bool Hole3 { get; set; }
        public bool Hole4 { get; set; }
        public bool Hole5 { get; set; }

        internal override bool CanInsert(ModelStore s) { return PartToBoltTo != null && PartToBoltTo.Record != null; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            ModelStore.SetIds(r, "OtherPartsToBolt", OtherPartsToBolt ?? new ArrayList());
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            OtherPartsToBolt = s.LoadAll(RecordMapper.Get(r, "OtherPartsToBolt"));
        }

        /// <summary>Bolt positions as (x, y) in the group's frame.</summary>
        internal abstract List<Point> Layout();

        /// <summary>The group's frame, in global coordinates.</summary>
        internal Frame GroupFrame()
        {
            var plane = Store.Plane;
            Point a = plane.ToGlobal(FirstPosition ?? new Point()), b = plane.ToGlobal(SecondPosition ?? new Point());
            var f = PartGeometry.BeamFrame(a, b);
            var origin = PartGeometry.Offset(a, f, StartPointOffset);
            return new Frame(origin, f.X, Vector.Cross(f.Y, f.X));
        }

        /// <summary>The bolts' positions in the current work plane.</summary>
        public ArrayList BoltPositions
        {
            get
            {
                var f = GroupFrame();
                var plane = Store.Plane;
                return new ArrayList(Layout().Select(p => plane.ToLocal(f.ToGlobal(p))).ToList());
            }
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            var f = GroupFrame();
            var plane = Store.Plane;
            return new CoordinateSystem(plane.ToLocal(f.Origin), plane.DirToLocal(f.X), plane.DirToLocal(f.Y));
        }

        internal static string Join(List<double> values) { return values.Count == 0 ? null : string.Join(";", values.Select(HostRecord.Format)); }

        internal static List<double> Split(string text)
        {
            var list = new List<double>();
            foreach (var s in (text ?? "").Split(new[] { ' ', ';', ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            {
                double d;
                if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) list.Add(d);
            }
            return list;
        }
    }
}
