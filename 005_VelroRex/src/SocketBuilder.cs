/*
 * Builds a casting around a reference beam in a Tekla Structures model, starting from the
 * intersection point of the member axes. BuildSocket derives a local frame from the beam's
 * coordinate system and collects the other beams and contour plates of its assembly, leaving out
 * names and materials from exclusion lists. From the points of those parts it sets a lower and an
 * upper insert point. From these points it inserts a box whose shape depends on BoxModel and
 * hollows the box with a temporary cutter, then lays tube polybeams below and above it. Optional
 * temporary mill parts cut the tubes' and the box's space out of the surrounding parts. Each box
 * and tube is welded to the reference beam through cs_WeldingSelection, which uses veltaNoWelds to
 * turn dialog integers into weld types; BuildSocket shows its errors in message boxes, while weld
 * errors end silently after the weld is deleted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using pelnovel;
using VelroRex;

/// <summary>
/// This class is used to generate the casting.
/// </summary>
class SocketBuilder
{
    /// <summary>
    /// This method prepares the components for the casting and call the functions that do the refining of the casting globally.
    /// </summary>
    /// <param name="intPointf">Intersection point of the member axes.</param>
    /// <param name="beam1f">The beam of reference that create the casting.</param>
    /// <param name="structuresDataf">Structure of all the data that handles the casting.</param>
    internal static void BuildSocket(Tekla.Structures.Geometry3d.Point intPointf,
        Tekla.Structures.Model.Beam beam1f, StructuresData structuresDataf)
    {
        // All geometry and part creation runs inside one try block. An exception that no inner
        // catch handles stops the remaining steps and is shown in a message box after a looked-up
        // prefix. Parts already inserted by earlier steps are not removed by this method.
        try
        {
            // creates a point that will be use as the start reference point for the casting.
            Point insertPoint = new Point(intPointf);

            // creates a point that will be use as the get reference point for the casting.
            Point insertPointBeg = new Point(intPointf);

            // creates an assembly that containts the beam.
            Assembly assembly = beam1f.GetAssembly();

            // gets the coordinate system of the beam.
            CoordinateSystem cs1 = beam1f.GetCoordinateSystem();
            // creates a vector that will coorespond to the X axis of the casting.
            Vector vectorx1 = new Vector();
            // creates a vector that will coorespond to the Y axis of the casting.
            Vector vectory1 = new Vector();
            // creates a vector that will coorespond to the Z axis of the casting.
            Vector vectorz1 = new Vector();

            Model model1 = new Model();

            // A default-constructed coordinate system whose AxisX serves below as the reference
            // direction for measuring the angle of the casting's X axis.
            Tekla.Structures.Geometry3d.CoordinateSystem cs2 = new Tekla.Structures.Geometry3d.CoordinateSystem();

            // switch between the different types of beam.
            switch (beam1f.Type)
            {
                // For a column, the beam's own X axis becomes the casting's Y axis, the reversed
                // beam Y axis becomes Z, and X is taken as Y cross Z, so the three form a
                // right-handed frame. Example: beam X (0,0,1) and beam Y (1,0,0) give Y (0,0,1), Z
                // (-1,0,0) and X = Y × Z = (0,-1,0).
                case Beam.BeamTypeEnum.COLUMN:
                    vectory1 = cs1.AxisX;
                    vectorz1 = cs1.AxisY * -1;
                    vectorx1 = Vector.Cross(vectory1, vectorz1);
                    break;
                // Every other beam type keeps the beam's X and Y axes and derives Z as X cross Y.
                // With X (1,0,0) and Y (0,1,0) this gives Z (0,0,1).
                default:
                    vectorx1 = cs1.AxisX;
                    vectory1 = cs1.AxisY;
                    vectorz1 = Vector.Cross(vectorx1, vectory1);
                    break;
            }

            // The three axes are scaled to unit length because every later placement multiplies
            // them by distances such as BoxPosition, OffsetZ or TubeDiameter. An axis of any other
            // length would scale every one of those offsets with it.
            vectorx1.Normalize();
            vectory1.Normalize();
            vectorz1.Normalize();

            // gets the coordinate system of the model.
            Vector cs2a = cs2.AxisX;

            // Normalized like the local axes before the angle between them is measured.
            cs2a.Normalize();

            // The angle between the reference X axis and the casting's X axis is converted to
            // degrees by PartGeometry.ToDegrees. It is read only by the tube mill parts, whose
            // RotationOffset is set to angle - 90. Example: a casting X axis at 90 degrees to the
            // reference gives an offset of 0, and one parallel to it gives -90.
            double angle = PartGeometry.ToDegrees(cs2a.GetAngleBetween(vectorx1));

            // The profile string later passed to PartGeometry.FindContourPlates. Both branches of
            // the side test below assign it again, so this first value is always replaced before
            // use.
            String profilString = EmbeddedStringLoader.LookupString(14448);

            // creates a vector that has the same direction as the plane to be use to put the different part in place.
            Vector vectorzt = new Vector(vectorz1);
            // vectorzt starts as a unit copy of the casting's Z axis. It is the direction in which
            // the insert points are lifted, and the box and tubes are sunk against it.
            vectorzt.Normalize(1.0);
            // When the beam origin lies on the positive-Z side of the intersection point, the
            // direction is reversed, so vectorzt points away from the origin's side. Example: Z
            // (0,0,1), origin at z 500 and intersection at z 0 give a dot product of 500 > 0, and
            // vectorzt becomes (0,0,-1). A dot product of exactly zero keeps +Z and takes the
            // second lookup.
            if (vectorz1.Dot(new Vector(cs1.Origin - intPointf)) > 0.0)
            {
                vectorzt *= -1;
                vectorzt.Normalize();
                profilString = EmbeddedStringLoader.LookupString(14448);
            }
            else
            {
                profilString = EmbeddedStringLoader.LookupString(14457);
            }

            // Beam sizes filled by PartGeometry.GetBeamDimensions. The height value is used later
            // as the first profile value, and to centre the tube mill parts, whenever a tube mill
            // type is 1.
            Double width = 0.0;
            Double height = 0.0;
            Double length = 0.0;

            // calls the method that will get the dimensions of the beam.
            PartGeometry.GetBeamDimensions(beam1f, out width, out height, out length);

            // excludes certains beams from the iteration.
            List<String> beamToExcl = PartGeometry.ParseNameList(structuresDataf.BeamNamesToExclude, true);
            // The name and material exclusion lists are searched with List.Contains, which is an
            // exact, case-sensitive comparison. The reference beam is tested below with its
            // trimmed, upper-cased name and material, so only entries held in that form can
            // exclude it.
            List<String> matToExcl = PartGeometry.ParseNameList(structuresDataf.BeamMaterialsToExclude, true);

            // The configured tube and box names are added to the name list that is handed to
            // FindBeams. The same list is used in the reference beam test below.
            beamToExcl.Add(structuresDataf.TubeName);
            beamToExcl.Add(structuresDataf.BoxName);

            // Collects beams of the reference beam's assembly through PartGeometry.FindBeams,
            // using both exclusion lists. This list is what the tube and box mill parts cut, and
            // its points set the height range of the casting.
            List<Beam> beams = PartGeometry.FindBeams(assembly, beam1f, beamToExcl, matToExcl);

            // The reference beam joins the same list unless its trimmed, upper-cased name or
            // material is excluded, so it counts in the height range and in the milling. If it is
            // excluded and FindBeams returns nothing, the list stays empty: the insert points stay
            // at the intersection and the milling loops cut nothing.
            if (!beamToExcl.Contains(beam1f.Name.Trim().ToUpper()) && !matToExcl.Contains(beam1f.Material.MaterialString.Trim().ToUpper()))
            {
                beams.Add(beam1f);
            }

            // an iteration on every beam.
            List<Point> pointsBeams = new List<Point>();
            // All points that PartGeometry.GetBeamPoints returns for each listed beam are pooled
            // into one list. Only their extremes along global Z are used below.
            foreach (Beam beam in beams)
            {
                pointsBeams.AddRange(PartGeometry.GetBeamPoints(beam));
            }

            // excludes certain contour plates from the iteration.
            List<String> cpToExcl = PartGeometry.ParseNameList(structuresDataf.CPNames2Excl, true);
            List<String> matCPToExcl = PartGeometry.ParseNameList(structuresDataf.CPMats2Excl, true);

            // Contour plates of the assembly are found with their own name and material exclusion
            // lists plus the side-dependent profile string. Their points supply the lift height,
            // and only the box mill part cuts them.
            List<ContourPlate> contourPlates = PartGeometry.FindContourPlates(assembly, beam1f, cpToExcl, matCPToExcl, profilString);

            // an iteration on every contour plate
            List<Point> pointsCPs = new List<Point>();
            foreach (ContourPlate cp in contourPlates)
            {
                pointsCPs.AddRange(PartGeometry.GetContourPlatePoints(cp));
            }

            double lengthx = 0.0;
            double lengthy = 0.0;
            double lengthz = 0.0;

            // Measures the pooled plate points in the beam's coordinate system. Of the three
            // results only lengthy is read later, where it lifts both insert points along vectorzt
            // before OffsetZ is added. Example: lengthy 20 and OffsetZ 5 move each insert point 25
            // along vectorzt.
            PartGeometry.CalculateBoundingDimensions(pointsCPs, cs1, out lengthx, out lengthy, out lengthz);

            // gets the length of the centerbeam.
            if (pointsBeams.Count > 0)
            {
                // Sorting by global Z puts the highest point last and the lowest first. The
                // extremes are picked by Z, and only their component along vectory1 is used when
                // the insert points are moved.
                List<Point> listPoints = (from i in pointsBeams orderby i.Z select i).ToList();

                // calculates the length of the different beams.
                double beg = vectory1.Dot(new Vector(listPoints[listPoints.Count - 1] - insertPoint));
                // en is the signed distance along vectory1 from insertPointBeg, still equal to the
                // intersection here, to the lowest point. A negative value means that point lies
                // behind the intersection along vectory1.
                double en = vectory1.Dot(new Vector(listPoints[0] - insertPointBeg));

                // Adding beg and en slides each insert point along vectory1 to the level of its
                // extreme point, keeping it on the line through the intersection. Example:
                // vectory1 (0,0,1), an intersection at z 1000 and points from z 0 to z 3000 give
                // beg 2000 and en -1000. insertPoint then ends at z 3000 and insertPointBeg at z
                // 0.
                insertPoint = insertPoint + (beg * vectory1);
                insertPointBeg = insertPointBeg + (en * vectory1);
            }

            // gets the centerbeam height.
            insertPoint = insertPoint + (lengthy * vectorzt);

            // gets the specified offset.
            insertPoint = insertPoint + (structuresDataf.OffsetZ * vectorzt);

            // gets the centerbeam height.
            insertPointBeg = insertPointBeg + (lengthy * vectorzt);

            // gets the specified offset.
            insertPointBeg = insertPointBeg + (structuresDataf.OffsetZ * vectorzt);

            // The box axis starts from insertPointBeg after it has been lifted by lengthy plus
            // OffsetZ along vectorzt. Both ends then move BoxPosition along vectory1, and the end
            // point drops BoxDepth against vectorzt. Example: insertPointBeg (0,0,0), vectory1
            // (0,1,0), vectorzt (0,0,1), BoxPosition 500 and BoxDepth 200 give an axis from
            // (0,500,0) to (0,500,-200).
            Point boxInsertBegPoint = new Point(insertPointBeg);
            Point boxInsertEndPoint = new Point(insertPointBeg);

            boxInsertBegPoint = boxInsertBegPoint + (structuresDataf.BoxPosition * vectory1);
            boxInsertEndPoint = boxInsertEndPoint + (structuresDataf.BoxPosition * vectory1);

            boxInsertEndPoint = boxInsertEndPoint - (structuresDataf.BoxDepth * vectorzt);

            #region Travel Box

            // BoxModel selects the box shape. Value 0 builds a round profile from BoxDiameter, 1 a
            // rectangular profile from BoxHeight and BoxWidth, and 2 a profile string of the two
            // sizes alone. All three blocks share the same steps: insert the box, set its Zone,
            // hollow it with a shorter cutter, then weld it to the reference beam.
            if (structuresDataf.BoxModel == 0)
            {
                Beam boxRect = new Tekla.Structures.Model.Beam(boxInsertBegPoint, boxInsertEndPoint);

                // The box takes the same part and assembly prefixes and start numbers as the tube
                // polybeams. The temporary cutter and mill parts use a separate pair.
                boxRect.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14433);
                boxRect.PartNumber.StartNumber = 1;
                boxRect.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14435);
                boxRect.AssemblyNumber.StartNumber = 1;
                boxRect.Name = structuresDataf.BoxName;
                // The round profile is a looked-up prefix followed by BoxDiameter as text, so a
                // BoxDiameter of 100 appends the characters 100.
                boxRect.Profile.ProfileString = EmbeddedStringLoader.LookupString(14445) + structuresDataf.BoxDiameter.ToString();
                boxRect.Material.MaterialString = structuresDataf.BoxMaterial;
                boxRect.Class = EmbeddedStringLoader.LookupString(14447);
                // Middle depth and plane centre the profile on the line between the two points.
                // The cutter and the box mill are set the same way, so they share the box axis.
                boxRect.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRect.Position.Rotation = Position.RotationEnum.TOP;
                boxRect.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRect.Insert();

                // The Zone value is attached once the box has been inserted into the model.
                boxRect.SetUserProperty(EmbeddedStringLoader.LookupString(14441), structuresDataf.Zone);

                // The cutter shares the box axis but starts 1 unit beyond the box's upper end
                // along vectorzt and stops BoxDepth - BoxThickness below the lifted level. It
                // therefore opens the upper end and leaves a solid bottom BoxThickness thick.
                // Example: with BoxDepth 200 and BoxThickness 10 the box spans 0 to -200 and the
                // cutter +1 to -190, leaving 10 at the bottom.
                Point boxRemoveBegPoint = new Point(insertPointBeg);
                Point boxRemoveEndPoint = new Point(insertPointBeg);

                boxRemoveBegPoint = boxRemoveBegPoint + (structuresDataf.BoxPosition * vectory1);
                boxRemoveEndPoint = boxRemoveEndPoint + (structuresDataf.BoxPosition * vectory1);

                boxRemoveBegPoint = boxRemoveBegPoint + (1 * vectorzt);
                boxRemoveEndPoint = boxRemoveEndPoint - ((structuresDataf.BoxDepth - structuresDataf.BoxThickness) * vectorzt);

                Beam boxRemove = new Tekla.Structures.Model.Beam(boxRemoveBegPoint, boxRemoveEndPoint);

                boxRemove.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                boxRemove.PartNumber.StartNumber = 1;
                boxRemove.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                boxRemove.AssemblyNumber.StartNumber = 1;
                boxRemove.Name = EmbeddedStringLoader.LookupString(14358);
                // The cutter diameter is the box diameter less two wall thicknesses. BoxDiameter
                // 100 with BoxThickness 10 gives 80, which leaves a wall of 10 all round.
                boxRemove.Profile.ProfileString = EmbeddedStringLoader.LookupString(14445) + (structuresDataf.BoxDiameter - (2 * structuresDataf.BoxThickness)).ToString();
                boxRemove.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                boxRemove.Class = EmbeddedStringLoader.LookupString(14339);
                boxRemove.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRemove.Position.Rotation = Position.RotationEnum.TOP;
                boxRemove.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRemove.Class = EmbeddedStringLoader.LookupString(14349);
                // The cut is tried only when the cutter was inserted. If Insert returns false,
                // neither the cut nor the deletion runs and the box stays solid.
                if (boxRemove.Insert())
                {
                    // If the two beams are intercepting, this means that we should make a boolean subtrackt.
                    try
                    {
                        // Both solids are reduced to axis-aligned bounding boxes, and the cut is
                        // added only when the two overlap. Here boxAddAABB bounds boxRemove and
                        // boxRemoveAABB bounds boxRect.
                        AABB boxAddAABB = new AABB(boxRemove.GetSolid().MinimumPoint, boxRemove.GetSolid().MaximumPoint);
                        AABB boxRemoveAABB = new AABB(boxRect.GetSolid().MinimumPoint, boxRect.GetSolid().MaximumPoint);

                        if (boxAddAABB.Collide(boxRemoveAABB))
                        {
                            // A BOOLEAN_CUT with the box as Father and the cutter as operative
                            // part removes the cutter's volume from the box.
                            BooleanPart subTrackPart = new BooleanPart();
                            subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                            subTrackPart.Father = boxRect;
                            subTrackPart.SetOperativePart(boxRemove);
                            subTrackPart.Insert();
                        }

                        // once we are done, we can delete the rectangular tube.
                        boxRemove.Delete();
                    }
                    catch (Exception ex)
                    {
                        // A failure while reading the solids or inserting the cut is shown to the
                        // user, and the build goes on with the welding. Because the exception
                        // skips the Delete call, the cutter stays in the model in that case.
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }

                // calls the method that will perform all the welding selection that should happne with the addtiona parts.
                SocketBuilder.cs_WeldingSelection(beam1f, boxRect, structuresDataf);
            }

            #endregion

            // initializes a value for the argument to be access outside a try-catch statement.
            bool retDelRect = false;

            #region Rectangular
            // Rectangular box. retDelRect records whether the first rectangular profile produced
            // no solid and the four-value profile form was used instead; the cutter and the box
            // mill both follow that choice.
            if (structuresDataf.BoxModel == 1)
            {
                retDelRect = false;
                Beam boxRect = new Tekla.Structures.Model.Beam(boxInsertBegPoint, boxInsertEndPoint);

                boxRect.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14433);
                boxRect.PartNumber.StartNumber = 1;
                boxRect.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14435);
                boxRect.AssemblyNumber.StartNumber = 1;
                boxRect.Name = structuresDataf.BoxName;

                // The larger of height and width is written first in the profile, with FRONT
                // rotation when height is larger and TOP otherwise. Example: height 300 and width
                // 200 give 300 then 200 with FRONT, while height 200 and width 300 give 300 then
                // 200 with TOP.
                if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                {
                    boxRect.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + structuresDataf.BoxHeight.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxWidth.ToString();
                    boxRect.Position.Rotation = Position.RotationEnum.FRONT;
                }
                else
                {
                    boxRect.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + structuresDataf.BoxWidth.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxHeight.ToString();
                    boxRect.Position.Rotation = Position.RotationEnum.TOP;
                }
                boxRect.Material.MaterialString = structuresDataf.BoxMaterial;
                boxRect.Class = EmbeddedStringLoader.LookupString(14447);
                boxRect.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRect.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRect.Insert();
                // The solid of the inserted box is read back to test whether the profile produced
                // any geometry.
                Solid boxRectSolid = boxRect.GetSolid();
                // if the HSS was not succesfully, we reverse width and height
                if (GeometryUtils.CompareTwoPoints3D(boxRectSolid.MaximumPoint, boxRectSolid.MinimumPoint))
                {
                    // When GeometryUtils.CompareTwoPoints3D reports the solid's minimum and
                    // maximum points as matching, the box is treated as having no volume. It is
                    // deleted, retDelRect is set, and the profile is rebuilt with another
                    // looked-up prefix and four values before the box is inserted again.
                    boxRect.Delete();
                    retDelRect = true;

                    if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                    {
                        // The four-value form lists the smaller size, then the larger, then both
                        // again, all joined by the same looked-up separator. Height 300 and width
                        // 200 give 200, 300, 200, 300. The rotation chosen before is kept.
                        boxRect.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + structuresDataf.BoxWidth.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxHeight.ToString()
                            + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxWidth.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxHeight.ToString();
                    }
                    else
                    {
                        boxRect.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + structuresDataf.BoxHeight.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxWidth.ToString()
                            + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxHeight.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxWidth.ToString();
                    }
                    // The second Insert is not checked again; whatever this profile yields stays
                    // as the box.
                    boxRect.Insert();
                }

                // The Zone value is set after the final insert, so it lands on whichever profile
                // the box ended up with.
                boxRect.SetUserProperty(EmbeddedStringLoader.LookupString(14441), structuresDataf.Zone);

                // The rectangular cutter uses the same axis and end offsets as the round one: 1
                // unit beyond the upper end, and BoxThickness short of the bottom.
                Point boxRemoveBegPoint = new Point(insertPointBeg);
                Point boxRemoveEndPoint = new Point(insertPointBeg);

                boxRemoveBegPoint = boxRemoveBegPoint + (structuresDataf.BoxPosition * vectory1);
                boxRemoveEndPoint = boxRemoveEndPoint + (structuresDataf.BoxPosition * vectory1);

                boxRemoveBegPoint = boxRemoveBegPoint + (1 * vectorzt);
                boxRemoveEndPoint = boxRemoveEndPoint - ((structuresDataf.BoxDepth - structuresDataf.BoxThickness) * vectorzt);

                Beam boxRemove = new Tekla.Structures.Model.Beam(boxRemoveBegPoint, boxRemoveEndPoint);

                boxRemove.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                boxRemove.PartNumber.StartNumber = 1;
                boxRemove.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                boxRemove.AssemblyNumber.StartNumber = 1;
                boxRemove.Name = EmbeddedStringLoader.LookupString(14358);

                // The cutter's profile follows the form the box ended up with: four values after
                // the fallback, two otherwise. Each size is reduced by two wall thicknesses.
                // Example: 300 by 200 with BoxThickness 10 gives 280 by 180, leaving walls of 10
                // on each side.
                if (retDelRect)
                {
                    if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                    {
                        boxRemove.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString() +
                            EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString()
                            + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString() +
                            EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString();
                        boxRemove.Position.Rotation = Position.RotationEnum.FRONT;
                    }
                    else
                    {
                        boxRemove.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString()
                            + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString() +
                            EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString() +
                            EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString();
                        boxRemove.Position.Rotation = Position.RotationEnum.TOP;
                    }
                }
                else
                {
                    // The two-value cutter follows the box's ordering rule: the larger inner size
                    // comes first, with FRONT rotation when height is larger.
                    if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                    {
                        boxRemove.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString()
                            + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString();

                        boxRemove.Position.Rotation = Position.RotationEnum.FRONT;
                    }
                    else
                    {
                        boxRemove.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString()
                            + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString();

                        boxRemove.Position.Rotation = Position.RotationEnum.TOP;
                    }
                }

                boxRemove.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                boxRemove.Class = EmbeddedStringLoader.LookupString(14339);
                boxRemove.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRemove.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRemove.Class = EmbeddedStringLoader.LookupString(14349);
                // Same overlap test, cut, deletion and error handling as for the round box.
                if (boxRemove.Insert())
                {
                    // If the two beams are intercepting, this means that we should make a boolean subtrackt.
                    try
                    {
                        AABB boxAddAABB = new AABB(boxRemove.GetSolid().MinimumPoint, boxRemove.GetSolid().MaximumPoint);
                        AABB boxRemoveAABB = new AABB(boxRect.GetSolid().MinimumPoint, boxRect.GetSolid().MaximumPoint);

                        if (boxAddAABB.Collide(boxRemoveAABB))
                        {
                            BooleanPart subTrackPart = new BooleanPart();
                            subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                            subTrackPart.Father = boxRect;
                            subTrackPart.SetOperativePart(boxRemove);
                            subTrackPart.Insert();
                        }

                        // once we are done, we can delete the rectangular tube.
                        boxRemove.Delete();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }

                // calls the method that will perform all the welding selection that should happne with the addtiona parts.
                SocketBuilder.cs_WeldingSelection(beam1f, boxRect, structuresDataf);
            }
            #endregion

            #region Other Profiles

            // For other profiles the profile string is just height, a looked-up separator and
            // width, with no prefix, and the rotation is always TOP. Example: BoxHeight 300 and
            // BoxWidth 200 give 300, separator, 200.
            if (structuresDataf.BoxModel == 2)
            {
                Beam boxRect = new Tekla.Structures.Model.Beam(boxInsertBegPoint, boxInsertEndPoint);
                boxRect.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14433);
                boxRect.PartNumber.StartNumber = 1;
                boxRect.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14435);
                boxRect.AssemblyNumber.StartNumber = 1;
                boxRect.Name = structuresDataf.BoxName;
                boxRect.Profile.ProfileString = structuresDataf.BoxHeight.ToString() + EmbeddedStringLoader.LookupString(14396) + structuresDataf.BoxWidth.ToString();
                boxRect.Material.MaterialString = structuresDataf.BoxMaterial;
                boxRect.Class = EmbeddedStringLoader.LookupString(14447);
                boxRect.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRect.Position.Rotation = Position.RotationEnum.TOP;
                boxRect.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRect.Insert();

                boxRect.SetUserProperty(EmbeddedStringLoader.LookupString(14441), structuresDataf.Zone);

                Point boxRemoveBegPoint = new Point(insertPointBeg);
                Point boxRemoveEndPoint = new Point(insertPointBeg);

                boxRemoveBegPoint = boxRemoveBegPoint + (structuresDataf.BoxPosition * vectory1);
                boxRemoveEndPoint = boxRemoveEndPoint + (structuresDataf.BoxPosition * vectory1);

                boxRemoveBegPoint = boxRemoveBegPoint + (1 * vectorzt);
                boxRemoveEndPoint = boxRemoveEndPoint - ((structuresDataf.BoxDepth - structuresDataf.BoxThickness) * vectorzt);

                Beam boxRemove = new Tekla.Structures.Model.Beam(boxRemoveBegPoint, boxRemoveEndPoint);

                boxRemove.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                boxRemove.PartNumber.StartNumber = 1;
                boxRemove.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                boxRemove.AssemblyNumber.StartNumber = 1;
                boxRemove.Name = EmbeddedStringLoader.LookupString(14358);

                // The cutter reduces both values by two wall thicknesses, in the same
                // height-then-width order as the box. A 300 by 200 box with BoxThickness 10 gives
                // 280 by 180.
                boxRemove.Profile.ProfileString =
                    (structuresDataf.BoxHeight - (2 * structuresDataf.BoxThickness)).ToString() +
                    EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth - (2 * structuresDataf.BoxThickness)).ToString();

                boxRemove.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                boxRemove.Class = EmbeddedStringLoader.LookupString(14339);
                boxRemove.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                boxRemove.Position.Rotation = Position.RotationEnum.TOP;
                boxRemove.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                boxRemove.Class = EmbeddedStringLoader.LookupString(14349);
                // Same overlap test, cut, deletion and error handling as for the other box models.
                if (boxRemove.Insert())
                {
                    // If the two beams are intercepting, this means that we should make a boolean subtrackt.
                    try
                    {
                        AABB boxAddAABB = new AABB(boxRemove.GetSolid().MinimumPoint, boxRemove.GetSolid().MaximumPoint);
                        AABB boxRemoveAABB = new AABB(boxRect.GetSolid().MinimumPoint, boxRect.GetSolid().MaximumPoint);

                        if (boxAddAABB.Collide(boxRemoveAABB))
                        {
                            BooleanPart subTrackPart = new BooleanPart();
                            subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                            subTrackPart.Father = boxRect;
                            subTrackPart.SetOperativePart(boxRemove);
                            subTrackPart.Insert();
                        }

                        // once we are done, we can delete the rectangular tube.
                        boxRemove.Delete();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }
                }

                // calls the method that will perform all the welding selection that should happne with the addtiona parts.
                SocketBuilder.cs_WeldingSelection(beam1f, boxRect, structuresDataf);
            }
            #endregion

            #region Tube Beneath

            // TubeBeneath is the number of tube polybeams that run up to the near face of the box.
            // Each one is built, tagged, welded and, if MillBeneath is 1, milled in turn.
            if (structuresDataf.TubeBeneath > 0)
            {
                for (int i = 0; i < structuresDataf.TubeBeneath; i++)
                {
                    Point pathPointBeg1 = new Point(insertPointBeg);
                    Point pathPointEnd1 = new Point(insertPointBeg);

                    // With exactly two tubes, each is shifted half a tube diameter to one side
                    // along vectorx1, so their axes are one diameter apart and the tubes touch.
                    // For any other count, every tube is placed on the centre line. Example:
                    // TubeDiameter 50 moves the first tube -25 and the second +25.
                    if (structuresDataf.TubeBeneath == 2 && i == 0)
                    {
                        pathPointBeg1 = pathPointBeg1 - (0.5 * structuresDataf.TubeDiameter * vectorx1);
                        pathPointEnd1 = pathPointEnd1 - (0.5 * structuresDataf.TubeDiameter * vectorx1);
                    }
                    if (structuresDataf.TubeBeneath == 2 && i == 1)
                    {
                        pathPointBeg1 = pathPointBeg1 + (0.5 * structuresDataf.TubeDiameter * vectorx1);

                        pathPointEnd1 = pathPointEnd1 + (0.5 * structuresDataf.TubeDiameter * vectorx1);
                    }

                    // Both path points drop by BoxDepth less half a tube diameter, so each tube
                    // axis lies half a diameter above the box's bottom end and the tube bottom is
                    // level with it. Example: BoxDepth 200 and TubeDiameter 50 put the axis 175
                    // below the lifted level.
                    pathPointBeg1 = pathPointBeg1 - ((structuresDataf.BoxDepth - (0.5 * structuresDataf.TubeDiameter)) * vectorzt);

                    pathPointEnd1 = pathPointEnd1 - ((structuresDataf.BoxDepth - (0.5 * structuresDataf.TubeDiameter)) * vectorzt);

                    // The start point moves OffsetBeneath back along vectory1; a negative value
                    // moves it forward instead.
                    pathPointBeg1 = pathPointBeg1 - (structuresDataf.OffsetBeneath * vectory1);

                    // The end point stops at the near face of the box along vectory1. That face is
                    // BoxPosition less half of BoxDiameter for a round box, or less half of
                    // BoxHeight for the other two models. Example: BoxPosition 500 and BoxDiameter
                    // 100 end the tube at 450. For a BoxModel outside 0 to 2, the end stays level
                    // with insertPointBeg along vectory1.
                    if (structuresDataf.BoxModel == 0)
                    {
                        pathPointEnd1 = pathPointEnd1 + ((structuresDataf.BoxPosition - (0.5 * structuresDataf.BoxDiameter)) * vectory1);
                    }
                    else if (structuresDataf.BoxModel == 1)
                    {
                        pathPointEnd1 = pathPointEnd1 + ((structuresDataf.BoxPosition - (0.5 * structuresDataf.BoxHeight)) * vectory1);
                    }
                    else if (structuresDataf.BoxModel == 2)
                    {
                        pathPointEnd1 = pathPointEnd1 + ((structuresDataf.BoxPosition - (0.5 * structuresDataf.BoxHeight)) * vectory1);
                    }

                    ContourPoint cont1, cont2, cont3;
                    cont1 = new ContourPoint(new Point(pathPointBeg1), null);
                    cont2 = new ContourPoint(new Point(pathPointBeg1), null);
                    cont3 = new ContourPoint(new Point(pathPointEnd1), null);

                    // The three contour points all lie on one line parallel to vectory1, so the
                    // polybeam stays straight and the middle point only splits it. Example:
                    // OffsetBeneath 100 puts the points at -200, -100 and the box face, measured
                    // from insertPointBeg along vectory1, so the tube reaches back twice the
                    // offset.
                    if (structuresDataf.OffsetBeneath > 0)
                    {
                        cont1 = new ContourPoint(new Point(pathPointBeg1 - (structuresDataf.OffsetBeneath * vectory1)), null);
                        cont2 = new ContourPoint(new Point(pathPointBeg1), null);
                    }
                    else if (structuresDataf.OffsetBeneath < 0)
                    {
                        // With a negative offset, the start point already lies ahead of
                        // insertPointBeg and the middle point sits the same distance further on.
                        // OffsetBeneath -100 gives points at +100, +200 and the box face.
                        cont1 = new ContourPoint(new Point(pathPointBeg1), null);
                        cont2 = new ContourPoint(new Point(pathPointBeg1 - (structuresDataf.OffsetBeneath * vectory1)), null);
                    }
                    else
                    {
                        // With no offset, the polybeam starts at insertPointBeg and its middle
                        // point lies half of BoxPosition along vectory1. BoxPosition 500 puts the
                        // middle point at 250.
                        cont1 = new ContourPoint(new Point(pathPointBeg1), null);
                        cont2 = new ContourPoint(new Point(pathPointBeg1 + (0.5 * structuresDataf.BoxPosition * vectory1)), null);
                    }

                    // Each tube is a PolyBeam of type BEAM through the three contour points in
                    // order. Its round profile is built from TubeDiameter with the same looked-up
                    // prefix as the round box.
                    PolyBeam tubePath = new PolyBeam(PolyBeam.PolyBeamTypeEnum.BEAM);

                    tubePath.AddContourPoint(cont1);
                    tubePath.AddContourPoint(cont2);
                    tubePath.AddContourPoint(cont3);

                    tubePath.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14433);
                    tubePath.PartNumber.StartNumber = 1;
                    tubePath.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14435);
                    tubePath.AssemblyNumber.StartNumber = 1;
                    tubePath.Name = structuresDataf.TubeName;
                    tubePath.Profile.ProfileString = EmbeddedStringLoader.LookupString(14445) + structuresDataf.TubeDiameter.ToString();
                    tubePath.Material.MaterialString = structuresDataf.TubeMaterial;
                    tubePath.Class = EmbeddedStringLoader.LookupString(14447);
                    tubePath.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                    tubePath.Position.Rotation = Position.RotationEnum.TOP;
                    tubePath.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                    // The tube is inserted before its Zone property is set and before the weld
                    // that joins it to the reference beam.
                    tubePath.Insert();

                    tubePath.SetUserProperty(EmbeddedStringLoader.LookupString(14441), structuresDataf.Zone);

                    // Each tube is welded to the reference beam with the same weld settings as the
                    // box.
                    SocketBuilder.cs_WeldingSelection(beam1f, tubePath, structuresDataf);

                    // try to mill the tube with frames
                    if (structuresDataf.MillBeneath == 1)
                    {
                        // The mill runs from pathPointBeg1 to pathPointEnd1. With a positive
                        // OffsetBeneath it covers the tube from its shifted start to the box face,
                        // but not the extra segment back to cont1.
                        Point millBeg = new Point(pathPointBeg1);
                        Point millEng = new Point(pathPointEnd1);

                        // By default the mill profile has two equal values of TubeDiameter plus
                        // MillBeneathTolerance. TubeDiameter 50 with a tolerance of 4 gives 54 and
                        // 54.
                        string profilemill = (structuresDataf.TubeDiameter + structuresDataf.MillBeneathTolerance).ToString() + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.TubeDiameter + structuresDataf.MillBeneathTolerance).ToString();

                        // Type 1 replaces the first profile value with the beam height and moves
                        // both ends by half the height less half the tube diameter along vectorzt.
                        // Example: height 300 and TubeDiameter 50 shift the mill axis 125 along
                        // vectorzt, from 175 below the lifted level to 50 below it.
                        if (structuresDataf.MillBeneathType == 1)
                        {
                            profilemill = height.ToString() + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.TubeDiameter + structuresDataf.MillBeneathTolerance).ToString();

                            millBeg = millBeg - (0.5 * structuresDataf.TubeDiameter * vectorzt);
                            millEng = millEng - (0.5 * structuresDataf.TubeDiameter * vectorzt);

                            // puts the two points before in place
                            millBeg = millBeg + (0.5 * height * vectorzt);
                            millEng = millEng + (0.5 * height * vectorzt);
                        }
                        else if (structuresDataf.MillBeneathType == 2)
                        {
                            // Type 2 uses the round profile prefix with TubeDiameter plus the
                            // tolerance, so 50 and 4 give a diameter of 54.
                            profilemill = EmbeddedStringLoader.LookupString(14445) + (structuresDataf.TubeDiameter + structuresDataf.MillBeneathTolerance).ToString();
                        }

                        Beam millPart = new Tekla.Structures.Model.Beam(millBeg, millEng);

                        millPart.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                        millPart.PartNumber.StartNumber = 1;
                        millPart.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                        millPart.AssemblyNumber.StartNumber = 1;
                        millPart.Name = structuresDataf.MillBeneathName;
                        millPart.Profile.ProfileString = profilemill;
                        millPart.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                        millPart.Class = EmbeddedStringLoader.LookupString(14339);
                        millPart.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                        millPart.Position.DepthOffset = 0;
                        millPart.Position.Rotation = Position.RotationEnum.TOP;
                        // The rotation offset turns the mill by the angle between the reference
                        // axis and the casting's X axis, less 90 degrees.
                        millPart.Position.RotationOffset = angle - 90;
                        millPart.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                        millPart.Position.PlaneOffset = 0;
                        millPart.Class = EmbeddedStringLoader.LookupString(14349);
                        millPart.Insert();

                        try
                        {
                            // The mill is tested against every listed beam and cuts each one whose
                            // bounding box overlaps its own. Contour plates are not cut by the
                            // tube mills.
                            AABB boxMillAABB = new AABB(millPart.GetSolid().MinimumPoint, millPart.GetSolid().MaximumPoint);

                            foreach (Beam beam in beams)
                            {
                                AABB boxRemoveAABB = new AABB(beam.GetSolid().MinimumPoint, beam.GetSolid().MaximumPoint);

                                if (boxMillAABB.Collide(boxRemoveAABB))
                                {
                                    BooleanPart subTrackPart = new BooleanPart();
                                    subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                                    subTrackPart.Father = beam;
                                    subTrackPart.SetOperativePart(millPart);
                                    subTrackPart.Insert();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is shown to the user, and the mill part is still deleted
                            // because the deletion sits after the catch.
                            System.Windows.Forms.MessageBox.Show(ex.ToString());
                        }

                        // once we are done, we can delete the rectangular tube.
                        millPart.Delete();
                    }
                }
            }
            #endregion

            #region Tube Above

            // TubeAbove tubes run from the far face of the box to the upper insert point and
            // beyond by OffsetAbove. Side spacing, depth and milling follow the same rules as the
            // lower tubes.
            if (structuresDataf.TubeAbove > 0)
            {
                for (int i = 0; i < structuresDataf.TubeAbove; i++)
                {
                    // The start comes from insertPointBeg and the end from insertPoint, the upper
                    // extreme found from the beam points.
                    Point pathPointBeg2 = new Point(insertPointBeg);
                    Point pathPointEnd2 = new Point(insertPoint);

                    if (structuresDataf.TubeAbove == 2 && i == 0)
                    {
                        pathPointBeg2 = pathPointBeg2 - (0.5 * structuresDataf.TubeDiameter * vectorx1);
                        pathPointEnd2 = pathPointEnd2 - (0.5 * structuresDataf.TubeDiameter * vectorx1);
                    }
                    else if (structuresDataf.TubeAbove == 2 && i == 1)
                    {
                        pathPointBeg2 = pathPointBeg2 + (0.5 * structuresDataf.TubeDiameter * vectorx1);

                        pathPointEnd2 = pathPointEnd2 + (0.5 * structuresDataf.TubeDiameter * vectorx1);
                    }

                    // Both points drop so the tube bottom is level with the box's bottom end, as
                    // for the lower tubes.
                    pathPointBeg2 = pathPointBeg2 - ((structuresDataf.BoxDepth - (0.5 * structuresDataf.TubeDiameter)) * vectorzt);

                    pathPointEnd2 = pathPointEnd2 - ((structuresDataf.BoxDepth - (0.5 * structuresDataf.TubeDiameter)) * vectorzt);

                    // The end is pushed OffsetAbove further along vectory1; a negative value pulls
                    // it back instead.
                    pathPointEnd2 = pathPointEnd2 + (structuresDataf.OffsetAbove * vectory1);

                    // The start moves to the far face of the box: BoxPosition plus half of
                    // BoxDiameter for a round box, or plus half of BoxHeight for the other two
                    // models. Example: BoxPosition 500 and BoxDiameter 100 start the tube at 550.
                    if (structuresDataf.BoxModel == 0)
                    {
                        pathPointBeg2 = pathPointBeg2 + ((structuresDataf.BoxPosition + (0.5 * structuresDataf.BoxDiameter)) * vectory1);
                    }
                    else if (structuresDataf.BoxModel == 1)
                    {
                        pathPointBeg2 = pathPointBeg2 + ((structuresDataf.BoxPosition + (0.5 * structuresDataf.BoxHeight)) * vectory1);
                    }
                    else if (structuresDataf.BoxModel == 2)
                    {
                        pathPointBeg2 = pathPointBeg2 + ((structuresDataf.BoxPosition + (0.5 * structuresDataf.BoxHeight)) * vectory1);
                    }

                    // The default points are the start, the pushed end, and one more OffsetAbove
                    // beyond it; the positive branch below keeps this layout. Example: insertPoint
                    // at 3000 along vectory1 and OffsetAbove 100 give points at 550, 3100 and
                    // 3200.
                    ContourPoint cont1, cont2, cont3;
                    cont1 = new ContourPoint(new Point(pathPointBeg2), null);
                    cont2 = new ContourPoint(new Point(pathPointEnd2), null);
                    cont3 = new ContourPoint(new Point(pathPointEnd2 + (structuresDataf.OffsetAbove * vectory1)), null);

                    if (structuresDataf.OffsetAbove > 0)
                    {
                        cont2 = new ContourPoint(new Point(pathPointEnd2), null);
                        cont3 = new ContourPoint(new Point(pathPointEnd2 + (structuresDataf.OffsetAbove * vectory1)), null);
                    }
                    else if (structuresDataf.OffsetAbove < 0)
                    {
                        // With a negative offset, the middle point is placed one more offset back
                        // and the end point comes last. OffsetAbove -100 with insertPoint at 3000
                        // gives 550, 2800 and 2900.
                        cont2 = new ContourPoint(new Point(pathPointEnd2 + (structuresDataf.OffsetAbove * vectory1)), null);
                        cont3 = new ContourPoint(new Point(pathPointEnd2), null);
                    }
                    else
                    {
                        // With no offset, the middle point is the midpoint of start and end,
                        // computed per coordinate as the minimum plus half the spread. X values of
                        // 0 and 10 give 5.
                        Double pointMidbeginX = ((Math.Max(pathPointBeg2.X, pathPointEnd2.X)) - (Math.Min(pathPointBeg2.X, pathPointEnd2.X))) * 0.5 + (Math.Min(pathPointBeg2.X, pathPointEnd2.X));
                        Double pointMidbeginY = ((Math.Max(pathPointBeg2.Y, pathPointEnd2.Y)) - (Math.Min(pathPointBeg2.Y, pathPointEnd2.Y))) * 0.5 + (Math.Min(pathPointBeg2.Y, pathPointEnd2.Y));
                        Double pointMidbeginZ = ((Math.Max(pathPointBeg2.Z, pathPointEnd2.Z)) - (Math.Min(pathPointBeg2.Z, pathPointEnd2.Z))) * 0.5 + (Math.Min(pathPointBeg2.Z, pathPointEnd2.Z));

                        cont2 = new ContourPoint(new Point(pointMidbeginX, pointMidbeginY, pointMidbeginZ), null);
                        cont3 = new ContourPoint(new Point(pathPointEnd2), null);
                    }

                    // Upper tubes use the same polybeam type, numbering, name, profile, material
                    // and class as the lower tubes.
                    PolyBeam tubePath = new PolyBeam(PolyBeam.PolyBeamTypeEnum.BEAM);

                    tubePath.AddContourPoint(cont1);
                    tubePath.AddContourPoint(cont2);
                    tubePath.AddContourPoint(cont3);

                    tubePath.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14433);
                    tubePath.PartNumber.StartNumber = 1;
                    tubePath.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14435);
                    tubePath.AssemblyNumber.StartNumber = 1;
                    tubePath.Name = structuresDataf.TubeName;
                    tubePath.Profile.ProfileString = EmbeddedStringLoader.LookupString(14445) + structuresDataf.TubeDiameter.ToString();
                    tubePath.Material.MaterialString = structuresDataf.TubeMaterial;
                    tubePath.Class = EmbeddedStringLoader.LookupString(14447);
                    tubePath.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                    tubePath.Position.Rotation = Position.RotationEnum.TOP;
                    tubePath.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                    tubePath.Insert();
                    tubePath.SetUserProperty(EmbeddedStringLoader.LookupString(14441), structuresDataf.Zone);

                    // Each upper tube is welded to the reference beam with the shared weld
                    // settings.
                    SocketBuilder.cs_WeldingSelection(beam1f, tubePath, structuresDataf);

                    // try to mill the tube with frames
                    if (structuresDataf.MillAbove == 1)
                    {
                        // The mill spans pathPointBeg2 to pathPointEnd2, from the box face to the
                        // pushed end. With a positive OffsetAbove, the last segment out to cont3
                        // is not milled.
                        Point millBeg = new Point(pathPointBeg2);
                        Point millEng = new Point(pathPointEnd2);

                        // The default profile has two equal values of TubeDiameter plus
                        // MillAboveTolerance, for example 54 and 54 for a diameter of 50 and a
                        // tolerance of 4.
                        string profilemill = (structuresDataf.TubeDiameter + structuresDataf.MillAboveTolerance).ToString() + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.TubeDiameter + structuresDataf.MillAboveTolerance).ToString();

                        // As below the box, type 1 uses the beam height as the first value and
                        // shifts the mill by half the height less half the tube diameter along
                        // vectorzt.
                        if (structuresDataf.MillAboveType == 1)
                        {
                            profilemill = height.ToString() + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.TubeDiameter + structuresDataf.MillAboveTolerance).ToString();

                            millBeg = millBeg - (0.5 * structuresDataf.TubeDiameter * vectorzt);
                            millEng = millEng - (0.5 * structuresDataf.TubeDiameter * vectorzt);

                            // puts the two points before in place
                            millBeg = millBeg + (0.5 * height * vectorzt);
                            millEng = millEng + (0.5 * height * vectorzt);
                        }
                        else if (structuresDataf.MillAboveType == 2)
                        {
                            // Type 2 uses a round cutter of TubeDiameter plus MillAboveTolerance.
                            profilemill = EmbeddedStringLoader.LookupString(14445) + (structuresDataf.TubeDiameter + structuresDataf.MillAboveTolerance).ToString();
                        }

                        Beam millPart = new Tekla.Structures.Model.Beam(millBeg, millEng);

                        millPart.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                        millPart.PartNumber.StartNumber = 1;
                        millPart.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                        millPart.AssemblyNumber.StartNumber = 1;
                        millPart.Name = structuresDataf.MillAboveName;
                        millPart.Profile.ProfileString = profilemill;
                        millPart.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                        millPart.Class = EmbeddedStringLoader.LookupString(14339);
                        millPart.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                        millPart.Position.DepthOffset = 0;
                        millPart.Position.Rotation = Position.RotationEnum.TOP;
                        // Same rotation offset as the lower tube mills.
                        millPart.Position.RotationOffset = angle - 90;
                        millPart.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                        millPart.Position.PlaneOffset = 0;
                        millPart.Class = EmbeddedStringLoader.LookupString(14349);
                        millPart.Insert();

                        try
                        {
                            // Only beams from the list are cut by the upper tube mill; contour
                            // plates are left untouched.
                            AABB boxMillAABB = new AABB(millPart.GetSolid().MinimumPoint, millPart.GetSolid().MaximumPoint);

                            foreach (Beam beam in beams)
                            {
                                AABB boxRemoveAABB = new AABB(beam.GetSolid().MinimumPoint, beam.GetSolid().MaximumPoint);

                                if (boxMillAABB.Collide(boxRemoveAABB))
                                {
                                    BooleanPart subTrackPart = new BooleanPart();
                                    subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                                    subTrackPart.Father = beam;
                                    subTrackPart.SetOperativePart(millPart);
                                    subTrackPart.Insert();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failure is shown to the user, and the mill part is still deleted
                            // after the catch.
                            System.Windows.Forms.MessageBox.Show(ex.ToString());
                        }

                        // once we are done, we can delete the rectangular tube.
                        millPart.Delete();
                    }
                }
            }

            #endregion

            #region Box Mill

            // try to mill the box with frames
            if (structuresDataf.MillBox == 1)
            {
                // The box mill shares the box axis and overruns the box by 10 at each end: it runs
                // from 10 beyond the lifted level to BoxDepth + 10 below it. BoxDepth 200 gives a
                // cutter from +10 to -210.
                Point millBeg = new Point(insertPointBeg);
                Point millEng = new Point(insertPointBeg);

                millBeg = millBeg + (structuresDataf.BoxPosition * vectory1);
                millEng = millEng + (structuresDataf.BoxPosition * vectory1);

                millBeg = millBeg + (10 * vectorzt);
                millEng = millEng - ((structuresDataf.BoxDepth + 10) * vectorzt);

                Beam millPart = new Tekla.Structures.Model.Beam(millBeg, millEng);

                millPart.PartNumber.Prefix = EmbeddedStringLoader.LookupString(14445);
                millPart.PartNumber.StartNumber = 1;
                millPart.AssemblyNumber.Prefix = EmbeddedStringLoader.LookupString(14356);
                millPart.AssemblyNumber.StartNumber = 1;
                millPart.Name = structuresDataf.MillBoxName;

                if (structuresDataf.BoxModel == 0)
                {
                    // The mill profile is the box profile enlarged by MillTolerance in each size.
                    // A round BoxDiameter of 100 with a tolerance of 6 gives 106.
                    millPart.Profile.ProfileString = EmbeddedStringLoader.LookupString(14445) + (structuresDataf.BoxDiameter + structuresDataf.MillTolerance).ToString();

                    millPart.Position.Rotation = Position.RotationEnum.TOP;
                }
                else if (structuresDataf.BoxModel == 1)
                {
                    // For a rectangular box, retDelRect makes the mill repeat the box's choice
                    // between the four-value and two-value forms, along with the same rotation
                    // rule.
                    if (retDelRect)
                    {
                        if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                        {
                            millPart.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString();
                            millPart.Position.Rotation = Position.RotationEnum.FRONT;
                        }
                        else
                        {
                            millPart.Profile.ProfileString = EmbeddedStringLoader.LookupString(14398) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString();

                            millPart.Position.Rotation = Position.RotationEnum.TOP;
                        }
                    }
                    else
                    {
                        if (structuresDataf.BoxHeight > structuresDataf.BoxWidth)
                        {
                            // In the two-value form the larger enlarged size comes first: 300 by
                            // 200 with a tolerance of 6 gives 306 then 206 with FRONT rotation.
                            millPart.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString();

                            millPart.Position.Rotation = Position.RotationEnum.FRONT;
                        }
                        else
                        {
                            millPart.Profile.ProfileString = EmbeddedStringLoader.LookupString(14346) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString()
                                + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString();

                            millPart.Position.Rotation = Position.RotationEnum.TOP;
                        }
                    }

                }
                else if (structuresDataf.BoxModel == 2)
                {
                    // For other profiles, height and width each grow by MillTolerance in
                    // height-then-width order, with TOP rotation.
                    millPart.Profile.ProfileString = (structuresDataf.BoxHeight + structuresDataf.MillTolerance).ToString()
                        + EmbeddedStringLoader.LookupString(14396) + (structuresDataf.BoxWidth + structuresDataf.MillTolerance).ToString();

                    millPart.Position.Rotation = Position.RotationEnum.TOP;
                }

                millPart.Material.MaterialString = EmbeddedStringLoader.LookupString(14364);
                millPart.Class = EmbeddedStringLoader.LookupString(14339);
                millPart.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
                millPart.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.MIDDLE;
                millPart.Class = EmbeddedStringLoader.LookupString(14349);
                // The box mill is inserted so its solid can be read for the overlap tests.
                millPart.Insert();

                try
                {
                    AABB boxMillAABB = new AABB(millPart.GetSolid().MinimumPoint, millPart.GetSolid().MaximumPoint);

                    // Every listed beam whose bounding box overlaps the mill's is cut by it.
                    foreach (Beam beam in beams)
                    {
                        AABB boxRemoveAABB = new AABB(beam.GetSolid().MinimumPoint, beam.GetSolid().MaximumPoint);

                        if (boxMillAABB.Collide(boxRemoveAABB))
                        {
                            BooleanPart subTrackPart = new BooleanPart();
                            subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                            subTrackPart.Father = beam;
                            subTrackPart.SetOperativePart(millPart);
                            subTrackPart.Insert();
                        }
                    }

                    // Unlike the tube mills, the box mill also cuts each found contour plate whose
                    // bounding box overlaps its own.
                    foreach (ContourPlate cp in contourPlates)
                    {
                        AABB boxRemoveAABB = new AABB(cp.GetSolid().MinimumPoint, cp.GetSolid().MaximumPoint);

                        if (boxMillAABB.Collide(boxRemoveAABB))
                        {
                            BooleanPart subTrackPart = new BooleanPart();
                            subTrackPart.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
                            subTrackPart.Father = cp;
                            subTrackPart.SetOperativePart(millPart);
                            subTrackPart.Insert();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is shown to the user, and the mill part is still deleted after the
                    // catch.
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

                // once we are done, we can delete the milling part.
                millPart.Delete();
            }
            #endregion
        }
        catch (Exception ex)
        {
            // displays an error message if something happended.
            System.Windows.Forms.MessageBox.Show(EmbeddedStringLoader.LookupString(14394) + ex.ToString());
        }
    }

    /// <summary>
    /// This method allows to generate the welding on the additional parts if necessary.
    /// </summary>
    /// <param name="main">The original beam of reference.</param>
    /// <param name="secondary">The secondary beam of the welding selection.</param>
    /// <param name="structuresDataf">Structure of all the data that handles the casting.</param>
    private static void cs_WeldingSelection(Beam main, ModelObject secondary, StructuresData structuresDataf)
    {
        // the weld.
        Tekla.Structures.Model.Weld weld1 = new Tekla.Structures.Model.Weld();

        // Every weld property is taken from StructuresData, the weld is placed at
        // WELD_POSITION_PLUS_Z, and then it is inserted. Any exception inside is swallowed after
        // the weld is deleted, so the caller never learns of a failure.
        try
        {
            // this will generate the welds.
            weld1.MainObject = main;
            // The reference beam is always the main object, and the box or tube passed in is the
            // secondary.
            weld1.SecondaryObject = secondary;

            weld1.SizeAbove = structuresDataf.weldingSizeAbove;
            weld1.SizeBelow = structuresDataf.weldingSizeBelow;
            // Weld types come through veltaNoWelds, which maps the integers 0 to 26 to weld types
            // and returns WELD_TYPE_NONE for any other value.
            weld1.TypeAbove = SocketBuilder.veltaNoWelds(structuresDataf.weldingTypeAbove);
            weld1.TypeBelow = SocketBuilder.veltaNoWelds(structuresDataf.weldingTypeBelow);
            weld1.AngleAbove = structuresDataf.weldingAngleAbove;
            weld1.AngleBelow = structuresDataf.weldingAngleBelow;
            // Contour and finish values are cast straight to their enums. C# accepts any integer
            // in such a cast, so the stored numbers must follow the enums' own numbering.
            weld1.ContourAbove = (BaseWeld.WeldContourEnum)structuresDataf.weldingContourAbove;
            weld1.ContourBelow = (BaseWeld.WeldContourEnum)structuresDataf.weldingContourBelow;
            weld1.FinishAbove = (BaseWeld.WeldFinishEnum)structuresDataf.weldingFinishAbove;
            weld1.FinishBelow = (BaseWeld.WeldFinishEnum)structuresDataf.weldingFinishBelow;
            weld1.LengthAbove = structuresDataf.weldingLengthAbove;
            weld1.LengthBelow = structuresDataf.weldingLengthBelow;
            weld1.PitchAbove = structuresDataf.weldingPitchAbove;
            weld1.PitchBelow = structuresDataf.weldingPitchBelow;
            // A weldingEdge of 0 turns the around-weld option on and any other value turns it off.
            // weldingShop must be exactly 1 for a shop weld.
            weld1.AroundWeld = structuresDataf.weldingEdge == 0 ? true : false;
            weld1.ShopWeld = structuresDataf.weldingShop == 1 ? true : false;
            // A single root face, effective throat and root opening value is each applied to both
            // the above and below sides.
            weld1.RootFaceAbove = structuresDataf.weldingRFT;
            weld1.RootFaceBelow = structuresDataf.weldingRFT;

            // stitch field
            if (structuresDataf.weldingStitch == 1)
            {
                // With stitching on, pitches on both sides give a staggered intermittent weld, a
                // pitch on one side gives an intermittent weld, and no pitch gives a continuous
                // one. Example: PitchAbove 200 with PitchBelow 0 gives INTERMITTENT, and 200 with
                // 200 gives STAGGERED_INTERMITTENT.
                if(Compare.NE(weld1.PitchAbove, 0) && Compare.NE(weld1.PitchBelow, 0))
                {
                    weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
                }
                else if (Compare.NE(weld1.PitchAbove, 0) || Compare.NE(weld1.PitchBelow, 0))
                {
                    weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT;
                }
                else
                {
                    weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
            }
            else
            {
                // Without stitching, any non-zero pitch gives a plain intermittent weld, so
                // pitches on both sides never become staggered.
                if (Compare.NE(weld1.PitchAbove, 0) || Compare.NE(weld1.PitchBelow, 0))
                {
                    weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.INTERMITTENT;
                }
                else
                {
                    weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
            }

            weld1.ReferenceText = structuresDataf.weldingText;
            weld1.EffectiveThroatAbove = structuresDataf.weldingEfThroat;
            weld1.EffectiveThroatBelow = structuresDataf.weldingEfThroat;
            weld1.RootOpeningAbove = structuresDataf.weldingRootOpening;
            weld1.RootOpeningBelow = structuresDataf.weldingRootOpening;
            // weldingConnect must be exactly 1 for the weld to connect assemblies.
            weld1.ConnectAssemblies = structuresDataf.weldingConnect == 1 ? true : false;

            weld1.Position = Weld.WeldPositionEnum.WELD_POSITION_PLUS_Z;
            // Insert is the last step, after every property has been set.
            weld1.Insert();
        }
        catch (Exception weld1ex)
        {
            weld1ex.ToString();
            // The catch deletes the weld object and drops the reference. Unlike the message boxes
            // in BuildSocket, nothing is shown to the user here.
            if (weld1 != null)
            {
                weld1.Delete();
                weld1 = null;
            }
        }
    }

    /// <summary>
    /// This method is a converter method.
    /// </summary>
    /// <param name="wldtype">The weld type value taken by the dialog interface.</param>
    /// <returns></returns>
    private static BaseWeld.WeldTypeEnum veltaNoWelds(int wldtype)
    {
        // WELD_TYPE_NONE serves both as case 0 and as the result for any unmatched value, since
        // there is no default branch. A value of -1 or 27 returns NONE.
        BaseWeld.WeldTypeEnum weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;

        // Each integer from 0 to 26 maps to one BaseWeld.WeldTypeEnum member. The numbering is
        // fixed by these cases, not by the enum's own values, so reordering the cases changes
        // which type a stored integer selects.
        switch (wldtype)
        {
            case 0:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                    break;
                }
            case 1:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                    break;
                }
            case 2:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                }
            case 3:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                }
            case 4:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                    break;
                }
            case 5:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                }
            case 6:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                }
            case 7:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                    break;
                }
            case 8:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                    break;
                }
            case 9:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                    break;
                }
            case 10:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                    break;
                }
            case 11:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                    break;
                }
            case 12:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                    break;
                }
            case 13:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                    break;
                }
            case 14:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                    break;
                }
            case 15:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                    break;
                }
            case 16:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                    break;
                }
            case 17:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                    break;
                }
            case 18:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                    break;
                }
            case 19:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                    break;
                }
            case 20:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                    break;
                }
            case 21:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                }
            case 22:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                }
            case 23:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                    break;
                }
            case 24:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                    break;
                }
            case 25:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                    break;
                }
            case 26:
                {
                    weldType = BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                    break;
                }
        }
        // The result is always a defined weld type, so callers can assign it without further
        // checks.
        return weldType;
    }
}
