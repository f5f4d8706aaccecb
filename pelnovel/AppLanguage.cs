using System.Globalization;

/// <summary>The code's hidden strings: LMaddProperty gives its number in decimal text; the named ones, which carry no
/// number, give their own member name. Nothing is decoded.</summary>
public static class AppLanguage
{
    public static string LMaddProperty(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    public static string LMlTrue { get { return "LMlTrue"; } }
    public static string LMbuildingbrickLine { get { return "LMbuildingbrickLine"; } }
    public static string LMbuildingbrickCurve { get { return "LMbuildingbrickCurve"; } }
}
