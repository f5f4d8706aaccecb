/*
 * Two independent pieces share this file. RebarsFiligranModifyFeature is a Tekla
 * direct-manipulation feature: when rebar groups are selected for modification, or a refresh is
 * suggested, it clears the manipulators and writes a user property on each selected group whose
 * father component has one specific name. RebarReductionCalculator walks a wire list in list order
 * and slices it into zones by summing wire spacings. For each zone it derives a reduction and a
 * shift for the start and the end, then either shortens a chosen number of wires or, when the
 * reduction is larger than the zone area, builds short extra wires beside them. LayoutBars drives
 * each call, and ReduceWires dispatches to CountReducedBars, FindWireIndex and AddReducingWires
 * using counts from GetWireDiameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using Tekla.BIM.DirectManipulation;
using Tekla.BIM.DirectManipulation.Features;
using Tekla.BIM.DirectManipulation.Services.Manipulators;
using Tekla.BIM.DirectManipulation.Services.State;
using Tekla.Structures.Model;
using Tekla.Structures;

namespace CydeLia_DM
{
    /// <summary>
    /// Runs through the direct-manipulation framework; its only effect is tagging qualifying rebar
    /// groups, and it shows no manipulator of its own.
    /// </summary>
    public class RebarsFiligranModifyFeature : DirectManipulationFeature
    {
        /// <summary>
        /// Passed to GetSelectedObjects so that only RebarGroup objects come back from the
        /// selection.
        /// </summary>
        private readonly ObjectTypeDescription rebarGroupObjectTypeDescription = new ObjectTypeDescription(typeof(RebarGroup));

        /// <summary>
        /// The feature activates only while a modify command applies to a RebarGroup, so other
        /// selections never reach AddManipulator.
        /// </summary>
        protected override ActivationDefinitionCollection<FeatureActivationDefinition> GetActivationDefinitions()
        {
            // Rebar group should be modifyable
            return new ActivationDefinitionCollection<FeatureActivationDefinition>(new[] { FeatureActivationDefinition.RequireModifyCommand(typeof(RebarGroup)) });
        }

        /// <summary>
        /// Activation and refresh run the same pass, so groups are re-examined after every model
        /// change that triggers a refresh.
        /// </summary>
        protected override void OnActivated(FeatureActivationEventArgs e)
        {
            this.AddManipulator(e);
        }

        protected override void OnRefreshSuggested(FeatureActivationEventArgs e)
        {
            // When a modifying operation is done in Tekla Structures, the manipulator is shown, but not updated automatically like
            // some of its properties would be still.
            // You should do this refresh if you do operations in Tekla Structures model which change the values of the manipulator.
            // For example modify, untrim, undo, redo that modify the selected object.
            this.AddManipulator(e);
        }

        /// <summary>
        /// Clears the manipulator service, then visits each selected rebar group and tags it when
        /// its father component has the expected name.
        /// </summary>
        private void AddManipulator(FeatureActivationEventArgs featureActivationEventArgs)
        {
            IManipulatorService manipulatorService = featureActivationEventArgs.Connection.ManipulatorManager;

            // Note: Clearing chosen control values should not be removed if modification values are asked from Tekla Structures model
            manipulatorService.Clear();

            // Get Rebar group from active selection
            List<RebarGroup> rebarGroups = featureActivationEventArgs.GetSelectedObjects<RebarGroup>(this.rebarGroupObjectTypeDescription).ToList();
            foreach (RebarGroup rebarGroup in rebarGroups)
            {
                // Check if rebar belongs to a component
                var p = rebarGroup.Father;

                BaseComponent castUnit = null;

                // Groups without a father component return null here and are skipped below.
                castUnit = rebarGroup.GetFatherComponent();

                if (castUnit is null)
                    continue;

                // This is an exact, case-sensitive string comparison; groups under any other
                // component are left as they are, and no property is ever removed here.
                if (castUnit.Name == "CS_Rebars_in_filigran_plates_m044")
                {
                    rebarGroup.SetUserProperty("_READ_ONLY_DEMO_RFMH_", "_MASTER_");
                }
            }
        }


    }
}

// Reduces the reinforcement wires zone by zone by shortening them or adding short wires.
internal class RebarReductionCalculator
{
    /// <summary>
    /// Start reduction lengths per zone; the constructor rescales entries whose start distance type
    /// is 2 or 4.
    /// </summary>
    private double[] reductionLegthBeg;
    private double[] reductionLegthEnd;

    /// <summary>
    /// Sort comparison ordering wires by ascending P0.Z, used by MergeWires.
    /// </summary>
    private static int match(RebarWire first, RebarWire second)
    {

        return first.P0.Z.CompareTo(second.P0.Z);
    }

    /// <summary>
    /// Sort comparison ordering wires by descending P0.Z, used for the list AddReducingWires
    /// returns.
    /// </summary>
    private static int matchDescending(RebarWire first, RebarWire second)
    {

        return second.P0.Z.CompareTo(first.P0.Z);
    }

    private int redValType;         // 2 = reduction as percentage of the zone value, otherwise mesh reduction values are used
    /// <summary>
    /// In LayoutBars, type 0 means no reduction at that end, types 1 and 2 measure the length from
    /// the bar end, and other types measure it from the middle; types 2 and 4 are scaled by
    /// lengthFactor in the constructor.
    /// </summary>
    private int[] reductionDistanceBeginType;  // reduction distance type at the start
    private int[] reductionDistanceEndType;  // reduction distance type at the end
    /// <summary>
    /// Five per-zone percentages used when redValType is 2; the constructor fills them per zone or
    /// copies the zone 1 value into all five.
    /// </summary>
    private double[] redPercentBeg;
    private double[] redPercentEnd;
    /// <summary>
    /// Per-zone mesh reductions used when redValType is not 2, scaled by the zone width in the
    /// constructor.
    /// </summary>
    private double[] meshRedBeg;
    private double[] meshRedEnd;
    private double[] zoneWidths;
    private double[] zoneAreas;

    /// <summary>
    /// Gathers the per-zone settings from data and prepares the length and mesh values once, so
    /// every LayoutBars call on this instance uses the same prepared values.
    /// </summary>
    internal RebarReductionCalculator(CydeLia.StructuresDataPlugin data, double lengthFactor, double[] zoneWidths, double[] zoneAreas)
    {
        reductionLegthBeg = data.reductionLegthBeg;
        reductionLegthEnd = data.reductionLegthEnd;
        redValType = data.redValType;
        reductionDistanceBeginType = data.reductionDistanceBeginType;
        reductionDistanceEndType = data.reductionDistanceEndType;
        double[] zoneRedPercentBeg = new double[] { data.zone1RedPercentBeg, data.zone2RedPercentBeg, data.zone3RedPercentBeg, data.zone4RedPercentBeg, data.zone5RedPercentBeg };
        double[] zoneRedPercentEnd = new double[] { data.zone1RedPercentEnd, data.zone2RedPercentEnd, data.zone3RedPercentEnd, data.zone4RedPercentEnd, data.zone5RedPercentEnd };
        double[] zoneMeshReductionBeg = new double[] { data.zone1MeshRedBegin, data.zone2MeshRedBegin, data.zone3MeshRedBegin, data.zone4MeshRedBegin, data.zone5MeshRedBegin };
        double[] zoneMeshReductionEnd = new double[] { data.zone1MeshRedEnd, data.zone2MeshRedEnd, data.zone3MeshRedEnd, data.zone4MeshRedEnd, data.zone5MeshRedEnd };

        // With zoneEqual 1, each zone keeps its own values; otherwise all five zones take the zone
        // 1 values, for example redPercentBeg becomes {30,30,30,30,30} when zone1RedPercentBeg is
        // 30.
        if (data.zoneEqual == 1)
        {
            this.redPercentBeg = zoneRedPercentBeg;
            this.redPercentEnd = zoneRedPercentEnd;
            this.meshRedBeg = zoneMeshReductionBeg;
            this.meshRedEnd = zoneMeshReductionEnd;
        }
        else
        {
            this.redPercentBeg = new double[5];
            this.redPercentEnd = new double[5];
            this.meshRedBeg = new double[5];
            this.meshRedEnd = new double[5];
            for (int i = 0; i < this.redPercentBeg.Length; i++)
            {
                this.redPercentBeg[i] = data.zone1RedPercentBeg;
                this.redPercentEnd[i] = data.zone1RedPercentEnd;
                this.meshRedBeg[i] = data.zone1MeshRedBegin;
                this.meshRedEnd[i] = data.zone1MeshRedEnd;
            }
        }
        this.zoneWidths = zoneWidths;
        this.zoneAreas = zoneAreas;

        //recalculate length
        for (int i = 0; i < reductionDistanceBeginType.Length; i++)
        {
            // Example: with lengthFactor 6000 and a stored length of 10, types 2 and 4 turn it
            // into 10 * 6000 / 100 = 600. The end arrays must be at least as long as
            // reductionDistanceBeginType.
            if (reductionDistanceBeginType[i] == 2 || reductionDistanceBeginType[i] == 4)
            {
                reductionLegthBeg[i] = data.reductionLegthBeg[i] * lengthFactor / 100;
            }
            if (reductionDistanceEndType[i] == 2 || reductionDistanceEndType[i] == 4)
            {
                reductionLegthEnd[i] = data.reductionLegthEnd[i] * lengthFactor / 100;
            }
        }

        // scale mesh reduction to the zone width
        for (int i = 0; i < zoneWidths.Length; i++)
        {
            // Example: a mesh value of 1.5 in a zone 2000 wide becomes 1.5 * 2000 / 1000 = 3.
            // zoneWidths may have at most five entries, because the target arrays have five.
            this.meshRedBeg[i] = this.meshRedBeg[i] * zoneWidths[i] / 1000;
            this.meshRedEnd[i] = this.meshRedEnd[i] * zoneWidths[i] / 1000;
        }
    }

    /// <summary>
    /// Splits markReinforce into zones, applies the start and end reductions of each zone, and
    /// returns the same list with the new wires appended. markReinforce must not be empty, since
    /// its first wire is read directly.
    /// </summary>
    internal List<RebarWire> LayoutBars(List<RebarWire> markReinforce, double startPosition, double endOfBeamLengths, double endOfBeamLengthsEnd)
    {
        double zoneLimit = 0;
        double position = startPosition;
        int startIndex = 0;
        List<RebarWire> addedWires = new List<RebarWire>();

        int markReinforceCount = markReinforce.Count;

        // Start from the first wire; inside the zone loop both values end up holding the X ends of
        // the last wire taken into the zone.
        double distMax = markReinforce[0].P1.X;
        double distMin = markReinforce[0].P0.X;

        // The middle is taken over all wires, not per zone, so middle-based distances share one
        // reference point.
        double middleX = GetMiddleX(markReinforce);

        // Stops once at most one wire is left unassigned, or when every zone area has been
        // visited.
        for (int k = 0; startIndex + 1 < markReinforceCount; k++)
        {
            if (k == zoneAreas.Length) { break; }
            // A zone whose area satisfies Compare.ZR only widens zoneLimit; startIndex and
            // position stay put, so its wires are swallowed by the next zone that is processed.
            if (Compare.ZR(zoneAreas[k])) { zoneLimit = zoneLimit + zoneWidths[k]; continue; }
            zoneLimit = zoneLimit + zoneWidths[k];
            // wires of the current zone and their Z values
            List<RebarWire> collectionMarkReinforceCut = new List<RebarWire>();
            List<double> collectionIndexDistanceValue = new List<double>();
            int j;
            // Example: start 0, spacing 100, zone width 250: wires 0, 1 and 2 are taken (position
            // 0, 100, 200), and position reaches 300, so wire 3 stops the loop. Each processed
            // zone must take at least one wire, since the last taken wire is read next.
            for (j = startIndex; j < markReinforce.Count && position <= zoneLimit; j++)
            {

                position = position + markReinforce[j].Wire.Space;
                collectionMarkReinforceCut.Add(markReinforce[j]);
                collectionIndexDistanceValue.Add(markReinforce[j].P0.Z);
                distMax = markReinforce[j].P1.X;
                distMin = markReinforce[j].P0.X;
            }

            // Steps back over the last wire's spacing so position is where that wire began; in the
            // example 300 becomes 200, and the next zone continues counting from there.
            position = position - collectionMarkReinforceCut[collectionMarkReinforceCut.Count - 1].Wire.Space;

            int intForWhileBeg = 0;
            int intForWhileEnd = 0;
            // Example: area 500 with redValType 2 and 40 percent gives a reduction of 200, and
            // ReduceWires is later given 500 - 200 = 300.
            double aReduceRebars = zoneAreas[k];
            double dReduceRebarsBegin = 0;
            double dReduceRebarsEnd = 0;
            if (redValType == 2)
            {
                dReduceRebarsBegin = zoneAreas[k] * (redPercentBeg[k] / 100);
                dReduceRebarsEnd = zoneAreas[k] * (redPercentEnd[k] / 100);
            }
            else
            {
                dReduceRebarsBegin = meshRedBeg[k];
                dReduceRebarsEnd = meshRedEnd[k];
            }

            // Fills intForWhileBeg and intForWhileEnd with the number of distinct Z values for the
            // first and second wire diameters found in this zone.
            double[] wireDiameterArray = GetWireDiameters(out intForWhileBeg, out intForWhileEnd, collectionMarkReinforceCut);
            // Half the spacing of the very first wire in the whole list, used by AddReducingWires
            // as the largest offset for new wires.
            double littleSpace = markReinforce[0].Wire.Space / 2;
            // two displacement values
            double specificWireReduceValueFromMachineToBeam = 0;
            double specificWireReduceValueFromBeamToMachine = 0;
            // beginning
            if (reductionDistanceBeginType[k] == 2 || reductionDistanceBeginType[k] == 1)
            {
                if (!Compare.ZR(reductionLegthBeg[k]))
                {
                    specificWireReduceValueFromMachineToBeam = reductionLegthBeg[k] - endOfBeamLengths;
                }
            }
            else if (reductionDistanceBeginType[k] != 0)
            {
                if (!Compare.ZR(reductionLegthBeg[k]))
                {
                    // Middle-based start shift. Example: distMin 0, middleX 3000, length 1000 and
                    // endOfBeamLengths 200 give 0 + 2000 - 200 = 1800.
                    specificWireReduceValueFromMachineToBeam = distMin + (middleX - reductionLegthBeg[k]) - endOfBeamLengths;
                }
            }
            else { specificWireReduceValueFromMachineToBeam = 0; }

            // the end
            if (reductionDistanceEndType[k] == 2 || reductionDistanceEndType[k] == 1)
            {
                if (!Compare.ZR(reductionLegthEnd[k]))
                {
                    specificWireReduceValueFromBeamToMachine = reductionLegthEnd[k] - endOfBeamLengthsEnd;
                }
            }
            else if (reductionDistanceEndType[k] != 0)
            {
                if (!Compare.ZR(reductionLegthEnd[k]))
                {
                    // Middle-based end shift. Example: distMax 6000, middleX 3000, length 1000 and
                    // endOfBeamLengthsEnd 200 give 6000 - 4000 - 200 = 1800. It is negated when
                    // passed on, so P1.X moves back toward the start.
                    specificWireReduceValueFromBeamToMachine = distMax - (middleX + reductionLegthEnd[k]) - endOfBeamLengthsEnd;
                }
            }
            else { specificWireReduceValueFromBeamToMachine = 0; }
            // if the reduction values are negative 
            if (Compare.LT(specificWireReduceValueFromBeamToMachine, 0)) { specificWireReduceValueFromBeamToMachine = 0; }
            if (Compare.LT(specificWireReduceValueFromMachineToBeam, 0)) { specificWireReduceValueFromMachineToBeam = 0; }
            // set reduce value
            if (!Compare.ZR(reductionLegthBeg[k]))
            {
                if (reductionDistanceBeginType[k] != 0)
                {
                    // The last argument asks ReduceWires to shorten every wire in the zone when
                    // the start reduction satisfies Compare.ZR.
                    foreach (RebarWire added in ReduceWires(collectionMarkReinforceCut, wireDiameterArray, intForWhileBeg, intForWhileEnd, aReduceRebars - dReduceRebarsBegin, collectionIndexDistanceValue.Count, true, specificWireReduceValueFromMachineToBeam, littleSpace, collectionIndexDistanceValue, Compare.ZR(dReduceRebarsBegin)))
                    {
                        // ReduceWires can return the zone wires themselves; only wires found in
                        // neither list are collected, so existing wires are not appended a second
                        // time.
                        if (!markReinforce.Contains(added) && !addedWires.Contains(added)) { addedWires.Add(added); }
                    }
                }
            }
            if (!Compare.ZR(reductionLegthEnd[k]))
            {
                if (reductionDistanceEndType[k] != 0)
                {
                    // The shift is negated so that adding it to P1.X shortens the wire from its
                    // end.
                    foreach (RebarWire added in ReduceWires(collectionMarkReinforceCut, wireDiameterArray, intForWhileBeg, intForWhileEnd, aReduceRebars - dReduceRebarsEnd, collectionIndexDistanceValue.Count, false, -specificWireReduceValueFromBeamToMachine, littleSpace, collectionIndexDistanceValue, Compare.ZR(dReduceRebarsEnd)))
                    {
                        if (!markReinforce.Contains(added) && !addedWires.Contains(added)) { addedWires.Add(added); }
                    }
                }
            }
            // next zone starts after the last wire of this one
            startIndex = markReinforce.IndexOf(collectionMarkReinforceCut[collectionMarkReinforceCut.Count - 1]) + 1;
        }
        // New wires are appended after all existing ones without re-sorting, so the returned list
        // is no longer ordered by Z.
        markReinforce.AddRange(addedWires);
        return markReinforce;
    }

    /// <summary>
    /// Drops every wire flagged Modified from wires, adds the mark wires with their flag cleared,
    /// and re-sorts the whole list by ascending Z.
    /// </summary>
    private List<RebarWire> MergeWires(List<RebarWire> mark, List<RebarWire> wires)
    {
        for (int number = 0; number < wires.Count; number++)
        {
            if (wires[number].Modified)
            {
                wires.RemoveAt(number);
                // Steps the index back after RemoveAt so the element that moved into this slot is
                // still checked.
                number--;
            }
        }

        foreach (RebarWire wire in mark)
        {
            wire.Modified = false;
            wires.Add(wire);
        }
        wires.Sort(match);
        return wires;
    }

    /// <summary>
    /// Returns the midpoint between the smallest P0.X and the largest P1.X, e.g. 0 and 6000 give
    /// 3000.
    /// </summary>
    private double GetMiddleX(List<RebarWire> wires)
    {
        double distMax = double.MinValue;
        double distMin = double.MaxValue;
        foreach (RebarWire wire in wires)
        {
            if (Compare.GT(wire.P1.X, distMax))
            {
                distMax = wire.P1.X;
            }
            if (Compare.LT(wire.P0.X, distMin))
            {
                distMin = wire.P0.X;
            }
        }
        return (distMin + distMax) / 2;
    }

    /// <summary>
    /// Chooses how many wires of each diameter to shorten and moves their start (beg) or end X by
    /// dist0. It may instead return new short wires when reduceArea is negative. Wires are changed
    /// in place.
    /// </summary>
    private List<RebarWire> ReduceWires(List<RebarWire> wires, double[] diameters, int countFirst, int countSecond, double reduceArea, int count, bool beg, double dist0, double space, List<double> distValue, bool reduceAll)
    {
        int firstCount = 0;
        int secondCount = 0;
        List<int> usedIndexes = new List<int>();

        // A positive area with reduceAll false counts the bars to shorten; a negative area
        // switches to adding wires; reduceAll shortens every wire of both diameters; an area of
        // exactly 0 with reduceAll false changes nothing.
        if (reduceArea > 0 && !reduceAll)
        {
            CountReducedBars(diameters, countFirst, countSecond, out firstCount, out secondCount, reduceArea);
        }
        else
        {
            if (reduceArea < 0 && !reduceAll)
            {
                CountReducedBars(diameters, countFirst, countSecond, out firstCount, out secondCount, reduceArea);
                return AddReducingWires(firstCount, secondCount, diameters, beg, dist0, wires, count, space);
            }
            if (reduceAll)
            {
                firstCount = countFirst;
                secondCount = countSecond;
            }
            else
            {
                return wires;
            }
        }

        if (firstCount + secondCount == 0)
        {
            return wires;
        }

        // Spreads the picks over the zone. Example: 10 wires and 4 picks give ratio 2.5, so
        // positions 1, 3.5, 6 and 8.5 select indexes 1, 3, 6 and 8 from the front, mirrored as 8,
        // 6, 3 and 1 from the back.
        double ratio = (double)count / (firstCount + secondCount);
        int index = 1;
        bool repeat = false;
        while (firstCount + secondCount > 0)
        {
            // A second round walks every index with step 1 from 0, so picks left over from the
            // spread round go to any unused wire.
            if (repeat)
            {
                ratio = 1;
                index = 0;
            }
            for (double position = index; position < count; position += ratio)
            {
                for (int side = 0; side < 2; side++)
                {
                    if (side % 2 == 0)
                    {
                        index = (int)position;
                    }
                    else
                    {
                        index = count - 1 - (int)position;
                    }
                    // distValue holds the Z values of these same wires, and shortening changes
                    // only X, so the lookup finds a wire. When two wires share a Z, both indexes
                    // map to the first of them.
                    int wireIndex = FindWireIndex(distValue[index], wires);
                    if (wires[wireIndex] != null && !usedIndexes.Contains(index))
                    {
                        usedIndexes.Add(index);
                        if (Compare.EQ(wires[wireIndex].Wire.Size, diameters[0]) && firstCount > 0)
                        {
                            if (beg)
                            {
                                // The count drops only when the start actually moves, but Modified
                                // below is set for every matching wire that is visited.
                                if (Compare.NE(wires[wireIndex].P0.X, dist0))
                                {
                                    wires[wireIndex].P0 = new Tekla.Structures.Geometry3d.Point(wires[wireIndex].P0.X + dist0, wires[wireIndex].P0.Y, wires[wireIndex].P0.Z);
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedBegin;
                                    firstCount--;
                                }
                            }
                            else if (Compare.NE(wires[wireIndex].P1.X, dist0))
                            {
                                wires[wireIndex].P1 = new Tekla.Structures.Geometry3d.Point(wires[wireIndex].P1.X + dist0, wires[wireIndex].P1.Y, wires[wireIndex].P1.Z);
                                // A wire already shortened at its start becomes ReducedBoth
                                // instead of being relabelled as an end reduction.
                                if (wires[wireIndex].Section == RebarWire.SectionKind.ReducedBegin)
                                {
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedBoth;
                                }
                                else
                                {
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedEnd;
                                }
                                firstCount--;
                            }
                            wires[wireIndex].Modified = true;
                        }
                        if (Compare.EQ(wires[wireIndex].Wire.Size, diameters[1]) && secondCount > 0)
                        {
                            if (beg)
                            {
                                if (Compare.NE(wires[wireIndex].P0.X, dist0))
                                {
                                    wires[wireIndex].P0 = new Tekla.Structures.Geometry3d.Point(wires[wireIndex].P0.X + dist0, wires[wireIndex].P0.Y, wires[wireIndex].P0.Z);
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedBegin;
                                    secondCount--;
                                }
                            }
                            else if (Compare.NE(wires[wireIndex].P1.X, dist0))
                            {
                                wires[wireIndex].P1 = new Tekla.Structures.Geometry3d.Point(wires[wireIndex].P1.X + dist0, wires[wireIndex].P1.Y, wires[wireIndex].P1.Z);
                                if (wires[wireIndex].Section == RebarWire.SectionKind.ReducedBegin)
                                {
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedBoth;
                                }
                                else
                                {
                                    wires[wireIndex].Section = RebarWire.SectionKind.ReducedEnd;
                                }
                                secondCount--;
                            }
                            wires[wireIndex].Modified = true;
                        }
                    }
                }
            }
            // Once a full walk over every wire is done, no unused wire is left.
            if (repeat) { break; }
            repeat = true;
        }
        return wires;
    }

    /// <summary>
    /// Returns the position of the first wire whose P0.Z matches by Compare.EQ, or wires.Count when
    /// none does.
    /// </summary>
    private int FindWireIndex(double z, List<RebarWire> wires)
    {
        int index = 0;
        foreach (RebarWire wire in wires)
        {
            if (Compare.EQ(z, wire.P0.Z))
            {
                break;
            }
            index++;
        }
        return index;
    }

    /// <summary>
    /// Splits a target cross-section area into counts of first-diameter and second-diameter bars
    /// using each bar's area, pi * d * d / 4. A positive target keeps the largest total not above
    /// it; a negative target keeps the smallest total not below its magnitude.
    /// </summary>
    private void CountReducedBars(double[] diameters, int maxFirst, int maxSecond, out int startBar, out int endBar, double redMeshRebarsLen)
    {
        double aPartLen = diameters[0] * diameters[0] / 4 * Math.PI;
        double restBars;
        if (redMeshRebarsLen > 0) { restBars = redMeshRebarsLen / aPartLen; }
        else { restBars = -redMeshRebarsLen / aPartLen + 1; }
        int maxLenParts = (int)restBars;
        List<double> redNumbersTotal = new List<double>();
        List<int> firstMainLen = new List<int>();
        List<int> secondLenPart = new List<int>();
        startBar = 0;
        endBar = 0;
        // When there are no second-diameter wires, the first count is simply the whole number of
        // bars, e.g. 300 / 50.27 = 5.97 gives 5 bars of diameter 8.
        if (maxSecond <= 0)
        {
            startBar = maxLenParts;
            endBar = 0;
            return;
        }
        double secondPartLen = diameters[1] * diameters[1] / 4 * Math.PI;
        int maxSecondParts = (int)(redMeshRebarsLen > 0 ? redMeshRebarsLen : -redMeshRebarsLen / secondPartLen);
        if (maxLenParts > maxFirst) maxLenParts = maxFirst; //limit with maximal amounts of bars
        if (maxSecondParts > maxSecond) maxSecondParts = maxSecond;
        // if both limitting values are 0
        if (maxSecondParts == 0 && maxLenParts == 0)
        {
            startBar = 0;
            endBar = 0;
            return;
        }
        // Tries every pair of counts within the limits and records the pairs that are on the right
        // side of the target.
        for (int j = 0; j <= maxSecondParts; j++)
        {
            for (int k = maxLenParts; k >= 0; k--)
            {
                double redNumberTotal = k * aPartLen + j * secondPartLen;
                if (redMeshRebarsLen > 0)
                {
                    if (Compare.LE(redNumberTotal, Math.Abs(redMeshRebarsLen)))
                    {
                        redNumbersTotal.Add(redNumberTotal);
                        firstMainLen.Add(k);
                        secondLenPart.Add(j);
                    }
                }
                else if (Compare.GE(redNumberTotal, Math.Abs(redMeshRebarsLen)))
                {
                    redNumbersTotal.Add(redNumberTotal);
                    firstMainLen.Add(k);
                    secondLenPart.Add(j);
                }
            }
        }
        int complexIndex = 0;
        double minimalRedTotalLen = 0;
        if (redNumbersTotal.Count <= 0)
        {
            return;
        }
        // Only totals above 0 replace the current best, and a later equal total does not replace
        // an earlier one.
        if (redMeshRebarsLen > 0)
        {
            // largest total not above the required value
            for (int i = 0; i < redNumbersTotal.Count; i++)
            {
                if (redNumbersTotal[i] > minimalRedTotalLen)
                {
                    minimalRedTotalLen = redNumbersTotal[i];
                    complexIndex = i;
                }
            }
            startBar = firstMainLen[complexIndex];
            endBar = secondLenPart[complexIndex];
            return;
        }
        // minimal total not below the required value
        minimalRedTotalLen = double.MaxValue;
        for (int m = 0; m < redNumbersTotal.Count; m++)
        {
            if (redNumbersTotal[m] < minimalRedTotalLen)
            {
                minimalRedTotalLen = redNumbersTotal[m];
                complexIndex = m;
            }
        }
        startBar = firstMainLen[complexIndex];
        endBar = secondLenPart[complexIndex];
    }

    /// <summary>
    /// The first size seen becomes diameters[0] and the next different size becomes diameters[1];
    /// any further size is ignored. a and l count distinct P0.Z values per size, and a Z already
    /// counted for one size is not counted again for the other.
    /// </summary>
    private double[] GetWireDiameters(out int a, out int l, List<RebarWire> red)
    {
        double[] cutMarkReinforce = new double[2];
        List<double> usedZ = new List<double>();
        a = 0;
        l = 0;
        foreach (RebarWire i in red)
        {
            if (Compare.ZR(cutMarkReinforce[0]) || Compare.EQ(i.Wire.Size, cutMarkReinforce[0]))
            {
                cutMarkReinforce[0] = i.Wire.Size;
                if (!usedZ.Contains(i.P0.Z))
                {
                    usedZ.Add(i.P0.Z);
                    a = a + 1;
                }
            }
            // This reads as (different from the first size and no second size yet) or (equal to
            // the second size), because && binds tighter than ||.
            if (Compare.NE(i.Wire.Size, cutMarkReinforce[0]) && Compare.ZR(cutMarkReinforce[1]) || Compare.EQ(i.Wire.Size, cutMarkReinforce[1]))
            {
                cutMarkReinforce[1] = i.Wire.Size;
                if (!usedZ.Contains(i.P0.Z))
                {
                    usedZ.Add(i.P0.Z);
                    l = l + 1;
                }
            }
        }
        return cutMarkReinforce;
    }

    /// <summary>
    /// Builds a first-diameter and b second-diameter short wires next to evenly spaced anchor wires
    /// of c, at both ends of the list. It returns c's wires together with the new ones, sorted by
    /// descending Z. When a and l are both 0, the loop never runs and the result is empty.
    /// </summary>
    private List<RebarWire> AddReducingWires(int a, int l, double[] t, bool beg, double dist0, List<RebarWire> c, int count, double space)
    {
        // Example: 10 wires and 3 new bars give ratio 9 / 3 = 3, so the anchors sit at indexes 0,
        // 3, 6 and 9 and are mirrored from the back.
        double ratio = (double)(count - 1) / (a + l);
        List<RebarWire> availableSuitableCol = new List<RebarWire>();
        List<double> hashset = new List<double>();
        double d1 = 0;
        foreach (RebarWire wire in c)
        {
            hashset.Add(wire.P0.Z);
        }
        double minZ = minimalZLength(hashset);
        int j = 0;
        bool wrapped = false;
        while (a + l > 0)
        {
            // After one full walk the anchor restarts at index 1, so the second round uses other
            // neighbours; a further round would only repeat it.
            if (j == c.Count)
            {
                if (wrapped) { break; }
                wrapped = true;
                j = 0;
                d1 = 1;
            }
            if (!availableSuitableCol.Contains(c[j]))
                availableSuitableCol.Add(c[j]);
            if ((int)d1 == j)
            {
                for (int k = 0; k < 2; k++)
                {
                    int index;
                    if (k % 2 == 0)
                    {
                        index = (int)d1;
                        // The stored spacing is lowered to space, half the first wire's spacing,
                        // which brings the new wire closer to its anchor.
                        if (Compare.LT(space, availableSuitableCol[j].Wire.Space))
                        {
                            availableSuitableCol[j].Wire.Space = space;
                        }
                    }
                    else
                    {
                        index = c.Count - (int)d1 - 1;
                    }
                    // offset
                    double c1 = c[index].P0.Z - availableSuitableCol[j].Wire.Space;
                    if (Compare.LT(c1, minZ))
                    {
                        c1 = c[index].P0.Z + availableSuitableCol[j].Wire.Space;
                    }
                    // Each Z is used once, so a mirrored anchor landing on an existing or already
                    // generated Z adds nothing.
                    if (!hashset.Contains(c1))
                    {
                        hashset.Add(c1);
                        if (a > 0)
                        {
                            if (beg)
                            {
                                // Start wires run from the anchor's P0.X over dist0. End wires are
                                // added only when the current wire is Complete, and span from P1.X
                                // + dist0 to P1.X.
                                availableSuitableCol.Add(new RebarWire(new CydeLia.WireLine(t[0], c[j].Wire.Space), new Tekla.Structures.Geometry3d.Point(c[index].P0.X, c[index].P0.Y, c1), new Tekla.Structures.Geometry3d.Point(c[index].P0.X + dist0, c[index].P0.Y, c1), RebarWire.SectionKind.ReducedBegin, false));
                                a--;
                            }
                            else if (c[j].Section == RebarWire.SectionKind.Complete)
                            {
                                availableSuitableCol.Add(new RebarWire(new CydeLia.WireLine(t[0], c[j].Wire.Space), new Tekla.Structures.Geometry3d.Point(c[index].P1.X + dist0, c[index].P0.Y, c1), new Tekla.Structures.Geometry3d.Point(c[index].P1.X, c[index].P0.Y, c1), RebarWire.SectionKind.ReducedEnd, false));
                                a--;
                            }
                        }
                        if (l > 0)
                        {
                            if (beg)
                            {
                                availableSuitableCol.Add(new RebarWire(new CydeLia.WireLine(t[1], availableSuitableCol[j].Wire.Space), new Tekla.Structures.Geometry3d.Point(c[index].P0.X, c[index].P0.Y, c1), new Tekla.Structures.Geometry3d.Point(c[index].P0.X + dist0, c[index].P0.Y, c1), RebarWire.SectionKind.ReducedBegin, false));
                                l--;
                            }
                            else if (c[j].Section == RebarWire.SectionKind.Complete)
                            {
                                availableSuitableCol.Add(new RebarWire(new CydeLia.WireLine(t[1], availableSuitableCol[j].Wire.Space), new Tekla.Structures.Geometry3d.Point(c[index].P1.X + dist0, c[index].P0.Y, c1), new Tekla.Structures.Geometry3d.Point(c[index].P1.X, c[index].P0.Y, c1), RebarWire.SectionKind.ReducedEnd, false));
                                l--;
                            }
                        }
                    }
                }
                d1 += ratio;
            }
            j++;
        }
        // The new wires are ordered together with the anchors by descending Z before they are
        // returned.
        availableSuitableCol.Sort(matchDescending);
        return availableSuitableCol;
    }

    /// <summary>
    /// Returns the smallest value in the list, or double.MaxValue when the list is empty.
    /// </summary>
    private double minimalZLength(List<double> d1)
    {

        double z = double.MaxValue;
        foreach (double zz in d1)
        {

            double distance = (double)zz;
            if (Compare.LT(distance, z))
            {
                z = distance;
            }
        }
        return z;
    }
}
