using System.Globalization;

/// <summary>The code's hidden strings: each is given back as its number in decimal text; nothing is decoded.</summary>
public static class ResourceLookup
{
    public static string GetString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
}
