namespace CS_Tubes_in_floor_slabs_Net_m063
{
    using System.Collections;
    using System.Collections.Generic;
    using Tekla.Structures.Model;

    /// <summary>
    /// One pipe of the run: the pipe beam, whether it runs against the flow (reverse), its section size (thickness), the
    /// slabs it crosses, the pieces it is cut into (cuttedPipes) and where those pieces meet the slabs (cutOutBox).
    /// </summary>
    public class Pipes
    {
        public Beam pipe;
        public bool reverse;
        public double thickness;
        public ArrayList slabs = new ArrayList();
        public ArrayList cuttedPipes = new ArrayList();
        /// <summary>The Intersection of each piece with each slab it lies in.</summary>
        public ArrayList cutOutBox = new ArrayList();

        /// <summary>A piece of the pipe in a slab: the points where it meets the slab's faces (in flow order), what each is, and the slab's border round it.</summary>
        public class Intersection
        {
            public Part slab;
            public Part cuttedPipe;
            public ArrayList collision = new ArrayList();
            public List<pipeSlabExit> slabsExits = new List<pipeSlabExit>();
            public ArrayList partBorderPoints = new ArrayList();
        }
    }

    /// <summary>What a point where the pipe meets a slab face is: the run's start or end, or where it goes into (outside) or out of (inside) a slab.</summary>
    public enum pipeSlabExit { start, end, inside, outside }

    /// <summary>One piece of a run that keeps one level: the piece, its direction, slab, size and slab-face points.</summary>
    public class LevelChange
    {
        public Part cuttedPipe;
        public bool reverse;
        public Part slab;
        public double thickness;
        public ArrayList collision = new ArrayList();
    }

    /// <summary>The parts two joined pieces leave for a connection.</summary>
    public class Connections
    {
        public ArrayList partsForConnection = new ArrayList();
    }

    /// <summary>How a pipe end is finished: which end, towards the slab's top or bottom, and whether the turn is bent (rounded).</summary>
    public enum CutMode
    {
        None, Start, End, Top, Bottom, Bend,
        // ApplyStartCuts/ApplyEndCuts pass Bend for the bent modes 3 and 4, BuildCutPipe rounds the turn on Rounded: one value.
        Rounded = Bend
    }

    /// <summary>Orders points backwards: by X, then Y, then Z, largest first.</summary>
    public class myReverserClass : IComparer
    {
        int IComparer.Compare(object x, object y)
        {
            var a = (Tekla.Structures.Geometry3d.Point)x;
            var b = (Tekla.Structures.Geometry3d.Point)y;
            int c = b.X.CompareTo(a.X);
            if (c == 0) c = b.Y.CompareTo(a.Y);
            if (c == 0) c = b.Z.CompareTo(a.Z);
            return c;
        }
    }
}
