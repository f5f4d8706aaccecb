/*
 * Scans each input beam for cut planes, fittings and boolean cut parts, and inserts an extra beam
 * (a chamfer, narrowing or notch part) where one is found, then fills that beam's user-defined
 * attributes. HandleParts switches the model to the global work plane and, for each beam, begins
 * the beam's coordinate system on the shared SetPlane mSp. It collects the beam's faces as
 * polygons and passes them to PartCutsScan for cuts and fittings, and to BooleansScan for boolean
 * cut parts. A cut or fitting goes through CreateExtBeam, which finds the beam face lying in the
 * cut plane and picks a chamfer or narrowing part from how the beam axes sit against that plane. A
 * boolean cut goes through BooleanProcessing, which keeps the beam faces lying on the cutting
 * part's faces and makes an extra part for a single face or a notch along the edge shared by two.
 * Each method pairs every Begin on mSp with an End, and the attribute values set on mData before a
 * part is inserted are written to it by SetParameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Solid;
using Point = Tekla.Structures.Geometry3d.Point;
using Plane = Tekla.Structures.Model.Plane;
using Vector = Tekla.Structures.Geometry3d.Vector;
using Line = Tekla.Structures.Geometry3d.Line;
using Boolean = Tekla.Structures.Model.Boolean;
using Polygon = Tekla.Structures.Model.Polygon;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
    public class PartHandler
    {
        /// <summary>
        /// Connection to the open model; it supplies the work plane handler and is handed to every
        /// SetPlane.
        /// </summary>
        private Model mModel;
        /// <summary>
        /// Input beams and their cuts, plus the per-kind settings and the attribute buffers (udaID,
        /// udaLength and so on); the buffers keep their last values from one created part to the
        /// next.
        /// </summary>
        private Data mData;
        /// <summary>
        /// Shared plane stack used by every method here; the methods nest Begin/End calls on it, so
        /// an unmatched call would leave later steps working in the wrong coordinate system.
        /// </summary>
        private SetPlane mSp;
        /// <summary>
        /// Takes the scan input and opens the model connection, which the SetPlane needs.
        /// </summary>
        public PartHandler(Data inputData)
        {
            mModel = new Model();
            mData = inputData;
            mSp = new SetPlane(mModel);
        }

        /// <summary>
        /// Entry point: runs the whole scan with the global plane as the base and restores the
        /// caller's transformation plane afterwards.
        /// </summary>
        public void HandleParts()
        {
            var oldTranPlane = mModel.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            var tranPlane = new TransformationPlane();
            // A default TransformationPlane is the global one, so each beam's coordinate system
            // below is begun from global coordinates.
            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(tranPlane);
            foreach (Data.ScanBeam structureScanBeam in mData.inputParts)
            {
                // The beam's own system is begun first, so the points and faces read below are
                // expressed in it.
                mSp.Begin(structureScanBeam.beam.GetCoordinateSystem());

                var rotateOnBeamCS = false;
                // For FRONT or BACK rotation a second system is stacked on the beam's, using the
                // default X vector as X and the default Z vector as Y; the matching extra End call
                // comes after the scans.
                if (structureScanBeam.beam.Position.Rotation == Position.RotationEnum.FRONT ||
                    structureScanBeam.beam.Position.Rotation == Position.RotationEnum.BACK)
                {
                    rotateOnBeamCS = true;
                    mSp.Begin(new CoordinateSystem(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultZPoint)));
                }

                // Origin plus the default X and Y points are registered with mSp; these three
                // points are later passed down to decide between chamfer and narrowing and to
                // build the fallback line for a part's position.
                var zPoint = new Point();
                var xPoint = new Point(Constants.defaultXPoint);
                var yPoint = new Point(Constants.defaultYPoint);
                mSp.AddPoints(zPoint, xPoint, yPoint);
                // Faces are read without edge chamfers after the plane is begun; the same list is
                // shared by both scans and is filtered against cutting parts in BooleanProcessing.
                var faceEnumerator = structureScanBeam.beam.GetSolid(Solid.SolidCreationTypeEnum.NORMAL_WITHOUT_EDGECHAMFERS).GetFaceEnumerator();
                var faces = GetFacesFromEnumerator(faceEnumerator);
                foreach (var face in faces)
                {
                    // Registers each face's points with mSp so the later Begin calls apply to them
                    // as well.
                    mSp.AddArrayList(face.Points);
                }
                // Cuts and fittings travel through one params array of ArrayLists; either list may
                // be null.
                PartCutsScan(zPoint, xPoint, yPoint, 
                    structureScanBeam.beam, faces, structureScanBeam.cuts, structureScanBeam.fittings);
                BooleansScan(zPoint, xPoint, yPoint, structureScanBeam.beam, structureScanBeam.booleanParts, faces);
                // Two Ends are needed for rotated beams to unwind both Begins made above; ending
                // in any other order would leave a stale plane on mSp.
                if (rotateOnBeamCS)
                    mSp.End();
                mSp.End();
            }

            // Restores the plane that was current before the scan.
            mModel.GetWorkPlaneHandler().SetCurrentTransformationPlane(oldTranPlane);
        }

        /// <summary>
        /// Narrows a list of polygons in place to those that share at least one point with every
        /// other polygon in the list. Lists of two or fewer are left as they are. As soon as two
        /// qualifying polygons are found, the list is replaced by them and the method returns. If
        /// fewer than two ever qualify, the list is left unchanged. Example: if A touches B and C,
        /// and B touches A and C, the list becomes [A, B] and C is never tested.
        /// </summary>
        private void MergePolygons(List<Polygon> polygons)
        {
            if (polygons.Count <= 2) return;
            var newPolygons = new List<Polygon>();
            for (var i = 0; i < polygons.Count; i++)
            {
                var initTrue = true;
                var leftEquals = initTrue;
                // leftEquals stays true only when every other polygon j contains at least one of
                // polygon i's points, as judged by ArrayList.Contains.
                for (var j = 0; j < polygons.Count; j++)
                {
                    if (i == j) continue;
                    var sameReg = false;
                    var rightEquals = sameReg;
                    foreach (Point point in polygons[i].Points)
                    {
                        if (polygons[j].Points.Contains(point))
                        {
                            rightEquals = true;
                            break;
                        }
                    }
                    leftEquals = leftEquals && rightEquals;
                }

                if (leftEquals)
                    newPolygons.Add(polygons[i]);

                // Checked after every i, so any polygons after the second qualifying one are
                // dropped.
                if (newPolygons.Count <= 1) continue;
                polygons.Clear();
                polygons.AddRange(newPolygons);
                return;
            }
        }

        /// <summary>
        /// Builds a plane at the polygon's second point with axes toward its first and third
        /// points. It returns null when the polygon has fewer than three points.
        /// </summary>
        public static GeometricPlane GetPlaneFromPolygon(Polygon inputPolygon)
        {
            GeometricPlane plane = null;
            if (inputPolygon.Points.Count > 2)
            {
                var point1 = inputPolygon.Points[1] as Point;
                var axisX = new Vector((inputPolygon.Points[0] as Point) - (inputPolygon.Points[1] as Point));
                var axisY = new Vector((inputPolygon.Points[2] as Point) - (inputPolygon.Points[1] as Point));
                plane = new GeometricPlane(point1, axisX, axisY);
            }

            return plane;
        }
        
        /// <summary>
        /// Returns those input polygons that lie on a face of the given part. For each face of the
        /// part, a system is begun at the face's second point with X toward its first point and Y
        /// toward its third, which puts the face in local XY. An input polygon is kept when all of
        /// its points have Z equal to zero and fall inside the face outline in XY. A polygon that
        /// matches more than one face is added once for each face.
        /// </summary>
        private List<Polygon> FilterPolygons(Part part, List<Polygon> inputPolygons)
        {
            var resultPolygons = new List<Polygon>();
            var beamFaceEnumerator = part.GetSolid().GetFaceEnumerator();
            var faces = GetFacesFromEnumerator(beamFaceEnumerator);
            foreach (var face in faces)
            {
                var zeroPoint = face.Points[1] as Point;
                var xPoint = face.Points[0] as Point;
                var yPoint = face.Points[2] as Point;
                mSp.AddArrayList(face.Points);
                // Face points are registered before the Begin, and the face outline below is built
                // from their X and Y in the new system.
                mSp.Begin(new CoordinateSystem(zeroPoint, new Vector(xPoint - zeroPoint), new Vector(yPoint - zeroPoint)));
                foreach (var inputPolygon in inputPolygons)
                {
                    var newpolygon = new Polygon();
                    var initialTrue = true;
                    var resultTrue = initialTrue;
                    foreach (Point point in face.Points)
                    {
                        newpolygon.Points.Add(new Point(point.X, point.Y));
                    }

                    foreach (Point point in inputPolygon.Points)
                    {
                        var newPoint = new Point(point.X, point.Y);
                        // One point that is off the face plane (Z non-zero by Compare.NZ) or
                        // outside the outline rejects the whole polygon. Example: with a face
                        // spanning (0,0) to (200,100), a polygon whose points all have Z = 0
                        // inside that range is kept, but one point at Z = 5 drops it.
                        if (!Geo.IsPointInsidePolygon2D(newpolygon, newPoint, true) || Compare.NZ(point.Z))
                        {
                            resultTrue = false;
                            break;
                        }
                    }

                    if (!resultTrue)
                        continue;
                    resultPolygons.Add(inputPolygon);
                }
                mSp.End();
            }

            return resultPolygons;
        }

        /// <summary>
        /// Turns each face into a polygon of the vertices of its first loop only. Faces with no
        /// loop, or with two or fewer vertices, are skipped, so every returned polygon has at least
        /// three points.
        /// </summary>
        private static List<Polygon> GetFacesFromEnumerator(FaceEnumerator enumerator)
        {
            var resultPolygons = new List<Polygon>();
            while (enumerator.MoveNext())
            {
                var face = enumerator.Current;
                var loopEnumerator = face.GetLoopEnumerator();
                if (!loopEnumerator.MoveNext()) continue;
                var loop = loopEnumerator.Current;
                var vertexEnumerator = loop.GetVertexEnumerator();
                var addPolyPoints = new Polygon();
                while (vertexEnumerator.MoveNext())
                    addPolyPoints.Points.Add(vertexEnumerator.Current);

                if (addPolyPoints.Points.Count <= 2) continue;
                resultPolygons.Add(addPolyPoints);
            }

            return resultPolygons;
        }
        
        /// <summary>
        /// Sends each cut or fitting whose plane is not parallel to the local YZ plane through
        /// defaultPoint on to CreateExtBeam.
        /// </summary>
        private void PartCutsScan(Point defaultPoint, Point xPoint, Point yPoint, Beam beam, 
            List<Polygon> polygons, params ArrayList[] booleansCollection)
        {
            if (booleansCollection == null) return;
            foreach (var booleans in booleansCollection)
            {
                if (booleans == null)
                    continue;
                foreach (Boolean boolean in booleans)
                {
                    var coordinateSystem = boolean.GetCoordinateSystem();
                    var plane = new GeometricPlane(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                    // The target plane is spanned by the local Z and Y directions through
                    // defaultPoint, so a cut parallel to it is skipped and makes no part.
                    var targetPlane = new GeometricPlane(defaultPoint, new Vector(0d, 0d, 100d), new Vector(0d, 100d, 0d));
                    if (Parallel.PlaneToPlane(plane, targetPlane)) continue;
                    // The beam ID is stored in the shared buffer before any part is made, because
                    // SetParameters writes it later.
                    mData.udaID.value = beam.Identifier.ID.ToString();
                    CreateExtBeam(boolean, defaultPoint, xPoint, yPoint, beam, polygons);
                }
            }
        }
        
        /// <summary>
        /// Only BOOLEAN_CUT boolean parts are handled; other boolean types are passed over.
        /// </summary>
        private void BooleansScan(Point defaultPoint, Point xPoint, Point yPoint, Beam beam, List<BooleanPart> booleanParts,
            List<Polygon> polygons)
        {
            if (booleanParts == null) return;
            foreach (var booleanPart in booleanParts)
            {
                if (booleanPart.Type != BooleanPart.BooleanTypeEnum.BOOLEAN_CUT) continue;
                mData.udaID.value = beam.Identifier.ID.ToString();
                BooleanProcessing(booleanPart, defaultPoint, xPoint, yPoint, beam, polygons);
            }
        }
        
        /// <summary>
        /// Matches the beam's faces against the faces of the cutting part. One matching face leads
        /// to an extra part built on that face's plane, and two or more lead to a notch along their
        /// shared edge.
        /// </summary>
        private void BooleanProcessing(BooleanPart boolean, Point defaultPoint, Point xPoint, 
            Point yPoint, Beam beam, List<Polygon> polygons)
        {
            var modelObject = boolean.OperativePart;
            // The beam faces lying on a face of the cutting part are the surfaces the cut left on
            // the beam.
            var selectedPolygons = FilterPolygons(modelObject, polygons);
            if (selectedPolygons == null) return;
            // The single face's plane is built the same way as GetPlaneFromPolygon, with its
            // origin at point 1 and axes toward points 0 and 2, and CreateExtBeam uses it in place
            // of a cut's coordinate system.
            if (selectedPolygons.Count == 1)
            {
                var plane = new Plane
                {
                    Origin = selectedPolygons[0].Points[1] as Point,
                    AxisX = new Vector((selectedPolygons[0].Points[0] as Point) - (selectedPolygons[0].Points[1] as Point)),
                    AxisY = new Vector((selectedPolygons[0].Points[2] as Point) - (selectedPolygons[0].Points[1] as Point))
                };
                CreateExtBeam(null, defaultPoint, xPoint, yPoint, beam, polygons, plane);
                return;
            }

            if (selectedPolygons.Count <= 1) return;
            var samePolygons = new List<Polygon>();
            samePolygons.AddRange(selectedPolygons);
            // samePolygons keeps the full set of matched faces for CutMeasurer, because
            // MergePolygons may drop some of them from selectedPolygons.
            MergePolygons(selectedPolygons);
            if (selectedPolygons.Count <= 1) return;
            var firstPolyPlane = new PlaneFromPolygon(selectedPolygons[0]).plane;
            var secondPolyPlane = new PlaneFromPolygon(selectedPolygons[1]).plane;
            var differentPoints = new List<Point>();
            // Collects the points the first two faces have in common; the first two of these
            // become the ends of the notch line.
            foreach (Point point in selectedPolygons[0].Points)
            {
                if (selectedPolygons[1].Points.Contains(point))
                    differentPoints.Add(point);
            }
            // Fewer than two shared points means the faces do not share an edge, so no notch is
            // made.
            if (differentPoints.Count <= 1) return;
            var intersectPoint1 = differentPoints[0];
            var intersectPoint2 = differentPoints[1];
            // The notch filter applies only when its name is in the form's filter list; in that
            // case a beam that does not match it is skipped.
            if (CSInvestigatingcutsandnichesm034Form.filters.Contains(mData.notch.filter) &&
                !Operation.ObjectMatchesToFilter(beam, mData.notch.filter))
                return;
            CreateNotch(beam, modelObject, intersectPoint1, 
                intersectPoint2, selectedPolygons[0], selectedPolygons[1], samePolygons, defaultPoint, xPoint);
        }
        
        /// <summary>
        /// Begins the plane of the cut (the boolean's coordinate system or the given plane) and
        /// looks for a beam face lying in it, which becomes the base for a chamfer or narrowing
        /// part. With neither argument it returns before any Begin, so there is no End to match.
        /// </summary>
        private void CreateExtBeam(Boolean boolean, Point defaultPoint, Point xPoint,
            Point yPoint, Beam beam, List<Polygon> polygons, Plane plane = null)
        {
            var insert = false;
            if (boolean != null)
            {
                mSp.Begin(boolean.GetCoordinateSystem());
                insert = true;
            }
            else if (plane != null)
            {
                mSp.Begin(new CoordinateSystem(plane.Origin, plane.AxisX, plane.AxisY));
                insert = true;
            }

            if (!insert) return;
            
            Polygon tempPolygon = null;
            
            // The solid is read after the Begin, so a face lying in the cut plane has Z equal to
            // zero at every vertex.
            var enumerator = beam.GetSolid().GetFaceEnumerator();
            while (enumerator.MoveNext())
            {
                var face = enumerator.Current;
                var loopEnumerator = face.GetLoopEnumerator();
                var addNewPoint = true;
                var tpolygon = new Polygon();
                while (loopEnumerator.MoveNext())
                {
                    var loop = loopEnumerator.Current;
                    var vertexEnumerator = loop.GetVertexEnumerator();
                    while (vertexEnumerator.MoveNext())
                    {
                        var point = new Point(vertexEnumerator.Current);
                        // Any vertex off Z = 0 rejects the face; the break only leaves the vertex
                        // loop, but addNewPoint stays false, so the face is still dropped.
                        if (Compare.NZ(point.Z))
                        {
                            addNewPoint = false;
                            break;
                        }
                        tpolygon.Points.Add(point);
                    }
                }

                // When several faces qualify, the last one enumerated is used.
                if (addNewPoint)
                    tempPolygon = tpolygon;
            }

            if (tempPolygon != null)
            {
                mSp.AddPolygons(tempPolygon);
                if (tempPolygon.Points.Count > 0)
                {
                    // IsVertical gets xPoint, yPoint and defaultPoint in its zPoint, xPoint and
                    // yPoint slots, so it tests the directions from defaultPoint to xPoint and to
                    // yPoint against the cut plane's axes. If either direction is oblique, the cut
                    // is treated as a chamfer; otherwise the face is checked for a narrowing.
                    if (!IsVertical(xPoint, yPoint, defaultPoint))
                    {
                        // A part is made when its kind's filter is not in the form's list, or when
                        // the beam matches that filter.
                        if (!CSInvestigatingcutsandnichesm034Form.filters.Contains(mData.chamfer.filter)
                            || Operation.ObjectMatchesToFilter(beam, mData.chamfer.filter))
                        {
                            CreateChamferPart(beam, tempPolygon.Points, defaultPoint, xPoint);
                        }
                    }
                    else if (InspectPolygon(tempPolygon.Points, beam))
                    {
                        if (!CSInvestigatingcutsandnichesm034Form.filters.Contains(mData.narrowing.filter)
                            || Operation.ObjectMatchesToFilter(beam, mData.narrowing.filter))
                        {
                            CreateNarrowingPart(beam, tempPolygon.Points, defaultPoint, xPoint);
                        }
                    }
                }
            }
            mSp.End();
        }

        /// <summary>
        /// Returns false when the first three points share the same X in the beam's coordinate
        /// system, meaning the face is perpendicular to the beam's X axis. For example, points at X
        /// = 500, 500 and 500 return false and no narrowing is made. Lists of two or fewer points
        /// return true. A separate SetPlane is used here so mSp's stack is left untouched.
        /// </summary>
        private bool InspectPolygon(ArrayList points, Beam beam)
        {
            var result = true;
            if (points.Count <= 2) return result;

            var setPlane = new SetPlane(mModel);
            setPlane.AddArrayList(points);
            setPlane.Begin(beam.GetCoordinateSystem());
            var firstPoint = points[0] as Point;
            var secondPoint = points[1] as Point;
            var thirdPoint = points[2] as Point;
            if (Compare.EQ(firstPoint.X, secondPoint.X) && Compare.EQ(firstPoint.X, thirdPoint.X))
                result = false;
            setPlane.End();

            return result;
        }
        
        /// <summary>
        /// Inserts a chamfer beam at a point on the face polygon, running along local Z by the
        /// chamfer length, and fills the size attributes from the polygon. With no usable polygon,
        /// the position falls back to where the line from defaultPoint to xPoint crosses the plane
        /// at the origin spanned by the default X and Y vectors.
        /// </summary>
        private void CreateChamferPart(Beam beam, ArrayList pointList, Point defaultPoint, Point xPoint)
        {
            Point tPoint = null;
            if (pointList != null && pointList.Count > 2)
            {
                var initPoint = new Point(pointList[0] as Point);
                var secondPoint = new Point(pointList[1] as Point);
                var thirdPoint = new Point(pointList[2] as Point);
                var initLine = new Line(initPoint, thirdPoint);
                var polygon = new Polygon();
                polygon.Points = pointList;
                var scanedPolygon = new ScanedPolygon(polygon, mSp, false, false);
                // Both points are converted into the beam's coordinate system so that their X
                // difference is measured along the beam.
                var matrix = MatrixFactory.ToCoordinateSystem(beam.GetCoordinateSystem());
                var planePoint = matrix.Transform(new Point(scanedPolygon.planePoint));
                var firstPoint = matrix.Transform(new Point(polygon.Points[0] as Point));
                // When chamferDimensions is 0, the length attribute is twice the X distance from
                // the first polygon point to the plane point, truncated to an integer. Example:
                // planePoint X = 1250 and first point X = 1200 give 100. Any other setting stores
                // a resource string instead.
                if (mData.chamfer.chamferDimensions == 0)
                    mData.udaLength.value = ((int)(Math.Abs(planePoint.X - firstPoint.X) * 2d)).ToString();
                else
                    mData.udaLength.value = ResourceStrings.LookupString(38599);
                mData.udaWidth.value = ((int)Math.Round(scanedPolygon.width)).ToString();
                mData.udaHeight.value = ((int)Math.Round(scanedPolygon.height)).ToString();
                // Position choice: the scanned plane point if there is one; for three points,
                // where two altitudes of the triangle cross; for four or more, where the lines
                // from point 0 to point 2 and from point 1 to point 3 cross.
                if (scanedPolygon.planePoint != null)
                {
                    tPoint = scanedPolygon.planePoint;
                }
                else if (pointList.Count == 3)
                {
                    // The lines from the second and third points to their projections on the
                    // opposite sides are altitudes, and their intersection is taken as the part's
                    // start.
                    var oneline = new Line(initPoint, secondPoint);
                    var thirdLinePoint2 = Projection.PointToLine(secondPoint, initLine);
                    var twoLinePoint2 = Projection.PointToLine(thirdPoint, oneline);
                    tPoint = Intersection.LineToLine(
                        new Line(secondPoint, thirdLinePoint2), new Line(thirdPoint, twoLinePoint2)).Point1;
                }
                else
                {
                    var fourPoint = new Point(pointList[3] as Point);
                    var twoLine = new Line(secondPoint, fourPoint);
                    tPoint = new Point(Intersection.LineToLine(initLine, twoLine).Point1);
                }
            }
            else
            {
                // Also used when the list has one or two points, which CreateExtBeam can pass.
                tPoint = Intersection.LineToPlane(new Line(defaultPoint, xPoint), 
                    new GeometricPlane(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultYPoint)));
            }

            if (tPoint == null) return;
            // A length of zero or less is replaced by Constants.notchLength and written back to
            // mData, so later chamfers in the run use the default as well.
            if (Compare.LE(mData.chamfer.length, 0d))
                mData.chamfer.length = Constants.notchLength;
            Point subPoint;
            // The end point goes toward +Z when the beam's solid lies wholly at or below Z = 0 in
            // the current plane, and toward −Z otherwise. Example: with length 50 and tPoint at Z
            // = 0, the end is at Z = 50 or Z = −50.
            if (Compare.LE(beam.GetSolid().MinimumPoint.Z, 0d) &&
                Compare.LE(beam.GetSolid().MaximumPoint.Z, 0d))
            {
                subPoint = new Point(tPoint.X, tPoint.Y, tPoint.Z + mData.chamfer.length);
            }
            else
            {
                subPoint = new Point(tPoint.X, tPoint.Y, tPoint.Z - mData.chamfer.length);
            }

            var narrowingBeam = new Beam
            {
                StartPoint = new Point(tPoint),
                EndPoint = new Point(subPoint),
                Profile = { ProfileString = mData.chamfer.profile },
                Material = { MaterialString = mData.chamfer.material },
                Class = mData.chamfer.classValue,
                Name = mData.chamfer.name,
                PartNumber = { Prefix = mData.chamfer.prefix, StartNumber = mData.chamfer.startNumber },
                AssemblyNumber = { Prefix = mData.chamfer.prefixA, StartNumber = mData.chamfer.startNumberA },
                Position = { Plane = Position.PlaneEnum.MIDDLE, Depth = Position.DepthEnum.MIDDLE}
            };
            

            // Connection and attributes are applied only when the insert succeeds; the udaLength,
            // udaWidth and udaHeight values set above are the ones written.
            if (narrowingBeam.Insert())
            {
                CreateContactPart(beam, narrowingBeam);
                SetParameters(narrowingBeam, mData.chamfer.comment, Constants.partTypes.CHAMFER);
            }
        }

        /// <summary>
        /// Same placement steps as CreateChamferPart, but with the narrowing settings and default
        /// length. The length attribute is always the resource string, and no Position is set, so
        /// the part keeps the default position values.
        /// </summary>
        private void CreateNarrowingPart(Beam beam, ArrayList pointList, Point defaultPoint, Point xPoint)
        {
            Point tPoint = null;
            if (pointList != null && pointList.Count > 2)
            {
                var initPoint = new Point(pointList[0] as Point);
                var secondPoint = new Point(pointList[1] as Point);
                var thirdPoint = new Point(pointList[2] as Point);
                var initLine = new Line(initPoint, thirdPoint);
                var polygon = new Polygon();
                polygon.Points = pointList;
                var scanedPolygon = new ScanedPolygon(polygon, mSp, false, false);
                mData.udaLength.value = ResourceStrings.LookupString(38599);
                mData.udaWidth.value = ((int)Math.Round(scanedPolygon.width)).ToString();
                mData.udaHeight.value = ((int)Math.Round(scanedPolygon.height)).ToString();
                if (scanedPolygon.planePoint != null)
                {
                    tPoint = new Point(scanedPolygon.planePoint);
                }
                else if (pointList.Count == 3)
                {
                    var oneline = new Line(initPoint, secondPoint);
                    var thirdLinePoint2 = Projection.PointToLine(secondPoint, initLine);
                    var twoLinePoint2 = Projection.PointToLine(thirdPoint, oneline);
                    tPoint = Intersection.LineToLine(
                        new Line(secondPoint, thirdLinePoint2), new Line(thirdPoint, twoLinePoint2)).Point1;
                }
                else
                {
                    var fourPoint = new Point(pointList[3] as Point);
                    var twoLine = new Line(secondPoint, fourPoint);
                    tPoint = new Point(Intersection.LineToLine(initLine, twoLine).Point1);
                }
            }
            else
            {
                tPoint = Intersection.LineToPlane(new Line(defaultPoint, xPoint), 
                    new GeometricPlane(new Point(), new Vector(Constants.defaultXPoint), new Vector(Constants.defaultYPoint)));
            }

            if (tPoint == null) return;
            // As with chamfers, a non-positive length is replaced by Constants.narrowingLength and
            // written back to mData.
            if (Compare.LE(mData.narrowing.length, 0d))
                mData.narrowing.length = Constants.narrowingLength;
            Point subPoint;
            if (Compare.LE(beam.GetSolid().MinimumPoint.Z, 0d) &&
                Compare.LE(beam.GetSolid().MaximumPoint.Z, 0d))
            {
                subPoint = new Point(tPoint.X, tPoint.Y, tPoint.Z + mData.narrowing.length);
            }
            else
            {
                subPoint = new Point(tPoint.X, tPoint.Y, tPoint.Z - mData.narrowing.length);
            }

            var narrowingBeam = new Beam
            {
                StartPoint = new Point(tPoint),
                EndPoint = new Point(subPoint),
                Profile = { ProfileString = mData.narrowing.profile },
                Material = { MaterialString = mData.narrowing.material },
                Class = mData.narrowing.classValue,
                Name = mData.narrowing.name,
                PartNumber = { Prefix = mData.narrowing.prefix, StartNumber = mData.narrowing.startNumber },
                AssemblyNumber = { Prefix = mData.narrowing.prefixA, StartNumber = mData.narrowing.startNumberA },
            };


            if (narrowingBeam.Insert())
            {
                CreateContactPart(beam, narrowingBeam);
                SetParameters(narrowingBeam, mData.narrowing.comment, Constants.partTypes.NARROWING);
            }
        }
        
        /// <summary>
        /// Inserts a notch beam along the edge shared by two beam faces. It trims the beam to the
        /// notch length if one is set, and flips its Plane and Depth so that it lies on the side of
        /// the faces' edge where they meet. It then connects the notch and sets its size attributes
        /// from CutMeasurer. The current plane on entry is the one begun in HandleParts, and every
        /// Begin here is ended before the method returns.
        /// </summary>
        private void CreateNotch(Beam beam, Part pointPart, Point intersectionPoint1,
            Point intersectionPoint2, Polygon difPol1, Polygon difPol2,
            List<Polygon> samePolygons, Point zeroPoint, Point xPoint)
        {
            var notchBeam = new Beam
            {
                StartPoint = new Point(intersectionPoint1),
                EndPoint = new Point(intersectionPoint2)
            };
            var length = mData.notch.length;
            var minLength = 0d;
            // A notch length of zero or less keeps the full edge length between the two shared
            // points.
            if (length > minLength)
            {
                var normal = new Vector(intersectionPoint2 - intersectionPoint1);
                var vector = Geo.GetNormalVectorInPlane(normal, new Vector(100d, 100d, 100d));
                // Start and end points are registered before the Begin, so the X values set below
                // are local to the edge's system, whose X runs from intersectionPoint1 toward
                // intersectionPoint2.
                mSp.AddPoints(notchBeam.StartPoint, notchBeam.EndPoint);
                mSp.Begin(new CoordinateSystem(intersectionPoint1, normal, vector));
                // The notch is centred on the edge's midpoint. Example: an edge reading X = 0 to
                // 300 with a length of 200 gives a start at X = 50 and an end at X = 250.
                var centerOfPolygon = (intersectionPoint1.X + intersectionPoint2.X) / 2;
                notchBeam.StartPoint.X = centerOfPolygon - (mData.notch.length / 2);
                notchBeam.EndPoint.X = centerOfPolygon + (mData.notch.length / 2);
                mSp.End();
            }
            notchBeam.Profile.ProfileString = mData.notch.profile;
            notchBeam.Material.MaterialString = mData.notch.material;
            notchBeam.Class = mData.notch.classValue;
            notchBeam.Name = mData.notch.name;
            notchBeam.PartNumber.Prefix = mData.notch.prefix;
            notchBeam.PartNumber.StartNumber = mData.notch.startNumber;
            notchBeam.Position.Depth = Position.DepthEnum.BEHIND;
            notchBeam.Position.Plane = Position.PlaneEnum.RIGHT;
            notchBeam.AssemblyNumber.Prefix = mData.notch.prefixA;
            notchBeam.AssemblyNumber.StartNumber = mData.notch.startNumberA;
        
            // Nothing more happens if the insert fails, so no plane is begun and none needs
            // ending.
            if (!notchBeam.Insert()) return;
            
            var length1 = 0d;
            var length2 = 0d;
            // length1 and length2 are the largest Y difference between consecutive points of each
            // polygon, wrapping from the last point to the first. The polygon with the larger span
            // becomes main, and on a tie difPol2 becomes main.
            for (var i = 0; i < difPol1.Points.Count; i++)
            {
                var sub = Math.Abs((difPol1.Points[i] as Point).Y - (difPol1.Points[(i + 1) % difPol1.Points.Count] as Point).Y);
                if (sub > length1)
                    length1 = sub;
            }

            for (var i = 0; i < difPol2.Points.Count; i++)
            {
                var sub = Math.Abs((difPol2.Points[i] as Point).Y - (difPol2.Points[(i + 1) % difPol2.Points.Count] as Point).Y);
                if (sub > length2)
                    length2 = sub;
            }
            
            Polygon mPolygonMain;
            Polygon mPolygonSub;
            if (length1 > length2)
            {
                mPolygonMain = difPol1;
                mPolygonSub = difPol2;
            }
            else
            {
                mPolygonMain = difPol2;
                mPolygonSub = difPol1;
            }
            
            var planeFromPol1 = new PlaneFromPolygon(mPolygonMain).plane;
            var planeFromPol2 = new PlaneFromPolygon(mPolygonSub).plane;
            // The neighbours of intersectionPoint1 in the main polygon are found with wrap-around;
            // an index of 0 takes the last point as the previous one.
            var index = mPolygonMain.Points.IndexOf(intersectionPoint1);
            int prev;
            if (index > 0)
                prev = index - 1;
            else
                prev = mPolygonMain.Points.Count - 1;
            var next = mPolygonMain.Points[(index + 1) % mPolygonMain.Points.Count] as Point;
            var prevPoint = mPolygonMain.Points[prev] as Point;
            Point out_point;
            // The neighbour farther from intersectionPoint1 in Y is chosen, with ties going to the
            // previous point, and it sets the Y axis of the next system.
            if (Compare.GT(Math.Abs(next.Y - intersectionPoint1.Y), Math.Abs(prevPoint.Y - intersectionPoint1.Y)))
                out_point = next;
            else
                out_point = prevPoint;
            // X runs along the shared edge and Y toward out_point, so the main polygon lies in
            // local XY and its side of the edge is +Y.
            mSp.Begin(new CoordinateSystem(intersectionPoint1, new Vector(intersectionPoint2 - intersectionPoint1), new Vector(out_point - intersectionPoint1)));
            
            var rotate = false;
            var androtate = false;
            // androtate notes whether the other polygon reaches below the main polygon's plane (Z
            // < 0 in this system).
            foreach (Point point in mPolygonSub.Points)
            {
                if (Compare.LT(point.Z, 0d))
                {
                    androtate = true;
                    break;
                }
            }
            
            var minPoint = notchBeam.GetSolid().MinimumPoint;
            var maxPoint = notchBeam.GetSolid().MaximumPoint;
            // Select reloads the part, so the solid below reflects the inserted position.
            notchBeam.Select();
            // A notch lying wholly at Y ≤ 0 sits on the far side of the edge from out_point, so
            // its Plane is swapped between LEFT and RIGHT and the part is modified.
            if (Compare.LE(notchBeam.GetSolid().MinimumPoint.Y, 0d) &&
                Compare.LE(notchBeam.GetSolid().MaximumPoint.Y, 0d))
            {
                if (notchBeam.Position.Plane == Position.PlaneEnum.LEFT)
                    notchBeam.Position.Plane = Position.PlaneEnum.RIGHT;
                else
                    notchBeam.Position.Plane = Position.PlaneEnum.LEFT;
                rotate = true;
            }

            if (rotate)
            {
                notchBeam.Modify();
                rotate = false;
            }

            // The extra system keeps X but negates Y, and with it Z, so that the other polygon is
            // on +Z in both cases. The Depth check below then swaps BEHIND and FRONT when the
            // notch lies wholly on the side away from it.
            if (androtate)
                mSp.Begin(new CoordinateSystem(intersectionPoint1, new Vector(100, 0, 0), new Vector(0, -100, 0)));
            notchBeam.Select();
            
            if (Compare.LE(notchBeam.GetSolid().MinimumPoint.Z, 0d) &&
                Compare.LE(notchBeam.GetSolid().MaximumPoint.Z, 0d))
            {
                if (notchBeam.Position.Depth == Position.DepthEnum.BEHIND)
                    notchBeam.Position.Depth = Position.DepthEnum.FRONT;
                else
                    notchBeam.Position.Depth = Position.DepthEnum.BEHIND;
                rotate = true;
            }
            if (rotate)
                notchBeam.Modify();
            if (androtate)
                mSp.End();
            
            // This End closes the system begun before the Plane check, returning to the plane
            // current on entry.
            mSp.End();
            CreateContactPart(beam, notchBeam);
            // If difPol1 has points at different Y values, it is made main again, overriding the
            // span-based choice for the measurement below.
            var side1Point = (difPol1.Points[0] as Point).Y;
            foreach (Point point in difPol1.Points)
            {
                if (Compare.NE(point.Y, side1Point))
                {
                    mPolygonMain = difPol1;
                    mPolygonSub = difPol2;
                    break;
                }
            }
            // mainPlane holds the sub polygon's plane and subPlane the main one's. When the line
            // from zeroPoint to xPoint misses the main polygon's plane but crosses the sub
            // polygon's, the two are swapped.
            var mainPlane = GetPlaneFromPolygon(mPolygonSub);
            var subPlane = GetPlaneFromPolygon(mPolygonMain);
            var secondLine = new Line(zeroPoint, xPoint);
            var interSectionResult1 = Intersection.LineToPlane(secondLine, mainPlane);
            var interSectionResult3 = Intersection.LineToPlane(secondLine, subPlane);
            if (interSectionResult3 == null && interSectionResult1 != null)
            {
                var temp = mPolygonSub;
                mPolygonSub = mPolygonMain;
                mPolygonMain = temp;
            }
            // CutMeasurer takes the sub polygon first; its two minimum gaps become the length and
            // height attributes and the minimum chord length becomes the width, each rounded to an
            // integer.
            var result = new CutMeasurer(mPolygonSub, mPolygonMain, intersectionPoint1, intersectionPoint2, samePolygons);
            mData.udaLength.value = ((int)Math.Round(result.FirstPolygonMinGap)).ToString();
            mData.udaHeight.value = ((int)Math.Round(result.SecondPolygonMinGap)).ToString();
            mData.udaWidth.value = ((int)Math.Round(result.MinimumChordLength)).ToString();
            SetParameters(notchBeam, mData.notch.comment, Constants.partTypes.NOTCH);
        }

        /// <summary>
        /// Ties the new beam to the scanned beam according to Data.addPartBy: 2 welds it as the
        /// secondary object, 1 adds it to the beam's assembly, and any other value adds the new
        /// beam's own assembly as a sub-assembly.
        /// </summary>
        private void CreateContactPart(Beam beam, Beam addedBeam)
        {
            if (Data.addPartBy == 2)
            {
                var weld = new Weld
                {
                    MainObject = beam,
                    SecondaryObject = addedBeam
                };
                weld.Insert();
                return;
            }

            if (Data.addPartBy == 1)
            {
                var assembly = beam.GetAssembly();
                assembly.Add(addedBeam);
                assembly.Modify();
                return;
            }

            var mainAssembly = beam.GetAssembly();
            mainAssembly.Add(addedBeam.GetAssembly());
            mainAssembly.Modify();
        }

        /// <summary>
        /// Writes the comment, the internal marker attribute and all attribute buffers to the new
        /// beam for the given part type. It has to run after the ID and size buffers have been set
        /// for this part, or the values from the previous part are written.
        /// </summary>
        private void SetParameters(Beam beam, string comment, Constants.partTypes partType)
        {
            // The comment goes under the attribute name looked up from resource string 38593.
            beam.SetUserProperty(ResourceStrings.LookupString(38593), comment);
            beam.SetUserProperty(Constants.internalUDAName, Constants.internalUDAValue);
            mData.udaID.WriteUDA(beam, partType);
            mData.udaHeight.WriteUDA(beam, partType);
            mData.udaWidth.WriteUDA(beam, partType);
            mData.udaLength.WriteUDA(beam, partType);
            mData.uda1.WriteUDA(beam, partType);
            mData.uda2.WriteUDA(beam, partType);
            mData.uda3.WriteUDA(beam, partType);
            mData.uda4.WriteUDA(beam, partType);
            mData.uda5.WriteUDA(beam, partType);
            mData.uda6.WriteUDA(beam, partType);
            mData.uda7.WriteUDA(beam, partType);
            mData.uda8.WriteUDA(beam, partType);
            mData.uda9.WriteUDA(beam, partType);
            mData.uda10.WriteUDA(beam, partType);
            mData.uda11.WriteUDA(beam, partType);
            mData.uda12.WriteUDA(beam, partType);
            mData.uda13.WriteUDA(beam, partType);
            mData.uda14.WriteUDA(beam, partType);
            mData.uda15.WriteUDA(beam, partType);
        }

        /// <summary>
        /// Returns true only when the directions zPoint − yPoint and xPoint − yPoint each make one
        /// of the angles accepted by IsAxisAngle with Constants' default X, Y and Z vectors. Any
        /// one oblique angle among the six makes it false.
        /// </summary>
        private bool IsVertical(Point zPoint, Point xPoint, Point yPoint)
        {
            var vector1 = new Vector(zPoint - yPoint);
            var resultX = VertCompare(vector1, new Vector(Constants.defaultXPoint));
            var resultY = VertCompare(vector1, new Vector(Constants.defaultYPoint));
            var resultZ = VertCompare(vector1, new Vector(Constants.defaultZPoint));
            var vector2 = new Vector(xPoint - yPoint);
            var resultX1 = VertCompare(vector2, new Vector(Constants.defaultXPoint));
            var resultY1 = VertCompare(vector2, new Vector(Constants.defaultYPoint));
            var resultZ1 = VertCompare(vector2, new Vector(Constants.defaultZPoint));
            if (resultX && resultY && resultZ && resultX1 && resultY1 && resultZ1)
                return true;
            return false;
        }

        /// <summary>
        /// GetAngleBetween returns radians, so the value is converted to degrees before it is
        /// compared with the multiples of 90.
        /// </summary>
        private bool VertCompare(Vector mainVector, Vector secondVector)
        {
            var angle = AngleExtensions.ToDegrees(mainVector.GetAngleBetween(secondVector));
            return IsAxisAngle(angle);
        }

        /// <summary>
        /// Accepts an angle equal, within Compare's tolerance, to 0, 90, 180, 270 or 360 degrees.
        /// </summary>
        private bool IsAxisAngle(double angle)
        {
            return Compare.ZR(angle)
                || Compare.EQ(angle, 90d)
                || Compare.EQ(angle, 180d)
                || Compare.EQ(angle, 270d)
                || Compare.EQ(angle, 360d);
        }
        
    }
}
