/*
 * Holds one row of a part report for a Tekla model object: identifiers, names, levels, centre of
 * gravity, weight, sizes and volumes. A row is filled in one of two ways. LoadFromModel reads
 * report properties and propertyWriter values, then overrides some of them by object type. The XML
 * constructor reads an element's attributes, and WriteXml writes the same attributes back, so a
 * saved and reloaded row keeps its values plus any unrecognised attributes. CompareTo sorts by the
 * shared static PartSequencer.CurrentSortColumn, which must be set before rows are sorted.
 */
using System;
using System.Globalization;
using System.Xml;
using CS_Sequence_Tool;
using Tekla.Structures.Model;

/// <summary>
/// Rows have no fixed sort key: each comparison reads PartSequencer.CurrentSortColumn, so the same
/// list orders differently whenever that static value changes.
/// </summary>
internal class PartReportRow : IComparable<PartReportRow>
{
    /// <summary>
    /// Three states stored through the SortOrder property; the default constructor sets None.
    /// </summary>
    public enum SortOrder2
    {
        None,
        Current,
        Previous
    }

    /// <summary>
    /// Holds Height/1000 × Width/1000 × Length/1000 rounded to two decimals. It is recomputed each
    /// time one of those three setters runs, or it is the value last read from XML.
    /// </summary>
    private double? computedVolume;
    private double? height;
    private double? length;
    private double? volume;
    private double? width;
    private double? weight;
    private PartReportRow.SortOrder2 sortOrder;
    private string assemblyPosition;
    private string sequenceCode;
    /// <summary>
    /// Attributes the XML constructor did not recognise, kept so WriteXml can write them back after
    /// the known ones.
    /// </summary>
    private ExtraPropertyList extraProperties;
    private double? bottomLevel;
    private int? classNumber;
    private double? cogX;
    private double? cogY;
    private double? cogZ;
    private int? category;
    private int? modelId;
    private string material;
    private string name;
    private int? sequence;
    private ModelObject modelObject;
    private string profile;
    private double? topLevel;
    private string objectType;
    /// <summary>
    /// A plain int, unlike most numeric fields, so it has no missing state and defaults to 0.
    /// </summary>
    private int quantity;

    /// <summary>
    /// Sets every string to empty, every nullable to no value and Quantity to 0. The other two
    /// constructors run this first, so they start from a known state before filling fields.
    /// </summary>
    public PartReportRow()
    {
        this.ModelObject = (ModelObject) null;
        this.Sequence = new int?();
        this.ModelId = new int?();
        this.AssemblyPosition = string.Empty;
        this.ObjectType = string.Empty;
        this.Name = string.Empty;
        this.Profile = string.Empty;
        this.ClassNumber = new int?();
        this.BottomLevel = new double?();
        this.TopLevel = new double?();
        this.COGX = new double?();
        this.COGY = new double?();
        this.COGZ = new double?();
        this.Material = string.Empty;
        this.Category = new int?();
        this.Weight = new double?();
        this.SequenceCode = string.Empty;
        this.Quantity = 0;
        // The three size fields are assigned directly, not through their setters, so no volume
        // recompute runs here; ComputedVolume is cleared explicitly a few lines below.
        this.length = new double?();
        this.height = new double?();
        this.width = new double?();
        this.Volume = new double?();
        this.ComputedVolume = new double?();
        this.ExtraProperties = new ExtraPropertyList();
        this.SortOrder = PartReportRow.SortOrder2.None;
    }

    /// <summary>
    /// Runs the default constructor, then reads everything from the model. modelObject must not be
    /// null, because LoadFromModel calls Select on it and reads its Identifier.
    /// </summary>
    public PartReportRow(ModelObject modelObject, IModelPropertyWriter assembly)
        : this()
    {
        this.ModelObject = modelObject;
        this.LoadFromModel(assembly);
    }

    /// <summary>
    /// Reads the attributes of the element the reader is on, under the same ResourceStrings keys
    /// WriteXml writes. Order matters: Length, Height and Width each recompute ComputedVolume, so a
    /// ComputedVolume attribute that comes after them replaces that result, as it does in
    /// WriteXml's order.
    /// </summary>
    public PartReportRow(XmlReader reader)
        : this()
    {
        // MoveToNextAttribute returns false after the last attribute and then leaves the position
        // unchanged, so the loop ends with the reader on an attribute, not on the element.
        while (reader.MoveToNextAttribute())
        {
            // A value that fails to parse is dropped, and the field keeps its default. Example:
            // WriteXml writes a missing Sequence as an empty string; ReadContentAsInt throws on
            // it, the empty catch swallows it, and Sequence stays without a value.
            try
            {
                // Any name not matched below goes to ExtraProperties with its raw text, so unknown
                // attributes survive a load and save.
                string name = reader.Name;
                if (name == ResourceStrings.GetString(34691))
                    this.Sequence = new int?(reader.ReadContentAsInt());
                else if (name == ResourceStrings.GetString(34697))
                    this.ModelId = new int?(reader.ReadContentAsInt());
                else if (name == ResourceStrings.GetString(34698))
                    this.AssemblyPosition = reader.Value;
                else if (name == ResourceStrings.GetString(34716))
                    this.ObjectType = reader.Value;
                else if (name == ResourceStrings.GetString(34731))
                    this.Name = reader.Value;
                else if (name == ResourceStrings.GetString(34734))
                    this.Profile = reader.Value;
                else if (name == ResourceStrings.GetString(34742))
                    this.ClassNumber = new int?(reader.ReadContentAsInt());
                else if (name == ResourceStrings.GetString(34748))
                    this.BottomLevel = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(34763))
                    this.TopLevel = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33331))
                    this.COGX = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33337))
                    this.COGY = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33343))
                    this.COGZ = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(34773))
                    this.Material = reader.Value;
                else if (name == ResourceStrings.GetString(34780))
                    this.Category = new int?(reader.ReadContentAsInt());
                else if (name == ResourceStrings.GetString(34792))
                    this.Weight = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(34801))
                    this.Length = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33793))
                    this.Height = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33809))
                    this.Width = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33822))
                    this.Volume = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33838))
                    this.ComputedVolume = new double?(reader.ReadContentAsDouble());
                else if (name == ResourceStrings.GetString(33858))
                    this.SequenceCode = reader.Value;
                else if (name == ResourceStrings.GetString(33876))
                    this.Quantity = reader.ReadContentAsInt();
                else
                    this.ExtraProperties.Add(new ExtraPropertyList.Entry(reader.Name, reader.Value));
            }
            catch
            {
            }
        }
    }

    public PartReportRow.SortOrder2 SortOrder
    {
        get
        {
            return this.sortOrder;
        }
        set
        {
            this.sortOrder = value;
        }
    }

    public string AssemblyPosition
    {
        get
        {
            return this.assemblyPosition;
        }
        set
        {
            this.assemblyPosition = value;
        }
    }

    /// <summary>
    /// A present value is rounded to two decimals with Math.Round's default ties-to-even rounding,
    /// and a missing value stays missing. Example: 0.3684 is stored as 0.37.
    /// </summary>
    public double? ComputedVolume
    {
        get
        {
            return this.computedVolume;
        }
        set
        {
            double? nullable = value;
            this.computedVolume = !nullable.HasValue ? nullable : new double?(Math.Round(value.Value, 2));
        }
    }

    /// <summary>
    /// Setting Height, Width or Length recomputes ComputedVolume at once; it has a value only when
    /// all three do.
    /// </summary>
    public double? Height
    {
        get
        {
            return this.height;
        }
        set
        {
            this.height = value;
            this.UpdateComputedVolume();
        }
    }

    public double? Length
    {
        get
        {
            return this.length;
        }
        set
        {
            this.length = value;
            this.UpdateComputedVolume();
        }
    }

    public string SequenceCode
    {
        get
        {
            return this.sequenceCode;
        }
        set
        {
            this.sequenceCode = value;
        }
    }

    /// <summary>
    /// Rounded to two decimals like ComputedVolume, after LoadFromModel has divided the model value
    /// by 1,000,000,000.
    /// </summary>
    public double? Volume
    {
        get
        {
            return this.volume;
        }
        set
        {
            double? nullable = value;
            this.volume = !nullable.HasValue ? nullable : new double?(Math.Round(value.Value, 2));
        }
    }

    public double? Width
    {
        get
        {
            return this.width;
        }
        set
        {
            this.width = value;
            this.UpdateComputedVolume();
        }
    }

    public ExtraPropertyList ExtraProperties
    {
        get
        {
            return this.extraProperties;
        }
        set
        {
            this.extraProperties = value;
        }
    }

    /// <summary>
    /// This setter does no rounding. LoadFromModel rounds report-property levels to whole numbers
    /// itself, while the reference-object path stores parsed text × 1000 unrounded.
    /// </summary>
    public double? BottomLevel
    {
        get
        {
            return this.bottomLevel;
        }
        set
        {
            this.bottomLevel = value;
        }
    }

    public int? ClassNumber
    {
        get
        {
            return this.classNumber;
        }
        set
        {
            this.classNumber = value;
        }
    }

    /// <summary>
    /// Whole numbers when read as report properties in LoadFromModel, unrounded when parsed from a
    /// reference object's attributes.
    /// </summary>
    public double? COGX
    {
        get
        {
            return this.cogX;
        }
        set
        {
            this.cogX = value;
        }
    }

    public double? COGY
    {
        get
        {
            return this.cogY;
        }
        set
        {
            this.cogY = value;
        }
    }

    public double? COGZ
    {
        get
        {
            return this.cogZ;
        }
        set
        {
            this.cogZ = value;
        }
    }

    public int? Category
    {
        get
        {
            return this.category;
        }
        set
        {
            this.category = value;
        }
    }

    /// <summary>
    /// Filled from the object's Identifier.ID by LoadFromModel; the XML constructor reads it as an
    /// int attribute.
    /// </summary>
    public int? ModelId
    {
        get
        {
            return this.modelId;
        }
        set
        {
            this.modelId = value;
        }
    }

    public string Material
    {
        get
        {
            return this.material;
        }
        set
        {
            this.material = value;
        }
    }

    public string Name
    {
        get
        {
            return this.name;
        }
        set
        {
            this.name = value;
        }
    }

    public int? Sequence
    {
        get
        {
            return this.sequence;
        }
        set
        {
            this.sequence = value;
        }
    }

    /// <summary>
    /// Stays null for rows built from XML; LoadFromModel needs it set before it runs.
    /// </summary>
    public ModelObject ModelObject
    {
        get
        {
            return this.modelObject;
        }
        set
        {
            this.modelObject = value;
        }
    }

    public string Profile
    {
        get
        {
            return this.profile;
        }
        set
        {
            this.profile = value;
        }
    }

    public double? TopLevel
    {
        get
        {
            return this.topLevel;
        }
        set
        {
            this.topLevel = value;
        }
    }

    public string ObjectType
    {
        get
        {
            return this.objectType;
        }
        set
        {
            this.objectType = value;
        }
    }

    public int Quantity
    {
        get
        {
            return this.quantity;
        }
        set
        {
            this.quantity = value;
        }
    }

    /// <summary>
    /// Rounded to two decimals like Volume, so 12.3456 is stored as 12.35.
    /// </summary>
    public double? Weight
    {
        get
        {
            return this.weight;
        }
        set
        {
            double? nullable = value;
            this.weight = !nullable.HasValue ? nullable : new double?(Math.Round(value.Value, 2));
        }
    }

    /// <summary>
    /// The result's sign gives the order under the column in PartSequencer.CurrentSortColumn. A
    /// column not listed leaves 0, so every pair counts as equal. other must not be null, since
    /// every listed case reads its members.
    /// </summary>
    public int CompareTo(PartReportRow other)
    {
        int num = 0;
        switch (PartSequencer.CurrentSortColumn)
        {
            case PartSequencer.SortColumn.Sequence:
                // For the int columns, a missing value on either side counts as equal (0) instead
                // of sorting first or last; otherwise the plain difference is returned.
                if (this.Sequence.HasValue && other.Sequence.HasValue)
                    num = this.Sequence.Value - other.Sequence.Value;
                break;
            case PartSequencer.SortColumn.ModelId:
                if (this.ModelId.HasValue && other.ModelId.HasValue)
                    num = this.ModelId.Value - other.ModelId.Value;
                break;
            case PartSequencer.SortColumn.AssemblyPosition:
                // string.Compare is culture-sensitive and orders null before any string, which
                // matters for ReferenceModel rows, whose Profile and Material are null.
                num = string.Compare(this.AssemblyPosition, other.AssemblyPosition);
                break;
            case PartSequencer.SortColumn.ObjectType:
                num = string.Compare(this.ObjectType, other.ObjectType);
                break;
            case PartSequencer.SortColumn.Name:
                num = string.Compare(this.Name, other.Name);
                break;
            case PartSequencer.SortColumn.Profile:
                num = string.Compare(this.Profile, other.Profile);
                break;
            case PartSequencer.SortColumn.ClassNumber:
                if (this.ClassNumber.HasValue && other.ClassNumber.HasValue)
                    num = this.ClassNumber.Value - other.ClassNumber.Value;
                break;
            case PartSequencer.SortColumn.BottomLevel:
                // The nullable difference is null when either level is missing, and
                // Convert.ToInt32 of a null object gives 0. Otherwise the difference is rounded to
                // the nearest int, ties to even. So 100.3 against 100.0 gives 0 and counts as
                // equal, while 100.6 against 100.0 gives 1.
                num = Convert.ToInt32((object) (this.BottomLevel - other.BottomLevel));
                break;
            case PartSequencer.SortColumn.TopLevel:
                num = Convert.ToInt32((object) (this.TopLevel - other.TopLevel));
                break;
            case PartSequencer.SortColumn.COGX:
                num = Convert.ToInt32((object) (this.COGX - other.COGX));
                break;
            case PartSequencer.SortColumn.COGY:
                num = Convert.ToInt32((object) (this.COGY - other.COGY));
                break;
            case PartSequencer.SortColumn.COGZ:
                num = Convert.ToInt32((object) (this.COGZ - other.COGZ));
                break;
            case PartSequencer.SortColumn.Material:
                num = string.Compare(this.Material, other.Material);
                break;
            case PartSequencer.SortColumn.Category:
                if (this.Category.HasValue && other.Category.HasValue)
                    num = this.Category.Value - other.Category.Value;
                break;
            case PartSequencer.SortColumn.Weight:
                // CompareValues returns only -1, 0 or 1, so unlike the level and centre-of-gravity
                // columns, a 0.01 difference in weight still orders the rows.
                num = PartReportRow.CompareValues(this.Weight, other.Weight);
                break;
            case PartSequencer.SortColumn.Length:
                num = PartReportRow.CompareValues(this.Length, other.Length);
                break;
            case PartSequencer.SortColumn.Height:
                num = PartReportRow.CompareValues(this.Height, other.Height);
                break;
            case PartSequencer.SortColumn.Width:
                num = PartReportRow.CompareValues(this.Width, other.Width);
                break;
            case PartSequencer.SortColumn.Volume:
                num = PartReportRow.CompareValues(this.Volume, other.Volume);
                break;
            case PartSequencer.SortColumn.ComputedVolume:
                num = PartReportRow.CompareValues(this.ComputedVolume, other.ComputedVolume);
                break;
            case PartSequencer.SortColumn.SequenceCode:
                // Both codes must be integer text: int.Parse throws a FormatException otherwise,
                // including on the empty string the default constructor sets.
                num = int.Parse(this.SequenceCode) - int.Parse(other.SequenceCode);
                break;
            case PartSequencer.SortColumn.Quantity:
                num = this.Quantity - other.Quantity;
                break;
        }
        return num;
    }

    /// <summary>
    /// Returns the sign of first minus second, or 0 when either is missing. Example: 2.5 and 2.75
    /// give -0.25, so -1.
    /// </summary>
    private static int CompareValues(double? first, double? second)
    {
        if (!first.HasValue || !second.HasValue)
            return 0;
        double difference = first.Value - second.Value;
        if (difference < 0.0)
            return -1;
        return difference > 0.0 ? 1 : 0;
    }

    /// <summary>
    /// Returns the 22 displayed values in a fixed order. A nullable without a value boxes to null,
    /// so missing numbers appear as null entries, not 0.
    /// </summary>
    public object[] GetValues()
    {
        return new object[22]
        {
            (object) this.Sequence,
            (object) this.ModelId,
            (object) this.AssemblyPosition,
            (object) this.ObjectType,
            (object) this.Name,
            (object) this.Profile,
            (object) this.ClassNumber,
            (object) this.BottomLevel,
            (object) this.TopLevel,
            (object) this.COGX,
            (object) this.COGY,
            (object) this.COGZ,
            (object) this.Material,
            (object) this.Category,
            (object) this.Weight,
            (object) this.Length,
            (object) this.Height,
            (object) this.Width,
            (object) this.Volume,
            (object) this.ComputedVolume,
            (object) this.SequenceCode,
            (object) this.Quantity
        };
    }

    /// <summary>
    /// First reads values every object shares, from report properties and the propertyWriter. Then
    /// a branch chosen by exact runtime type fills ObjectType, Name, Profile and ClassNumber and
    /// may override earlier values. The check uses GetType equality, so a subclass matches none of
    /// the named types. ModelObject must be set.
    /// </summary>
    public void LoadFromModel(IModelPropertyWriter propertyWriter)
    {
        // Select runs before any read; its return value is not checked.
        this.ModelObject.Select();
        double number;
        string text;
        this.ModelId = new int?(this.ModelObject.Identifier.ID);
        // Sequence, Category, SequenceCode, Quantity and Weight come from the supplied
        // propertyWriter; the rest come from the object's own report properties.
        this.Sequence = new int?(propertyWriter.GetSequence(this.ModelObject));
        this.Category = new int?(propertyWriter.GetCategory(this.ModelObject));
        this.SequenceCode = propertyWriter.GetSequenceCode(this.ModelObject).ToString();
        this.Quantity = propertyWriter.GetQuantity(this.ModelObject);
        // number is reset to 0 before each GetReportProperty call, so a property the call does not
        // write reads as 0 instead of the previous property's value.
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33888), ref number);
        // Levels and centre of gravity are rounded to whole numbers here, while Volume and the
        // three sizes below keep two decimals.
        this.BottomLevel = new double?(Math.Round(number, 0));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33915), ref number);
        this.TopLevel = new double?(Math.Round(number, 0));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33331), ref number);
        this.COGX = new double?(Math.Round(number, 0));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33337), ref number);
        this.COGY = new double?(Math.Round(number, 0));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33343), ref number);
        this.COGZ = new double?(Math.Round(number, 0));
        text = string.Empty;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(34773), ref text);
        this.Material = text;
        text = string.Empty;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33937), ref text);
        this.AssemblyPosition = text;
        this.Weight = new double?(propertyWriter.GetWeight(this.ModelObject));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33951), ref number);
        // Example: a report value of 1,234,567,890 becomes 1.23456789 here and 1.23 after
        // rounding; the Volume setter rounds again, which changes nothing.
        number /= 1000000000.0;
        this.Volume = new double?(Math.Round(number, 2));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33956), ref number);
        // Setting Length, Height and Width in turn recomputes ComputedVolume three times. Only the
        // last recompute, after Width, uses all three values from this object.
        this.Length = new double?(Math.Round(number, 2));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33965), ref number);
        this.Height = new double?(Math.Round(number, 2));
        number = 0.0;
        this.ModelObject.GetReportProperty(ResourceStrings.GetString(33970), ref number);
        this.Width = new double?(Math.Round(number, 2));
        Type type = this.ModelObject.GetType();
        // For a ReferenceModelObject, almost every field is re-read through ModelHelper attributes
        // and replaces the report-property values read above; ObjectType is one fixed resource
        // string.
        if (type == typeof (ReferenceModelObject))
        {
            ModelHelper helper = new ModelHelper();
            this.AssemblyPosition = helper[AttributeTypes.AssemblyPosition].GetString(this.ModelObject);
            this.ObjectType = ResourceStrings.GetString(33976);
            this.Name = helper[AttributeTypes.Name].GetString(this.ModelObject);
            this.Profile = helper[AttributeTypes.Profile].GetString(this.ModelObject);
            // Class is tried as text first. If the text is empty or not an integer, GetInteger is
            // used, and a result of exactly 0 is retried through GetDouble.
            text = helper[AttributeTypes.Class].GetString(this.ModelObject);
            bool parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.ClassNumber = new int?(int.Parse(text));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.ClassNumber = new int?(helper[AttributeTypes.Class].GetInteger(this.ModelObject));
                // Only a present 0 triggers the retry; Convert.ToInt32 rounds the double to the
                // nearest integer, ties to even, and a failure keeps the 0.
                if (this.ClassNumber.GetValueOrDefault() == 0 && this.ClassNumber.HasValue)
                {
                    try
                    {
                        this.ClassNumber = new int?(Convert.ToInt32(helper[AttributeTypes.Class].GetDouble(this.ModelObject)));
                    }
                    catch
                    {
                    }
                }
            }
            // Levels have no integer or double fallback: empty or unparsable text keeps the
            // rounded report-property value. Parsed text is multiplied by 1000 and not rounded, so
            // "2.5" gives 2500.
            text = helper[AttributeTypes.TopLevel].GetString(this.ModelObject);
            if (text.Length > 0)
            {
                try
                {
                    this.TopLevel = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture) * 1000.0);
                }
                catch
                {
                }
            }
            text = helper[AttributeTypes.BottomLevel].GetString(this.ModelObject);
            if (text.Length > 0)
            {
                try
                {
                    this.BottomLevel = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture) * 1000.0);
                }
                catch
                {
                }
            }
            // Each numeric attribute from here on follows one pattern. First the text is parsed
            // with the invariant culture. If the text is empty or fails, GetInteger is taken as a
            // double. If pelnovel.Compare.NE does not report that result as differing from 0.0,
            // GetDouble is tried, and its failure keeps the integer result.
            text = helper[AttributeTypes.COGX].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.COGX = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.COGX = new double?(Convert.ToDouble(helper[AttributeTypes.COGX].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.COGX.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.COGX = new double?(helper[AttributeTypes.COGX].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            text = helper[AttributeTypes.COGY].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.COGY = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.COGY = new double?(Convert.ToDouble(helper[AttributeTypes.COGY].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.COGY.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.COGY = new double?(helper[AttributeTypes.COGY].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            text = helper[AttributeTypes.COGZ].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.COGZ = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.COGZ = new double?(Convert.ToDouble(helper[AttributeTypes.COGZ].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.COGZ.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.COGZ = new double?(helper[AttributeTypes.COGZ].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            // Material is taken as text with no numeric fallback, replacing the report-property
            // value.
            this.Material = helper[AttributeTypes.Matrial].GetString(this.ModelObject);
            text = helper[AttributeTypes.COGY].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.COGY = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.COGY = new double?(Convert.ToDouble(helper[AttributeTypes.COGY].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.COGY.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.COGY = new double?(helper[AttributeTypes.COGY].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            // This Weight replaces the propertyWriter weight and is not scaled, unlike Volume; the
            // setter still rounds it to two decimals.
            text = helper[AttributeTypes.Weight].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.Weight = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Weight = new double?(Convert.ToDouble(helper[AttributeTypes.Weight].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.Weight.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Weight = new double?(helper[AttributeTypes.Weight].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            // Volume is divided by 1,000,000,000 on each of the three paths, matching the
            // report-property read above, before the setter rounds it to two decimals.
            text = helper[AttributeTypes.Volume].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.Volume = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture) / 1000000000.0);
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Volume = new double?(Convert.ToDouble(helper[AttributeTypes.Volume].GetInteger(this.ModelObject)) / 1000000000.0);
                if (!pelnovel.Compare.NE(this.Volume.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Volume = new double?(helper[AttributeTypes.Volume].GetDouble(this.ModelObject) / 1000000000.0);
                    }
                    catch
                    {
                    }
                }
            }
            // Length, Height and Width each go through their setters, so ComputedVolume is
            // refreshed again; after Width, all three inputs come from these attributes.
            text = helper[AttributeTypes.Length].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.Length = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Length = new double?(Convert.ToDouble(helper[AttributeTypes.Length].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.Length.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Length = new double?(helper[AttributeTypes.Length].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            text = helper[AttributeTypes.Height].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.Height = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Height = new double?(Convert.ToDouble(helper[AttributeTypes.Height].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.Height.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Height = new double?(helper[AttributeTypes.Height].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
            text = helper[AttributeTypes.Width].GetString(this.ModelObject);
            parsed = false;
            if (text.Length > 0)
            {
                try
                {
                    this.Width = new double?(MainDialog.ParseDouble(text, CultureInfo.InvariantCulture));
                    parsed = true;
                }
                catch
                {
                    parsed = false;
                }
            }
            if (!parsed)
            {
                this.Width = new double?(Convert.ToDouble(helper[AttributeTypes.Width].GetInteger(this.ModelObject)));
                if (!pelnovel.Compare.NE(this.Width.GetValueOrDefault(), 0.0))
                {
                    try
                    {
                        this.Width = new double?(helper[AttributeTypes.Width].GetDouble(this.ModelObject));
                    }
                    catch
                    {
                    }
                }
            }
        }
        else if (type == typeof (ReferenceModel))
        {
            // A ReferenceModel row keeps only its filename as Name. Every measure, level and class
            // is cleared, and clearing the three sizes also leaves ComputedVolume without a value.
            // Profile and Material become null, not empty.
            ReferenceModel referenceModel = (ReferenceModel) this.ModelObject;
            this.ObjectType = ResourceStrings.GetString(33978);
            this.Name = referenceModel.Filename;
            this.Profile = (string) null;
            this.ClassNumber = new int?();
            this.BottomLevel = new double?();
            this.TopLevel = new double?();
            this.COGX = new double?();
            this.COGY = new double?();
            this.COGZ = new double?();
            this.Material = (string) null;
            this.Weight = new double?();
            this.Volume = new double?();
            this.Length = new double?();
            this.Height = new double?();
            this.Width = new double?();
        }
        else if (type == typeof (Reinforcement))
        {
            // The four reinforcement branches share one ObjectType string and differ in where
            // Profile comes from: empty here, Size for groups and single bars, LongitudinalSize
            // for meshes.
            Reinforcement reinforcement = this.ModelObject as Reinforcement;
            this.ObjectType = ResourceStrings.GetString(33980);
            this.Name = reinforcement.Name;
            this.Profile = string.Empty;
            this.ClassNumber = new int?(reinforcement.Class);
        }
        else if (type == typeof (RebarGroup))
        {
            RebarGroup rebarGroup = this.ModelObject as RebarGroup;
            this.ObjectType = ResourceStrings.GetString(33980);
            this.Name = rebarGroup.Name;
            this.Profile = rebarGroup.Size;
            this.ClassNumber = new int?(rebarGroup.Class);
        }
        else if (type == typeof (RebarMesh))
        {
            RebarMesh rebarMesh = this.ModelObject as RebarMesh;
            this.ObjectType = ResourceStrings.GetString(33980);
            this.Name = rebarMesh.Name;
            this.Profile = rebarMesh.LongitudinalSize;
            this.ClassNumber = new int?(rebarMesh.Class);
        }
        else if (type == typeof (SingleRebar))
        {
            SingleRebar singleRebar = this.ModelObject as SingleRebar;
            this.ObjectType = ResourceStrings.GetString(33980);
            this.Name = singleRebar.Name;
            this.Profile = singleRebar.Size;
            this.ClassNumber = new int?(singleRebar.Class);
        }
        else if (type == typeof (PourObject))
        {
            // A pour object gets an empty Name and Profile; only its Class is taken.
            PourObject pourObject = (PourObject) this.ModelObject;
            this.ObjectType = ResourceStrings.GetString(33982);
            this.Name = string.Empty;
            this.Profile = string.Empty;
            this.ClassNumber = new int?(pourObject.Class);
        }
        else if (type != typeof (Tekla.Structures.Model.Assembly))
        {
            // Any type not matched above that is not an Assembly is handled as a Part. Its Class
            // text must be an integer, since int.Parse throws otherwise.
            Part part = this.ModelObject as Part;
            this.ObjectType = ResourceStrings.GetString(33984);
            this.Name = part.Name;
            this.Profile = part.Profile.ProfileString;
            this.ClassNumber = new int?(int.Parse(part.Class));
        }
        else
        {
            // For an assembly, values read as empty or exactly 0 are filled from the main part.
            // Profile and Class also come from the main part, while Name stays the assembly's.
            // When the main part is missing or is itself an Assembly, nothing here runs, and
            // ObjectType, Name, Profile and ClassNumber keep what they held before the call.
            Tekla.Structures.Model.Assembly assembly = (Tekla.Structures.Model.Assembly) this.ModelObject;
            ModelObject mainPart = assembly.GetMainPart();
            if (mainPart != null && mainPart.GetType() != typeof (Tekla.Structures.Model.Assembly))
            {
                // AssemblyPosition was already set from the assembly's own report property; only
                // an empty result is replaced with the main part's.
                if (this.AssemblyPosition == string.Empty)
                {
                    text = string.Empty;
                    mainPart.GetReportProperty(ResourceStrings.GetString(33937), ref text);
                    this.AssemblyPosition = text;
                }
                // The GetValueOrDefault/HasValue pair is true only for a present value of exactly
                // 0.0, so a missing level is not refilled.
                if (this.BottomLevel.GetValueOrDefault() == 0.0 && this.BottomLevel.HasValue)
                {
                    number = 0.0;
                    mainPart.GetReportProperty(ResourceStrings.GetString(33888), ref number);
                    this.BottomLevel = new double?(Math.Round(number, 0));
                }
                if (this.TopLevel.GetValueOrDefault() == 0.0 && this.TopLevel.HasValue)
                {
                    number = 0.0;
                    mainPart.GetReportProperty(ResourceStrings.GetString(33915), ref number);
                    this.TopLevel = new double?(Math.Round(number, 0));
                }
                if (this.Material == string.Empty)
                {
                    text = string.Empty;
                    mainPart.GetReportProperty(ResourceStrings.GetString(34773), ref text);
                    this.Material = text;
                }
                // The cast expects the main part to be a Part; any other non-Assembly type throws
                // InvalidCastException here.
                Part part = (Part) mainPart;
                this.ObjectType = ResourceStrings.GetString(33986);
                this.Name = assembly.Name;
                this.Profile = part.Profile.ProfileString;
                this.ClassNumber = new int?(int.Parse(part.Class));
            }
        }
    }

    /// <summary>
    /// Scales each size by 1/1000 and multiplies. Nullable arithmetic gives no value if any of the
    /// three is missing. Example: Height 200, Width 300 and Length 6000 give 0.2 × 0.3 × 6 = 0.36,
    /// stored through the rounding setter.
    /// </summary>
    private void UpdateComputedVolume()
    {
        this.ComputedVolume = this.Height / 1000.0 * (this.Width / 1000.0) * (this.Length / 1000.0);
    }

    /// <summary>
    /// The invariant culture keeps '.' as the decimal separator, which ReadContentAsDouble in the
    /// XML constructor expects. A missing value becomes an empty string, which that constructor's
    /// catch turns back into no value.
    /// </summary>
    private static string FormatNumber(double? value)
    {
        return value.HasValue ? value.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
    }

    /// <summary>
    /// Writes one element with an attribute per field, under the same keys the XML constructor
    /// reads, then the extra properties, so a written row loads back with the same values. Nullable
    /// ints use Nullable.ToString, which gives an empty string when there is no value.
    /// </summary>
    public void WriteXml(XmlWriter xmlWriter)
    {
        xmlWriter.WriteStartElement(ResourceStrings.GetString(33988));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34691), this.Sequence.ToString());
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34697), this.ModelId.ToString());
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34698), this.AssemblyPosition);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34716), this.ObjectType);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34731), this.Name);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34734), this.Profile);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34742), this.ClassNumber.ToString());
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34748), PartReportRow.FormatNumber(this.BottomLevel));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34763), PartReportRow.FormatNumber(this.TopLevel));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33331), PartReportRow.FormatNumber(this.COGX));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33337), PartReportRow.FormatNumber(this.COGY));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33343), PartReportRow.FormatNumber(this.COGZ));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34773), this.Material);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34780), this.Category.ToString());
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34792), PartReportRow.FormatNumber(this.Weight));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(34801), PartReportRow.FormatNumber(this.Length));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33793), PartReportRow.FormatNumber(this.Height));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33809), PartReportRow.FormatNumber(this.Width));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33822), PartReportRow.FormatNumber(this.Volume));
        // ComputedVolume is written after Length, Height and Width, so on reload its stored value
        // replaces the one recomputed from those three.
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33838), PartReportRow.FormatNumber(this.ComputedVolume));
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33858), this.SequenceCode);
        xmlWriter.WriteAttributeString(ResourceStrings.GetString(33876), this.Quantity.ToString());
        // Extra entries come last, with the names and raw values they were read with.
        foreach (ExtraPropertyList.Entry entry in this.ExtraProperties.Entries)
            xmlWriter.WriteAttributeString(entry.Name, entry.Value);
        // WriteFullEndElement always writes a separate end tag, not a self-closing one; the
        // whitespace that follows is written outside the element.
        xmlWriter.WriteFullEndElement();
        xmlWriter.WriteWhitespace(ResourceStrings.GetString(34598));
    }
}
