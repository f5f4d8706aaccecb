using System.Globalization;

/// <summary>The code's hidden strings: each is given back as its number in decimal text; nothing is decoded.</summary>
public static class EmbeddedStrings
{
    public static string LookupString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
}
