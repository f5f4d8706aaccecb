#region Using directives

using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures;
using pelnovel;

#endregion

namespace CS_Saw_And_Bevel_Angles_To_UDA
{
    /// <summary>
    /// Works out saw (S…) and bevel (B…) angles and edge lengths (YL…) for one part. Values stay as
    /// set by the last GetAllPartCutAngles call until the next call resets them.
    /// </summary>
    public class CutAngles
    {
        /// <summary>
        /// END and START are both returned by the direction checks and compared against them. Only
        /// their being different matters; the values themselves carry no meaning.
        /// </summary>
        private const int START = 2;
        private const int END = 1;

        private const int LEFT = 1;
        private const int RIGHT = 2;

        /// <summary>
        /// These flags record which edge length a top or bottom bevel has already written during
        /// the current call. They let a later cut leave that length alone.
        /// </summary>
        private bool yl3edgeSet = false;
        private bool yl1edgeSet = false;

        private bool yl2edgeSet = false;
        private bool yl4edgeSet = false;

        /// <summary>
        /// Every angle is in degrees. 90 means a square cut, and it is also the value that stays
        /// when no cut touches that edge.
        /// </summary>
        public double S1P3 { get; private set; }
        public double S2P1 { get; private set; }
        public double B1P3 { get; private set; }
        public double B2P1 { get; private set; }

        public double S2P3 { get; private set; }
        public double S1P1 { get; private set; }
        public double B2P3 { get; private set; }
        public double B1P1 { get; private set; }

        public double S1P4 { get; private set; }
        public double S2P2 { get; private set; }
        public double B1P4 { get; private set; }
        public double B2P2 { get; private set; }

        public double S2P4 { get; private set; }
        public double S1P2 { get; private set; }
        public double B2P4 { get; private set; }
        public double B1P2 { get; private set; }

        public double YL1 { get; private set; }
        public double YL2 { get; private set; }
        public double YL3 { get; private set; }
        public double YL4 { get; private set; }


        /// <summary>
        /// Perform checking process between each Polygon of solid and LocalX & LocalY axis for all object's child.
        /// </summary>
        /// <param name="selectedPart"> It used to represent selected Part. </param>
        public void GetAllPartCutAngles(Part selectedPart)
        {
            //Set all part angle to 90 degree.
            S1P4 = 90;
            // Every field is reset at the start of each call, so one instance can be reused for
            // several parts without values leaking between them.
            B1P4 = 90;
            S2P4 = 90;
            S2P2 = 90;
            B2P2 = 90;
            B2P4 = 90;
            S1P2 = 90;
            B1P2 = 90;
            S1P3 = 90;
            B1P3 = 90;
            S2P3 = 90;
            B2P3 = 90;
            S2P1 = 90;
            B2P1 = 90;
            S1P1 = 90;
            B1P1 = 90;

            // The flags are reset together with the lengths they guard. Otherwise edges set for an
            // earlier part would block updates for this one.
            yl3edgeSet = false;
            yl1edgeSet = false;
            yl2edgeSet = false;
            yl4edgeSet = false;

            // The part's own coordinate system is made current before reading the solid, so maxp
            // and minp are local extents. Local Z is the edge height.
            SetPlane setAxis = new SetPlane(new Model());
            setAxis.Begin(selectedPart.GetCoordinateSystem());
            Solid solidA = selectedPart.GetSolid();
            Point maxp = new Point(solidA.MaximumPoint);
            Point minp = new Point(solidA.MinimumPoint);

            //Assign each side edge of part's beam length in case of a Tapered beam or single angle and no bevel angle on top or bottom.
            YL1 = maxp.Z - minp.Z;
            YL2 = maxp.Z - minp.Z;
            YL3 = 0;
            YL4 = 0;

            // Loop checking process: between each Fitting's Polygon and local X, Y axis.
            // Get selected part's child and it properties.
            ModelObjectEnumerator enumerator = selectedPart.GetChildren();
            enumerator.GetSize();

            // Get raw solid (without cuts and fittings) and its properties.
            Solid AllBooleanSolid = selectedPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
            // The raw solid ignores cuts and fittings. Its box therefore still reaches the uncut
            // ends, and the intersection planes are built from that box.
            Point maxPoint = AllBooleanSolid.MaximumPoint;
            Point minPoint = AllBooleanSolid.MinimumPoint;

            // These flags live across all children. Only the first cut handled at each end may
            // copy its angles to the opposite edge, and later cuts at that end no longer do.
            bool rightHasFittingsOrCutPlanes = false;
            bool leftHasFittingsOrCutPlanes = false;

            while (enumerator.MoveNext())
            {
                ModelObject modelObject = enumerator.Current;
                if (modelObject is Fitting || modelObject is CutPlane || modelObject is BooleanPart)
                {
                    CoordinateSystem plane;
                    if (modelObject.GetType() == typeof(Fitting))
                    {
                        //Get Fitting coordinate system.
                        Fitting fitting = modelObject as Fitting;
                        plane = new CoordinateSystem(fitting.Plane.Origin, fitting.Plane.AxisX, fitting.Plane.AxisY);
                    }
                    else if (modelObject.GetType() == typeof(CutPlane))
                    {
                        //Get CutPlane coordinate system.
                        CutPlane cutPlane = modelObject as CutPlane;
                        plane = new CoordinateSystem(cutPlane.Plane.Origin, cutPlane.Plane.AxisX, cutPlane.Plane.AxisY);
                    }
                    else
                    {
                        //Get BooleanCut coordinate system.
                        BeamSectionAnalyzer analyzer = new BeamSectionAnalyzer();

                        //Get PolygonList: the part's cut faces that lie within this boolean part's box.
                        Solid booleanSolid = (modelObject as BooleanPart).OperativePart.GetSolid();
                        List<Tekla.Structures.Model.Polygon> facePolygons = analyzer.CollectFacePolygons(solidA.GetFaceEnumerator());
                        List<Tekla.Structures.Model.Polygon> booleansPolygonList = analyzer.FilterExposedPolygons(facePolygons, selectedPart).FindAll(polygon => polygon.Points.Cast<Point>().All(p =>
                            Compare.IN(p.X, booleanSolid.MinimumPoint.X, booleanSolid.MaximumPoint.X) && Compare.IN(p.Y, booleanSolid.MinimumPoint.Y, booleanSolid.MaximumPoint.Y) && Compare.IN(p.Z, booleanSolid.MinimumPoint.Z, booleanSolid.MaximumPoint.Z)));

                        //Get Plane.
                        if (booleansPolygonList.Count == 1)
                        {
                            plane = analyzer.BuildCoordinateSystem(booleansPolygonList[0]);
                        }
                        else
                        {
                            // When the boolean part does not yield exactly one exposed face, a
                            // default coordinate system is used instead. Whether the part is
                            // processed then depends only on that plane's normal.
                            plane = new CoordinateSystem();

                        }
                    }


                    GeometricPlane geoPlane = new GeometricPlane(plane);
                    geoPlane.Normal.Normalize();

                    // Only planes whose normal has a local X component are handled. Such a plane
                    // crosses the part's length, so it can shape an end. Planes parallel to the
                    // length axis are skipped.
                    if (Compare.NZ(geoPlane.Normal.X))
                    {
                        SetPlane testSetPlane = new SetPlane(new Model());
                        testSetPlane.AddPoints(new Point[] { maxPoint, minPoint, maxp, minp });
                        testSetPlane.Begin(plane);

                        //Check opposite direction.
                        int oppositeStatus = Check_Direction_Of_Object(selectedPart);

                        // Top and bottom bevel is computed first because it writes YL1..YL4. The
                        // side step then reads those lengths to decide whether to mirror angles
                        // onto the opposite edge, so swapping these two calls changes the result.
                        Check_If_Top_Bottom_Is_Bevel_Angle(selectedPart, oppositeStatus, maxp, minp);
                        Assign_Both_Sides_Bevel_Angle(selectedPart, oppositeStatus, maxPoint, minPoint, ref rightHasFittingsOrCutPlanes, ref leftHasFittingsOrCutPlanes);
                        testSetPlane.End();

                    }
                }

            }

            setAxis.End();
        }

        /// <summary>
        /// Calculate and assign bevel angle on top and bottom when the part has bevel on the top or bottom or both.
        /// </summary>
        /// <param name="selectedPart"> It used to represent selected Part. </param>
        /// <param name="opposite_Status">It used to indicate that the respective value will be assign left side or right side.</param>
        /// <param name="maxp">It used to represent maximum point.</param>
        /// <param name="minp">It used to represent minimum point.</param>
        private void Check_If_Top_Bottom_Is_Bevel_Angle(Part selectedPart, int opposite_Status, Point maxp, Point minp)
        {
            #region VARIABLE
            Point vCOO = new Point();
            Point vpX = new Point(100, 0, 0);
            Point py0Z100 = new Point(0, 100, 0);

            //Modeling For Local Space.
            SetPlane axisPlane = new SetPlane(new Model());
            // The points are registered with the SetPlane so they follow the plane change made by
            // Begin.
            axisPlane.AddPoints(new Point[] { vCOO, vpX, py0Z100, minp, maxp });
            axisPlane.Begin(selectedPart.GetCoordinateSystem());

            //Create Plane : Normal from vector v3000, v0300, v0003
            Vector plane_Vx_VyZ0_Vz0_Normal = new Vector((vpX - vCOO));
            Vector plane_Vy_VxZ0_Vz0_Normal = new Vector((py0Z100 - vCOO));
            // This plane holds the local X and Y directions, i.e. Z = 0 in local space. The lines
            // below are where it meets planes through the box corners.
            GeometricPlane plane_Vx_VyZ0_Vz0 = new GeometricPlane(vCOO, plane_Vx_VyZ0_Vz0_Normal, plane_Vy_VxZ0_Vz0_Normal);
            plane_Vx_VyZ0_Vz0.Normal.Normalize(1);

            Point laVy0 = null;
            Point laVz0 = null;

            //Generate Global vector3000, vector0300, vector0030.
            Vector v3000 = new Vector(100.0, 0.0, 0.0);
            Vector v0300 = new Vector(0.0, 100.0, 0.0);
            Vector v0030 = new Vector(0.0, 0.0, 100.0);

            //Create plane from maxp(A) and minp(B).
            GeometricPlane plane2 = new GeometricPlane(maxp, v3000, v0030);
            GeometricPlane plane1 = new GeometricPlane(minp, v3000, v0030);

            // l1 passes through the maximum corner and l2 through the minimum corner. A null line
            // means the planes are parallel, and the whole bevel step is then skipped.
            Line l1 = Intersection.PlaneToPlane(plane_Vx_VyZ0_Vz0, plane2);
            Line l2 = Intersection.PlaneToPlane(plane_Vx_VyZ0_Vz0, plane1);

            //Set true/false on AABB.
            AABB firstBoundingBox = new AABB(minp, maxp);

            //Moved outside to indicate which value will go right or left.
            bool truefalse = false;
            // These stay null if any step inside the try fails. In that case no edge length
            // changes.
            Point projected_A = null, projected_B = null;
            double bevelHEdge;

            if (l2 != null)
            {
                try
                {
                    GeometricPlane plane3 = new GeometricPlane(maxp, v3000, v0300);
                    GeometricPlane plane4 = new GeometricPlane(minp, v3000, v0300);
                    GeometricPlane plane5 = new GeometricPlane(minp, v0030, v0300);
                    GeometricPlane plane6 = new GeometricPlane(maxp, v0030, v0300);

                    projected_A = Intersection.LineToPlane(l2, plane4);
                    projected_B = Intersection.LineToPlane(l2, plane3);

                    laVy0 = Intersection.LineToPlane(l1, plane4);
                    laVz0 = Intersection.LineToPlane(l1, plane3);
                    Point projected_D = Intersection.LineToPlane(l1, plane3);

                    //Check if top side left or right.
                    truefalse = !(Check_Opposite_Direction_And_Control_Top_Step(projected_A, projected_B, projected_D, opposite_Status) == 1);

                    //Control Top Arrows Step.
                    if (!firstBoundingBox.IsInside(projected_A))
                    {
                        projected_A = null;
                    }
                    if (!firstBoundingBox.IsInside(projected_B))
                    {
                        projected_B = null;
                    }

                    if (projected_A == null)
                    {
                        if (opposite_Status == END)
                        {
                            projected_A = Intersection.LineToPlane(l2, plane6);
                            laVy0 = Intersection.LineToPlane(l1, plane6);
                        }
                        else
                        {
                            projected_A = Intersection.LineToPlane(l2, plane5);
                            laVy0 = Intersection.LineToPlane(l1, plane5);
                        }
                    }

                    if (projected_B == null)
                    {
                        if (opposite_Status == END)
                        {
                            projected_B = Intersection.LineToPlane(l2, plane6);
                            laVz0 = Intersection.LineToPlane(l1, plane6);
                        }
                        else
                        {
                            projected_B = Intersection.LineToPlane(l2, plane5);
                            laVz0 = Intersection.LineToPlane(l1, plane5);
                        }
                    }

                    //Compare to get smaller thichness value.
                    double compareThickness = Math.Abs(projected_A.Z - projected_B.Z);
                    // Of the two candidate pairs, the one with the smaller Z span wins. For
                    // example, spans of 120 and 80 give 80 as the bevel edge.
                    if (Compare.LT(Math.Abs(laVy0.Z - laVz0.Z), compareThickness))
                    {
                        projected_A = laVy0;
                        projected_B = laVz0;

                    }
                }
                catch (Exception)
                { }
            }

            if ((projected_A != null) && (projected_B != null))
            {
                //Calculate real bevel H edge value.
                bevelHEdge = Math.Abs(projected_A.Z - projected_B.Z);
                // currentYL is the full height of the cut solid. The two edges at one end share
                // it: the bevel edge takes bevelHEdge and the other takes the rest. For example,
                // 300 and 80 give 80 and 220.
                double currentYL = maxp.Z - minp.Z;

                if (opposite_Status == END)
                {
                    if (truefalse) //Right
                    {
                        YL2 = bevelHEdge;
                        // The complementary edge is rewritten only if nothing has set it yet, or
                        // if it still equals the full height. A bevel already recorded for it is
                        // therefore kept.
                        if (!yl4edgeSet || Compare.EQ(YL4, currentYL))
                        {
                            YL4 = currentYL - bevelHEdge;
                        }
                        yl2edgeSet = true;
                    }
                    else //Left
                    {
                        YL4 = bevelHEdge;
                        if (!yl2edgeSet || Compare.EQ(YL2, currentYL))
                        {
                            YL2 = currentYL - bevelHEdge;
                        }
                        yl4edgeSet = true;
                    }
                }
                else
                {
                    if (truefalse) //Right
                    {
                        YL1 = bevelHEdge;
                        if (!yl3edgeSet || Compare.EQ(YL3, currentYL))
                        {
                            YL3 = currentYL - bevelHEdge;
                        }
                        yl1edgeSet = true;
                    }
                    else
                    {
                        YL3 = bevelHEdge;
                        if (!yl1edgeSet || Compare.EQ(YL1, currentYL))
                        {
                            YL1 = currentYL - bevelHEdge;
                        }
                        yl3edgeSet = true;
                    }
                }
            }
            axisPlane.End();

            #endregion
        }

        /// <summary>
        /// Calculate and assign bevel angle on left and right.
        /// </summary>
        /// <param name="selectedPart"> It used to represent selected Part. </param>
        /// <param name="opposite_Status">It used to indicate that the respective value will be assign left side or right side.</param>
        /// <param name="maxPoint">It used to represent maximum point which include booleanpart.</param>
        /// <param name="minPoint">It used to represent minimum point which include booleanpart.</param>
        private void Assign_Both_Sides_Bevel_Angle(Part selectedPart, int opposite_Status, Point maxPoint, Point minPoint, ref bool rightHasFittingsOrCutPlanes, ref bool leftHasFittingsOrCutPlanes)
        {
            #region VARIABLE
            Point vCOO = new Point();
            Point vpX = new Point(100, 0, 0);
            Point py0Z100 = new Point(0, 100, 0);

            //Modeling For Local Space.
            SetPlane axisPlane = new SetPlane(new Model());
            axisPlane.AddPoints(new Point[] { vCOO, vpX, py0Z100, minPoint, maxPoint });
            axisPlane.Begin(selectedPart.GetCoordinateSystem());

            //Create Plane : Normal from vector v3000, v0300, v0003.
            Vector plane_Vx_VyZ0_Vz0_Normal = new Vector((vpX - vCOO));
            Vector plane_Vy_VxZ0_Vz0_Normal = new Vector((py0Z100 - vCOO));
            GeometricPlane plane_Vx_VyZ0_Vz0 = new GeometricPlane(vCOO, plane_Vx_VyZ0_Vz0_Normal, plane_Vy_VxZ0_Vz0_Normal);
            plane_Vx_VyZ0_Vz0.Normal.Normalize(1);

            Point vector_Subtract_0000_3000 = null, vector_Subtract_0000_0300 = null, laniv = null, lanva = null;

            //Generate Global vector3000, vector0300, vector0030.
            Vector v3000 = new Vector(100.0, 0.0, 0.0);
            Vector v0300 = new Vector(0.0, 100.0, 0.0);
            Vector v0030 = new Vector(0.0, 0.0, 100.0);

            //Create plane from maxp(A) and minp(B).
            GeometricPlane plane8 = new GeometricPlane(maxPoint, v3000, v0030);
            GeometricPlane plane7 = new GeometricPlane(minPoint, v3000, v0030);

            // The names are kept as they stand. One line runs through maxPoint and the other
            // through minPoint, with both lying in the local XY plane.
            Line line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis =
                Intersection.PlaneToPlane(plane_Vx_VyZ0_Vz0, plane8);

            Line line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis =
                Intersection.PlaneToPlane(plane_Vx_VyZ0_Vz0, plane7);

            if (line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis != null &&
                line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis != null)
            {
                try
                {
                    //Global : Originate Point supposed it is max or min(A)   Property(Direction) : X and Z.
                    GeometricPlane plane77 = new GeometricPlane(maxPoint, v3000, v0300);

                    //Global : Originate Point supposed it is min(B)   Property(Direction) : X and Z.
                    GeometricPlane plane99 = new GeometricPlane(minPoint, v3000, v0300);

                    //Create Plane2 -> Origin: 0, 0, Y(AABB.minPoint.Y).
                    GeometricPlane plane22 = new GeometricPlane(minPoint, v0030, v0300);

                    //Create Plane1 -> Origin: 0, 0, Y(AABB.maxPoint.Y).
                    GeometricPlane plane11 = new GeometricPlane(maxPoint, v0030, v0300);

                    //Assign_Values.
                    vector_Subtract_0000_3000 = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis, plane99);
                    vector_Subtract_0000_0300 = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis, plane99);
                    laniv = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis, plane77);
                    lanva = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis, plane77);

                    //Assign and overwrite the below value when value is null(Because the front side out of reach).
                    if (vector_Subtract_0000_3000 == null)
                        vector_Subtract_0000_3000 = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis, plane11);

                    if (vector_Subtract_0000_0300 == null)
                        vector_Subtract_0000_0300 = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis, plane11);

                    if (laniv == null)
                        laniv = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_X_Axis, plane22);

                    if (lanva == null)
                        lanva = Intersection.LineToPlane(line_Point_Intersecting_With_Vx_VyZ0_Vz0_And_Plane7_8_Normal_Y_Axis, plane22);
                }
                catch (Exception)
                {
                }
            }

            // Without all three points no angle can be formed, and the defaults of 90 or the
            // earlier values remain.
            if (laniv != null && vector_Subtract_0000_3000 != null && lanva != null)
            {
                //- Transform : Boolean Polygon(translate matrix) into global coordinate : every Angles.
                // Transform 0,0,0 and (0,0,0) + X-axis property (BASED ON local coordinate).
                //Build Vector

                Vector smvx = new Vector(vector_Subtract_0000_3000 - laniv);
                Vector v000m1000 = new Vector(100, 0, 100);
                // This projects the edge direction into the plane spanned with the diagonal (100,
                // 0, 100). Its sign is fixed just below.
                Vector result_Vector_ProJected = Geo.GetNormalVectorInPlane(smvx, v000m1000);

                //Rotation vector.
                Vector smvy = new Vector(lanva - laniv).GetNormal();
                Vector trvector = Geo.GetNormalVectorInPlane(smvx, smvy);

                //Top Arrows.
                if (Compare.GT(result_Vector_ProJected.X, 0) && opposite_Status == END)
                {
                    result_Vector_ProJected *= -1;
                }
                else if (Compare.LT(result_Vector_ProJected.X, 0) && opposite_Status == START)
                {
                    result_Vector_ProJected *= -1;
                }

                // toXZ is the saw angle in degrees between local X and the cut edge.
                double toXZ = VectorToDegrees(v3000.GetAngleBetween(smvx));

                // This gives a value from 0 to 360. See Get_Projected_Angle for the sign rule.
                double local_Angle = Get_Projected_Angle(trvector, result_Vector_ProJected);

                // This is the full height of the raw, uncut solid. Comparing an edge length
                // against it shows that edge was not shortened by a top or bottom bevel.
                double yl3andyl4 = maxPoint.Z - minPoint.Z;

                //Assign to corresponding axes.
                if (opposite_Status == END)
                {
                    // At END the angle is measured from the opposite direction, so it is mirrored.
                    // For example, 60 becomes 120.
                    toXZ = 180 - toXZ;
                    if (Check_Opposite_Direction_And_Control_Top_Step(laniv, vector_Subtract_0000_3000, vector_Subtract_0000_0300, opposite_Status) == 1)
                    {
                        S1P4 = toXZ;
                        B1P4 = local_Angle;

                        // The opposite face gets the supplement. For example, a saw angle of 70
                        // gives 110 there.
                        S2P4 = 180 - toXZ;
                        B2P4 = 180 - local_Angle;
                        // The angle is copied to the other edge of this end only for the first cut
                        // at this end, and only if that edge still spans the full height, meaning
                        // no bevel split it.
                        if (!leftHasFittingsOrCutPlanes)
                        {
                            if (Compare.EQ(YL4, yl3andyl4))
                            {
                                S2P2 = toXZ;
                                B2P2 = local_Angle;

                                S1P2 = 180 - toXZ;
                                B1P2 = 180 - local_Angle;
                            }
                        }
                    }
                    else
                    {
                        S2P2 = toXZ;
                        B2P2 = local_Angle;

                        S1P2 = 180 - toXZ;
                        B1P2 = 180 - local_Angle;
                        if (!leftHasFittingsOrCutPlanes)
                        {
                            if (Compare.EQ(YL2, yl3andyl4))
                            {
                                S1P4 = toXZ;
                                B1P4 = local_Angle;

                                S2P4 = 180 - toXZ;
                                B2P4 = 180 - local_Angle;
                            }
                        }
                    }
                    // This is set after the first cut at an end, so later cuts at that end no
                    // longer copy angles across.
                    leftHasFittingsOrCutPlanes = true;
                }
                else
                {
                    if (Check_Opposite_Direction_And_Control_Top_Step(laniv, vector_Subtract_0000_3000, vector_Subtract_0000_0300, opposite_Status) == 1)
                    {
                        S1P3 = toXZ;
                        B1P3 = local_Angle;

                        S2P3 = 180 - toXZ;
                        B2P3 = 180 - local_Angle;
                        if (!rightHasFittingsOrCutPlanes)
                        {
                            if (Compare.EQ(YL3, yl3andyl4))
                            {
                                S2P1 = toXZ;
                                B2P1 = local_Angle;

                                S1P1 = 180 - toXZ;
                                B1P1 = 180 - local_Angle;
                            }
                        }
                    }
                    else
                    {
                        S2P1 = toXZ;
                        B2P1 = local_Angle;

                        S1P1 = 180 - toXZ;
                        B1P1 = 180 - local_Angle;
                        if (!rightHasFittingsOrCutPlanes)
                        {
                            if (Compare.EQ(YL1, yl3andyl4))
                            {
                                S1P3 = toXZ;
                                B1P3 = local_Angle;

                                S2P3 = 180 - toXZ;
                                B2P3 = 180 - local_Angle;
                            }
                        }
                    }
                    rightHasFittingsOrCutPlanes = true;
                }
            }

            axisPlane.End();
            #endregion
        }

        /// <summary>
        /// Get geometric space from each polygon.
        /// </summary>
        /// <param name="p"> It used to represent Polygon. </param>
        /// <returns> It returns plane informaion from Polygon. </returns>
        private GeometricPlane GetPolygonPlane(Tekla.Structures.Model.Polygon p)
        {
            GeometricPlane plane_polygon = null;
            // A polygon with fewer than three points defines no plane, and null is returned.
            if (p.Points.Count > 2)
            {
                //Get virtual vector3D plane from 3 vectors.
                Point p1 = p.Points[0] as Point;
                Point p2 = p.Points[1] as Point;
                Point p3 = p.Points[2] as Point;

                Vector v1 = new Vector(p1 - p3);
                Vector v2 = new Vector(p2 - p3);

                // The plane passes through the third point and is spanned by the vectors from it
                // to the first two points.
                plane_polygon = new GeometricPlane(p3, v1, v2);
            }

            return plane_polygon;
        }

        /// <summary>
        /// Control direction of each bevel angle again which case by case.
        /// </summary>
        /// <param name="v_matrix_at_point_O"> It used to represent the first point which combine with vector vectormatrixatpointOxy.</param>
        /// <param name="v_matrix_at_point_Vx"> It used to represent the first point which combine with vector XXX.</param>
        /// <param name="v_matrix_at_point_Vy"> It used to represent the first point which combine with vector XXX.</param>
        /// <param name="opposite_Status"> It used to indicate that the respective value will be assign left side or right side.</param>
        /// <returns> It returns an integer value whether it is a value for start or end just to determine whether to take action and change polygon direction between X and Z. </returns>
        private int Check_Opposite_Direction_And_Control_Top_Step(Point v_matrix_at_point_O, Point v_matrix_at_point_Vx, Point v_matrix_at_point_Vy, int opposite_Status)
        {
            int returnAns = END;
            Vector v1 = new Vector(v_matrix_at_point_Vx - v_matrix_at_point_O);
            Vector v2 = new Vector(v_matrix_at_point_Vy - v_matrix_at_point_O);
            GeometricPlane p0 = new GeometricPlane(v_matrix_at_point_O, v1, v2);

            // The normal is turned to point towards +X at END and towards -X at START. After that,
            // only the sign of its Z decides the result.
            if ((opposite_Status == END) && (Compare.LT(p0.Normal.X, 0)))
            {
                p0.Normal *= -1.0;
            }
            else if ((opposite_Status == START) && (Compare.GT(p0.Normal.X, 0)))
            {
                p0.Normal *= -1.0;
            }

            // A downward normal, meaning negative Z after the turn, returns START. Zero or
            // positive Z returns END.
            if (Compare.LT(p0.Normal.Z, 0))
            {
                returnAns = START;
            }

            return returnAns;
        }

        /// <summary>
        /// Get the angle in degree between two vectors, measured around the Y axis.
        /// </summary>
        /// <param name="v_Normal_In_Plane">It used to represent the first vector.</param>
        /// <param name="trvector">It used to represent the second vector.</param>
        /// <returns> It returns the angle in degree between 0 and 360. </returns>
        private double Get_Projected_Angle(Vector v_Normal_In_Plane, Vector trvector)
        {
            double Projected_angle = 0;

            double projected_z_x_AngleRadian = VectorToDegrees(v_Normal_In_Plane.GetAngleBetween(trvector));

            // GetAngleBetween gives 0 to 180 only. A positive Y in the cross product moves the
            // result to the other half turn. For example, 30 becomes 330.
            if (Compare.GT((v_Normal_In_Plane.GetNormal().Cross(trvector.GetNormal()).GetNormal().Y), 0))
            {
                projected_z_x_AngleRadian = 360 - projected_z_x_AngleRadian;
            }

            return Projected_angle = projected_z_x_AngleRadian;
        }

        /// <summary>
        /// Convert radian to degree.
        /// </summary>
        /// <param name="p">It used to represent radian which will convert to degree.</param>
        /// <returns> It returns an double data value which convert from radian to degree. </returns>
        private double VectorToDegrees(double p)
        {
            // This factor is 180 / pi. For example, 1.5708 rad gives 90 degrees.
            return p * 57.29577951308232;
        }

        /// <summary>
        /// Control the process of checking between the top or bottom arrows step, check Local X-Y 's Origin [0, 0, 0] must or must not has value.
        /// </summary>
        /// <param name="selectedPart"> It used to represent selected Part. </param>
        /// <returns> It returns integer value to indicate further process. </returns>
        private int Check_Direction_Of_Object(Part selectedPart)
        {
            int opposite_Status = END;

            SetPlane axisPlane = new SetPlane(new Model());
            CoordinateSystem cor = selectedPart.GetCoordinateSystem();
            axisPlane.Begin(cor);
            Point p_Max = selectedPart.GetSolid().MinimumPoint;
            Point p_Min = selectedPart.GetSolid().MaximumPoint;
            // The points are registered with the SetPlane so they take part in the plane change.
            // The comparison below uses them afterwards.
            axisPlane.AddPoints(new Point[] { p_Min, p_Max });
            axisPlane.End();

            // START when |p_Max.Z| is smaller than |p_Min.Z|, END otherwise. Equal magnitudes give
            // END.
            if (Compare.LT(Math.Abs(p_Max.Z), Math.Abs(p_Min.Z)))
            {
                opposite_Status = START;
            }
            return opposite_Status;
        }
    }
}
