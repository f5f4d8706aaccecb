namespace cyrarel
{
    /// <summary>
    /// Passed down through the FromXml readers; none of them reads anything from it.
    /// </summary>
    class ImportContext
    {
    }
}
