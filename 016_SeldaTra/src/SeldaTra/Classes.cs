/*
 * Holds the data the steel frame plugin works with. It has the popup option fields bound by
 * attribute name, a member wrapper that reads profile sizes from a Tekla Beam through report
 * properties, and a secondary member subclass that adds coordinate matrices, a fitting, truss cut
 * points and two x-ranges. A caller sets Member, then calls GetProfileProperties, which calls
 * ValidProfileType first and then fills width, height, edge fold and thickness. SetSolid caches
 * the part's solid from the same member. SecondaryMember keeps its back and front ranges in
 * IntersectionRange objects, which ResetMinMax returns to zero.
 */
namespace SeldaTra
{
    using Tekla.Structures;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Model;
    using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
    using System;
    using System.Linq;
    using System.Collections;
    
    /// <summary>
    /// The plugin framework fills each field from the attribute whose name is given in its
    /// StructuresField, so a changed name string breaks the link to the dialog value.
    /// </summary>
    public class SteelFrameDetailData
    {
        // Hold all the general popup options from the Steel Frame plugins.

        [StructuresField("NotchSize")]
        public double NotchSize;
        [StructuresField("LipcutSize")]
        public double LipcutSize;
        [StructuresField("SwageSize")]
        public double SwageSize;
        [StructuresField("DimpleSize")]
        public double DimpleSize;
        [StructuresField("Dimples")]
        public int PlaceDimples;
        [StructuresField("Lipcut")]
        public int PlaceLipcut;
        [StructuresField("Notch")]
        public int PlaceNotch;
        [StructuresField("Swage")]
        public int PlaceSwage;
        [StructuresField("UseTrussTool")]
        public int UseTrussTool;
        [StructuresField("DimpleBackmark")]
        public double DimpleBackmark;
        [StructuresField("TrussCutSize")]
        public double TrussCutSize;
        [StructuresField("DimpleOuterOversize")]
        public double DimpleOuterOversize;
    }

    public class SteelFrameMember
    {
        // SteelFrameMember - class

        // Description: A class to represent frame members. SecondaryMembers derive from this class

        // Properties:
        //   Width
        //   Height
        //   Edge fold
        //   Thickness
        //   Solid
        //   Member (primary)
        // Methods:
        //   ValidProfileType
        //   GetProfileProperties
        //   SetSolid


        // Properties

        public double MaxWidth	    { get { return this.maxWidth;      } }
        /// <summary>
        /// Height, MaxWidth and Thickness read -1 until GetProfileProperties finds the matching
        /// report values; EdgeFold reads 10 until that call resets it.
        /// </summary>
        public double Height	    { get { return this.height;        } }
        public double EdgeFold	    { get { return this.edgeFold;      } }
        public double Thickness	    { get { return this.itemThickness; } }
        // The solid for the item before any modifications are made.
        public Solid Solid		    { get { return this.solid;         } }
        // The reference back to the primary member.
        public Beam Member	    
        { 
            // Every read in this class goes through this member, so it must be set before
            // ValidProfileType, GetProfileProperties or SetSolid is called.
            get{ return this.member;} 
            set { member = value; }
        }

        // Methods

        public bool ValidProfileType()
        {
            // Checks that the Profile type and/or Profile Shape are correct.
            bool correctProfile = false;
            bool retValue = false;

            // The outer loop body runs exactly once, because correctProfile is set to true at its
            // end.
            while (!correctProfile)
            {
                string shape = "";
                Beam b = member;
                // The inner loop also runs at most once. It breaks with b still set when
                // PROFILE.TYPE is "LipC" or "C-Section", and sets b to null otherwise. A null
                // member skips it entirely, so the method returns false.
                while (b != null)
                {
                    b.GetReportProperty("PROFILE.TYPE", ref shape);
                    if (string.Compare(shape, "LipC") == 0)
                        break;
                    if (string.Compare(shape, "C-Section") == 0)
                        break;

                    // Clearing b both ends the loop and marks the shape as rejected for the check
                    // below. For example, a profile reporting "I" reaches here and the method
                    // returns false.
                    b = null;
                }

                if (b != null)
                {
                    // Valid Shape
                    retValue = true;
                }

                correctProfile = true;
            }

            return retValue;
        }

        public bool GetProfileProperties()
        {
            bool bRetValue = false;
            bool bFoundData = false;
            bool bFoundWidth = false;
            ArrayList properties = new ArrayList();
            Hashtable reportValue = new Hashtable();
            // An invalid or missing profile skips all reading, so the stored sizes keep their
            // previous values and the method returns false.
            bool bValidProfile = ValidProfileType();

            if (bValidProfile)
            {
                bool bFoundEdgeFold = false;
                double edgeAngle = 0;
                // Resetting to 0 means the default of 10 is lost even when neither lip source
                // below is found.
                edgeFold = 0.0;

                if (member == null) return false;

                // This single query decides both the two-angle edge fold branch and the two-width
                // branch below. If EDGEANGLE.2 cannot be read, both fall back to the single-value
                // properties.
                if (member.GetReportProperty("EDGEANGLE.2", ref edgeAngle)) bFoundEdgeFold = true;

                // Add the report property strings to the list and get the values
                properties.Add("PROFILE.WIDTH");
                properties.Add("PROFILE.WIDTH.1");
                properties.Add("PROFILE.WIDTH.2");
                properties.Add("EDGEANGLE.2");
                properties.Add("EDGEANGLE.1");
                properties.Add("PROFILE.DEPTH");
                properties.Add("PROFILE.THICKNESS");
                properties.Add("PROFILE.EDGELENGTH");

                // Only properties the profile can report become keys in reportValue, so each value
                // below is guarded by ContainsKey.
                member.GetDoubleReportProperties(properties, ref reportValue);

                if (reportValue.ContainsKey("PROFILE.THICKNESS"))
                {
                    this.itemThickness = (double)reportValue["PROFILE.THICKNESS"];
                    bRetValue = true;
                }

                if (reportValue.ContainsKey("PROFILE.DEPTH"))
                {
                    this.height = (double)reportValue["PROFILE.DEPTH"];
                    bFoundData = true;
                }

                // With EDGEANGLE.1 = 85 and EDGEANGLE.2 = 90 the edge fold becomes 90. Without
                // both angles, PROFILE.EDGELENGTH is used instead, so a reported edge length of 15
                // gives an edge fold of 15.
                if (reportValue.ContainsKey("EDGEANGLE.2") && reportValue.ContainsKey("EDGEANGLE.1") && bFoundEdgeFold != false)
                {
                    // Some company profile have the same lip angle value at both sides. Take the greater one to avoid the lipcut plane issue.
                    double maxEdgeAngle = (double)reportValue["EDGEANGLE.2"];
                    double minEdgeAngle = (double)reportValue["EDGEANGLE.1"];
                    this.edgeFold = Math.Max(maxEdgeAngle, minEdgeAngle);
                }
                else if (reportValue.ContainsKey("PROFILE.EDGELENGTH"))
                {
                    this.edgeFold = (double)reportValue["PROFILE.EDGELENGTH"];
                }

                // For example, PROFILE.WIDTH.1 = 50 and PROFILE.WIDTH.2 = 45 give a MaxWidth of
                // 50. Otherwise the method falls back to PROFILE.WIDTH.
                if (reportValue.ContainsKey("PROFILE.WIDTH.1") && reportValue.ContainsKey("PROFILE.WIDTH.2") && bFoundEdgeFold != false)
                {
                    // take the large value
                    double a = (double)reportValue["PROFILE.WIDTH.1"];
                    double b = (double)reportValue["PROFILE.WIDTH.2"];
                    this.maxWidth = Math.Max(a, b);
                    bFoundWidth = true;
                }
                else if (reportValue.ContainsKey("PROFILE.WIDTH"))
                {
                    this.maxWidth = (double)reportValue["PROFILE.WIDTH"];
                    bFoundWidth = true;
                }
            }

            // Success needs thickness, a width and depth; the edge fold is not required. If
            // thickness and width are found but depth is missing, the method returns false, yet
            // the values already read stay stored.
            if (bRetValue && bFoundWidth)
                return bFoundData;

            return false;
        }

        /// <summary>
        /// The loop body runs at most once. It casts the Beam to Part and caches its solid, and
        /// with no member the previously cached solid is kept.
        /// </summary>
        public bool SetSolid()
        {
            bool retValue = false;

            while (member != null)
            {
                this.solid = ((Part)member).GetSolid();
                break;
            }

            return retValue;
        }

        // private data

        private double height                       = -1;
        /// <summary>
        /// The -1 values mark sizes not yet read from a profile.
        /// </summary>
        private double edgeFold                     = 10;
        private double maxWidth                     = -1;
        private double itemThickness                = -1;
        private Beam   member;
        private Solid  solid;
    }

    /// <summary>
    /// Adds to the frame member the placement data of a member that meets a main member: two
    /// coordinate transforms, its fitting, whether it cuts through the main member, truss cut
    /// points, a dimple line intersection and back and front x-ranges.
    /// </summary>
    public class SecondaryMember : SteelFrameMember
    {
        // SecondaryMember

        // Description: Holds all of the data for secondary members

        // Methods:
        //   ResetMinMax
        //   Default constructor

        // Properties:
        //   CoordSys
        //   ToMainCoords
        //   ToSecCoords
        //   CutThroughMain
        //   Fitting
        //   TrussCutPnts
        //   DimpleLineIntersection
        //   BackMinX
        //   BackMaxX
        //   FrontMinX
        //   FrontMaxX

        IntersectionRange backIntersectionRange = new IntersectionRange();
        /// <summary>
        /// Both ranges are created with min and max at 0 and are reached only through the
        /// BackMinX/BackMaxX and FrontMinX/FrontMaxX properties.
        /// </summary>
        IntersectionRange frontIntersectionRange = new IntersectionRange();

        public SecondaryMember()
        {
            // CoordsSys, Fitting and DimpleLineIntersection stay null until a caller sets them.
            // TrussCutPnts starts as an empty list, so points can be added to it without a null
            // check.
            this.CoordsSys = null;
            this.ToMainCoords = new Matrix();
            this.ToSecCoords = new Matrix();
            this.CutThroughMain = false;
            this.Fitting = null;
            this.DimpleLineIntersection = null;
            this.TrussCutPnts = new ArrayList();
        }

        public Point DimpleLineIntersection
        {
            get { return this.dimpleLineIntersection; }
            set { this.dimpleLineIntersection = value; }
        }
        public double BackMinX
        {
            get { return this.backIntersectionRange.MinX; }
            set { this.backIntersectionRange.MinX = value; }
        }
        public double BackMaxX
        {
            get { return this.backIntersectionRange.MaxX; }
            set { this.backIntersectionRange.MaxX = value; }
        }
        public double FrontMinX
        {
            get { return this.frontIntersectionRange.MinX; }
            set { this.frontIntersectionRange.MinX = value; }
        }
        public double FrontMaxX
        {
            get { return this.frontIntersectionRange.MaxX; }
            set { this.frontIntersectionRange.MaxX = value; }
        }

        public Identifier Fitting
        {
            get { return this.itemFitting; }
            set { this.itemFitting = value; }
        }
        
        public bool CutThroughMain
        {
            get { return this.cutThroughMain; }
            set { this.cutThroughMain = value; }
        }

        public Matrix ToSecCoords
        {
            get { return this.toSecCoords; }
            set { this.toSecCoords = value; }
        }

        public Matrix ToMainCoords
        {
            get { return this.toMainCoords; }
            set { this.toMainCoords = value; }
        }

        public CoordinateSystem CoordsSys
        {
            get { return this.coordsSys; }
            set { this.coordsSys = value; }
        }

        public System.Collections.ArrayList TrussCutPnts
        {
            get { return this.trussCutPnts; }
            set { this.trussCutPnts = value; }
        }

        // Methods

        public void ResetMinMax()
        {
            // Returns both ranges to 0 for min and max, the same state the constructor leaves them
            // in.
            this.backIntersectionRange.ResetMinMax();
            this.frontIntersectionRange.ResetMinMax();
        }

        // private data
        private CoordinateSystem coordsSys;
        private ArrayList trussCutPnts;
        private Point dimpleLineIntersection;

        private Identifier itemFitting;
        private bool cutThroughMain;
        private Matrix toSecCoords;
        private Matrix toMainCoords;
    }

    /// <summary>
    /// A plain pair of x values. Neither the constructors nor the setters check that MinX is at
    /// most MaxX.
    /// </summary>
    public class IntersectionRange
    {
        private double xMin;
        private double xMax;

        public IntersectionRange()
        {
            this.xMin = 0;
            this.xMax = 0;
        }

        public IntersectionRange(double newMin, double newMax)
        {
            this.xMin = newMin;
            this.xMax = newMax;
        }

        public double MinX
        {
            get { return this.xMin; }
            set { this.xMin = value; }
        }

        public double MaxX
        {
            get { return this.xMax; }
            set { this.xMax = value; }
        }

        /// <summary>
        /// Sets both bounds back to 0, matching the parameterless constructor.
        /// </summary>
        public void ResetMinMax()
        {
            this.MinX = 0;
            this.MaxX = 0;
        }
    }
}
