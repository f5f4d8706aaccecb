using System.Linq;

using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;

namespace CS_Rotate_Coordinates_Of_Cross_Section_ML087
{
    /// <summary>
    /// Stores the rotated copy of a catalog profile: the source's parameters under the new name, with the chosen
    /// section type and the source's cross section turned by the chosen angle. The four angle items are read as
    /// quarter turns (item index x 90 degrees, counter-clockwise). A profile of the new name is overwritten (the
    /// dialog has asked before). Progress goes to the open dialog's worker.
    /// </summary>
    public class ProfileCreator
    {
        private DialogData dialogData;
        private pelnovel.PrivoRix localization;

        public ProfileCreator(DialogData dialogData, pelnovel.PrivoRix localization)
        {
            this.dialogData = dialogData;
            this.localization = localization;
        }

        public void DoWork()
        {
            LibraryProfileItem source = new LibraryProfileItem();
            if (!source.Select(dialogData.SourceProfilename))
                return;
            reportProgress(30);

            LibraryProfileItem profile = new LibraryProfileItem();
            bool exists = profile.Select(dialogData.NewProfilename);
            profile.ProfileName = dialogData.NewProfilename;
            profile.ProfileItemType = (ProfileItem.ProfileItemTypeEnum)dialogData.SectionType;
            profile.aProfileItemParameters = source.aProfileItemParameters;
            profile.CrossSection = source.CrossSection.Select(point => rotate(point, dialogData.AngleIndex)).ToList();
            reportProgress(60);

            if (exists)
                profile.Modify();
            else
                profile.Insert();
            reportProgress(100);
        }

        /// <summary>
        /// Turns the point a quarter turn at a time about the section's origin; 0.0 - y keeps a zero coordinate
        /// from being written as -0.
        /// </summary>
        private static Point rotate(Point point, int quarterTurns)
        {
            Point rotated = new Point(point.X, point.Y, point.Z);
            for (int i = 0; i < quarterTurns; i++)
                rotated = new Point(0.0 - rotated.Y, rotated.X, rotated.Z);
            return rotated;
        }

        private static void reportProgress(int percent)
        {
            MainDialog dialog = MainDialog.TryToGetInstance();
            if (dialog != null)
                dialog.backgroundWorker1.ReportProgress(percent);
        }
    }
}
