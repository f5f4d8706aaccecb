// Stand-in for the host CAD program's API: a part's profile, kept by its name (e.g. HEA300, PL10*200).
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    public class Profile : IRecordValue
    {
        public string ProfileString = "";

        bool IRecordValue.IsGeometric { get { return false; } }
        string IRecordValue.ToText(Frame plane) { return ProfileString ?? ""; }
        void IRecordValue.FromText(string text, Frame plane) { ProfileString = text; }
    }
}
