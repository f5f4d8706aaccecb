/*
 * Turns the cuts and fasteners of one model assembly into machining entries, and each entry into
 * text rows of separator-joined fields. BooleanDataFromAssembly takes either cut polygons or
 * beam-shaped fasteners and wraps each as a ContourPlateData. isInner splits the entries into an
 * inner or outer list by which Y bound they lie nearer. The lists are then ordered so that holes
 * are worked line by line in alternating directions. ContourPlateData.SetExcelRows writes one row
 * per entry, plus one row for each further outline point of a free contour, in the field order of
 * the shared SeldaNia.fieldList. Coordinates written as X and Y come from model X and Z.
 */
namespace TorroZo
{
    /// <summary>
    /// One machining operation: a process type, a position in the XZ plane, a sort key, an optional
    /// outline, and the text rows built from them. BooleanDataFromAssembly creates these for mills,
    /// nails and screws.
    /// </summary>
    public class ContourPlateData
    {
        private Constants.ProcessType type;
        /// <summary>
        /// Written as the X field. For outline entries it is the X of the outline's first point.
        /// </summary>
        private double xCoord;
        /// <summary>
        /// Holds a model Z value, not Y. It is the point's Z, raised by the radius for circular
        /// mills. GetMinY returns it, and the sorters use it as the vertical key.
        /// </summary>
        private double yCoord;
        /// <summary>
        /// Sort key returned by GetMinX. For outlines it is the smallest X of all points; for
        /// single-point entries it is the point's own X.
        /// </summary>
        private double minXlocal;
        /// <summary>
        /// Null for single-point entries. SetExcelRows then writes only the one row.
        /// </summary>
        private Tekla.Structures.Model.Polygon shape = null;
        /// <summary>
        /// The full diameter as passed in, or -1 when there is none. It is written only for
        /// MillAndCircular entries.
        /// </summary>
        private double round_diameter;
        /// <summary>
        /// Starts empty and is filled only by SetExcelRows.
        /// </summary>
        private System.Collections.Generic.List<string> excel_rows = null;

        /// <summary>
        /// Written in the Remark field. BooleanDataFromAssembly passes Constants.innerStr or
        /// Constants.outerStr here.
        /// </summary>
        private string remark;
        // Additional remarks.
        private string remark2;
        /// <summary>
        /// Both constructors set remark2 and remark3 to empty strings, and no method assigns them,
        /// so their fields are written empty.
        /// </summary>
        private string remark3;

        /// <summary>
        /// Builds an entry from an outline whose first point is expected to be the start point
        /// chosen by FindMinXAndStartPoint. A minimX of zero or less is treated as absent and
        /// replaced by the first point's X. For a positive diam, the Y value is raised by the
        /// radius: first point Z=100 with diam 40 gives yCoord 120, which is the centre height when
        /// the first point is the circle's lowest point.
        /// </summary>
        public ContourPlateData(Constants.ProcessType new_type, Tekla.Structures.Model.Polygon shape, double minimX,
            string remark, double diam = -1)
        {
            type = new_type;
            // The outline needs at least one point here.
            Tekla.Structures.Geometry3d.Point p = shape.Points[0] as Tekla.Structures.Geometry3d.Point;
            xCoord = p.X;
            minXlocal = minimX;

            if (minimX <= 0)
            {
                minXlocal = xCoord;
            }

            double diameter = 0;

            if (diam > 0)
            {
                diameter = diam / 2;
            }

            yCoord = p.Z + diameter;
            this.shape = shape;
            round_diameter = diam;
            excel_rows = new System.Collections.Generic.List<string>();
            this.remark = remark;
            remark2 = "";
            remark3 = "";
        }

        /// <summary>
        /// Builds a single-point entry, used for each nail or screw hole. It has no outline, its
        /// sort key equals its X, and it has no diameter.
        /// </summary>
        public ContourPlateData(Constants.ProcessType new_type, double xValue, double yValue, string remark)
        {
            type = new_type;
            xCoord = xValue;
            yCoord = yValue;
            minXlocal = xValue;
            shape = null;
            round_diameter = -1;
            excel_rows = new System.Collections.Generic.List<string>();
            this.remark = remark;

            remark2 = "";
            remark3 = "";
        }

        public Constants.ProcessType GetProcessType()
        {
            return type;
        }

        public Tekla.Structures.Model.Polygon GetPolygon()
        {
            return shape;
        }

        /// <summary>
        /// Returns the stored list itself, so the caller also sees rows added by later SetExcelRows
        /// calls.
        /// </summary>
        public System.Collections.Generic.List<string> GetExcelRows()
        {
            return excel_rows;
        }

        /// <summary>
        /// Appends rows to any already in the list, so calling it twice duplicates the output. Each
        /// row gets one field per entry in SeldaNia.fieldList, and every field, including the
        /// last, is followed by the separator.
        /// </summary>
        public void SetExcelRows(char separ)
        {
            string excelRow = string.Empty;

            for (int i = 0; i < SeldaNia.fieldList.Count; i++)
            {
                // Fields come in the order of SeldaNia.fieldList. A field type that
                // GetFieldContent does not handle still takes an empty slot and its separator.
                excelRow = excelRow + GetFieldContent(SeldaNia.fieldList[i]) + separ.ToString();
            }

            excel_rows.Add(excelRow);

            // In case in the polygon we don't have space for extra points it's no need to continue.
            if (shape == null || shape.Points.Count <= 1)
                return;

            // Circular mills are written as the single row that carries the diameter, so their
            // outline points are not listed.
            if (type == Constants.ProcessType.MillAndCircular)
                return;

            // Example: a free contour with 4 points gives its own row, rows for points 1, 2 and 3,
            // and a closing row for point 0, so 5 rows in all.
            AddPolyPointsSpecialCase(separ);
        }

        /// <summary>
        /// Writes the outline after the entry's own row: points 1 to n-1 in stored order, then
        /// point 0 again. Only the CoordX and CoordY fields get values. Every other field stays
        /// empty but keeps its separator, so all rows have the same column count.
        /// </summary>
        private void AddPolyPointsSpecialCase(char separ)
        {
            System.Collections.ArrayList points = shape.Points;

            for (int i = 1; i < points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point p = points[i] as Tekla.Structures.Geometry3d.Point;
                string excelRow = string.Empty;

                for (int j = 0; j < SeldaNia.fieldList.Count; j++)
                {
                    excelRow
                        = excelRow + GetOtherFieldContent(SeldaNia.fieldList[j], p) + separ.ToString();
                }

                excel_rows.Add(excelRow);
            }

            // Now let's add First point to the end of the list.
            Tekla.Structures.Geometry3d.Point p_most = points[0] as Tekla.Structures.Geometry3d.Point;
            string excelRowFirst = string.Empty;

            for (int j = 0; j < SeldaNia.fieldList.Count; j++)
            {
                excelRowFirst
                    = excelRowFirst + GetOtherFieldContent(SeldaNia.fieldList[j], p_most) + separ.ToString();
            }

            excel_rows.Add(excelRowFirst);
        }

        /// <summary>
        /// Maps one configured field to this entry's value. Coordinates are rounded to the field's
        /// precision with Constants.RoundValue before being turned into strings. Field types
        /// without a case stay "".
        /// </summary>
        private string GetFieldContent(Constants.ContentStruct content)
        {
            string result = "";

            switch (content.contentType)
            {
                case Constants.ContentType.CoordX:
                    {
                        result = Constants.RoundValue(xCoord, content.precision).ToString();
                        break;
                    }

                case Constants.ContentType.CoordY:
                    {
                        result = Constants.RoundValue(yCoord, content.precision).ToString();
                        break;
                    }

                case Constants.ContentType.Remark:
                    {
                        result = remark;
                        break;
                    }

                case Constants.ContentType.Diameter:
                    {
                        // The stored full diameter is written unrounded, not the radius that was
                        // added to yCoord. Other process types leave this field empty.
                        if (type == Constants.ProcessType.MillAndCircular)
                            result = round_diameter.ToString();
                        break;
                    }

                case Constants.ContentType.Type:
                    {
                        // The field holds the code from GeometryHelpers.ToProcessCode, not the
                        // enum name.
                        result = GeometryHelpers.ToProcessCode(type).ToString();
                        break;
                    }

                case Constants.ContentType.Remark2:
                    {
                        result = remark2;
                        break;
                    }

                case Constants.ContentType.Remark3:
                    {
                        result = remark3;
                        break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Used for outline points after the first. Only the two coordinate fields are filled, from
        /// the point's X and Z, so the written Y is the model Z. Every other field type returns "".
        /// </summary>
        public static string GetOtherFieldContent(Constants.ContentStruct content,
            Tekla.Structures.Geometry3d.Point point)
        {
            string result = "";

            switch (content.contentType)
            {
                case Constants.ContentType.CoordX:
                    {
                        result = Constants.RoundValue(point.X, content.precision).ToString();
                        break;
                    }

                case Constants.ContentType.CoordY:
                    {
                        result = Constants.RoundValue(point.Z, content.precision).ToString();
                        break;
                    }
            }

            return result;
        }

        public double GetMinX()
        {
            return minXlocal;
        }

        /// <summary>
        /// Returns the written Y value (model Z, raised by the radius for circles), not a minimum
        /// over the outline.
        /// </summary>
        public double GetMinY()
        {
            return yCoord;
        }
    }

    /// <summary>
    /// Collects one assembly's cuts and fasteners into six ordered lists: mills, nails and screws,
    /// each split by side. The polygon constructor fills the mill lists. The beam constructor and
    /// SetNailAndScrewList fill the nail and screw lists.
    /// </summary>
    public class BooleanDataFromAssembly
    {
        private Tekla.Structures.Model.Assembly assembly;
        /// <summary>
        /// After either constructor, minYValue is never above maxYValue. isInner relies on this
        /// because it compares the distance to each bound.
        /// </summary>
        private double minYValue;
        private double maxYValue;
        /// <summary>
        /// Flips which side isInner reports as inner.
        /// </summary>
        private bool changeDirection;

        /// <summary>
        /// Each list without the Reverse suffix holds entries that isInner judged inner; each
        /// Reverse list holds the rest. GetNailList returns the glueing pair and GetScrewList
        /// returns the breather pair.
        /// </summary>
        private System.Collections.Generic.List<ContourPlateData> filteredMillList;
        private System.Collections.Generic.List<ContourPlateData> filteredMillListReverse;
        private System.Collections.Generic.List<ContourPlateData> filteredDrillListForGlueing;
        private System.Collections.Generic.List<ContourPlateData> filteredDrillListForGlueingReverse;
        private System.Collections.Generic.List<ContourPlateData> filteredDrillListForBreather;
        private System.Collections.Generic.List<ContourPlateData> filteredDrillListForBreatherReverse;

        /// <summary>
        /// Fills only the mill lists. The nail and screw lists stay empty until SetNailAndScrewList
        /// is called.
        /// </summary>
        public BooleanDataFromAssembly(Tekla.Structures.Model.Assembly assm,
            System.Collections.Generic.List<Tekla.Structures.Model.Polygon> booleanPartsPolygons,
                double minYVal, double maxYVal, bool changeDirect)
        {
            assembly = assm;
            minYValue = minYVal;
            maxYValue = maxYVal;

            // The swap gives the same side split whichever order the bounds arrive in. Mixed-up
            // bounds would invert every isInner result.
            if (pelnovel.Compare.GT(minYVal, maxYVal))
            {
                minYValue = maxYVal;
                maxYValue = minYVal;
            }

            changeDirection = changeDirect;
            filteredMillList = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForGlueing = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForBreather = new System.Collections.Generic.List<ContourPlateData>();
            filteredMillListReverse = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForGlueingReverse = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForBreatherReverse = new System.Collections.Generic.List<ContourPlateData>();

            ImportBooleanContours(booleanPartsPolygons);
        }

        /// <summary>
        /// Fills only the nail and screw lists. The mill lists stay empty.
        /// </summary>
        public BooleanDataFromAssembly(Tekla.Structures.Model.Assembly assm,
            System.Collections.Generic.List<Tekla.Structures.Model.Beam> list,
                double minYVal, double maxYVal, bool changeDirect)
        {
            assembly = assm;
            minYValue = minYVal;
            maxYValue = maxYVal;

            if (pelnovel.Compare.GT(minYVal, maxYVal))
            {
                minYValue = maxYVal;
                maxYValue = minYVal;
            }

            changeDirection = changeDirect;

            filteredMillList = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForGlueing = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForBreather = new System.Collections.Generic.List<ContourPlateData>();

            filteredMillListReverse = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForGlueingReverse = new System.Collections.Generic.List<ContourPlateData>();
            filteredDrillListForBreatherReverse = new System.Collections.Generic.List<ContourPlateData>();

            ImportAnyBolts(list);
        }

        /// <summary>
        /// ImportAnyBolts assigns new lists at its end, so nail and screw entries from an earlier
        /// call are replaced, not merged. The mill lists are left as they are.
        /// </summary>
        public void SetNailAndScrewList(System.Collections.Generic.List<Tekla.Structures.Model.Beam> list)
        {
            ImportAnyBolts(list);
        }

        /// <summary>
        /// Each polygon is reordered, classified and added. Both mill lists are then ordered by
        /// smallest X, with ties broken by Y value.
        /// </summary>
        private void ImportBooleanContours(System.Collections.Generic.List<Tekla.Structures.Model.Polygon> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                // polygon is a local copy of the reference. The ref call replaces only this
                // variable with the reordered outline, so the caller's list keeps its original
                // polygons.
                Tekla.Structures.Model.Polygon polygon = list[i];

                // We are working with boolean cuts, material itself is not needed here.
                FilterAndAddMill_and_Circle_Contours(ref polygon);
            }

            // Sort lists in special ways.
            if (filteredMillList.Count > 1)
            {
                // List.Sort is not stable, so entries equal in both X and Y may come out in any
                // order.
                filteredMillList.Sort(SortrerContour_X_raising);
            }

            if (filteredMillListReverse.Count > 1)
            {
                filteredMillListReverse.Sort(SortrerContour_X_raising);
            }
        }

        /// <summary>
        /// Turns each beam into a line of holes spaced along it, using the hole count and spacing
        /// read from user properties with fallbacks. A line is a row when its end holes differ in X
        /// and a column when they share X. Lines are kept per side and per fastener kind, sorted,
        /// then merged by validateIfSortNeeds.
        /// </summary>
        private void ImportAnyBolts(System.Collections.Generic.List<Tekla.Structures.Model.Beam> list)
        {
            // Spacing used when neither spacing property gives a non-zero value.
            int default_number = 20;

            string holeType_flange = ResourceStrings.LookupString(14065);
            int numhole = 1;
            int userHoles1 = 1;
            double distBetweenHoles = default_number;
            double userDist1 = default_number;

            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> nailRowsInner
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> nailColumnsInner
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> screwRowsInner
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> screwColumnsInner
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> nailRowsOuter
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> nailColumnsOuter
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> screwRowsOuter
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> screwColumnsOuter
                = new System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>>();

            for (int i = 0; i < list.Count; i++)
            {
                Tekla.Structures.Model.Beam bolt = list[i];

                bolt.Select();

                // Type of hole flange.
                if (!bolt.GetUserProperty(ResourceStrings.LookupString(13967), ref holeType_flange))
                {
                    holeType_flange = ResourceStrings.LookupString(14065);
                }

                // Every failed read resets its variable, so nothing from the previous beam's read
                // carries over to this one.
                if (!bolt.GetUserProperty(ResourceStrings.LookupString(13976), ref numhole))
                {
                    numhole = 0;
                }

                if (!bolt.GetUserProperty(ResourceStrings.LookupString(13993), ref userHoles1))
                {
                    userHoles1 = 0;
                }

                if (!bolt.GetUserProperty(ResourceStrings.LookupString(14010), ref distBetweenHoles))
                {
                    distBetweenHoles = 0;
                }

                if (!bolt.GetUserProperty(ResourceStrings.LookupString(13896), ref userDist1))
                {
                    userDist1 = 0;
                }

                // The hole count comes from the first property, then the second, and is otherwise
                // 1. Example: 0 and 2 give 2, so the beam becomes a screw.
                if (numhole == 0 && userHoles1 == 0)
                {
                    numhole = 1;
                }
                else if (numhole == 0)
                {
                    numhole = userHoles1;
                }

                // Spacing uses the same order of precedence. Example: 0 and 0 give 20.
                if (distBetweenHoles == 0 && userDist1 == 0)
                {
                    distBetweenHoles = default_number;
                }
                else if (distBetweenHoles == 0)
                {
                    distBetweenHoles = userDist1;
                }

                // Trying to figure out if it's a nail or screw.
                Constants.ProcessType type = Constants.ProcessType.Nail;

                // Only an exact count of 2 makes a screw. Any other count, including 1 or 3, gives
                // a nail.
                if (numhole == 2)
                {
                    type = Constants.ProcessType.Screw;
                }

                // To get proper process order I need to know every time where bolt begins.
                Tekla.Structures.Geometry3d.Point sp = bolt.StartPoint;
                Tekla.Structures.Geometry3d.Point ep = bolt.EndPoint;

                // Get vector and normalize it.
                Tekla.Structures.Geometry3d.Vector v = new Tekla.Structures.Geometry3d.Vector(bolt.EndPoint - bolt.StartPoint);
                v.Normalize();

                // Flips the line when its X or Z direction is negative, swapping start and end.
                // Example: a beam from X=100 to X=0 gets v=(1,0,0), and its holes start at X=0. A
                // direction with positive X and negative Z is flipped too, which leaves its X
                // negative.
                if (pelnovel.Compare.LT(v.X, 0) || pelnovel.Compare.LT(v.Z, 0))
                {
                    v *= -1;
                    sp = bolt.EndPoint;
                    ep = bolt.StartPoint;
                }

                double distanceMax = Tekla.Structures.Geometry3d.Distance.PointToPoint(sp, ep);

                double distRotated = 0;

                System.Collections.Generic.List<ContourPlateData> drillList = new System.Collections.Generic.List<ContourPlateData>();

                // The side is judged at the start point, after any flip.
                bool isInnerSide = isInner(sp);

                string type_of_work = Constants.innerStr;

                if (!isInnerSide)
                {
                    type_of_work = Constants.outerStr;
                }

                // Holes go at 0, d, 2d and so on while the distance stays below the length, and
                // the end hole is added after the loop. Example: length 50 with spacing 20 gives
                // holes at 0, 20, 40 and 50. Length 60 gives 0, 20, 40 and 60, with no repeat at
                // 60.
                while (pelnovel.Compare.LT(distRotated, distanceMax))
                {
                    Tekla.Structures.Geometry3d.Point newEnd = sp + (Tekla.Structures.Geometry3d.Point)(v * distRotated);

                    // Only X and Z are kept, so each hole is projected onto the XZ plane.
                    ContourPlateData newDataLine = new ContourPlateData(type, newEnd.X, newEnd.Z, type_of_work);
                    drillList.Add(newDataLine);

                    distRotated += distBetweenHoles;
                }

                // To get last hole.
                ContourPlateData newDataLineAll = new ContourPlateData(type, ep.X, ep.Z, type_of_work);
                drillList.Add(newDataLineAll);

                // Checking number of holes for further manipulation.
                if (drillList.Count > 0)
                {
                    // Check order of the holes - direction.
                    if (pelnovel.Compare.GE(drillList[0].GetMinX(), drillList[drillList.Count - 1].GetMinX()) &&
                        pelnovel.Compare.GE(drillList[0].GetMinY(), drillList[drillList.Count - 1].GetMinY()))
                    {
                        drillList.Reverse();
                    }

                    // Nail.
                    if (type == Constants.ProcessType.Nail)
                    {
                        // Different X at the two ends makes a row, sorted later by height. The
                        // same X makes a column, sorted later by X.
                        if (pelnovel.Compare.NE(drillList[0].GetMinX(), drillList[drillList.Count - 1].GetMinX()))
                        {
                            if (isInnerSide)
                                nailRowsInner.Add(drillList);
                            else
                                nailRowsOuter.Add(drillList);
                        }
                        else
                        {
                            if (isInnerSide)
                                nailColumnsInner.Add(drillList);
                            else
                                nailColumnsOuter.Add(drillList);
                        }
                    }
                    // Screw.
                    else
                    {
                        if (pelnovel.Compare.NE(drillList[0].GetMinX(), drillList[drillList.Count - 1].GetMinX()))
                        {
                            if (isInnerSide)
                                screwRowsInner.Add(drillList);
                            else
                                screwRowsOuter.Add(drillList);
                        }
                        else
                        {
                            if (isInnerSide)
                                screwColumnsInner.Add(drillList);
                            else
                                screwColumnsOuter.Add(drillList);
                        }
                    }
                }
            }

            // Sort lists in special ways.
            nailRowsInner.Sort(SortrerCoordY_X_raising);
            nailRowsOuter.Sort(SortrerCoordY_X_raising);
            screwRowsInner.Sort(SortrerCoordY_X_raising);
            screwRowsOuter.Sort(SortrerCoordY_X_raising);
            nailColumnsInner.Sort(SortrerContour_X_raising);
            nailColumnsOuter.Sort(SortrerContour_X_raising);
            screwColumnsInner.Sort(SortrerContour_X_raising);
            screwColumnsOuter.Sort(SortrerContour_X_raising);

            // Compose sorted lists.
            filteredDrillListForGlueing = validateIfSortNeeds(nailRowsInner, nailColumnsInner);

            filteredDrillListForGlueingReverse = validateIfSortNeeds(nailRowsOuter, nailColumnsOuter);

            filteredDrillListForBreather = validateIfSortNeeds(screwRowsInner, screwColumnsInner);

            filteredDrillListForBreatherReverse = validateIfSortNeeds(screwRowsOuter, screwColumnsOuter);
        }

        /// <summary>
        /// Merges columns (r_list) and then rows (n_list) into one hole sequence. Consecutive lines
        /// sharing the same X (or Y for rows) form a group, and groups alternate between forward
        /// and reversed order. Example: columns at X=0, 0, 50 and 100 give both X=0 columns
        /// forward, the X=50 column reversed, and the X=100 column forward.
        /// </summary>
        private System.Collections.Generic.List<ContourPlateData> validateIfSortNeeds(
            System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> n_list,
                System.Collections.Generic.List<System.Collections.Generic.List<ContourPlateData>> r_list)
        {
            bool revert = false;
            System.Collections.Generic.List<ContourPlateData> newData = new System.Collections.Generic.List<ContourPlateData>();

            // First I'm working with x axis processing part - depends on revert direction.
            if (r_list.Count > 0)
            {
                System.Collections.Generic.List<ContourPlateData> tempList = new System.Collections.Generic.List<ContourPlateData>();

                // Expects every inner list to have at least one entry. ImportAnyBolts always adds
                // the end hole, so this holds for its lists.
                double tempInnerX = r_list[0][0].GetMinX();

                for (int i = 0; i < r_list.Count; i++)
                {
                    if (revert == false)
                    {
                        // While in forward mode, a line matching the current coordinate is
                        // appended straight away.
                        if (pelnovel.Compare.EQ(tempInnerX, r_list[i][0].GetMinX()))
                        {
                            newData.AddRange(r_list[i]);
                        }
                        else
                        {
                            // A new coordinate starts a group that is collected first and reversed
                            // later.
                            tempList = new System.Collections.Generic.List<ContourPlateData>();

                            tempList.AddRange(r_list[i]);

                            revert = true;
                            tempInnerX = r_list[i][0].GetMinX();
                        }
                    }
                    else
                    {
                        if (pelnovel.Compare.EQ(tempInnerX, r_list[i][0].GetMinX()))
                        {
                            tempList.AddRange(r_list[i]);
                        }
                        else
                        {
                            // Reversing the collected group turns around both the order of its
                            // lines and the holes inside each line.
                            tempList.Reverse();
                            newData.AddRange(tempList);

                            tempList = new System.Collections.Generic.List<ContourPlateData>();

                            revert = false;
                            tempInnerX = r_list[i][0].GetMinX();

                            // The line that ended the reversed group starts the next forward group
                            // and is appended directly.
                            newData.AddRange(r_list[i]);
                        }
                    }
                }

                // If something still hasn't reverted...

                if (tempList.Count > 0)
                {
                    tempList.Reverse();
                    newData.AddRange(tempList);
                }
            }

            // Resetting the mode makes the row pass start forward, whatever state the column pass
            // ended in.
            revert = false;

            // Only now I'm working with y axis processing part - depends on revert direction.
            if (n_list.Count > 0)
            {
                System.Collections.Generic.List<ContourPlateData> tempList
                = new System.Collections.Generic.List<ContourPlateData>();

                // Same alternation as the column pass, grouping rows by height.
                double tempInnerY = n_list[0][0].GetMinY();

                for (int i = 0; i < n_list.Count; i++)
                {
                    if (revert == false)
                    {
                        if (pelnovel.Compare.EQ(tempInnerY, n_list[i][0].GetMinY()))
                        {
                            newData.AddRange(n_list[i]);
                        }
                        else
                        {
                            tempList = new System.Collections.Generic.List<ContourPlateData>();

                            tempList.AddRange(n_list[i]);

                            revert = true;
                            tempInnerY = n_list[i][0].GetMinY();
                        }
                    }
                    else
                    {
                        if (pelnovel.Compare.EQ(tempInnerY, n_list[i][0].GetMinY()))
                        {
                            tempList.AddRange(n_list[i]);
                        }
                        else
                        {
                            tempList.Reverse();
                            newData.AddRange(tempList);

                            tempList = new System.Collections.Generic.List<ContourPlateData>();

                            revert = false;
                            tempInnerY = n_list[i][0].GetMinY();

                            newData.AddRange(n_list[i]);
                        }
                    }
                }

                // If something still hasn't reverted...

                if (tempList.Count > 0)
                {
                    tempList.Reverse();
                    newData.AddRange(tempList);
                }
            }

            return newData;
        }

        /// <summary>
        /// Reorders the outline first, so that the side and the start point are judged on the new
        /// point 0. The circle test runs only for outlines with more than 18 points; shorter
        /// outlines always become free contours.
        /// </summary>
        private void FilterAndAddMill_and_Circle_Contours(ref Tekla.Structures.Model.Polygon polygon)
        {
            double minX;
            FindMinXAndStartPoint(ref polygon, out minX);

            double diameter;

            if (polygon.Points.Count > 18 && IsThisAMillingAndCircularPolygon(polygon, out diameter))
            {
                if (isInner(polygon.Points[0] as Tekla.Structures.Geometry3d.Point))
                {
                    filteredMillList.Add(new ContourPlateData(Constants.ProcessType.MillAndCircular,
                        polygon, minX, Constants.innerStr, diameter));
                }
                else
                {
                    filteredMillListReverse.Add(new ContourPlateData(Constants.ProcessType.MillAndCircular,
                        polygon, minX, Constants.outerStr, diameter));
                }
            }
            else
            {
                if (isInner(polygon.Points[0] as Tekla.Structures.Geometry3d.Point))
                {
                    filteredMillList.Add(new ContourPlateData(Constants.ProcessType.FreeContourMillShape,
                        polygon, minX, Constants.innerStr));
                }
                else
                {
                    filteredMillListReverse.Add(new ContourPlateData(Constants.ProcessType.FreeContourMillShape,
                        polygon, minX, Constants.outerStr));
                }
            }
        }

        // Finds the smallest x value and lets the polygon start at its lowest point.
        private void FindMinXAndStartPoint(ref Tekla.Structures.Model.Polygon polygon, out double minX)
        {
            // An empty outline leaves minX at 0 and the polygon unchanged.
            System.Collections.ArrayList points = polygon.Points;
            minX = 0;

            if (points.Count <= 0)
            {
                return;
            }

            Tekla.Structures.Geometry3d.Point first = points[0] as Tekla.Structures.Geometry3d.Point;
            double startX = first.X;
            double startZ = first.Z;
            int startIndex = 0;
            minX = startX;

            for (int i = 1; i < points.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point point = points[i] as Tekla.Structures.Geometry3d.Point;

                if (pelnovel.Compare.LT(point.X, minX))
                {
                    minX = point.X;
                }

                // The start point is the point with the lowest Z, with ties going to the smaller
                // X. Example: (0,0) and (10,0) both lie lowest, so (0,0) is chosen.
                if (pelnovel.Compare.LT(point.Z, startZ) ||
                    (pelnovel.Compare.EQ(point.Z, startZ) && pelnovel.Compare.LT(point.X, startX)))
                {
                    startX = point.X;
                    startZ = point.Z;
                    startIndex = i;
                }
            }

            // minX was taken over every point, so the reordering does not change it.
            redefinePolygon(ref polygon, startIndex);
        }

        /// <summary>
        /// Rotates the outline to start at firstIndex, then reverses the other points if needed,
        /// keeping point 0 first.
        /// </summary>
        private void redefinePolygon(ref Tekla.Structures.Model.Polygon p, int firstIndex)
        {
            Tekla.Structures.Model.Polygon newPoly = new Tekla.Structures.Model.Polygon();

            for (int i = firstIndex; i < p.Points.Count; i++)
            {
                newPoly.Points.Add(p.Points[i]);
            }

            for (int i = 0; i < firstIndex; i++)
            {
                newPoly.Points.Add(p.Points[i]);
            }

            // Needs at least two points. Despite its name, first is the second point after the
            // rotation.
            Tekla.Structures.Geometry3d.Point first = newPoly.Points[1] as Tekla.Structures.Geometry3d.Point;
            Tekla.Structures.Geometry3d.Point last = newPoly.Points[newPoly.Points.Count - 1] as Tekla.Structures.Geometry3d.Point;

            p = newPoly;

            // Keeps the order only when the last point lies left of and above the second point.
            // Example: a square A(0,0), B(10,0), C(10,10), D(0,10) stays A,B,C,D, while A,D,C,B
            // turns into A,B,C,D, so both orders run along the bottom edge first.
            if (pelnovel.Compare.GE(last.X, first.X) || pelnovel.Compare.LE(last.Z, first.Z))
            {
                newPoly = new Tekla.Structures.Model.Polygon();
                newPoly.Points.Add(p.Points[0]);

                for (int i = p.Points.Count - 1; i > 0; i--)
                {
                    newPoly.Points.Add(p.Points[i]);
                }
            }

            p = newPoly;
        }

        /// <summary>
        /// Orders entries by sort key X, then by Y value. A null on either side counts as equal.
        /// </summary>
        private int SortrerContour_X_raising(ContourPlateData a, ContourPlateData b)
        {
            int output = 0;

            if (a == null || b == null)
            {
                return output;
            }

            double ax = a.GetMinX();
            double bx = b.GetMinX();

            if (pelnovel.Compare.GT(ax, bx))
            {
                output = 1;
            }
            else if (pelnovel.Compare.LT(ax, bx))
            {
                output = -1;
            }
            else
            {
                if (pelnovel.Compare.GT(a.GetMinY(), b.GetMinY()))
                {
                    output = 1;
                }
                else if (pelnovel.Compare.LT(a.GetMinY(), b.GetMinY()))
                {
                    output = -1;
                }
            }

            return output;
        }

        /// <summary>
        /// Orders whole lines by the first entry of each line, using X and then Y.
        /// </summary>
        private int SortrerContour_X_raising(System.Collections.Generic.List<ContourPlateData> a, System.Collections.Generic.List<ContourPlateData> b)
        {
            int output = 0;

            if (a == null || b == null)
            {
                return output;
            }

            double ax = a[0].GetMinX();
            double bx = b[0].GetMinX();

            if (pelnovel.Compare.GT(ax, bx))
            {
                output = 1;
            }
            else if (pelnovel.Compare.LT(ax, bx))
            {
                output = -1;
            }
            else
            {
                if (pelnovel.Compare.GT(a[0].GetMinY(), b[0].GetMinY()))
                {
                    output = 1;
                }
                else if (pelnovel.Compare.LT(a[0].GetMinY(), b[0].GetMinY()))
                {
                    output = -1;
                }
            }

            return output;
        }

        /// <summary>
        /// Orders whole lines by the Y value of their first entry, then by X.
        /// </summary>
        private int SortrerCoordY_X_raising(System.Collections.Generic.List<ContourPlateData> a, System.Collections.Generic.List<ContourPlateData> b)
        {
            int output = 0;

            if (a == null || b == null)
            {
                return output;
            }

            double ay = a[0].GetMinY();
            double by = b[0].GetMinY();

            if (pelnovel.Compare.GT(ay, by))
            {
                output = 1;
            }
            else if (pelnovel.Compare.LT(ay, by))
            {
                output = -1;
            }
            else
            {
                if (pelnovel.Compare.GT(a[0].GetMinX(), b[0].GetMinX()))
                {
                    output = 1;
                }
                else if (pelnovel.Compare.LT(a[0].GetMinX(), b[0].GetMinX()))
                {
                    output = -1;
                }
            }

            return output;
        }

        /// <summary>
        /// Returns the stored list itself, not a copy.
        /// </summary>
        public System.Collections.Generic.List<ContourPlateData> GetMillList(bool innerList)
        {
            if (innerList)
                return filteredMillList;

            return filteredMillListReverse;
        }

        public System.Collections.Generic.List<ContourPlateData> GetNailList(bool innerList)
        {
            if (innerList)
                return filteredDrillListForGlueing;

            return filteredDrillListForGlueingReverse;
        }

        public System.Collections.Generic.List<ContourPlateData> GetScrewList(bool innerList)
        {
            if (innerList)
                return filteredDrillListForBreather;

            return filteredDrillListForBreatherReverse;
        }

        /// <summary>
        /// Falls back to prefix and start number joined as text, for example "A" and 1 give "A1",
        /// when the report property cannot be read.
        /// </summary>
        public string GetAssemblyNumber()
        {
            string result = "";

            assembly.Select();

            if (!assembly.GetReportProperty(ResourceStrings.LookupString(13918), ref result))
            {
                result = assembly.AssemblyNumber.Prefix
                + assembly.AssemblyNumber.StartNumber;
            }

            return result;
        }

        // Checks whether all points lie on a circle through the first point and the opposite point;
        // the distance between those two is returned as the diameter.
        private bool IsThisAMillingAndCircularPolygon(Tekla.Structures.Model.Polygon p, out double val)
        {
            bool output = true;

            int count = p.Points.Count;

            // We need to calculate middle point on the circle.
            Tekla.Structures.Geometry3d.Line middlePoint =
                new Tekla.Structures.Geometry3d.Line(p.Points[0] as Tekla.Structures.Geometry3d.Point,
                p.Points[count / 2] as Tekla.Structures.Geometry3d.Point);

            // The length of the line's direction vector is taken as the diameter.
            double distanceMiddle = Tekla.Structures.Geometry3d.Distance.PointToPoint(middlePoint.Origin,
                middlePoint.Origin + (Tekla.Structures.Geometry3d.Point)middlePoint.Direction);

            double halfDistance = distanceMiddle / 2;

            Tekla.Structures.Geometry3d.Vector dirMarking = middlePoint.Direction;
            dirMarking.Normalize();

            // The centre is placed half that length along the normalized direction from point 0.
            Tekla.Structures.Geometry3d.Point circleMiddle = new Tekla.Structures.Geometry3d.Point(
                middlePoint.Origin + (Tekla.Structures.Geometry3d.Point)(dirMarking * halfDistance));

            // Every point after point 0 must lie at the radius from the centre. Example: 20 evenly
            // spaced points on a circle of radius 30 pair point 0 with point 10, giving diameter
            // 60 with every point 30 from the midpoint, so the test passes.
            for (int c = 1;
                c < p.Points.Count; c++)
            {
                if (pelnovel.Compare.NE(Tekla.Structures.Geometry3d.Distance.PointToPoint(
                    p.Points[c] as Tekla.Structures.Geometry3d.Point, circleMiddle), halfDistance))
                {
                    output = false;
                    break;
                }
            }

            // The value is set even when the test fails, but the caller uses it only on success.
            val = distanceMiddle;
            return output;
        }

        /// <summary>
        /// A point counts as near minYValue when it is strictly closer to it than to maxYValue.
        /// Example with bounds 0 and 100: Y=10 is near the min, so it is reported inner only when
        /// changeDirection is true. Y=50 is not strictly closer, so it is reported inner only when
        /// changeDirection is false.
        /// </summary>
        private bool isInner(Tekla.Structures.Geometry3d.Point point)
        {
            bool output = true;

            // Case if I'm using inner and outer.
            bool inner = pelnovel.Compare.LT(System.Math.Abs(point.Y - minYValue), System.Math.Abs(point.Y - maxYValue));

            if (!changeDirection)
            {
                output = !inner;
            }
            else
            {
                output = inner;
            }

            return output;
        }
    }
}
