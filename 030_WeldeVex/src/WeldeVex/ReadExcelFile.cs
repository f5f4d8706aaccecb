using System.Collections.Generic;

namespace WeldeVex
{
    public partial class ReadExcelFile
    {
        private const int sheetCount = 10;
        private const int listCount = 6;
        private List<List<List<string>>> liExcelInput;

        #region constructo/destructor

        /// <summary>
        /// A constructor where we are passing the path of the datasource. The Data source is an Excel file.
        /// The sheets in that file are turned into a 2D list.
        /// C#: List in List with strings. The lenght of the lists depends from the exel file.
        /// </summary>
        /// <param name="path">Path to the datasource file</param>
        public ReadExcelFile(string path)
        {
            // The whole workbook is read once here. Every lookup method works on this in-memory
            // copy, so changes to the file later are not seen.
            FileInRead(path);
        }

        #endregion

        #region anpassing av datasource

        /// <summary>
        /// Return a length and Width value from Excel sheet 1 anpassing value. All anpassing value
        /// from the sheet 1 are packed into the different lists which will apply to the Plate walls, Width value editing etc.
        /// </summary>
        /// <param name="wallType">name of the wallType (A, B...)</param>
        /// <param name="wallAssemblyName">Main material with width which is stored in the element number 2 (ex 13 MG)</param>
        /// <returns>width (strighter part) value (ex 48)</returns>
        public List<int> SetBoardValues(string wallType, ref string wallAssemblyName)
        {
            // Every row of this sheet is expected to hold the wall type name in column 1, and the
            // lookups in this class compare it with == for an exact, case-sensitive match.
            List<List<string>> l3 = liExcelInput[0];
            List<int> boardsWidth = new List<int>();
            // The material is cleared first so an unknown wall type returns an empty name and an
            // empty width list.
            wallAssemblyName = string.Empty;
            //go through all the different type of material in Excel sheet 1
            for (int i = 0; i < l3.Count; i++)
            {
                //compare the wallType with the index type 1
                if (wallType == l3[i][1])
                {
                    //getting values from index 2 (ex MG or 28) elements of the list 
                    for (int j = 2; j < l3[i].Count; j++)
                    {
                        //if the value is an INT that means it is a column value (28)
                        int testIfIsIntValue;
                        // Any cell that parses as an integer is a width, and any other cell
                        // becomes the material. If several non-numeric cells exist, the last one
                        // wins. For example, with cells "13", "MG", "28", the widths are [13, 28]
                        // and the material is "MG".
                        if (int.TryParse(l3[i][j], out testIfIsIntValue))
                        {
                            //So that value is the width of the material (ex, 13 MG, we want the 28 value)
                            boardsWidth.Add(testIfIsIntValue);
                        }
                        else
                        {
                            //That means it is the main material of the wall (ex MG or MD)
                            wallAssemblyName = l3[i][j];
                        }
                    }
                    // Only the first row whose column 1 equals the wall type is used. Later rows
                    // with the same type are ignored. The same rule applies in every lookup below.
                    break;
                }
            }
            //return the width values (one wall with 2 widths)
            return boardsWidth;
        }

        /// <summary>
        /// Return the content of the sheet 2 (all elements in the row of the wall type except the first 2).
        /// </summary>
        /// <param name="wallType">name of the wall type (A, B...)</param>
        /// <returns>the values of the wall type row</returns>
        public List<string> SetFrameValues(string wallType)
        {
            List<List<string>> l3 = liExcelInput[1];
            List<string> frameElemBeVar = new List<string>();
            //go thourgh all the wall types
            for (int j = 0; j < l3.Count; j++)
            {
                //compare what type has been set in the project
                if (wallType == l3[j][1])
                {
                    //in the Excel sheet the type is found, the first 2 column have no interest.
                    for (int i = 2; i < l3[j].Count; i++)
                    {
                        string d3;
                        d3 = l3[j][i];
                        //set the value to the expected list
                        frameElemBeVar.Add(d3);
                    }
                    break;
                }
            }
            //return the list of values
            return frameElemBeVar;
        }

        /// <summary>
        /// Return options per wallType.
        /// </summary>
        /// <param name="wallType">name of the wall type (A, B...)</param>
        /// <returns>All datas in the hitlists</returns>
        public List<double> SetFrame2Values(string wallType)
        {
            List<List<string>> l3 = liExcelInput[2];
            List<double> frameDatasWLists = new List<double>();
            //go through all the number of lists
            for (int j = 0; j < l3.Count; j++)
            {
                //find the type anpassing (C, A etc...)
                if (wallType == l3[j][1])
                {
                    for (int i = 2; i < l3[j].Count; i++)
                    {
                        //get all the values expect the first 2 from the index list j
                        double frameDatasWLists2;
                        // Uses the current culture's number format, so a decimal separator that
                        // differs from the workbook's may fail to parse.
                        if (double.TryParse(l3[j][i], out frameDatasWLists2))
                        {
                            frameDatasWLists.Add(frameDatasWLists2);
                        }
                        //in case there is a error in the input parameters
                        else
                        {
                            // A cell that does not parse becomes 0 instead of being skipped. This
                            // keeps each value at its column position: column i always maps to
                            // index i - 2.
                            frameDatasWLists.Add(0);
                        }
                    }
                    break;
                }
            }
            return frameDatasWLists;
        }

        /// <summary>
        /// Find values for profiles...
        /// Return the profile names in the sheet 4 related to the type of wall
        /// </summary>
        /// <param name="wallType">name of the wall type (A, B ...)</param>
        /// <returns>All row with names</returns>
        public List<string> SetProfileValues(string wallType)
        {
            List<List<string>> l3 = liExcelInput[3];
            List<string> profileNames = new List<string>();
            //fill up a list with values. Need to be dynamique in case the lenght change.
            for (int j = 0; j < l3.Count; j++)
            {
                //check witch wall has been set ( A, B, C...)
                if (wallType == l3[j][1])
                {
                    for (int i = 2; i < l3[j].Count; i++)
                    {
                        //save all the values into an object
                        string profileName;
                        profileName = l3[j][i];
                        profileNames.Add(profileName);
                    }
                    break;
                }
            }
            // The list always has at least 40 entries, empty strings included, even when the wall
            // type is not found. Callers can index up to 39 without a range check.
            int howManyActive = profileNames.Count;
            //fill up the list with empty values
            while (howManyActive < 40)
            {
                profileNames.Add(string.Empty);
                howManyActive++;
            }
            return profileNames;
        }

        /// <summary>
        /// Return the number of plates per wallytype.
        /// </summary>
        /// <param name="wallType">Wall type name</param>
        /// <returns>List with string containing values.</returns>
        public List<string> SetPlateValues(string wallType)
        {
            List<List<string>> l3 = liExcelInput[4];
            List<string> plateNames = new List<string>();
            //fill up a list with values. Need to be dynamique in case the lenght change.
            for (int j = 0; j < l3.Count; j++)
            {
                //check witch wall has been set ( A, B, C...)
                if (wallType == l3[j][1])
                {
                    for (int i = 2; i < l3[j].Count; i++)
                    {
                        //save all the values into an object
                        string plateName;
                        plateName = l3[j][i];
                        plateNames.Add(plateName);
                    }
                    break;
                }
            }
            // The list is padded to at least 24 entries in the same way as the profiles.
            int howManyActive = plateNames.Count;
            //fill up the list with empty values
            while (howManyActive < 24)
            {
                plateNames.Add(string.Empty);
                howManyActive++;
            }
            return plateNames;
        }

        //return values regarding insulations + createInsulations

        public List<string> SetInsulationValues(string wallType, ref int createInsulation)
        {
            // Column 2 of this sheet is the insulation count. Only the columns after it are
            // materials, so the returned list starts at column 3.
            List<List<string>> l3 = liExcelInput[5];//get index 5 file in the Excel sheet
            List<string> insulations = new List<string>();
            //set a default value
            int defaultValue = -1;
            // The value stays -1 if no row matches the wall type, so the flag below becomes 0 in
            // that case too.
            createInsulation = defaultValue;
            //fill up a list with values. Need to be dynamique in case the lenght change.
            for (int j = 0; j < l3.Count; j++)
            {
                //check witch wall has been set ( A, B, C...)
                if (wallType == l3[j][1])//get the second values in the hitlist and compare it with the walltype value A B etc
                {
                    for (int i = 2; i < l3[j].Count; i++)
                    {
                        //the first value is the number of insulations but not the material
                        if (i == 2)
                        {
                            // Column 2 must hold an integer. int.Parse throws on an empty or
                            // non-numeric cell, unlike the TryParse used in the other sheets.
                            createInsulation = int.Parse(l3[j][i]);//get that number 
                        }
                        else
                        {
                            //save all the values into an object
                            string a1 = l3[j][i];//get the material
                            insulations.Add(a1);
                        }
                    }
                    break;
                }
            }
            // The list is padded to at least 24 entries, the same as the plates. Extra rows longer
            // than 24 are kept as they are.
            int howManyActive = insulations.Count;
            //fill up the list with empty values
            while (howManyActive < 24)
            {
                insulations.Add(string.Empty);
                howManyActive++;
            }
            // The count read from the sheet is turned into a flag: any non-zero count, including
            // -1 when the wall type is not found, gives 0, and only an explicit count of 0 gives
            // 1. For example, a count of 3 returns 0, and a count of 0 returns 1.
            if (createInsulation != 0)//if there are insulation we create 
            {
                createInsulation = 0;
            }
            else//if there are no insulation we do not create them
            {
                createInsulation = 1;
            }
            return insulations;
        }

        //custumer and project propertiess
        public List<string> SetPropertiesValues(string wallType)
        {
            List<List<string>> l3 = liExcelInput[6];
            List<string> aValue = new List<string>();
            //check witch index we shall use
            for (int j = 0; j < l3.Count; j++)
            {
                //get the second value in the wall list and compare it with the wallType if same then continue
                if (wallType == l3[j][1])
                {
                    for (int i = 2; i < l3[j].Count; i++)//get all the element numbers related to an index
                    {
                        string a1 = l3[j][i];
                        aValue.Add(a1);//add material name into a list
                    }
                    break;
                }
            }
            // No padding is applied here, so an unknown wall type gives an empty list.
            return aValue;
        }

        #endregion

        #region getWallstype

        /// <summary>
        /// The wall type names are read from column 1 of sheet index 1, the same sheet
        /// SetFrameValues uses. Every row is included, so duplicates and blank names are returned
        /// as they are.
        /// </summary>
        public List<string> GetWallsTypes()
        {
            List<List<string>> l3 = liExcelInput[1];
            List<string> walls = new List<string>();
            //loop into wall list
            for (int i = 0; i < l3.Count; i++)
            {
                //get the second element of the list which contain the name of the wall
                string oneWall;
                // Every row must have at least two cells, or this indexer throws. The lookup
                // methods rely on the same rule.
                oneWall = l3[i][1];
                //add the namer into a list
                walls.Add(oneWall);
            }
            return walls;
        }

        #endregion
    }
}
