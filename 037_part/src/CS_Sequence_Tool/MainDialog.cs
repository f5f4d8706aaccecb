using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Model;

namespace CS_Sequence_Tool
{
    /// <summary>
    /// The sequence/truck-load tool's main window is not in the repo; this holds only what PartSequencer and
    /// PartReportRow call of it: which tool runs, which volume the truck limits use, number parsing and the parts of
    /// an assembly. Nothing shows its layout, so it is a plain class, not a window.
    /// </summary>
    public class MainDialog
    {
        public enum TypeOfTool
        {
            TruckLoadTool,
            SequenceTool
        }

        /// <summary>Which volume of a row the truck's volume limit counts: the reported one or length x height x width.</summary>
        public enum SAC_VolumeLimit
        {
            VOLUME,
            COMPUTED_VOLUME
        }

        public static TypeOfTool ToolType;
        public static SAC_VolumeLimit VolumeType;

        /// <summary>A null provider reads the text in the current culture. Text that is no number throws.</summary>
        public static double ParseDouble(string text, IFormatProvider provider)
        {
            return double.Parse(text, NumberStyles.Float, provider);
        }

        /// <summary>Adds the assembly's main part, its secondaries and the parts of its sub-assemblies to parts.</summary>
        public void GetAssemblyParts(Assembly assembly, ref List<Part> parts)
        {
            Part mainPart = assembly.GetMainPart() as Part;
            if (mainPart != null)
                parts.Add(mainPart);

            foreach (object secondary in assembly.GetSecondaries())
            {
                if (secondary is Part)
                    parts.Add((Part)secondary);
            }

            foreach (object subAssembly in assembly.GetSubAssemblies())
            {
                if (subAssembly is Assembly)
                    GetAssemblyParts((Assembly)subAssembly, ref parts);
            }
        }
    }
}
