// Stand-in for the host CAD program's API: a part (profile, material, position, numbering) with its solid and relations.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>The shape of a part in global coordinates: a prism, or faces of several pieces.</summary>
    internal class PartShape
    {
        public List<Point> Contour;
        public Vector Extrusion;
        /// <summary>Hole contours swept with the contour (a plate's Openings), or null.</summary>
        public List<IList<Point>> Holes;
        public List<IList<IList<Point>>> Faces = new List<IList<IList<Point>>>();
        /// <summary>The part's own frame (global) and its extents along it: length (x), height (y), width (z).</summary>
        public Frame Frame;
        public double Length, Height, Width, Volume;
        public List<Point> CenterLine = new List<Point>();
        public List<Point> ReferenceLine = new List<Point>();

        public IEnumerable<Point> Vertices
        {
            get
            {
                if (Contour != null) return Contour.Concat(Contour.Select(p => p + Extrusion));
                return Faces.SelectMany(f => f.SelectMany(l => l));
            }
        }

        public Solid ToSolid(Frame plane)
        {
            Func<IList<Point>, IList<Point>> local = l => l.Select(plane.ToLocal).ToList();
            if (Contour != null) return Solid.FromPrism(local(Contour), plane.DirToLocal(Extrusion), Holes == null ? null : Holes.Select(local).ToList());
            return Solid.FromFaces(Faces.Select(f => (IList<IList<Point>>)f.Select(local).ToList()).ToList());
        }

        /// <summary>Extents of the vertices along the frame's axes.</summary>
        public void Measure()
        {
            var pts = Vertices.Select(Frame.ToLocal).ToList();
            if (pts.Count == 0) return;
            Length = pts.Max(p => p.X) - pts.Min(p => p.X);
            Height = pts.Max(p => p.Y) - pts.Min(p => p.Y);
            Width = pts.Max(p => p.Z) - pts.Min(p => p.Z);
        }
    }

    public abstract class Part : ModelObject, IAssemblable
    {
        public enum CastUnitTypeEnum { PRECAST, CAST_IN_PLACE }

        public Profile Profile { get; set; } = new Profile();
        public Material Material { get; set; } = new Material();
        public string Name { get; set; } = "";
        public string Class { get; set; } = "";
        public string Finish { get; set; } = "";
        public Position Position { get; set; } = new Position();
        public NumberingSeries PartNumber { get; set; } = new NumberingSeries();
        public NumberingSeries AssemblyNumber { get; set; } = new NumberingSeries();
        public CastUnitTypeEnum CastUnitType { get; set; } = CastUnitTypeEnum.PRECAST;
        public DeformingData DeformingData { get; set; } = new DeformingData();
        public int PourPhase { get; set; }

        /// <summary>The shape from this object's values, read in the given work plane.</summary>
        internal abstract PartShape Shape(Frame plane);

        /// <summary>
        /// The work plane this object's values were read in when it was read from the model without a record of its
        /// own (a boolean's operative part): its shape stays where the model has it when the plane changes later.
        /// </summary>
        internal Frame ReadPlane;

        /// <summary>The shape as the model holds it (this object's values while it is not inserted).</summary>
        internal PartShape StoredShape()
        {
            var r = Record;
            var p = r == null ? this : (Part)Store.Load(r);
            return p.Shape(r == null && ReadPlane != null ? ReadPlane : Store.Plane);
        }

        /// <summary>The part's solid in the current plane; its Intersect leaves out the stretches inside the part's boolean cuts.</summary>
        public Solid GetSolid()
        {
            var plane = Store.Plane;
            var solid = StoredShape().ToSolid(plane);
            if (Record != null && PlaneCutsOn()) solid = CutByPlanes(solid);
            if (Record != null) solid.CutSource = () => CutSolids(plane);
            return solid;
        }

        /// <summary>
        /// Whether the model file has the line `Solids cutplanes=1`: then a part's solid is trimmed by its cut planes and
        /// fittings. Without it (the default) solids are the untrimmed boxes and prisms, as before.
        /// </summary>
        static bool PlaneCutsOn()
        {
            return ModelFile.Current.Records.Any(r => string.Equals(r.Type, "Solids", StringComparison.OrdinalIgnoreCase)
                                                      && r.Values.Any(kv => string.Equals(kv.Key, "cutplanes", StringComparison.OrdinalIgnoreCase) && kv.Value == "1"));
        }

        /// <summary>
        /// The solid trimmed by the part's cut planes and fittings (a fitting only trims here; it does not lengthen the
        /// part). Each plane takes away the side that does not hold the middle of the untrimmed solid; a plane through
        /// that middle takes away the side its normal (AxisX x AxisY) points to.
        /// </summary>
        Solid CutByPlanes(Solid solid)
        {
            Point min = solid.MinimumPoint, max = solid.MaximumPoint;
            var middle = new Point((min.X + max.X) / 2, (min.Y + max.Y) / 2, (min.Z + max.Z) / 2);
            var e = GetBooleans();
            while (e.MoveNext())
            {
                Plane p = e.Current is CutPlane ? ((CutPlane)e.Current).Plane : e.Current is Fitting ? ((Fitting)e.Current).Plane : null;
                if (p == null || p.Origin == null || p.AxisX == null || p.AxisY == null) continue;
                var normal = Vector.Cross(p.AxisX, p.AxisY);
                if (normal.GetLength() < 1e-9) continue;
                if (Vector.Dot(new Vector(middle - p.Origin), normal) > 1e-6) normal = -normal;
                solid = solid.CutOff(p.Origin, normal);
            }
            return solid;
        }

        /// <summary>The solids of the part's BOOLEAN_CUT parts in the given plane.</summary>
        List<Solid> CutSolids(Frame plane)
        {
            var list = new List<Solid>();
            var e = GetBooleans();
            while (e.MoveNext())
            {
                var b = e.Current as BooleanPart;
                if (b != null && b.Type == BooleanPart.BooleanTypeEnum.BOOLEAN_CUT && b.OperativePart != null)
                    list.Add(b.OperativePart.StoredShape().ToSolid(plane));
            }
            return list;
        }

        public Solid GetSolid(Solid.SolidCreationTypeEnum type) { return GetSolid(); }

        /// <summary>The line through the middle of the part's section from end to end, in the current work plane.</summary>
        public ArrayList GetCenterLine(bool withCutsFittings)
        {
            var plane = Store.Plane;
            return new ArrayList(StoredShape().CenterLine.Select(plane.ToLocal).ToList());
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            var plane = Store.Plane;
            var sh = StoredShape();
            var f = sh.Frame;
            return new CoordinateSystem(plane.ToLocal(f.Origin), plane.DirToLocal(f.X), plane.DirToLocal(f.Y));
        }

        internal override void AfterInsert(ModelStore s, HostRecord r) { s.NewAssembly(ModelStore.IdOf(r), false); }

        internal override void BeforeDelete(ModelStore s, HostRecord r) { s.Detach(ModelStore.IdOf(r)); }

        /// <summary>The assembly the part belongs to.</summary>
        public Assembly GetAssembly()
        {
            var r = Record;
            if (r == null) return null;
            var a = Store.AssemblyOf(ModelStore.IdOf(r));
            return a == null ? null : (Assembly)Store.Load(a);
        }

        ModelObjectEnumerator Related(Func<HostRecord, string, bool> match)
        {
            var r = Record;
            if (r == null) return new ModelObjectEnumerator(new List<int>());
            string t = ModelStore.IdOf(r).ToString(CultureInfo.InvariantCulture);
            return new ModelObjectEnumerator(Store.Objects.Where(o => match(o, t)).Select(ModelStore.IdOf).ToList());
        }

        /// <summary>Cut parts, cut planes and fittings of this part.</summary>
        public ModelObjectEnumerator GetBooleans()
        {
            return Related((o, t) => typeof(Boolean).IsAssignableFrom(ModelStore.Types[o.Type]) && RecordMapper.Get(o, "Father") == t);
        }

        /// <summary>Welds with this part as main or secondary object.</summary>
        public ModelObjectEnumerator GetWelds()
        {
            return Related((o, t) => typeof(BaseWeld).IsAssignableFrom(ModelStore.Types[o.Type])
                                     && (RecordMapper.Get(o, "MainObject") == t || RecordMapper.Get(o, "SecondaryObject") == t));
        }

        /// <summary>Bolt groups that bolt this part.</summary>
        public ModelObjectEnumerator GetBolts()
        {
            return Related((o, t) => typeof(BoltGroup).IsAssignableFrom(ModelStore.Types[o.Type])
                                     && (RecordMapper.Get(o, "PartToBoltTo") == t || RecordMapper.Get(o, "PartToBeBolted") == t
                                         || ModelStore.Ids(RecordMapper.Get(o, "OtherPartsToBolt")).Contains(int.Parse(t))));
        }

        /// <summary>Bars whose father is this part.</summary>
        public ModelObjectEnumerator GetReinforcements()
        {
            return Related((o, t) => typeof(Reinforcement).IsAssignableFrom(ModelStore.Types[o.Type]) && RecordMapper.Get(o, "Father") == t);
        }

        /// <summary>The part's position mark: the REPORT:PART_POS value, else prefix and start number.</summary>
        public string GetPartMark()
        {
            string v = "";
            GetReportProperty("PART_POS", ref v);
            return v;
        }
    }
}
