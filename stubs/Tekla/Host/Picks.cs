// Stand-in for the host CAD program: the user's picks, taken in order from the model file's Pick lines.
namespace Tekla.Structures.Host
{
    /// <summary>
    /// Pick lines: `Pick object=ID`, `Pick point=x,y,z`, `Pick object=ID point=x,y,z`, `Pick view=ID point=x,y,z`
    /// (a drawing pick), `Pick cancel`. Each pick takes the next line; none left, or a cancel, is the user's interrupt.
    /// </summary>
    public static class Picks
    {
        /// <summary>The next pick, or null when the user interrupts.</summary>
        public static HostRecord Next(string prompt)
        {
            if (!string.IsNullOrEmpty(prompt)) HostLog.Write("prompt", prompt);
            var file = ModelFile.Current;
            var rec = file.Records.Find(r => r.Type == "Pick");
            if (rec == null) return null;
            file.Records.Remove(rec);
            return rec.Has("cancel") ? null : rec;
        }

        /// <summary>True while a pick is left.</summary>
        public static bool Any { get { return ModelFile.Current.Records.Exists(r => r.Type == "Pick" && !r.Has("cancel")); } }
    }
}
