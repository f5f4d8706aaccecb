/*
 * Places piles in a Tekla model from a picked part and point, either one pile at the point or a
 * rectangular grid and/or a circle of piles around it. Run fills every dialog attribute with a
 * fallback, and RunPermitted then reads the primary part and the first picked position.
 * IntersectBeam projects that position onto the part, and CreateSupportBeams uses temporary beams
 * to make a local work plane whose origin has the projection's X and Y. PlacePiles reads the
 * part's solid in that plane and works out the positions, then CreatePiles and CollectParameters
 * insert each pile with its cut, fittings, cut-out in the primary and optional layout point. The
 * work plane changes along the way and is put back at the end of RunPermitted, and mLowerPoint is
 * written in PlacePiles and read while piles are built.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using T3D = Tekla.Structures.Geometry3d;
using TSM = Tekla.Structures.Model;
using pelnovel;
using PART = Tekla.Structures.Model.Part;

namespace Custom.Components
{
    /// <summary>
    /// Registers the plugin and its dialog under one name. With secondary type zero, the code works
    /// only from Primary and Positions[0].
    /// </summary>
    [Plugin("BrimeVia")]
    [PluginUserInterface("BrimeVia")]
    [SecondaryType(ConnectionBase.SecondaryType.SECONDARYTYPE_ZERO)]
    [AutoDirectionType(AutoDirectionTypeEnum.AUTODIR_GLOBAL_Z)]
    [PositionType(PositionTypeEnum.COLLISION_PLANE)]
    public class BrimeViaPlugin : ConnectionBase
    {
        /// <summary>
        /// Creates the model handle used for every model query and work-plane change, and keeps the
        /// dialog data whose fields RunPermitted fills with fallbacks.
        /// </summary>
        public BrimeViaPlugin(StructuresData data)
        {
            Model = new Model();
            Data = data;
        }

        private readonly Model Model;
        private readonly StructuresData Data;
        private int mUpDirection = 0;
        private double mRotationAngleY = 0;
        private double mRotationAngleX = 0;
        private int mLocked = 0;
        /// <summary>
        /// These are fallbacks for the dialog attributes, read in RunPermitted. The numeric ones
        /// are cast to int there, so _height gives -4000 and _dowelHeight gives 200.
        /// </summary>
        private static readonly string _pileProfile = StringTable.Lookup(4805);

        private static readonly int _group_no = 99;
        private static readonly double _xoffset = 0;
        private static readonly double _yoffset = 0;
        private static readonly double _inColumnHeight = 20;
        private static readonly double _dowelHeight = 200;
        private static readonly double _height = -4000;
        private static readonly double _columnRound = 0;
        private static readonly double _roundOffset = 0;
        private static readonly string _pileMaterial = StringTable.Lookup(4813);

        private string mCode_helper = string.Empty;
        private string mAuto = string.Empty;
        private string mAutoconn = string.Empty;

        /// <summary>
        /// These hold the extents of the primary's solid in the local work plane and are set in
        /// PlacePiles. mLowerPoint.Z is one of the two levels CollectParameters chooses between for
        /// the end of pile2.
        /// </summary>
        private T3D.Point mLowerPoint;
        private T3D.Point mUpperPoint;
        /// <summary>
        /// Read from a project property in GetProjectInfo. When it is nonzero, CreateSupportBeams
        /// puts the local work plane origin at global Z = -takenLevel instead of Z = 0.
        /// </summary>
        public double takenLevel;
        private PrivoRix privoRix = new PrivoRix(StringTable.Lookup(15383));
        /// <summary>
        /// These are the fallback start numbers for assembly and part numbering, replaced in
        /// GetProjectInfo when the project properties convert to integers.
        /// </summary>
        public int castUnitToPrim = 1;
        public int castUnitLoosePart = 1;

        public override bool Run()
        {
            try
            {
                WriteCode();

                Security security = Security.GetInstance();
                security.SecretProgramNameString = StringTable.Lookup(4948);
                security.SecretVersionNumberString = StringTable.Lookup(4912);
                // Run returns false only here, when permission is refused. An exception anywhere
                // in the try block is caught, and Run still returns true.
                if (!security.ObtainPermission())
                    return false;

                RunPermitted();
            }

            catch (Exception)
            {
            }

            return true;
        }

        /// <summary>The work Run does on permission of the licence check (moved here unchanged).</summary>
        private void RunPermitted()
        {
            // Saved on entry so it can be restored at the end, because CreateSupportBeams and the
            // grid and circle rotations leave a different plane current.
            TransformationPlane tp = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            // This must run before the Input.Def calls, because the start-number fallbacks are
            // castUnitToPrim and castUnitLoosePart, which GetProjectInfo may replace.
            GetProjectInfo();

            // Each attribute is passed by reference to Input.Def together with a fallback. The
            // fallbacks come from the static fields, the project properties or a literal.
            Input.Def(ref Data.pileStartAsmb, castUnitToPrim);
            Input.Def(ref Data.pileStartPart, castUnitLoosePart);
            Input.Def(ref Data.pilePrefAsmb, "");
            Input.Def(ref Data.pilePrefPart, "");
            Input.Def(ref Data.pileProfile, _pileProfile);
            Input.Def(ref Data.group_no, _group_no);
            Input.Def(ref Data.xoffset, (int)_xoffset);
            Input.Def(ref Data.yoffset, (int)_yoffset);
            Input.Def(ref Data.inColumnHeight, (int)_inColumnHeight);
            Input.Def(ref Data.dowelHeight, (int)_dowelHeight);
            Input.Def(ref Data.height, (int)_height);
            Input.Def(ref Data.columnRound, (int)_columnRound);
            Input.Def(ref Data.roundOffset, (int)_roundOffset);
            Input.Def(ref Data.pileMaterial, _pileMaterial);

            // Overlength falls back to Constants.DEF. PlacePiles treats that value as unset and
            // uses dowelHeight instead.
            Input.Def(ref Data.overlength, (int)Constants.DEF);
            Input.Def(ref Data.rotation, 0);
            Input.Def(ref Data.pileCUType, 0);
            Input.Def(ref Data.slopedPile, 0);
            Input.Def(ref Data.slopedDimension, 0);
            Input.Def(ref Data.slopedDimensionX, 0d);
            Input.Def(ref Data.slopedDimensionY, 0d);

            Input.Def(ref Data.createRectangular, 0);
            Input.Def(ref Data.rectangularXDistances, StringTable.Lookup(4914));
            Input.Def(ref Data.rectangularYDistances, StringTable.Lookup(4868));
            Input.Def(ref Data.rectangularNotCreatePiles, "");
            Input.Def(ref Data.rectangularRotation, 0d);
            // Anchor index 1 centres the grid on the origin; Rectangular gives the offset for each
            // index.
            Input.Def(ref Data.rectangularPointPosition, 1);

            Input.Def(ref Data.createCircular, 0);
            Input.Def(ref Data.circularNumberOfPilesOption, 0);
            // The circle defaults are 8 piles over 360 degrees at radius 1000, which is one pile
            // every 45 degrees when the count option is 0.
            Input.Def(ref Data.circularNumberOfPiles, 8);
            Input.Def(ref Data.circularFillAngle, 360d);
            Input.Def(ref Data.circularBetweenAngle, 45d);
            Input.Def(ref Data.circularNotCreatePiles, "");
            Input.Def(ref Data.circularRadius, 1000d);
            Input.Def(ref Data.circularRotation, 0d);

            // The part kind is checked by comparing the object's ToString text with three table
            // strings. Any other part gets only a prompt and no piles.
            PART selectedObject = Model.SelectModelObject(Primary) as PART;
            // Only the first picked position is used. intersectPoint is filled by IntersectBeam
            // inside PlacePiles.
            Point startPoint = Positions[0];
            Point intersectPoint = new T3D.Point(0, 0, 0);
            if (selectedObject.ToString() == StringTable.Lookup(4886) ||
                selectedObject.ToString() == StringTable.Lookup(5098) ||
                selectedObject.ToString() == StringTable.Lookup(5066))
            {
                PlacePiles(selectedObject, startPoint, intersectPoint);
            }
            else
                Operation.DisplayPrompt(privoRix.GetText(StringTable.Lookup(5046)));

            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tp);
        }

        /// <summary>The work Run does on a primary of one of the handled part types (moved here unchanged).</summary>
        private void PlacePiles(PART selectedObject, Point startPoint, Point intersectPoint)
        {
            LineSegment beamIntersectLine = new LineSegment();
            // IntersectBeam gives the picked point projected onto the part, plus a direction line.
            // CreateSupportBeams turns these into the local work plane that every later coordinate
            // uses.
            IntersectBeam(startPoint, selectedObject, ref intersectPoint, ref beamIntersectLine);
            CreateSupportBeams(intersectPoint, startPoint, beamIntersectLine);

            // Select reloads the part in the plane that is now current, so the solid extents read
            // below are local coordinates.
            selectedObject.Select();
            TSM.Solid selectSolid = selectedObject.GetSolid();
            mLowerPoint = selectSolid.MinimumPoint;
            mUpperPoint = selectSolid.MaximumPoint;

            // The solid is intersected with a vertical line through the local origin that runs 100
            // past each extent, so the line spans the whole height of the part. The first and last
            // points returned become lowerPoint and upperPoint.
            ArrayList solidEdit = selectSolid.Intersect(new T3D.Point(0, 0, mLowerPoint.Z - 100), new T3D.Point(0, 0, mUpperPoint.Z + 100));

            T3D.Point upperPoint = new T3D.Point(0, 0, 0);
            T3D.Point lowerPoint = new T3D.Point(0, 0, 0);
            // When fewer than two intersection points come back, only the Z values of the bounding
            // box are used, and X and Y stay 0.
            if (solidEdit.Count >= 2)
            {
                upperPoint = solidEdit[solidEdit.Count - 1] as T3D.Point;
                lowerPoint = solidEdit[0] as T3D.Point;
            }
            else
            {
                upperPoint.Z = selectSolid.MaximumPoint.Z;
                lowerPoint.Z = selectSolid.MinimumPoint.Z;
            }

            double dowelHeight;
            // The embed length is overlength when it is set and at least dowelHeight, otherwise
            // dowelHeight. With dowelHeight 200, an overlength of 150 gives 200 and an overlength
            // of 300 gives 300.
            if (Data.overlength == Constants.DEF || Data.overlength < Data.dowelHeight)
            {
                dowelHeight = Data.dowelHeight;
            }
            else
            {
                dowelHeight = Data.overlength;
            }

            List<T3D.Point> positions = new List<T3D.Point>();
            // Grid and circle may both be on. Each set of positions is created and the list
            // cleared before the next set is built.
            if (Data.createRectangular == 1 || Data.createCircular == 1)
            {
                positions.Clear();
                TransformationPlane curTP = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

                bool needTransform = false;
                if (Data.createRectangular == 1)
                {
                    // Turns the work plane about its Z axis, so grid positions computed in plain X
                    // and Y come out rotated by this angle.
                    if (Compare.NZ(Data.rectangularRotation))
                    {
                        RotateCoordinateSystem(Data.rectangularRotation, Model);
                        needTransform = true;
                    }

                    Rectangular(ref positions);
                    CreatePiles(positions, selectedObject, lowerPoint, dowelHeight);
                    positions.Clear();
                    // разворот для круга
                }
                if (Data.createCircular == 1)
                {
                    // The grid rotation is undone before the circle is placed, so the
                    // two angles never add up.
                    if (needTransform)
                        Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(curTP);
                    // The circle rotation is applied to the plane made by CreateSupportBeams,
                    // which is current at this point whether or not the grid rotated it.
                    if (Compare.NZ(Data.circularRotation))
                    {
                        RotateCoordinateSystem(Data.circularRotation, Model);
                    }
                    Circular(ref positions);
                    CreatePiles(positions, selectedObject, lowerPoint, dowelHeight);
                    positions.Clear();
                }
            }
            else
            {
                // A single pile goes at the local origin, which has the X and Y of the projected
                // pick point.
                positions.Add(new Point());
                CreatePiles(positions, selectedObject, lowerPoint, dowelHeight);
            }
        }
        /// <summary>
        /// Finds the point nearest to initial and writes it to projpt. If the flag is false and
        /// there are more than two points, it projects onto the plane through the first three
        /// points and returns 0. Otherwise it checks each segment lst[i]–lst[i+1], keeps the
        /// closest one, and projects onto that segment's infinite line. It returns that segment's
        /// index, or -1 with projpt untouched when lst has fewer than two points.
        /// </summary>
        private int MinimumDist(Point initial, ArrayList lst, ref Point projpt, bool useClosestPointFirstFaceNormalPlane)
        {
            int res = 0;
            int shortestLineNumber = -1;
            if (!useClosestPointFirstFaceNormalPlane && lst.Count > 2)
            {
                // The plane is spanned from lst[1] by the directions towards lst[0] and lst[2], so
                // the first three points must not lie on one line.
                T3D.Vector firstVector = new T3D.Vector((lst[0] as T3D.Point) - (lst[1] as T3D.Point));
                firstVector.Normalize();
                T3D.Vector secondVector = new T3D.Vector((lst[2] as T3D.Point) - (lst[1] as T3D.Point));
                secondVector.Normalize();
                GeometricPlane plane = new GeometricPlane(lst[1] as T3D.Point, firstVector, secondVector);
                projpt = Projection.PointToPlane(initial, plane);
                return 0;
            }
            double mindist = Double.MaxValue;
            for (res = 0; res < lst.Count - 1; res++)
            {
                double d = Distance.PointToLineSegment(initial, new LineSegment(lst[res] as T3D.Point, lst[res + 1] as T3D.Point));
                // Compare.LT keeps the earlier of two equally near segments, because a later tie
                // is not counted as smaller.
                if (Compare.LT(d, mindist))
                {
                    mindist = d;
                    projpt = Projection.PointToLine(initial, new T3D.Line(lst[res] as T3D.Point, lst[res + 1] as T3D.Point));
                    shortestLineNumber = res;

                }
            }
            return shortestLineNumber;
        }
        /// <summary>
        /// Sets projectionPoint to where the picked point lands on the part, and projectionLine to
        /// a line whose direction CreateSupportBeams uses for the local X axis. Beams and polybeams
        /// are handled in the switch and contour plates after it. For any other part, both outputs
        /// keep the values passed in.
        /// </summary>
        private void IntersectBeam(Point initial, PART p, ref Point projectionPoint, ref LineSegment projectionLine)
        {
            switch (p)
            {
                case Beam beam:
                {
                    ArrayList centerLineList = p.GetCenterLine(false);
                    // For a non-column beam with a two-point center line, the point is projected
                    // onto that line. The direction line is the center line itself, except for pad
                    // footings, which use the beam's local Y axis.
                    if (beam.Type != Beam.BeamTypeEnum.COLUMN)
                    {
                        if (centerLineList.Count == 2)
                        {
                            projectionPoint = Projection.PointToLine(initial,
                                new T3D.Line(centerLineList[0] as Point, centerLineList[1] as Point));
                            if (beam.Type != Beam.BeamTypeEnum.PAD_FOOTING && beam.Type != Beam.BeamTypeEnum.COLUMN)
                            {
                                projectionLine.Point1 = centerLineList[0] as Point;
                                projectionLine.Point2 = centerLineList[1] as Point;
                            }
                            else
                            {
                                CoordinateSystem coord = beam.GetCoordinateSystem();
                                projectionLine.Point1 = coord.Origin;
                                projectionLine.Point2 = coord.Origin + coord.AxisY;
                            }
                        }
                    }
                    else
                    {
                        // For a column, the projection target is a rectangle at the solid's
                        // maximum X. The minimum X is used instead when the column's start lies
                        // above its end in global Z.
                        CoordinateSystem coordinateSystem = beam.GetCoordinateSystem();
                        bool curvedInPositiveZ = true;
                        TransformationPlane curTP = Model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
                        // Start and end are compared in global coordinates, so the result does not
                        // depend on the current work plane.
                        if (Compare.GT(curTP.TransformationMatrixToGlobal.Transform(beam.StartPoint).Z, curTP.TransformationMatrixToGlobal.Transform(beam.EndPoint).Z))
                            curvedInPositiveZ = false;
                        SetPlane setPlane = new SetPlane(Model);
                        setPlane.AddModelObjects(beam);
                        // The solid extents are read between SetPlane.Begin with the column's
                        // coordinate system and End. The four corners form a rectangle at constant
                        // X = offsetX.
                        setPlane.Begin(coordinateSystem);
                        TSM.Solid solidBeam = beam.GetSolid();
                        double offsetX = solidBeam.MaximumPoint.X;
                        if (!curvedInPositiveZ)
                            offsetX = solidBeam.MinimumPoint.X;
                        TSM.Polygon polygon = new TSM.Polygon();
                        polygon.Points.Add(new Point(offsetX, solidBeam.MaximumPoint.Y, solidBeam.MaximumPoint.Z));
                        polygon.Points.Add(new Point(offsetX, solidBeam.MinimumPoint.Y, solidBeam.MaximumPoint.Z));
                        polygon.Points.Add(new Point(offsetX, solidBeam.MinimumPoint.Y, solidBeam.MinimumPoint.Z));
                        polygon.Points.Add(new Point(offsetX, solidBeam.MaximumPoint.Y, solidBeam.MinimumPoint.Z));
                        setPlane.AddPolygons(polygon);
                        setPlane.End();
                        // A point inside the rectangle is kept as it is. Otherwise MinimumDist
                        // projects it onto the rectangle's plane, since the polygon has four
                        // points.
                        if (Geo.IsPointInsidePolygon2D(polygon, initial, true))
                            projectionPoint = initial;
                        else if (polygon.Points.Count >= 2)
                            MinimumDist(initial, polygon.Points, ref projectionPoint, false);
                        Point p1 = centerLineList[0] as Point;
                        Point p2 = centerLineList[1] as Point;
                        var centerPoint = Geo.GetCenterPoint3D(p1, p2);
                        // The direction line runs along the column's local Y axis, or along X×Y
                        // (its local Z) when the column points downward.
                        projectionLine.Point1 = coordinateSystem.Origin;
                        projectionLine.Point2 = coordinateSystem.Origin + coordinateSystem.AxisY;
                        if (!curvedInPositiveZ)
                            projectionLine.Point2 = coordinateSystem.Origin + new T3D.Vector(coordinateSystem.AxisX.Cross(coordinateSystem.AxisY));
                    }
                    break;
                }
                case PolyBeam polyBeam:
                {
                    // For a polybeam, the ends of the nearest center-line segment become the
                    // direction line. The index plus one stays in range, because MinimumDist
                    // returns at most Count − 2 here.
                    var polyBeamCenterLineList = p.GetCenterLine(false);
                    if (polyBeamCenterLineList.Count >= 2)
                    {
                        int shortestLineNumber = 0;
                        shortestLineNumber = MinimumDist(initial, polyBeamCenterLineList, ref projectionPoint, true);
                        projectionLine.Point1 = polyBeamCenterLineList[shortestLineNumber] as Point;
                        projectionLine.Point2 = polyBeamCenterLineList[shortestLineNumber + 1] as Point;
                    }
                    break;
                }
            }
            // For a contour plate, the contour points form a polygon. A point inside it is kept;
            // otherwise it is projected onto the plane of the first three points, or onto the
            // nearest segment when there are only two. The plate's local X axis gives the
            // direction.
            var plate = p as ContourPlate;
            if (plate != null)
            {
                ArrayList plateCenterLineList = plate.GetCenterLine(false);
                var platePolygon = new TSM.Polygon();
                for (int polygonPoint = 0; polygonPoint < plateCenterLineList.Count; polygonPoint++)
                    platePolygon.Points.Add(plateCenterLineList[polygonPoint]);
                if (Geo.IsPointInsidePolygon2D(platePolygon, initial, true))
                    projectionPoint = initial;
                else
                {
                    if (plateCenterLineList.Count >= 2)
                        MinimumDist(initial, plateCenterLineList, ref projectionPoint, false);
                }
                CoordinateSystem plateCoordinateSystem = plate.GetCoordinateSystem();
                projectionLine.Point1 = plateCoordinateSystem.Origin;
                projectionLine.Point2 = plateCoordinateSystem.Origin + plateCoordinateSystem.AxisX;
            }
        }
        /// <summary>
        /// Sets the local work plane the piles are built in. Three temporary beams hold the
        /// direction line and two vertical stubs, and after switching to the global plane, Select
        /// reloads them so their points are read in global coordinates. The new origin has the
        /// projection point's X and Y at Z 0 (or -takenLevel), and its X axis depends on
        /// Data.rotation. The temporary beams are deleted, but the new plane stays current for the
        /// caller.
        /// </summary>
        private void CreateSupportBeams(Point projectionPoint, Point initial, LineSegment projectionLine)
        {
            Beam beamForGetCoordinateSystem = new Beam(projectionLine.Point1, projectionLine.Point2);
            beamForGetCoordinateSystem.Profile.ProfileString = StringTable.Lookup(4723);
            beamForGetCoordinateSystem.Insert();
            Beam localPointUP = new Beam(projectionPoint, new Point(projectionPoint.X, projectionPoint.Y, projectionPoint.Z + 1000));
            localPointUP.Profile.ProfileString = StringTable.Lookup(4723);
            localPointUP.Insert();
            Beam localPointDOWN = new Beam(initial, new Point(initial.X, initial.Y, initial.Z + 1000));
            localPointDOWN.Profile.ProfileString = StringTable.Lookup(4723);
            localPointDOWN.Insert();

            Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            localPointUP.Select();
            localPointDOWN.Select();

            // Only the origin's height is replaced: a takenLevel of 1500 puts the origin at global
            // Z -1500, keeping the projected point's X and Y.
            localPointUP.StartPoint.Z = 0;
            if (Compare.NZ(takenLevel))
                localPointUP.StartPoint.Z = -takenLevel;
            switch (Data.rotation)
            {
                // Rotation 1 turns the axes 90 degrees, with local X along global Y and local Y
                // along global −X. Rotation 2 uses the global axes unchanged.
                case 1:
                    Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(
                        localPointUP.StartPoint, new T3D.Vector(0, 1, 0), new T3D.Vector(-1, 0, 0)));
                    break;
                case 2:
                    Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(
                        localPointUP.StartPoint, new T3D.Vector(1, 0, 0), new T3D.Vector(0, 1, 0)));
                    break;
                default:
                    // By default, X follows the direction line flattened onto global Z = 0. The
                    // second vector is that direction crossed with −Z, which turns it 90 degrees
                    // in plan, so (1,0,0) gives (0,1,0) and local Z points up. A vertical
                    // direction line would give a zero X axis.
                    beamForGetCoordinateSystem.Select();
                    beamForGetCoordinateSystem.StartPoint = Projection.PointToPlane(beamForGetCoordinateSystem.StartPoint,
                        new GeometricPlane(new Point(0, 0, 0), new T3D.Vector(1, 0, 0), new T3D.Vector(0, 1, 0)));
                    beamForGetCoordinateSystem.EndPoint = Projection.PointToPlane(beamForGetCoordinateSystem.EndPoint,
                        new GeometricPlane(new Point(0, 0, 0), new T3D.Vector(1, 0, 0), new T3D.Vector(0, 1, 0)));

                    T3D.Vector firstVector = new T3D.Vector(beamForGetCoordinateSystem.EndPoint - beamForGetCoordinateSystem.StartPoint);
                    T3D.Vector secondVector = T3D.Vector.Cross(firstVector, new T3D.Vector(0, 0, -1));
                    Model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(
                        localPointUP.StartPoint, firstVector, secondVector));
                    break;
            }
            beamForGetCoordinateSystem.Delete();
            localPointDOWN.Delete();
            localPointUP.Delete();
        }
        /// <summary>
        /// Builds one pile per position in the current plane; projectionPoint supplies only the Z
        /// of the primary's lower level, which is the same for every pile. When cutOutCB is 0,
        /// pile2 gets a class from the table, becomes the operative part of a boolean cut on the
        /// primary, and is then deleted so only the cut remains.
        /// </summary>
        private void CreatePiles(List<T3D.Point> positions, PART selectedObject, T3D.Point projectionPoint, double dowelHeight)
        {
            for (int position = 0; position < positions.Count; position++)
            {
                Beam pile = new Beam();
                Beam pile2 = new Beam();
                T3D.Point beamPointSolid = positions[position];
                T3D.Point beamPointSolidUnder = projectionPoint;
                double dowelHeightDuzNe = dowelHeight;

                CollectParameters(ref pile, beamPointSolid, ref pile2, beamPointSolidUnder, dowelHeightDuzNe, selectedObject);

                pile.Select();

                if (Data.cutOutCB == 0)
                {
                    pile2.Class = StringTable.Lookup(4729);
                    pile2.Modify();
                    if (pile2 != null)
                    {
                        BooleanPart cutPart = new BooleanPart();
                        cutPart.Father = selectedObject;
                        cutPart.SetOperativePart(pile2);
                        cutPart.Insert();
                        pile2.Delete();
                    }
                }
            }
        }
        /// <summary>
        /// Inserts the pile, and fills pile2 with a copy limited to the length inside the primary.
        /// EndPoint is at Data.height, and StartPoint rises above the lower level Z by
        /// inColumnHeight plus dowelHeight. growth is the rise for inColumnHeight alone and
        /// growth_c the rise for both. Straight example: Z 0, inColumnHeight 20, dowelHeight 200
        /// and height −4000 give a start at Z 220 and a length of 4220.
        /// </summary>
        private void CollectParameters(ref Beam pile, T3D.Point beamPointSolid, ref Beam pile2, T3D.Point beamPointSolidUnder, double dowelHeight, PART defineThePile)
        {
            double xToHypotenuse = 0;
            double yToHypotenuse = 0;
            double slopedDimensionYImpose = 0;
            double slopedDimensionXImpose = 0;
            double growth_c = Data.inColumnHeight + dowelHeight;
            double growth = Data.inColumnHeight;
            Vector unitVector = null;

            // For a sloped pile, the end at Data.height is moved sideways in X and Y by the
            // offsets that AngleInSlopedDimension works out over the height difference
            // heightSlope.
            if (Data.slopedPile == 1)
            {
                double heightSlope = Data.height - beamPointSolidUnder.Z;
                AngleInSlopedDimension((heightSlope), (Data.inColumnHeight + dowelHeight), Data.slopedDimensionX, out xToHypotenuse, out slopedDimensionXImpose);
                AngleInSlopedDimension((heightSlope), (Data.inColumnHeight + dowelHeight), Data.slopedDimensionY, out yToHypotenuse, out slopedDimensionYImpose);
            }


            pile.EndPoint.X = beamPointSolid.X + Data.xoffset + xToHypotenuse;
            pile.EndPoint.Y = beamPointSolid.Y + Data.yoffset + yToHypotenuse;
            pile.EndPoint.Z = Data.height;
            if (Data.slopedPile == 1)
            {
                // unitVector points from the end at Data.height to the spot below the pick at the
                // lower level. The start is stepped along it by inColumnHeight, then by
                // dowelHeight. growth and growth_c record the Z rise after each step, which is
                // less than the step length on a slope.
                unitVector = new T3D.Vector(new Point(beamPointSolid.X + Data.xoffset, beamPointSolid.Y + Data.yoffset, beamPointSolidUnder.Z) - pile.EndPoint);
                unitVector.Normalize();
                pile.StartPoint.X = beamPointSolid.X + Data.xoffset;
                pile.StartPoint.Y = beamPointSolid.Y + Data.yoffset;
                pile.StartPoint.Z = beamPointSolidUnder.Z;

                growth_c = beamPointSolidUnder.Z;
                pile.StartPoint = pile.StartPoint + unitVector * Data.inColumnHeight;

                growth = pile.StartPoint.Z - growth_c;
                pile.StartPoint = pile.StartPoint + unitVector * dowelHeight;

                growth_c = pile.StartPoint.Z - growth_c;
            }
            else
            {
                // For a straight pile, the Impose offsets are 0, since they are set only when
                // slopedPile is 1, so the pile is vertical.
                pile.StartPoint.X = beamPointSolid.X + Data.xoffset + slopedDimensionXImpose;
                pile.StartPoint.Y = beamPointSolid.Y + Data.yoffset + slopedDimensionYImpose;
                pile.StartPoint.Z = beamPointSolidUnder.Z + Data.inColumnHeight + dowelHeight;
                unitVector = new T3D.Vector(pile.StartPoint - pile.EndPoint);
                unitVector.Normalize();
            }

            pile.Name = Data.pileName;
            pile.Profile.ProfileString = Data.pileProfile;
            pile.Class = Data.group_no.ToString();
            pile.Material.MaterialString = Data.pileMaterial;
            pile.AssemblyNumber.Prefix = Data.pilePrefAsmb;
            pile.AssemblyNumber.StartNumber = Data.pileStartAsmb;
            pile.PartNumber.Prefix = Data.pilePrefPart;
            pile.PartNumber.StartNumber = Data.pileStartPart;
            pile.Position.Depth = Position.DepthEnum.MIDDLE;
            // The pile is inserted now so that its solid can be read for rounding. Later point
            // changes reach the model through Modify near the end.
            pile.Insert();

            if (Data.columnRound != 0)
            {
                // Rounds the pile length, less roundOffset, up to a whole multiple of columnRound.
                // A length of 4220 with offset 0 and step 500 gives 8.44, rounded up to 9, so
                // 4500, and the start Z becomes EndPoint Z + 4500.
                double overRound = (Tekla.Structures.Geometry3d.Distance.PointToPoint(pile.EndPoint, pile.StartPoint)) - Data.roundOffset;
                int columnRound = (int)Math.Ceiling(overRound / Data.columnRound);
                double finalHeight = columnRound * Data.columnRound;
                pile.StartPoint.Z = pile.EndPoint.Z + finalHeight;

                if (Data.slopedPile == 1)
                {
                    // For a sloped pile, the rounded length is laid along the axis. Whole steps
                    // are then added until the start reaches the full embed rise growth_c above
                    // the lower level.
                    pile.StartPoint = new Point(pile.EndPoint + (unitVector * finalHeight));
                    while (Compare.LT(pile.StartPoint.Z, beamPointSolidUnder.Z + growth_c))
                        pile.StartPoint = pile.StartPoint + unitVector * Data.columnRound;

                    pile.Modify();
                    List<T3D.Point> points = GetSolidPoints(pile);

                    // The counter starts at half the distinct vertices of the pile solid and drops
                    // once for each vertex at or above the embed level. If fewer than half are
                    // that high (for example 2 of 8 on a slanted end), the start is extended by
                    // one more step.
                    int maxRound = points.Count / 2;
                    for (int i = 0; i < points.Count; i++)
                        if (Compare.GE(points[i].Z, beamPointSolidUnder.Z + growth))
                        {
                            maxRound--;
                            if (Compare.ZR(maxRound))
                                break;
                        }

                    if (maxRound > 0)
                    {
                        pile.StartPoint = pile.StartPoint + unitVector * Data.columnRound;
                        maxRound = 0;
                    }
                }
            }

            // A prompt is shown when the pile's end at Data.height lies above the primary's lower
            // level.
            if (Compare.GT(pile.EndPoint.Z, beamPointSolidUnder.Z))
                Operation.DisplayPrompt(privoRix.GetText(StringTable.Lookup(4672)));

            // pileCUType 0 means cast in place; any other value means precast.
            if (Data.pileCUType == 0)
                pile.CastUnitType = PART.CastUnitTypeEnum.CAST_IN_PLACE;
            else
                pile.CastUnitType = PART.CastUnitTypeEnum.PRECAST;

            pile2.Name = Data.pileName;
            pile2.StartPoint = new T3D.Point(pile.StartPoint);
            pile2.EndPoint = new T3D.Point(pile.EndPoint);
            pile2.Profile.ProfileString = Data.pileProfile;
            pile2.Class = Data.group_no.ToString();
            pile2.Material.MaterialString = Data.pileMaterial;
            pile2.Position.Depth = Position.DepthEnum.MIDDLE;
            pile2.AssemblyNumber.Prefix = Data.pilePrefAsmb;
            pile2.AssemblyNumber.StartNumber = Data.pileStartAsmb;
            pile2.PartNumber.Prefix = Data.pilePrefPart;
            pile2.PartNumber.StartNumber = Data.pileStartPart;
            pile2.CastUnitType = pile.CastUnitType;

            // pile2 runs from growth above the lower level down to the lower of (lower level −
            // 0.26) and the solid's minimum Z.
            pile2.StartPoint.Z = beamPointSolidUnder.Z + growth;
            if (beamPointSolidUnder.Z - 0.26 < mLowerPoint.Z)
                pile2.EndPoint.Z = beamPointSolidUnder.Z - 0.26;
            else
                pile2.EndPoint.Z = mLowerPoint.Z;

            if (Data.slopedPile == 1)
            {
                // For a sloped pile, both ends of pile2 are moved onto the pile axis at those Z
                // levels. Horizontal fittings are then added at each end, and the lower one swaps
                // the axes, which gives it the opposite normal.
                pile2.StartPoint = Intersection.LineSegmentToPlane(
                    new LineSegment(pile.StartPoint, pile.EndPoint),
                    new GeometricPlane(pile2.StartPoint, new T3D.Vector(0, 0, 1)));
                pile2.EndPoint = Intersection.LineSegmentToPlane(
                    new LineSegment(pile.StartPoint, pile.EndPoint),
                    new GeometricPlane(pile2.EndPoint, new T3D.Vector(0, 0, 1)));

                if (Data.cutOutCB == 0)
                    pile2.Insert();


                Fitting roundFittingUp = new Fitting();
                roundFittingUp.Plane = new TSM.Plane();
                roundFittingUp.Plane.Origin = new T3D.Point(Data.xoffset, Data.yoffset, beamPointSolidUnder.Z + growth);
                roundFittingUp.Plane.AxisX = new T3D.Vector(1000, 0, 0);
                roundFittingUp.Plane.AxisY = new T3D.Vector(0, 1000, 0);

                roundFittingUp.Father = pile2;
                roundFittingUp.Insert();

                Fitting roundFittingDown = new Fitting();
                roundFittingDown.Plane = new TSM.Plane();
                roundFittingDown.Plane.Origin = new T3D.Point(pile2.EndPoint);
                roundFittingDown.Plane.AxisY = new T3D.Vector(1000, 0, 0);
                roundFittingDown.Plane.AxisX = new T3D.Vector(0, 1000, 0);
                roundFittingDown.Father = pile2;
                roundFittingDown.Insert();
            }
            else if (Data.cutOutCB == 0)
            {
                pile2.Insert();
            }


            // The layout point sits at the embed level. For sloped piles it is growth above the
            // lower level at pile2's start; for straight piles it is inColumnHeight above the
            // lower level at the pile's start.
            if (Data.layoutPoint == 1)
            {
                if (Data.slopedPile == 1)
                {
                    CreateLayoutPoint(beamPointSolidUnder, growth, pile2.StartPoint.X, pile2.StartPoint.Y);
                }
                else
                {
                    CreateLayoutPoint(beamPointSolidUnder, Data.inColumnHeight, pile.StartPoint.X, pile.StartPoint.Y);
                }
            }

            // Writes to the model the start point and cast unit type that were changed after
            // Insert.
            pile.Modify();

            // Adds a horizontal cut plane on the pile at the embed level, growth above the lower
            // level, at the pile's planned X and Y.
            TSM.CutPlane cut = new TSM.CutPlane();
            cut.Plane = new TSM.Plane();
            cut.Plane.Origin = new T3D.Point(beamPointSolid.X + Data.xoffset, beamPointSolid.Y + Data.yoffset, beamPointSolidUnder.Z + growth);
            cut.Plane.AxisX = new T3D.Vector(1000, 0, 0);
            cut.Plane.AxisY = new T3D.Vector(0, 1000, 0);
            cut.Father = pile;
            cut.Insert();

            ManageUDA.WriteIntoUda(pile, Data, Model);
        }

        /// <summary>
        /// Inserts a separate plugin component (number -100000 is the number Tekla uses for
        /// plugins) with one input point. Its attributes are loaded from the saved settings named
        /// in layoutPointSettings.
        /// </summary>
        public void CreateLayoutPoint(T3D.Point beamPointSolidUnder, double inColumnHeight, double offsetX, double offsetY)
        {
            TSM.Component component = new TSM.Component();
            component.Name = StringTable.Lookup(4661);
            component.Number = -100000;

            Point origin = new Point(0 + offsetX, 0 + offsetY, beamPointSolidUnder.Z + inColumnHeight);

            ComponentInput input = new ComponentInput();
            input.AddOneInputPosition(origin);

            component.LoadAttributesFromFile(Data.layoutPointSettings);
            component.SetComponentInput(input);
            component.Insert();
        }
        private void GetProjectInfo()
        {
            // Reads three project properties. The level is read as a double property when one with
            // that name exists; otherwise it is read as a string with commas turned into dots, so
            // "1,5" gives 1.5. If that string is empty or does not parse, double.Parse throws and
            // takenLevel keeps its value.
            ProjectInfo projectInfo = Model.GetProjectInfo();
            try
            {
                Hashtable userProperties = new Hashtable();
                bool success = projectInfo.GetDoubleUserProperties(ref userProperties);
                if (userProperties.ContainsKey(StringTable.Lookup(4615)))
                {
                    var takenLevelDefault = 0.0;
                    projectInfo.GetUserProperty(StringTable.Lookup(4615), ref takenLevelDefault);
                    takenLevel = takenLevelDefault;
                }
                else
                {
                    String takenlvl = "";
                    projectInfo.GetUserProperty(StringTable.Lookup(4615), ref takenlvl);
                    takenlvl = takenlvl.Replace(',', '.');
                    takenLevel = double.Parse(takenlvl, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch
            {
            }

            try
            {
                // The two cast-unit numbers share one try block. If the first fails to convert,
                // the second is not read and both keep their fallback of 1.
                String csCU = "";
                projectInfo.GetUserProperty(StringTable.Lookup(4630), ref csCU);
                castUnitToPrim = Convert.ToInt32(csCU);

                String csCU_LP = "";
                projectInfo.GetUserProperty(StringTable.Lookup(4832), ref csCU_LP);
                castUnitLoosePart = Convert.ToInt32(csCU_LP);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Gives the sideways offset of the pile's far end, and the matching offset over the embed
        /// length. When slopedDimension is nonzero, the value is a distance: dx = value and the
        /// angle is atan(value / heightSlope). Otherwise it is an angle in degrees, negated, and dx
        /// = tan(angle) × heightSlope, so 10 degrees over a heightSlope of −4000 gives about 705.
        /// zHypoPoint is sin(angle) × inColHeiDowHei.
        /// </summary>
        private double AngleInSlopedDimension(double heightSlope, double inColHeiDowHei, double mode, out double dxHypoPoint, out double zHypoPoint)
        {
            int mode2 = Data.slopedDimension;
            double angleCalculate;
            if (mode2 != 0)
            {
                dxHypoPoint = mode;
                angleCalculate = Math.Atan(mode / heightSlope);
            }
            else
            {
                angleCalculate = Constants.DEG_TO_RAD * mode * -1;
                dxHypoPoint = Math.Tan(angleCalculate) * heightSlope;
            }
            zHypoPoint = Math.Sin(angleCalculate) * inColHeiDowHei;

            return angleCalculate;
        }
        /// <summary>
        /// Collects each distinct vertex of the part's solid by walking its faces, loops and
        /// vertices. A vertex is skipped when the list already contains an equal point, so each
        /// corner of a box appears once.
        /// </summary>
        private List<T3D.Point> GetSolidPoints(PART p)
        {
            List<T3D.Point> points = new List<T3D.Point>();
            Tekla.Structures.Model.Solid pSolid = p.GetSolid();
            ArrayList faceNormals = new ArrayList();
            Tekla.Structures.Solid.FaceEnumerator faceEnumerator = pSolid.GetFaceEnumerator();
            while (faceEnumerator.MoveNext())
            {
                Tekla.Structures.Solid.Face face = faceEnumerator.Current;
                if (face != null)
                {
                    int i = faceNormals.Add(face.Normal);
                    Tekla.Structures.Solid.LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
                    while (loopEnumerator.MoveNext())
                    {
                        Tekla.Structures.Solid.Loop loop = loopEnumerator.Current;
                        if (loop != null)
                        {
                            Tekla.Structures.Solid.VertexEnumerator vertexEnumerator = loop.GetVertexEnumerator();
                            while (vertexEnumerator.MoveNext())
                            {
                                Point point = vertexEnumerator.Current;
                                if (point != null && !points.Contains(point))
                                {
                                    points.Add(point);
                                }
                            }
                        }
                    }
                }
            }
            return points;
        }
        
        /// <summary>
        /// The new X axis sits at the given angle in the current work plane's XY plane, about its
        /// origin. The second vector is X+Y rotated, which lies in the same plane, so the local Z
        /// stays as it was.
        /// </summary>
        private static void RotateCoordinateSystem(double angelForPoints, Model model)
        {
            // Worked example: at 90 degrees, the X axis comes from local (0,1,0) and the second
            // vector from local (−1,1,0). Each is transformed to global and taken relative to the
            // origin.
            double angleInRadians = Constants.DEG_TO_RAD * angelForPoints;
            T3D.Matrix toGlobal = model.GetWorkPlaneHandler().GetCurrentTransformationPlane().TransformationMatrixToGlobal;
            T3D.Point origin = toGlobal.Transform(new T3D.Point());
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(
                origin, new T3D.Vector(toGlobal.Transform(new T3D.Point(Math.Cos(angleInRadians), Math.Sin(angleInRadians), 0)) - origin),
                new T3D.Vector(toGlobal.Transform(new T3D.Point(Math.Cos(angleInRadians) - Math.Sin(angleInRadians), Math.Sin(angleInRadians) + Math.Cos(angleInRadians), 0)) - origin)));
        }
        /// <summary>
        /// Parses a space-separated list of distances into steps and their sum, turning commas into
        /// dots first. A nonempty string always starts the list with 0, so the first pile sits on
        /// the start offset. A term n*v adds v n times, so "2*1000 500" gives [0, 1000, 1000, 500]
        /// with a sum of 2500. Terms that fail both forms are skipped, and an empty string gives an
        /// empty list and a sum of 0.
        /// </summary>
        private static List<double> ConvertBetweenAnglesStringFormattoDouble(string anglesData, out double angles)
        {
            List<double> mass = new List<double>();
            angles = 0;
            if (anglesData != "")
            {
                string newString = anglesData.Replace(',', '.');
                string[] stringSeparators = newString.Split(' ');
                mass.Add(0);
                for (int i = 0; i < stringSeparators.Length; i++)
                {
                    if (Double.TryParse(stringSeparators[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                    out double parsedValue))
                    {
                        mass.Add(parsedValue);
                        angles += parsedValue;

                    }
                    else
                    {
                        string[] stringSeparators1 = stringSeparators[i].Split('*');
                        if (stringSeparators1.Length == 2 && Int32.TryParse(stringSeparators1[0], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                        out int parsedCount) && Double.TryParse(stringSeparators1[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                        out double parsedValue2))
                        {
                            for (int j = 1; j <= parsedCount; j++)
                            {
                                mass.Add(parsedValue2);
                            }
                            angles += parsedCount * parsedValue2;
                        }
                    }
                }
            }
            return mass;
        }
        /// <summary>
        /// Parses the numbers of piles to leave out. Integers are taken as they stand and other
        /// numbers are rounded, so "2 5,6" becomes [2, 6]; terms that do not parse are skipped.
        /// </summary>
        private static List<int> ConvertNotBuildPileStringFormattoListInt(string pilesNotPlacedData)
        {
            List<int> componentsNotPlaced = new List<int>();
            if (pilesNotPlacedData != "")
            {
                pilesNotPlacedData = pilesNotPlacedData.Replace(',', '.');
                string[] stringTransfer = pilesNotPlacedData.Split(' ');
                for (int i = 0; i < stringTransfer.Length; i++)
                {
                    if (Int32.TryParse(stringTransfer[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                    out int parsedValue))
                    {
                        componentsNotPlaced.Add(parsedValue);
                    }
                    else
                    {
                        if (Double.TryParse(stringTransfer[i], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture,
                        out double parsedValue2))
                            componentsNotPlaced.Add((int)Math.Round(parsedValue2));
                    }
                }
            }
            return componentsNotPlaced;
        }

        /// <summary>
        /// Lays out a grid row by row: each row steps Y down by the next Y distance, and within a
        /// row X steps by each X distance from the row's start. Piles are numbered from 1 in that
        /// order, and numbers in the not-create list are skipped. With anchor 1, X "2*1000" and Y
        /// "1000", the offset is (−1000, 500): row 1 at Y 500 gives piles 1–3 at X −1000, 0 and
        /// 1000, and row 2 at Y −500 gives piles 4–6.
        /// </summary>
        private void Rectangular(ref List<T3D.Point> positions)
        {
            T3D.Point offset = new T3D.Point();
            double _xDist = 0;
            List<double> xDist = ConvertBetweenAnglesStringFormattoDouble(Data.rectangularXDistances, out _xDist);
            double _yDist = 0;
            List<double> yDist = ConvertBetweenAnglesStringFormattoDouble(Data.rectangularYDistances, out _yDist);

            // Values 0 to 8 combine an X shift of 0, minus half, or minus all of the total X
            // (cycling) with a Y shift of plus half (0–2), 0 (3–5) or plus all (6–8) of the total
            // Y. Any other value shifts Y down by half of the total Y.
            switch (Data.rectangularPointPosition)
            {
                case 0:
                    offset.Y += _yDist / 2;
                    break;
                case 1:
                    offset.X -= _xDist / 2;
                    offset.Y += _yDist / 2;
                    break;
                case 2:
                    offset.X -= _xDist;
                    offset.Y += _yDist / 2;
                    break;
                case 3:
                    break;
                case 4:
                    offset.X -= _xDist / 2;
                    break;
                case 5:
                    offset.X -= _xDist;
                    break;
                case 6:
                    offset.Y += _yDist;
                    break;
                case 7:
                    offset.X -= _xDist / 2;
                    offset.Y += _yDist;
                    break;
                case 8:
                    offset.X -= _xDist;
                    offset.Y += _yDist;
                    break;
                default:
                    offset.Y -= _yDist / 2;
                    break;
            }

            double currentVectorX = offset.X;
            double currentVectorY = offset.Y;

            List<int> pilesNotPlacedList = ConvertNotBuildPileStringFormattoListInt(Data.rectangularNotCreatePiles);

            int currentComponent = 1;
            for (int currentPoint1 = 0; currentPoint1 < yDist.Count; currentPoint1++)
            {
                currentVectorY -= yDist[currentPoint1];
                for (int currentPoint2 = 0; currentPoint2 < xDist.Count; currentPoint2++)
                {
                    currentVectorX += xDist[currentPoint2];
                    if (!pilesNotPlacedList.Contains(currentComponent))
                        positions.Add(new T3D.Point(currentVectorX, currentVectorY));
                    currentComponent++;
                }
                currentVectorX = offset.X;
            }
        }
        /// <summary>
        /// Places points on a circle of circularRadius about the origin, the first at (radius, 0),
        /// each next one a step further counter-clockwise. With count option 0 the step is
        /// circularFillAngle ÷ count, so 360 over 8 gives 45 and points at 0, 45 … 315 degrees;
        /// otherwise circularBetweenAngle is the step. Numbers in the not-create list, counted from
        /// 1, are skipped but still advance the angle.
        /// </summary>
        private void Circular(ref List<T3D.Point> positions)
        {
            T3D.Point offset = new T3D.Point(Data.circularRadius, 0);
            double xOriginalPosition = offset.X;
            double yOriginalPosition = offset.Y;

            double fillAngle = Data.circularBetweenAngle;
            int numberOfPiles = Data.circularNumberOfPiles;
            // A count of zero or less falls back to 8, which also keeps the division below from
            // being by zero.
            if (numberOfPiles <= 0)
                numberOfPiles = 8;
            if (Data.circularNumberOfPilesOption == 0)
                fillAngle = Data.circularFillAngle / numberOfPiles;

            List<int> pilesNotPlaced = ConvertNotBuildPileStringFormattoListInt(Data.circularNotCreatePiles);
            double currentAngle = 0;

            for (int component = 1; component <= numberOfPiles; component++)
            {
                if (!pilesNotPlaced.Contains(component))
                    positions.Add(new T3D.Point(xOriginalPosition, yOriginalPosition));
                currentAngle += fillAngle;
                double currentAngleInRadians = currentAngle * Constants.DEG_TO_RAD;
                xOriginalPosition = offset.X * Math.Cos(currentAngleInRadians);
                yOriginalPosition = offset.X * Math.Sin(currentAngleInRadians);
            }
        }
        /// <summary>
        /// Copies the connection's common attributes into the fields, replacing any that are still
        /// at the plugin's default marker. Numbers become 0 and the code an empty string, while
        /// both auto settings fall back to the same table string, including when they are empty.
        /// </summary>
        void WriteCode()
        {
            mUpDirection = Data.UpDirection;
            mRotationAngleY = Data.RotationAngleY;
            mRotationAngleX = Data.RotationAngleX;
            mLocked = Data.Locked;
            mCode_helper = Data.ConnectionCode;
            mAuto = Data.AutoDefaults;
            mAutoconn = Data.AutoConnection;
            if (IsDefaultValue(mUpDirection) || mUpDirection == 0)
            {
                mUpDirection = 0;
            }
            if (IsDefaultValue(mRotationAngleY))
            {
                mRotationAngleY = 0;
            }
            if (IsDefaultValue(mRotationAngleX))
            {
                mRotationAngleX = 0;
            }
            if (IsDefaultValue(mLocked))
            {
                mLocked = 0;
            }
            if (IsDefaultValue(mCode_helper))
            {
                mCode_helper = "";
            }
            if (IsDefaultValue(mAuto) || mAuto == "")
            {
                mAuto = StringTable.Lookup(4848);
            }
            if (IsDefaultValue(mAutoconn))
            {
                mAutoconn = StringTable.Lookup(4848);
            }
            else
            {
                if (mAutoconn == "")
                {
                    mAutoconn = StringTable.Lookup(4848);
                }
            }
        }
    }
}
