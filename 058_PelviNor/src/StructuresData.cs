/*
 * Holds the input values of a Tekla Structures plug-in, with one public field per dialog
 * attribute. Each field is tagged with StructuresField so the plug-in framework can bind the
 * attribute named in that string to the field. The class has no methods or logic of its own. The
 * values come in numbered series: forty angles, heights and roof flags; twenty hang-over types and
 * overlaps; and seven sides, roof types, roof heights and height limits. These are followed by
 * single plate, numbering, part-property and user-attribute settings.
 */
namespace PelviNor
{
    using Tekla.Structures.Plugins;
   

    /// <summary>
    /// The framework matches each StructuresField string against an attribute name, so the string
    /// is the key, not the C# identifier. Renaming a field keeps its binding, but editing the
    /// string cuts the link to values stored under the old name. On a new instance the language
    /// defaults hold until values are copied in: 0 for double and int fields, and null for string
    /// fields.
    /// </summary>
    public class StructuresData
    {
        /// <summary>
        /// The angle series runs from 1 to 40 but is declared in two blocks: Angle1 to Angle20
        /// here, and Angle21 to Angle40 after OverlapType. Binding goes by the attribute string, so
        /// the split does not change which value lands in which field, but code walking the series
        /// by number has to reach across both blocks.
        /// </summary>
        [StructuresField("Angle1")]
        public double Angle1;

        [StructuresField("Angle2")]
        public double Angle2;

        [StructuresField("Angle3")]
        public double Angle3;

        [StructuresField("Angle4")]
        public double Angle4;

        [StructuresField("Angle5")]
        public double Angle5;

        [StructuresField("Angle6")]
        public double Angle6;

        [StructuresField("Angle7")]
        public double Angle7;

        [StructuresField("Angle8")]
        public double Angle8;

        [StructuresField("Angle9")]
        public double Angle9;

        [StructuresField("Angle10")]
        public double Angle10;

        [StructuresField("Angle11")]
        public double Angle11;

        [StructuresField("Angle12")]
        public double Angle12;

        [StructuresField("Angle13")]
        public double Angle13;

        [StructuresField("Angle14")]
        public double Angle14;

        [StructuresField("Angle15")]
        public double Angle15;

        [StructuresField("Angle16")]
        public double Angle16;

        [StructuresField("Angle17")]
        public double Angle17;

        [StructuresField("Angle18")]
        public double Angle18;

        [StructuresField("Angle19")]
        public double Angle19;

        [StructuresField("Angle20")]
        public double Angle20;

        /// <summary>
        /// The Height series runs from 1 to 20 here, with 21 to 40 declared after the second angle
        /// block. Its numbering lines up with the Angle series, but the class keeps no link between
        /// an angle and a height of the same number and checks no range on either value.
        /// </summary>
        [StructuresField("Height1")]
        public double Height1;

        [StructuresField("Height2")]
        public double Height2;

        [StructuresField("Height3")]
        public double Height3;

        [StructuresField("Height4")]
        public double Height4;

        [StructuresField("Height5")]
        public double Height5;

        [StructuresField("Height6")]
        public double Height6;

        [StructuresField("Height7")]
        public double Height7;

        [StructuresField("Height8")]
        public double Height8;

        [StructuresField("Height9")]
        public double Height9;

        [StructuresField("Height10")]
        public double Height10;

        [StructuresField("Height11")]
        public double Height11;

        [StructuresField("Height12")]
        public double Height12;

        [StructuresField("Height13")]
        public double Height13;

        [StructuresField("Height14")]
        public double Height14;

        [StructuresField("Height15")]
        public double Height15;

        [StructuresField("Height16")]
        public double Height16;

        [StructuresField("Height17")]
        public double Height17;

        [StructuresField("Height18")]
        public double Height18;

        [StructuresField("Height19")]
        public double Height19;

        [StructuresField("Height20")]
        public double Height20;

        /// <summary>
        /// CreateRoof1 to CreateRoof20 are ints, not bools, so any integer the attribute holds is
        /// stored as is. Deciding which values mean on or off is left to whatever reads these
        /// fields. Entries 21 to 40 are declared after Height40.
        /// </summary>
        [StructuresField("CreateRoof1")]
        public int CreateRoof1;

        [StructuresField("CreateRoof2")]
        public int CreateRoof2;

        [StructuresField("CreateRoof3")]
        public int CreateRoof3;

        [StructuresField("CreateRoof4")]
        public int CreateRoof4;

        [StructuresField("CreateRoof5")]
        public int CreateRoof5;

        [StructuresField("CreateRoof6")]
        public int CreateRoof6;

        [StructuresField("CreateRoof7")]
        public int CreateRoof7;

        [StructuresField("CreateRoof8")]
        public int CreateRoof8;

        [StructuresField("CreateRoof9")]
        public int CreateRoof9;

        [StructuresField("CreateRoof10")]
        public int CreateRoof10;

        [StructuresField("CreateRoof11")]
        public int CreateRoof11;

        [StructuresField("CreateRoof12")]
        public int CreateRoof12;

        [StructuresField("CreateRoof13")]
        public int CreateRoof13;

        [StructuresField("CreateRoof14")]
        public int CreateRoof14;

        [StructuresField("CreateRoof15")]
        public int CreateRoof15;

        [StructuresField("CreateRoof16")]
        public int CreateRoof16;

        [StructuresField("CreateRoof17")]
        public int CreateRoof17;

        [StructuresField("CreateRoof18")]
        public int CreateRoof18;

        [StructuresField("CreateRoof19")]
        public int CreateRoof19;

        [StructuresField("CreateRoof20")]
        public int CreateRoof20;

        /// <summary>
        /// Sides holds strings, so on a fresh instance an entry that nothing has set stays null
        /// rather than 0. A reader should test for null or empty before parsing Sides1 to Sides7.
        /// </summary>
        [StructuresField("Sides1")]
        public string Sides1;

        [StructuresField("Sides2")]
        public string Sides2;

        [StructuresField("Sides3")]
        public string Sides3;

        [StructuresField("Sides4")]
        public string Sides4;

        [StructuresField("Sides5")]
        public string Sides5;

        [StructuresField("Sides6")]
        public string Sides6;

        [StructuresField("Sides7")]
        public string Sides7;

        /// <summary>
        /// RoofType, RoofHeight and HeightLimit each run from 1 to 7, like Sides. A loop that pairs
        /// them by number with the 20- or 40-long series finds no field past index 7, for example
        /// no RoofType8 beside Angle8.
        /// </summary>
        [StructuresField("RoofType1")]
        public int RoofType1;

        [StructuresField("RoofType2")]
        public int RoofType2;

        [StructuresField("RoofType3")]
        public int RoofType3;

        [StructuresField("RoofType4")]
        public int RoofType4;

        [StructuresField("RoofType5")]
        public int RoofType5;

        [StructuresField("RoofType6")]
        public int RoofType6;

        [StructuresField("RoofType7")]
        public int RoofType7;

        /// <summary>
        /// These doubles are separate attributes from the Height series. For example, RoofHeight3
        /// and Height3 are bound and stored independently, and neither value is derived from the
        /// other here.
        /// </summary>
        [StructuresField("RoofHeight1")]
        public double RoofHeight1;

        [StructuresField("RoofHeight2")]
        public double RoofHeight2;

        [StructuresField("RoofHeight3")]
        public double RoofHeight3;

        [StructuresField("RoofHeight4")]
        public double RoofHeight4;

        [StructuresField("RoofHeight5")]
        public double RoofHeight5;

        [StructuresField("RoofHeight6")]
        public double RoofHeight6;

        [StructuresField("RoofHeight7")]
        public double RoofHeight7;

        /// <summary>
        /// HeightLimit is declared as int, unlike the double heights above it, so a fractional
        /// entry cannot be held in these fields.
        /// </summary>
        [StructuresField("HeightLimit1")]
        public int HeightLimit1;

        [StructuresField("HeightLimit2")]
        public int HeightLimit2;

        [StructuresField("HeightLimit3")]
        public int HeightLimit3;

        [StructuresField("HeightLimit4")]
        public int HeightLimit4;

        [StructuresField("HeightLimit5")]
        public int HeightLimit5;

        [StructuresField("HeightLimit6")]
        public int HeightLimit6;

        [StructuresField("HeightLimit7")]
        public int HeightLimit7;

        /// <summary>
        /// HangOverType and Overlap each run from 1 to 20, which matches only the first angle block
        /// by number. There is no HangOverType21 or Overlap21, so code walking the angles up to 40
        /// must stop these two series at 20.
        /// </summary>
        [StructuresField("HangOverType1")]
        public int HangOverType1;

        [StructuresField("HangOverType2")]
        public int HangOverType2;

        [StructuresField("HangOverType3")]
        public int HangOverType3;

        [StructuresField("HangOverType4")]
        public int HangOverType4;

        [StructuresField("HangOverType5")]
        public int HangOverType5;

        [StructuresField("HangOverType6")]
        public int HangOverType6;

        [StructuresField("HangOverType7")]
        public int HangOverType7;

        [StructuresField("HangOverType8")]
        public int HangOverType8;

        [StructuresField("HangOverType9")]
        public int HangOverType9;

        [StructuresField("HangOverType10")]
        public int HangOverType10;

        [StructuresField("HangOverType11")]
        public int HangOverType11;

        [StructuresField("HangOverType12")]
        public int HangOverType12;

        [StructuresField("HangOverType13")]
        public int HangOverType13;

        [StructuresField("HangOverType14")]
        public int HangOverType14;

        [StructuresField("HangOverType15")]
        public int HangOverType15;

        [StructuresField("HangOverType16")]
        public int HangOverType16;

        [StructuresField("HangOverType17")]
        public int HangOverType17;

        [StructuresField("HangOverType18")]
        public int HangOverType18;

        [StructuresField("HangOverType19")]
        public int HangOverType19;

        [StructuresField("HangOverType20")]
        public int HangOverType20;

        /// <summary>
        /// These are the per-index overlaps as doubles. The single RoofOverlap and OverlapType
        /// fields below are separate attributes, each bound on its own.
        /// </summary>
        [StructuresField("Overlap1")]
        public double Overlap1;

        [StructuresField("Overlap2")]
        public double Overlap2;

        [StructuresField("Overlap3")]
        public double Overlap3;

        [StructuresField("Overlap4")]
        public double Overlap4;

        [StructuresField("Overlap5")]
        public double Overlap5;

        [StructuresField("Overlap6")]
        public double Overlap6;

        [StructuresField("Overlap7")]
        public double Overlap7;

        [StructuresField("Overlap8")]
        public double Overlap8;

        [StructuresField("Overlap9")]
        public double Overlap9;

        [StructuresField("Overlap10")]
        public double Overlap10;

        [StructuresField("Overlap11")]
        public double Overlap11;

        [StructuresField("Overlap12")]
        public double Overlap12;

        [StructuresField("Overlap13")]
        public double Overlap13;

        [StructuresField("Overlap14")]
        public double Overlap14;

        [StructuresField("Overlap15")]
        public double Overlap15;

        [StructuresField("Overlap16")]
        public double Overlap16;

        [StructuresField("Overlap17")]
        public double Overlap17;

        [StructuresField("Overlap18")]
        public double Overlap18;

        [StructuresField("Overlap19")]
        public double Overlap19;

        [StructuresField("Overlap20")]
        public double Overlap20;

        /// <summary>
        /// SetHeight, RoofOverlap and OverlapType are single settings placed between the two halves
        /// of the numbered series. Their position in the class has no effect on binding, which goes
        /// only by the attribute string.
        /// </summary>
        [StructuresField("SetHeight")]
        public int SetHeight;

        [StructuresField("RoofOverlap")]
        public double RoofOverlap;

        [StructuresField("OverlapType")]
        public int OverlapType;

        /// <summary>
        /// This second angle block continues the numbering from 21 to 40. Together with Angle1 to
        /// Angle20 it forms one forty-entry series that is split only in the source.
        /// </summary>
        [StructuresField("Angle21")]
        public double Angle21;

        [StructuresField("Angle22")]
        public double Angle22;

        [StructuresField("Angle23")]
        public double Angle23;

        [StructuresField("Angle24")]
        public double Angle24;

        [StructuresField("Angle25")]
        public double Angle25;

        [StructuresField("Angle26")]
        public double Angle26;

        [StructuresField("Angle27")]
        public double Angle27;

        [StructuresField("Angle28")]
        public double Angle28;

        [StructuresField("Angle29")]
        public double Angle29;

        [StructuresField("Angle30")]
        public double Angle30;

        [StructuresField("Angle31")]
        public double Angle31;

        [StructuresField("Angle32")]
        public double Angle32;

        [StructuresField("Angle33")]
        public double Angle33;

        [StructuresField("Angle34")]
        public double Angle34;

        [StructuresField("Angle35")]
        public double Angle35;

        [StructuresField("Angle36")]
        public double Angle36;

        [StructuresField("Angle37")]
        public double Angle37;

        [StructuresField("Angle38")]
        public double Angle38;

        [StructuresField("Angle39")]
        public double Angle39;

        [StructuresField("Angle40")]
        public double Angle40;

        /// <summary>
        /// Height21 to Height40 complete the forty-entry Height series begun near the top. No
        /// HangOverType or Overlap entry shares these numbers.
        /// </summary>
        [StructuresField("Height21")]
        public double Height21;

        [StructuresField("Height22")]
        public double Height22;

        [StructuresField("Height23")]
        public double Height23;

        [StructuresField("Height24")]
        public double Height24;

        [StructuresField("Height25")]
        public double Height25;

        [StructuresField("Height26")]
        public double Height26;

        [StructuresField("Height27")]
        public double Height27;

        [StructuresField("Height28")]
        public double Height28;

        [StructuresField("Height29")]
        public double Height29;

        [StructuresField("Height30")]
        public double Height30;

        [StructuresField("Height31")]
        public double Height31;

        [StructuresField("Height32")]
        public double Height32;

        [StructuresField("Height33")]
        public double Height33;

        [StructuresField("Height34")]
        public double Height34;

        [StructuresField("Height35")]
        public double Height35;

        [StructuresField("Height36")]
        public double Height36;

        [StructuresField("Height37")]
        public double Height37;

        [StructuresField("Height38")]
        public double Height38;

        [StructuresField("Height39")]
        public double Height39;

        [StructuresField("Height40")]
        public double Height40;

        /// <summary>
        /// CreateRoof21 to CreateRoof40 complete the forty roof ints. Like the first twenty, any
        /// integer is kept as given.
        /// </summary>
        [StructuresField("CreateRoof21")]
        public int CreateRoof21;

        [StructuresField("CreateRoof22")]
        public int CreateRoof22;

        [StructuresField("CreateRoof23")]
        public int CreateRoof23;

        [StructuresField("CreateRoof24")]
        public int CreateRoof24;

        [StructuresField("CreateRoof25")]
        public int CreateRoof25;

        [StructuresField("CreateRoof26")]
        public int CreateRoof26;

        [StructuresField("CreateRoof27")]
        public int CreateRoof27;

        [StructuresField("CreateRoof28")]
        public int CreateRoof28;

        [StructuresField("CreateRoof29")]
        public int CreateRoof29;

        [StructuresField("CreateRoof30")]
        public int CreateRoof30;

        [StructuresField("CreateRoof31")]
        public int CreateRoof31;

        [StructuresField("CreateRoof32")]
        public int CreateRoof32;

        [StructuresField("CreateRoof33")]
        public int CreateRoof33;

        [StructuresField("CreateRoof34")]
        public int CreateRoof34;

        [StructuresField("CreateRoof35")]
        public int CreateRoof35;

        [StructuresField("CreateRoof36")]
        public int CreateRoof36;

        [StructuresField("CreateRoof37")]
        public int CreateRoof37;

        [StructuresField("CreateRoof38")]
        public int CreateRoof38;

        [StructuresField("CreateRoof39")]
        public int CreateRoof39;

        [StructuresField("CreateRoof40")]
        public int CreateRoof40;

        /// <summary>
        /// The plate size values are single doubles, not series. Nothing here checks that they are
        /// positive, so a zero or negative entry reaches the reader unchanged.
        /// </summary>
        [StructuresField("PlateThickness")]
        public double PlateThickness;

        [StructuresField("PlateWidth")]
        public double PlateWidth;

        [StructuresField("PlateHeight")]
        public double PlateHeight;

        /// <summary>
        /// Prefix with StartNo, and AssPrefix with AssStartNo, come as string and int pairs. The
        /// class keeps each part in its own field and neither joins nor checks them, so a null
        /// prefix or a zero start number is passed on as is.
        /// </summary>
        [StructuresField("Prefix")]
        public string Prefix;

        [StructuresField("StartNo")]
        public int StartNo;

        [StructuresField("AssPrefix")]
        public string AssPrefix;

        [StructuresField("AssStartNo")]
        public int AssStartNo;

        /// <summary>
        /// Material, Name, Class and Comment are plain strings that are null on a new instance
        /// until the framework assigns them. A reader that concatenates or compares them should
        /// allow for null.
        /// </summary>
        [StructuresField("Material")]
        public string Material;

        [StructuresField("Name")]
        public string Name;

        [StructuresField("Class")]
        public string Class;

        [StructuresField("Comment")]
        public string Comment;

        /// <summary>
        /// DepthType and Depth are bound as two independent attributes. The class does not tie the
        /// double to the int, so any relation between them exists only in the code that reads both.
        /// </summary>
        [StructuresField("DepthType")]
        public int DepthType;

        [StructuresField("Depth")]
        public double Depth;

        /// <summary>
        /// FitPlates and CreatePlate are ints like the CreateRoof series, stored without any check
        /// on their range.
        /// </summary>
        [StructuresField("FitPlates")]
        public int FitPlates;

        [StructuresField("CreatePlate")]
        public int CreatePlate;

        /// <summary>
        /// The five user-attribute name fields bind to strings with a lower-case first letter, such
        /// as "udaNameOne", while the C# names begin with a capital. The dialog must therefore use
        /// the attribute string exactly as written. The type and value fields below use capitalised
        /// strings with digits, such as "UdaType1" and "UdaValue1".
        /// </summary>
        [StructuresField("udaNameOne")]
        public string UdaNameOne;

        [StructuresField("udaNameTwo")]
        public string UdaNameTwo;

        [StructuresField("udaNameThree")]
        public string UdaNameThree;

        [StructuresField("udaNameFour")]
        public string UdaNameFour;

        [StructuresField("udaNameFive")]
        public string UdaNameFive;

        /// <summary>
        /// UdaType1 to UdaType5 pair by number with UdaValue1 to UdaValue5, and by position with
        /// UdaNameOne to UdaNameFive. The name series is spelled out in words while the other two
        /// use digits, so code joining the three sets has to map One to 1, Two to 2, and so on.
        /// </summary>
        [StructuresField("UdaType1")]
        public int UdaType1;

        [StructuresField("UdaType2")]
        public int UdaType2;

        [StructuresField("UdaType3")]
        public int UdaType3;

        [StructuresField("UdaType4")]
        public int UdaType4;

        [StructuresField("UdaType5")]
        public int UdaType5;

        /// <summary>
        /// Each value is held as a string whatever the matching UdaType holds, so any conversion to
        /// a number happens in the reader. A null or empty value is passed through untouched.
        /// </summary>
        [StructuresField("UdaValue1")]
        public string UdaValue1;

        [StructuresField("UdaValue2")]
        public string UdaValue2;

        [StructuresField("UdaValue3")]
        public string UdaValue3;

        [StructuresField("UdaValue4")]
        public string UdaValue4;

        [StructuresField("UdaValue5")]
        public string UdaValue5;
    }
}
