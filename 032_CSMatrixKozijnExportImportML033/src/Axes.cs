/// <summary>
/// The axis choices of a frame's main part and the kinds of panel a frame holds.
/// </summary>
internal static class Axes
{
    /// <summary>
    /// The main part's axis that lies closest to global Z (Z: neither X nor Y does).
    /// </summary>
    public enum AxisChoice
    {
        X,
        Y,
        Z
    }

    /// <summary>
    /// Panel kinds, in the order the layout builds its groups.
    /// </summary>
    public enum panelType
    {
        Window,
        Door,
        Panel
    }
}
