// Stand-in for the host CAD program's API: the profile catalog window.
namespace Tekla.Structures.Dialog.UIControls
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Tekla.Structures.Catalogs;
    using Tekla.Structures.Host;

    /// <summary>Not shown: ShowDialog takes the profile given (the one typed) as the pick and answers OK.</summary>
    public class ProfileSelectionForm : Form
    {
        public ProfileSelectionForm(List<LibraryProfileItem> libraryProfiles, List<ParametricProfileItem> parametricProfiles, string profile)
        {
            SelectedProfile = profile;
        }

        public string SelectedProfile { get; set; }

        public new DialogResult DialogResult { get; set; }

        public new DialogResult ShowDialog()
        {
            HostLog.Write("catalog", "profile: " + SelectedProfile);
            return DialogResult = DialogResult.OK;
        }
    }
}
