using Tekla.Structures.Model;

namespace PelmeRia
{
    /// <summary>
    /// The strand matrix size, the pull factor and the records the builder passes between its steps.
    /// </summary>
    public static class StrandConstants
    {
        /// <summary>Rows of the strand matrix (Pras01..20).</summary>
        public const int MatrixRowCount = 20;
        /// <summary>Cells in a matrix row.</summary>
        public const int MatrixColumnCount = 21;
        /// <summary>The pull factor: pulls are given in kN and the strands carry N.</summary>
        public const double PullFactor = 1000d;

        /// <summary>One strand row or group, then one strand position.</summary>
        public struct StrandSpec
        {
            /// <summary>Row direction: 0 counts rows from the bottom, 1 from the top row.</summary>
            public int RowDirection;
            /// <summary>The row numbers list ("1 3 5-7").</summary>
            public string RowNumberList;
            /// <summary>The row number (for a group: the group number).</summary>
            public int RowNumber;
            /// <summary>The plain columns list.</summary>
            public string ColumnList;
            public string Size;
            public string Grade;
            public double PullPerStrand;
            public double DebondStart;
            /// <summary>The debonded columns list.</summary>
            public string DebondedColumnList;
            /// <summary>1: the group's strands are debonded.</summary>
            public int Debonded;
            public double DebondEnd;
            public int TubeGroupStart;
            public int TubeGroupEnd;
            public int GroupIndex;   // 0 for row input
            public double ExtensionEnd;
            public double ExtensionStart;
            public string Comment;
        }

        /// <summary>A debonding tube group made as a beam part.</summary>
        public struct TubeDebondingSpec
        {
            public int GroupNumber;
            public string Material;
            public string Name;
            public int Class;
            public string Comment;
            public string Profile;
            public string PartPrefix;
            public int PartStartNumber;
            public string AssemblyPrefix;
            public int AssemblyStartNumber;
        }

        /// <summary>A debonding tube group made as a component (AsComponent != 0).</summary>
        public struct TubeComponentSpec
        {
            public int AsComponent;
            public string ComponentName;   // or its number
            public string AttributeFile;
        }

        /// <summary>A strand made, with its numbering, group, position, debonding, pull and tubes.</summary>
        public struct StrandRecord
        {
            public int StrandNumber;
            public string GroupName;
            public double SectionZ;
            public double SectionY;
            public double DebondStart;
            public double DebondEnd;
            public double Pull;
            public RebarStrand Strand;
            public Part StartTube;   // or the only one
            public Part EndTube;
            public Component EndTubeComponent;
            public Component StartTubeComponent;   // or the only one
        }
    }
}
