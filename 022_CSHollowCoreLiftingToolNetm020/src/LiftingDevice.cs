namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using Tekla.Structures.Geometry3d;

    /// <summary>
    /// The lifting device to place: the component's name, the attribute file it is loaded from, and the
    /// settings DrawComponentLifter turns into its input points and attributes.
    /// </summary>
    public class LiftingDevice
    {
        public string deviceName;
        public string attrFileName;
        public int upDirection;
        public int rotation;
        public double offsetX;
        public double offsetY;
        public double offsetZ;
        public double rotationValue;
        public int atDepth;
        public double atDepthValue;
        public int onPlane;
        public double onPlaneValue;

        public LiftingDevice(string component, string properties)
        {
            this.deviceName = component;
            this.attrFileName = properties;
        }

        /// <summary>
        /// A 1000-unit vector along one signed axis chosen by upDirection, the plugin's own choice: 1 -Y, 2 +Z, 3 -Z,
        /// 4 +X, 5 -X, any other value +Y.
        /// </summary>
        public Vector GetUpDirection(Vector XAxis, Vector YAxis, Vector ZAxis)
        {
            return HollowCoreLiftingTool.GetUpDirection(this.upDirection, XAxis, YAxis, ZAxis);
        }
    }
}
