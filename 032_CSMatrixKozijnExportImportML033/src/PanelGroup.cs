/*
 * Groups the panel parts of one type. Each point collector becomes a PanelEntry whose identifier
 * is formatted from two user properties of the part. The minimum Z of the first collector is kept
 * as the group's elevation.
 */
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

internal class PanelGroup
{
    public Axes.panelType PanelKind
    {
        get { return ptype; }
        protected set { ptype = value; }
    }

    public List<PanelEntry> Parts
    {
        get { return Panel_segments; }
        protected set { Panel_segments = value; }
    }

    public double Elevation
    {
        get { return Glass_Z; }
        protected set { Glass_Z = value; }
    }

    public PanelGroup(Axes.panelType APtype, List<PlanePointCollector> AThePanels)
    {
        PanelKind = APtype;
        Parts = new List<PanelEntry>();
        // An empty list gives an elevation of 0. Otherwise only the first collector's minimum Z is
        // used, so the order of the input list matters.
        if (AThePanels.Count > 0)
            Elevation = AThePanels[0].MinPoint.Z;
        else
            Elevation = 0;

        foreach (var but in AThePanels)
        {
            Hashtable hTPanel = new Hashtable();
            var hasuserproperties = but.Part.GetStringUserProperties(ref hTPanel);
            // Missing properties become empty strings before they are formatted into the
            // identifier.
            var partname = PanelLayout.GetPropertyValue(StringTable.LookupString(24976), hTPanel, string.Empty);
            var mark = PanelLayout.GetPropertyValue(StringTable.LookupString(24989), hTPanel, string.Empty);

            string identifier = string.Format(StringTable.LookupString(25011), partname, mark);
            Parts.Add(new PanelEntry(but.Part, but.IntersectionPoints, identifier, APtype));
        }
    }

    Axes.panelType ptype;
    List<PanelEntry> Panel_segments;
    double Glass_Z;
}
