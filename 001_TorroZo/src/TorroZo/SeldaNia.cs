using System;
using System.Collections.Generic;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

using pelnovel;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

namespace TorroZo
{
    /// <summary>
    /// Provides access to functionalities to export GT data about stanchions from Tekla Structures.
    /// </summary>
    public class SeldaNia
    {
        /// <summary>
        /// Parts data used for boolean cuts.
        /// </summary>
        public struct BooleanParts
        {
            /// <summary>
            /// Reference to the main object.
            /// </summary>
            public Part mainPart;

            /// <summary>
            /// List of boolean parts attached to the main part.
            /// </summary>
            public List<Part> booleanPartList;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public SeldaNia()
        {
        }

        /// <summary>
        /// Analizes the selected assemblies and exports the data about the stanchions.
        /// </summary>
        /// <param name="new_model">Reference to Tekla Model.</param>
        /// <param name="localization">Reference to the object for localized language support.</param>
        /// <param name="bckgWorker">Reference to object worker for the progress bar.</param>
        public void SeldaNia_Run(Model new_model, PrivoRix localization, BackgroundWorker bckgWorker)
        {
            model = new_model;

            // fieldList and includeDone are static, so this run's settings are shared with
            // ContourPlateData when rows are built.
            su = localization;
            fieldList = new List<Constants.ContentStruct>();
            fieldList.Add(ContentField1);
            fieldList.Add(ContentField2);
            fieldList.Add(ContentField3);
            fieldList.Add(ContentField4);
            fieldList.Add(ContentField5);
            fieldList.Add(ContentField6);
            fieldList.Add(ContentField7);
            includeDone = includeDoneField;
            // The main CSV uses the current culture's number format, while the reset row uses the
            // invariant culture.
            nfi = CultureInfo.CurrentCulture.NumberFormat;
            percentFactor = 0;
            // perc starts at 1000, so each of the three stages gets about 333.33 of the progress
            // range.
            perc /= 3;

            ModelObjectEnumerator selectedAssemblies;
            if (selectAssmIndex == 0)
                selectedAssemblies = new Tekla.Structures.Model.UI.ModelObjectSelector().GetSelectedObjects();
            else
                selectedAssemblies = model.GetModelObjectSelector().GetAllObjectsWithType(new Type[] { typeof(Assembly) });

            allAssemblyList = new List<AssemblyStructure>();
            beamsInAssemblyList = new List<Beam>();
            idsAddedToList = new List<int>();
            ArrayList idsAddedToAssemblyList = new ArrayList();
            maxStanchionsPerAssembly = 0;
            int maxCountPerAssembly = 0;
            bool wrongAssembly = true;
            mustReplace = true;
            askReplace = true;

            warningAssemblyList = new List<string>();
            if (GetClassesToInclude() && selectedAssemblies.GetSize() > 0)
            {
                // This is a double so that perc / j / 2 is not integer division. Each assembly
                // reports half its share before processing and half after. For example, 4
                // assemblies give steps of about 41.67.
                double j = selectedAssemblies.GetSize();
                booleanList = new List<BooleanDataFromAssembly>();

                DecodeExcludeClasses();
                if (exportMill)
                    DecodeMillNames();
                if (exportNails)
                    DecodeNailsNames();

                foreach (ModelObject modelObj in selectedAssemblies)
                {
                    percentFactor += perc / j / 2;
                    bckgWorker.ReportProgress((int)percentFactor);

                    // The same assembly can come back from the enumerator; an ID already seen is
                    // skipped so that it is exported only once.
                    if (modelObj is Assembly && !idsAddedToAssemblyList.Contains(modelObj.Identifier.ID))
                    {
                        Assembly assm = modelObj as Assembly;
                        // Select reloads the assembly's current data from the model before it is
                        // read.
                        assm.Select();
                        idsAddedToAssemblyList.Add(assm.Identifier.ID);

                        // With the "all" option only top-level assemblies are taken, because
                        // subassemblies are collected through their parents. A user selection
                        // takes every assembly as picked.
                        if ((selectAssmIndex == 1 && IsMainAssembly(assm)) || selectAssmIndex == 0)
                        {
                            // These lists are filled by GetAllParts for one assembly at a time, so
                            // they are cleared before each one.
                            beamsInAssemblyList = new List<Beam>();
                            allParts = new List<Part>();
                            booleanPartsList = new List<BooleanParts>();
                            contourPlatesBAList = new List<Beam>();
                            idsAddedToList = new List<int>();

                            // An assembly with no stanchion beams still goes on when it has nail
                            // or screw beams. Mill parts alone do not keep it going.
                            if (GetAllParts(assm) || contourPlatesBAList.Count > 0)
                            {
                                Point minPoint = new Point(), maxPoint = new Point(); ;
                                elementCoordS = null;
                                CoordinateSystem coord = GetCoordinates(assm, ref minPoint, ref maxPoint);
                                elementCoordS = new Tekla.Structures.Geometry3d.CoordinateSystem(
                                    new Point(coord.Origin),
                                    new Vector(coord.AxisX),
                                    new Vector(coord.AxisY));

                                double min = 0, max = 0, maxLength = 0;
                                Point orgAssm;
                                GetHeightsFromAssembly(assm, ref coord, ref min, ref max, ref maxLength, out orgAssm);

                                SetPlane plane = new SetPlane(model);
                                plane.AddModelObjects(new ModelObject[] { assm });

                                Point tmpPt = new Point(elementCoordS.Origin);
                                CoordinateSystem coordAux = new CoordinateSystem(orgAssm, coord.AxisX, coord.AxisY);
                                plane.AddPoints(new Point[] { minPoint, maxPoint });
                                // This second system uses the lowered origin from
                                // GetHeightsFromAssembly, and AssemblyStructure is stored while it
                                // is active. The plane must be ended before the polygons are read
                                // in the other system.
                                plane.Begin(coordAux); // Here begins the second process with temporal coordinates

                                // An assembly without stanchion beams is not exported, and it only
                                // changes which warning is logged when nothing at all is exported.
                                if (beamsInAssemblyList.Count > 0)
                                    allAssemblyList.Add(new AssemblyStructure(assm, beamsInAssemblyList, coord, min, max, maxLength));
                                else
                                    wrongAssembly = false;

                                plane.End();

                                coordAux = new CoordinateSystem(tmpPt, coord.AxisX, coord.AxisY); ;
                                // This third system restores the unlowered origin. Mill polygons
                                // and nail positions, and the Y limits passed with them, are read
                                // in this system.
                                plane.Begin(coordAux);

                                BooleanDataFromAssembly bdfa = null;
                                if (exportMill && booleanPartsList.Count > 0)
                                {
                                    List<Polygon> cpList = FormPolgonl4Boolean(plane);
                                    if (cpList.Count > 0)
                                        bdfa = new BooleanDataFromAssembly(assm, cpList, maxPoint.Y, minPoint.Y, changeDirection);
                                }

                                if (exportNails && contourPlatesBAList.Count > 0)
                                {
                                    if (bdfa != null)
                                        bdfa.SetNailAndScrewList(contourPlatesBAList);
                                    else
                                        bdfa = new BooleanDataFromAssembly(assm, contourPlatesBAList, maxPoint.Y, minPoint.Y, changeDirection);

                                }

                                if (bdfa != null)
                                    booleanList.Add(bdfa);
                                plane.End();


                            }
                            else
                                wrongAssembly = false;
                        }
                    }

                    percentFactor += perc / j / 2;
                    bckgWorker.ReportProgress((int)percentFactor);
                }



                // WORKING WITH THE BEAMS EXTRACTED FROM THE SELECTED ASSEMBLIES
                if (separIndex == 0)
                    separator = ',';
                else
                    separator = ';';
                if (allAssemblyList.Count > 0)
                {
                    // The loop variable j is reused: each later stage divides its own share by its
                    // own item count.
                    j = allAssemblyList.Count;
                    this.assemblyDataList = new List<AssemblyData>();
                    Constants.StanchionDataType stType = Constants.StanchionDataType.Type;
                    switch (contentTypeIndex)
                    {
                        case 1: stType = Constants.StanchionDataType.Type_Length; break;
                        case 3: stType = Constants.StanchionDataType.Type_Length_PartNum; break;
                        case 2: stType = Constants.StanchionDataType.Type_PartNum; break;
                        default: break;
                    }

                    for (int i = 0; i < allAssemblyList.Count; i++)
                    {
                        bool mustAdd = true;
                        AssemblyData aD = GetFinalDataFromAssembly(allAssemblyList[i]);
                        if (aD.GetStanDataListCount() > 0)
                        {
                            if (assemblyDataList.Count > 0)
                            {
                                for (int k = 0; k < assemblyDataList.Count; k++)
                                {
                                    // Assemblies with equal data are merged into one CSV line, and
                                    // only that line's counter is raised. Setting k to Count ends
                                    // the search at the first match.
                                    if (aD.IsEqual(assemblyDataList[k]))
                                    {
                                        assemblyDataList[k].IncCount();
                                        mustAdd = false;
                                        k = assemblyDataList.Count;
                                    }
                                }
                            }
                            if (mustAdd)
                            {
                                aD.BuildExcelRows(stType, separator, nfi);
                                if (aD.excelRowList.Count > maxCountPerAssembly)
                                {
                                    maxCountPerAssembly = aD.excelRowList.Count;
                                    // This stores the index the new entry is about to take, not
                                    // the row count. The entry is only added on the next line, so
                                    // Count is still that index. It names the assembly with the
                                    // most rows, whose row is written first and sets the header.
                                    maxStanchionsPerAssembly = assemblyDataList.Count;
                                }
                                assemblyDataList.Add(aD);
                            }
                        }

                        percentFactor += perc / j;
                        bckgWorker.ReportProgress((int)percentFactor);
                    }
                    if (assemblyDataList.Count > 0)
                    {
                        j = assemblyDataList.Count;
                        for (int i = 0; i < assemblyDataList.Count; i++)
                        {
                            // Every row is padded to the longest row so that all lines have the
                            // same number of columns as the header.
                            assemblyDataList[i].AppendRows(maxCountPerAssembly, separator);

                            percentFactor += perc / 3 / j;
                            bckgWorker.ReportProgress((int)percentFactor);
                        }
                    }

                    ExportGTDataIntoCSVFile(exportFilePath, maxStanchionsPerAssembly, bckgWorker);
                }
                else
                {
                    if(wrongAssembly)
                        MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, su.GetText(812));
                    else
                        MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, su.GetText(819));
                }

                if (exportNails || exportMill)
                {
                    List<string> assemblyNumberWritten = new List<string>();
                    j = booleanList.Count;
                    // When only one reset coordinate is given, it is used for both.
                    if (resetPosX == string.Empty && resetPosY != string.Empty)
                        resetPosX = resetPosY;
                    if (resetPosY == string.Empty && resetPosX != string.Empty)
                        resetPosY = resetPosX;
                    for (int i = 0; i < booleanList.Count; i++)
                    {
                        string assemblyNumber = booleanList[i].GetAssemblyNumber();
                        // Only the first assembly with a given number writes its files, so later
                        // ones cannot overwrite them.
                        if (!assemblyNumberWritten.Contains(assemblyNumber))
                        {
                            nailContentData = new List<ContourPlateData>();
                            // The true flag selects the inner-side data and the false flag the
                            // outer side. Each side goes to its own file with its own suffix.
                            nailContentData.AddRange(booleanList[i].GetNailList(true));
                            nailContentData.AddRange(booleanList[i].GetMillList(true));
                            nailContentData.AddRange(booleanList[i].GetScrewList(true));
                            if (nailContentData.Count > 0)
                            {
                                for (int k = 0; k < nailContentData.Count; k++)
                                {
                                    nailContentData[k].SetExcelRows(separator);
                                }

                                ExportMillDataIntoCSVFile(exportMillFilePath,
                                    assemblyNumber,
                                    bckgWorker,
                                    Constants.innerSuffix);
                                assemblyNumberWritten.Add(assemblyNumber);
                            }

                            nailContentData = new List<ContourPlateData>();
                            nailContentData.AddRange(booleanList[i].GetNailList(false));
                            nailContentData.AddRange(booleanList[i].GetMillList(false));
                            nailContentData.AddRange(booleanList[i].GetScrewList(false));
                            if (nailContentData.Count > 0)
                            {
                                for (int k = 0; k < nailContentData.Count; k++)
                                {
                                    nailContentData[k].SetExcelRows(separator);
                                }

                                ExportMillDataIntoCSVFile(exportMillFilePath,
                                    assemblyNumber,
                                    bckgWorker,
                                    Constants.outerSuffix);
                                assemblyNumberWritten.Add(assemblyNumber);
                            }
                        }
                        percentFactor += perc / 3 / j;
                        bckgWorker.ReportProgress((int)percentFactor);
                    }

                    // One name uses the singular message and several names use the plural one, all
                    // joined by spaces.
                    if (warningAssemblyList.Count == 1)
                    {
                        MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, su.GetText(748) + " " + warningAssemblyList[0]);
                    }
                    else if (warningAssemblyList.Count > 1)
                    {
                        string assemblies = warningAssemblyList[0];
                        for (int i = 1; i < warningAssemblyList.Count; i++)
                        {
                            assemblies += " " + warningAssemblyList[i];
                        }
                        MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, su.GetText(783) + " " + assemblies);
                    }
                }

            }
            else if (selectedAssemblies.GetSize() <= 0)
            {
                // If nothing is found, the "all assemblies" option logs the same warning as an
                // empty result. A user selection logs a different one.
                if (selectAssmIndex == 1)
                    MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, su.GetText(812));
                else
                    MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, su.GetText(1));
            }
        }

        #region AuxiliaryFunctions

        /// <summary>
        /// Gets the list of classes of interest, so it outputs the stanchions.
        /// </summary>
        /// <returns>True is the operation was successful.</returns>
        private bool GetClassesToInclude()
        {
            // An empty or null class list logs an error and returns false, which stops the whole
            // export. Tokens are split on single spaces, and those that are not integers
            // (including empty tokens from double spaces) are dropped.
            bool res = true;

            classIncludedList = new List<int>();
            if (classListText != null && string.Empty != classListText)
            {
                string[] brokenList = classListText.Split(new char[] { ' ' });
                if (brokenList.Length != 0)
                {
                    int j = 0;
                    while (j < brokenList.Length)
                    {
                        int i = 0;
                        if (int.TryParse(brokenList[j], out i))
                        {
                            classIncludedList.Add(i);
                        }
                        j++;
                    }
                }
            }
            else
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, su.GetText(1012));
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Gets a list of classes not to be considered.
        /// </summary>
        private void DecodeExcludeClasses()
        {
            // An empty exclude list leaves classExcludedList empty, so nothing is excluded.
            classExcludedList = new List<int>();
            if (excludeListText != null && string.Empty != excludeListText)
            {
                string[] brokenList = excludeListText.Split(new char[] { ' ' });
                if (brokenList.Length != 0)
                {
                    int j = 0;
                    while (j < brokenList.Length)
                    {
                        int i = 0;
                        if (int.TryParse(brokenList[j], out i))
                        {
                            classExcludedList.Add(i);
                        }
                        j++;
                    }
                }
            }
        }

        /// <summary>
        /// Gets a list of Mill name parts.
        /// </summary>
        private void DecodeMillNames()
        {
            // Names are matched exactly, including case. Double spaces add empty entries.
            this.millNamingList_decoded = new List<string>();
            if (millNamingList != null && string.Empty != millNamingList)
            {
                string[] brokenList = millNamingList.Split(new char[] { ' ' });
                if (brokenList.Length != 0)
                {
                    for (int i = 0; i < brokenList.Length; i++)
                    {
                        this.millNamingList_decoded.Add(brokenList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Gets a list of Nail name parts.
        /// </summary>
        private void DecodeNailsNames()
        {
            this.nailsNamingList_decoded = new List<string>();
            if (nailsNamingList != null && string.Empty != nailsNamingList)
            {
                string[] brokenList = nailsNamingList.Split(new char[] { ' ' });
                if (brokenList.Length != 0)
                {
                    for (int i = 0; i < brokenList.Length; i++)
                    {
                        this.nailsNamingList_decoded.Add(brokenList[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Checks if this is the assembly that carries all the project information and
        /// there is no other assembly above it.
        /// </summary>
        /// <param name="assm">Reference to the assembly.</param>
        /// <returns>True if this is really the main assembly.</returns>
        private bool IsMainAssembly(Assembly assm)
        {
            // An assembly that belongs to another assembly is not a main assembly.
            bool res = true;
            assm.Select();

            if (assm.GetAssembly() != null)
                res = false;

            return res;
        }

        /// <summary>
        /// Recursive function that gets step by step all the posterior assemblies.
        /// </summary>
        /// <param name="assembly">Reference to the main assembly.</param>
        /// <returns>True if all the beams have been extracted successfully.</returns>
        private bool GetAllParts(Assembly assembly)
        {
            // This walks the assembly tree both downward (secondaries, subassemblies) and upward
            // (GetAssembly of each part). idsAddedToList stops the walk from visiting a part
            // twice, which would otherwise recurse without end.
            bool res = false;

            Part mainPart = assembly.GetMainPart() as Part;
            // A class that is not a whole number is in neither class list.
            // A main part in an excluded class skips its whole assembly, secondaries included.
            if (mainPart != null && !(int.TryParse(mainPart.Class, out int mainClass) && classExcludedList.Contains(mainClass)))
            {
                Part part = mainPart;
                if (!idsAddedToList.Contains(part.Identifier.ID))
                {
                    // The checks are exclusive: a beam in an included class is always a stanchion,
                    // even if its name is also in the nail list.
                    if (part is Beam && int.TryParse(part.Class, out int partClass) && classIncludedList.Contains(partClass))
                    {
                        beamsInAssemblyList.Add(part as Beam);
                    }
                    else if (exportMill && part is ContourPlate)
                    {
                        FillPolygonList(part);
                    }
                    else if (exportNails && part is Beam && nailsNamingList_decoded.Contains(part.Name))
                    {
                        contourPlatesBAList.Add(part as Beam);
                    }
                }

                ArrayList seconds = assembly.GetSecondaries();
                if (seconds != null && seconds.Count > 0)
                {
                    DealWithSubArray(seconds, false);
                }
                seconds = null;
                seconds = assembly.GetSubAssemblies();
                if (seconds != null && seconds.Count > 0)
                {
                    DealWithSubArray(seconds, true);
                }
                // The main part is registered only after its secondaries and subassemblies, so the
                // upward call on the next lines starts with all of them already marked.
                if (!idsAddedToList.Contains(part.Identifier.ID))
                {
                    allParts.Add(part);
                    idsAddedToList.Add(part.Identifier.ID);
                    GetAllParts(part.GetAssembly());
                }
            }

            // The result is true only when stanchion beams have been found so far. The beam list
            // is shared across the recursion, so a nested call can make this true.
            if (beamsInAssemblyList.Count > 0)
                res = true;

            return res;
        }

        /// <summary>
        /// Reads an array list and deals with the assemblies and parts in it.
        /// </summary>
        /// <param name="array">List to be read.</param>
        /// <param name="getPart">True if the list holds assemblies whose main part is to be used.</param>
        private void DealWithSubArray(ArrayList array, bool getPart)
        {
            for (int i = 0; i < array.Count; i++)
            {
                Part part = null;
                if (getPart)
                {
                    // For subassemblies only the main part is taken here. Its own secondaries are
                    // reached through the GetAllParts call below.
                    part = (array[i] as Assembly).GetMainPart() as Part;
                }
                else
                {
                    part = array[i] as Part;
                }

                // Excluded classes are not recorded in idsAddedToList, so the same excluded part
                // is checked again each time it is met.
                if (!idsAddedToList.Contains(part.Identifier.ID) && !(int.TryParse(part.Class, out int partClass) && classExcludedList.Contains(partClass)))
                {
                    allParts.Add(part);
                    idsAddedToList.Add(part.Identifier.ID);

                    if (part is Beam && int.TryParse(part.Class, out int beamClass) && classIncludedList.Contains(beamClass))
                    {
                        beamsInAssemblyList.Add(part as Beam);
                    }
                    else if (exportMill && part is ContourPlate)
                    {
                        FillPolygonList(part);
                    }
                    else if (exportNails && part is Beam && nailsNamingList_decoded.Contains(part.Name))
                    {
                        contourPlatesBAList.Add(part as Beam);
                    }

                    GetAllParts(part.GetAssembly());
                }
            }


        }

        /// <summary>
        /// Gets the coordinate system of the assembly from its extreme points.
        /// </summary>
        /// <param name="assm">Reference the main assembly, from which load all the rest.</param>
        /// <param name="minPoint">Output of the first extreme point of the assembly.</param>
        /// <param name="maxPoint">Output of the second extreme point of the assembly.</param>
        /// <returns>The coordinate system of the assembly.</returns>
        private CoordinateSystem GetCoordinates(Assembly assm, ref Point minPoint, ref Point maxPoint)
        {
            // This returns the default system if the assembly has no main part.
            CoordinateSystem newCoordS = new CoordinateSystem();  // AT THE END OF THIS FUNCTION THIS WILL CONTAIN THE ASSEMBLY COORDINATES

            Part mainPart = assm.GetMainPart() as Part;
            Part aux = mainPart;
            if (aux == null)
                return newCoordS;
            CoordinateSystem coord = aux.GetCoordinateSystem();

            AssemblyBounds limitPoints = new AssemblyBounds(model, assm, classExcludedList);
            bool nextDir = false;

            // The bound point with the higher Z becomes minPoint here. nextDir records which way
            // round the points were taken so that changeDirection can be compared with it later.
            if (Compare.LT(limitPoints.MaxPoint.Z, limitPoints.MinPoint.Z))
            {
                minPoint = new Point(limitPoints.MinPoint);
                maxPoint = new Point(limitPoints.MaxPoint);
                nextDir = true;
            }
            else
            {
                minPoint = new Point(limitPoints.MaxPoint);
                maxPoint = new Point(limitPoints.MinPoint);
            }

            Vector dirY, dirZ;
            Point tmpOrg = new Point();
            // dirX and dirO are 100 mm along the global X and Y axes. Adding them to the plane
            // lets them be read in the main part's system to give its XY plane.
            Point dirX = new Point(100, 0, 0);
            Point dirO = new Point(0, 100, 0);
            Point tmpDirX, tmpDirY;
            if (elementCoordS == null)
            {
                tmpDirX = new Point();
                tmpDirY = new Point();
            }
            else
            {
                // On later assemblies the axes of the previous assembly's system are reused, so
                // all exported walls share one orientation.
                tmpDirX = new Point(tmpOrg + elementCoordS.AxisX);
                tmpDirY = new Point(tmpOrg + elementCoordS.AxisY);
            }
            SetPlane plane = new SetPlane(model);
            plane.AddPoints(new Point[] { maxPoint, minPoint, tmpOrg, dirX, dirO, tmpDirX, tmpDirY });
            plane.Begin(coord);
            double deltaX = Math.Abs(minPoint.X - maxPoint.X);
            double deltaY = Math.Abs(minPoint.Y - maxPoint.Y);
            double deltaZ = Math.Abs(minPoint.Z - maxPoint.Z);

            // The axis with the smallest extent is taken as the wall thickness. dirY and dirZ are
            // the two remaining axes, expressed in the main part's coordinate system.
            if (Compare.LT(deltaZ, deltaX) && Compare.LT(deltaZ, deltaY))
            {
                dirY = new Vector(new Point(100, 0, 0));
                dirZ = new Vector(new Point(0, 100, 0));
            }
            else if (Compare.LT(deltaY, deltaX) && Compare.LT(deltaY, deltaZ))
            {
                dirY = new Vector(new Point(100, 0, 0));
                dirZ = new Vector(new Point(0, 0, 100));
            }
            else
            {
                dirY = new Vector(new Point(0, 100, 0));
                dirZ = new Vector(new Point(0, 0, 100));
            }

            GeometricPlane profilePlane = new GeometricPlane(tmpOrg, new Vector(dirX - tmpOrg), new Vector(dirO - tmpOrg));

            Vector newX, newY;
            double ang = GetAngleFromVector2Plane(dirY, profilePlane);
            // If dirY lies within 45 degrees of the main part's XY plane, it becomes the new X
            // axis. Otherwise the two in-plane axes swap roles.
            if (GeometryHelpers.IsWithinRange(0, 45, ang, true, true) || GeometryHelpers.IsWithinRange(135, 180, ang, true, true))
            {
                newX = dirY;
                newY = dirZ;
            }
            else
            {
                newX = dirZ;
                newY = dirY;
            }

            plane.Begin(
                maxPoint,
                newX,
                newY);
            // VectorDir points each axis from the max corner toward the min corner. For example, X
            // 5000 and X 0 give a −X axis.
            Point newOrg = maxPoint + VectorDir(maxPoint.X, minPoint.X, new Vector(100, 0, 0));
            Point newO = maxPoint + VectorDir(maxPoint.Y, minPoint.Y, new Vector(0, 0, 100));
            if (elementCoordS == null)
                plane.Begin(new CoordinateSystem(maxPoint, new Vector(newOrg - maxPoint), new Vector(newO - maxPoint)));
            else
                plane.Begin(new CoordinateSystem(maxPoint, new Vector(tmpDirX - tmpOrg), new Vector(tmpDirY - tmpOrg)));


            bool isBelow = false;
            if (Compare.LT(minPoint.Z, maxPoint.Z))
                isBelow = true;

            Point pt = new Point(maxPoint);
            plane.AddPoints(new Point[] { pt });
            plane.End();

            newOrg = new Point(pt + VectorDir(maxPoint.X, minPoint.X, new Vector(100, 0, 0)));
            newO = new Point(pt + VectorDir(maxPoint.Y, minPoint.Y, new Vector(0, 0, 100)));
            // When the far corner lies below the origin, the Y point is mirrored through the
            // current origin so that the wall's Y axis still points upward.
            if (isBelow)
                newO = new Point(-newO.X, -newO.Y, -newO.Z);
            plane.AddPoints(new Point[] { newOrg, newO });

            // Begin was called three times on this plane, so two Ends are needed here to close the
            // remaining nested systems.
            plane.End();
            plane.End();


            newCoordS = new CoordinateSystem(new Point(pt), new Vector(newOrg - maxPoint), new Vector(newO - maxPoint)); // Output


            // When the user's changeDirection differs from the direction found from the bounds,
            // the bounds are measured again in the new system. The origin then moves to the other
            // corner and both axes are reversed.
            if (changeDirection != nextDir)
            {
                limitPoints = new AssemblyBounds(model, assm, newCoordS, true, classExcludedList);
                minPoint = new Point(limitPoints.MaxPoint);
                maxPoint = new Point(limitPoints.MinPoint);
                newCoordS = new CoordinateSystem(limitPoints.MinPoint, newCoordS.AxisX * -1, newCoordS.AxisY * -1);
            }

            return newCoordS;
        }

        /// <summary>
        /// Gets the GT data corresponding to the rest of the load section.
        /// </summary>
        /// <param name="assmStruct">Structure of the assembly.</param>
        /// <returns>Data object with the GT data.</returns>
        private AssemblyData GetFinalDataFromAssembly(AssemblyStructure assmStruct)
        {
            // The assembly and beam positions are converted while the stored assembly system is
            // active, so the X values below run along the wall and the Z values up it.
            Assembly assm = assmStruct.assembly;   // THIS IS USING TEMPORARY COORDINATES
            List<Beam> beamList = assmStruct.beamList;
            List<Beam> beamsEdges = new List<Beam>();
            double min = assmStruct.minZ;
            double max = assmStruct.maxZ;
            double maxLength = assmStruct.maxLength;
            int coutWrongTypes = 0;
            Vector up = new Vector(0, 0, 1);
            Vector down = new Vector(0, 0, -1);
            SetPlane open = new SetPlane(model);
            open.AddModelObjects(new ModelObject[] { assm });
            string name = "";
            // KIT_NAME is used when present; otherwise the name is the prefix plus the start
            // number, e.g. "W" and 12 give "W12".
            if (!assm.GetReportProperty("KIT_NAME", ref name))
                name = assm.AssemblyNumber.Prefix + assm.AssemblyNumber.StartNumber;
            AssemblyData aD = new AssemblyData(name);
            for (int i = 0; i < beamList.Count; i++)
            {
                open.AddModelObjects(new ModelObject[] { beamList[i] });
            }
            open.Begin(assmStruct.coord); // Here begins the third coordinate system (definitive one).


            for (int i = 0; i < beamList.Count; i++)
            {
                Beam b = beamList[i];

                Vector dir = new Vector(b.StartPoint - b.EndPoint);

                dir.Normalize();

                // Only beams running along the wall's vertical axis count as stanchion pieces.
                if (Geo.CompareTwoPoints2D(dir, up) || Geo.CompareTwoPoints2D(dir, down))
                {
                    beamsEdges.Add(b);
                }
            }

            if (beamsEdges.Count > 0)
            {
                // Sorting by X then Z puts pieces at the same position next to each other, bottom
                // first.
                beamsEdges.Sort(CompareZ1);
                Beam bInit = beamsEdges[0];
                bInit.Select();

                // Positions are rounded to one decimal, so pieces whose left faces differ by less
                // than about 0.05 mm join into one stanchion.
                double minZ = Constants.RoundValue(bInit.GetSolid().MinimumPoint.X,1);

                double len = 0.0;
                bInit.GetReportProperty("LENGTH", ref len);


                string partName = "";
                if (!bInit.GetReportProperty("KIT_POS", ref partName))
                    partName = bInit.PartNumber.Prefix + bInit.PartNumber.StartNumber;

                BeamData bD = new BeamData(bInit, partName, len, minZ);

                StanchionData sD = new StanchionData(GetStanType(bInit, min, max, maxLength), bD);
                for (int i = 1; i < beamsEdges.Count; i++)
                {
                    Beam b = beamsEdges[i];
                    b.Select();
                    double newMinZ = Constants.RoundValue(b.GetSolid().MinimumPoint.X,1);

                    double len1 = 0.0;
                    b.GetReportProperty("LENGTH", ref len1);

                    if (!b.GetReportProperty("KIT_POS", ref partName))
                        partName = b.PartNumber.Prefix + b.PartNumber.StartNumber;

                    bD = new BeamData(b, partName, len1, newMinZ);

                    // A second piece at the same position is attached to the current stanchion. A
                    // pair of one B and one C becomes type D.
                    if (Compare.EQ(minZ, newMinZ))
                    {
                        sD.SetBeamData2(bD);
                        Constants.StanchionType tmpInit = sD.GetStanType();
                        Constants.StanchionType tmpST = GetStanType(b, min, max, maxLength);
                        if ((tmpInit == Constants.StanchionType.B && tmpST == Constants.StanchionType.C) ||
                            (tmpInit == Constants.StanchionType.C && tmpST == Constants.StanchionType.B))
                        {
                            sD.SetNewType(Constants.StanchionType.D);
                        }
                    }

                    else
                    {
                        // Stanchions of Undefined type are counted but not exported. The count is
                        // logged once per assembly.
                        if (sD.GetStanType() != Constants.StanchionType.Undefined)
                        {
                            aD.AddStanchion(sD);
                        }
                        else
                        {
                            coutWrongTypes++;
                        }
                        sD = new StanchionData(GetStanType(b, min, max, maxLength), bD);
                        minZ = newMinZ;
                    }
                }

                // Saves the last stanchion of the list
                if (sD.GetStanType() != Constants.StanchionType.Undefined)
                {
                    aD.AddStanchion(sD);
                }
                else
                {
                    coutWrongTypes++;
                }
            }

            open.End();

            if (coutWrongTypes > 0)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, coutWrongTypes + "·" + su.GetText(820) + "·" + aD.GetAssemblyNumber());
            }

            return aD;
        }

        /// <summary>
        /// Calculates the extreme coordinates of the assembly, and therefore its axis location in the
        /// horizontal plane.
        /// </summary>
        /// <param name="assm">Reference to the assembly.</param>
        /// <param name="coordS">Current coordinate system of the assembly.</param>
        /// <param name="max">Reference to the Z value at the top of the first stanchion.</param>
        /// <param name="min">Reference to the Z value at the bottom of the last stanchion.</param>
        /// <param name="maxLength">Reference to the length of the longest vertical beam of the included classes.</param>
        /// <param name="orgAssm">Origin point of the assembly with the new coordinate system.</param>
        private void GetHeightsFromAssembly(Assembly assm, ref CoordinateSystem coordS,
                                            ref double max, ref double min, ref double maxLength, out Point orgAssm)

        {
            // This local list hides the field of the same name, so the field is not changed here.
            List<Beam> stanList = new List<Beam>();
            List<Beam> beamsInAssemblyList = new List<Beam>();

            Vector up = new Vector(0, 0, 1);
            Vector down = new Vector(0, 0, -1);
            SetPlane open = new SetPlane(model);
            open.AddModelObjects(new ModelObject[] { assm });
            double maxStanLength = 0;
            double min1 = 0;
            orgAssm = new Point(coordS.Origin);

            for (int i = 0; i < allParts.Count; i++)
            {
                if (allParts[i] is Beam)
                {
                    Beam b = allParts[i] as Beam;
                    open.AddModelObjects(new ModelObject[] { b });
                    beamsInAssemblyList.Add(b);
                }
            }

            open.Begin(coordS); // Here begins the first process with temporal coordinates

            for (int i = 0; i < beamsInAssemblyList.Count; i++)
            {
                Beam b = beamsInAssemblyList[i];
                open.AddModelObjects(new ModelObject[] { b });
                Vector dir = new Vector(b.StartPoint - b.EndPoint);

                dir.Normalize();

                // Beams that do not run along the vertical axis in this temporary system are the
                // stanchion candidates here, and the longest one is tracked. Vertical beams of
                // included classes give maxLength instead.
                if (!Geo.CompareTwoPoints2D(dir, up) && !Geo.CompareTwoPoints2D(dir, down))
                {
                    stanList.Add(b);
                    double newLen = 0;
                    if (b.GetReportProperty("LENGTH", ref newLen))
                    {
                        if (Compare.GT(newLen, maxStanLength))
                            maxStanLength = newLen;
                    }
                }
                else if (int.TryParse(b.Class, out int beamClass) && classIncludedList.Contains(beamClass))
                {
                    double newLen = 0;
                    if (b.GetReportProperty("LENGTH", ref newLen))
                    {
                        if (Compare.GT(newLen, maxLength))
                            maxLength = newLen;
                    }
                }

            }
            if (stanList.Count > 0)
            {
                for (int i = 0; i < stanList.Count; i++)
                {
                    double newLen = 0;
                    if (stanList[i].GetReportProperty("LENGTH", ref newLen))
                    {
                        // Only the candidates as long as the longest remain. i is stepped back
                        // after each removal so that the next item is not skipped.
                        if (Compare.LT(newLen, maxStanLength))
                        {
                            stanList.RemoveAt(i);
                            i--;
                        }
                    }
                }

                // After sorting by bottom Z, the first entry is the lowest and the last is the
                // highest.
                stanList.Sort(CompareZ2);
                min1 = stanList[0].GetSolid().MinimumPoint.Z;
                // Lifting the origin to the underside of the lowest stanchion makes Z = 0 the
                // bottom of the wall in the coordinate system stored for later steps. coordS is
                // passed by ref, so the caller's coord changes too.
                coordS.Origin.Z += min1;
                max = stanList[0].GetSolid().MaximumPoint.Z;

                min = stanList[stanList.Count - 1].GetSolid().MinimumPoint.Z;

                // With two or fewer candidates, the origin gets the same lowered Z as coordS.
                if (stanList.Count > 2)
                {
                    for (int i = 1; i < stanList.Count - 1; i++)
                    {
                        // A middle stanchion whose top lies within a third of maxLength of the
                        // first one's top takes over the top level. For example, with maxLength
                        // 2700 the tops must be less than 900 apart.
                        if (Compare.LT(Distance.PointToPoint(stanList[0].GetSolid().MaximumPoint,
                            stanList[i].GetSolid().MaximumPoint) * 3, maxLength))
                        {
                            max = stanList[i].GetSolid().MaximumPoint.Z;
                            min1 = stanList[i].GetSolid().MinimumPoint.Z;
                        }
                        else if (Compare.LT(Distance.PointToPoint(stanList[stanList.Count - 1].GetSolid().MinimumPoint,
                            stanList[i].GetSolid().MinimumPoint) * 3, maxLength))
                        {
                            min = stanList[i].GetSolid().MinimumPoint.Z;
                        }
                    }
                    orgAssm.Z += min1;
                }
                else
                {
                    orgAssm.Z = coordS.Origin.Z;
                }

                // This caps the measured span at one full stud length. For example, max 0, min
                // 3100 and maxLength 2700 give min = 2700.
                if (Compare.GT(min - max, maxLength))
                {
                    min = maxLength + max;
                }
            }

            open.End();
        }

        /// <summary>
        /// Gets the stanchion type corresponding to the beam in question.
        /// </summary>
        /// <param name="beam">Reference to the beam in question.</param>
        /// <param name="min">Minimum position in the Z axis.</param>
        /// <param name="max">Maximum position in the Z axis.</param>
        /// <param name="maxLength">Length of the longest beam.</param>
        /// <returns>The corresponding stanchion type.</returns>
        public Constants.StanchionType GetStanType(Beam beam, double min, double max, double maxLength)
        {
            // Rules: a beam at least maxLength long starts as A. Reaching min and ending below max
            // gives C; reaching min and reaching max gives A. Starting above min and reaching max
            // gives B; anything else keeps the earlier value, A or Undefined.
            Constants.StanchionType type = Constants.StanchionType.Undefined;
            beam.Select();

            double currLen = 0.0;

            if (beam.GetReportProperty("LENGTH", ref currLen) && Compare.GE(currLen, maxLength))
                type = Constants.StanchionType.A;

            double currMin = beam.GetSolid().MinimumPoint.Z;
            double currMax = beam.GetSolid().MaximumPoint.Z;

            if (Compare.GE(min, currMin))
            {
                if (Compare.GT(max, currMax))
                {
                    type = Constants.StanchionType.C;
                }
                else
                {
                    type = Constants.StanchionType.A;
                }
            }
            else
            {
                if (Compare.LE(max, currMax))
                {
                    type = Constants.StanchionType.B;
                }
            }
            return type;
        }


        /// <summary>
        /// Compares two beams by the X value and then by the Z value of their minimum points.
        /// </summary>
        /// <param name="b1">First beam to be compared.</param>
        /// <param name="b2">Second beam to be compared.</param>
        /// <returns>1 if beam1 goes after beam2; -1 if it goes before; 0 otherwise.</returns>
        private int CompareZ1(Beam b1, Beam b2)
        {
            // A null on either side counts as equal, so nulls stay where the sort puts them.
            if (b1 == null || b2 == null)
                return 0;

            if (b1.GetSolid().MinimumPoint.X > b2.GetSolid().MinimumPoint.X)
                return 1;
            else if (b1.GetSolid().MinimumPoint.X < b2.GetSolid().MinimumPoint.X)
                return -1;
            else if (b1.GetSolid().MinimumPoint.Z > b2.GetSolid().MinimumPoint.Z)
                return 1;
            else if (b1.GetSolid().MinimumPoint.Z < b2.GetSolid().MinimumPoint.Z)
                return -1;

            return 0;
        }

        /// <summary>
        /// Compares the Z value of the minimum points of two beams.
        /// </summary>
        /// <param name="b1">First beam to be compared.</param>
        /// <param name="b2">Second beam to be compared.</param>
        /// <returns>1 if beam1.Z > beam2.Z; -1 if beam1.Z < beam2.Z; 0 otherwise.</returns>
        private int CompareZ2(Beam b1, Beam b2)
        {
            if (b1 == null || b2 == null)
                return 0;

            if (b1.GetSolid().MinimumPoint.Z > b2.GetSolid().MinimumPoint.Z)
                return 1;
            else if (b1.GetSolid().MinimumPoint.Z < b2.GetSolid().MinimumPoint.Z)
                return -1;

            return 0;
        }

        /// <summary>
        /// Corrects the direction to make it positive or negative as needed.
        /// </summary>
        /// <param name="pos1">Initial value.</param>
        /// <param name="pos2">Second value.</param>
        /// <param name="dir">Direction to be corrected.</param>
        /// <returns>The corrected direction.</returns>
        private Vector VectorDir(double pos1, double pos2, Vector dir)
        {
            if (Compare.GT(pos1, pos2))
                dir *= -1;
            return dir;
        }

        /// <summary>
        /// Calculates an angle between a vector and a plane.
        /// </summary>
        /// <param name="vector">The vector to be considered.</param>
        /// <param name="plane">Reference to the plane to be considered.</param>
        /// <returns>The calculated angle.</returns>
        private double GetAngleFromVector2Plane(Vector vector, GeometricPlane plane)
        {
            // The angle to the normal is converted to an angle to the plane. For example, 90° to
            // the normal gives 0, in the plane, and 0° gives 90, along the normal.
            return Math.Abs(90 - Math.Abs(GeometryHelpers.ToDegrees(plane.Normal.GetAngleBetween(vector))));
        }

        /// <summary>
        /// Collects the boolean parts of a part whose names are in the list of mill names.
        /// </summary>
        /// <param name="pt">Reference to the part where the polygon is taken.</param>
        private void FillPolygonList(Part pt)
        {
            pt.Select();
            ModelObjectEnumerator polygons = pt.GetChildren();
            List<Part> contourPlatesTmp = new List<Part>();

            // Only boolean cuts whose operative part has a name in the mill list are kept. A plate
            // without such cuts adds no entry.
            foreach (ModelObject mo in polygons)
            {
                if (mo is BooleanPart)
                {
                    BooleanPart bp = mo as BooleanPart;
                    if (bp != null)
                    {
                        if (millNamingList_decoded.Contains(bp.OperativePart.Name))
                        {
                            contourPlatesTmp.Add(bp.OperativePart);
                        }
                    }
                }
            }
            if (contourPlatesTmp.Count > 0)
            {
                BooleanParts boo = new BooleanParts();
                boo.mainPart = pt;
                boo.booleanPartList = contourPlatesTmp;
                booleanPartsList.Add(boo);
            }
        }

        /// <summary>
        /// Generates a Polygon object containing all the points of interest.
        /// </summary>
        /// <param name="setPlane">ref SetPlane variable.</param>
        private List<Polygon> FormPolgonl4Boolean(SetPlane setPlane)
        {
            List<Polygon> boolPolList = new List<Polygon>();
            int i = 0;
            while (i < booleanPartsList.Count)
            {
                BooleanParts boo = booleanPartsList[i];
                ArrayList intersected = new ArrayList();
                // The cut plane passes through the main part's minimum point and is spanned by
                // global Z and X, using points 1000 mm away. Only the first contour of the first
                // result is kept for each cut part.
                Point min = new Point(boo.mainPart.GetSolid().MinimumPoint);
                Point max = min + new Vector(0, 0, 1000);
                Point third = min + new Vector(1000, 0, 0);
                Intersect.PlaneSolidIntersect planeIntersect = new Intersect.PlaneSolidIntersect(model);
                int j = 0;
                while (j < boo.booleanPartList.Count)
                {
                    intersected = planeIntersect.PlaneIntersectPolygonsWithHoles(boo.booleanPartList[j], min, max, third, Solid.SolidCreationTypeEnum.FITTED);
                    if (intersected.Count > 0)
                    {
                        Polygon polygon = GetPolygonFromArrayList(((ArrayList)((ArrayList)intersected[0])[0]));
                        boolPolList.Add(polygon);
                    }
                    j++;
                }
                i++;
            }

            return boolPolList;
        }

        /// <summary>
        /// Export the data about the stanchions to a CSV file.
        /// </summary>
        /// <param name="pathToFile">Name of the file.</param>
        /// <param name="firstIndex">Index of the stanchion with the longest output.</param>
        /// <param name="bckgWorker">Reference to background worker to update the progress bar.</param>
        public void ExportGTDataIntoCSVFile(string pathToFile, int firstIndex, BackgroundWorker bckgWorker)
        {
            StreamWriter file = null;
            // A bare file name goes to the model's reports folder, created if missing, with its
            // extension replaced by ".txt". For example, "walls.csv" becomes "walls.txt" there.
            if (!pathToFile.Contains("\\") && !Path.IsPathRooted(pathToFile))
            {
                string namePart = pathToFile.Split(new char[] { '.' })[0] + ".txt";
                pathToFile = model.GetInfo().ModelPath + "\\reports\\";
                if (!Directory.Exists(pathToFile))
                    Directory.CreateDirectory(pathToFile);
                pathToFile += "\\" + namePart;
            }
            try
            {
                if (assemblyDataList.Count > 0)
                {
                    int i = 0, j = assemblyDataList.Count;
                    file = new StreamWriter(pathToFile);
                    // headerRowNum 3 writes the header followed by two empty lines.
                    if (headerRowNum > 0)
                    {
                        file.WriteLine(GetHeadRow(assemblyDataList[firstIndex].GetStanDataListCount()));
                        for (i = 2; i <= headerRowNum; i++)
                            file.WriteLine();
                    }
                    // The widest assembly is written first, right below the header that was built
                    // from its stanchion count. It is skipped in the loop that follows.
                    file.WriteLine(assemblyDataList[firstIndex].excelRow);
                    percentFactor += perc / 3 / j;
                    bckgWorker.ReportProgress((int)percentFactor);
                    for (i = 0; i < assemblyDataList.Count; i++)
                    {
                        if (i != firstIndex)
                        {
                            file.WriteLine(assemblyDataList[i].excelRow);
                            percentFactor += perc / 3 / j;
                            bckgWorker.ReportProgress((int)percentFactor);
                        }
                    }
                    file.Close();
                    MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, Path.GetFileName(pathToFile) + "·" + su.GetText(785) + ResourceStrings.LookupString(14094));
                }
                else
                {
                    MainDialog.logFile.AddEvent(Constants.eventTypes.WARNING, Path.GetFileName(pathToFile) + "·" + su.GetText(798) + ResourceStrings.LookupString(14103));
                }

            }
            catch (Exception ex)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, pathToFile + ": " + su.GetText(794) + ": " + ex.Message);
            }
            finally
            {
                // The writer is closed again after a failure. A second Close after a successful
                // write does no harm for StreamWriter.
                if (file != null)
                    file.Close();
            }
        }

        /// <summary>
        /// Get the header row.
        /// </summary>
        /// <param name="stanNumber">Number of stanchions.</param>
        /// <returns>The head row to prepend to the file.</returns>
        public string GetHeadRow(int stanNumber)
        {
            string res = su.GetText(Constants.firstColName) + separator + su.GetText(Constants.secondColName) + separator;
            if (includeDoneField)
                res += su.GetText(Constants.thirdColName) + separator;
            // The column labels are numbered from 1. For example, 2 stanchions add "type·1",
            // "pos·1", "type·2" and "pos·2", each followed by the separator.
            string underCols = su.GetText(Constants.stanchTypeName) + "·", posCol = su.GetText(Constants.stanchPosName) + "·";
            if (stanNumber > 0)
            {
                for (int i = 0; i < stanNumber; i++)
                {
                    res += underCols + (i + 1) + separator + posCol + (i + 1) + separator;
                }
            }

            return res;
        }

        /// <summary>
        /// Export the data about the boolean cut to a CSV file.
        /// </summary>
        /// <param name="pathToFile">Name of the file.</param>
        /// <param name="assmName">Name of the assembly.</param>
        /// <param name="bckgWorker">Reference to background worker to update the progress bar.</param>
        /// <param name="suffix">Name of the suffix to use.</param>
        public bool ExportMillDataIntoCSVFile(string pathToFile, string assmName, BackgroundWorker bckgWorker, string suffix)
        {
            StreamWriter file = null;
            string newPathToFile = "";
            if (!pathToFile.Contains("\\") && !Path.IsPathRooted(pathToFile))
            {
                newPathToFile = pathToFile.Split(new char[] { '.' })[0] + ".txt";
                pathToFile = model.GetInfo().ModelPath + "\\reports\\";
                if (!Directory.Exists(pathToFile))
                    Directory.CreateDirectory(pathToFile);
                pathToFile += "\\" + newPathToFile;
            }

            // The file name gets the assembly name and suffix before the existence check, so each
            // assembly and side is checked on its own file.
            bool mustAppend = GetNewFilePathAndName(ref pathToFile, ref newPathToFile, assmName, suffix);

            // This local hides the field. The field holds the user's answer across files, while
            // this local is the result for the current file.
            bool mustReplace = true;
            try
            {
                FileInfo fi = new FileInfo(pathToFile);
                if (fi.Exists)
                {
                    // The user is asked only until "use for all" is ticked; after that, the stored
                    // answer applies to every existing file.
                    if (this.askReplace)
                    {
                        ReplaceDialog sD = new ReplaceDialog(this, newPathToFile, su);
                        if (sD.ShowDialog() == DialogResult.Yes)
                            this.mustReplace = true;
                        else
                            this.mustReplace = false;

                        this.askReplace = !sD.GetUseForAll();
                    }
                    mustReplace = this.mustReplace;
                }


            }
            catch (Exception ex)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, su.GetText(941) + "·" + newPathToFile + ResourceStrings.LookupString(10465) + ex.Message);
                mustReplace = false;
            }

            try
            {
                // Nothing is written when replacing was refused or there is no data, and the
                // method then returns false.
                if (mustReplace && nailContentData.Count > 0)
                {
                    file = new StreamWriter(pathToFile);

                    if (includeHeader)
                        file.WriteLine(GetHeadMillRow());

                    for (int i = 0; i < nailContentData.Count; i++)
                    {
                        List<string> lst = nailContentData[i].GetExcelRows();
                        for (int j = 0; j < lst.Count; j++)
                        {
                            file.WriteLine(lst[j]);
                        }
                    }
                    if (resetPosX != string.Empty && resetPosY != string.Empty)
                    {
                        // The reset coordinates are always parsed with the invariant culture, so
                        // the decimal point must be "." whatever the system culture. Y goes into
                        // the point's Z.
                        Point orgTmp = new Point(double.Parse(resetPosX, CultureInfo.InvariantCulture), 0, double.Parse(resetPosY, CultureInfo.InvariantCulture));
                        string strReset = string.Empty;
                        for (int i = 0; i < fieldList.Count; i++)
                        {
                            strReset += ContourPlateData.GetOtherFieldContent(fieldList[i], orgTmp) + separator;
                        }
                        file.WriteLine(strReset);
                    }
                    // A file name from a grouped assembly is listed for the final info message.
                    if (!mustAppend)
                        warningAssemblyList.Add(newPathToFile);

                    file.Close();
                    MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, Path.GetFileName(pathToFile) + "·" + su.GetText(785) + ResourceStrings.LookupString(14094));
                }
                else
                    mustReplace = false; ;

            }
            catch (Exception ex)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, newPathToFile + "·" + su.GetText(794) + ": " + ex.Message);
                mustReplace = false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }

            return mustReplace;
        }

        /// <summary>
        /// Export the data about the boolean cut to a CSV file.
        /// </summary>
        /// <param name="pathToFile">Name of the file.</param>
        /// <param name="assmName">Name of the assembly.</param>
        /// <param name="bckgWorker">Reference to background worker to update the progress bar.</param>
        /// <param name="suffix">Name of the suffix to use.</param>
        public bool ExportResetPositionMillDataIntoCSVFile(string pathToFile, string assmName, BackgroundWorker bckgWorker, string suffix)
        {
            StreamWriter file = null;
            string newPathToFile = "";
            if (!pathToFile.Contains("\\") && !Path.IsPathRooted(pathToFile))
            {
                // This has the same path rules as ExportMillDataIntoCSVFile: a bare name goes to
                // the model's reports folder as ".txt".
                newPathToFile = pathToFile.Split(new char[] { '.' })[0] + ".txt";
                pathToFile = model.GetInfo().ModelPath + "\\reports\\";
                if (!Directory.Exists(pathToFile))
                    Directory.CreateDirectory(pathToFile);
                pathToFile += "\\" + newPathToFile;
            }

            bool mustAppend = GetNewFilePathAndName(ref pathToFile, ref newPathToFile, assmName, suffix);

            bool mustReplace = true;
            try
            {
                FileInfo fi = new FileInfo(pathToFile);
                if (fi.Exists)
                {
                    if (this.askReplace)
                    {
                        ReplaceDialog sD = new ReplaceDialog(this, newPathToFile, su);
                        if (sD.ShowDialog() == DialogResult.Yes)
                            this.mustReplace = true;
                        else
                            this.mustReplace = false;

                        this.askReplace = !sD.GetUseForAll();
                    }
                    mustReplace = this.mustReplace;
                }


            }
            catch (Exception ex)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, su.GetText(941) + "·" + newPathToFile + ResourceStrings.LookupString(10465) + ex.Message);
                mustReplace = false;
            }

            try
            {
                if (mustReplace && nailContentData.Count > 0)
                {
                    file = new StreamWriter(pathToFile);

                    if (includeHeader)
                        file.WriteLine(GetHeadMillRow());

                    for (int i = 0; i < nailContentData.Count; i++)
                    {
                        List<string> lst = nailContentData[i].GetExcelRows();
                        for (int j = 0; j < lst.Count; j++)
                        {
                            file.WriteLine(lst[j]);
                        }
                    }
                    if (resetPosX != string.Empty && resetPosY != string.Empty)
                    {
                        Point orgTmp = new Point(double.Parse(resetPosX, CultureInfo.InvariantCulture), 0, double.Parse(resetPosY, CultureInfo.InvariantCulture));
                        string strReset = string.Empty;
                        for (int i = 0; i < fieldList.Count; i++)
                        {
                            strReset += ContourPlateData.GetOtherFieldContent(fieldList[i], orgTmp) + separator;
                        }
                        file.WriteLine(strReset);
                    }
                    if (!mustAppend)
                        warningAssemblyList.Add(newPathToFile);

                    file.Close();
                    MainDialog.logFile.AddEvent(Constants.eventTypes.INFO, Path.GetFileName(pathToFile) + "·" + su.GetText(785) + ResourceStrings.LookupString(14094));
                }
                else
                    mustReplace = false; ;

            }
            catch (Exception ex)
            {
                MainDialog.logFile.AddEvent(Constants.eventTypes.ERROR, newPathToFile + "·" + su.GetText(794) + ": " + ex.Message);
                mustReplace = false;
            }
            finally
            {
                if (file != null)
                    file.Close();
            }

            return mustReplace;
        }

        /// <summary>
        /// Get the header of the head row.
        /// </summary>
        /// <returns>The head row to prepend to the file.</returns>
        public string GetHeadMillRow()
        {
            string res = string.Empty;
            for (int i = 0; i < fieldList.Count; i++)
            {
                res += getNameOfColumn(fieldList[i].contentType) + separator;
            }

            return res;
        }

        /// <summary>
        /// Get the name of the column depending on the selection.
        /// </summary>
        /// <param name="value">Value to be analysed.</param>
        /// <returns>The name of the column depending on the selection.</returns>
        private string getNameOfColumn(Constants.ContentType value)
        {
            string res = string.Empty;

            switch (value)
            {
                case Constants.ContentType.Remark:
                    res = Constants.columnA;
                    break;
                case Constants.ContentType.CoordX:
                    res = Constants.columnB;
                    break;
                case Constants.ContentType.CoordY:
                    res = Constants.columnC;
                    break;
                case Constants.ContentType.Diameter:
                    res = Constants.columnD;
                    break;
                case Constants.ContentType.Type:
                    res = Constants.columnE;
                    break;
                case Constants.ContentType.Remark2:
                    res = Constants.columnF;
                    break;
                case Constants.ContentType.Remark3:
                    res = Constants.columnG;
                    break;
                default:
                    break;
            }
            return su.GetText(res);
        }

        /// <summary>
        /// Get the name for the file to export the details for milling.
        /// </summary>
        /// <param name="pathToFile">Path to the file.</param>
        /// <param name="pathToFile2">Name of the file.</param>
        /// <param name="assName">Name of the assembly.</param>
        /// <param name="suffix">Suffix to append to the name.</param>
        /// <returns>True if its a new file for this assembly.</returns>
        private bool GetNewFilePathAndName(ref string pathToFile, ref string pathToFile2, string assName, string suffix)
        {
            bool mustAppend = true;

            string[] folderSplit = pathToFile.Split(new char[] { '\\', Path.DirectorySeparatorChar });

            string lastElem = folderSplit[folderSplit.Length - 1];

            string[] reviewElems = lastElem.Split(new char[] { '.' });
            // For a grouped name, the first '?' is removed and false is returned. For example,
            // "C:\out\mill.txt" with "W12" becomes "C:\out\mill_W12" plus the suffix plus ".txt".
            if (assName.Contains(ResourceStrings.LookupString(10470)))
            {
                mustAppend = false;
                int pos = assName.IndexOf('?');
                assName = assName.Remove(pos, 1);
            }
            reviewElems[0] += "_" + assName + suffix;
            pathToFile2 = String.Join(".", reviewElems);


            pathToFile = pathToFile.Substring(0, pathToFile.Length - lastElem.Length) + pathToFile2;

            return mustAppend;
        }

        /// <summary>
        /// Cast an ArrayList to a Polygon.
        /// </summary>
        /// <param name="arrayList">List of points for the polygon.</param>
        /// <returns>A precasted polygon.</returns>
        private Polygon GetPolygonFromArrayList(ArrayList arrayList)
        {
            Polygon polygon = new Polygon();
            for (int i = 0; i < arrayList.Count; i++)
            {
                Point pt = arrayList[i] as Point;
                // Rounding to 4 decimals changes the intersection points in place, removing float
                // noise before comparisons.
                pt.X = Math.Round(pt.X, 4);
                pt.Y = Math.Round(pt.Y, 4);
                pt.Z = Math.Round(pt.Z, 4);
                polygon.Points.Add(pt);
            }
            return polygon;
        }

        /// <summary>
        /// Draws a list of polygons.
        /// </summary>
        /// <param name="list">List of polygons to be drawn.</param>
        public void DrawPolygonList(List<Polygon> list)
        {
            for (int j = 1; j < list.Count; j++)
            {
                Polygon pol = list[j];
                Color color = null;
                DrawPolygon(pol, color);
            }
        }

        /// <summary>
        /// Draws a polygon.
        /// </summary>
        /// <param name="polygon">Reference to the polygon.</param>
        /// <param name="color">Color of the lines.</param>
        public void DrawPolygon(Polygon polygon, Color color = null)
        {
            if (polygon == null)
                return;

            int count = polygon.Points.Count;
            if (count >= 2)
            {
                Point frstPt = polygon.Points[0] as Point, lastPoint = null;
                for (int i = 1; i < polygon.Points.Count; i++)
                {
                    if (frstPt != null)
                    {
                        Point snd = polygon.Points[i] as Point;
                        LineSegment line = new LineSegment(frstPt, snd);
                        DrawLineSegment(line, color);
                        frstPt = snd;
                        lastPoint = snd;
                    }
                }
                // After the edges are drawn in order, the last point is joined back to the first
                // so that the outline closes.
                Point tmpPT = lastPoint;
                Point frstPoint = polygon.Points[0] as Point;
                LineSegment lineFirst = new LineSegment(tmpPT, frstPoint);
                DrawLineSegment(lineFirst, color);
            }
        }

        /// <summary>
        /// Draws a line.
        /// </summary>
        /// <param name="seg">Reference to the line's coordinates.</param>
        /// <param name="color">Color of the line.</param>
        private void DrawLineSegment(LineSegment seg, Color color = null)
        {
            if (seg == null)
                return;

            // Without a colour, the line is drawn orange (red 1, green 0.5, blue 0).
            if (color == null)
                color = new Color(1, 0.5, 0);
            GraphicsDrawer gD = new GraphicsDrawer();
            gD.DrawLineSegment(seg, color);
        }

        #endregion

        #region Data Members

        /// <summary>
        /// Reference to Tekla Model.
        /// </summary>
        public Model model;

        /// <summary>
        /// Assemblies selected by the user in the dialog.
        /// </summary>
        public int selectAssmIndex;

        /// <summary>
        /// Separator selected by the user in the dialog.
        /// </summary>
        public char separator;

        /// <summary>
        /// Separator index to get which of the supported chars has been selected.
        /// </summary>
        public int separIndex;

        /// <summary>
        /// Information to be exported selected by the user in the dialog.
        /// </summary>
        public int contentTypeIndex;

        /// <summary>
        /// Path and file to export the information.
        /// </summary>
        public string exportFilePath;

        /// <summary>
        /// List of of classes of interest, so it outputs the stanchions.
        /// </summary>
        public string classListText;

        /// <summary>
        /// List of of classes to be excluded for the output.
        /// </summary>
        public string excludeListText;

        /// <summary>
        /// Path and file to export the Mill information.
        /// </summary>
        public string exportMillFilePath;

        /// <summary>
        /// List of contour plate names to be considered as the Mill profiles.
        /// </summary>
        public string millNamingList;

        /// <summary>
        /// List of contour plate names to be considered as the Nail positions.
        /// </summary>
        public string nailsNamingList;

        /// <summary>
        /// Indicator for exporting the mill location.
        /// </summary>
        public bool exportMill;

        /// <summary>
        /// Indicator for exporting the nails and screws locations.
        /// </summary>
        public bool exportNails;

        /// <summary>
        /// Indicator to consider a next to another than the one automatically detected.
        /// </summary>
        public bool changeDirection;

        /// <summary>
        /// Number of head rows to export.
        /// </summary>
        public int headerRowNum;

        /// <summary>
        /// Indicator to include the placeholder for the "Done" column.
        /// </summary>
        public bool includeDoneField;

        /// <summary>
        /// Indicator to include the header in the export file.
        /// </summary>
        public bool includeHeader;

        /// <summary>
        /// First field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField1;

        /// <summary>
        /// Second field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField2;

        /// <summary>
        /// Third field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField3;

        /// <summary>
        /// Fourth field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField4;

        /// <summary>
        /// Fifth field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField5;

        /// <summary>
        /// Sixth field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField6;
        
        /// <summary>
        /// Seventh field to include in the export file.
        /// </summary>
        public Constants.ContentStruct ContentField7;

        /// <summary>
        /// List of fields to be included in the export file.
        /// </summary>
        public static List<Constants.ContentStruct> fieldList;

        /// <summary>
        /// Indicator to include the "Done" column.
        /// </summary>
        public static bool includeDone;

        /// <summary>
        /// Indexes of beams to be included.
        /// </summary>
        private List<int> classIncludedList;

        /// <summary>
        /// Indexes of beams to be excluded.
        /// </summary>
        private List<int> classExcludedList;

        /// <summary>
        /// List of all parts carrying all the information for the stanchions.
        /// </summary>
        private List<Part> allParts = new List<Part>();

        /// <summary>
        /// List of beams carrying all the information for the stanchions.
        /// </summary>
        private List<Beam> beamsInAssemblyList = new List<Beam>();

        /// <summary>
        /// List of all assembly structures, with the reference to the assembly, the coordinate system and 
        /// the list of the corresponding beams carrying the information for the stanchions.
        /// </summary>
        private List<AssemblyStructure> allAssemblyList;

        /// <summary>
        /// List of all ID's that have been added to the list of beams carrying the information for the 
        /// stanchions, so that the parts don't get repeated twice.
        /// </summary>
        private List<int> idsAddedToList;

        /// <summary>
        /// List of the assemblies converted to data.
        /// </summary>
        private List<AssemblyData> assemblyDataList;

        /// <summary>
        /// Index of the bigests data in the list of assembly data.
        /// </summary>
        private int maxStanchionsPerAssembly;

        /// <summary>
        /// List of ContourPlates to be used for boolean cutting.
        /// </summary>
        private List<BooleanParts> booleanPartsList = new List<BooleanParts>();

        /// <summary>
        /// List of beams to be considered as nails and screws.
        /// </summary>
        private List<Beam> contourPlatesBAList = new List<Beam>();

        /// <summary>
        /// List of the boolean data gathered from each assembly.
        /// </summary>
        private List<BooleanDataFromAssembly> booleanList;

        /// <summary>
        /// Data of nails, mills and screws to be written in the current file.
        /// </summary>
        private List<ContourPlateData> nailContentData;

        /// <summary>
        /// Names of the parts to be considered as mill profiles.
        /// </summary>
        private List<string> millNamingList_decoded;

        /// <summary>
        /// Names of the parts to be considered as nails.
        /// </summary>
        private List<string> nailsNamingList_decoded;

        /// <summary>
        /// Reference to the coordinates of the assembly.
        /// </summary>
        public static CoordinateSystem elementCoordS;

        /// <summary>
        /// X position of the reset row.
        /// </summary>
        public string resetPosX = string.Empty;

        /// <summary>
        /// Y position of the reset row.
        /// </summary>
        public string resetPosY = string.Empty;

        /// <summary>
        /// Culture reference for the number formatting.
        /// </summary>
        private NumberFormatInfo nfi;

        /// <summary>
        /// Current value of the progress.
        /// </summary>
        private double percentFactor;

        /// <summary>
        /// Share of the progress for each stage.
        /// </summary>
        private double perc = 1000;

        /// <summary>
        /// Reference to PrivoRix object with the info of the localization language.
        /// </summary>
        private PrivoRix su;

        /// <summary>
        /// Indicator to replace existing files.
        /// </summary>
        bool mustReplace;

        /// <summary>
        /// Indicator to ask the user before replacing an existing file.
        /// </summary>
        bool askReplace;

        /// <summary>
        /// Names of the files written for grouped assemblies.
        /// </summary>
        private List<string> warningAssemblyList;
        #endregion
    }
}
