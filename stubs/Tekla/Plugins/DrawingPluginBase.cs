// Stand-in for the host CAD program's API: the base of a drawing plugin (input picked in the open drawing, run, "empty" field values).
namespace Tekla.Structures.Plugins
{
    using System.Collections.Generic;
    using Tekla.Structures.Drawing;
    using Tekla.Structures.Geometry3d;

    public abstract class DrawingPluginBase
    {
        /// <summary>One input of a drawing plugin: a view with a drawing object or a point in it (made by InputDefinitionFactory).</summary>
        public class InputDefinition
        {
            internal readonly ViewBase View;
            internal readonly DrawingObject Object;
            internal readonly Point Point;

            internal InputDefinition(ViewBase view, DrawingObject drawingObject, Point point)
            {
                View = view;
                Object = drawingObject;
                Point = point == null ? null : new Point(point);
            }

            /// <summary>The input itself: the drawing object or the point.</summary>
            public object GetInput() { return (object)Object ?? Point; }
        }

        public abstract List<InputDefinition> DefineInput();

        public abstract bool Run(List<InputDefinition> Input);

        /// <summary>An unset field holds int.MinValue (int and double) or "" (string).</summary>
        public bool IsDefaultValue(int value) { return value == int.MinValue; }
        public bool IsDefaultValue(double value) { return value == int.MinValue; }
        public bool IsDefaultValue(string value) { return value == null || value.Length == 0; }
    }
}
