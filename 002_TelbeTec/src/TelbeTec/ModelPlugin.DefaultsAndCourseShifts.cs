/*
 * Fills unset plugin inputs with defaults and moves brick-course start and end points up or down
 * so that they line up with the course grid. ApplyDefaults writes fallback values back into
 * structuresData, parses the four opening strings into offset lists, and sets wallSide,
 * brickDirection, referencePoint and endPoint. The course helpers share one method: they measure a
 * point's height above a base height and reduce it modulo the course pitch (brick height plus
 * mortar width). The remainder tells whether the point sits at a course start, inside a brick or
 * inside a joint, and pointStart and pointEnd are moved to match. The helpers read
 * structuresData.TypeDistance, CornerTypeBrick and wallLimits, so they rely on ApplyDefaults
 * having already replaced unset values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Point = Tekla.Structures.Geometry3d.Point;
using pelnovel;
using ModelObject = Tekla.Structures.Model.ModelObject;
using Part = Tekla.Structures.Model.Part;
using System.Windows.Forms;
using Tekla.Structures.Datatype;

namespace TelbeTec
{
    public partial class ModelPlugin : PluginBase
    {
        /// <summary>
        /// Resolves every unset input field in place, so later code reads real numbers. The order
        /// matters because some fallbacks copy fields resolved earlier. The corner-width
        /// subtractions change stored lengths, so each call subtracts from the already reduced
        /// value again.
        /// </summary>
        private void ApplyDefaults()
        {
            // Each check of this kind replaces a field still equal to Constants.DEF with a fixed
            // fallback. Values the user entered are kept.
            if (structuresData.TypeDistance.EQ(Constants.DEF))
                structuresData.TypeDistance = 0;
            if (structuresData.CornerTypeBrick.EQ(Constants.DEF))
                structuresData.CornerTypeBrick = 0;
            if (structuresData.BrickPosition.EQ(Constants.DEF))
                structuresData.BrickPosition = 0;
            if (structuresData.BrickType1.EQ(Constants.DEF))
                structuresData.BrickType1 = 1;
            // BrickType2 depends on TypeDistance, which is resolved above. It becomes 0 when
            // TypeDistance passes ZR and 1 otherwise.
            if (structuresData.BrickType2.EQ(Constants.DEF))
            {
                if (structuresData.TypeDistance.ZR())
                    structuresData.BrickType2 = 0;
                else
                    structuresData.BrickType2 = 1;
            }
            // brickDirection is 1 only for BrickPosition 0 and -1 for any other value, including
            // values other than 1.
            wallSide = structuresData.BrickPosition;
            brickDirection = structuresData.BrickPosition == 0 ? 1 : -1;
            if (structuresData.UpperLength.EQ(Constants.DEF))
                structuresData.UpperLength = 100;
            if (structuresData.UpperWidth.EQ(Constants.DEF))
                structuresData.UpperWidth = 10;
            if (structuresData.UpperHeight.EQ(Constants.DEF))
                structuresData.UpperHeight = 10;
            // The first part length falls back to the brick length resolved just above, so an
            // unset UpperLength gives 100 here too. A zero part length is also treated as unset.
            if ((structuresData.BrickPartLength1.EQ(Constants.DEF)) || (structuresData.BrickPartLength1.ZR()))
                structuresData.BrickPartLength1 = structuresData.UpperLength;
            if (structuresData.MortarWidth1.EQ(Constants.DEF))
                structuresData.MortarWidth1 = 10;
            if (structuresData.MortarHeight1.EQ(Constants.DEF))
                structuresData.MortarHeight1 = 10;
            // Only an exactly empty material is replaced. A null or whitespace-only material keeps
            // its value, while the class below is also replaced when it is null or whitespace.
            if (structuresData.UpperMaterial == string.Empty)
                structuresData.UpperMaterial = "IDEM";
            if (string.IsNullOrWhiteSpace(structuresData.UpperClass))
                structuresData.UpperClass = "3";
            // A zero right part is turned into Constants.DEF, so the right-corner subtraction
            // further down, which skips DEF, also skips a zero entry.
            if (structuresData.RightTopPart.ZR())
                structuresData.RightTopPart = Constants.DEF;
            if (structuresData.BottomLength.EQ(Constants.DEF))
                structuresData.BottomLength = 100;
            if (structuresData.BottomWidth.EQ(Constants.DEF))
                structuresData.BottomWidth = 10;
            if (structuresData.BottomHeight.EQ(Constants.DEF))
                structuresData.BottomHeight = 10;
            // Same fallback as the upper part length, taken from the bottom brick length.
            if ((structuresData.BrickPartLength2.EQ(Constants.DEF)) || (structuresData.BrickPartLength2.ZR()))
                structuresData.BrickPartLength2 = structuresData.BottomLength;
            if (structuresData.MortarWidth2.EQ(Constants.DEF))
                structuresData.MortarWidth2 = 10;
            if (structuresData.MortarHeight2.EQ(Constants.DEF))
                structuresData.MortarHeight2 = 10;
            if (structuresData.BottomMaterial == string.Empty)
                structuresData.BottomMaterial = "IDEM";
            if (string.IsNullOrWhiteSpace(structuresData.BottomClass))
                structuresData.BottomClass = "3";
            if (structuresData.RightBottPart.ZR())
                structuresData.RightBottPart = Constants.DEF;
            if (structuresData.ShorterFirst.EQ(Constants.DEF))
                structuresData.ShorterFirst = 0;
            if (structuresData.ShorterLast.EQ(Constants.DEF))
                structuresData.ShorterLast = 0;
            if (structuresData.BrickThick.EQ(Constants.DEF))
                structuresData.BrickThick = 0;
            if (structuresData.OffsetWallLeft.EQ(Constants.DEF))
                structuresData.OffsetWallLeft = 0;
            if (structuresData.OffsetWallRight.EQ(Constants.DEF))
                structuresData.OffsetWallRight = 0;
            if (structuresData.BrickThick.EQ(Constants.DEF))
                structuresData.BrickThick = 0;
            if (structuresData.BrickThick.EQ(Constants.DEF))
                structuresData.BrickThick = 0;
            if (structuresData.ShorterFirst.EQ(Constants.DEF))
                structuresData.ShorterFirst = 0;
            if (structuresData.ShorterLast.EQ(Constants.DEF))
                structuresData.ShorterLast = 0;
            if (structuresData.BrickThick.EQ(Constants.DEF))
                structuresData.BrickThick = 0;
            if (structuresData.BrickThick.EQ(Constants.DEF))
                structuresData.BrickThick = 0;
            if (structuresData.MortarHeight1.EQ(Constants.DEF))
                structuresData.MortarHeight1 = 0;
            if (structuresData.MortarWidth1.EQ(Constants.DEF))
                structuresData.MortarWidth1 = 0;
            if (structuresData.ScanCombo.EQ(Constants.DEF))
                structuresData.ScanCombo = 0;
            if (structuresData.ScanPosition.EQ(Constants.DEF))
                structuresData.ScanPosition = 10;
            if (structuresData.KindOfSurface.EQ(Constants.DEF))
                structuresData.KindOfSurface = 0;
            if (structuresData.CutOutBricks.EQ(Constants.DEF))
                structuresData.CutOutBricks = 0;
            if (structuresData.OutSecVerMALeft.EQ(Constants.DEF))
                structuresData.OutSecVerMALeft = 0;
            if (structuresData.OutSecHorMTTop.EQ(Constants.DEF))
                structuresData.OutSecHorMTTop = 0;
            if (structuresData.OutVerMALeft.EQ(Constants.DEF))
                structuresData.OutVerMALeft = 0;
            if (structuresData.OutInclinedLine.EQ(Constants.DEF))
                structuresData.OutInclinedLine = 0;
            if (structuresData.OutHorMTTop.EQ(Constants.DEF))
                structuresData.OutHorMTTop = 0;
            if (structuresData.OutVerMARight.EQ(Constants.DEF))
                structuresData.OutVerMARight = 0;
            if (structuresData.OutSecHorMTBottom.EQ(Constants.DEF))
                structuresData.OutSecHorMTBottom = 0;
            if (structuresData.OutHorMTBottom.EQ(Constants.DEF))
                structuresData.OutHorMTBottom = 0;
            if (structuresData.OutSecVerMARight.EQ(Constants.DEF))
                structuresData.OutSecVerMARight = 0;
            if (structuresData.OFF7.EQ(Constants.DEF))
                structuresData.OFF7 = 0;
            if (structuresData.OFF8.EQ(Constants.DEF))
                structuresData.OFF8 = 0;
            if (structuresData.OFF9.EQ(Constants.DEF))
                structuresData.OFF9 = 0;
            if (structuresData.OFF10.EQ(Constants.DEF))
                structuresData.OFF10 = 0;
            //Inputs, openings
            ZPositiveOffsets = ParseOpeningList(structuresData.HorOpAtBottomString);
            // Bottom openings go to ZPositiveOffsets, top openings to ZNegativeOffsets, left to
            // XNegativeOffsets and right to XPositiveOffsets. An empty string yields the single
            // offset 0.
            ZNegativeOffsets = ParseOpeningList(structuresData.HorOpAtTopString);
            XNegativeOffsets = ParseOpeningList(structuresData.VerOpAtLeftString);
            XPositiveOffsets = ParseOpeningList(structuresData.VerOpAtRightString);
            if (structuresData.InclinedLineInOp.EQ(Constants.DEF))
                structuresData.InclinedLineInOp = 0;
            //Corner stuffs
            if (structuresData.CoTopRFiMainLen.EQ(Constants.DEF))
                structuresData.CoTopRFiMainLen = 195;
            // Corner brick sizes default to fixed numbers: part lengths 95, brick lengths 195 and
            // totals 300. The bottom corner groups follow the same pattern as the top ones.
            if (structuresData.CoTopRSeMaPartLen.EQ(Constants.DEF))
                structuresData.CoTopRSeMaPartLen = 95;
            if (structuresData.CoTopRFiBrPartLen.EQ(Constants.DEF))
                structuresData.CoTopRFiBrPartLen = 95;
            if (structuresData.CoTopRSecBriLen.EQ(Constants.DEF))
                structuresData.CoTopRSecBriLen = 195;
            if (structuresData.CoTopRTotalLen.EQ(Constants.DEF))
                structuresData.CoTopRTotalLen = 300;

            if (structuresData.CoTopLFirBrPaLen.EQ(Constants.DEF))
                structuresData.CoTopLFirBrPaLen = 95;
            if (structuresData.CoTopLSeBrickLen.EQ(Constants.DEF))
                structuresData.CoTopLSeBrickLen = 195;
            if (structuresData.CoTopLTotLen.EQ(Constants.DEF))
                structuresData.CoTopLTotLen = 300;

            if (structuresData.CoBotRFiBrPartLen.EQ(Constants.DEF))
                structuresData.CoBotRFiBrPartLen = 95;
            if (structuresData.CoBotRSecBriLen.EQ(Constants.DEF))
                structuresData.CoBotRSecBriLen = 195;
            if (structuresData.CoBotRTotalLen.EQ(Constants.DEF))
                structuresData.CoBotRTotalLen = 300;

            if (structuresData.CoBotLFirBrPaLen.EQ(Constants.DEF))
                structuresData.CoBotLFirBrPaLen = 95;
            if (structuresData.CoBotLSeBrickLen.EQ(Constants.DEF))
                structuresData.CoBotLSeBrickLen = 195;
            if (structuresData.CoBotLTotLen.EQ(Constants.DEF))
                structuresData.CoBotLTotLen = 300;

            //CornerBreak width and opening stuffs
            if (structuresData.CoTopLWidth.EQ(Constants.DEF) || structuresData.CoTopLWidth.LE(0))
            {
                // An unset or LE(0)-rejected left corner width borrows the right width when that
                // one is usable; otherwise it takes the course width. For example, left unset and
                // right 12 gives left 12.
                if (structuresData.CoTopRWidth.NE(Constants.DEF) && structuresData.CoTopRWidth.GT(0))
                    structuresData.CoTopLWidth = structuresData.CoTopRWidth;
                else
                    structuresData.CoTopLWidth = structuresData.UpperWidth;
            }
            // This runs after the left width is resolved, so with both unset the left takes
            // UpperWidth and the right then copies it.
            if (structuresData.CoTopRWidth.EQ(Constants.DEF) || structuresData.CoTopRWidth.LE(0))
            {
                if (structuresData.CoTopLWidth.NE(Constants.DEF) && structuresData.CoTopLWidth.GT(0))
                    structuresData.CoTopRWidth = structuresData.CoTopLWidth;
                else
                    structuresData.CoTopRWidth = structuresData.UpperWidth;
            }
            if (structuresData.CoBotLWidth.EQ(Constants.DEF) || structuresData.CoBotLWidth.LE(0))
            {
                if (structuresData.CoBotRWidth.NE(Constants.DEF) && structuresData.CoBotRWidth.GT(0))
                    structuresData.CoBotLWidth = structuresData.CoBotRWidth;
                else
                    structuresData.CoBotLWidth = structuresData.BottomWidth;
            }
            if (structuresData.CoBotRWidth.EQ(Constants.DEF) || structuresData.CoBotRWidth.LE(0))
            {
                if (structuresData.CoBotLWidth.NE(Constants.DEF) && structuresData.CoBotLWidth.GT(0))
                    structuresData.CoBotRWidth = structuresData.CoBotLWidth;
                else
                    structuresData.CoBotRWidth = structuresData.BottomWidth;
            }

            // With a left corner enabled, the corner width is taken out of the first brick part.
            // For example, UpperLength 100 and width 10 leave 90.
            if (structuresData.LeftTopCoComBox == 1)
                structuresData.BrickPartLength1 -= structuresData.CoTopLWidth;
            if (structuresData.LeftBotCoComBox == 1)
                structuresData.BrickPartLength2 -= structuresData.CoBotLWidth;

            // Right parts are reduced only when they hold a value; DEF, including a zero converted
            // above, stays DEF.
            if (structuresData.RiTopCoComBox.EQ(1) && structuresData.RightTopPart.NE(Constants.DEF))
                structuresData.RightTopPart -= structuresData.CoTopRWidth;
            if (structuresData.RiBotCoComBox.EQ(1) && structuresData.RightBottPart.NE(Constants.DEF))
                structuresData.RightBottPart -= structuresData.CoBotRWidth;

            /* T O T A L S U R F A C E D A T A... */

            if (structuresData.TopSurfaceTrName.EQ(Constants.DEF))
                structuresData.TopSurfaceTrName = 0;
            if (structuresData.BotSurfaceTrName.EQ(Constants.DEF))
                structuresData.BotSurfaceTrName = 0;
            if (structuresData.CalcSurfCombo1.EQ(Constants.DEF))
                structuresData.CalcSurfCombo1 = 0;
            if (structuresData.CalcSurfCombo2.EQ(Constants.DEF))
                structuresData.CalcSurfCombo2 = 0;
            if (structuresData.DepthOffset.EQ(Constants.DEF))
                structuresData.DepthOffset = 0;
            if (structuresData.RotationAngle.EQ(Constants.DEF))
                structuresData.RotationAngle = 0;
            // A negative advanced type is clamped to 0 before it can be copied into BrickType1.
            if (structuresData.BrickType1Advanced < 0)
                structuresData.BrickType1Advanced = 0;
            // For surface kinds 3 and 4, the advanced selection overrides BrickType1 unless it is
            // one of 4 to 7, which leave BrickType1 unchanged.
            if (structuresData.KindOfSurface == 3 || structuresData.KindOfSurface == 4)
            {
                if (structuresData.BrickType1Advanced != 4 && structuresData.BrickType1Advanced != 5 && structuresData.BrickType1Advanced != 6 && structuresData.BrickType1Advanced != 7)
                {
                    structuresData.BrickType1 = structuresData.BrickType1Advanced;
                }
            }
            // Lengths A and F default to half a brick and B to E to a full brick. For example,
            // UpperLength 100 gives 50, 100, 100, 100, 100, 50.
            if (structuresData.BrickUpperLengthA.EQ(Constants.DEF))
                structuresData.BrickUpperLengthA = structuresData.UpperLength / 2;
            if (structuresData.BrickUpperLengthB.EQ(Constants.DEF))
                structuresData.BrickUpperLengthB = structuresData.UpperLength;
            if (structuresData.BrickUpperLengthC.EQ(Constants.DEF))
                structuresData.BrickUpperLengthC = structuresData.UpperLength;
            if (structuresData.BrickUpperLengthD.EQ(Constants.DEF))
                structuresData.BrickUpperLengthD = structuresData.UpperLength;
            if (structuresData.BrickUpperLengthE.EQ(Constants.DEF))
                structuresData.BrickUpperLengthE = structuresData.UpperLength;
            if (structuresData.BrickUpperLengthF.EQ(Constants.DEF))
                structuresData.BrickUpperLengthF = structuresData.UpperLength / 2;

            //BASE POINT
            if (IsDefaultValue(structuresData.PatternOriginPoint))
                structuresData.PatternOriginPoint = 0;
            // Coordinates are resolved before referencePoint is built, so the point is made from
            // the final values.
            if (IsDefaultValue(structuresData.ReferencePointX))
                structuresData.ReferencePointX = 0;
            if (IsDefaultValue(structuresData.ReferencePointY))
                structuresData.ReferencePointY = 0;
            if (IsDefaultValue(structuresData.ReferencePointZ))
                structuresData.ReferencePointZ = 0;
            referencePoint = new Point(structuresData.ReferencePointX, structuresData.ReferencePointY, structuresData.ReferencePointZ);
            //Second origin point
            if (IsDefaultValue(structuresData.ReferencePointXSecond))
                structuresData.ReferencePointXSecond = 0;
            if (IsDefaultValue(structuresData.ReferencePointYSecond))
                structuresData.ReferencePointYSecond = 0;
            if (IsDefaultValue(structuresData.ReferencePointZSecond))
                structuresData.ReferencePointZSecond = 0;
            // The second origin point is built the same way, from the three second coordinates.
            endPoint = new Point(structuresData.ReferencePointXSecond, structuresData.ReferencePointYSecond, structuresData.ReferencePointZSecond);
            if (IsDefaultValue(structuresData.AdjustMortarTop))
                structuresData.AdjustMortarTop = 0;
        }

        /// <summary>
        /// Turns a list of numbers typed into a string into doubles. An empty string returns a list
        /// with the one value 0, so callers always get at least one entry.
        /// </summary>
        internal static List<double> ParseOpeningList(string input)
        {
            var listToReturn = new List<double>();

            // Reading Length requires a non-null input; a null string throws here.
            var length = input.Length;

            if (length > 0)
            {
                // Decimal commas are turned into points before parsing, so "1,5" is read as "1.5".
                // This also means a comma cannot act as the list separator.
                input = input.Replace(',', '.');
                Input.ParseFloatList(input, ref listToReturn);
            }
            else
            {
                // The single 0 stands for "no opening offset", so code iterating the list still
                // runs once.
                listToReturn.Add(0);
            }

            return listToReturn;
        }

        /// <summary>
        /// Builds a 100-long beam along Y with a PL50*50 profile and a fixed class, inserts it into
        /// the model and deletes it again. When both calls succeed, the model ends unchanged. The
        /// results of Insert and Delete are not checked.
        /// </summary>
        private void TestProfileOnBeam()
        {
            var nonrealBeam = new Beam(new Point(0, 0, 0), new Point(0, 100, 0));

            var inputProfile = nonrealBeam.Profile;
            const string inputClassName = "anything";

            inputProfile.ProfileString = "PL50*50";
            nonrealBeam.Class = inputClassName;

            nonrealBeam.Insert();
            nonrealBeam.Delete();
        }

        /// <summary>
        /// Moves a row up by one course. When the row starts at the bottom point, the shift is
        /// first aligned to the course grid measured from bottomHeight. bottomPoint is changed
        /// through its reference, so the caller sees the new Z as well.
        /// </summary>
        private void ShiftRowByMortar(Point bottomPoint,
            ref Point pointStart, ref Point pointEnd, double upperHeight,
            double mortarWidth, double bottomHeight)
        {
            var height = upperHeight;

            // Grid alignment happens only when the row start is level with the bottom point;
            // otherwise the row moves by a full course.
            if (bottomPoint.Z.EQ(pointStart.Z))
            {
                var helpZstart = Math.Abs(Math.Abs(bottomHeight - Math.Round(bottomPoint.Z, 5)));

                // With TypeDistance set, the grid starts one mortar joint higher, so that joint is
                // removed from the measured height.
                if (structuresData.TypeDistance.GT(0))
                    helpZstart -= mortarWidth;

                // The remainder is the position inside one course. For example, with brick 65 and
                // mortar 10 the pitch is 75, and a height of 30 gives remainder 30.
                var helpBrickPart = helpZstart % (upperHeight + mortarWidth);

                // A remainder equal to the brick height means the point is at the top of a brick,
                // so the row first moves past the joint.
                if (helpBrickPart.EQ(upperHeight))
                {
                    pointStart.Z += mortarWidth;
                    pointEnd.Z += mortarWidth;
                }
                else if (helpBrickPart.GT(upperHeight))
                {
                    // Inside a joint, the row moves up by the rest of the joint. For example, a
                    // remainder of 70 moves it by 5.
                    var value = upperHeight + mortarWidth - helpBrickPart;
                    pointStart.Z += value;
                    pointEnd.Z += value;
                }
                else if (helpBrickPart.GT(0))
                {
                    // Inside a brick, only the part above the point is added. For example, a
                    // remainder of 30 leaves a height of 35.
                    height = upperHeight - helpBrickPart;
                }
            }

            // With height 35 and mortar 10, all three points rise by 45, so a start at 30 reaches
            // 75, the next course start.
            bottomPoint.Z += height + mortarWidth;
            pointStart.Z += height + mortarWidth;
            pointEnd.Z += height + mortarWidth;
        }

        /// <summary>
        /// Steps a corner course by one layer, up for CornerTypeBrick 0 and down otherwise.
        /// lastSurface carries the height of the last layer to the caller and is shortened when the
        /// course would pass the wall's maximum height.
        /// </summary>
        private void ShiftCornerCourse(Point bottomPoint, ref Point pointStart, ref Point pointEnd,
            Part part, bool isFirstQuery, double upperHeight, double brickLength, double mortarWidth,
            double bottomHeight, ref double lastSurface, double massLast, bool calcEveryIter, double baseHeight)
        {
            // A zero lastSurface means no layer has been measured yet, so a full brick height is
            // used.
            if (lastSurface.ZR())
                lastSurface = upperHeight;

            if (bottomPoint.Z.EQ(pointStart.Z))
            {
                // The height is measured from baseHeight, not bottomHeight. With TypeDistance set,
                // one joint is removed, as in the other helpers.
                var helpSurface = Math.Abs(Math.Abs(baseHeight - Math.Round(bottomPoint.Z, 5)));

                if (structuresData.TypeDistance.GT(0))
                    helpSurface -= mortarWidth;

                var lastSurfaceHelp = helpSurface % (upperHeight + mortarWidth);

                // These grid moves add to the unconditional one-layer step at the end of the
                // method.
                if (lastSurfaceHelp.EQ(lastSurface))
                {
                    if (structuresData.CornerTypeBrick == 0)
                    {
                        pointStart.Z += lastSurface + mortarWidth;
                        pointEnd.Z += lastSurface + mortarWidth;
                    }
                }
                else if (lastSurfaceHelp.GT(lastSurface))
                {
                    // For type 0 the course moves up past the rest of the joint plus a layer. For
                    // other types it moves down by the depth into the joint, onto the brick top
                    // below.
                    if (structuresData.CornerTypeBrick == 0)
                    {
                        var lastSurfaceFirstSide = mortarWidth + lastSurface - lastSurfaceHelp;
                        pointStart.Z += lastSurface + lastSurfaceFirstSide;
                        pointEnd.Z += lastSurface + lastSurfaceFirstSide;
                    }
                    else
                    {
                        var lastSurfaceFirstSide = lastSurfaceHelp - lastSurface;
                        pointStart.Z -= lastSurfaceFirstSide;
                        pointEnd.Z -= lastSurfaceFirstSide;
                    }
                }
                else if (lastSurfaceHelp.GT(0))
                {
                    // Inside a brick, the course moves up by the part of the layer above the
                    // point.
                    var lastSurfaceSecondSide = lastSurface - lastSurfaceHelp;
                    pointStart.Z += lastSurfaceSecondSide;
                    pointEnd.Z += lastSurfaceSecondSide;
                }
                else if (lastSurfaceHelp.ZR())
                {
                    // At an exact course start, type 0 moves up one layer and other types move
                    // down one joint.
                    if (structuresData.CornerTypeBrick == 0)
                    {
                        pointStart.Z += lastSurface;
                        pointEnd.Z += lastSurface;
                    }
                    else
                    {
                        pointStart.Z -= mortarWidth;
                        pointEnd.Z -= mortarWidth;
                    }
                }
            }

            // Downward corner courses return before the top-limit check, which only matters when
            // moving up.
            if (structuresData.CornerTypeBrick == 1)
            {
                pointStart.Z -= mortarWidth + lastSurface;
                pointEnd.Z -= mortarWidth + lastSurface;
                return;
            }

            pointStart.Z += mortarWidth + lastSurface;
            pointEnd.Z += mortarWidth + lastSurface;

            // Above the wall top, the overshoot modulo the layer pitch is taken back and
            // lastSurface shortened by it. For example, with top 200, start 230, mortar 10 and
            // lastSurface 65, the overshoot is 30, the start drops to 200 and lastSurface becomes
            // 35.
            if (pointStart.Z.GT(wallLimits.MaximumHeight))
            {
                var lastFigm = Math.Abs(wallLimits.MaximumHeight - pointStart.Z);
                var lastFigHelp = Math.Round(lastFigm % (mortarWidth + lastSurface), 5);
                if (lastFigHelp.LT(upperHeight) && lastFigHelp.GT(0))
                {
                    pointStart.Z -= lastFigHelp;
                    pointEnd.Z -= lastFigHelp;
                    lastSurface -= lastFigHelp;
                }
            }
        }

        /// <summary>
        /// Places a course start relative to bottomPoint from its height above bottomHeight.
        /// helpHorOpB returns how much of the current brick lies below the point, or a full brick
        /// height when the point is not inside a brick.
        /// </summary>
        private void SetCourseStartHeight(Point bottomPoint,
            ref Point pointStart, ref Point pointEnd, double bottomHeight, bool applyTypeDistance,
            double upperHeight, ref double helpHorOpB, double mortarWidth)
        {
            // The difference is rounded to 5 decimals before the modulo, so floating-point noise
            // does not turn an exact course boundary into a remainder near the pitch.
            var calcThis = Math.Round(Math.Abs(bottomPoint.Z - bottomHeight), 5);

            if (applyTypeDistance && structuresData.TypeDistance.GT(0))
                calcThis -= mortarWidth;

            var result = calcThis % (upperHeight + mortarWidth);

            helpHorOpB = upperHeight;

            // At an exact course start, the start point is set one mortar joint below the bottom
            // point.
            if (result.ZR())
            {
                pointStart.Z = bottomPoint.Z - mortarWidth;
                pointEnd.Z = bottomPoint.Z - mortarWidth;
                return;
            }
            // Inside a joint, the start drops to the brick top below it. For example, brick 65,
            // mortar 10 and distance 70 put the start 5 below.
            if (result.GE(upperHeight))
            {
                var useThisPlz = result - upperHeight;
                pointStart.Z = bottomPoint.Z - useThisPlz;
                pointEnd.Z = bottomPoint.Z - useThisPlz;
                return;
            }
            // Inside a brick, the start stays at the point and helpHorOpB reports the brick part
            // below it. For example, distance 100 gives a remainder of 25.
            if (result.LT(upperHeight))
            {
                pointStart.Z = bottomPoint.Z;
                pointEnd.Z = bottomPoint.Z;
                helpHorOpB = result;
            }
        }

        /// <summary>
        /// Finds the course start with SetCourseStartHeight and then drops one more brick part and
        /// joint, so the points land on the course beneath.
        /// </summary>
        private void ApplyLowerCourseOffset(Point bottomPoint,
            ref Point pointStart, ref Point pointEnd, double bottomHeight, bool applyTypeDistance,
            double upperHeight, double mortarWidth)
        {
            var helpHorOpB = upperHeight;
            SetCourseStartHeight(bottomPoint, ref pointStart, ref pointEnd, bottomHeight, applyTypeDistance,
                upperHeight, ref helpHorOpB, mortarWidth);
            // For example, at distance 100 (brick 65, mortar 10) the start moves 35 below the
            // point, to height 65, the top of the brick below.
            pointStart.Z -= helpHorOpB + mortarWidth;
            pointEnd.Z -= helpHorOpB + mortarWidth;
        }

        /// <summary>
        /// At the wall's minimum height, a start lying a whole number of courses above it is
        /// lowered by one joint. bottomPoint is moved along with the start and end points.
        /// </summary>
        private void AdjustLowestCourse(ref Point bottomPoint, ref Point pointStart, ref Point pointEnd,
            double upperHeight, double mortarWidth)
        {
            var distance = Math.Abs(wallLimits.MinimumHeight - pointStart.Z);

            // Any nonzero remainder leaves all three points untouched.
            if (!(distance % (upperHeight + mortarWidth)).ZR())
                return;

            bottomPoint.Z -= mortarWidth;
            pointStart.Z -= mortarWidth;
            pointEnd.Z -= mortarWidth;
        }

        /// <summary>
        /// Prepares the top course. It aligns the start to the grid from baseHeight like
        /// ShiftRowByMortar, but for a partial brick it records the remaining height in
        /// minRemindLength instead of moving the points.
        /// </summary>
        private void AdjustTopCourse(Point bottomPoint, ref Point pointStart, ref Point pointEnd,
            Part part, bool isFirstQuery, ref bool iterateThisPlease, double upperHeight, double brickLength,
            double mortarWidth, double bottomHeight, ref double minRemindLength, double massLast,
            bool calcEveryIter, double baseHeight)
        {
            // A zero remaining length drops the points one joint and resets the remainder to a
            // full brick.
            if (minRemindLength.ZR())
            {
                pointStart.Z -= mortarWidth;
                pointEnd.Z -= mortarWidth;
                minRemindLength = upperHeight;
            }

            // Reaching the wall's maximum height clears the caller's iteration flag.
            if (bottomPoint.Z.EQ(wallLimits.MaximumHeight))
                iterateThisPlease = false;

            // Grid alignment applies only when the start is level with the bottom point.
            if (!bottomPoint.Z.EQ(pointStart.Z))
                return;

            var calc = Math.Abs(Math.Abs(baseHeight - Math.Round(bottomPoint.Z, 5)));

            if (structuresData.TypeDistance.GT(0))
                calc -= mortarWidth;

            // The same course-pitch remainder as in ShiftRowByMortar decides between the
            // joint-top, inside-joint and inside-brick cases.
            var result = calc % (upperHeight + mortarWidth);

            if (result.EQ(upperHeight))
            {
                pointStart.Z += mortarWidth;
                pointEnd.Z += mortarWidth;
                return;
            }
            if (result.GT(upperHeight))
            {
                var height = upperHeight + mortarWidth - result;
                pointStart.Z += height;
                pointEnd.Z += height;
                return;
            }
            // For example, brick 65 and remainder 40 leave 25 of brick above the point.
            if (result.GT(0))
                minRemindLength = upperHeight - result;
        }
    }
}
