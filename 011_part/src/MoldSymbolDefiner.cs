/*
 * Places cast-side and mold-side symbols in the top view of a cast unit drawing, based on how the
 * cast unit's main beam lies in the mold. DoIt finds each matching view and switches the model
 * work plane to that view. It then removes symbols left by an earlier run and calls
 * WorkOnCastUnitDrawing. That method cuts the beam's solid with the view plane, takes the convex
 * hull of the cut, and sends two opposite rays from the beam's midpoint to find where the outline
 * lies on each side. Symbols are placed just outside those crossings, and optionally at the
 * midpoints of outline edges that neither ray crosses, each tagged with the program name user
 * property so the next run can find and remove it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;
using pelnovel;
using DrawTools;
using DrawTools.Core;

internal sealed class MoldSymbolDefiner : DrawingDefinerBase
{
    #region Member variables

    /// <summary>
    /// Drawing handler given to the constructor; DoIt uses it only to save the active drawing after
    /// symbols changed.
    /// </summary>
    DrawingHandler th = null;

    #endregion
    #region Constructors and Destructors

    /// <summary>
    /// 	a-tor
    /// </summary>
    /// <param name="drawingHandler"></param>
    public MoldSymbolDefiner(DrawingHandler drawingHandler)
    {
        this.th = drawingHandler;

        // This tag value is written to every inserted symbol and is the value passed to
        // RemoveExistingDrawingObjects when old symbols are cleared.
        udaProgramNameValue = thSettings.ProgramName;

        // Reading and then saving at once writes the loaded settings straight back to file.
        thSettings.ReadFromFile();
        thSettings.SaveToFile();
    }

    #endregion

    #region Public Static Functions

    #endregion

    #region Properties


    private SymCastMoldSideDefs thSettings
    {
        // Each access calls GetInstance again rather than keeping a reference in this class.
        get { return SymCastMoldSideDefs.GetInstance(); }
    }

    #endregion

    #region Public Functions
    /// <summary>
    /// 	In this function is done that all symbol stuff innder the drawing.
    /// 
    /// 	Step One; Find a view
    /// 	Step Two; Find a beam in a view
    /// 	Step Three; Remove existing symbols from view
    /// 	Step Four; Find geometries around beam	
    /// 	Step Five; Calculate best place for symbols
    /// 	Step Six; insert symbols to view
    /// </summary>
    /// <param name="drw"></param>
    /// <param name="saveWorkInTool"></param>
    public override void DoIt(TSD.Drawing drw, bool saveWorkInTool)
    {
        // Only cast unit drawings carry the cast unit identifier used below to find the main part;
        // any other drawing is logged and left unchanged.
        var cd = drw as TSD.CastUnitDrawing;
        if (cd == null)
        {
            this.InformationLog.AddError(StringTable.Lookup(22376),
                                         LogItemInformationType.NOTHING);
            return;
        }

        //
        // 	step one - find a view
        //
        bool saveDrawing = false;
        var model = new TSM.Model();
        // The caller's work plane is kept so it can be put back both after the loop and in the
        // catch.
        TransformationPlane wpOrg = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
        try
        {
            // Switching to the global plane first makes copOri the global plane, which is restored
            // after each handled view so the next view starts from the same base.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            TransformationPlane copOri = model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            TSD.DrawingObjectEnumerator drawingObjectEnumerator = drw.GetSheet().GetViews();
            while (drawingObjectEnumerator.MoveNext())
            {
                var v = drawingObjectEnumerator.Current as View;

                // Only views that HandleThisView accepts for the configured top view name are
                // worked on.
                if (v != null && this.HandleThisView(v, thSettings.NameOfTopView))
                {
                    // From here on model geometry is read in the view's display coordinate system,
                    // so the section and points below line up with the view.
                    model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane(v.DisplayCoordinateSystem));
                    Tekla.Structures.Identifier id = (drw as CastUnitDrawing).CastUnitIdentifier;
                    // The assembly's main part is used only if it is a Beam; a selection that is
                    // not an Assembly throws and is logged by the catch.
                    TSM.Beam b = (model.SelectModelObject(id) as TSM.Assembly).GetMainPart() as TSM.Beam;
                    if (b != null)
                    {
                        DrawingObjectEnumerator drawingObjectEnumerator1 = v.GetAllObjects();
                        // saveDrawing takes the result of removing the old symbols, and
                        // WorkOnCastUnitDrawing may then set it to true when it adds symbols.
                        saveDrawing = this.RemoveExistingDrawingObjects(drawingObjectEnumerator1, this.udaProgramNameValue);

                        WorkOnCastUnitDrawing(model, v, b, ref saveDrawing);
                    }

                    if (saveDrawing && saveWorkInTool)
                    {
                        // Views are arranged again right after a changed view, and once more
                        // before the final save.
                        drw.PlaceViews();
                    }

                    model.GetWorkPlaneHandler().SetCurrentTransformationPlane(copOri);
                 }
            }
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wpOrg);
        }//end try
        catch (Exception exc)
        {
            // The plane is restored before logging, so a failure still leaves the caller's work
            // plane in place; views after the failing one are not handled.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wpOrg);
            this.InformationLog.AddException(exc.ToString(), LogItemInformationType.NOTHING);
        }//end catch
        
        // Nothing is saved unless something changed and the caller asked for the work to be saved;
        // a failed save is only logged.
        if (saveDrawing && saveWorkInTool)
        {
            drw.PlaceViews();
            if (!th.SaveActiveDrawing())
            {
                this.InformationLog.AddError(StringTable.Lookup(19130),
                                             LogItemInformationType.NOTHING);
            }
        }
    }

    #endregion
    #region Protected Functions

    /// <summary>
    ///  We remove only symbols with a userproperty UDA_PROGRAM_NAME
    /// </summary>
    protected override void FillDrawingObjectsRemoveList()
    {
        // Registers symbols as the drawing object type this module removes.
        this.drawingObjectsModuleRemoveList.Add(DrawTools.Core.Constants.DrawingObjectTypes.SYMBOL);
    }

    #endregion


    #region Private functions

    /// <summary>
    /// Returns the four XY corners of the box in the order min/min, min/max, max/max, max/min, with
    /// Z left at zero; a null box gives an empty list. Example: min (0,0), max (4,2) gives (0,0),
    /// (0,2), (4,2), (4,0).
    /// </summary>
    private List<Point> GetAABBPoints(AABB a)
    {
        List<Point> li2 = new List<Point>();

        if (a != null)
        {
            Point a1 = new Point(a.MinPoint.X, a.MinPoint.Y);
            Point a2 = new Point(a.MinPoint.X, a.MaxPoint.Y);
            Point a3 = new Point(a.MaxPoint.X, a.MaxPoint.Y);
            Point a4 = new Point(a.MaxPoint.X, a.MinPoint.Y);

            //
            // 	end points
            //
            li2.Add(a1);
            li2.Add(a2);
            li2.Add(a3);
            li2.Add(a4);
        }

        return li2;
    }

    /// <summary>
    /// Returns the XY bounding box of the points; the caller derives the centre from it. Example:
    /// (0,0), (4,2) and (1,5) give min (0,0) and max (4,5). An empty list leaves min at
    /// double.MaxValue and max at double.MinValue, an inverted box.
    /// </summary>
    private AABB GetBBCenter(List<Point> li)
    {
        var minX = double.MaxValue;
        var maxX = double.MinValue;
        var minY = double.MaxValue;
        var maxY = double.MinValue;

        Point p1;
        Point p2;
        //
        // 	find min and max points
        //
        foreach (var p in li)
        {
            if (Compare.LT(p.X, minX))
            {
                minX = p.X;
            }
            if (Compare.GT(p.X, maxX))
            {
                maxX = p.X;
            }
            if (Compare.LT(p.Y, minY))
            {
                minY = p.Y;
            }
            if (Compare.GT(p.Y, maxY))
            {
                maxY = p.Y;
            }
        }

        p1 = new Point(minX, minY);
        p2 = new Point(maxX, maxY);

        return new AABB(p1, p2);
    }

    /// <summary>
    /// Cuts the part's solid with the plane through (0,0,0), (100,0,0) and (0,100,0), the XY plane
    /// of the current work plane, and returns the points of the first contour only; no cut gives an
    /// empty list, and items that are not Points are skipped.
    /// </summary>
    private List<Point> GetContourPoints(TSM.Part part)
    {
        List<Point> li = new List<Point>();
        Solid solid1 = part.GetSolid();
        Point point1 = new Point();
        Point point2 = new Point(100.0, 0.0, 0.0);
        Point point3 = new Point(0.0, 100.0, 0.0);
        ArrayList arrayList = Intersect.IntersectAllFaces(solid1, point1, point2, point3);
        if (arrayList != null && arrayList.Count > 0)
        {
            ArrayList arrayList2 = arrayList[0] as ArrayList;
            for (int index2 = 0; index2 < arrayList2.Count; ++index2)
            {
                var point4 = arrayList2[index2] as Point;
                if (point4 != null)
                {
                    li.Add(point4);
                }
            }
        }
        return li;
    }

    /// <summary>
    /// Finds where the beam's section outline lies on the cast side and the mold side, inserts the
    /// configured symbols there and sets drawingModified when it creates any. A null beam, view or
    /// model returns with nothing done.
    /// </summary>
    private void WorkOnCastUnitDrawing(Model model, View view, Beam mainBeam, ref bool drawingModified)
    {
        // left is a constant true, so the |= below just sets a found flag once a ray crosses an
        // edge.
        const bool left = true;

        double dD;

        Beam main = mainBeam;
        if (main == null || view == null || model == null)
        {
            return;
        }

        // The beam's own coordinate system is opened with Begin, so the solid extents below are
        // measured along the beam's local axes.
        var sp = new SetPlane(model);
        Point orgin = main.GetCoordinateSystem().Origin;
        Vector axisX = main.GetCoordinateSystem().AxisX;
        Vector axisY = main.GetCoordinateSystem().AxisY;
        // set the coordinate system
        sp.Begin(orgin, axisX, axisY);

        // get the solid
        Solid sld = main.GetSolid();

        // get the max X min X
        double maxX = sld.MaximumPoint.X;
        double minX = sld.MinimumPoint.X;
        // dD is the beam's extent along its local X axis, so dD / 2 is its midpoint. Example:
        // MinimumPoint.X 0 and MaximumPoint.X 6000 give dD 6000 and a section origin at
        // (3000,0,0).
        dD = Math.Abs(maxX - minX);
        //
        // 	Figure out the details if the use wants the symbols to be on the cast and mold sides
        //
        var iTemp = -1;
        // The user property, named through the string table, says how the element lies in the
        // mold; iTemp stays -1 when it is not set, which falls to the default case and a warning.
        mainBeam.GetUserProperty(StringTable.Lookup(19166), ref iTemp);

        // start stop points for concrete section location
        var endPt = new LineSegment();
        var strtPt = new LineSegment();
        var strtPoint = new Point();

        orgin = new Point(dD / 2.0, 0.0, 0.0);
        Point secOrigin = new Point(orgin);
        
        // Each case makes orgin the far end of the cast-side ray and strtPoint the far end of the
        // mold-side ray, 10000 units from the section origin in opposite directions; the default
        // uses the same points as case 0.
        switch (iTemp)
        {
            case 0:
                // cast up
                orgin = new Point(secOrigin + new Vector(0.0, 10000.0, 0.0));
                strtPoint = new Point(secOrigin + new Vector(0.0, -10000.0, 0.0));
                break;
            case 1:
                //cast down
                orgin = new Point(secOrigin + new Vector(0.0, 0.0, -1.0 * 10000.0));
                strtPoint = new Point(secOrigin + new Vector(0.0, 0.0, 10000.0));
                break;
            case 2:
                // turn upside down
                orgin = new Point(secOrigin + new Vector(0.0, -10000.0, 0.0));
                strtPoint = new Point(secOrigin + new Vector(0.0, 10000.0, 0.0));
                break;
            case 3:
                // turn right to the left
                orgin = new Point(secOrigin + new Vector(-1.0 * 10000.0, 0.0, 0.0));
                strtPoint = new Point(secOrigin + new Vector(10000.0, 0.0, 0.0));
                break;
            case 4:
                // turn left to right
                orgin = new Point(secOrigin + new Vector(10000.0, 0.0, 0.0));
                strtPoint = new Point(secOrigin + new Vector(-1.0 * 10000.0, 0.0, 0.0));
                break;
            case 5:
                //to mold
                orgin = new Point(secOrigin + new Vector(0.0, 0.0, 10000.0));
                strtPoint = new Point(secOrigin + new Vector(0.0, 0.0, -1.0 * 10000.0));
                break;
            default:
                orgin = new Point(secOrigin + new Vector(0.0, 10000.0, 0.0));
                strtPoint = new Point(secOrigin + new Vector(0.0, -10000.0, 0.0));
                this.InformationLog.AddWarning(StringTable.Lookup(22416), LogItemInformationType.NOTHING);
                break;
        }

        // The three points are handed to sp before End closes the beam plane opened by Begin; all
        // later geometry is read after End.
        sp.AddPoints(new[] { secOrigin });
        sp.AddPoints(new[] { orgin });
        sp.AddPoints(new[] { strtPoint });
        sp.End();

        // now get the list of points
        var li = new List<Point>();
        li = GetContourPoints(main);
        // The hull replaces the raw contour in li, so the edge list and bounding box below use the
        // convex outline.
        Geo.ConvexHull(ref li, true);

        List<LineSegment> lineSegmentList = GetLinesFromContourPoints(li);
        //
        // 	Calculate AABB's center
        //
        AABB b = GetBBCenter(li);
        double dist = Distance.PointToPoint(b.MaxPoint, b.MinPoint);

        // Half the diagonal length along the unit diagonal from MinPoint gives the box centre.
        // Example: min (0,0), max (400,200): diagonal about 447.2, half about 223.6, giving
        // (200,100).
        Point platformCenterPoint = b.MinPoint +
                                    (Point)
                                    (new Vector(b.MaxPoint - b.MinPoint).GetNormal() * dist * 0.5);

        var li3 = new List<Point>();
        var li4 = new List<Point>();
        var liMold = new List<Point>();
        endPt = new LineSegment(secOrigin, orgin);
        strtPt = new LineSegment(secOrigin, strtPoint);

        // Both rays are flattened to Z = 0 so they can be intersected in 2D with the flattened
        // outline edges.
        endPt.Point1.Z = 0;
        endPt.Point2.Z = 0;
        strtPt.Point1.Z = 0;
        strtPt.Point2.Z = 0;

        Point castSidePoint = null;
        Point moldSidePoint = null;

        bool foundCast = false;
        bool foundMold = false;

        // Each hull edge is tested against both rays; crossings are collected once each into li3
        // (cast) and li4 (mold), and an edge crossing neither ray adds its midpoint to liMold for
        // the around-element symbols.
        foreach (var ls in lineSegmentList)
        {
            //
            //  2d shape
            //
            ls.Point1.Z = 0;
            ls.Point2.Z = 0;
            var inFndCast = false;
            var inFndMold = false;
            var li2 = new List<Point>();
            var li22 = new List<Point>();

            Intersect.IntersectLineSegmentToLineSegment2D(ls, endPt, ref li2, false);
            Intersect.IntersectLineSegmentToLineSegment2D(ls, strtPt, ref li22, false);

            if (li2.Count > 0)
            {
                foreach (var pp in li2)
                {
                    if (!li3.Contains(pp))
                    {
                        li3.Add(pp);
                    }
                }
                inFndCast = true;
                foundCast |= left;
            }
            if (li22.Count > 0)
            {
                foreach (var pp in li22)
                {
                    if (!li4.Contains(pp))
                    {
                        li4.Add(pp);
                    }
                }
                inFndMold = true;
                foundMold |= left;
            }

            if (!inFndCast && !inFndMold)
            {
                //
                // 	add point on other side, if line is closed shape
                //
                dist = Distance.PointToPoint(ls.Point1, ls.Point2);

                // Same midpoint rule as the box centre: edge (0,0) to (100,0) gives (50,0).
                Point p1 =
                    ls.Point1 +
                    (Point)
                    (new Vector(ls.Point2 - ls.Point1).GetNormal() *
                     dist *
                     0.5);
                liMold.Add(p1);
            }
        }

        // With no crossing on either ray both points fall back to the section origin; if only one
        // ray crossed, the other point stays unset.
        if (!foundCast && !foundMold)
        {
            // oops we did not find anything inside the contour points shape
            castSidePoint = secOrigin;
            moldSidePoint = secOrigin;
        }

        //
        // 	Calculate distance from section origin
        //
        double dist1 = double.MinValue;
        // The cast-side crossing farthest from the section origin is kept, the outermost point on
        // that ray; the mold side below does the same with li4. An empty list leaves the point as
        // set above.
        foreach (Point p3 in li3)
        {
            double d2 = Distance.PointToPoint(secOrigin, p3);
            if (d2 > dist1)
            {
                castSidePoint = p3;
                dist1 = d2;
            }
        }
        double dist2 = double.MinValue;
        foreach (Point p4 in li4)
        {
            double d2 = Distance.PointToPoint(secOrigin, p4);
            if (d2 > dist2)
            {
                moldSidePoint = p4;
                dist2 = d2;
            }
        }

        // The point is pushed further out along its ray by border distance plus symbol height.
        // Example: section origin (0,0), crossing (0,150), border 20, height 10 gives (0,180).
        if (castSidePoint != null)
        {
            var v = new Vector(new Point(castSidePoint - secOrigin));
            v.Normalize();
            castSidePoint = new Point(castSidePoint + v*(thSettings.BorderDistanceOnCastSide + thSettings.SymbolOfCastsideHeight));
        }
        if (moldSidePoint != null)
        {
            Vector v = new Vector(new Point(moldSidePoint - secOrigin));
            v.Normalize();
            moldSidePoint = new Point(moldSidePoint + v*(thSettings.BorderDistanceOnMoldSide + thSettings.SymbolOfMoldsideHeight));
        }

        // Each edge midpoint is moved outward along its direction from the section origin by the
        // mold-side border distance plus symbol height.
        for (int index = 0; index < liMold.Count; index++)
        {
            Point p2 = liMold[index];

            var v = new Vector(p2 - secOrigin);

            p2 += v.GetNormal() * (thSettings.BorderDistanceOnMoldSide + thSettings.SymbolOfMoldsideHeight);
            
            liMold[index] = p2;
        }

        //
        // 	Now we know the place where to put the symbols
        //
        if (castSidePoint == null)
        {
            // At most one warning is logged: a missing mold-side point is reported only when the
            // cast-side point was found.
            this.InformationLog.AddWarning(StringTable.Lookup(22488), LogItemInformationType.NOTHING);
        }
        else if (moldSidePoint == null)
        {
            this.InformationLog.AddWarning(StringTable.Lookup(22503), LogItemInformationType.NOTHING);
        }

        double sAngle = 0.0;
        if (castSidePoint != null)
        {
            Trim(ref castSidePoint);
        }
        if (moldSidePoint != null)
        {
            Trim(ref moldSidePoint);
        }
        // vc runs from the mold-side point to the cast-side point and is zero when either is
        // missing; its direction sets the rotation of both side symbols.
        var vc = (castSidePoint != null && moldSidePoint != null)
                     ? new Vector(new Point(castSidePoint - moldSidePoint))
                     : new Vector(0.0, 0.0, 0.0);

        // wewant to know the angle between y axis
        var imyAxis = new Vector(0.0, 1.0, 0.0);
        double dec = imyAxis.GetAngleBetween(vc);
        dec *= pelnovel.Constants.RAD_TO_DEG;

        var iaxis = new Vector(1.0, 0.0, 0.0);
        double ddec = iaxis.GetAngleBetween(vc);
        ddec *= pelnovel.Constants.RAD_TO_DEG;

        // Only exact alignment with an axis changes the angle: along +Y gives 0, along -Y 180,
        // along +X 270 and along -X 90; a zero vector or any slanted direction keeps 0. Example:
        // cast (500,0), mold (-500,0) gives vc (1000,0), dec 90 and ddec 0, so 270.
        if (vc.Equals(new Vector(0.0, 0.0, 0.0)))
        {
            sAngle = 0.0;
        }
        else if (dec == 0.0 || dec == 180.0)
        {
            sAngle = dec;
        }
        else if (ddec == 0.0)
        {
            sAngle = 270.0;
        }
        else if (ddec == 180.0)
        {
            sAngle = 90.0;
        }

        if (thSettings.DrawSymbolOnCastside) 
        {
            if (castSidePoint != null)
            {
                // The setting holds the symbol file name and the symbol index separated by '@';
                // the part after '@' is read as an integer.
                string[] strSymbol = thSettings.SymbolOfCastside.Split((char)'@');
                var symNo = Convert.ToInt32(strSymbol[1]);

                var symbol = new Symbol(view,
                                        castSidePoint,
                                        new SymbolInfo(strSymbol[0], symNo));

                symbol.Attributes.Height = thSettings.SymbolOfCastsideHeight;
                symbol.Attributes.Angle = sAngle;
                symbol.Attributes.PreferredPlacing =
                    PreferredSymbolPlacingTypes.PointPlacingType();

                // Only a symbol that was inserted gets the program tag that lets the next run
                // remove it; drawingModified is set true even when Insert fails.
                if (symbol.Insert())
                {
                    symbol.SetUserProperty(udaProgramName, udaProgramNameValue);
                }

                drawingModified = true;
            }

        }
        if (thSettings.DrawSymbolOnMoldside)
        {
            if (moldSidePoint != null)
            {
                // Same name@index form as the cast-side setting.
                string[] strSymbol = thSettings.SymbolOfMoldside.Split((char)'@');

                var symNo = Convert.ToInt32(strSymbol[1]);

                var symbol = new Symbol(view,
                                        moldSidePoint,
                                        new SymbolInfo(strSymbol[0], symNo));

                symbol.Attributes.Height = thSettings.SymbolOfMoldsideHeight;
                symbol.Attributes.Angle = sAngle;
                symbol.Attributes.PreferredPlacing =
                    PreferredSymbolPlacingTypes.PointPlacingType();
                if (symbol.Insert())
                {
                    symbol.SetUserProperty(udaProgramName, udaProgramNameValue);
                }

                drawingModified = true;
            }
        }
        // Puts one mold-side symbol at each moved edge midpoint, rotated by where it lies around
        // the box centre.
        if (thSettings.DrawMoldSideSymbolAroundElement)
        {
            if (liMold != null)
            {
                for (int i = 0; i < liMold.Count; i++)
                {
                    Point p3 = liMold[i];

                    double dcc = 0.0;
                    var iv1 = new Vector(p3 - platformCenterPoint);
                    var iv2 = new Vector(0.0, 1.0, 0.0);

                    // dac is the angle in degrees between the Y axis and the line from the box
                    // centre to the point, from 0 to 180. Examples for dcc: a point straight above
                    // gives 180, to the right 90, straight below 0, to the left 270.
                    double dsss = iv2.GetAngleBetween(iv1);
                    double dac = dsss * pelnovel.Constants.RAD_TO_DEG;

                    // Both branches for X >= 0 give the same result, so only the sign of X changes
                    // the formula.
                    if (Compare.GE(iv1.X, 0.0))
                    {	// first quarter
                        if (Compare.GE(iv1.Y, 0.0))
                        {
                            dcc = 180.0 + Math.Abs(dac) * -1.0;
                        }
                        else
                        {
                            dcc = 180.0 + Math.Abs(dac) * -1.0;
                        }
                    }
                    else
                    {
                        if (Compare.GE(iv1.Y, 0.0))
                        {
                            // 2
                            dcc = 180.0 + Math.Abs(dac);
                        }
                        else
                        {
                            //3
                            dcc = 180.0 + Math.Abs(dac);
                        }
                    }

                    string[] strSym = thSettings.MoldSideSymbolAroundElement.Split((char)'@');

                    var sNo = Convert.ToInt32(strSym[1]);

                    var sym = new Symbol(view,
                                         p3,
                                         new SymbolInfo(strSym[0], sNo));

                    // Around-element symbols use the mold-side height.
                    sym.Attributes.Height = thSettings.SymbolOfMoldsideHeight;
                    sym.Attributes.Angle = dcc;

                    sym.Attributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
                    if (sym.Insert())
                    {
                        sym.SetUserProperty(udaProgramName, udaProgramNameValue);
                    }

                    drawingModified = true;
                }
            }
        }
    }

    /// <summary>
    /// Builds one symbol using text as the symbol file name and font as its index, at p moved down
    /// and left by half the size cut to a whole number (size 3.0 moves it by 1), then inserts it;
    /// the loop stops after its first pass. Null or empty text returns null, and the Insert result
    /// is not checked.
    /// </summary>
    private Symbol PlaceText(View view, Point p, DrawingColors color = DrawingColors.Color2, string text = "COG",
                                               int font = 6, double size = 3.0, double angle = 0.0)
    {
        Symbol symbol = null;

        if (!string.IsNullOrEmpty(text))
        {
            foreach (char c in text)
            {
                var li2 = new Point(p)
                {
                    X = p.X - (int) (size/2.0),
                    Y = p.Y - (int) (size/2.0)
                };

                symbol = new Symbol(view, li2,
                                    new SymbolInfo(text, font))
                             {
                                 InsertionPoint = li2
                             };
                symbol.Attributes.Frame.Type = FrameTypes.None;
                symbol.Attributes.Height = size;
                symbol.Attributes.Color = color;
                symbol.Attributes.PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType();
                break;
            }

            symbol.Attributes.Angle = angle;

            symbol.Insert();
        }

        return symbol;
    }

    #endregion
}
