/*
 * Collects the plugin's attribute values, fills the unset ones with fixed defaults, and resolves
 * the parts and points the user picked for the connection. The constructor copies a StructuresData
 * snapshot field by field: scalar attributes go into same-named fields, and numbered attributes
 * (name1, name2, name3 and so on) go into parallel arrays, one index per row. It then calls
 * SetDefaultValues, which asks the parent plugin's IsDefaultValue about each value and replaces
 * those it flags. SetInputObjects is called afterwards with the plugin input list; it fills wall,
 * slab, the optional third part and the two points, and clears isInputValid when the input cannot
 * be used. GetWeldStructureList packs the w1 weld settings into weldStructureData for the
 * weld-creating code.
 */
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures.Plugins;
using static Tekla.Structures.Plugins.PluginBase; // InputDefinition is nested in PluginBase, a class: imported by "using static".
using Tekla.Structures.Geometry3d;
using static pelnovel.Connection;

namespace CS_Parts_connection_Net_m071
{
    public class StructuresDataPlugin
    {
        #region Fields

        /// <summary>
        /// The input list passed to SetInputObjects, kept as given. Entries are read by position:
        /// two part identifiers first, then an optional third identifier, then two points.
        /// </summary>
        private System.Collections.Generic.List<InputDefinition> m_InputList;

        /// <summary>
        /// Parent plugin, used only through its IsDefaultValue check in SetDefaultValues. It is
        /// assigned in the constructor before SetDefaultValues runs, because that method
        /// dereferences it for every field.
        /// </summary>
        private CSPartsconnectionNetm071Plugin m_ParrentPlugin;

        //Private fields ends here
        #endregion Fields

        #region Plugin properties

        public int locationSystem;
        /// <summary>
        /// distStart and distEnd fall back to 100 when the parent reports them as default. Every
        /// other scalar in this first group falls back to 0, except distribLineOffset.
        /// </summary>
        public double distStart;
        public double distEnd;
        public int leftRight;
        public double topOffsetVal;
        public int distribLineNumber;
        /// <summary>
        /// A text value. When unset it becomes five zero fields joined by "||", not an empty
        /// string.
        /// </summary>
        public string distribLineOffset;
        public double jointDisVal;

        /// <summary>
        /// These text values fall back to string.Empty when unset. numberExtraDet is an int and
        /// falls back to 0.
        /// </summary>
        public string extraDistStart;
        public int numberExtraDet;
        public string extraDistEnd;
        public string distanceList1;
        public string distanceList2;

        /// <summary>
        /// The ccpd arrays are parallel. Index i in each of them describes the same row, sized by
        /// AppResources.DetailRows. Only indices 0 to 2 are copied from StructuresData; for example
        /// ccpdName[1] comes from data.ccpd_name2.
        /// </summary>
        public int[] ccpdConTo;
        public string[] ccpdName;
        public int[] ccpdCreatePos;
        public string[] ccpdFile;
        public double[] ccpdHOffset;
        public int[] ccpdOrientation;
        public int[] ccpdPos;
        public double[] ccpdCbVerRot;
        public int[] ccpdVer;

        /// <summary>
        /// The ccps arrays are parallel per row and sized by AppResources.SeamRows. Index i holds
        /// the values of the (i+1)-th numbered seam attributes.
        /// </summary>
        public string[] ccpsName;
        public string[] ccpsFile;
        public double[] ccpsCbVerRot;
        public int[] ccpsVer;
        public int[] ccpsUpdir;
        public int[] ccpsCreatePos;
        public double[] ccpsHOffset;
        public int[] ccpsPos;
        public int[] ccpsDirection;

        /// <summary>
        /// The ccpp arrays are parallel per row and sized by AppResources.ComponentPartRows.
        /// ccppConnection is the only one whose unset value becomes 2 instead of 0.
        /// </summary>
        public string[] ccppName;
        public double[] ccppCbVerRot;
        public string[] ccppFile;
        public int[] ccppRotation;
        public int[] ccppVer;
        public int[] ccppConnection;
        public int[] ccppCreatePos;
        public double[] ccppHOffset;
        public int[] ccppPos;
        public int[] ccppDirection;
        public int[] ccppConTo;
        /// <summary>
        /// The three mirror arrays share the ccpp row indexing, so mirrorCcpp[i] goes with
        /// ccppName[i].
        /// </summary>
        public int[] mirrorCcpp;
        public int[] mirrorRotCcpp;
        public int[] mirrorDirCcpp;

        /// <summary>
        /// The item arrays are parallel per row and sized by AppResources.ItemRows. Rows 0 to 2
        /// come from the shapeItem1..3, partPrefixItem1..3 (and so on) values in StructuresData.
        /// </summary>
        public string[] itemShape;
        public string[] itemPartPrefix;
        public int[] itemPartNumber;
        public string[] itemAssmPrefix;
        public int[] itemAssmNumber;
        public string[] itemMaterial;
        public string[] itemName;
        public string[] itemClass;
        public double[] itemHorOffset;
        public int[] itemHorPos;
        public double[] itemVertOffset;
        public int[] itemVertPos;
        public int[] itemRotation;
        public int[] itemDirection;
        public int[] itemConnectTo;
        public int[] itemConnection;
        public int[] itemCreatePos;
        /// <summary>
        /// The mirror arrays for items follow the same row index as itemShape. mirrorRorItem is
        /// filled from data.mirrorRotItemN.
        /// </summary>
        public int[] mirrorItem;
        public int[] mirrorRorItem;
        public int[] mirrorDirItem;

        /// <summary>
        /// A single set of scalar values, not per-row arrays. The two file strings fall back to "0
        /// || 0 || 0" when unset.
        /// </summary>
        public string ccpjName;
        public string ccpjFile1;
        public string ccpjFile2;
        public int ccpjRotation1;
        public int ccpjRotation2;
        public int ccpjNr;
        public int ccpjAppNr;

        /// <summary>
        /// These are flags and values for cuts. Defaults are 0, except offs2 and offs3, which fall
        /// back to 200, and ht, which falls back to 20.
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
        public double ht;
        public double hb;
        public double cutsBvalue;
        public double cutsB2value;
        public double cutsBLvalue;
        public double cutsBRvalue;
        public double cutsHT2value;
        public double cutsHT2value2;

        /// <summary>
        /// Weld settings that GetWeldStructureList copies into one weldStructureData entry. Pairs
        /// ending in 2 map to the matching "2" members of that entry.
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
        public double w1Cc;
        public double w1Cc2;
        public double w1RootFaceThick;
        public int w1Wtype;
        public int w1Around;
        public int w1Stitch;
        public string w1Text;
        public double w1EffectiveThroat;
        public double w1RootOpening;
        /// <summary>
        /// Integer switches copied from inter_switch and distri_switch. Both fall back to 0 when
        /// unset.
        /// </summary>
        public int interSwitch;
        public int distriSwitch;



        public Model model { get; protected set; }//currently opened Tekla Structures model

        public bool isInputValid { get; protected set; } //true if input is valid

        /// <summary>
        /// Set only by SetInputObjects from the first input entry. It is null when that entry does
        /// not resolve to a Part.
        /// </summary>
        public Part wall { get; protected set; }
        public Part slab { get; protected set; }
        /// <summary>
        /// Null when the third input entry is not an Identifier. In that case the two points start
        /// one position earlier in the input list.
        /// </summary>
        public Part thirdPart { get; protected set; }
        /// <summary>
        /// Read from the input entries that follow the parts. The value is null if an entry is not
        /// a Point, and this class does not check for that.
        /// </summary>
        public Point firstPoint { get; protected set; }
        public Point secondPoint { get; protected set; }
        //Plugin properties end here
        #endregion Plugin properties

        #region Constructor

        public StructuresDataPlugin(CSPartsconnectionNetm071Plugin parrentPlugin, StructuresData data)
        {
            // Starts as true. Only SetInputObjects changes it, and only ever to false, so once
            // input fails the flag stays false for this instance.
            isInputValid = true;

            m_ParrentPlugin = parrentPlugin;
            // Opens the connection to the currently open model. SetInputObjects uses it to turn
            // the input identifiers into model objects.
            model = new Model();

            // Scalar attributes are copied one to one. Defaults are not applied yet;
            // SetDefaultValues does that at the end of the constructor.
            locationSystem = data.location_system;
            distStart = data.dist_start;
            distEnd = data.dist_end;
            leftRight = data.left_right;
            topOffsetVal = data.top_offset_val;
            distribLineNumber = data.distrib_Line_Number;
            distribLineOffset = data.dist_Line_Offset;
            jointDisVal = data.joint_dis_val;

            extraDistStart = data.extra_dist_start;
            numberExtraDet = data.nr_extra_det;
            extraDistEnd = data.extra_dist_end;
            distanceList1 = data.distanceList1;
            distanceList2 = data.distanceList2;

            // Each array is allocated at full row count before the first three slots are written.
            // Any slots past index 2 keep the language default (null, 0) until SetDefaultValues
            // handles them.
            ccpdName = new string[AppResources.DetailRows];
            ccpdFile = new string[AppResources.DetailRows];
            ccpdOrientation = new int[AppResources.DetailRows];
            ccpdPos = new int[AppResources.DetailRows];
            ccpdCreatePos = new int[AppResources.DetailRows];
            ccpdHOffset = new double[AppResources.DetailRows];
            ccpdConTo = new int[AppResources.DetailRows];
            ccpdCbVerRot = new double[AppResources.DetailRows];
            ccpdVer = new int[AppResources.DetailRows];
            // Numbered attributes map to zero-based indices. For example, data.ccpd_con_to3 lands
            // in ccpdConTo[2].
            ccpdConTo[0] = data.ccpd_con_to1;
            ccpdConTo[1] = data.ccpd_con_to2;
            ccpdConTo[2] = data.ccpd_con_to3;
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
            ccpdVer[0] = data.ccpd_ver1;
            ccpdVer[1] = data.ccpd_ver2;
            ccpdVer[2] = data.ccpd_ver3;

            // The seam group follows the same pattern as the detail group: allocate per row, then
            // copy attributes 1 to 3 into indices 0 to 2.
            ccpsName = new string[AppResources.SeamRows];
            ccpsFile = new string[AppResources.SeamRows];
            ccpsUpdir = new int[AppResources.SeamRows];
            ccpsCreatePos = new int[AppResources.SeamRows];
            ccpsHOffset = new double[AppResources.SeamRows];
            ccpsPos = new int[AppResources.SeamRows];
            ccpsDirection = new int[AppResources.SeamRows];
            ccpsCbVerRot = new double[AppResources.SeamRows];
            ccpsVer = new int[AppResources.SeamRows];
            ccpsName[0] = data.ccps_name1;
            ccpsName[1] = data.ccps_name2;
            ccpsName[2] = data.ccps_name3;
            ccpsFile[0] = data.ccps_file1;
            ccpsFile[1] = data.ccps_file2;
            ccpsFile[2] = data.ccps_file3;
            ccpsCbVerRot[0] = data.ccps_cbVerRot1;
            ccpsCbVerRot[1] = data.ccps_cbVerRot2;
            ccpsCbVerRot[2] = data.ccps_cbVerRot3;
            ccpsVer[0] = data.ccps_ver1;
            ccpsVer[1] = data.ccps_ver2;
            ccpsVer[2] = data.ccps_ver3;
            ccpsUpdir[0] = data.ccps_updir1;
            ccpsUpdir[1] = data.ccps_updir2;
            ccpsUpdir[2] = data.ccps_updir3;
            ccpsCreatePos[0] = data.ccps_create_pos1;
            ccpsCreatePos[1] = data.ccps_create_pos2;
            ccpsCreatePos[2] = data.ccps_create_pos3;
            ccpsHOffset[0] = data.ccps_det_h1_offset;
            ccpsHOffset[1] = data.ccps_det_h2_offset;
            ccpsHOffset[2] = data.ccps_det_h3_offset;
            ccpsPos[0] = data.ccps_pos1;
            ccpsPos[1] = data.ccps_pos2;
            ccpsPos[2] = data.ccps_pos3;
            ccpsDirection[0] = data.ccps_direction1;
            ccpsDirection[1] = data.ccps_direction2;
            ccpsDirection[2] = data.ccps_direction3;

            // The component-part group, including the three mirror arrays, is allocated with the
            // same row count, so they share indices.
            ccppName = new string[AppResources.ComponentPartRows];
            ccppFile = new string[AppResources.ComponentPartRows];
            ccppRotation = new int[AppResources.ComponentPartRows];
            ccppConTo = new int[AppResources.ComponentPartRows];
            ccppConnection = new int[AppResources.ComponentPartRows];
            ccppCreatePos = new int[AppResources.ComponentPartRows];
            ccppHOffset = new double[AppResources.ComponentPartRows];
            ccppPos = new int[AppResources.ComponentPartRows];
            ccppDirection = new int[AppResources.ComponentPartRows];
            ccppCbVerRot = new double[AppResources.ComponentPartRows];
            ccppVer = new int[AppResources.ComponentPartRows];
            mirrorCcpp = new int[AppResources.ComponentPartRows];
            mirrorRotCcpp = new int[AppResources.ComponentPartRows];
            mirrorDirCcpp = new int[AppResources.ComponentPartRows];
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
            ccppVer[0] = data.ccpp_ver1;
            ccppVer[1] = data.ccpp_ver2;
            ccppVer[2] = data.ccpp_ver3;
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
            ccppConTo[0] = data.ccpp_con_to1;
            ccppConTo[1] = data.ccpp_con_to2;
            ccppConTo[2] = data.ccpp_con_to3;
            mirrorRotCcpp[0] = data.mirrorRotCcpp1;
            mirrorRotCcpp[1] = data.mirrorRotCcpp2;
            mirrorRotCcpp[2] = data.mirrorRotCcpp3;
            mirrorDirCcpp[0] = data.mirrorDirCcpp1;
            mirrorDirCcpp[1] = data.mirrorDirCcpp2;
            mirrorDirCcpp[2] = data.mirrorDirCcpp3;
            mirrorCcpp[0] = data.mirrorCcpp1;
            mirrorCcpp[1] = data.mirrorCcpp2;
            mirrorCcpp[2] = data.mirrorCcpp3;

            // The item group is copied row by row rather than field by field. Each block of
            // assignments below fills every item array at one index.
            itemShape = new string[AppResources.ItemRows];
            itemPartPrefix = new string[AppResources.ItemRows];
            itemPartNumber = new int[AppResources.ItemRows];
            itemAssmPrefix = new string[AppResources.ItemRows];
            itemAssmNumber = new int[AppResources.ItemRows];
            itemMaterial = new string[AppResources.ItemRows];
            itemName = new string[AppResources.ItemRows];
            itemClass = new string[AppResources.ItemRows];
            itemHorOffset = new double[AppResources.ItemRows];
            itemHorPos = new int[AppResources.ItemRows];
            itemVertOffset = new double[AppResources.ItemRows];
            itemVertPos = new int[AppResources.ItemRows];
            itemRotation = new int[AppResources.ItemRows];
            itemDirection = new int[AppResources.ItemRows];
            itemConnectTo = new int[AppResources.ItemRows];
            itemConnection = new int[AppResources.ItemRows];
            itemCreatePos = new int[AppResources.ItemRows];
            mirrorItem = new int[AppResources.ItemRows];
            mirrorRorItem = new int[AppResources.ItemRows];
            mirrorDirItem = new int[AppResources.ItemRows];
            // Row 0 of every item array comes from the attributes ending in 1.
            itemShape[0] = data.shapeItem1;
            itemPartPrefix[0] = data.partPrefixItem1;
            itemPartNumber[0] = data.partNumberItem1;
            itemAssmPrefix[0] = data.assmPrefixItem1;
            itemAssmNumber[0] = data.assmNumberItem1;
            itemMaterial[0] = data.materialItem1;
            itemName[0] = data.nameItem1;
            itemClass[0] = data.classItem1;
            itemHorOffset[0] = data.horOffsetItem1;
            itemHorPos[0] = data.horPosItem1;
            itemVertOffset[0] = data.vertOffsetItem1;
            itemVertPos[0] = data.vertPosItem1;
            itemRotation[0] = data.rotationItem1;
            itemDirection[0] = data.directionItem1;
            itemConnectTo[0] = data.connectToItem1;
            itemConnection[0] = data.connectionItem1;
            itemCreatePos[0] = data.createPosItem1;
            mirrorItem[0] = data.mirrorItem1;
            mirrorRorItem[0] = data.mirrorRotItem1;
            mirrorDirItem[0] = data.mirrorDirItem1;
            itemShape[1] = data.shapeItem2;
            itemPartPrefix[1] = data.partPrefixItem2;
            itemPartNumber[1] = data.partNumberItem2;
            itemAssmPrefix[1] = data.assmPrefixItem2;
            itemAssmNumber[1] = data.assmNumberItem2;
            itemMaterial[1] = data.materialItem2;
            itemName[1] = data.nameItem2;
            itemClass[1] = data.classItem2;
            itemHorOffset[1] = data.horOffsetItem2;
            itemHorPos[1] = data.horPosItem2;
            itemVertOffset[1] = data.vertOffsetItem2;
            itemVertPos[1] = data.vertPosItem2;
            itemRotation[1] = data.rotationItem2;
            itemDirection[1] = data.directionItem2;
            itemConnectTo[1] = data.connectToItem2;
            itemConnection[1] = data.connectionItem2;
            itemCreatePos[1] = data.createPosItem2;
            mirrorItem[1] = data.mirrorItem2;
            mirrorRorItem[1] = data.mirrorRotItem2;
            mirrorDirItem[1] = data.mirrorDirItem2;
            itemShape[2] = data.shapeItem3;
            itemPartPrefix[2] = data.partPrefixItem3;
            itemPartNumber[2] = data.partNumberItem3;
            itemAssmPrefix[2] = data.assmPrefixItem3;
            itemAssmNumber[2] = data.assmNumberItem3;
            itemMaterial[2] = data.materialItem3;
            itemName[2] = data.nameItem3;
            itemClass[2] = data.classItem3;
            itemHorOffset[2] = data.horOffsetItem3;
            itemHorPos[2] = data.horPosItem3;
            itemVertOffset[2] = data.vertOffsetItem3;
            itemVertPos[2] = data.vertPosItem3;
            itemRotation[2] = data.rotationItem3;
            itemDirection[2] = data.directionItem3;
            itemConnectTo[2] = data.connectToItem3;
            itemConnection[2] = data.connectionItem3;
            itemCreatePos[2] = data.createPosItem3;
            mirrorItem[2] = data.mirrorItem3;
            mirrorRorItem[2] = data.mirrorRotItem3;
            mirrorDirItem[2] = data.mirrorDirItem3;

            // The ccpj values are scalars and are copied directly.
            ccpjName = data.CcpjName;
            ccpjFile1 = data.CcpjFile1;
            ccpjFile2 = data.CcpjFile2;
            ccpjRotation1 = data.CcpjRotation1;
            ccpjRotation2 = data.CcpjRotation2;
            ccpjNr = data.CcpjNr;
            ccpjAppNr = data.CcpjAppNr;

            // The cut and weld values are copied straight from the PascalCase properties of
            // StructuresData.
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
            ht = data.Ht;
            hb = data.Hb;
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
            w1Cc = data.W1Cc;
            w1Cc2 = data.W1Cc2;
            w1RootFaceThick = data.W1RootFaceThick;
            w1Wtype = data.W1Wtype;
            w1Around = data.W1Around;
            w1Stitch = data.W1Stitch;
            w1Text = data.W1Text;
            w1EffectiveThroat = data.W1EffectiveThroat;
            w1RootOpening = data.W1RootOpening;
            interSwitch = data.inter_switch;
            distriSwitch = data.distri_switch;
            // Must stay last: the default check has to see the copied values, and it needs
            // m_ParrentPlugin already assigned. Called earlier, it would act on unset fields and
            // the copy would then overwrite its defaults.
            SetDefaultValues();
        }

        /// <summary>
        /// Reads the selected parts and points from the plugin input
        /// </summary>
        /// <param name="inputPlugin">Plugin input</param>
        public void SetInputObjects(System.Collections.Generic.List<InputDefinition> inputPlugin, PrivoRix privoRix)
        {
            // Any exception inside the block is caught and only turns isInputValid false. This
            // covers an input list too short for the indices read below. No prompt is shown in
            // that case, although a prompt shown before the exception stays shown.
            try
            {
                m_InputList = inputPlugin;
                // With a null or empty list the parts are not read. wall and slab then keep their
                // previous values, so on a fresh instance the null check below also shows the
                // "noparts" prompt.
                if (m_InputList == null || m_InputList.Count == 0)
                {
                    isInputValid = false;
                }
                else
                {
                    int firstPointIndex;

                    // The first two entries are taken as part identifiers. The `as Part` casts
                    // leave wall or slab null when the selected object is not a Part, and that
                    // null is caught by the check below.
                    wall = model.SelectModelObject(inputPlugin[0].GetInput() as Identifier) as Part;
                    slab = model.SelectModelObject(inputPlugin[1].GetInput() as Identifier) as Part;
                    // The third entry is either a part identifier or already the first point. Its
                    // type decides where the points start: index 3 with a third part, index 2
                    // without.
                    if (inputPlugin[2].GetInput() is Identifier)
                    {
                        firstPointIndex = 3;
                        thirdPart = model.SelectModelObject(inputPlugin[2].GetInput() as Identifier) as Part;
                    }
                    else
                    {
                        // Clears any third part from an earlier call, so a reused instance does
                        // not keep a stale part.
                        thirdPart = null;
                        firstPointIndex = 2;
                    }
                    // The two points are consecutive entries. For example, with a third part the
                    // input is [wall, slab, part, point, point], so the points are read from
                    // indices 3 and 4.
                    firstPoint = inputPlugin[firstPointIndex].GetInput() as Point;
                    secondPoint = inputPlugin[firstPointIndex+1].GetInput() as Point;
                }

                // Both main parts are required. The prompt text comes from privoRix under the key
                // "noparts", and the method stops before the identity check.
                if (wall == null || slab == null)
                {
                    Operation.DisplayPrompt(privoRix.GetText("noparts"));
                    isInputValid = false;
                    return;
                }
                // Rejects picking the same model object twice. The check compares identifier IDs
                // rather than object references, because each SelectModelObject call returns its
                // own Part instance.
                if (wall.Identifier.ID == slab.Identifier.ID)
                {
                    Operation.DisplayPrompt(privoRix.GetText("selectedsameparts"));
                    isInputValid = false;
                    return;
                }
            }
            catch
            {
                // Swallows the exception without rethrowing or prompting. Callers see only
                // isInputValid being false.
                isInputValid = false;
            }
        }

        /// <summary>
        /// Builds the weld list handed to the weld-creating code. It always holds exactly one
        /// entry, built from the w1 fields.
        /// </summary>
        public System.Collections.Generic.List<weldStructureData> GetWeldStructureList()
        {
            System.Collections.Generic.List<weldStructureData> weldedBlocks = new System.Collections.Generic.List<weldStructureData>();
            // The loop bound is 1, so the body runs once and the list gets a single element.
            for (int i = 0; i < 1; i++ )
            {
                weldStructureData m = new weldStructureData();
                m.around = w1Around;
                m.angle = w1Angle;
                m.angle2 = w1Angle2;
                m.cc = w1Cc;
                m.cc2 = w1Cc2;
                // The above and below members get the same value here. The same is done for root
                // face thickness and root opening, so one field drives both sides.
                m.effective_throat_above = w1EffectiveThroat;
                m.effective_throat_below = w1EffectiveThroat;
                m.root_face_thick_above = w1RootFaceThick;
                m.root_face_thick_below = w1RootFaceThick;
                m.root_opening_above = w1RootOpening;
                m.root_opening_below = w1RootOpening;
                m.finish = w1Finish;
                m.finish2 = w1Finish2;
                m.ftype = w1Ftype;
                m.ftype2 = w1Ftype2;
                m.length = w1Length;
                m.length2 = w1Length2;
                m.size = w1Size;
                m.size2 = w1Size2;
                m.text = w1Text;
                m.type = w1Type;
                m.type2 = w1Type2;
                m.wtype = w1Wtype;
                // Each pass creates a new weldStructureData before filling it, so entries never
                // share an instance.
                weldedBlocks.Add(m);
            }
            return weldedBlocks;
        }

        /// <summary>
        /// Replaces every value that m_ParrentPlugin.IsDefaultValue flags with a fixed fallback.
        /// How "default" is judged depends on that method; this code only supplies the replacement.
        /// It runs once, from the constructor, after all values are copied.
        /// </summary>
        private void SetDefaultValues()
        {
            if (m_ParrentPlugin.IsDefaultValue(locationSystem)) locationSystem = 0;
            // For example, an unset distStart becomes 100, while a value the user entered, such as
            // 250, is kept.
            if (m_ParrentPlugin.IsDefaultValue(distStart)) distStart = 100;
            if (m_ParrentPlugin.IsDefaultValue(distEnd)) distEnd = 100;
            if (m_ParrentPlugin.IsDefaultValue(leftRight)) leftRight = 0;
            if (m_ParrentPlugin.IsDefaultValue(topOffsetVal)) topOffsetVal = 0;
            if (m_ParrentPlugin.IsDefaultValue(distribLineNumber)) distribLineNumber = 0;
            // A text value made of five zero fields separated by "||".
            if (m_ParrentPlugin.IsDefaultValue(distribLineOffset)) distribLineOffset = "0||0||0||0||0";
            if (m_ParrentPlugin.IsDefaultValue(jointDisVal)) jointDisVal = 0;

            if (m_ParrentPlugin.IsDefaultValue(extraDistStart)) extraDistStart = string.Empty;
            if (m_ParrentPlugin.IsDefaultValue(numberExtraDet)) numberExtraDet = 0;
            if (m_ParrentPlugin.IsDefaultValue(extraDistEnd)) extraDistEnd = string.Empty;
            if (m_ParrentPlugin.IsDefaultValue(distanceList1)) distanceList1 = string.Empty;
            if (m_ParrentPlugin.IsDefaultValue(distanceList2)) distanceList2 = string.Empty;

            // Only indices 0 to 2 of these arrays are filled from data in the constructor. Any
            // slot beyond that, if AppResources.DetailRows is larger, holds the language default and is
            // handled here like an unset value would be.
            for (int i = 0; i < AppResources.DetailRows; i++)
            {
                if (m_ParrentPlugin.IsDefaultValue(ccpdConTo[i])) ccpdConTo[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpdName[i])) ccpdName[i] = string.Empty;
                if (m_ParrentPlugin.IsDefaultValue(ccpdCreatePos[i])) ccpdCreatePos[i] = 0;
                // File strings fall back to "0 || 0 || 0" instead of an empty string, both here
                // and for the seam, component-part and ccpj file values.
                if (m_ParrentPlugin.IsDefaultValue(ccpdFile[i])) ccpdFile[i] = "0 || 0 || 0";
                if (m_ParrentPlugin.IsDefaultValue(ccpdHOffset[i])) ccpdHOffset[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpdOrientation[i])) ccpdOrientation[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpdPos[i])) ccpdPos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpdCbVerRot[i])) ccpdCbVerRot[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpdVer[i])) ccpdVer[i] = 0;
            }

            // Walks every seam row, including rows past index 2 that the constructor never filled.
            for (int i = 0; i < AppResources.SeamRows; i++)
            {
                if (m_ParrentPlugin.IsDefaultValue(ccpsName[i])) ccpsName[i] = string.Empty;
                if (m_ParrentPlugin.IsDefaultValue(ccpsFile[i])) ccpsFile[i] = "0 || 0 || 0";
                if (m_ParrentPlugin.IsDefaultValue(ccpsCbVerRot[i])) ccpsCbVerRot[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsVer[i])) ccpsVer[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsUpdir[i])) ccpsUpdir[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsCreatePos[i])) ccpsCreatePos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsHOffset[i])) ccpsHOffset[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsPos[i])) ccpsPos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccpsDirection[i])) ccpsDirection[i] = 0;
            }

            // Walks every component-part row. Unset connection values become 2; every other field
            // here becomes 0 or an empty string.
            for (int i = 0; i < AppResources.ComponentPartRows; i++)
            {
                if (m_ParrentPlugin.IsDefaultValue(ccppName[i])) ccppName[i] = string.Empty;
                if (m_ParrentPlugin.IsDefaultValue(ccppCbVerRot[i])) ccppCbVerRot[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppFile[i])) ccppFile[i] = "0 || 0 || 0";
                if (m_ParrentPlugin.IsDefaultValue(ccppRotation[i])) ccppRotation[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppVer[i])) ccppVer[i] = 0;
                // The only per-row default in this method that is not 0 or empty: unset
                // ccppConnection rows take 2.
                if (m_ParrentPlugin.IsDefaultValue(ccppConnection[i])) ccppConnection[i] = 2;
                if (m_ParrentPlugin.IsDefaultValue(ccppCreatePos[i])) ccppCreatePos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppHOffset[i])) ccppHOffset[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppPos[i])) ccppPos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppDirection[i])) ccppDirection[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(ccppConTo[i])) ccppConTo[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorRotCcpp[i])) mirrorRotCcpp[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorDirCcpp[i])) mirrorDirCcpp[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorCcpp[i])) mirrorCcpp[i] = 0;
            }

            // Walks every item row. Unlike the other groups, several item text fields get fixed
            // non-empty fallback strings.
            for (int i = 0; i < AppResources.ItemRows; i++)
            {
                // Unset item shapes take the shape given by AppResources.DefaultShapeName.
                if (m_ParrentPlugin.IsDefaultValue(itemShape[i])) itemShape[i] = AppResources.DefaultShapeName;
                // Part and assembly prefixes are also replaced when they are an empty string, not
                // only when flagged as default. An empty prefix from the dialog therefore also
                // gets the fixed text.
                if (m_ParrentPlugin.IsDefaultValue(itemPartPrefix[i]) || itemPartPrefix[i] == string.Empty) itemPartPrefix[i] = "TpPartNumRedStrLen_Tekla Number";
                if (m_ParrentPlugin.IsDefaultValue(itemPartNumber[i])) itemPartNumber[i] = 1;
                // Same rule as the part prefix: a flagged or empty assembly prefix becomes the
                // fixed string. An unset assembly number becomes 1.
                if (m_ParrentPlugin.IsDefaultValue(itemAssmPrefix[i]) || itemAssmPrefix[i] == string.Empty) itemAssmPrefix[i] = "TA_NumRowLength_Tekla Number";
                if (m_ParrentPlugin.IsDefaultValue(itemAssmNumber[i])) itemAssmNumber[i] = 1;
                // Material, name and class are replaced only when flagged as default, so an empty
                // string entered by the user is kept for them.
                if (m_ParrentPlugin.IsDefaultValue(itemMaterial[i])) itemMaterial[i] = "TM_MildSteel_Tekla Material";
                if (m_ParrentPlugin.IsDefaultValue(itemName[i])) itemName[i] = "TN_Cross_Tekla Name";
                if (m_ParrentPlugin.IsDefaultValue(itemClass[i])) itemClass[i] = "TC_7_Tekla Class";
                if (m_ParrentPlugin.IsDefaultValue(itemHorOffset[i])) itemHorOffset[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemHorPos[i])) itemHorPos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemVertOffset[i])) itemVertOffset[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemVertPos[i])) itemVertPos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemRotation[i])) itemRotation[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemDirection[i])) itemDirection[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemConnection[i])) itemConnection[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemConnectTo[i])) itemConnectTo[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(itemCreatePos[i])) itemCreatePos[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorRorItem[i])) mirrorRorItem[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorDirItem[i])) mirrorDirItem[i] = 0;
                if (m_ParrentPlugin.IsDefaultValue(mirrorItem[i])) mirrorItem[i] = 0;
            }

            // The ccpj values get empty-string or zero fallbacks, and its two file strings get the
            // same "0 || 0 || 0" text as the row groups.
            if (m_ParrentPlugin.IsDefaultValue(ccpjName)) ccpjName = string.Empty;
            if (m_ParrentPlugin.IsDefaultValue(ccpjFile1)) ccpjFile1 = "0 || 0 || 0";
            if (m_ParrentPlugin.IsDefaultValue(ccpjFile2)) ccpjFile2 = "0 || 0 || 0";
            if (m_ParrentPlugin.IsDefaultValue(ccpjRotation1)) ccpjRotation1 = 0;
            if (m_ParrentPlugin.IsDefaultValue(ccpjRotation2)) ccpjRotation2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(ccpjNr)) ccpjNr = 0;
            if (m_ParrentPlugin.IsDefaultValue(ccpjAppNr)) ccpjAppNr = 0;

            // Unset cut flags become 0.
            if (m_ParrentPlugin.IsDefaultValue(cutsCB1)) cutsCB1 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB2)) cutsCB2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB3)) cutsCB3 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB4)) cutsCB4 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB5)) cutsCB5 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB6)) cutsCB6 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB7)) cutsCB7 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB8)) cutsCB8 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB9)) cutsCB9 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsCB10)) cutsCB10 = 0;
            if (m_ParrentPlugin.IsDefaultValue(offs1)) offs1 = 0;
            // offs2 and offs3 fall back to 200 while offs1 falls back to 0, so an untouched dialog
            // still gives two non-zero offsets.
            if (m_ParrentPlugin.IsDefaultValue(offs2)) offs2 = 200;
            if (m_ParrentPlugin.IsDefaultValue(offs3)) offs3 = 200;
            if (m_ParrentPlugin.IsDefaultValue(cutsOffset4)) cutsOffset4 = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsOffset5)) cutsOffset5 = 0;
            // ht falls back to 20, the only non-zero fallback among the cut heights and widths.
            if (m_ParrentPlugin.IsDefaultValue(ht)) ht = 20;
            if (m_ParrentPlugin.IsDefaultValue(hb)) hb = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsBvalue)) cutsBvalue = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsB2value)) cutsB2value = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsBLvalue)) cutsBLvalue = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsBRvalue)) cutsBRvalue = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsHT2value)) cutsHT2value = 0;
            if (m_ParrentPlugin.IsDefaultValue(cutsHT2value2)) cutsHT2value2 = 0;

            // Every weld setting falls back to 0, or to an empty string for the text. So with no
            // weld values set, GetWeldStructureList returns one entry of zeros.
            if (m_ParrentPlugin.IsDefaultValue(w1Size)) w1Size = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Size2)) w1Size2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Type)) w1Type = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Type2)) w1Type2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Angle)) w1Angle = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Angle2)) w1Angle2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Ftype)) w1Ftype = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Ftype2)) w1Ftype2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Finish)) w1Finish = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Finish2)) w1Finish2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Length)) w1Length = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Length2)) w1Length2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Cc)) w1Cc = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Cc2)) w1Cc2 = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1RootFaceThick)) w1RootFaceThick = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Wtype)) w1Wtype = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Around)) w1Around = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Around)) w1Around = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1Text)) w1Text = string.Empty;
            if (m_ParrentPlugin.IsDefaultValue(w1EffectiveThroat)) w1EffectiveThroat = 0;
            if (m_ParrentPlugin.IsDefaultValue(w1RootOpening)) w1RootOpening = 0;
            // The two switches are the last values checked; both fall back to 0.
            if (m_ParrentPlugin.IsDefaultValue(interSwitch)) interSwitch = 0;
            if (m_ParrentPlugin.IsDefaultValue(distriSwitch)) distriSwitch = 0;
        }


        #endregion Constructor
    }
}
