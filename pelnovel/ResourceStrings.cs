using System.Globalization;

/// <summary>The code's hidden strings: each is given back as its number in decimal text; nothing is decoded.</summary>
public static class ResourceStrings
{
    public static string GetString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    public static string LookupString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
    public static string GetResourceString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
}
