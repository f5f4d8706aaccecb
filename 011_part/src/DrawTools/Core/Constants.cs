namespace DrawTools.Core
{
    /// <summary>Values of the DrawTools framework.</summary>
    public static class Constants
    {
        /// <summary>The kinds of drawing objects a definer may remove before it draws again.</summary>
        public enum DrawingObjectTypes
        {
            SYMBOL
        }
    }
}
