/*
 * Projects a part's solid onto a flat plane and traces the outer outlines of the projected faces
 * as polygons. The first loop of each solid face is flattened onto a default GeometricPlane and
 * split into line segments, and repeated or zero-length segments are dropped. Then, pass by pass,
 * one closed contour is traced from the convex hull of the remaining segments, and the segments
 * starting inside it are removed until none are left. The tracer walks from segment to segment,
 * preferring the largest left turn and cutting the path where it crosses or overlaps other
 * segments. The coordinate-system overload runs this between setPlane Begin and End, and PolyBeams
 * whose tracing fails fall back to their flattened centre line.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using T3D = Tekla.Structures.Geometry3d;
using TM = Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using TSS = Tekla.Structures.Solid;

namespace pelnovel {
  /// <summary>
  /// Can be used to quickly project shape of Part to plane.
  /// </summary>
  public static class GetProjectedShape {
    #region Class to catch exceptions
    /// <summary>
    /// Thrown inside the tracer when no outline can be built. getShapeProjectionPolygons catches
    /// only this type and turns it into a false result, so any other exception still reaches the
    /// caller.
    /// </summary>
    private class ShapeException : Exception {
      public ShapeException(string msg) : base(msg) { }
    }
    #endregion

    #region Overloaded functions for GetShape
    /// <summary>
    /// Looks the identifier up in a new Model and delegates to the Part overload. The while loop
    /// with an unconditional break runs at most once and acts as an if: a missing object, or one
    /// that is not a Part, returns false and leaves the list untouched.
    /// </summary>
    public static bool GetShape(
      Tekla.Structures.Identifier partId, ref List<TM.Polygon> resultShapePolygons) {
      bool ret = false;

      TSM.ModelObject mo = new TSM.Model().SelectModelObject(partId);
      while (mo != null) {
        if (mo is TSM.Part) {
          ret = GetShape(mo as TSM.Part, ref resultShapePolygons);
        }
        break;
      }

      return ret;
    }

    /// <summary>
    /// Same lookup as the overload above, but it delegates to the overload that takes a coordinate
    /// system.
    /// </summary>
    public static bool GetShape(
      Tekla.Structures.Identifier partId, T3D.CoordinateSystem coordinateSystem,
      ref List<TM.Polygon> resultShapePolygons) {
      bool ret = false;

      TSM.ModelObject mo = new TSM.Model().SelectModelObject(partId);
      while (mo != null) {
        if (mo is TSM.Part) {
          ret = GetShape(mo as TSM.Part, coordinateSystem, ref resultShapePolygons);
        }
        break;
      }

      return ret;
    }

    /// <summary>
    /// Wraps the projection in a setPlane Begin/End pair built on the given coordinate system.
    /// Reading the solid, tracing and handing the result points to setPlane all happen between
    /// those two calls.
    /// </summary>
    public static bool GetShape(
      TSM.Part part, T3D.CoordinateSystem coordinateSystem,
      ref List<TM.Polygon> resultShapePolygons) {
      bool ret = false;

      TSM.Model model = new TSM.Model();
      SetPlane setPlane = new SetPlane(model);
      T3D.CoordinateSystem cs = coordinateSystem;
      setPlane.Begin(cs);

      TSM.Solid solid = part.GetSolid();
      List<TM.Polygon> solidPolygons = PolygonBuilder.GetSolidOutlines(solid);
      // getShapeProjectionPolygons replaces the caller's list through the ref parameter, so any
      // polygons passed in are discarded.
      ret = getShapeProjectionPolygons(solidPolygons, ref resultShapePolygons);

      // When tracing fails for a PolyBeam, the result becomes a single polygon of its centre-line
      // points projected onto a default plane, and the call reports success. For other part types
      // it returns false and keeps whatever contours were traced before the failure.
      if (!ret && part is TSM.PolyBeam) {
        resultShapePolygons.Clear();
        resultShapePolygons.Add(new TM.Polygon());
        T3D.GeometricPlane gp = new T3D.GeometricPlane();
        foreach (T3D.Point point in part.GetCenterLine(true)) {
          T3D.Point temp = T3D.Projection.PointToPlane(new T3D.Point(point), gp);
          resultShapePolygons[0].Points.Add(temp);
        }

        ret = true;
      }

      // Every result polygon, whether traced or taken from the fallback, is passed to setPlane
      // before End closes the pair opened above.
      foreach (TM.Polygon polygon in resultShapePolygons) {
        setPlane.AddArrayList(polygon.Points);
      }

      setPlane.End();

      return ret;
    }

    /// <summary>
    /// Same steps as the coordinate-system overload, but without any setPlane Begin/End around
    /// them.
    /// </summary>
    public static bool GetShape(
      TSM.Part part,
      ref List<TM.Polygon> resultShapePolygons) {
      bool ret = false;

      TSM.Solid solid = part.GetSolid();
      List<TM.Polygon> solidPolygons = PolygonBuilder.GetSolidOutlines(solid);
      ret = getShapeProjectionPolygons(solidPolygons, ref resultShapePolygons);

      if (!ret && part is TSM.PolyBeam) {
        resultShapePolygons.Clear();
        resultShapePolygons.Add(new TM.Polygon());
        T3D.GeometricPlane gp = new T3D.GeometricPlane();
        foreach (T3D.Point point in part.GetCenterLine(true)) {
          T3D.Point temp = T3D.Projection.PointToPlane(new T3D.Point(point), gp);
          resultShapePolygons[0].Points.Add(temp);
        }

        ret = true;
      }

      return ret;
    }
    #endregion

    #region Functions for getting projected shape
    /// <summary>
    /// Splits the flattened face outlines into one or more outer contours. Each pass takes the
    /// convex hull of the remaining segments and picks start segments that lie on hull edges. It
    /// then traces one closed contour, stores it and removes the segments whose first point lies
    /// inside it. The loop stops when no segments remain or a ShapeException is caught; in the
    /// second case it returns false and keeps the contours already traced.
    /// </summary>
    private static bool getShapeProjectionPolygons(
      List<TM.Polygon> solidPolygons, ref List<TM.Polygon> resultShapePolygons) {
      resultShapePolygons = new List<TM.Polygon>();
      TM.Polygon projectedPolygon = new TM.Polygon();
      T3D.Point startPoint = new T3D.Point();
      bool ret = true;

      List<T3D.LineSegment> lls = PolygonBuilder.ToLineSegments(solidPolygons);
      lls = PolygonBuilder.RemoveDegenerateSegments(lls);

      while (true) {
        List<T3D.Point> chPoints = ContourTracer.GetHullPoints(lls);
        // CollectSegmentsAtPoints sets startPoint only when some hull edge has a matching segment;
        // otherwise the branch below sets it.
        List<T3D.LineSegment> startSegments =
          ContourTracer.CollectSegmentsAtPoints(lls, chPoints, ref startPoint);
        // With no segment along a hull edge, the first hull point becomes the start.
        // FindNextSegment treats the second hull point as the previous point and takes the segment
        // at the first hull point with the largest turn from that direction. The walk then starts
        // at that segment's far end.
        if (startSegments.Count == 0) {
          List<T3D.LineSegment> segmentsAtPoint = PolygonBuilder.FindSegmentsAtPoint(chPoints[0], lls);
          T3D.LineSegment nextSegment = ContourTracer.FindNextSegment(chPoints[0], chPoints[1], segmentsAtPoint);
          startPoint = ContourTracer.GetOtherEndpoint(nextSegment, chPoints[0]);
          startSegments.Add(nextSegment);
        }

        try {
          List<T3D.LineSegment> contour = ContourTracer.TraceContour(lls, startSegments, startPoint);
          // The contour's segments become an ordered vertex list that begins at the far end of the
          // first contour edge.
          ArrayList sortedPoints = ContourTracer.GetOrderedPointList(startPoint, contour);
          projectedPolygon.Points = sortedPoints;

          // Removing the segments that start inside the traced contour shrinks lls between passes;
          // the outer loop ends only once lls is empty.
          PolygonBuilder.RemoveSegmentsInside(lls, projectedPolygon);

          PolygonOperation.RemoveUnnecessaryPolygonPoints(projectedPolygon);
          resultShapePolygons.Add(projectedPolygon);
          // A fresh polygon is needed because the one just stored stays referenced by the result
          // list.
          projectedPolygon = new TM.Polygon();
        } catch (ShapeException) {
          ret = false;
        }

        if (lls.Count == 0 || !ret) break;
      }

      return ret;
    }
    #endregion

    #region Polygons and line segments of solid
    /// <summary>
    /// Helpers that turn solid faces into flattened line segments and filter them, using the 2D
    /// point comparisons of GeometryUtils.
    /// </summary>
    private static class PolygonBuilder {
      /// <summary>
      /// Only Point1 of each segment is tested, so a segment that starts inside is removed even if
      /// its other end lies outside. Walking backwards keeps RemoveAt from shifting items not yet
      /// visited.
      /// </summary>
      public static void RemoveSegmentsInside(
        List<T3D.LineSegment> allPPEdges, TM.Polygon outerShape) {
        for (int i = allPPEdges.Count - 1; i > -1; i--) {
          bool res = GeometryUtils.IsPointInsidePolygon2D(outerShape, allPPEdges[i].Point1, true);
          if (!res) continue;
          allPPEdges.RemoveAt(i);
        }
      }

      /// <summary>
      /// Returns, in input order, every segment with either end at the point; the result may be
      /// empty.
      /// </summary>
      public static List<T3D.LineSegment> FindSegmentsAtPoint(
        T3D.Point point, List<T3D.LineSegment> lls) {
        List<T3D.LineSegment> result = new List<T3D.LineSegment>();

        foreach (T3D.LineSegment item in lls) {
          if (GeometryUtils.CompareTwoPoints2D(point, item.Point1) ||
            GeometryUtils.CompareTwoPoints2D(point, item.Point2)) {
            result.Add(item);
          }
        }

        return result;
      }

      /// <summary>
      /// Each polygon becomes a closed ring: point i joins point i+1 and the last point joins the
      /// first, so n points yield n segments. For example, a triangle A,B,C gives AB, BC and CA. A
      /// one-point polygon yields a zero-length segment, which RemoveDegenerateSegments later
      /// drops.
      /// </summary>
      public static List<T3D.LineSegment> ToLineSegments(List<TM.Polygon> projectedPolygons) {
        List<T3D.LineSegment> lls = new List<T3D.LineSegment>();

        foreach (TM.Polygon pp in projectedPolygons) {
          ArrayList arr = pp.Points;
          for (int i = 0; i < arr.Count; i++) {
            if (i < arr.Count - 1) {
              lls.Add(new T3D.LineSegment((T3D.Point)arr[i], (T3D.Point)arr[i + 1]));
            } else {
              lls.Add(new T3D.LineSegment((T3D.Point)arr[i], (T3D.Point)arr[0]));
            }
          }
        }

        return lls;
      }

      /// <summary>
      /// Takes one loop per face, the first non-null one, and ignores the face's other loops. A
      /// null loop is skipped without advancing loopIndex. Each vertex is copied and projected onto
      /// a default GeometricPlane, so every face contributes its flattened outer outline as one
      /// polygon.
      /// </summary>
      public static List<TM.Polygon> GetSolidOutlines(TSM.Solid solid) {
        T3D.GeometricPlane planeToProject = new T3D.GeometricPlane();
        List<TM.Polygon> polygons = new List<TM.Polygon>();
        TM.Polygon shapePolygon = new TM.Polygon();
        TSS.FaceEnumerator fe = solid.GetFaceEnumerator();
        while (fe.MoveNext()) {
          TSS.Face face = fe.Current;
          if (face == null) continue;
          TSS.LoopEnumerator le = face.GetLoopEnumerator();
          int loopIndex = 0;
          while (le.MoveNext()) {
            TSS.Loop lp = le.Current;
            if (lp == null) continue;
            if (loopIndex == 0) {
              TSS.VertexEnumerator ve = lp.GetVertexEnumerator();
              while (ve.MoveNext()) {
                T3D.Point tempPoint = ve.Current;
                if (tempPoint != null) {
                  tempPoint = T3D.Projection.PointToPlane(new T3D.Point(tempPoint), planeToProject);
                  shapePolygon.Points.Add(tempPoint);
                }
              }
              polygons.Add(shapePolygon);
              shapePolygon = new TM.Polygon();
            }
            loopIndex++;
          }
        }

        return polygons;
      }

      /// <summary>
      /// Works in place and returns the same list. First, every later segment that
      /// CompareTwoLinesSegment2D reports equal to an earlier one is removed, keeping the first.
      /// Then segments whose two ends coincide in 2D are removed.
      /// </summary>
      public static List<T3D.LineSegment> RemoveDegenerateSegments(List<T3D.LineSegment> edges) {
        for (int i = 0; i < edges.Count; i++) {
          for (int j = edges.Count - 1; j > i; j--) {
            if (GeometryUtils.CompareTwoLinesSegment2D(edges[i], edges[j])) {
              edges.RemoveAt(j);
            }
          }
        }

        for (int i = edges.Count - 1; i > -1; i--) {
          if (GeometryUtils.CompareTwoPoints2D(edges[i].Point1, edges[i].Point2)) {
            edges.RemoveAt(i);
          }
        }

        return edges;
      }
    }
    #endregion

    #region Contour tracing
    /// <summary>
    /// Walks the segment network in 2D. Turns are measured against the incoming direction: a left
    /// turn is positive, a right turn negative, straight on is 0 and doubling back is -180.
    /// Selection prefers the largest angle and, among ties, the longest segment.
    /// </summary>
    private static class ContourTracer {
      /// <summary>
      /// v1 is the direction of arrival at P and v2 is v1 turned to its right, with (x,y) becoming
      /// (y,-x). v3 is the direction of leaving. If v3 lies within 90 degrees of v2, the turn is to
      /// the right and the angle is negated. Example: arriving along +X and leaving along +Y gives
      /// alpha 180 and returns 90. Leaving along -Y gives alpha 0 and returns -90. Going back along
      /// -X gives alpha 90 and returns -180.
      /// </summary>
      public static double GetTurnAngle(
        T3D.LineSegment previous, T3D.Point P, T3D.LineSegment next) {
        T3D.Point other = getOppositePoint(P, previous);
        T3D.Vector v1 = new T3D.Vector(P - other);
        T3D.Vector v2 = new T3D.Vector(v1.Y, -v1.X, 0);
        other = getOppositePoint(P, next);
        T3D.Vector v3 = new T3D.Vector(other - P);
        double alpha = getAngleBetweenVectors(v2, v3);
        double angle = getAngleBetweenVectors(v1, v3);

        if (Compare.LE(alpha, 90.0)) {
          return angle * -1;
        }
        if (Compare.EQ(angle, 180)) {
          angle *= -1;
        }
        return angle;
      }

      /// <summary>
      /// Applies the GetTurnAngle rule to every segment in otherEdges and returns the angles in the
      /// same order, so callers match them back by index.
      /// </summary>
      public static List<double> GetAnglesToSegments(
        T3D.LineSegment reference, T3D.Point P, List<T3D.LineSegment> otherEdges) {
        List<double> angles = new List<double>();
        T3D.Point other = getOppositePoint(P, reference);
        T3D.Vector v1 = new T3D.Vector(P - other);
        T3D.Vector v2 = new T3D.Vector(v1.Y, -v1.X, 0);

        foreach (T3D.LineSegment item in otherEdges) {
          other = getOppositePoint(P, item);
          T3D.Vector v3 = new T3D.Vector(other - P);
          double alpha = getAngleBetweenVectors(v2, v3);
          double angle = getAngleBetweenVectors(v1, v3);

          if (Compare.LE(alpha, 90.0)) {
            angles.Add(angle * -1);
          } else {
            if (Compare.EQ(angle, 180)) {
              angle *= -1;
            }
            angles.Add(angle);
          }
        }

        return angles;
      }

      /// <summary>
      /// Returns Point1 unless P matches it, so a point matching neither end also gets Point1.
      /// </summary>
      public static T3D.Point GetOtherEndpoint(T3D.LineSegment llsegment, T3D.Point P) {
        if (!GeometryUtils.CompareTwoPoints2D(P, llsegment.Point1)) {
          return llsegment.Point1;
        }
        return llsegment.Point2;
      }

      /// <summary>
      /// The reference runs from previousPoint to P, so the angles are the turns made when
      /// continuing past P.
      /// </summary>
      public static T3D.LineSegment FindNextSegment(
        T3D.Point P, T3D.Point previousPoint, List<T3D.LineSegment> llToAnalize) {
        T3D.LineSegment reference = new T3D.LineSegment(previousPoint, P);
        List<double> appear = GetAnglesToSegments(reference, P, llToAnalize);
        List<T3D.LineSegment> edgesModeled = selectByLargestAngle(llToAnalize, appear);
        return getLongestSegment(edgesModeled);
      }

      /// <summary>
      /// Walks the hull as a closed ring, pairing each point with the next and the last with the
      /// first. It gathers every segment joining such a pair in either direction. startPoint is set
      /// once, to the second point of the first pair that has a segment. Example: hull A,B,C with
      /// segments only on B-C and C-A returns both segments and sets startPoint to C.
      /// </summary>
      public static List<T3D.LineSegment> CollectSegmentsAtPoints(
        List<T3D.LineSegment> lls, List<T3D.Point> chPoints, ref T3D.Point startPoint) {
        List<T3D.LineSegment> result = new List<T3D.LineSegment>();
        List<T3D.LineSegment> poped = new List<T3D.LineSegment>();
        bool startFound = false;

        for (int i = 0; i < chPoints.Count; i++) {
          if (i != chPoints.Count - 1) {
            poped = lls.FindAll(
              l => (GeometryUtils.CompareTwoPoints2D(l.Point1, chPoints[i]) &&
              GeometryUtils.CompareTwoPoints2D(l.Point2, chPoints[i + 1])) ||
              (GeometryUtils.CompareTwoPoints2D(l.Point2, chPoints[i]) &&
              GeometryUtils.CompareTwoPoints2D(l.Point1, chPoints[i + 1])));
            if (!startFound && poped.Count != 0) {
              startFound = true;
              startPoint = chPoints[i + 1];
            }
          } else {
            poped = lls.FindAll(
              l => (GeometryUtils.CompareTwoPoints2D(l.Point1, chPoints[i]) &&
              GeometryUtils.CompareTwoPoints2D(l.Point2, chPoints[0])) ||
              (GeometryUtils.CompareTwoPoints2D(l.Point2, chPoints[i]) &&
              GeometryUtils.CompareTwoPoints2D(l.Point1, chPoints[0])));
            if (!startFound && poped.Count != 0) {
              startFound = true;
              startPoint = chPoints[0];
            }
          }

          foreach (T3D.LineSegment item in poped) {
            result.Add(item);
          }
        }

        return result;
      }

      /// <summary>
      /// The walk leaves startPoint first and reaches the first edge's other end last. The swap
      /// makes the list begin with that other end and then startPoint. Each later segment shares
      /// one end with the one before it, so after repeated points are removed, the rest follow the
      /// walk order whatever each segment's direction. The first segment of lls is modified.
      /// </summary>
      public static ArrayList GetOrderedPointList(T3D.Point startPoint, List<T3D.LineSegment> lls) {
        ArrayList points = new ArrayList();

        if (GeometryUtils.CompareTwoPoints2D(startPoint, lls[0].Point1)) {
          T3D.Point temp = new T3D.Point(lls[0].Point1);
          lls[0].Point1 = lls[0].Point2;
          lls[0].Point2 = temp;
        }

        foreach (T3D.LineSegment item in lls) {
          points.Add(item.Point1);
          points.Add(item.Point2);
        }
        removeDuplicates(points);

        return points;
      }

      /// <summary>
      /// Traces one closed outline. The first start edge joins endPoint and startPoint, and the
      /// walk sets off from startPoint away from it. It finishes on reaching endPoint, or on
      /// returning to startPoint after more than two counted steps. closingEdge lies along that
      /// first edge and is used to cut the walk short when the current edge meets it.
      /// </summary>
      public static List<T3D.LineSegment> TraceContour(
        List<T3D.LineSegment> allEdges, List<T3D.LineSegment> startEdges, T3D.Point startPoint) {
        List<T3D.LineSegment> contour = new List<T3D.LineSegment>();
        T3D.LineSegment candidate = new T3D.LineSegment();
        T3D.Point currentPoint = new T3D.Point(startPoint);
        T3D.LineSegment bridge = new T3D.LineSegment();
        List<T3D.Point> intersections = new List<T3D.Point>();
        List<double> appear;
        List<T3D.LineSegment> edgesModeled;
        List<T3D.LineSegment> llToAnalize = new List<T3D.LineSegment>();
        IntersectionCandidates crossings;
        IntersectionCandidates closest;
        IntersectionCandidates overlaps = new IntersectionCandidates();
        // mode selects how the next candidate is found. 2 searches segments meeting or passing
        // through currentPoint along the current edge, 0 searches segments ending at currentPoint,
        // and 1 reuses the bridge prepared by the previous step.
        int mode = 2;
        bool handled = false;
        int iterations = 0;

        // startEdges is consumed: its first edge opens the contour, and the rest are used as the
        // walk reaches them.
        contour.Add(startEdges[0]);
        T3D.LineSegment currentEdge = startEdges[0];
        startEdges.RemoveAt(0);
        T3D.Point endPoint = getOppositePoint(currentPoint, currentEdge);
        T3D.LineSegment closingEdge = new T3D.LineSegment(endPoint, startPoint);

        do {
          // Remaining start edges are tried before any search. takeSegmentAtPoint removes each
          // one, so it is used at most once.
          if (takeSegmentAtPoint(startEdges, currentPoint, ref currentEdge)) {
            double turnAngle = GetTurnAngle(contour[contour.Count - 1], currentPoint, currentEdge);
            // A turn of -180 means the next start edge doubles back along the last contour edge,
            // so it is not added and the last edge stays current; like the overlap bridge below,
            // this step does not advance the walk and is not counted.
            if (Compare.EQ(-180.0, turnAngle)) {
              currentEdge = contour[contour.Count - 1];
              iterations--;
            } else {
              contour.Add(currentEdge);
              currentPoint = GetOtherEndpoint(currentEdge, currentPoint);
              mode = 2;
            }
          } else if (Intersect.IntersectLineSegmentToLineSegment2D(closingEdge, currentEdge, ref intersections, true) &&
            iterations > 2) {
            // After the first steps, where the walk still touches closingEdge at startPoint, a
            // current edge meeting closingEdge is cut. The last contour edge is rewritten to run
            // from its starting end to endPoint, and currentPoint jumps to endPoint, which ends
            // the loop.
            currentPoint = getOppositePoint(currentPoint, currentEdge);
            contour[contour.Count - 1].Point2 = endPoint;
            contour[contour.Count - 1].Point1 = currentPoint;
            currentPoint = endPoint;
          } else {
            switch (mode) {
              case 0:
                llToAnalize = getSegmentsAtPoint(currentPoint, allEdges);
                appear = GetAnglesToSegments(currentEdge, currentPoint, llToAnalize);
                edgesModeled = selectByLargestAngle(llToAnalize, appear);
                candidate = getLongestSegment(edgesModeled);
                break;
              case 1:
                candidate = bridge;
                break;
              default:
                llToAnalize = getSegmentsCrossingBack(allEdges, currentEdge, currentPoint);
                appear = GetAnglesToSegments(currentEdge, currentPoint, llToAnalize);
                edgesModeled = selectByLargestAngle(llToAnalize, appear);
                candidate = getLongestSegment(edgesModeled);
                break;
            }

            // getIntersectionCandidates also refills overlaps through its ref parameter.
            crossings = getIntersectionCandidates(allEdges, candidate, currentPoint, ref overlaps);
            // Crossing groups are handled nearest first. extractByDistance removes each group from
            // crossings, so the loop ends once a group yields a bridge or no crossings are left.
            while (crossings.Segments.Count > 0 && !handled) {
              double minDistance = getMinDistance(crossings);
              closest = extractByDistance(crossings, minDistance);
              appear = GetAnglesToSegments(
                new T3D.LineSegment(currentPoint, closest.Points[0]), closest.Points[0], closest.Segments);
              // Segments continuing straight on at the crossing (angle zero) are dropped, so only
              // real turns can form the bridge.
              for (int i = appear.Count - 1; i > -1; i--) {
                if (Compare.ZR(appear[i])) {
                  closest.Points.RemoveAt(i);
                  closest.Segments.RemoveAt(i);
                  closest.Distances.Remove((double)i);
                  appear.RemoveAt(i);
                }
              }

              // A crossing whose best turn is not to the right cuts the candidate there. The
              // contour gets a piece from currentPoint to the crossing, and the chosen crossing
              // segment becomes the bridge used as the next candidate. If the crossing lies 90
              // degrees or more off the candidate, seen from its far end, the far end is used
              // instead.
              if (trySelectSegment(appear, closest, ref bridge)) {
                if (!isWithinRightAngle(candidate, closest.Points[0], currentPoint)) {
                  closest.Points[0] = getOppositePoint(currentPoint, candidate);
                }
                mode = 1;
                currentEdge = new T3D.LineSegment(currentPoint, closest.Points[0]);
                contour.Add(currentEdge);
                currentPoint = closest.Points[0];
                handled = true;
              }
            }

            // Without a usable crossing, a segment that overlaps the candidate and runs straight
            // on past its far end extends the walk. Only zero-angle overlaps are kept, and the
            // bridge becomes the straight piece from currentPoint to that overlap's far end.
            // Nothing is added to the contour and the step is not counted; the next pass uses the
            // bridge as its candidate.
            if (!handled && overlaps.Segments.Count > 0) {
              T3D.LineSegment toOverlap = new T3D.LineSegment(currentPoint, overlaps.Points[0]);
              appear = GetAnglesToSegments(toOverlap, overlaps.Points[0], overlaps.Segments);
              for (int i = appear.Count - 1; i > -1; i--) {
                if (Compare.NZ(appear[i])) {
                  overlaps.Points.RemoveAt(i);
                  overlaps.Segments.RemoveAt(i);
                  appear.RemoveAt(i);
                }
              }

              if (trySelectSegment(appear, overlaps, ref bridge)) {
                mode = 1;
                T3D.Point bridgeEnd = getOppositePoint(overlaps.Points[0], bridge);
                bridge = new T3D.LineSegment(currentPoint, bridgeEnd);
                iterations--;
                handled = true;
              }
            }

            // Otherwise the candidate is taken whole, and the next step searches the segments
            // ending at its far end.
            if (!handled) {
              mode = 0;
              currentEdge = candidate;
              contour.Add(currentEdge);
              currentPoint = GetOtherEndpoint(currentEdge, currentPoint);
            }
            handled = false;
          }

          iterations++;
          // Stops endless walks: more counted steps than twice the number of segments aborts with
          // a ShapeException. With 10 segments, the 21st step throws.
          if (iterations > 2 * allEdges.Count) {
            throw new ShapeException(ResourceLoader.LookupString(9940));
          }
        } while (!GeometryUtils.CompareTwoPoints2D(currentPoint, endPoint) &&
          !(GeometryUtils.CompareTwoPoints2D(currentPoint, startPoint) && iterations > 2));

        return contour;
      }

      #region Get convex point
      /// <summary>
      /// Collects each distinct endpoint and lets GeometryUtils.ConvexHull replace the list with
      /// its hull. The hull order is the ring that CollectSegmentsAtPoints walks.
      /// </summary>
      public static List<T3D.Point> GetHullPoints(List<T3D.LineSegment> llToAnalize) {
        List<T3D.Point> points = new List<T3D.Point>();

        foreach (T3D.LineSegment item in llToAnalize) {
          points.Add(item.Point1);
          points.Add(item.Point2);
        }
        removeDuplicates(points);

        GeometryUtils.ConvexHull(ref points, false);

        return points;
      }
      #endregion

      #region LL Filtration
      /// <summary>
      /// Returns the first segment with the strictly greatest 2D length, so ties keep the earlier
      /// one. The list must contain a segment longer than zero; otherwise index stays -1 and the
      /// lookup throws.
      /// </summary>
      private static T3D.LineSegment getLongestSegment(List<T3D.LineSegment> lll) {
        double curLLlength = 0;
        int index = -1;
        for (int i = 0; i < lll.Count; i++) {
          double tempLength = GeometryUtils.GetDistanceBeetveenTwoPoints2D(lll[i].Point1, lll[i].Point2);
          if (Compare.GT(tempLength, curLLlength)) {
            curLLlength = tempLength;
            index = i;
          }
        }

        return lll[index];
      }

      /// <summary>
      /// An angle counts only if it is above -1. The method returns false, with result set to an
      /// empty segment, when the largest angle is below zero, meaning every candidate turns right.
      /// Otherwise result is the longest segment among those sharing the largest angle.
      /// </summary>
      private static bool trySelectSegment(
        List<double> appear, IntersectionCandidates candidates, ref T3D.LineSegment result) {
        List<T3D.LineSegment> edgesModeled = new List<T3D.LineSegment>();
        result = new T3D.LineSegment();

        double maxAngle = -1;
        int index = -1;
        for (int i = 0; i < appear.Count; i++) {
          if (Compare.GT(appear[i], maxAngle)) {
            maxAngle = appear[i];
            index = i;
          }
        }

        if (Compare.LT(maxAngle, 0)) {
          return false;
        }

        // Ties are gathered from the first maximum onward, since no earlier entry can match it.
        for (int i = index; i < candidates.Segments.Count; i++) {
          if (Compare.EQ(appear[i], maxAngle)) {
            edgesModeled.Add(candidates.Segments[i]);
          }
        }

        result = getLongestSegment(edgesModeled);
        return true;
      }

      /// <summary>
      /// Like trySelectSegment, but right turns are accepted too. The start of -181 lies below the
      /// -180 of a full reversal, so it survives only when appear is empty, and that case throws a
      /// ShapeException. Returns every segment that shares the largest angle.
      /// </summary>
      private static List<T3D.LineSegment> selectByLargestAngle(
        List<T3D.LineSegment> llToAnalize, List<double> appear) {
        List<T3D.LineSegment> edgesModeled = new List<T3D.LineSegment>();

        double minApp = -181;
        int index = -1;
        for (int i = 0; i < appear.Count; i++) {
          if (Compare.GT(appear[i], minApp)) {
            minApp = appear[i];
            index = i;
          }
        }

        if (Compare.EQ(minApp, -181)) {
          throw new ShapeException(ResourceLoader.LookupString(9926));
        }

        for (int i = index; i < llToAnalize.Count; i++) {
          if (Compare.EQ(appear[i], minApp)) {
            edgesModeled.Add(llToAnalize[i]);
          }
        }

        return edgesModeled;
      }

      /// <summary>
      /// Moves every entry at the given distance out of candidates into a new set, keeping the
      /// three lists aligned. i steps back after each removal so the entry shifted into place is
      /// not skipped.
      /// </summary>
      private static IntersectionCandidates extractByDistance(
        IntersectionCandidates candidates, double distance) {
        IntersectionCandidates result = new IntersectionCandidates();

        for (int i = 0; i < candidates.Distances.Count; i++) {
          if (Compare.EQ(candidates.Distances[i], distance)) {
            result.Distances.Add(candidates.Distances[i]);
            result.Points.Add(candidates.Points[i]);
            result.Segments.Add(candidates.Segments[i]);
            candidates.Distances.RemoveAt(i);
            candidates.Points.RemoveAt(i);
            candidates.Segments.RemoveAt(i);
            i--;
          }
        }

        return result;
      }

      /// <summary>
      /// Needs at least one distance and returns the smallest.
      /// </summary>
      private static double getMinDistance(IntersectionCandidates candidates) {
        double minDist = candidates.Distances[0];
        foreach (double distance in candidates.Distances) {
          if (Compare.LT(distance, minDist)) {
            minDist = distance;
          }
        }

        return minDist;
      }

      /// <summary>
      /// Removes the first segment touching P from lls and hands it back through result. The
      /// immediate return keeps that removal from disturbing the foreach.
      /// </summary>
      private static bool takeSegmentAtPoint(
        List<T3D.LineSegment> lls, T3D.Point P, ref T3D.LineSegment result) {
        foreach (T3D.LineSegment item in lls) {
          if (GeometryUtils.CompareTwoPoints2D(P, item.Point1) ||
            GeometryUtils.CompareTwoPoints2D(P, item.Point2)) {
            result = item;
            lls.Remove(item);
            return true;
          }
        }

        return false;
      }

      /// <summary>
      /// Unlike FindSegmentsAtPoint, an empty result is an error here. The walk has reached a point
      /// with no segments, and the ShapeException message carries P's X and Y.
      /// </summary>
      private static List<T3D.LineSegment> getSegmentsAtPoint(T3D.Point P, List<T3D.LineSegment> lls) {
        List<T3D.LineSegment> result = new List<T3D.LineSegment>();

        for (int i = 0; i < lls.Count; i++) {
          if (GeometryUtils.CompareTwoPoints2D(P, lls[i].Point1) ||
            GeometryUtils.CompareTwoPoints2D(P, lls[i].Point2)) {
            result.Add(lls[i]);
          }
        }

        if (result.Count == 0) {
          throw new ShapeException(
            ResourceLoader.LookupString(9955) + P.X + ResourceLoader.LookupString(9861) + P.Y);
        }

        return result;
      }
      #endregion

      #region Compute vector difference between LineSegments and P
      /// <summary>
      /// Same choice as GetOtherEndpoint, with the arguments in the other order.
      /// </summary>
      private static T3D.Point getOppositePoint(T3D.Point P, T3D.LineSegment llsegment) {
        if (!GeometryUtils.CompareTwoPoints2D(llsegment.Point1, P)) {
          return llsegment.Point1;
        }
        return llsegment.Point2;
      }

      /// <summary>
      /// Finds where the ray from P to the candidate's far end meets other segments. A single
      /// meeting point other than P or the far end becomes a crossing. A segment met at one of its
      /// ends is kept whole, while one met in its middle is split there into two halves, each
      /// recorded with the point and its distance from P. A segment lying along the ray beyond the
      /// far end goes to overlaps as its two halves from the far end, without distances.
      /// </summary>
      private static IntersectionCandidates getIntersectionCandidates(
        List<T3D.LineSegment> lls, T3D.LineSegment candidate, T3D.Point P,
        ref IntersectionCandidates overlaps) {
        List<T3D.Point> points = new List<T3D.Point>();
        IntersectionCandidates crossings = new IntersectionCandidates();
        overlaps = new IntersectionCandidates();
        T3D.Point farPoint = getOppositePoint(P, candidate);
        T3D.LineSegment ray = new T3D.LineSegment(P, farPoint);

        foreach (T3D.LineSegment item in lls) {
          if (!Intersect.IntersectLineSegmentToLineSegment2D(ray, item, ref points, true)) continue;

          // With two meeting points on non-parallel segments, the point that coincides with an end
          // of the ray or the item is kept, checking points[1] first. For parallel segments, an
          // angle of 0 means the item runs the same way as the ray, so Point2 is its end further
          // along; at 180 it is Point1. That end replaces the far end when it is nearer to
          // points[0].
          if (points.Count > 1) {
            double angle = getAngleBetweenVectors(
              new T3D.Vector(ray.Point2 - ray.Point1), new T3D.Vector(item.Point2 - item.Point1));
            if (isNotParallel(angle)) {
              if (GeometryUtils.CompareTwoPoints2D(points[1], ray.Point1) ||
                GeometryUtils.CompareTwoPoints2D(points[1], ray.Point2) ||
                GeometryUtils.CompareTwoPoints2D(points[1], item.Point1) ||
                GeometryUtils.CompareTwoPoints2D(points[1], item.Point2)) {
                points.Remove(points[0]);
              } else if (GeometryUtils.CompareTwoPoints2D(points[0], ray.Point1) ||
                GeometryUtils.CompareTwoPoints2D(points[0], ray.Point2) ||
                GeometryUtils.CompareTwoPoints2D(points[0], item.Point1) ||
                GeometryUtils.CompareTwoPoints2D(points[0], item.Point2)) {
                points.Remove(points[1]);
              }
            } else if (GeometryUtils.CompareTwoPoints2D(points[1], farPoint) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point1) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point2)) {
              double rayDistance = GeometryUtils.GetDistanceBeetveenTwoPoints2D(points[0], ray.Point2);
              T3D.Point itemEnd;
              if (Compare.ZR(angle)) {
                itemEnd = item.Point2;
              } else {
                itemEnd = item.Point1;
              }
              double itemDistance = GeometryUtils.GetDistanceBeetveenTwoPoints2D(points[0], itemEnd);
              if (Compare.LT(itemDistance, rayDistance)) {
                points[1] = itemEnd;
              }
            }

            // An overlap still ending at the far end, in the middle of the item, means the item
            // continues beyond the candidate; both halves are recorded from the far end.
            if (points.Count != 1 &&
              GeometryUtils.CompareTwoPoints2D(points[1], farPoint) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point1) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point2)) {
              overlaps.Points.Add(farPoint);
              overlaps.Segments.Add(new T3D.LineSegment(farPoint, item.Point1));
              overlaps.Points.Add(farPoint);
              overlaps.Segments.Add(new T3D.LineSegment(farPoint, item.Point2));
            }
          }

          // A crossing counts only if the item does not touch P or the far end and isValidCrossing
          // accepts the point.
          if (points.Count == 1 && isNotEndpoint(item, P) && isNotEndpoint(item, farPoint) &&
            isValidCrossing(ray, points[0], item)) {
            if (GeometryUtils.CompareTwoPoints2D(points[0], item.Point1) ||
              GeometryUtils.CompareTwoPoints2D(points[0], item.Point2)) {
              crossings.Segments.Add(item);
              crossings.Points.Add(points[0]);
              crossings.Distances.Add(GeometryUtils.GetDistanceBeetveenTwoPoints2D(P, points[0]));
            } else {
              crossings.Segments.Add(new T3D.LineSegment(points[0], item.Point1));
              crossings.Points.Add(points[0]);
              crossings.Distances.Add(GeometryUtils.GetDistanceBeetveenTwoPoints2D(P, points[0]));
              crossings.Segments.Add(new T3D.LineSegment(points[0], item.Point2));
              crossings.Points.Add(points[0]);
              crossings.Distances.Add(GeometryUtils.GetDistanceBeetveenTwoPoints2D(P, points[0]));
            }
          }
        }

        return crossings;
      }

      /// <summary>
      /// Builds the choices for leaving P, using a ray from the current edge's far end to P. It
      /// keeps segments with an end at P that meet the ray at a single point or not at all.
      /// Segments lying along the ray through P are split at P into two halves. A segment with an
      /// end at P that yields more than one meeting point is left out.
      /// </summary>
      private static List<T3D.LineSegment> getSegmentsCrossingBack(
        List<T3D.LineSegment> lls, T3D.LineSegment current, T3D.Point P) {
        List<T3D.Point> points = new List<T3D.Point>();
        List<T3D.LineSegment> result = new List<T3D.LineSegment>();
        T3D.Point farPoint = getOppositePoint(P, current);
        T3D.LineSegment ray = new T3D.LineSegment(farPoint, P);

        foreach (T3D.LineSegment item in lls) {
          if (Intersect.IntersectLineSegmentToLineSegment2D(ray, item, ref points, true)) {
            if (!isNotEndpoint(item, P) && points.Count == 1) {
              result.Add(item);
            } else if (points.Count > 1 && GeometryUtils.CompareTwoPoints2D(points[1], P) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point1) &&
              !GeometryUtils.CompareTwoPoints2D(points[1], item.Point2)) {
              result.Add(new T3D.LineSegment(P, item.Point1));
              result.Add(new T3D.LineSegment(P, item.Point2));
            }
          } else if (GeometryUtils.CompareTwoPoints2D(P, item.Point1) && !GeometryUtils.CompareTwoPoints2D(P, item.Point2) ||
            GeometryUtils.CompareTwoPoints2D(P, item.Point2) && !GeometryUtils.CompareTwoPoints2D(P, item.Point1)) {
            result.Add(item);
          }
        }

        return result;
      }

      /// <summary>
      /// Converts GetAngleBetween to degrees. The 360-minus step applies only when the cross
      /// product of the normalized vectors has a positive Y part. For two vectors in the XY plane
      /// the cross product points along Z, so the angle comes back unchanged.
      /// </summary>
      private static double getAngleBetweenVectors(T3D.Vector v1, T3D.Vector v2) {
        double angle = v1.GetAngleBetween(v2) * Constants.RAD_TO_DEG;
        T3D.Vector normal = v1.GetNormal().Cross(v2.GetNormal()).GetNormal();
        if (Compare.GT(normal.Y, 0)) {
          angle = 360 - angle;
        }

        return angle;
      }

      /// <summary>
      /// Angles of 0 and 180 both mean the segments lie on one line, pointing the same way or
      /// opposite ways.
      /// </summary>
      private static bool isNotParallel(double angle) {
        return Compare.NZ(angle) && Compare.NE(angle, 180);
      }

      /// <summary>
      /// At the segment's end away from P, this measures the angle between the direction back to P
      /// and the direction to point. 90 degrees or more returns false. A point lying between the
      /// two ends gives 0 and returns true.
      /// </summary>
      private static bool isWithinRightAngle(T3D.LineSegment ll, T3D.Point point, T3D.Point P) {
        bool ret = true;
        T3D.Vector v1 = new T3D.Vector(P - getOppositePoint(P, ll));
        T3D.Vector v2 = new T3D.Vector(point - getOppositePoint(P, ll));
        double angle = getAngleBetweenVectors(v1, v2);
        if (Compare.GE(angle, 90)) {
          ret = false;
        }

        return ret;
      }

      /// <summary>
      /// A crossing lying straight ahead along the ray, with an angle not above zero, is accepted
      /// at once. Otherwise the turn from the ray onto the item's far part is computed with the
      /// GetTurnAngle rule. The crossing is then accepted only for a left turn strictly under 90
      /// degrees.
      /// </summary>
      private static bool isValidCrossing(
        T3D.LineSegment ray, T3D.Point crossing, T3D.LineSegment item) {
        bool ret = true;
        T3D.Vector v1 = new T3D.Vector(ray.Point2 - ray.Point1);
        T3D.Vector v3 = new T3D.Vector(crossing - ray.Point1);
        double angle = getAngleBetweenVectors(v1, v3);
        T3D.Point otherPoint = getOppositePoint(crossing, item);
        T3D.Vector v2 = new T3D.Vector(v1.Y, -v1.X, 0);
        if (!Compare.GT(angle, 0)) {
          return ret;
        }

        v3 = new T3D.Vector(otherPoint - crossing);
        double alpha = getAngleBetweenVectors(v2, v3);
        double beta = getAngleBetweenVectors(v1, v3);
        if (Compare.LE(alpha, 90.0)) {
          angle = beta * -1;
        } else {
          angle = beta;
        }

        if (Compare.LE(angle, 0) || Compare.GE(angle, 90)) {
          ret = false;
        }

        return ret;
      }

      private static bool isNotEndpoint(T3D.LineSegment ll, T3D.Point P) {
        return !GeometryUtils.CompareTwoPoints2D(P, ll.Point1) && !GeometryUtils.CompareTwoPoints2D(P, ll.Point2);
      }

      /// <summary>
      /// Removes later points equal in 2D to an earlier one, keeping first occurrences in their
      /// order. The inner loop runs backwards so RemoveAt does not skip items.
      /// </summary>
      private static void removeDuplicates(IList points) {
        for (int i = 0; i < points.Count; i++) {
          for (int j = points.Count - 1; j > i; j--) {
            if (GeometryUtils.CompareTwoPoints2D((T3D.Point)points[i], (T3D.Point)points[j])) {
              points.RemoveAt(j);
            }
          }
        }
      }
      #endregion
    }
    #endregion

    #region Points and distances for processing
    /// <summary>
    /// Three parallel lists indexed together: entry i holds a segment, the point where it meets the
    /// ray and that point's distance from P. Overlap sets fill only Points and Segments.
    /// </summary>
    private class IntersectionCandidates {
      public IntersectionCandidates() {
        Points = new List<T3D.Point>();
        Segments = new List<T3D.LineSegment>();
        Distances = new List<double>();
      }

      public List<double> Distances { get; set; }

      public List<T3D.Point> Points { get; set; }

      public List<T3D.LineSegment> Segments { get; set; }
    }
    #endregion
  }
}
