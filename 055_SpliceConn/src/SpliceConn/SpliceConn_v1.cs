/*
 * Combines assemblies listed on a picked part into one new assembly. Run reads assembly IDs stored
 * on the primary part as numbered user properties and matches them against every assembly in the
 * model. It then inserts a temporary beam, adds the matched assemblies to that beam's assembly,
 * and hands the first matched assembly's numbering over to the new assembly. Finally it selects
 * the result. Errors are shown in a message box, and Run still returns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using System.Linq;

namespace SpliceConn
{
    /// <summary>
    /// Receives the "PlateLength" attribute, which the dialog text box writes under the same
    /// attribute name.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("PlateLength")]
        public double PlateLength;
    }
    [Plugin("CS_X_Combine_assemblies_Net_m199")]
    [PluginUserInterface("CS_X_Combine_assemblies_Net_m199")]
    [SecondaryType((ConnectionBase.SecondaryType)0)]
    [PositionType((PositionTypeEnum)2)]
    [AutoDirectionType((AutoDirectionTypeEnum)4)]

    public class RemovePartFromAssembly : ConnectionBase

    {
        /// <summary>
        /// InitialisePluginModel
        /// </summary>
        public RemovePartFromAssembly(StructuresData data)
        {
            myModel = new Model();
            myData = data;
        }

        public override bool Run()
        {
            double spliceplatelength = myData.PlateLength;

            bool retval = true;
            try
            {
                // Primary identifies the picked input object; if it is not a Part, nothing is
                // changed.
                Part oldPart = myModel.SelectModelObject(Primary) as Part;

                Point point1 = Positions[0];
                if (oldPart != null)
                {
                    List<int> highlightIDs = new List<int>();
                    String baseID = "TRIGGER_PART_ID";
                    int sybassemblynumbercounter = 0;
                    int tempAssemblyNumber = -1;
                    // Reads TRIGGER_PART_ID0, TRIGGER_PART_ID1 and so on, stopping at the first
                    // value left at -1. For example, 0→101, 1→205, with 2 absent, gives [101,
                    // 205]; IDs after a gap are never read.
                    while (true)
                    {
                        // The reset is needed because a property that is not found would otherwise
                        // leave the previous ID in place, and the loop would never end.
                        tempAssemblyNumber = -1;
                        oldPart.GetUserProperty(baseID + sybassemblynumbercounter, ref tempAssemblyNumber);
                        if (tempAssemblyNumber == -1)
                        {
                            break;
                        }
                        highlightIDs.Add(tempAssemblyNumber);
                        sybassemblynumbercounter = sybassemblynumbercounter + 1;
                    }

                    Assembly newAssembly = null;
                    // Create the ModelObjectSelector
                    ModelObjectSelector selector = myModel.GetModelObjectSelector();
                    // Get all of the ModelObjects of the ModelObject.ModelObjectEnum type
                    ModelObjectEnumerator enumerator = selector.GetAllObjectsWithType(ModelObject.ModelObjectEnum.ASSEMBLY);
                    List<Assembly> fabparts = new List<Assembly>();
                    List<Assembly> filtered_parts = new List<Assembly>();
                    while (enumerator.MoveNext())
                    {
                        Assembly asm_part = enumerator.Current as Assembly;
                        filtered_parts.Add(asm_part);
                    }
                    // Keeps the order of the stored IDs. An ID with no matching assembly is
                    // skipped, and a repeated ID adds the same assembly twice.
                    for (int ii = 0; ii < highlightIDs.Count; ii++)
                    {
                        for (int jj = 0; jj < filtered_parts.Count; jj++)
                        {
                            if (highlightIDs[ii] == filtered_parts[jj].Identifier.ID)
                            {
                                fabparts.Add(filtered_parts[jj]);
                                break;
                            }
                        }
                    }
                    // Create a temporary beam and use its assembly as the new assembly
                    Beam beam = new Beam(new Point(0.0, 0.0, 0.0), new Point(1000.0, 0.0, 0.0));
                    // The 1000 mm angle at the origin exists only so that its assembly can serve
                    // as the new assembly.
                    beam.Profile.ProfileString = "L75X75X8";
                    beam.Material.MaterialString = "Undefined";

                    // The beam must be inserted first so that GetAssembly returns an assembly that
                    // exists in the model.
                    beam.Insert();

                    if (newAssembly == null)
                    {
                        newAssembly = beam.GetAssembly();
                    }

                    for (int ii = 0; ii < fabparts.Count; ii++)
                    {
                        newAssembly.Add(fabparts[ii]);

                        // Modify commits each addition to the model before the next one.
                        newAssembly.Modify();
                        // For the first matched assembly, the numbers are swapped. For example, a
                        // new start number of 1 and a first assembly of prefix A with start 5 give
                        // the new assembly A/5, and the first assembly then gets start 1.
                        if (ii == 0)
                        {
                            // The new assembly's start number is saved here because the next line
                            // overwrites it.
                            int sybassnumtemp = newAssembly.AssemblyNumber.StartNumber;
                            newAssembly.AssemblyNumber = new NumberingSeries(fabparts[ii].AssemblyNumber.Prefix, fabparts[ii].AssemblyNumber.StartNumber);
                            fabparts[ii].AssemblyNumber.StartNumber = sybassnumtemp;
                            newAssembly.Modify();
                            fabparts[ii].Modify();
                            // The beam is deleted inside the loop with ii == 0; if fabparts is
                            // empty, it is deleted at the end instead.
                            beam.Delete();
                        }
                    }
                    // Select the new assembly
                    newAssembly.Select();

                    ModelObject newmainpart = newAssembly.GetMainPart();
                    if (newmainpart.Identifier.ID == oldPart.Identifier.ID)
                    {
                        bool guidissame = newmainpart.Identifier.GUID == oldPart.Identifier.GUID;
                    }
                    if (fabparts.Count == 0)
                    {
                        beam.Delete();
                    }
                }
            }
            catch (Exception Exc)
            {
                // Any failure, including an empty Positions list, ends the work here; retval stays
                // true.
                System.Windows.Forms.MessageBox.Show(Exc.ToString());
            }

            return retval;
        }

        #region Privates

        private Model myModel;
        private StructuresData myData;

        #endregion

    }
}
