// Stand-in for the host CAD program's API: a material grade of the catalog (a `Material name=S235 type=STEEL density=7850` line).
namespace Tekla.Structures.Catalogs
{
    using Tekla.Structures.Host;

    public class MaterialItem
    {
        public enum MaterialItemTypeEnum { MATERIAL_STEEL, MATERIAL_CONCRETE, MATERIAL_TIMBER, MATERIAL_MISC, MATERIAL_REBAR, MATERIAL_BOLT }

        public MaterialItemTypeEnum Type { get; set; } = MaterialItemTypeEnum.MATERIAL_MISC;

        internal static MaterialItem From(HostRecord r)
        {
            var m = new MaterialItem();
            m.Fill(r);
            return m;
        }

        void Fill(HostRecord r)
        {
            var t = (r["type"] ?? "").ToUpperInvariant();
            MaterialItemTypeEnum e;
            Type = System.Enum.TryParse("MATERIAL_" + t, out e) || System.Enum.TryParse(t, out e) ? e : MaterialItemTypeEnum.MATERIAL_MISC;
        }

        public bool Select(string name) { return Catalog.Select("Material", x => x["name"] == name, Fill); }
    }
}
