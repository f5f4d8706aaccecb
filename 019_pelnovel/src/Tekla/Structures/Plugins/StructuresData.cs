using System;
using System.Linq;

using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace Tekla.Structures.Plugins
{
    public class StructuresData
    {
        #region Fields

        /// <summary>
        /// The stored key for this field is "zsuunta", not the field name, so existing settings and
        /// the dialog refer to it by that string. It is stored as an int, and any value the dialog
        /// writes here must parse as a whole number.
        /// </summary>
        [StructuresField("zsuunta")]
        public int UpDirection;

        /// <summary>
        /// The key "zang1" is bound to the Y rotation angle, while "zang2" on the next field is
        /// bound to the X angle. The key numbering therefore runs opposite to the axis order in the
        /// field names. Keep each key paired with its own field: swapping them would silently
        /// exchange the X and Y rotations in every model that already holds saved values. The value
        /// is a double, so fractional angles are kept as entered.
        /// </summary>
        [StructuresField("zang1")]
        public double RotationAngleY;

        /// <summary>
        /// The key "zang2" goes with the X rotation angle, following the same crossed pairing as
        /// "zang1" above. Changing the field name alone is harmless, but changing the key string or
        /// its type breaks the link to values that are already saved.
        /// </summary>
        [StructuresField("zang2")]
        public double RotationAngleX;

        // used to lock the custom component after placing if selected.
        [StructuresField("OBJECT_LOCKED")]
        public int Locked;

        // used to set the group number automatic if multiple custom components are placed
        [StructuresField("group_no")]
        public int group_no;

        // User to select field value for this variable is added in the XS_USER_FIELD_CHOOSER_PATH file
        [StructuresField("joint_code")]
        public string ConnectionCode;

        // Tekla defaults
        [StructuresField("ad_root")]
        public string AutoDefaults;

        // Tekla auto connection
        [StructuresField("ac_root")]
        public string AutoConnection;

        // layout offset x
        [StructuresField("xoffset")]
        public int xoffset;

        // layout offset y
        [StructuresField("yoffset")]
        public int yoffset;

        // layout point
        [StructuresField("layoutPoint")]
        public int layoutPoint;

        // layout point settings
        [StructuresField("layoutPointSet")]
        public string layoutPointSettings;

        // pile user value for name
        [StructuresField("pile.profile")]
        public string pileProfile;

        // pile prefix position
        [StructuresField("prefix_pile.pos")]
        public string pilePrefPart;

        // pile start number position
        [StructuresField("startno_pile.pos")]
        public int pileStartPart;

        // pile material
        [StructuresField("pile.material")]
        public string pileMaterial;

        // pile prefix assembly position
        [StructuresField("prefix_pile.pos2")]
        public string pilePrefAsmb;

        // pile start number assembly position
        [StructuresField("startno_pile.pos2")]
        public int pileStartAsmb;

        // pile name
        [StructuresField("pileName")]
        public string pileName;

        // pile with or Without First cut
        [StructuresField("pileCUType")]
        public int pileCUType;

        // column rotation
        [StructuresField("rotation")]
        public int rotation;

        // Insert a pile into a concrete part
        [StructuresField("cutOutCB")]
        public int cutOutCB;

        // column round of steel column section
        [StructuresField("columnRound")]
        public int columnRound;

        // steel column round offset
        [StructuresField("roundOffset")]
        public int roundOffset;

        // pile overlength
        [StructuresField("overlength")]
        public int overlength;

        // pile cut height from concrete part
        [StructuresField("dowelHeight")]
        public int dowelHeight;

        // pile top level from concrete bottom (level in column) - also pile length within column section if the column is set as a reference part
        [StructuresField("inColumnHeight")]
        public int inColumnHeight;

        // pile length
        [StructuresField("height")]
        public int height;

        // pile type
        [StructuresField("slopedPile")]
        public int slopedPile;

        // pile dimension type
        [StructuresField("slopedDimension")]
        public int slopedDimension;

        // pile dimension x
        [StructuresField("slopedDimX")]
        public double slopedDimensionX;

        // pile dimension y
        [StructuresField("slopedDimY")]
        public double slopedDimensionY;

        // pile angle settings user fields for pile one
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom")]
        public int cbFrom1;

        // pile assembly
        [StructuresField("cbAssembly")]
        public int cbAssembly1;

        // pile project
        [StructuresField("cbProject")]
        public int cbProject1;

        // pile part
        [StructuresField("cbPart")]
        public int cbPart1;

        // pile source
        [StructuresField("sourceText")]
        public string sourceText1;

        // pile Advanced
        [StructuresField("textAdvanced")]
        public string textAdvanced1;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS")]
        public string textAdvancedS1;

        // pile Target
        [StructuresField("textTarget")]
        public string textTarget1;

        // pile Type
        [StructuresField("cbType")]
        public int cbType1;

        // pile angle settings user fields for pile two
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom2")]
        public int cbFrom2;

        // pile assembly
        [StructuresField("cbAssembly2")]
        public int cbAssembly2;

        // pile project
        [StructuresField("cbProject2")]
        public int cbProject2;

        // pile part
        [StructuresField("cbPart2")]
        public int cbPart2;

        // pile source
        [StructuresField("sourceText2")]
        public string sourceText2;

        // pile Advanced
        [StructuresField("textAdvanced2")]
        public string textAdvanced2;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS2")]
        public string textAdvancedS2;

        // pile Target
        [StructuresField("textTarget2")]
        public string textTarget2;

        // pile Type
        [StructuresField("cbType2")]
        public int cbType2;

        // pile angle settings user fields for three
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom3")]
        public int cbFrom3;

        // pile assembly
        [StructuresField("cbAssembly3")]
        public int cbAssembly3;

        // pile project
        [StructuresField("cbProject3")]
        public int cbProject3;

        // pile part
        [StructuresField("cbPart3")]
        public int cbPart3;

        // pile source
        [StructuresField("sourceText3")]
        public string sourceText3;

        // pile Advanced
        [StructuresField("textAdvanced3")]
        public string textAdvanced3;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS3")]
        public string textAdvancedS3;

        // pile Target
        [StructuresField("textTarget3")]
        public string textTarget3;

        // pile Type
        [StructuresField("cbType3")]
        public int cbType3;

        // pile angle settings user fields for four
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom4")]
        public int cbFrom4;

        // pile assembly
        [StructuresField("cbAssembly4")]
        public int cbAssembly4;

        // pile project
        [StructuresField("cbProject4")]
        public int cbProject4;

        // pile part
        [StructuresField("cbPart4")]
        public int cbPart4;

        // pile source
        [StructuresField("sourceText4")]
        public string sourceText4;

        // pile Advanced
        [StructuresField("textAdvanced4")]
        public string textAdvanced4;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS4")]
        public string textAdvancedS4;

        // pile Target
        [StructuresField("textTarget4")]
        public string textTarget4;

        // pile Type
        [StructuresField("cbType4")]
        public int cbType4;

        // pile angle settings user fields for five
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom5")]
        public int cbFrom5;

        // pile assembly
        [StructuresField("cbAssembly5")]
        public int cbAssembly5;

        // pile project
        [StructuresField("cbProject5")]
        public int cbProject5;

        // pile part
        [StructuresField("cbPart5")]
        public int cbPart5;

        // pile source
        [StructuresField("sourceText5")]
        public string sourceText5;

        // pile Advanced
        [StructuresField("textAdvanced5")]
        public string textAdvanced5;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS5")]
        public string textAdvancedS5;

        // pile Target
        [StructuresField("textTarget5")]
        public string textTarget5;

        // pile Type
        [StructuresField("cbType5")]
        public int cbType5;

        // pile angle settings user fields for six
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom6")]
        public int cbFrom6;

        // pile assembly
        [StructuresField("cbAssembly6")]
        public int cbAssembly6;

        // pile project
        [StructuresField("cbProject6")]
        public int cbProject6;

        // pile part
        [StructuresField("cbPart6")]
        public int cbPart6;

        // pile source
        [StructuresField("sourceText6")]
        public string sourceText6;

        // pile Advanced
        [StructuresField("textAdvanced6")]
        public string textAdvanced6;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS6")]
        public string textAdvancedS6;

        // pile Target
        [StructuresField("textTarget6")]
        public string textTarget6;

        // pile Type
        [StructuresField("cbType6")]
        public int cbType6;

        // pile angle settings user fields for seven
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom7")]
        public int cbFrom7;

        // pile assembly
        [StructuresField("cbAssembly7")]
        public int cbAssembly7;

        // pile project
        [StructuresField("cbProject7")]
        public int cbProject7;

        // pile part
        [StructuresField("cbPart7")]
        public int cbPart7;

        // pile source
        [StructuresField("sourceText7")]
        public string sourceText7;

        // pile Advanced
        [StructuresField("textAdvanced7")]
        public string textAdvanced7;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS7")]
        public string textAdvancedS7;

        // pile Target
        [StructuresField("textTarget7")]
        public string textTarget7;

        // pile Type
        [StructuresField("cbType7")]
        public int cbType7;

        // pile angle settings user fields for eight
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom8")]
        public int cbFrom8;

        // pile assembly
        [StructuresField("cbAssembly8")]
        public int cbAssembly8;

        // pile project
        [StructuresField("cbProject8")]
        public int cbProject8;

        // pile part
        [StructuresField("cbPart8")]
        public int cbPart8;

        // pile source
        [StructuresField("sourceText8")]
        public string sourceText8;

        // pile Advanced
        [StructuresField("textAdvanced8")]
        public string textAdvanced8;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS8")]
        public string textAdvancedS8;

        // pile Target
        [StructuresField("textTarget8")]
        public string textTarget8;

        // pile Type
        [StructuresField("cbType8")]
        public int cbType8;

        // pile angle settings user fields for nine
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom9")]
        public int cbFrom9;

        // pile assembly
        [StructuresField("cbAssembly9")]
        public int cbAssembly9;

        // pile project
        [StructuresField("cbProject9")]
        public int cbProject9;

        // pile part
        [StructuresField("cbPart9")]
        public int cbPart9;

        // pile source
        [StructuresField("sourceText9")]
        public string sourceText9;

        // pile Advanced
        [StructuresField("textAdvanced9")]
        public string textAdvanced9;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS9")]
        public string textAdvancedS9;

        // pile Target
        [StructuresField("textTarget9")]
        public string textTarget9;

        // pile Type
        [StructuresField("cbType9")]
        public int cbType9;

        // pile angle settings user fields for ten
        //---------------------------------------------------

        // pile from
        [StructuresField("cbFrom10")]
        public int cbFrom10;

        // pile assembly
        [StructuresField("cbAssembly10")]
        public int cbAssembly10;

        // pile project
        [StructuresField("cbProject10")]
        public int cbProject10;

        // pile part
        [StructuresField("cbPart10")]
        public int cbPart10;

        // pile source
        [StructuresField("sourceText10")]
        public string sourceText10;

        // pile Advanced
        [StructuresField("textAdvanced10")]
        public string textAdvanced10;

        // pile Advanced overwritten
        [StructuresField("textAdvancedS10")]
        public string textAdvancedS10;

        // pile Target
        [StructuresField("textTarget10")]
        public string textTarget10;

        // pile Type
        [StructuresField("cbType10")]
        public int cbType10;


        // create rectangular pile distribution
        [StructuresField("CreateRectang")]
        public int createRectangular;

        // rectangular Y distances
        [StructuresField("RectangYDist")]
        public string rectangularYDistances;

        // rectangular X distances
        [StructuresField("RectangXDist")]
        public string rectangularXDistances;

        // rectangular not create piles
        [StructuresField("RectangNotCreate")]
        public string rectangularNotCreatePiles;

        // rectangular point
        [StructuresField("RectangPtPos")]
        public int rectangularPointPosition;

        // rectangular rotation
        [StructuresField("RectangRotation")]
        public double rectangularRotation;

        // create circular pile distribution
        [StructuresField("CreateCircular")]
        public int createCircular;

        // circular number pile options
        [StructuresField("CircNumPilesOpt")]
        public int circularNumberOfPilesOption;

        // circular number of piles
        [StructuresField("CircNumPiles")]
        public int circularNumberOfPiles;

        // circular fill angle
        [StructuresField("CircFillAngle")]
        public double circularFillAngle;

        // circular between angle
        [StructuresField("CircBetwAngle")]
        public double circularBetweenAngle;

        // circular not create piles
        [StructuresField("CircNotCreate")]
        public string circularNotCreatePiles;

        // circular radius
        [StructuresField("CircularRadius")]
        public double circularRadius;

        // circular rotation
        [StructuresField("CircRotation")]
        public double circularRotation;

        #endregion
    }
}
