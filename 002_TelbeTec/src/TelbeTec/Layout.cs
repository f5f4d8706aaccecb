namespace TelbeTec
{
    /// <summary>
    /// The brick layout choices as the dialog's combos and the plugin data hold them (written from their callers).
    /// </summary>
    internal static class Layout
    {
        /// <summary>
        /// The bond of a course (BrickType1, BrickType2, BrickType1Advanced). 0 is "no bricks" (Run builds nothing when
        /// every slot is 0), so the bonds count from 1: the plain course types 1..3 are EVEN, NEPARNI (odd) and UP_DOWN,
        /// the advanced-only types (4..) follow. Compared by order: above NEPARNI are the courses with bonded ends.
        /// </summary>
        internal enum BrickBond { EVEN = 1, NEPARNI, UP_DOWN, DOWN_UP, ONE, TWO }

        /// <summary>A soldier row's brick orientation (SoldierDType*, SoldierWType*); 0 is no soldier row.</summary>
        internal enum BondPattern { NONE = 0, RECTANGLE, RECTANGLE90, RECTANGLE270, RECTANGLE27090, RECTANGLE90270 }

        /// <summary>How a soldier row's value is read (SoldierDef*): 0 counts courses (the default, 2 courses); other values give a height.</summary>
        internal enum SoldierDefinition { COURSES = 0 }
    }
}
