/*
 * Holds the data for one brick layer: brick and mortar sizes, the bond pattern, the small
 * end-brick lengths and shapes, outline and window polygons, bounding points, brick point lists,
 * brick names and corner indexes. Both constructors create every list empty, so callers can add to
 * them at once. The second constructor also sets the layer name. Each setter stores what it is
 * given as is, with no validation, so an instance is filled in by whatever code uses it.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using System.Collections.Generic;
using BrickPattern = TelbeTec.Layout.BrickBond;

namespace TelbeTec
{
    public class BrickLayerData
    {
        double length;
        double height;
        double mortarHeight;
        double mortarWidth;
        string material;
        double width;
        /// <summary>
        /// Alias for the bond enum, so this file can refer to it as BrickPattern.
        /// </summary>
        BrickPattern brickType;
        double leftSmallBrickLength;
        double rightSmallBrickLength;
        string layer;
        List<Polygon> shapePolygons;
        List<Polygon> windows;
        /// <summary>
        /// The constructors do not set Maximum or Minimum, so both keep their default until a
        /// caller assigns them.
        /// </summary>
        Point maximum;
        Point minimum;
        /// <summary>
        /// Nested point lists, one inner list per entry. The outer list starts empty.
        /// </summary>
        List<List<Point>> bricks;
        int leftBrickShape;
        int rightBrickShape;
        string brickName;
        string cornerBrickName;
        List<string> brickNames;
        /// <summary>
        /// This class does not tie BrickNames or CornerBrickIndexes to Bricks, and it checks
        /// neither their lengths nor their index ranges. Keeping them matched is up to the code
        /// that fills them.
        /// </summary>
        List<int> cornerBrickIndexes;

        // CTor
        public BrickLayerData()
        {
            // Lists are created here so that Add works on a new instance. Layer stays null in this
            // constructor.
            shapePolygons = new List<Polygon>();
            windows = new List<Polygon>();
            bricks = new List<List<Point>>();
            brickNames = new List<string>();
            cornerBrickIndexes = new List<int>();
        }

        // CTor
        public BrickLayerData(string layer)
        {
            shapePolygons = new List<Polygon>();
            windows = new List<Polygon>();
            bricks = new List<List<Point>>();
            brickNames = new List<string>();
            cornerBrickIndexes = new List<int>();
            // Goes through the property setter, which has the same effect as assigning the field.
            Layer = layer;
        }

        public double Length
        {
            get
            {
                return length;
            }
            set
            {
                length = value;
            }
        }

        public double Heigth
        {
            get
            {
                return height;
            }
            set
            {
                height = value;
            }
        }

        public double MortarHeight
        {
            get
            {
                return mortarHeight;
            }
            set
            {
                mortarHeight = value;
            }
        }

        public double MortarWidth
        {
            get
            {
                return mortarWidth;
            }
            set
            {
                mortarWidth = value;
            }
        }

        public string Material
        {
            get
            {
                return material;
            }
            set
            {
                material = value;
            }
        }

        public double Width
        {
            get
            {
                return width;
            }
            set
            {
                width = value;
            }
        }

        /// <summary>
        /// Internal, unlike the other members, so only code in this assembly can read or set the
        /// bond pattern.
        /// </summary>
        internal BrickPattern BrickType
        {
            get
            {
                return brickType;
            }
            set
            {
                brickType = value;
            }
        }

        public double LeftSmallBrickLength
        {
            get
            {
                return leftSmallBrickLength;
            }
            set
            {
                leftSmallBrickLength = value;
            }
        }

        public double RightSmallBrickLength
        {
            get
            {
                return rightSmallBrickLength;
            }
            set
            {
                rightSmallBrickLength = value;
            }
        }

        public string Layer
        {
            get
            {
                return layer;
            }
            set
            {
                layer = value;
            }
        }

        public List<Polygon> ShapePolygons
        {
            get
            {
                return shapePolygons;
            }
            // The setter keeps the caller's list reference rather than a copy, so later changes to
            // that list show through here. Assigning null removes the empty list made by the
            // constructor.
            set
            {
                shapePolygons = value;
            }
        }

        public List<Polygon> Windows
        {
            get
            {
                return windows;
            }
            set
            {
                windows = value;
            }
        }

        public Point Maximum
        {
            get
            {
                return maximum;
            }
            set
            {
                maximum = value;
            }
        }

        public Point Minimum
        {
            get
            {
                return minimum;
            }
            set
            {
                minimum = value;
            }
        }

        public List<List<Point>> Bricks
        {
            get
            {
                return bricks;
            }
            // As with the other list setters, the list is stored by reference, and null is
            // accepted.
            set
            {
                bricks = value;
            }
        }

        public int LeftBrickShape
        {
            get
            {
                return leftBrickShape;
            }
            set
            {
                leftBrickShape = value;
            }
        }

        public int RightBrickShape
        {
            get
            {
                return rightBrickShape;
            }
            set
            {
                rightBrickShape = value;
            }
        }

        public string BrickName
        {
            get
            {
                return brickName;
            }
            set
            {
                brickName = value;
            }
        }

        public string CornerBrickName
        {
            get
            {
                return cornerBrickName;
            }
            set
            {
                cornerBrickName = value;
            }
        }

        public List<string> BrickNames
        {
            get
            {
                return brickNames;
            }
            set
            {
                brickNames = value;
            }
        }

        public List<int> CornerBrickIndexes
        {
            get
            {
                return cornerBrickIndexes;
            }
            set
            {
                cornerBrickIndexes = value;
            }
        }
    }
}
