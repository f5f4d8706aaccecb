/*
 * Holds an assembly with its beams, a coordinate system, a Z range and a maximum length. The
 * constructor stores each value as given, including the list reference, without checking it.
 */
using System.Collections.Generic;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;

namespace TorroZo
{
    public class AssemblyStructure
    {
        public Assembly         assembly;
        public List<Beam>       beamList;
        public CoordinateSystem coord;
        public double           minZ;
        public double           maxZ;
        public double           maxLength;
        public AssemblyStructure(Assembly assm, List<Beam> list, CoordinateSystem new_coord, double new_min, double new_max, double len)
        {
            assembly = assm;
            beamList = list;
            coord = new_coord;
            minZ = new_min;
            maxZ = new_max;
            maxLength = len;
        }
    }
}
