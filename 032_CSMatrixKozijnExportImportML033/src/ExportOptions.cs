/*
 * Holds export and import settings as a plain mutable record: public fields for profile, part
 * specs, dimensions, offsets and labels, plus five properties over private fields. Nothing is
 * validated and there is no constructor, so unset numbers are 0, flags false, and strings and
 * specs keep their type's default.
 */
using CS_Matrix_Kozijn_Export_Import_ML033;

class ExportOptions
{
    public string ProfileName;
    public int ProfileCount;
    public bool IncludeHeaders;
    public PanelConfig.PartSpec OuterFrame;
    public string Title;
    public int Quantity;
    public PanelConfig.PartSpec Sill;
    public PanelConfig.PartSpec Head;
    public double Width;
    public double Height;
    public double Depth;
    public bool IsGlazed;
    public double OffsetX;
    public double OffsetY;
    public double OffsetZ;
    public PanelConfig.PartSpec Hinge;
    public PanelConfig.PartSpec Handle;
    public string Colour;
    public int Sequence;
    public PanelConfig.AssemblyMode Kind;
    public PanelConfig.PartSpec InnerFrame;
    private bool isExportEnabled;
    private bool isImportEnabled;
    public string Code;
    public string Description;
    public string Reference;
    public string Notes;
    public string Label;

    private bool isMirrored;
    private ExportResultForm.ResultStatus format;
    private bool isLocked;

    /// <summary>
    /// Each of these five properties only reads and writes its private backing field, with no
    /// checks or side effects.
    /// </summary>
    public bool IsExportEnabled
    {
        get
        {
            return isExportEnabled;
        }
        set
        {
            isExportEnabled = value;
        }
    }

    public bool IsImportEnabled
    {
        get
        {
            return isImportEnabled;
        }
        set
        {
            isImportEnabled = value;
        }
    }

    public bool IsMirrored
    {
        get
        {
            return isMirrored;
        }
        set
        {
            isMirrored = value;
        }
    }

    public ExportResultForm.ResultStatus Format
    {
        get
        {
            return format;
        }
        set
        {
            format = value;
        }
    }

    public bool IsLocked
    {
        get
        {
            return isLocked;
        }
        set
        {
            isLocked = value;
        }
    }

   
}
