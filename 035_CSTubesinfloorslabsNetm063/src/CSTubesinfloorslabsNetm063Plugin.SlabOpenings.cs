/*
 * Cuts openings in floor slabs where pipes pass through them, and reshapes a pipe's first or last
 * segment so it bends up or down toward a slab face. AssignSlabsToPipes fills each Pipes entry's
 * slabs list, and the other methods read that list starting at slabs[0]. CutPipeThroughSlabs cuts
 * a profile-shaped hole at one pipe end. BuildCutPipe replaces the chosen end segment of
 * pipe.cuttedPipes with a three-point PolyBeam, updates the matching LevelChange, and then hands
 * the new bend to BuildProfileString, which builds a profile text and passes it to
 * CutSlabsWithProfile. All of them share planeBuilder, dataPlugin and model, and each Begin on
 * planeBuilder is paired with an End before the method returns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Datatype;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Input = pelnovel.Input;
using Model = pelnovel.ModelTools;

namespace CS_Tubes_in_floor_slabs_Net_m063
{
    public partial class CSTubesinfloorslabsNetm063Plugin : PluginBase
    {
        /// <summary>
        /// Cuts the slab that the chosen end of the pipe passes through, using a beam of the given
        /// profile as the cutter. Only CutMode.Start and CutMode.End select a segment; any other
        /// mode leaves cuttedPipe as an unsaved new Beam.
        /// </summary>
        private void CutPipeThroughSlabs(string profile, double length, Tekla.Structures.Geometry3d.Point point, Pipes pipe,
            CutMode end, double chamferRadius)
        {
            // The caller's point is saved here because the parameter is reused below for the pipe
            // end and then for the cutter start.
            Tekla.Structures.Geometry3d.Point savedPoint = new Tekla.Structures.Geometry3d.Point(point);
            Tekla.Structures.Geometry3d.Point lowerPoint = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point upperPoint = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Model.Beam cuttedPipe = new Tekla.Structures.Model.Beam();
            if (end == CutMode.Start)
            {
                // Start mode works on the first cut segment; with pipe.reverse the pipe runs the
                // other way, so its start is that segment's EndPoint.
                cuttedPipe = pipe.cuttedPipes[0] as Tekla.Structures.Model.Beam;
                cuttedPipe.Select();
                if (pipe.reverse)
                {
                    point = cuttedPipe.EndPoint;
                }
                else
                {
                    point = cuttedPipe.StartPoint;
                }
            }
            else if (end == CutMode.End)
            {
                // End mode mirrors Start: it takes the last segment, and with pipe.reverse that
                // segment's StartPoint is the pipe end.
                cuttedPipe = pipe.cuttedPipes[pipe.cuttedPipes.Count - 1] as Tekla.Structures.Model.Beam;
                cuttedPipe.Select();
                if (pipe.reverse)
                {
                    point = cuttedPipe.StartPoint;
                }
                else
                {
                    point = cuttedPipe.EndPoint;
                }
            }

            // The plane is opened at the pipe end, with the segment direction as its first axis;
            // the second axis is that direction rotated a quarter turn about Z, keeping the
            // original Z component.
            Tekla.Structures.Geometry3d.Vector direction =
                new Tekla.Structures.Geometry3d.Vector(cuttedPipe.EndPoint - cuttedPipe.StartPoint);
            planeBuilder.Begin(point, direction,
                new Tekla.Structures.Geometry3d.Vector(-direction.Y, direction.X,
                    direction.Z));
            // After Begin, the cutter starts at the zero point of the coordinates then in force.
            point = new Tekla.Structures.Geometry3d.Point();
            cuttedPipe.Select();
            if (end == CutMode.Start)
            {
                if (pipe.reverse)
                {
                    lowerPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.EndPoint.X, cuttedPipe.EndPoint.Y, cuttedPipe.EndPoint.Z - 3000.0);
                    upperPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.EndPoint.X, cuttedPipe.EndPoint.Y, cuttedPipe.EndPoint.Z + 3000.0);
                }
                else
                {
                    lowerPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.StartPoint.X, cuttedPipe.StartPoint.Y, cuttedPipe.EndPoint.Z - 3000.0);
                    upperPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.StartPoint.X, cuttedPipe.StartPoint.Y, cuttedPipe.EndPoint.Z + 3000.0);
                }
            }
            else if (end == CutMode.End)
            {
                if (pipe.reverse)
                {
                    lowerPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.StartPoint.X, cuttedPipe.StartPoint.Y, cuttedPipe.EndPoint.Z - 3000.0);
                    upperPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.StartPoint.X, cuttedPipe.StartPoint.Y, cuttedPipe.EndPoint.Z + 3000.0);
                    // Negating length makes End cuts run the opposite way along X from Start cuts.
                    // With length 200 and no reverse, Start ends the cutter at X 200 and End at X
                    // -200; with reverse, the X - length below flips both.
                    length = -1.0 * length;
                }
                else
                {
                    lowerPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.EndPoint.X, cuttedPipe.EndPoint.Y, cuttedPipe.EndPoint.Z - 3000.0);
                    upperPoint = new Tekla.Structures.Geometry3d.Point(cuttedPipe.EndPoint.X, cuttedPipe.EndPoint.Y, cuttedPipe.EndPoint.Z + 3000.0);
                    length = -1.0 * length;
                }
            }

            Tekla.Structures.Model.Part slab =
                pipe.slabs[0] as Tekla.Structures.Model.Part;
            slab.Select();
            ArrayList intersections = new ArrayList();
            // Only the first slab whose solid the vertical line crosses at exactly two points is
            // cut, and the break stops the search there. If no slab matches, nothing is cut.
            for (int i = 0; i < pipe.slabs.Count; i++)
            {
                slab = pipe.slabs[i] as Tekla.Structures.Model.Part;
                slab.Select();
                Tekla.Structures.Model.Solid solid = slab.GetSolid();
                intersections = solid.Intersect(lowerPoint, upperPoint);
                if (intersections.Count == 2)
                {
                    Tekla.Structures.Model.Beam cutter =
                        new Tekla.Structures.Model.Beam();
                    if (pipe.reverse)
                    {
                        cutter.StartPoint = point;
                        cutter.EndPoint = new Tekla.Structures.Geometry3d.Point(point.X - length,
                            point.Y, point.Z);
                    }
                    else
                    {
                        cutter.StartPoint = point;
                        cutter.EndPoint = new Tekla.Structures.Geometry3d.Point(point.X + length,
                            point.Y, point.Z);
                    }

                    cutter.Profile.ProfileString = profile;
                    // The MIDDLE plane and depth settings center the profile on the cutter's axis,
                    // so the hole is symmetric about the pipe end line.
                    cutter.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                    cutter.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                    Model.PartCut(slab, cutter);
                    break;
                }
            }

            // The plane opened above is closed before removing the segment from planeBuilder.
            planeBuilder.End();
            planeBuilder.RemoveModelObjects(cuttedPipe);
            point = new Tekla.Structures.Geometry3d.Point(savedPoint);
        }

        /// <summary>
        /// Replaces the first (Start) or last (End) segment of pipe.cuttedPipes with a PolyBeam
        /// that bends from the pipe end to a point offset from the top or bottom face of the pipe's
        /// first slab. It then cuts the slab for that bend. Both pipe.cuttedPipes and levelChanges
        /// must be non-empty for Start or End.
        /// </summary>
        private void BuildCutPipe(ref List<Pipes> pipes, Tekla.Structures.Geometry3d.Point point, double offset, Pipes pipe,
            CutMode side, double chamferRadius, CutMode cornerMode,
            CutMode end, double level, ref ArrayList levelChanges)
        {
            // dataPlugin.resultClass goes through Input.Def with reservedStringThree before it is
            // read. An empty result keeps the class copied from the main pipe.
            Input.Def(ref dataPlugin.resultClass, reservedStringThree);
            string resultClass = dataPlugin.resultClass;
            Tekla.Structures.Model.Beam mainPipe = pipe.pipe;
            Tekla.Structures.Model.Part slab =
                pipe.slabs[0] as Tekla.Structures.Model.Part;
            mainPipe.Select();
            slab.Select();
            // The main pipe, the first slab and the point are registered with planeBuilder before
            // Begin, and they are removed again at the end in the same groups.
            planeBuilder.AddModelObjects(mainPipe);
            planeBuilder.AddModelObjects(slab);
            Tekla.Structures.Geometry3d.Vector direction =
                new Tekla.Structures.Geometry3d.Vector(mainPipe.EndPoint - mainPipe.StartPoint);
            planeBuilder.AddPoints(point);
            // The plane axes drop the Z component of the pipe direction, so the work plane stays
            // horizontal even for a sloped pipe.
            planeBuilder.Begin(mainPipe.GetCoordinateSystem().Origin,
                new Tekla.Structures.Geometry3d.Vector(direction.X, direction.Y, 0.0),
                new Tekla.Structures.Geometry3d.Vector(-direction.Y, direction.X, 0.0));
            // The level parameter is overwritten by the Z of the pipe's outer end on the chosen
            // segment. Any other mode keeps the passed value.
            if (end == CutMode.Start)
            {
                Tekla.Structures.Model.Beam firstPipe = pipe.cuttedPipes[0] as Tekla.Structures.Model.Beam;
                firstPipe.Select();
                if (pipe.reverse)
                {
                    level = firstPipe.EndPoint.Z;
                }
                else
                {
                    level = firstPipe.StartPoint.Z;
                }
            }
            else if (end == CutMode.End)
            {
                Tekla.Structures.Model.Beam lastPipe =
                    pipe.cuttedPipes[pipe.cuttedPipes.Count - 1] as Tekla.Structures.Model.Beam;
                lastPipe.Select();
                if (pipe.reverse)
                {
                    level = lastPipe.StartPoint.Z;
                }
                else
                {
                    level = lastPipe.EndPoint.Z;
                }
            }

            // point.Z is set to this level before point is passed on as basePoint to
            // BuildProfileString.
            point.Z = level;
            mainPipe.Select();
            slab.Select();
            for (int i = 0; i < pipe.cuttedPipes.Count; i++)
            {
                Tekla.Structures.Model.Part cuttedPart =
                    pipe.cuttedPipes[i] as Tekla.Structures.Model.Part;
                cuttedPart.Select();
            }

            Tekla.Structures.Model.Beam endPipe = new Tekla.Structures.Model.Beam();
            if (end == CutMode.Start)
            {
                endPipe = pipe.cuttedPipes[0] as Tekla.Structures.Model.Beam;
            }

            if (end == CutMode.End)
            {
                endPipe = pipe.cuttedPipes[pipe.cuttedPipes.Count - 1] as Tekla.Structures.Model.Beam;
            }

            // The segment's ends are copied before Delete, because the PolyBeam is rebuilt from
            // these coordinates.
            Tekla.Structures.Geometry3d.Point startPoint =
                new Tekla.Structures.Geometry3d.Point(endPipe.StartPoint);
            Tekla.Structures.Geometry3d.Point endPoint =
                new Tekla.Structures.Geometry3d.Point(endPipe.EndPoint);
            endPipe.Delete();
            Tekla.Structures.Model.Solid slabSolid = slab.GetSolid();
            Tekla.Structures.Geometry3d.Point slabPoint = new Tekla.Structures.Geometry3d.Point();
            // Top uses the highest corner of the slab's solid bounding box and Bottom the lowest.
            // Any other side leaves slabPoint at the zero point.
            if (side == CutMode.Top)
            {
                slabPoint = slabSolid.MaximumPoint;
            }
            else if (side == CutMode.Bottom)
            {
                slabPoint = slabSolid.MinimumPoint;
            }

            // The corner sits above or below the pipe's outer end at the slab face plus offset.
            // For example, a slab top at Z 250 with offset 50 puts the corner at Z 300.
            Tekla.Structures.Geometry3d.Point cornerPoint = new Tekla.Structures.Geometry3d.Point();
            if (pipe.reverse)
            {
                if (end == CutMode.Start)
                {
                    cornerPoint = new Tekla.Structures.Geometry3d.Point(endPoint.X, endPoint.Y,
                        slabPoint.Z + offset);
                }
                else if (end == CutMode.End)
                {
                    cornerPoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, startPoint.Y,
                        slabPoint.Z + offset);
                }
            }
            else if (end == CutMode.Start)
            {
                cornerPoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, startPoint.Y,
                    slabPoint.Z + offset);
            }
            else if (end == CutMode.End)
            {
                cornerPoint = new Tekla.Structures.Geometry3d.Point(endPoint.X, endPoint.Y,
                    slabPoint.Z + offset);
            }

            ContourPoint endContour = new ContourPoint(endPoint,
                (Chamfer) null);
            ContourPoint startContour = new ContourPoint(startPoint,
                (Chamfer) null);
            ContourPoint cornerContour = new ContourPoint(cornerPoint,
                (Chamfer) null);
            // In Rounded mode the chamfer goes on whichever point ends up in the middle of the
            // three contour points below, that is, the bend between the segment and the corner.
            // Example: Start without reverse orders corner, start, end, so startContour is
            // rounded.
            if (cornerMode == CutMode.Rounded)
            {
                if (end == CutMode.Start)
                {
                    if (pipe.reverse)
                    {
                        endContour = new ContourPoint(endPoint,
                            new Chamfer(chamferRadius, 0.0,
                                Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
                        startContour = new ContourPoint(startPoint,
                            (Chamfer) null);
                    }
                    else
                    {
                        endContour = new ContourPoint(endPoint,
                            (Chamfer) null);
                        startContour = new ContourPoint(startPoint,
                            new Chamfer(chamferRadius, 0.0,
                                Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
                    }
                }
                else if (end == CutMode.End)
                {
                    if (pipe.reverse)
                    {
                        endContour = new ContourPoint(endPoint,
                            (Chamfer) null);
                        startContour = new ContourPoint(startPoint,
                            new Chamfer(chamferRadius, 0.0,
                                Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
                    }
                    else
                    {
                        endContour = new ContourPoint(endPoint,
                            new Chamfer(chamferRadius, 0.0,
                                Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
                        startContour = new ContourPoint(startPoint,
                            (Chamfer) null);
                    }
                }
            }

            PolyBeam newPipe = new PolyBeam();
            Tekla.Structures.Geometry3d.Point profileStart = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point profileEnd = new Tekla.Structures.Geometry3d.Point();
            // The contour order always puts the corner at the outer end of the PolyBeam.
            // profileStart is always the corner and profileEnd is the bend, and both are used
            // later as the line along which the slab is searched.
            if (end == CutMode.Start)
            {
                if (pipe.reverse)
                {
                    newPipe.AddContourPoint(startContour);
                    newPipe.AddContourPoint(endContour);
                    newPipe.AddContourPoint(cornerContour);
                    profileStart = cornerContour;
                    profileEnd = endContour;
                }
                else
                {
                    newPipe.AddContourPoint(cornerContour);
                    newPipe.AddContourPoint(startContour);
                    newPipe.AddContourPoint(endContour);
                    profileStart = cornerContour;
                    profileEnd = startContour;
                }
            }
            else if (end == CutMode.End)
            {
                if (pipe.reverse)
                {
                    newPipe.AddContourPoint(cornerContour);
                    newPipe.AddContourPoint(startContour);
                    newPipe.AddContourPoint(endContour);
                    profileStart = cornerContour;
                    profileEnd = startContour;
                }
                else
                {
                    newPipe.AddContourPoint(startContour);
                    newPipe.AddContourPoint(endContour);
                    newPipe.AddContourPoint(cornerContour);
                    profileStart = cornerContour;
                    profileEnd = endContour;
                }
            }

            // Part data is copied from the main pipe before the class override and position
            // settings, so those two settings win over the copied values.
            Model.CopyPartData(newPipe, mainPipe);
            if (resultClass != "")
            {
                newPipe.Class = resultClass;
            }

            newPipe.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
            newPipe.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            int num = 1;
            // The new PolyBeam takes the replaced segment's place in two lists: as cuttedPipe of
            // the first LevelChange of the first group (Start), or of the last LevelChange of the
            // last group (End), and in the same slot of pipe.cuttedPipes.
            if (end == CutMode.Start)
            {
                ArrayList firstChanges =
                    levelChanges[0] as ArrayList;
                LevelChange firstChange =
                    firstChanges[0] as LevelChange;
                firstChange.cuttedPipe = newPipe;
                pipe.cuttedPipes.RemoveAt(0);
                pipe.cuttedPipes.Insert(0, newPipe);
            }

            if (end == CutMode.End)
            {
                ArrayList lastChanges =
                    levelChanges[levelChanges.Count - 1] as ArrayList;
                LevelChange lastChange =
                    lastChanges[lastChanges.Count - 1] as LevelChange;
                lastChange.cuttedPipe = newPipe;
                pipe.cuttedPipes.RemoveAt(pipe.cuttedPipes.Count - 1);
                pipe.cuttedPipes.Add(newPipe);
            }

            // The user property is set after Insert, when the PolyBeam already exists in the
            // model, with the value held in num.
            newPipe.Insert();
            newPipe.SetUserProperty(ResourceStrings.GetString(29662), num);
            // Start and End each read their own set of dataPlugin values, which choose the profile
            // type and sizes for the slab cut at that end.
            if (end == CutMode.Start)
            {
                double b = dataPlugin.sCBdownTop;
                double b2 = dataPlugin.sCBdownMid;
                double b3 = dataPlugin.sCBdownDown;
                int startCBdown = dataPlugin.startCBdown;
                BuildProfileString(pipe, b, b2, b3, startCBdown, profileStart, profileEnd, side, point);
            }
            else if (end == CutMode.End)
            {
                double b = dataPlugin.eCBdownTop;
                double b2 = dataPlugin.eCBdownMid;
                double b3 = dataPlugin.eCBdownDown;
                int endCBdown = dataPlugin.endCBdown;
                BuildProfileString(pipe, b, b2, b3, endCBdown, profileStart, profileEnd, side, point);
            }

            // The plane opened above is closed, then the objects and point registered before Begin
            // are removed.
            planeBuilder.End();
            planeBuilder.RemoveModelObjects(mainPipe);
            planeBuilder.RemoveModelObjects(slab);
            planeBuilder.RemovePoints(point);
        }

        /// <summary>
        /// Builds a profile text from resource fragments and the whole-number parts of top and
        /// bottom, then cuts the slabs with it. Type 0, or any value other than 1 or 2, does
        /// nothing. Types 1 and 2 differ only in the first fragment.
        /// </summary>
        private void BuildProfileString(Pipes pipe, double top, double depth, double bottom, int profileType, Tekla.Structures.Geometry3d.Point startPoint,
            Tekla.Structures.Geometry3d.Point endPoint, CutMode side, Tekla.Structures.Geometry3d.Point basePoint)
        {
            switch (profileType)
            {
                case 0:
                    break;
                case 1:
                {
                    // The text is laid out as fragment, top, fragment, top, fragment, bottom,
                    // fragment, bottom. The casts drop the fraction, so 120.7 is written as 120.
                    // The depth value is not written into the text and is only passed on to set
                    // the cut length.
                    string[] obj4 = {
                            ResourceStrings.GetString(25822),
                            ((int) top).ToString(),
                            ResourceStrings.GetString(25795),
                            ((int) top).ToString(),
                            ResourceStrings.GetString(25797),
                            ((int) bottom).ToString(),
                            ResourceStrings.GetString(25795),
                            ((int) bottom).ToString()
                        };
                    string text = string.Concat(obj4);
                    CutSlabsWithProfile(pipe, top, depth, bottom, text, startPoint, endPoint, side, basePoint);
                    break;
                }
                case 2:
                {
                    string[] obj2 = {
                        ResourceStrings.GetString(25799),
                        ((int) top).ToString(),
                        ResourceStrings.GetString(25795),
                        ((int) top).ToString(),
                        ResourceStrings.GetString(25797),
                        ((int) bottom).ToString(),
                        ResourceStrings.GetString(25795),
                        ((int) bottom).ToString()
                    };
                    string text = string.Concat(obj2);
                    CutSlabsWithProfile(pipe, top, depth, bottom, text, startPoint, endPoint, side, basePoint);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds where the line from just outside a slab face down or up to endPoint first enters a
        /// slab, and cuts there with a beam of the given profile that runs depth into the slab.
        /// Slabs are tried in list order, and the first slab with any intersection is used.
        /// </summary>
        private void CutSlabsWithProfile(Pipes pipe, double top, double depth, double bottom, string profile, Tekla.Structures.Geometry3d.Point startPoint,
            Tekla.Structures.Geometry3d.Point endPoint, CutMode side, Tekla.Structures.Geometry3d.Point basePoint)
        {
            Tekla.Structures.Geometry3d.Point outsidePoint = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point targetPoint = endPoint;
            Tekla.Structures.Model.Part slab = pipe.slabs[0] as Tekla.Structures.Model.Part;
            ArrayList intersections = new ArrayList();
            Tekla.Structures.Model.Solid solid = slab.GetSolid();
            Tekla.Structures.Geometry3d.Point cutPoint = new Tekla.Structures.Geometry3d.Point();
            bool found = false;
            for (int i = 0; i < pipe.slabs.Count; i++)
            {
                slab = pipe.slabs[i] as Tekla.Structures.Model.Part;
                solid = slab.GetSolid();
                // The outside point sits above startPoint, 5 beyond the slab's bounding box face
                // on the chosen side, so the test line begins clear of the solid.
                if (side == CutMode.Bottom)
                {
                    outsidePoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, startPoint.Y,
                        solid.MinimumPoint.Z - 5.0);
                }
                else if (side == CutMode.Top)
                {
                    outsidePoint = new Tekla.Structures.Geometry3d.Point(startPoint.X, startPoint.Y,
                        solid.MaximumPoint.Z + 5.0);
                }

                intersections = solid.Intersect(outsidePoint, targetPoint);
                if (intersections.Count != 0)
                {
                    // The first point returned by Intersect is taken as the place where the cut
                    // starts.
                    cutPoint = intersections[0] as Tekla.Structures.Geometry3d.Point;
                    found = true;
                    break;
                }
            }

            Tekla.Structures.Model.Beam cutter =
                new Tekla.Structures.Model.Beam();
            if (!found)
            {
                if (side == CutMode.Top)
                {
                    cutPoint.X = basePoint.X;
                    cutPoint.Y = basePoint.Y;
                    cutPoint.Z = solid.MaximumPoint.Z;
                }
                else if (side == CutMode.Bottom)
                {
                    cutPoint.X = basePoint.X;
                    cutPoint.Y = basePoint.Y;
                    cutPoint.Z = solid.MinimumPoint.Z;
                }
            }

            if (found)
            {
                if (side == CutMode.Bottom)
                {
                    // For Bottom, the depth is negated so the cutter runs upward into the slab
                    // instead of downward.
                    depth = -1.0 * depth;
                }

                // The cutter starts 1 outside the face and ends depth into the slab. For example,
                // on Top with cutPoint Z 250 and depth 100 it runs from Z 251 to 150; on Bottom
                // with Z 0 and depth 100 it runs from Z -1 to 100.
                cutter.StartPoint = new Tekla.Structures.Geometry3d.Point(cutPoint.X, cutPoint.Y,
                    cutPoint.Z + (side == CutMode.Bottom ? -1.0 : 1.0));
                cutter.EndPoint = new Tekla.Structures.Geometry3d.Point(cutPoint.X, cutPoint.Y, cutPoint.Z - depth);
                cutter.Profile.ProfileString = profile;
                cutter.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                cutter.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                Model.PartCut(slab, cutter);
            }
        }

        /// <summary>
        /// Adds to each pipe's slabs list every slab from the given list whose solid is crossed by
        /// a horizontal line at one shared height under the pipe. The check uses a default work
        /// plane, and the caller's plane is restored afterwards. pipes must be non-empty, and its
        /// first entry must already hold at least one slab.
        /// </summary>
        private void AssignSlabsToPipes(ref List<Pipes> pipes, ArrayList slabs)
        {
            Tekla.Structures.Model.TransformationPlane transformationPlane =
                model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Tekla.Structures.Model.TransformationPlane newWorkPlane =
                new Tekla.Structures.Model.TransformationPlane();
            // The current plane is stored first, so the one set here can be undone once the checks
            // are done.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(newWorkPlane);
            Pipes firstPipe = pipes[0];
            Tekla.Structures.Model.Part firstSlab =
                firstPipe.slabs[0] as Tekla.Structures.Model.Part;
            firstSlab.Select();
            // dataPlugin.positionNumber goes through Input.Def with 0.0 before it is read, and is
            // then used as an offset from the slab's mid-height.
            Input.Def(ref dataPlugin.positionNumber, 0.0);
            double num = dataPlugin.positionNumber;
            Tekla.Structures.Model.Solid firstSolid = firstSlab.GetSolid();
            Tekla.Structures.Geometry3d.Point minimumPoint = firstSolid.MinimumPoint;
            Tekla.Structures.Geometry3d.Point maximumPoint = firstSolid.MaximumPoint;
            // The test height is the middle of the first slab's bounding box plus that offset. For
            // example, min Z 0, max Z 250 and offset 0 give a height of 125, and this same height
            // is used for every pipe and slab.
            double num2 = (maximumPoint.Z + minimumPoint.Z) / 2.0;
            num += num2;

            for (int i = 0; i < pipes.Count; i++)
            {
                Pipes current = pipes[i];
                Tekla.Structures.Model.Beam pipeBeam = current.pipe;
                pipeBeam.Select();
                Tekla.Structures.Geometry3d.Point startPoint = pipeBeam.StartPoint;
                Tekla.Structures.Geometry3d.Point endPoint = pipeBeam.EndPoint;
                for (int j = 0; j < slabs.Count; j++)
                {
                    Tekla.Structures.Model.Part part = slabs[j] as Tekla.Structures.Model.Part;
                    part.Select();
                    Tekla.Structures.Model.Solid solid = part.GetSolid();
                    // The test line runs from the pipe's start X,Y to its end X,Y at the test
                    // height, so the pipe's own slope does not matter.
                    ArrayList arrayList = solid.Intersect(
                        new Tekla.Structures.Geometry3d.Point(startPoint.X, startPoint.Y, num), new Tekla.Structures.Geometry3d.Point(endPoint.X,
                            endPoint.Y, num));
                    int count = arrayList.Count;
                    // Any intersection counts. The Contains check stops the same slab from being
                    // added twice, for example when it already sits in slabs[0].
                    if (count != 0 && !current.slabs.Contains(part))
                    {
                        current.slabs.Add(part);
                    }
                }
            }

            // The caller's work plane is restored before returning.
            model.GetWorkPlaneHandler().SetCurrentTransformationPlane(transformationPlane);
        }
    }
}
