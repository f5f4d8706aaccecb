// Stand-in for the host CAD program's API: the base of a model plugin (input, run, "empty" field values).
namespace Tekla.Structures.Plugins
{
    using System.Collections.Generic;
    using Tekla.Structures.Geometry3d;

    public abstract class PluginBase
    {
        public enum InputObjectDependency
        {
            NOT_DEPENDENT,
            DEPENDENT,
            GEOMETRICALLY_DEPENDENT,
            NOT_DEPENDENT_MODIFIABLE,
            GEOMETRY_DEPENDENT = GEOMETRICALLY_DEPENDENT
        }

        /// <summary>One input of the plugin: an identifier, a point or a list of points.</summary>
        public class InputDefinition
        {
            private readonly object input;

            public InputDefinition(Identifier id) { input = id; }
            public InputDefinition(Point point) { input = point; }
            public InputDefinition(System.Collections.ArrayList points) { input = points; }

            public object GetInput() { return input; }
        }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>An unset field holds int.MinValue (int and double) or "" (string).</summary>
        public bool IsDefaultValue(int value) { return value == int.MinValue; }
        public bool IsDefaultValue(double value) { return value == int.MinValue; }
        public bool IsDefaultValue(string value) { return value == null || value.Length == 0; }
    }
}
