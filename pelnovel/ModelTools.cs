using Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>
    /// Model helpers: copies of parts and their settings, and cuts of a part by another part.
    /// (The parts call it pelnovel.Model; it is named ModelTools because a pelnovel class named Model would clash with
    /// the host's Model class wherever both namespaces are imported.)
    /// </summary>
    public static class ModelTools
    {
        /// <summary>Copies the part settings (name, profile, material, class, finish, position, numbering, cast unit type, deforming) from source to target.</summary>
        public static void CopyPartData(Part target, Part source)
        {
            target.Name = source.Name;
            target.Profile.ProfileString = source.Profile.ProfileString;
            target.Material.MaterialString = source.Material.MaterialString;
            target.Class = source.Class;
            target.Finish = source.Finish;
            target.Position = CopyPosition(source.Position);
            target.PartNumber = CopyNumberingSeries(source.PartNumber);
            target.AssemblyNumber = CopyNumberingSeries(source.AssemblyNumber);
            target.CastUnitType = source.CastUnitType;
            target.DeformingData = CopyDeformingData(source.DeformingData);
            target.PourPhase = source.PourPhase;
        }

        /// <summary>A new (not inserted) beam with the source's points, end offsets and part settings.</summary>
        public static Beam CopyBeam(Beam source)
        {
            Beam beam = new Beam(source.Type);
            beam.StartPoint = new Tekla.Structures.Geometry3d.Point(source.StartPoint);
            beam.EndPoint = new Tekla.Structures.Geometry3d.Point(source.EndPoint);
            beam.StartPointOffset = CopyOffset(source.StartPointOffset);
            beam.EndPointOffset = CopyOffset(source.EndPointOffset);
            CopyPartData(beam, source);
            return beam;
        }

        public static Position CopyPosition(Position p)
        {
            return new Position { Plane = p.Plane, PlaneOffset = p.PlaneOffset, Rotation = p.Rotation, RotationOffset = p.RotationOffset, Depth = p.Depth, DepthOffset = p.DepthOffset };
        }

        public static Offset CopyOffset(Offset o)
        {
            return new Offset { Dx = o.Dx, Dy = o.Dy, Dz = o.Dz };
        }

        public static NumberingSeries CopyNumberingSeries(NumberingSeries n)
        {
            return new NumberingSeries(n.Prefix, n.StartNumber);
        }

        public static DeformingData CopyDeformingData(DeformingData d)
        {
            return new DeformingData { Angle = d.Angle, Angle2 = d.Angle2 };
        }

        /// <summary>Cuts the part with the cutter's shape: the cutter is inserted as the cut's operative part and removed afterwards. Returns the number of cuts made (1, or 0 when it failed).</summary>
        public static int PartCut(Part part, Part cutter)
        {
            if (!cutter.Insert()) return 0;
            BooleanPart cut = PartCutByExistingPart(part, cutter);
            cutter.Delete();
            return cut != null ? 1 : 0;
        }

        /// <summary>Cuts the part with the shape of an inserted part, which stays in the model.</summary>
        public static BooleanPart PartCutByExistingPart(Part part, Part cutter)
        {
            return CutPartByExistingPart(part, cutter, BooleanPart.BooleanTypeEnum.BOOLEAN_CUT);
        }

        public static BooleanPart CutPartByExistingPart(Part part, Part cutter, BooleanPart.BooleanTypeEnum type)
        {
            return CutModelObjectByExistingPart(part, cutter, type);
        }

        /// <summary>A boolean of the given type on the object (a part, a surface treatment...) shaped by an inserted part; null when it cannot be inserted.</summary>
        public static BooleanPart CutModelObjectByExistingPart(ModelObject father, Part cutter, BooleanPart.BooleanTypeEnum type)
        {
            BooleanPart cut = new BooleanPart();
            cut.Father = father;
            cut.Type = type;
            cut.SetOperativePart(cutter);
            return cut.Insert() ? cut : null;
        }
    }
}
