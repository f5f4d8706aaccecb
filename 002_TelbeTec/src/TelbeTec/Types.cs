namespace TelbeTec
{
    /// <summary>The named values of the plugin data's choices (written from their callers).</summary>
    internal static class Types
    {
        /// <summary>CornerTypeBrick: 0 (ForOutside) steps a course up to the next joint, 1 steps it down, 2 lays along the surfaces.</summary>
        internal static class NCorners
        {
            internal const int ForOutside = 0;
        }
    }
}
