/*
 * Builds a list of machine tool commands for a beam and writes it out. The Process and Add methods
 * work out X positions from cut solids, bolt positions or the beam solid's ends, then pass text
 * commands to AddToolCommand. AddToolCommand keys each command by position times 1000 in a sorted
 * dictionary and drops case-insensitive repeats, so WriteToolCommands emits the commands in order
 * of position. FrameSeparator starts every command and DecimalSeparator shapes every number, so
 * both belong before any command is added. Commands stay in the list until ResetList clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using System.IO;
using System.Globalization;

namespace CS_Steel_Frame_Export_ZALSATRO
{
    public class AlbenorToolData
    {
        /// <summary>
        /// Instance sizes start at 46, the same as the static defaults. The setters keep the old
        /// value for zero or negative input, e.g. setting -5 leaves 46.
        /// </summary>
        private double myNotchCutSize = 46.0;
        private double myLipCutSize = 46.0;
        private double mySwageSize = 46.0;

        
        private static double myDefaultNotchCutSize = 46.0;
        public static double DefaultNotchCutSize
        {
            get { return myDefaultNotchCutSize; }
        }


        private static double myDefaultLipCutSize = 46.0;
        public static double DefaultLipCutSize
        {
            get { return myDefaultLipCutSize; }
        }

        private static double myDefaultSwageSize = 46.0;
        public static double DefaultSwageSize
        {
            get { return myDefaultSwageSize; }
        }

        public double NotchCutSize
        {
            get { return myNotchCutSize; }
            set
            {
                if (value > 0.0)
                {
                    myNotchCutSize = value;
                }
            }
        }

        /// <summary>
        /// The key is the command position times 1000, truncated; its ascending order is the order
        /// WriteToolCommands writes.
        /// </summary>
        private SortedDictionary<int, string> myToolList = new SortedDictionary<int, string>();

        /// <summary>
        /// Null until set; string concatenation treats null as empty, so commands then carry no
        /// separator.
        /// </summary>
        private string myFrameSeparator;
        /// <summary>
        /// A new NumberFormatInfo is culture-independent, so numbers use "." until DecimalSeparator
        /// changes it.
        /// </summary>
        private NumberFormatInfo myNFI;

        public AlbenorToolData()
        { 
            myNFI = new NumberFormatInfo();
          
        }

        public void ResetList()
        {
            myToolList.Clear();
        }
        
        public double LipCutSize
        {
            get { return myLipCutSize; }
            set
            {
                if (value > 0.0)
                {
                    myLipCutSize = value;
                }
            }
        }

        public double SwageSize
        {
            get { return mySwageSize; }
            set
            {
                if (value > 0.0)
                {
                    mySwageSize = value;
                }
            }

        }

        /// <summary>
        /// Only the first bolt position is tested. If its X is above 0 and below the beam solid's
        /// maximum X, one command is added at that exact X and true is returned; otherwise false is
        /// returned. With no bolt positions, nothing is added and true is returned. The test does
        /// not depend on the OperationType member of the pass, so a match always happens on the
        /// first pass, which gives the first member's name as the default.
        /// </summary>
        public bool ProcessDimple(Tekla.Structures.Model.Solid BeamSolid, Tekla.Structures.Model.Beam beam, Tekla.Structures.Model.BoltArray bolts, List<MachinesData.Operation> operations)
        {
            bool bFoundInList = true;
            foreach (MachinesData.OperationType customerOperation in Enum.GetValues(typeof(MachinesData.OperationType)))
            {
                string sBoltName = customerOperation.ToString();
                double ThisBoltWidth = 0.0;
                Tekla.Structures.Model.BoltGroup bolt = bolts;
                if (bolt.BoltPositions.Count > 0)
                {
                  Tekla.Structures.Geometry3d.Point pos = bolt.BoltPositions[0] as Tekla.Structures.Geometry3d.Point;
                  if ((BeamSolid.MaximumPoint.X > pos.X) && (pos.X > 0))
                  {
                    // The slotted X width counts only when this beam is the part to be bolted.
                    if (beam.Equals(bolt.PartToBeBolted))
                    {
                      ThisBoltWidth = bolt.SlottedHoleX;
                    }

                    // A customer name replaces the default when an operation's DiameterValue
                    // equals bolt size plus tolerance plus slot width under Compare.EQ, e.g. 12 +
                    // 2 + 0 matching diameter 14.
                    if (operations.Exists(delegate(MachinesData.Operation a) { return pelnovel.Compare.EQ(bolt.BoltSize + bolt.Tolerance + ThisBoltWidth, a.DiameterValue); }))
                    {
                      sBoltName = operations.Find(delegate(MachinesData.Operation a) { return pelnovel.Compare.EQ(bolt.BoltSize + bolt.Tolerance + ThisBoltWidth, a.DiameterValue); }).CustomerOperationName;
                    }

                    AddToolCommand(pos.X, FrameSeparator + sBoltName + FrameSeparator + pos.X.ToString("0.000", myNFI));
                    bFoundInList = true;
                    break;
                  }
                  else
                  {
                    bFoundInList = false;
                  }
                }
            }
            return bFoundInList;
        }

        /// <summary>
        /// Places a command at the midpoint of the bolts' X extent, with the tool name upper-cased;
        /// e.g. bolts at X 100 and 140 give 120. Returns true when the command was added or there
        /// are no bolts, and false when the midpoint is not inside (0, beam maximum X).
        /// </summary>
        public bool ProcessExtraTool(Tekla.Structures.Model.Solid BeamSolid, string toolName, Tekla.Structures.Model.BoltArray bolts)
        {
            bool bKeepLooking = true;
            int NoOfBolts = bolts.BoltPositions.Count;
            int i = 0;
            // Each pass builds the same command at the same key, so AddToolCommand drops the
            // repeats and one entry remains.
            while ((NoOfBolts > i++) && bKeepLooking)
            {
                double SlottedWidth = 0.0;

                double dMinX = double.MaxValue;
                double dMaxX = double.MinValue;

                foreach (Tekla.Structures.Geometry3d.Point pos in bolts.BoltPositions)
                {
                    dMinX = Math.Min(dMinX, pos.X);
                    dMaxX = Math.Max(dMaxX, pos.X);
                }
                
                SlottedWidth = (dMinX + dMaxX) / 2.00;

                if ((BeamSolid.MaximumPoint.X > SlottedWidth) && (SlottedWidth > 0))
                {
                    AddToolCommand(SlottedWidth, FrameSeparator + toolName.ToUpper() + FrameSeparator + SlottedWidth.ToString("0.000", myNFI));
                }
                else
                {
                    bKeepLooking = false;
                }
            }
            return bKeepLooking;
        }

        public void AddToolCommand(double Location, string CommandString)
        {
            // Example: location 123.4567 gives key 123456. The lip cut, profile, truss and service
            // hole callers pass a value already cut to whole units, so 123.5 there gives key
            // 123000 while the text still shows 123.500.
            int ikey = (int)(Location * 1000);
            bool bAdd = true;
            // On a clash the key steps up by one until it finds a free slot, so a later command at
            // the same place sorts after the earlier one. A command equal, ignoring case, to one
            // on a probed key is dropped.
            while (myToolList.ContainsKey(ikey))
            {
                int strComp = string.Compare(CommandString, myToolList[ikey], true);
                if (strComp == 0)
                {
                    bAdd = false;
                    break;
                }
                ikey++;
            }
            if (bAdd)
            {
                myToolList.Add(ikey, CommandString);
            }
        }

        public void AddLipCut(Tekla.Structures.Model.Solid BeamSolid, double EdgeFold, Tekla.Structures.Model.BooleanPart cutPart, string customerCommandName)
        {
            Tekla.Structures.Model.Solid cutOperativeSolid = cutPart.OperativePart.GetSolid();
            // we assume that the start of the profile
            // is the low X end, although not definitive
            double MinX = Math.Max(cutOperativeSolid.MinimumPoint.X + EdgeFold, BeamSolid.MinimumPoint.X);
            // The range is the cut solid's X extent, pulled in by EdgeFold at each end, clipped to
            // the beam solid. If they do not overlap, Range is zero or less and nothing is added.
            double MaxX = Math.Min(cutOperativeSolid.MaximumPoint.X - EdgeFold, BeamSolid.MaximumPoint.X);

            double Range = MaxX - MinX;
            double lipcutwidth = myLipCutSize;
            MinX += lipcutwidth / 2;
            // Example: a range from 110 to 290 with width 46 gives cuts at 133, 179 and 225, then
            // 267, whose far edge meets 290.
            while (Range > 0)
            {
                AddToolCommand((int)MinX, FrameSeparator + customerCommandName + FrameSeparator + MinX.ToString("0.000", myNFI));
                Range -= lipcutwidth;
                if (Range > lipcutwidth)
                {
                    MinX += lipcutwidth;
                }
                else
                {
                    // last cut is aligned with the end of the cut part
                    MinX = MaxX - lipcutwidth / 2;
                }
            }
        }

        /// <summary>
        /// Notches and swages share AddProfileCommand and differ only in the tool width passed.
        /// </summary>
        public void AddNotch(Tekla.Structures.Model.Solid BeamSolid, Tekla.Structures.Model.BooleanPart cutPart, string customerCommandName)
        {
            AddProfileCommand(FrameSeparator + customerCommandName, BeamSolid, myNotchCutSize, cutPart);
        }

        public void AddSwage(Tekla.Structures.Model.Solid BeamSolid, Tekla.Structures.Model.BooleanPart cutPart, string customerCommandName)
        {
            AddProfileCommand(FrameSeparator + customerCommandName, BeamSolid, mySwageSize, cutPart);
        }

        /// <summary>
        /// Uses the same spacing as AddLipCut but with no edge fold. A short range still gets cut:
        /// 0 to 60 with width 46 gives overlapping cuts at 23 and 37, and 0 to 30 gives one cut at
        /// 23.
        /// </summary>
        private void AddProfileCommand(string toolCommand, Tekla.Structures.Model.Solid BeamSolid, double toolWidth, Tekla.Structures.Model.BooleanPart cutPart)
        {
            Tekla.Structures.Model.Solid cutOperativeSolid = cutPart.OperativePart.GetSolid();
            // we assume that the start of the profile
            // is the low X end, although not definitive
            double MinX = Math.Max(cutOperativeSolid.MinimumPoint.X, BeamSolid.MinimumPoint.X);
            double MaxX = Math.Min(cutOperativeSolid.MaximumPoint.X, BeamSolid.MaximumPoint.X);

            double Range = MaxX - MinX;
            MinX += toolWidth / 2;
            while (Range > 0)
            {
                AddToolCommand((int)MinX, toolCommand + FrameSeparator + MinX.ToString("0.000", myNFI));
                Range -= toolWidth;
                if (Range > toolWidth)
                {
                    MinX += toolWidth;
                }
                else
                {
                    MinX = MaxX - toolWidth / 2;
                }
            }
        }
        /// <summary>
        /// This method adds a truss command at the ends of the beam as required by the Albenor software
        /// Really at the "start" and "End" of the dxf are defined as being at the left and right hand end of the beam
        /// hence the min and max coords
        /// </summary>
        /// <param name="BeamSolid">Beam Start</param>
        /// <param name="TrussAtStart">Truss At Start Bool</param>
        /// <param name="TrussAtEnd">Truss At End Bool</param>
        public void AddTrussCommands(Tekla.Structures.Model.Solid BeamSolid, bool TrussAtStart, bool TrussAtEnd, string customerCommandName)
        {
            // The positions are the solid's X extremes, so the start command sorts ahead of the
            // end command in the output.
            if (TrussAtStart)
            {
                AddToolCommand((int)BeamSolid.MinimumPoint.X, FrameSeparator + customerCommandName + FrameSeparator + BeamSolid.MinimumPoint.X.ToString("0.000", myNFI));
            }
            if (TrussAtEnd)
            {
                AddToolCommand((int)BeamSolid.MaximumPoint.X, FrameSeparator + customerCommandName + FrameSeparator + BeamSolid.MaximumPoint.X.ToString("0.000", myNFI));
            }

        }



        /// <summary>
        /// Only reports a service hole; it adds no tool command. Each pass reads the polygon at index
        /// i - 1, from the last to the first.
        /// </summary>
        public bool ProcessUnknownCut(Tekla.Structures.Model.Solid BeamSolid, Tekla.Structures.Model.BooleanPart cutPart, ref string message)
        {
            bool bSuccess = false;
            Tekla.Structures.Model.Solid cutOperativeSolid = cutPart.OperativePart.GetSolid();
            {
                // The three points define the plane through the origin spanned by the X and Y
                // directions; they are passed with the cut solid to Intersect.IntersectAllFaces.
                Tekla.Structures.Geometry3d.Point StartPoint = new Tekla.Structures.Geometry3d.Point(0.0, 0.0, 0.0);
                Tekla.Structures.Geometry3d.Point UptoPoint = new Tekla.Structures.Geometry3d.Point(1000.0, 0.0, 0.0);
                Tekla.Structures.Geometry3d.Point UpPoint = new Tekla.Structures.Geometry3d.Point(0.0, 1000.0, 0.0);

                System.Collections.ArrayList arParent = new System.Collections.ArrayList();
                System.Collections.ArrayList arlist = Intersect.IntersectAllFaces(cutOperativeSolid, StartPoint, UptoPoint, UpPoint);
                arParent = arlist;
                for (int i = arParent.Count; 0 < i; --i)
                {
                    System.Collections.ArrayList ar = arParent[i - 1] as System.Collections.ArrayList;
                    if (ar != null)
                    {
                        double MinX = 0.0;
                        double MaxX = 0.0;
                        GetHoleSize(ar, ref MinX, ref MaxX);
                        double DX = (MaxX + MinX) / 2.00;
                        // Only a midpoint above 0 writes message and ends the search; otherwise
                        // message keeps its incoming value. The number uses myNFI with its default
                        // format.
                        if (DX > 0.0)
                        {
                            message = "Service hole passes beam: " + DX.ToString(myNFI);
                            bSuccess = true;
                            break;
                        }
                        else
                        {
                            bSuccess = false;

                        }
                    }
                }
            }

            return (bSuccess);
        }


        /// <summary>
        /// Uses the same plane intersection as ProcessUnknownCut. Going from the last polygon back,
        /// it adds one command at the X midpoint of the first polygon whose midpoint is above 0 and
        /// returns true; it returns false if none qualifies. The name is SERVICE_HOLE unless an
        /// operation's DiameterValue matches the polygon's X width, and a name found for a skipped
        /// polygon carries over to later ones.
        /// </summary>
        public bool ProcessServiceHole(Tekla.Structures.Model.Solid BeamSolid, Tekla.Structures.Model.BooleanPart cutPart, List<MachinesData.Operation> operations)
        {
            bool bSuccess = false;
            Tekla.Structures.Model.Solid cutOperativeSolid = cutPart.OperativePart.GetSolid();
            
              string sLongMessage = MachinesData.OperationType.SERVICE_HOLE.ToString();   // this is the standard operation name, use custome name if used
            
              Tekla.Structures.Geometry3d.Point   StartPoint = new Tekla.Structures.Geometry3d.Point(0, 0, 0);
              Tekla.Structures.Geometry3d.Point UptoPoint = new Tekla.Structures.Geometry3d.Point(1000, 0, 0);
              Tekla.Structures.Geometry3d.Point    UpPoint = new Tekla.Structures.Geometry3d.Point(0, 1000.0, 0);

              System.Collections.ArrayList listParent = new System.Collections.ArrayList();
              System.Collections.ArrayList Thelist = pelnovel.Intersect.IntersectAllFaces(cutOperativeSolid, StartPoint, UptoPoint, UpPoint);
              listParent = Thelist;
              for (int i = listParent.Count; 0 < i; --i)
              {
                // Each pass reads the polygon at index i - 1, from the last to the first.
                System.Collections.ArrayList ar = listParent[i - 1] as System.Collections.ArrayList;
                if (ar != null)
                {
                  double MinX = 0.0;
                  double MaxX = 0.0;
                  GetHoleSize(ar, ref MinX, ref MaxX);
                  double MidX = (MinX + MaxX) / 2.00;

                  // if this hole is in operationlist file, give the appropriate name 
                  double garsize = MaxX - MinX;
                  if (operations.Exists(delegate(MachinesData.Operation a) { return pelnovel.Compare.EQ(garsize, a.DiameterValue); }))
                  {
                    sLongMessage = operations.Find(delegate(MachinesData.Operation a) { return pelnovel.Compare.EQ(garsize, a.DiameterValue); }).CustomerOperationName;
                  }

                  if (MidX > 0.0)
                  {
                    AddToolCommand((int)MidX, FrameSeparator + sLongMessage + FrameSeparator + MidX.ToString("0.000", myNFI));
                    bSuccess = true;
                    break;
                  }
                }
              } // for loop
            

            return bSuccess;
        }

        /// <summary>
        /// Every element must be a Point: any other element makes p null, and reading its X throws.
        /// An empty polygon leaves MinX at double.MaxValue and MaxX at double.MinValue, whose
        /// midpoint is 0, so callers skip it.
        /// </summary>
        public void GetHoleSize(System.Collections.ArrayList Poly, ref double MinX, ref double MaxX)
        {
            MinX = double.MaxValue;
            MaxX = double.MinValue;
            for (int i = 0; i < Poly.Count; i++)
            {
                Tekla.Structures.Geometry3d.Point p = Poly[i] as Tekla.Structures.Geometry3d.Point;
                if (p.X < MinX)
                {
                    MinX = p.X;
                }
                if (p.X > MaxX)
                {
                    MaxX = p.X;
                }
            }
        }


        /// <summary>
        /// Writes the commands back to back, with no line break, in ascending key order; each
        /// already starts with FrameSeparator, and the list is left as it is.
        /// </summary>
        public void WriteToolCommands(ref StreamWriter CSVFilePtr)
        {
            foreach (KeyValuePair<int, string> ikey in myToolList)
            {
                CSVFilePtr.Write(ikey.Value);
            }
        }

        public string FrameSeparator
        {
            get { return myFrameSeparator; }
            set { myFrameSeparator = value; }
        }

        /// <summary>
        /// Changes myNFI in place, so every number formatted afterwards, in every method here, uses
        /// the new separator.
        /// </summary>
        public string DecimalSeparator
        {
            get
            {
                return myNFI.NumberDecimalSeparator;
            }
            set
            {
                myNFI.NumberDecimalSeparator = value;
            }

        }
    }
}
