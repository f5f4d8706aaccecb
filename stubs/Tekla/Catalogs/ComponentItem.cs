// Stand-in for the host CAD program's API: a component of the component catalog (a `ComponentItem name=.. number=.. type=PLUGIN` line).
namespace Tekla.Structures.Catalogs
{
    using Tekla.Structures.Host;

    public class ComponentItem
    {
        public enum ComponentTypeEnum { UNKNOWN, CONNECTION, PART, DETAIL, SEAM, PLUGIN, CUSTOM_PART, SINGLE_PART, WELDING, DRAWING_PLUGIN }

        public string Name { get; set; } = "";
        public int Number { get; set; }
        public ComponentTypeEnum Type { get; set; } = ComponentTypeEnum.UNKNOWN;

        internal static ComponentItem From(HostRecord r)
        {
            var c = new ComponentItem();
            c.Fill(r);
            return c;
        }

        void Fill(HostRecord r)
        {
            Name = r.Get("name", "");
            Number = r.GetInt("number", 0);
            ComponentTypeEnum t;
            Type = System.Enum.TryParse((r["type"] ?? "").ToUpperInvariant(), out t) ? t : ComponentTypeEnum.UNKNOWN;
        }

        public bool Select(string name, int number) { return Catalog.Select("ComponentItem", x => x["name"] == name && x.GetInt("number", 0) == number, Fill); }
    }
}
