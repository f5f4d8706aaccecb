using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Tubes_in_floor_slabs_Net_m063
{
    /// <summary>The steps Run calls that were not in the repo, written from their calls.</summary>
    public partial class CSTubesinfloorslabsNetm063Plugin : PluginBase
    {
        /// <summary>Sets up the localization the prompts go through.</summary>
        private void SetUpLocalization()
        {
            this.localization = new pelnovel.PrivoRix();
        }

        /// <summary>The beams of the assembly: its main part, its secondaries and those of its sub-assemblies.</summary>
        private void GetAllBeamsAndSubAssemblies(Assembly assembly, ref ArrayList objects)
        {
            Beam main = assembly.GetMainPart() as Beam;
            if (main != null) objects.Add(main);
            foreach (object secondary in assembly.GetSecondaries())
                if (secondary is Beam) objects.Add(secondary);
            foreach (object sub in assembly.GetSubAssemblies())
                if (sub is Assembly) this.GetAllBeamsAndSubAssemblies((Assembly)sub, ref objects);
        }

        /// <summary>Keeps the beams whose class is in the class list and whose name is in the name list (an empty list keeps all).</summary>
        private void SelectPipes(List<int> classes, List<string> names, ArrayList objects, ref ArrayList pipes)
        {
            foreach (object o in objects)
            {
                Beam beam = o as Beam;
                if (beam != null && this.Matches(beam, classes, names, "")) pipes.Add(beam);
            }
        }

        /// <summary>Keeps the parts whose class, name and material match the slab lists (an empty list or material keeps all).</summary>
        private void SelectSlabs(List<int> classes, List<string> names, string material, ArrayList parts, ref ArrayList slabs)
        {
            foreach (object o in parts)
            {
                Part part = o as Part;
                if (part != null && this.Matches(part, classes, names, material)) slabs.Add(part);
            }
        }

        private bool Matches(Part part, List<int> classes, List<string> names, string material)
        {
            int partClass;
            if (classes.Count != 0 && !(int.TryParse(part.Class, NumberStyles.Integer, CultureInfo.InvariantCulture, out partClass) && classes.Contains(partClass))) return false;
            if (names.Count != 0 && !names.Contains(part.Name)) return false;
            return string.IsNullOrEmpty(material) || part.Material.MaterialString == material;
        }

        /// <summary>
        /// Orders the pipes into the run that holds the picked beam: from the picked beam's start the run is followed back
        /// to its free end (firstPoint), then forward, each pipe joined to the last one's far end (within 1).
        /// </summary>
        private void OrderPipeRun(ref Point firstPoint, Beam selectedBeam, Point originPoint, ArrayList pipeObjects, ref List<Pipes> pipesList)
        {
            var beams = new List<Beam>();
            foreach (object o in pipeObjects)
            {
                Beam b = o as Beam;
                b.Select();
                beams.Add(b);
            }
            var used = new List<int> { selectedBeam.Identifier.ID };
            Point end = new Point(originPoint);
            Beam next;
            while ((next = JoinedAt(end, beams, used)) != null)
            {
                used.Add(next.Identifier.ID);
                end = Distance.PointToPoint(next.StartPoint, end) <= 1 ? next.EndPoint : next.StartPoint;
            }
            firstPoint = new Point(end);
            used.Clear();
            while ((next = JoinedAt(end, beams, used)) != null)
            {
                used.Add(next.Identifier.ID);
                pipesList.Add(new Pipes { pipe = next });
                end = Distance.PointToPoint(next.StartPoint, end) <= 1 ? next.EndPoint : next.StartPoint;
            }
        }

        private static Beam JoinedAt(Point point, List<Beam> beams, List<int> used)
        {
            foreach (Beam b in beams)
                if (!used.Contains(b.Identifier.ID) && (Distance.PointToPoint(b.StartPoint, point) <= 1 || Distance.PointToPoint(b.EndPoint, point) <= 1))
                    return b;
            return null;
        }

        /// <summary>Gives each pipe its section size (its profile's height) and the run its base level, the Z of its first point.</summary>
        private void SetPipeSizesAndBaseLevel(Point firstPoint, ArrayList pipeObjects, ref List<Pipes> pipesList, ref double baseLevel)
        {
            foreach (Pipes pipes in pipesList)
            {
                double height = 0;
                pipes.pipe.GetReportProperty("HEIGHT", ref height);
                pipes.thickness = height;
            }
            baseLevel = firstPoint.Z;
        }

        /// <summary>Marks the pipes that run against the flow: their end point meets the pipe before them (the first: its start meets the next).</summary>
        private void MarkReversedPipes(ref List<Pipes> pipesList)
        {
            for (int i = 0; i < pipesList.Count; i++)
            {
                Beam pipe = pipesList[i].pipe;
                if (i > 0)
                    pipesList[i].reverse = Touches(pipe.EndPoint, pipesList[i - 1].pipe);
                else if (pipesList.Count > 1)
                    pipesList[i].reverse = Touches(pipe.StartPoint, pipesList[1].pipe);
            }
        }

        private static bool Touches(Point point, Beam beam)
        {
            return Distance.PointToPoint(point, beam.StartPoint) <= 1 || Distance.PointToPoint(point, beam.EndPoint) <= 1;
        }

        /// <summary>
        /// Gives each pipe the slabs its plan crosses: the pipe's line laid at a slab's mid-height crosses that slab.
        /// (AssignSlabsToPipes, run after it, lays the line at the first slab's level and so needs this first slab.)
        /// </summary>
        private void FindCrossedSlabs(ref List<Pipes> pipesList, ArrayList slabs)
        {
            TransformationPlane workplane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            foreach (Pipes pipes in pipesList)
            {
                pipes.pipe.Select();
                foreach (Part slab in slabs)
                {
                    slab.Select();
                    Solid solid = slab.GetSolid();
                    double z = (solid.MinimumPoint.Z + solid.MaximumPoint.Z) / 2;
                    Point start = new Point(pipes.pipe.StartPoint.X, pipes.pipe.StartPoint.Y, z);
                    Point end = new Point(pipes.pipe.EndPoint.X, pipes.pipe.EndPoint.Y, z);
                    if (solid.Intersect(start, end).Count != 0 && !pipes.slabs.Contains(slab)) pipes.slabs.Add(slab);
                }
            }
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workplane);
        }

        /// <summary>True when a pipe crosses no slab.</summary>
        private bool HasPipeWithoutSlab(List<Pipes> pipesList)
        {
            foreach (Pipes pipes in pipesList)
                if (pipes.slabs.Count == 0) return true;
            return false;
        }

        /// <summary>The slab level is the highest top.</summary>
        private void GetHighestSlabTop(List<double> maxZ, ref double slabMaxZ)
        {
            foreach (double z in maxZ)
                if (z > slabMaxZ) slabMaxZ = z;
        }

        /// <summary>The slab bottom is the lowest bottom of the slabs whose top is at the slab level.</summary>
        private void GetLowestSlabBottom(List<double> minZ, ref double slabMinZ, double slabMaxZ, List<double> maxZ)
        {
            for (int i = 0; i < minZ.Count; i++)
                if (pelnovel.Compare.EQ(maxZ[i], slabMaxZ) && minZ[i] < slabMinZ) slabMinZ = minZ[i];
        }

        /// <summary>Deletes each pipe that was cut into pieces: the pieces take its place.</summary>
        private void DeleteCutPipes(ref List<Pipes> pipesList)
        {
            foreach (Pipes pipes in pipesList)
                if (pipes.cuttedPipes.Count != 0) pipes.pipe.Delete();
        }

        /// <summary>
        /// Fills the cut-out boxes again from the pieces: for each piece and each slab of its pipe, the points where the
        /// piece meets the slab's faces (its ends included when they lie on a face), in flow order.
        /// </summary>
        private void RefillCutOutBoxes(ref List<Pipes> outputList)
        {
            foreach (Pipes pipes in outputList)
            {
                foreach (Part piece in pipes.cuttedPipes)
                {
                    Beam beam = piece as Beam;
                    if (beam == null) continue;
                    beam.Select();
                    Point start = new Point(beam.StartPoint);
                    Point end = new Point(beam.EndPoint);
                    Point farStart = new Point(start);
                    Point farEnd = new Point(end);
                    this.ExtendLine(ref farStart, ref farEnd, 1);
                    foreach (Part slab in pipes.slabs)
                    {
                        slab.Select();
                        ArrayList collision = new ArrayList();
                        foreach (Point p in slab.GetSolid().Intersect(farStart, farEnd))
                            if (Distance.PointToLine(p, new Line(start, end)) < 0.1 && Distance.PointToPoint(p, start) + Distance.PointToPoint(p, end) <= Distance.PointToPoint(start, end) + 0.1)
                                collision.Add(p);
                        if (collision.Count == 0) continue;
                        if (pipes.reverse) collision.Reverse();
                        var intersection = new Pipes.Intersection { slab = slab, cuttedPipe = beam };
                        intersection.collision.AddRange(collision);
                        pipes.cutOutBox.Add(intersection);
                    }
                }
            }
        }

        /// <summary>Lengthens the probe line by the slab's diagonal at both ends, so it reaches across the slab.</summary>
        private void toFitpresstoneShirina(ref Point firstPoint, ref Point secondPoint, double length)
        {
            this.ExtendLine(ref firstPoint, ref secondPoint, length);
        }

        /// <summary>Keeps the points of the list, each once (points closer than 0.01 are one).</summary>
        private void filterArray(ref ArrayList points)
        {
            ArrayList kept = new ArrayList();
            foreach (object o in points)
                if (o is Point) kept.Add(o);
            this.RemoveDuplicatePoints(ref kept);
            points = kept;
        }

        /// <summary>
        /// Cuts a pocket into the slab at each point where the pipe meets a slab face: a box cutter on the pipe's line,
        /// d_ext out of the slab and d_min into it, h1 high and wl + wr wide, with the start, end, inside (way out of a
        /// slab) and outside (way into a slab) sizes. currentLevel is the pieces' level the points already lie at.
        /// </summary>
        private void CutPockets(ref List<Pipes> pipesList, double currentLevel, List<Point> startPoints, List<Point> endPoints, List<Point> insidePoints, List<Point> outsidePoints)
        {
            var d = this.dataPlugin;
            foreach (Point p in startPoints) this.CutPocket(pipesList, p, 1, d.d_min, d.h1, d.d_ext, d.wl, d.wr);
            foreach (Point p in outsidePoints) this.CutPocket(pipesList, p, 1, d.d_minOut, d.h1Out, d.d_extOut, d.wlOut, d.wrOut);
            foreach (Point p in insidePoints) this.CutPocket(pipesList, p, -1, d.d_minIn, d.h1In, d.d_extIn, d.wlIn, d.wrIn);
            foreach (Point p in endPoints) this.CutPocket(pipesList, p, -1, d.d_minEnd, d.h1End, d.d_extEnd, d.wlEnd, d.wrEnd);
        }

        private void CutPocket(List<Pipes> pipesList, Point point, int intoSlab, double dMin, double h1, double dExt, double wl, double wr)
        {
            foreach (Pipes pipes in pipesList)
                foreach (Pipes.Intersection intersection in pipes.cutOutBox)
                {
                    if (!intersection.collision.Contains(point)) continue;
                    Beam piece = intersection.cuttedPipe as Beam;
                    Vector flow = pipes.reverse ? new Vector(piece.StartPoint - piece.EndPoint) : new Vector(piece.EndPoint - piece.StartPoint);
                    flow.Z = 0;
                    flow.Normalize(intoSlab);
                    Beam cutter = new Beam(new Point(point.X - flow.X * dExt, point.Y - flow.Y * dExt, point.Z),
                                           new Point(point.X + flow.X * dMin, point.Y + flow.Y * dMin, point.Z));
                    cutter.Profile.ProfileString = "BL" + h1.ToString(CultureInfo.InvariantCulture) + "*" + (wl + wr).ToString(CultureInfo.InvariantCulture);
                    cutter.Position.Plane = Position.PlaneEnum.MIDDLE;
                    cutter.Position.Depth = Position.DepthEnum.MIDDLE;
                    pelnovel.ModelTools.PartCut(intersection.slab, cutter);
                    return;
                }
        }

        /// <summary>The new pipe parts of the runs, each once.</summary>
        private void CollectNewPipeParts(ref ArrayList cutObjects, ref ArrayList results)
        {
            foreach (object run in cutObjects)
            {
                ArrayList changes = run as ArrayList;
                if (changes == null) continue;
                foreach (LevelChange change in changes)
                    if (change.cuttedPipe != null && !results.Contains(change.cuttedPipe)) results.Add(change.cuttedPipe);
            }
        }

        /// <summary>Puts the new pipe parts into one assembly, the first one's, as the pipe was.</summary>
        private void AddToOneAssembly(ArrayList results)
        {
            if (results.Count < 2) return;
            Part first = results[0] as Part;
            first.Select();
            Assembly assembly = first.GetAssembly();
            for (int i = 1; i < results.Count; i++)
            {
                Part part = results[i] as Part;
                if (part.Select()) assembly.Add(part);
            }
            assembly.Modify();
        }

        /// <summary>An empty level list gets one element, 0; true when it did.</summary>
        private bool zerofyElement(List<double> values, double offset)
        {
            if (values.Count != 0) return false;
            values.Add(0);
            return true;
        }

        /// <summary>
        /// The level offset of each run: its entry of the up list less its entry of the down list (0 past a list's end),
        /// plus the start offset for the first run and the end offset for the last.
        /// </summary>
        private void launchTheCreateChunkPipe(ref ArrayList forvardBox, double off1, List<double> down, double off2, List<double> up, ref List<Pipes> CutOutBox, Point FR, Point FE, double ankerBolShirina, ref List<double> itemData)
        {
            for (int i = 0; i < forvardBox.Count; i++)
            {
                double offset = (i < up.Count ? up[i] : 0) - (i < down.Count ? down[i] : 0);
                if (i == 0) offset += off1;
                else if (i == forvardBox.Count - 1) offset += off2;
                itemData.Add(offset);
            }
        }

        /// <summary>
        /// Moves the pieces of each run up by the run's offset, kept between the bottom and top level limits of its slab
        /// (bottom + bottomLevelLimit to top - topLevelLimit, for the pipe's axis less half its size).
        /// </summary>
        private void createChunkPipe(ref ArrayList forvardBox, List<double> itemData, double shifting, double frameWidth)
        {
            TransformationPlane workplane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(new TransformationPlane());
            for (int i = 0; i < forvardBox.Count; i++)
            {
                foreach (LevelChange change in (ArrayList)forvardBox[i])
                {
                    Beam piece = change.cuttedPipe as Beam;
                    if (piece == null || !piece.Select()) continue;
                    change.slab.Select();
                    Solid solid = change.slab.GetSolid();
                    double low = solid.MinimumPoint.Z + this.dataPlugin.bottomLevelLimit + change.thickness / 2;
                    double high = solid.MaximumPoint.Z - this.dataPlugin.topLevelLimit - change.thickness / 2;
                    double z = Math.Max(low, Math.Min(high, piece.StartPoint.Z + itemData[i]));
                    if (pelnovel.Compare.EQ(z, piece.StartPoint.Z)) continue;
                    piece.StartPoint.Z = z;
                    piece.EndPoint.Z = z;
                    piece.Modify();
                }
            }
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workplane);
        }

        /// <summary>Cuts the part by the plane through the origin with the two axes (the joint plane of two pieces).</summary>
        private void createCSandGetPolyBeam(Point origin, Vector axisX, Vector axisY, Part part)
        {
            CutPlane cut = new CutPlane();
            cut.Plane = new Plane { Origin = origin, AxisX = axisX, AxisY = axisY };
            cut.Father = part;
            cut.Insert();
        }
    }
}
