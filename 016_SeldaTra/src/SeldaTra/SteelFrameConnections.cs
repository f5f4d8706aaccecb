/*
 * Cuts and bolts features into Tekla Structures parts where secondary members meet a primary
 * member. It makes lip cuts and notches on the primary, fittings, swage cuts and optional truss
 * cuts on the secondaries, and dimple holes from hole-only bolt arrays. CreateStdConnection wraps
 * the primary in a SteelFrameMember and each secondary in a SecondaryMember, reads their profiles
 * and solids, and hands over to CreateConnection. CreateConnection runs a fixed order: plane
 * check, dimple line intersections, fittings, limit calculation, then lip cuts, notches, swages
 * and dimples as the Place flags allow. Almost all geometry is worked out in the primary's local
 * work plane, which is set on the shared static Model and restored afterwards.
 * ProcessDimpleConnection applies the same features at one point of one member; the secondary list
 * is cleared only by Initialise.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

using pelnovel;

using Tekla.Structures;
using Tekla.Structures.Catalogs;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace SeldaTra
{
    /// <summary>
    /// Holds the primary, the secondary list and the option values between calls, while the static
    /// model field is shared by every instance, so a work plane set by one instance is the current
    /// plane for all of them until it is restored.
    /// </summary>
    public class SteelFrameConnections
    {
        public const string ThicknessParameterSymbol1 = "t";
        public const string ThicknessParameterSymbol2 = "s";

        // size of the bolts used to create the dimples
        public static double DimpleBoltSize = 10.0;

        // clearance added around the cutting parts
        private const double CutClearance = 10.0;

        // stores the MinNotchSize property
        private double minNotchSize = 46.0;

        // stores the MinLipCutSize property
        private double minLipCutSize = 46.0;

        // stores the MinSwageSize property
        private double minSwageSize = 46.0;

        // stores the DimpleSize property
        private double dimpleSize = SteelFrameConnections.DimpleBoltSize;

        // stores the PlaceDimples property
        private bool placeDimples = true;

        // stores the PlaceSwage property
        private bool placeSwage = true;

        // stores the PlaceNotch property
        private bool placeNotch = true;

        // stores the PlaceLipcut property
        private bool placeLipcut = true;

        // stores the length tolerance
        private double lengthTolerance = 1.0;

        // stores the height tolerance
        private double heightTolerance = 0.001;

        // stores the TrussCutLength property
        private double trussCutLength = 10.0;

        // stores the Value of the property DimpleBackmark property
        private double dimpleBackmark;

        // stores the Value of the property TrussTool property
        private bool trussTool;

        // stores an ArrayList of secondary members
        private ArrayList secondaryMembers = new ArrayList();

        // stores if the property DimpleBackmark has been used
        private bool dimpleBackmarkSet;

        // stores the primary member
        private SteelFrameMember primaryMember;

        // stores the CutBackDistance property
        private double cutBackDistance = System.Double.MinValue;

        // stores the setDimpleOuterOversize value       
        private double dimpleOuterOversize;

        // stores the setCutbackOrigin value
        private int cutbackOrigin;

        // stores the cutback type property
        private string cutBackType = StringResources.GetString(12363);

        // holds the model
        private static Model model = new Model();

        /// <summary>
        /// Defaults to Double.MinValue. GetCutoffLimit adds it to the primary's minimum Z for a
        /// non-standard cutback, and the back limits use it only when the standard cutback is
        /// selected and the value is not below -0.001; otherwise the primary thickness is used.
        /// </summary>
        public double CutBackDistance
        {
            get
            {
                return this.cutBackDistance;
            }
            set
            {
                this.cutBackDistance = value;
            }
        }

        /// <summary>
        /// When true, each fitted secondary also gets a truss cut, and
        /// FindSecondaryLineIntersections pulls its edge lines inward by TrussCutLength when that
        /// length exceeds 1.001.
        /// </summary>
        public bool TrussTool
        {
            get
            {
                return this.trussTool;
            }
            set
            {
                this.trussTool = value;
            }
        }

        public bool PlaceDimples
        {
            get
            {
                return this.placeDimples;
            }
            set
            {
                this.placeDimples = value;
            }
        }

        /// <summary>
        /// Setting a value also marks the backmark as chosen; without that mark CreateStdConnection
        /// replaces it with half the primary's MaxWidth, and ProcessDimpleConnection puts the
        /// dimple on the member axis.
        /// </summary>
        public double DimpleBackmark
        {
            get
            {
                return this.dimpleBackmark;
            }
            set
            {
                this.dimpleBackmark = value;
                this.dimpleBackmarkSet = true;
            }
        }

        public double TrussCutLength
        {
            get
            {
                return this.trussCutLength;
            }
            set
            {
                // Negative values are ignored and the old length is kept; a length of 1.001 or
                // less counts as no truss offset wherever the length is tested.
                if (value >= 0.0)
                {
                    this.trussCutLength = value;
                }
            }
        }

        public double DimpleSize
        {
          get
          {
            return this.dimpleSize;
          }
          set
          {
            // Only values strictly above DimpleBoltSize are kept, because PlaceDimple derives the
            // hole tolerance as DimpleSize minus DimpleBoltSize; for example 14 with the bolt size
            // of 10 gives a tolerance of 4, while the default gives 0.
            if (value > SteelFrameConnections.DimpleBoltSize)
            {
              this.dimpleSize = value;
            }
          }
        }

        /// <summary>
        /// Notches narrower than this are widened about their midpoint to this width, and it is
        /// also the minimum size used when merging notch ranges; zero or negative values are
        /// ignored.
        /// </summary>
        public double MinNotchSize
        {
            get
            {
                return this.minNotchSize;
            }
            set
            {
                if (value > 0.0)
                {
                    this.minNotchSize = value;
                }
            }
        }

        /// <summary>
        /// Lip cuts narrower than this are widened about their midpoint, before the edge fold is
        /// added on each side; zero or negative values are ignored.
        /// </summary>
        public double MinLipCutSize
        {
            get
            {
                return this.minLipCutSize;
            }
            set
            {
                if (value > 0.0)
                {
                    this.minLipCutSize = value;
                }
            }
        }

        /// <summary>
        /// Length along the member of each swage cut, centred on the dimple point; zero or negative
        /// values are ignored.
        /// </summary>
        public double MinSwageSize
        {
            get
            {
                return this.minSwageSize;
            }
            set
            {
                if (value > 0.0)
                {
                    this.minSwageSize = value;
                }
            }
        }

        // sets the slot in the overhead portion of dimples
        public double SetDimpleOuterOversize
        {
            // Passed as SlottedHoleX to both dimple bolt arrays, so it enlarges the oversized
            // holes in the X direction.
            set
            {
                this.dimpleOuterOversize = value;
            }
        }

        // sets the origin for the cutback location
        public int SetCutbackOrigin
        {
            // A value of 1 makes GetCutoffLimit add the cutback offset read from the profile
            // catalog; any other value adds nothing.
            set
            {
                this.cutbackOrigin = value;
            }
        }

        /// <summary>
        /// This flag and the PlaceNotch, PlaceLipcut and PlaceDimples flags each switch one step of
        /// CreateConnection and of ProcessDimpleConnection on or off.
        /// </summary>
        public bool PlaceSwage
        {
            get
            {
                return this.placeSwage;
            }
            set
            {
                this.placeSwage = value;
            }
        }

        public bool PlaceNotch
        {
            get
            {
                return this.placeNotch;
            }
            set
            {
                this.placeNotch = value;
            }
        }

        public bool PlaceLipcut
        {
            get
            {
                return this.placeLipcut;
            }
            set
            {
                this.placeLipcut = value;
            }
        }

        // Reset all the values to their defaults
        public void Initialise()
        {
            // Leaves sizes, Place flags and the stored backmark value unchanged; clearing the
            // backmark mark is enough because the next CreateStdConnection recomputes the backmark
            // from the new primary.
            this.primaryMember = null;
            this.cutBackDistance = System.Double.MinValue;
            // The secondary list is emptied only here, so secondaries from an earlier
            // CreateStdConnection stay in the list unless this runs first.
            this.secondaryMembers.Clear();
            this.cutBackType = StringResources.GetString(12363);
            this.dimpleBackmarkSet = false;
        }

        /// <summary>
        /// CreateConnection places fittings and truss cuts only when this matches the standard or
        /// the non-standard cutback name; any other value skips straight to the limit calculation.
        /// </summary>
        public string CutBackType
        {
            get
            {
                return this.cutBackType;
            }
            set
            {
                this.cutBackType = value;
            }
        }

        // creates a standard connection based on the models passed
        // to the method
        public bool CreateStdConnection(Beam MainBeam, ArrayList SecondaryBeams)
        {
            // Builds the member wrappers from beams the caller already holds, then runs
            // CreateConnection; the result is true only when at least one secondary was loaded,
            // none failed to load, and the connection was created.
            bool success = false;

            if (MainBeam != null)
            {
                this.primaryMember = new SteelFrameMember();
                this.primaryMember.Member = MainBeam;
                // A primary whose profile cannot be read stops the call before the work plane is
                // changed, so nothing needs restoring.
                if (!this.primaryMember.GetProfileProperties())
                {
                    return false;
                }

                if (!this.dimpleBackmarkSet)
                {
                    // For example a primary MaxWidth of 90 gives a backmark of 45 when none was
                    // set.
                    this.dimpleBackmark = this.primaryMember.MaxWidth / 2.0;
                }

                // The solids are read in the primary's plane, the one CreateConnection uses them in.
                Tekla.Structures.Model.TransformationPlane wp =
                  this.SetMemberWorkPlane(this.primaryMember.Member);
                this.primaryMember.SetSolid();

                // Each element of the list is cast to Beam; null entries are skipped and leave
                // success unchanged.
                foreach (Beam beamobj in SecondaryBeams)
                {
                    if (!(beamobj == null))
                    {
                        // Success is set per loaded secondary, and a profile that cannot be read
                        // stops the loop with false, so earlier successes do not count.
                        success = true;
                        SecondaryMember secondarymbr = new SecondaryMember();
                        secondarymbr.Member = beamobj;
                        if (!secondarymbr.GetProfileProperties())
                        {
                            success = false;
                            break;
                        }

                        secondarymbr.SetSolid();
                        this.secondaryMembers.Add(secondarymbr);
                    }
                }

                // The caller's plane is restored before CreateConnection, which sets the primary
                // plane again and restores it itself.
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wp);
                if (success)
                {
                    success = this.CreateConnection();
                }
            }

            return success;
        }

        public bool UseStandardCutBack
        {
            get
            {
                // An empty type also counts as standard; the comparison with the default name
                // ignores case.
                return this.cutBackType.Length == 0
                  || string.Compare(this.cutBackType, StringResources.GetString(12363), true) == 0;
            }
        }

        public bool UseNonStandardCutBack
        {
            get
            {
                return string.Compare(
                  this.cutBackType,
                  StringResources.GetString(12408),
                  StringComparison.OrdinalIgnoreCase) == 0;
            }
        }

        // creates a standard connection based on the models identified by 
        // the Identifiers passed to the method
        public bool CreateStdConnection(
          Identifier MainId,
          List<Identifier> SecondariesIds)
        {
            // Same sequence as the beam-based overload, but members are looked up by identifier
            // and secondaries whose height does not match the primary are left out.
            bool success = false;

            Beam mainbeam = new Beam();
            // SelectBeam replaces mainbeam with a new Beam, so the object created on the line
            // above is only a placeholder.
            bool valid = this.SelectBeam(MainId, ref mainbeam);

            if (valid)
            {
                this.primaryMember = new SteelFrameMember();
                this.primaryMember.Member = mainbeam;
                if (this.primaryMember.GetProfileProperties())
                {
                    if (!this.dimpleBackmarkSet)
                    {
                        this.dimpleBackmark = this.primaryMember.MaxWidth / 2.0;
                    }

                    // The solids are read in the primary's plane, the one CreateConnection uses them in.
                    Tekla.Structures.Model.TransformationPlane wp =
                      this.SetMemberWorkPlane(this.primaryMember.Member);
                    this.primaryMember.SetSolid();
                    foreach (Identifier secondaryid in SecondariesIds)
                    {
                        if (!(secondaryid == null))
                        {
                            Beam secondarymbr = new Beam();
                            valid = this.SelectBeam(secondaryid, ref secondarymbr);
                            if (valid)
                            {
                                SecondaryMember mbr = new SecondaryMember();
                                mbr.Member = secondarymbr;
                                if (mbr.GetProfileProperties())
                                {
                                    // A secondary whose height differs from the primary by 0.001
                                    // or more is skipped silently; success turns true only when at
                                    // least one secondary passes this test.
                                    if ((System.Math.Abs(mbr.Height - this.primaryMember.Height) < this.heightTolerance))
                                    {
                                        success = true;
                                        mbr.SetSolid();
                                        this.secondaryMembers.Add(mbr);
                                    }
                                }
                                else
                                {
                                    // A secondary whose profile cannot be read aborts the loop
                                    // with false even if earlier secondaries were accepted.
                                    success = false;
                                    break;
                                }
                            }
                        }
                    }

                    model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wp);
                    if (success)
                    {
                        success = this.CreateConnection();
                    }
                }
            }

            return success;
        }

        // gets the Model object from the Identifier passed
        private bool SelectBeam(Identifier Id, ref Beam obj)
        {
            // Always creates a new Beam, so the object passed in by ref is discarded; the result
            // is whether Select found the identifier in the model.
            obj = new Beam();
            obj.Identifier = Id;
            return obj.Select();
        }

        // counts the secondary members
        private int CountSecondaryMembers()
        {
            // Counts only non-null entries, so a list holding only nulls gives zero.
            int count = 0;
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if (mbr != null)
                {
                    count++;
                }
            }

            return count;
        }

        // creates a standard connection
        private bool CreateConnection()
        {
            // Order matters here: the primary plane must be current before members are selected
            // and coordinate systems read, since all later points are in that plane.
            bool success = false;

            if ((this.primaryMember == null) || (this.primaryMember.Member == null))
            {
                return false;
            }

            int n = this.CountSecondaryMembers();

            // With no secondaries a message is shown and nothing is changed; the work plane has
            // not been touched yet.
            if (n == 0)
            {
                MessageBox.Show(StringResources.GetString(12782));
                return false;
            }

            // get the current model's transformationplane
            Tekla.Structures.Model.TransformationPlane wp =
              this.SetMemberWorkPlane(this.primaryMember.Member);

            // select the objects involved
            this.SelectMembers();

            // get the coordinate systems of the secondary members
            this.SetSecondaryCoordinateSystems();

            // Each failure shows a message and leaves success false, but the work plane is still
            // restored at the end.
            if (!this.SecondariesInPlane())
            {
                MessageBox.Show(StringResources.GetString(12788));
            }
            else if (!this.FindDimpleLineIntersections())
            {
                MessageBox.Show(StringResources.GetString(12549));
            }
            else
            {
                bool okflag = true;
                // If a fitting fails its tolerance check nothing else is placed; for other cutback
                // types this step is skipped and okflag stays true.
                if (this.UseStandardCutBack || this.UseNonStandardCutBack)
                {
                    okflag = this.PlaceSecondaryFittings();
                }

                if (okflag)
                {
                    // Runs after the fittings because it resets and recomputes BackMinX and
                    // BackMaxX from the solids, replacing the values
                    // FindSecondaryLineIntersections wrote for the fittings.
                    this.CalculateLimits();

                    if (this.placeLipcut)
                    {
                        this.PlaceLipCuts();
                    }

                    if (this.placeNotch)
                    {
                        this.PlaceNotches();
                    }

                    if (this.placeSwage)
                    {
                        this.PlaceSwages();
                    }

                    // The overall result depends only on the dimple step when dimples are on; lip
                    // cuts, notches and swages do not report failure.
                    if (this.placeDimples)
                    {
                        success = this.PlaceSecondaryDimples();
                    }
                    else
                    {
                        success = true;
                    }
                }
            }

            // reset original work plane
            model.GetWorkPlaneHandler().
              SetCurrentTransformationPlane(wp);

            return success;
        }

        // places the connection features at a single point of a member
        internal bool ProcessDimpleConnection(Identifier PtId, Point p)
        {
            // Works on one member only: the secondary list is not used, and the point is given in
            // the plane that is current on entry.
            bool linkfoundflag = false;

            Beam mainbeam = new Beam();
            bool valid = this.SelectBeam(PtId, ref mainbeam);

            if (valid)
            {
                this.primaryMember = new SteelFrameMember();
                this.primaryMember.Member = mainbeam;

                Matrix trans = new Matrix();
                Tekla.Structures.Model.TransformationPlane wp1 =
                  this.SetMemberWorkPlane(this.primaryMember.Member, ref trans);
                // Selecting again after the plane change makes the member's geometry follow the
                // member's own plane, which the profile and solid reads rely on.
                this.primaryMember.Member.Select();
                if (this.primaryMember.GetProfileProperties())
                {
                    this.primaryMember.SetSolid();

                    // The matrix from SetMemberWorkPlane maps the input point into the member's
                    // local system; clearing Y and Z projects it onto the member axis, so only its
                    // position along the member is kept.
                    Point pnt = trans.Transform(p);
                    pnt.Z = 0;
                    pnt.Y = 0;

                    if (this.PlaceLipcut)
                    {
                        // The range is exactly MinLipCutSize wide, so CreateLipCut adds only the
                        // edge fold on each side; for example X of 500 with size 46 gives 477 to
                        // 523.
                        this.CreateLipCut(pnt.X - this.MinLipCutSize / 2.0, pnt.X + this.MinLipCutSize / 2.0);
                    }

                    if (this.PlaceNotch)
                    {
                        this.CreateNotch(pnt.X - this.MinNotchSize / 2.0, pnt.X + this.MinNotchSize / 2.0, this.primaryMember.Solid.MinimumPoint.Z);
                    }

                    if (this.PlaceSwage)
                    {
                        this.PlaceSwageAtPoint(pnt, this.primaryMember.Height, this.primaryMember.MaxWidth,
                          this.primaryMember.Thickness, this.primaryMember.Member);
                    }

                    if (this.PlaceDimples)
                    {
                        Point dpnt = new Point(pnt);

                        // With MaxWidth 90 and a backmark of 30 the dimple sits at Z = -15; an
                        // unset backmark puts it at Z = 0, the same as the default backmark of
                        // half the width.
                        if (this.dimpleBackmarkSet)
                        {
                            dpnt.Z = -this.primaryMember.MaxWidth / 2.0 + this.dimpleBackmark;
                        }
                        else
                        {
                            dpnt.Z = 0;
                        }

                        this.PlaceDimple(this.primaryMember.Member, dpnt);
                    }
                }

                // reset original work plane
                model.GetWorkPlaneHandler().SetCurrentTransformationPlane(wp1);
                // True whenever the beam was found, even if its profile could not be read and no
                // feature was placed.
                linkfoundflag = true;
            }

            return linkfoundflag;
        }

        // gets the coordinate systems and transformation matrices of the secondaries
        private void SetSecondaryCoordinateSystems()
        {
            // Coordinate systems are read while the primary plane is current, so each CoordsSys is
            // expressed in primary local coordinates.
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((!(mbr == null)) && (!(mbr.Member == null)))
                {
                    mbr.CoordsSys =
                      mbr.Member.GetCoordinateSystem();

                    // create transformation matrices
                    mbr.ToMainCoords =
                      MatrixFactory.FromCoordinateSystem(mbr.CoordsSys);
                    // ToMainCoords maps a secondary's local points into the primary plane and
                    // ToSecCoords maps primary points into the secondary's local system; most
                    // later steps use both in turn.
                    mbr.ToSecCoords =
                      MatrixFactory.ToCoordinateSystem(mbr.CoordsSys);
                }
            }
        }

        // checks that the bolt tolerance is good for the dimpling
        private bool PlaceSecondaryFittings()
        {
            // The result is true when at least one secondary got a fitting and no fitting failed
            // its tolerance check; a failure stops the loop with false.
            bool isvalid = false;

            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if (mbr != null)
                {
                    if (mbr.Member != null)
                    {
                        // A secondary whose edge lines do not meet the primary cutoff line is
                        // skipped without a fitting and without changing the result.
                        if (this.FindSecondaryLineIntersections(mbr))
                        {
                            if (this.PlaceFitting(mbr))
                            {
                                if (this.TrussTool)
                                {
                                    // Comes after PlaceFitting because that call builds the truss
                                    // cut outline this method cuts with.
                                    this.PlaceTrussCut(mbr);
                                }

                                isvalid = true;
                            }
                            else
                            {
                                isvalid = false;
                                break;
                            }
                        }
                    }
                }
            }

            return isvalid;
        }

        // places lip cuts between the provided co-ordinates 
        private void PlaceLipCuts()
        {
            // Uses the front ranges, those found at the primary's maximum Z, merged by the minimum
            // lip cut size.
            ArrayList intersections = this.GetTopIntersections();
            foreach (IntersectionRange rangeobj in intersections)
            {
                this.CreateLipCut(rangeobj.MinX, rangeobj.MaxX);
            }
        }

        // places notches between the provided co-ordinates
        private void PlaceNotches()
        {
            ArrayList intersections = this.GetUnderIntersections();
            // Every notch is placed at the primary solid's minimum Z.
            double z = this.primaryMember.Solid.MinimumPoint.Z;
            foreach (IntersectionRange rangeobj in intersections)
            {
                this.CreateNotch(rangeobj.MinX, rangeobj.MaxX, z);
            }
        }

        private ArrayList GetTopIntersections()
        {
            // Collects each secondary's front X range; secondaries without a member are left out.
            ArrayList topintersections = new ArrayList();

            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((!(mbr == null)))
                {
                    {
                        if ((mbr.Member != null))
                        {
                            topintersections.Add(
                              new IntersectionRange(
                                mbr.FrontMinX, mbr.FrontMaxX));
                        }
                    }
                }
            }

            // merge the lists to remove unwanted dimples
            this.MergeIntersectionRanges(this.minLipCutSize, ref topintersections);

            return topintersections;
        }

        private ArrayList GetUnderIntersections()
        {
            // Collects each secondary's back X range as set by CalculateLimits, for the notches.
            ArrayList underintersections = new ArrayList();

            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((!(mbr == null)))
                {
                    {
                        if ((mbr.Member != null))
                        {
                            // get maximum and minimum limits of the dimple
                            underintersections.Add(
                              new IntersectionRange(
                                mbr.BackMinX, mbr.BackMaxX));
                        }
                    }
                }
            }

            // merge the lists to remove unwanted dimples
            this.MergeIntersectionRanges(this.minNotchSize, ref underintersections);

            return underintersections;
        }

        // groups possible dimples together
        private void MergeIntersectionRanges(double minSize, ref ArrayList ags)
        {
            // Scans pairs until the first overlapping one, appends their combined range, removes
            // both originals and starts again, so the list shrinks by one per pass until no pair
            // overlaps.
            bool reSample = false;
            int ats = ags.Count;
            for (int i = 0; i < ats; i++)
            {
                IntersectionRange rangeobj1 =
                  ags[i] as IntersectionRange;
                for (int j = i + 1; j < ats; j++)
                {
                    IntersectionRange rangeobj2 =
                      ags[j] as IntersectionRange;
                    {
                        if (this.RangesOverlap(minSize, rangeobj1.MaxX, rangeobj1.MinX, rangeobj2.MaxX, rangeobj2.MinX))
                        {
                            // if range objects intersect, combine them
                            ags.Add(
                              new IntersectionRange(
                                System.Math.Min(rangeobj1.MinX, rangeobj2.MinX),
                                System.Math.Max(rangeobj1.MaxX, rangeobj2.MaxX)));

                            // remove old entries
                            ags.RemoveAt(i);
                            // Removing index i first shifts every later entry down by one, and j
                            // is always greater than i, so the second entry now sits at j - 1.
                            ags.RemoveAt(j - 1);

                            reSample = true;

                            // Setting both counters to the original count ends both loops at once,
                            // since the list has just changed.
                            i = j = ats;
                        }
                    }
                }
            }

            if (reSample)
            {
                // Each pass removes one range, so the recursion goes at most as deep as the number
                // of ranges.
                this.MergeIntersectionRanges(minSize, ref ags);
            }
        }

        // checks whether two ranges, widened to the minimum size, overlap
        private bool RangesOverlap(double minSize, double max1, double min1, double max2, double min2)
        {
            // Each range is widened about its midpoint to at least minSize, and the two overlap
            // when any end of one lies inside the other within 1.1. For example [0,10] and [30,40]
            // with size 46 widen to [-18,28] and [12,58], which overlap.
            double tolerance = 1.1;
            bool overlaps = false;

            // A range 1.1 wide or narrower never overlaps anything, which also covers the reversed
            // ranges GetXLimits gives for an empty point list.
            if ((max1 - min1 > tolerance) && (max2 - min2 > tolerance))
            {
                double mid1 = (max1 + min1) / 2;
                double mid2 = (max2 + min2) / 2;
                double left1 = System.Math.Min(min1, mid1 - minSize / 2);
                double left2 = System.Math.Min(min2, mid2 - minSize / 2);
                double right1 = System.Math.Max(max1, mid1 + minSize / 2);
                double right2 = System.Math.Max(max2, mid2 + minSize / 2);

                if ((left1 > left2 - tolerance && left1 < right2 + tolerance)
                    || (left2 > left1 - tolerance && left2 < right1 + tolerance)
                    || (right1 > left2 - tolerance && right1 < right2 + tolerance)
                    || (right2 > left1 - tolerance && right2 < right1 + tolerance))
                {
                    overlaps = true;
                }
            }

            return overlaps;
        }

        private Tekla.Structures.Model.TransformationPlane SetMemberWorkPlane(Beam mbr)
        {
            // Used when only the saved plane is needed, not the matrix into the member's system.
            Matrix trans = new Matrix();
            return this.SetMemberWorkPlane(mbr, ref trans);
        }

        private Tekla.Structures.Model.TransformationPlane SetMemberWorkPlane(Beam mbr, ref Matrix trans)
        {
            // Saves the current plane and makes the member's local system current; the caller must
            // pass the returned plane back to SetCurrentTransformationPlane to undo this.
            Tekla.Structures.Model.TransformationPlane savedwp = model.GetWorkPlaneHandler().
              GetCurrentTransformationPlane();
            {
                CoordinateSystem cs = mbr.GetCoordinateSystem();
                // The coordinate system is read in the plane current on entry, so trans maps
                // points from that plane into the member's local system.
                trans = MatrixFactory.ToCoordinateSystem(cs);
                Tekla.Structures.Model.TransformationPlane wpmainlocal = new Tekla.Structures.Model.TransformationPlane(cs.Origin,
                  cs.AxisX, cs.AxisY);
                model.GetWorkPlaneHandler().
                  SetCurrentTransformationPlane(wpmainlocal);
            }

            return savedwp;
        }

        private void SelectMembers()
        {
            // select the primary member
            if ((this.primaryMember != null) && (this.primaryMember.Member != null))
            {
                // Selecting again makes each member report its geometry in the now current primary
                // plane, which the coordinate systems and BuildTrussCutPoints read later.
                this.primaryMember.Member.Select();
            }

            // select the secondary members
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if (mbr != null)
                {
                    if (mbr.Member != null)
                    {
                        mbr.Member.Select();
                    }
                }
            }
        }

        private Point GetCutoffLimit()
        {
            // Starts at the minimum corner of the primary solid; only Z is raised, giving the
            // depth at which secondaries are cut back.
            Point limit = new Point(this.primaryMember.Solid.MinimumPoint);

            if (this.UseNonStandardCutBack)
            {
                // store the cutback distance
                double dist;

                // Only a cutback origin of 1 adds the catalog offset; if the profile has no offset
                // parameter, the added distance is 0.
                if (this.cutbackOrigin == 1)
                {
                    this.GetCutbackOffset(this.primaryMember.Member, out dist);
                }
                else
                {
                    dist = 0;
                }

                limit.Z += this.cutBackDistance + dist;
            }
            else
            {
                // The standard cutback sits one material thickness above the solid's minimum Z;
                // for example -45 with thickness 1.2 gives -43.8.
                limit.Z += this.primaryMember.Thickness;
            }

            return limit;
        }

        private bool GetCutbackOffset(Beam mbr, out double b1)
        {
            // Looks up the member's profile in the catalog and reads the offset from its
            // parameters; b1 is 0 when no profile or parameter is found, and the result tells
            // whether one was found.
            bool flag = false;
            ParametricProfileItem parametricitem =
              new ParametricProfileItem();
            LibraryProfileItem libitem =
              new LibraryProfileItem();
            double b2 = 0;

            // Library profiles are tried first, so the parametric catalog is searched only when
            // the library lookup fails.
            if (libitem.Select(mbr.Profile.ProfileString))
            {
                flag =
                  this.FindCutbackOffsetParameter(
                    libitem.aProfileItemParameters,
                    mbr.Profile.ProfileString,
                    out b2);
            }
            else if (parametricitem.Select(
              mbr.Profile.ProfileString))
            {
                flag =
                  this.FindCutbackOffsetParameter(
                    parametricitem.aProfileItemParameters,
                    mbr.Profile.ProfileString,
                    out b2);
            }

            b1 = b2;

            return flag;
        }

        // checks to see if the items in the profile catalog give us useful 
        // information
        private bool FindCutbackOffsetParameter(
          ArrayList parameters,
          string profilestring,
          out double offset_cb)
        {
            // Searches in two passes so that the first symbol takes priority over the second
            // wherever it appears in the list; the first match in a pass wins.
            offset_cb = 0;

            bool k = false;

            int i1 = 0;

            while (i1 < parameters.Count && !k)
            {
                ProfileItemParameter apr =
                  parameters[i1]
                  as ProfileItemParameter;
                if (apr.Symbol.Equals(StringResources.GetString(12665)))
                {
                    offset_cb = apr.Value;
                    k = true;
                }

                i1++;
            }

            // The second symbol is looked for only when the first was not found anywhere.
            if (!(k))
            {
                int i2 = 0;
                while (i2 < parameters.Count && !k)
                {
                    ProfileItemParameter apr =
                      parameters[i2]
                      as ProfileItemParameter;
                    if (apr.Symbol.Equals(
                      StringResources.GetString(12663)))
                    {
                        offset_cb = apr.Value;
                        k = true;
                    }

                    i2++;
                }
            }

            return k;
        }

        private void GetFittingPoints(Point localorigin, SecondaryMember mbr, ref Point b1, ref Point b2)
        {
            // Both points keep the cutoff limit's Y and Z and take the back range ends as X, then
            // are mapped into the secondary's local system.
            Point endA = new Point(localorigin);
            Point endB = new Point(localorigin);

            endA.X = mbr.BackMinX;
            endB.X = mbr.BackMaxX;
            b1 = mbr.ToSecCoords.Transform(endA);
            b2 = mbr.ToSecCoords.Transform(endB);
        }

        // gets the intersection points between the secondaries and the primary
        // link centreline
        public bool FindSecondaryLineIntersections(SecondaryMember secondary)
        {
            // Finds where the secondary's two outer edges cross the primary's cutoff line and
            // stores those X values as the back range used for the fitting.
            Point cutoff = this.GetCutoffLimit();

            Point A = new Point(cutoff);
            A.X = 1000;
            // The primary line runs along local X at the cutoff depth with Y zero; the second
            // point at X of 1000 only gives it a direction.
            cutoff.Y = A.Y = 0;

            Line primaryline = new Line(cutoff, A);

            // get intersections to provide limits
            Point p = secondary.ToSecCoords.
              Transform(secondary.DimpleLineIntersection);

            // The dimple point lies on the line FindDimpleLineIntersection built at local Z =
            // -MaxWidth/2 + backmark, so subtracting the backmark gives the -MaxWidth/2 edge and
            // adding MaxWidth gives the +MaxWidth/2 edge; for example width 90 gives -45 and 45.
            Point S1 = new Point(p.X, p.Y, p.Z - this.DimpleBackmark);
            Point S2 =
              new Point(p.X + 1000, p.Y, p.Z - this.DimpleBackmark);
            Point E1 =
              new Point(p.X, p.Y,
                        p.Z - this.DimpleBackmark + secondary.MaxWidth);
            Point E2 =
              new Point(p.X + 1000, p.Y,
                        p.Z - this.DimpleBackmark + secondary.MaxWidth);

            // adjust offset is truss chord tool has been used
            if ((this.trussTool) && (this.trussCutLength > 1.001))
            {
                // Both edge lines move inward by the truss cut length, so a width of 90 with a
                // length of 10 uses -35 and 35.
                S1.Z += this.trussCutLength;
                S2.Z += this.trussCutLength;
                E1.Z -= this.trussCutLength;
                E2.Z -= this.trussCutLength;
            }

            Point ws1 = secondary.ToMainCoords.Transform(S1);
            Point ws2 = secondary.ToMainCoords.Transform(S2);
            Point we1 = secondary.ToMainCoords.Transform(E1);
            Point we2 = secondary.ToMainCoords.Transform(E2);
            // The edge lines are flattened into the primary's Y = 0 plane so they can meet the
            // primary line, which also lies there.
            ws1.Y = ws2.Y = we1.Y = we2.Y = 0;

            Line ls1 = new Line(ws1, ws2);
            Line ls2 = new Line(we1, we2);

            Point i1 = null;
            Point i2 = null;

            // Both edges must meet the primary line; if either does not, the back range is left as
            // it was.
            bool flag = this.IntersectLines(primaryline, ls1, out i1);
            flag = flag && this.IntersectLines(primaryline, ls2, out i2);

            if (flag)
            {
                // Min and Max order the two crossings, since either edge can lie further along the
                // primary.
                secondary.BackMinX = System.Math.Min(i1.X, i2.X);
                secondary.BackMaxX = System.Math.Max(i1.X, i2.X);
            }

            return flag;
        }

        private void BuildTrussCutPoints(ref SecondaryMember mbr, Point plimit)
        {
            // Builds a six-point outline in the secondary's local system at the fitting end,
            // spanning the full width plus clearance and reaching trussCutLength plus clearance
            // along the member.
            Point plimbalt = new Point(plimit.X, 0,
                                       -mbr.MaxWidth / 2);
            Point plimbool = new Point(plimit.X, 0,
                                       mbr.MaxWidth / 2);

            List<Point> pntlist = new List<Point>(6);
            pntlist.Add(new Point(plimbalt));
            pntlist.Add(new Point(plimbool));
            pntlist.Add(new Point(plimbool));
            pntlist.Add(new Point(plimbool));
            pntlist.Add(new Point(plimbalt));
            pntlist.Add(new Point(plimbalt));

            // get length of secondary member to see whether the member
            // is on the right or the left
            double dist
              = Distance.PointToPoint(mbr.Member.StartPoint,
                                      mbr.Member.EndPoint);

            // The secondary's length decides which way the outline points: a point nearer the
            // start gets offsets toward positive X. For example length 2000 with X of 50 gives
            // 1950 > 50, the first branch.
            if (System.Math.Abs(dist - plimit.X) > System.Math.Abs(plimit.X))
            {
                // With width 90, length 10 and X of 50 this branch gives (40,-55), (40,55),
                // (70,55), (45,30), (45,-30) and (70,-55) as X and Z pairs.
                pntlist[0].Z -= SteelFrameConnections.CutClearance;
                pntlist[0].X -= SteelFrameConnections.CutClearance;
                pntlist[1].Z += SteelFrameConnections.CutClearance;
                pntlist[1].X -= SteelFrameConnections.CutClearance;
                pntlist[2].Z += SteelFrameConnections.CutClearance;
                pntlist[2].X += this.trussCutLength + SteelFrameConnections.CutClearance;
                pntlist[3].Z -= this.trussCutLength + (SteelFrameConnections.CutClearance / 2);
                pntlist[3].X -= (SteelFrameConnections.CutClearance / 2);
                pntlist[4].Z += this.trussCutLength + (SteelFrameConnections.CutClearance / 2);
                pntlist[4].X -= (SteelFrameConnections.CutClearance / 2);
                pntlist[5].Z -= SteelFrameConnections.CutClearance;
                pntlist[5].X += this.trussCutLength + SteelFrameConnections.CutClearance;
            }
            else
            {
                pntlist[0].Z -= SteelFrameConnections.CutClearance;
                pntlist[0].X += SteelFrameConnections.CutClearance;
                pntlist[1].Z += SteelFrameConnections.CutClearance;
                pntlist[1].X += SteelFrameConnections.CutClearance;
                pntlist[2].Z += SteelFrameConnections.CutClearance;
                pntlist[2].X -= this.trussCutLength + SteelFrameConnections.CutClearance;
                pntlist[3].Z -= this.trussCutLength + (SteelFrameConnections.CutClearance / 2);
                pntlist[3].X += (SteelFrameConnections.CutClearance / 2);
                pntlist[4].Z += this.trussCutLength + (SteelFrameConnections.CutClearance / 2);
                pntlist[4].X += (SteelFrameConnections.CutClearance / 2);
                pntlist[5].Z -= SteelFrameConnections.CutClearance;
                pntlist[5].X -= this.trussCutLength + SteelFrameConnections.CutClearance;
            }

            // transform points and add to point list
            foreach (Point pnt in pntlist)
            {
                // Points are appended in primary coordinates, the plane in which PlaceTrussCut
                // builds its plate.
                mbr.TrussCutPnts.Add(mbr.ToMainCoords.Transform(pnt));
            }
        }

        // places the truss cut on the top flange of the members
        private bool PlaceTrussCut(SecondaryMember mbr)
        {
            // Builds a temporary contour plate from the stored outline, uses it as the operative
            // part of a boolean cut on the secondary, then deletes the plate; the result is
            // whether the boolean was inserted.
            bool trussched = false;
            BooleanPart part1 = new BooleanPart();
            ContourPlate cpurectang = new ContourPlate();

            foreach (Point p in mbr.TrussCutPnts)
            {
                cpurectang.AddContourPoint(
                  new ContourPoint(
                    new Point(p), null));
            }

            // Plate thickness is the secondary's height plus the clearance, formatted with the
            // invariant culture so the decimal separator does not depend on the system locale.
            cpurectang.Profile.ProfileString = StringResources.GetString(12661) +
              (CutClearance + mbr.Height).ToString(StringResources.GetString(12657), CultureInfo.InvariantCulture);
            {
                cpurectang.Class =
                StringResources.GetString(12298);
                cpurectang.Position.Plane =
                Position.PlaneEnum.MIDDLE;
                cpurectang.Position.PlaneOffset
                  = 0;
                cpurectang.Position.Depth =
                Position.DepthEnum.MIDDLE;
                cpurectang.Position.DepthOffset
                  = 0;
                cpurectang.Position.Rotation =
                Position.RotationEnum.TOP;
                cpurectang.Position.RotationOffset
                  = 0;
                cpurectang.Material.MaterialString =
                StringResources.GetString(12620);
                cpurectang.Name = StringResources.GetString(12639);
                cpurectang.Insert();
            }

            // Positions that were not set keep whatever values the newly created plate and boolean
            // have by default.
            part1.Father = mbr.Member;
            part1.Type = BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
            part1.SetOperativePart(cpurectang);
            trussched = part1.Insert();

            // add userproperty into boolean
            part1.SetUserProperty(StringResources.GetString(12631), StringResources.GetString(12968));

            // delete plate
            cpurectang.Delete();

            return trussched;
        }

        private bool PlaceFitting(SecondaryMember mbr)
        {
            // Returns true unless a fitting was inserted and then failed the dimple tolerance
            // check, so a secondary with neither end below the cutoff still counts as good.
            bool goodtolerance = true;

            Point p1 = new Point();
            Point p2 = new Point();
            Point localorigin = this.GetCutoffLimit();

            // set up the dimple shape
            this.GetFittingPoints(localorigin, mbr, ref p1, ref p2);

            // Both ends are moved to the secondary's centre plane before being mapped back, so
            // their primary Z shows which end reaches the cutoff.
            p1.Z = 0;
            p2.Z = 0;
            Point pnt1 = mbr.ToMainCoords.Transform(p1);
            Point pnt2 = mbr.ToMainCoords.Transform(p2);

            Fitting fitt = new Fitting();
            fitt.Father = mbr.Member;
            bool gooddepth = false;

            // If the first end reaches the cutoff depth, within 0.001, the fitting plane goes
            // through the other end, and the first end is used only when the second reaches it.
            if (pnt1.Z < localorigin.Z + this.heightTolerance)
            {
                this.SetFittingPlane(mbr, p2, ref fitt);

                // if truss cut has been placed, build that shape
                if ((this.trussTool) && (this.trussCutLength > 1.001))
                {
                    this.BuildTrussCutPoints(ref mbr, p2);
                }

                gooddepth = true;
            }
            else if (pnt2.Z < localorigin.Z + this.heightTolerance)
            {
                this.SetFittingPlane(mbr, p1, ref fitt);

                // if truss cut has been placed, build that shape
                if ((this.trussTool) && (this.trussCutLength > 1.001))
                {
                    this.BuildTrussCutPoints(ref mbr, p1);
                }

                gooddepth = true;
            }

            if (gooddepth)
            {
                // The fitting plane's Y axis is the primary's local Y, while SetFittingPlane gives
                // its X axis across the secondary's width.
                fitt.Plane.AxisY = new Vector(0, 1, 0);

                // create fitting
                fitt.Insert();
                // The fitting's identifier is kept on the secondary; this class does not read it
                // again.
                mbr.Fitting = fitt.Identifier;

                if (!this.CheckDimpleTolerance(mbr))
                {
                    goodtolerance = false;
                }
            }

            return goodtolerance;
        }

        private bool CheckDimpleTolerance(SecondaryMember mbr)
        {
            // The fitting is accepted only if the secondary still crosses the primary 30 above the
            // cutoff depth by more than the length tolerance.
            bool toleranceok = false;

            // used to check that the tolerance on the dimpling is
            // effective
            double tiny = 30;

            double minx = 0;
            double maxx = 0;

            if (
              (this.primaryMember != null)
              && (this.primaryMember.Member != null)
              && (mbr != null)
              && (mbr.Member != null)
              )
            {
                // This is the same choice CalculateLimits makes: the thickness unless the standard
                // cutback has a non-negative distance.
                if ((this.cutBackDistance < -0.001) || (!this.UseStandardCutBack))
                {
                    this.GetBackIntersectionLimits(
                      ref minx,
                      ref maxx,
                      this.primaryMember.Solid,
                      mbr.Solid,
                      (this.primaryMember.Thickness + tiny),
                      false);
                }
                else
                {
                    this.GetBackIntersectionLimits(
                      ref minx,
                      ref maxx,
                      this.primaryMember.Solid,
                      mbr.Solid,
                      (this.cutBackDistance + tiny),
                      true);
                }

                // For example a crossing from 100 to 141 is 41 wide, above the tolerance of 1, so
                // it passes.
                if ((System.Math.Abs(maxx - minx) > this.lengthTolerance))
                {
                    toleranceok = true;
                }
            }

            return toleranceok;
        }

        private void SetFittingPlane(
          SecondaryMember mbr,
          Point pnt,
          ref Fitting b1)
        {
            // The point passed in is changed in place, moved to one side of the secondary's width,
            // so the caller sees its Z changed.
            pnt.Z = pnt.Z - mbr.MaxWidth / 2;

            Plane Plane = b1.Plane;
            Point Origin = mbr.ToMainCoords.Transform(pnt);
            Plane.Origin = Origin;

            pnt.Z += mbr.MaxWidth;

            Point Origin2 = mbr.ToMainCoords.Transform(pnt);

            // The X axis runs from one side of the secondary's width to the other, a vector whose
            // length is MaxWidth.
            b1.Plane.AxisX = new Vector(
              Origin2 - b1.Plane.Origin);
        }

        private bool IsPointWithinMember(Point pnt, SecondaryMember mbr)
        {
            Tekla.Structures.Model.TransformationPlane cwp =
              model.GetWorkPlaneHandler().
              GetCurrentTransformationPlane();

            // The member's own work plane is set here and its solid read again in it, because Solid
            // extents are those of the plane current when the solid was read. The saved plane is then
            // restored and the member is reselected so that its later geometry is back in the caller's plane.
            this.SetMemberWorkPlane(mbr.Member);
            mbr.SetSolid();

            Point p1 = mbr.ToSecCoords.Transform(pnt);

            mbr.Member.Select();

            // Inside means strictly between the solid's X extents in the secondary's own system,
            // that is along its length.
            bool disflag = (
              (p1.X < mbr.Solid.MaximumPoint.X)
              && (p1.X > mbr.Solid.MinimumPoint.X)
            );

            model.GetWorkPlaneHandler().
              SetCurrentTransformationPlane(cwp);

            mbr.Member.Select();

            return disflag;
        }

        // uses a bolt array to create the dimples
        private bool PlaceDimple(Beam beamobj, Point pnt)
        {
            bool dimpleok = false;

            // Makes two hole-only bolt arrays on the same member, one on each face at plus and
            // minus half the primary height, each with one hole at the given point.
            Point tempway = new Point(pnt);
            Point attachway = new Point(pnt);
            attachway.X = attachway.X + 100;

            // The points are in the primary plane; the second point, 100 further along X, only
            // sets the array's direction.
            tempway.Y = attachway.Y = this.primaryMember.Height / 2;
            BoltArray bltarray = new BoltArray();
            bltarray.PartToBeBolted = beamobj;
            bltarray.PartToBoltTo = beamobj;
            bltarray.FirstPosition = tempway;
            bltarray.SecondPosition = attachway;
            bltarray.BoltSize = SteelFrameConnections.DimpleBoltSize;
            // Hole tolerance is the dimple size minus the bolt size, zero with the default dimple
            // size.
            bltarray.Tolerance = this.dimpleSize - SteelFrameConnections.DimpleBoltSize;
            bltarray.BoltStandard = StringResources.GetString(12962);
            bltarray.BoltType =
              BoltGroup.BoltTypeEnum.BOLT_TYPE_WORKSHOP;
            bltarray.CutLength = 50;
            bltarray.Length = 50;
            bltarray.ExtraLength = 0;
            bltarray.ThreadInMaterial =
              BoltGroup.BoltThreadInMaterialEnum.THREAD_IN_MATERIAL_YES;
            bltarray.Position.Depth =
              Position.DepthEnum.MIDDLE;
            bltarray.Position.Plane =
              Position.PlaneEnum.MIDDLE;
            bltarray.Position.Rotation =
              Position.RotationEnum.TOP;
            bltarray.HoleType =
              BoltGroup.BoltHoleTypeEnum.HOLE_TYPE_OVERSIZED;
            bltarray.SlottedHoleX =
              this.dimpleOuterOversize;
            // No bolt, washer or nut is modelled and only the first hole is made, so the array
            // only cuts a hole.
            bltarray.Bolt = false;
            bltarray.Washer1 = false;
            bltarray.Washer2 = false;
            bltarray.Washer3 = false;
            bltarray.Nut1 = false;
            bltarray.Nut2 = false;
            bltarray.Hole1 = true;
            bltarray.Hole2 = false;
            bltarray.Hole3 = false;
            bltarray.Hole4 = false;
            bltarray.Hole5 = false;
            bltarray.AddBoltDistX(0);
            bltarray.AddBoltDistY(0);
            bltarray.Insert();

            // The same object is moved to the opposite face and Insert is called again for the
            // second hole.
            tempway.Y = attachway.Y = -this.primaryMember.Height / 2;
            bltarray.FirstPosition = tempway;
            bltarray.SecondPosition = attachway;
            bltarray.Insert();

            // add userproperty into bolts
            bltarray.SetUserProperty(
              StringResources.GetString(12631), StringResources.GetString(12987));

            return dimpleok;
        }

        private bool PlaceDimpleOnSecondary(Beam mbr, Point pnt, SecondaryMember secondary)
        {
            // Makes the same pair of holes as PlaceDimple, but through the primary into the
            // secondary, and reports whether the point falls within the secondary's length.
            Point tempway = new Point(pnt);
            Point attachway = new Point(pnt);
            attachway.X = attachway.X + 100;

            tempway.Y = attachway.Y = this.primaryMember.Height / 2;

            // The check runs before the holes are made, and the holes are made whatever it
            // returns.
            bool isinside = this.IsPointWithinMember(tempway, secondary);

            Beam mmbr = secondary.Member;
            BoltArray bltarray = new BoltArray();
            // The primary is the part to be bolted and the secondary the part it is bolted to.
            bltarray.PartToBeBolted = mbr;
            bltarray.PartToBoltTo = mmbr;
            bltarray.FirstPosition = tempway;
            bltarray.SecondPosition = attachway;
            bltarray.BoltSize = SteelFrameConnections.DimpleBoltSize;
            bltarray.Tolerance = this.dimpleSize - SteelFrameConnections.DimpleBoltSize;
            bltarray.BoltStandard =
              StringResources.GetString(12962);
            bltarray.BoltType =
              BoltGroup.BoltTypeEnum.BOLT_TYPE_WORKSHOP;
            bltarray.CutLength = 50;
            bltarray.Length = 50;
            bltarray.ExtraLength = 0;
            bltarray.ThreadInMaterial =
              BoltGroup.BoltThreadInMaterialEnum.THREAD_IN_MATERIAL_YES;
            bltarray.Position.Depth =
              Position.DepthEnum.MIDDLE;
            bltarray.Position.Plane =
              Position.PlaneEnum.MIDDLE;
            bltarray.Position.Rotation =
              Position.RotationEnum.TOP;
            bltarray.HoleType =
              BoltGroup.BoltHoleTypeEnum.HOLE_TYPE_OVERSIZED;
            bltarray.SlottedHoleX =
              this.dimpleOuterOversize;
            bltarray.Bolt = false;
            bltarray.Washer1 = false;
            bltarray.Washer2 = false;
            bltarray.Washer3 = false;
            bltarray.Nut1 = false;
            bltarray.Nut2 = false;
            bltarray.Hole1 = true;
            bltarray.Hole2 = false;
            bltarray.Hole3 = false;
            bltarray.Hole4 = false;
            bltarray.Hole5 = false;
            bltarray.AddBoltDistX(0);
            bltarray.AddBoltDistY(0);
            bltarray.Insert();

            tempway.Y = attachway.Y = -this.primaryMember.Height / 2;
            bltarray.FirstPosition = tempway;
            bltarray.SecondPosition = attachway;
            bltarray.Insert();

            // add userproperty into bolts
            bltarray.SetUserProperty(
              StringResources.GetString(12631), StringResources.GetString(12987));

            return isinside;
        }

        private void PlaceSwages()
        {
            // Results of the swage cuts are ignored, so this step never stops the connection.
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((!(mbr == null)))
                {
                    {
                        if ((mbr.Member != null))
                        {
                            this.PlaceSecondarySwage(mbr);
                        }
                    }
                }
            }
        }

        private bool PlaceSecondaryDimples()
        {
            // A dimple point outside its secondary makes the result false, but the remaining
            // secondaries still get their dimples.
            bool dimpleok = true;
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((mbr != null) && (mbr.Member != null)
                    && !this.PlaceDimpleOnSecondary(this.primaryMember.Member, mbr.DimpleLineIntersection, mbr))
                {
                    dimpleok = false;
                    continue;
                }
            }

            return dimpleok;
        }

        private bool PlaceSecondarySwage(SecondaryMember mbr)
        {
            Beam attachingbeam = mbr.Member;

            // The dimple point is taken into the secondary's system and set on its centre plane,
            // so the swage runs along the secondary centred on that point.
            Point secoordbackpoints =
              mbr.ToSecCoords.Transform(
                mbr.DimpleLineIntersection);
            secoordbackpoints.Z = 0;

            // For example height 92, thickness 1.2 and width 41 give a swage profile of 93.2 by
            // 45.8, and MinSwageSize 46 puts its ends 23 either side of the point.
            double t = mbr.Thickness;
            double heightnewpoint =
              mbr.Height + t;
            double widthnewpoint =
              mbr.MaxWidth + t * 4;

            // get points for beam creation
            Point locp1 =
              mbr.ToMainCoords.Transform(
                new Point(secoordbackpoints.X - this.MinSwageSize / 2,
                          secoordbackpoints.Y,
                          secoordbackpoints.Z));
            Point locp2 =
              mbr.ToMainCoords.Transform(
                new Point(secoordbackpoints.X + this.MinSwageSize / 2,
                          secoordbackpoints.Y,
                          secoordbackpoints.Z));

            // create beam objects with partial parametric profiles
            return this.CreateSwageCut(mbr.Height, t, attachingbeam, widthnewpoint,
                                       locp1, locp2, heightnewpoint);
        }

        private bool PlaceSwageAtPoint(Point dimpleorigin, double height, double h, double t, Beam mbrupper)
        {
            // Same sizes as PlaceSecondarySwage but for the given member, with the ends taken
            // along its local X, since ProcessDimpleConnection works in that member's plane.
            double swageheight = height + t;
            double swagewidth = h + t * 4.0;
            Point locp1 =
              new Point(dimpleorigin.X - this.MinSwageSize / 2, dimpleorigin.Y,
                        dimpleorigin.Z);
            Point locp2 =
              new Point(dimpleorigin.X + this.MinSwageSize / 2, dimpleorigin.Y,
                        dimpleorigin.Z);
            return this.CreateSwageCut(height, t, mbrupper, swagewidth, locp1, locp2, swageheight);
        }

        private bool CreateSwageCut(double height, double thickness, Beam mbr, double width, Point p1, Point p2, double length)
        {
            // create beam objects with partial parametric profiles
            bool swagecreated = false;

            // The cutting beam runs between the two points; it is a temporary part used as the
            // operative part of a boolean cut on mbr.
            Beam attachbeam = new Beam(p1, p2);
            // Arguments go in as height plus thickness, then width, then thickness, which is the
            // order GetSwageProfile writes them into the profile string.
            attachbeam.Profile.ProfileString = this.GetSwageProfile(length, width, thickness);

            // assign other properties
            attachbeam.Class =
              StringResources.GetString(12298);
            attachbeam.Position.Plane =
              Position.PlaneEnum.MIDDLE;
            attachbeam.Position.PlaneOffset = 0;
            attachbeam.Position.Depth =
              Position.DepthEnum.MIDDLE;
            attachbeam.Position.DepthOffset = 0;
            attachbeam.Position.Rotation =
              Position.RotationEnum.FRONT;
            attachbeam.Position.RotationOffset = 0;
            attachbeam.Material.MaterialString =
              StringResources.GetString(12620);
            attachbeam.Name = StringResources.GetString(12639);
            attachbeam.Insert();

            // add the temporary beam to a boolean with the actual beam
            BooleanPart part = new BooleanPart();
            part.Father = mbr;
            part.Type =
              BooleanPart.
                BooleanTypeEnum.BOOLEAN_CUT;
            part.SetOperativePart(attachbeam);
            part.Insert();
            part.SetUserProperty(
              StringResources.GetString(12631), StringResources.GetString(12980));

            // After the boolean is inserted, the cutting beam's ends are moved to Y = -height/2,
            // for example -46 for a height of 92, and modified before it is deleted.
            attachbeam.StartPoint.Y = attachbeam.EndPoint.Y =
              -height / 2;

            attachbeam.Modify();

            attachbeam.Delete();

            // Always reports success; the results of the inserts are not checked.
            swagecreated = true;

            return swagecreated;
        }

        private string GetSwageProfile(double i1, double i2, double swagewidthheight)
        {
            // Each value is formatted with the same resource format string and the invariant
            // culture, so the profile string does not depend on the system locale.
            string heighted =
              i1.ToString(StringResources.GetString(12657),
                          CultureInfo.InvariantCulture);

            string widthed =
              i2.ToString(
                StringResources.GetString(12657), CultureInfo.InvariantCulture);

            string lengthed =
              swagewidthheight.ToString(
                StringResources.GetString(12657), CultureInfo.InvariantCulture);

            // The profile string is a resource prefix followed by the three values joined by a
            // resource separator, in the order the arguments arrive.
            return StringResources.GetString(12942) + heighted + StringResources.GetString(15102) + widthed + StringResources.GetString(15102) + lengthed;
        }

        // calculates the limits used for the dimpling
        private bool CalculateLimits()
        {
            // Returns false only when there is no primary; otherwise it always returns true.
            bool cutsucceeded = true;

            if ((this.primaryMember == null) || (this.primaryMember.Member == null))
            {
                return false;
            }

            // calculates the min and max values on the z axis from 
            // the point of view of the primary member
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((!(mbr == null)) && (!(mbr.Member == null)))
                {
                    // calculate points
                    // dependant on whether standard 
                    // or non standard cutbacks are required
                    mbr.ResetMinMax();

                    // A negative distance, the default, or a cutback that is not standard uses the
                    // primary thickness and also takes in the solid's bottom face; otherwise only
                    // the cutback depth is used.
                    if ((this.cutBackDistance < -0.001)
                        || (
                            !this.UseStandardCutBack)
                        )
                    {
                        this.SetBackLimits(mbr, this.primaryMember.Solid, mbr.Solid,
                                    this.primaryMember.Thickness, false);
                    }
                    else
                    {
                        this.SetBackLimits(mbr, this.primaryMember.Solid, mbr.Solid,
                                    this.cutBackDistance, true);
                    }

                    // Front limits always use the primary thickness below the maximum Z face.
                    this.SetFrontLimits(mbr, this.primaryMember.Solid, mbr.Solid,
                                this.primaryMember.Thickness);

                    cutsucceeded = true;
                }
            }

            return cutsucceeded;
        }

        private void SetBackLimits(
          SecondaryMember mbr,
          Solid mainsol,
          Solid seccsol,
          double RightLimit,
          bool cbflag)
        {
            // Copies the back crossing range onto the secondary; if no crossing is found both ends
            // become 0.
            double minx = 0;
            double maxx = 0;
            this.GetBackIntersectionLimits(
               ref minx,
               ref maxx,
               mainsol,
               seccsol,
               RightLimit,
               cbflag);
            mbr.BackMinX = minx;
            mbr.BackMaxX = maxx;
        }

        private bool GetBackIntersectionLimits(
          ref double minx,
          ref double maxx,
          Solid mainsol,
          Solid seccsol,
          double RightLimit,
          bool cbflag)
        {
            double lmin = 0;
            double lmax = 0;
            bool hasalink = false;

            // All three points share one Z, so they define a plane of constant Z in the primary
            // plane across the primary's length.
            Point testpnt = new Point(mainsol.MinimumPoint);
            Point testpnt2 = new Point(mainsol.MinimumPoint);
            Point testpnt3 = new Point(mainsol.MinimumPoint);
            testpnt2.X = mainsol.MaximumPoint.X;
            testpnt3.Y += 1000;

            testpnt.Z = testpnt2.Z = testpnt3.Z =
              mainsol.MinimumPoint.Z + RightLimit;

            ArrayList isectlist =
              Intersect.IntersectAllFaces(
                seccsol, testpnt, testpnt2, testpnt3);
            // Only the first point list returned is used for the X range.
            if (isectlist.Count > 0)
            {
                ArrayList plist = isectlist[0] as ArrayList;

                this.GetXLimits(plist, ref lmin, ref lmax);
                hasalink = true;
            }

            minx = lmin;
            maxx = lmax;

            // For the cutback, only the cutback depth counts; the face at minimum Z is not
            // examined.
            if (cbflag)
            {
                return hasalink;
            }

            // The second plane lies at the primary solid's minimum Z.
            testpnt.Z = testpnt2.Z = testpnt3.Z =
              mainsol.MinimumPoint.Z;

            isectlist =
              Intersect.IntersectAllFaces(
                seccsol,
                testpnt,
                testpnt2,
                testpnt3);
            if (isectlist.Count > 0)
            {
                ArrayList plist2 =
                  isectlist[0] as ArrayList;

                this.GetXLimits(plist2, ref lmin, ref lmax);
            }

            // When both planes meet the secondary the range covers both; if the first did not, the
            // second result stands alone, or 0 to 0.
            if (hasalink)
            {
                minx = System.Math.Min(lmin, minx);
                maxx = System.Math.Max(lmax, maxx);
            }
            else
            {
                minx = lmin;
                maxx = lmax;
            }

            return hasalink;
        }

        private bool SetFrontLimits(SecondaryMember secondary, Solid mainsol, Solid seccsol, double RightLimit)
        {
            double minx = 0;
            double maxx = 0;
            bool hasalink = false;

            // Same method as the back limits but from the maximum Z face: first at that face, then
            // RightLimit below it, and the two X ranges are combined.
            Point testpnt = new Point(mainsol.MaximumPoint);
            Point testpnt2 = new Point(mainsol.MaximumPoint);
            Point testpnt3 = new Point(mainsol.MaximumPoint);

            testpnt.X = testpnt3.X = mainsol.MinimumPoint.X;
            testpnt3.Y += 1000;

            ArrayList isectlist =
              Intersect.IntersectAllFaces(
                seccsol, testpnt, testpnt2, testpnt3);
            if (isectlist.Count > 0)
            {
                ArrayList plist = isectlist[0] as ArrayList;

                this.GetXLimits(plist, ref minx, ref maxx);

                hasalink = true;
            }

            secondary.FrontMinX = minx;
            secondary.FrontMaxX = maxx;

            // Taken from the maximum Z face, for example 45 minus a thickness of 1.2 gives 43.8.
            testpnt.Z = testpnt2.Z = testpnt3.Z =
              mainsol.MaximumPoint.Z - RightLimit;

            isectlist =
              Intersect.IntersectAllFaces(
                seccsol, testpnt, testpnt2, testpnt3);
            if (isectlist.Count > 0)
            {
                ArrayList plist = isectlist[0] as ArrayList;

                // put first intersections into the secondary member
                this.GetXLimits(plist, ref minx, ref maxx);
                // Combines with the first range only when the first plane met the secondary;
                // otherwise the second plane's range replaces it.
                if (hasalink)
                {
                    secondary.FrontMinX =
                    System.Math.Min(minx, secondary.FrontMinX);
                    secondary.FrontMaxX =
                    System.Math.Max(maxx, secondary.FrontMaxX);
                }
                else
                {
                    secondary.FrontMinX = minx;
                    secondary.FrontMaxX = maxx;
                }
            }

            return hasalink;
        }

        private void GetXLimits(ArrayList alist, ref double minx, ref double maxx)
        {
            // sets the minimum and maximum limits of the point in the ArrayList
            minx = System.Double.MaxValue;
            // An empty list leaves minx at MaxValue and maxx at MinValue, a reversed range that
            // the notch and lip cut width checks reject.
            maxx = System.Double.MinValue;
            for (int i = 0; i < alist.Count; i++)
            {
                Point p = alist[i] as Point;
                if (p.X > maxx)
                {
                    maxx = p.X;
                }

                if (p.X < minx)
                {
                    minx = p.X;
                }
            }
        }

        private void CreateNotch(
          double leftsource,
          double rightsource,
          double lowestpnt)
        {
            // A range narrower than the length tolerance, including a reversed one, makes no
            // notch.
            double chk = rightsource - leftsource;

            if (chk < this.lengthTolerance)
            {
                return;
            }

            BooleanPart attachboolean =
              new BooleanPart();

            Point pnt;
            Point pnt2;

            // A narrow range is widened about its midpoint; for example 100 to 120 with size 46
            // becomes 87 to 133.
            if (chk < this.minNotchSize)
            {
                double dp =
                  (leftsource + rightsource) / 2;
                pnt =
                  new Point(dp - this.minNotchSize / 2, 0,
                            lowestpnt);
                pnt2 =
                  new Point(dp + this.minNotchSize / 2, 0,
                            lowestpnt);
            }
            else
            {
                pnt =
                  new Point(leftsource, 0, lowestpnt);
                pnt2 =
                  new Point(rightsource, 0, lowestpnt);
            }

            Beam mbr =
              new Beam(pnt, pnt2);
            Profile profile = mbr.Profile;
            // The profile is clearance plus thickness by height minus two thicknesses; for example
            // thickness 1.2 and height 92 give 11.2 and 89.6.
            profile.ProfileString =
              (CutClearance + this.primaryMember.Thickness).ToString(StringResources.GetString(12657),
                                                      CultureInfo.InvariantCulture)
              + StringResources.GetString(15102) +
              (this.primaryMember.Height - 2 * this.primaryMember.Thickness).ToString(StringResources.GetString(12657),
                                                                CultureInfo.InvariantCulture);

            mbr.Class =
              StringResources.GetString(12298);
            mbr.Position.Plane = Position.PlaneEnum.MIDDLE;
            mbr.Position.PlaneOffset = 0;
            mbr.Position.Depth =
              Position.DepthEnum.MIDDLE;
            mbr.Position.DepthOffset = 0;
            mbr.Position.Rotation = Position.RotationEnum.TOP;
            mbr.Position.RotationOffset
              = 0;
            mbr.Material.MaterialString =
              StringResources.GetString(12620);
            mbr.Name = StringResources.GetString(12639);

            mbr.Insert();

            // The notch beam only serves as the operative part of the boolean cut on the primary
            // and is deleted afterwards.
            attachboolean.Father = this.primaryMember.Member;
            attachboolean.Type =
              BooleanPart.BooleanTypeEnum.BOOLEAN_CUT;
            attachboolean.SetOperativePart(mbr);
            attachboolean.Insert();
            attachboolean.SetUserProperty(
              StringResources.GetString(12631), StringResources.GetString(12940)
              );
            mbr.Delete();
        }

        private void CreateLipCut(
          double leftsource,
          double rightsource)
        {
            // A primary with an edge fold of 0.01 or less makes no lip cut.
            double EdgeFold = this.primaryMember.EdgeFold;

            if (!(EdgeFold > 0.01))
            {
                return;
            }

            if (rightsource - leftsource < this.lengthTolerance)
            {
                return;
            }

            BooleanPart attachboolean =
              new BooleanPart();

            // The plate spans the primary's height minus one thickness at each side, for example
            // ±44.8 for height 92 and thickness 1.2.
            double negativeHeight = this.primaryMember.Thickness -
              this.primaryMember.Height / 2;
            double positiveHeight = this.primaryMember.Height / 2 -
              this.primaryMember.Thickness;

            // The cut reaches one edge fold beyond each end of the range.
            double right = rightsource + EdgeFold;
            double left = leftsource - EdgeFold;

            // For example a range of 100 to 120 with size 46 and edge fold 12 becomes 75 to 145
            // about the midpoint 110.
            if (rightsource - leftsource < this.minLipCutSize)
            {
                // use the minimum size as the lip cut
                double mdl = (leftsource + rightsource) / 2;
                right = mdl + (this.minLipCutSize / 2) + EdgeFold;
                left = mdl - (this.minLipCutSize / 2) - EdgeFold;
            }

            // create a plate with chamfers
            Chamfer chamfobj =
              new Chamfer(
                EdgeFold, EdgeFold,
                Chamfer.
                  ChamferTypeEnum.
                  CHAMFER_LINE);

            // A four-corner plate at the primary solid's maximum Z, with the same line chamfer of
            // one edge fold at each corner.
            ContourPlate plate =
              new ContourPlate();
            ContourPoint cp1 =
              new ContourPoint(
                new Point(
                  left, positiveHeight,
                  this.primaryMember.Solid.
                    MaximumPoint.Z),
                chamfobj);
            ContourPoint cp2 =
              new ContourPoint(
                new Point(
                  right,
                  positiveHeight,
                  this.primaryMember.Solid.
                    MaximumPoint.Z),
                chamfobj);
            ContourPoint cp3 =
              new ContourPoint(
                new Point(
                  right,
                  negativeHeight,
                  this.primaryMember.Solid.
                    MaximumPoint.Z),
                chamfobj);
            ContourPoint cp4 =
              new ContourPoint(
                new Point(
                  left,
                  negativeHeight,
                  this.primaryMember.Solid.
                    MaximumPoint.Z),
                chamfobj);
            plate.AddContourPoint(
              cp1);
            plate.AddContourPoint(
              cp2);
            plate.AddContourPoint(
              cp3);
            plate.AddContourPoint(
              cp4);
            // The plate is clearance plus one thickness thick, formatted with the invariant
            // culture.
            plate.Profile.
              ProfileString =
              StringResources.GetString(12661) +
              (CutClearance +
               this.primaryMember.Thickness).
                ToString(
                  StringResources.GetString(12657),
                  CultureInfo.
                    InvariantCulture);

            plate.Class =
              StringResources.GetString(12298);
            plate.Position.Plane =
              Position.PlaneEnum.MIDDLE;
            plate.Position.
              PlaneOffset = 0;
            plate.Position.Depth =
              Position.DepthEnum
                .MIDDLE;
            plate.Position.
              DepthOffset = 0;
            plate.Position.Rotation =
              Position.RotationEnum.TOP;
            plate.Position.
              RotationOffset = 0;
            plate.Material.
              MaterialString =
              StringResources.GetString(12620);
            plate.Name =
              StringResources.GetString(12639);
            plate.Insert();

            attachboolean.Father =
              this.primaryMember.Member;
            attachboolean.Type =
              BooleanPart.
                BooleanTypeEnum.
                BOOLEAN_CUT;

            attachboolean.
              SetOperativePart(plate);

            attachboolean.Insert();
            attachboolean.
              SetUserProperty(
                StringResources.GetString(12631),
                StringResources.GetString(12934));

            plate.Delete();
        }

        // checks that the secondaries lie in the plane of the primary member
        private bool SecondariesInPlane()
        {
            // A secondary is out of plane when its X axis or its origin has a Y component above
            // the length tolerance in the primary plane; the first one found stops the check.
            bool inplane = true;
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((mbr != null) && (mbr.Member != null))
                {
                    if (
                      (System.Math.Abs(mbr.CoordsSys.AxisX.Y) > this.lengthTolerance)
                      ||
                      (System.Math.Abs(mbr.CoordsSys.Origin.Y) > this.lengthTolerance)
                    )
                    {
                        inplane = false;
                        break;
                    }
                }
            }

            return inplane;
        }

        // gets the dimple line intersections of all secondaries
        private bool FindDimpleLineIntersections()
        {
            // Because of the short-circuit, after the first failure the remaining secondaries get
            // no dimple line intersection.
            bool intersects = true;
            foreach (SecondaryMember mbr in this.secondaryMembers)
            {
                if ((mbr != null) && (mbr.Member != null))
                {
                    intersects = intersects && this.FindDimpleLineIntersection(mbr);
                }
            }

            return intersects;
        }

        // returns true if the member link centreline intersects
        // within range of the secondary's element
        private bool FindDimpleLineIntersection(SecondaryMember mbr)
        {
            // gets the primary member's coordinate system data 
            // in the global model
            CoordinateSystem cs =
              this.primaryMember.Member.GetCoordinateSystem();

            // coordinate system axis line
            Line csline = new Line(cs.Origin, cs.AxisX);

            // Crosses the primary axis with a line along the secondary at the dimple backmark and
            // stores the crossing, in primary coordinates, as the secondary's dimple point.
            Point p3 = null;

            Point p1 = new Point(mbr.CoordsSys.Origin);

            Vector v1 = new Vector(mbr.CoordsSys.AxisX);

            Point p2 = mbr.ToSecCoords.Transform(p1);

            // In the secondary's system the line sits at Z = -MaxWidth/2 + backmark, for example
            // -45 + 30 = -15.
            p2.Z = -mbr.MaxWidth / 2.0 + this.dimpleBackmark;
            p1 = mbr.ToMainCoords.Transform(p2);

            // Small Y offsets, below the length tolerance, are cleared so the two lines lie in one
            // plane and can meet exactly.
            if ((System.Math.Abs(v1.Y) < this.lengthTolerance) && (System.Math.Abs(p1.Y) < this.lengthTolerance))
            {
                p1.Y = 0;
                v1.Y = 0;
            }

            Line l2 = new Line(p1, v1);

            // z axis is set to top of the beam
            csline.Origin.Z =
              -this.primaryMember.MaxWidth / 2 + this.dimpleBackmark;

            // gets the intersection between these two lines
            bool intersects = this.IntersectLines(csline, l2, out p3);

            // sets the point property
            mbr.DimpleLineIntersection = p3;

            return intersects;
        }

        // gets the intersection point between two lines
        private bool IntersectLines(Line l1, Line l2, out Point p3)
        {
            // Two lines count as crossing only when the shortest segment between them exists and
            // is shorter than 0.001; its first point is then returned.
            bool Lines = false;
            p3 = null;

            LineSegment ls = Intersection.LineToLine(l1, l2);
            if ((ls != null) && (System.Math.Abs(ls.Length()) < 0.001))
            {
                p3 = ls.Point1;
                Lines = true;
            }

            return Lines;
        }
    }
}
