namespace CS_Rotate_Coordinates_Of_Cross_Section_ML087
{
    /// <summary>
    /// What the dialog's OK hands to the worker: the source profile, the new (upper-cased) name, the index of the
    /// chosen angle item and the section type already mapped by getSectionTypeID (-100 for none).
    /// </summary>
    public class DialogData
    {
        public string SourceProfilename
        {
            get;
            protected set;
        }

        public string NewProfilename
        {
            get;
            protected set;
        }

        public int AngleIndex
        {
            get;
            protected set;
        }

        public int SectionType
        {
            get;
            protected set;
        }

        public DialogData(string sourceProfile, string newName, int angleIndex, int sectionType)
        {
            SourceProfilename = sourceProfile;
            NewProfilename = newName;
            AngleIndex = angleIndex;
            SectionType = sectionType;
        }
    }
}
