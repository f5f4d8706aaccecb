namespace CS_Brick_wall_splitting_Net_m033
{
    /// <summary>An object cut during the split. The plugin keeps a list of them but calls no member.</summary>
    public class CutObject
    {
    }
}
