// Stand-in for the host CAD program's API: the host's catalogs, read from the model file's catalog lines.
namespace Tekla.Structures.Catalogs
{
    using System.Linq;
    using Tekla.Structures.Host;

    /// <summary>
    /// `Profile name=HEA300 type=I height=290 width=300 ...` (library profiles; every key but name/type is a parameter),
    /// `ParametricProfile prefix=PL type=B symbols=h,b`, `Material name=S235 type=STEEL density=7850`,
    /// `Rebar size=12 grade=B500 diameter=12 usage=MAIN`, `ComponentItem name=.. number=.. type=PLUGIN`, `ShapeItem name=..`.
    /// </summary>
    public class CatalogHandler
    {
        public bool GetConnectionStatus() { return ModelFile.Current != null; }

        public ProfileItemEnumerator GetProfileItems()
        {
            return new ProfileItemEnumerator(Catalog.Lines("Profile").Select(r => (ProfileItem)LibraryProfileItem.From(r))
                .Concat(Catalog.Lines("ParametricProfile").Select(ParametricProfileItem.From)).ToList());
        }

        public ProfileItemEnumerator GetLibraryProfileItems() { return new ProfileItemEnumerator(Catalog.Lines("Profile").Select(r => (ProfileItem)LibraryProfileItem.From(r)).ToList()); }

        public ProfileItemEnumerator GetParametricProfileItems() { return new ProfileItemEnumerator(Catalog.Lines("ParametricProfile").Select(r => (ProfileItem)ParametricProfileItem.From(r)).ToList()); }

        public MaterialItemEnumerator GetMaterialItems() { return new MaterialItemEnumerator(Catalog.Lines("Material").Select(MaterialItem.From).ToList()); }

        public RebarItemEnumerator GetRebarItems() { return new RebarItemEnumerator(Catalog.Lines("Rebar").Select(RebarItem.From).ToList()); }

        public ComponentItemEnumerator GetComponentItems() { return new ComponentItemEnumerator(Catalog.Lines("ComponentItem").Select(ComponentItem.From).ToList()); }

        public ShapeItemEnumerator GetShapeItems() { return new ShapeItemEnumerator(Catalog.Lines("ShapeItem").Select(ShapeItem.From).ToList()); }
    }
}
