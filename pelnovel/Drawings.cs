namespace pelnovel
{
    /// <summary>Drawing helpers.</summary>
    public static partial class Drawings
    {
        /// <summary>A width and height on the drawing (in model units at the view's scale).</summary>
        public class Size
        {
            public double Width;
            public double Height;
        }
    }
}
