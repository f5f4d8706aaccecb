using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

using Point = Tekla.Structures.Geometry3d.Point;
using Line = Tekla.Structures.Geometry3d.Line;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Tekla.Structures.Model.UI;

//================================================================================
namespace CS_Steel_Frame_Export_ZALSATRO
{
    public class EnvelopePlane
    {
        public Point Origin = new Point();
        public Vector XAxis = new Vector();
        public Vector YAxis = new Vector();
        public Vector ZAxis = new Vector();
        /// <summary>
        /// vp/vq are the min/max X and vr/vs the min/max Y in plane coordinates. They start
        /// inverted so the first point compared replaces them.
        /// </summary>
        double vp = double.MaxValue, vq = double.MinValue, vr = double.MaxValue, vs = double.MinValue;
        /// <summary>
        /// Loads the beam's solid end points along the centre line of its solid
        /// </summary>
        /// <param name="beam1"></param>
        /// <param name="newBeam"></param>
        public static void GetBeamSolidCentreLines(Beam beam1, ref AlbenorBeam newBeam)
        {
            Model myModel = new Model();
            TransformationPlane oldTransPlane = myModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Tekla.Structures.Geometry3d.CoordinateSystem beamCCS = beam1.GetCoordinateSystem();
            newBeam.coordSys = beamCCS;
            EnvelopePlane StrakBeamPlane = new EnvelopePlane();

            Vector newYAxis = CrossProduct(beamCCS.AxisX, beamCCS.AxisY);
            // Make sure you get mins and max coords usingthe right transformation plane


            StrakBeamPlane.SetUCS(beam1);

            TransformationPlane theTransPlane = new TransformationPlane(beamCCS.Origin, beamCCS.AxisX, newYAxis);

            // The solid's min and max points are read in the current plane, so they must be taken
            // in the beam's own plane for X to run along the beam.
            myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(theTransPlane);
            //get beam coordinates from beam body- otherwise does not reflect mitres etc
            Solid girtSolid = beam1.GetSolid();
            Point point1 = girtSolid.MinimumPoint;
            Point point2 = girtSolid.MaximumPoint;
            // All points taken from the vertical centre line and the depth center line axises
            point1.Y = point2.Y = (point1.Y + point2.Y) / 2;
            // The plane's local Z runs along minus AxisY while StrakBeamPlane's ZAxis is plus AxisY,
            // so the sign of Z is flipped here to match it.
            point1.Z = point2.Z = -(point1.Z + point2.Z) / 2;

            // The previous plane is restored before converting, so the model's work plane is left
            // as it was found.
            bool redraw = myModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oldTransPlane);
            // StrakBeamPlane's axes come from SetUCS(beam1), whose Origin and XAxis match the
            // plane set above; this maps the local centre-line points back to world coordinates.
            newBeam.SolidStartPnt = StrakBeamPlane.Convert2WCS(point1);
            newBeam.SolidEndPnt = StrakBeamPlane.Convert2WCS(point2);
        }


        public List<Point> WCSCorners
        {
            get
            {
                Point p4 = new Point(vp, vr, 0);
                Point p5 = new Point(vq, vr, 0);
                Point p6 = new Point(vp, vs, 0);
                Point p7 = new Point(vq, vs, 0);
                List<Point> newWCSCornerList = new List<Point>();

                // need to convert UCS pnts to WCS but out the UCS class helper functions are here
                AddPoints(Origin, AddPoints(MultVector(vp, XAxis), MultVector(vr, YAxis)));
                // Corners are added in the order (min,min), (max,min), (max,max), (min,max),
                // walking round the rectangle instead of crossing it.
                newWCSCornerList.Add(Convert2WCS(p4));
                newWCSCornerList.Add(Convert2WCS(p5));
                newWCSCornerList.Add(Convert2WCS(p7));
                newWCSCornerList.Add(Convert2WCS(p6));

                return newWCSCornerList;
            }
        }
        public void ResetUCSMinMaxVals()
        {
            vp = double.MaxValue;
            vq = double.MinValue;
            vr = double.MaxValue;
            vs = double.MinValue;
        }


        public void GetUCSMinMaxCoords(Dictionary<int, AlbenorBeam> Beams)
        {
            // The extents are reset on each call, so results from an earlier set of members do not
            // carry over.
            ResetUCSMinMaxVals();
            foreach (var tablePair in Beams)
            {
                var girt = tablePair.Value;
                Point point1 = Convert2UCS(girt.SolidStartPnt);
                Point point2 = Convert2UCS(girt.SolidEndPnt);
                if (point2.X < vp) vp = point2.X;
                if (point2.Y < vr) vr = point2.Y;
                if (point2.X > vq) vq = point2.X;
                if (point2.Y > vs) vs = point2.Y;

                if (point1.X < vp) vp = point1.X;
                if (point1.Y < vr) vr = point1.Y;
                if (point1.X > vq) vq = point1.X;
                if (point1.Y > vs) vs = point1.Y;
            }
            // With every member point on one line the box has near-zero width on that axis;
            // widening by 100 keeps the outline a real rectangle instead of a degenerate one. With
            // an empty dictionary no point is read, so the extents stay at their reset extremes
            // and this check does not trigger.
            if (Math.Abs(vs - vr) < 10)
                vs += 100;
            if (Math.Abs(vq - vp) < 10)
                vq += 100;

        }

        /// <summary>
        /// Converts a WCS Point to a UCS Point
        /// </summary>
        /// <param name="Point1"></param>
        /// <returns></returns>
        public Point Convert2UCS(Point Point1)
        {
            Point newPoint = new Point();
            // Projects the offset from Origin onto each axis. This is only the inverse of
            // Convert2WCS while the axes are unit length and mutually perpendicular.
            newPoint.X = XAxis.X * (Point1.X - Origin.X) + XAxis.Y * (Point1.Y - Origin.Y) + XAxis.Z * (Point1.Z - Origin.Z);
            newPoint.Y = YAxis.X * (Point1.X - Origin.X) + YAxis.Y * (Point1.Y - Origin.Y) + YAxis.Z * (Point1.Z - Origin.Z);
            newPoint.Z = ZAxis.X * (Point1.X - Origin.X) + ZAxis.Y * (Point1.Y - Origin.Y) + ZAxis.Z * (Point1.Z - Origin.Z);
            return (newPoint);
        }

        /// <summary>
        /// Converts a UCS Point to a WCS Point
        /// </summary>
        /// <param name="Point1"></param>
        /// <returns></returns>
        public Point Convert2WCS(Point Point1)
        {
            Point newPoint = new Point();
            // Origin plus X, Y and Z scaled by the point's coordinates. Example: Origin (100,0,0),
            // XAxis (0,1,0), point (5,0,0) gives (100,5,0).
            newPoint.X = XAxis.X * Point1.X + YAxis.X * Point1.Y + ZAxis.X * Point1.Z + Origin.X;
            newPoint.Y = XAxis.Y * Point1.X + YAxis.Y * Point1.Y + ZAxis.Y * Point1.Z + Origin.Y;
            newPoint.Z = XAxis.Z * Point1.X + YAxis.Z * Point1.Y + ZAxis.Z * Point1.Z + Origin.Z;
            return (newPoint);
        }

        /// <summary>
        /// Sets up the Origin, XAxis and YAxis from the beam passed
        /// </summary>
        /// <param name="beam1"></param>
        /// <returns></returns>
        public bool SetUCS(Beam beam1)
        {
            CoordinateSystem beamCoordSys = beam1.GetCoordinateSystem();
            Origin = beamCoordSys.Origin;
            XAxis = beamCoordSys.AxisX;
            XAxis.Normalize();
            // The beam's AxisY becomes the plane normal, and YAxis is derived from X and Z so the
            // three axes form a right-handed set.
            ZAxis = beamCoordSys.AxisY;
            // ZAxis is the normal of the wall the hemp walls are rolled in a plane of the structures wall
            ZAxis.Normalize();
            YAxis = CrossProduct(XAxis, ZAxis);

            RoundAxisVectors();
            return true;
        }
        /// <summary>
        /// Sets the normal or Z axis using the albenor beam
        /// </summary>
        /// <param name="beam1"></param>
        /// <returns></returns>
        public bool SetUCS(AlbenorBeam beam1)
        {
            var beamCoordSys = beam1.coordSys;
            Origin = beamCoordSys.Origin;
            XAxis = beamCoordSys.AxisX;
            XAxis.Normalize();
            ZAxis = beamCoordSys.AxisY;
            // ZAxis is the normal of the wall the hemp walls are rolled in a plane of the structures wall
            ZAxis.Normalize();
            YAxis = CrossProduct(XAxis, ZAxis);

            RoundAxisVectors();
            return true;
        }

        /// <summary>
        /// Sets the Normal or Z Axis using the dictionary of beams passed - and the main member (passed)
        /// </summary>
        /// <param name="Beams"></param>
        /// <param name="MainMember"></param>
        /// <returns></returns>
        public bool SetUCS(Dictionary<int, AlbenorBeam> Beams, AlbenorBeam MainMember)
        {
            bool success = false;
            AlbenorBeam theBeam;
            var beamsEnum = Beams.GetEnumerator();

            #region Standard Code


            int beamCount = Beams.Count;
            int goodBeamCount = 1;
            // A single member fixes the plane from its own axes.
            if (beamCount == goodBeamCount)
            {
                beamsEnum.MoveNext();
                theBeam = beamsEnum.Current.Value;
                SetUCS(theBeam);
                success = true;
            }
            else if (Beams.Count >= 2)
            {
                // Standard Solutions begins assuming first 2 beams lowest sort then (memberbeam)
                if (MainMember != null)
                {
                    theBeam = MainMember;
                }
                else
                {
                    beamsEnum.MoveNext();
                    theBeam = beamsEnum.Current.Value;
                }
                Point Point11 = theBeam.SolidStartPnt;
                Point Point12 = theBeam.SolidEndPnt;

                // With no main member this moves to the second entry; with one it reads the first,
                // which may be the main member itself and then gets skipped by the parallel check.
                beamsEnum.MoveNext();
                var p4 = beamsEnum.Current.Value.SolidStartPnt;
                var p5 = beamsEnum.Current.Value.SolidEndPnt;

                // The midpoint of the second member gives a direction from the origin that lies
                // within the frame's plane.
                var midPnt2 = p4 + (Point)MultVector(0.5, new Vector(p5 - p4));
                Origin = Point11;
                XAxis = SubtractPoints(Point12, Point11);
                XAxis.Normalize();
                YAxis = SubtractPoints(midPnt2, Point11);
                YAxis.Normalize();
                success = true;
                // A second member parallel to the main one (same or opposite direction) gives a
                // YAxis equal to XAxis, so the cross product below would be zero. Later members
                // are tried until one gives a distinct direction.
                while (CompareVectors(XAxis, YAxis))
                {
                    if (beamsEnum.MoveNext())
                    {
                        p4 = beamsEnum.Current.Value.SolidStartPnt;
                        p5 = beamsEnum.Current.Value.SolidEndPnt;
                        midPnt2 = p4 + (Point)MultVector(0.5, new Vector(p5 - p4));
                        YAxis = SubtractPoints(midPnt2, Point11);
                        YAxis.Normalize();
                    }
                    else
                    {
                        // Every member is parallel to the main one, so no plane can be found from
                        // them; the main member's own axes are used instead.
                        success = false;
                        break;
                    }
                }
                if (success)
                {
                    ZAxis = CrossProduct(XAxis, YAxis);
                    ZAxis.Normalize();
                    // YAxis is rebuilt from Z and X so the three axes are mutually perpendicular.
                    // The midpoint direction is only roughly at right angles to XAxis.
                    YAxis = CrossProduct(ZAxis, XAxis);
                    YAxis.Normalize();
                }
                else
                {
                    // Set UCS from the main beam
                    SetUCS(theBeam);
                    success = true;
                }
            }
            #endregion
            // Rounding happens after every path, so near-zero components become exact zeros for
            // later comparisons.
            RoundAxisVectors();
            return success;
        }

        /// <summary>
        /// Rounds the U. V. and W axis for easy 0,0,0 comparisons
        /// </summary>
        public void RoundAxisVectors()
        {
            // Components under 0.0001 are set to zero. Example: (0.99999, 0.00003, 0) becomes
            // (0.99999, 0, 0); the vector is not renormalised.
            if (Math.Abs(XAxis.X) < 0.0001) XAxis.X = 0;
            if (Math.Abs(XAxis.Y) < 0.0001) XAxis.Y = 0;
            if (Math.Abs(XAxis.Z) < 0.0001) XAxis.Z = 0;
            if (Math.Abs(YAxis.X) < 0.0001) YAxis.X = 0;
            if (Math.Abs(YAxis.Y) < 0.0001) YAxis.Y = 0;
            if (Math.Abs(YAxis.Z) < 0.0001) YAxis.Z = 0;
            if (Math.Abs(ZAxis.X) < 0.0001) ZAxis.X = 0;
            if (Math.Abs(ZAxis.Y) < 0.0001) ZAxis.Y = 0;
            if (Math.Abs(ZAxis.Z) < 0.0001) ZAxis.Z = 0;
        }

        /// <summary>
        /// Vector product of 2 vectors - returns a vector
        /// </summary>
        /// <param name="Vec1"></param>
        /// <param name="Vec2"></param>
        /// <returns>New Vector</returns>
        public static Vector CrossProduct(Vector Vec1, Vector Vec2)
        {
            Vector Vec3 = new Vector();
            Vec3.X = Vec1.Y * Vec2.Z - Vec1.Z * Vec2.Y;
            Vec3.Y = Vec1.Z * Vec2.X - Vec1.X * Vec2.Z;
            Vec3.Z = Vec1.X * Vec2.Y - Vec1.Y * Vec2.X;
            return Vec3;
        }

        /// <summary>
        /// Compares the x & y axis vectors of 2 beams for parallel vector comparison
        /// </summary>
        /// <param name="Vect1"></param>
        /// <param name="Vect2"></param>
        /// <returns>same, true or false</returns>
        public bool CompareVectors(Vector Vect1, Vector Vect2)
        {
            bool same = false;
            // Components are compared with a 0.0001 tolerance, so this only detects parallel unit
            // vectors; vectors of different lengths never match.
            if (Math.Abs(Vect1.X - Vect2.X) < 0.0001 && Math.Abs(Vect1.Y - Vect2.Y) < 0.0001 && Math.Abs(Vect1.Z - Vect2.Z) < 0.0001)
            {
                same = true;
            }
            // check for opposite vectors
            else if (Math.Abs(Vect1.X + Vect2.X) < 0.0001 && Math.Abs(Vect1.Y + Vect2.Y) < 0.0001 && Math.Abs(Vect1.Z + Vect2.Z) < 0.0001)
            {
                same = true;
            }

            return same;
        }

        public Vector SubtractPoints(Point Point1, Point Point2)
        {
            Vector newVec = new Vector();
            newVec.X = Point1.X - Point2.X;
            newVec.Y = Point1.Y - Point2.Y;
            newVec.Z = Point1.Z - Point2.Z;
            return newVec;
        }

        public Vector AddPoints(Point Point1, Point Point2)
        {
            Vector newVec = new Vector();
            newVec.X = Point1.X + Point2.X;
            newVec.Y = Point1.Y + Point2.Y;
            newVec.Z = Point1.Z + Point2.Z;
            return newVec;
        }

        public Point AddVector(Point Point1, Vector Vec1)
        {
            Point newPoint = new Point();
            newPoint.X = Point1.X + Vec1.X;
            newPoint.Y = Point1.Y + Vec1.Y;
            newPoint.Z = Point1.Z + Vec1.Z;
            return newPoint;
        }

        public Vector MultVector(double mult, Vector Vec1)
        {
            Vector newVec = new Vector();
            newVec.X = Vec1.X * mult;
            newVec.Y = Vec1.Y * mult;
            newVec.Z = Vec1.Z * mult;
            return newVec;
        }
    }
}
