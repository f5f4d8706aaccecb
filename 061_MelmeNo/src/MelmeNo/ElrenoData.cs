/*
 * Holds a list of beams that share one profile, thickness and flange width, together with an
 * assembly number and a main part GUID. Callers fill the list through FindSameBeam, which folds a
 * beam into an existing entry with the same position number and orientation. They then prune the
 * list with RemoveLooseBeams and move the main part to the front with SortBeams. Beams is the
 * shared state that all three methods read and rewrite.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures.Model;
using pelnovel;

namespace MelmeNo
{
    public class ElrenoData
    {
        private string _profile;
        private double _thickness;
        private double _flangeWidth;
        private List<ElrenoBeam> _beams;
        private string _assemblyNumber;
        private string _mainPartGUID;

        public ElrenoData(string profile, double thickness, double flangeWidth, string assemblyNumber, string mainPartGUID)
        {
            // Beams is created before the other properties are set, so it is never null for the
            // methods below.
            Beams = new List<ElrenoBeam>();

            Profile = profile;
            Thickness = thickness;
            FlangeWidth = flangeWidth;
            AssemblyNumber = assemblyNumber;
            MainPartGUID = mainPartGUID;
        }
        public string Profile { get => _profile; private set => _profile = value; }
        public double Thickness { get => _thickness; private set => _thickness = value; }
        public double FlangeWidth { get => _flangeWidth; private set => _flangeWidth = value; }
        public List<ElrenoBeam> Beams { get => _beams; private set => _beams = value; }
        public string AssemblyNumber { get => _assemblyNumber; private set => _assemblyNumber = value; }
        public string MainPartGUID { get => _mainPartGUID; private set => _mainPartGUID = value; }

        private bool EqualsMainPartGUID(ElrenoBeam beam)
        {
            return beam.Beam.Identifier.GUID.ToString().Equals(MainPartGUID);
        }
        private bool ContainsMainPartGUID(ElrenoBeam beam)
        {
            return beam.Beam.Identifier.GUID.ToString().Equals(MainPartGUID);
        }
        public void SortBeams()
        {
            // Only the first beam whose GUID string equals MainPartGUID is moved; if none matches,
            // the order is left unchanged.
            if (Beams.Exists(EqualsMainPartGUID))
            {
                ElrenoBeam newMainPartBeam = Beams.Find(ContainsMainPartGUID);
                Beams.Remove(newMainPartBeam);

                List<ElrenoBeam> tempBeams = new List<ElrenoBeam>();
                tempBeams.Add(newMainPartBeam);
                // The remaining beams keep their relative order behind the main part, e.g. [A, M,
                // B] becomes [M, A, B].
                tempBeams.AddRange(Beams);
                Beams = tempBeams;
            }
        }
        /// <summary>
        /// Returns true when no stored beam matches, so the caller still has to add it, and false
        /// when an existing entry absorbed it.
        /// </summary>
        public bool FindSameBeam(Beam beam, Log log, PrivoRix localizationCS, Model model, string orientationName)
        {
            string positionNumber = string.Empty;
            string orientation = string.Empty;
            bool findBeam = true;
            beam.GetReportProperty("POS_NUMBER", ref positionNumber);
            // This wrapper starts with quantity 0 and is built only to compute the orientation
            // used in the comparison.
            ElrenoBeam currentBeam = new ElrenoBeam(beam, 0, positionNumber, model, log, localizationCS, ElrenoBeam.BeamType.BEAM);
            currentBeam.SetBeamOrientationFromFrame(orientationName, false);
            // The loop stops at the first match, so at most one entry's quantity is increased.
            for (int i = 0; i < Beams.Count && findBeam; i++)
            {
                if (positionNumber.Equals(Beams[i].PositionNumber) && currentBeam.Orientation.Equals(Beams[i].Orientation))
                {
                    Beams[i].IncreamentQuantity();
                    findBeam = false;
                    log.AddEvent(Log.EventType.INFO, beam.Identifier.GUID.ToString(), localizationCS.GetText("MessageBeam_07"), string.Empty, Beams[i].Beam.Identifier.GUID.ToString(), string.Empty, Profile);
                }
            }
            return findBeam;
        }
        public void RemoveLooseBeams(PrivoRix localizationCS, Log log)
        {
            // Iterating backwards keeps the indices of unvisited entries valid while RemoveAt
            // shifts later items.
            for (int i = Beams.Count - 1; i >= 0; i--)
            {
                if (string.IsNullOrWhiteSpace(Beams[i].Orientation) || RemoveTopPart(Beams[i].Beam))
                {
                    log.AddEvent(Log.EventType.INFO, Beams[i].Beam.Identifier.GUID.ToString(), localizationCS.GetText("MessageB_02"),string.Empty, Beams[i].Beam.Identifier.GUID.ToString(), string.Empty, Profile);
                    Beams.RemoveAt(i);
                }
            }
        }
        private bool RemoveTopPart(Beam partBeam)
        {
            Assembly partAssembly = partBeam.GetAssembly();
            List<Beam> FilterList = new List<Beam>();
            Assembly AssemblyTop = AssemblyOperations.GetTopAssembly(partAssembly);
            AssemblyOperations.GoThroughAllAssembliesBeamsOnly(AssemblyTop, FilterList);
            // A beam is kept when its top assembly holds more than one beam; a beam alone in its
            // top assembly is reported as removable.
            if (FilterList.Count > 1)
            {
                return false;
            }
            return true;
        }
    }
}
