namespace CS_Sequence_Tool
{
    /// <summary>
    /// The progress of a long model write (PartSequencer.ApplyChanges). The window it stood for is not in the repo
    /// and nothing shows its layout, so it is a plain class that counts the steps reported.
    /// </summary>
    public class AddingParts
    {
        int minimum;
        int maximum;
        int position;

        public bool Visible { get; set; }

        /// <summary>Starts at minimum with maximum steps to go, and shows.</summary>
        public void SetUp(int minimum, int maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
            position = minimum;
            Visible = true;
        }

        /// <summary>One step done; the position stops at the maximum.</summary>
        public void Report()
        {
            if (position < maximum)
                position++;
        }
    }
}
