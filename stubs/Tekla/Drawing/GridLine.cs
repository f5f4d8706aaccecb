// Stand-in for the host CAD program's API: a grid line shown in a view (record `DrawingGridLine id=.. view=.. StartLabel.GridPoint=.. EndLabel.GridPoint=..`).
namespace Tekla.Structures.Drawing
{
    using Tekla.Structures.Geometry3d;

    public class GridLine : DrawingObject
    {
        public class GridLineAttributes : AttributesBase
        {
            public bool DrawTextAtStartOfGridLine { get; set; }
            public bool DrawTextAtEndOfGridLine { get; set; }

            public GridLineAttributes() { DrawTextAtStartOfGridLine = true; DrawTextAtEndOfGridLine = true; }
        }

        /// <summary>A label at one end of the grid line: the line's end point and the label text.</summary>
        public class GridLabel
        {
            public Point GridPoint { get; set; }
            public string GridLabelText { get; set; }

            public GridLabel() { GridPoint = new Point(); GridLabelText = ""; }
        }

        internal GridLine() { Attributes = new GridLineAttributes(); StartLabel = new GridLabel(); EndLabel = new GridLabel(); }

        public GridLineAttributes Attributes { get; set; }
        public GridLabel StartLabel { get; set; }
        public GridLabel EndLabel { get; set; }
    }
}
