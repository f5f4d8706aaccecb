using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Model;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  /// <summary>
  /// Written for this build from PartHandler's calls: the dialog's settings (StructuresData) grouped by the kind of
  /// part they make, the user attributes to write and the picked beams with their cuts. Empty whole numbers (the
  /// host's int.MinValue) become 1 for start numbers and 0 otherwise; empty lengths stay as they are (PartHandler
  /// replaces a length of zero or less).
  /// </summary>
  public class Data
  {
    /// <summary>A picked beam with its cut planes, fittings and boolean parts.</summary>
    public class ScanBeam
    {
      public Beam beam;
      public ArrayList cuts = new ArrayList();
      public ArrayList fittings = new ArrayList();
      public List<BooleanPart> booleanParts = new List<BooleanPart>();

      public ScanBeam(Beam beam)
      {
        this.beam = beam;
        ModelObjectEnumerator booleans = beam.GetBooleans();
        while (booleans.MoveNext())
        {
          if (booleans.Current is CutPlane)
            cuts.Add(booleans.Current);
          else if (booleans.Current is Fitting)
            fittings.Add(booleans.Current);
          else if (booleans.Current is BooleanPart)
            booleanParts.Add((BooleanPart)booleans.Current);
        }
      }
    }

    /// <summary>The settings of one kind of part (chamfer: c*, narrowing: Nar*, notch: n*).</summary>
    public class PartSettings
    {
      public string name;
      public string classValue;
      public string profile;
      public string material;
      public string prefix;
      public int startNumber;
      public string prefixA;
      public int startNumberA;
      public string comment;
      public string filter;
      public double length;
      public int chamferDimensions;

      public PartSettings(string name, string classValue, string profile, string material, double length, string prefix,
        int startNumber, string prefixA, int startNumberA, string comment, string filter, int chamferDimensions)
      {
        this.name = name;
        this.classValue = classValue;
        this.profile = profile;
        this.material = material;
        this.length = length;
        this.prefix = prefix;
        this.startNumber = Whole(startNumber, 1);
        this.prefixA = prefixA;
        this.startNumberA = Whole(startNumberA, 1);
        this.comment = comment;
        this.filter = filter;
        this.chamferDimensions = Whole(chamferDimensions, 0);
      }
    }

    /// <summary>
    /// A user attribute written on the made parts: its name, type (0 text, 1 whole number, 2 number), value and the
    /// part types it goes on (0 all, 1 chamfer, 2 narrowing, 3 notch). No name: nothing is written.
    /// </summary>
    public class UDA
    {
      public string name;
      public int type;
      public string value;
      public int part;

      public UDA(string name, int type, string value, int part)
      {
        this.name = name;
        this.type = Whole(type, 0);
        this.value = value;
        this.part = Whole(part, 0);
      }

      public void WriteUDA(Beam beam, Constants.partTypes partType)
      {
        if (string.IsNullOrEmpty(name) || value == null) return;
        if (part != 0 && part != (int)partType + 1) return;
        int whole;
        double number;
        if (type == 1 && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
          beam.SetUserProperty(name, whole);
        else if (type == 2 && double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
          beam.SetUserProperty(name, number);
        else if (type != 1 && type != 2)
          beam.SetUserProperty(name, value);
      }
    }

    /// <summary>How a made part is joined to its beam: 2 weld, 1 into the beam's assembly, else as a sub-assembly.</summary>
    public static int addPartBy;

    public List<ScanBeam> inputParts = new List<ScanBeam>();

    public PartSettings chamfer;
    public PartSettings narrowing;
    public PartSettings notch;

    public UDA udaID;
    public UDA udaHeight;
    public UDA udaWidth;
    public UDA udaLength;
    public UDA uda1;
    public UDA uda2;
    public UDA uda3;
    public UDA uda4;
    public UDA uda5;
    public UDA uda6;
    public UDA uda7;
    public UDA uda8;
    public UDA uda9;
    public UDA uda10;
    public UDA uda11;
    public UDA uda12;
    public UDA uda13;
    public UDA uda14;
    public UDA uda15;

    public Data(StructuresData data, IEnumerable<Beam> beams)
    {
      foreach (Beam beam in beams)
        inputParts.Add(new ScanBeam(beam));
      addPartBy = Whole(data.partAdd, 0);
      chamfer = new PartSettings(data.cName, data.cClass, data.cProfile, data.cMaterial, data.chamferLength, data.cPrefix,
        data.cStartNumber, data.cAPrefix, data.cAStartNumber, data.cComment, data.cFilter, data.chamfDimens);
      narrowing = new PartSettings(data.narName, data.narClass, data.narProfile, data.narMaterial, data.narLength, data.narPrefix,
        data.narStartNum, data.narAPrefix, data.narAStartNum, data.narComment, data.narFilter, data.chamfDimens);
      notch = new PartSettings(data.nName, data.nClass, data.nProfile, data.nMaterial, data.notchLength, data.nPrefix,
        data.nStartNumber, data.nAPrefix, data.nAStartNumber, data.nComment, data.nFilter, data.chamfDimens);
      // The four measured attributes are written as text on every kind of part; their values are set by the scan.
      udaID = new UDA(data.idUDA, 0, null, 0);
      udaHeight = new UDA(data.heightUDA, 0, null, 0);
      udaWidth = new UDA(data.widthUDA, 0, null, 0);
      udaLength = new UDA(data.lengthUDA, 0, null, 0);
      uda1 = new UDA(data.UDA1Name, data.UDA1Type, data.UDA1Value, data.UDA1Part);
      uda2 = new UDA(data.UDA2Name, data.UDA2Type, data.UDA2Value, data.UDA2Part);
      uda3 = new UDA(data.UDA3Name, data.UDA3Type, data.UDA3Value, data.UDA3Part);
      uda4 = new UDA(data.UDA4Name, data.UDA4Type, data.UDA4Value, data.UDA4Part);
      uda5 = new UDA(data.UDA5Name, data.UDA5Type, data.UDA5Value, data.UDA5Part);
      uda6 = new UDA(data.UDA6Name, data.UDA6Type, data.UDA6Value, data.UDA6Part);
      uda7 = new UDA(data.UDA7Name, data.UDA7Type, data.UDA7Value, data.UDA7Part);
      uda8 = new UDA(data.UDA8Name, data.UDA8Type, data.UDA8Value, data.UDA8Part);
      uda9 = new UDA(data.UDA9Name, data.UDA9Type, data.UDA9Value, data.UDA9Part);
      uda10 = new UDA(data.UDA10Name, data.UDA10Type, data.UDA10Value, data.UDA10Part);
      uda11 = new UDA(data.UDA11Name, data.UDA11Type, data.UDA11Value, data.UDA11Part);
      uda12 = new UDA(data.UDA12Name, data.UDA12Type, data.UDA12Value, data.UDA12Part);
      uda13 = new UDA(data.UDA13Name, data.UDA13Type, data.UDA13Value, data.UDA13Part);
      uda14 = new UDA(data.UDA14Name, data.UDA14Type, data.UDA14Value, data.UDA14Part);
      uda15 = new UDA(data.UDA15Name, data.UDA15Type, data.UDA15Value, data.UDA15Part);
    }

    private static int Whole(int value, int empty)
    {
      return value == int.MinValue ? empty : value;
    }
  }
}
