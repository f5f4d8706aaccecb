using Tekla.Structures.Model;

namespace PelmeRia
{
    /// <summary>
    /// The strand matrix size, the pull factor and the records the builder passes between its steps.
    /// </summary>
    public static class StrandConstants
    {
        /// <summary>Rows of the strand matrix (Pras01..20).</summary>
        public const int bn = 20;
        /// <summary>Cells in a matrix row.</summary>
        public const int bo = 21;
        /// <summary>The pull factor: pulls are given in kN and the strands carry N.</summary>
        public const double bp = 1000d;

        /// <summary>One strand row or group, then one strand position.</summary>
        public struct StrandSpec
        {
            /// <summary>Row direction: 0 counts rows from the bottom, 1 from the top row.</summary>
            public int ca;
            /// <summary>The row numbers list ("1 3 5-7").</summary>
            public string cb;
            /// <summary>The row number (for a group: the group number).</summary>
            public int cd;
            /// <summary>The plain columns list.</summary>
            public string ce;
            public string cf;   // size
            public string cg;   // grade
            public double ch;   // pull per strand
            public double ci;   // debonding from the start
            /// <summary>The debonded columns list.</summary>
            public string cj;
            /// <summary>1: the group's strands are debonded.</summary>
            public int ck;
            public double cl;   // debonding from the end
            public int cm;      // tube group at the start
            public int cn;      // tube group at the end
            public int co;      // group index (0 for row input)
            public double cp;   // extension at the end
            public double cq;   // extension at the start
            public string cr;   // comment
        }

        /// <summary>A debonding tube group made as a beam part.</summary>
        public struct TubeDebondingSpec
        {
            public int df;      // group number
            public string dg;   // material
            public string dh;   // name
            public int di;      // class
            public string dj;   // comment
            public string dk;   // profile
            public string dl;   // part prefix
            public int dm;      // part start number
            public string dn;   // assembly prefix
            public int dp;      // assembly start number
        }

        /// <summary>A debonding tube group made as a component (dq != 0).</summary>
        public struct TubeComponentSpec
        {
            public int dq;
            public string dr;   // component name or number
            public string ds;   // attribute file
        }

        /// <summary>A strand made, with its numbering, group, position, debonding, pull and tubes.</summary>
        public struct StrandRecord
        {
            public int dt;      // strand number
            public string du;   // group name
            public double dv;   // section Z
            public double dw;   // section Y
            public double dx;   // debonding from the start
            public double dy;   // debonding from the end
            public double dz;   // pull
            public RebarStrand ea;
            public Part eb;     // tube at the start (or the only one)
            public Part ec;     // tube at the end
            public Component ed;
            public Component ee;
        }
    }
}
