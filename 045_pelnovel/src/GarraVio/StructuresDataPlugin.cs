/*
 * Turns the flat StructuresData fields handed over by the owning GarraVio plugin into working
 * values, then resolves the two model objects the user picked. The constructor copies scalar
 * settings straight across and regroups the numbered fields (suffixes 1 to 3) into parallel arrays
 * sized by ComponentLimits. It then calls SetDefaultValues, which asks the parent plugin which
 * values count as unset and replaces those with fixed fallbacks or string-table entries.
 * SetInputObjects resolves the first input into wall and the second into slab, and marks the
 * instance invalid when a lookup fails, both picks are the same object, or anything throws.
 * GetWeldStructureList packs the weld settings into the list shape the pelnovel connection code
 * takes.
 */
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Beam = Tekla.Structures.Model.Beam;
using ContourPlate = Tekla.Structures.Model.ContourPlate;
using Part = Tekla.Structures.Model.Part;
using pelnovel;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using Tekla.Structures.Datatype;
using Point = Tekla.Structures.Geometry3d.Point;
using Vector = Tekla.Structures.Geometry3d.Vector;

namespace GarraVio
{
    /// <summary>
    /// Every setting is a public mutable field, so a value can be changed after construction; the
    /// constructor's defaulting pass only runs once.
    /// </summary>
    public class StructuresDataPlugin
    {
        /// <summary>
        /// The raw input list from the last SetInputObjects call; index 0 is read as the wall and
        /// index 1 as the slab, so the order of this list matters.
        /// </summary>
        private List<PluginBase.InputDefinition> inputDefinitions;
        /// <summary>
        /// The owning plugin; here it is only used through IsDefaultValue, to decide which incoming
        /// values are treated as unset.
        /// </summary>
        private GarraVio parentPlugin;

        /// <summary>
        /// The scalar settings below are copied one-to-one from StructuresData in the constructor
        /// and may then be overwritten by SetDefaultValues.
        /// </summary>
        public int locationSystem;
        public double distStart;
        public double distEnd;
        public int leftRight;
        public int topOffsetSystem;
        public double topOffsetVal;
        public int borderIndex;
        public int jointsSecCB;
        public double jointDisVal;
        /// <summary>
        /// These distance settings stay raw strings; nothing in this class parses them, and any the
        /// parent reports as unset become empty strings.
        /// </summary>
        public string extraDistStart;
        public int numberExtraDet;
        public string extraDistEnd;
        public string distanceList1;
        public string distanceList2;
        /// <summary>
        /// DetailConnectTo through DetailVer form one group of parallel arrays sized by
        /// ComponentLimits.DetailCount: the same index in each array describes the same slot, with
        /// slot 0 filled from the data fields ending in 1, slot 1 from those ending in 2 and slot 2
        /// from those ending in 3.
        /// </summary>
        public int[] DetailConnectTo;
        public string[] ccpdName;
        public int[] ccpdCreatePos;
        public string[] ccpdFile;
        public double[] ccpdHOffset;
        public int[] ccpdOrientation;
        public int[] ccpdPos;
        public double[] ccpdCbVerRot;
        public int[] DetailVer;
        /// <summary>
        /// The ccps arrays, together with SecondaryVer, are a second parallel group sized by
        /// ComponentLimits.SeamCount and indexed the same way as the detail group.
        /// </summary>
        public string[] ccpsName;
        public string[] ccpsFile;
        public double[] ccpsCbVerRot;
        public int[] SecondaryVer;
        public int[] ccpsUpdir;
        public int[] ccpsCreatePos;
        public double[] ccpsHOffset;
        public int[] ccpsPos;
        public int[] ccpsDirection;
        /// <summary>
        /// The ccpp arrays, together with PrimaryVer and PrimaryConnectTo, are a third parallel
        /// group sized by ComponentLimits.ComponentCount and indexed the same way.
        /// </summary>
        public string[] ccppName;
        public double[] ccppCbVerRot;
        public string[] ccppFile;
        public int[] ccppRotation;
        public int[] PrimaryVer;
        public int[] ccppConnection;
        public int[] ccppCreatePos;
        public double[] ccppHOffset;
        public int[] ccppPos;
        public int[] ccppDirection;
        public int[] PrimaryConnectTo;
        /// <summary>
        /// Unlike the three groups above, the ccpj settings are a single set of scalars rather than
        /// per-slot arrays.
        /// </summary>
        public string ccpjName;
        public string ccpjFile1;
        public string ccpjFile2;
        public int ccpjRotation1;
        public int ccpjRotation2;
        public int JointNumber;
        public int JointApplicationNumber;
        /// <summary>
        /// Ten integer switches and the numeric cut values that follow are copied unchanged from
        /// the matching data fields; offs2, offs3 and TopHeight are the only ones among them with a
        /// non-zero fallback.
        /// </summary>
        public int cutsCB1;
        public int cutsCB2;
        public int cutsCB3;
        public int cutsCB4;
        public int cutsCB5;
        public int cutsCB6;
        public int cutsCB7;
        public int cutsCB8;
        public int cutsCB9;
        public int cutsCB10;
        public double offs1;
        public double offs2;
        public double offs3;
        public double cutsOffset4;
        public double cutsOffset5;
        public double TopHeight;
        public double BottomHeight;
        public double cutsBvalue;
        public double cutsB2value;
        public double cutsBLvalue;
        public double cutsBRvalue;
        public double cutsHT2value;
        public double cutsHT2value2;
        /// <summary>
        /// Weld settings; most come in pairs where the name ending in 2 holds the second value.
        /// They feed GetWeldStructureList.
        /// </summary>
        public double w1Size;
        public double w1Size2;
        public int w1Type;
        public int w1Type2;
        public double w1Angle;
        public double w1Angle2;
        public int w1Ftype;
        public int w1Ftype2;
        public int w1Finish;
        public int w1Finish2;
        public double w1Length;
        public double w1Length2;
        public double Weld1Cc;
        public double Weld1Cc2;
        public double w1RootFaceThick;
        public int w1Wtype;
        public int w1Around;
        public int w1Stitch;
        public string w1Text;
        public double w1EffectiveThroat;
        public double w1RootOpening;
        public int interSwitch;
        public int distriSwitch;

        /// <summary>
        /// Created once per instance in the constructor and used by SetInputObjects to turn the
        /// picked identifiers into model objects.
        /// </summary>
        public Model model { get; protected set; }

        /// <summary>
        /// Starts true in the constructor; the shown code only ever sets it to false, so a single
        /// failed check leaves the instance invalid for good.
        /// </summary>
        public bool isInputValid { get; protected set; }

        /// <summary>
        /// Set only by SetInputObjects; it stays null until then, and is also null when the first
        /// input does not resolve to a Beam.
        /// </summary>
        public Beam wall { get; protected set; }

        /// <summary>
        /// Typed as Part rather than Beam, so any part subtype resolved from the second input is
        /// accepted here.
        /// </summary>
        public Part slab { get; protected set; }

        /// <summary>
        /// parrentPlugin must not be null, because SetDefaultValues calls into it at the end of
        /// this constructor; data is read field by field and not kept.
        /// </summary>
        public StructuresDataPlugin(GarraVio parrentPlugin, StructuresData data)
        {
            isInputValid = true;
            parentPlugin = parrentPlugin;
            // One Model instance is created per plugin data object and reused for every later
            // lookup.
            model = new Model();
            locationSystem = data.location_system;
            distStart = data.dist_start;
            distEnd = data.dist_end;
            leftRight = data.left_right;
            topOffsetSystem = data.top_offset_system;
            topOffsetVal = data.top_offset_val;
            borderIndex = data.border_index;
            jointsSecCB = data.joints_secCB;
            jointDisVal = data.joint_dis_val;
            extraDistStart = data.extra_dist_start;
            numberExtraDet = data.nr_extra_det;
            extraDistEnd = data.extra_dist_end;
            distanceList1 = data.distanceList1;
            distanceList2 = data.distanceList2;
            // Each array is allocated at its limit size before indices 0 to 2 are written, so
            // every limit must be at least 3; any slot beyond index 2 keeps the language default
            // (null or 0) until SetDefaultValues inspects it.
            ccpdName = new string[ComponentLimits.DetailCount];
            ccpdFile = new string[ComponentLimits.DetailCount];
            ccpdOrientation = new int[ComponentLimits.DetailCount];
            ccpdPos = new int[ComponentLimits.DetailCount];
            ccpdCreatePos = new int[ComponentLimits.DetailCount];
            ccpdHOffset = new double[ComponentLimits.DetailCount];
            DetailConnectTo = new int[ComponentLimits.DetailCount];
            ccpdCbVerRot = new double[ComponentLimits.DetailCount];
            DetailVer = new int[ComponentLimits.DetailCount];
            DetailConnectTo[0] = data.ccpd_con_to1;
            DetailConnectTo[1] = data.ccpd_con_to2;
            DetailConnectTo[2] = data.ccpd_con_to3;
            ccpdName[0] = data.ccpd_name1;
            ccpdName[1] = data.ccpd_name2;
            ccpdName[2] = data.ccpd_name3;
            ccpdCreatePos[0] = data.ccpd_create_pos1;
            ccpdCreatePos[1] = data.ccpd_create_pos2;
            ccpdCreatePos[2] = data.ccpd_create_pos3;
            ccpdFile[0] = data.ccpd_file1;
            ccpdFile[1] = data.ccpd_file2;
            ccpdFile[2] = data.ccpd_file3;
            ccpdHOffset[0] = data.ccpd_h1_offset;
            ccpdHOffset[1] = data.ccpd_h2_offset;
            ccpdHOffset[2] = data.ccpd_h3_offset;
            ccpdOrientation[0] = data.ccpd_orientation1;
            ccpdOrientation[1] = data.ccpd_orientation2;
            ccpdOrientation[2] = data.ccpd_orientation3;
            ccpdPos[0] = data.ccpd_pos1;
            ccpdPos[1] = data.ccpd_pos2;
            ccpdPos[2] = data.ccpd_pos3;
            ccpdCbVerRot[0] = data.ccpd_cbVerRot1;
            ccpdCbVerRot[1] = data.ccpd_cbVerRot2;
            ccpdCbVerRot[2] = data.ccpd_cbVerRot3;
            DetailVer[0] = data.ccpd_ver1;
            DetailVer[1] = data.ccpd_ver2;
            DetailVer[2] = data.ccpd_ver3;
            // Same pattern for the ccps group: allocate at ComponentLimits.SeamCount, then fill
            // slots 0 to 2 from the fields numbered 1 to 3.
            ccpsName = new string[ComponentLimits.SeamCount];
            ccpsFile = new string[ComponentLimits.SeamCount];
            ccpsUpdir = new int[ComponentLimits.SeamCount];
            ccpsCreatePos = new int[ComponentLimits.SeamCount];
            ccpsHOffset = new double[ComponentLimits.SeamCount];
            ccpsPos = new int[ComponentLimits.SeamCount];
            ccpsDirection = new int[ComponentLimits.SeamCount];
            ccpsCbVerRot = new double[ComponentLimits.SeamCount];
            SecondaryVer = new int[ComponentLimits.SeamCount];
            ccpsName[0] = data.ccps_name1;
            ccpsName[1] = data.ccps_name2;
            ccpsName[2] = data.ccps_name3;
            ccpsFile[0] = data.ccps_file1;
            ccpsFile[1] = data.ccps_file2;
            ccpsFile[2] = data.ccps_file3;
            ccpsCbVerRot[0] = data.ccps_cbVerRot1;
            ccpsCbVerRot[1] = data.ccps_cbVerRot2;
            ccpsCbVerRot[2] = data.ccps_cbVerRot3;
            SecondaryVer[0] = data.ccps_ver1;
            SecondaryVer[1] = data.ccps_ver2;
            SecondaryVer[2] = data.ccps_ver3;
            ccpsUpdir[0] = data.ccps_updir1;
            ccpsUpdir[1] = data.ccps_updir2;
            ccpsUpdir[2] = data.ccps_updir3;
            ccpsCreatePos[0] = data.ccps_create_pos1;
            ccpsCreatePos[1] = data.ccps_create_pos2;
            ccpsCreatePos[2] = data.ccps_create_pos3;
            // The data fields read here carry "det" in their names, but they are stored in the
            // ccps offset array like the other per-slot values.
            ccpsHOffset[0] = data.ccps_det_h1_offset;
            ccpsHOffset[1] = data.ccps_det_h2_offset;
            ccpsHOffset[2] = data.ccps_det_h3_offset;
            ccpsPos[0] = data.ccps_pos1;
            ccpsPos[1] = data.ccps_pos2;
            ccpsPos[2] = data.ccps_pos3;
            ccpsDirection[0] = data.ccps_direction1;
            ccpsDirection[1] = data.ccps_direction2;
            ccpsDirection[2] = data.ccps_direction3;
            // Same pattern again for the ccpp group at ComponentLimits.ComponentCount, including
            // PrimaryConnectTo and PrimaryVer.
            ccppName = new string[ComponentLimits.ComponentCount];
            ccppFile = new string[ComponentLimits.ComponentCount];
            ccppRotation = new int[ComponentLimits.ComponentCount];
            PrimaryConnectTo = new int[ComponentLimits.ComponentCount];
            ccppConnection = new int[ComponentLimits.ComponentCount];
            ccppCreatePos = new int[ComponentLimits.ComponentCount];
            ccppHOffset = new double[ComponentLimits.ComponentCount];
            ccppPos = new int[ComponentLimits.ComponentCount];
            ccppDirection = new int[ComponentLimits.ComponentCount];
            ccppCbVerRot = new double[ComponentLimits.ComponentCount];
            PrimaryVer = new int[ComponentLimits.ComponentCount];
            ccppName[0] = data.ccpp_name1;
            ccppName[1] = data.ccpp_name2;
            ccppName[2] = data.ccpp_name3;
            ccppCbVerRot[0] = data.ccpp_cbVerRot1;
            ccppCbVerRot[1] = data.ccpp_cbVerRot2;
            ccppCbVerRot[2] = data.ccpp_cbVerRot3;
            ccppFile[0] = data.ccpp_file1;
            ccppFile[1] = data.ccpp_file2;
            ccppFile[2] = data.ccpp_file3;
            ccppRotation[0] = data.ccpp_rotation1;
            ccppRotation[1] = data.ccpp_rotation2;
            ccppRotation[2] = data.ccpp_rotation3;
            PrimaryVer[0] = data.ccpp_ver1;
            PrimaryVer[1] = data.ccpp_ver2;
            PrimaryVer[2] = data.ccpp_ver3;
            ccppConnection[0] = data.ccpp_connection1;
            ccppConnection[1] = data.ccpp_connection2;
            ccppConnection[2] = data.ccpp_connection3;
            ccppCreatePos[0] = data.ccpp_create_pos1;
            ccppCreatePos[1] = data.ccpp_create_pos2;
            ccppCreatePos[2] = data.ccpp_create_pos3;
            ccppHOffset[0] = data.ccpp_det_h1_offset;
            ccppHOffset[1] = data.ccpp_det_h2_offset;
            ccppHOffset[2] = data.ccpp_det_h3_offset;
            ccppPos[0] = data.ccpp_pos1;
            ccppPos[1] = data.ccpp_pos2;
            ccppPos[2] = data.ccpp_pos3;
            ccppDirection[0] = data.ccpp_direction1;
            ccppDirection[1] = data.ccpp_direction2;
            ccppDirection[2] = data.ccpp_direction3;
            PrimaryConnectTo[0] = data.ccpp_con_to1;
            PrimaryConnectTo[1] = data.ccpp_con_to2;
            PrimaryConnectTo[2] = data.ccpp_con_to3;
            // The ccpj values, along with everything below, are plain scalar copies with no
            // per-slot regrouping.
            ccpjName = data.CcpjName;
            ccpjFile1 = data.CcpjFile1;
            ccpjFile2 = data.CcpjFile2;
            ccpjRotation1 = data.CcpjRotation1;
            ccpjRotation2 = data.CcpjRotation2;
            JointNumber = data.CcpjNr;
            JointApplicationNumber = data.CcpjAppNr;
            cutsCB1 = data.CutsCB1;
            cutsCB2 = data.CutsCB2;
            cutsCB3 = data.CutsCB3;
            cutsCB4 = data.CutsCB4;
            cutsCB5 = data.CutsCB5;
            cutsCB6 = data.CutsCB6;
            cutsCB7 = data.CutsCB7;
            cutsCB8 = data.CutsCB8;
            cutsCB9 = data.CutsCB9;
            cutsCB10 = data.CutsCB10;
            offs1 = data.Offs1;
            offs2 = data.Offs2;
            offs3 = data.Offs3;
            cutsOffset4 = data.CutsOffset4;
            cutsOffset5 = data.CutsOffset5;
            // Ht and Hb from the data land in TopHeight and BottomHeight; the fallback pass later
            // gives TopHeight 20 and BottomHeight 0 if unset.
            TopHeight = data.Ht;
            BottomHeight = data.Hb;
            cutsBvalue = data.CutsBvalue;
            cutsB2value = data.CutsB2value;
            cutsBLvalue = data.CutsBLvalue;
            cutsBRvalue = data.CutsBRvalue;
            cutsHT2value = data.CutsHT2value;
            cutsHT2value2 = data.CutsHT2value2;
            w1Size = data.W1Size;
            w1Size2 = data.W1Size2;
            w1Type = data.W1Type;
            w1Type2 = data.W1Type2;
            w1Angle = data.W1Angle;
            w1Angle2 = data.W1Angle2;
            w1Ftype = data.W1Ftype;
            w1Ftype2 = data.W1Ftype2;
            w1Finish = data.W1Finish;
            w1Finish2 = data.W1Finish2;
            w1Length = data.W1Length;
            w1Length2 = data.W1Length2;
            Weld1Cc = data.W1Cc;
            Weld1Cc2 = data.W1Cc2;
            w1RootFaceThick = data.W1RootFaceThick;
            w1Wtype = data.W1Wtype;
            w1Around = data.W1Around;
            w1Stitch = data.W1Stitch;
            w1Text = data.W1Text;
            w1EffectiveThroat = data.W1EffectiveThroat;
            w1RootOpening = data.W1RootOpening;
            interSwitch = data.inter_switch;
            distriSwitch = data.distri_switch;
            // This call has to stay last: it reads every field assigned above, and its loops index
            // into the arrays, which must already be allocated.
            SetDefaultValues();
        }

        /// <summary>
        /// Resolves the picked inputs into wall and slab and records failures in isInputValid;
        /// privoRix is only used to translate the prompt text shown on a failure.
        /// </summary>
        public void SetInputObjects(List<PluginBase.InputDefinition> inputPlugin, PrivoRix privoRix)
        {
            try
            {
                inputDefinitions = inputPlugin;
                // Null and empty input lists are treated alike as missing input.
                bool hasInput = inputDefinitions != null && inputDefinitions.Count != 0;
                if (!hasInput)
                {
                    // This branch does not return, so execution falls into the null check below;
                    // on a fresh instance wall and slab are still null, so the user also sees the
                    // prompt.
                    isInputValid = false;
                }
                else
                {
                    // If the input is not an Identifier, the as-cast yields null and that null is
                    // what gets passed to the lookup.
                    Identifier identifier = inputPlugin[0].GetInput() as Identifier;
                    // The as-cast means an input that resolves to something other than a Beam, for
                    // example a plate, leaves wall null instead of throwing.
                    wall = model.SelectModelObject(identifier) as Beam;
                    // A list with only one entry makes this index-1 access throw; the catch below
                    // turns that into an invalid instance without a prompt.
                    identifier = inputPlugin[1].GetInput() as Identifier;
                    slab = model.SelectModelObject(identifier) as Part;
                }

                // Reached both after a failed lookup and after the missing-input branch, so this
                // is where the user gets feedback for either case.
                if (wall == null || slab == null)
                {
                    // The message text comes from string-table entry 5776 and is passed through
                    // privoRix.GetText before display.
                    Operation.DisplayPrompt(privoRix.GetText(StringTableLoader.GetString(5776)));
                    isInputValid = false;
                    return;
                }

                // Rejects choosing the same model object for both inputs, compared by its model
                // ID; for example, picking the same beam twice gives equal IDs and ends here.
                if (wall.Identifier.ID == slab.Identifier.ID)
                {
                    // A separate string-table entry, 5875, supplies the prompt for this case.
                    Operation.DisplayPrompt(privoRix.GetText(StringTableLoader.GetString(5875)));
                    isInputValid = false;
                }
            }
            catch
            {
                // Any exception in the block above ends here, including a failed index, cast chain
                // or model lookup; the instance is marked invalid and no prompt is shown.
                isInputValid = false;
            }
        }

        /// <summary>
        /// Builds the weld definition as a one-element list each time it is called; nothing is
        /// cached, so later edits to the w1 fields show up in the next call.
        /// </summary>
        public List<pelnovel.Connection.weldStructureData> GetWeldStructureList()
        {
            List<pelnovel.Connection.weldStructureData> weldList = new List<pelnovel.Connection.weldStructureData>();
            // Starting from the struct default means any weld field not assigned below keeps its
            // zero or null value.
            pelnovel.Connection.weldStructureData weld = default(pelnovel.Connection.weldStructureData);
            weld.angle = w1Angle;
            weld.angle2 = w1Angle2;
            weld.around = w1Around;
            weld.cc = Weld1Cc;
            weld.cc2 = Weld1Cc2;
            // The effective throat, root face thickness and root opening each have only one
            // setting here, so the same value goes to both the above and below fields.
            weld.effective_throat_above = w1EffectiveThroat;
            weld.effective_throat_below = w1EffectiveThroat;
            weld.root_face_thick_above = w1RootFaceThick;
            weld.root_face_thick_below = w1RootFaceThick;
            weld.root_opening_above = w1RootOpening;
            weld.root_opening_below = w1RootOpening;
            weld.finish = w1Finish;
            weld.finish2 = w1Finish2;
            weld.ftype = w1Ftype;
            weld.ftype2 = w1Ftype2;
            weld.length = w1Length;
            weld.length2 = w1Length2;
            weld.size = w1Size;
            weld.size2 = w1Size2;
            weld.text = w1Text;
            weld.type = w1Type;
            weld.type2 = w1Type2;
            weld.wtype = w1Wtype;
            // The list always holds exactly one weld entry.
            weldList.Add(weld);
            return weldList;
        }

        /// <summary>
        /// Replaces every value the parent plugin reports as unset with a fixed fallback, so the
        /// rest of the plugin sees concrete values. A value the parent does not flag is left
        /// exactly as it came from the data.
        /// </summary>
        private void SetDefaultValues()
        {
            if (parentPlugin.IsDefaultValue(locationSystem))
                locationSystem = 0;
            // Worked case: if the dialog value for dist_start is reported as unset, distStart
            // becomes 100; an explicit value such as 50 is not flagged and stays 50.
            if (parentPlugin.IsDefaultValue(distStart))
                distStart = 100d;
            if (parentPlugin.IsDefaultValue(distEnd))
                distEnd = 100d;
            if (parentPlugin.IsDefaultValue(leftRight))
                leftRight = 0;
            if (parentPlugin.IsDefaultValue(topOffsetSystem))
                topOffsetSystem = 0;
            if (parentPlugin.IsDefaultValue(topOffsetVal))
                topOffsetVal = 0d;
            if (parentPlugin.IsDefaultValue(borderIndex))
                borderIndex = 0;
            if (parentPlugin.IsDefaultValue(jointsSecCB))
                jointsSecCB = 0;
            if (parentPlugin.IsDefaultValue(jointDisVal))
                jointDisVal = 0d;
            if (parentPlugin.IsDefaultValue(extraDistStart))
                extraDistStart = string.Empty;
            if (parentPlugin.IsDefaultValue(numberExtraDet))
                numberExtraDet = 0;
            if (parentPlugin.IsDefaultValue(extraDistEnd))
                extraDistEnd = string.Empty;
            if (parentPlugin.IsDefaultValue(distanceList1))
                distanceList1 = string.Empty;
            if (parentPlugin.IsDefaultValue(distanceList2))
                distanceList2 = string.Empty;

            // Each loop runs to its ComponentLimits count rather than to 3, so slots the
            // constructor never filled are also checked and given fallbacks.
            for (int i = 0; i < ComponentLimits.DetailCount; i++)
            {
                if (parentPlugin.IsDefaultValue(DetailConnectTo[i]))
                    DetailConnectTo[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpdName[i]))
                    ccpdName[i] = string.Empty;
                if (parentPlugin.IsDefaultValue(ccpdCreatePos[i]))
                    ccpdCreatePos[i] = 0;
                // File fields in all three groups and the ccpj files fall back to string-table
                // entry 10861 instead of an empty string.
                if (parentPlugin.IsDefaultValue(ccpdFile[i]))
                    ccpdFile[i] = StringTableLoader.GetString(10861);
                // Detail slots get a horizontal offset fallback of 300, while the ccps and ccpp
                // offsets fall back to 0.
                if (parentPlugin.IsDefaultValue(ccpdHOffset[i]))
                    ccpdHOffset[i] = 300d;
                if (parentPlugin.IsDefaultValue(ccpdOrientation[i]))
                    ccpdOrientation[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpdPos[i]))
                    ccpdPos[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpdCbVerRot[i]))
                    ccpdCbVerRot[i] = 0d;
                if (parentPlugin.IsDefaultValue(DetailVer[i]))
                    DetailVer[i] = 0;
            }

            for (int i = 0; i < ComponentLimits.SeamCount; i++)
            {
                if (parentPlugin.IsDefaultValue(ccpsName[i]))
                    ccpsName[i] = string.Empty;
                if (parentPlugin.IsDefaultValue(ccpsFile[i]))
                    ccpsFile[i] = StringTableLoader.GetString(10861);
                if (parentPlugin.IsDefaultValue(ccpsCbVerRot[i]))
                    ccpsCbVerRot[i] = 0d;
                if (parentPlugin.IsDefaultValue(SecondaryVer[i]))
                    SecondaryVer[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpsUpdir[i]))
                    ccpsUpdir[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpsCreatePos[i]))
                    ccpsCreatePos[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpsHOffset[i]))
                    ccpsHOffset[i] = 0d;
                if (parentPlugin.IsDefaultValue(ccpsPos[i]))
                    ccpsPos[i] = 0;
                if (parentPlugin.IsDefaultValue(ccpsDirection[i]))
                    ccpsDirection[i] = 0;
            }

            for (int i = 0; i < ComponentLimits.ComponentCount; i++)
            {
                if (parentPlugin.IsDefaultValue(ccppName[i]))
                    ccppName[i] = string.Empty;
                if (parentPlugin.IsDefaultValue(ccppCbVerRot[i]))
                    ccppCbVerRot[i] = 0d;
                if (parentPlugin.IsDefaultValue(ccppFile[i]))
                    ccppFile[i] = StringTableLoader.GetString(10861);
                if (parentPlugin.IsDefaultValue(ccppRotation[i]))
                    ccppRotation[i] = 0;
                if (parentPlugin.IsDefaultValue(PrimaryVer[i]))
                    PrimaryVer[i] = 0;
                // ccppConnection is the one per-slot integer whose fallback is 2 rather than 0.
                if (parentPlugin.IsDefaultValue(ccppConnection[i]))
                    ccppConnection[i] = 2;
                if (parentPlugin.IsDefaultValue(ccppCreatePos[i]))
                    ccppCreatePos[i] = 0;
                if (parentPlugin.IsDefaultValue(ccppHOffset[i]))
                    ccppHOffset[i] = 0d;
                if (parentPlugin.IsDefaultValue(ccppPos[i]))
                    ccppPos[i] = 0;
                if (parentPlugin.IsDefaultValue(ccppDirection[i]))
                    ccppDirection[i] = 0;
                if (parentPlugin.IsDefaultValue(PrimaryConnectTo[i]))
                    PrimaryConnectTo[i] = 0;
            }

            // The ccpj name falls back to an empty string, while its two file fields use the
            // shared string-table entry.
            if (parentPlugin.IsDefaultValue(ccpjName))
                ccpjName = string.Empty;
            if (parentPlugin.IsDefaultValue(ccpjFile1))
                ccpjFile1 = StringTableLoader.GetString(10861);
            if (parentPlugin.IsDefaultValue(ccpjFile2))
                ccpjFile2 = StringTableLoader.GetString(10861);
            if (parentPlugin.IsDefaultValue(ccpjRotation1))
                ccpjRotation1 = 0;
            if (parentPlugin.IsDefaultValue(ccpjRotation2))
                ccpjRotation2 = 0;
            if (parentPlugin.IsDefaultValue(JointNumber))
                JointNumber = 0;
            if (parentPlugin.IsDefaultValue(JointApplicationNumber))
                JointApplicationNumber = 0;
            // The ten cut switches all fall back to 0 independently; unsetting one does not affect
            // the others.
            if (parentPlugin.IsDefaultValue(cutsCB1))
                cutsCB1 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB2))
                cutsCB2 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB3))
                cutsCB3 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB4))
                cutsCB4 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB5))
                cutsCB5 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB6))
                cutsCB6 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB7))
                cutsCB7 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB8))
                cutsCB8 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB9))
                cutsCB9 = 0;
            if (parentPlugin.IsDefaultValue(cutsCB10))
                cutsCB10 = 0;
            if (parentPlugin.IsDefaultValue(offs1))
                offs1 = 0d;
            // offs2 and offs3 fall back to 200 while offs1 falls back to 0, so an unset trio gives
            // offsets of 0, 200 and 200.
            if (parentPlugin.IsDefaultValue(offs2))
                offs2 = 200d;
            if (parentPlugin.IsDefaultValue(offs3))
                offs3 = 200d;
            if (parentPlugin.IsDefaultValue(cutsOffset4))
                cutsOffset4 = 0d;
            if (parentPlugin.IsDefaultValue(cutsOffset5))
                cutsOffset5 = 0d;
            // TopHeight falls back to 20 and BottomHeight to 0.
            if (parentPlugin.IsDefaultValue(TopHeight))
                TopHeight = 20d;
            if (parentPlugin.IsDefaultValue(BottomHeight))
                BottomHeight = 0d;
            if (parentPlugin.IsDefaultValue(cutsBvalue))
                cutsBvalue = 0d;
            if (parentPlugin.IsDefaultValue(cutsB2value))
                cutsB2value = 0d;
            if (parentPlugin.IsDefaultValue(cutsBLvalue))
                cutsBLvalue = 0d;
            if (parentPlugin.IsDefaultValue(cutsBRvalue))
                cutsBRvalue = 0d;
            if (parentPlugin.IsDefaultValue(cutsHT2value))
                cutsHT2value = 0d;
            if (parentPlugin.IsDefaultValue(cutsHT2value2))
                cutsHT2value2 = 0d;
            // All weld numeric and type fallbacks are 0, so an untouched weld section yields a
            // zero-sized entry from GetWeldStructureList.
            if (parentPlugin.IsDefaultValue(w1Size))
                w1Size = 0d;
            if (parentPlugin.IsDefaultValue(w1Size2))
                w1Size2 = 0d;
            if (parentPlugin.IsDefaultValue(w1Type))
                w1Type = 0;
            if (parentPlugin.IsDefaultValue(w1Type2))
                w1Type2 = 0;
            if (parentPlugin.IsDefaultValue(w1Angle))
                w1Angle = 0d;
            if (parentPlugin.IsDefaultValue(w1Angle2))
                w1Angle2 = 0d;
            if (parentPlugin.IsDefaultValue(w1Ftype))
                w1Ftype = 0;
            if (parentPlugin.IsDefaultValue(w1Ftype2))
                w1Ftype2 = 0;
            if (parentPlugin.IsDefaultValue(w1Finish))
                w1Finish = 0;
            if (parentPlugin.IsDefaultValue(w1Finish2))
                w1Finish2 = 0;
            if (parentPlugin.IsDefaultValue(w1Length))
                w1Length = 0d;
            if (parentPlugin.IsDefaultValue(w1Length2))
                w1Length2 = 0d;
            if (parentPlugin.IsDefaultValue(Weld1Cc))
                Weld1Cc = 0d;
            if (parentPlugin.IsDefaultValue(Weld1Cc2))
                Weld1Cc2 = 0d;
            if (parentPlugin.IsDefaultValue(w1RootFaceThick))
                w1RootFaceThick = 0d;
            if (parentPlugin.IsDefaultValue(w1Wtype))
                w1Wtype = 0;
            if (parentPlugin.IsDefaultValue(w1Around))
                w1Around = 0;
            if (parentPlugin.IsDefaultValue(w1Stitch))
                w1Stitch = 0;
            // w1Text falls back to an empty string, which GetWeldStructureList then copies into
            // the weld text field.
            if (parentPlugin.IsDefaultValue(w1Text))
                w1Text = string.Empty;
            if (parentPlugin.IsDefaultValue(w1EffectiveThroat))
                w1EffectiveThroat = 0d;
            if (parentPlugin.IsDefaultValue(w1RootOpening))
                w1RootOpening = 0d;
            // The two switches are the last values checked; both fall back to 0.
            if (parentPlugin.IsDefaultValue(interSwitch))
                interSwitch = 0;
            if (parentPlugin.IsDefaultValue(distriSwitch))
                distriSwitch = 0;
        }
    }
}
