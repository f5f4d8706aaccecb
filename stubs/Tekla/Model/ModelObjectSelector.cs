// Stand-in for the host CAD program's API: selects model objects by type, filter or box.
namespace Tekla.Structures.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    public class ModelObjectSelector
    {
        static ModelStore Store { get { return ModelStore.Current; } }

        internal static readonly Dictionary<ModelObject.ModelObjectEnum, Type> EnumTypes = new Dictionary<ModelObject.ModelObjectEnum, Type>
        {
            { ModelObject.ModelObjectEnum.BEAM, typeof(Beam) }, { ModelObject.ModelObjectEnum.POLYBEAM, typeof(PolyBeam) },
            { ModelObject.ModelObjectEnum.CONTOURPLATE, typeof(ContourPlate) }, { ModelObject.ModelObjectEnum.BENT_PLATE, typeof(BentPlate) },
            { ModelObject.ModelObjectEnum.ASSEMBLY, typeof(Assembly) }, { ModelObject.ModelObjectEnum.BOOLEANPART, typeof(BooleanPart) },
            { ModelObject.ModelObjectEnum.FITTING, typeof(Fitting) }, { ModelObject.ModelObjectEnum.CUTPLANE, typeof(CutPlane) },
            { ModelObject.ModelObjectEnum.SURFACE_TREATMENT, typeof(SurfaceTreatment) }, { ModelObject.ModelObjectEnum.WELD, typeof(Weld) },
            { ModelObject.ModelObjectEnum.POLYGON_WELD, typeof(PolygonWeld) }, { ModelObject.ModelObjectEnum.BOLT_ARRAY, typeof(BoltArray) },
            { ModelObject.ModelObjectEnum.COMPONENT, typeof(Component) }, { ModelObject.ModelObjectEnum.CONNECTION, typeof(Connection) },
            { ModelObject.ModelObjectEnum.DETAIL, typeof(Detail) }, { ModelObject.ModelObjectEnum.SEAM, typeof(Seam) },
            { ModelObject.ModelObjectEnum.CUSTOM_PART, typeof(CustomPart) }, { ModelObject.ModelObjectEnum.LOAD_POINT, typeof(LoadPoint) },
            { ModelObject.ModelObjectEnum.GRID, typeof(Grid) },
            { ModelObject.ModelObjectEnum.REFERENCE_MODEL, typeof(ReferenceModel) }, { ModelObject.ModelObjectEnum.SINGLEREBAR, typeof(SingleRebar) },
            { ModelObject.ModelObjectEnum.REBARGROUP, typeof(RebarGroup) }, { ModelObject.ModelObjectEnum.REBARMESH, typeof(RebarMesh) },
            { ModelObject.ModelObjectEnum.SURFACE_OBJECT, typeof(SurfaceObject) }
        };

        static ModelObjectEnumerator Where(Func<HostRecord, bool> match)
        {
            return new ModelObjectEnumerator(Store.Objects.Where(match).Select(ModelStore.IdOf).ToList());
        }

        static Func<HostRecord, bool> OfType(Type t) { return r => r.Type == t.Name; }

        public ModelObjectEnumerator GetAllObjects() { return Where(r => true); }

        public ModelObjectEnumerator GetAllObjectsWithType(ModelObject.ModelObjectEnum type)
        {
            Type t;
            return EnumTypes.TryGetValue(type, out t) ? Where(OfType(t)) : Where(r => false);
        }

        /// <summary>Objects of the given classes (or their subclasses).</summary>
        public ModelObjectEnumerator GetAllObjectsWithType(Type[] types)
        {
            return Where(r => types != null && types.Any(t => t.IsAssignableFrom(ModelStore.Types[r.Type])));
        }

        /// <summary>Objects of the type that match the named selection filter (see Operation.ObjectMatchesToFilter).</summary>
        public ModelObjectEnumerator GetFilteredObjectsWithType(ModelObject.ModelObjectEnum type, string filterName)
        {
            Type t;
            if (!EnumTypes.TryGetValue(type, out t)) return Where(r => false);
            return Where(r => r.Type == t.Name && Operations.Operation.ObjectMatchesToFilter(Store.Load(r), filterName));
        }

        /// <summary>Objects whose bounding box (in the current work plane) meets the box between the two points.</summary>
        public ModelObjectEnumerator GetObjectsByBoundingBox(Point minPoint, Point maxPoint)
        {
            var box = new AABB(minPoint, maxPoint);
            return Where(r => { var b = Bounds.Of(Store.Load(r)); return b != null && box.Collide(b); });
        }
    }
}
