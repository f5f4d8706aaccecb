using System.Globalization;

/// <summary>The code's hidden strings: each is given back as its number in decimal text; nothing is decoded.</summary>
public static class ResourceStringLoader
{
    public static string LookUpString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    public static string GetString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
}
