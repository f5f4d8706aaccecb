/*
 * Works out the wire layout for one zone so that the summed wire cross-section area per 1000
 * length units meets requiredDensity. CalculatePattern calls CreateDesirablePattern, which runs
 * CreateContractionPattern for each pair of first and last wire sizes: that method searches wire
 * counts, keeps the least sufficient area via chooseTheBest, orders the wires with
 * generateContractionPattern and sets gaps with CorrectSpaceForContractionPattern for the grid
 * type. The chosen list replaces Pattern. FindSuitablePattern instead scores prebuilt patterns
 * with PatternAverageDensity. WireSizes, MinSpace, MaxSpace, GridSize and Shrinkage must be set
 * before CalculatePattern runs.
 */
using CydeLia.Properties;
using pelnovel;
using System;
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace CydeLia
{
    public class Zone
    {
        #region Fields
        /// <summary>
        /// Divisor in PatternAverageDensity, so densities are area per 1000 length units; a Length
        /// of 2000 divides the summed area by 2.
        /// </summary>
        const double bar = 1000;

        //input
        private double _length;
        /// <summary>
        /// Written by generateContractionPattern with the size it last used; stays 0 until a
        /// pattern is generated.
        /// </summary>
        private double _maxWireSize;
        private List<WireLine> _pattern;
        private double _firstWireOffset;
        private double _gridSize;
        private int _gridType;
        private double _minOverHangStart;
        private double _maxOverHangStart;
        private double _minOverHangEnd;
        private double _maxOverHangEnd;
        private double _maxSpace;
        private double _minSpace;
        private double _shrinkage;
        private double _requiredDensity;
        private double[] _wireSizes;



        #endregion

        #region Properties
        public double FirstWireOffset { get { return _firstWireOffset; } set { _firstWireOffset = value; } }
        public double GridSize { get { return _gridSize; } set { _gridSize = value; } }
        public int GridType { get { return _gridType; } set { _gridType = value; } }
        public double requiredDensity { get { return _requiredDensity; } set { _requiredDensity = value; } }
        public double MinOverHangStart { get { return _minOverHangStart; } set { _minOverHangStart = value; } }
        public double MaxOverHangStart { get { return _maxOverHangStart; } set { _maxOverHangStart = value; } }
        public double MinOverHangEnd { get { return _minOverHangEnd; } set { _minOverHangEnd = value; } }
        public double MaxOverHangEnd { get { return _maxOverHangEnd; } set { _maxOverHangEnd = value; } }
          

        public double Length { get { return _length; } set { _length = value; } }
        public double MaxSpace { get { return _maxSpace; } set { _maxSpace = value; } }
        public double MaxWireSize { get { return _maxWireSize; } }
        public double MinSpace { get { return _minSpace; } set { _minSpace = value; } }
        public List<WireLine> Pattern { get { return _pattern; } set { _pattern = value; } }
        public double Shrinkage { get { return _shrinkage; } set { _shrinkage = value; } }
        public double[] WireSizes { get { return _wireSizes; } set { _wireSizes = value; } }
        #endregion

        #region Methods
        /// <summary>
        /// WireSizes stays null and the spacing and grid values stay 0 here; they must be set
        /// through their properties before CalculatePattern.
        /// </summary>
        public Zone(double zoneLength, double areaPerLength)
        {
            _maxWireSize = 0;
            _length = zoneLength;
            requiredDensity = areaPerLength;
            Pattern = new List<WireLine>();
        }
        /// <summary>
        /// Sums every Space, then takes back the last wire's Space, which leads past the final
        /// wire: spaces 100, 150 and 100 give 350 - 100 = 250. An empty list gives 0.
        /// </summary>
        public static double PatternGridWidth(List<WireLine> pattern)
        {
            double totalWidth = 0;
            double space = 0;
            foreach (WireLine wire in pattern)
            {
                space = wire.Space;
                totalWidth += space;
            }
            return totalWidth - space;
        }
        /// <summary>
        /// Keeps the pattern whose density exceeds requiredDensity by the smallest positive
        /// fraction below 1, so a density at or under the requirement, or at twice it or more, is
        /// never taken. Returns true once any pattern is taken.
        /// </summary>
        public bool FindSuitablePattern(List<List<WireLine>> allPatterns)
        {
            bool result = false;
            double deviation = 1;
            double deviationNew;

            foreach (List<WireLine> pattern in allPatterns)
            {

                // Same list object as the input, so PopulatePattern lengthens the caller's pattern
                // in place.
                List<WireLine> extendedPattern = pattern;

                double gridSize = Length;

                PopulatePattern(extendedPattern, gridSize);


                double density = PatternAverageDensity(extendedPattern);


                // Relative excess: a required 500 and a density of 600 give 0.2.
                deviationNew = (density - requiredDensity) / requiredDensity;

                if (Compare.GT(deviationNew, 0) && Compare.LT(deviationNew, deviation))
                {
                    deviation = deviationNew;
                    Pattern.Clear();
                    // Refills the existing Pattern list instead of replacing it, so other holders
                    // of that list see the new wires.
                    Pattern.AddRange(extendedPattern);

                    result = true;
                }
            }
            return result;
        }
        /// <summary>
        /// Appends the list to itself, doubling it each pass, until its grid width is no longer
        /// less than width: three wires grow to 6, then 12.
        /// </summary>
        public static void PopulatePattern(List<WireLine> pattern, double width)
        {
            while (Compare.LT(PatternGridWidth(pattern), width))
            {
                pattern.AddRange(pattern);
            }
        }
        /// <summary>
        /// The gridType argument, not the GridType property, selects the spacing rule; returns
        /// false when the layout is empty.
        /// </summary>
        public bool CalculatePattern(int gridType, int diamPriority, bool isLastZone)
        {
            // The old list object is emptied before being replaced, so any other holder of it also
            // sees it empty.
            Pattern.Clear();
            Pattern = CreateDesirablePattern(gridType, diamPriority, isLastZone);

            return ( Pattern.Count > 0);
        }

        /// <summary>
        /// Steps wire positions from FirstWireOffset (a negative offset counts as 0), adding a
        /// wire's circle area only while its position is less than Length. Example: Length 2000,
        /// three wires of size 10 spaced 1000 sit at 0, 1000 and 2000; two count, 157.08 / 2 =
        /// 78.54.
        /// </summary>
        public double PatternAverageDensity(List<WireLine> pattern)
        {
            double firstOffset = Compare.GT(FirstWireOffset, 0) ? FirstWireOffset : 0;

            double usingLength = firstOffset;

            double area = 0;

            foreach (WireLine wire in pattern)
            {
                if (Compare.LT(usingLength, Length))
                {
                    area += (Math.PI * (wire.Size / 2) * (wire.Size / 2));
                }

                usingLength += wire.Space;

            }

            return area / (Length / bar);
        }
        /// <summary>
        /// Returns null with dens at double.MaxValue when no count fits; otherwise dens is the gap
        /// between required and achieved area, reset to double.MaxValue if the spacing step empties
        /// the list.
        /// </summary>
        private List<WireLine> CreateContractionPattern(int gridType, double firstWireSize, double lastWireSize, double contractMinSpace, double contractMaxSpace, double requiredDens, out double dens, bool isLastZone)
        {

            double firstArea = Math.PI * ((firstWireSize / 2) * (firstWireSize / 2));

            double lastArea = Math.PI * ((lastWireSize / 2) * (lastWireSize / 2));

            double lenght = this.Length - Shrinkage;

            // Search bounds: one more than the wires of one size needed to reach the area alone.
            // With requiredDens 500, firstWireSize 10 (area 78.54) and lastWireSize 12 (area
            // 113.1), numOfMaxSize is 4 + 1 = 5 and numOfMinSize 6 + 1 = 7.
            int numOfMaxSize = (int)(requiredDens / lastArea) + 1;
            int numOfMinSize = (int)(requiredDens / firstArea) + 1;

            List<CandidatePattern> candidatePatterns = new List<CandidatePattern>();

            List<WireLine> resultPattern = new List<WireLine>();

            int minSizeId = 0;
            int maxSizeId = 0;
            double hangOver = 0;
            // minSizeId counts lastWireSize wires and maxSizeId counts firstWireSize wires, the
            // latter falling until the area runs short. In the example, minSizeId 0 gives 549.8
            // and stops at 6 wires; minSizeId 1 gives 584.3 and 505.8, then stops at 427.3.
            for (minSizeId = 0; minSizeId < numOfMaxSize; minSizeId++)
            {

                for (maxSizeId = numOfMinSize - minSizeId; maxSizeId > 0; maxSizeId--)
                {
                    hangOver = maxSizeId * firstArea + minSizeId * lastArea;
                    // A smaller maxSizeId only lowers the area, so once short the rest of this row
                    // cannot pass.
                    if (!Compare.GE(hangOver, requiredDens))
                    {
                        break;
                    }
                    // Wire count minus one is the number of gaps; the even gap over the width must
                    // lie within the spacing range.
                    if (Compare.GE(lenght / (maxSizeId + minSizeId - 1), contractMinSpace) && Compare.LE(lenght / (maxSizeId + minSizeId - 1), contractMaxSpace))
                    {
                        candidatePatterns.Add(new CandidatePattern(minSizeId, maxSizeId, hangOver));
                    }
                }
            }

            if (candidatePatterns.Count == 0)
            {
                dens = double.MaxValue;
                return null;
            }

            // Every candidate already meets the required area, so the one with the least area
            // wins.
            CandidatePattern bestPattern = chooseTheBest(candidatePatterns);



            dens = Math.Abs(requiredDens - bestPattern.Density);

            resultPattern = generateContractionPattern(firstWireSize, lastWireSize, bestPattern.MinSizeNumber, bestPattern.MaxSizeNumber, resultPattern);


            resultPattern = CorrectSpaceForContractionPattern(gridType, lenght, contractMinSpace, contractMaxSpace, resultPattern, isLastZone);

            if (resultPattern.Count == 0)
            {
                dens = double.MaxValue;
            }

            return resultPattern;
        }

        /// <summary>
        /// Returns the candidate with the smallest Density, keeping the earliest on ties; the
        /// sentinel would only come back for an empty list, which CreateContractionPattern returns
        /// before reaching.
        /// </summary>
        private CandidatePattern chooseTheBest(List<CandidatePattern> candidatePatterns)
        {
            CandidatePattern bestPattern = new CandidatePattern(0, 0, double.MaxValue);
            foreach(CandidatePattern candidate in candidatePatterns)
            {
                if(Compare.LT(candidate.Density, bestPattern.Density))
                {
                    bestPattern = candidate;
                }
            }
            return bestPattern;
        }

        /// <summary>
        /// With one wire size it serves both ends; with several, every ordered pair, a size with
        /// itself included, is tried and the smallest area gap kept. If nothing usable results, a
        /// fallback fills the width with the smallest size at MaxSpace.
        /// </summary>
        private List<WireLine> CreateDesirablePattern(int gridType, int diamPriority, bool isLastZone)
        {
            double reqDensity = requiredDensity;

            double diver = double.MaxValue;
            double oldDiver = diver;
            // Starts empty so that a multi-size search finding nothing leaves a count of 0 and
            // reaches the fallback.
            List<WireLine> someResultPattern = new List<WireLine>();
            if (WireSizes.Length == 1)
            {
                double firstWireSize = WireSizes[0];
                double lastWireSize = WireSizes[0];
                someResultPattern = CreateContractionPattern(gridType, firstWireSize, lastWireSize, MinSpace, MaxSpace, reqDensity, out diver, isLastZone);


            }
            else
            {
                for (int firstWireSizeId = 0; firstWireSizeId < WireSizes.Length; firstWireSizeId++)
                {
                    for (int lastWireSizeId = 0; lastWireSizeId < WireSizes.Length; lastWireSizeId++)
                    {

                        double firstWireSize = WireSizes[firstWireSizeId];
                        double lastWireSize = WireSizes[lastWireSizeId];

                        double maximalSpace = MaxSpace;
                        List<WireLine> currentPattern = CreateContractionPattern(gridType, firstWireSize, lastWireSize, MinSpace, maximalSpace, reqDensity, out diver, isLastZone);

                        if (currentPattern != null)
                        {
                            // diamPriority 1 keeps the first pair reaching the smallest gap; any
                            // other value lets a later equal gap replace it, and lets an empty
                            // pattern with gap double.MaxValue be taken until something better
                            // appears.
                            if (diamPriority == 1)
                            {
                                if (Compare.LT(diver, oldDiver))
                                {
                                    oldDiver = diver;
                                    someResultPattern = currentPattern;
                                }
                            }
                            else
                            {
                                if (Compare.LE(diver, oldDiver))
                                {
                                    oldDiver = diver;
                                    someResultPattern = currentPattern;
                                }
                            }

                        }

                    }
                }
            }

            // Null comes only from the single-size branch; an empty list means no usable pattern
            // was kept.
            if (someResultPattern != null)
            {
                if (someResultPattern.Count == 0)
                {
                    double firstWireSize = getMinWireSize(WireSizes);
                    // Here lastWireSize holds the zone width, not a wire size.
                    double lastWireSize = Length - Shrinkage;


                    // One more wire than whole MaxSpace gaps: a width of 3000 with MaxSpace 200
                    // gives 15 + 1 = 16 wires.
                    int numOfStanT = (int)(lastWireSize / MaxSpace) + 1;

                    someResultPattern = new List<WireLine>();
                    someResultPattern = generateContractionPattern(firstWireSize, 0, numOfStanT, 0, someResultPattern);        // Algorithmus für mindesten moglich Stabe

                    // MaxSpace is both limits, so for grid type 0 an even gap of exactly MaxSpace
                    // is kept; a width of 3100 gives 206.7, which is larger, so every space
                    // becomes MaxSpace.
                    someResultPattern = CorrectSpaceForContractionPattern(gridType, lastWireSize, MaxSpace, MaxSpace, someResultPattern, isLastZone);
                }

            }
            else
            {
                double firstWireSize = getMinWireSize(WireSizes);
                double lastWireSize = Length - Shrinkage;


                int numOfStanT = (int)(lastWireSize / MaxSpace) + 1;

                someResultPattern = new List<WireLine>();
                someResultPattern = generateContractionPattern(firstWireSize, 0, numOfStanT, 0, someResultPattern);        // Algorithmus für mindesten moglich Stabe

                someResultPattern = CorrectSpaceForContractionPattern(gridType, lastWireSize, MaxSpace, MaxSpace, someResultPattern, isLastZone);
            }
            return someResultPattern;
        }

        /// <summary>
        /// Returns double.MaxValue for an empty array.
        /// </summary>
        private double getMinWireSize(double[] wireSizes)
        {
            double minWireSize = double.MaxValue;
            for (int i = 0; i < wireSizes.Length; i++)
            {
                if (Compare.LT(wireSizes[i], minWireSize))
                {
                    minWireSize = wireSizes[i];
                }
            }
            return minWireSize;
        }

        /// <summary>
        /// Appends firstId wires of firstWireSize and secondId of lastWireSize, all with Space 0,
        /// and returns the same list. Both counts positive interleave the sizes in proportion; one
        /// count 0 adds only the other size; both 0 add nothing. _maxWireSize becomes lastWireSize,
        /// or firstWireSize when only that size is added.
        /// </summary>
        private List<WireLine> generateContractionPattern(double firstWireSize, double lastWireSize, double firstId, double secondId, List<WireLine> resultPattern)
        {
            if (firstId > 0 && secondId > 0)
            {
                double ratio = firstId / secondId;
                int total = (int)(firstId + secondId);
                int firstAdded = 0;
                int lastAdded = 0;
                _maxWireSize = lastWireSize;

                // Equal counts alternate strictly, a first-size wire then a last-size wire.
                if (Compare.EQ(ratio, 1))
                {
                    for (int j = 0; j < firstId; j++)
                    {
                        resultPattern.Add(new WireLine(firstWireSize, 0));
                        resultPattern.Add(new WireLine(lastWireSize, 0));
                    }
                }

                // One first-size wire per pass, followed by a last-size wire whenever
                // first-to-last exceeds ratio. firstId 5 and secondId 2 (ratio 2.5) give F F L F L
                // F F: the first L after int(2.5) = 2 wires, the second once 3/1 exceeds 2.5.
                if (Compare.GT(ratio, 1))
                {
                    while (firstAdded + lastAdded < total)
                    {
                        resultPattern.Add(new WireLine(firstWireSize, 0));
                        firstAdded++;
                        // A single last-size wire goes after half the first-size wires, rounded
                        // down: firstId 4 gives F F L F F.
                        if (Compare.EQ(secondId, 1) && Compare.EQ(firstAdded, (int)(firstId / 2)))
                        {
                            resultPattern.Add(new WireLine(lastWireSize, 0));
                            lastAdded++;
                        }
                        if (lastAdded == 0)
                        {
                            if (firstAdded == (int)ratio)
                            {
                                resultPattern.Add(new WireLine(lastWireSize, 0));
                                lastAdded++;
                            }
                        }
                        else if (Compare.GT((double)firstAdded / lastAdded, ratio))
                        {
                            resultPattern.Add(new WireLine(lastWireSize, 0));
                            lastAdded++;
                        }
                    }
                }

                // Mirror of the branch above with the sizes swapped, starting with last-size
                // wires.
                if (Compare.LT(ratio, 1))
                {
                    while (firstAdded + lastAdded < total)
                    {
                        resultPattern.Add(new WireLine(lastWireSize, 0));
                        lastAdded++;
                        if (Compare.EQ(firstId, 1) && Compare.EQ(lastAdded, (int)(secondId / 2)))
                        {
                            resultPattern.Add(new WireLine(firstWireSize, 0));
                            firstAdded++;
                        }
                        else if (firstAdded == 0)
                        {
                            if (lastAdded == (int)(1 / ratio))
                            {
                                resultPattern.Add(new WireLine(firstWireSize, 0));
                                firstAdded++;
                            }
                        }
                        else if (Compare.GT((double)lastAdded / firstAdded, 1 / ratio))
                        {
                            resultPattern.Add(new WireLine(firstWireSize, 0));
                            firstAdded++;
                        }
                    }
                }
            }

            if (Compare.EQ(firstId, 0))
            {
                for (int j = 0; j < secondId; j++)
                {
                    resultPattern.Add(new WireLine(lastWireSize, 0));
                    _maxWireSize = lastWireSize;
                }
            }

            if (Compare.EQ(secondId, 0))
            {
                for (int j = 0; j < firstId; j++)
                {
                    resultPattern.Add(new WireLine(firstWireSize, 0));
                    _maxWireSize = firstWireSize;
                }
            }

            return resultPattern;
        }


        /// <summary>
        /// With isLastZone the final wire's Space is 0, except where type 0 sets every space to the
        /// maximum. Types 1, 2 and 3 return a new empty list when the fixed gaps already fill
        /// width; gridType values without a case leave spaces unchanged.
        /// </summary>
        private List<WireLine> CorrectSpaceForContractionPattern(int gridType, double width, double contractMinSpace, double contractMaxSpace, List<WireLine> resultPattern, bool isLastZone)
        {
            switch (gridType)
            {
                case 0:
                {
                    // Even gap: 1000 across 6 wires gives 200. Inside the range every wire gets
                    // it, above it every wire gets contractMaxSpace, below contractMinSpace spaces
                    // stay as they were.
                    double middle = width / (resultPattern.Count - 1);
                    int iterator = 0;
                    if (Compare.GE(middle, contractMinSpace) && Compare.LE(middle, contractMaxSpace))
                    {
                        foreach (WireLine wire in resultPattern)
                        {
                            iterator++;
                            wire.Space = middle;
                            if (iterator == resultPattern.Count)
                            {
                                if (isLastZone)
                                {
                                    wire.Space = 0;
                                }
                            }
                        }
                    }
                    else
                        if (Compare.GE(middle, contractMinSpace))
                        {
                            foreach (WireLine wire in resultPattern)
                            {
                                {
                                    wire.Space = contractMaxSpace;
                                }
                            }
                        }
                    break;
                }

                case 1:
                {
                    // Every gap is GridSize; if their sum reaches width the pattern does not fit.
                    double up = GridSize;
                    int iterator = 0;
                    double down = 0;
                    foreach (WireLine wire in resultPattern)
                    {
                        iterator++;
                        wire.Space = up;
                        if (iterator == resultPattern.Count)
                        {
                            if (isLastZone)
                            {
                                wire.Space = 0;
                            }
                        }
                        down += wire.Space;
                    }
                    if (Compare.LE(width, down))
                    {
                        resultPattern = new List<WireLine>();
                    }
                    break;
                }
                case 2:
                {
                    double grid = GridSize;
                    int iterator = 0;
                    double total = 0;
                    foreach (WireLine wire in resultPattern)
                    {
                        iterator++;
                        wire.Space = grid;
                        if (iterator == resultPattern.Count)
                        {
                            if (isLastZone)
                            {
                                wire.Space = 0;
                            }
                        }
                        total += wire.Space;
                    }
                    double remainder = width - total;

                    if (Compare.LE(width, total))
                    {
                        resultPattern = new List<WireLine>();
                        break;
                    }

                    // Spreads the leftover in GridSize steps over non-last wires below
                    // contractMaxSpace, visiting every ((count - 1) / step)-th wire; it stops when
                    // the leftover falls below GridSize, a pass changes nothing while the leftover
                    // is under contractMaxSpace, or step or GridSize is 0.
                    while (Compare.GE(remainder, GridSize))
                    {

                        double lastRemainder = remainder;
                        int step = (int)(remainder / GridSize);

                        if (step > resultPattern.Count - 1)
                        {
                            step = resultPattern.Count - 1;
                        }

                        if (Compare.ZR(GridSize) || step == 0)
                        {
                            break;
                        }

                        // Example: width 1000, GridSize 100, 5 wires, contractMaxSpace 300:
                        // leftover 500, step 4, stride 1 raises wires 0 to 3 to 200; then step 1,
                        // stride 4 raises wire 0, giving 300, 200, 200, 200, 100.
                        for (int i = 0; i < resultPattern.Count;)
                        {
                            if ((i != resultPattern.Count - 1) && (Compare.LT(resultPattern[i].Space, contractMaxSpace)) && Compare.GE(remainder, GridSize))
                            {
                                resultPattern[i].Space += GridSize;
                                remainder -= GridSize;
                            }

                            if (Compare.ZR(remainder))
                            {
                                break;
                            }

                            i += ((resultPattern.Count - 1) / step);
                        }

                        if (Compare.EQ(lastRemainder, remainder) && Compare.LT(remainder, contractMaxSpace))
                        {
                            break;
                        }
                    }
                    break;
                }
                case 3:
                {
                    // First, third and further odd positions get GridSize, the others twice that;
                    // the leftover is then spread as in type 2.
                    int iterator = 0;
                    double totalSize = 0;
                    for (int i = 0; i < resultPattern.Count; i++)
                    {
                        iterator++;
                        if (iterator % 2 == 0)
                        {
                            resultPattern[i].Space = 2 * GridSize;
                        }
                        else
                        {
                            resultPattern[i].Space = GridSize;
                        }

                        if (iterator == resultPattern.Count)
                        {
                            if (isLastZone)
                            {
                                resultPattern[i].Space = 0;
                            }
                        }
                        totalSize += resultPattern[i].Space;
                    }
                    if (Compare.LE(width, totalSize))
                    {
                        resultPattern = new List<WireLine>();

                        break;
                    }

                    double remainder2 = width - totalSize;

                    while (Compare.GE(remainder2, GridSize))
                    {
                        double lastRemainder = remainder2;
                        int step = (int)(remainder2 / GridSize);

                        if (step > resultPattern.Count - 1)
                        {
                            step = resultPattern.Count - 1;
                        }

                        if (Compare.ZR(GridSize) || step == 0)
                        {
                            break;
                        }

                        for (int i = 0; i < resultPattern.Count;)
                        {
                            if ((i != resultPattern.Count - 1) && (Compare.LT(resultPattern[i].Space, contractMaxSpace)) && Compare.GE(remainder2, GridSize))
                            {
                                resultPattern[i].Space += GridSize;
                                remainder2 -= GridSize;
                            }

                            if (Compare.ZR(remainder2))
                            {
                                break;
                            }

                            i += ((resultPattern.Count - 1) / step);
                        }

                        if (Compare.EQ(lastRemainder, remainder2) && Compare.LT(remainder2, contractMaxSpace))
                        {
                            break;
                        }
                    }
                    break;
                }

                case 5:
                {
                    int iterator = 0;
                    double lastSpace = 0;
                    double remainder = 0;

                    // Type 5 ignores width and the limits: each wire's end position i × MaxSpace
                    // is rounded to a GridSize multiple and the space is that minus the spaces
                    // already given, so positions stay on the grid.
                    double maximalSpace = MaxSpace;

                    for (int i = 0; i < resultPattern.Count; i++)
                    {
                        iterator++;
                        lastSpace += maximalSpace;
                        // Math.Round rounds halves to even: MaxSpace 150 with GridSize 100 gives
                        // targets 150, 300, 450, 600, rounded to 200, 300, 400, 600, hence spaces
                        // 200, 100, 100, 200.
                        double grade = Math.Round(lastSpace / GridSize);
                        double space = grade * GridSize - remainder;
                        // A whole multiple of GridSize needs no rounding, so each space is
                        // MaxSpace.
                        if (maximalSpace % GridSize == 0)
                        {
                            space = maximalSpace;
                        }
                        resultPattern[i].Space = space;

                        if (iterator == resultPattern.Count)
                        {
                            if (isLastZone)
                            {
                                resultPattern[i].Space = 0;
                            }
                        }
                        remainder += resultPattern[i].Space;
                    }
                    break;
                }
            }
            return resultPattern;
        }
        #endregion
    }
}
