namespace CS_Saw_Report_SOLROVEL {

    /// <summary>What a report picture is made for; each drawn item is tagged with the purposes it belongs to.</summary>
    public enum PictureContentPurposeType { PartView, SawCutDetail }

    /// <summary>The side of the part a picture looks at.</summary>
    public enum ViewScanType { Front, Top, Back, Bottom, Profile }

    /// <summary>The end of a part.</summary>
    public enum PartSideTypes { Start, End }

    /// <summary>Where an exported picture goes: pictures for the report file are temporary and deleted later.</summary>
    public enum PicturePlacingPartinenceType { REPORT_FILE, PROJECT_DIRECTORY }

    /// <summary>Which way the bevel inclination mark of a cut plane points.</summary>
    public enum BevelInclinationMarkType { Up, Down }

    /// <summary>How a saw-cut angle is shown.</summary>
    public enum SawCutRepresentationType { Angle, Bevel }

    /// <summary>Where a dimension line is placed.</summary>
    public enum DimlinePlacingType { Auto, Above, Below }

    /// <summary>What a dimension measures.</summary>
    public enum DimensionObjectType { Length, Angle }

    /// <summary>Where the dimension value stands.</summary>
    public enum DimensionValuePlacingType { OnDimensionLine, OverDimensionLine }

    /// <summary>Where the cut angles are drawn.</summary>
    public enum DimensionStyleType { AnglesInsidePart, AnglesOutsidePart }

    /// <summary>How the dimension line is drawn.</summary>
    public enum DimensionLineRepresentationType { OrientedLine, HorizontalLine }

    /// <summary>The kind of value Precision rounds.</summary>
    public enum PrecisionTypes { Lenght, Angle }

    /// <summary>One representation setting of a picture (held by GraphicInterpreter.RepresentationParameters).</summary>
    public class RepresentationParameter {
    }

    /// <summary>A notch at a part end; only valid notches are kept by EdgeDimension.</summary>
    public class Notch {
        public bool Validity;
    }
}
