/*
 * Cuts a rectangular opening into a picked wall part, then optionally adds a part at the opening,
 * a second cut, and members along the opening's edges. DefineInput picks the wall and two points
 * and hands them to plugin_model. Run checks permission before RunPermitted calls
 * fi_selectcurrent. fi_selectcurrent sets the wall's plane, sizes the cut with
 * fi_setHorizontalPosition and fi_setVerticalPosition, and inserts it as a boolean cut. It then
 * calls FNC_CreatingWall_CSN and FNC_CreatingBeamFPoints_CSN, which read the cut's extents, so the
 * temporary operative beams are deleted last. The part FNC_CreatingWall_CSN inserted may be
 * reversed and is attached to the wall.
 */
namespace CS_Brick_wall_opening_Net_m032
{
    using System;
    using System.Collections.Generic;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Plugins;
    using Tekla.Structures.Model;

    /// <summary>
    /// The attributes register the plugin under its name, name the form that edits its settings,
    /// and mark the plugin as dependent on its input objects.
    /// </summary>
    [Plugin("CS_Brick_wall_opening_Net_m032")]
    [PluginUserInterface("CS_Brick_wall_opening_Net_m032.CSBrickwallopeningNetm032Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
    public class CSBrickwallopeningNetm032Plugin : PluginBase
    {

        /// <summary>
        /// Settings built from the StructuresData. Besides the dialog values, this object holds the
        /// picked wall, point1, point2 and the direction points. fi_selectcurrent and
        /// fi_CreateBeaming change these fields in place, so later steps in the same run see the
        /// changed values.
        /// </summary>
        private WallOpeningSettings plugin_model = null;

        /// <summary>
        /// Stays null until DefineInput fills it or RunPermitted adopts the input that Run
        /// receives. RunPermitted reads the null to tell whether plugin_model has already read the
        /// input.
        /// </summary>
        private List<InputDefinition> inputList = null;

        #region Plugin member
        /// <summary>
        /// The settings object receives this plugin and the data, so it exists before DefineInput
        /// or Run is called.
        /// </summary>
        public CSBrickwallopeningNetm032Plugin(StructuresData data)
        {
            plugin_model = new WallOpeningSettings(this, data);
        }


        /// <summary>
        /// Input is picked in a fixed order: one object, then a first point, then a second point.
        /// The list keeps that order: wall identifier, first point, second point. Any exception
        /// from the picks or the cast leaves the list empty, because nothing is added until all
        /// three definitions exist.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            //Plugins are started from the Tekla Structures menu or toolbar. Define the input types for the plugin.

            inputList = new List<InputDefinition>();

            Picker picker = new Picker();
            string text = String.Empty;

            try
            {
                // The as cast yields null when the picked object is not a Beam. wall.Identifier
                // then throws, and the empty catch below ends the method with an empty list.
                Beam wall = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, text) as Tekla.Structures.Model.Beam;
                Tekla.Structures.Geometry3d.Point point1 = picker.PickPoint(text);
                Tekla.Structures.Geometry3d.Point point2 = picker.PickPoint(text);


                var selwall = new Tekla.Structures.Plugins.PluginBase.InputDefinition(wall.Identifier);
                var selpoint1 = new Tekla.Structures.Plugins.PluginBase.InputDefinition(point1);
                var selpoint2 = new Tekla.Structures.Plugins.PluginBase.InputDefinition(point2);

                inputList.Add(selwall);
                inputList.Add(selpoint1);
                inputList.Add(selpoint2);

                // Reading the list here fills plugin_model in this instance. RunPermitted then
                // finds inputList set and does not read the input a second time.
                plugin_model.fi_pick_partfromdata(inputList);

            }
            catch { };


            // This is either the three definitions or, after any failure, an empty list.
            return inputList;
        }




        //Here are the main implementation.
        public override bool Run(List<PluginBase.InputDefinition> input)
        {
            // Work happens only if the permission check passes. Any exception from the check or
            // from the creation steps is caught below.
            try
            {
                pelnovel.Security security = pelnovel.Security.GetInstance();
                // Both strings come from StringTable by number and are set before ObtainPermission
                // is called.
                security.SecretProgramNameString = StringTable.GetString(19703);
                security.SecretVersionNumberString = StringTable.GetString(19678);
                // When permission is refused, nothing is created and Run still returns true.
                bool obtainPermission = security.ObtainPermission();
                if (obtainPermission)
                {
                    RunPermitted(input);
                }

            }
            catch (Exception ex)
            {
                // The exception text is built and dropped, so a failure leaves the model as far as
                // the steps got.
                ex.ToString();
            }
            // Every path returns true, including the refused and failed ones.
            return true;
        }

        /// <summary>The work Run does on permission.</summary>
        public void RunPermitted(List<PluginBase.InputDefinition> input)
        {
            // If DefineInput did not run in this instance, inputList is still null here. The input
            // Run received then becomes the list and is read into plugin_model the same way
            // DefineInput would have done.
            if (inputList == null)
            {
                inputList = input;
                plugin_model.fi_pick_partfromdata(inputList);
            }
            // fl_creating gates all model changes. When it is false, RunPermitted only reads the
            // input.
            if (plugin_model.fl_creating)
            {
                // This is the part FNC_CreatingWall_CSN inserted at the opening. It is null when
                // that step was skipped or failed, or when fi_selectcurrent ended in its catch
                // first.
                Beam wall = fi_selectcurrent();
                // When reverseWall is 1, the part's start and end are swapped and its position
                // settings are mirrored so it stays in place.
                if (plugin_model.reverseWall == 1)
                {
                    analysisMyPosition(ref wall);
                }
                // The mode comes from the integer selected. fi_attachToWall returns at once for a
                // null part.
                fi_attachToWall(plugin_model.wall, wall, (AssemblyMode)plugin_model.selected);

            }
        }


        //Here is function to obtain the part's extents in the wall's coordinate system:
        private Tuple<Point, Point> fi_gpoints(Beam wall)
        {
            // The solid is read in the current work plane, the wall's system that fi_selectcurrent
            // set, so the min and max points are in the frame the callers compare with the wall's.
            // (Read in the part's own system, the cut's extents ran across the wall and put the
            // lintel and edge members at the wall start.)
            Solid s2 = wall.GetSolid();

            // New points are built from the solid's corners, so callers can shift them (as the
            // distance steps do) without touching the solid's own points.
            return new Tuple<Point, Point>(new Point(s2.MinimumPoint), new Point(s2.MaximumPoint));

        }

        //==================================================================================


        //Convert setting type for weld:

        private Tekla.Structures.Model.BaseWeld.WeldTypeEnum fi_convertTypeWeld(int type)
        {
            // The value starts as the enum's zero value. Any type outside 0 to 26 falls to default
            // and returns that zero value.
            Tekla.Structures.Model.BaseWeld.WeldTypeEnum value = new Tekla.Structures.Model.BaseWeld.WeldTypeEnum();

            // The settings integer is an index into the weld types in the order listed. For
            // example, 1 gives WELD_TYPE_FILLET and 13 gives WELD_TYPE_PLUG.
            switch (type)
            {
                case 0:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                    break;
                case 1:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                    break;
                case 2:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 3:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 4:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                    break;
                case 5:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 6:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                    break;
                case 7:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                    break;
                case 8:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                    break;
                case 9:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                    break;
                case 10:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                    break;
                case 11:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                    break;
                case 12:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                    break;
                case 13:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                    break;
                case 14:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                    break;
                case 15:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                    break;
                case 16:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                    break;
                case 17:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                    break;
                case 18:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                    break;
                case 19:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                    break;
                case 20:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                    break;
                case 21:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                    break;
                case 22:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                    break;
                case 23:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                    break;
                case 24:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_ISO_SURFACING;
                    break;
                case 25:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_FOLD;
                    break;
                case 26:
                    value = Tekla.Structures.Model.BaseWeld.WeldTypeEnum.WELD_TYPE_INCLINED;
                    break;
                default:
                    break;
            }

            return value;
        }


        //Create weld function:
        private void fi_createWeldTwoBeam(Beam mainBeam, Beam secondaryBeam)
        {
            // The wall is the weld's main object and the created part its secondary object. Every
            // other weld property comes from plugin_model.
            Weld weld = new Weld();
            weld.MainObject = mainBeam;
            weld.SecondaryObject = secondaryBeam;

            weld.SizeAbove = plugin_model.weldSizeAbove;

            weld.SizeBelow = plugin_model.weldSizeBelow;

            // The position is fixed at minus X whatever the settings hold.
            weld.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
            // Both weld types pass through fi_convertTypeWeld. Contour and finish are plain casts
            // of their integers.
            weld.TypeAbove = fi_convertTypeWeld(plugin_model.weldTypeAbove);
            weld.TypeBelow = fi_convertTypeWeld(plugin_model.weldTypeBelow);
            weld.AngleAbove = plugin_model.weldAngleAbove;
            weld.AngleBelow = plugin_model.weldAngleBelow;
            weld.ContourAbove = (Tekla.Structures.Model.BaseWeld.WeldContourEnum)plugin_model.weldContourAbove;
            weld.ContourBelow = (Tekla.Structures.Model.BaseWeld.WeldContourEnum)plugin_model.weldContourBelow;
            weld.FinishAbove = (Tekla.Structures.Model.BaseWeld.WeldFinishEnum)plugin_model.weldFinishAbove;
            weld.FinishBelow = (Tekla.Structures.Model.BaseWeld.WeldFinishEnum)plugin_model.weldFinishBelow;
            weld.LengthAbove = plugin_model.weldLengthAbove;
            weld.LengthBelow = plugin_model.weldLengthBelow;
            weld.PitchAbove = plugin_model.weldPitchAbove;
            weld.PitchBelow = plugin_model.weldPitchBelow;
            // The two flags read their integers differently. AroundWeld is true when weldAround is
            // 0, while ShopWeld is true when weldShopWeld is 1.
            weld.AroundWeld = plugin_model.weldAround == 0 ? true : false;
            weld.ShopWeld = plugin_model.weldShopWeld == 1 ? true : false;
            weld.RootFaceAbove = plugin_model.weldRootFaceAbove;
            weld.RootFaceBelow = plugin_model.weldRootFaceAbove;
            // The pitches choose the intermittent type. With weldIndependent 1: both pitches
            // non-zero gives staggered, one gives chain, and none gives continuous. For example,
            // pitches 150 and 150 give staggered. Pitches 150 and 0 give chain.
            if (plugin_model.weldIndependent == 1)
            {
                if (pelnovel.Compare.NE(weld.PitchAbove, 0.0) && pelnovel.Compare.NE(weld.PitchBelow, 0.0))
                {
                    weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
                }
                else if (pelnovel.Compare.NE(weld.PitchAbove, 0.0) || pelnovel.Compare.NE(weld.PitchBelow, 0.0))
                {
                    weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                }
                else
                {
                    weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }

            }
            else
            {
                // Without the independent setting, any non-zero pitch gives chain. For example,
                // pitches 150 and 150 give chain here, not staggered.
                if (pelnovel.Compare.NE(weld.PitchAbove, 0.0) || pelnovel.Compare.NE(weld.PitchBelow, 0.0))
                {
                    weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                }
                else
                {
                    weld.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
                }
            }
            weld.ReferenceText = plugin_model.weldText;
            // The same throat value and root opening are used for both sides.
            weld.EffectiveThroatAbove = plugin_model.dim;
            weld.EffectiveThroatBelow = plugin_model.dim;
            weld.RootOpeningAbove = plugin_model.root;
            weld.RootOpeningBelow = plugin_model.root;
            // ConnectAssemblies follows createWeld, which is true only when that setting is 1.
            weld.ConnectAssemblies = plugin_model.createWeld == 1 ? true : false;
            weld.Insert();

            weld.Modify();
        }


        //Connects a created part to the wall: adds it to the wall's assembly, welds it, or adds its assembly as a sub-assembly
        private void fi_attachToWall(Beam wall, Beam part, AssemblyMode mode)
        {
            // A null part comes from a creation step that failed or was skipped. Nothing is added
            // and the wall's assembly is left as it is.
            if (part == null)
            {
                return;
            }

            // The part always goes into the wall's assembly, never the reverse.
            Assembly assembly = wall.GetAssembly();
            switch (mode)
            {
                // AddPart puts the part itself into the wall's assembly. AddSubAssembly puts the
                // part's whole assembly in as a sub-assembly. Weld joins the two by
                // fi_createWeldTwoBeam instead of adding.
                case AssemblyMode.AddPart:
                    assembly.Add(part);
                    break;
                case AssemblyMode.Weld:
                    fi_createWeldTwoBeam(wall, part);
                    break;
                case AssemblyMode.AddSubAssembly:
                    assembly.Add(part.GetAssembly());
                    break;
                // An unknown mode adds nothing, but the assembly is still modified below.
                default:
                    break;
            }
            // The assembly is modified after every mode, including Weld, where its contents did
            // not change.
            assembly.Modify();
        }


        /// <summary>
        /// Builds a rectangular part along part it, with section width by height, sized against the
        /// host wall's solid pos. Its start is level with it's start. It is grown to the wall's top
        /// when the gap above is small, and pushed past flush faces by distance. It returns null on
        /// any exception, which the caller reads as no second cut.
        /// </summary>
        private Beam fi_CreateBeaming(Beam it, double width, double height, Solid pos)
        {
            Beam beam_temp = new Beam();
            try
            {

                // An unset extendOnPlan counts as 0.
                if (IsDefaultValue(plugin_model.extendOnPlan))
                {
                    plugin_model.extendOnPlan = 0;
                }


                // The two extensions are settled so both hold numbers. Both unset gives 0 and 0.
                // One set is copied to the other: extend1 unset and extend2 50 gives 50 and 50.
                // The result is written back into plugin_model, so fi_CreateBeaming1 and later
                // runs read the settled values.
                if (IsDefaultValue(plugin_model.extend1) && IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend1 = plugin_model.extend2 = 0;
                }

                if (IsDefaultValue(plugin_model.extend1) && !IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend1 = plugin_model.extend2;
                }

                if (!IsDefaultValue(plugin_model.extend1) && IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend2 = plugin_model.extend1;
                }
                //-----------------------------------------------------


                beam_temp.StartPoint = new Point(it.StartPoint.X, it.StartPoint.Y, it.StartPoint.Z);
                // The points are new copies of it's points, so the shifts below leave it
                // unchanged.
                beam_temp.EndPoint = new Point(it.EndPoint.X, it.EndPoint.Y, it.EndPoint.Z);

                // The start moves toward -X and the end toward +X. This widens the part only while
                // it's start X is below its end X.
                beam_temp.StartPoint.X -= plugin_model.extend1;
                beam_temp.EndPoint.X += plugin_model.extend2;

                // The axis is lowered by extendOnPlan at both ends, and height grows by the same
                // amount, so the top stays put. For example, start Y 2400 with extendOnPlan 30
                // gives Y 2370, and height 200 becomes 230, with the top still at 2600.
                beam_temp.StartPoint.Y -= plugin_model.extendOnPlan;
                beam_temp.EndPoint.Y = beam_temp.StartPoint.Y;
                height += plugin_model.extendOnPlan;

                // Depth and plane follow it. The rotation comes from wallRotation, and that
                // rotation later picks the order of the profile dimensions.
                beam_temp.Position.Depth = it.Position.Depth;
                beam_temp.Position.Plane = it.Position.Plane;
                beam_temp.Position.Rotation = (Position.RotationEnum)plugin_model.wallRotation;
                beam_temp.Position.RotationOffset = 0;

                // New Offset objects are filled value by value, so later changes to this beam's
                // offsets do not reach it's.
                beam_temp.StartPointOffset = new Offset();
                beam_temp.StartPointOffset.Dx = it.StartPointOffset.Dx;
                beam_temp.StartPointOffset.Dy = it.StartPointOffset.Dy;
                beam_temp.StartPointOffset.Dz = it.StartPointOffset.Dz;

                beam_temp.EndPointOffset = new Offset();
                beam_temp.EndPointOffset.Dx = it.EndPointOffset.Dx;
                beam_temp.EndPointOffset.Dy = it.EndPointOffset.Dy;
                beam_temp.EndPointOffset.Dz = it.EndPointOffset.Dz;

                beam_temp.Material.MaterialString = it.Material.MaterialString;
                // The numbering series take the main part's prefixes and start numbers. A failed
                // conversion throws, and the catch returns null.
                beam_temp.PartNumber = new NumberingSeries(plugin_model.prefixPosNum, Convert.ToInt32(plugin_model.startPosNum));
                beam_temp.AssemblyNumber = new NumberingSeries(plugin_model.prefixAsbNum, Convert.ToInt32(plugin_model.startAsbNum));
                beam_temp.Name = it.Name;
                beam_temp.Class = StringTable.GetString(19648);

                // When lowerFloorHeightType is 3 or 4, the axis moves to the wall's minimum Z
                // minus distance, or to its maximum Z plus distance.
                if (plugin_model.lowerFloorHeightType == 3)
                { beam_temp.StartPoint.Z = beam_temp.EndPoint.Z = pos.MinimumPoint.Z - plugin_model.distance; }
                if (plugin_model.lowerFloorHeightType == 4)
                { beam_temp.StartPoint.Z = beam_temp.EndPoint.Z = pos.MaximumPoint.Z + plugin_model.distance; }

                // The part grows only when it sits below the wall's top. Its top is raised to the
                // wall's top when the gap is at most maxExists. For example, wall top 3000, start
                // Y 2370 and height 230 leave a gap of 400. With maxExists 500, height becomes 630
                // and the top reaches 3000.
                if (pelnovel.Compare.LT(it.GetSolid().MaximumPoint.Y, pos.MaximumPoint.Y))
                {
                    double checkLessOrEq = pos.MaximumPoint.Y - (beam_temp.StartPoint.Y + height);
                    if (pelnovel.Compare.LE(checkLessOrEq, plugin_model.maxExists))
                    {
                        height += checkLessOrEq;
                    }
                }

                // A face flush with the wall's top or X ends is pushed past it by distance, so the
                // cut runs beyond that face instead of ending on it.
                if (pelnovel.Compare.EQ(pos.MaximumPoint.Y, beam_temp.StartPoint.Y + height)) { height += plugin_model.distance; }
                if (pelnovel.Compare.EQ(pos.MaximumPoint.X, beam_temp.EndPoint.X)) { beam_temp.EndPoint.X += plugin_model.distance; }
                if (pelnovel.Compare.EQ(pos.MinimumPoint.X, beam_temp.StartPoint.X)) { beam_temp.StartPoint.X -= plugin_model.distance; }


                // The width is at least the wall's thickness in Z.
                if (width < pos.MaximumPoint.Z - pos.MinimumPoint.Z)
                {
                    width = pos.MaximumPoint.Z - pos.MinimumPoint.Z;
                }

                // For BACK or FRONT rotation the format gets height first; otherwise width comes
                // first. In either order the width gains twice distance. For example, width 250
                // with distance 10 gives 270.
                if (beam_temp.Position.Rotation == Position.RotationEnum.BACK || beam_temp.Position.Rotation == Position.RotationEnum.FRONT)
                {
                    beam_temp.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(height), Math.Round(width + 2 * plugin_model.distance));
                }
                else
                {
                    beam_temp.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(width + 2 * plugin_model.distance), Math.Round(height));
                }

                // The user properties are set after Insert, on the part that now exists in the
                // model.
                beam_temp.Insert();

                beam_temp.SetUserProperty(StringTable.GetString(19663), plugin_model.mark);
                beam_temp.SetUserProperty(StringTable.GetString(19639), plugin_model.position);

            }
            catch (Exception ex)
            {
                // Any exception gives null. A part inserted before the failure stays in the model.
                ex.ToString();
                beam_temp = null;
            }

            return beam_temp;
        }

        /// <summary>
        /// Works like fi_CreateBeaming, but the part starts on top of it (at it's Y plus height)
        /// and not level with it. It returns null at once when it already reaches the wall's top.
        /// </summary>
        private Beam fi_CreateBeaming1(Beam it, double width, double height, Solid pos)
        {
            Beam beam_temp = new Beam();
            // When it's top is at or above the wall's top, there is no room above it, and no part
            // is made.
            if (pelnovel.Compare.GE(it.GetSolid().MaximumPoint.Y, pos.MaximumPoint.Y))
            {
                return null;
            }

            try
            {
                if (IsDefaultValue(plugin_model.extendOnPlan))
                {
                    plugin_model.extendOnPlan = 0;
                }

                // The same settling of the two extensions as in fi_CreateBeaming is written back
                // into plugin_model.
                if (IsDefaultValue(plugin_model.extend1) && IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend1 = plugin_model.extend2 = 0;
                }

                if (IsDefaultValue(plugin_model.extend1) && !IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend1 = plugin_model.extend2;
                }

                if (!IsDefaultValue(plugin_model.extend1) && IsDefaultValue(plugin_model.extend2))
                {
                    plugin_model.extend2 = plugin_model.extend1;
                }

                // Both ends are lifted by the given height, which puts the axis at the top of it.
                beam_temp.StartPoint = new Point(it.StartPoint.X, it.StartPoint.Y + height, it.StartPoint.Z);
                beam_temp.EndPoint = new Point(it.EndPoint.X, it.EndPoint.Y + height, it.EndPoint.Z);

                beam_temp.StartPoint.X -= plugin_model.extend1;
                beam_temp.EndPoint.X += plugin_model.extend2;

                // As in fi_CreateBeaming, the axis drops by extendOnPlan and height grows by the
                // same amount, so the top stays put.
                beam_temp.StartPoint.Y -= plugin_model.extendOnPlan;
                beam_temp.EndPoint.Y = beam_temp.StartPoint.Y;
                height += plugin_model.extendOnPlan;

                beam_temp.Position.Depth = it.Position.Depth;
                beam_temp.Position.Plane = it.Position.Plane;
                beam_temp.Position.Rotation = (Position.RotationEnum)plugin_model.wallRotation;
                beam_temp.Position.RotationOffset = 0;

                beam_temp.StartPointOffset = new Offset();
                beam_temp.StartPointOffset.Dx = it.StartPointOffset.Dx;
                beam_temp.StartPointOffset.Dy = it.StartPointOffset.Dy;
                beam_temp.StartPointOffset.Dz = it.StartPointOffset.Dz;

                beam_temp.EndPointOffset = new Offset();
                beam_temp.EndPointOffset.Dx = it.EndPointOffset.Dx;
                beam_temp.EndPointOffset.Dy = it.EndPointOffset.Dy;
                beam_temp.EndPointOffset.Dz = it.EndPointOffset.Dz;

                beam_temp.Material.MaterialString = it.Material.MaterialString;
                beam_temp.PartNumber = new NumberingSeries(plugin_model.prefixPosNum, Convert.ToInt32(plugin_model.startPosNum));
                beam_temp.AssemblyNumber = new NumberingSeries(plugin_model.prefixAsbNum, Convert.ToInt32(plugin_model.startAsbNum));
                beam_temp.Name = it.Name;
                beam_temp.Class = StringTable.GetString(19648);

                // Values 3 and 4 move the axis past the wall's Z faces, as in fi_CreateBeaming.
                if (plugin_model.lowerFloorHeightType == 3)
                { beam_temp.StartPoint.Z = beam_temp.EndPoint.Z = pos.MinimumPoint.Z - plugin_model.distance; }
                if (plugin_model.lowerFloorHeightType == 4)
                { beam_temp.StartPoint.Z = beam_temp.EndPoint.Z = pos.MaximumPoint.Z + plugin_model.distance; }

                // The grow-to-top check runs without the below-top test, because the early return
                // already ensured it sits below the wall's top. For example, wall top 3000, start
                // Y 2600 and height 200 leave a gap of 200. With maxExists 300, height becomes
                // 400.
                double checkLessOrEq = pos.MaximumPoint.Y - (beam_temp.StartPoint.Y + height);
                if (pelnovel.Compare.LE(checkLessOrEq, plugin_model.maxExists))
                {
                    height += checkLessOrEq;
                }

                if (pelnovel.Compare.EQ(pos.MaximumPoint.Y, beam_temp.StartPoint.Y + height)) { height += plugin_model.distance; }
                if (pelnovel.Compare.EQ(pos.MaximumPoint.X, beam_temp.EndPoint.X)) { beam_temp.EndPoint.X += plugin_model.distance; }
                if (pelnovel.Compare.EQ(pos.MinimumPoint.X, beam_temp.StartPoint.X)) { beam_temp.StartPoint.X -= plugin_model.distance; }

                // The width is at least the wall's thickness, plus twice distance in the profile
                // below.
                if (width < pos.MaximumPoint.Z - pos.MinimumPoint.Z)
                {

                    width = pos.MaximumPoint.Z - pos.MinimumPoint.Z;
                }

                if (beam_temp.Position.Rotation == Position.RotationEnum.BACK || beam_temp.Position.Rotation == Position.RotationEnum.FRONT)
                {
                    beam_temp.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(height), Math.Round(width + 2 * plugin_model.distance));
                }
                else
                {
                    beam_temp.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(width + 2 * plugin_model.distance), Math.Round(height));
                }

                beam_temp.Insert();

                beam_temp.SetUserProperty(StringTable.GetString(19663), plugin_model.mark);
                beam_temp.SetUserProperty(StringTable.GetString(19639), plugin_model.position);

            }
            catch (Exception ex)
            {
                // Any exception gives null, and the caller then inserts no second cut.
                ex.ToString();
                beam_temp = null;
            }

            return beam_temp;
        }


        //Function to create the additional cut part next to the opening
        private Tuple<Beam, Beam> FNC_CreatingWall_CSN(pelnovel.SetPlane s, Solid s2, Beam t)
        {
            Beam wall = null;
            Beam opening = null;
            try
            {
                // These are the cut's extents in the wall's plane. The points are copies, so the
                // shifts below act only on them.
                Tuple<Point, Point> gpoints = fi_gpoints(t);

                Point p1 = gpoints.Item1;
                Point p2 = gpoints.Item2;


                // fi_selectcurrent ran the cut distance past each Z face, so these lines bring Z
                // back to the wall's faces. For example, wall Z 0 to 250 with distance 10 gives a
                // cut from -10 to 260, and these lines return 0 and 250.
                p1.Z += plugin_model.distance;
                p2.Z -= plugin_model.distance;


                // An edge is pulled back by distance only where the cut reached past the wall's
                // face, which undoes fi_selectcurrent's push past flush faces.
                if (pelnovel.Compare.LE(p1.Y, s2.MinimumPoint.Y))
                {
                    p1.Y += plugin_model.distance;
                }
                if (pelnovel.Compare.GE(p2.Y, s2.MaximumPoint.Y))
                {
                    p2.Y -= plugin_model.distance;
                }

                if (pelnovel.Compare.LE(p1.X, s2.MinimumPoint.X))
                {
                    p1.X += plugin_model.distance;
                }
                if (pelnovel.Compare.GE(p2.X, s2.MaximumPoint.X))
                {
                    p2.X -= plugin_model.distance;
                }

                // Width and height stay 0 unless a case or the profile step sets them.
                double height = 0;
                double width = 0;

                // The wall's corners, the cut's corners, and later the axis points are all handed
                // to s.
                s.AddPoints(s2.MinimumPoint, s2.MaximumPoint);
                s.AddPoints(p1, p2);
                Point opening_p1 = null;
                Point opening_p2 = null;
                // The part's axis lies at the cut's top and spans the cut's X range. Its Y is
                // capped at the wall's top, and its Z starts at 0.
                if (p2.Y > s2.MaximumPoint.Y)
                {
                    opening_p1 = new Point(p1.X, s2.MaximumPoint.Y, 0);
                    opening_p2 = new Point(p2.X, s2.MaximumPoint.Y, 0);
                }
                else
                {
                    opening_p1 = new Point(p1.X, p2.Y, 0);
                    opening_p2 = new Point(p2.X, p2.Y, 0);
                }
                s.AddPoints(opening_p1, opening_p2);
                s.AddPoints(t.StartPoint, t.EndPoint);


                // The integer setting is cast to OpeningSide. The cases differ in axis Z (0, wall
                // minimum, or wall maximum) and in depth. For a value no case matches, wall stays
                // null, and the method ends in its catch with two nulls.
                switch ((OpeningSide)plugin_model.lowerFloorHeightType)
                {
                    case OpeningSide.WallBetweenBottomPlank:
                        wall = new Beam(opening_p1, opening_p2);
                        // Here the width is the wall's thickness, measured between the restored Z
                        // faces.
                        width = (p2.Z - p1.Z);
                        wall.Position.Depth = Position.DepthEnum.MIDDLE;
                        wall.Position.Plane = Position.PlaneEnum.LEFT;
                        break;
                    case OpeningSide.WallBetweenTopPlank:
                        wall = new Beam(opening_p1, opening_p2);
                        // A section is computed only when no lintel profile is set. The width is
                        // wallheight if given, else the wall's thickness.
                        if (IsDefaultValue(plugin_model.lintelProfile))
                        {
                            if (IsDefaultValue(plugin_model.wallheight))
                            {
                                width = s2.MaximumPoint.Z - s2.MinimumPoint.Z;
                            }
                            else
                            {
                                width = plugin_model.wallheight;
                            }

                        }

                        wall.Position.Depth = Position.DepthEnum.MIDDLE;
                        wall.Position.Plane = Position.PlaneEnum.LEFT;
                        break;
                    case OpeningSide.SameHeight:
                        // The axis lies on the wall's minimum-Z face, and FRONT depth places the
                        // body on one side of it.
                        opening_p1.Z = opening_p2.Z = p1.Z;
                        wall = new Beam(opening_p1, opening_p2);
                        if (IsDefaultValue(plugin_model.lintelProfile))
                        {
                            if (IsDefaultValue(plugin_model.wallheight))
                            {
                                width = s2.MaximumPoint.Z - s2.MinimumPoint.Z;
                            }
                            else
                            {
                                width = plugin_model.wallheight;
                            }

                        }
                        wall.Position.Depth = Position.DepthEnum.FRONT;
                        wall.Position.Plane = Position.PlaneEnum.LEFT;
                        break;
                    case OpeningSide.Below:
                        // The axis lies on the wall's maximum-Z face, and BEHIND depth places the
                        // body on the other side.
                        opening_p1.Z = opening_p2.Z = p2.Z;
                        wall = new Beam(opening_p1, opening_p2);
                        if (IsDefaultValue(plugin_model.lintelProfile))
                        {
                            if (IsDefaultValue(plugin_model.wallheight))
                            {
                                width = s2.MaximumPoint.Z - s2.MinimumPoint.Z;
                            }
                            else
                            {
                                width = plugin_model.wallheight;
                            }

                        }
                        wall.Position.Depth = Position.DepthEnum.BEHIND;
                        wall.Position.Plane = Position.PlaneEnum.LEFT;
                        break;
                }

                // Each lintel extension is applied only when set, lengthening that end along X.
                if (!IsDefaultValue(plugin_model.lintelExtend1)) { wall.StartPoint.X -= plugin_model.lintelExtend1; }
                if (!IsDefaultValue(plugin_model.lintelExtend2)) { wall.EndPoint.X += plugin_model.lintelExtend2; }
                // When min1 is set, an end that comes closer than min1 to the wall's end is moved
                // to min1 from it. For example, wall X 0 to 5000 with min1 300 and the opening
                // ending at 4850 (150 from the end) moves the end to 4700.
                if (!IsDefaultValue(plugin_model.min1))
                {
                    if (opening_p1.X < plugin_model.min1)
                    {
                        wall.StartPoint.X = s2.MinimumPoint.X + plugin_model.min1;
                    }

                    if (s2.MaximumPoint.X - opening_p2.X < plugin_model.min1)
                    {
                        wall.EndPoint.X = s2.MaximumPoint.X - plugin_model.min1;
                    }
                }

                wall.Position.Rotation = (Position.RotationEnum)plugin_model.wallRotation;
                wall.Position.RotationOffset = 0;

                // Without a profile setting, the height comes from existhigh2, kept within
                // existhigh1 of the wall's top. For example, wall top 3000 and cut top 2400 leave
                // 600. existhigh2 200 and existhigh1 300 give height 200. existhigh2 500 would
                // leave only 100, so the height becomes 600 - 300 = 300.
                if (IsDefaultValue(plugin_model.lintelProfile))
                {
                    if ((!IsDefaultValue(plugin_model.existhigh2) && IsDefaultValue(plugin_model.existhigh1)) ||
                        (!IsDefaultValue(plugin_model.existhigh2) && !IsDefaultValue(plugin_model.existhigh1)))
                    {
                        if (s2.MaximumPoint.Y - p2.Y - plugin_model.existhigh2 < plugin_model.existhigh1)
                        {
                            height = s2.MaximumPoint.Y - p2.Y - plugin_model.existhigh1;
                        }
                        else
                        {
                            height = plugin_model.existhigh2;
                        }

                    }
                    // With only existhigh1 set, the height fills the room above the cut less
                    // existhigh1. For example, 600 of room less 300 gives 300.
                    if (IsDefaultValue(plugin_model.existhigh2) && !IsDefaultValue(plugin_model.existhigh1))
                    {
                        height = s2.MaximumPoint.Y - plugin_model.existhigh1 - p2.Y;
                    }
                    // With neither value set, the height is 200.
                    if (IsDefaultValue(plugin_model.existhigh2) && IsDefaultValue(plugin_model.existhigh1))
                    {
                        height = 200;
                    }

                    // A height of zero or less means no room above the cut. Nothing is inserted,
                    // and both items come back null.
                    if (pelnovel.Compare.LE(height, 0))
                    {
                        wall = null;
                        return new Tuple<Beam, Beam>(wall, opening);
                    }
                    else if (wall.Position.Rotation == Position.RotationEnum.BACK || (wall.Position.Rotation == Position.RotationEnum.FRONT))
                    {
                        // As with the other rectangles, BACK or FRONT rotation puts height first
                        // in the format.
                        wall.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(height), Math.Round(width));
                    }
                    else
                    {
                        wall.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(width), Math.Round(height));
                    }
                }
                else
                {
                    // A given profile string is used as it stands. Its real size is read back from
                    // the inserted part below.
                    wall.Profile.ProfileString = plugin_model.lintelProfile;
                }



                // positionHigh, when set, becomes the part's depth offset.
                if (!IsDefaultValue(plugin_model.positionHigh))
                {
                    wall.Position.DepthOffset = plugin_model.positionHigh;
                }
                wall.Material.MaterialString = plugin_model.material;
                wall.PartNumber = new NumberingSeries(plugin_model.prefixPosNum, Convert.ToInt32(plugin_model.startPosNum));
                wall.AssemblyNumber = new NumberingSeries(plugin_model.prefixAsbNum, Convert.ToInt32(plugin_model.startAsbNum));
                wall.Name = plugin_model.name;
                wall.Class = plugin_model.rGB_class;
                wall.Insert();

                // With a named profile, width and height are not known until the part exists. They
                // are read from its extents so the second cut can be sized to match.
                if (!IsDefaultValue(plugin_model.lintelProfile))
                {
                    Tuple<Point, Point> points = fi_gpoints(wall);
                    s.AddPoints(points.Item1, points.Item2);
                    width = points.Item2.Z - points.Item1.Z;
                    height = points.Item2.Y - points.Item1.Y;
                }

                wall.SetUserProperty(StringTable.GetString(19663), plugin_model.mark);
                wall.SetUserProperty(StringTable.GetString(19639), plugin_model.position);

                // When wallForPlank is 1, the second cut starts level with the part. Otherwise it
                // sits on top of the part, and only when the gap from the part's top to the wall's
                // top is at most maxExists.
                if (plugin_model.wallForPlank == 1)
                {
                    opening = fi_CreateBeaming(wall, width, height, s2);
                }
                else
                {
                    if (pelnovel.Compare.LE(s2.MaximumPoint.Y - (wall.StartPoint.Y + height), plugin_model.maxExists))
                    {
                        opening = fi_CreateBeaming1(wall, width, height, s2);
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception is dropped, and whatever was built is returned. The part may
                // already be inserted even when the second cut failed.
                ex.ToString();

            }

            return new Tuple<Beam, Beam>(wall, opening);
        }


        //Horizontal position and width of the opening
        private void fi_setHorizontalPosition(Point start, Point end, ref double width)
        {
            width = 0;
            Solid solid;
            switch ((HorizontalAnchor)plugin_model.horizontalType)
            {
                case HorizontalAnchor.BetweenPoints:
                    // The opening spans the two points. For example, X 1000 and 2200 give width
                    // 1200, centred at 1600.
                    width = Math.Abs(plugin_model.point2.X - plugin_model.point1.X);
                    start.X = (plugin_model.point1.X + plugin_model.point2.X) / 2;
                    break;
                case HorizontalAnchor.AtFirstPoint:
                    // The opening grows from point1 toward direction1, which fi_selectcurrent set.
                    // For example, point1.X 1000, direction1.X 5000 and openingWidth 900 give a
                    // centre of 1450.
                    if (plugin_model.point1.X < plugin_model.direction1.X)
                    {
                        start.X = plugin_model.point1.X + plugin_model.openingWidth / 2;
                    }
                    else
                    {
                        start.X = plugin_model.point1.X - plugin_model.openingWidth / 2;
                    }
                    width = plugin_model.openingWidth;
                    break;
                case HorizontalAnchor.AtSecondPoint:
                    start.X = plugin_model.point2.X;
                    // The opening grows from point2 toward direction2. The assignment just above
                    // is overwritten on both branches.
                    if (plugin_model.point2.X < plugin_model.direction2.X)
                    {
                        start.X = plugin_model.point2.X + plugin_model.openingWidth / 2;
                    }
                    else
                    {
                        start.X = plugin_model.point2.X - plugin_model.openingWidth / 2;
                    }
                    width = plugin_model.openingWidth;
                    break;
                case HorizontalAnchor.AtWallStart:
                    // The opening starts at X = 0, so its centre is half the width.
                    start.X = plugin_model.openingWidth / 2;
                    width = plugin_model.openingWidth;
                    break;
                case HorizontalAnchor.WallStartToPoint:
                    // horizontalPoint picks which point ends an opening that starts at X = 0. For
                    // example, point1.X 1800 gives width 1800, centred at 900.
                    if (plugin_model.horizontalPoint == 0)
                    {
                        width = plugin_model.point1.X;
                        start.X = width / 2;
                    }
                    else
                    {
                        width = plugin_model.point2.X;
                        start.X = plugin_model.point2.X / 2;
                    }
                    break;
                case HorizontalAnchor.AtWallEnd:
                    solid = plugin_model.wall.GetSolid();
                    // The opening ends at the wall's maximum X.
                    start.X = solid.MaximumPoint.X - plugin_model.openingWidth / 2;
                    width = plugin_model.openingWidth;
                    break;
                case HorizontalAnchor.PointToWallEnd:
                    // The opening runs from the chosen point to the wall's maximum X. For example,
                    // maximum 5000 and point 3800 give width 1200, centred at 4400. The first
                    // start.X assignment is replaced below.
                    solid = plugin_model.wall.GetSolid();
                    start.X = solid.MaximumPoint.X;
                    if (plugin_model.horizontalPoint == 0)
                    {
                        width = solid.MaximumPoint.X - plugin_model.point1.X;
                    }
                    else
                    {
                        width = solid.MaximumPoint.X - plugin_model.point2.X;
                    }
                    start.X = solid.MaximumPoint.X - width / 2;
                    break;
                default:
                    break;
            }
            end.X = start.X;
        }


        //Vertical position and height of the opening
        private void fi_setVerticalPosition(Point start, Point end, ref double height)
        {
            height = 0;
            Solid solid;
            switch ((VerticalAnchor)plugin_model.verticalType)
            {
                case VerticalAnchor.BetweenPoints:
                    // The opening spans the two points' Y values, centred between them.
                    height = Math.Abs(plugin_model.point2.Y - plugin_model.point1.Y);
                    start.Y = (plugin_model.point1.Y + plugin_model.point2.Y) / 2;
                    break;
                case VerticalAnchor.AtFirstPoint:
                    height = plugin_model.openingHeight;
                    // The opening grows from point1 toward point2. For example, point1.Y 800,
                    // point2.Y 2000 and openingHeight 1200 give a centre of 1400.
                    if (pelnovel.Compare.LT(plugin_model.point1.Y, plugin_model.point2.Y))
                    {
                        start.Y = plugin_model.point1.Y + plugin_model.openingHeight / 2;
                    }
                    else
                    {
                        start.Y = plugin_model.point1.Y - plugin_model.openingHeight / 2;
                    }
                    break;
                case VerticalAnchor.AtSecondPoint:
                    height = plugin_model.openingHeight;
                    // The opening grows from point2 back toward point1. With the same numbers, the
                    // centre is 2000 - 600 = 1400.
                    if (pelnovel.Compare.LT(plugin_model.point1.Y, plugin_model.point2.Y))
                    {
                        start.Y = plugin_model.point2.Y - plugin_model.openingHeight / 2;
                    }
                    else
                    {
                        start.Y = plugin_model.point2.Y + plugin_model.openingHeight / 2;
                    }
                    break;
                case VerticalAnchor.AboveBottomOffset:
                    solid = plugin_model.wall.GetSolid();
                    height = plugin_model.openingHeight;
                    // The bottom sits bottomOffset above the wall's lowest Y.
                    start.Y = solid.MinimumPoint.Y + plugin_model.bottomOffset + plugin_model.openingHeight / 2;
                    break;
                case VerticalAnchor.BelowTopOffset:
                    solid = plugin_model.wall.GetSolid();
                    height = plugin_model.openingHeight;
                    // The top sits topOffset below the wall's highest Y.
                    start.Y = solid.MaximumPoint.Y - plugin_model.topOffset - height / 2;
                    break;
                case VerticalAnchor.AtWallBottom:
                    solid = plugin_model.wall.GetSolid();
                    height = plugin_model.openingHeight;
                    start.Y = solid.MinimumPoint.Y + plugin_model.openingHeight / 2;
                    break;
                case VerticalAnchor.WallBottomToPoint:
                    solid = plugin_model.wall.GetSolid();
                    // The opening runs from the wall's bottom up to the point that verticalPoint
                    // picks. For example, bottom 0 and point 2100 give height 2100, centred at
                    // 1050.
                    if (plugin_model.verticalPoint == 0)
                    {
                        height = plugin_model.point1.Y - solid.MinimumPoint.Y;
                        start.Y = solid.MinimumPoint.Y + (plugin_model.point1.Y - solid.MinimumPoint.Y) / 2;
                    }
                    else
                    {
                        height = plugin_model.point2.Y - solid.MinimumPoint.Y;
                        start.Y = solid.MinimumPoint.Y + (plugin_model.point2.Y - solid.MinimumPoint.Y) / 2;
                    }
                    break;
                case VerticalAnchor.AtWallTop:
                    solid = plugin_model.wall.GetSolid();
                    height = plugin_model.openingHeight;
                    start.Y = solid.MaximumPoint.Y - plugin_model.openingHeight / 2;
                    break;
                case VerticalAnchor.PointToWallTop:
                    solid = plugin_model.wall.GetSolid();
                    // The opening runs from the point that verticalPoint picks up to the wall's
                    // top.
                    if (plugin_model.verticalPoint == 0)
                    {
                        height = solid.MaximumPoint.Y - plugin_model.point1.Y;
                    }
                    else
                    {
                        height = solid.MaximumPoint.Y - plugin_model.point2.Y;
                    }
                    start.Y = solid.MaximumPoint.Y - height / 2;
                    break;
                default:
                    break;
            }
            end.Y = start.Y;
        }


        //Function to create a beam at an edge of the opening
        private void FNC_CreatingBeamFPoints_CSN(EdgeSide type, Solid wallType, Beam t, Beam lintel, pelnovel.SetPlane s)
        {

            // These are the cut's extents, pulled back below from any face it was pushed past, so
            // the edges match the wall.
            Tuple<Point, Point> wallPos = fi_gpoints(t);
            Point wp1 = wallPos.Item1;
            Point wp2 = wallPos.Item2;

            s.AddPoints(wallType.MinimumPoint, wallType.MaximumPoint);
            s.AddPoints(wp1, wp2);

            Point lp1 = null;
            Point lp2 = null;
            if (lintel != null)
            {
                Tuple<Point, Point> lintelPos = fi_gpoints(lintel);
                lp1 = lintelPos.Item1;
                lp2 = lintelPos.Item2;
                s.AddPoints(lp1, lp2);
            }

            if (pelnovel.Compare.LE(wp1.Y, wallType.MinimumPoint.Y))
            {
                wp1.Y += plugin_model.distance;
            }


            if (pelnovel.Compare.GE(wp2.Y, wallType.MaximumPoint.Y))
            {
                wp2.Y -= plugin_model.distance;
            }

            if (pelnovel.Compare.LE(wp1.X, wallType.MinimumPoint.X))
            {
                wp1.X += plugin_model.distance;
            }


            if (pelnovel.Compare.GE(wp2.X, wallType.MaximumPoint.X))
            {
                wp2.X -= plugin_model.distance;
            }


            Beam plank = new Beam();
            Point opening_p1 = new Point();
            Point opening_p2 = new Point();
            // The points go to s while still at the origin, before their coordinates are set.
            s.AddPoints(opening_p1, opening_p2);

            try
            {
                opening_p2.Z = opening_p1.Z = 0;


                switch (type)
                {
                    // A top-left member starts at the cut's top at its minimum X. When a second
                    // cut exists, it uses that part's minimum X and top instead.
                    case EdgeSide.TopLeft:
                        if (lintel == null)
                        {
                            opening_p1.X = wp1.X;
                            opening_p1.Y = wp2.Y;
                        }
                        else
                        {
                            opening_p1.X = lp1.X;
                            opening_p1.Y = lp2.Y;
                        }
                        opening_p2.Y = wallType.MaximumPoint.Y;
                        opening_p2.X = opening_p1.X;
                        plank.Position.Depth = Position.DepthEnum.FRONT;
                        break;
                    case EdgeSide.TopRight:
                        if (lintel == null)
                        {
                            opening_p1.X = wp2.X;
                            opening_p1.Y = wp2.Y;
                        }
                        else
                        {
                            opening_p1.X = lp2.X;
                            opening_p1.Y = lp2.Y;
                        }
                        opening_p2.X = opening_p1.X;
                        opening_p2.Y = wallType.MaximumPoint.Y;
                        plank.Position.Depth = Position.DepthEnum.BEHIND;
                        break;
                    // Bottom members run from the wall's lowest Y up to the cut's bottom, at its
                    // left or right X.
                    case EdgeSide.BottomLeft:
                        opening_p1.Y = wallType.MinimumPoint.Y;
                        opening_p2.Y = wp1.Y;
                        opening_p1.X = wp1.X;
                        opening_p2.X = wp1.X;
                        opening_p2.X = opening_p1.X;
                        plank.Position.Depth = Position.DepthEnum.FRONT;
                        break;
                    case EdgeSide.BottomRight:
                        opening_p1.Y = wallType.MinimumPoint.Y;
                        opening_p2.Y = wp1.Y;
                        opening_p1.X = wp2.X;
                        opening_p2.X = wp2.X;
                        plank.Position.Depth = Position.DepthEnum.BEHIND;
                        break;
                }

                // A member is made only when its length is positive and its X lies within the
                // wall. For example, a cut reaching the wall's top gives a top member of zero
                // length, so it is skipped.
                if (!pelnovel.Compare.LE(opening_p2.Y - opening_p1.Y, 0) &&
                    pelnovel.Compare.GE(opening_p1.X, wallType.MinimumPoint.X) &&
                    pelnovel.Compare.LE(opening_p1.X, wallType.MaximumPoint.X))
                {
                    plank.StartPoint = opening_p1;
                    plank.EndPoint = opening_p2;
                    plank.Profile.ProfileString = plugin_model.profile;
                    plank.Material.MaterialString = plugin_model.sideMaterial;
                    plank.PartNumber = new NumberingSeries(plugin_model.sidePrefixPosNum, Convert.ToInt32(plugin_model.sideStartPosNum));
                    plank.AssemblyNumber = new NumberingSeries(plugin_model.sidePrefixAsbNum, Convert.ToInt32(plugin_model.sideStartAsbNum));
                    plank.Name = plugin_model.sideName;
                    plank.Class = plugin_model.sideClass;
                    plank.Position.Plane = Position.PlaneEnum.MIDDLE;
                    plank.Position.Rotation = (Position.RotationEnum)plugin_model.rotation;
                    plank.Insert();

                    // The inserted member's extents are read back so it can be placed against the
                    // opening's edge.
                    Tuple<Point, Point> plankPos = fi_gpoints(plank);
                    Point pl1 = plankPos.Item1;
                    Point pl2 = plankPos.Item2;

                    // This centres the member's Z extents on Z = 0. For example, extents 0 to 100
                    // put the axis at -50, so the body runs from -50 to 50.
                    plank.StartPoint.Z -= (pl2.Z + pl1.Z) / 2;
                    plank.EndPoint.Z = plank.StartPoint.Z;

                    if (type == EdgeSide.TopLeft || type == EdgeSide.BottomLeft)
                    {
                        plank.StartPoint.X += (pl2.X - pl1.X) / 2;
                        plank.EndPoint.X = opening_p1.X;
                    }
                    if (type == EdgeSide.TopRight || type == EdgeSide.BottomRight)
                    {
                        // A right-edge member moves toward -X by half its X size at both ends. For
                        // example, a 100 wide member with its axis at 2200 ends up with its axis
                        // at 2150, its body from 2100 to 2200.
                        plank.StartPoint.X -= (pl2.X - pl1.X) / 2;
                        plank.EndPoint.X = plank.StartPoint.X;
                    }

                    // Modify stores the moved points. The properties and the attachment then act
                    // on the final member, using sideAssemblyMode.
                    plank.Modify();
                    plank.SetUserProperty(StringTable.GetString(19663), plugin_model.mark);
                    plank.SetUserProperty(StringTable.GetString(19639), plugin_model.position);
                    fi_attachToWall(plugin_model.wall, plank, (AssemblyMode)plugin_model.sideAssemblyMode);
                }

            }
            catch (Exception ex)
            {
                // A failure skips this member only. The caller goes on to the next edge.
                ex.ToString();
            }



        }

        /// <summary>
        /// Runs the whole creation in the wall's plane. It settles the picked points, sizes and
        /// inserts the cut as a boolean part of the wall, adds the optional part and edge members,
        /// and deletes the temporary operative beams. It returns the part FNC_CreatingWall_CSN
        /// inserted, or null.
        /// </summary>
        private Beam fi_selectcurrent()
        {
            Beam wall = null;
            Beam opening = null;
            try
            {
                // The wall and both picked points go to s before its plane is begun.
                pelnovel.SetPlane s = new pelnovel.SetPlane(plugin_model.WorkingPlane);
                s.AddModelObjects(new ModelObject[] { plugin_model.wall });
                s.AddPoints(plugin_model.point1, plugin_model.point2);

                CoordinateSystem wallSystem = plugin_model.wall.GetCoordinateSystem();
                s.Begin(wallSystem);
                Solid solid = plugin_model.wall.GetSolid();
                // When point2 lies left of point1, a plane is begun with its origin at the wall's
                // maximum X and its X axis reversed. The direction points then tell
                // fi_setHorizontalPosition which way an opening grows from each point. Normally
                // direction1 is at the far end (maximum X) and direction2 at 0. In the reversed
                // case they swap.
                if (pelnovel.Compare.LT(plugin_model.point2.X, plugin_model.point1.X))
                {
                    CoordinateSystem mirrored = new CoordinateSystem();
                    Point origin = new Point(solid.MaximumPoint.X, 0, 0);
                    mirrored.AxisY = new Vector(0, 1000, 0);
                    // The axes are read in the wall's plane, where the wall runs along X. (The wall's
                    // global axis, used here before, turned walls not along global X out of the wall.)
                    mirrored.AxisX = new Vector(-1000, 0, 0);
                    mirrored.Origin = origin;
                    s.Begin(mirrored);
                    plugin_model.direction1 = new Point(0, 0, 0);
                    plugin_model.direction2 = new Point(solid.MaximumPoint.X, 0, 0);
                }
                else
                {
                    plugin_model.direction1 = new Point(solid.MaximumPoint.X, 0, 0);
                    plugin_model.direction2 = new Point(0, 0, 0);
                }

                // The offsets widen the span outward, whichever way round the points lie. For
                // example, X 1000 and 2200 with offsets 50 and 50 become 950 and 2250. The changes
                // are written into plugin_model.
                if (pelnovel.Compare.LT(plugin_model.point1.X, plugin_model.point2.X))
                {
                    plugin_model.point1.X -= plugin_model.offsetX1;
                    plugin_model.point2.X += plugin_model.offsetX2;
                }
                else
                {
                    plugin_model.point1.X += plugin_model.offsetX1;
                    plugin_model.point2.X -= plugin_model.offsetX2;
                }
                if (pelnovel.Compare.LT(plugin_model.point1.Y, plugin_model.point2.Y))
                {
                    plugin_model.point1.Y -= plugin_model.offsetY1;
                    plugin_model.point2.Y += plugin_model.offsetY2;
                }
                else
                {
                    plugin_model.point1.Y += plugin_model.offsetY1;
                    plugin_model.point2.Y -= plugin_model.offsetY2;
                }

                Point cutStart = new Point(0, 0, 0);
                Point cutEnd = new Point(0, 0, 0);
                // The cut's points go to s before the position methods fill them.
                s.AddPoints(cutStart, cutEnd);

                double width = 0;
                fi_setHorizontalPosition(cutStart, cutEnd, ref width);
                double height = 0;
                fi_setVerticalPosition(cutStart, cutEnd, ref height);

                // The cut beam runs along Z through the wall, distance past each face, so the
                // boolean cut passes fully through.
                cutStart.Z = solid.MinimumPoint.Z - plugin_model.distance;
                cutEnd.Z = solid.MaximumPoint.Z + plugin_model.distance;

                // A bottom flush with the wall is pushed down by distance. Shifting the centre by
                // half of distance and adding distance to the height moves only the bottom. For
                // example, bottom 0, height 2100 and distance 20 give a centre of 1040 and height
                // 2120, so the bottom is at -20 and the top at 2100.
                if (pelnovel.Compare.EQ(cutStart.Y - height / 2, solid.MinimumPoint.Y))
                {
                    cutStart.Y -= plugin_model.distance / 2;
                    cutEnd.Y -= plugin_model.distance / 2;
                    height += plugin_model.distance;
                }
                // When lowerFloorHeightType is 0, a cut that leaves at most maxExists of wall
                // above it grows to the wall's top. For example, cut top 2700, wall top 3000 and
                // maxExists 400 give rest 300. The top reaches 3000, and the flush step below then
                // pushes it past. The order of these two steps matters.
                if (plugin_model.lowerFloorHeightType == 0)
                {
                    double rest = solid.MaximumPoint.Y - (cutStart.Y + height / 2);
                    if (pelnovel.Compare.LE(rest, plugin_model.maxExists))
                    {
                        height += rest;
                        cutStart.Y += rest / 2;
                        cutEnd.Y += rest / 2;
                    }
                }
                if (pelnovel.Compare.EQ(cutStart.Y + height / 2, solid.MaximumPoint.Y))
                {
                    cutStart.Y += plugin_model.distance / 2;
                    cutEnd.Y += plugin_model.distance / 2;
                    height += plugin_model.distance;
                }
                // The left and right ends get the same push past a flush face. The right check
                // reads cutEnd, which equals cutStart in X.
                if (pelnovel.Compare.EQ(cutStart.X - width / 2, solid.MinimumPoint.X))
                {
                    cutStart.X -= plugin_model.distance / 2;
                    cutEnd.X -= plugin_model.distance / 2;
                    width += plugin_model.distance;
                }
                if (pelnovel.Compare.EQ(cutEnd.X + width / 2, solid.MaximumPoint.X))
                {
                    cutStart.X += plugin_model.distance / 2;
                    cutEnd.X += plugin_model.distance / 2;
                    width += plugin_model.distance;
                }

                Beam cut = new Beam(cutStart, cutEnd);
                cut.Profile.ProfileString = String.Format(StringTable.GetString(19655), Math.Round(width), Math.Round(height));
                cut.Class = StringTable.GetString(19648);
                cut.Position.Depth = Position.DepthEnum.MIDDLE;
                cut.Material.MaterialString = plugin_model.material;
                cut.Insert();

                // The inserted beam becomes the operative part of a boolean cut on the wall. The
                // same is done below for the second cut.
                BooleanPart cutPart = new BooleanPart();
                cutPart.Father = plugin_model.wall;
                cutPart.SetOperativePart(cut);
                cutPart.Insert();

                // The part and the second cut are made only when lowerFloorHeightType is not 0 and
                // existhigh2 is not 0.
                if (plugin_model.lowerFloorHeightType != 0 && !pelnovel.Compare.EQ(plugin_model.existhigh2, 0))
                {
                    Tuple<Beam, Beam> wall_opening = FNC_CreatingWall_CSN(s, solid, cut);
                    wall = wall_opening.Item1;
                    opening = wall_opening.Item2;
                    if (opening != null)
                    {
                        BooleanPart openingPart = new BooleanPart();
                        openingPart.Father = plugin_model.wall;
                        openingPart.SetOperativePart(opening);
                        openingPart.Insert();
                    }
                }

                // Each edge member is made when its setting is positive. They come after both cuts
                // exist because they read those cuts' extents.
                if (plugin_model.topLeftBeam > 0)
                {
                    FNC_CreatingBeamFPoints_CSN(EdgeSide.TopLeft, solid, cut, opening, s);
                }
                if (plugin_model.topRightBeam > 0)
                {
                    FNC_CreatingBeamFPoints_CSN(EdgeSide.TopRight, solid, cut, opening, s);
                }
                if (plugin_model.bottomLeftBeam > 0)
                {
                    FNC_CreatingBeamFPoints_CSN(EdgeSide.BottomLeft, solid, cut, opening, s);
                }
                if (plugin_model.bottomRightBeam > 0)
                {
                    FNC_CreatingBeamFPoints_CSN(EdgeSide.BottomRight, solid, cut, opening, s);
                }

                // The temporary operative beams are deleted only after everything that reads their
                // extents is done.
                if (opening != null)
                {
                    opening.Delete();
                    opening = null;
                }
                if (cut != null)
                {
                    cut.Delete();
                    cut = null;
                }

                // The created part goes to s before End, which closes the plane work that Begin
                // opened.
                s.AddModelObjects(new ModelObject[] { wall });
                s.End();
            }
            catch (Exception ex)
            {
                // Any exception is dropped, and the part, if already made, is still returned.
                ex.ToString();

            }
            return wall;
        }


        //Reverses the direction of the part and keeps its position in the model
        private void analysisMyPosition(ref Beam beam)
        {
            Point start;
            int vertical = 0;
            if (beam.Type == Beam.BeamTypeEnum.COLUMN)
            {
                vertical = 1;
            }
            // A beam counts as vertical when its ends are at most 0.01 apart in X and Y. For
            // example, (0,0,0) to (0,0,3000) gives length 0.
            if (beam.Type == Beam.BeamTypeEnum.BEAM)
            {
                double dx = beam.EndPoint.X - beam.StartPoint.X;
                double dy = beam.EndPoint.Y - beam.StartPoint.Y;
                double length = Math.Sqrt(dx * dx + dy * dy);
                if (Math.Abs(length) <= 0.01)
                {
                    vertical = 1;
                }
            }
            if (vertical == 0)
            {
                // TOP and BELOW swap. The else-if stops a swapped value from being swapped back,
                // and the same pattern is used for the plane.
                if (beam.Position.Rotation == Position.RotationEnum.TOP)
                {
                    beam.Position.Rotation = Position.RotationEnum.BELOW;
                }
                else if (beam.Position.Rotation == Position.RotationEnum.BELOW)
                {
                    beam.Position.Rotation = Position.RotationEnum.TOP;
                }
                beam.Position.RotationOffset = -beam.Position.RotationOffset;
                if (beam.Position.Plane == Position.PlaneEnum.LEFT)
                {
                    beam.Position.Plane = Position.PlaneEnum.RIGHT;
                }
                else if (beam.Position.Plane == Position.PlaneEnum.RIGHT)
                {
                    beam.Position.Plane = Position.PlaneEnum.LEFT;
                }
                // MIDDLE has no opposite, so its offset is negated instead.
                if (beam.Position.Plane == Position.PlaneEnum.MIDDLE)
                {
                    beam.Position.PlaneOffset = -beam.Position.PlaneOffset;
                }
                // The end offsets swap ends. Dx and Dy are negated, and Dz is only swapped. For
                // example, start Dx 10 with end Dx -20 becomes start Dx 20 with end Dx -10.
                double tmp = 0;
                tmp = beam.StartPointOffset.Dx;
                beam.StartPointOffset.Dx = -beam.EndPointOffset.Dx;
                beam.EndPointOffset.Dx = -tmp;
                tmp = beam.StartPointOffset.Dy;
                beam.StartPointOffset.Dy = -beam.EndPointOffset.Dy;
                beam.EndPointOffset.Dy = -tmp;
                tmp = beam.StartPointOffset.Dz;
                beam.StartPointOffset.Dz = beam.EndPointOffset.Dz;
                beam.EndPointOffset.Dz = tmp;
            }
            // Vertical parts mirror FRONT and BACK rotation and the depth side in place of the
            // plane.
            if (vertical == 1)
            {
                if (beam.Position.Rotation == Position.RotationEnum.FRONT)
                {
                    beam.Position.Rotation = Position.RotationEnum.BACK;
                }
                else if (beam.Position.Rotation == Position.RotationEnum.BACK)
                {
                    beam.Position.Rotation = Position.RotationEnum.FRONT;
                }
                beam.Position.RotationOffset = -beam.Position.RotationOffset;
                if (beam.Position.Depth == Position.DepthEnum.BEHIND)
                {
                    beam.Position.Depth = Position.DepthEnum.FRONT;
                }
                else if (beam.Position.Depth == Position.DepthEnum.FRONT)
                {
                    beam.Position.Depth = Position.DepthEnum.BEHIND;
                }
                if (beam.Position.Depth == Position.DepthEnum.MIDDLE)
                {
                    beam.Position.DepthOffset = -beam.Position.DepthOffset;
                }
            }
            // The points are swapped last, and Modify stores all the changes at once.
            start = beam.StartPoint;
            beam.StartPoint = beam.EndPoint;
            beam.EndPoint = start;
            beam.Modify();
        }


        #endregion
    }
}
