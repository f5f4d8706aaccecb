namespace CS_Tubes_in_floor_slabs_Net_m063 {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Plugins;

    [Plugin("CS_Tubes_in_floor_slabs_Net_m063")]
    [PluginUserInterface("CS_Tubes_in_floor_slabs_Net_m063.CS_Tubes_in_floor_slabs_Net_m063Form")]
    public partial class CSTubesinfloorslabsNetm063Plugin : PluginBase {
        #region Fields
        private StructuresDataPlugin dataPlugin;
        private List<InputDefinition> inputDefinitions;
        private readonly Tekla.Structures.Model.Model model;
        private pelnovel.SetPlane planeBuilder;

        private static readonly string reservedStringOne;
        private static readonly string reservedStringTwo;
        private static readonly string reservedStringThree;
        private pelnovel.PrivoRix localization;
        #endregion

        #region Constructor
        public CSTubesinfloorslabsNetm063Plugin(StructuresData data) {
            this.dataPlugin = new StructuresDataPlugin(this, data);
            this.model = new Tekla.Structures.Model.Model();
            this.planeBuilder = new pelnovel.SetPlane(model);
        }
        #endregion

        #region Overrides

        public override List<InputDefinition> DefineInput() {
            this.inputDefinitions = new List<InputDefinition>();
            Tekla.Structures.Model.UI.Picker picker = new Tekla.Structures.Model.UI.Picker();
            try {
                Tekla.Structures.Model.Beam beam = picker.PickObject(Tekla.Structures.Model.UI.Picker.PickObjectEnum.PICK_ONE_PART) as Tekla.Structures.Model.Beam;
                InputDefinition inputDefinition = new InputDefinition(beam.Identifier);
                this.inputDefinitions.Add(inputDefinition);
            } catch {

            }
            this.dataPlugin.SetInputObjects(this.inputDefinitions);
            return this.inputDefinitions;
        }

        public override bool Run(List<InputDefinition> input) {
            try {
                bool hasPermission = false;
                pelnovel.Security security = pelnovel.Security.GetInstance();
                security.SecretProgramNameString = ResourceStrings.GetString(26007);
                security.SecretVersionNumberString = ResourceStrings.GetString(26049);
                hasPermission = security.ObtainPermission();
                if (hasPermission) {
                    this.RunPermitted(input);
                }
            } catch (Exception e) {
                e.ToString();
            }
            return true;
        }

        /// <summary>The work Run does on permission: the test beam, then the routing of the picked pipe's run.</summary>
        private void RunPermitted(List<InputDefinition> input) {
            // SetUpLocalization() stood first in Run; it only sets up the localization this work prompts with.
            this.SetUpLocalization();
            try {
                {
                    Beam testBeam = new Beam();
                    testBeam.Class = ResourceStrings.GetString(26051);
                    testBeam.StartPoint = new Point(0, 0, 0);
                    testBeam.EndPoint = new Point(10, 0, 0);
                    testBeam.Profile.ProfileString = ResourceStrings.GetString(26058);
                    testBeam.Insert();
                    testBeam.Delete();
                    if (this.inputDefinitions == null) {
                        this.inputDefinitions = input;
                        this.dataPlugin.SetInputObjects(this.inputDefinitions);
                    }
                    if (this.dataPlugin.isInputValid) {
                        List<int> pipeClasses = new List<int>();
                        pelnovel.Input.ParseIntList(this.dataPlugin.classListPipe, ref pipeClasses);
                        List<string> pipeNames = new List<string>();
                        pelnovel.Input.ParseStringList(this.dataPlugin.nameListPipe, ref pipeNames);
                        string slabMaterial = this.dataPlugin.slabMaterial;
                        List<int> slabClasses = new List<int>();
                        pelnovel.Input.ParseIntList(this.dataPlugin.slabClassList, ref slabClasses);
                        List<string> slabNames = new List<string>();
                        pelnovel.Input.ParseStringList(this.dataPlugin.slabNameList, ref slabNames);
                        Tekla.Structures.Model.Beam selectedBeam = this.dataPlugin.selectedObject as Tekla.Structures.Model.Beam;
                        Assembly mainAssembly = selectedBeam.GetAssembly();
                        while (mainAssembly.GetAssembly() != null) {
                            mainAssembly = mainAssembly.GetAssembly();
                        }
                        ArrayList assemblyObjects = new ArrayList();
                        this.GetAllBeamsAndSubAssemblies(mainAssembly, ref assemblyObjects);
                        ArrayList pipeObjects = new ArrayList();
                        this.SelectPipes(pipeClasses, pipeNames, assemblyObjects, ref pipeObjects);
                        if (pipeObjects.Count == 0) {
                            Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText(ResourceStrings.GetString(25648)));
                        } else {
                            ArrayList allSlabs = new ArrayList();
                            ArrayList slabs = new ArrayList();
                            this.CollectCandidateParts(ref allSlabs);
                            this.SelectSlabs(slabClasses, slabNames, slabMaterial, allSlabs, ref slabs);
                            this.RemoveMatchingParts(pipeObjects, ref slabs);
                            if (slabs.Count == 0) {
                                Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText(ResourceStrings.GetString(25607)));
                            } else {
                                List<Pipes> pipesList = new List<Pipes>();
                                Point firstPoint = new Point();
                                Point lastPoint = new Point();
                                Point originPoint = new Point();
                                Tekla.Structures.Geometry3d.CoordinateSystem coordinateSystem = selectedBeam.GetCoordinateSystem();
                                this.planeBuilder.Begin(coordinateSystem.Origin, coordinateSystem.AxisX, coordinateSystem.AxisY);
                                selectedBeam.Select();
                                coordinateSystem = selectedBeam.GetCoordinateSystem();
                                originPoint = new Point(coordinateSystem.Origin);
                                this.planeBuilder.AddPoints(new Point[] { originPoint });
                                this.planeBuilder.End();
                                this.OrderPipeRun(ref firstPoint, selectedBeam, originPoint, pipeObjects, ref pipesList);
                                double baseLevel = 0;
                                this.SetPipeSizesAndBaseLevel(firstPoint, pipeObjects, ref pipesList, ref baseLevel);
                                this.GetPipeEndpoint(ref lastPoint, pipesList);
                                this.MarkReversedPipes(ref pipesList);
                                pelnovel.Input.Def(ref this.dataPlugin.bottomLevelLimit, pelnovel.Constants.DEF);
                                pelnovel.Input.Def(ref this.dataPlugin.topLevelLimit, pelnovel.Constants.DEF);
                                string message = string.Empty;
                                bool limitMissing = false;
                                if (this.dataPlugin.bottomLevelLimit == pelnovel.Constants.DEF) {
                                    message = ResourceStrings.GetString(25694);
                                    limitMissing = true;
                                }
                                if (this.dataPlugin.topLevelLimit == pelnovel.Constants.DEF) {
                                    message = ResourceStrings.GetString(25790);
                                    limitMissing = true;
                                }
                                if (limitMissing) {
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText(message));
                                } else {
                                    this.FindCrossedSlabs(ref pipesList, slabs);
                                    bool hasError = this.HasPipeWithoutSlab(pipesList);
                                    if (hasError) {
                                        Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText(ResourceStrings.GetString(25755)));
                                    } else {
                                        this.CollectSlabLevels(ref pipesList);
                                        this.AssignSlabsToPipes(ref pipesList, slabs);
                                        this.CollectSlabLevels(ref pipesList);
                                        double level = 0;
                                        this.CreatePipeCuts(ref pipesList, ref level);
                                        this.DeleteCutPipes(ref pipesList);
                                        double currentLevel = level;
                                        this.ClearCutOutBoxes(ref pipesList);
                                        List<Point> startPoints = new List<Point>();
                                        List<Point> endPoints = new List<Point>();
                                        List<Point> insidePoints = new List<Point>();
                                        List<Point> outsidePoints = new List<Point>();
                                        this.CollectIntersectionPoints(pipesList, ref startPoints, ref endPoints, ref insidePoints, ref outsidePoints);
                                        this.CutPipesFromSlabs(ref pipesList);
                                        ArrayList cutObjects = new ArrayList();
                                        this.ApplyLevelOffsets(ref pipesList, ref currentLevel, baseLevel, firstPoint, lastPoint, ref cutObjects, level);
                                        this.ApplyDefaultDimensions(pipesList);
                                        this.CutPockets(ref pipesList, currentLevel, startPoints, endPoints, insidePoints, outsidePoints);
                                        if (pipesList.Count == 1 && pipesList[0].cuttedPipes.Count == 1 && this.dataPlugin.endCBup != 0 && this.dataPlugin.endCBdown != 0) {
                                            this.ReplaceWithPolyBeam(ref pipesList);
                                        } else {
                                            this.ApplyStartCuts(ref pipesList, firstPoint, level, ref cutObjects);
                                            this.ApplyEndCuts(ref pipesList, lastPoint, level, ref cutObjects);
                                        }
                                        ArrayList results = new ArrayList();
                                        this.CollectNewPipeParts(ref cutObjects, ref results);
                                        this.AddToOneAssembly(results);
                                    }
                                }
                            }
                        }
                    }
                }
            } catch (Exception e) {
                e.ToString();
            }
        }

        private void CollectIntersectionPoints(List<Pipes> pipesList, ref List<Point> startPoints, ref List<Point> endPoints, ref List<Point> insidePoints, ref List<Point> outsidePoints) {
            bool isOutside = true;
            for (int i = 0; i < pipesList.Count; i++) {
                Pipes pipes = pipesList[i];
                foreach (Pipes.Intersection intersection in pipes.cutOutBox) {
                    ArrayList col = intersection.collision;
                    if (i == 0 && col.Count != 0) {
                        Beam bm = pipes.cuttedPipes[0] as Beam;
                        Point pp = null;
                        if (pipes.reverse) {
                            pp = bm.EndPoint;
                        } else {
                            pp = bm.StartPoint;
                        }
                        if (Distance.PointToPoint(pp, (Point)col[0]) < 0.1) {
                            startPoints.Add((Point)col[0]);
                            intersection.slabsExits.Add(pipeSlabExit.start);
                            for (int k = 1; k < col.Count; k++) {
                                if (isOutside) {
                                    outsidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    isOutside = false;
                                } else {
                                    insidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    isOutside = true;
                                }
                            }
                        } else {
                            for (int k = 0; k < col.Count; k++) {
                                if (isOutside) {
                                    outsidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    isOutside = false;
                                } else {
                                    insidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    isOutside = true;
                                }
                            }
                        }
                    } else if (i > 0 && i < pipesList.Count - 1) {
                        for (int k = 0; k < col.Count; k++) {
                            if (isOutside) {
                                outsidePoints.Add((Point)col[k]);
                                intersection.slabsExits.Add(pipeSlabExit.outside);
                                isOutside = false;
                            } else {
                                insidePoints.Add((Point)col[k]);
                                intersection.slabsExits.Add(pipeSlabExit.inside);
                                isOutside = true;
                            }
                        }
                    } else if (i == pipesList.Count - 1 && col.Count != 0) { // último tubo 
                        Beam bm = pipes.cuttedPipes[pipes.cuttedPipes.Count - 1] as Beam;
                        Point pp = null;
                        if (pipes.reverse) {
                            pp = bm.StartPoint;
                        } else {
                            pp = bm.EndPoint;
                        }
                        if (Distance.PointToPoint(pp, (Point)col[col.Count - 1]) < 0.1) {
                            for (int k = 0; k < col.Count - 1; k++) {
                                if (isOutside) {
                                    outsidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    isOutside = false;
                                } else {
                                    insidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    isOutside = true;
                                }
                            }
                            endPoints.Add((Point)col[col.Count - 1]);
                            intersection.slabsExits.Add(pipeSlabExit.end);
                        } else {
                            for (int k = 0; k < col.Count; k++) {
                                if (isOutside) {
                                    outsidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.outside);
                                    isOutside = false;
                                } else {
                                    insidePoints.Add((Point)col[k]);
                                    intersection.slabsExits.Add(pipeSlabExit.inside);
                                    isOutside = true;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void ApplyDefaultDimensions(List<Pipes> pipesList) {
            pelnovel.Input.Def(ref this.dataPlugin.e_start, 0);
            pelnovel.Input.Def(ref this.dataPlugin.e_end, 0);
            Pipes pipes = pipesList[0];
            double ex = pipes.thickness;
            pelnovel.Input.Def(ref this.dataPlugin.sCBdownTop, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.sCBdownMid, 100);
            pelnovel.Input.Def(ref this.dataPlugin.sCBdownDown, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.rValue, Math.Round(ex, 0));
            pipes = pipesList[pipesList.Count - 1];
            ex = pipes.thickness;
            pelnovel.Input.Def(ref this.dataPlugin.eCBdownTop, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.eCBdownMid, 100);
            pelnovel.Input.Def(ref this.dataPlugin.eCBdownDown, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.rValueEnd, Math.Round(ex, 0));
            pelnovel.Input.Def(ref this.dataPlugin.d_minEnd, 50);
            pelnovel.Input.Def(ref this.dataPlugin.h1End, 100);
            pelnovel.Input.Def(ref this.dataPlugin.d_extEnd, 100);
            pelnovel.Input.Def(ref this.dataPlugin.wlEnd, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.wrEnd, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.d_min, 50);
            pelnovel.Input.Def(ref this.dataPlugin.h1, 100);
            pelnovel.Input.Def(ref this.dataPlugin.d_ext, 100);
            foreach (Pipes otherPipes in pipesList) {
                if (ex < otherPipes.thickness) {
                    ex = otherPipes.thickness;
                }
            }
            if (pelnovel.Compare.NE(this.dataPlugin.wl, pelnovel.Constants.DEF)) {
                if (pelnovel.Compare.EQ(this.dataPlugin.wr, pelnovel.Constants.DEF)) {
                    pelnovel.Input.Def(ref this.dataPlugin.wr, this.dataPlugin.wl);
                }
            } else {
                if (pelnovel.Compare.NE(this.dataPlugin.wr, pelnovel.Constants.DEF)) {
                    if (pelnovel.Compare.EQ(this.dataPlugin.wl, pelnovel.Constants.DEF)) {
                        pelnovel.Input.Def(ref this.dataPlugin.wl, this.dataPlugin.wr);
                    }
                } else // wl == wr == def
                  {
                    pelnovel.Input.Def(ref this.dataPlugin.wl, Math.Round(2 * ex, 2)); // wl = wr = default
                    pelnovel.Input.Def(ref this.dataPlugin.wr, Math.Round(2 * ex, 2)); // wl = wr = default
                }
            }
            pelnovel.Input.Def(ref this.dataPlugin.d_minIn, 50);
            pelnovel.Input.Def(ref this.dataPlugin.h1In, 100);
            pelnovel.Input.Def(ref this.dataPlugin.d_extIn, 100);
            pelnovel.Input.Def(ref this.dataPlugin.wlIn, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.wrIn, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.d_minOut, 50);
            pelnovel.Input.Def(ref this.dataPlugin.h1Out, 100);
            pelnovel.Input.Def(ref this.dataPlugin.d_extOut, 100);
            pelnovel.Input.Def(ref this.dataPlugin.wlOut, Math.Round(2 * ex, 2));
            pelnovel.Input.Def(ref this.dataPlugin.wrOut, Math.Round(2 * ex, 2));
        }

        private void ReplaceWithPolyBeam(ref List<Pipes> pipesList) {
            int startCBup = this.dataPlugin.startCBup;
            double e_start = this.dataPlugin.e_start;
            double rValue = this.dataPlugin.rValue;
            int endCBup = this.dataPlugin.endCBup;
            double e_end = this.dataPlugin.e_end;
            double rValueEnd = this.dataPlugin.rValueEnd;
            Pipes pipes = pipesList[0];
            Beam beam = pipes.cuttedPipes[0] as Beam;
            Part slab = pipes.slabs[0] as Tekla.Structures.Model.Part;
            Tekla.Structures.Model.TransformationPlane workplane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Tekla.Structures.Model.TransformationPlane tempWorkPlane = new Tekla.Structures.Model.TransformationPlane();
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tempWorkPlane);
            beam.Select();
            slab.Select();
            beam.Delete();
            Tekla.Structures.Model.Solid solidSlab = slab.GetSolid();
            Tekla.Structures.Geometry3d.Point pS = new Point(beam.StartPoint);
            Tekla.Structures.Geometry3d.Point pE = new Point(beam.EndPoint);
            Tekla.Structures.Geometry3d.Point pSS = new Point(beam.StartPoint);
            Tekla.Structures.Geometry3d.Point pEE = new Point(beam.EndPoint);
            Tekla.Structures.Geometry3d.Point pSN = new Point();
            Tekla.Structures.Geometry3d.Point pEN = new Point();
            if (startCBup == 1 || startCBup == 3) {
                ArrayList intesections = new ArrayList();
                intesections = solidSlab.Intersect(pS, new Point(pS.X, pS.Y, solidSlab.MaximumPoint.Z + 10));
                Point intersector = intesections[0] as Point;
                pSS = new Point(intersector);
                pSS.Z = pSS.Z + e_start;
                pSN = new Point(intersector);
            }
            if (startCBup == 2 || startCBup == 4) {
                ArrayList intesections = new ArrayList();
                intesections = solidSlab.Intersect(pS, new Point(pS.X, pS.Y, solidSlab.MinimumPoint.Z - 10));
                Point intersector = intesections[0] as Point;
                pSS = new Point(intersector);
                pSS.Z = pSS.Z + e_start;
                pSN = new Point(intersector);
            }
            if (endCBup == 1 || endCBup == 3) {
                ArrayList intesections = new ArrayList();
                intesections = solidSlab.Intersect(pE, new Point(pE.X, pE.Y, solidSlab.MaximumPoint.Z + 10));
                Point intersector = intesections[0] as Point;
                pEE = new Point(intersector);
                pEE.Z = pEE.Z + e_end;
                pEN = new Point(intersector);
            }
            if (endCBup == 2 || endCBup == 4) {
                ArrayList intesections = new ArrayList();
                intesections = solidSlab.Intersect(pE, new Point(pE.X, pE.Y, solidSlab.MinimumPoint.Z - 10));
                Point intersector = intesections[0] as Point;
                pEE = new Point(intersector);
                pEE.Z = pEE.Z + e_end;
                pEN = new Point(intersector);
            }
            ContourPoint cp1 = new ContourPoint(pSS, null);
            ContourPoint cp2;
            if (startCBup == 3 || startCBup == 4) {
                cp2 = new ContourPoint(pS, new Chamfer(rValue, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
            } else {
                cp2 = new ContourPoint(pS, null);
            }
            ContourPoint cp3;
            if (endCBup == 3 || endCBup == 4) {
                cp3 = new ContourPoint(pE, new Chamfer(rValueEnd, 0, Chamfer.ChamferTypeEnum.CHAMFER_ROUNDING));
            } else {
                cp3 = new ContourPoint(pE, null);
            }
            ContourPoint cp4 = new ContourPoint(pEE, null);
            PolyBeam polyBeam = new PolyBeam();
            polyBeam.AddContourPoint(cp1);
            polyBeam.AddContourPoint(cp2);
            polyBeam.AddContourPoint(cp3);
            polyBeam.AddContourPoint(cp4);
            pelnovel.ModelTools.CopyPartData(polyBeam, beam);
            polyBeam.Insert();
            beam.Delete();
            pipes.slabs.Insert(0, polyBeam);
            double sCBdownTop = this.dataPlugin.sCBdownTop;
            double sCBdownMid = this.dataPlugin.sCBdownMid;
            double sCBdownDown = this.dataPlugin.sCBdownDown;
            int startCBdown = this.dataPlugin.startCBdown;
            double eCBdownTop = this.dataPlugin.eCBdownTop;
            double eCBdownMid = this.dataPlugin.eCBdownMid;
            double eCBdownDown = this.dataPlugin.eCBdownDown;
            int endCBdown = this.dataPlugin.endCBdown;
            this.CreateSlabBeam(sCBdownTop, sCBdownMid, sCBdownDown, startCBdown, pSN, startCBup, slab);
            this.CreateSlabBeam(eCBdownTop, eCBdownMid, eCBdownDown, endCBdown, pEN, endCBup, slab);
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workplane);
        }

        private void CreateSlabBeam(double cBdownTop, double cBdownMid, double cBdownDown, int startCBdown, Point pp, int startCBup, Part slab) {
            if (startCBdown != 0) {
                string profileString = "";
                if (startCBdown == 1) {
                    profileString = ResourceStrings.GetString(25822) + ((int)(cBdownTop)).ToString() + ResourceStrings.GetString(25795) + ((int)(cBdownTop)).ToString() + ResourceStrings.GetString(25797) + ((int)(cBdownDown)).ToString() + ResourceStrings.GetString(25795) + ((int)(cBdownDown)).ToString();
                } else if (startCBdown == 2) {
                    profileString = ResourceStrings.GetString(25799) + ((int)(cBdownTop)).ToString() + ResourceStrings.GetString(25795) + ((int)(cBdownTop)).ToString() + ResourceStrings.GetString(25797) + ((int)(cBdownDown)).ToString() + ResourceStrings.GetString(25795) + ((int)(cBdownDown)).ToString();
                }
                Point pe = new Point();
                if (startCBdown != 0) {
                    if (startCBup == 1 || startCBup == 3) {
                        pe = new Point(pp);
                        pe.Z = pe.Z - cBdownMid;
                    }
                    if (startCBup == 2 || startCBup == 4) {
                        pe = new Point(pp);
                        pe.Z = pe.Z + cBdownMid;
                    }
                }
                Beam beam = new Beam(pp, pe);
                beam.Profile.ProfileString = profileString;
                beam.Position.Plane = Position.PlaneEnum.MIDDLE;
                beam.Position.Depth = Position.DepthEnum.MIDDLE;
                pelnovel.ModelTools.PartCut(slab, beam);
            }
        }

        private void CollectSlabLevels(ref List<Pipes> pipesList) {
            Tekla.Structures.Model.TransformationPlane workplane = this.model.GetWorkPlaneHandler().GetCurrentTransformationPlane();
            Tekla.Structures.Model.TransformationPlane tempWorkPlane = new Tekla.Structures.Model.TransformationPlane();
            bool isChanged = this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(tempWorkPlane);
            bool error = false;
            for (int i = 0; i < pipesList.Count; i++) {
                Pipes pipes = pipesList[i];
                List<double> minZ = new List<double>();
                List<double> maxZ = new List<double>();
                foreach (Tekla.Structures.Model.Part part in pipes.slabs) {
                    part.Select();
                    Solid slabSolid = part.GetSolid();
                    minZ.Add(slabSolid.MinimumPoint.Z);
                    maxZ.Add(slabSolid.MaximumPoint.Z);
                }
                double slabMaxZ = 0;
                if (maxZ.Count != 0) {
                    slabMaxZ = maxZ[0];
                }
                double slabMinZ = 0;
                this.GetHighestSlabTop(maxZ, ref slabMaxZ);
                if (minZ.Count != 0) {
                    slabMinZ = slabMaxZ;
                }
                this.GetLowestSlabBottom(minZ, ref slabMinZ, slabMaxZ, maxZ);
                this.FilterSlabs(ref pipes, maxZ, minZ, slabMaxZ, slabMinZ, ref error);
            }
            if (error) {
                Tekla.Structures.Model.Operations.Operation.DisplayPrompt(localization.GetText(ResourceStrings.GetString(25803)));
            }
            this.model.GetWorkPlaneHandler().SetCurrentTransformationPlane(workplane);
        }
        private void FilterSlabs(ref Pipes pipes, List<double> maxZ, List<double> minZ, double slabMaxZ, double slabMinZ, ref bool error) {
            ArrayList filteredSlabs = new ArrayList();
            for (int j = 0; j < pipes.slabs.Count; j++) {
                Part slab = pipes.slabs[j] as Part;
                Solid solidSlab = slab.GetSolid();
                if (pelnovel.Compare.EQ(maxZ[j], slabMaxZ)) {
                    if (pelnovel.Compare.EQ(minZ[j], slabMinZ)) {
                        filteredSlabs.Add(slab);
                    }
                }
            }
            if (filteredSlabs.Count != pipes.slabs.Count) {
                error = true;
            }
            pipes.slabs.Clear();
            pipes.slabs.AddRange(filteredSlabs);
        }

        #endregion
    }
}
