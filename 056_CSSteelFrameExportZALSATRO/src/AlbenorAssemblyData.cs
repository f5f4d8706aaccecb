/*
 * Collects the beams of one assembly and works out the plane that the assembly lies in, so each
 * beam can be placed and oriented against it. AddBeam builds one AlbenorBeam per model beam ID and
 * records the main member. It also tracks the lowest solid end point and the highest Z.
 * CalculateEnvelopeVertecies uses those beams, the main beam and the Z range to set the axes,
 * origin and extents of the shared EnvelopePlane. CheckRotation converts points into that plane,
 * so it depends on that call coming first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    public class AlbenorAssemblyData
    {
        // Collections of beams - each will only be supplied once for each assembly
        // dictionary ID is only stored once, each Part Mark is only stored once in flipped and once in non flipped
        private Dictionary<int, AlbenorBeam> mydicBeams;
        /// <summary>
        /// This and the unflipped dictionary are keyed by part mark. A repeated mark raises the
        /// stored beam's Count instead of adding a second entry.
        /// </summary>
        private Dictionary<string, AlbenorBeam> mydicFlippedBeams;
        private Dictionary<string, AlbenorBeam> mydicUnFlippedBeams;
        /// <summary>
        /// Set by AddBeam when isMainMember is true and passed to EnvelopePlane.SetUCS; it stays
        /// null if no beam was flagged.
        /// </summary>
        private AlbenorBeam MyMainBeam;

        // assembly data
        private int mi_AssemblyId;
        /// <summary>
        /// Starts at -Int32.MaxValue; this class never assigns it and only exposes it through
        /// MainMemberId.
        /// </summary>
        private int mi_MainMemberId = -Int32.MaxValue;
        private string ms_AssemblyMark;
        private string ms_AssemblyName;
        private int mi_ParentAssemblyId;
        private bool mbHasAlbenorAttribute;
        /// <summary>
        /// SetMinPoint replaces this point as a whole, so its X and Y come from whichever end point
        /// had the lowest Z. It later becomes the plane origin.
        /// </summary>
        private Tekla.Structures.Geometry3d.Point MinPoint = new Tekla.Structures.Geometry3d.Point();
        /// <summary>
        /// With no beams added, GetMaxZValue returns double.MinValue and GetMinZValue returns
        /// Double.MaxValue.
        /// </summary>
        private double MaxZCoord = double.MinValue;

        // bounding plane data
        private EnvelopePlane BoundingPlane = new EnvelopePlane();

        public int AssemblyId
        {
            get { return mi_AssemblyId; }
            set { mi_AssemblyId = value; }
        }

        public int MainMemberId
        {
            get { return mi_MainMemberId; }
            set { mi_MainMemberId = value; }
        }

        public string AssemblyMark
        {
            get { return ms_AssemblyMark; }
            set { ms_AssemblyMark = value; }
        }

        public string AssemblyName
        {
            get { return ms_AssemblyName; }
            set { ms_AssemblyName = value; }
        }

        public int ParentAssemblyId
        {
            get { return mi_ParentAssemblyId; }
            set { mi_ParentAssemblyId = value; }
        }

        public bool HasAlbenorAttribute
        {
            get { return mbHasAlbenorAttribute; }
            set { mbHasAlbenorAttribute = value; }
        }

        public AlbenorAssemblyData()
        {
            MinPoint.X = 0;
            MinPoint.Y = 0;
            MinPoint.Z = Double.MaxValue; // to be reduced to a minimum beam Z coord
            MaxZCoord = Double.MinValue;

            mydicBeams = new Dictionary<int, AlbenorBeam>();
            mydicFlippedBeams = new Dictionary<string, AlbenorBeam>();
            mydicUnFlippedBeams = new Dictionary<string, AlbenorBeam>();
        }

        public void AddBeam(Tekla.Structures.Model.Beam Beam1, int AlbenorAssemblyId, bool isMainMember, SteelFrameExportForm form)
        {
            // Beams are keyed by model identifier, so a second call for the same beam does
            // nothing, even if isMainMember differs on that call.
            int thisBeam = Beam1.Identifier.ID;
            if (!mydicBeams.ContainsKey(thisBeam))
            {
                AlbenorBeam beam = new AlbenorBeam();
                beam.BeamId = thisBeam;
                beam.Count = 1;
                beam.PartMark = Beam1.GetPartMark();
                double width = 0;
                double depth = 0;
                Beam1.GetReportProperty("WIDTH", ref width);
                Beam1.GetReportProperty("DEPTH", ref depth);
                // The name is upper-cased first, so matching ignores case. The tests run in order,
                // so a name containing both NOTCHED TRACK and NOTCHED STUD becomes track.
                if (Beam1.Name.ToUpper().Contains("NOTCHED TRACK"))
                {
                    beam.BeamType = AlbenorBeam.beamTypeEnum.track;
                }
                else if (Beam1.Name.ToUpper().Contains("NOTCHED STUD"))
                {
                    beam.BeamType = AlbenorBeam.beamTypeEnum.stud;
                }
                else if (Beam1.Name.ToUpper().Contains("NOTCHED NOGGIN"))
                {
                    beam.BeamType = AlbenorBeam.beamTypeEnum.noggin;
                }
                else
                {
                    beam.BeamType = AlbenorBeam.beamTypeEnum.unknown;
                }
                // Example: width 89 and depth 41.3 give "89.0x41.3". "00.0" pads to two integer
                // digits, so 5 gives "05.0"; the decimal separator comes from form.NumberFormat.
                beam.AlbenorSectionSize = width.ToString("00.0", form.NumberFormat) + "x" + depth.ToString("00.0", form.NumberFormat);
                beam.FramCadAssemblyId = AlbenorAssemblyId;
                // Must come before SetMinMaxZCoords, which reads the beam's SolidStartPnt and
                // SolidEndPnt.
                EnvelopePlane.GetBeamSolidCentreLines(Beam1, ref beam);
                mydicBeams.Add(thisBeam, beam);
                if (isMainMember) MyMainBeam = beam;
                SetMinMaxZCoords(beam);
            }
        }

        /// <summary>
        /// The first beam with a part mark is stored, and later ones only add one to the stored
        /// beam's Count. Example: three beams marked S1, each with Count 1, leave one entry with
        /// Count 3. A null PartMark throws from the dictionary.
        /// </summary>
        public void AddFlippedBeam(AlbenorBeam newBeam)
        {
            if (!mydicFlippedBeams.ContainsKey(newBeam.PartMark))
            {
                mydicFlippedBeams.Add(newBeam.PartMark, newBeam);
            }
            else
            {
                mydicFlippedBeams[newBeam.PartMark].Count++;
            }
        }

        public void AddUnFlippedBeam(AlbenorBeam newBeam)
        {
            if (!mydicUnFlippedBeams.ContainsKey(newBeam.PartMark))
            {
                mydicUnFlippedBeams.Add(newBeam.PartMark, newBeam);
            }
            else
            {
                mydicUnFlippedBeams[newBeam.PartMark].Count++;
            }

        }
        // find out the lowest and highest Z Coord of the solid end points, the lowest will be the base of the wall
        public void SetMinMaxZCoords(AlbenorBeam Beam1)
        {
            // Both ends are tested because either may be the lower one. The comparisons are
            // strict, so on a tie the earlier point is kept.
            SetMinPoint(Beam1.SolidStartPnt);
            SetMinPoint(Beam1.SolidEndPnt);

            SetMaxZCoord(Beam1.SolidStartPnt);
            SetMaxZCoord(Beam1.SolidEndPnt);
        }

        public double GetMinZValue()
        {
            return MinPoint.Z;
        }
        public Tekla.Structures.Geometry3d.Point GetMinPoint()
        {
            return MinPoint;
        }

        public double GetMaxZValue()
        {
            return MaxZCoord;
        }

        public bool CalculateEnvelopeVertecies(Tekla.Structures.Model.Model model1)
        {
            bool bResult = false;

            // If SetUCS fails, the method returns false without changing the axes or extents.
            if (BoundingPlane.SetUCS(mydicBeams, MyMainBeam))
            {
                bool bSuccess = false;
                Tekla.Structures.Geometry3d.Vector vNormal = new Tekla.Structures.Geometry3d.Vector();
                Tekla.Structures.Geometry3d.Vector X_Axis = new Tekla.Structures.Geometry3d.Vector();
                Tekla.Structures.Geometry3d.Vector Y_Axis = new Tekla.Structures.Geometry3d.Vector();

                vNormal = BoundingPlane.ZAxis;
                vNormal.Normalize();

                // the plane must not be horizontal
                if ((Math.Abs(GetMaxZValue() - GetMinZValue()) > 0.1) && (Math.Abs(Math.Abs(vNormal.Z) - 1) > 0.001))
                {
                    // Reached when the assembly spans more than 0.1 in Z and the normal is not
                    // within 0.001 of vertical. X is global Z crossed with the normal, so it lies
                    // horizontal in the plane. Example: normal (1,0,0) gives X = (0,1,0) and Y =
                    // (0,0,1), so a wall in the global YZ plane gets X along global Y and Y
                    // pointing up.
                    X_Axis = EnvelopePlane.CrossProduct(new Tekla.Structures.Geometry3d.Vector(0, 0, 1), vNormal);
                    X_Axis.Normalize();

                    Y_Axis = EnvelopePlane.CrossProduct(vNormal, X_Axis);
                    Y_Axis.Normalize();

                    bSuccess = true;
                }
                // normal to the UCS plane is straight (either up or down), use the global axes
                else if (mydicBeams.Count > 1)
                {
                    // Used for a flat assembly or a vertical normal when there is more than one
                    // beam. A single such beam leaves bSuccess false and keeps the axes SetUCS
                    // set.
                    vNormal = new Tekla.Structures.Geometry3d.Vector(0, 0, 1);
                    X_Axis = new Tekla.Structures.Geometry3d.Vector(1, 0, 0);
                    Y_Axis = new Tekla.Structures.Geometry3d.Vector(0, 1, 0);

                    bSuccess = true;
                }
                else
                {
                    bSuccess = false;
                }

                if (bSuccess)
                {
                    // The lowest solid end point becomes the origin, so UCS coordinates are
                    // measured from the base.
                    BoundingPlane.Origin = GetMinPoint();
                    BoundingPlane.XAxis = X_Axis;
                    BoundingPlane.YAxis = Y_Axis;
                    BoundingPlane.ZAxis = vNormal;
                    BoundingPlane.RoundAxisVectors();
                }

                // Runs whenever SetUCS succeeded, even when the axes were not replaced, and the
                // method then reports true.
                BoundingPlane.GetUCSMinMaxCoords(mydicBeams);
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// This methods sets the Min Point of the member
        /// </summary>
        /// <param name="Pnt1"></param>
        public void SetMinPoint(Tekla.Structures.Geometry3d.Point Pnt1)
        {

            if (Pnt1.Z < MinPoint.Z)
            {
                MinPoint = Pnt1;
            }
        }

        /// <summary>
        /// This method sets the Max Z Coord of the member
        /// </summary>
        /// <param name="Pnt1"></param>
        public void SetMaxZCoord(Tekla.Structures.Geometry3d.Point Pnt1)
        {
            if (Pnt1.Z > MaxZCoord)
            {
                MaxZCoord = Pnt1.Z;
            }
        }

        public Dictionary<int, AlbenorBeam> Beams
        {
            get { return mydicBeams; }
            set { mydicBeams = value; }
        }

        public Dictionary<string, AlbenorBeam> FlippedBeams
        {
            get { return mydicFlippedBeams; }
            set { mydicFlippedBeams = value; }
        }

        public Dictionary<string, AlbenorBeam> UnFlippedBeams
        {
            get { return mydicUnFlippedBeams; }
            set { mydicUnFlippedBeams = value; }
        }

        /// <summary>
        /// bFlipped becomes false when the point 10 along the beam's Y axis, placed from the plane
        /// origin, has a positive UCS Z. bReversed becomes true when the beam origin lies more than
        /// 1 beyond the point 1000 along the beam's X axis in UCS X. When the two X values match
        /// within 0.001, the same test is made in UCS Y instead.
        /// </summary>
        public bool CheckRotation(AlbenorBeam beam1, ref bool bReversed, ref bool bFlipped)
        {
            // initialisaiton
            bReversed = false;
            bFlipped = true;

            Tekla.Structures.Geometry3d.Vector Ay = new Tekla.Structures.Geometry3d.Vector(beam1.coordSys.AxisY);
            Tekla.Structures.Geometry3d.Vector Ax = new Tekla.Structures.Geometry3d.Vector(beam1.coordSys.AxisX);
            Ay.Normalize();
            Ax.Normalize();

            Tekla.Structures.Geometry3d.Vector ATest1 = new Tekla.Structures.Geometry3d.Vector();
            Tekla.Structures.Geometry3d.Vector ATest2 = new Tekla.Structures.Geometry3d.Vector();
            Tekla.Structures.Geometry3d.Point PtTest1 = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point PtTest2 = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point PtOrigin1 = new Tekla.Structures.Geometry3d.Point();
            Tekla.Structures.Geometry3d.Point PtOrigin2 = new Tekla.Structures.Geometry3d.Point();

            ATest1 = BoundingPlane.MultVector((10), Ay);
            ATest2 = BoundingPlane.MultVector((1000), Ax);

            // need to know if it has been
            // rotated 180 degrees in the plane ie. 
            PtTest1 = BoundingPlane.AddVector(BoundingPlane.Origin, ATest1);
            PtTest2 = BoundingPlane.AddVector(beam1.coordSys.Origin, ATest2);

            PtOrigin1 = BoundingPlane.Convert2UCS(PtTest1);
            PtOrigin2 = BoundingPlane.Convert2UCS(PtTest2);

            PtTest1 = BoundingPlane.Convert2UCS(beam1.coordSys.Origin);


            if (PtOrigin1.Z > 0) // pointing forward
            {
                bFlipped = false;
            }

            if (Math.Abs(PtTest1.X - PtOrigin2.X) < 0.001) // same X coord
            {
                if (PtTest1.Y > (PtOrigin2.Y + 1))
                {
                    bReversed = true;
                }
            }
            else if (PtTest1.X > (PtOrigin2.X + 1))
            {
                bReversed = true;
            }

            // Returns true only when PtOrigin1 lies within 1.1 of zero in both UCS X and UCS Y.
            // Example: a converted point of (0,0,10) passes, while (2,0,9.8) fails.
            if ((Math.Abs(PtOrigin1.Y) < 1.1) && (Math.Abs(PtOrigin1.X) < 1.1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

    }
}
