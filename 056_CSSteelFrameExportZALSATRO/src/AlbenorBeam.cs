/*
 * Holds one beam's export data: identifiers, section size, part mark, solid end points, local
 * coordinate system, type, and a count of beams sharing its part mark. AlbenorAssemblyData fills
 * it in AddBeam and reads the end points and coordinate system when bounding and orienting the
 * assembly.
 */
using pelnovel;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    public class AlbenorBeam
    {
        /// <summary>
        /// unknown is the first member, so a new beam's BeamType is unknown until it is set.
        /// </summary>
        public enum beamTypeEnum
        {
            unknown,
            stud,
            track,
            noggin
        }
        // beam data
        private int mi_BeamId;
        private int mi_AssemblyId;
        private int mi_FramCadAssemblyId;
        /// <summary>
        /// AlbenorAssemblyData compares these two points by Z to find an assembly's lowest point
        /// and highest Z.
        /// </summary>
        private Tekla.Structures.Geometry3d.Point myptSolidStartPnt = new Tekla.Structures.Geometry3d.Point();      // solid start point
        private Tekla.Structures.Geometry3d.Point myptSolidEndPnt = new Tekla.Structures.Geometry3d.Point();      // solid end point
        private string ms_AlbenorSectionSize;
        private string ms_PartMark;

        /// <summary>
        /// Set to 1 by AlbenorAssemblyData.AddBeam. The flipped and unflipped collections add one
        /// for each further beam with the same part mark.
        /// </summary>
        private int mi_Count;
        private bool mbFlipped;
        private AlbenorBeam.beamTypeEnum mbeamType;
        public AlbenorBeam.beamTypeEnum BeamType
        {
          get { return mbeamType; }
          set { mbeamType = value; }
        }

        public int BeamId
        {
            get { return mi_BeamId; }
            set { mi_BeamId = value; }
        }

        public int Count
        {
            get { return mi_Count; }
            set { mi_Count = value; }
        }


        public bool Flipped
        {
            get { return mbFlipped; }
            set { mbFlipped = value; }
        }

        public int AssemblyId
        {
            get { return mi_AssemblyId; }
            set { mi_AssemblyId = value; }
        }

        public int FramCadAssemblyId
        {
            get { return mi_FramCadAssemblyId; }
            set { mi_FramCadAssemblyId = value; }
        }

        public Tekla.Structures.Geometry3d.Point SolidStartPnt
        {
            get { return myptSolidStartPnt; }
            set { myptSolidStartPnt = value; }
        }

        public Tekla.Structures.Geometry3d.Point SolidEndPnt
        {
            get { return myptSolidEndPnt; }
            set { myptSolidEndPnt = value; }
        }

        /// <summary>
        /// Built as width x depth, each formatted "00.0", e.g. "89.0x41.3".
        /// </summary>
        public string AlbenorSectionSize
        {
            get { return ms_AlbenorSectionSize; }
            set { ms_AlbenorSectionSize = value; }
        }

        public string PartMark
        {
            get { return ms_PartMark; }
            set { ms_PartMark = value; }
        }

        /// <summary>
        /// CheckRotation reads its Origin, AxisX and AxisY to decide whether the beam is flipped or
        /// reversed in the assembly plane.
        /// </summary>
        private Tekla.Structures.Geometry3d.CoordinateSystem mycoordSys = new Tekla.Structures.Geometry3d.CoordinateSystem();
        public Tekla.Structures.Geometry3d.CoordinateSystem coordSys
        {
            get { return mycoordSys; }
            set { mycoordSys = value; }
        }
    }
}
