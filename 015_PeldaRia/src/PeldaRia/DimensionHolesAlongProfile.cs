/*
 * Builds one text annotation in a Tekla Structures drawing view. The text lists the chained
 * distances between bolt positions and boolean cuts along a part, can end with a total, and the
 * total can also be written into a user-defined property of the part. Callers set the view,
 * drawing part, text point and option properties, then call DoIt. DoIt makes the view's display
 * coordinate system the current work plane and reads the part's centre line and solid extents. It
 * then gathers bolt X positions and the X positions where accepted cuts cross the part, merges and
 * sorts them, and turns them into segment lengths for the text. The extents live in shared fields
 * that GetWorkPoint must fill before hole filtering and distance calculation read them, and the
 * original work plane is restored at the end.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Drawing = Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing;

using pelnovel;


namespace PeldaRia
{
    /// <summary>
    /// Inputs arrive through write-only properties, and the geometry measured during DoIt is kept
    /// in fields. Running DoIt again overwrites the Dimension helper and the measured fields, but
    /// the lazily loaded dimension set attributes stay cached.
    /// </summary>
    public class DimensionHolesAlongProfile
    {
        private Drawing.View view;                                    // de actuele drawing.view
        private Drawing.Part dPart;                                   // de drawing.part
        private Tekla.Structures.Geometry3d.Point atPoint;                          // het punt waar de tekst moet komen
        private Model aModel;                                         // het model
        private Dimension aDimension;                                 // de dimensie
        /// <summary>
        /// Tolerance in degrees that IsOrientable applies both around 0 and around 180 degrees.
        /// With the default of 20, angles of 15 or 165 pass and 90 fails.
        /// </summary>
        private double holeMarginAngle;                               // de hoek die we aanhouden voor het bepalen van de orientatie van de gaten t.o.v. de dwarsdoorsnede
        private HoleOrientationTypes holeOrientationType;             // het type filtering dat we toepassen op de orientatie van de gaten
        private HoleUniqueDistanceTypes holeUniqueDistanceType;       // Geen unieke afstanden,unieke afstanden tek:alleen unieke afst
        private CombineEqualDimensionsTypes combineEqualDimensionsType; // Geen samengevoegde dimensies, samengevoegde dimensies
        private DimensionRelatedTypes dimensionRelatedType;           // PROFILE %,REFERENCE_POINTS %,ALL_POINTS %
        private TextFormatTypes textFormat;                           // het formaat van de tekst
        /// <summary>
        /// Stays NONE until the TotalDimensionConstructAs setter runs. With NONE,
        /// ConstructDimension leaves its output string unchanged, so no total value is produced.
        /// </summary>
        private TotalDimensionValueType totalDimensionConstructAs;  // Opgeten positie,Som Posities % MEASURED_VALUE % SUM_OF_VALUES
        private double fontSize;                                      // Lettergrootte, 0 = lettergrootte van de instellingen
        private double varpX, varpY;                                  // Hoeken (in graden) van de richting t.o.v. de x-as en de y-as
        private double frontFace;                                     // Positie van de voorvlakte van het profiel
        private double backFace;                                      // Positie van de achtervlakte van het profiel
        /// <summary>
        /// Filled by GetWorkPoint from the first centre line point. CalculateHoleDifference uses it
        /// as the start for REFERENCE_POINTS and ALL_POINTS, and maxx as the end.
        /// </summary>
        private double minx;                                          // X van het eerste punt van de systeemlijn
        private double maxx;                                          // X van het verste punt van de systeemlijn
        /// <summary>
        /// backFace minus frontFace. ConstructDimension uses it as the total for PROFILE, while
        /// fdLength (the centre line length) is the total for the other two relation types.
        /// </summary>
        private double solidLength;                                   // De bruto lengte van het profiel
        private double fdLength;                                      // De lengte van de systeemlijn
        private YesNoEnum writeLengthPropertyToUDA;                   // Wegschrijven naar UDA eigenschap
        private string udaPropertyLengthPropertyName;                 // UDA eigenschap lengte eigenschap naam
        private ValueTypes udaPropertyLengthPropertyType;             // UDA eigenschap lengte eigenschap type
        private string dimensionSettingName;                          // De naam van de template die gebruikt moet worden
        /// <summary>
        /// Loaded once by the DimensionSetAttributes property and kept for the lifetime of the
        /// instance. MakeTextAtts reads the font from this field.
        /// </summary>
        private Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes dimensionSetAttributes;

        /// <summary>
        /// Orientation, text format and total construction start at NONE. With NONE, IsOrientable
        /// rejects every cut and bolt group and ConstructDimension yields no total value. So the
        /// int setters must run before DoIt for positions or totals to appear.
        /// </summary>
        public DimensionHolesAlongProfile()
        {
            this.holeMarginAngle = 20;
            this.holeOrientationType = HoleOrientationTypes.NONE;
            this.textFormat = TextFormatTypes.NONE;
            this.holeUniqueDistanceType = HoleUniqueDistanceTypes.NONE;
            this.totalDimensionConstructAs = TotalDimensionValueType.NONE;
            this.minx = 0;
            this.maxx = 0;
            this.frontFace = 0;
            this.backFace = 0;
            this.solidLength = 0;
            this.fdLength = 0;
            this.varpY = 0;
            this.varpX = 0;
        }

        // Properties -------------------------------------------------------------

        public Tekla.Structures.Model.Model Model
        {
            // Creates the model connection on first use and reuses it afterwards.
            // GetWorkPlaneHandler, SelectModelObject and every SetPlane helper here go through
            // this one instance.
            get
            {
                if (aModel == null)
                    aModel = new Tekla.Structures.Model.Model();
                return aModel;
            }
        }

        /// <summary>
        /// Read by CreateDimension on every DoIt, but the cached DimensionSetAttributes reads it
        /// only on its first access.
        /// </summary>
        public string DimensionSettingName
        {
            set
            {
                this.dimensionSettingName = value;
            }
        }

        public Tekla.Structures.Drawing.View View
        {
            set
            {
                this.view = value;
            }
        }

        public Tekla.Structures.Drawing.Part ProfilePart
        {
            set
            {
                this.dPart = value;
            }
        }

        /// <summary>
        /// InsertText sets this point's Z to 0 on the object itself, so the caller's point is
        /// changed after DoIt.
        /// </summary>
        public Tekla.Structures.Geometry3d.Point TextPositionPoint
        {
            set
            {
                this.atPoint = value;
            }
        }

        /// <summary>
        /// Returns the helper made by CreateDimension. It is null until DoIt has called
        /// CreateDimension, so every formatting method here depends on DoIt having started.
        /// </summary>
        private Dimension Dimension
        {
            get
            {
                return this.aDimension;
            }
        }

        /// <summary>
        /// Any value other than 1, including 0, selects SEENABLE, so this setter can never bring
        /// back NONE.
        /// </summary>
        public int HoleOrientationType
        {
            set
            {
                if (value == 1) this.holeOrientationType = HoleOrientationTypes.ALL;
                else this.holeOrientationType = HoleOrientationTypes.SEENABLE;
            }
        }

        public int HoleUniqueDistanceType
        {
            set
            {
                if (value == 1) this.holeUniqueDistanceType = HoleUniqueDistanceTypes.YES;
                else this.holeUniqueDistanceType = HoleUniqueDistanceTypes.NO;
            }
        }

        public int CombineEqualDimensionsType
        {
            set
            {
                if (value == 1) this.combineEqualDimensionsType = CombineEqualDimensionsTypes.YES;
                else this.combineEqualDimensionsType = CombineEqualDimensionsTypes.NO;
            }
        }

        /// <summary>
        /// 1 gives the measured length from the part geometry. Every other value gives the sum of
        /// the displayed distance values.
        /// </summary>
        public int TotalDimensionConstructAs
        {
            set
            {
                if (value == 1) this.totalDimensionConstructAs = TotalDimensionValueType.MEASURED_VALUE;
                else this.totalDimensionConstructAs = TotalDimensionValueType.SUM_OF_VALUES;
            }
        }

        /// <summary>
        /// 1 measures from the solid's front and back faces, and 2 from the centre line ends. Any
        /// other value measures from the centre line ends and also inserts the two faces as extra
        /// positions.
        /// </summary>
        public int DimensionRelatedType
        {
            set
            {
                switch (value)
                {
                    case 1: this.dimensionRelatedType = DimensionRelatedTypes.PROFILE; break;
                    case 2: this.dimensionRelatedType = DimensionRelatedTypes.REFERENCE_POINTS; break;
                    default: this.dimensionRelatedType = DimensionRelatedTypes.ALL_POINTS; break;
                }
            }
        }

        /// <summary>
        /// The mapping is inverted compared to the other setters: 0 switches writing the total to
        /// the user property on, and any non-zero value switches it off.
        /// </summary>
        public int WriteLengthPropertyToUDA
        {
            set
            {
                if (value == 0) this.writeLengthPropertyToUDA = YesNoEnum.YES;
                else this.writeLengthPropertyToUDA = YesNoEnum.NO;
            }
        }

        public string UDAPropertyLengthPropertyName
        {
            set
            {
                this.udaPropertyLengthPropertyName = value;
            }
        }

        /// <summary>
        /// Values outside 1 to 3 leave the previously chosen type unchanged.
        /// </summary>
        public int UDAPropertyLengthPropertyType
        {
            set
            {
                switch (value)
                {
                    case 1: this.udaPropertyLengthPropertyType = ValueTypes.DOUBLE; break;
                    case 2: this.udaPropertyLengthPropertyType = ValueTypes.INTEGER; break;
                    case 3: this.udaPropertyLengthPropertyType = ValueTypes.STRING; break;
                    default: break;

                }
            }
        }

        /// <summary>
        /// Values outside 1 to 5 leave the current format, which starts as NONE. The FULL formats
        /// surround separators with "#", and the formats ending in NO leave the total out of the
        /// text.
        /// </summary>
        public int TextFormat
        {
            set
            {
                switch (value)
                {
                    case 1: this.textFormat = TextFormatTypes.FULL_FULL; break;
                    case 2: this.textFormat = TextFormatTypes.SHORT_FULL; break;
                    case 3: this.textFormat = TextFormatTypes.SHORT_SHORT; break;
                    case 4: this.textFormat = TextFormatTypes.FULL_NO; break;
                    case 5: this.textFormat = TextFormatTypes.SHORT_NO; break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Parsed with the nl-NL culture, so a comma is the decimal separator: "2,5" gives 2.5. Any
        /// value whose conversion throws becomes 0, which MakeTextAtts treats as keeping the font
        /// height from the dimension setting.
        /// </summary>
        public string FontSize
        {
            set
            {
                try
                {
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("nl-NL");
                    double fs = System.Convert.ToDouble(value, culture);
                    this.fontSize = fs;
                }
                catch
                {
                    this.fontSize = 0.0;
                }
            }
        }

        /// <summary>
        /// StraightDimensionSetAttributes
        /// </summary>
        private Drawing.StraightDimensionSet.StraightDimensionSetAttributes DimensionSetAttributes
        {
            // On first read, loads straight dimension set attributes by the name in
            // DimensionSettingName. If loading throws, default attributes built without a model
            // object are used instead. The result is cached, so DimensionSettingName must be set
            // before the first read, which happens inside DoIt when the text is inserted.
            get
            {
                if (this.dimensionSetAttributes == null)
                {
                    Tekla.Structures.Drawing.ModelObject aModelObject = null;
                    try
                    {
                        Tekla.Structures.Drawing.StraightDimension.StraightDimensionAttributes aStraightDimensionAttributes = new StraightDimension.StraightDimensionAttributes();
                        aStraightDimensionAttributes.LoadAttributes(this.dimensionSettingName);
                        this.dimensionSetAttributes = new Drawing.StraightDimensionSet.StraightDimensionSetAttributes(aModelObject);
                        this.dimensionSetAttributes.LoadAttributes(this.dimensionSettingName);
                    }
                    catch
                    {
                        this.dimensionSetAttributes = new Drawing.StraightDimensionSet.StraightDimensionSetAttributes(aModelObject);
                    }
                }
                return this.dimensionSetAttributes;
            }
        }

        // Execute ----------------------------------------------------------------

        public void DoIt()
        {
            // DoIt does nothing unless View, ProfilePart and TextPositionPoint have all been set.
            if (view != null)
            {
                if (dPart != null)
                {
                    if (atPoint != null)
                    {
                        // de view moet worden geselecteerd
                        view.Select();
                        //
                        CreateDimension(view, dimensionSettingName);
                        // bepaal het cordinateSystem van de view
                        Tekla.Structures.Geometry3d.CoordinateSystem viewcoordinatesystem = view.DisplayCoordinateSystem;
                        //
                        Tekla.Structures.Model.WorkPlaneHandler workplanehandler = Model.GetWorkPlaneHandler();
                        // The current plane is read first and restored at the end; then an empty
                        // plane is made current.
                        Tekla.Structures.Model.TransformationPlane originaltransformationplane = workplanehandler.GetCurrentTransformationPlane();
                        Tekla.Structures.Model.TransformationPlane currenttransformationplane = new TransformationPlane();
                        workplanehandler.SetCurrentTransformationPlane(currenttransformationplane);
                        // Makes the view's display coordinate system the current work plane, so
                        // model coordinates read from here on are expressed relative to the view
                        // until the original plane is restored.
                        Tekla.Structures.Model.TransformationPlane transformationplane = new TransformationPlane(viewcoordinatesystem);
                        workplanehandler.SetCurrentTransformationPlane(transformationplane);
                        //
                        Tekla.Structures.Model.Part profile = GetPart(dPart);
                        //
                        GetWorkPoint(profile);
                        //
                        List<double> markPointList = new List<double>();
                        // Bolt X positions form the mark list. Cut positions are collected
                        // separately and both lists are merged below.
                        GetMarkList(profile, ref markPointList);
                        //
                        List<double> holesPointList = new List<double>();
                        // Must follow GetWorkPoint: GetHoles drops positions outside
                        // frontFace..backFace, and CalculateHoleDifference uses minx, maxx and the
                        // faces as start and end.
                        GetHoles(profile, ref holesPointList);
                        //
                        List<double> filteredPointList = new List<double>();
                        // The merged list is used twice below, once for the visible text and once
                        // for the total that may be written to the user property.
                        DetermineFilteredPointList(holesPointList, markPointList, ref filteredPointList);
                        //
                        LineSegment MaxLineSegment = GetMaxLineSegmentInProfile(profile);
                        //
                        string textString = GetDimensionText(MaxLineSegment.Point1, MaxLineSegment.Point2, filteredPointList);
                        //
                        InsertText(view, MaxLineSegment, atPoint, textString, DimensionSetAttributes);
                        //
                        string totalDimensionString = string.Empty;
                        //
                        List<double> holesTotalDimensionPointList = CalculateHoleDifference(filteredPointList);
                        //
                        ConstructDimension(holesTotalDimensionPointList, ref totalDimensionString);
                        //
                        SetProperty(profile, totalDimensionString, udaPropertyLengthPropertyType);
                        //
                        // Set the original transformationplane
                        workplanehandler.SetCurrentTransformationPlane(originaltransformationplane);
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the Dimension helper used by CalculateDimension, SumOfNamedList and
        /// ConvertToDoubleWithDifferencies, so it has to run before any of them; DoIt calls it
        /// first.
        /// </summary>
        private void CreateDimension(Drawing.View pView, string dim)
        {
            this.aDimension = new Dimension();
            aDimension.View = pView;
            aDimension.DimensionName = dim;
        }

        /// <summary>
        /// Formats one distance through the helper configured with the current view and dimension
        /// setting name.
        /// </summary>
        private string CalculateDimension(double x)
        {
            return Dimension.GetDistanceString(x);
        }

        /// <summary>
        /// voeg de gaten en de markeringen samen tot een gesorteerde lijst zonder dubbele waarden
        /// </summary>
        private void DetermineFilteredPointList(List<double> pHolesPointList, List<double> pMarkPointList, ref List<double> pPointList)
        {
            // If either list is null, the output list is left as it was. Duplicates are removed by
            // exact double equality through List.Contains, not the Compare.EQ check of
            // PointIsContained. Example: marks [500, 200] and holes [200, 800] give [200, 500,
            // 800].
            if (pMarkPointList != null && pHolesPointList != null)
            {
                pPointList.Clear();

                foreach (double point in pMarkPointList)
                {
                    if (!pPointList.Contains(point)) pPointList.Add(point);
                }

                foreach (double point in pHolesPointList)
                {
                    if (!pPointList.Contains(point)) pPointList.Add(point);
                }

                pPointList.Sort();
            }
        }

        /// <summary>
        /// bepaal de afstanden tussen de opeenvolgende posities, inclusief het begin en het einde
        /// </summary>
        private List<double> CalculateHoleDifference(List<double> pPointList)
        {
            // Turns sorted positions into consecutive lengths: start to first position, each gap,
            // then last position to end. Start is frontFace for PROFILE and minx otherwise; end is
            // backFace for PROFILE and maxx for the other two types. Example with
            // REFERENCE_POINTS, minx 50, maxx 950 and positions [200, 500]: result [150, 300,
            // 450].
            List<double> result = new List<double>();

            // With no positions, the result holds one overall length: maxx - minx for the centre
            // line types, and backFace - frontFace otherwise.
            if (pPointList.Count == 0)
            {
                double length = 0;
                if (dimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || dimensionRelatedType == DimensionRelatedTypes.ALL_POINTS) length = maxx - minx;
                else length = backFace - frontFace;
                result.Add(length);
            }
            else
            {
                if (dimensionRelatedType == DimensionRelatedTypes.ALL_POINTS)
                {
                    // For ALL_POINTS the two face positions are added to the list passed in, not
                    // to a copy, and that list is re-sorted. The caller's list therefore holds
                    // these extra entries after the call.
                    pPointList.Add(frontFace);
                    pPointList.Add(backFace);
                }
                pPointList.Sort();
                //
                double startX = 0;
                if (dimensionRelatedType == DimensionRelatedTypes.PROFILE) startX = frontFace;
                else startX = minx;
                //
                double firstDifference = pPointList[0] - startX;
                // Read after sorting, so lastPoint is the largest position, including an added
                // back face.
                double lastPoint = pPointList[pPointList.Count - 1];
                result.Add(firstDifference);
                //
                for (int i = 0; i < pPointList.Count - 1; i++)
                {
                    double difference = pPointList[i + 1] - pPointList[i];
                    result.Add(difference);
                }
                //
                double endX = 0;
                if (dimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || dimensionRelatedType == DimensionRelatedTypes.ALL_POINTS) endX = maxx;
                if (dimensionRelatedType == DimensionRelatedTypes.PROFILE) endX = backFace;
                result.Add(endX - lastPoint);
            }
            return result;
        }

        /// <summary>
        /// bepaal de systeemlijn en de voor- en achtervlakte van het profiel
        /// </summary>
        /// <param name="pPart"></param>
        private void GetWorkPoint(Tekla.Structures.Model.Part pPart)
        {
            // With a part, fills minx, maxx and fdLength from the centre line, and frontFace,
            // backFace and solidLength from the X extent of the solid, inside a SetPlane block
            // begun with the part's coordinate system. Example: centre line X from 0 to 6000 and
            // solid from -10 to 6010 give fdLength 6000 and solidLength 6020.
            if (pPart != null)
            {
                SetPlane wdCoSy = new SetPlane(this.Model);

                wdCoSy.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { pPart });
                wdCoSy.Begin(pPart.GetCoordinateSystem());

                Tekla.Structures.Geometry3d.Point pointP1 = new Tekla.Structures.Geometry3d.Point();  // punt p1 van de syslijn van het profiel
                Tekla.Structures.Geometry3d.Point pointP2 = new Tekla.Structures.Geometry3d.Point();  // punt p2 van de syslijn van het profiel

                ArrayList points = pPart.GetCenterLine(false);
                // With fewer than two centre line points, GetMinMaxPoint leaves both points at
                // their (0,0,0) start, so minx, maxx and fdLength become 0.
                GetMinMaxPoint(points, ref pointP1, ref pointP2);
                minx = pointP1.X;
                maxx = pointP2.X;
                fdLength = pointP2.X - pointP1.X;

                Tekla.Structures.Model.Solid s = pPart.GetSolid();
                frontFace = s.MinimumPoint.X;
                backFace = s.MaximumPoint.X;
                solidLength = backFace - frontFace;

                wdCoSy.End();
            }
        }

        /// <summary>
        /// Returns the first centre line point and the point farthest from it; InsertText places
        /// the text along this segment and CalculateRotationAngle takes its direction. For a null
        /// part, or a centre line with fewer than two points, both ends stay at the origin.
        /// </summary>
        private LineSegment GetMaxLineSegmentInProfile(Tekla.Structures.Model.Part PropertiesRefModel)
        {
            LineSegment l = new LineSegment();

            Tekla.Structures.Geometry3d.Point point1 = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point point2 = new Tekla.Structures.Geometry3d.Point();

            if (PropertiesRefModel != null)
            {
                SetPlane modelPlaneData = new SetPlane(Model);

                modelPlaneData.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { PropertiesRefModel });
                modelPlaneData.Begin(PropertiesRefModel.GetCoordinateSystem());

                ArrayList points = PropertiesRefModel.GetCenterLine(false);
                GetMinMaxPoint(points, ref point1, ref point2);

                modelPlaneData.AddPoints(new Tekla.Structures.Geometry3d.Point[] { point1, point2 });
                modelPlaneData.End();
            }

            l.Point1 = point1;
            l.Point2 = point2;
            return l;
        }

        /// <summary>
        /// Compares two directions by the angle between their normals in degrees. ALL accepts any
        /// pair of non-null vectors without measuring, and NONE falls through both branches and
        /// rejects. SEENABLE accepts nearly equal or nearly opposite directions within
        /// holeMarginAngle.
        /// </summary>
        private bool IsOrientable(Tekla.Structures.Geometry3d.Vector pVector1, Tekla.Structures.Geometry3d.Vector pVector2)
        {
            bool result = false;

            if (pVector1 != null)
            {
                if (pVector2 != null)
                {
                    if (holeOrientationType == HoleOrientationTypes.ALL) result = true;
                    else if (holeOrientationType == HoleOrientationTypes.SEENABLE)
                    {
                        //
                        double Angle;
                        //           
                        var line1 = pVector1.GetNormal();
                        var line2 = pVector2.GetNormal();

                        // Example with the default margin of 20: 12 degrees passes the first test,
                        // 170 passes the second because 180 - 170 = 10, and 90 fails both.
                        Angle = line1.GetAngleBetween(line2);
                        //
                        Angle = Angle * pelnovel.Constants.RAD_TO_DEG;
                        // De dwarsdoorsnede ligt loodrecht in het 2d tekenvlak
                        // Dan moet het gat in x-as liggen
                        if (Math.Abs(Angle) < holeMarginAngle)
                        {
                            result = true;
                        }
                        else
                        {

                            // De dwarsdoorsnede ligt evewijdig aan het 2d tekenvlak
                            // Dan moet het gat in z-as liggen
                            if (Math.Abs(180 - Angle) < holeMarginAngle)
                            {
                                result = true;
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Linear scan using Compare.EQ rather than ==. It keeps looping after a match and returns
        /// only whether any entry matched.
        /// </summary>
        private bool PointIsContained(List<double> pPointList, double pPoint)
        {
            bool result = false;
            foreach (double point in pPointList)
            {
                if (Compare.EQ(point, pPoint)) result = true;
            }
            return result;
        }

        /// <summary>
        /// bepaal de x-posities van de snedes (gaten) in het profiel
        /// </summary>
        /// <param name="pPart"></param>
        private void GetHoles(Tekla.Structures.Model.Part pPart, ref List<double> pHolesPointList)
        {
            // Collects X positions where boolean cuts cross the part. Each child BooleanPart of
            // type BOOLEAN_CUT with an operative part is measured along its own centre line, and
            // its direction is checked with IsOrientable against the direction from Origin_Point
            // to Reference_Point. Accepted cuts become line segments, which FindHolesInline turns
            // into X positions before out-of-range ones are removed.
            if (pPart != null)
            {
                pPart.Select();

                Tekla.Structures.Geometry3d.Point Origin_Point = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0);
                Tekla.Structures.Geometry3d.Point Reference_Point = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 1000.0);

                SetPlane wdCoSy = new SetPlane(this.Model);

                wdCoSy.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { pPart });
                wdCoSy.AddPoints(new Tekla.Structures.Geometry3d.Point[] { Origin_Point, Reference_Point });
                wdCoSy.Begin(pPart.GetCoordinateSystem());

                List<LineSegment> lines = new List<LineSegment>();

                ModelObjectEnumerator modelObjectEnumerator1 = pPart.GetChildren();
                // With SelectInstances off the enumerator does not preload object data, which is
                // why Select is called on the objects that are used.
                modelObjectEnumerator1.SelectInstances = false;

                while (modelObjectEnumerator1.MoveNext())
                {

                    if (modelObjectEnumerator1.Current is Tekla.Structures.Model.BooleanPart)
                    {
                        Tekla.Structures.Model.BooleanPart bp = modelObjectEnumerator1.Current as Tekla.Structures.Model.BooleanPart;


                        if (bp.Type == Tekla.Structures.Model.BooleanPart.BooleanTypeEnum.BOOLEAN_CUT)
                        {

                            bp.Select();

                            Tekla.Structures.Model.Part partOp;
                            partOp = bp.OperativePart;

                            if (partOp != null)
                            {

                                Tekla.Structures.Geometry3d.Point point1 = null;
                                Tekla.Structures.Geometry3d.Point point2 = null;
                                Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem1;
                                coordinateSystem1 = partOp.GetCoordinateSystem();

                                SetPlane wdCoSy2 = new SetPlane(this.Model);

                                wdCoSy2.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { partOp });
                                wdCoSy2.AddPoints(new Tekla.Structures.Geometry3d.Point[] { Origin_Point, Reference_Point });
                                wdCoSy2.Begin(coordinateSystem1);

                                //
                                ArrayList points = partOp.GetCenterLine(false);
                                //
                                GetMinMaxPoint(points, ref point1, ref point2);
                                //
                                Tekla.Structures.Geometry3d.Vector v1 = new Tekla.Structures.Geometry3d.Vector(Reference_Point - Origin_Point);
                                // v2 runs from the first centre line point of the cut to the point
                                // farthest from it; v1 is the fixed direction (0, 0, 1000).
                                Tekla.Structures.Geometry3d.Vector v2 = new Tekla.Structures.Geometry3d.Vector(point2 - point1);
                                //
                                v1.GetNormal();
                                v2.GetNormal();
                                //
                                if (IsOrientable(v1, v2))
                                {
                                    // Accepted cuts have their end points handed to the SetPlane
                                    // block before End and are then stored as a LineSegment.
                                    // Rejected cuts only close the block.
                                    wdCoSy2.AddPoints(new Tekla.Structures.Geometry3d.Point[] { point1 });
                                    wdCoSy2.AddPoints(new Tekla.Structures.Geometry3d.Point[] { point2 });
                                    wdCoSy2.End();
                                    //
                                    LineSegment ls = new LineSegment(point1, point2);
                                    lines.Add(ls);
                                }
                                else
                                {
                                    wdCoSy2.End();
                                }
                            }
                        }
                    }
                }

                FindHolesInline(pPart, lines, ref pHolesPointList);

                // Relies on frontFace and backFace from GetWorkPoint. Before that has run both are
                // 0, and every position other than 0 would be dropped.
                RemoveOutsideFrame(ref pHolesPointList, frontFace, backFace);

                wdCoSy.End();
            }
        }

        /// <summary>
        /// Walks backwards so that RemoveAt does not shift items not yet visited. Bounds are
        /// inclusive: with fromX 0 and toX 6000, positions [-5, 0, 3000, 6001] become [0, 3000].
        /// </summary>
        private void RemoveOutsideFrame(ref List<double> pHolePointList, double fromX, double toX)
        {
            int count = pHolePointList.Count - 1;

            while (count >= 0)
            {
                double px = pHolePointList[count];

                if (px < fromX || px > toX) pHolePointList.RemoveAt(count);

                count = count - 1;
            }
        }

        /// <summary>
        /// For each cut segment, builds a plane through the origin that contains the X axis and is
        /// perpendicular to the plane of the X axis and the segment. The X of the segment's
        /// crossing with that plane is recorded. Segments that do not reach the plane yield null
        /// and are skipped. With HoleUniqueDistanceTypes.YES, a position already present per
        /// Compare.EQ is not added again.
        /// </summary>
        private void FindHolesInline(Tekla.Structures.Model.Part partHole, List<LineSegment> lineSegs, ref List<double> pHolesPointList)
        {
            if (partHole != null)
            {

                // loop over de gevonden lijnsegmenten
                foreach (LineSegment ls in lineSegs)
                {
                    // bepaal een lijnvlak
                    Tekla.Structures.Geometry3d.Vector vector_Prev = new Tekla.Structures.Geometry3d.Vector(ls.Point2 - ls.Point1);
                    GeometricPlane GeometricPlane = CreateGeometricPlane(new Tekla.Structures.Geometry3d.Point(0, 0, 0), new Tekla.Structures.Geometry3d.Vector(1, 0, 0), vector_Prev);
                    // verkrijg het snijpunt
                    Tekla.Structures.Geometry3d.Point snijPunt = Intersection.LineSegmentToPlane(ls, GeometricPlane);
                    // 
                    if (snijPunt != null)
                    {
                        double px = snijPunt.X;
                        //
                        if (holeUniqueDistanceType == HoleUniqueDistanceTypes.YES)
                        {
                            if (!PointIsContained(pHolesPointList, px))
                                pHolesPointList.Add(px);
                        }
                        else pHolesPointList.Add(px);
                    }
                }
            }
        }

        /// <summary>
        /// Uses pVectorX as the first axis and the normalised cross product of pVectorX and
        /// pVectorY as the second, so the plane contains pVectorX and stands perpendicular to the
        /// plane spanned by both inputs. Returns null when pVectorX is null.
        /// </summary>
        private GeometricPlane CreateGeometricPlane(Tekla.Structures.Geometry3d.Point pPoint, Tekla.Structures.Geometry3d.Vector pVectorX, Tekla.Structures.Geometry3d.Vector pVectorY)
        {
            GeometricPlane gp = null;

            if (pVectorX != null)
            {
                Tekla.Structures.Geometry3d.Vector vector_Normal = pVectorX.Cross(pVectorY);
                //
                vector_Normal.Normalize();

                gp = new GeometricPlane(pPoint, pVectorX, vector_Normal);
            }

            return gp;

        }

        /// <summary>
        /// bepaal het eerste punt en het punt dat daar het verst vanaf ligt
        /// </summary>
        /// <param name="aList"></param>
        /// <param name="pPoint1"></param>
        /// <param name="pPoint2"></param>
        private void GetMinMaxPoint(ArrayList aList, ref Tekla.Structures.Geometry3d.Point pPoint1, ref Tekla.Structures.Geometry3d.Point pPoint2)
        {

            // Entries that are not points are ignored. With fewer than two points, both ref
            // arguments are left untouched. Example: points at X 0, 500 and 1000 along a line give
            // pPoint1 at 0 and pPoint2 at 1000.
            List<Tekla.Structures.Geometry3d.Point> listPoints = new List<Tekla.Structures.Geometry3d.Point>();

            foreach (object o in aList)
            {
                Tekla.Structures.Geometry3d.Point point = o as Tekla.Structures.Geometry3d.Point;
                if (point != null)
                {
                    listPoints.Add(point);
                }
            }

            if (listPoints.Count >= 2)
            {
                pPoint1 = listPoints[0];
                // Starting at MinValue makes the first candidate always become pPoint2. Because
                // the comparison is strict, the earlier point wins a tie.
                double double_MaximumDistance = double.MinValue;
                for (int i = 1; i < listPoints.Count; i++)
                {
                    Tekla.Structures.Geometry3d.Point pointNow = listPoints[i];
                    double double_Distance = Distance.PointToPoint(pPoint1, pointNow);
                    if (double_Distance > double_MaximumDistance)
                    {
                        double_MaximumDistance = double_Distance;
                        pPoint2 = pointNow;
                    }
                }
            }
        }

        /// <summary>
        /// The total length is fdLength for REFERENCE_POINTS and ALL_POINTS and solidLength for
        /// PROFILE. MEASURED_VALUE formats it through the helper, and SUM_OF_VALUES adds the helper
        /// values of pMarkList and formats the sum with nl-NL. With NONE, textString keeps its
        /// incoming value.
        /// </summary>
        private void ConstructDimension(List<double> pMarkList, ref string textString)
        {
            double totalDimension = 0;
            //
            if (dimensionRelatedType == DimensionRelatedTypes.REFERENCE_POINTS || dimensionRelatedType == DimensionRelatedTypes.ALL_POINTS) totalDimension = fdLength;
            else
                if (dimensionRelatedType == DimensionRelatedTypes.PROFILE) totalDimension = solidLength;

            if (totalDimensionConstructAs == TotalDimensionValueType.MEASURED_VALUE)
            {
                textString = CalculateDimension(totalDimension);
            }
            else
            {
                if (totalDimensionConstructAs == TotalDimensionValueType.SUM_OF_VALUES)
                {
                    double resultff = SumOfNamedList(pMarkList);
                    // nl-NL formatting writes a decimal comma, for example 900.5 becomes "900,5";
                    // SetProperty relies on this when converting to a double.
                    textString = FormatDouble(resultff);
                }
            }
        }

        /// <summary>
        /// Stores the direction's angles to the X and Y axes, each from Angle_SetBetweenVectors in
        /// the range 0 to 360, in varpX and varpY for CalculateRotationAngle.
        /// </summary>
        private void TransformationPoint(Tekla.Structures.Geometry3d.Vector vector)
        {
            Tekla.Structures.Geometry3d.Vector vector_x = new Tekla.Structures.Geometry3d.Vector(1.0, 0.0, 0.0);
            Tekla.Structures.Geometry3d.Vector vector_y = new Tekla.Structures.Geometry3d.Vector(0.0, 1.0, 0.0);
            // Angle betwen vectors
            double double_SetBetween = Angle_SetBetweenVectors(vector_x, vector);
            varpX = double_SetBetween;
            //
            // Angle betwen vectors
            double double_SetBetween_ = Angle_SetBetweenVectors(vector_y, vector);
            varpY = double_SetBetween_;
        }

        /// <summary>
        /// Returns the angle in degrees, replaced by 360 minus the angle when the cross product of
        /// the two normals has a positive Y. Example with v1 = (1,0,0): v2 = (0,0,1) gives a cross
        /// of (0,-1,0) and so 90, while v2 = (0,0,-1) gives (0,1,0) and so 270.
        /// </summary>
        private double Angle_SetBetweenVectors(Tekla.Structures.Geometry3d.Vector v1, Tekla.Structures.Geometry3d.Vector v2)
        {
            double result = 0;
            // Angle betwen vectors
            double double_angle = v1.GetAngleBetween(v2) * Constants.RAD_TO_DEG;
            // 
            var vec3 = v1.GetNormal().Cross(v2.GetNormal()).GetNormal();
            if (Compare.GT(vec3.Y, 0))
                result = 360 - double_angle;
            else
                result = double_angle;
            //
            return result;
        }

        /// <summary>
        /// Sums the helper's GetDistanceValue of each entry rather than the raw doubles. An empty
        /// list gives 0.
        /// </summary>
        private double SumOfNamedList(List<double> MarkList)
        {
            double result = 0;
            foreach (double mark in MarkList)
            {
                result = result + Dimension.GetDistanceValue(mark);
            }
            return result;
        }

        /// <summary>
        /// With combining off, each distance becomes its own formatted string. With combining on,
        /// only adjacent entries whose formatted strings are equal merge into one item with a
        /// count. For example 100, 100, 100, 250 gives one item for three times 100 plus "250",
        /// while 100, 250, 100 stays three items.
        /// </summary>
        List<string> ConvertToDoubleWithDifferencies(List<double> pPointList, CombineEqualDimensionsTypes combineEqualDimensionsType, TextFormatTypes textFormat)
        {
            List<string> result = new List<string>();

            switch (combineEqualDimensionsType)
            {
                case CombineEqualDimensionsTypes.YES:

                    int infoNumber = 0;
                    string infoString = string.Empty;

                    // The extra pass with i equal to Count uses an empty string as the next value
                    // so that the last run is compared and written out. An empty input list adds
                    // nothing.
                    for (int i = 0; i < pPointList.Count + 1; i++)
                    {
                        double point = 0;
                        string infoNew = string.Empty;
                        if (i < pPointList.Count)
                        {
                            point = pPointList[i];
                            infoNew = Dimension.GetDistanceString(point);
                        }

                        if (i == 0)
                        {
                            infoString = infoNew;
                            infoNumber = 1;
                        }
                        else
                        {
                            if (infoNew.Equals(infoString))
                            {
                                infoNumber++;
                            }
                            else
                            {

                                if (infoNumber > 0)
                                {
                                    string substring = string.Empty;
                                    string dimensionString = infoString;
                                    string quantityString = Convert.ToString(infoNumber);
                                    string symbolString = "";
                                    if (textFormat == TextFormatTypes.FULL_FULL || textFormat == TextFormatTypes.FULL_NO) symbolString = "#";

                                    // A run longer than one is built from resource strings 15226,
                                    // 15224 and 15206 around the count and the distance, with "#"
                                    // around the count for FULL formats. A single value is just
                                    // its distance string.
                                    if (infoNumber > 1) substring = ResourceStrings.GetString(15226) + quantityString + symbolString + ResourceStrings.GetString(15224) + symbolString + dimensionString + ResourceStrings.GetString(15206);
                                    else substring = dimensionString;

                                    result.Add(substring);
                                }
                                else
                                {
                                    result.Add($"{infoString}");
                                }

                                // Restarts the count for the new value, which becomes infoString
                                // on the next line.
                                infoNumber = 1;
                            }
                            infoString = infoNew;
                        }

                    }
                    break;
                case CombineEqualDimensionsTypes.NO:
                    for (int i = 0; i < pPointList.Count; i++)
                    {
                        double pointNow = pPointList[i];
                        string dimensionString = Dimension.GetDistanceString(pointNow);
                        result.Add(dimensionString);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reverses the distance list when the from-to direction points backwards in view terms.
        /// That is when varpX is at least 180, or lies between 90 and 180 with varpY between 0 and
        /// 180, or equals 90 with varpY at least 90. Example: direction (1,1,0) gives 45 and 45 and
        /// keeps the order, while (-1,-1,0) gives 135 and 135 and reverses it.
        /// </summary>
        private void CalculateRotationAngle(Tekla.Structures.Geometry3d.Point from, Tekla.Structures.Geometry3d.Point to, ref List<double> pFilteredPointList)
        {
            bool justBeed = false;

            Tekla.Structures.Geometry3d.Vector vector = new Tekla.Structures.Geometry3d.Vector(to - from);
            TransformationPoint(vector);

            if (Compare.GE(varpX, 180))
            {
                justBeed = true;
            }

            if (Compare.GT(varpX, 90) && Compare.LT(varpX, 180) && Compare.GT(varpY, 0) && Compare.LT(varpY, 180))
            {
                justBeed = true;
            }

            if (Compare.EQ(varpX, 90))
            {
                if (Compare.GE(varpY, 90))
                {
                    justBeed = true;
                }
            }

            if (justBeed) pFilteredPointList.Reverse();
        }

        /// <summary>
        /// Builds the visible text from the differences of pointList, reversed where the segment
        /// direction requires it. Example: FULL_FULL, combining off, and differences formatted as
        /// "150", "300", "450" give "150#-#300#-#450" followed by "#+#" and the total. SHORT_SHORT
        /// gives "150-300-450+" followed by the total, and SHORT_NO gives only "150-300-450".
        /// </summary>
        private string GetDimensionText(Tekla.Structures.Geometry3d.Point from, Tekla.Structures.Geometry3d.Point to, List<double> pointList)
        {
            string result = string.Empty;

            string temp;

            List<double> pointListWithDiff = CalculateHoleDifference(pointList);

            CalculateRotationAngle(from, to, ref pointListWithDiff);

            List<string> tempListString = ConvertToDoubleWithDifferencies(pointListWithDiff, combineEqualDimensionsType, textFormat);

            string stringResult = string.Empty;

            string symbolString = "";

            if (textFormat == TextFormatTypes.FULL_FULL || textFormat == TextFormatTypes.FULL_NO) symbolString = "#";

            temp = "";

            for (int i = 0; i < tempListString.Count; i++)
            {
                temp = temp + tempListString[i];
                if (i != tempListString.Count - 1) temp = temp + symbolString + "-" + symbolString;

            }

            // The connector before the total is "#+#" in every format except SHORT_SHORT, which
            // uses a bare "+".
            string verbindingstekenString = "#";

            if (textFormat == TextFormatTypes.SHORT_SHORT) verbindingstekenString = "";

            if (textFormat != TextFormatTypes.FULL_NO && textFormat != TextFormatTypes.SHORT_NO)
            {
                // The total is added only when there was at least one position. It is built from
                // the possibly reversed differences, and for SUM_OF_VALUES the order does not
                // change the sum.
                if (pointList.Count > 0)
                {
                    ConstructDimension(pointListWithDiff, ref stringResult);
                    //
                    temp = temp + verbindingstekenString + "+" + verbindingstekenString + stringResult;
                }
            }

            result = temp;

            return result;
        }

        /// <summary>
        /// List form of CalculateDimension: one formatted distance string per entry, in the same
        /// order.
        /// </summary>
        List<string> CalculateDimension(List<double> pPointList)
        {
            List<string> result = new List<string>();

            foreach (double p in pPointList)
            {
                string pointString = Dimension.GetDistanceString(p);
                result.Add(pointString);
            }

            return result;
        }

        /// <summary>
        /// Converts with the nl-NL culture, so 1234.5 becomes "1234,5". If the conversion throws,
        /// an empty string is returned.
        /// </summary>
        private string FormatDouble(double p)
        {
            string result = string.Empty;
            System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("nl-NL");
            try
            {
                result = System.Convert.ToString(p, culture);
            }
            catch
            {
            }
            return result;
        }

        /// <summary>
        /// Sets Z of both segment ends and of the text point to 0 on the passed objects themselves,
        /// then inserts one Text in the view, placed along the segment with attributes from
        /// MakeTextAtts. Nothing is inserted when the segment, view, point or attributes are null.
        /// </summary>
        private void InsertText(Drawing.View pView, LineSegment pLineSegmentDimension, Tekla.Structures.Geometry3d.Point pPoint, string pText, Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes pTextAttributes)
        {

            if (pLineSegmentDimension != null)
            {

                if ((pView != null) && (pPoint != null))
                {

                    if (pTextAttributes != null)
                    {
                        Tekla.Structures.Geometry3d.Point point1 = pLineSegmentDimension.Point1;
                        Tekla.Structures.Geometry3d.Point point2 = pLineSegmentDimension.Point2;
                        point1.Z = 0.0;
                        point2.Z = 0.0;
                        pPoint.Z = 0.0;

                        // Attributen van de string
                        AlongLinePlacing alongLinePlacing = new AlongLinePlacing(point1, point2);
                        Tekla.Structures.Drawing.Text.TextAttributes textAttributes = this.MakeTextAtts(pTextAttributes);
                        textAttributes.PreferredPlacing = Tekla.Structures.Drawing.PreferredMarkPlacingTypes.AlongLineOrWithLeaderLineAndParentObjectAlongPartPlacingType();
                        //
                        Text annotation = new Text(pView, pPoint, pText, alongLinePlacing, textAttributes);
                        annotation.Insert();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the font from the cached dimensionSetAttributes field and turns off word wrapping.
        /// A non-zero fontSize overrides the font height. If the field is null, plain default text
        /// attributes are returned.
        /// </summary>
        private Tekla.Structures.Drawing.Text.TextAttributes MakeTextAtts(Tekla.Structures.Drawing.StraightDimensionSet.StraightDimensionSetAttributes pTextAttributes)
        {
            Tekla.Structures.Drawing.Text.TextAttributes aTextAttributes = new Tekla.Structures.Drawing.Text.TextAttributes();
            if (this.dimensionSetAttributes != null)
            {
                aTextAttributes.Font = this.dimensionSetAttributes.Text.Font;
                aTextAttributes.UseWordWrapping = false;
                //
                if (fontSize != 0.0)
                {
                    aTextAttributes.Font.Height = fontSize;
                }
                //
            }
            return aTextAttributes;
        }

        /// <summary>
        /// Selects the drawing part, then looks up the model object by its identifier. The result
        /// is null for a null drawing part or when the identifier does not resolve to a model Part,
        /// and the later helpers skip their work for a null part.
        /// </summary>
        private Tekla.Structures.Model.Part GetPart(Drawing.Part pDrawingPart)
        {
            Tekla.Structures.Model.Part result = null;
            if (pDrawingPart != null)
            {
                pDrawingPart.Select();
                //
                result = Model.SelectModelObject(pDrawingPart.ModelIdentifier) as Tekla.Structures.Model.Part;
            }
            return result;
        }

        /// <summary>
        /// For each bolt group of the part, the positions are taken only if IsOrientable accepts
        /// the fixed direction from `from` to `to` against the Z axis. The X of each position is
        /// then appended, skipping matches per Compare.EQ when HoleUniqueDistanceTypes.YES. A
        /// rejected group leaves PointsArray as the empty list and contributes nothing.
        /// </summary>
        private void GetMarkList(Tekla.Structures.Model.Part pProfilePart, ref List<double> pMarkPointList)
        {
            if (pProfilePart != null)
            {
                pProfilePart.Select();
                //
                Tekla.Structures.Geometry3d.Point from = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0);
                Tekla.Structures.Geometry3d.Point to = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 1000.0);
                //
                SetPlane ModelPlaneData = new SetPlane(Model);

                ModelPlaneData.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { pProfilePart });
                ModelPlaneData.AddPoints(new Tekla.Structures.Geometry3d.Point[] { from, to });
                ModelPlaneData.Begin(pProfilePart.GetCoordinateSystem());


                SetPlane newModelPlaneData;
                BoltGroup aBolt;
                Tekla.Structures.Geometry3d.CoordinateSystem bolt_GroupCoordinateSystem;
                //
                ModelObjectEnumerator ModelObjectEnumerator2 = pProfilePart.GetBolts();
                ModelObjectEnumerator2.SelectInstances = false;

                while (ModelObjectEnumerator2.MoveNext())
                {
                    if (ModelObjectEnumerator2.Current is Tekla.Structures.Model.BoltGroup)
                    {
                        aBolt = ModelObjectEnumerator2.Current as BoltGroup;
                        aBolt.Select();
                        //
                        ArrayList PointsArray = new ArrayList();
                        //
                        newModelPlaneData = new SetPlane(Model);
                        newModelPlaneData.AddModelObjects(new Tekla.Structures.Model.ModelObject[] { aBolt });
                        newModelPlaneData.AddPoints(new Tekla.Structures.Geometry3d.Point[] { from, to });
                        bolt_GroupCoordinateSystem = aBolt.GetCoordinateSystem();
                        newModelPlaneData.Begin(bolt_GroupCoordinateSystem);

                        Tekla.Structures.Geometry3d.Vector v1 = new Tekla.Structures.Geometry3d.Vector(to - from);
                        Tekla.Structures.Geometry3d.Vector v1_ar = new Tekla.Structures.Geometry3d.Vector(0.0, 0.0, 1.0);
                        //
                        v1.GetNormal();
                        v1_ar.GetNormal();
                        //
                        if (IsOrientable(v1, v1_ar))
                        {
                            // Positions are handed to the bolt group's SetPlane block before End,
                            // and their X values are read after End in the loop below.
                            PointsArray = aBolt.BoltPositions;
                            newModelPlaneData.AddArrayList(PointsArray);
                            newModelPlaneData.End();
                        }
                        else
                        {
                            newModelPlaneData.End();
                        }
                        //
                        foreach (object obj in PointsArray)
                        {
                            Tekla.Structures.Geometry3d.Point point3 = obj as Tekla.Structures.Geometry3d.Point;
                            //
                            if (point3 != null)
                            {
                                double aPosX = point3.X;
                                //
                                if (holeUniqueDistanceType == HoleUniqueDistanceTypes.YES)
                                {
                                    if (!PointIsContained(pMarkPointList, aPosX))
                                        pMarkPointList.Add(aPosX);
                                }
                                else pMarkPointList.Add(aPosX);
                            }
                        }
                    }
                }

                ModelPlaneData.End();
            }
        }


        // UserProperty Section-------------------------------------------------------------
        private bool SetProperty(Tekla.Structures.Model.Part pPart, string pExpression, ValueTypes pStringType)
        {
            // Writes pExpression to the property named by udaPropertyLengthPropertyName only when
            // writing is switched on and the name is non-empty, converting it to the chosen type.
            // Conversion failures are swallowed and nothing is written.
            bool result = false;

            if (pPart != null)
            {
                YesNoEnum whoserStatus = writeLengthPropertyToUDA;
                //
                switch (whoserStatus)
                {
                    case YesNoEnum.YES:
                        {
                            if (!string.IsNullOrEmpty(udaPropertyLengthPropertyName))
                            {
                                if (pStringType == ValueTypes.STRING) pPart.SetUserProperty(udaPropertyLengthPropertyName, pExpression);
                                else
                                {
                                    if (pStringType == ValueTypes.INTEGER)
                                    {
                                        int index = 0;
                                        try
                                        {
                                            // A text with a decimal part, such as "1234,5" from
                                            // FormatDouble, makes Convert.ToInt32 throw, and the
                                            // property is left unwritten.
                                            index = Convert.ToInt32(pExpression);
                                            pPart.SetUserProperty(udaPropertyLengthPropertyName, index);
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    else
                                    {
                                        if (pStringType == ValueTypes.DOUBLE)
                                        {
                                            double doubleP = 0;
                                            try
                                            {
                                                // The comma is swapped for a point to match the
                                                // nl-NL output of FormatDouble. For example "6020,5"
                                                // becomes "6020.5" and parses to 6020.5 with the
                                                // invariant culture.
                                                doubleP = Convert.ToDouble(pExpression.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
                                                pPart.SetUserProperty(udaPropertyLengthPropertyName, doubleP);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        }
                }
            }
            return result;
        }

        /// <summary>
        /// Looks the name up in the integer, double and string user property tables in that order,
        /// and the first match wins. The value is read into the matching ref argument. An integer
        /// property whose name contains "DATE" in any letter case is reported as DATETIME. With no
        /// match, the default ValueTypes value is returned and the refs are untouched.
        /// </summary>
        private ValueTypes CheckPropertyType(Tekla.Structures.Model.Part pPart, string userDefinedPropertyString, ref int dummyInt, ref double dummyDouble, ref string dummyString, ref DateTime dummyDate)
        {
            ValueTypes result = new ValueTypes();

            if (pPart != null)
            {
                pPart.Select();
                //
                Tekla.Structures.Model.ModelObject temp = pPart;
                Hashtable hashtableInt = new Hashtable();
                Hashtable hashtableDouble = new Hashtable();
                Hashtable hashtableString = new Hashtable();
                //
                temp.GetIntegerUserProperties(ref hashtableInt);
                temp.GetDoubleUserProperties(ref hashtableDouble);
                temp.GetStringUserProperties(ref hashtableString);
                //
                if (hashtableInt.ContainsKey(userDefinedPropertyString))
                {
                    pPart.GetUserProperty(userDefinedPropertyString, ref dummyInt);
                    //
                    result = ValueTypes.INTEGER;
                    //
                    if (userDefinedPropertyString.ToUpper().Contains("DATE")) result = ValueTypes.DATETIME;
                }
                else
                {
                    if (hashtableDouble.ContainsKey(userDefinedPropertyString))
                    {
                        pPart.GetUserProperty(userDefinedPropertyString, ref dummyDouble);
                        //
                        result = ValueTypes.DOUBLE;
                    }
                    else
                    {
                        if (hashtableString.ContainsKey(userDefinedPropertyString))
                        {
                            pPart.GetUserProperty(userDefinedPropertyString, ref dummyString);
                            //
                            result = ValueTypes.STRING;
                        }
                    }
                }
            }
            return result;
        }
    }
}
