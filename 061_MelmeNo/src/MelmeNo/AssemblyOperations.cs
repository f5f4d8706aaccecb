using System;
using System.Collections;
using System.Collections.Generic;
using Tekla.Structures.Model;

namespace MelmeNo
{
    /// <summary>
    /// All members are stateless; results go into the caller's list, which is appended to and never
    /// cleared.
    /// </summary>
    public static class AssemblyOperations
    {
        /// <summary>
        /// Returns the top-level assembly that contains the provided assembly.
        /// </summary>
        /// <param name="assembly">Assembly from which the search starts.</param>
        /// <returns>Top-level container assembly.</returns>
        public static Assembly GetTopAssembly(Assembly assembly)
        {
            assembly.Select();

            Assembly current = assembly;
            Assembly previous;

            do
            {
                previous = current;
                current = previous.GetAssembly();
            }
            while (current != null);

            // The loop stops when GetAssembly returns null, so previous holds the last non-null
            // assembly; an assembly with no parent returns itself.
            return previous;
        }

        /// <summary>
        /// Collects the beams of an assembly and all of its sub-assemblies,
        /// skipping beams whose GUID is already in the list.
        /// </summary>
        /// <param name="assembly">Assembly object.</param>
        /// <param name="assemblyBeams">List of beams assigned to an assembly.</param>
        public static void GoThroughAllAssembliesBeamsOnly(Assembly assembly, List<Beam> assemblyBeams)
        {
            ArrayList assemblies = assembly.GetSubAssemblies();
            assembly.Select();

            AddMainPartAndSecondaries(assembly, assemblyBeams);

            // Recursion is depth-first; each assembly's own beams are added before those of its
            // sub-assemblies, so list order follows that walk.
            foreach (Assembly subAssembly in assemblies)
            {
                GoThroughAllAssembliesBeamsOnly(subAssembly, assemblyBeams);
            }
        }

        /// <summary>
        /// Adds main part of an assembly and any of its secondaries to the assemblyBeams list
        /// if a beam object with a copy of the GUID does not exist.
        /// </summary>
        /// <param name="a">Tekla.Structures.Model.Assembly object</param>
        /// <param name="c">List of beams assigned to an assembly.</param>
        private static void AddMainPartAndSecondaries(Assembly a, List<Beam> c)
        {
            Beam b = a.GetMainPart() as Beam;
            if (b != null)
            {
                // Identity is compared by GUID text rather than by reference, since the same part
                // can come back as separate Beam objects from different calls.
                if (!c.Exists(x => x.Identifier.GUID.ToString().Equals(b.Identifier.GUID.ToString())))
                {
                    c.Add(b);
                }
            }

            // Search for beam secondaries
            foreach (ModelObject secondaryAssemblyPart in a.GetSecondaries())
            {
                // Non-beam secondaries such as plates are skipped; only Beam instances go into the
                // list.
                if (!(secondaryAssemblyPart is Beam))
                    continue;
                Beam secondaryAssemblyBeam = secondaryAssemblyPart as Beam;
                if (c.Exists(x => x.Identifier.GUID.ToString().Equals(secondaryAssemblyBeam.Identifier.GUID.ToString())))
                    continue;

                // Add to list if doesn't exist
                c.Add(secondaryAssemblyBeam);
            }
        }
    }
}
