using Tekla.Structures.Plugins;

namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// The plugin's data: one field per attribute the dialog stores (attribute name = field name), written
    /// from the fields FrameGenerator reads. Texts: the semicolon lists of cell flags (ActiveBlocks, 24 entries),
    /// inner-joint flags (FourSegmentActive, 4) and enabled sizes (SizeEnabled, 4), the part templates (1-10 for
    /// members, P1-P9 for the panels) and the assembly texts; distances and offsets are doubles; the rest are
    /// whole numbers (options and list indexes).
    /// </summary>
    public class StructuresData
    {
        [StructuresField("AssPosition1")]
        public int AssPosition1;
        [StructuresField("AssPosition2")]
        public double AssPosition2;
        [StructuresField("AssPrefix")]
        public string AssPrefix;
        [StructuresField("AssStartNumber")]
        public int AssStartNumber;
        [StructuresField("AssDescription")]
        public string AssDescription;
        [StructuresField("AssNameText")]
        public string AssNameText;
        [StructuresField("AssNameType")]
        public int AssNameType;
        [StructuresField("SizeEnabled")]
        public string SizeEnabled;
        [StructuresField("ColAllWidth")]
        public double ColAllWidth;
        [StructuresField("ColOneTwoWidth")]
        public double ColOneTwoWidth;
        [StructuresField("ColOneWidth")]
        public double ColOneWidth;
        [StructuresField("RowAllHeight")]
        public double RowAllHeight;
        [StructuresField("RowOneHeight")]
        public double RowOneHeight;
        [StructuresField("RowOneTwoHeight")]
        public double RowOneTwoHeight;
        [StructuresField("CreateSide")]
        public int CreateSide;
        [StructuresField("P1Side")]
        public int P1Side;
        [StructuresField("P1EntityType")]
        public int P1EntityType;
        [StructuresField("P1HorizontalHinge1")]
        public int P1HorizontalHinge1;
        [StructuresField("P1HorizontalHinge2")]
        public int P1HorizontalHinge2;
        [StructuresField("P1VerticalHinge1")]
        public int P1VerticalHinge1;
        [StructuresField("P1VerticalHinge2")]
        public int P1VerticalHinge2;
        [StructuresField("P1VerticalHinge3")]
        public int P1VerticalHinge3;
        [StructuresField("P1Slide1")]
        public int P1Slide1;
        [StructuresField("P1Slide2")]
        public int P1Slide2;
        [StructuresField("ProfileType1")]
        public int ProfileType1;
        [StructuresField("P2Side")]
        public int P2Side;
        [StructuresField("P2EntityType")]
        public int P2EntityType;
        [StructuresField("P2HorizontalHinge1")]
        public int P2HorizontalHinge1;
        [StructuresField("P2HorizontalHinge2")]
        public int P2HorizontalHinge2;
        [StructuresField("P2VerticalHinge1")]
        public int P2VerticalHinge1;
        [StructuresField("P2VerticalHinge2")]
        public int P2VerticalHinge2;
        [StructuresField("P2VerticalHinge3")]
        public int P2VerticalHinge3;
        [StructuresField("P2Slide1")]
        public int P2Slide1;
        [StructuresField("P2Slide2")]
        public int P2Slide2;
        [StructuresField("ProfileType2")]
        public int ProfileType2;
        [StructuresField("P3Side")]
        public int P3Side;
        [StructuresField("P3EntityType")]
        public int P3EntityType;
        [StructuresField("P3HorizontalHinge1")]
        public int P3HorizontalHinge1;
        [StructuresField("P3HorizontalHinge2")]
        public int P3HorizontalHinge2;
        [StructuresField("P3VerticalHinge1")]
        public int P3VerticalHinge1;
        [StructuresField("P3VerticalHinge2")]
        public int P3VerticalHinge2;
        [StructuresField("P3VerticalHinge3")]
        public int P3VerticalHinge3;
        [StructuresField("P3Slide1")]
        public int P3Slide1;
        [StructuresField("P3Slide2")]
        public int P3Slide2;
        [StructuresField("ProfileType3")]
        public int ProfileType3;
        [StructuresField("P4Side")]
        public int P4Side;
        [StructuresField("P4EntityType")]
        public int P4EntityType;
        [StructuresField("P4HorizontalHinge1")]
        public int P4HorizontalHinge1;
        [StructuresField("P4HorizontalHinge2")]
        public int P4HorizontalHinge2;
        [StructuresField("P4VerticalHinge1")]
        public int P4VerticalHinge1;
        [StructuresField("P4VerticalHinge2")]
        public int P4VerticalHinge2;
        [StructuresField("P4VerticalHinge3")]
        public int P4VerticalHinge3;
        [StructuresField("P4Slide1")]
        public int P4Slide1;
        [StructuresField("P4Slide2")]
        public int P4Slide2;
        [StructuresField("ProfileType4")]
        public int ProfileType4;
        [StructuresField("P5Side")]
        public int P5Side;
        [StructuresField("P5EntityType")]
        public int P5EntityType;
        [StructuresField("P5HorizontalHinge1")]
        public int P5HorizontalHinge1;
        [StructuresField("P5HorizontalHinge2")]
        public int P5HorizontalHinge2;
        [StructuresField("P5VerticalHinge1")]
        public int P5VerticalHinge1;
        [StructuresField("P5VerticalHinge2")]
        public int P5VerticalHinge2;
        [StructuresField("P5VerticalHinge3")]
        public int P5VerticalHinge3;
        [StructuresField("P5Slide1")]
        public int P5Slide1;
        [StructuresField("P5Slide2")]
        public int P5Slide2;
        [StructuresField("ProfileType5")]
        public int ProfileType5;
        [StructuresField("P6Side")]
        public int P6Side;
        [StructuresField("P6EntityType")]
        public int P6EntityType;
        [StructuresField("P6HorizontalHinge1")]
        public int P6HorizontalHinge1;
        [StructuresField("P6HorizontalHinge2")]
        public int P6HorizontalHinge2;
        [StructuresField("P6VerticalHinge1")]
        public int P6VerticalHinge1;
        [StructuresField("P6VerticalHinge2")]
        public int P6VerticalHinge2;
        [StructuresField("P6VerticalHinge3")]
        public int P6VerticalHinge3;
        [StructuresField("P6Slide1")]
        public int P6Slide1;
        [StructuresField("P6Slide2")]
        public int P6Slide2;
        [StructuresField("ProfileType6")]
        public int ProfileType6;
        [StructuresField("P7Side")]
        public int P7Side;
        [StructuresField("P7EntityType")]
        public int P7EntityType;
        [StructuresField("P7HorizontalHinge1")]
        public int P7HorizontalHinge1;
        [StructuresField("P7HorizontalHinge2")]
        public int P7HorizontalHinge2;
        [StructuresField("P7VerticalHinge1")]
        public int P7VerticalHinge1;
        [StructuresField("P7VerticalHinge2")]
        public int P7VerticalHinge2;
        [StructuresField("P7VerticalHinge3")]
        public int P7VerticalHinge3;
        [StructuresField("P7Slide1")]
        public int P7Slide1;
        [StructuresField("P7Slide2")]
        public int P7Slide2;
        [StructuresField("ProfileType7")]
        public int ProfileType7;
        [StructuresField("P8Side")]
        public int P8Side;
        [StructuresField("P8EntityType")]
        public int P8EntityType;
        [StructuresField("P8HorizontalHinge1")]
        public int P8HorizontalHinge1;
        [StructuresField("P8HorizontalHinge2")]
        public int P8HorizontalHinge2;
        [StructuresField("P8VerticalHinge1")]
        public int P8VerticalHinge1;
        [StructuresField("P8VerticalHinge2")]
        public int P8VerticalHinge2;
        [StructuresField("P8VerticalHinge3")]
        public int P8VerticalHinge3;
        [StructuresField("P8Slide1")]
        public int P8Slide1;
        [StructuresField("P8Slide2")]
        public int P8Slide2;
        [StructuresField("ProfileType8")]
        public int ProfileType8;
        [StructuresField("P9Side")]
        public int P9Side;
        [StructuresField("P9EntityType")]
        public int P9EntityType;
        [StructuresField("P9HorizontalHinge1")]
        public int P9HorizontalHinge1;
        [StructuresField("P9HorizontalHinge2")]
        public int P9HorizontalHinge2;
        [StructuresField("P9VerticalHinge1")]
        public int P9VerticalHinge1;
        [StructuresField("P9VerticalHinge2")]
        public int P9VerticalHinge2;
        [StructuresField("P9VerticalHinge3")]
        public int P9VerticalHinge3;
        [StructuresField("P9Slide1")]
        public int P9Slide1;
        [StructuresField("P9Slide2")]
        public int P9Slide2;
        [StructuresField("ProfileType9")]
        public int ProfileType9;
        [StructuresField("InputType")]
        public int InputType;
        [StructuresField("OffsetLeft")]
        public double OffsetLeft;
        [StructuresField("OffsetRight")]
        public double OffsetRight;
        [StructuresField("OffsetTop")]
        public double OffsetTop;
        [StructuresField("OffsetBottom")]
        public double OffsetBottom;
        [StructuresField("IncludeSide")]
        public int IncludeSide;
        [StructuresField("Class1")]
        public string Class1;
        [StructuresField("Comment1")]
        public string Comment1;
        [StructuresField("Material1")]
        public string Material1;
        [StructuresField("Name1")]
        public string Name1;
        [StructuresField("Prefix1")]
        public string Prefix1;
        [StructuresField("Profile1")]
        public string Profile1;
        [StructuresField("StartNumber1")]
        public int StartNumber1;
        [StructuresField("Rotation1")]
        public int Rotation1;
        [StructuresField("Class2")]
        public string Class2;
        [StructuresField("Comment2")]
        public string Comment2;
        [StructuresField("Material2")]
        public string Material2;
        [StructuresField("Name2")]
        public string Name2;
        [StructuresField("Prefix2")]
        public string Prefix2;
        [StructuresField("Profile2")]
        public string Profile2;
        [StructuresField("StartNumber2")]
        public int StartNumber2;
        [StructuresField("Rotation2")]
        public int Rotation2;
        [StructuresField("Class3")]
        public string Class3;
        [StructuresField("Comment3")]
        public string Comment3;
        [StructuresField("Material3")]
        public string Material3;
        [StructuresField("Name3")]
        public string Name3;
        [StructuresField("Prefix3")]
        public string Prefix3;
        [StructuresField("Profile3")]
        public string Profile3;
        [StructuresField("StartNumber3")]
        public int StartNumber3;
        [StructuresField("Rotation3")]
        public int Rotation3;
        [StructuresField("Class4")]
        public string Class4;
        [StructuresField("Comment4")]
        public string Comment4;
        [StructuresField("Material4")]
        public string Material4;
        [StructuresField("Name4")]
        public string Name4;
        [StructuresField("Prefix4")]
        public string Prefix4;
        [StructuresField("Profile4")]
        public string Profile4;
        [StructuresField("StartNumber4")]
        public int StartNumber4;
        [StructuresField("Rotation4")]
        public int Rotation4;
        [StructuresField("Class5")]
        public string Class5;
        [StructuresField("Comment5")]
        public string Comment5;
        [StructuresField("Material5")]
        public string Material5;
        [StructuresField("Name5")]
        public string Name5;
        [StructuresField("Prefix5")]
        public string Prefix5;
        [StructuresField("Profile5")]
        public string Profile5;
        [StructuresField("StartNumber5")]
        public int StartNumber5;
        [StructuresField("Rotation5")]
        public int Rotation5;
        [StructuresField("Class6")]
        public string Class6;
        [StructuresField("Comment6")]
        public string Comment6;
        [StructuresField("Material6")]
        public string Material6;
        [StructuresField("Name6")]
        public string Name6;
        [StructuresField("Prefix6")]
        public string Prefix6;
        [StructuresField("Profile6")]
        public string Profile6;
        [StructuresField("StartNumber6")]
        public int StartNumber6;
        [StructuresField("Rotation6")]
        public int Rotation6;
        [StructuresField("Class7")]
        public string Class7;
        [StructuresField("Comment7")]
        public string Comment7;
        [StructuresField("Material7")]
        public string Material7;
        [StructuresField("Name7")]
        public string Name7;
        [StructuresField("Prefix7")]
        public string Prefix7;
        [StructuresField("Profile7")]
        public string Profile7;
        [StructuresField("StartNumber7")]
        public int StartNumber7;
        [StructuresField("Rotation7")]
        public int Rotation7;
        [StructuresField("Class8")]
        public string Class8;
        [StructuresField("Comment8")]
        public string Comment8;
        [StructuresField("Material8")]
        public string Material8;
        [StructuresField("Name8")]
        public string Name8;
        [StructuresField("Prefix8")]
        public string Prefix8;
        [StructuresField("Profile8")]
        public string Profile8;
        [StructuresField("StartNumber8")]
        public int StartNumber8;
        [StructuresField("Rotation8")]
        public int Rotation8;
        [StructuresField("Class9")]
        public string Class9;
        [StructuresField("Comment9")]
        public string Comment9;
        [StructuresField("Material9")]
        public string Material9;
        [StructuresField("Name9")]
        public string Name9;
        [StructuresField("Prefix9")]
        public string Prefix9;
        [StructuresField("Profile9")]
        public string Profile9;
        [StructuresField("StartNumber9")]
        public int StartNumber9;
        [StructuresField("Rotation9")]
        public int Rotation9;
        [StructuresField("Class10")]
        public string Class10;
        [StructuresField("Comment10")]
        public string Comment10;
        [StructuresField("Material10")]
        public string Material10;
        [StructuresField("Name10")]
        public string Name10;
        [StructuresField("Prefix10")]
        public string Prefix10;
        [StructuresField("Profile10")]
        public string Profile10;
        [StructuresField("StartNumber10")]
        public int StartNumber10;
        [StructuresField("Rotation10")]
        public int Rotation10;
        [StructuresField("ClassP1")]
        public string ClassP1;
        [StructuresField("CommentP1")]
        public string CommentP1;
        [StructuresField("MaterialP1")]
        public string MaterialP1;
        [StructuresField("NameP1")]
        public string NameP1;
        [StructuresField("PrefixP1")]
        public string PrefixP1;
        [StructuresField("ProfileP1")]
        public string ProfileP1;
        [StructuresField("StartNumberP1")]
        public int StartNumberP1;
        [StructuresField("ClassP2")]
        public string ClassP2;
        [StructuresField("CommentP2")]
        public string CommentP2;
        [StructuresField("MaterialP2")]
        public string MaterialP2;
        [StructuresField("NameP2")]
        public string NameP2;
        [StructuresField("PrefixP2")]
        public string PrefixP2;
        [StructuresField("ProfileP2")]
        public string ProfileP2;
        [StructuresField("StartNumberP2")]
        public int StartNumberP2;
        [StructuresField("ClassP3")]
        public string ClassP3;
        [StructuresField("CommentP3")]
        public string CommentP3;
        [StructuresField("MaterialP3")]
        public string MaterialP3;
        [StructuresField("NameP3")]
        public string NameP3;
        [StructuresField("PrefixP3")]
        public string PrefixP3;
        [StructuresField("ProfileP3")]
        public string ProfileP3;
        [StructuresField("StartNumberP3")]
        public int StartNumberP3;
        [StructuresField("ClassP4")]
        public string ClassP4;
        [StructuresField("CommentP4")]
        public string CommentP4;
        [StructuresField("MaterialP4")]
        public string MaterialP4;
        [StructuresField("NameP4")]
        public string NameP4;
        [StructuresField("PrefixP4")]
        public string PrefixP4;
        [StructuresField("ProfileP4")]
        public string ProfileP4;
        [StructuresField("StartNumberP4")]
        public int StartNumberP4;
        [StructuresField("ClassP5")]
        public string ClassP5;
        [StructuresField("CommentP5")]
        public string CommentP5;
        [StructuresField("MaterialP5")]
        public string MaterialP5;
        [StructuresField("NameP5")]
        public string NameP5;
        [StructuresField("PrefixP5")]
        public string PrefixP5;
        [StructuresField("ProfileP5")]
        public string ProfileP5;
        [StructuresField("StartNumberP5")]
        public int StartNumberP5;
        [StructuresField("ClassP6")]
        public string ClassP6;
        [StructuresField("CommentP6")]
        public string CommentP6;
        [StructuresField("MaterialP6")]
        public string MaterialP6;
        [StructuresField("NameP6")]
        public string NameP6;
        [StructuresField("PrefixP6")]
        public string PrefixP6;
        [StructuresField("ProfileP6")]
        public string ProfileP6;
        [StructuresField("StartNumberP6")]
        public int StartNumberP6;
        [StructuresField("ClassP7")]
        public string ClassP7;
        [StructuresField("CommentP7")]
        public string CommentP7;
        [StructuresField("MaterialP7")]
        public string MaterialP7;
        [StructuresField("NameP7")]
        public string NameP7;
        [StructuresField("PrefixP7")]
        public string PrefixP7;
        [StructuresField("ProfileP7")]
        public string ProfileP7;
        [StructuresField("StartNumberP7")]
        public int StartNumberP7;
        [StructuresField("ClassP8")]
        public string ClassP8;
        [StructuresField("CommentP8")]
        public string CommentP8;
        [StructuresField("MaterialP8")]
        public string MaterialP8;
        [StructuresField("NameP8")]
        public string NameP8;
        [StructuresField("PrefixP8")]
        public string PrefixP8;
        [StructuresField("ProfileP8")]
        public string ProfileP8;
        [StructuresField("StartNumberP8")]
        public int StartNumberP8;
        [StructuresField("ClassP9")]
        public string ClassP9;
        [StructuresField("CommentP9")]
        public string CommentP9;
        [StructuresField("MaterialP9")]
        public string MaterialP9;
        [StructuresField("NameP9")]
        public string NameP9;
        [StructuresField("PrefixP9")]
        public string PrefixP9;
        [StructuresField("ProfileP9")]
        public string ProfileP9;
        [StructuresField("StartNumberP9")]
        public int StartNumberP9;
        [StructuresField("ActiveBlocks")]
        public string ActiveBlocks;
        [StructuresField("FourSegmentActive")]
        public string FourSegmentActive;
        [StructuresField("Member1Profile")]
        public int Member1Profile;
        [StructuresField("Member2Profile")]
        public int Member2Profile;
        [StructuresField("Member3Profile")]
        public int Member3Profile;
        [StructuresField("Member4Profile")]
        public int Member4Profile;
        [StructuresField("FourSegments3")]
        public int FourSegments3;
        [StructuresField("Member5Profile")]
        public int Member5Profile;
        [StructuresField("Member6Profile")]
        public int Member6Profile;
        [StructuresField("FourSegments4")]
        public int FourSegments4;
        [StructuresField("Member7Profile")]
        public int Member7Profile;
        [StructuresField("FourSegments1")]
        public int FourSegments1;
        [StructuresField("Member8Profile")]
        public int Member8Profile;
        [StructuresField("Member9Profile")]
        public int Member9Profile;
        [StructuresField("FourSegments2")]
        public int FourSegments2;
        [StructuresField("Member10Profile")]
        public int Member10Profile;
        [StructuresField("Member11Profile")]
        public int Member11Profile;
        [StructuresField("Member12Profile")]
        public int Member12Profile;
        [StructuresField("Member13Profile")]
        public int Member13Profile;
        [StructuresField("Member14Profile")]
        public int Member14Profile;
        [StructuresField("Member15Profile")]
        public int Member15Profile;
        [StructuresField("Member16Profile")]
        public int Member16Profile;
        [StructuresField("Member17Profile")]
        public int Member17Profile;
        [StructuresField("Member18Profile")]
        public int Member18Profile;
        [StructuresField("Member19Profile")]
        public int Member19Profile;
        [StructuresField("Member20Profile")]
        public int Member20Profile;
        [StructuresField("Member21Profile")]
        public int Member21Profile;
        [StructuresField("Member22Profile")]
        public int Member22Profile;
        [StructuresField("Member23Profile")]
        public int Member23Profile;
        [StructuresField("Member24Profile")]
        public int Member24Profile;
    }
}
