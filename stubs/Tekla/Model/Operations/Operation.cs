// Stand-in for the host CAD program's API: host operations (prompts and macros are printed and recorded; the rest works on the model store).
namespace Tekla.Structures.Model.Operations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public static class Operation
    {
        /// <summary>Shows the message on the prompt line (printed and recorded); false when there is none to show.</summary>
        public static bool DisplayPrompt(string message)
        {
            if (message == null) return false;
            HostLog.Write("prompt", message);
            return true;
        }

        public static bool RunMacro(string fileName)
        {
            if (string.IsNullOrEmpty(fileName)) return false;
            HostLog.Write("macro", fileName);
            UI.View.OpenedBy(fileName);
            return true;
        }

        /// <summary>False: a macro here has finished when RunMacro returns.</summary>
        public static bool IsMacroRunning() { return false; }

        /// <summary>
        /// True when the object passes the named selection filter: a `Filter name=F KEY=pattern ...` line, where each KEY
        /// is a report property (NAME, PROFILE, MATERIAL, CLASS, USERDEFINED.X...) and the pattern may use * and ?
        /// (any case). No such filter matches nothing.
        /// </summary>
        public static bool ObjectMatchesToFilter(ModelObject modelObject, string filterName)
        {
            if (modelObject == null) return false;
            var f = ModelFile.Current.Records.FirstOrDefault(r => r.Type == "Filter" && r["name"] == filterName);
            if (f == null) return false;
            foreach (var kv in f.Values)
            {
                if (kv.Key == "name") continue;
                string v = null;
                if (!modelObject.GetReportProperty(kv.Key, ref v)) return false;
                var rx = "^" + Regex.Escape(kv.Value).Replace("\\*", ".*").Replace("\\?", ".") + "$";
                if (!Regex.IsMatch(v ?? "", rx, RegexOptions.IgnoreCase)) return false;
            }
            return true;
        }

        /// <summary>Moves the object by the vector (current work plane) and writes it to the model.</summary>
        public static bool MoveObject(ModelObject modelObject, Vector translation)
        {
            if (modelObject == null || translation == null || !modelObject.Select()) return false;
            modelObject.MoveBy(translation);
            return modelObject.Modify();
        }

        /// <summary>False once the object was inserted or changed since the model was loaded (its numbering is then out of date).</summary>
        public static bool IsNumberingUpToDate(ModelObject modelObject)
        {
            var r = modelObject == null ? null : modelObject.Record;
            if (r == null) return false;
            var s = ModelStore.Current;
            int id = ModelStore.IdOf(r);
            return !s.Inserted.Contains(id) && !s.Modified.Contains(id);
        }

        public static BentPlate CreateBentPlateByParts(Part part1, Part part2) { return CreateBentPlateByParts(part1, part2, 0); }

        /// <summary>
        /// Joins two parts (plates, plate-like beams or bent plates) into one bent plate: it takes the first part's
        /// values and the pieces of both, and the two parts are deleted. Null when a part is not in the model.
        /// </summary>
        public static BentPlate CreateBentPlateByParts(Part part1, Part part2, double radius)
        {
            if (part1 == null || part2 == null || part1.Record == null || part2.Record == null) return null;
            var a = (Part)ModelStore.Current.Load(part1.Record);
            var b = (Part)ModelStore.Current.Load(part2.Record);
            var plate = new BentPlate
            {
                Profile = a.Profile, Material = a.Material, Name = a.Name, Class = a.Class, Finish = a.Finish,
                PartNumber = a.PartNumber, AssemblyNumber = a.AssemblyNumber, Radius = radius
            };
            foreach (var p in new[] { a, b })
            {
                if (p is BentPlate) { plate.Pieces.AddRange(((BentPlate)p).Pieces); continue; }
                var sh = p.StoredShape();
                if (sh.Contour != null) plate.Pieces.Add(new KeyValuePair<List<Point>, Vector>(sh.Contour, sh.Extrusion));
            }
            a.Delete();
            b.Delete();
            return plate.Insert() ? plate : null;
        }
    }
}
