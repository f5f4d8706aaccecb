/*
 * Builds rows of brick plates in a Tekla model around the openings of one wall part: bands over
 * door openings, and bands over and under window openings. The constructor turns StructuresData
 * settings into three specs per band group. WallExamination takes a scanned point set whose first
 * entry is the wall outline and whose later entries are window outlines, orders the openings by
 * descending X, and records one SoldierPlacement per opening in three parallel lists. The
 * adjustment methods use those placements to move matching opening or contour corners out to the
 * band edges, and CreateSoldier walks the same lists to insert the bricks. Examination must run
 * before either of these, which otherwise find empty lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using System.Collections;
using TS = Tekla.Structures.Model;
using TSG = Tekla.Structures.Geometry3d;

namespace TelbeTec
{
    /// <summary>
    /// The placement lists only grow: a second WallExamination on the same instance appends another
    /// full set, and CreateSoldier then builds every entry.
    /// </summary>
    public class SoldierCreator
    {
        #region Fields

        /// <summary>
        /// CheckSoldierDefaults writes normalized values back into this object's fields through
        /// ref, so the object passed in is changed by the constructor.
        /// </summary>
        private StructuresData _data;
        private Tekla.Structures.Model.Model _model;
        private TS.Part _wall;
        /// <summary>
        /// Door bands. This list and the next two get one entry per opening, even an empty one for
        /// a disabled spec, so an entry's index matches its opening's index again in CreateSoldier.
        /// </summary>
        private List<SoldierPlacement> _tradPointses;
        /// <summary>
        /// Bands over windows, filled by WindowsExamination alongside the list of bands under
        /// windows.
        /// </summary>
        private List<SoldierPlacement> _newTradPointseses;
        private List<SoldierPlacement> _oldTradPointses;
        /// <summary>
        /// Used as the depth offset of every brick plate inserted by BuildSolid.
        /// </summary>
        private double _depthOffset;
        /// <summary>
        /// Each spec list holds exactly three specs after construction; openings past the third
        /// reuse the third spec.
        /// </summary>
        private List<SoldierSpec> _soldierPros;
        private List<SoldierSpec> _soldierProsWin;
        private List<SoldierSpec> _soldierProsWinBot;
        private ShapeOperations _shapeOperations;

        #endregion

        #region Public methods

        #region Constructor

        /// <summary>
        /// SetSoldierProperties runs last because it fills the three spec lists created above.
        /// </summary>
        public SoldierCreator(StructuresData data, Tekla.Structures.Model.Model model, TS.Part wall, double depthOffset)
        {
            _data = data;
            _model = model;
            _wall = wall;
            _newTradPointseses = new List<SoldierPlacement>();
            _tradPointses = new List<SoldierPlacement>();
            _oldTradPointses = new List<SoldierPlacement>();
            _depthOffset = depthOffset;
            _soldierPros = new List<SoldierSpec>();
            _soldierProsWin = new List<SoldierSpec>();
            _soldierProsWinBot = new List<SoldierSpec>();
            _shapeOperations = new ShapeOperations(_model, _data);
            SetSoldierProperties();
        }

        #endregion

        /// <summary>
        /// Builds door bands, then bands over windows, then bands under windows. ii counts every
        /// placement in that order, disabled ones included, so with two doors and one window the
        /// window's upper band gets index 2 and its lower band index 3.
        /// </summary>
        public void CreateSoldier()
        {
            int ii = 0; //brick level counter
            for (int i = 0; i < _tradPointses.Count; i++)
            {
                var tPoint = _tradPointses[i];
                SoldierSpec setup;
                // Same index rule as the examination methods, which must match because they switch
                // a spec to NONE when its placement was left empty.
                if (i > 2)
                {
                    setup = _soldierPros[2];
                }
                else
                {
                    setup = _soldierPros[i];
                }
                // Mode NONE marks the placements left empty during examination, so BuildSoldier
                // only receives placements that have four points.
                if (setup.Mode != Layout.BondPattern.NONE)
                {
                    // Offset is passed as the band height; the tag string ends up as a property on
                    // each brick.
                    BuildSoldier(tPoint.Points, tPoint.Offset, _wall, tPoint.Side, setup, ii, "win");
                }
                ii++;
            }
            for (int i = 0; i < _newTradPointseses.Count; i++)
            {
                var tPoint = _newTradPointseses[i];
                SoldierSpec setup;
                if (i > 2)
                {
                    setup = _soldierProsWin[2];
                }
                else
                {
                    setup = _soldierProsWin[i];
                }
                if (setup.Mode != Layout.BondPattern.NONE)
                {
                    BuildSoldier(tPoint.Points, tPoint.Offset, _wall, tPoint.Side, setup, ii, "door");
                }
                ii++;
            }
            for (int i = 0; i < _oldTradPointses.Count; i++)
            {
                var tPoint = _oldTradPointses[i];
                SoldierSpec setup;
                if (i > 2)
                {
                    setup = _soldierProsWinBot[2];
                }
                else
                {
                    setup = _soldierProsWinBot[i];
                }
                if (setup.Mode != Layout.BondPattern.NONE)
                {
                    BuildSoldier(tPoint.Points, tPoint.Offset, _wall, tPoint.Side, setup, ii, "door");
                }
                ii++;
            }
        }

        // prepare objects
        public void WallExamination(ArrayList scannedPoints)
        {
            // Doors first, then windows; each call appends only to its own placement lists.
            FindDoors(scannedPoints);
            FindWindows(scannedPoints);
        }

        /// <summary>
        /// Builds one door band placement per door, in the order given. The three parsed lists
        /// supply a vertical shift and two X shifts per door; each list needs at least one entry,
        /// because the first door reads index 0.
        /// </summary>
        public void ShapeExamination(List<List<TSG.Point>> doors)
        {
            var doorHeights = ModelPlugin.ParseOpeningList(_data.DoorTopString);
            var leftXCoords = ModelPlugin.ParseOpeningList(_data.DoorBottLeftString);
            var rightXCoords = ModelPlugin.ParseOpeningList(_data.DoorBottRightString);
            int leftCounter = 0;
            int heightCounter = 0;
            int rightCounter = 0;
            for (int i = 0; i < doors.Count; i++)
            {
                var door1 = doors[i];
                SoldierSpec setup;
                if (i > 2)
                {
                    setup = _soldierPros[2];
                }
                else
                {
                    setup = _soldierPros[i];
                }
                // A placement is made only for an active spec with a positive value. A value of
                // zero or less switches the spec off for this and every later opening sharing it,
                // and an inactive spec with a positive value just gets an empty placement; either
                // way one entry is added, keeping the list aligned with the doors.
                if (setup.Mode != Layout.BondPattern.NONE && Compare.GT(setup.DefaultValue, 0))
                {
                    _tradPointses.Add(MakeTradPoints(door1, doorHeights[heightCounter], rightXCoords[rightCounter], leftXCoords[leftCounter], setup.Definition, setup.DefaultValue)); // pro každý otvor
                }
                else if (Compare.LE(setup.DefaultValue, 0))
                {
                    setup.Mode = Layout.BondPattern.NONE;
                    _tradPointses.Add(new SoldierPlacement());
                }
                else
                {
                    _tradPointses.Add(new SoldierPlacement());
                }
                // Counters stop at their list's last entry, so heights [100, 200] for three doors
                // give 100, 200 and 200.
                if (heightCounter < doorHeights.Count - 1) heightCounter += 1;
                if (leftCounter < leftXCoords.Count - 1) leftCounter += 1;
                if (rightCounter < rightXCoords.Count - 1) rightCounter += 1;
            }
        }

        // prepare objects
        public void WindowsExamination(List<List<TSG.Point>> windows)
        {
            // Each window gets two placements, one from the window-top specs and one from the
            // window-bottom specs, so both lists stay as long as the window list. Bands over
            // windows use no vertical or X shift.
            for (int i = 0; i < windows.Count; i++)
            {
                var window = windows[i];
                SoldierSpec setup;
                if (i > 2)
                {
                    setup = _soldierProsWin[2];
                }
                else
                {
                    setup = _soldierProsWin[i];
                }
                if (setup.Mode != Layout.BondPattern.NONE && Compare.GT(setup.DefaultValue, 0))
                {
                    _newTradPointseses.Add(MakeTradPoints(window, 0, 0, 0, setup.Definition, setup.DefaultValue)); // pro každý otvor
                }
                else if (Compare.LE(setup.DefaultValue, 0))
                {
                    setup.Mode = Layout.BondPattern.NONE;
                    _newTradPointseses.Add(new SoldierPlacement());
                }
                else
                {
                    _newTradPointseses.Add(new SoldierPlacement());
                }

                // The same index rule picks the bottom spec for this window.
                if (i > 2)
                {
                    setup = _soldierProsWinBot[2];
                }
                else
                {
                    setup = _soldierProsWinBot[i];
                }

                if (setup.Mode != Layout.BondPattern.NONE && Compare.GT(setup.DefaultValue, 0))
                {
                    _oldTradPointses.Add(MakeTradPointsBottom(window, setup.Definition, setup.DefaultValue)); // pro každý otvor
                }
                else if (Compare.LE(setup.DefaultValue, 0))
                {
                    setup.Mode = Layout.BondPattern.NONE;
                    _oldTradPointses.Add(new SoldierPlacement());
                }
                else
                {
                    _oldTradPointses.Add(new SoldierPlacement());
                }
            }
        }

        // ADJUSTMENT FOR WINDOW OPENINGS
        public ArrayList WindowHoleAdjustment(ArrayList window)
        {

            // Returns a copy of the window points in which a point equal to a top band's start or
            // end moves to that band's raised corner (Points[0] or Points[3]), and one equal to a
            // bottom band's start or end moves to its lowered corner (Points[1] or Points[2]). The
            // outline thus grows to take in both bands; unmatched points stay as they were.
            ArrayList adjustedPoints = new ArrayList(window);
            foreach (SoldierPlacement PType in _newTradPointseses) // WINDOWS
            {
                // Placements made for disabled specs have no corners and are skipped.
                if (PType.StartPoint != null || PType.EndPoint != null)
                    for (int i = 0; i < window.Count; i++)
                    {
                        if (Geo.CompareTwoPoints3D((TSG.Point)window[i], PType.StartPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(PType.Points[0]);
                        }

                        if (Geo.CompareTwoPoints3D((TSG.Point)window[i], PType.EndPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(PType.Points[3]);
                        }
                    }
            }
            foreach (SoldierPlacement PType in _oldTradPointses)
            {
                if (PType.StartPoint != null || PType.EndPoint != null)
                    for (int i = 0; i < window.Count; i++)
                    {
                        if (Geo.CompareTwoPoints3D((TSG.Point)window[i], PType.StartPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(PType.Points[1]);
                        }

                        if (Geo.CompareTwoPoints3D((TSG.Point)window[i], PType.EndPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(PType.Points[2]);
                        }
                    }
            }
            return adjustedPoints;
        }

        /// <summary>
        /// Same corner replacement for door bands. Door band starts already carry the vertical and
        /// X shifts from ShapeExamination, so only a point at that shifted position is matched.
        /// </summary>
        public ArrayList ShapeContourAdjustment(ArrayList doors)
        {
            ArrayList adjustedPoints = new ArrayList(doors);
            foreach (SoldierPlacement tPoint in _tradPointses)
            {
                if (tPoint.StartPoint != null || tPoint.EndPoint != null)
                    for (int i = 0; i < doors.Count; i++)
                    {
                        if (Geo.CompareTwoPoints3D((TSG.Point)doors[i], tPoint.StartPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(tPoint.Points[0]);
                        }

                        if (Geo.CompareTwoPoints3D((TSG.Point)doors[i], tPoint.EndPoint))
                        {
                            adjustedPoints[i] = new TSG.Point(tPoint.Points[3]);
                        }
                    }
            }
            return adjustedPoints;
        }

        /// <summary>
        /// Rewrites the polygon's own point list in place through the Contour overload.
        /// </summary>
        public void ShapeContourAdjustment(TS.Polygon shape)
        {
            TS.Contour shapeContour = new TS.Contour();
            foreach (TSG.Point point in shape.Points)
            {
                shapeContour.AddContourPoint(new TS.ContourPoint(point, null));
            }

            shapeContour = ShapeContourAdjustment(shapeContour);
            shape.Points.Clear();
            foreach (TSG.Point point in shapeContour.ContourPoints)
            {
                shape.Points.Add(point);
            }
        }

        /// <summary>
        /// Returns a new contour and leaves the given one unchanged; only coordinates are carried
        /// over, each output point being created with null as its second argument whatever the
        /// input point held.
        /// </summary>
        public TS.Contour ShapeContourAdjustment(TS.Contour contour)
        {
            TS.Contour shapeContour = new TS.Contour();
            List<TSG.Point> shapePoints = new List<TSG.Point>();
            foreach (TS.ContourPoint point in contour.ContourPoints)
            {
                shapePoints.Add(new TSG.Point(point.X, point.Y, point.Z));
            }
            foreach (SoldierPlacement tPoint in _tradPointses)
            {
                if (tPoint.StartPoint != null || tPoint.EndPoint != null)
                    for (int i = 0; i < shapePoints.Count; i++)
                    {
                        if (Geo.CompareTwoPoints3D(shapePoints[i], tPoint.StartPoint))
                        {
                            shapePoints[i] = new TSG.Point(tPoint.Points[0]);
                        }

                        if (Geo.CompareTwoPoints3D(shapePoints[i], tPoint.EndPoint))
                        {
                            shapePoints[i] = new TSG.Point(tPoint.Points[3]);
                        }
                    }
            }
            foreach (TSG.Point shapePoint in shapePoints)
            {
                shapeContour.ContourPoints.Add(new TS.ContourPoint(new TSG.Point(shapePoint.X, shapePoint.Y, shapePoint.Z), null));
            }
            return shapeContour;
        }

        #endregion

        #region Privates

        /// <summary>
        /// The build soldier.
        /// </summary>
        /// <param name="points">
        /// The points.
        /// </param>
        /// <param name="height">
        /// The height.
        /// </param>
        /// <param name="wall">
        /// The wall.
        /// </param>
        /// <param name="side">
        /// The side.
        /// </param>
        /// <param name="setup">
        /// The setup.
        /// </param>
        /// <param name="id">
        /// The id.
        /// </param>
        /// <param name="hole">
        /// The hole.
        /// </param>
        private void BuildSoldier(List<TSG.Point> points, double height, TS.Part wall, SoldierPlacement.PlacementSide side,
            SoldierSpec setup, int id, string hole)
        {
            // Fills the band whose upper edge runs from points[0] to points[3] and which reaches
            // down by height. Columns brickHeight wide step toward negative X from points[0], each
            // with an equal gap before it; a column is one full-height piece or a stack of
            // brickLength pieces plus one cut piece, separated by mortarHeight joints. All bricks
            // of one call share one assembly through oldAssembly.
            bool isFreeToGo = true;
            TS.Assembly oldAssembly = null;
            Layout.BondPattern type = setup.Mode;
            double brickHeight, brickWidth, brickLength, mortarHeight, mortarWidth;
            string material;
            // Picks upper or lower sizes by the placement's side; this can also fill a blank name,
            // class or minimum gap on the shared spec.
            GetSoldierPrO(side, setup, out brickHeight, out brickWidth, out brickLength, out mortarHeight, out mortarWidth,
                out material);

            var distY0X1 = Geo.GetDistanceBeetveenTwoPoints3D(points[0], points[3]);
            // With a band width of 1000, mortarWidth 10 and brickHeight 65 this is (int)(990 / 75)
            // = 13 columns.
            int bricksInWindow = (int)((distY0X1 - mortarWidth) / (brickHeight + mortarWidth));
            TSG.Point startPoint = points[0];
            double defWidth = (height - mortarHeight - brickLength) / brickLength;

            // A band lower than one brick plus one joint gets no cut piece; isFreeToGo false then
            // also drops the joint under the cut piece in every column.
            if (defWidth < 0)
            {
                isFreeToGo = false;
                defWidth = 0;
            }

            // spaceLeft is height - mortarHeight - brickLength, the band left after one full brick
            // and one joint. With height 600, brickLength 240 and mortarHeight 10 it is 350, and
            // allTimes below is (int)(350 / 250) + 1 = 2 full bricks per column.
            double spaceLeft = defWidth * brickLength;

            int allTimes = (int)(spaceLeft / (brickLength + mortarHeight)) + 1; // v případě, že se má přidat

            // These two modes keep an odd column count.
            if (type == Layout.BondPattern.RECTANGLE270 || type == Layout.BondPattern.RECTANGLE27090)
            {
                if (bricksInWindow % 2 == 0)
                {
                    bricksInWindow = bricksInWindow - 1;
                }
            }

            // A band no taller than one brick gets single full-height pieces, whatever mode was
            // set.
            if (Compare.LE(height, brickLength))
                type = Layout.BondPattern.RECTANGLE;

            // n columns leave n + 1 equal gaps: for 1000, 13 and 65 that is (1000 - 845) / 14 ≈
            // 11.07.
            double defXOffset = (distY0X1 - bricksInWindow * brickHeight) / (bricksInWindow + 1);
            defXOffset = CalculateDefXOffset(type, setup, defXOffset, distY0X1, brickHeight, ref bricksInWindow);
            // In the 600 example the cut piece becomes 350 - 250 = 100.
            spaceLeft = CalculateSpace(allTimes, spaceLeft, brickLength, mortarHeight);

            for (int x = 0; Compare.LT(x, bricksInWindow); x++)
            {
                List<TSG.Point> border = new List<TSG.Point>();
                double xLeft = startPoint.X - defXOffset;
                double xRight = startPoint.X - defXOffset - brickHeight;
                switch (type)
                {
                    case Layout.BondPattern.RECTANGLE:
                        border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z));
                        border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z - height));
                        border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z - height));
                        border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z));
                        // The next column starts at this column's right edge, still at the band
                        // top.
                        startPoint = new TSG.Point(border[3]);
                        BuildSolid(border, material, brickWidth, setup.BrickClass, wall, setup.BrickName, id, hole, ref oldAssembly);
                        break;
                    // Cut piece on top, then full bricks below it. For the 600 band, measured down
                    // from the top: cut 0 to 100, bricks 110 to 350 and 360 to 600.
                    case Layout.BondPattern.RECTANGLE90:
                    case Layout.BondPattern.RECTANGLE270:
                        {
                            if (isFreeToGo)
                            {
                                border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z));
                                border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z - spaceLeft));
                                border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z - spaceLeft));
                                border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z));
                                BuildSolid(border, material, brickWidth, setup.BrickClass, wall, setup.BrickName, id, hole, ref oldAssembly);
                                border = new List<TSG.Point>();
                            }

                            for (int i = 0; i < allTimes; i++)
                            {
                                double distance;
                                if (isFreeToGo)
                                    distance = mortarHeight;
                                else
                                    distance = 0;

                                double top = startPoint.Z - spaceLeft - distance - (brickLength + mortarHeight) * i;
                                border.Add(new TSG.Point(xLeft, startPoint.Y, top));
                                border.Add(new TSG.Point(xLeft, startPoint.Y, top - brickLength));
                                border.Add(new TSG.Point(xRight, startPoint.Y, top - brickLength));
                                border.Add(new TSG.Point(xRight, startPoint.Y, top));
                                BuildSolid(border, material, brickWidth, setup.BrickClass, wall, setup.BrickName, id, hole, ref oldAssembly);
                                border = new List<TSG.Point>();
                            }
                            startPoint = new TSG.Point(xRight, startPoint.Y, startPoint.Z);
                            // Columns alternate from here on: the next one puts full bricks on top
                            // and the cut piece at the bottom. 90 versus 270 matters only for the
                            // odd-count rule.
                            type = Layout.BondPattern.RECTANGLE27090;
                            break;
                        }
                    // Full bricks from the band top, then the cut piece under them. For 600:
                    // bricks 0 to 240 and 250 to 490, cut piece 500 to 600.
                    case Layout.BondPattern.RECTANGLE90270:
                    case Layout.BondPattern.RECTANGLE27090:
                        {
                            for (int i = 0; i < allTimes; i++)
                            {
                                double top = startPoint.Z - (brickLength + mortarHeight) * i;
                                border.Add(new TSG.Point(xLeft, startPoint.Y, top));
                                border.Add(new TSG.Point(xLeft, startPoint.Y, top - brickLength));
                                border.Add(new TSG.Point(xRight, startPoint.Y, top - brickLength));
                                border.Add(new TSG.Point(xRight, startPoint.Y, top));
                                BuildSolid(border, material, brickWidth, setup.BrickClass, wall, setup.BrickName, id, hole, ref oldAssembly);
                                border = new List<TSG.Point>();
                            }

                            if (isFreeToGo)
                            {
                                double ofset = (brickLength + mortarHeight) * allTimes;
                                border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z - ofset));
                                border.Add(new TSG.Point(xLeft, startPoint.Y, startPoint.Z - spaceLeft - ofset));
                                border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z - spaceLeft - ofset));
                                border.Add(new TSG.Point(xRight, startPoint.Y, startPoint.Z - ofset));
                                BuildSolid(border, material, brickWidth, setup.BrickClass, wall, setup.BrickName, id, hole, ref oldAssembly);
                            }
                            startPoint = new TSG.Point(xRight, startPoint.Y, startPoint.Z);
                            // Switches back, so the next column again has its cut piece on top.
                            type = Layout.BondPattern.RECTANGLE90;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Takes one brick and one joint off spaceLeft for every full brick past the first, then
        /// caps the result at brickLength. With 245, 240 and 10, allTimes is 1, so nothing is taken
        /// off and the cap gives 240.
        /// </summary>
        private double CalculateSpace(int allTimes, double spaceLeft, double brickLength, double mortarHeight)
        {
            for (int i = 1; i < allTimes; i++)
            {
                spaceLeft = spaceLeft - brickLength - mortarHeight;
            }
            if (Compare.GT(spaceLeft, brickLength))
                spaceLeft = brickLength;
            return spaceLeft;
        }

        /// <summary>
        /// If the gap falls below the spec's minimum, drops one column (two in the 270 modes,
        /// keeping the count odd) and recomputes the gap once, returning the count through ref.
        /// With a minimum of 12 and 13 columns in 1000, 12 columns give (1000 - 780) / 13 ≈ 16.92.
        /// </summary>
        private double CalculateDefXOffset(Layout.BondPattern type, SoldierSpec setup, double defXOffset,
            double distY0X1, double brickHeight, ref int bricksInWindow)
        {
            if (Compare.LT(defXOffset, setup.MortarMinWidth))
            {
                bricksInWindow = bricksInWindow - 1;
                if (type == Layout.BondPattern.RECTANGLE270 || type == Layout.BondPattern.RECTANGLE27090)
                {
                    bricksInWindow = bricksInWindow - 1;
                }
                defXOffset = (distY0X1 - bricksInWindow * brickHeight) / (bricksInWindow + 1);
            }
            return defXOffset;
        }

        /// <summary>
        /// Inserts one brick plate from four corners, tags it and hooks it into the wall's assembly
        /// tree. Nothing after Insert runs when insertion fails, so a failed brick leaves
        /// oldAssembly as it was.
        /// </summary>
        private void BuildSolid(List<TSG.Point> points, string material, double thickness, string brickClass,
            TS.Part wall, string brickName, int id, string hole, ref TS.Assembly oldAssembly)
        {
            TS.ContourPlate brick = new TS.ContourPlate();

            TS.Assembly asssemblyToAdd = wall.GetAssembly();
            int wallIndex = 0;
            bool hasWallIndex = wall.GetUserProperty(ResourceStringLoader.LookUpString(27589), ref wallIndex);
            foreach (TSG.Point point in points)
            {
                TS.ContourPoint cPoint = new TS.ContourPoint(point, null);
                brick.AddContourPoint(cPoint);
            }

            brick.Name = brickName;
            // Plate thickness comes from the brick width through the profile string.
            brick.Profile.ProfileString = "C" + thickness;
            brick.Class = "1";
            brick.Material.MaterialString = material;
            brick.Position.Depth = TS.Position.DepthEnum.FRONT;
            brick.Position.DepthOffset = _depthOffset;
            if (brick.Insert())
            {
                // Links the brick to its wall by the wall's GUID and stores the band index and the
                // tag string from CreateSoldier.
                brick.SetUserProperty("id", wall.Identifier.GUID.ToString());
                brick.SetUserProperty("userIndex", id);
                brick.SetUserProperty(ResourceStringLoader.LookUpString(20878), hole);
                brick.SetUserProperty(ResourceStringLoader.LookUpString(27621), ResourceStringLoader.LookUpString(20925));
                brick.Select();
                // The stored sizes come from the bounding box of the cut solid (Z extent and X
                // extent), plus the plate thickness.
                TSG.Point min = brick.GetSolid(TS.Solid.SolidCreationTypeEnum.PLANECUTTED).MinimumPoint;
                TSG.Point max = brick.GetSolid(TS.Solid.SolidCreationTypeEnum.PLANECUTTED).MaximumPoint;
                brick.SetUserProperty(ResourceStringLoader.LookUpString(27636), max.Z - min.Z);
                brick.SetUserProperty(ResourceStringLoader.LookUpString(27645), max.X - min.X);
                brick.SetUserProperty(ResourceStringLoader.LookUpString(27631), thickness);
                WriteInLocalCoordinates(max, brick);
                // The wall's index property is copied only when the wall has one.
                if (hasWallIndex)
                {
                    brick.SetUserProperty(ResourceStringLoader.LookUpString(27589), wallIndex);
                }
                // The first brick inserted in a band gives the band's assembly, which is added to
                // the wall's assembly; each later brick's assembly is added to that one, so each
                // BuildSoldier call yields one sub-assembly under the wall.
                if (oldAssembly != null)
                {
                    oldAssembly.Select();
                    oldAssembly.Add(brick.GetAssembly());
                    oldAssembly.Modify();
                }
                else
                {
                    oldAssembly = brick.GetAssembly();
                    oldAssembly.Select();
                    asssemblyToAdd.Select();
                    asssemblyToAdd.Add(oldAssembly);
                    asssemblyToAdd.Modify();
                }
                // The configured class replaces the class given at insertion only after the
                // assembly links are made.
                brick.Class = brickClass;
                brick.Modify();
            }
        }

        /// <summary>
        /// The point is registered with SetPlane before Begin, and its X, Y and Z are read only
        /// between Begin and End. The stored values are therefore those the point holds while the
        /// brick's coordinate system is active.
        /// </summary>
        private void WriteInLocalCoordinates(TSG.Point writeToBrick, TS.ContourPlate brick)
        {
            SetPlane setPlane = new SetPlane(_model);
            setPlane.AddPoints(new TSG.Point[] { writeToBrick });
            setPlane.Begin(brick.GetCoordinateSystem());
            brick.SetUserProperty("cx", writeToBrick.X);
            brick.SetUserProperty("cy", writeToBrick.Y);
            brick.SetUserProperty("cz", writeToBrick.Z);
            setPlane.End();
        }

        /// <summary>
        /// Every scanned entry after the first is an ArrayList of window corners. The corners are
        /// copied into new points, and the windows are ordered by their first point's X from
        /// largest to smallest before examination.
        /// </summary>
        private void FindWindows(ArrayList points)
        {
            List<List<TSG.Point>> windows = new List<List<TSG.Point>>();
            for (int j = 1; j < points.Count; j++)
            {

                List<TSG.Point> window = new List<TSG.Point>();
                ArrayList copy = points[j] as ArrayList;
                foreach (TSG.Point point in copy)
                {
                    window.Add(new TSG.Point(point));
                }
                windows.Add(window);
            }
            windows = SortWindows(windows);
            windows.Reverse();

            WindowsExamination(windows);
        }

        /// <summary>
        /// Only the first entry, the wall outline, is used here; door point lists come from
        /// ShapeOperations and get the same descending-X order as windows.
        /// </summary>
        private void FindDoors(ArrayList points)
        {
            List<List<TSG.Point>> windows;

            TS.Polygon poly = new TS.Polygon();
            foreach (TSG.Point point in (ArrayList)points[0])
                poly.Points.Add(new TSG.Point(point));

            List<List<TSG.Point>> doors = _shapeOperations.FindDoors(poly);

            windows = SortWindows(doors);
            windows.Reverse();

            ShapeExamination(windows);
        }

        /// <summary>
        /// Selection sort on each list's first point X, ascending; the list passed in is left
        /// empty. Equal X values keep input order, because FindIndex returns the first exact match
        /// of the minimum. Every inner list needs at least one point.
        /// </summary>
        private List<List<TSG.Point>> SortWindows(List<List<TSG.Point>> tempWindow)
        {
            List<List<TSG.Point>> windows = new List<List<TSG.Point>>();
            List<double> numbers = new List<double>();

            foreach (List<TSG.Point> window in tempWindow)
            {
                numbers.Add(window[0].X);
            }
            while (tempWindow.Count > 0)
            {
                double cont1 = numbers.Min();
                int index = numbers.FindIndex(a => a == cont1);

                windows.Add(tempWindow[index]);
                tempWindow.RemoveAt(index);
                numbers.RemoveAt(index);
            }
            return windows;
        }

        /// <summary>
        /// Builds the band placement under a window. Start and end are the two lowest corners,
        /// larger X first, and the band reaches down from them by Offset.
        /// </summary>
        private SoldierPlacement MakeTradPointsBottom(List<TSG.Point> points, Layout.SoldierDefinition type, double value)
        {
            SoldierPlacement newPoints = new SoldierPlacement();
            int bricksInWindow = (int)value;
            double counter = 0;
            bool isFirst = true;
            double heightTillChange = 0, holeHeight = 0, heightPointsDiff = 0;

            //dirty hack for ordering of points
            List<TSG.Point> SortPntsXfirst = points.OrderByDescending(a => a.X).ToList();
            // OrderBy is stable, so after the X-descending pass the lowest points come first,
            // larger X before smaller X among equal Z.
            List<TSG.Point> SortPnts = SortPntsXfirst.OrderBy(a => a.Z).ToList();

            newPoints.StartPoint = new TSG.Point(SortPnts[0]);
            newPoints.EndPoint = new TSG.Point(SortPnts[1]);

            // The lowest Z, which is also the start point's Z.
            var hmm = SortPnts.Min(a => a.Z);
            // A positive TypeDistance compares the opening bottom with OutHorMTBottom +
            // TypeDistance: at or above it the upper brick set is used, below it the lower one.
            // For COURSES this also picks the course step, and only the upper branch adds an extra
            // first step of MortarHeight1.
            if (_data.TypeDistance > 0)
            {
                double safeOffset = _data.OutHorMTBottom + _data.TypeDistance;

                if (type == Layout.SoldierDefinition.COURSES)
                {
                    if (Compare.GE(hmm, safeOffset))
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                        heightTillChange = _data.UpperHeight;
                        holeHeight = _data.MortarHeight1;
                        heightPointsDiff = _data.MortarHeight1;
                    }
                    else
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Lower;
                        heightTillChange = _data.BottomHeight;
                        holeHeight = _data.MortarHeight2;
                    }
                }
                else
                {
                    if (Compare.GE(hmm, safeOffset))
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                    }
                    else
                        newPoints.Side = SoldierPlacement.PlacementSide.Lower;
                }
            }
            else
            {
                // Without a positive TypeDistance, COURSES uses the upper set; other definitions
                // leave Side at its default, Upper.
                if (type == Layout.SoldierDefinition.COURSES)
                {
                    newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                    heightTillChange = _data.UpperHeight;
                    holeHeight = _data.MortarHeight1;
                }
            }
            // counter climbs in course steps until it reaches the opening bottom.
            if (type == Layout.SoldierDefinition.COURSES)
            {
                while (Compare.GT(hmm, counter))
                {
                    if (isFirst)
                    {
                        counter += heightTillChange + holeHeight + heightPointsDiff;
                        isFirst = false;
                    }
                    else
                        counter += heightTillChange + holeHeight;
                }

                // The overshoot becomes the extra depth down to a course line. With step 65 + 10,
                // no extra first step, bottom 1000 and value 3: counter stops at 1050, becomes
                // 1040, then 75 - 40 = 35, so Offset is 225 - 10 + 35 = 250 and the band bottom
                // lands on 750. A bottom of exactly 1050 gives counter 10 and Offset 225, ending
                // on 825.
                if (Compare.NZ(counter - hmm))
                {
                    counter = counter - holeHeight;
                    counter = (heightTillChange + holeHeight) - (counter - hmm);
                    // A remainder of a full brick height or more is pulled back by one step.
                    if (Compare.GE(counter, heightTillChange))
                        counter = counter - (heightTillChange + holeHeight);
                }
                else
                    counter = holeHeight;

                newPoints.Offset = (bricksInWindow) * (heightTillChange + holeHeight) - holeHeight + counter;
            }
            else
                newPoints.Offset = value;

            // Point order is start, start lowered, end lowered, end, so Points[0] to Points[3] is
            // the upper edge, as BuildSoldier expects.
            newPoints.Points.Add(newPoints.StartPoint);
            newPoints.Points.Add(new TSG.Point(newPoints.StartPoint.X, newPoints.StartPoint.Y, newPoints.StartPoint.Z - newPoints.Offset));
            newPoints.Points.Add(new TSG.Point(newPoints.EndPoint.X, newPoints.EndPoint.Y, newPoints.EndPoint.Z - newPoints.Offset));
            newPoints.Points.Add(newPoints.EndPoint);
            return newPoints;
        }

        /// <summary>
        /// The make trad points.
        /// </summary>
        /// <param name="points">
        /// The points.
        /// </param>
        /// <param name="heightOffset">
        /// The height offset.
        /// </param>
        /// <param name="rightOffset">
        /// The right offset.
        /// </param>
        /// <param name="leftOffset">
        /// The left offset.
        /// </param>
        /// <param name="type">
        /// The type.
        /// </param>
        /// <param name="value">
        /// The value.
        /// </param>
        private SoldierPlacement MakeTradPoints(List<TSG.Point> points, double heightOffset,
            double rightOffset, double leftOffset, Layout.SoldierDefinition type, double value)
        {
            // Builds the band placement over an opening. Start and end are the two highest
            // corners, larger X first, raised by heightOffset; start moves to larger X by
            // leftOffset and end to smaller X by rightOffset, so positive values widen the band
            // past the corners.
            SoldierPlacement newPoints = new SoldierPlacement();
            int bricksInWindow = (int)value; // in case of column it is height
            bool isFirst = true;
            double heightPointsDiff = 0, distanceOfDecreasing = 0, holeHeight = 0, heightTillChange = 0;

            //dirty hack for ordering of points
            List<TSG.Point> SortPntsXfirst = points.OrderByDescending(a => a.X).ToList();
            // Stable sort as in MakeTradPointsBottom, but with the highest points first.
            List<TSG.Point> SortPnts = SortPntsXfirst.OrderByDescending(a => a.Z).ToList();

            newPoints.StartPoint = new TSG.Point(SortPnts[0]);
            newPoints.StartPoint.Z += heightOffset;
            newPoints.StartPoint.X += leftOffset;
            newPoints.EndPoint = new TSG.Point(SortPnts[1]);
            newPoints.EndPoint.Z += heightOffset;
            newPoints.EndPoint.X -= rightOffset;
            // The side is chosen as in MakeTradPointsBottom, but from the shifted opening top.
            if (_data.TypeDistance > 0)
            {
                double safeOffset = _data.OutHorMTBottom + _data.TypeDistance;

                if (type == Layout.SoldierDefinition.COURSES)
                {
                    if (Compare.GE(newPoints.StartPoint.Z, safeOffset))
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                        heightTillChange = _data.UpperHeight;
                        holeHeight = _data.MortarHeight1;
                        heightPointsDiff = _data.MortarHeight1;
                    }
                    else
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Lower;
                        heightTillChange = _data.BottomHeight;
                        holeHeight = _data.MortarHeight2;
                    }
                }
                else
                {
                    if (Compare.GE(newPoints.StartPoint.Z, safeOffset))
                    {
                        newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                    }
                    else
                        newPoints.Side = SoldierPlacement.PlacementSide.Lower;
                }
            }
            else
            {
                if (type == Layout.SoldierDefinition.COURSES)
                {
                    newPoints.Side = SoldierPlacement.PlacementSide.Upper;
                    heightTillChange = _data.UpperHeight;
                    holeHeight = _data.MortarHeight1;
                }
            }
            if (type == Layout.SoldierDefinition.COURSES)
            {
                // The overshoot past the opening top is added to Offset. With step 65 + 10, no
                // extra first step, top 1000 and value 3, the loop stops at 1050, so Offset is 3 *
                // 75 - 10 + 50 = 265 and the band top lies at 1265, one joint under 1275. A top at
                // or below zero skips the loop.
                while (Compare.GT(newPoints.StartPoint.Z, distanceOfDecreasing))
                {
                    if (isFirst)
                    {
                        distanceOfDecreasing += heightTillChange + holeHeight + heightPointsDiff;
                        isFirst = false;
                    }
                    else
                        distanceOfDecreasing += heightTillChange + holeHeight;
                }

                newPoints.Offset = (bricksInWindow) * (heightTillChange + holeHeight) - holeHeight + (distanceOfDecreasing - newPoints.StartPoint.Z);
            }
            else
                newPoints.Offset = value;

            // Point order is start raised, start, end, end raised: Points[0] to Points[3] is again
            // the upper edge, and the band hangs down from it by Offset.
            newPoints.Points.Add(new TSG.Point(newPoints.StartPoint.X, newPoints.StartPoint.Y, newPoints.StartPoint.Z + newPoints.Offset));
            newPoints.Points.Add(newPoints.StartPoint);
            newPoints.Points.Add(newPoints.EndPoint);
            newPoints.Points.Add(new TSG.Point(newPoints.EndPoint.X, newPoints.EndPoint.Y, newPoints.EndPoint.Z + newPoints.Offset));
            return newPoints;
        }

        /// <summary>
        /// Door specs come from SoldierDType1 to 3, window-top specs from SoldierWType1T to 3T and
        /// window-bottom specs from SoldierWType1B to 3B. Each one's UpDw value picks which of nine
        /// numbered setting sets configures it. Bottom specs have their alternating mode flipped,
        /// so their first column has the opposite arrangement.
        /// </summary>
        private void SetSoldierProperties()
        {
            // Runs first because the types and selectors read below are the values it normalizes.
            CheckSoldierDefaults();

            var setup = new SoldierSpec((Layout.BondPattern)_data.SoldierDType1);
            SetSoldierPro(_data.UpDwDoor1, setup);
            _soldierPros.Add(setup);

            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierDType2);
            SetSoldierPro(_data.UpDwDoor2, setup);
            _soldierPros.Add(setup);

            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierDType3);
            SetSoldierPro(_data.UpDwDoor3, setup);
            _soldierPros.Add(setup);

            // setup vysoky - pro nadpraží
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType1T);
            SetSoldierPro(_data.UpDwWin1, setup);
            _soldierProsWin.Add(setup);

            // setup vysoky - pro nadpraží
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType2T);
            SetSoldierPro(_data.UpDwWin2, setup);
            _soldierProsWin.Add(setup);

            // setup vysoky - pro nadpraží
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType3T);
            SetSoldierPro(_data.UpDwWin3, setup);
            _soldierProsWin.Add(setup);

            // setup vysoky - pro parapet
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType1B);
            SetSoldierPro(_data.UpDwWinBot1, setup);
            setup.ToggleMode();
            _soldierProsWinBot.Add(setup);

            // setup vysoky - pro parapet
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType2B);
            SetSoldierPro(_data.UpDwWinBot2, setup);
            setup.ToggleMode();
            _soldierProsWinBot.Add(setup);

            // setup vysoky - pro parapet
            setup = new SoldierSpec((Layout.BondPattern)_data.SoldierWType3B);
            SetSoldierPro(_data.UpDwWinBot3, setup);
            setup.ToggleMode();
            _soldierProsWinBot.Add(setup);
        }

        /// <summary>
        /// Each call pairs one opening spec's type and selector with the setting set of the same
        /// number, writing the normalized values straight into _data.
        /// </summary>
        private void CheckSoldierDefaults()
        {
            GetSoldierPropertiesWhenZero(ref _data.SoldierDType1, ref _data.SoldierDef1, ref _data.DefValue1, ref _data.UpDwDoor1);
            GetSoldierPropertiesWhenZero(ref _data.SoldierDType2, ref _data.SoldierDef2, ref _data.DefValue2, ref _data.UpDwDoor2);
            GetSoldierPropertiesWhenZero(ref _data.SoldierDType3, ref _data.SoldierDef3, ref _data.DefValue3, ref _data.UpDwDoor3);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType1T, ref _data.SoldierDef4, ref _data.DefValue4, ref _data.UpDwWin1);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType2T, ref _data.SoldierDef5, ref _data.DefValue5, ref _data.UpDwWin2);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType3T, ref _data.SoldierDef6, ref _data.DefValue6, ref _data.UpDwWin3);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType1B, ref _data.SoldierDef7, ref _data.DefValue7, ref _data.UpDwWinBot1);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType2B, ref _data.SoldierDef8, ref _data.DefValue8, ref _data.UpDwWinBot2);
            GetSoldierPropertiesWhenZero(ref _data.SoldierWType3B, ref _data.SoldierDef9, ref _data.DefValue9, ref _data.UpDwWinBot3);
        }

        /// <summary>
        /// A zero or DEF selector becomes 1, a DEF type or definition becomes 0, and a DEF default
        /// value becomes 2; only in that last case is a definition of 1 also reset to 0.
        /// </summary>
        private void GetSoldierPropertiesWhenZero(ref int prop1, ref int prop2, ref double defValue, ref int upDown)
        {
            if (Compare.ZR(upDown) || Compare.EQ(upDown, Constants.DEF)) upDown = 1;
            if (Compare.EQ(prop1, Constants.DEF)) prop1 = 0;
            if (Compare.EQ(prop2, Constants.DEF)) prop2 = 0;
            if (Compare.EQ(defValue, Constants.DEF))
            {
                if (prop2 == 1)
                    prop2 = 0;
                defValue = 2;
            }
        }

        /// <summary>
        /// Selectors 1 to 9 copy the matching setting set into the spec. Any other value leaves the
        /// spec's value at 0, which makes the examination methods switch the spec off.
        /// </summary>
        private void SetSoldierPro(int upDown, SoldierSpec setup)
        {
            switch (upDown)
            {
                case 1:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef1, _data.BrickName1, _data.BrickClass1, _data.DefValue1, _data.MortarMinWidth1);
                    break;
                case 2:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef2, _data.BrickName2, _data.BrickClass2, _data.DefValue2, _data.MortarMinWidth2);
                    break;
                case 3:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef3, _data.BrickName3, _data.BrickClass3, _data.DefValue3, _data.MortarMinWidth3);
                    break;
                case 4:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef4, _data.BrickName4, _data.BrickClass4, _data.DefValue4, _data.MortarMinWidth4);
                    break;
                case 5:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef5, _data.BrickName5, _data.BrickClass5, _data.DefValue5, _data.MortarMinWidth5);
                    break;
                case 6:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef6, _data.BrickName6, _data.BrickClass6, _data.DefValue6, _data.MortarMinWidth6);
                    break;
                case 7:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef7, _data.BrickName7, _data.BrickClass7, _data.DefValue7, _data.MortarMinWidth7);
                    break;
                case 8:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef8, _data.BrickName8, _data.BrickClass8, _data.DefValue8, _data.MortarMinWidth8);
                    break;
                case 9:
                    setup.Configure((Layout.SoldierDefinition)_data.SoldierDef9, _data.BrickName9, _data.BrickClass9, _data.DefValue9, _data.MortarMinWidth9);
                    break;
            }
        }

        /// <summary>
        /// Returns the upper or lower brick and mortar sizes and material by side. A blank class, a
        /// DEF minimum gap and an empty name on the spec are filled from the same side's settings.
        /// These writes stay on the shared spec, so later openings reusing it keep them even when
        /// their side differs.
        /// </summary>
        private void GetSoldierPrO(SoldierPlacement.PlacementSide side, SoldierSpec setup,
            out double brickHeight, out double brickWidth, out double brickLength,
            out double mortarHeight, out double mortarWidth, out string material)
        {
            // setup vysoky - pro horni / UpperHeight / MortarHeight1 / MortarWidth1
            if (side == SoldierPlacement.PlacementSide.Upper)
            {
                brickHeight = _data.UpperHeight;
                brickWidth = _data.UpperWidth;
                brickLength = _data.UpperLength;
                mortarHeight = _data.MortarHeight1;
                mortarWidth = _data.MortarWidth1;
                material = _data.UpperMaterial;
                if (String.IsNullOrWhiteSpace(setup.BrickClass))
                    setup.BrickClass = _data.UpperClass;
                if (Compare.EQ(setup.MortarMinWidth, Constants.DEF))
                {
                    setup.MortarMinWidth = mortarWidth;
                }
                if (String.IsNullOrEmpty(setup.BrickName))
                    setup.BrickName = _data.BrickNameTop;
            }
            else  // setup vysoky - pro spodni / BottomHeight / MortarHeight2 / MortarWidth2
            {
                brickHeight = _data.BottomHeight;
                brickWidth = _data.BottomWidth;
                brickLength = _data.BottomLength;
                mortarHeight = _data.MortarHeight2;
                mortarWidth = _data.MortarWidth2;
                material = _data.BottomMaterial;
                if (String.IsNullOrWhiteSpace(setup.BrickClass))
                    setup.BrickClass = _data.BottomClass;
                if (Compare.EQ(setup.MortarMinWidth, Constants.DEF))
                {
                    setup.MortarMinWidth = mortarWidth;
                }
                if (String.IsNullOrEmpty(setup.BrickName))
                    setup.BrickName = _data.BrickNameBottom;
            }
        }

        #endregion

        /// <summary>
        /// Settings for one band: the pattern mode, how DefaultValue is read (COURSES treats it as
        /// a course count, other definitions as a band height), the brick name and class, and the
        /// minimum gap between columns.
        /// </summary>
        private class SoldierSpec
        {
            public SoldierSpec(Layout.BondPattern mode, Layout.SoldierDefinition definition, string brickName, string brickClass,
                double defaultValue, double mortarMinWidth)
            {
                Mode = mode;
                Definition = definition;
                BrickName = brickName;
                BrickClass = brickClass;
                DefaultValue = defaultValue;
                MortarMinWidth = mortarMinWidth;
            }

            public SoldierSpec(Layout.BondPattern mode)
            {
                Mode = mode;
            }

            public Layout.BondPattern Mode { get; set; }

            public Layout.SoldierDefinition Definition { get; private set; }

            public string BrickName { get; set; }

            public string BrickClass { get; set; }

            public double DefaultValue { get; private set; }

            public double MortarMinWidth { get; set; }

            public void Configure(Layout.SoldierDefinition definition, string brickName, string brickClass, double defaultValue,
                double mortarMinWidth)
            {
                Definition = definition;
                BrickName = brickName;
                BrickClass = brickClass;
                DefaultValue = defaultValue;
                MortarMinWidth = mortarMinWidth;
            }

            /// <summary>
            /// Swaps each alternating mode with its partner; modes not listed stay as they are.
            /// </summary>
            public void ToggleMode()
            {
                switch (Mode)
                {
                    case Layout.BondPattern.RECTANGLE90:
                        Mode = Layout.BondPattern.RECTANGLE90270;
                        break;
                    case Layout.BondPattern.RECTANGLE270:
                        Mode = Layout.BondPattern.RECTANGLE27090;
                        break;
                    case Layout.BondPattern.RECTANGLE90270:
                        Mode = Layout.BondPattern.RECTANGLE90;
                        break;
                    case Layout.BondPattern.RECTANGLE27090:
                        Mode = Layout.BondPattern.RECTANGLE270;
                        break;
                }
            }
        }

        /// <summary>
        /// One band: the opening corners it starts from, four band corners whose first and last
        /// form the upper edge, the brick side and the band height. A placement made for a disabled
        /// spec keeps null corners, an empty point list and a zero Offset.
        /// </summary>
        private class SoldierPlacement
        {
            public SoldierPlacement()
            {
                Points = new List<TSG.Point>();
            }

            public List<TSG.Point> Points { get; set; }

            public TSG.Point StartPoint { get; set; }

            public TSG.Point EndPoint { get; set; }

            public PlacementSide Side { get; set; }

            public double Offset { get; set; }

            /// <summary>
            /// Upper is 0, so a placement whose side is never set counts as Upper.
            /// </summary>
            public enum PlacementSide
            {
                Upper = 0,
                Lower = 1,
            }
        }
    }
}
