/*
 * Tests and toggles WinForms controls by name. The predicates compare a control's Name against
 * strings looked up in StringTableLoader by numeric id. The Enable and Disable helpers only set
 * Enabled, and the Refresh helpers all forward to RefreshComboState. NameFilter holds a search
 * text so a name match can be reused as an instance predicate, for example with LINQ.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using TeklaM = Tekla.Structures.Model;
using TDM = Tekla.Structures.Datatype;
using TPI = Tekla.Structures.Plugins;
using Midp = Tekla.Structures.Model.UI.Picker;
using TSMUI = Tekla.Structures.Model.UI;

namespace DalmeLia
{
    public partial class MainForm : PluginFormBase
    {
private static bool HasExactName(System.Windows.Forms.Control control)
{
// Equals is an ordinal, case-sensitive match on the whole name, unlike the substring checks below.
return control.Name.Equals(StringTableLoader.GetString(34637));
}

private static void EnableControl(System.Windows.Forms.Control control)
{
control.Enabled = true;
}

private void RefreshControl(System.Windows.Forms.Control control)
{
RefreshComboState(control);
}

private static bool HasPartialName(System.Windows.Forms.Control control)
{
// Contains is ordinal and case-sensitive, and matches the looked-up text anywhere in the name.
return control.Name.Contains(StringTableLoader.GetString(48197));
}

private static void DisableSelected(System.Windows.Forms.Control control)
{
control.Enabled = false;
}

private static void DisablePending(Control control)
{
control.Enabled = false;
}

private static void DisableExtra(System.Windows.Forms.Control control)
{
control.Enabled = false;
}

private static void DisableStale(Control control)
{
control.Enabled = false;
}

private static void DisableHidden(Control control)
{
control.Enabled = false;
}

private static void DisableLocked(Control control)
{
control.Enabled = false;
}

private static void EnableUnlocked(System.Windows.Forms.Control control)
{
control.Enabled = true;
}

private void RefreshPanel(System.Windows.Forms.Control control)
{
RefreshComboState(control);
}

private static bool HasPartialNameAlt(System.Windows.Forms.Control control)
{
// This reads the same table entry as HasFilterName, so the two predicates always agree.
return control.Name.Contains(StringTableLoader.GetString(48247));
}

private static void EnableNamed(System.Windows.Forms.Control control)
{
control.Enabled = true;
}

private static void DisableNamed(System.Windows.Forms.Control control)
{
control.Enabled = false;
}

private void RefreshGroup(System.Windows.Forms.Control control)
{
RefreshComboState(control);
}

private static bool HasSearchName(System.Windows.Forms.Control control)
{
// This reads the same id as HasSearchNameAlt, so they return identical results.
return control.Name.Contains(StringTableLoader.GetString(48230));
}

private static void EnableSearchMatch(System.Windows.Forms.Control control)
{
control.Enabled = true;
}

private static void EnableAllMatches(System.Windows.Forms.Control control)
{
control.Enabled = true;
}

private void RefreshSearchGroup(System.Windows.Forms.Control control)
{
RefreshComboState(control);
}

private static bool HasSearchNameAlt(System.Windows.Forms.Control control)
{
return control.Name.Contains(StringTableLoader.GetString(48230));
}

private void RefreshListing(System.Windows.Forms.Control control)
{
RefreshComboState(control);
}

private static bool HasFilterName(System.Windows.Forms.Control control)
{
return control.Name.Contains(StringTableLoader.GetString(48247));
}

private sealed class NameFilter
{
public NameFilter()
{
}

/// <summary>
/// Set this before calling MatchesSearchText, because a null value makes Contains throw
/// ArgumentNullException.
/// </summary>
public string SearchText;

public bool MatchesSearchText(Control control)
{
// A check box is rejected even when its name contains the search text.
return control.Name.Contains(this.SearchText) && !(control is CheckBox);
}

}
    }
}
