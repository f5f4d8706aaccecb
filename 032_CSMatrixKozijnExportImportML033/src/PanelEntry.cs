/*
 * Wraps one panel part with its intersection points, a label and a display name for output. The
 * label falls back to a fixed text per panel type when no identifier is given. The display name is
 * built from two user properties of the part.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class PanelEntry
{
    public int PartId
    {
        get { return this.ModelPart.Identifier.ID; }
    }

    public List<Point> Points
    {
        get { return this.coordinates; }
        protected set { this.coordinates = value; }
    }

    public string Label
    {
        get { return this.identifier; }
        protected set { this.identifier = value; }
    }

    public Part ModelPart
    {
        get { return panel; }
        private set { panel = value; }
    }

    public string DisplayName
    {
        get { return ExtraAttribute; }
        private set { ExtraAttribute = value; }
    }

    public PanelEntry(Part Apanel, List<Point> Apoints, string Aidentifier, Axes.panelType APtype)
    {
        this.ModelPart = Apanel;
        this.Points = Apoints;
        // Blank or whitespace identifiers get a type-specific default label, and door panels get
        // an empty label.
        if (string.IsNullOrWhiteSpace(Aidentifier) || Aidentifier == string.Empty)
        {
            if (APtype == Axes.panelType.Panel)
                this.Label = StringTable.LookupString(25019);
            else if (APtype == Axes.panelType.Window)
                this.Label = StringTable.LookupString(24899);
            else
                this.Label = string.Empty;
        }
        else
            this.Label = Aidentifier;

        string extra = string.Empty;
        string mark = string.Empty;
        Apanel.GetUserProperty(StringTable.LookupString(24976), ref extra);
        Apanel.GetUserProperty(StringTable.LookupString(24989), ref mark);

        // When both user property values come back empty, the concatenation is only the separator,
        // so the label is used instead.
        this.DisplayName = extra + StringTable.LookupString(24909) + mark;
        if (this.DisplayName == StringTable.LookupString(24909))
            this.DisplayName = this.Label;
    }

    List<Point> coordinates;
    string identifier, ExtraAttribute;
    Part panel;

}
