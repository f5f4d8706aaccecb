/*
 * Builds the export record for one Tekla Structures part: an export ID from a shared counter, a
 * lead or attached role, the NC file found for its position, and a local origin and axes. The
 * constructor does all the work in a fixed order. It cleans up the position string and searches
 * the folders set on MainDialog through TryFindFileInDirs and GetPartPNC1AddressInDirectory. It
 * parses the file it finds with CreatePolygonData, then matches the parsed contours against plane
 * sections of the part's solid, using GeometryHelper and SetPlane, to choose the frame. Shared
 * state is the static Constants.partCounter, MainDialog's folders, extensions and model, and the
 * two collections passed by ref; FileName is written by every file search and read back by the
 * constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Tekla.Structures.Geometry3d;
using CS_GARVEFEN_Export_GALSANEX;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;
using System.Windows.Forms;
using System.Globalization;
using pelnovel;
using static pelnovel.Intersect;
using Constants = CS_GARVEFEN_Export_GALSANEX.Constants; // pelnovel has a Constants too: the exporter's is meant


/// <summary>
/// Each instance is complete once its constructor returns. Every property has a protected setter
/// and is written only by the constructor and by TryFindFileInDirs, so other classes can only read
/// it.
/// </summary>
internal class PartExportItem
{

    private string _partName;
    public string PartName
    {
        get { return this._partName; }
        protected set { this._partName = value; }
    }

    private string _partRole;
    public string PartRole
    {
        get { return this._partRole; }
        protected set { this._partRole = value; }
    }

    /// <summary>
    /// Made from Constants.partIDstring and the shared part counter, and kept at the template's
    /// length; see the constructor.
    /// </summary>
    private string _exportId;
    public string ExportId
    {
        get { return this._exportId; }
        protected set { this._exportId = value; }
    }

    /// <summary>
    /// Global (0,0,0) for a lead part. For an attached part it is the point chosen by the contour
    /// and bolt checks, or the solid's minimum point when no match was made.
    /// </summary>
    private TSG.Point _origin;
    public TSG.Point Origin
    {
        get { return this._origin; }
        protected set { this._origin = value; }
    }

    /// <summary>
    /// Both axes leave the constructor normalized. For a lead part they are the part coordinate
    /// system's axes; for an attached part they can be swapped, reversed or replaced by the
    /// matching steps.
    /// </summary>
    private TSG.Vector _axisX;
    public TSG.Vector AxisX
    {
        get { return this._axisX; }
        protected set { this._axisX = value; }
    }

    private TSG.Vector _axisY;
    public TSG.Vector AxisY
    {
        get { return this._axisY; }
        protected set { this._axisY = value; }
    }

    /// <summary>
    /// Bare file name, with no folder, of the hit from the latest TryFindFileInDirs call. Each call
    /// clears it first, so it is empty whenever the last search failed.
    /// </summary>
    private string _fileName;
    public string FileName
    {
        get { return this._fileName; }
        protected set { this._fileName = value; }
    }

    private string _dataType;
    public string DataType
    {
        get { return this._dataType; }
        protected set { this._dataType = value; }
    }

    /// <summary>
    /// The first contour parsed from the found file. It stays null for lead parts, and for attached
    /// parts with no section polygon or no file path.
    /// </summary>
    private TSM.Polygon _outline;
    public TSM.Polygon Outline
    {
        get { return this._outline; }
        protected set { this._outline = value; }
    }

    /// <summary>
    /// Runs in this order: ID and role, position string, file search, coordinate system, then
    /// registration in the caller's collections. Both ref collections must be non-null.
    /// dictPartIDs.Add throws if the part's ID is already a key, so each part can be built only
    /// once per dictionary.
    /// </summary>
    public PartExportItem(TSM.Part assemblyPart, ref Dictionary<string, string> dictPartIDs, ref List<int> posIDsToChangeColor, bool isLeadPart)
    {
        // partCounter is static and shared by every instance, so each construction takes the next
        // value and IDs depend on the order in which parts are built.
        Constants.partCounter++;
        string stringPartCounter = Constants.partCounter.ToString();
        string idString = Constants.partIDstring;
        string profileNCFilePath = string.Empty;

        // Drops as many trailing characters from the template as the counter has digits, then
        // appends the counter, so the ID keeps the template's length. Example: a 6-character
        // template and counter 42 keep 4 template characters and add "42". If the counter has more
        // digits than the template has characters, Remove gets a negative index and throws.
        idString = idString.Remove(idString.Length - stringPartCounter.Length);

        // Select the current part in Tekla Structures view
        assemblyPart.Select();

        PartName = assemblyPart.Name;

        ExportId = idString + Constants.partCounter.ToString();


        // The role string is one of two constants and depends only on the isLeadPart flag given by
        // the caller.
        if (isLeadPart) PartRole = Constants.leadType;
        else PartRole = Constants.attchType;

        bool ncFileFound = false;

        // Starts as the profile extension and becomes the plate extension for contour plates. It
        // is used only by the fallback search over every folder in allNCFolders.
        string extensionToCheck = MainDialog.profileExtension;

        string pos = "";
        string posX = "";

        // posX and pos are two report properties whose keys are resource strings. posX's return
        // value is not checked, so posX stays empty when that property is missing.
        assemblyPart.GetReportProperty(ResourceStrings.GetString(13698), ref posX);

        // pos is cleaned up only when its property could be read. Otherwise it stays empty, and
        // every search with it fails at once because TryFindFileInDirs ignores an empty name.
        if (assemblyPart.GetReportProperty(ResourceStrings.GetString(13749), ref pos))
        {
            string prefix = assemblyPart.PartNumber.Prefix;

            // Removes as many leading characters as posX has. Example with no prefix: pos "AB12"
            // and posX "AB" leave "12".
            if (pos.Contains(posX))
            {
                // This step is skipped when posX itself contains the prefix. In that case the
                // prefix step below works on the full pos instead.
                if (prefix == string.Empty || (prefix != string.Empty && !posX.Contains(prefix)))
                {
                    pos = pos.Substring(posX.Length);
                }
            }
            // Keeps only the text after the first occurrence of the prefix; the prefix is put back
            // in front after separator replacement. Example: posX "AB", prefix "X", pos "ABX7":
            // stripping posX gives "X7", cutting after "X" gives "7", and the result is "X7".
            if (prefix != string.Empty)
            {
                if (pos.Contains(prefix))
                {
                    pos = pos.Substring(pos.IndexOf(prefix) + prefix.Length);
                }
            }
            // Each character in Constants.partPositionSeparators becomes '_'. TryFindFileInDirs
            // tries this form first and then a variant with '_' turned back into '-'.
            for (int k = 0; k < Constants.partPositionSeparators.Length; k++)
            {
                pos = pos.Replace(Constants.partPositionSeparators[k], '_');
            }
            pos = prefix + pos;
        }

        // Contour plates search the plate folder first and the profile folder second; other parts
        // use the opposite order. If both fail, a lead part with a non-empty posX tries posX, with
        // '-' replaced by '_', in the same two folders. Each call overwrites profileNCFilePath,
        // which ends up empty when every call fails.
        if (assemblyPart is TSM.ContourPlate)
        {
            // try to find the plate file (search os file / directory name starts with)
            if (TryFindFileInDirs(pos, MainDialog.plateFolder, MainDialog.plateExtension, out profileNCFilePath))
            {
                ncFileFound = true;
            }
            else
            {
                ncFileFound = TryFindFileInDirs(pos, MainDialog.profileFolder, MainDialog.profileExtension, out profileNCFilePath);
                if (!ncFileFound && posX != string.Empty && isLeadPart) // if it has callout assembly id (weld from part)
                {
                    posX = posX.Replace('-', '_');
                    ncFileFound = TryFindFileInDirs(posX, MainDialog.plateFolder, MainDialog.plateExtension, out profileNCFilePath);
                    if (!ncFileFound)
                    {
                        ncFileFound = TryFindFileInDirs(posX, MainDialog.profileFolder, MainDialog.profileExtension, out profileNCFilePath);
                    }
                }
            }
            // This extension is used for every folder in MainDialog.allNCFolders in the fallback
            // search below.
            extensionToCheck = MainDialog.plateExtension;
        }
        else
        {
            if (TryFindFileInDirs(pos, MainDialog.profileFolder, MainDialog.profileExtension, out profileNCFilePath))
            {
                ncFileFound = true;
            }
            else
            {
                ncFileFound = TryFindFileInDirs(pos, MainDialog.plateFolder, MainDialog.plateExtension, out profileNCFilePath);
                if (!ncFileFound && posX != string.Empty && isLeadPart) // if it has callout assembly id (weld from part)
                {
                    posX = posX.Replace('-', '_');
                    ncFileFound = TryFindFileInDirs(posX, MainDialog.profileFolder, MainDialog.profileExtension, out profileNCFilePath);
                    if (!ncFileFound)
                    {
                        ncFileFound = TryFindFileInDirs(posX, MainDialog.plateFolder, MainDialog.plateExtension, out profileNCFilePath);
                    }
                }
            }
        }

        // Last resort: every folder in allNCFolders, in list order, is searched with pos until the
        // first hit. profileNCFilePath holds that hit, or an empty string, because each call
        // writes it.
        if (!ncFileFound)
        {
            for (int i = 0; i < MainDialog.allNCFolders.Count; i++)
            {
                if (TryFindFileInDirs(pos, MainDialog.allNCFolders[i], extensionToCheck, out profileNCFilePath))
                {
                    break;
                }
            }
            // FileName is empty here exactly when the loop above found nothing, since each
            // TryFindFileInDirs call resets it. When this runs with a non-empty posX, posX is
            // already in its '_' form from the branches above.
            if (FileName == string.Empty && isLeadPart)
            {
                for (int i = 0; i < MainDialog.allNCFolders.Count; i++)
                {
                    if (TryFindFileInDirs(posX, MainDialog.allNCFolders[i], extensionToCheck, out profileNCFilePath))
                    {
                        break;
                    }
                }
            }
        }


        // Every instance gets the first entry of Constants.PartDataType; nothing in this class
        // chooses another entry.
        DataType = Constants.PartDataType[(0)];

        // For a lead part these axes are used unchanged apart from normalization. For an attached
        // part they are the starting guess that the matching below can replace.
        CoordinateSystem partCoordinateSystem = assemblyPart.GetCoordinateSystem();

        TSG.Vector partXaxis = partCoordinateSystem.AxisX;
        partXaxis.Normalize();

        TSG.Vector partYaxis = partCoordinateSystem.AxisY;
        partYaxis.Normalize();

        // yFlag is +1 or -1. It reverses the Y axis when the polygon reaches farther below the X
        // axis than above it.
        int yFlag = 1;

        // A lead part keeps the global origin and the part axes. All section cutting and contour
        // matching below runs only for attached parts.
        if (isLeadPart)
        {
            Origin = new TSG.Point();
        }
        else
        {

            ArrayList intersectionPolyList = new ArrayList();
            ArrayList intersectionPolyListWD = new ArrayList();
            TSM.Polygon tempPolygonG = null;
            TSM.Polygon partPGon = null;
            TSM.Polygon tempPolygonD = null;
            TSG.Vector axisLineXdeform = null;
            TSG.Vector axisLineYdeform = null;
            // One PlaneSolidIntersect serves every cut below. Each cut is given by three points:
            // the origin and two points 100 units along the plane's two directions.
            PlaneSolidIntersect DeformPlg = new PlaneSolidIntersect(MainDialog.model);
            TSG.Point normalOrigin = new TSG.Point();
            bool switchOrign = false;
            Model deformModel = new Model();

            // First cut: the part's XY plane through its coordinate origin. Each result entry is a
            // list of contours, and only the first contour of the first entry is used.
            intersectionPolyList = DeformPlg.PlaneIntersectPolygonsWithHoles(assemblyPart, partCoordinateSystem.Origin, partCoordinateSystem.Origin + 100 * partXaxis, partCoordinateSystem.Origin + 100 * partYaxis, Solid.SolidCreationTypeEnum.NORMAL);

            if (intersectionPolyList.Count > 0 && (intersectionPolyList[0] as ArrayList).Count > 0)
            {
                tempPolygonG = GeometryHelper.ToPolygon((intersectionPolyList[0] as ArrayList)[0] as ArrayList); // only take first 2D polygon contour

                // More than one result entry means the plane crosses the solid in separate pieces.
                // The cut is then repeated through the solid's minimum point with the same
                // directions, and its first contour replaces the earlier one if it yields one.
                if (intersectionPolyList.Count > 1)
                {
                    partCoordinateSystem.Origin = assemblyPart.GetSolid().MinimumPoint;

                    intersectionPolyList = DeformPlg.PlaneIntersectPolygonsWithHoles(assemblyPart,
                            partCoordinateSystem.Origin,
                            partCoordinateSystem.Origin + 100 * partXaxis,
                            partCoordinateSystem.Origin + 100 * partYaxis,
                            Solid.SolidCreationTypeEnum.NORMAL
                            );

                    if (intersectionPolyList.Count > 0 && (intersectionPolyList[0] as ArrayList).Count > 0)
                    {
                        tempPolygonG = GeometryHelper.ToPolygon((intersectionPolyList[0] as ArrayList)[0] as ArrayList); // only take first 2D polygon contour
                    }
                }

                // StraightenPrimitives gets the polygon by ref and may replace it, so every later
                // step uses its result.
                GeometryHelper.StraightenPrimitives(assemblyPart, ref tempPolygonG, deformModel);

                // Finds the smallest distance from the current origin to the line through each
                // edge. For f = 0 the edge runs from the last point back to the first, which
                // closes the polygon. Example: a 100 by 50 rectangle with the origin on a corner
                // gives 0.
                int distI = tempPolygonG.Points.Count - 1;
                double minDist = Int32.MaxValue;

                for (int f = 0; f < tempPolygonG.Points.Count; f++)
                {
                    if (f > 0)
                    {
                        distI = f - 1;
                    }
                    else
                    {
                        distI = tempPolygonG.Points.Count - 1;
                    }

                    double pDist = Geo.GetDistancePointFromLine(partCoordinateSystem.Origin, tempPolygonG.Points[(distI)] as TSG.Point, tempPolygonG.Points[(f)] as TSG.Point);

                    if (Compare.LT(pDist, minDist))
                    {
                        minDist = pDist;
                    }
                }

                // When the origin is at least 2 units from every edge line, a second cut through
                // the solid's minimum point, read in the part system, is tried. It is kept only if
                // its own origin lies closer to its edges.
                if (Compare.GE(minDist, 2))
                {
                    // normOrigin is read while the part system is the work plane, and it is
                    // registered with AddPoints before End.
                    SetPlane intersectionCoord = new SetPlane(deformModel);
                    intersectionCoord.AddModelObjects(assemblyPart);
                    intersectionCoord.Begin(partCoordinateSystem);
                    TSG.Point normOrigin = assemblyPart.GetSolid().MinimumPoint;
                    intersectionCoord.AddPoints(normOrigin);
                    intersectionCoord.End();

                    // Same plane as before, but the two direction points are given in the opposite
                    // order. This reverses the orientation that a three-point plane definition
                    // implies.
                    ArrayList intersectionPolyList2 = DeformPlg.PlaneIntersectPolygonsWithHoles(assemblyPart,
                            normOrigin,
                            normOrigin + 100 * partYaxis,
                            normOrigin + 100 * partXaxis,
                            Solid.SolidCreationTypeEnum.NORMAL
                            );

                    if (intersectionPolyList2.Count > 0 && (intersectionPolyList2[0] as ArrayList).Count > 0)
                    {
                        TSM.Polygon tempPolygonTemp = GeometryHelper.ToPolygon((intersectionPolyList2[0] as ArrayList)[0] as ArrayList); // only take first 2D polygon contour

                        double minDistTemp = Int32.MaxValue;

                        for (int df = 0; df < tempPolygonTemp.Points.Count; df++)
                        {
                            if (df > 0)
                            {
                                distI = df - 1;
                            }
                            else
                            {
                                distI = tempPolygonTemp.Points.Count - 1;
                            }

                            double pDist = Geo.GetDistancePointFromLine(normOrigin, tempPolygonTemp.Points[(distI)] as TSG.Point, tempPolygonTemp.Points[(df)] as TSG.Point);

                            if (Compare.LT(pDist, minDistTemp))
                            {
                                minDistTemp = pDist;
                            }
                        }

                        // The second cut wins only if its origin is strictly closer to an edge
                        // line. In that case its polygon is straightened and the origin moves to
                        // normOrigin. switchOrign records a non-zero X in that move, which later
                        // allows the double-sided origin shift.
                        if (Compare.LT(minDistTemp, minDist))
                        {
                            GeometryHelper.StraightenPrimitives(assemblyPart, ref tempPolygonTemp, deformModel);

                            tempPolygonG = tempPolygonTemp;

                            TSG.Vector normDiff = new TSG.Vector(normOrigin - partCoordinateSystem.Origin);
                            partCoordinateSystem.Origin = normOrigin;

                            if (Compare.NZ(normDiff.X))
                            {
                                switchOrign = true;
                            }
                        }
                    }
                }

                // With the part system as work plane, normalOrigin becomes the solid's minimum
                // point. The cut through it is spanned by the X axis and the part normal (X cross
                // Y), so partPGon is a section perpendicular to the first one, built with
                // HIGH_ACCURACY solid creation.
                SetPlane intersectionCoord2 = new SetPlane(deformModel);
                intersectionCoord2.AddModelObjects(assemblyPart);
                intersectionCoord2.Begin(partCoordinateSystem);
                normalOrigin = assemblyPart.GetSolid().MinimumPoint;
                intersectionCoord2.AddPoints(normalOrigin);
                intersectionCoord2.End();

                intersectionPolyListWD = DeformPlg.PlaneIntersectPolygonsWithHoles(assemblyPart,
                            normalOrigin,
                            normalOrigin + 100 * partXaxis,
                            normalOrigin + 100 * TSG.Vector.Cross(partXaxis, partYaxis),
                            Solid.SolidCreationTypeEnum.HIGH_ACCURACY
                            );

                if (intersectionPolyListWD.Count > 0 && (intersectionPolyListWD[0] as ArrayList).Count > 0)
                {
                    partPGon = GeometryHelper.ToPolygon((intersectionPolyListWD[0] as ArrayList)[0] as ArrayList); // only take first 2D polygon contour
                }
            }
            else
            {
                // When the XY cut returns nothing, only a contour plate still gets a polygon,
                // taken from its contour points. Any other part keeps tempPolygonG null and falls
                // through to the minimum-point origin.
                if (assemblyPart is ContourPlate)
                {
                    tempPolygonG = GeometryHelper.ToPolygon((assemblyPart as ContourPlate).Contour.ContourPoints);
                }
            }

            if (tempPolygonG != null)
            {
                double plateThickness = 0;
                double plateWidth = 0;
                double verticalOffsetValue = 0;
                bool doubleSidedMarking = false;

                GeometryHelper.RemoveCollinearPoints(ref tempPolygonG);

                // From here tempPolygonD and tempPolygonG point to the same polygon object until a
                // ref call hands back a different one.
                tempPolygonD = tempPolygonG;

                // FromPolyGetArc turns the model section into an ArcPolygon, the same form
                // CreatePolygonData builds from the file, so the two can be matched.
                Constants.ArcPolygon poly_aGonG = GeometryHelper.FromPolyGetArc(assemblyPart, ref tempPolygonG, true);

                Constants.ArcPolygon poly_aGonD = new Constants.ArcPolygon();

                Constants.ArcPolygon poly_aGonGCompare = new Constants.ArcPolygon();
                Constants.ArcPolygon poly_aGonDCompare = new Constants.ArcPolygon();

                // The perpendicular section gets the same treatment and becomes the candidate for
                // the file's second contour. poly_aGonDCompare is replaced by CreatePolygonData's
                // out value below when a file was found.
                if (partPGon != null)
                {
                    GeometryHelper.RemoveCollinearPoints(ref partPGon);

                    poly_aGonGCompare = GeometryHelper.FromPolyGetArc(assemblyPart, ref partPGon, true);
                    poly_aGonDCompare = new Constants.ArcPolygon();
                }

                // CreatePolygonData returns the first contour and gives the second through an out
                // value, together with thickness, width, the double-sided flag and the vertical
                // offset. Only the first contour becomes Outline.
                if (profileNCFilePath != string.Empty)
                {
                    poly_aGonD = CreatePolygonData(profileNCFilePath,
                        out plateThickness, out plateWidth, out poly_aGonDCompare, out doubleSidedMarking, out verticalOffsetValue);

                    Outline = poly_aGonD.polygon;
                }

                // Matching runs only when the file gave at least one contour point. Otherwise
                // Origin stays unset and falls back to the solid's minimum point below, with the
                // part axes.
                if (Outline != null && Outline.Points.Count > 0 && tempPolygonG != null)
                {
                    TSG.Vector xPP;
                    TSG.Vector yPP;
                    int arcPointIdx;

                    bool boltCompare = false;

                    // GetOriginIndex returns the index of the section point to use as origin, or a
                    // negative value when it finds none, and gives the new axes in xPP and yPP. It
                    // can also replace poly_aGonG through ref, which is why tempPolygonG is read
                    // again right after.
                    int originstartindex = GeometryHelper.GetOriginIndex(ref poly_aGonG, poly_aGonD, partCoordinateSystem, false, assemblyPart, out xPP, out yPP, out arcPointIdx, ref tempPolygonD, verticalOffsetValue);

                    tempPolygonG = poly_aGonG.polygon;
                    tempPolygonD = tempPolygonG;

                    if (poly_aGonGCompare.polygon != null && poly_aGonDCompare.polygon != null)
                    {
                        // The perpendicular section is tried instead in three cases: the first
                        // match failed, that section has more points, or the file's first contour
                        // has no bolt entries while its second has some. Example: the first match
                        // returns -1 and the retry returns 3; boltCompare becomes true and point 3
                        // of the perpendicular section becomes the origin. If the retry also
                        // fails, the first result and its axes are put back.
                        if (originstartindex < 0 || (poly_aGonGCompare.polygon.Points.Count > poly_aGonG.polygon.Points.Count
                            || (poly_aGonD.bolts.Count == 0 && poly_aGonDCompare.bolts.Count > 0)))
                        {
                            // The first match's axes are saved here. They are restored if the
                            // retry fails, and in the boltCompare branch they orient the first
                            // section.
                            axisLineXdeform = xPP;
                            axisLineYdeform = yPP;

                            int prevstartIndex = originstartindex;

                            originstartindex = GeometryHelper.GetOriginIndex(ref poly_aGonGCompare, poly_aGonDCompare, partCoordinateSystem, true, assemblyPart, out xPP, out yPP, out arcPointIdx, ref partPGon, 0);

                            if (originstartindex >= 0)
                            {
                                boltCompare = true;
                                tempPolygonG = poly_aGonGCompare.polygon;
                            }
                            else
                            {
                                xPP = axisLineXdeform;
                                yPP = axisLineYdeform;
                                originstartindex = prevstartIndex;
                            }
                        }
                    }

                    // From here the origin and axes come from the match. Each step below opens a
                    // SetPlane frame with Begin and closes it with End before the next Begin.
                    if (originstartindex >= 0)
                    {
                        Origin = tempPolygonG.Points[originstartindex] as TSG.Point;

                        partXaxis = xPP;
                        partYaxis = yPP;

                        MainDialog.PolygonProperties overAllBB;

                        SetPlane finalPlane = new SetPlane(deformModel);
                        finalPlane.AddPolygons(tempPolygonG);
                        finalPlane.AddModelObjects(assemblyPart);


                        // Without boltCompare the first section is used. The origin may move to
                        // the bounding-box corner, Y is reversed when the polygon reaches farther
                        // below the X axis, and the origin is then put on the box edge whose Y is
                        // closer to zero.
                        if (!boltCompare)
                        {

                            // This shift needs a file with a six-word marking line or a switched
                            // origin, and also a positive vertical offset. It moves the origin to
                            // the minimum corner of the polygon's bounding box in the current
                            // plane.
                            if ((doubleSidedMarking || switchOrign) && verticalOffsetValue > 0)
                            {
                                finalPlane.Begin(Origin, partXaxis, partYaxis);
                                overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);

                                Origin = new TSG.Point(overAllBB.minX, overAllBB.minY, 0);

                                finalPlane.AddPoints(Origin);
                                finalPlane.End();
                            }

                            finalPlane.Begin(Origin, partXaxis, partYaxis);

                            // lowY and highY are the polygon's Y extremes in the plane at Origin.
                            // Example: Y values -80, 0 and 20 give |lowY| 80 > |highY| 20, so
                            // yFlag becomes -1.
                            ArrayList pps = tempPolygonG.Points;
                            double lowY = (pps[0] as TSG.Point).Y;
                            double highY = lowY;

                            for (int hh = 1; hh < pps.Count; hh++)
                            {
                                if (Compare.LT((pps[(hh)] as TSG.Point).Y, lowY))
                                {
                                    lowY = (pps[(hh)] as TSG.Point).Y;
                                }
                                else if (Compare.GT((pps[(hh)] as TSG.Point).Y, highY))
                                {
                                    highY = (pps[(hh)] as TSG.Point).Y;
                                }
                            }

                            if (Compare.GT(Math.Abs(lowY), Math.Abs(highY)))
                            {
                                yFlag = -1;
                            }

                            finalPlane.End();
                            // The reversal is applied after End, so the next frame is opened with
                            // the final Y direction.
                            partYaxis = partYaxis * yFlag;


                            finalPlane.Begin(Origin, partXaxis, partYaxis);
                            overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                            Origin = new TSG.Point(overAllBB.minX, overAllBB.minY, 0);

                            // Origin takes the box's minimum X and whichever Y edge is closer to
                            // zero. Example: Y from -200 to 10 gives |10| < |-200|, so Origin.Y
                            // becomes 10; Y from -10 to 200 keeps -10.
                            if (Compare.LT(Math.Abs(overAllBB.maxY), Math.Abs(overAllBB.minY)))
                            {
                                Origin.Y = overAllBB.maxY;
                            }


                            finalPlane.AddPoints(Origin);

                            finalPlane.End();
                        }
                        else
                        {
                            // In the boltCompare branch both sections are registered: tempPolygonG
                            // now holds the perpendicular section and tempPolygonD holds the first
                            // one.
                            finalPlane.AddPolygons(tempPolygonD);

                            //flip Y
                            finalPlane.Begin(Origin, partXaxis, partYaxis);

                            ArrayList pps = tempPolygonG.Points;
                            double lowY = (pps[0] as TSG.Point).Y;
                            double highY = lowY;
                            yFlag = 1;

                            for (int hh = 1; hh < pps.Count; hh++)
                            {
                                if (Compare.LT((pps[(hh)] as TSG.Point).Y, lowY))
                                {
                                    lowY = (pps[(hh)] as TSG.Point).Y;
                                }
                                else if (Compare.GT((pps[(hh)] as TSG.Point).Y, highY))
                                {
                                    highY = (pps[(hh)] as TSG.Point).Y;
                                }
                            }

                            if (Compare.GT(Math.Abs(lowY), Math.Abs(highY)))
                            {
                                yFlag = -1;
                            }

                            finalPlane.End();

                            partYaxis = partYaxis * yFlag;

                            // After the flip, Y becomes X cross Y, which is perpendicular to both,
                            // so the frame turns a quarter turn about X.
                            partYaxis = TSG.Vector.Cross(partXaxis, partYaxis);

                            // A saved axis equal to the zero vector is replaced by the current
                            // axis before the saved axes define the next frame.
                            if (axisLineXdeform == new TSG.Vector())
                            {
                                axisLineXdeform = partXaxis;
                            }
                            if (axisLineYdeform == new TSG.Vector())
                            {
                                axisLineYdeform = partYaxis;
                            }

                            finalPlane.Begin(Origin, axisLineXdeform, axisLineYdeform);

                            // The first section's extents are measured in the saved frame, and
                            // each saved axis is reversed when the polygon reaches farther on its
                            // negative side. Example: X from -300 to 50 gives xFlag -1.
                            pps = tempPolygonD.Points;
                            lowY = (pps[0] as TSG.Point).Y;
                            highY = lowY;
                            double lowX = (pps[0] as TSG.Point).X;
                            double highX = lowX;
                            yFlag = 1;
                            int xFlag = 1;

                            for (int hh = 1; hh < pps.Count; hh++)
                            {
                                if (Compare.LT((pps[(hh)] as TSG.Point).Y, lowY))
                                {
                                    lowY = (pps[(hh)] as TSG.Point).Y;
                                }
                                else if (Compare.GT((pps[(hh)] as TSG.Point).Y, highY))
                                {
                                    highY = (pps[(hh)] as TSG.Point).Y;
                                }
                                if (Compare.LT((pps[(hh)] as TSG.Point).X, lowX))
                                {
                                    lowX = (pps[(hh)] as TSG.Point).X;
                                }
                                else if (Compare.GT((pps[(hh)] as TSG.Point).X, highX))
                                {
                                    highX = (pps[(hh)] as TSG.Point).X;
                                }

                            }

                            if (Compare.GT(Math.Abs(lowY), Math.Abs(highY)))
                            {
                                yFlag = -1;
                            }
                            if (Compare.GT(Math.Abs(lowX), Math.Abs(highX)))
                            {
                                xFlag = -1;
                            }


                            finalPlane.End();

                            partXaxis = axisLineXdeform * xFlag;
                            partYaxis = axisLineYdeform * yFlag;
                        }

                        // This frame starts the bolt placement checks. zVal is registered with it,
                        // and zVal becomes Origin at the end after every change of frame below.
                        finalPlane.Begin(Origin, partXaxis, partYaxis);

                        // zVal starts as the origin of the current plane, raised to the minimum Z
                        // of the solid. The Z is read again after each change of plane, because
                        // the value depends on the current plane. It is a point (it was a Vector, which
                        // SetPlane carries as a direction, so the origin lost the plane's offset).
                        TSG.Point zVal = new TSG.Point(0, 0, assemblyPart.GetSolid().MinimumPoint.Z);
                        finalPlane.AddPoints(zVal);

                        // PreparePolygon is called on the part here and after most of the frame
                        // changes below, each time before AssessBoltsPlacement.
                        assemblyPart.Select();

                        new SetPlane(deformModel);

                        GeometryHelper.PreparePolygon(assemblyPart);


                        // Bolt entries come from the file's first contour; when it has none, those
                        // of the second contour are used.
                        Dictionary<TSG.Point, double> movVecLst = poly_aGonD.bolts;

                        if (poly_aGonD.bolts.Count == 0)
                        {
                            movVecLst = poly_aGonDCompare.bolts;

                            // When the second contour's entries are used but the frame still comes
                            // from the first section, dd, the frame's Z direction, is registered
                            // before End. It is then normalized and becomes the new Y axis for a
                            // frame opened at zVal.
                            if (!boltCompare && movVecLst.Count > 0)
                            {
                                TSG.Vector dd = new TSG.Vector(0, 0, 100);

                                finalPlane.AddPoints(dd);
                                finalPlane.End();

                                partYaxis = dd;
                                partYaxis.Normalize();

                                finalPlane.Begin(zVal, partXaxis, partYaxis);

                                zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                                GeometryHelper.PreparePolygon(assemblyPart);
                            }
                        }

                        bool boT;
                        bool boR;
                        bool boB;

                        // AssessBoltsPlacement's result decides whether the current frame is kept;
                        // when it is false, or boT or boR is set, the frame changes and the check
                        // runs again. With no match, boB leads to swapping the axes, and a half
                        // turn about the box's far corner is tried next. With a match, boT
                        // reverses Y from the maxY edge and boR reverses X from the maxX edge.
                        bool nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                            out boT, out boR, out boB);

                        if (!nextFound)
                        {
                            if (boB)
                            {
                                // Swapping X and Y also reverses the frame's normal. zVal.Z is
                                // read again because the solid's minimum Z differs in the new
                                // frame.
                                TSG.Vector exc = partXaxis;
                                partXaxis = partYaxis;
                                partYaxis = exc;

                                finalPlane.End();
                                finalPlane.Begin(zVal, partXaxis, partYaxis);

                                zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                                nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                    out boT, out boR, out boB);
                            }

                            // Still no match: the origin moves to the box's maximum corner and
                            // both axes are reversed, a half turn within the plane. A boB result
                            // can then lead to one more swap.
                            if (!nextFound)
                            {
                                overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);

                                zVal.X = overAllBB.maxX;
                                zVal.Y = overAllBB.maxY;

                                finalPlane.End();
                                partXaxis = partXaxis * -1;
                                partYaxis = partYaxis * -1;

                                finalPlane.Begin(zVal, partXaxis, partYaxis);

                                GeometryHelper.PreparePolygon(assemblyPart);
                                nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                    out boT, out boR, out boB);

                                if (boB)
                                {
                                    TSG.Vector exc = partXaxis;
                                    partXaxis = partYaxis;
                                    partYaxis = exc;

                                    finalPlane.End();
                                    finalPlane.Begin(zVal, partXaxis, partYaxis);
                                    zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                                    nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                        out boT, out boR, out boB);
                                }
                            }
                        }
                        else if (boT)
                        {
                            // boT with a match: the origin moves to the maxY edge and Y is
                            // reversed before checking again. If boT is still reported, Y is
                            // reversed back while the origin stays on that edge.
                            overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                            zVal.Y = overAllBB.maxY;

                            finalPlane.End();
                            partYaxis = partYaxis * -1;
                            finalPlane.Begin(zVal, partXaxis, partYaxis);
                            GeometryHelper.PreparePolygon(assemblyPart);
                            nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                out boT, out boR, out boB);
                            if (nextFound && boT)
                            {
                                finalPlane.End();
                                partYaxis = partYaxis * -1;
                                finalPlane.Begin(zVal, partXaxis, partYaxis);
                            }

                            zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                        }
                        else if (boR)
                        {
                            // boR with a match: the origin moves to the maxX edge and X is
                            // reversed. If boR is still reported, the maxX edge is taken again in
                            // the new frame and X is reversed back.
                            overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                            zVal.X = overAllBB.maxX;

                            finalPlane.End();
                            partXaxis = partXaxis * -1;
                            finalPlane.Begin(zVal, partXaxis, partYaxis);
                            zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                            GeometryHelper.PreparePolygon(assemblyPart);
                            nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                out boT, out boR, out boB);

                            if (nextFound && boR)
                            {
                                overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                                zVal.X = overAllBB.maxX;
                                finalPlane.End();
                                partXaxis = partXaxis * -1;
                                finalPlane.Begin(zVal, partXaxis, partYaxis);
                            }

                            zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                        }

                        finalPlane.End();

                        // If every try failed, the part is viewed from its other face: the origin
                        // goes to the maxY edge at the solid's maximum Z and Y is reversed. A
                        // failed check then leads to an axis swap with Z back at the minimum,
                        // followed by one more half turn, boT or boR step.
                        if (!nextFound)
                        {
                            overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);

                            zVal.Y = overAllBB.maxY;

                            zVal.Z = assemblyPart.GetSolid().MaximumPoint.Z;

                            partYaxis = partYaxis * -1;

                            finalPlane.Begin(zVal, partXaxis, partYaxis);

                            GeometryHelper.PreparePolygon(assemblyPart);

                            nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                out boT, out boR, out boB);

                            if (!nextFound)
                            {

                                finalPlane.End();


                                TSG.Vector pc = partXaxis;
                                partXaxis = partYaxis;
                                partYaxis = pc;


                                finalPlane.Begin(zVal, partXaxis, partYaxis);
                                zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                                GeometryHelper.PreparePolygon(assemblyPart);
                                nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                    out boT, out boR, out boB);
                                if (!nextFound)
                                {
                                    overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                                    zVal.X = overAllBB.maxX;
                                    zVal.Y = overAllBB.maxY;
                                    finalPlane.End();
                                    partXaxis = partXaxis * -1;
                                    partYaxis = partYaxis * -1;
                                    finalPlane.Begin(zVal, partXaxis, partYaxis);
                                }
                                else if (boT)
                                {
                                    overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                                    zVal.Y = overAllBB.maxY;

                                    finalPlane.End();

                                    finalPlane.Begin(zVal, partXaxis, partYaxis);
                                    GeometryHelper.PreparePolygon(assemblyPart);
                                    nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                        out boT, out boR, out boB);
                                }
                                else if (boR)
                                {
                                    overAllBB = GeometryHelper.GetTransformedBoundingBox(tempPolygonG.Points);
                                    zVal.X = overAllBB.maxX;

                                    finalPlane.End();

                                    partXaxis = partXaxis * -1;
                                    finalPlane.Begin(zVal, partXaxis, partYaxis);
                                    zVal.Z = assemblyPart.GetSolid().MinimumPoint.Z;

                                    GeometryHelper.PreparePolygon(assemblyPart);
                                    nextFound = GeometryHelper.AssessBoltsPlacement(assemblyPart, movVecLst,
                                        out boT, out boR, out boB);
                                }
                            }

                            finalPlane.End();
                        }


                        // Origin takes zVal from the last frame set above, whether or not a check
                        // succeeded.
                        Origin = zVal;
                    }
                }
            }

            // Origin is still null when there was no section, no file contour, or no index from
            // GetOriginIndex. The solid's minimum point is used then, with the part axes
            // unchanged.
            if (Origin == (TSG.Point)null)
            {
                Origin = assemblyPart.GetSolid().MinimumPoint;
            }

        }

        // AxisX and AxisY hold the same vector objects as partXaxis and partYaxis. Normalize is
        // called on them so that both axes leave with unit length.
        AxisX = partXaxis;
        AxisY = partYaxis;

        AxisX.Normalize();
        AxisY.Normalize();

        // Maps the part's model ID to its export ID and queues that model ID for recoloring. Add
        // throws if the ID is already a key.
        dictPartIDs.Add(assemblyPart.Identifier.ID.ToString(), ExportId);
        posIDsToChangeColor.Add(assemblyPart.Identifier.ID);
    }

    /// <summary>
    /// Searches one folder for the first file matching a series of names built from fileName,
    /// trying each name as given and then with '_' turned into '-'. Example: "B_12" is tried with
    /// the extension, then "B-12" with it, then both with a resource-string suffix before the
    /// extension, then both with each of four other resource-string suffixes and no extension.
    /// Returns true and sets FileName and fileFullPath from the first hit; otherwise both are
    /// empty.
    /// </summary>
    private bool TryFindFileInDirs(string fileName, string partFolder, string extension, out string fileFullPath)
    {
        string a = "";
        string pos = fileName;

        // FileName is reset on every call. The constructor relies on this to tell whether its last
        // search found anything.
        FileName = "";

        // An empty name searches nothing and returns false.
        if (pos != string.Empty)
        {
            string asp = pos.Replace('_', '-');
            string[] address = GetPartPNC1AddressInDirectory(partFolder, (pos + extension));
            if (address.Length == 0)
            {
                address = GetPartPNC1AddressInDirectory(partFolder, (asp + extension));
            }
            if (address.Length == 0)
            {
                address = GetPartPNC1AddressInDirectory(partFolder, (pos + ResourceStrings.GetString(13756) + extension));
                if (address.Length == 0)
                    address = GetPartPNC1AddressInDirectory(partFolder, (asp + ResourceStrings.GetString(13756) + extension));
                if (address.Length == 0)
                {
                    address = GetPartPNC1AddressInDirectory(partFolder, pos + ResourceStrings.GetString(13753));
                    if (address.Length == 0)
                        address = GetPartPNC1AddressInDirectory(partFolder, asp + ResourceStrings.GetString(13753));
                    if (address.Length == 0)
                    {
                        address = GetPartPNC1AddressInDirectory(partFolder, pos + ResourceStrings.GetString(13733));
                        if (address.Length == 0)
                            address = GetPartPNC1AddressInDirectory(partFolder, asp + ResourceStrings.GetString(13733));
                        if (address.Length == 0)
                        {
                            address = GetPartPNC1AddressInDirectory(partFolder, pos + ResourceStrings.GetString(13743));
                            if (address.Length == 0)
                                address = GetPartPNC1AddressInDirectory(partFolder, asp + ResourceStrings.GetString(13743));
                            if (address.Length == 0)
                            {
                                address = GetPartPNC1AddressInDirectory(partFolder, pos + ResourceStrings.GetString(13737));
                                if (address.Length == 0)
                                    address = GetPartPNC1AddressInDirectory(partFolder, asp + ResourceStrings.GetString(13737));
                            }
                        }
                    }
                }
            }
            // Only the first path GetFiles returned is used, even when several names match.
            if (address.Length != 0)
            {
                FileName = Path.GetFileName(address[(0)]);

                a = address[0];
            }
        }
        fileFullPath = a;

        return FileName != "";
    }

    #region FindfilesinFolder ncPath

    /// <summary>
    /// Lists the files in pncFolder that match partFileName. GetFiles throws if pncFolder is empty
    /// or names no existing folder.
    /// </summary>
    private string[] GetPartPNC1AddressInDirectory(string pncFolder, string partFileName)
    {
        string[] possibleResult = System.IO.Directory.GetFiles(pncFolder, partFileName);
        // On a case-insensitive file system, GetFiles can return a name that differs from the
        // requested one in case. With caseSensitiveFileName set, a first hit that sorts after the
        // requested name in a case-sensitive comparison is dropped. The second hit is kept instead
        // only if it does not sort after the requested name; otherwise the result is empty.
        if (CS_GARVEFEN_Export_GALSANEX.Constants.caseSensitiveFileName && possibleResult.Length > 0)
        {
            if (string.Compare(partFileName, Path.GetFileName(possibleResult[(0)]), false) < 0)
            {
                if (possibleResult.Length == 1)
                {
                    possibleResult = new string[0];
                }
                else if (string.Compare(partFileName, Path.GetFileName(possibleResult[(1)]), false) >= 0)
                {
                    possibleResult = new string[] { possibleResult[(1)] };
                }
                else
                {
                    possibleResult = new string[0];
                }
            }
        }
        return possibleResult;
    }

    #endregion

    #region ConvertFileToPolygonToDataType

    /// <summary>
    /// Reads one NC file as text. It returns the first contour as an ArcPolygon, the second through
    /// secondContour, and header values through the other out values. Header values come from fixed
    /// 0-based rows 9, 10, 11 and 13. Contour, bolt and marking blocks are found by the first word
    /// of a line, compared with resource strings.
    /// </summary>
    private Constants.ArcPolygon CreatePolygonData(string file, out double plateThickness, out double plateWidth, out Constants.ArcPolygon secondContour, out bool doublesidedMarking, out double verticalOffset)
    {
        TSM.Polygon polygon = new TSM.Polygon();
        Dictionary<TSG.Point, double> isATextMarkOnTop = new Dictionary<TSG.Point, double>();
        Dictionary<TSG.Point, double> isATextMarkOnBottom = new Dictionary<TSG.Point, double>();

        char[] de = { ' ' };

        int row = -1;

        plateThickness = 0;
        plateWidth = 0;
        doublesidedMarking = false;
        verticalOffset = 0;

        Constants.ArcPolygon result = new Constants.ArcPolygon();
        List<double> arcDist = new List<double>();
        List<int> arcPtIndex = new List<int>();

        TSM.Polygon polygonNoArc = new TSM.Polygon();
        TSM.Polygon polygon2 = new TSM.Polygon();

        secondContour = new Constants.ArcPolygon();
        List<double> arcDist2 = new List<double>();
        List<int> arcPtIndex2 = new List<int>();

        TSM.Polygon polygonNoArc2 = new TSM.Polygon();

        // The previous culture is rebuilt from its LCID and put back after the try/catch, so an
        // exception while reading does not leave the invariant culture in place.
        System.Globalization.CultureInfo previousCI = new System.Globalization.CultureInfo(Application.CurrentCulture.LCID);
        Application.CurrentCulture = CultureInfo.InvariantCulture;

        // Taken from the culture just set, so '.' decimals in the file parse with double.TryParse,
        // which reads numbers in the current culture.
        char decSep = (char)Application.CurrentCulture.NumberFormat.NumberDecimalSeparator[0];

        bool contourShiftY = false;

        // useRadius turns false only within a contour line whose Y word has a trailing character,
        // and it is reset before the next line.
        bool useRadius = true;

        try
        {
            StreamReader fileReader = new StreamReader(file);
            string input;

            // read a single file line by a line until the file end
            while ((input = fileReader.ReadLine()) != null)
            {
                // row is the 0-based index of the last line read. The block loops below also
                // advance it, so the count stays right across blocks.
                row++;

                // Any first word on row 9 other than the resource string sets contourShiftY, which
                // means a second contour is expected. This changes both which contour lines are
                // accepted and when reading stops.
                if (row == 9)
                {
                    contourShiftY = input.Split(de, StringSplitOptions.RemoveEmptyEntries)[0] != ResourceStrings.GetString(13649);
                }
                // Thickness is the first word of row 10. If that word contains the resource
                // string, only the part before its first comma is parsed. A failed TryParse leaves
                // 0.
                if (row == 10)
                {
                    string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);

                    if (words[0].Contains(ResourceStrings.GetString(13663))) words[0] = words[0].Substring(0, words[0].IndexOf(','));

                    words[0] = words[0].Replace('.', decSep);

                    double.TryParse(words[0], out plateThickness);
                }
                else if (row == 11)
                {
                    // Width comes from row 11 and the vertical offset from row 13; row 12 is not
                    // read.
                    string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);

                    words[0] = words[0].Replace('.', decSep);

                    double.TryParse(words[0], out plateWidth);
                }
                else if (row == 13)
                {
                    string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);

                    words[0] = words[0].Replace('.', decSep);

                    double.TryParse(words[0], out verticalOffset);
                }
                else if (input != string.Empty && input.Split(de, StringSplitOptions.RemoveEmptyEntries)[0] == ResourceStrings.GetString(13661))
                {
                    // The contour block runs until a line with fewer than three words. quickConv
                    // marks its first point line, whose first word picks the contour: one resource
                    // string means the first contour, another means the second, and any other word
                    // ends the block. The second contour is read only when contourShiftY is set.
                    bool quickConv = true;

                    double lastX = 0;
                    double lastY = 0;

                    // readPosition is the word index of the radius: 3 on the first point line,
                    // whose first word is the contour tag, and 2 on later lines.
                    int readPosition = 2;

                    double radius = 0;

                    bool onTop = false;

                    string sideM = string.Empty;

                    // getPrevRad and sideM hold the radius and trailing character of the previous
                    // line. They decide whether a repeated arc point is skipped.
                    double getPrevRad = 0;

                    while ((input = fileReader.ReadLine()) != null)
                    {
                        row++;
                        string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);
                        string focusSideMarking = string.Empty;

                        radius = 0;

                        // The line that ends the block stays in input and is checked below as a
                        // possible bolt or marking header.
                        if (words.Length <= 2)
                        {
                            break;
                        }
                        else
                        {
                            if (quickConv)
                            {
                                if (words[0] != ResourceStrings.GetString(8091) && words[0] != ResourceStrings.GetString(13658))
                                {
                                    break;
                                }
                                onTop = words[0] == ResourceStrings.GetString(13658);

                                if (onTop && !contourShiftY)
                                {
                                    break;
                                }

                                words[1] = words[1].Replace('.', decSep);
                                words[2] = words[2].Replace('.', decSep);

                                // On the first point line the X word always loses its last
                                // character before parsing, while Y is cut only if it does not
                                // parse as it is. Example: "120.5x" gives 120.5.
                                double.TryParse(words[1].Substring(0, words[1].Length - 1), out lastX);
                                if (!double.TryParse(words[2], out lastY))
                                {
                                    double.TryParse(words[2].Substring(0, words[2].Length - 1), out lastY);
                                }

                                quickConv = false;
                                readPosition = 3;
                            }
                            else
                            {
                                words[0] = words[0].Replace('.', decSep);
                                words[1] = words[1].Replace('.', decSep);

                                // Later lines carry X and Y in words 0 and 1, and each is cut by
                                // one character only when it fails to parse.
                                if (!double.TryParse(words[0], out lastX))
                                {
                                    double.TryParse(words[0].Substring(0, words[0].Length - 1), out lastX);
                                }
                                // When the Y word has a trailing character, the point goes only
                                // into the current contour's arc-free polygon and that character
                                // is kept in focusSideMarking. The radius is skipped, so the point
                                // does not appear in the polygon with arcs.
                                if (!double.TryParse(words[1], out lastY))
                                {
                                    useRadius = false;
                                    double.TryParse(words[1].Substring(0, words[1].Length - 1), out lastY);
                                    focusSideMarking = words[1].Substring(words[1].Length - 1, 1);

                                    if (!onTop)
                                        polygonNoArc.Points.Add(new TSG.Point(lastX, lastY));
                                    else
                                        polygonNoArc2.Points.Add(new TSG.Point(lastX, lastY));
                                }
                                readPosition = 2;
                            }

                            if (useRadius)
                            {
                                if (!onTop)
                                {
                                    words[readPosition] = words[readPosition].Replace('.', decSep);

                                    double.TryParse(words[readPosition], out radius);

                                    // A non-zero radius adds the point only if it differs from the
                                    // previous line's radius, so a run of equal radii keeps only
                                    // its first point. Example: radii 0, 5, 5, 0 add points one,
                                    // two and four, and point two is recorded as an arc with
                                    // radius 5.
                                    if (Compare.NZ(radius))
                                    {
                                        if ((sideM == "" || arcPtIndex.Count == 0 || arcPtIndex[(arcPtIndex.Count - 1)] != (polygon.Points.Count - 1)) && getPrevRad != radius)
                                        {
                                            polygon.Points.Add(new TSG.Point(lastX, lastY));
                                            polygonNoArc.Points.Add(new TSG.Point(lastX, lastY));

                                            if (focusSideMarking == string.Empty)
                                            {
                                                // arcPtIndex and arcDist stay parallel: entry i is a
                                                // polygon index and the radius at that index.
                                                arcPtIndex.Add(polygon.Points.Count - 1);

                                                arcDist.Add(radius);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        polygon.Points.Add(new TSG.Point(lastX, lastY));
                                        polygonNoArc.Points.Add(new TSG.Point(lastX, lastY));
                                    }
                                }
                                else
                                {
                                    words[readPosition] = words[readPosition].Replace('.', decSep);

                                    double.TryParse(words[readPosition], out radius);

                                    // For the second contour, a non-zero radius adds the point
                                    // only when the previous line's radius was zero. Example:
                                    // radii 0, 5, 5 add the second point as an arc and skip the
                                    // third.
                                    if (Compare.NZ(radius))
                                    {
                                        if ((sideM == "" || arcPtIndex.Count == 0 || arcPtIndex[(arcPtIndex.Count - 1)] != (polygon.Points.Count - 1)) && getPrevRad == 0)
                                        {
                                            polygon2.Points.Add(new TSG.Point(lastX, lastY));
                                            polygonNoArc2.Points.Add(new TSG.Point(lastX, lastY));

                                            if (focusSideMarking == string.Empty)
                                            {
                                                arcPtIndex2.Add(polygon2.Points.Count - 1);

                                                arcDist2.Add(radius);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        polygon2.Points.Add(new TSG.Point(lastX, lastY));
                                        polygonNoArc2.Points.Add(new TSG.Point(lastX, lastY));
                                    }
                                }
                            }
                            else
                            {
                                useRadius = true;
                            }
                        }

                        // Both values carry over to the next line of this block only, since they
                        // are declared inside it.
                        sideM = focusSideMarking;
                        getPrevRad = radius;
                    }
                }

                // This is a separate if, not an else, because the line that ended a contour block
                // may itself be the bolt block header.
                if (input != string.Empty && input.Split(de, StringSplitOptions.RemoveEmptyEntries)[0] == ResourceStrings.GetString(13656))
                {
                    double boltX = 0;
                    double boltY = 0;
                    double boltD = 0;

                    while ((input = fileReader.ReadLine()) != null)
                    {
                        row++;
                        string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);

                        // An entry line needs a one-character first word and at least three words;
                        // anything else ends the block. Word 3 must also be present, because it is
                        // read as the value stored with each point.
                        if (words.Length <= 2 || words[0].Length != 1)
                        {
                            break;
                        }
                        else
                        {
                            words[1] = words[1].Replace('.', decSep);
                            words[2] = words[2].Replace('.', decSep);

                            double.TryParse(words[1].Substring(0, words[1].Length - 1), out boltX);
                            if (!double.TryParse(words[2], out boltY))
                            {
                                double.TryParse(words[2].Substring(0, words[2].Length - 1), out boltY);
                            }

                            words[3] = words[3].Replace('.', decSep);

                            double.TryParse(words[3], out boltD);

                            // With more than five words, a positive word 5 shifts X by half its
                            // value. Example: X 100 and word 5 of 20 give X 110.
                            if (words.Length > 5)
                            {
                                words[5] = words[5].Replace('.', decSep);

                                double zVal;

                                double.TryParse(words[5], out zVal);

                                if (zVal > 0)
                                {
                                    boltX = boltX + (zVal / 2);
                                }
                            }

                            // Entries whose first word matches neither of two resource strings go
                            // to the first contour's list; the rest go to the second contour's
                            // list.
                            if (words[0] != ResourceStrings.GetString(13658) && words[0] != ResourceStrings.GetString(13637))
                            {
                                isATextMarkOnTop.Add(new TSG.Point(boltX, boltY), boltD);
                            }
                            else
                            {
                                isATextMarkOnBottom.Add(new TSG.Point(boltX, boltY), boltD);
                            }
                        }
                    }
                }

                // Only the line after the marking header is read. With exactly six words,
                // doublesidedMarking is set and the first contour's points 1 and 2 are replaced.
                // That contour must already have at least three points, or the assignment throws
                // and ends the parse.
                if (input != string.Empty && input.Split(de, StringSplitOptions.RemoveEmptyEntries)[0] == ResourceStrings.GetString(13635))
                {
                    if ((input = fileReader.ReadLine()) != null)
                    {
                        row++;
                        string[] words = input.Split(de, StringSplitOptions.RemoveEmptyEntries);

                        if (words.Length == 6)
                        {
                            doublesidedMarking = true;

                            double pX = 0;
                            double pY = 0;

                            // k takes the values 0 and 2, because each case adds one to k besides
                            // the loop's own step. So words 0-1 replace point 1, words 2-3 replace
                            // point 2, and the loop stops at 4 without reading words 4 and 5.
                            for (int k = 0; k < words.Length - 2; k++)
                            {
                                words[k] = words[k].Replace('.', decSep);
                                words[k + 1] = words[k + 1].Replace('.', decSep);

                                if (!double.TryParse(words[k], out pX))
                                {
                                    double.TryParse(words[k].Substring(0, words[k].Length - 1), out pX);
                                }
                                if (!double.TryParse(words[k + 1], out pY))
                                {
                                    double.TryParse(words[k + 1].Substring(0, words[k + 1].Length - 1), out pY);
                                }

                                switch (k)
                                {
                                    case 0:
                                        {
                                            polygon.Points[1] = new TSG.Point(pX, pY);
                                            k++;
                                            break;
                                        }

                                    case 2:
                                        {
                                            polygon.Points[2] = new TSG.Point(pX, pY);
                                            k++;
                                            break;
                                        }

                                    default:
                                        {
                                            break;
                                        }
                                }

                            }

                        }
                    }
                }

                // && binds tighter than ||, so reading stops once the first contour has points and
                // no second is expected, or once both contours have points. Because this check
                // follows the block reads in the same pass, a bolt or marking block is read only
                // if it comes before the contour or its header is the line that ended the previous
                // block.
                if (polygon.Points.Count > 0 && !contourShiftY || polygon.Points.Count > 0 && polygon2.Points.Count > 0)
                {
                    break;
                }
            }
            fileReader.Close();

        }
        catch
        {
        }

        // Also reached after any exception in reading, such as a missing word or a line of only
        // spaces, because the empty catch absorbs it; whatever was gathered up to then is
        // returned. Only the arc-free copy goes through RemoveCollinearPoints.
        result.polygon = polygon;

        result.arcPointList = arcDist;
        result.arcPointIndex = arcPtIndex;

        result.bolts = isATextMarkOnTop;
        GeometryHelper.RemoveCollinearPoints(ref polygonNoArc);
        result.polygonWithoutArc = polygonNoArc;

        // secondContour gets its polygon and arc lists only when the second contour has points;
        // otherwise they are null.
        if (polygon2.Points.Count > 0)
        {
            secondContour.polygon = polygon2;
            secondContour.arcPointList = arcDist2;
            secondContour.arcPointIndex = arcPtIndex2;

            secondContour.bolts = isATextMarkOnBottom;
            GeometryHelper.RemoveCollinearPoints(ref polygonNoArc2);
            secondContour.polygonWithoutArc = polygonNoArc2;
        }
        else
        {
            secondContour.polygon = null;
            secondContour.arcPointList = null;
            secondContour.arcPointIndex = null;
            secondContour.polygonWithoutArc = null;
        }

        // bolts is assigned in both cases, so secondContour.bolts is never null on return, even
        // when there is no second contour.
        secondContour.bolts = isATextMarkOnBottom;
        Application.CurrentCulture = previousCI;

        return result;
    }

    #endregion

}
