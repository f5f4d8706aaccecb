// Stand-in for the host CAD program's API: one input of a component (an object, a point, two points or a polygon).
namespace Tekla.Structures.Model
{
    public class InputItem
    {
        internal enum InputTypeEnum { INPUT_1_OBJECT, INPUT_N_OBJECTS, INPUT_1_POINT, INPUT_2_POINTS, INPUT_POLYGON }

        readonly InputTypeEnum type;
        readonly object data;

        internal InputItem(InputTypeEnum type, object data) { this.type = type; this.data = data; }

        internal InputTypeEnum GetInputType() { return type; }

        /// <summary>The object (ModelObject), the objects or points (ArrayList), or the point (Point).</summary>
        public object GetData() { return data; }
    }
}
