using System.Globalization;

/// <summary>The code's hidden strings: each is given back as its number in decimal text; nothing is decoded.</summary>
public static class StringResourceTable
{
    public static string GetResourceString(int id) { return id.ToString(CultureInfo.InvariantCulture); }
}
