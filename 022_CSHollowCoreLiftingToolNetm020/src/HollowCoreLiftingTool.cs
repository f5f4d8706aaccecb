/*
 * Adds a lifting point to a beam in a Tekla Structures model. The user picks the beam and a point.
 * The plugin probes the beam's cross-section for alternating solid stretches and voids and moves
 * the pick to the nearest stretch or void centre. It then places a lifting-device component there
 * and can cut a pocket, which it fills with a new part. DefineInput yields the part identifier and
 * then the point, Run checks a permission, and RunPermitted works in the beam's local coordinate
 * system; Run restores the previous work plane afterwards. Settings come from the plugin data
 * object, and unset fields get defaults before any of them are read.
 */
namespace CS_Hollow_Core_Lifting_Tool_Net_m020
{
    using pelnovel;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.Operations;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;

    /// <summary>
    /// DEPENDENT makes Tekla rerun the plugin when the input part changes, and MainForm is the
    /// dialog that edits the plugin data.
    /// </summary>
    [Plugin("CS_Hollow_Core_Lifting_Tool_Net_m020")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT), PluginUserInterface("CS_Hollow_Core_Lifting_Tool_Net_m020.MainForm")]
    public class HollowCoreLiftingTool : PluginBase
    {
        private const double MIN_BEAM_CHECK_DISTANCE = 5.0;
        private Model myModel;
        private PluginData mypluginData;
        /// <summary>
        /// Selector passed to the static GetUpDirection by the instance overload; 0 or any value
        /// outside 1 to 5 gives +Y.
        /// </summary>
        private int myTransformation;

        private Model MyModel
        {
            get { return this.myModel; }
            set { this.myModel = value; }
        }

        private PluginData MyPluginData
        {
            get { return this.mypluginData; }
            set { this.mypluginData = value; }
        }

        /// <summary>
        /// Keeps one Model connection for all later selects, inserts and work plane changes, plus
        /// the data the dialog edited.
        /// </summary>
        public HollowCoreLiftingTool(PluginData data)
        {
            this.MyModel = new Model();
            this.MyPluginData = data;
        }

        /// <summary>
        /// The part identifier is added first and the point second, which is the order RunPermitted
        /// reads as Input[0] and Input[1]. If picking is cancelled or fails, the exception is
        /// swallowed and the list has fewer than two entries, so Run does nothing.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            List<InputDefinition> list1 = new List<InputDefinition>();
            try
            {
                Picker picker = new Picker();
                Part part = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_PART) as Part;
                PrivoRix localization = new PrivoRix("PickPoisition");
                Point point = picker.PickPoint(localization.GetText("Pick point"));
                list1.Add(new InputDefinition(part.Identifier));
                list1.Add(new InputDefinition(point));
            }
            catch (Exception)
            {
            }
            return list1;
        }

        public Vector GetUpDirection(Vector XAxis, Vector YAxis, Vector ZAxis)
        {
            // Uses the stored selector, so with the field at 0 the result is +Y scaled to length
            // 1000.
            return GetUpDirection(this.myTransformation, XAxis, YAxis, ZAxis);
        }

        /// <summary>The same choice by a given selector (the lifting device's upDirection uses it too).</summary>
        public static Vector GetUpDirection(int direction, Vector XAxis, Vector YAxis, Vector ZAxis)
        {
            // Each case scales a copy of one axis to length 1000; a negative length reverses it.
            // So 1 gives −Y, 2 +Z, 3 −Z, 4 +X and 5 −X.
            Vector vector = new Vector();
            switch (direction)
            {
                case 1:
                    vector = new Vector(YAxis);
                    vector.Normalize(-1000.0);
                    return vector;

                case 2:
                    vector = new Vector(ZAxis);
                    vector.Normalize(1000.0);
                    return vector;

                case 3:
                    vector = new Vector(ZAxis);
                    vector.Normalize(-1000.0);
                    return vector;

                case 4:
                    vector = new Vector(XAxis);
                    vector.Normalize(1000.0);
                    return vector;

                case 5:
                    vector = new Vector(XAxis);
                    vector.Normalize(-1000.0);
                    return vector;
            }
            // Any selector not listed above, including 0, falls through to +Y.
            vector = new Vector(YAxis);
            vector.Normalize(1000.0);
            return vector;
        }

        public override bool Run(List<InputDefinition> Input)
        {
            // RunPermitted switches the work plane to the beam's system, so the current plane is
            // saved here and put back in the finally block even when an exception occurs.
            TransformationPlane workPlane = this.MyModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            try
            {
                bool flag = false;
                Security instance = Security.GetInstance();
                instance.SecretProgramNameString = "AB0079";
                instance.SecretVersionNumberString = "2108";
                // The work only runs when the permission object grants access and both inputs are
                // present; otherwise the method still returns true and nothing is created.
                flag = instance.ObtainPermission();
                if (flag && (Input.Count == 2))
                {
                    this.RunPermitted(Input);
                }
            }
            catch (Exception exception)
            {
                // Any exception from the modelling steps is shown in the status prompt instead of
                // failing the plugin run.
                Operation.DisplayPrompt(exception.ToString());
            }
            finally
            {
                this.MyModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(workPlane);
            }
            return true;
        }

        /// <summary>
        /// The work Run does once the permission check has passed and exactly two inputs were given.
        /// </summary>
        public void RunPermitted(List<InputDefinition> Input)
        {
            // Defaults must be applied before the location, cut type and length fields are read
            // below.
            this.SetParametersDefaults();
            Identifier identifier1 = Input[0].GetInput() as Identifier;
            Part part1 = this.MyModel.SelectModelObject(identifier1) as Part;
            List<LineSegment> segments = new List<LineSegment>();
            double num1 = 0.0;
            // Parts that are not beams get no lifter and no cut.
            if (part1 is Beam)
            {
                Beam beam1 = this.MyModel.SelectModelObject(identifier1) as Beam;
                Point point1 = Input[1].GetInput() as Point;
                CoordinateSystem coordinateSystem = beam1.GetCoordinateSystem();
                if (coordinateSystem != null)
                {
                    // After this switch, GetSolid extents and intersections come back in the
                    // beam's local coordinates. In those coordinates the code treats X as the
                    // span, Y as the height and Z as the width.
                    this.MyModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(coordinateSystem));
                    Matrix toCoordinateSystem = MatrixFactory.ToCoordinateSystem(coordinateSystem);
                    // The picked point is converted into the same local system so its Z can be
                    // compared with the probe results.
                    point1 = toCoordinateSystem.Transform(point1);
                    IList<Point> list2 = this.WorkingBigBeam(beam1, ref segments);
                    IList<Point> list3 = this.WorkingBigBeamUpsideDown(list2);
                    // A location of 0 uses the centres of the solid stretches, and any other value
                    // uses the midpoints between neighbouring stretches.
                    IList<Point> list4 = (this.mypluginData.location != 0) ? list3 : list2;
                    if (list4.Count > 0)
                    {
                        double num2 = 0.0;
                        Assembly assembly = beam1.GetAssembly();
                        // Only Z is replaced: the lifter and cut stay at the picked X and Y but
                        // move to the snapped Z. num1 receives the cut width and num2 the cut
                        // position in Z.
                        Point point2 = new Point(point1.X, point1.Y, this.CalculateNewPoint(point1, list4, segments, ref num1, beam1, ref num2));
                        if (!this.IsDefaultValue(this.mypluginData.lifterComponent))
                        {
                            LiftingDevice properLifter = this.GetProperLifter();
                            if (properLifter != null)
                            {
                                // The X extent of the solid is passed as the width;
                                // DrawComponentLifter compares the point with half of it to decide
                                // which way the device faces.
                                this.DrawComponentLifter(point2, properLifter, Math.Abs((double) (beam1.GetSolid().MaximumPoint.X - beam1.GetSolid().MinimumPoint.X)), ref assembly);
                            }
                        }
                        // The pocket is cut only when a positive cut length is set and
                        // CalculateNewPoint produced a positive width.
                        if ((this.mypluginData.length > 0.0) && (num1 > 0.0))
                        {
                            this.CreateCutOper(point2, this.mypluginData.length, num1, beam1, num2, ref assembly);
                        }
                    }
                }
            }
        }

        private void CreateCutOper(Point myPoint, double myLenght, double myHeight, Beam myComp, double myDepthPoint, ref Assembly myAssembly)
        {
            // Y extent of the part, e.g. 265 when the solid runs from −132.5 to 132.5; it sizes
            // both the cutter and the filler.
            double num = Math.Abs((double)(myComp.GetSolid().MaximumPoint.Y - myComp.GetSolid().MinimumPoint.Y));
            try
            {
                Beam beam1 = new Beam();
                // The cutter runs along X, centred on the snapped point with the configured
                // length, e.g. X 950 to 1050 for X 1000 and length 100. It starts 5 units above
                // the top of the part.
                beam1.StartPoint = new Point(myPoint.X - (myLenght / 2.0), myComp.GetSolid().MaximumPoint.Y + 5.0, myDepthPoint);
                beam1.EndPoint = new Point(myPoint.X + (myLenght / 2.0), myComp.GetSolid().MaximumPoint.Y + 5.0, myDepthPoint);
                beam1.Class = "2";
                beam1.Position.Plane = Position.PlaneEnum.RIGHT;
                // The cutter is 10 units larger in Y than the part. Replacing commas keeps a
                // decimal comma from the current culture, as in 132,5, out of the profile string.
                beam1.Profile.ProfileString = ((myHeight.ToString() + "x" + (num + 10.0).ToString()).Replace(',', '.'));
                beam1.Position.Depth = Position.DepthEnum.BEHIND;
                beam1.Insert();
                BooleanPart part1 = new BooleanPart();
                part1.Father = myComp;
                part1.SetOperativePart(beam1);
                part1.Insert();
                // The cut made through the BooleanPart stays on the father part after the cutting
                // beam is deleted.
                beam1.Delete();
                Beam beam2 = new Beam();
                // The filler spans the same X range but starts exactly at the top of the part and
                // matches its Y extent exactly, so it fills the opened pocket.
                beam2.StartPoint = new Point(myPoint.X - (myLenght / 2.0), myComp.GetSolid().MaximumPoint.Y, myDepthPoint);
                beam2.EndPoint = new Point(myPoint.X + (myLenght / 2.0), myComp.GetSolid().MaximumPoint.Y, myDepthPoint);
                beam2.Profile.ProfileString = ((myHeight.ToString() + "x" + num.ToString()).Replace(',', '.'));
                ((Part)beam2).Class = "2";
                ((Part)beam2).Position.Plane = Position.PlaneEnum.RIGHT;
                ((Part)beam2).Position.Depth = Position.DepthEnum.BEHIND;
                // The filler takes the part's own material unless a filling material was set.
                if (this.IsDefaultValue(this.mypluginData.fillingMaterial))
                {
                    beam2.Material.MaterialString = ((Part)myComp).Material.MaterialString;
                }
                else
                {
                    beam2.Material.MaterialString = this.mypluginData.fillingMaterial;
                }
                if (beam2.Insert())
                {
                    // The filler joins the part's assembly only when its insert succeeded; any
                    // exception in this method is swallowed, so a failed cut leaves the earlier
                    // lifter in place.
                    myAssembly.Add(beam2 as IAssemblable);
                    myAssembly.Modify();
                }
            }
            catch (Exception)
            {
            }
        }

        private void DisplayLabel(Point myPointLabel, string myLabel)
        {
            // Draws temporary red text prefixed with "Height: " in the model view; nothing is
            // added to the model.
            GraphicsDrawer drawer1 = new GraphicsDrawer();
            Color myColor = new Tekla.Structures.Model.UI.Color(1.0, 0.0, 0.0);
            drawer1.DrawText(myPointLabel, "Height: " + myLabel, myColor);
        }

        /// <summary>
        /// IsDefaultValue reports fields the dialog left unset. Each such field gets a fixed value:
        /// zero for the angle, the offsets, the location and the cut type, and 100 for the cut
        /// length.
        /// </summary>
        private void SetParametersDefaults()
        {
            if (this.IsDefaultValue(this.mypluginData.lifterAngle))
            {
                this.mypluginData.lifterAngle = 0.0;
            }
            if (this.IsDefaultValue(this.mypluginData.lifterOffsetDx))
            {
                this.mypluginData.lifterOffsetDx = 0.0;
            }
            if (this.IsDefaultValue(this.mypluginData.lifterOffsetDy))
            {
                this.mypluginData.lifterOffsetDy = 0.0;
            }
            if (this.IsDefaultValue(this.mypluginData.lifterOffsetDz))
            {
                this.mypluginData.lifterOffsetDz = 0.0;
            }
            if (this.IsDefaultValue(this.mypluginData.location))
            {
                this.mypluginData.location = 0;
            }
            if (this.IsDefaultValue(this.mypluginData.cutType))
            {
                this.mypluginData.cutType = 0;
            }
            if (this.IsDefaultValue(this.mypluginData.length))
            {
                this.mypluginData.length = 100.0;
            }
        }

        /// <summary>
        /// Returns the Z midpoints of the solid stretches on one cross-section line through the
        /// part. It also adds the void spans between those stretches to mySegments. The result is
        /// empty when any probe stage fails.
        /// </summary>
        private List<Point> WorkingBigBeam(Part myComp, ref List<LineSegment> mySegments)
        {
            List<Point> list1 = null;
            List<Point> list2 = new List<Point>();
            Point maximumPoint = myComp.GetSolid().MaximumPoint;
            Point point1 = myComp.GetSolid().MinimumPoint;
            // Probes are lines parallel to Z, 10 units inside the minimum X and 10 units below the
            // top, reaching ±10000 in Z.
            double x = point1.X + 10.0;
            double num3 = maximumPoint.Y - 10.0;
            double num5 = 10000.0;
            Point point3 = new Point(x, num3, -num5);
            Point point2 = new Point(x, num3, num5);
            // Walks along X in steps of 100 until a probe meets the solid at exactly two distinct
            // points. Those points must span more than 95% of the Z extent; for a width of 1200
            // that means more than 1140.
            for (; x < maximumPoint.X; x += 100.0)
            {
                List<Point> list3 = new List<Point>();
                foreach (Point point4 in myComp.GetSolid().Intersect(point3, point2))
                {
                    if (!list3.Contains(point4))
                    {
                        list3.Add(point4);
                    }
                }
                if (list3.Count == 2)
                {
                    list3.Sort(new PointSorter("Y"));
                    double num1 = list3[1].Z - list3[0].Z;
                    if (num1 > (0.95 * (maximumPoint.Z - point1.Z)))
                    {
                        // Zero marks success and also becomes the Y of the next probe, so that
                        // probe runs along the local X axis.
                        num3 = 0.0;
                        break;
                    }
                }
                point3.X = point2.X = x;
            }
            // If no full-width probe was found before the end of the part, there is nothing to
            // analyse.
            if (num3 != 0.0)
            {
                return list2;
            }
            point3.Y = point2.Y = num3;
            List<Point> list5 = new List<Point>();
            foreach (Point point5 in myComp.GetSolid().Intersect(point3, point2))
            {
                if (!list5.Contains(point5))
                {
                    list5.Add(point5);
                }
            }
            list5.Sort(new PointSorter("Y"));
            // Three or fewer hits mean the line did not pass through any void, so no stretches are
            // returned.
            if (list5.Count <= 3)
            {
                return list2;
            }
            // With the hits ordered along the line, points 1 and 2 bound the first void, and this
            // is its centre in Z.
            double num10 = (list5[2].Z + list5[1].Z) / 2.0;
            // A vertical probe through that void centre gives its lower and upper faces; their
            // mean Y becomes the height of the final probe.
            Point point7 = new Point(point3.X, 1000.0, num10);
            Point point6 = new Point(point7);
            point6.Y = -1000.0;
            list5.Clear();
            foreach (Point point8 in myComp.GetSolid().Intersect(point7, point6))
            {
                if (!list5.Contains(point8))
                {
                    list5.Add(point8);
                }
            }
            list5.Sort(new PointSorter("Y"));
            if (list5.Count > 3)
            {
                double num11 = (list5[1].Y + list5[2].Y) / 2.0;
                point3.Y = num11;
                point2.Y = num11;
                list5.Clear();
                foreach (Point point9 in myComp.GetSolid().Intersect(point3, point2))
                {
                    if (!list5.Contains(point9))
                    {
                        list5.Add(point9);
                    }
                }
                list5.Sort(new PointSorter("Y"));
                list1 = list5;
            }
            if (list1 == null)
            {
                return list2;
            }
            List<Point> list6 = new List<Point>();
            // Hits taken in line order from outside the solid pair up as entry and exit. Pairs
            // (0,1), (2,3) and so on are solid and give the centre points, while the odd-to-even
            // pairs (1,2), (3,4) and so on are voids and are kept as segments.
            for (int num12 = 0; num12 < (list1.Count - 1); num12 += 2)
            {
                if (num12 > 0)
                {
                    list6.Add(list1[num12 - 1]);
                    list6.Add(list1[num12]);
                }
                list2.Add(new Point(list1[num12].X, list1[num12].Y, this.average(list1[num12].Z, list1[num12 + 1].Z)));
            }
            for (int num13 = 0; num13 < (list6.Count - 1); num13 += 2)
            {
                mySegments.Add(new LineSegment(new Point(list6[num13]), new Point(list6[num13 + 1])));
            }
            return list2;
        }

        /// <summary>
        /// Returns the midpoint between each pair of neighbouring centre points, so n centres give
        /// n − 1 points; for centres at Z 50 and 250 the point is at Z 150. The X and Y of the
        /// first point are kept.
        /// </summary>
        private List<Point> WorkingBigBeamUpsideDown(IList<Point> myList)
        {
            List<Point> list1 = new List<Point>();
            int num1 = 0;
            while (true)
            {
                if (num1 >= (myList.Count - 1))
                {
                    return list1;
                }
                Point point1 = new Point(myList[num1]);
                Point point2 = new Point(myList[num1 + 1]);
                Point point3 = new Point(point1.X, point1.Y, point1.Z + Math.Abs((double)((point1.Z - point2.Z) / 2.0)));
                list1.Add(point3);
                num1++;
            }
        }

        private double average(double a, double b)
        {
            return ((a + b) / 2.0);
        }

        /// <summary>
        /// Returns the Z of the entry in myListUpDown nearest the picked Z. It also sets
        /// myLenghOperation to the cut width along Z and myHeight to the Z where the cut begins.
        /// mySegments must not be empty.
        /// </summary>
        private double CalculateNewPoint(Point myPoint, IList<Point> myListUpDown, List<LineSegment> mySegments, ref double myLenghOperation, Beam myBeam, ref double myHeight)
        {
            double num1 = 0.0;
            double num3 = double.MaxValue;
            int nearestIndex = 0;
            for (int i = 0; i < myListUpDown.Count; i++)
            {
                Point point1 = myListUpDown[i];
                double num2 = Math.Abs((double)(myPoint.Z - point1.Z));
                if (num2 < num3)
                {
                    num3 = num2;
                    num1 = point1.Z;
                    nearestIndex = i;
                }
            }
            num3 = double.MaxValue;
            int num4 = 0;
            // The test point lies on the probe line at the picked Z, so the distance to each void
            // segment on that line picks the void around or nearest the pick.
            Point point2 = new Point(mySegments[0].Point1.X, mySegments[0].Point1.Y, myPoint.Z);
            for (int num5 = 0; num5 < mySegments.Count; num5++)
            {
                LineSegment segment1 = mySegments[num5];
                double num6 = Distance.PointToLineSegment(point2, segment1);
                if (num6 < num3)
                {
                    num3 = num6;
                    myLenghOperation = mySegments[num5].Length();
                    num4 = num5;
                }
            }
            Point point3 = myBeam.GetSolid().MinimumPoint;
            Point point4 = myBeam.GetSolid().MaximumPoint;
            // With location 0 the snap target is a solid stretch. The cut covers a void next to
            // it, or two voids with the stretch between them, depending on where that stretch
            // sits.
            if (this.mypluginData.location == 0)
            {
                if (nearestIndex == 0)
                {
                    // For the first stretch the width is twice its gap to the void's far end. For
                    // example, a centre at 40 and Point2.Z at 80 give width 80 and start 80.
                    myLenghOperation = 2.0 * Math.Abs((double)(mySegments[num4].Point2.Z - num1));
                    myHeight = mySegments[num4].Point2.Z;
                }
                else if (nearestIndex == (myListUpDown.Count - 1))
                {
                    myLenghOperation = 2.0 * Math.Abs((double)(mySegments[num4].Point1.Z - num1));
                    myHeight = mySegments[num4].Point1.Z + myLenghOperation;
                }
                else if (num4 == 0)
                {
                    // Nearest void is the first one: the cut spans from its start to the end of
                    // the following void.
                    myLenghOperation = Math.Abs((double)(mySegments[num4].Point1.Z - mySegments[num4 + 1].Point2.Z));
                    myHeight = mySegments[num4 + 1].Point2.Z;
                }
                else if (num4 == (mySegments.Count - 1))
                {
                    myLenghOperation = Math.Abs((double)(mySegments[num4 - 1].Point1.Z - mySegments[num4].Point2.Z));
                    myHeight = mySegments[num4].Point2.Z;
                }
                else
                {
                    // For an inner void, the neighbour closer to the test point decides whether
                    // the cut extends back over the previous void or forward over the next one.
                    LineSegment segment3 = mySegments[num4 - 1];
                    LineSegment segment4 = mySegments[num4 + 1];
                    double num10 = Distance.PointToLineSegment(point2, segment3);
                    double num11 = Distance.PointToLineSegment(point2, segment4);
                    if (num10 < num11)
                    {
                        myLenghOperation = new LineSegment(segment3.Point1, mySegments[num4].Point2).Length();
                        myHeight = mySegments[num4].Point2.Z;
                    }
                    else
                    {
                        myLenghOperation = new LineSegment(mySegments[num4].Point1, segment4.Point2).Length();
                        myHeight = segment4.Point2.Z;
                    }
                }
                // Cut type 1 on the second or second-to-last stretch carries the cut on to the
                // nearer outer face of the part.
                if (((nearestIndex == 1) || (nearestIndex == (myListUpDown.Count - 2))) && (this.mypluginData.cutType == 1))
                {
                    if (this.IsBiggerPart(point3, point4, mySegments, num4))
                    {
                        myLenghOperation = Math.Abs((double)(point3.Z - myHeight));
                    }
                    else
                    {
                        myLenghOperation += Math.Abs((double)(point4.Z - myHeight));
                        myHeight = point4.Z;
                    }
                }
            }
            else
            {
                // With any other location the target is a void midpoint. Cut type 1 at either end
                // opens the cut to the nearer outer face; otherwise the nearest void's length is
                // kept and the cut starts at its Point2.Z.
                if (((nearestIndex == 0) || (nearestIndex == (myListUpDown.Count - 1))) && (this.mypluginData.cutType == 1))
                {
                    if (this.IsBiggerPart(point3, point4, mySegments, num4))
                    {
                        myLenghOperation = Math.Abs((double)(point3.Z - mySegments[num4].Point2.Z));
                        myHeight = mySegments[num4].Point2.Z;
                    }
                    else
                    {
                        myLenghOperation = Math.Abs((double)(point4.Z - mySegments[num4].Point1.Z));
                        myHeight = point4.Z;
                    }
                }
                else
                {
                    myHeight = mySegments[num4].Point2.Z;
                }
            }
            return num1;
        }

        /// <summary>
        /// True when the point at the part's minimum Z is strictly closer to the segment than the
        /// one at its maximum Z. A tie gives false, which selects the maximum side.
        /// </summary>
        private bool IsBiggerPart(Point mySmallPoint, Point myBigPoint, List<LineSegment> mySegments, int myI)
        {
            double num1 = Distance.PointToLineSegment(new Point(mySegments[myI].Point1.X, mySegments[myI].Point1.Y, (double)mySmallPoint.Z), mySegments[myI]);
            double num3 = Distance.PointToLineSegment(new Point(mySegments[myI].Point1.X, mySegments[myI].Point1.Y, (double)myBigPoint.Z), mySegments[myI]);
            if (num1 < num3)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps each GetUpDirection selector to its opposite: 0↔1 (±Y), 2↔3 (±Z) and 4↔5 (±X). For
        /// any other value it returns false and leaves H unchanged.
        /// </summary>
        private bool heightIsValue(int myVal, ref int H)
        {
            switch (myVal)
            {
                case 0:
                    H = 1;
                    break;
                case 1:
                    H = 0;
                    break;
                case 2:
                    H = 3;
                    break;
                case 3:
                    H = 2;
                    break;
                case 4:
                    H = 5;
                    break;
                case 5:
                    H = 4;
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the lifting-device description from the plugin data, or returns null when no
        /// component name is set. Depth and plane settings are fixed at zero.
        /// </summary>
        public LiftingDevice GetProperLifter()
        {
            LiftingDevice device1 = null;
            if (this.mypluginData.lifterComponent != string.Empty)
            {
                LiftingDevice device2 = new LiftingDevice(this.mypluginData.lifterComponent, this.mypluginData.lifterProperties);
                device2.upDirection = this.mypluginData.lifterUpDirection;
                device2.rotation = this.mypluginData.lifterRotation;
                device2.offsetX = this.mypluginData.lifterOffsetDx;
                device2.offsetY = this.mypluginData.lifterOffsetDy;
                device2.offsetZ = this.mypluginData.lifterOffsetDz;
                device2.rotationValue = this.mypluginData.lifterAngle;
                device2.atDepth = 0;
                device2.atDepthValue = 0.0;
                device2.onPlane = 0;
                device2.onPlaneValue = 0.0;
                return device2;
            }
            return device1;
        }

        private bool DrawComponentLifter(Point myPoint, LiftingDevice _LiftingDeviceTemplate, double myWidth, ref Assembly myAssembly)
        {
            bool flag1 = false;
            Component component1 = new Component();
            LiftingDevice CopyObject = _LiftingDeviceTemplate;
            // The device's attribute file loads first, and the attributes set below override its
            // rotation, depth and plane values.
            component1.LoadAttributesFromFile(CopyObject.attrFileName);
            Component myComp = component1;
            string componentName = CopyObject.deviceName;
            myComp.Name = componentName;
            Vector vector1 = new Vector(0.0, 0.0, 0.0);
            Vector vector2 = new Vector(0.0, 0.0, 0.0);
            Vector vector3 = new Vector(0.0, 1.0, 0.0);
            double valRotation = CopyObject.rotationValue;
            double valOnPlane = CopyObject.onPlaneValue;
            double valAtDepth = CopyObject.atDepthValue;
            // The quadrant of the point, compared with half the width and with Z = 0, sets the
            // local X and Z directions and flips the signs of the values. This lets the same
            // settings mirror toward the middle of the part. A point exactly at half the width or
            // at Z = 0 matches no branch, so the direction vectors stay zero.
            if ((myPoint.X < (myWidth / 2.0)) && (myPoint.Z < 0.0))
            {
                vector1.X = 1.0;
                vector2.Z = 1.0;
            }
            if ((myPoint.X > (myWidth / 2.0)) && (myPoint.Z < 0.0))
            {
                vector1.X = -1.0;
                vector2.Z = 1.0;
                valOnPlane = -valOnPlane;
            }
            if ((myPoint.X > (myWidth / 2.0)) && (myPoint.Z > 0.0))
            {
                vector1.X = -1.0;
                vector2.Z = -1.0;
                valRotation = -valRotation;
                valOnPlane = -valOnPlane;
                valAtDepth = -valAtDepth;
            }
            if ((myPoint.X < (myWidth / 2.0)) && (myPoint.Z > 0.0))
            {
                vector1.X = 1.0;
                vector2.Z = -1.0;
                valRotation = -valRotation;
                valAtDepth = -valAtDepth;
            }
            // The up direction is worked out from the unscaled direction vectors, before they are
            // rescaled to offset lengths.
            Vector upDirection = CopyObject.GetUpDirection(vector1, vector2, vector3);
            // Rescaling each direction to its offset makes positive offsets move toward the
            // middle. For example, with width 6000, X = 500 and offsetX = 100, the input point
            // moves to X = 600.
            vector1.Normalize(CopyObject.offsetX);
            vector2.Normalize(CopyObject.offsetY);
            vector3.Normalize(CopyObject.offsetZ);
            ComponentInput input1 = new ComponentInput();
            Point point = new Point(myPoint);
            point.Translate(vector1.X, vector1.Y, vector1.Z);
            point.Translate(vector2.X, vector2.Y, vector2.Z);
            point.Translate(vector3.X, vector3.Y, vector3.Z);
            // The component gets two input points: the offset position, and that position moved
            // along the up direction.
            input1.AddOneInputPosition(point);
            Point p2 = new Point(point);
            p2.Translate(upDirection.X, upDirection.Y, upDirection.Z);
            input1.AddOneInputPosition(p2);
            myComp.SetComponentInput(input1);
            myComp.SetAttribute("LIFTING_ROTATION", CopyObject.rotation);
            myComp.SetAttribute("LIFTING_ROTATION_VALUE", valRotation);
            myComp.SetAttribute("LIFTING_ATDEPTH", CopyObject.atDepth);
            myComp.SetAttribute("LIFTING_ATDEPTH_VALUE", valAtDepth);
            myComp.SetAttribute("LIFTING_ONPLANE", CopyObject.onPlane);
            myComp.SetAttribute("LIFTING_ONPLANE_VALUE", valOnPlane);
            // Only after a successful insert are the assemblies of the component's child parts
            // added to the given assembly, which is then saved with Modify.
            flag1 = myComp.Insert();
            if (flag1)
            {
                Assembly assembly1 = new Assembly();
                myComp.Select();
                ModelObjectEnumerator enumerator1 = myComp.GetChildren();
                while (enumerator1.MoveNext())
                {
                    if (!(enumerator1.Current is Part))
                    {
                        continue;
                    }
                    assembly1 = (enumerator1.Current as Part).GetAssembly();
                    if (assembly1 == null)
                    {
                        continue;
                    }
                    myAssembly.Add(assembly1);
                }
                myAssembly.Modify();
            }
            return flag1;
        }
    }
}
