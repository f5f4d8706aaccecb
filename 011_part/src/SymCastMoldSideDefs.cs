using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using TSM = Tekla.Structures.Model;

/// <summary>
/// The settings of MoldSymbolDefiner, one instance per process. They live in one file in the model folder,
/// FileName ("SymCastMoldSideDefs.ini"), a "Name=value" line each (numbers in invariant culture, switches True/False).
/// The file's place is not in the code: one file in the model folder is the judgement made for this build.
/// </summary>
internal sealed class SymCastMoldSideDefs
{
    public const string FileName = "SymCastMoldSideDefs.ini";

    private static SymCastMoldSideDefs instance;

    private SymCastMoldSideDefs()
    {
        ProgramName = "SymCastMoldSide";
        NameOfTopView = "TOP";
        BorderDistanceOnCastSide = 20.0;
        BorderDistanceOnMoldSide = 20.0;
        SymbolOfCastside = "xsteel@0";
        SymbolOfCastsideHeight = 10.0;
        SymbolOfMoldside = "xsteel@1";
        SymbolOfMoldsideHeight = 10.0;
        DrawSymbolOnCastside = true;
        DrawSymbolOnMoldside = true;
        DrawMoldSideSymbolAroundElement = false;
        MoldSideSymbolAroundElement = "xsteel@1";
    }

    public static SymCastMoldSideDefs GetInstance()
    {
        if (instance == null)
        {
            instance = new SymCastMoldSideDefs();
        }
        return instance;
    }

    /// <summary>The value of the tag user property on the symbols drawn.</summary>
    public string ProgramName { get; set; }
    /// <summary>The name of the views the symbols go in.</summary>
    public string NameOfTopView { get; set; }
    public double BorderDistanceOnCastSide { get; set; }
    public double BorderDistanceOnMoldSide { get; set; }
    /// <summary>"symbol file@symbol number".</summary>
    public string SymbolOfCastside { get; set; }
    public double SymbolOfCastsideHeight { get; set; }
    /// <summary>"symbol file@symbol number".</summary>
    public string SymbolOfMoldside { get; set; }
    public double SymbolOfMoldsideHeight { get; set; }
    public bool DrawSymbolOnCastside { get; set; }
    public bool DrawSymbolOnMoldside { get; set; }
    public bool DrawMoldSideSymbolAroundElement { get; set; }
    /// <summary>"symbol file@symbol number" of the symbols around the element.</summary>
    public string MoldSideSymbolAroundElement { get; set; }

    /// <summary>The settings file of the open model.</summary>
    public static string GetFilePath()
    {
        return Path.Combine(new TSM.Model().GetInfo().ModelPath, FileName);
    }

    /// <summary>Reads the values the file holds; no file, an unknown name or a value that does not read keeps the current value.</summary>
    public void ReadFromFile()
    {
        string path = GetFilePath();
        if (!File.Exists(path))
        {
            return;
        }
        foreach (string line in File.ReadAllLines(path))
        {
            int eq = line.IndexOf('=');
            if (eq <= 0)
            {
                continue;
            }
            string name = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim();
            double d;
            bool b;
            bool isNumber = double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
            bool isSwitch = bool.TryParse(value, out b);
            switch (name)
            {
                case "ProgramName": ProgramName = value; break;
                case "NameOfTopView": NameOfTopView = value; break;
                case "BorderDistanceOnCastSide": if (isNumber) BorderDistanceOnCastSide = d; break;
                case "BorderDistanceOnMoldSide": if (isNumber) BorderDistanceOnMoldSide = d; break;
                case "SymbolOfCastside": SymbolOfCastside = value; break;
                case "SymbolOfCastsideHeight": if (isNumber) SymbolOfCastsideHeight = d; break;
                case "SymbolOfMoldside": SymbolOfMoldside = value; break;
                case "SymbolOfMoldsideHeight": if (isNumber) SymbolOfMoldsideHeight = d; break;
                case "DrawSymbolOnCastside": if (isSwitch) DrawSymbolOnCastside = b; break;
                case "DrawSymbolOnMoldside": if (isSwitch) DrawSymbolOnMoldside = b; break;
                case "DrawMoldSideSymbolAroundElement": if (isSwitch) DrawMoldSideSymbolAroundElement = b; break;
                case "MoldSideSymbolAroundElement": MoldSideSymbolAroundElement = value; break;
            }
        }
    }

    /// <summary>Writes every value to the file.</summary>
    public void SaveToFile()
    {
        var lines = new List<string>
        {
            "ProgramName=" + ProgramName,
            "NameOfTopView=" + NameOfTopView,
            "BorderDistanceOnCastSide=" + BorderDistanceOnCastSide.ToString(CultureInfo.InvariantCulture),
            "BorderDistanceOnMoldSide=" + BorderDistanceOnMoldSide.ToString(CultureInfo.InvariantCulture),
            "SymbolOfCastside=" + SymbolOfCastside,
            "SymbolOfCastsideHeight=" + SymbolOfCastsideHeight.ToString(CultureInfo.InvariantCulture),
            "SymbolOfMoldside=" + SymbolOfMoldside,
            "SymbolOfMoldsideHeight=" + SymbolOfMoldsideHeight.ToString(CultureInfo.InvariantCulture),
            "DrawSymbolOnCastside=" + DrawSymbolOnCastside,
            "DrawSymbolOnMoldside=" + DrawSymbolOnMoldside,
            "DrawMoldSideSymbolAroundElement=" + DrawMoldSideSymbolAroundElement,
            "MoldSideSymbolAroundElement=" + MoldSideSymbolAroundElement
        };
        File.WriteAllLines(GetFilePath(), lines.ToArray());
    }
}
