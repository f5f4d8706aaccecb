/*
 * Turns a Tekla solid into one FaceToScan per non-null face. For each face, the vertices of the
 * first non-null loop fill FaceLoop and set Average to their mean Y. Every later loop becomes an
 * entry in Openings. The private constructor means instances come only from GetFacesFromSolid.
 */
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Solid;

namespace MelmeNo
{
    public class FaceToScan
    {
        #region "PROPERTIES"
        public List<Point> FaceLoop { get; private set; }
        public List<List<Point>> Openings { get; private set; }
        /// <summary>
        /// Mean Y coordinate of the FaceLoop vertices; stays 0 if the face has no loops.
        /// </summary>
        public double Average { get; private set; }
        #endregion

        // constructor
        private FaceToScan()
        {
            FaceLoop = new List<Point>();
            Openings = new List<List<Point>>();
        }

        public static List<FaceToScan> GetFacesFromSolid(Solid solid)
        {
            FaceEnumerator faceEnum = solid.GetFaceEnumerator();

            List<FaceToScan> Faces = new List<FaceToScan>();
            while (faceEnum.MoveNext())
            {
                Face face = faceEnum.Current;
                if (face != null)
                {
                    FaceToScan f = new FaceToScan();
                    LoopEnumerator loopEnumerator = face.GetLoopEnumerator();
                    // Counts only non-null loops, so index 0 is the first loop that actually
                    // exists, and that loop is treated as the outer boundary.
                    int i = 0;
                    while (loopEnumerator.MoveNext())
                    {
                        Loop loop = loopEnumerator.Current;
                        // A new list is made for every loop but is filled only when i is above 0.
                        List<Point> points = new List<Point>();
                        if (loop != null)
                        {
                            VertexEnumerator vertexEnum = loop.GetVertexEnumerator();
                            while (vertexEnum.MoveNext())
                            {
                                Point P = vertexEnum.Current;
                                if (P != null)
                                {
                                    if (i == 0)
                                    {
                                        f.FaceLoop.Add(P);
                                    }
                                    else
                                    {
                                        points.Add(P);
                                    }
                                }
                            }

                            if (i == 0)
                            {
                                f.Average = 0;

                                foreach (Point p in f.FaceLoop)
                                {
                                    f.Average += p.Y;
                                }

                                // For example, vertices with Y values 0, 0, 300 and 300 give 600 /
                                // 4 = 150. With no non-null vertices, Count is 0 and the double
                                // division yields NaN.
                                f.Average = f.Average / f.FaceLoop.Count;
                            }
                            else
                            {
                                f.Openings.Add(points);
                            }

                            i += 1;
                        }
                    }
                    // A face is added even when it has no loops, leaving FaceLoop and Openings
                    // empty.
                    Faces.Add(f);
                }
            }

            return Faces;
        }
    }
}
