// Stand-in for the host CAD program's API: the base of cuts, fittings and added parts that belong to a father part.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Host;

    public abstract class Boolean : ModelObject
    {
        /// <summary>The part this boolean works on (kept as `Father=ID`).</summary>
        public ModelObject Father { get; set; }

        internal override bool CanInsert(ModelStore s) { return Father != null && Father.Record != null; }
    }
}
