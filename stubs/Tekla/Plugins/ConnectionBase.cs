// Stand-in for the host CAD program's API: the base of a connection/detail plugin (primary, secondaries, positions).
namespace Tekla.Structures.Plugins
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    public abstract class ConnectionBase
    {
        public enum SecondaryType
        {
            SECONDARYTYPE_ZERO,
            SECONDARYTYPE_ONE,
            SECONDARYTYPE_TWO,
            SECONDARYTYPE_MULTIPLE
        }

        /// <summary>The main part the connection was applied to (set by the host before Run).</summary>
        public Identifier Primary { get; set; }
        /// <summary>The secondary parts, in pick order.</summary>
        public List<Identifier> Secondaries { get; set; } = new List<Identifier>();
        /// <summary>The picked positions of a detail.</summary>
        public List<Point> Positions { get; set; } = new List<Point>();

        public abstract bool Run();

        /// <summary>An unset field holds int.MinValue (int and double) or "" (string).</summary>
        public bool IsDefaultValue(int value) { return value == int.MinValue; }
        public bool IsDefaultValue(double value) { return value == int.MinValue; }
        public bool IsDefaultValue(string value) { return value == null || value.Length == 0; }
    }
}
