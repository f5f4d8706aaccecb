/*
 * Transfers assemblies between a Tekla Structures model and XML in both directions, reporting
 * progress through a BackgroundWorker. Both runs first collect assemblies from the user's
 * selection or the whole model. They turn each one into a PanelLayout measured in a work plane set
 * up from its main part, and keep the layouts in one shared dictionary. RunExport then writes
 * every stored layout to an XML file. RunImport reads a PanelConfig from the file named in the
 * options and, for each placement, either reuses a stored layout that matches it or sets up a
 * fresh work plane, then generates parts and commits the model. The constructor must run first
 * because it builds the keyword lists handed to every AssemblyParts, and a Run method must set
 * _worker before any helper reports progress.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Model;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;
using System.IO;
using System.Xml;
using System.Globalization;
using CS_Matrix_Kozijn_Export_Import_ML033;



internal partial class KozijnTransfer
{

    // WORKER: Variables
    private double _progess;
    /// <summary>
    /// Set by RunExport or RunImport; every helper that reports progress goes through it, together
    /// with the running _progess total, which is cast to int on each report.
    /// </summary>
    private BackgroundWorker _worker;


    // GLOBAL: Variables
    private List<string> _reservedKeyWordsAllParts;
    /// <summary>
    /// Options for the current run: file paths, the collect-everything switches, grid spacing and
    /// the part settings passed to GenerateParts.
    /// </summary>
    private ExportOptions _data;
    /// <summary>
    /// Collects one notice for each keyword token that getValuesOfKeyword rejects as reserved or
    /// repeated.
    /// </summary>
    private List<string> _messages;
    private List<string> _multiPlateKeyWords;
    private List<string> _profileKeyWords;
    private List<string> _positionKeyWords;
    /// <summary>
    /// Layouts built so far. Export keys them by the assembly's position report property and import
    /// keys them by the assembly GUID, so two assemblies sharing a position become one layout only
    /// on export.
    /// </summary>
    private Dictionary<string, PanelLayout> _matrixRAMFabrieken;
    private List<string> _solinaParts;
    private Model _model;
    private List<string> _rotatedProfileKeyWords;
    /// <summary>
    /// Grows with every token accepted by getValuesOfKeyword, so a word claimed by one keyword list
    /// is refused by all later lists.
    /// </summary>
    private List<string> _reservedKeyWordsPart_All;
    private PrivoRix _cslang;

    /// <summary>
    /// Builds the five keyword lists from the option texts in a fixed order. Each list holds the
    /// upper-cased words of one text plus its own lookup name.
    /// </summary>
    public KozijnTransfer(ExportOptions data, PrivoRix cslang)
    {
        _model = new Model();
        _matrixRAMFabrieken = new Dictionary<string, PanelLayout>();
        _messages = new List<string>();
        _cslang = cslang;

        _reservedKeyWordsPart_All = new List<string>();
        // Must be filled before the getValuesOfKeyword calls below, which refuse any token that
        // equals one of these names.
        _multiPlateKeyWords = new List<string>()
            {
                StringTable.LookupString(30656),
                StringTable.LookupString(30668),
                StringTable.LookupString(30680),
                StringTable.LookupString(30689),
                StringTable.LookupString(30692),
            };
        // Order matters: with Reference "A B" and Description "B C", the first list becomes A, B
        // and its name, while the second gets C and its name, plus a notice for the repeated B.
        _reservedKeyWordsAllParts = getValuesOfKeyword(StringTable.LookupString(30656), data.Reference.ToUpper());
        _positionKeyWords = getValuesOfKeyword(StringTable.LookupString(30668), data.Description.ToUpper());
        _rotatedProfileKeyWords = getValuesOfKeyword(StringTable.LookupString(30680), data.Label.ToUpper());
        _profileKeyWords = getValuesOfKeyword(StringTable.LookupString(30689), data.Code.ToUpper());
        _solinaParts = getValuesOfKeyword(StringTable.LookupString(30692), data.Notes.ToUpper());
        _data = data;


    }

    #region PUBLIC METHODS
    /// <summary>
    /// Collects assemblies, builds one layout per position and writes them all to XML, spending one
    /// third of the progress range on each of the three phases.
    /// </summary>
    public void RunExport(BackgroundWorker worker, MainForm view, ExportResultForm results)
    {
        _worker = worker;

        PanelLayout.ResetStatics();
        // Each of the three phases adds up to this much, so a run ends near 1000: collection,
        // per-assembly measuring, then XML writing.
        double pbValue = 333.3333333333333;
        List<Assembly> allMatrixAssemblies = getAllMatrixAssemblies(pbValue, (_data.ProfileCount > 0));

        // When nothing is selected and the options do not already ask for the whole model, the
        // user may choose to collect every object instead.
        if ((allMatrixAssemblies.Count <= 0) && (_data.ProfileCount == 0))
        {
            if (MessageBox.Show(_cslang.GetText(StringTable.LookupString(30702)), _cslang.GetText(StringTable.LookupString(30628)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Collection already added its share during the empty pass, so the total is reset
                // before the second pass adds it again.
                _progess = 0;
                _worker.ReportProgress((int)_progess);
                allMatrixAssemblies = getAllMatrixAssemblies(pbValue, true);
            }

        }
        // Per-assembly share of the progress phase; with 4 assemblies each one adds about 83.33.
        double tempValue = pbValue / (allMatrixAssemblies.Count);



        view.SetExportLabel(0, allMatrixAssemblies.Count);

        int counter = 0;

        foreach (Assembly matrixAssembly in allMatrixAssemblies)
        {


            getMatrixAssembliesInfo(matrixAssembly);
            _progess += tempValue;
            _worker.ReportProgress((int)_progess);

            counter = counter + 1;
            view.SetExportLabel(counter, allMatrixAssemblies.Count);
        }
        // Receives the same budget so the final phase brings the total to about 1000.
        writeToXML(pbValue, results);
    }
    /// <summary>
    /// Does nothing unless the file named in _data.Title exists. Otherwise it builds layouts from
    /// the model, keyed by GUID. Then each placement read from the file either overwrites a
    /// matching layout's parts or gets a new plane, and the model is committed once at the end.
    /// </summary>
    public void RunImport(BackgroundWorker worker, MainForm view, ExportResultForm results)
    {
        if (File.Exists(_data.Title))
        {
            _worker = worker;


            PanelLayout.ResetStatics();

            double pbValue = 333.3333333333333;
            // A positive Quantity collects the whole model; zero uses the current selection, with
            // the same fallback prompt as export.
            List<Assembly> allMatrixAssemblies = getAllMatrixAssemblies(pbValue, (_data.Quantity > 0));

            if ((allMatrixAssemblies.Count <= 0) && (_data.Quantity == 0))
            {
                if (MessageBox.Show(_cslang.GetText(StringTable.LookupString(30546)), _cslang.GetText(StringTable.LookupString(30628)), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    _progess = 0;
                    _worker.ReportProgress((int)_progess);
                    allMatrixAssemblies = getAllMatrixAssemblies(pbValue, true);
                }

            }
            double tempValue = pbValue / (allMatrixAssemblies.Count);



            view.SetImportLabel(0, allMatrixAssemblies.Count);

            int counter = 0;

            foreach (Assembly matrixAssembly in allMatrixAssemblies)
            {


                getImportMatrixAssembliesInfo(matrixAssembly);
                _progess += tempValue;
                _worker.ReportProgress((int)_progess);

                counter = counter + 1;
                view.SetImportLabel(counter, allMatrixAssemblies.Count);
            }


            // Parsed only after all model layouts exist, because every placement is matched
            // against them.
            PanelConfig solinaConfig = new PanelConfig(_data.Title);

            // Running grid position for placements that match no layout when IsImportEnabled is
            // off; it advances after each such placement.
            Point point = new Point(_data.OffsetX, _data.OffsetY, _data.OffsetZ);
            foreach (PanelConfig.PanelGroup solinaMatrixPart in solinaConfig.Panels)
            {
                for (int i = 0; i < solinaMatrixPart.Placements.Count; i++)
                {
                    // A layout that matches is removed from the dictionary, so it cannot be
                    // matched to a second placement.
                    PanelLayout matrixRamFabriek = getSolinaOverwriteMatrixRAMFabriek(solinaMatrixPart, i);



                    // Defaults used when nothing matches and IncludeHeaders is off: modelParts
                    // stays null and the axes remain global X and Z.
                    List<Part> modelParts = null;
                    SetPlane setPlane = new SetPlane(_model);
                    Vector XAxis = new Vector(1, 0, 0), YAxis = new Vector(0, 0, 1);

                    // A matched layout supplies its parts to be regenerated, and the axes of its
                    // first frame.
                    if (matrixRamFabriek != null)
                    {
                        modelParts = matrixRamFabriek.CollectParts();
                        XAxis = matrixRamFabriek.Frames[0].XAxis;
                        YAxis = matrixRamFabriek.Frames[0].YAxis;
                    }
                    else if (_data.IncludeHeaders)
                    {
                        modelParts = new List<Tekla.Structures.Model.Part>();

                        // Places the new plane at the placement's own origin, oriented by its
                        // direction.
                        if (_data.IsImportEnabled)
                        {
                            Vector planeNormal = new Vector(solinaMatrixPart.Placements[i].Direction);
                            // Working point pushed 200 units along the placement direction, away
                            // from the origin.
                            Point origin = moveLocationForSavety(solinaMatrixPart.Placements[i].Origin, planeNormal, 200);


                            Point supportPoint2 = new Point();
                            Point pointNew2Parallel = new Point();
                            // Geo.PointParallel fills supportPoint2 from the origin and the
                            // shifted point with offset -200; that point, read as a vector, is the
                            // first X guess, and Y is taken perpendicular to it and the direction.
                            Geo.PointParallel(ref supportPoint2, ref pointNew2Parallel, solinaMatrixPart.Placements[i].Origin, origin, -200);
                            XAxis = new Vector(supportPoint2.X, supportPoint2.Y, supportPoint2.Z);
                            YAxis = planeNormal.Cross(XAxis);



                            // X and Y are rebuilt as the segment vectors from supportPoint2 and
                            // from a point 200 along Y to the origin.
                            Point newOrigin = moveLocationForSavety(solinaMatrixPart.Placements[i].Origin, YAxis, 200);
                            XAxis = Geo.GetVectorLineSegment(supportPoint2, solinaMatrixPart.Placements[i].Origin);
                            YAxis = Geo.GetVectorLineSegment(newOrigin, solinaMatrixPart.Placements[i].Origin);
                            // The shifted point is registered before Begin, so its Z can be read
                            // against the new plane just after.
                            setPlane.AddPoints(new Point[] { origin });
                            setPlane.Begin(new Point(solinaMatrixPart.Placements[i].Origin), XAxis, YAxis);
                            // A negative Z means the placement direction points behind the plane,
                            // so the plane is restarted with Y reversed. End and Begin stay
                            // paired, and the End after GenerateParts closes the restarted plane.
                            if (Compare.LT(origin.Z, 0))
                            {
                                setPlane.End();
                                YAxis.X = -YAxis.X;
                                YAxis.Y = -YAxis.Y;
                                YAxis.Z = -YAxis.Z;
                                setPlane.Begin(new Point(solinaMatrixPart.Placements[i].Origin), XAxis, YAxis);

                            }

                            // The plane now carries the orientation, so global X and Y are passed
                            // on to GenerateParts.
                            XAxis = new Vector(1, 0, 0);
                            YAxis = new Vector(0, 1, 0);
                        }
                        else
                        {
                            // Grid layout from the offset. For example, with OffsetX 0, Width 1000
                            // and Height 2500, X takes 0, 1000 and 2000; the next step gives 3000
                            // > 2500, so X resets and Z grows by Depth. IsGlazed steps along X,
                            // otherwise along Y.
                            setPlane.Begin(new Point(point), new Vector(1, 0, 0), new Vector(0, 1, 0));
                            if (_data.IsGlazed)
                            {
                                point.X += _data.Width;
                                if (Compare.GT(point.X, _data.Height))
                                {
                                    point.X = _data.OffsetX;
                                    point.Z += _data.Depth;
                                }

                            }
                            else
                            {
                                point.Y += _data.Width;
                                if (Compare.GT(point.Y, _data.Height))
                                {
                                    point.Y = _data.OffsetY;
                                    point.Z += _data.Depth;
                                }

                            }
                        }


                    }

                    // Placement index i and the chosen axes go along with all part settings from
                    // the options.
                    solinaMatrixPart.GenerateParts(modelParts, _data.Kind, _data.Sequence, _data.Colour, _data.Sill, _data.Hinge, _data.Head, _data.InnerFrame, _data.OuterFrame, _data.Handle, _data.IsExportEnabled, XAxis, YAxis, i, results);

                    // Closes the plane opened for this placement before the next one begins.
                    setPlane.End();

                }


            }

            // One commit for all placements after the loops.
            _model.CommitChanges();
        }
    }
    #endregion PUBLIC METHODS
    #region PRIVATE METHODS
    /// <summary>
    /// Range test: lt makes the start inclusive (GE) or exclusive (GT), and le makes the end
    /// inclusive (LE) or exclusive (LT). Example: compareValues(0, 45, 45, true, true) is true,
    /// while le false makes it false.
    /// </summary>
    private static bool compareValues(double startNumber, double endNumber, double number, bool lt, bool le)
    {
        bool retValue = false;
        if ((lt) && (le))
        {
            if (Compare.LE(number, endNumber) && Compare.GE(number, startNumber))
                retValue = true;
        }
        else if ((lt) && (!le))
        {
            if (Compare.LT(number, endNumber) && Compare.GE(number, startNumber))
                retValue = true;
        }
        else if ((!lt) && (le))
        {
            if (Compare.LE(number, endNumber) && Compare.GT(number, startNumber))
                retValue = true;
        }
        else if (Compare.LT(number, endNumber) && Compare.GT(number, startNumber))
            retValue = true;
        return retValue;
    }
    /// <summary>
    /// Export step for one assembly. It measures the assembly in its main part plane, moves to a
    /// plane at the computed new origin and builds a layout keyed by the position report property.
    /// </summary>
    private void getMatrixAssembliesInfo(Assembly matrixAssembly)
    {


        SetPlane gemotryplane = new SetPlane(_model);
        SetPlane setPlane = gemotryplane;

        // The first plane follows the main part, so the bounding box and the widths in
        // getNewAssemblyCS are read along the main part's own axes.
        CoordinateSystem oldAssemblyCS = matrixAssembly.GetMainPart().GetCoordinateSystem();
        setPlane.Begin(oldAssemblyCS);

        AABB boundingBox = getAssemblyBoundingBox(matrixAssembly);
        Point minPoint = new Point(boundingBox.MinPoint);
        Point maxPoint = new Point(boundingBox.MaxPoint);
        // The corners are registered with the plane helper before the second Begin; the contour
        // below is built from them after it.
        setPlane.AddPoints(new Point[] { minPoint, maxPoint });

        CoordinateSystem newAssemblyCS = getNewAssemblyCS(matrixAssembly);

        // The origin from getNewAssemblyCS is the only part of that coordinate system used here.
        setPlane.Begin(newAssemblyCS.Origin, new Vector(1, 0, 0), new Vector(0, 1, 0));
        string assemblyPosition = string.Empty;
        // An empty string stays the key if the property is missing, so all such assemblies share
        // one layout.
        matrixAssembly.GetReportProperty(StringTable.LookupString(30472), ref assemblyPosition);



        // First assembly at this position: builds its rectangle contour and keyword-filtered parts
        // into a new layout.
        if (!_matrixRAMFabrieken.ContainsKey(assemblyPosition))
        {
            List<LineSegment> plateContour = getContourPlatePointList(minPoint, maxPoint);
            PanelLayout matrixRamFabrieken = new PanelLayout(new AssemblyParts(matrixAssembly, _reservedKeyWordsAllParts, _positionKeyWords, _rotatedProfileKeyWords, _profileKeyWords, _solinaParts), plateContour, _model, assemblyPosition, matrixAssembly.Identifier.GUID.ToString());
            _matrixRAMFabrieken.Add(assemblyPosition, matrixRamFabrieken);

        }
        else//extra secondary parts that are on the same matrix RAMFabriek
        {
            // Another assembly with the same position adds only a frame, created while this
            // assembly's plane is active, to the existing layout.
            _matrixRAMFabrieken[assemblyPosition].Frames.Add(new WorkPlaneFrame(_model));
        }

        // Two Ends balance the two Begins above.
        setPlane.End();
        setPlane.End();

    }

    /// <summary>
    /// Finds the stored layout that matches placement i. The origins must lie within 1 unit, the Z
    /// axis must equal the direction, and side group 0 must have as many parts as the plain
    /// segments, each lying near one of them. On a match it links source parts and hosts and
    /// returns the layout.
    /// </summary>
    private PanelLayout getSolinaOverwriteMatrixRAMFabriek(PanelConfig.PanelGroup matrixRAMFabriek, int i)
    {
        PanelLayout retValue = null;

        foreach (PanelLayout am in _matrixRAMFabrieken.Values)
        {
            double distancee1S = Geo.GetDistanceBeetveenTwoPoints3D(am.Frames[0].Origin, matrixRAMFabriek.Placements[i].Origin);

            // Cheap checks first: origin distance, direction and segment count, before any
            // per-part geometry.
            if ((Compare.LE(distancee1S, 1)) && (Geo.CompareTwoPoints3D(am.Frames[0].ZAxis, matrixRAMFabriek.Placements[i].Direction)) && (am.SideGroups[0].Parts.Count == matrixRAMFabriek.PlainSegments.Count))
            {
                bool ret = false;
                // Every side-0 part must find a plain segment with the same absolute direction
                // within that segment's thickness. A layout whose side group 0 is empty never
                // matches, because ret stays false.
                foreach (PartSegment bhq in am.SideGroups[0].Parts)
                {
                    ret = false;
                    foreach (PanelConfig.PanelSegment bhr in matrixRAMFabriek.PlainSegments)
                    {
                        double distance = Geo.GetDistanceBetweenTwoLineSegments3D(bhr.StartPoint, bhr.EndPoint, bhq.Segment.Point1, bhq.Segment.Point2, false);
                        // Direction compared by absolute components, so a member drawn in the
                        // opposite direction still matches.
                        Point tar = (Point)Geo.GetVectorLineSegment(bhq.Segment).GetNormal();
                        tar.X = Math.Abs(tar.X);
                        tar.Y = Math.Abs(tar.Y);
                        tar.Z = Math.Abs(tar.Z);
                        Vector tar2 = bhr.GetAbsoluteNormal();
                        if (Geo.CompareTwoPoints3D(tar, tar2) && Compare.LE(distance, bhr.Thickness))
                        {
                            ret = true;
                            bhr.SourcePart = bhq.ModelPart;
                            break;
                        }
                    }
                    if (!ret)
                        break;
                }
                // A failed candidate is skipped, and the loop tries the next stored layout.
                if (ret)
                    retValue = am;
                else
                    continue;
            }
            else
                continue;



            // Side group 1 only links source parts to crossing segments; a crossing part with no
            // match does not reject the layout.
            foreach (PartSegment bhq in am.SideGroups[1].Parts)
            {
                foreach (PanelConfig.PanelSegment bhr in matrixRAMFabriek.CrossingSegments)
                {
                    double distance = Geo.GetDistanceBetweenTwoLineSegments3D(bhr.StartPoint, bhr.EndPoint, bhq.Segment.Point1, bhq.Segment.Point2, false);
                    Point tar = (Point)Geo.GetVectorLineSegment(bhq.Segment).GetNormal();
                    tar.X = Math.Abs(tar.X);
                    tar.Y = Math.Abs(tar.Y);
                    tar.Z = Math.Abs(tar.Z);
                    Vector tar2 = bhr.GetAbsoluteNormal();
                    if (Geo.CompareTwoPoints3D(tar, tar2) && Compare.LE(distance, bhr.Thickness))
                    {
                        bhr.SourcePart = bhq.ModelPart;
                        break;
                    }
                }
            }



            PolygonOperation polygonOperation = new PolygonOperation();

            foreach (PanelGroup aq in am.PanelGroups)
            {
                foreach (PanelEntry teu in aq.Parts)
                {
                    foreach (PanelConfig.PanelOutline mda in matrixRAMFabriek.PlateOutlines)
                    {

                        // Only unmirrored outlines whose note equals the entry's display name are
                        // compared.
                        if (!mda.IsMirrored && mda.Note == teu.DisplayName)
                        {
                            Polygon powa = Geo.ConvertPolygonFromListPoint(teu.Points);
                            PolygonOperation.ComparePolygonTypeEnum what = polygonOperation.CsCmpTwoPolygons(powa, mda.Outline);
                            // Any overlap sets the host, but once an outline's mode is POL_INSIDE
                            // it is kept, so later entries cannot replace an inside match.
                            if (what != PolygonOperation.ComparePolygonTypeEnum.POL_OUTSIDE)
                                if (mda.CompareMode != PolygonOperation.ComparePolygonTypeEnum.POL_INSIDE)
                                {
                                    mda.Host = teu.ModelPart;
                                    mda.CompareMode = what;
                                }
                        }
                    }

                }

            }

            // The first accepted layout ends the search.
            break;

        }
        // Removed by AssemblyName, which must equal the key it was stored under for the removal to
        // take effect.
        if (retValue != null)
            _matrixRAMFabrieken.Remove(retValue.AssemblyName);
        return retValue;
    }

    /// <summary>
    /// Gathers distinct assemblies from the selection, or from the whole model when everything is
    /// true. Parts stand for their assembly, and duplicates are dropped by Identifier.
    /// </summary>
    private List<Assembly> getAllMatrixAssemblies(double maxProgress, bool everything = false)
    {
        List<Assembly> retAssemblies = new List<Assembly>();

        ModelObjectEnumerator enumerator;
        if (everything)
            enumerator = _model.GetModelObjectSelector().GetAllObjects();
        else
        {
            Tekla.Structures.Model.UI.ModelObjectSelector uiSelector = new Tekla.Structures.Model.UI.ModelObjectSelector();
            enumerator = uiSelector.GetSelectedObjects();
        }


        List<Tekla.Structures.Identifier> addedAssemblies = new List<Tekla.Structures.Identifier>();

        // Every enumerated object adds this share, including ones that are neither parts nor
        // assemblies, so the phase still reaches maxProgress.
        double tempValue = maxProgress / enumerator.GetSize();

        foreach (ModelObject modelObject in enumerator)
        {
            // A part selected alone brings in its whole assembly.
            if (modelObject is Part)
            {
                Assembly madeObject = ((Part)modelObject).GetAssembly();
                if (!(addedAssemblies.Contains(madeObject.Identifier)))
                {
                    retAssemblies.Add(madeObject);
                    addedAssemblies.Add(madeObject.Identifier);
                }


            }
            else if (modelObject is Assembly)
            {
                Assembly assemobject = (Assembly)modelObject;
                if (!(addedAssemblies.Contains(assemobject.Identifier)))
                {
                    retAssemblies.Add(assemobject);
                    addedAssemblies.Add(assemobject.Identifier);
                }

            }



            _progess += tempValue;
            _worker.ReportProgress((int)_progess);
        }

        return retAssemblies;
    }
    /// <summary>
    /// Builds a coordinate system from the main part's solid. One axis is the local axis nearest
    /// the global vertical; the other comes from the remaining local axis with the smaller extent.
    /// A main part that is not a Part yields a default CoordinateSystem.
    /// </summary>
    private CoordinateSystem getNewAssemblyCS(Assembly matrixAssembly)
    {
        CoordinateSystem cs = new CoordinateSystem();
        Part aga = matrixAssembly.GetMainPart() as Part;
        if (aga != null)
        {
            // The new TransformationPlane stands for the global plane; the current one is kept so
            // it can be restored below.
            TransformationPlane testPlane = new TransformationPlane();
            TransformationPlane currenttestPlane = _model.GetWorkPlaneHandler().GetCurrentTransformationPlane();

            Solid solid = aga.GetSolid();


            Point maxPoint = new Point(solid.MaximumPoint);
            Point minPoint = new Point(solid.MinimumPoint);
            // Extents along the current plane's axes, which the caller set to the main part's
            // coordinate system.
            double widthx2 = System.Math.Abs(maxPoint.X - minPoint.X);
            double widthy2 = System.Math.Abs(maxPoint.Y - minPoint.Y);
            double widthz2 = System.Math.Abs(maxPoint.Z - minPoint.Z);
            maxPoint = currenttestPlane.TransformationMatrixToGlobal.Transform(maxPoint);
            minPoint = currenttestPlane.TransformationMatrixToGlobal.Transform(minPoint);

            // Switches to global so the part's axes can be compared with the global Z direction.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(testPlane);


            CoordinateSystem tar = aga.GetCoordinateSystem();

            Point o = new Point(tar.Origin);
            Point temp1 = new Point(o + (Point)tar.AxisX);
            Point temp2 = new Point(o + (Point)tar.AxisY);
            GeometricPlane tempPlane = new GeometricPlane(o, tar.AxisX, tar.AxisY);
            Point temp3 = new Point(o + (Point)tempPlane.Normal);

            Point newOrigin;
            Axes.AxisChoice init;

            // Normal of the global XY plane, which is the Z direction.
            Vector main = new GeometricPlane(new Point(), new Vector(100, 0, 0), new Vector(0, 100, 0)).GetNormal();

            // An axis within 45 of vertical, up or down, counts as vertical, with the angle read
            // as degrees. Y is tested before X, so a tie goes to Y.
            if (compareValues(0, 45, NumberFormat2.ToRoundedDegrees(main.GetAngleBetween(tar.AxisY)), true, true) || compareValues(135, 180, NumberFormat2.ToRoundedDegrees(main.GetAngleBetween(tar.AxisY)), true, true))
            {
                newOrigin = temp2;
                init = Axes.AxisChoice.Y;
            }
            else if (compareValues(0, 45, NumberFormat2.ToRoundedDegrees(main.GetAngleBetween(tar.AxisX)), true, true) || compareValues(135, 180, NumberFormat2.ToRoundedDegrees(main.GetAngleBetween(tar.AxisX)), true, true))
            {
                newOrigin = temp1;
                init = Axes.AxisChoice.X;
            }
            else
            {
                // Neither X nor Y is near vertical, so the plane normal, the local Z, is used.
                newOrigin = temp3;
                init = Axes.AxisChoice.Z;

            }

            // Restores the caller's plane before converting the points back to its local
            // coordinates.
            _model.GetWorkPlaneHandler().SetCurrentTransformationPlane(currenttestPlane);




            newOrigin = currenttestPlane.TransformationMatrixToLocal.Transform(newOrigin);
            minPoint = currenttestPlane.TransformationMatrixToLocal.Transform(minPoint);

            o = currenttestPlane.TransformationMatrixToLocal.Transform(o);




            // Local direction of the chosen axis, from the origin to the end of that axis.
            Vector whatever = new Vector(newOrigin - o);




            Vector whatever2;
            // Picks the remaining axis with the smaller extent. For example, with init Y, widthx2
            // 50 and widthz2 3000, local X is used.
            switch (init)
            {
                case Axes.AxisChoice.X:

                    if (Compare.LT(widthy2, widthz2))
                    {
                        whatever2 = new Vector(0, 1000, 0);
                    }
                    else
                    {
                        whatever2 = new Vector(0, 0, 1000);
                    }
                    break;
                case Axes.AxisChoice.Y:
                    if (Compare.LT(widthx2, widthz2))
                    {
                        whatever2 = new Vector(1000, 0, 0);
                    }
                    else
                    {
                        whatever2 = new Vector(0, 0, 1000);
                    }
                    break;
                default:
                    if (Compare.LT(widthx2, widthy2))
                    {
                        whatever2 = new Vector(1000, 0, 0);
                    }
                    else
                    {
                        whatever2 = new Vector(0, 1000, 0);
                    }
                    break;
            }


            tempPlane = new GeometricPlane(o, whatever, whatever2);

            // Origin at the solid's minimum point, X along the normal of the two chosen directions
            // and Y along the chosen axis.
            cs = new CoordinateSystem(minPoint, tempPlane.Normal, whatever);
        }

        return cs;
    }
    /// <summary>
    /// Keeps the path when its folder exists. Otherwise, including when checking it throws, it uses
    /// the same file name, or a default name when there is none, in a fixed subfolder of the model
    /// folder.
    /// </summary>
    private string isReportPathCorrect(string exportPath)
    {
        string retExportFile = null;
        bool goodPath = false;

        try
        {
            FileInfo fileInfo = new FileInfo(exportPath);
            goodPath = Directory.Exists(Path.GetDirectoryName(exportPath));
        }
        catch (Exception)
        {
            goodPath = false;
        }
        finally
        {
            if (goodPath)
                retExportFile = exportPath;
            else
            {

                string filename = Path.GetFileName(exportPath);
                if (filename == string.Empty)
                    filename = StringTable.LookupString(28809);
                // For example, a path whose folder is missing becomes the model path, the
                // subfolder and the original file name.
                retExportFile = Path.Combine(_model.GetInfo().ModelPath, StringTable.LookupString(28822), filename);
            }
        }
        return retExportFile;
    }
    /// <summary>
    /// Closed rectangle of four segments through the corners of the box. Z is dropped to 0, so only
    /// the XY footprint is kept.
    /// </summary>
    private List<LineSegment> getContourPlatePointList(Point min, Point max)
    {
        return new List<LineSegment>
            {
                new LineSegment(new Point(min.X, min.Y, 0), new Point(max.X, min.Y, 0)),
                new LineSegment(new Point(max.X, min.Y, 0), new Point(max.X, max.Y, 0)),
                new LineSegment(new Point(max.X, max.Y, 0), new Point(min.X, max.Y, 0)),
                new LineSegment(new Point(min.X, max.Y, 0), new Point(min.X, min.Y, 0))
            };
    }
    /// <summary>
    /// Splits a space-separated text into upper-cased tokens. It skips tokens equal to DEF_STR and
    /// refuses, with a notice, any token already reserved or equal to a keyword name; then it
    /// appends the list's own name and reserves everything.
    /// </summary>
    private List<string> getValuesOfKeyword(string name, string split)
    {
        List<string> temp = new List<string>();
        string[] splits = split.Split(' ');
        foreach (string str in splits)
        {
            // The else belongs to the inner if: tokens equal to DEF_STR are skipped silently.
            if (str != pelnovel.Constants.DEF_STR)
                if ((!_multiPlateKeyWords.Contains(str.ToUpper())) && (!_reservedKeyWordsPart_All.Contains(str.ToUpper())))
                    temp.Add(str.ToUpper());
                else
                {
                    string notifyMessage = _cslang.GetText(StringTable.LookupString(28855)) + str;
                    _messages.Add(notifyMessage);
                }
        }
        // The name is always added, so no list comes back empty, even for empty text.
        temp.Add(name);


        _reservedKeyWordsPart_All.AddRange(temp);
        return temp;
    }
    /// <summary>
    /// Import step for one assembly. It uses the same plane sequence as export, but keys by GUID
    /// and keeps only assemblies whose keyword-filtered parts are not empty.
    /// </summary>
    private void getImportMatrixAssembliesInfo(Assembly matrixAssembly)
    {


        SetPlane plane1 = new SetPlane(_model);
        SetPlane setPlane = plane1;

        CoordinateSystem oldAssemblyCS = matrixAssembly.GetMainPart().GetCoordinateSystem();
        setPlane.Begin(oldAssemblyCS);

        AABB boundingBox = getAssemblyBoundingBox(matrixAssembly);
        Point minPoint = new Point(boundingBox.MinPoint);
        Point maxPoint = new Point(boundingBox.MaxPoint);
        setPlane.AddPoints(new Point[] { minPoint, maxPoint });

        CoordinateSystem newAssemblyCS = getNewAssemblyCS(matrixAssembly);

        setPlane.Begin(newAssemblyCS.Origin, new Vector(1, 0, 0), new Vector(0, 1, 0));

        string assemblyGuid = matrixAssembly.Identifier.GUID.ToString();

        if (!_matrixRAMFabrieken.ContainsKey(assemblyGuid))
        {
            List<LineSegment> plateContour = getContourPlatePointList(minPoint, maxPoint);
            AssemblyParts assemblyParts = new AssemblyParts(matrixAssembly, _reservedKeyWordsAllParts, _positionKeyWords, _rotatedProfileKeyWords, _profileKeyWords, _solinaParts);

            // Assemblies without matching parts are not stored, so placements in the file can
            // never match them.
            if (assemblyParts.HasParts())
            {
                string assemblyPosition = string.Empty;
                matrixAssembly.GetReportProperty(StringTable.LookupString(30472), ref assemblyPosition);

                PanelLayout matrixRamFabriek = new PanelLayout(assemblyParts, plateContour, _model, assemblyPosition, assemblyGuid);
                // The layout receives the active plane helper before it is stored.
                matrixRamFabriek.AddOriginPoints(setPlane);
                _matrixRAMFabrieken.Add(assemblyGuid, matrixRamFabriek);
            }
        }
        else
        {
            // A repeated GUID adds a frame to the existing layout rather than a new layout.
            _matrixRAMFabrieken[assemblyGuid].Frames.Add(new WorkPlaneFrame(_model));
        }

        setPlane.End();
        setPlane.End();

    }


    /// <summary>
    /// Returns a copy of p1 moved distance along the unit vector; p1 is unchanged. Example: (0,0,0)
    /// with (0,0,5) and 200 gives (0,0,200).
    /// </summary>
    private Point moveLocationForSavety(Point p1, Vector vector, double distance)
    {
        Point p2 = new Point(p1);
        Vector vector2 = vector.GetNormal();
        p2.Z = p2.Z + ((Point)vector2).Z * distance;
        p2.Y = p2.Y + ((Point)vector2).Y * distance;
        p2.X = p2.X + ((Point)vector2).X * distance;
        return p2;
    }


    /// <summary>
    /// Writes every stored layout, with the header elements first and then one element per layout,
    /// holding side groups, panel groups with outlines, and frames. Writing is skipped when no
    /// layouts were built.
    /// </summary>
    private void writeToXML(double value, ExportResultForm results)
    {
        if ((_matrixRAMFabrieken != null) && (_matrixRAMFabrieken.Count > 0))
        {


            // The folder is created if missing, so the writer can open the file.
            string exportFile = isReportPathCorrect(_data.ProfileName);
            string theDirectory = System.IO.Path.GetDirectoryName(exportFile);
            if (!Directory.Exists(theDirectory))
                Directory.CreateDirectory(theDirectory);


            // Invariant culture while writing keeps numbers in one format; the former culture is
            // put back after the writer is disposed.
            CultureInfo formerCulture = new System.Globalization.CultureInfo(System.Windows.Forms.Application.CurrentCulture.LCID);
            System.Windows.Forms.Application.CurrentCulture = CultureInfo.InvariantCulture;


            XmlWriterSettings writerSettings = new XmlWriterSettings();
            writerSettings.Indent = true;
            writerSettings.NewLineOnAttributes = false;
            XmlWriter writer = XmlWriter.Create(exportFile, writerSettings);

            try
            {
                // Begin the document.
                writer.WriteStartDocument();
                writer.WriteStartElement(StringTable.LookupString(28748));

                writer.WriteStartElement(StringTable.LookupString(28767));

                writer.WriteElementString(StringTable.LookupString(28768), StringTable.LookupString(28783));
                writer.WriteElementString(StringTable.LookupString(28798), StringTable.LookupString(28678));
                writer.WriteElementString(StringTable.LookupString(28690), StringTable.LookupString(28698));
                writer.WriteElementString(StringTable.LookupString(28701), StringTable.LookupString(28722));

                writer.WriteStartElement(StringTable.LookupString(28726));
                writer.WriteElementString(StringTable.LookupString(29121), PanelLayout.PrimaryLabel);
                writer.WriteElementString(StringTable.LookupString(29136), PanelLayout.SecondaryLabel);
                writer.WriteEndElement();
                writer.WriteEndElement();

                writer.WriteStartElement(StringTable.LookupString(29156));
                writer.WriteElementString(StringTable.LookupString(29164), PanelLayout.MainLabel);
                writer.WriteElementString(StringTable.LookupString(29183), PanelLayout.ProjectNumber);
                writer.WriteElementString(StringTable.LookupString(29065), PanelLayout.ProjectName);
                writer.WriteStartElement(StringTable.LookupString(29077));
                writer.WriteAttributeString(StringTable.LookupString(29087), StringTable.LookupString(29096));
                writer.WriteAttributeString(StringTable.LookupString(29102), StringTable.LookupString(29108));
                writer.WriteEndElement();

                // Progress share per layout; the phase adds up to value.
                double tempPlus = value / _matrixRAMFabrieken.Count;
                foreach (KeyValuePair<string, PanelLayout> keyValuePair in _matrixRAMFabrieken)
                {
                    PanelLayout kozijn = keyValuePair.Value;

                    writer.WriteStartElement(StringTable.LookupString(29113));
                    // Each layout element carries the layout's BasePath, which is also the name
                    // recorded in the results for its side groups.
                    writer.WriteAttributeString(StringTable.LookupString(29116), kozijn.BasePath);
                    writer.WriteStartElement(StringTable.LookupString(29003));
                    writer.WriteStartElement(StringTable.LookupString(29012));
                    writer.WriteAttributeString(StringTable.LookupString(29022), StringTable.LookupString(29028));
                    foreach (PanelSide plate in kozijn.SideGroups)
                    {
                        exportPlate(writer, plate, kozijn.BasePath, results);
                    }
                    writer.WriteEndElement();

                    writer.WriteStartElement(StringTable.LookupString(29036));
                    writer.WriteAttributeString(StringTable.LookupString(29046), StringTable.LookupString(29028));

                    foreach (PanelGroup angle in kozijn.PanelGroups)
                    {
                        // Panel groups with no parts write no element.
                        if (angle.Parts.Count > 0)
                        {


                            writer.WriteStartElement(StringTable.LookupString(29052));
                            writer.WriteAttributeString(StringTable.LookupString(28938), NumberFormat2.ToXmlText(angle.Elevation));
                            writer.WriteAttributeString(StringTable.LookupString(28950), StringTable.LookupString(28962));
                            writer.WriteAttributeString(StringTable.LookupString(29052), angle.PanelKind.ToString());



                            foreach (PanelEntry poly in angle.Parts)
                            {

                                writer.WriteStartElement(StringTable.LookupString(28964));
                                writer.WriteStartElement(StringTable.LookupString(28982));
                                writer.WriteString(poly.PartId.ToString());
                                writer.WriteEndElement();
                                // Point elements are numbered from 1 through the format string; Y
                                // is written before X.
                                for (int i = 0; i < poly.Points.Count; i++)
                                {
                                    writer.WriteStartElement(string.Format(StringTable.LookupString(28987), (i + 1)));
                                    writer.WriteAttributeString(StringTable.LookupString(29380), StringTable.LookupString(29096));
                                    writer.WriteAttributeString(StringTable.LookupString(29386), NumberFormat2.ToXmlText(poly.Points[i].Y));
                                    writer.WriteAttributeString(StringTable.LookupString(29384), NumberFormat2.ToXmlText(poly.Points[i].X));
                                    writer.WriteEndElement();
                                }
                                writer.WriteStartElement(StringTable.LookupString(29390));
                                writer.WriteStartElement(StringTable.LookupString(29406));

                                // The label attribute is left out when the label is empty.
                                addValueAttributeToNode(writer, StringTable.LookupString(29419), poly.Label);

                                writer.WriteEndElement();
                                writer.WriteEndElement();

                                writer.WriteEndElement();



                            }
                            writer.WriteEndElement();
                        }
                    }
                    writer.WriteEndElement();
                    writer.WriteEndElement();

                    writer.WriteStartElement(StringTable.LookupString(29430));
                    // One element per frame, holding its Z axis and origin components.
                    foreach (WorkPlaneFrame ss in kozijn.Frames)
                    {
                        writer.WriteStartElement(StringTable.LookupString(29313));
                        writer.WriteAttributeString(StringTable.LookupString(29102), StringTable.LookupString(29108));
                        writer.WriteAttributeString(StringTable.LookupString(29324), StringTable.LookupString(29096));
                        writer.WriteAttributeString(StringTable.LookupString(29340), StringTable.LookupString(29096));
                        writer.WriteAttributeString(StringTable.LookupString(29362), NumberFormat2.ToXmlText(((Point)ss.ZAxis).Z));
                        writer.WriteAttributeString(StringTable.LookupString(29249), NumberFormat2.ToXmlText(((Point)ss.ZAxis).Y));
                        writer.WriteAttributeString(StringTable.LookupString(29264), NumberFormat2.ToXmlText(((Point)ss.ZAxis).X));
                        writer.WriteAttributeString(StringTable.LookupString(29287), NumberFormat2.ToXmlText(ss.Origin.Z));
                        writer.WriteAttributeString(StringTable.LookupString(29293), NumberFormat2.ToXmlText(ss.Origin.Y));
                        writer.WriteAttributeString(StringTable.LookupString(29307), NumberFormat2.ToXmlText(ss.Origin.X));

                        writer.WriteEndElement();
                    }


                    writer.WriteEndElement();

                    writer.WriteEndElement();

                    // Progress is reported after each layout is closed.
                    _progess += tempPlus;
                    _worker.ReportProgress((int)_progess);

                }

                writer.WriteEndElement();



                writer.WriteEndElement();

                // End the document.
                writer.WriteEndDocument();




                writer.Flush();
                writer.Close();
            }
            finally
            {
                if (writer != null)
                    ((IDisposable)writer).Dispose();
            }



            // Restores the culture saved before writing.
            System.Windows.Forms.Application.CurrentCulture = formerCulture;

        }
    }

    /// <summary>
    /// Writes one side group: size, primary flag and a size label, then each part's id and both
    /// endpoints. It adds one Exported result entry named by keyWord1 to the results form.
    /// </summary>
    private void exportPlate(XmlWriter writer, PanelSide ecr, string keyWord1, ExportResultForm results)
    {



        XmlWriter writer2 = writer;
        string nodeName3 = StringTable.LookupString(29185);

        writer2.WriteStartElement(nodeName3);


        XmlWriter writer3 = writer;
        string nodeName4 = StringTable.LookupString(28938);
        writer3.WriteAttributeString(nodeName4, StringTable.LookupString(29096));

        writer.WriteAttributeString(StringTable.LookupString(29199), NumberFormat2.ToXmlText(ecr.PanelWidth));
        writer.WriteAttributeString(StringTable.LookupString(29204), NumberFormat2.ToXmlText(ecr.PanelHeight));
        // bool.ToString gives "True" or "False"; ToLower stores "true" or "false".
        writer.WriteAttributeString(StringTable.LookupString(29217), ecr.IsPrimary.ToString().ToLower());



        // Width and height are rounded to whole numbers for the label; for example, 1234.6 by
        // 800.2 gives 1235 and 800.
        writer.WriteAttributeString(StringTable.LookupString(29185), string.Format(StringTable.LookupString(29229), System.Math.Round(ecr.PanelWidth, 0), System.Math.Round(ecr.PanelHeight, 0)));


        foreach (PartSegment point in ecr.Parts)
        {
            writer.WriteStartElement(StringTable.LookupString(29237));

            writer.WriteStartElement(StringTable.LookupString(28982));
            writer.WriteString(point.PartId.ToString());
            writer.WriteEndElement();



            writer.WriteStartElement(StringTable.LookupString(29639));
            writer.WriteAttributeString(StringTable.LookupString(29644), StringTable.LookupString(28962));
            writer.WriteAttributeString(StringTable.LookupString(29657), StringTable.LookupString(29096));
            writer.WriteAttributeString(StringTable.LookupString(29674), StringTable.LookupString(29096));
            // Only the X and Y of each endpoint are written; Z is not stored.
            writer.WriteAttributeString(StringTable.LookupString(29683), NumberFormat2.ToXmlText(point.Segment.Point1.Y));
            writer.WriteAttributeString(StringTable.LookupString(29684), NumberFormat2.ToXmlText(point.Segment.Point1.X));

            writer.WriteEndElement();


            writer.WriteStartElement(StringTable.LookupString(29693));
            writer.WriteAttributeString(StringTable.LookupString(29572), StringTable.LookupString(28962));
            writer.WriteAttributeString(StringTable.LookupString(29587), StringTable.LookupString(29096));
            writer.WriteAttributeString(StringTable.LookupString(29598), StringTable.LookupString(29096));


            writer.WriteAttributeString(StringTable.LookupString(29601), NumberFormat2.ToXmlText(point.Segment.Point2.Y));
            writer.WriteAttributeString(StringTable.LookupString(29604), NumberFormat2.ToXmlText(point.Segment.Point2.X));


            writer.WriteEndElement();

            writer.WriteEndElement();
        }


        // The result is added while the side group element is still open; the element is closed
        // right after.
        ExportResultForm.ResultEntry ecu = new ExportResultForm.ResultEntry(ExportResultForm.ResultStatus.Exported, keyWord1, StringTable.LookupString(29028), string.Empty);

        results.AddResult(ecu);


        writer.WriteEndElement();
    }


    /// <summary>
    /// Writes the attribute for any value except the empty string.
    /// </summary>
    private void addValueAttributeToNode(XmlWriter writer, string name, string value)
    {
        if (value != string.Empty)
            writer.WriteAttributeString(name, value);
    }


    #endregion PRIVATE METHODS
}
