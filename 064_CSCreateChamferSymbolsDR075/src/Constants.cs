using System.Collections.Generic;
using Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace CS_Create_Chamfer_Symbols_DR075
{
    /// <summary>
    /// The tool's shared types (written for this build from their uses in CreateChamfers, PartsInView and the
    /// dialog).
    /// </summary>
    public static class Constants
    {
        /// <summary>One symbol row of the dialog: symbol file and number, height, colour (index into
        /// SymbolColorComboboxColorNames) and angle (below 0: the angle the geometry proposes).</summary>
        public struct DialogSymbol
        {
            public string file;
            public int number;
            public double height;
            public int color;
            public double angle;
        }

        /// <summary>Which apply button was pressed.</summary>
        public enum ButtonClickedOptions
        {
            SELECTED_OBJECTS,
            SELECTED_VIEWS,
            SELECTED_DRAWINGS
        }

        /// <summary>Which edges of an outline get symbols: the edge numbers listed, every edge, every edge
        /// not at an outer point with the symbol of the edge's side, every edge not at an outer point.</summary>
        public enum ChamferApplyOptions
        {
            APPLY_ON_SELECTED,
            APPLY_ON_NUMBERED,
            APPLY_ON_OUTER_NUMBERED,
            APPLY_ON_ALL_OUTER
        }

        /// <summary>The chamfer settings of one kind of outline (main parts, other parts, openings): where
        /// they apply, the edge numbers (from the outline's top-left corner, clockwise, from 0) and the symbol
        /// rows for the placed symbols in turn.</summary>
        public struct Chamfering
        {
            public ChamferApplyOptions chamferApplyOn;
            public List<int> edgeList;
            public List<int> symbolList;
        }

        /// <summary>A drawing part with its model part.</summary>
        public struct PartItem
        {
            public Part drawingPart;
            public TSM.Part modelPart;
            public bool isMainPart;
        }

        /// <summary>A part's outline polygons and openings in the view's plane, with their outer points.</summary>
        public struct PartProperties
        {
            public List<List<Point>> partPolygonList;
            public List<Point> outerPointsList;
            public TSM.Part modelPart;
            public bool isMainPart;
            public List<List<Point>> openingPolygonList;
            public List<List<Point>> openingOuterPointList;
        }

        /// <summary>The colour list of the symbol rows: names of DrawingColors members, in list order.</summary>
        public static readonly string[] SymbolColorComboboxColorNames = new string[]
        {
            "Black", "Red", "Green", "Blue", "Cyan", "Yellow", "Magenta", "Brown",
            "DarkGreen", "DarkBlue", "Forest", "Orange", "Gray"
        };
    }
}
