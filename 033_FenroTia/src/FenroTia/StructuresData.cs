/*
 * Holds the plugin's dialog values as public fields, each tied by its StructuresField attribute to
 * a named attribute, and OpeningDimensioner2 copies them into its own typed settings when it is
 * constructed. Integer switches such as outsideDimension are read as on only when they equal 1,
 * and the text-location integers are turned into Constants.borderTextLocation values at that
 * point.
 */
using Tekla.Structures.Plugins;

namespace FenroTia
{
    public class StructuresData
    {
        /// <summary>
        /// The string in each attribute, not the field name, is the key the value is bound by, so
        /// field names and attribute names differ freely.
        /// </summary>
        [StructuresField("outsideDim")]
        public int outsideDimension;
        [StructuresField("outsideLong")]
        public int outsideLongitudnial;
        [StructuresField("outLongProp")]
        public string outsideLongProperty;
        [StructuresField("outsideTran")]
        public int outsideTransversal;
        [StructuresField("outTranProp")]
        public string outsideTranProperty;
        [StructuresField("outMinDim")]
        public double outsideMinDimension;
        [StructuresField("openDim")]
        public int openDimension;
        [StructuresField("openLong")]
        public int openLongitudnial;
        [StructuresField("openLongProp")]
        public string openLongProperty;
        [StructuresField("openTran")]
        public int openTransversal;
        [StructuresField("openTranProp")]
        public string openTranProperty;
        [StructuresField("openMinDim")]
        public double openMinDimension;
        [StructuresField("classList")]
        public string classList;
        [StructuresField("nameList")]
        public string nameList;
        [StructuresField("outsideSimple")]
        public int outsideSimple;
        [StructuresField("outSimTextProp")]
        public string outsideSimpleTextProperties; 
        /// <summary>
        /// Code 1 means first quarter and 2 means last quarter; any other value is taken as middle
        /// by the reader.
        /// </summary>
        [StructuresField("outSimTextLoc")]
        public int outsideSimpleTextLocation;
        [StructuresField("outMinSimple")]
        public double outsideMinSimple;
        [StructuresField("openingSimple")]
        public int openingSimple;
        [StructuresField("openSimTextProp")]
        public string openingSimpleTextProperties;
        [StructuresField("openSimTextLoc")]
        public int openingSimpleTextLocation;
        [StructuresField("openMinSimple")]
        public double openingMinSimple;
        [StructuresField("simpleTextDist")]
        public double simpleTextDistance;
    }
}
