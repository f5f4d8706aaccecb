/*
 * Cuts the inner parts of a picked set of model parts at a plane near a picked point, then inserts
 * a main beam across the set with a support-hand beam at each end, welds both to it and can add a
 * point load to each. DefineInput collects more than two parts followed by one point, and Run
 * hands that list to RunPermitted once the Security permission check succeeds. RunPermitted sorts
 * the parts by the Y of their minimum point and derives the cut side and the beam end points from
 * the picked point and the part extents. It then calls CutAllParts, CreateMainBeam, CreateSH and
 * CreateWeld in that order, passing each created object and point to one SetPlane between its
 * Begin and End calls.
 */
namespace CS_Trimming_steel_Net_m036
{
    using System;
    using System.Collections.Generic;
    using pelnovel;
    using Tekla.Structures;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Dialog;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.Operations;
    using Tekla.Structures.Model.UI;
    using Tekla.Structures.Plugins;

    [Plugin("CS_Trimming_steel_Net_m036")]
    [PluginUserInterface("CS_Trimming_steel_Net_m036.CSTrimmingsteelNetm036Form")]
    [InputObjectDependency(InputObjectDependency.DEPENDENT)]
    public class CSTrimmingsteelNetm036Plugin : PluginBase
    {
        public const double offsetMB = 15;
        public const double offsetSH = 0;
        /// <summary>
        /// Used as the base plate thickness when BasePlateProfile is empty, and as the rounding
        /// step for the generated plate profile in CreateMainBeam.
        /// </summary>
        public const double thicknessMB = 10;
        public const double offsetSHCenter = 0;
        public const double supHandLen = 120;
        private PluginSettings m_Data;
        /// <summary>
        /// Stays null until DefineInput runs; RunPermitted falls back to the list passed to Run
        /// when it is still null.
        /// </summary>
        private List<InputDefinition> m_InputList = null;
        /// <summary>
        /// Holds the distinct input parts for one run; Run replaces it each time, and CutAllParts
        /// and getBeamG1 index it by position after sorting.
        /// </summary>
        private List<Part> list_part = new List<Part>();

        /**
         * This is constructor
         */
        public CSTrimmingsteelNetm036Plugin(StructuresData data)
        {
            // Set plugin specific data
            m_Data = new PluginSettings(this, data);
        }

        /**
         * This function is called before plugin starts to contruct an instance
         */
        public override List<InputDefinition> DefineInput()
        {
            // The resulting list holds one Identifier per picked part followed by a single Point,
            // and RunPermitted relies on the point being the last entry.
            m_InputList = new List<InputDefinition>();
            Picker picker = new Picker();
            try
            {
                PrivoRix local = new PrivoRix(StringTableLoader.GetString(11257));
                string strPickObject = StringTableLoader.GetString(14775);
                bool isAllParts = true;
                ModelObjectEnumerator objEnum = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_PARTS, local.GetText(strPickObject));
                // Fewer than three picked objects only shows a prompt and returns an empty list.
                if (objEnum.GetSize() > 2)
                {
                    while (objEnum.MoveNext())
                    {
                        if (objEnum.Current is Part)
                        {
                            Part part = objEnum.Current as Part;
                            // Each picked object that is a Part is added, even when a later object
                            // turns out not to be one.
                            if (null != part) m_InputList.Add(new InputDefinition(part.Identifier));
                        }
                        else isAllParts = false;
                    }

                    // The point is asked for only if every picked object was a Part; otherwise the
                    // list holds only part identifiers and no point.
                    if (isAllParts)
                    {
                        Point pt0 = picker.PickPoint(local.GetText(StringTableLoader.GetString(14731)));
                        m_InputList.Add(new InputDefinition(pt0));
                    }
                    else Operation.DisplayPrompt(local.GetText(StringTableLoader.GetString(14821)));
                }
                else Operation.DisplayPrompt(local.GetText(StringTableLoader.GetString(14789)));
            }
            catch { }
            // Reached even when picking throws, because the empty catch drops the exception and
            // keeps whatever was added so far.
            m_Data.LoadFromModelInfo(m_InputList);
            return m_InputList;
        }

        /**
         * This is a main function
         */
        public override bool Run(List<InputDefinition> input)
        {
            // Exceptions from the permission check or from RunPermitted are caught below, and true
            // is returned in every case.
            m_Data.LoadFromModelInfo();
            list_part = new List<Part>();
            try
            {
                bool IsSuccess = false;
                Security security = Security.GetInstance();
                security.SecretProgramNameString = StringTableLoader.GetString(14370);
                security.SecretVersionNumberString = StringTableLoader.GetString(14463);
                // RunPermitted runs only when ObtainPermission reports success; on failure nothing
                // is created.
                IsSuccess = security.ObtainPermission();

                if (true == IsSuccess)
                {
                    RunPermitted(input);
                }
            }
            catch (Exception ex) { ex.ToString(); }
            return true;
        }

        /**
         * The work done once the permission check has passed
         */
        public void RunPermitted(List<InputDefinition> input)
        {
            if (m_InputList == null)
            {
                m_InputList = input;
                m_Data.LoadFromModelInfo(m_InputList);
            }
         // Nothing is created unless the loaded settings report IsValid.
         if (m_Data.IsValid)
        {
            int count = input.Count;
            int count_part;
            int i = 0;
            List<int> list_idPart = new List<int>();
            SetPlane setPlane = new SetPlane(m_Data.Model);
            // Stops one short of the end because the last input entry is the picked point, not a
            // part.
            for (; i < count-1; i++)
            {
                //create list of input parts
                Identifier id = input[i].GetInput() as Identifier;
                Part part = (Part)m_Data.Model.SelectModelObject(id);
                // A part picked twice is kept only once, so count_part can be smaller than the
                // number of part entries.
                if(list_idPart.Contains(part.Identifier.ID)==false)
                {
                    list_part.Add(part);
                    list_idPart.Add(part.Identifier.ID);
                    setPlane.AddModelObjects(part);
                }
            }
            count_part = list_part.Count;
            // At least three distinct parts are needed, since the first and last act as end parts
            // and at least one inner part is cut.
            if (count_part > 2)
            {
                //get pass point
                Point pointChunk = (Point)input[count - 1].GetInput() as Point;
                setPlane.AddPoints(pointChunk);

                //set work plane from coordinate system of part[1]
                CoordinateSystem cooL = list_part[1].GetCoordinateSystem();
                Vector slcX = cooL.AxisX;
                slcX.Normalize();
                // Rotates the normalized part X axis by 90 degrees in the horizontal plane; for an
                // axis of (1,0,0) slcX becomes (0,-1,0) and the Y axis passed to Begin is (0,1,0).
                slcX = new Vector(slcX.Y, -slcX.X, 0);
                cooL.AxisX.Normalize();
                setPlane.Begin(cooL.Origin, cooL.AxisX, -1 * slcX);

                //sort part
                list_part.Sort(SortPart);
                
                // Half the spacing setting, used in CreateSH as the distance from the support-hand
                // centre to each of its ends.
                double tmpSpace = m_Data.space / 2;
                double bmThickness;
                //get thickness of baseplate
                if (m_Data.BasePlateProfile != "")
                {
                    // GetProperty returns -1 when the profile has no matching parameter, and that
                    // value is then used as the thickness.
                    bmThickness = GetProperty(m_Data.BasePlateProfile, StringTableLoader.GetString(14457));
                }
                else bmThickness = thicknessMB;
                //get thickness of stiffener profile
                double bm_SH_Thickness = GetProperty(m_Data.stiffenerProfile, StringTableLoader.GetString(14457));
                //height of main beam
                double height = 0;
                
                Point pt0 = new Point();
                Point pt1 = new Point();
                Part startPart = list_part[1];
                double pointChunk_X = pointChunk.X;
                // Offsets along Y applied to the main beam end points, each increased by the
                // stiffener thickness.
                double sh_offset_Z = m_Data.SupporthandOffsetEnlarge + bm_SH_Thickness;
                double bm_offset_Z = m_Data.MainbeamOffset + bm_SH_Thickness;
                if (!startPart.GetReportProperty(StringTableLoader.GetString(14458), ref height))
                {
                    // When the report property is unavailable, the height falls back to the X
                    // extent of the solid's bounding box.
                    height = Math.Abs(startPart.GetSolid().MaximumPoint.X - startPart.GetSolid().MinimumPoint.X);
                }
                //check pointChunk.X against half of height to choose the cutting side
                Point ptCutPlane = new Point();
                bool isLeft;
                // Picks in the lower half of the height shift the cut point towards +X, others
                // towards -X; with height 300, offset 20 and thickness 10, X=100 gives 130 and
                // isLeft, while X=250 gives 220.
                if (Compare.LE(pointChunk.X, height / 2))
                {
                    pointChunk_X = pointChunk_X + m_Data.SupporthandOffset + bmThickness;
                    ptCutPlane = new Point(pointChunk_X, pointChunk.Y, pointChunk.Z);
                    isLeft = true;
                }
                else
                {
                    pointChunk_X = pointChunk_X - m_Data.SupporthandOffset - bmThickness;
                    ptCutPlane = new Point(pointChunk_X, pointChunk.Y, pointChunk.Z);
                    isLeft = false;
                }
                setPlane.AddPoints(ptCutPlane);
              
                //plane
                Plane plane = new Plane();
                // Uses the same test as above, so isLeft and the plane orientation always agree.
                if (Compare.LE(pointChunk.X, height / 2))
                {
                    // Swapping the X and Y axes between the two branches reverses the plane normal
                    // (cross product of X and Y) from -X to +X, so the two sides are cut on
                    // opposite sides of the plane.
                    plane.AxisY = new Vector(0, -100, 0);
                    plane.AxisX = new Vector(0, 0, -100);
                }
                else
                {
                    plane.AxisX = new Vector(0, -100, 0);
                    plane.AxisY = new Vector(0, 0, -100);
                }
                plane.Origin = ptCutPlane;
                
                // cut all part in list_part by using plane
                //---------- BEGIN THE PERFORMANCE FOR CUTTING ALL PART ---------
                CutAllParts(plane, setPlane);
                //---------- END THE PERFORMANCE FOR CUTTING ALL PART---------

                    //set original point of main plane
                    Part lastPart = list_part[count_part - 1];
                // The last part after sorting is passed to setPlane here because it is used for
                // the main beam end point below.
                setPlane.AddModelObjects(lastPart);
                //find lowest beam and make coosy plane
                Part p1 = getBeamG1(list_part);
                // The main beam level lies one plate thickness below the lowest inner part.
                double pt0Z = p1.GetSolid().MinimumPoint.Z - bmThickness;
                //pt0 lies behind the first part, pt1 in front of the last part
                startPart = list_part[0];
                // Both end points keep the picked X, not the shifted cut X; pt0 sits beyond the
                // top Y of the first part and pt1 short of the bottom Y of the last part.
                pt0 = new Point(pointChunk.X, startPart.GetSolid().MaximumPoint.Y + sh_offset_Z, pt0Z);
                pt1 = new Point(pointChunk.X, lastPart.GetSolid().MinimumPoint.Y - bm_offset_Z, pt0Z);
                setPlane.AddPoints(pt0, pt1);
                // Ensures pt0.Y is below pt1.Y on the left side and above it on the right; with
                // pt0.Y=20 and pt1.Y=985 the right side swaps them so pt0.Y becomes 985.
                if ((isLeft == true && Compare.GE(pt0.Y, pt1.Y)) || isLeft == false && Compare.LE(pt0.Y, pt1.Y))
                {
                    Point tmpPt = pt0;
                    pt0 = pt1;
                    pt1 = tmpPt;
                }

                if (isLeft == true)
                {
                    Vector setSlotVX = new Vector(100, 0, 0);
                    Vector setSlotVY = new Vector(0, 100, 0);
                    // Begins from pt0 with X and Y along the global positive axes on the left side
                    // and negated on the right side.
                    setPlane.Begin(pt0, setSlotVX, setSlotVY);
                }
                else
                {
                    Vector setSlotVX = new Vector(-100, 0, 0);
                    Vector setSlotVY = new Vector(0, -100, 0);
                    setPlane.Begin(pt0, setSlotVX, setSlotVY);
                    // The Y comparison is repeated after this Begin, so list_part[0] and the last
                    // entry used for z0 and z1 follow the order read at this point.
                    list_part.Sort(SortPart);
                }
                
                //------------------------MAIN BEAM-----------------------
                Beam mainBeam = new Beam();
                // Top of each outer part plus the stiffener thickness; the main beam uses the
                // higher of the two values.
                double z0 = list_part[0].GetSolid().MaximumPoint.Z + bm_SH_Thickness;
                double z1 = list_part[count_part - 1].GetSolid().MaximumPoint.Z + bm_SH_Thickness;
                if (Compare.GT(z0, z1))
                {
                    mainBeam = CreateMainBeam(pt0, pt1, z0);
                }
                else
                {
                    mainBeam = CreateMainBeam(pt0, pt1, z1);
                }
                setPlane.AddModelObjects(mainBeam);
                //SUPPORT HAND
                Beam sh_L = CreateSH(tmpSpace, bmThickness, bm_SH_Thickness, pt0, z0, setPlane, true);
                Vector slSHX1 = new Vector(-100, 0, 0);
                Vector slSHY1 = new Vector(0, -100, 0);
                // This Begin applies in both branches, so the right support hand is always created
                // with X and Y negated from pt1.
                setPlane.Begin(pt1, slSHX1, slSHY1);

                //support hand at right side of main beam
                Beam sh_R = CreateSH(tmpSpace, bmThickness, bm_SH_Thickness, pt1, z1, setPlane, false);
                setPlane.AddModelObjects(sh_L, sh_R);
                setPlane.End();

                // Each support hand is welded to the main beam with the same weld settings.
                Weld weld0 = CreateWeld(mainBeam, sh_L);
                Weld weld1 = CreateWeld(mainBeam, sh_R);
                setPlane.AddModelObjects(weld0, weld1);

                setPlane.End();

                setPlane.End();
            }

            }
        }

        /*
        * This function is used to create the main beam between start and end point.
        * When no base plate profile is set, a plate profile is derived from point_Z
        * rounded up to a multiple of thicknessMB.
        */
        public Beam CreateMainBeam(Point startPoint, Point endPoint, double point_Z)
        {
            Beam beam = new Beam();
            if (m_Data.BasePlateProfile == "")
            {
                // With no plate profile set, the plate height is rounded up to a multiple of
                // thicknessMB: 132 rounds to 130, which is below 132, so 140 is used; 137 rounds
                // straight to 140.
                point_Z = point_Z - GetProperty(m_Data.stiffenerProfile, StringTableLoader.GetString(11633)) / 2;
                double i = Math.Round(point_Z / thicknessMB);
                double d1 = i * thicknessMB;
                if (d1 < point_Z) d1 = d1 + thicknessMB;
                // Writes the generated profile back into the settings, so later calls in the same
                // run see a non-empty BasePlateProfile.
                m_Data.BasePlateProfile = StringTableLoader.GetString(14451) + d1 + StringTableLoader.GetString(14445) + thicknessMB;
            }
            beam.Profile.ProfileString = m_Data.BasePlateProfile;
            beam.Material.MaterialString = m_Data.material;
            beam.Name = m_Data.name;
            beam.Class = m_Data.Class;

            beam.StartPoint = startPoint;
            beam.EndPoint = endPoint;
            beam.Position.Plane = Position.PlaneEnum.RIGHT;
            beam.Position.Rotation = Position.RotationEnum.TOP;
            beam.Position.Depth = Position.DepthEnum.FRONT;
            beam.PartNumber.Prefix = m_Data.mainBeamPrefix;
            beam.PartNumber.StartNumber = m_Data.mainBeamStartNo;
            beam.AssemblyNumber.Prefix = m_Data.mainAsmNoPrefix;
            beam.AssemblyNumber.StartNumber = m_Data.mainAsmStartNo;
            beam.Insert();
            // The grouping value is stored as a user property after Insert, since it needs the
            // inserted part.
            beam.SetUserProperty(StringTableLoader.GetString(14443), m_Data.groupedLMNo);
            return beam;
        }
        /*
        * This function is used to create a support hand beam with the stiffener profile
        * between start and end point.
        */
        public Beam CreateSupHand(Point startPoint, Point endPoint)
        {
            Beam beam = new Beam();
            // Uses the stiffener profile with the main beam material, class and name settings and
            // the stiffener numbering settings.
            beam.Profile.ProfileString = m_Data.stiffenerProfile;
            beam.Material.MaterialString = m_Data.MainBeamMaterial;
            beam.Class = m_Data.mainBeamClass;
            beam.StartPoint = startPoint;
            beam.EndPoint = endPoint;
            beam.Position.Plane = Position.PlaneEnum.LEFT;
            beam.Position.Rotation = Position.RotationEnum.BELOW;
            beam.Position.Depth = Position.DepthEnum.BEHIND;
            beam.Name = m_Data.mainBeamName;
            beam.PartNumber.Prefix = m_Data.stiffenerPrefix;
            beam.PartNumber.StartNumber = m_Data.stiffenerStartNo;
            beam.AssemblyNumber.Prefix = m_Data.stiffenerAsmNoPrefix;
            beam.AssemblyNumber.StartNumber = m_Data.stiffenerAsmStartNo;
            beam.Insert();
            // The stiffener grouping value is stored as a user property on the inserted support
            // hand.
            beam.SetUserProperty(StringTableLoader.GetString(14443), m_Data.stiffenerGroupedLMNo);

            return beam;
        }

        /// <summary>
        /// Builds one support hand of total length 2 * halfLength along X through pt1 at height
        /// pt1Z, shifted by half the plate thickness plus the centre offset; with halfLength 100,
        /// thickness 10, offset 5 and pt1.X 0 the left side runs from 110 to -90.
        /// </summary>
        private Beam CreateSH(double halfLength, double bmThickness, double shThickness, Point pt1, double pt1Z, SetPlane setPlane,bool isLeft)
        {
            Beam sh_L = new Beam();
            Point pzUpSH_L = new Point();
            Point pzDownSH_L = new Point();
            bool isLeft_L = isLeft;
            if(isLeft_L == true)
                {
                pzUpSH_L = new Point(pt1.X + halfLength + bmThickness / 2 + m_Data.SupporthandOffsetCenter, pt1.Y, pt1Z);
                pzDownSH_L = new Point(pt1.X - halfLength + bmThickness / 2 + m_Data.SupporthandOffsetCenter, pt1.Y, pt1Z);
            }
            else
            {
                // On the right side the shift is negated, so the hand is offset the other way from
                // pt1.
                pzUpSH_L = new Point(pt1.X + halfLength - bmThickness / 2 - m_Data.SupporthandOffsetCenter, pt1.Y, pt1Z);
                pzDownSH_L = new Point(pt1.X - halfLength - bmThickness / 2 - m_Data.SupporthandOffsetCenter, pt1.Y, pt1Z);
            }
            setPlane.AddPoints(pzUpSH_L, pzDownSH_L);
            sh_L = CreateSupHand(pzUpSH_L, pzDownSH_L);
            //add LOAD of SH
            if (m_Data.loadPoint == 0)
            {
                LoadPoint load_L = CreateLoad(pzUpSH_L, pzDownSH_L, GetProperty(m_Data.stiffenerProfile, StringTableLoader.GetString(11624)), shThickness, sh_L.Identifier);
                setPlane.AddModelObjects(load_L);
            }
            return sh_L;
        }

        /*
         * This function is used to cut the inner parts (all except first and last) with input plane
         */
        public void CutAllParts(Plane plane, SetPlane setPlane)
        {
            // Skips the first and last entries, so only the inner parts are cut; with three parts
            // only index 1 is cut.
            for (int d = 1; d < list_part.Count - 1; d++)
            {
                CutPlane cutPlane = new CutPlane();
                cutPlane.Father = list_part[d];
                cutPlane.Plane = plane;
                cutPlane.Insert();
                // Each cut is passed to setPlane like the other created objects.
                setPlane.AddModelObjects(cutPlane);
            }
        }

        /*
        * This function is used to get property from input profile
        */
        public double GetProperty(String profile, String property)
        {
            // Stays -1 when the profile has no parameter with the requested symbol; if several
            // match, the last one wins.
            double pro = -1;
            LibraryProfileItem profileItem = new LibraryProfileItem();
            profileItem.Select(profile);
            // Select fills aProfileItemParameters from the profile catalog for the given profile
            // string.
            foreach (ProfileItemParameter parameter in profileItem.aProfileItemParameters)
            {
                if (parameter.Symbol == property)
                {
                    pro = parameter.Value;
                }
            }
            return pro;
        }

        /*
        * This function compares two parts by the Y of their minimum point
        */
        private int SortPart(Part p1, Part p2)
        {
            // Returns 1 when p1 has the larger minimum Y, -1 when smaller and 0 when equal, giving
            // an ascending sort.
            int result = 0;
            double ptCenter_X_1 = p1.GetSolid().MinimumPoint.Y;
            double ptCenter_X_2 = p2.GetSolid().MinimumPoint.Y;
            // The loop body runs at most once and only sets the result for the greater case.
            while (ptCenter_X_1 > ptCenter_X_2) { result = 1; break; }

            if (p1.GetSolid().MinimumPoint.Y < p2.GetSolid().MinimumPoint.Y)
            {
                result = -1;
            }
            return result;

        }
        
        // create WELD

        private Weld CreateWeld(Beam mainBeam, Beam beam)
        {
            Weld weld1 = new Weld();
            weld1.MainObject = mainBeam;
            weld1.SecondaryObject = beam;
            weld1.Position = Weld.WeldPositionEnum.WELD_POSITION_MINUS_X;
            weld1.SizeAbove = m_Data.lengthWeld;

            weld1.SizeBelow = m_Data.legLengthWeld;
            weld1.TypeAbove = weldType(m_Data.typeAboveWeld);
            weld1.TypeBelow = weldType(m_Data.typeBelowWeld);
            weld1.AngleAbove = m_Data.angleAbove;
            weld1.AngleBelow = m_Data.angleBelow;
            weld1.ContourAbove = (BaseWeld.WeldContourEnum)m_Data.ContourAbove;
            weld1.ContourBelow = (BaseWeld.WeldContourEnum)m_Data.ContourBelow;
            weld1.FinishAbove = (BaseWeld.WeldFinishEnum)m_Data.FinishAbove;
            weld1.FinishBelow = (BaseWeld.WeldFinishEnum)m_Data.FinishBelow;
            weld1.LengthAbove = m_Data.LengthAbove;
            weld1.LengthBelow = m_Data.LengthBelow;
            weld1.PitchAbove = m_Data.PitchAbove;
            weld1.PitchBelow = m_Data.PitchBelow;
            // AroundWeld is set when the setting is 0, while ShopWeld is set when its setting is
            // 1.
            weld1.AroundWeld = m_Data.AroundWeldEnum == 0 ? true : false;
            weld1.ShopWeld = m_Data.weldToFieldEnum==1 ? true : false;
            weld1.RootFaceAbove = m_Data.RootFace;
            weld1.RootFaceBelow = m_Data.RootFace;
            // With IntermittentNumber 1, nonzero pitches on both sides give staggered, one nonzero
            // pitch gives chain and none gives continuous; other values never give staggered.
            if(m_Data.IntermittentNumber == 1)
            {
                if (Compare.NE(weld1.PitchAbove, 0) && Compare.NE(weld1.PitchBelow, 0)) weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.STAGGERED_INTERMITTENT;
                else if (Compare.NE(weld1.PitchAbove, 0) || Compare.NE(weld1.PitchBelow, 0)) weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                else weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
            }
            else
            {
                if (Compare.NE(weld1.PitchAbove, 0) || Compare.NE(weld1.PitchBelow, 0)) weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CHAIN_INTERMITTENT;
                else weld1.IntermittentType = BaseWeld.WeldIntermittentTypeEnum.CONTINUOUS;
            }
            // The same root face, effective throat and root opening settings are applied to both
            // the above and below sides.
            weld1.ReferenceText = m_Data.Prefix;
            weld1.EffectiveThroatAbove = m_Data.RootValue;
            weld1.EffectiveThroatBelow = m_Data.RootValue;
            weld1.RootOpeningAbove = m_Data.ArrowPitchFinish;
            weld1.RootOpeningBelow = m_Data.ArrowPitchFinish;
            weld1.ConnectAssemblies = m_Data.weldConnected==1 ? true : false;
            weld1.Insert();

            return weld1;
        }
        // convert weld type index from dialog to weld type
        private BaseWeld.WeldTypeEnum weldType(int type)
        {
            // Indices 0 to 26 map in order to the cases below; any other value keeps
            // WELD_TYPE_NONE.
            BaseWeld.WeldTypeEnum weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
            // The loop body runs exactly once because of the break after the switch.
            while (true)
            {
                switch (type)
                {
                    case 0:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_NONE;
                        break;
                    case 1:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_FILLET;
                        break;
                    case 2:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT;
                        break;
                    case 3:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                        break;
                    case 4:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT;
                        break;
                    case 5:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE;
                        break;
                    case 6:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE;
                        break;
                    case 7:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_U_GROOVE_SINGLE_U_BUTT;
                        break;
                    case 8:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_J_GROOVE_J_BUTT;
                        break;
                    case 9:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_V_GROOVE;
                        break;
                    case 10:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_FLARE_BEVEL_GROOVE;
                        break;
                    case 11:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE_FLANGE;
                        break;
                    case 12:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_CORNER_FLANGE;
                        break;
                    case 13:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_PLUG;
                        break;
                    case 14:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_BEVEL_BACKING;
                        break;
                    case 15:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SPOT;
                        break;
                    case 16:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SEAM;
                        break;
                    case 17:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_SLOT;
                        break;
                    case 18:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET;
                        break;
                    case 19:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET;
                        break;
                    case 20:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_MELT_THROUGH;
                        break;
                    case 21:
                        weld_type = BaseWeld.WeldTypeEnum.STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT;
                        break;
                    case 22:
                        weld_type = BaseWeld.WeldTypeEnum.STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT;
                        break;
                    case 23:
                        weld_type = BaseWeld.WeldTypeEnum.WELD_TYPE_EDGE;
                        break;
                    case 24:
                        weld_type = BaseWeld.WeldTypeEnum.ISO_SURFACING;
                        break;
                    case 25:
                        weld_type = BaseWeld.WeldTypeEnum.FOLD;
                        break;
                    case 26:
                        weld_type = BaseWeld.WeldTypeEnum.INCLINED;
                        break;
                }
                break;
            }
            return weld_type;
        }

        //Create Load Point 
        private LoadPoint CreateLoad(Point point_L, Point point_R, double height, double offset_Z, Identifier id)
        {
            // Places the load at the mid X of the hand, half the profile parameter below its Y and
            // offset_Z below its Z, with the LoadValue setting scaled by 1000 as the force along
            // Z.
            LoadPoint pointLoad = new LoadPoint
            {
                Position = new Point((point_L.X + point_R.X) / 2, point_L.Y - height / 2, point_L.Z - offset_Z),
                P = new Vector(0.0, 0.0, m_Data.LoadValue * 1000.0),
                Moment = new Vector(0.0, 0.0, 0.0),
                BoundingBoxDx = 500.0,
                BoundingBoxDy = 500.0,
                BoundingBoxDz = 500.0,
                CreateFixedSupportConditionsAutomatically = false,
                AutomaticPrimaryAxisWeight = true,
                LoadDispersionAngle = 0.0,
                PartNames = Load.LoadPartNamesEnum.LOAD_PART_NAMES_INCLUDE,
                PrimaryAxisDirection = new Vector(1.0, 0.0, 0.0),
                Spanning = Load.LoadSpanningEnum.LOAD_SPANNING_DOUBLE,
                Weight = 0.5,
                FatherId = id
            };
            pointLoad.Insert();
            return pointLoad;
        }

        // find the lowest of the inner beams
        private Part getBeamG1(List<Part> listP)
        {
            // Starts from index 1 and checks the inner parts only; on equal Z the earlier part is
            // kept.
            Part p = listP[1];
            double tmpZ = p.GetSolid().MinimumPoint.Z;
            for (int i = 2; i < listP.Count - 1; i++)
            {
                double z = listP[i].GetSolid().MinimumPoint.Z;
                if (Compare.LT(z, tmpZ))
                {
                    p = listP[i];
                    tmpZ = p.GetSolid().MinimumPoint.Z;
                }
            }
            return p;
        }
    }
}
