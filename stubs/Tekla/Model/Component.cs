// Stand-in for the host CAD program's API: a component applied to its inputs (objects, points, polygons).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    public class Component : BaseComponent
    {
        ComponentInput input = new ComponentInput();

        public Component() { }
        public Component(ComponentInput input) { this.input = input ?? new ComponentInput(); }

        public bool SetComponentInput(ComponentInput componentInput) { if (componentInput == null) return false; input = componentInput; return true; }

        public ComponentInput GetComponentInput() { return input; }

        internal override void WriteTo(ModelStore s, HostRecord r)
        {
            base.WriteTo(s, r);
            r["Input"] = input.Items.Count > 0 ? input.ToText(s.Plane) : null;
        }

        internal override void ReadFrom(ModelStore s, HostRecord r)
        {
            base.ReadFrom(s, r);
            input = ComponentInput.Parse(RecordMapper.Get(r, "Input"), s);
        }
    }
}
