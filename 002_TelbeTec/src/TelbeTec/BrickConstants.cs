namespace TelbeTec
{
    /// <summary>
    /// The names of the two brick layers of the layer mode. They are the names CreateSettingsItems gives the two
    /// CourseLayouts (upper first), which BrickWallBuilder2 matches to the layers by name.
    /// </summary>
    internal static class BrickConstants
    {
        internal const string upperLayerName = "Klinkier Steen vast";
        internal const string bottomLayerName = "Klinkier Steen leeg";
    }
}
