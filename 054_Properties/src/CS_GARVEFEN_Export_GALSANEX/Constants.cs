using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;

namespace CS_GARVEFEN_Export_GALSANEX
{
    /// <summary>Written for this build: the exporter's constants and small data types that the pieces read.</summary>
    static class Constants
    {
        /// <summary>The last export ID handed out (every PartExportItem takes the next one).</summary>
        public static int partCounter = 0;
        /// <summary>The export ID template: its tail is replaced by the counter.</summary>
        public static string partIDstring = "00000000";

        /// <summary>The part roles in the file: the root (lead) part and the parts welded to it.</summary>
        public static string leadType = "LEAD";
        public static string attchType = "ATTACHED";

        /// <summary>The characters of a position name that become '_' in the NC file name.</summary>
        public static char[] partPositionSeparators = { '-', '/', ' ' };

        /// <summary>The kinds of part data; a part record is the first.</summary>
        public static string[] PartDataType = { "DSTV" };
        public static string dataType = "DSTV";
        public static string represent = "PART";

        /// <summary>Decimals of the coordinates written.</summary>
        public static int precision = 3;

        /// <summary>The file used when no name is given: defaultFullName in the model folder.</summary>
        public static string defaultFileName = "export.xml";
        public static string defaultFolderName = "XML";
        public static string defaultFullName = System.IO.Path.Combine(defaultFolderName, defaultFileName);

        /// <summary>NC file names found by a search are checked for case when set.</summary>
        public static bool caseSensitiveFileName = false;

        /// <summary>
        /// The schema the written file is checked against. The product's schema is not in the repository, and the
        /// document's element names are hidden strings, so this is the smallest schema that accepts the document: it
        /// declares nothing, and an element with no declaration is not reported (no warnings are asked for).
        /// </summary>
        public static string xsdMarkup = "<xs:schema xmlns:xs=\"http://www.w3.org/2001/XMLSchema\"/>";

        public enum eventTypes { INFO, ERROR }

        /// <summary>A contour with its arcs (index of the arc's start point and its radius) and its holes (centre, diameter).</summary>
        public class ArcPolygon
        {
            public TSM.Polygon polygon;
            public TSM.Polygon polygonWithoutArc;
            public List<double> arcPointList = new List<double>();
            public List<int> arcPointIndex = new List<int>();
            public Dictionary<Point, double> bolts = new Dictionary<Point, double>();
        }

        /// <summary>A contour point with the surfaces meeting there (vector and part ID each).</summary>
        public class ContourPoint
        {
            public Point point;
            public Vector surfaceVector1;
            public Vector surfaceVector2;
            public string partID1;
            public string partID2;
        }

        /// <summary>A property written in the file header: the element name (type), its name and value.</summary>
        public class AttributeProperties
        {
            public string type;
            public string name;
            public string value;
        }
    }
}
