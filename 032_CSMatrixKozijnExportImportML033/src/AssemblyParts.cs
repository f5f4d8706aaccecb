using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

/// <summary>
/// Sorts the parts of an assembly by name into frames, hinges, windows, doors, panels and remaining
/// beams.
/// </summary>
internal class AssemblyParts
{
    #region constructors
    public AssemblyParts(
        Assembly AnAssembly,
        List<string> ASettingsFrames, List<string> ASettingsHinges,
        List<string> ASettingsWindows, List<string> ASettingsDoors, List<string> ASettingsPanels)
    {
        TheAssembly = AnAssembly;
        Frames = new List<PartBounds>();
        Hinges = new List<PartBounds>();
        Windows = new List<PlanePointCollector>();
        Doors = new List<PlanePointCollector>();
        Panels = new List<PlanePointCollector>();
        Infill = new List<PartBounds>();

        ArrayList components = AnAssembly.GetSecondaries();
        // The main part is not in the secondaries list, so it is added to be sorted too.
        components.Add(AnAssembly.GetMainPart());

        foreach (ModelObject component in components)
        {
            Part p = component as Part;
            if (p == null) continue;

            // A part may match both frames and hinges; the OR keeps it out of infill if either
            // matched.
            var unionoccurred = unionPartType(p, ASettingsFrames, Frames);
            unionoccurred |= unionPartType(p, ASettingsHinges, Hinges);

            // Panel matches do not stop a beam from also being counted as infill.
            unionPanelType(p, ASettingsWindows, Windows);
            unionPanelType(p, ASettingsDoors, Doors);
            unionPanelType(p, ASettingsPanels, Panels);

            if (unionoccurred)
                continue;

            // Only beams can become infill; other parts that match no frame or hinge name are
            // dropped.
            if (!(p is Beam))
                continue;

            Infill.Add(new PartBounds(p));
        }
        // Frames and hinges are sorted with different comparers.
        Frames.Sort(new PartPointComparer());
        Hinges.Sort(new PartXYComparer());

    }

    #endregion constructors

    #region methods

    /// <summary>
    /// Determine whether there are any frames, hinges or panels to be computed
    /// </summary>
    /// <returns>Returns <c>true</c> if there are any frames, hinges or panels, otherwise <c>false</c></returns>
    public bool HasParts()
    {
        return ((Hinges.Count + Frames.Count + Doors.Count + Windows.Count + Panels.Count) > 0);
    }
    /// <summary>
    /// Unions all the parts into an already existing group (bool part)
    /// </summary>
    /// <param name="a_part">The unioning part</param>
    /// <param name="settingsnames">The hashed setting names identifiers</param>
    /// <param name="parts">List of all determined parts for a type</param>
    /// <returns>True when the part is unioned.</returns>
    private bool unionPartType(Part a_part, List<string> settingsnames, List<PartBounds> parts)
    {
        bool isPartAssinged = false;

        // Names are compared in upper case, so the settings lists must hold upper-case names to
        // match.
        if (!settingsnames.Contains(a_part.Name.ToUpper()))
            return isPartAssinged;

        parts.Add(new PartBounds(a_part));
        isPartAssinged = true;
        return isPartAssinged;
    }

    /// <summary>
    /// Unions all the parts into an already existing group (bool part)
    /// </summary>
    /// <param name="part">The unioning part</param>
    /// <param name="settingnames">The hashed setting names identifiers</param>
    /// <param name="parts">List of all determined parts for a type</param>
    private void unionPanelType(Part part, List<string> settingnames, List<PlanePointCollector> parts)
    {
        if (!settingnames.Contains(part.Name.ToUpper()))
            return;

        parts.Add(new PlanePointCollector(part));
    }

    #endregion methods

    /// <summary>
    /// Assembly that is being used to define the parts that belong to the window
    /// </summary>
    public Assembly Assembly
    {
        get { return TheAssembly; }
        protected set { TheAssembly = value; }
    }
    /// <summary>
    /// List of remaining beam solids that belong to this frame
    /// </summary>
    public List<PartBounds> Beams
    {
        get { return Infill; }
        private set { Infill = value; }
    }

    /// <summary>
    ///  List of door solids that belong to this frame
    /// </summary>
    public List<PlanePointCollector> DoorPanels
    {
        get { return Doors; }
        protected set { Doors = value; }
    }

    /// <summary>
    /// List of frame solids that belong to this frame
    /// </summary>
    public List<PartBounds> MainParts
    {
        get { return Frames; }
        protected set { Frames = value; }
    }

    /// <summary>
    /// List of hinge solids that belong to this frame
    /// </summary>
    public List<PartBounds> SideParts
    {
        get { return Hinges; }
        protected set { Hinges = value; }
    }

    /// <summary>
    /// List of panel solids that belong to this frame
    /// </summary>
    public List<PlanePointCollector> OtherPanels
    {
        get { return Panels; }
        protected set { Panels = value; }
    }

    /// <summary>
    /// List of window solids that belong to this frame
    /// </summary>
    public List<PlanePointCollector> WindowPanels
    {
        get { return Windows; }
        protected set { Windows = value; }
    }

    private List<PartBounds> Frames;
    private List<PartBounds> Hinges;
    private List<PlanePointCollector> Windows;
    private List<PlanePointCollector> Doors;
    private List<PlanePointCollector> Panels;
    private Assembly TheAssembly;
    private List<PartBounds> Infill;
}
