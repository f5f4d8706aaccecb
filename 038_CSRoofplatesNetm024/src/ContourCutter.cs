/*
 * Models one cutting section, given by a base segment from Start to End and a tilt angle, together
 * with the plate and cut planes later attached to it. Each constructor copies the two points and
 * opens a work plane through SetPlane on the model. It then derives ProjectedStart and
 * ProjectedEnd from the angle and closes the work plane. The geometric plane through Start, End
 * and ProjectedStart feeds the normals, the joinability test and the outline clipping. Outline
 * must be filled by BuildOutline before ClipOutlineWith or InsertIntoOutline are used.
 */
using System.Collections;
using Tekla.Structures.Model;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using pelnovel;

internal class ContourCutter
{
    /// <summary>
    /// Shared by all instances: the public constructor takes its current value as Id and then
    /// increments it, while copies made by the private constructor reuse the source Id and leave
    /// the counter unchanged.
    /// </summary>
    public static int InstanceCount = 0;                           // id plane generator koja se nalazi u plane=
    /// <summary>
    /// Passed to every SetPlane work plane and to the temporary copies built in IsJoinable.
    /// </summary>
    private Tekla.Structures.Model.Model model;      // model u kome se cita, upisuje i modifikuje

    /// <summary>
    /// Konstruktor preseka
    /// </summary>
    /// <param name="PointStart">Donja tacka preseka</param>
    /// <param name="PointEnd">Gorna tacka preseka</param>
    /// <param name="angle">Ugao koji treba da zadovolji dati pravac</param>
    /// <param name="model">Model u kom se vrse promene</param>
    public ContourCutter(Tekla.Structures.Geometry3d.Point PointStart, Tekla.Structures.Geometry3d.Point PointEnd, double angle, Tekla.Structures.Model.Model model) {
        // Every list starts empty and every link null before the null check, so even an invalid
        // section has usable collections.
        this.Id = InstanceCount++;
        this.model = model;
        this.Offset = 0;
        this.IsProcessed = false;
        this.IsMarked = false;
        this.IsCut = false;
        this.Angle = angle;
        this.Outline = new List<Tekla.Structures.Geometry3d.Point>();
        this.IsLocked = false;
        this.Cuts = new List<CutInfo>();
        this.Primary = new List<Tekla.Structures.Geometry3d.Point>();
        this.Secondary = new List<Tekla.Structures.Geometry3d.Point>();
        this.Previous = null;
        this.Left = null;
        this.Next = null;
        this.Right = null;
        this.Intersections = new List<Tekla.Structures.Geometry3d.Point>();
        this.Scratch = new List<Tekla.Structures.Geometry3d.Point>();
        // With a missing point the section is flagged invalid and returns early, leaving Start,
        // End, Center, Direction and both projected points null and no work plane set.
        if (PointStart == null || PointEnd == null) {
            this.IsInvalid = true;
            return;
        }  
        this.Start = new Tekla.Structures.Geometry3d.Point(PointStart);
        this.End = new Tekla.Structures.Geometry3d.Point(PointEnd);
        this.IsInvalid = false;
        this.Center = Geo.GetCenterPoint3D(this.Start, this.End);

        // Direction is Start minus End with Z dropped, and V2 is that vector turned 90 degrees in
        // XY: for Start (0,0) and End (10,0), Direction is (-10,0,0) and V2 is (0,-10,0), whose
        // dot product is zero.
        this.Direction = new Tekla.Structures.Geometry3d.Vector(this.Start.X - this.End.X, this.Start.Y - this.End.Y, 0);
        Tekla.Structures.Geometry3d.Vector V2 = new Tekla.Structures.Geometry3d.Vector(this.End.Y - this.Start.Y, this.Start.X - this.End.X, 0);
        // The work plane is opened with the three base points and the two in-plane axes, and must
        // be closed by End further down.
        SetPlane plane = new SetPlane(this.model);
        plane.AddPoints(this.Start, this.End, this.Center);
        plane.Begin(this.Center, this.Direction, V2);

        try {
            // Angles outside 0..180 go through NormalizeAngle180 before the tangent is taken.
            if (Compare.GT(this.Angle, 180) || Compare.LT(this.Angle, 0)) {
                this.Angle = GeometryHelper.NormalizeAngle180(this.Angle);
            }
            double angle1 = this.Angle * Constants.DEG_TO_RAD;
            double tan = System.Math.Tan(angle1);

            // Y and Z start at 1000 and Z is scaled by the angle: 90 gives Y 0 and Z 1000, 0 gives
            // Y 1000 and Z 0, and 30 gives Y 1000 and Z about 577 from 1000 times tan 30. The 90
            // case is set directly because tan at 90 degrees is a huge value rather than a usable
            // factor.
            double z = 1000;
            double y = 1000;

            if (Compare.EQ(this.Angle, 90)) {
                y = 0;
            } else if (Compare.EQ(this.Angle, 0)) {
                z = 0;
            } else {
                z = y * tan;

            }

            // Only X is taken from the base points; Y and Z are the fixed values above, so both
            // projected points lie on one line parallel to the X axis.
            this.ProjectedStart = new Tekla.Structures.Geometry3d.Point(this.Start.X, y, z);
            this.ProjectedEnd = new Tekla.Structures.Geometry3d.Point(this.End.X, y, z);
            plane.AddPoints(this.ProjectedEnd, this.ProjectedStart);
        } catch {
        }
       
        // Any exception in the projection is swallowed, leaving ProjectedStart and ProjectedEnd
        // null, but the work plane is still closed here.
        plane.End();
        this.Plate = null;
    }

    /// <summary>
    /// Konstruktor preseka
    /// </summary>
    /// <param name="plane">Kopirani presek</param>
    /// <param name="angle">Ugao koji treba da zadovolji dati pravac</param>
    private ContourCutter(ContourCutter plane, double angle, Tekla.Structures.Model.Model model) {
        // Copy used by IsJoinable to try another angle for an existing section: it keeps the
        // source Id, does not touch InstanceCount and rebuilds all derived geometry from the
        // source Start and End.
        this.Id = plane.Id;
        this.model = model;
        this.Offset = 0;
        this.IsProcessed = false;
        this.IsMarked = false;
        this.IsCut = false;
        this.Angle = angle;
        this.Outline = new List<Tekla.Structures.Geometry3d.Point>();
        this.IsLocked= false;
        this.Cuts= new List<CutInfo>();
        this.Primary= new List<Tekla.Structures.Geometry3d.Point>();
        this.Secondary= new List<Tekla.Structures.Geometry3d.Point>();
        this.Previous= null;
        this.Left= null;
        this.Next= null;
        this.Right= null;
        this.Intersections = new List<Tekla.Structures.Geometry3d.Point>();
        this.Scratch = new List<Tekla.Structures.Geometry3d.Point>();
        if (plane.Start == null || plane.End == null) {
            this.IsInvalid = true;
            return;
        }
        this.Start = new Tekla.Structures.Geometry3d.Point(plane.Start);
        this.End = new Tekla.Structures.Geometry3d.Point(plane.End);
        this.IsInvalid = false;
        this.Center = Geo.GetCenterPoint3D(this.Start, this.End);

        this.Direction = new Tekla.Structures.Geometry3d.Vector(this.Start.X - this.End.X, this.Start.Y - this.End.Y, 0);
        Tekla.Structures.Geometry3d.Vector V2 = new Tekla.Structures.Geometry3d.Vector(this.End.Y - this.Start.Y, this.Start.X - this.End.X, 0);
        SetPlane plane1 = new SetPlane(this.model);
        plane1.AddPoints(this.Start, this.End, this.Center);
        plane1.Begin(this.Center, this.Direction, V2);

        try {
            if (Compare.GT(this.Angle, 180) || Compare.LT(this.Angle, 0)) {
                this.Angle = GeometryHelper.NormalizeAngle180(this.Angle);
            }
            double angle1 = this.Angle * Constants.DEG_TO_RAD;
            double tan = System.Math.Tan(angle1);

            // The local names are swapped against the public constructor, but the point is built
            // as (X, z, y), so for any angle the projected points come out the same: for 30
            // degrees y becomes 1000 times tan 30, about 577, giving (X, 1000, 577).
            double y = 1000;
            double z = 1000;

            if (Compare.EQ(this.Angle, 90)) {
                z = 0;
            } else if (Compare.EQ(this.Angle, 0)) {
                y = 0;
            } else {
                y = z * tan;

            }

            this.ProjectedStart = new Tekla.Structures.Geometry3d.Point(this.Start.X, z, y);
            this.ProjectedEnd = new Tekla.Structures.Geometry3d.Point(this.End.X, z, y);

            plane1.AddPoints(this.ProjectedEnd, this.ProjectedStart);
        } catch {
        }
        
        plane1.End();
        this.Plate = null;
    }

    /// <summary>
    /// Set only by the constructors, after normalization when the input falls outside 0..180.
    /// </summary>
    public double Angle {
        get;
        private set;
    }

    public double Offset {
        get;
        set;
    }

    public Tekla.Structures.Geometry3d.Vector Direction {
        get;
        private set;
    }

    public Tekla.Structures.Geometry3d.Point Center {
        get;
        private set;
    }

    public List<CutInfo> Cuts {
        get;
        set;
    }

    public Tekla.Structures.Geometry3d.Point End {
        get;
        set;
    }

    public int Id {
        get;
        private set;
    }

    public bool IsMarked {
        get;
        set;
    }

    public bool IsProcessed {
        get;
        set;
    }

    /// <summary>
    /// True when a constructor received a null point; the derived geometry members are then null.
    /// </summary>
    public bool IsInvalid {
        get;
        set;
    }

    public bool IsCut {
        get;
        set;
    }

    public ContourCutter Previous {
        get;
        set;
    }

    public ContourCutter Next {
        get;
        set;
    }

    public List<Tekla.Structures.Geometry3d.Point> Intersections {
        get;
        set;
    }

    public Tekla.Structures.Geometry3d.Point ProjectedEnd {
        get;
        set;
    }

    public Tekla.Structures.Geometry3d.Point ProjectedStart {
        get;
        set;
    }

    /// <summary>
    /// Empty until BuildOutline; ClipOutlineWith treats it as a closed polygon whose last point
    /// joins the first.
    /// </summary>
    public List<Tekla.Structures.Geometry3d.Point> Outline {
        get;
        set;
    }

    public List<Tekla.Structures.Geometry3d.Point> Primary {
        get;
        set;
    }

    public List<Tekla.Structures.Geometry3d.Point> Secondary {
        get;
        set;
    }

    public ContourCutter Left {
        get;
        set;
    }

    public ContourCutter Right {
        get;
        set;
    }

    public bool IsLocked {
        get;
        set;
    }

    public List<Tekla.Structures.Geometry3d.Point> Scratch {
        get;
        set;
    }

    /// <summary>
    /// Null after construction; RemoveDuplicateContourPoints dereferences it, and
    /// FindFlatContourIndex does nothing while it is null.
    /// </summary>
    public Tekla.Structures.Model.ContourPlate Plate {
        get;
        set;
    }

    public Tekla.Structures.Geometry3d.Point Start {
        get;
        set;
    }

    /// <summary>
    /// Uklanja duple kopije tacaka u tackama konturne ploce
    /// </summary>
    public void RemoveDuplicateContourPoints() {
        // The contour list is edited in place and then written back to the model by Modify.
        ArrayList cps = this.Plate.Contour.ContourPoints;

        // Walking backward from the second-last point keeps removals from shifting the pairs still
        // to be checked; each point equal to its successor is dropped, so [A,A,B,B,C] becomes
        // [A,B,C]. The pair formed by the last and first points is not compared.
        for (int i = cps.Count - 2; i > -1; --i) {
            if (Geo.CompareTwoPoints3D((Tekla.Structures.Geometry3d.Point)cps[i], (Tekla.Structures.Geometry3d.Point)cps[i + 1])) {
                cps.RemoveAt(i);
            }
        }
        this.Plate.Modify();
    }

    /// <summary>
    ///  preuzima index smera u kome je presek secen
    /// </summary>
    /// <param name="selectedBendInDirection"></param>
    /// <param name="up"></param>
    /// <param name="down"></param>
    public void FindFlatContourIndex(List<List<Tekla.Structures.Geometry3d.Point>> selectedBendInDirection, ref int up, ref int down) {
        // Only candidate lists with the same point count as the plate contour are checked for
        // every point sharing the Z of the first one. The first flat list goes to up, the second
        // to down, and then the search stops. Callers must pass up as -1, or the first flat list
        // is stored in down. Example: flat matches at indices 1 and 3 give up 1 and down 3; with
        // fewer matches the missing outputs keep their input values.
        if (this.Plate != null) {
            for (int j = 0; j < selectedBendInDirection.Count; ++j) {

                int countPoints = selectedBendInDirection[j].Count;
                int cps = this.Plate.Contour.ContourPoints.Count;
                if (countPoints == cps) {
                    bool flat = true;
                    for (int i = 1; i < selectedBendInDirection[j].Count; ++i)
                        if (Compare.NE(selectedBendInDirection[j][i].Z, selectedBendInDirection[j][0].Z)) {
                            flat = false;
                            break;
                        }
                    if (flat) {
                        if (up == -1) {
                            up = j;
                        } else {
                            down = j;
                            return;
                        }
                    }
                }
            }
        }
    }

    public Tekla.Structures.Geometry3d.CoordinateSystem BuildCoordinateSystem() {
        // Origin at Start, X axis along the base segment and Y axis toward ProjectedStart, so this
        // needs a valid section whose projection succeeded.
        Tekla.Structures.Geometry3d.CoordinateSystem cs = new Tekla.Structures.Geometry3d.CoordinateSystem();
        cs.Origin = new Tekla.Structures.Geometry3d.Point(this.Start);
            cs.AxisX = Geo.GetVectorLineSegment(this.Start, this.End);
            cs.AxisY = Geo.GetVectorLineSegment(this.Start, this.ProjectedStart);
        return cs;
    }

    public Tekla.Structures.Geometry3d.Vector GetCutNormal(bool side) {
        // Returns the cross product of the two unit edge vectors, projected edge first, giving the
        // normal of the plane through the base edge and the projected point picked by side (true
        // for ProjectedStart, false for ProjectedEnd); its length depends on the angle between the
        // edges.
        Tekla.Structures.Geometry3d.Vector plane_axis_primary = Geo.GetVectorLineSegment(this.End, this.Start).GetNormal();
        Tekla.Structures.Geometry3d.Vector plane_axis_secondary = Geo.GetVectorLineSegment(side ? this.ProjectedStart : this.ProjectedEnd, this.Start).GetNormal();
        Tekla.Structures.Geometry3d.Vector normal = new Tekla.Structures.Geometry3d.Vector(plane_axis_secondary.Y * plane_axis_primary.Z - plane_axis_secondary.Z * plane_axis_primary.Y, plane_axis_secondary.Z * plane_axis_primary.X - plane_axis_secondary.X * plane_axis_primary.Z, plane_axis_secondary.X * plane_axis_primary.Y - plane_axis_secondary.Y * plane_axis_primary.X);            
        return normal;
    }

    public Tekla.Structures.Geometry3d.GeometricPlane GetGeometricPlane() {
        Tekla.Structures.Geometry3d.GeometricPlane plane = new Tekla.Structures.Geometry3d.GeometricPlane();
        plane.Origin = new Tekla.Structures.Geometry3d.Point(this.Start);
        // The normal is the cross product of Start-to-End and Start-to-ProjectedStart, left
        // unnormalized, and the plane passes through Start.
        double[] V1 = new double[] { this.End.X - this.Start.X, this.End.Y - this.Start.Y, this.End.Z - this.Start.Z };
        double[] V2 = new double[] { this.ProjectedStart.X - this.Start.X, this.ProjectedStart.Y - this.Start.Y, this.ProjectedStart.Z - this.Start.Z };

        plane.Normal = new Tekla.Structures.Geometry3d.Vector(V1[1] * V2[2] - V1[2] * V2[1], V1[2] * V2[0] - V1[0] * V2[2], V1[0] * V2[1] - V1[1] * V2[0]);
        return plane;
    }

    public bool IsJoinable(ContourCutter pom, double lenras) {
        // Only a section whose base is shorter than pom's is tested; otherwise the result is true.
        bool prikrivanje = true;
        if (Compare.LT(Geo.GetDistanceBeetveenTwoPoints3D(this.Start, this.End), Geo.GetDistanceBeetveenTwoPoints3D(pom.Start, pom.End))) 
          {
            // When the planes meet, pom's angle is lowered on temporary copies in steps starting
            // at one degree. A step is kept while the intersection line's origin stays at or above
            // lenras in Z, and otherwise undone and halved. The loop ends when the step is zero
            // under the Compare tolerance, or right after a step that makes the planes parallel or
            // brings the angle to -0.5 or less.
            Tekla.Structures.Geometry3d.Line zaj = Intersect.IntersectPlaneToPlane(GetGeometricPlane(), pom.GetGeometricPlane());
            double kut = pom.Angle;
            if (zaj != null) {
                double okret = 1;
                while (Compare.NZ(okret * 100000)) {
                    kut -= okret;
                    ContourCutter pt = new ContourCutter(pom, kut, this.model);
                    zaj = Intersect.IntersectPlaneToPlane(GetGeometricPlane(), pt.GetGeometricPlane());
                    if (zaj == null || Compare.LE(kut, -0.5)) {
                        break;
                    } else {
                        if (Compare.LT(zaj.Origin.Z - lenras, 0)) {
                            kut = kut + okret;
                            okret = okret / 2;
                        }
                    }
                }
            } 

            // The result is false when the loop ended on a lowered angle, which happens once any
            // step is kept or it broke right after a step. It is true when the planes never met or
            // every step was undone, as with pom at 30 where 29, 29.5 and each later trial drop
            // below lenras.
            if (Compare.NE(kut, pom.Angle)) {
                prikrivanje = false;
                
           }
        }
        return prikrivanje;
    }

    public Tekla.Structures.Geometry3d.Vector GetCrossNormal(ContourCutter plane) {
        // Cross product of this section's normal on the ProjectedEnd side and the other section's
        // normal on the ProjectedStart side, giving the direction shared by those two planes.
        Tekla.Structures.Geometry3d.Vector plane_axis_primary = this.GetCutNormal(false);
        Tekla.Structures.Geometry3d.Vector plane_axis_secondary =plane.GetCutNormal(true);
        return new Tekla.Structures.Geometry3d.Vector(plane_axis_primary.Y * plane_axis_secondary.Z - plane_axis_primary.Z * plane_axis_secondary.Y, plane_axis_primary.Z * plane_axis_secondary.X - plane_axis_primary.X * plane_axis_secondary.Z, plane_axis_primary.X * plane_axis_secondary.Y - plane_axis_primary.Y * plane_axis_secondary.X); 
    }

    public void ClipOutlineWith(ContourCutter piPlane) {
        // Tekla's PlaneToPlane returns null for parallel planes, and then neither outline changes.
        Tekla.Structures.Geometry3d.Line intersec = Tekla.Structures.Geometry3d.Intersection.PlaneToPlane(GetGeometricPlane(), piPlane.GetGeometricPlane());
        if (intersec != null) {
            List<Tekla.Structures.Geometry3d.Point> pts = new List<Tekla.Structures.Geometry3d.Point>();
            List<Tekla.Structures.Geometry3d.Point> piPts = new List<Tekla.Structures.Geometry3d.Point>();
            // Every edge of the closed outline is tested against the shared line, including the
            // one from the last point back to the first through the modulo; hits are copied into
            // new points.
            for (int i = 0; i < this.Outline.Count; ++i) {
                int j = (i + 1) % this.Outline.Count;
                List<Tekla.Structures.Geometry3d.Point> intersection = new List<Tekla.Structures.Geometry3d.Point>();
                Intersect.IntersectLineToLineSegment3D(intersec, new Tekla.Structures.Geometry3d.LineSegment(this.Outline[i], this.Outline[j]), ref intersection);
                foreach (Tekla.Structures.Geometry3d.Point pt in intersection) {
                    pts.Add(new Tekla.Structures.Geometry3d.Point(pt));
                }
            }
            for (int i = 0, j; i < piPlane.Outline.Count; ++i) {
                j = (i + 1) % piPlane.Outline.Count;
                List<Tekla.Structures.Geometry3d.Point> intersection = new List<Tekla.Structures.Geometry3d.Point>();
                Intersect.IntersectLineToLineSegment3D(intersec, new Tekla.Structures.Geometry3d.LineSegment(piPlane.Outline[i], piPlane.Outline[j]), ref intersection);
                foreach (Tekla.Structures.Geometry3d.Point pt in intersection) {
                    piPts.Add(new Tekla.Structures.Geometry3d.Point(pt));
                }
            }
            // Only when the line crosses each outline at exactly two points are both trimmed; any
            // other count leaves both outlines as they were.
            if (pts.Count == 2 && piPts.Count == 2) {
                this.InsertIntoOutline(pts[0], pts[1]);
                piPlane.InsertIntoOutline(piPts[0], piPts[1]);
            }
        }
    }

    public void BuildOutline() {
        // Replaces any previous outline with copies of the four corners in walking order, so
        // consecutive points form the edges and End closes back to Start.
        this.Outline = new List<Tekla.Structures.Geometry3d.Point>();
        this.Outline.Add(new Tekla.Structures.Geometry3d.Point(this.Start));
        this.Outline.Add(new Tekla.Structures.Geometry3d.Point(this.ProjectedStart));
        this.Outline.Add(new Tekla.Structures.Geometry3d.Point(this.ProjectedEnd));
        this.Outline.Add(new Tekla.Structures.Geometry3d.Point(this.End));
    }

    public void InsertIntoOutline(Tekla.Structures.Geometry3d.Point pt1, Tekla.Structures.Geometry3d.Point pt2) {
        // Distances are measured to the line through the first two corners, Start and
        // ProjectedStart after BuildOutline, before those corners are changed.
        Tekla.Structures.Geometry3d.Line lin = new Tekla.Structures.Geometry3d.Line(this.Outline[0], this.Outline[1]);
        double r1 = Geo.GetDistancePointFromLine(pt1, lin);
        double r2 = Geo.GetDistancePointFromLine(pt2, lin);
        // Index 2 is removed before index 1 so the second removal still hits the original point;
        // the outline needs at least three points here.
        this.Outline.RemoveAt(2);
        this.Outline.RemoveAt(1);
        // The point nearer that line goes to index 1 and the farther to index 2: from [S, PS, PE,
        // E] with r1 5 and r2 50 the result is [S, pt1, pt2, E]; on equal distances pt2 comes
        // first.
        if (Compare.LT(r1, r2)) {
            this.Outline.Insert(1, pt2);
            this.Outline.Insert(1, pt1);
        } else {
            this.Outline.Insert(1, pt1);
            this.Outline.Insert(1, pt2);
        }
    }

    /// <summary>
    /// Records one cut plane made for the section, where it lies, whether it is inverted and the
    /// two points that define it.
    /// </summary>
    public class CutInfo
    {
        /// <summary>
        /// Explicit values fix the number behind each position, and LabelAttribute attaches a text
        /// label to each member.
        /// </summary>
        public enum CutPosition {
            [LabelAttribute("Start")]
            Start = 0, // Prva ravan
            [LabelAttribute("End")]
            End = 1, // Druga ravan
            [LabelAttribute("Bottom")]
            Bottom = 2, // Donja ravan
            [LabelAttribute("Top")]
            Top = 3, // Gornja ravan
            [LabelAttribute("TopEnding")]
            TopEnding = 4, // Gornja ravan povezujuceg dela
            [LabelAttribute("Unknown")]
            Unknown = 5, // Nepoznata ravan
        }

        public CutPosition Position {
            get;
            set;
        }

        public Tekla.Structures.Model.CutPlane Plane {
            get;
            set;
        }

        public Tekla.Structures.Geometry3d.Point FirstPoint {
            get;
            set;
        }

        public Tekla.Structures.Geometry3d.Point SecondPoint {
            get;
            set;
        }

        public bool IsInverted {
            get;
            set;
        }

        /// <summary>
        /// The top argument is stored as IsInverted, and the points are kept by reference.
        /// </summary>
        public CutInfo(Tekla.Structures.Model.CutPlane cutP, CutPosition planeFace, bool top, Tekla.Structures.Geometry3d.Point p1, Tekla.Structures.Geometry3d.Point p2) {
            this.Plane = cutP;
            this.Position = planeFace;
            this.IsInverted = top;
            this.FirstPoint = p1;
            this.SecondPoint = p2;
        }

        // brišemo presek koga definiše informacija o savijanju
        public void Discard() {
            // The position is reset before deleting so the record counts as discarded even when
            // the delete fails; any exception from Delete, including one from a null Plane, is
            // swallowed.
            this.Position = CutPosition.Unknown;
            try {
                this.Plane.Delete();
            } catch { }
        }

    }
}
