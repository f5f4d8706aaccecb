/*
 * Holds the plugin's input values. Each public field is bound through a StructuresField attribute
 * to a named key, and that key string, not the field name, is what links the value. Several fields
 * are therefore named differently from their keys: BrickUpLengthA feeds BrickUpperLengthA,
 * BrickType1Ad feeds BrickType1Advanced, and ReferencePointX2 feeds ReferencePointXSecond. Fields
 * come in parallel top and bottom sets, nine numbered brick groups, four corner groups and two
 * reference points. Only some corner fields declare a DefaultValue, and no field has a C#
 * initializer.
 */
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Plugins;

namespace TelbeTec
{
    /// <summary>
    /// Plain data carrier with public fields and no methods; it does not decide which values are
    /// read or how.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("TypeDistance")]
        public double TypeDistance;

        /// <summary>
        /// CornerTypeBrick and AddBrickCombo are ints, unlike the double TypeDistance above and
        /// DepthOffset below.
        /// </summary>
        [StructuresField("CornerTypeBrick")]
        public int CornerTypeBrick;

        [StructuresField("AddBrickCombo")]
        public int AddBrickCombo;

        [StructuresField("DepthOffset")]
        public double DepthOffset;

        /// <summary>
        /// Upper* fields open the top set, which runs through CorBrickNameTop. Besides length,
        /// width, height, class, material, part lengths and brick names, it holds six A-F lengths
        /// and AdjustMortarTop.
        /// </summary>
        [StructuresField("UpperLength")]
        public double UpperLength;

        [StructuresField("UpperWidth")]
        public double UpperWidth;

        [StructuresField("UpperHeight")]
        public double UpperHeight;
 
        [StructuresField("UpperClass")]
        public string UpperClass;
                
        [StructuresField("UpperMaterial")]
        public string UpperMaterial;
        
        [StructuresField("BrickPartLength1")]
        public double BrickPartLength1;
        
        [StructuresField("RightTopPart")]
        public double RightTopPart;

        [StructuresField("BrickNameTop")]
        public string BrickNameTop;

        [StructuresField("CorBrickNameTop")]
        public string CorBrickNameTop;

        /// <summary>
        /// Six top brick lengths, A to F. The keys say BrickUpLength while the fields say
        /// BrickUpperLength, and the bottom set has no matching group.
        /// </summary>
        [StructuresField("BrickUpLengthA")]
        public double BrickUpperLengthA;

        [StructuresField("BrickUpLengthB")]
        public double BrickUpperLengthB;

        [StructuresField("BrickUpLengthC")]
        public double BrickUpperLengthC;

        [StructuresField("BrickUpLengthD")]
        public double BrickUpperLengthD;

        [StructuresField("BrickUpLengthE")]
        public double BrickUpperLengthE;

        [StructuresField("BrickUpLengthF")]
        public double BrickUpperLengthF;

        /// <summary>
        /// AdjustMortarTop is an int and belongs only to the top set.
        /// </summary>
        [StructuresField("AdjustMortarTop")]
        public int AdjustMortarTop;

        /// <summary>
        /// The bottom set matches the top fields from UpperLength to CorBrickNameTop field for
        /// field, with BrickPartLength2, RightBottPart and CorBrickNameBot as counterparts. It has
        /// no A-F lengths and no mortar adjustment, so a change made to one side usually has to be
        /// made to the other by hand.
        /// </summary>
        [StructuresField("BottomLength")]
        public double BottomLength;

        [StructuresField("BottomWidth")]
        public double BottomWidth;

        [StructuresField("BottomHeight")]
        public double BottomHeight;

        [StructuresField("BottomClass")]
        public string BottomClass;

        [StructuresField("BottomMaterial")]
        public string BottomMaterial;

        [StructuresField("BrickPartLength2")]
        public double BrickPartLength2;

        [StructuresField("RightBottPart")]
        public double RightBottPart;

        [StructuresField("BrickNameBottom")]
        public string BrickNameBottom;

        [StructuresField("CorBrickNameBot")]
        public string CorBrickNameBot;

        /// <summary>
        /// ShorterFirst, ShorterLast and BrickThick are standalone doubles with no top or bottom
        /// variant.
        /// </summary>
        [StructuresField("ShorterFirst")]
        public double ShorterFirst;

        [StructuresField("ShorterLast")]
        public double ShorterLast;

        [StructuresField("BrickThick")]
        public double BrickThick;

        /// <summary>
        /// Four wall offsets, followed by four opening offsets starting at OffsetOpeningLeft; each
        /// is a double keyed by side: left, right, up, down.
        /// </summary>
        [StructuresField("OffsetWallLeft")]
        public double OffsetWallLeft;

        [StructuresField("OffsetWallRight")]
        public double OffsetWallRight;

        [StructuresField("OffsetWallUp")]
        public double OffsetWallUp;

        [StructuresField("OffsetWallDown")]
        public double OffsetWallDown;

        [StructuresField("OffsetOpeningLeft")]
        public double OffsetOpeningLeft;

        [StructuresField("OffsetOpeningRight")]
        public double OffsetOpeningRight;

        [StructuresField("OffsetOpeningUp")]
        public double OffsetOpeningUp;

        [StructuresField("OffsetOpeningDown")]
        public double OffsetOpeningDown;

        /// <summary>
        /// BrickOrientation and BrickCorner are ints, stored apart from the CornerTypeBrick field
        /// near the top.
        /// </summary>
        [StructuresField("BrickOrientation")]
        public int BrickOrientation;

        [StructuresField("BrickCorner")]
        public int BrickCorner;

        /// <summary>
        /// Mortar height and width come as a pair numbered 1 and a pair numbered 2.
        /// </summary>
        [StructuresField("MortarHeight1")]
        public double MortarHeight1;

        [StructuresField("MortarWidth1")]
        public double MortarWidth1;

        [StructuresField("MortarHeight2")]
        public double MortarHeight2;

        [StructuresField("MortarWidth2")]
        public double MortarWidth2;

        /// <summary>
        /// ScanCombo is an int, while ScanPosition beside it is a double.
        /// </summary>
        [StructuresField("ScanCombo")]
        public int ScanCombo;

        [StructuresField("ScanPosition")]
        public double ScanPosition;

        [StructuresField("BrickPosition")]
        public int BrickPosition;

        [StructuresField("KindOfSurface")]
        public int KindOfSurface;

        [StructuresField("CutOutBricks")]
        public int CutOutBricks;

        /// <summary>
        /// The key BrickType1Ad, not the field name BrickType1Advanced, is what binds this value.
        /// </summary>
        [StructuresField("BrickType1")]
        public int BrickType1;
                                        
        [StructuresField("BrickType1Ad")]
        public int BrickType1Advanced;

        [StructuresField("BrickType2")]
        public int BrickType2;

        /// <summary>
        /// Nine Out* distances. Plain and Sec variants pair up for VerMALeft, HorMTTop, VerMARight
        /// and HorMTBottom, while OutInclinedLine has no Sec partner.
        /// </summary>
        [StructuresField("OutSecVerMALeft")]
        public double OutSecVerMALeft;

        [StructuresField("OutSecHorMTTop")]
        public double OutSecHorMTTop;

        [StructuresField("OutVerMALeft")]
        public double OutVerMALeft;

        [StructuresField("OutInclinedLine")]
        public double OutInclinedLine;

        [StructuresField("OutHorMTTop")]
        public double OutHorMTTop;

        [StructuresField("OutVerMARight")]
        public double OutVerMARight;

        [StructuresField("OutSecHorMTBottom")]
        public double OutSecHorMTBottom;

        [StructuresField("OutHorMTBottom")]
        public double OutHorMTBottom;

        [StructuresField("OutSecVerMARight")]
        public double OutSecVerMARight;
        
        /// <summary>
        /// OFF7 to OFF10 are plain doubles with no default.
        /// </summary>
        [StructuresField("OFF7")]
        public double OFF7;
        
        [StructuresField("OFF8")]
        public double OFF8;
        
        [StructuresField("OFF9")]
        public double OFF9;

        [StructuresField("OFF10")]
        public double OFF10;
        
        /// <summary>
        /// Each opening key here binds to a string field whose name adds a String suffix, so these
        /// values arrive as text; InclinedLineInOp is the only double in this block.
        /// </summary>
        [StructuresField("HorOpAtBottom")]
        public string HorOpAtBottomString;
        [StructuresField("HorOpAtTop")]
        public string HorOpAtTopString;
        [StructuresField("VerOpAtLeft")]
        public string VerOpAtLeftString;
        [StructuresField("VerOpAtRight")]
        public string VerOpAtRightString;
        [StructuresField("InclinedLineInOp")]
        public double InclinedLineInOp;
        [StructuresField("DoorBottLeft")]
        public string DoorBottLeftString;
        [StructuresField("DoorBottRight")]
        public string DoorBottRightString;
        [StructuresField("DoorTop")]
        public string DoorTopString;

        /// <summary>
        /// Corner groups run left top, left bottom, right top, right bottom. Each group's three
        /// lengths default to 300.0 total, 195.0 and 95.0, given as strings in DefaultValue.
        /// CoTopLWidth, CoBotLWidth and CoBotRWidth have no default, and of the four ComBox ints
        /// only LeftTopCoComBox (1) and RiTopCoComBox (0) declare one.
        /// </summary>
        [StructuresField("CoTopLTotLen"), DefaultValue("300.0")]
        public double CoTopLTotLen;
        [StructuresField("CoTopLSeBrickLen"), DefaultValue("195.0")]
        public double CoTopLSeBrickLen;
        [StructuresField("CoTopLFirBrPaLen"), DefaultValue("95.0")]
        public double CoTopLFirBrPaLen;
        [StructuresField("CoTopLWidth")]
        public double CoTopLWidth;
        [StructuresField("LeftTopCoComBox"), DefaultValue("1")]
        public int LeftTopCoComBox;
        [StructuresField("CoBotLTotLen"), DefaultValue("300.0")]
        public double CoBotLTotLen;
        [StructuresField("CoBotLSeBrickLen"), DefaultValue("195.0")]
        public double CoBotLSeBrickLen;
        [StructuresField("CoBotLFirBrPaLen"), DefaultValue("95.0")]
        public double CoBotLFirBrPaLen;
        [StructuresField("CoBotLWidth")]
        public double CoBotLWidth;
        [StructuresField("LeftBotCoComBox")]
        public int LeftBotCoComBox;
        /// <summary>
        /// The right top group adds two lengths no other corner group has, CoTopRSeMaPartLen (95.0)
        /// and CoTopRFiMainLen (195.0). It is also the only group whose width has a default, 60.0.
        /// </summary>
        [StructuresField("CoTopRTotalLen"), DefaultValue("300.0")]
        public double CoTopRTotalLen;
        [StructuresField("CoTopRSecBriLen"), DefaultValue("195.0")]
        public double CoTopRSecBriLen;
        [StructuresField("CoTopRFiBrPartLen"), DefaultValue("95.0")]
        public double CoTopRFiBrPartLen;
        [StructuresField("CoTopRSeMaPartLen"), DefaultValue("95.0")]
        public double CoTopRSeMaPartLen;
        [StructuresField("CoTopRFiMainLen"), DefaultValue("195.0")]
        public double CoTopRFiMainLen;
        [StructuresField("CoTopRWidth"), DefaultValue("60.0")]
        public double CoTopRWidth;
        /// <summary>
        /// An int field given the default "0", the first combo entry, written as a whole number
        /// like the other int defaults.
        /// </summary>
        [StructuresField("RiTopCoComBox"), DefaultValue("0")]
        public int RiTopCoComBox;
        /// <summary>
        /// The right bottom group repeats the three lengths of the left groups, with no default for
        /// its width or its ComBox int.
        /// </summary>
        [StructuresField("CoBotRTotalLen"), DefaultValue("300.0")]
        public double CoBotRTotalLen;
        [StructuresField("CoBotRSecBriLen"), DefaultValue("195.0")]
        public double CoBotRSecBriLen;
        [StructuresField("CoBotRFiBrPartLen"), DefaultValue("95.0")]
        public double CoBotRFiBrPartLen;
        [StructuresField("CoBotRWidth")]
        public double CoBotRWidth;
        [StructuresField("RiBotCoComBox")]
        public int RiBotCoComBox;
        
        /// <summary>
        /// Top surface settings: a type name, tile and mortar colour strings, TopSurfaceTrName
        /// stored as an int, and CalcSurfCombo1. The Bot* block from BotTypeSurfaceName repeats
        /// this with CalcSurfCombo2.
        /// </summary>
        [StructuresField("TopTypeSurfaceName")]
        public string TopTypeSurfaceName;

        [StructuresField("TopTileColor")]
        public string TopTileColor;

        [StructuresField("TopMortarColor")]
        public string TopMortarColor;

        [StructuresField("TopSurfaceTrName")]
        public int TopSurfaceTrName;

        [StructuresField("CalcSurfCombo1")]
        public int CalcSurfCombo1;

        [StructuresField("BotTypeSurfaceName")]
        public string BotTypeSurfaceName;

        [StructuresField("BotTileColor")]
        public string BotTileColor;

        [StructuresField("BotMortarColor")]
        public string BotMortarColor;

        [StructuresField("BotSurfaceTrName")]
        public int BotSurfaceTrName;

        [StructuresField("CalcSurfCombo2")]
        public int CalcSurfCombo2;

        /// <summary>
        /// Nine brick groups, numbered 1 to 9 in their Def, DefValue, BrickClass, BrickName and
        /// MortarMinWidth fields. Each group opens with an int type field named SoldierDType1 to 3
        /// for groups 1 to 3.
        /// </summary>
        [StructuresField("SoldierDType1")]
        public int SoldierDType1;

        [StructuresField("SoldierDef1")]
        public int SoldierDef1;

        [StructuresField("DefValue1")]
        public double DefValue1;

        [StructuresField("BrickClass1")]
        public string BrickClass1;

        [StructuresField("BrickName1")]
        public string BrickName1;

        [StructuresField("MortarMinWidth1")]
        public double MortarMinWidth1;

        [StructuresField("SoldierDType2")]
        public int SoldierDType2;

        [StructuresField("SoldierDef2")]
        public int SoldierDef2;

        [StructuresField("DefValue2")]
        public double DefValue2;

        [StructuresField("BrickClass2")]
        public string BrickClass2;

        [StructuresField("BrickName2")]
        public string BrickName2;

        [StructuresField("MortarMinWidth2")]
        public double MortarMinWidth2;

        [StructuresField("SoldierDType3")]
        public int SoldierDType3;

        [StructuresField("SoldierDef3")]
        public int SoldierDef3;

        [StructuresField("DefValue3")]
        public double DefValue3;

        [StructuresField("BrickClass3")]
        public string BrickClass3;

        [StructuresField("BrickName3")]
        public string BrickName3;

        [StructuresField("MortarMinWidth3")]
        public double MortarMinWidth3;

        /// <summary>
        /// From group 4 on, the type field switches to SoldierW names with T and B suffixes (1T,
        /// 1B, 2T, 2B, 3T, 3B for groups 4 to 9), while the numbered fields continue from 4.
        /// </summary>
        [StructuresField("SoldierWType1T")]
        public int SoldierWType1T;

        [StructuresField("SoldierDef4")]
        public int SoldierDef4;

        [StructuresField("DefValue4")]
        public double DefValue4;

        [StructuresField("BrickClass4")]
        public string BrickClass4;

        [StructuresField("BrickName4")]
        public string BrickName4;

        [StructuresField("MortarMinWidth4")]
        public double MortarMinWidth4;

        [StructuresField("SoldierWType1B")]
        public int SoldierWType1B;

        [StructuresField("SoldierDef5")]
        public int SoldierDef5;

        [StructuresField("DefValue5")]
        public double DefValue5;

        [StructuresField("BrickClass5")]
        public string BrickClass5;

        [StructuresField("BrickName5")]
        public string BrickName5;

        [StructuresField("MortarMinWidth5")]
        public double MortarMinWidth5;

        [StructuresField("SoldierWType2T")]
        public int SoldierWType2T;

        [StructuresField("SoldierDef6")]
        public int SoldierDef6;

        [StructuresField("DefValue6")]
        public double DefValue6;

        [StructuresField("BrickClass6")]
        public string BrickClass6;

        [StructuresField("BrickName6")]
        public string BrickName6;

        [StructuresField("MortarMinWidth6")]
        public double MortarMinWidth6;

        [StructuresField("SoldierWType2B")]
        public int SoldierWType2B;

        [StructuresField("SoldierDef7")]
        public int SoldierDef7;

        [StructuresField("DefValue7")]
        public double DefValue7;

        [StructuresField("BrickClass7")]
        public string BrickClass7;

        [StructuresField("BrickName7")]
        public string BrickName7;

        [StructuresField("MortarMinWidth7")]
        public double MortarMinWidth7;

        [StructuresField("SoldierWType3T")]
        public int SoldierWType3T;

        [StructuresField("SoldierDef8")]
        public int SoldierDef8;

        [StructuresField("DefValue8")]
        public double DefValue8;

        [StructuresField("BrickClass8")]
        public string BrickClass8;

        [StructuresField("BrickName8")]
        public string BrickName8;

        [StructuresField("MortarMinWidth8")]
        public double MortarMinWidth8;

        [StructuresField("SoldierWType3B")]
        public int SoldierWType3B;

        [StructuresField("SoldierDef9")]
        public int SoldierDef9;

        [StructuresField("DefValue9")]
        public double DefValue9;

        [StructuresField("BrickClass9")]
        public string BrickClass9;

        [StructuresField("BrickName9")]
        public string BrickName9;

        [StructuresField("MortarMinWidth9")]
        public double MortarMinWidth9;

        /// <summary>
        /// Nine int settings in three sets of three, UpDwDoor, UpDwWin and UpDwWinBot, each
        /// numbered 1 to 3.
        /// </summary>
        [StructuresField("UpDwDoor1")]
        public int UpDwDoor1;

        [StructuresField("UpDwDoor2")]
        public int UpDwDoor2;

        [StructuresField("UpDwDoor3")]
        public int UpDwDoor3;
        
        [StructuresField("UpDwWin1")]
        public int UpDwWin1;

        [StructuresField("UpDwWin2")]
        public int UpDwWin2;

        [StructuresField("UpDwWin3")]
        public int UpDwWin3;

        [StructuresField("UpDwWinBot1")]
        public int UpDwWinBot1;

        [StructuresField("UpDwWinBot2")]
        public int UpDwWinBot2;

        [StructuresField("UpDwWinBot3")]
        public int UpDwWinBot3;

        /// <summary>
        /// RotationAngle is a double and PatternOriginPoint an int.
        /// </summary>
        [StructuresField("RotationAngle")]
        public double RotationAngle;

        [StructuresField("PatternOriginPoint")]
        public int PatternOriginPoint;

        /// <summary>
        /// First reference point, stored as separate X, Y and Z doubles.
        /// </summary>
        [StructuresField("ReferencePointX")]
        public double ReferencePointX;

        [StructuresField("ReferencePointY")]
        public double ReferencePointY;

        [StructuresField("ReferencePointZ")]
        public double ReferencePointZ;

        /// <summary>
        /// Second reference point. Its keys end in 2 while the fields end in Second, and binding
        /// goes by the key.
        /// </summary>
        [StructuresField("ReferencePointX2")]
        public double ReferencePointXSecond;

        [StructuresField("ReferencePointY2")]
        public double ReferencePointYSecond;

        [StructuresField("ReferencePointZ2")]
        public double ReferencePointZSecond;
    }
}
