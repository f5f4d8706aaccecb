namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>Which cut lines cut a strip: all of them, only those reaching across it, or those reaching into it.</summary>
    public enum CuttingSensitivityTypes { THROUGH_ALL = 0, ONLY_LINKEDLINE = 1, THROUGH_INVOLVED = 2 }

    /// <summary>The gap left at a cut: none, the given value, or the cutting part's width (profile).</summary>
    public enum PlayTypes { NONE = 0, VALUE = 1, PROFILE = 2 }

    /// <summary>Where a beam's cut line runs: on its centre line or through its reference points (with the end offsets).</summary>
    public enum PointDistanceType { FROM_CENTERLINE = 0, FROM_REFERENCE_POINTS = 1 }
}
