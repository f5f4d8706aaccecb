// Stand-in for the host CAD program's API: report properties, computed from the model where the name says what.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// Computed: ID, GUID, NAME, PROFILE, MATERIAL, CLASS, FINISH, LENGTH, WIDTH, HEIGHT, START_X..END_Z, VOLUME,
    /// WEIGHT (volume x the catalog density, kg/m3), COG_X..Z, BOUNDING_BOX_MIN_X..BOUNDING_BOX_MAX_Z (global mm),
    /// PART_POS / ASSEMBLY_POS (prefix and start number), TYPE (a part's API class in capitals: BEAM, POLYBEAM), and through prefixes ASSEMBLY., CAST_UNIT., MAINPART.,
    /// PART., PROFILE. (catalog values, HEIGHT, WIDTH, TYPE), MATERIAL. (catalog values), USERDEFINED. (user
    /// properties), PROJECT. (project info). A `REPORT:NAME=value` in the object's record gives any other name, and
    /// wins over a computed position mark.
    /// </summary>
    internal static class ReportProperties
    {
        public static object Get(ModelObject o, string name)
        {
            if (o == null || string.IsNullOrEmpty(name)) return null;
            var r = o.Record;
            string upper = name.ToUpperInvariant();
            if (r != null && r["REPORT:" + name] != null) return ModelObject.Typed(r["REPORT:" + name]);
            int dot = upper.IndexOf('.');
            if (dot > 0)
            {
                string head = upper.Substring(0, dot), rest = name.Substring(dot + 1);
                var v = Prefixed(o, head, rest);
                if (v != null) return v;
            }
            return Computed(o, r, upper);
        }

        static object Prefixed(ModelObject o, string head, string rest)
        {
            switch (head)
            {
                case "ASSEMBLY":
                case "CAST_UNIT":
                    return Get(o is Part ? (ModelObject)((Part)o).GetAssembly() : o is Assembly ? o : null, rest);
                case "MAINPART":
                    {
                        var a = o as Assembly ?? (o is Part ? ((Part)o).GetAssembly() : null);
                        return a == null ? null : Get(a.GetMainPart(), rest);
                    }
                case "PART":
                    return o is Part ? Get(o, rest) : null;
                case "USERDEFINED":
                    {
                        string s = null;
                        return o.GetUserProperty(rest, ref s) ? ModelObject.Typed(s) : null;
                    }
                case "PROFILE":
                    return o is Part ? ProfileValue(((Part)o).Profile.ProfileString, rest.ToUpperInvariant(), rest) : null;
                case "MATERIAL":
                    {
                        var p = o as Part;
                        var m = p == null ? null : ModelFile.Current.Records.FirstOrDefault(x => x.Type == "Material" && x["name"] == p.Material.MaterialString);
                        var k = m == null ? null : RecordMapper.Find(m, rest);
                        return k == null ? null : ModelObject.Typed(m[k]);
                    }
                case "PROJECT":
                    {
                        var pi = new ProjectInfo();
                        pi.Select();
                        var prop = typeof(ProjectInfo).GetProperties().FirstOrDefault(x => string.Equals(x.Name, rest, StringComparison.OrdinalIgnoreCase));
                        if (prop != null) return prop.GetValue(pi, null);
                        string s = null;
                        return pi.GetUserProperty(rest, ref s) ? ModelObject.Typed(s) : null;
                    }
            }
            return null;
        }

        static object ProfileValue(string profile, string upper, string name)
        {
            double h, w;
            PartGeometry.Size(profile, out h, out w);
            var c = PartGeometry.CatalogProfile(profile);
            if (c != null) { var k = RecordMapper.Find(c, name); if (k != null) return ModelObject.Typed(c[k]); }
            if (upper == "HEIGHT") return h;
            if (upper == "WIDTH") return w;
            return null;
        }

        static double Density(string material)
        {
            var m = ModelFile.Current.Records.FirstOrDefault(x => x.Type == "Material" && x["name"] == material);
            return m == null ? double.NaN : m.GetDouble("density", double.NaN);
        }

        static object Computed(ModelObject o, HostRecord r, string upper)
        {
            if (upper == "ID") return r == null ? (object)null : ModelStore.IdOf(r);
            if (upper == "GUID") return r == null ? null : ModelStore.GuidOf(r).ToString();
            var part = o as Part;
            if (part != null)
            {
                switch (upper)
                {
                    case "NAME": return part.Name;
                    case "PROFILE": return part.Profile.ProfileString;
                    case "MATERIAL": return part.Material.MaterialString;
                    case "CLASS": return part.Class;
                    case "FINISH": return part.Finish;
                    case "PART_POS": return part.PartNumber.Prefix + part.PartNumber.StartNumber;
                    case "PART_PREFIX": return part.PartNumber.Prefix;
                    case "TYPE": return part.GetType().Name.ToUpperInvariant();
                    case "ASSEMBLY_POS": case "ASSEMBLY_PREFIX": case "CAST_UNIT_POS":
                        { var a = part.GetAssembly(); return a == null ? null : Computed(a, a.Record, upper == "CAST_UNIT_POS" ? "ASSEMBLY_POS" : upper); }
                }
                var sh = part.StoredShape();
                var pts = sh.Vertices.ToList();
                switch (upper)
                {
                    case "LENGTH": return sh.Length;
                    case "WIDTH": return sh.Width;
                    case "HEIGHT": return sh.Height;
                    case "VOLUME": return sh.Volume;
                    case "WEIGHT": { double d = Density(part.Material.MaterialString); return double.IsNaN(d) ? (object)null : sh.Volume * d / 1e9; }
                    case "START_X": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[0].X : (object)null;
                    case "START_Y": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[0].Y : (object)null;
                    case "START_Z": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[0].Z : (object)null;
                    case "END_X": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[sh.ReferenceLine.Count - 1].X : (object)null;
                    case "END_Y": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[sh.ReferenceLine.Count - 1].Y : (object)null;
                    case "END_Z": return sh.ReferenceLine.Count > 0 ? sh.ReferenceLine[sh.ReferenceLine.Count - 1].Z : (object)null;
                }
                return Box(pts, upper);
            }
            var asm = o as Assembly;
            if (asm != null)
            {
                var parts = r == null ? new List<Part>() : Store.PartsOf(r).Select(Store.Load).OfType<Part>().ToList();
                var main = asm.GetMainPart() as Part;
                switch (upper)
                {
                    case "NAME": return asm.Name;
                    case "ASSEMBLY_POS": return asm.AssemblyNumber.Prefix + asm.AssemblyNumber.StartNumber;
                    case "ASSEMBLY_PREFIX": return asm.AssemblyNumber.Prefix;
                    case "WEIGHT":
                        {
                            double sum = 0;
                            foreach (var p in parts) { var v = Get(p, "WEIGHT"); if (v == null) return null; sum += (double)v; }
                            return sum;
                        }
                    case "VOLUME": return parts.Sum(p => p.StoredShape().Volume);
                }
                var pts = parts.SelectMany(p => p.StoredShape().Vertices).ToList();
                if (main != null && (upper == "LENGTH" || upper == "WIDTH" || upper == "HEIGHT"))
                {
                    var f = main.StoredShape().Frame;
                    var loc = pts.Select(f.ToLocal).ToList();
                    if (loc.Count == 0) return null;
                    if (upper == "LENGTH") return loc.Max(p => p.X) - loc.Min(p => p.X);
                    if (upper == "HEIGHT") return loc.Max(p => p.Y) - loc.Min(p => p.Y);
                    return loc.Max(p => p.Z) - loc.Min(p => p.Z);
                }
                return Box(pts, upper);
            }
            if (upper == "NAME")
            {
                var prop = o.GetType().GetProperty("Name");
                return prop == null ? null : prop.GetValue(o, null);
            }
            return null;
        }

        static ModelStore Store { get { return ModelStore.Current; } }

        /// <summary>Bounding box and centre of gravity (vertex mean) values, global.</summary>
        static object Box(List<Point> pts, string upper)
        {
            if (pts.Count == 0) return null;
            switch (upper)
            {
                case "BOUNDING_BOX_MIN_X": return pts.Min(p => p.X);
                case "BOUNDING_BOX_MIN_Y": return pts.Min(p => p.Y);
                case "BOUNDING_BOX_MIN_Z": return pts.Min(p => p.Z);
                case "BOUNDING_BOX_MAX_X": return pts.Max(p => p.X);
                case "BOUNDING_BOX_MAX_Y": return pts.Max(p => p.Y);
                case "BOUNDING_BOX_MAX_Z": return pts.Max(p => p.Z);
                case "COG_X": return pts.Average(p => p.X);
                case "COG_Y": return pts.Average(p => p.Y);
                case "COG_Z": return pts.Average(p => p.Z);
            }
            return null;
        }
    }

    /// <summary>Bounding boxes of parts, cut parts and bolt groups in the current work plane (other objects have none).</summary>
    internal static class Bounds
    {
        public static AABB Of(ModelObject o)
        {
            var plane = ModelStore.Current.Plane;
            List<Point> pts = null;
            if (o is Part) pts = ((Part)o).StoredShape().Vertices.ToList();
            else if (o is BooleanPart && ((BooleanPart)o).OperativePart != null) pts = ((BooleanPart)o).OperativePart.Shape(plane).Vertices.ToList();
            else if (o is BoltGroup) pts = ((BoltGroup)o).BoltPositions.Cast<Point>().Select(plane.ToGlobal).ToList();
            if (pts == null || pts.Count == 0) return null;
            var loc = pts.Select(plane.ToLocal).ToList();
            return new AABB(new Point(loc.Min(p => p.X), loc.Min(p => p.Y), loc.Min(p => p.Z)), new Point(loc.Max(p => p.X), loc.Max(p => p.Y), loc.Max(p => p.Z)));
        }
    }
}
