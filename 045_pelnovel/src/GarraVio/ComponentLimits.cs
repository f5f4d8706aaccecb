// In the global namespace, as the builder's pieces (global, some without "using GarraVio") name it.
/// <summary>
/// The sizes of the plugin's slot arrays and of the builder's layout buffers. The slot counts are those of
/// StructuresData's numbered fields (three details, seams and component parts each); the layout sizes follow
/// the sibling part 031 (at most 100 extra distances at the start, at the end and evenly spaced between).
/// </summary>
public static class ComponentLimits
{
    /// <summary>Detail rows (ccpd_..1-3).</summary>
    public const int DetailCount = 3;
    /// <summary>Seam rows (ccps_..1-3).</summary>
    public const int SeamCount = 3;
    /// <summary>Component part rows (ccpp_..1-3).</summary>
    public const int ComponentCount = 3;
    /// <summary>The detail rows CreateComponents walks.</summary>
    public const int DetailSlotCount = DetailCount;
    /// <summary>The builder's per-slot node arrays.</summary>
    public const int NodeSlotCount = DetailCount;
    /// <summary>The most extra distances taken at the start, at the end, and evenly spaced between.</summary>
    public const int MaxExtra = 100;
    /// <summary>The builder's vertex buffer: every layout position.</summary>
    public const int MaxLayoutPoints = 3 * MaxExtra;

    /// <summary>The kind of row a side name is asked for.</summary>
    public enum ConnectionSide
    {
        Detail,
        Seam,
        Component
    }
}
