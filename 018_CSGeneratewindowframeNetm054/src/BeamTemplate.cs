using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

/// <summary>
/// A part template of the dialog (class, comment, material, name, numbering, profile, rotation), written from
/// its uses: the frame members take Parts 1-10, the panel plates SecondaryParts P1-P9. The comment is the value
/// of the part's user property (UserAttribute / PositionNumber, both written under the same property name).
/// </summary>
internal class BeamTemplate
{
    /// <param name="rotation">index of Position.RotationEnum (FRONT 0, TOP 1, BACK 2, BELOW 3); unset gives FRONT</param>
    /// <param name="secondary">false for the member templates, true for the panel templates</param>
    public BeamTemplate(string partClass, string comment, string material, string name, string prefix, string profile, int startNumber, int rotation, bool secondary, PluginBase plugin)
    {
        Class = partClass ?? string.Empty;
        UserAttribute = comment ?? string.Empty;
        Material = material ?? string.Empty;
        Name = name ?? string.Empty;
        Prefix = prefix ?? string.Empty;
        Profile = profile ?? string.Empty;
        StartNumber = (plugin.IsDefaultValue(startNumber) || startNumber < 1) ? 1 : startNumber;
        Rotation = (plugin.IsDefaultValue(rotation) || rotation < 0 || rotation > 3) ? Position.RotationEnum.FRONT : (Position.RotationEnum)rotation;
    }

    /// <summary>A panel template: no rotation of its own.</summary>
    public BeamTemplate(string partClass, string comment, string material, string name, string prefix, string profile, int startNumber, PluginBase plugin)
        : this(partClass, comment, material, name, prefix, profile, startNumber, 0, true, plugin)
    {
    }

    public string Class { get; private set; }
    public string Material { get; private set; }
    public string Name { get; private set; }
    public string Prefix { get; private set; }
    public string Profile { get; private set; }
    public int StartNumber { get; private set; }
    public Position.RotationEnum Rotation { get; private set; }
    public string UserAttribute { get; private set; }
    public string PositionNumber { get { return UserAttribute; } }
}
