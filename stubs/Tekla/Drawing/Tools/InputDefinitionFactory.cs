// Stand-in for the host CAD program's API: makes and reads the inputs of a drawing plugin.
namespace Tekla.Structures.Drawing.Tools
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Plugins;

    public static class InputDefinitionFactory
    {
        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, DrawingObject drawingObject)
        {
            return new DrawingPluginBase.InputDefinition(view, drawingObject, null);
        }

        public static DrawingPluginBase.InputDefinition CreateInputDefinition(ViewBase view, Point point)
        {
            return new DrawingPluginBase.InputDefinition(view, null, point);
        }

        public static ViewBase GetView(DrawingPluginBase.InputDefinition input) { return input == null ? null : input.View; }

        /// <summary>The input's drawing object read again from the drawing, or null for a point input.</summary>
        public static DrawingObject GetDrawingObject(DrawingPluginBase.InputDefinition input)
        {
            if (input == null || input.Object == null) return null;
            input.Object.Select();
            return input.Object;
        }

        public static Point GetPoint(DrawingPluginBase.InputDefinition input)
        {
            return input == null || input.Point == null ? null : new Point(input.Point);
        }
    }
}
