// Stand-in for the host CAD program's API: a part's material, kept by its grade name (e.g. S235).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    public class Material : IRecordValue
    {
        public string MaterialString = "";

        bool IRecordValue.IsGeometric { get { return false; } }
        string IRecordValue.ToText(Frame plane) { return MaterialString ?? ""; }
        void IRecordValue.FromText(string text, Frame plane) { MaterialString = text; }
    }
}
