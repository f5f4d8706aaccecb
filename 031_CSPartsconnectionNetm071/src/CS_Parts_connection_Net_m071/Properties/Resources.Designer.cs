namespace CS_Parts_connection_Net_m071.Properties {
    using System.Drawing;

    /// <summary>The dialog's pictures (Resources.resx: blank placeholders), read by the picture swap in CSPartsconnectionNetm071Form.Handlers.cs.</summary>
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("CS_Parts_connection_Net_m071.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap axx { get { return (Bitmap)ResourceManager.GetObject("axx"); } }

        internal static Bitmap axy { get { return (Bitmap)ResourceManager.GetObject("axy"); } }

        internal static Bitmap axz { get { return (Bitmap)ResourceManager.GetObject("axz"); } }
    }
}
