/*
 * Builds two SetPlane work planes for a wall part. The first follows the part's own X axis. The
 * second is flipped, then refined by part type, by user properties and by brick direction.
 * CreateWallPlane drives the flow: ApplyVerticalAxis handles columns; GetRootAssembly,
 * ApplyUserProperties and TryParsePoint handle contour plates; ComputeBrickCoordinateSystem runs
 * last. ComputeBrickCoordinateSystem also changes the shared brickDirection, wallSide, FaceIndex
 * and structuresData.BrickPosition fields.
 */
namespace TelbeTec
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Windows.Forms;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;
    using pelnovel;
    using Tekla.Structures.Model.Operations;

    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Returns the plane begun with the part-aligned system, and hands back through setPlane
        /// the plane begun with the flipped, refined system; both are still begun on return.
        /// </summary>
        private SetPlane CreateWallPlane(Part _part, out SetPlane setPlane)
        {
            Point point = _part.GetCoordinateSystem().Origin;
            Vector vector;
            Vector vector2;
            vector = _part.GetCoordinateSystem().AxisX;
            vector2 = _part.GetCoordinateSystem().AxisY;

            vector.Normalize();
            vector2.Normalize();
            // Y cross X is the negative of the part's local Z, so this system keeps the part's X
            // and turns its Z into -Y.
            Vector vector_YAxis = vector2.Cross(vector);
            Vector vector_XAxis = vector;
            Point point_Origin = point;
            CoordinateSystem Local_CoordSystem1 = new CoordinateSystem();
            Local_CoordSystem1.Origin = point_Origin;
            Local_CoordSystem1.AxisX = vector_XAxis;
            Local_CoordSystem1.AxisY = vector_YAxis;

            SetPlane copyPlane = new SetPlane(model);
            AddPlanePoints(copyPlane);
            copyPlane.Begin(Local_CoordSystem1);

            // The solid is read after copyPlane has begun, and its MaximumPoint.X sets the second
            // origin below.
            Solid solid = _part.GetSolid();

            point = _part.GetCoordinateSystem().Origin;
            vector = _part.GetCoordinateSystem().AxisX;
            vector2 = _part.GetCoordinateSystem().AxisY;
            // Reversing X makes Y cross X point along the part's positive Z, so the second system
            // faces the opposite side.
            vector = vector * -1;
            vector_YAxis = vector2.Cross(vector);
            vector_XAxis = vector;

            // Only X of the origin is replaced; e.g. origin (0, 0, 0) with solid maximum X 2400
            // gives (2400, 0, 0).
            point.X = solid.MaximumPoint.X;

            CoordinateSystem Local_CoordSystem2 = new CoordinateSystem();
            Local_CoordSystem2.Origin = point;
            Local_CoordSystem2.AxisX = vector_XAxis;
            Local_CoordSystem2.AxisY = vector_YAxis;
            setPlane = new SetPlane(model);
            // Unlike copyPlane, these points are added with no Begin/End pair around them.
            setPlane.AddPoints(new[]{referencePoint,endPoint});

            if ((_part as Beam) != null)
            {
                Beam part2 = _part as Beam;
                if (part2.Type == Beam.BeamTypeEnum.COLUMN)
                {
                    Local_CoordSystem2 = ApplyVerticalAxis(Local_CoordSystem2);
                }
            }

            else if ((_part as ContourPlate) != null)
            {
                Hashtable ht = new Hashtable();
                ModelObject mo = GetRootAssembly(_part);
                mo.Select();
                if (mo.GetAllUserProperties(ref ht))
                {
                    ApplyUserProperties(ref Local_CoordSystem2, ht);
                }
            }

            // Runs for every part type and always replaces the origin; it replaces the axes only
            // when brickDirection is negative.
            Local_CoordSystem2 = ComputeBrickCoordinateSystem(Local_CoordSystem2, _part);
            
            setPlane.Begin(Local_CoordSystem2);

            return copyPlane;
        }

        /// <summary>
        /// Walks up GetAssembly until it returns null and returns the last non-null assembly; the
        /// part must belong to an assembly, because a null first result is dereferenced.
        /// </summary>
        private static ModelObject GetRootAssembly(Part cf)
        {
            Assembly assembly = cf.GetAssembly();
            Assembly assm;
            do
            {
                assm = assembly;
                assembly = assm.GetAssembly();
            } while (assembly != null);
            return assm;
        }

        /// <summary>
        /// csRef is replaced only when both keys exist and both values parse; otherwise it stays as
        /// it was.
        /// </summary>
        private void ApplyUserProperties(ref CoordinateSystem csRef, Hashtable ht)
        {
            if (ht.ContainsKey(ResourceStringLoader.LookUpString(20517)))
            {
                if (ht.ContainsKey(ResourceStringLoader.LookUpString(20563)))
                {
                    Point p1 = new Point();
                    Point p2 = new Point();
                    bool success = TryParsePoint(ht[ResourceStringLoader.LookUpString(20517)].ToString(), p1);
                    success &= TryParsePoint(ht[ResourceStringLoader.LookUpString(20563)].ToString(), p2);
                    if (success)
                    {
                        SetPlane sp = new SetPlane(model);
                        sp.Begin();
                        sp.AddPoints(new[]{p1,p2});
                        sp.End();
                        // The axis is read after End and points from p2 to p1; e.g. p1 (1000, 0,
                        // 0) and p2 (0, 0, 0) give X (1000, 0, 0) with origin p2.
                        Vector xAxis = new Vector(p1-p2);
                    
                        csRef = new CoordinateSystem(p2, xAxis, new CoordinateSystem().AxisY);
                    }
                }
            }
        }

        /// <summary>
        /// Needs exactly three semicolon-separated numbers in invariant culture, e.g.
        /// "100.5;0;-20". Coordinates are written one at a time, so a failure on Y or Z leaves the
        /// earlier ones changed.
        /// </summary>
        private static bool TryParsePoint(string csVal, Point pVal)
        {
            string InputVal = csVal;
            string[] InValArray = InputVal.Split(new char[] { ';' });
            bool YesNo = InValArray.Length == 3;
            if (InValArray.Length == 3)
            {
                double ConvertRes = 0.0;
                CultureInfo provider = CultureInfo.InvariantCulture;
                NumberStyles styles = NumberStyles.Float;
                YesNo = YesNo && double.TryParse(InValArray[0], styles, provider, out ConvertRes);
                if (YesNo)
                {
                    pVal.X = ConvertRes;
                    YesNo = YesNo && double.TryParse(InValArray[1], styles, provider, out ConvertRes);
                }
                if (YesNo)
                {
                    pVal.Y = ConvertRes;
                    YesNo = YesNo && double.TryParse(InValArray[2], styles, provider, out ConvertRes);
                }
                if (YesNo)
                {
                    pVal.Z = ConvertRes;
                }
            }
            return YesNo;
        }

        private void AddPlanePoints(SetPlane copyPlane)
        {
            copyPlane.Begin();
            copyPlane.AddPoints(new[]{referencePoint,endPoint});
            copyPlane.End();
        }

        /// <summary>
        /// Mutates and returns c1. With a negative brickDirection the origin is (max X, min Y, min
        /// Z) of the solid; otherwise it is (min X, max Y, min Z). E.g. max (500, 300, 200) and min
        /// (0, 0, 0) give (500, 0, 0) or (0, 300, 0).
        /// </summary>
        private CoordinateSystem ComputeBrickCoordinateSystem(CoordinateSystem c1, Part p1)
        {
            SetPlane setPlane = new SetPlane(model);

            Point pOrigin = null, p12 = null, p1s = null, point4 = null;
            setPlane.Begin(c1);
            Point point = p1.GetSolid().MaximumPoint; 
            Point point2 = p1.GetSolid().MinimumPoint;
            if (brickDirection < 0)
            {
                pOrigin = new Point(point.X, point2.Y, point2.Z);
                point4 = new Point(0.0, 0.0, 0.0);
                p12 = new Point(-1000.0, 0.0, 0.0);
                p1s = new Point(0.0, -1000.0, 0.0);
                // The helper points pass through the plane with pOrigin, and the new axes are read
                // from their values after End.
                setPlane.AddPoints(new[]{p12,p1s,point4});
            }
            else
            {
                pOrigin = new Point(point2.X, point.Y, point2.Z);
            }

            setPlane.AddPoints(new[]{pOrigin});
            setPlane.End();

            c1.Origin = pOrigin;
            if (brickDirection < 0)
            {
                Vector vector = new Vector(p12 - point4);
                Vector vector2 = new Vector(p1s - point4);
                c1.AxisX = vector;
                c1.AxisY = vector2;

                // brickDirection is reset to 1, so a later call takes the other branch unless the
                // field is set negative again.
                brickDirection = 1;
                structuresData.BrickPosition = 0;
                wallSide = 0;
                FaceIndex = 1;
            }
            else
            {
                FaceIndex = -1;
            }

            return c1;
        }

        /// <summary>
        /// Mutates and returns A_0: X becomes the vector between two points 1000 apart along Z,
        /// read after they pass through a plane begun with A_0; Y is kept.
        /// </summary>
        private CoordinateSystem ApplyVerticalAxis(CoordinateSystem A_0)
        {
            SetPlane planeCopy = new SetPlane(model);
            planeCopy.Begin(A_0);
            Point p1 = new Point(0.0, 0.0, 0.0);
            Point p2 = new Point(0.0, 0.0, 1000.0);

            planeCopy.AddPoints(new[]{p1,p2});
            planeCopy.End();

            Vector vector = new Vector(p2 - p1);
            A_0.AxisX = vector;

            return A_0;
        }

        /// <summary>
        /// Counts exact matches, e.g. "1;2;3" with ';' gives 2; an empty string gives 0.
        /// </summary>
        private static int CountChar(string strText, char ch)
        {
            int num = 0;
            foreach (char ch2 in strText)
            {
                if (ch == ch2)
                {
                    num = num + 1;
                }
            }
            return num;
        }
    }
}
