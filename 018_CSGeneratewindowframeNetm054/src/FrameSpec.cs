using System.Globalization;
using Tekla.Structures.Plugins;
using CS_Generate_window_frame_Net_m054;

/// <summary>
/// What one closed panel gets, written from its uses in FrameBuilder.BuildOutline and the plugin: its type,
/// the opening symbol drawn in it with members (a joint at the top, at a side, an arrow) and the plate template.
/// The ctor takes the panel's dialog values PnSide, PnEntityType, PnHorizontalHinge1/2, PnVerticalHinge1-3,
/// PnSlide1/2 and ProfileTypen (unset values count as 0):
/// - EntityType: 0 window (no symbol), 1 transom, 2 mullion.
/// - Horizontal hinges (top, bottom) give the top joint: 1 alone Gable, 2 alone InvertedGable, both Horizontal.
/// - Vertical hinges 1 and 2 give the side point (PointLeft, PointRight); hinge 3 a vertical line, on the left
///   for Side 0 and on the right otherwise.
/// - Slides 1 (sideways) and 2 (up/down) give an arrow, left/down for Side 0 and right/up otherwise.
/// - ProfileType picks the plate template (P1-P9); the symbol members take part template 10.
/// Description holds the codes as given: Side;H1;H2;V1;V2;V3;S1;S2.
/// </summary>
internal class FrameSpec
{
    public enum PanelType { Window, Transom, Mullion }
    public enum TopJoint { None, Gable, InvertedGable, Horizontal }
    public enum SideJoint { None, PointLeft, PointRight, VerticalLeft, VerticalRight }
    public enum CornerType { None, ArrowRight, ArrowLeft, ArrowDown, ArrowUp }

    public FrameSpec(int side, int entityType, int horizontalHinge1, int horizontalHinge2, int verticalHinge1, int verticalHinge2, int verticalHinge3, int slide1, int slide2, int profileType, StructuresData data, PluginBase plugin)
    {
        int[] codes = { side, horizontalHinge1, horizontalHinge2, verticalHinge1, verticalHinge2, verticalHinge3, slide1, slide2 };
        for (int i = 0; i < codes.Length; i++) if (plugin.IsDefaultValue(codes[i])) codes[i] = 0;
        side = codes[0];
        Description = string.Join(";", System.Array.ConvertAll(codes, c => c.ToString(CultureInfo.InvariantCulture)));

        Panel = entityType == 1 ? PanelType.Transom : entityType == 2 ? PanelType.Mullion : PanelType.Window;

        if (codes[1] != 0 && codes[2] != 0) Top = TopJoint.Horizontal;
        else if (codes[1] != 0) Top = TopJoint.Gable;
        else if (codes[2] != 0) Top = TopJoint.InvertedGable;

        if (codes[3] != 0) Side = SideJoint.PointLeft;
        else if (codes[4] != 0) Side = SideJoint.PointRight;
        else if (codes[5] != 0) Side = side == 0 ? SideJoint.VerticalLeft : SideJoint.VerticalRight;

        if (codes[6] != 0) Corner = side == 0 ? CornerType.ArrowLeft : CornerType.ArrowRight;
        else if (codes[7] != 0) Corner = side == 0 ? CornerType.ArrowDown : CornerType.ArrowUp;

        TemplateIndex = (plugin.IsDefaultValue(profileType) || profileType < 0 || profileType > 8) ? 0 : profileType;
        BeamTemplate = new BeamTemplate(data.Class10, data.Comment10, data.Material10, data.Name10, data.Prefix10, data.Profile10, data.StartNumber10, data.Rotation10, false, plugin);
    }

    public PanelType Panel { get; private set; }
    public TopJoint Top { get; private set; }
    public SideJoint Side { get; private set; }
    public CornerType Corner { get; private set; }
    public int TemplateIndex { get; private set; }
    public BeamTemplate BeamTemplate { get; private set; }
    public string Description { get; private set; }
}
