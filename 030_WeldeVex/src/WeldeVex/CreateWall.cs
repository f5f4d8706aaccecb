/*
 * Gathers the selected model parts and assemblies that carry a given user-defined attribute, and
 * pairs each with that attribute's value as a Wall. CallM055 then builds a Component on one part.
 * It loads a standard attribute file into the component, overwrites attributes with values that
 * ReadExcelFile returns for the wall type, then inserts the component and commits. Each Set*
 * helper gets the same component by ref, reads its own list from excelData, and writes attributes
 * whose names come from StringResolver. Loading the standard file must happen before the Set*
 * calls, or the file would overwrite the spreadsheet values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;

namespace WeldeVex
{
    public class CreateWall
    {
        public List<Wall> GetWallTypeFromUDA(string udaName)
        {
            // Works on whatever the user currently has selected in the model view, not on the
            // whole model.
            ModelObjectEnumerator selectedObject = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            List<Wall> lstWalls = new List<Wall>();

            // With SelectInstances off, the enumerator yields objects whose data is not yet
            // loaded, which is why each object is explicitly Select()ed below before its attribute
            // is read.
            selectedObject.SelectInstances = false;

            while (selectedObject.MoveNext())
            {
                string udaValue = string.Empty;
                Part partSel = selectedObject.Current as Part;
                if (partSel != null)
                {
                    // Same object as partSel; the second cast repeats the first.
                    Part part = selectedObject.Current as Part;
                    part.Select();
                    // GetUserProperty leaves udaValue empty when the attribute is absent, so such
                    // parts add no Wall.
                    part.GetUserProperty(udaName, ref udaValue);
                    if (udaValue != string.Empty)
                    {
                        lstWalls.Add(new Wall(udaValue, part));
                    }
                }
                else if (selectedObject.Current is Assembly)
                {
                    // An assembly is handled in two stages: the assembly's own attribute is
                    // checked first, and only if that is empty are its individual parts checked.
                    Assembly ass = selectedObject.Current as Assembly;
                    ass.Select();
                    ArrayList children = ass.GetSecondaries();
                    ModelObject parent = ass.GetMainPart();
                    // If the assembly itself has the attribute, one Wall is made for its main part
                    // and `continue` skips all secondaries.
                    ass.GetUserProperty(udaName, ref udaValue);

                    if (udaValue != string.Empty)
                    {
                        lstWalls.Add(new Wall(udaValue, parent as Part));
                        continue;
                    }
                    else if (parent != null && parent is Part)
                    {
                        // The main part joins the secondaries so it is checked the same way, and
                        // each part that has the attribute becomes its own Wall, so one assembly
                        // can yield several.
                        children.Add(parent);
                    }

                    foreach (Part item in children)
                    {
                        // udaValue is reset for each child, so a child without the attribute
                        // is skipped.
                        udaValue = string.Empty;
                        item.GetUserProperty(udaName, ref udaValue);
                        if (udaValue != string.Empty)
                        {
                            lstWalls.Add(new Wall(udaValue, item));
                        }
                    }
                }
            }

            // The list is empty when nothing is selected or no selected object carries the
            // attribute.
            return lstWalls;
        }

        /// <summary>
        /// The component is attached to the single wall part, then configured in a fixed order:
        /// standard file, one fixed attribute, then the spreadsheet groups.
        /// </summary>
        public void CallM055(Part wall, string wallType, string standard, ReadExcelFile excelData)
        {
            Component comp = new Component();
            comp.Name = StringResolver.GetString(4753);
            comp.Number = -100000;
            ComponentInput input = new ComponentInput();
            input.AddInputObject(wall);
            comp.SetComponentInput(input);
            // Loading the named standard first gives every attribute a baseline, so groups that
            // the Set* helpers skip keep the file's values.
            comp.LoadAttributesFromFile(standard);
            comp.SetAttribute(StringResolver.GetString(4977), 1);
            SetBoardValues(ref comp, excelData, wallType);
            SetProfileValue(ref comp, excelData, wallType);
            SetPlateValue(ref comp, excelData, wallType);
            SetFrameValues(ref comp, excelData, wallType);
            SetFrame2Values(ref comp, excelData, wallType);
            SetInsulationValues(ref comp, excelData, wallType);
            SetResistences(ref comp, excelData, wallType);
            // Changes are committed only when Insert succeeds; a failed insert returns without any
            // report.
            if (comp.Insert())
            {
                Model md = new Model();
                md.CommitChanges();
            }
        }

        private void SetBoardValues(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            string fromWall = string.Empty;
            // fromWall is filled by the reader through ref and written as its own attribute below.
            List<int> lstBoards = excelData.SetBoardValues(wallType, ref fromWall);

            // A non-empty list must hold at least six entries, since indexes 0 to 5 are read
            // without further checks.
            if (lstBoards.Count > 0)
            {
                plasterBoard.SetAttribute(StringResolver.GetString(4990), lstBoards[0]);
                plasterBoard.SetAttribute(StringResolver.GetString(4938), lstBoards[1]);
                plasterBoard.SetAttribute(StringResolver.GetString(4950), lstBoards[2]);
                plasterBoard.SetAttribute(StringResolver.GetString(4898), lstBoards[3]);
                plasterBoard.SetAttribute(StringResolver.GetString(4910), lstBoards[4]);
                plasterBoard.SetAttribute(StringResolver.GetString(4922), lstBoards[5]);
                plasterBoard.SetAttribute(StringResolver.GetString(4870), fromWall);
            }   
        }

        /// <summary>
        /// The first twelve entries go through ReturnValue, each with its own position and flags.
        /// The last three must be integer strings converted from 1-based to 0-based.
        /// </summary>
        public void SetFrameValues(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            List<string> lstFrame = excelData.SetFrameValues(wallType);
            
            if (lstFrame.Count > 0)
            {
                plasterBoard.SetAttribute(StringResolver.GetString(4879), ReturnValue(lstFrame[0], 11, true, false));
                plasterBoard.SetAttribute(StringResolver.GetString(4895), ReturnValue(lstFrame[1], 11, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(5101), ReturnValue(lstFrame[2], 12, false, true));
                plasterBoard.SetAttribute(StringResolver.GetString(5116), ReturnValue(lstFrame[3], 12, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(5065), ReturnValue(lstFrame[4], 13, false, true));
                plasterBoard.SetAttribute(StringResolver.GetString(5079), ReturnValue(lstFrame[5], 12, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(5029), ReturnValue(lstFrame[6], 13, false, true));
                plasterBoard.SetAttribute(StringResolver.GetString(5044), ReturnValue(lstFrame[7], 12, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(5055), ReturnValue(lstFrame[8], 13, false, true));
                plasterBoard.SetAttribute(StringResolver.GetString(5003), ReturnValue(lstFrame[9], 12, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(5019), ReturnValue(lstFrame[10], 12, false, false));
                plasterBoard.SetAttribute(StringResolver.GetString(4201), ReturnValue(lstFrame[11], 13, false, true));

                // Example: a cell "3" becomes option index 2; a non-numeric cell makes int.Parse
                // throw.
                plasterBoard.SetAttribute(StringResolver.GetString(4216), int.Parse(lstFrame[12]) - 1);
                plasterBoard.SetAttribute(StringResolver.GetString(4166), int.Parse(lstFrame[13]) - 1);
                plasterBoard.SetAttribute(StringResolver.GetString(4176), int.Parse(lstFrame[14]) - 1);
            }
        }

        public void SetFrame2Values(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            // Values arrive as doubles. Those used as option indexes are truncated with (int) and
            // shifted down by one, while counts and measurements are passed through.
            List<double> lstFrame = excelData.SetFrame2Values(wallType);
            if (lstFrame.Count > 0)
            {
                plasterBoard.SetAttribute(StringResolver.GetString(4188), (int)lstFrame[0] - 1);
                plasterBoard.SetAttribute(StringResolver.GetString(4137), (int)lstFrame[1] - 1);
                plasterBoard.SetAttribute(StringResolver.GetString(4150), (int)lstFrame[2] - 1);
                plasterBoard.SetAttribute(StringResolver.GetString(4099), (int)lstFrame[3]);
                // The value at index 4 is written only when the count at index 3 is positive;
                // otherwise the standard file's value stays.
                if ((int)lstFrame[3] > 0) plasterBoard.SetAttribute(StringResolver.GetString(4114), lstFrame[4]);
                plasterBoard.SetAttribute(StringResolver.GetString(4321), (int)lstFrame[5] - 1);
                // Index 5 gates later entries. With 2 or 3, only index 6 is written. With 4 or
                // more, indexes 7 to 12 are also written. For example, 3 sets option 2 and index 6
                // only.
                if ((int)lstFrame[5] > 1)
                {
                    plasterBoard.SetAttribute(StringResolver.GetString(4331), lstFrame[6]);
                    if ((int)lstFrame[5] >= 4)
                    {
                        plasterBoard.SetAttribute(StringResolver.GetString(4348), (int)lstFrame[7] - 1);
                        plasterBoard.SetAttribute(StringResolver.GetString(4295), lstFrame[8]);
                        plasterBoard.SetAttribute(StringResolver.GetString(4312), lstFrame[9]);
                        plasterBoard.SetAttribute(StringResolver.GetString(4266), (int)lstFrame[10]);
                        plasterBoard.SetAttribute(StringResolver.GetString(4283), lstFrame[11]);
                        plasterBoard.SetAttribute(StringResolver.GetString(4236), lstFrame[12]);
                    }
                }
            }
        }

        public void SetProfileValue(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
			// There is no count check, so the list must hold at least 37 entries. Only every
			// fourth entry is used (0, 4, …, 36) for the ten numbered attribute sets.
			List<string> lstProfile = excelData.SetProfileValues(wallType);
            
			for (int i = 0; i < 10; i++)
            {
				int charater = i * 4;
				int k = charater;
				// The same cell is written twice as text and also mapped through two helpers,
				// giving four attributes per row suffixed 1 to 10.
				plasterBoard.SetAttribute(StringResolver.GetString(4253) + (i + 1).ToString(), lstProfile[k]);
				plasterBoard.SetAttribute(StringResolver.GetString(4457) + (i + 1).ToString(), ReturnStudProfileOption(lstProfile[k]));
				plasterBoard.SetAttribute(StringResolver.GetString(4471) + (i + 1).ToString(), lstProfile[k]);
				plasterBoard.SetAttribute(StringResolver.GetString(4420) + (i + 1).ToString(), ReturnCBVariant(lstProfile[k]));
			}
        }

        public void SetPlateValue(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            // Needs at least 24 entries: six groups of four, each with three numbers parsed by
            // ConvertDouble and one string kept as-is.
            List<string> lstPlate = excelData.SetPlateValues(wallType);
            for (int i = 0; i < 6; i++)
            {
                int charater = i * 4;
				int l = charater;
				plasterBoard.SetAttribute(StringResolver.GetString(4433) + (i + 1).ToString(), ConvertDouble(lstPlate[l]));
				plasterBoard.SetAttribute(StringResolver.GetString(4443) + (i + 1).ToString(), ConvertDouble(lstPlate[l + 1]));
				plasterBoard.SetAttribute(StringResolver.GetString(4388) + (i + 1).ToString(), ConvertDouble(lstPlate[l + 2]));
				plasterBoard.SetAttribute(StringResolver.GetString(4398) + (i + 1).ToString(), lstPlate[l + 3]);
			}
        }

        public void SetInsulationValues(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            int middle = 1;
            // The flag starts at 1, and the reader may change it through ref. Values are written
            // only if it comes back 0 and the list is non-empty, and that 0 is itself written as
            // the first attribute.
            int insulation = middle;
            List<string> lstInsulation = excelData.SetInsulationValues(wallType, ref insulation);

            if (insulation == 0)
            {
                if (lstInsulation.Count > 0)
                {
                    plasterBoard.SetAttribute(StringResolver.GetString(4407), insulation);
                    plasterBoard.SetAttribute(StringResolver.GetString(4360), ConvertDouble(lstInsulation[0]));
                    plasterBoard.SetAttribute(StringResolver.GetString(4376), ConvertDouble(lstInsulation[1]));
                    plasterBoard.SetAttribute(StringResolver.GetString(4584), ConvertDouble(lstInsulation[2]));
                    plasterBoard.SetAttribute(StringResolver.GetString(4601), lstInsulation[3]);
                }
            }
        }

        public void SetResistences(ref Component plasterBoard, ReadExcelFile excelData, string wallType)
        {
            // Four entries are written as strings without conversion; an empty list leaves the
            // standard file's values in place.
            List<string> lstResitences = excelData.SetPropertiesValues(wallType);

            if (lstResitences.Count > 0)
            {
                plasterBoard.SetAttribute(StringResolver.GetString(4549), lstResitences[0]);
                plasterBoard.SetAttribute(StringResolver.GetString(4557), lstResitences[1]);
                plasterBoard.SetAttribute(StringResolver.GetString(4566), lstResitences[2]);
                plasterBoard.SetAttribute(StringResolver.GetString(4512), lstResitences[3]);
            }
        }

        /// <summary>
        /// Turns a cell into a 0-based option index. The first resolved keyword gives position−1.
        /// The second keyword also gives position−1 when side is true, otherwise position−2. Any
        /// other text is parsed as an integer and reduced by one unless frame is true. Examples:
        /// "5" with frame false gives 4, with frame true gives 5; the second keyword at position 12
        /// with side false gives 10.
        /// </summary>
        private int ReturnValue(string data, int position, bool side, bool frame)
        {
            int result = -1;
            if (data == StringResolver.GetString(4524))
            {
                result = position - 1;
            }
            else if (data == StringResolver.GetString(4526))
            {
                if (side) result = position - 1;
                else result = position - 2;
            }
            else
            {
                // Text that is neither keyword nor an integer makes int.Parse throw, which stops
                // the whole CallM055 run.
                result = int.Parse(data);
                if (!frame) result = result - 1;
            }
            return result;
        }

        private int ReturnStudProfileOption(string cbIlgs)
        {
            // Unmatched text falls back to 0, the same result as the first keyword, so only the
            // second keyword yields 1.
            int result = 0;
            if (cbIlgs == StringResolver.GetString(4528)) result = 0;
            else if (cbIlgs == StringResolver.GetString(4530)) result = 1;
            return result;
        }

        private int ReturnCBVariant(string cbIlgs)
        {
            int result = 1;
            // The comparison is on the upper-cased cell, so matching ignores the cell's case.
            // Unmatched text defaults to 1, the same as the second keyword.
            if (cbIlgs.ToUpper() == StringResolver.GetString(4532)) result = 0;
            else if (cbIlgs.ToUpper() == StringResolver.GetString(4538)) result = 1;
            else if (cbIlgs.ToUpper() == StringResolver.GetString(4542)) result = 2;
            else if (cbIlgs.ToUpper() == StringResolver.GetString(4483)) result = 3;
            return result;
        }

        private double ConvertDouble(string data)
        {
            double result = 0;
            // Unparseable or empty text yields 0 instead of failing; parsing follows the current
            // culture's number format.
            double.TryParse(data, out result);
            return result;
        }
    }
}
