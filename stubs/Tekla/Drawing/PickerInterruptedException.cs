// Stand-in for the host CAD program's API: thrown when the user interrupts a drawing pick.
namespace Tekla.Structures.Drawing
{
    using System;

    public class PickerInterruptedException : Exception
    {
        public PickerInterruptedException() : base("User interrupted the pick") { }
    }
}
