/*
 * Computes cut and section angles for Tekla model beams and writes them back to the beams as
 * user-defined attributes. ExportCutAngles picks which beams to process and computes CutAngles and
 * BeamSectionAnalyzer results for each, reusing earlier results for beams with the same NAME. It
 * then hands them to three writers, which call RoundAngle once per value. RoundAngle always writes
 * the individual attribute and returns text only for names chosen through ValuesBasedOnSelection,
 * and each writer joins that text into an optional summary attribute. Progress goes to the form
 * after each enumerated object.
 */
using System;
using System.Collections.Generic;
using CS_Saw_And_Bevel_Angles_To_UDA;
using Tekla.Structures.Model;

class CutAngleExporter
{
    /// <summary>
    /// Value lists hold attribute names. PlateValues and BeamValues need at least 16 entries and
    /// StiffenerValues at least 4, or the writers' fixed indexing throws.
    /// </summary>
    public void ExportCutAngles(MainForm form, List<string> PlateValues, List<string> BeamValues,
        List<string> StiffenerValues, bool AllParts, string PartFilter, string PlateSelection, string StiffenerSelection,
        string BeamSelection, string PlateUDA, string StiffenerUDA, string BeamUDA, int DecimalRounding)
    {
        List<string> SelParts = new List<string>();
        List<string> SelStiffeners = new List<string>();
        List<string> SelChamfers = new List<string>();
        // Selections are resolved only when a summary attribute is named; otherwise the lists stay
        // empty, so RoundAngle returns empty text for every value.
        bool hasPlateUDA = PlateUDA != string.Empty;
        if (hasPlateUDA == true)
            SelParts = ValuesBasedOnSelection(PlateSelection, PlateValues);
        bool hasStiffenerUDA = StiffenerUDA != string.Empty;
        if (hasStiffenerUDA == true)
            SelStiffeners = ValuesBasedOnSelection(StiffenerSelection, StiffenerValues);
        if (BeamUDA != string.Empty)
            SelChamfers = ValuesBasedOnSelection(BeamSelection, BeamValues);

        ModelObjectEnumerator modelObjectEnumerator;
        // With no filter and AllParts false, the current UI selection is used. With no filter and
        // AllParts true, every beam is used. Any non-empty filter wins even when AllParts is
        // false.
        if (AllParts == false && PartFilter == string.Empty)
        {
            Tekla.Structures.Model.UI.ModelObjectSelector export = new Tekla.Structures.Model.UI.ModelObjectSelector();
            modelObjectEnumerator = export.GetSelectedObjects();
            // An empty selection only shows a message; the loop below then runs zero times.
            if (modelObjectEnumerator.GetSize() == 0)
            {
                System.Windows.Forms.MessageBox.Show(form.privoRix.GetText("NoPartsSelected_String"));
            }
        }
        else if (PartFilter == string.Empty)
        {
            Model model = new Model();
            ModelObjectSelector export = model.GetModelObjectSelector();
            modelObjectEnumerator = export.GetAllObjectsWithType(ModelObject.ModelObjectEnum.BEAM);
        }
        else
        {
            Model model = new Model();
            ModelObjectSelector export = model.GetModelObjectSelector();
            modelObjectEnumerator = export.GetFilteredObjectsWithType(ModelObject.ModelObjectEnum.BEAM, PartFilter);
        }
        modelObjectEnumerator.SelectInstances = false;

        form.SetExportLabel(0, modelObjectEnumerator.GetSize());
        // The label was already set to 0, so counting starts at 1 and increases for every
        // enumerated object, beams or not.
        int progress = 1;

        // Both caches are keyed by the NAME report property and filled together, so a key present
        // in one is present in the other.
        Dictionary<string, CutAngles> beamCutList = new Dictionary<string, CutAngles>();
        Dictionary<string, BeamSectionAnalyzer> weldLines = new Dictionary<string, BeamSectionAnalyzer>();
        while (modelObjectEnumerator.MoveNext())
        {
            Beam beam = modelObjectEnumerator.Current as Beam;
            if (beam != null)
            {
                string NAM = string.Empty;
                beam.GetReportProperty("NAME", ref NAM);

                CutAngles angles = new CutAngles();
                BeamSectionAnalyzer fullyStraightened = new BeamSectionAnalyzer();
                // A repeated name reuses the first beam's results, e.g. a second "B1" skips
                // computation. Names containing "_P" are recomputed every time and overwrite the
                // cached entry.
                if (beamCutList.ContainsKey(NAM) && !NAM.Contains("_P"))
                {
                    angles = beamCutList[NAM];
                    fullyStraightened = weldLines[NAM];
                }
                else
                {
                    angles.GetAllPartCutAngles(beam);
                    beamCutList[NAM] = angles;
                    fullyStraightened.ComputeSections(beam);
                    weldLines[NAM] = fullyStraightened;
                }

                // Writers run for every beam, including cached ones, because attributes are stored
                // per beam.
                GetAllCutAngles(angles, PlateValues, PlateUDA, beam, SelParts, DecimalRounding);
                GetStiffenerCutAngles(angles, StiffenerValues, StiffenerUDA, beam, SelStiffeners, DecimalRounding);
                ChamferValues(fullyStraightened, BeamValues, BeamUDA, beam, SelChamfers, DecimalRounding);
            }
            form.SetExportLabel(progress++, modelObjectEnumerator.GetSize());
        }
    }

    /// <summary>
    /// The list is filled from BeamValues[15] down to [0] and read back from the end, so the
    /// summary follows index order 0 to 15. For example, if indices 0 and 2 are selected, the text
    /// is the BottomY value, a comma, then the TopYNear value and a comma.
    /// </summary>
    private void ChamferValues(BeamSectionAnalyzer str, List<string> BeamValues, string BeamUDA, Beam beam,
        List<string> SelChamfers, int DecimalRounding)
    {
        List<string> CutValues = new List<string>();
        CutValues.Add(RoundAngle(BeamValues[15], str.SideA, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[14], str.SideB, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[13], str.FarX, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[12], str.FarY, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[11], str.TopZNear, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[10], str.TopZFar, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[9], str.NearX, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[8], str.NearY, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[7], str.TopXFar, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[6], str.TopYFar, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[5], str.BottomZ, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[4], str.BottomZCut, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[3], str.TopXNear, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[2], str.TopYNear, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[1], str.BottomX, DecimalRounding, SelChamfers, beam));
        CutValues.Add(RoundAngle(BeamValues[0], str.BottomY, DecimalRounding, SelChamfers, beam));

        // If nothing is selected, an empty string is still written. Otherwise the text ends with a
        // comma.
        if (BeamUDA != string.Empty)
        {
            string StringWTC = string.Empty;
            for (int i = CutValues.Count - 1; i >= 0; i--)
            {
                StringWTC += CutValues[i];
            }
            beam.SetUserProperty(BeamUDA, StringWTC);
        }
    }

    /// <summary>
    /// Same reverse-fill pattern with four values, so the summary order is YL1 to YL4.
    /// </summary>
    private void GetStiffenerCutAngles(CutAngles CutAngles, List<string> Values, string UDA, Beam beam,
        List<string> SelValues, int DecimalRounding)
    {
        List<string> AllValues = new List<string>();

        AllValues.Add(RoundAngle(Values[3], CutAngles.YL4, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[2], CutAngles.YL3, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[1], CutAngles.YL2, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[0], CutAngles.YL1, DecimalRounding, SelValues, beam));

        if (UDA != string.Empty)
        {
            string SendString = string.Empty;
            for (int j = AllValues.Count - 1; j >= 0; j--)
            {
                SendString += AllValues[j];
            }
            beam.SetUserProperty(UDA, SendString);
        }
    }

    /// <summary>
    /// The summary order comes out S1P1..S1P4, S2P1..S2P4, B1P1..B1P4, B2P1..B2P4, matching
    /// Values[0] to Values[15].
    /// </summary>
    private void GetAllCutAngles(CutAngles CutAngles, List<string> Values, string UDA, Beam beam,
        List<string> SelValues, int DecimalRounding)
    {
        List<string> AllValues = new List<string>();

        AllValues.Add(RoundAngle(Values[15], CutAngles.B2P4, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[14], CutAngles.B2P3, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[13], CutAngles.B2P2, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[12], CutAngles.B2P1, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[11], CutAngles.B1P4, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[10], CutAngles.B1P3, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[9], CutAngles.B1P2, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[8], CutAngles.B1P1, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[7], CutAngles.S2P4, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[6], CutAngles.S2P3, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[5], CutAngles.S2P2, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[4], CutAngles.S2P1, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[3], CutAngles.S1P4, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[2], CutAngles.S1P3, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[1], CutAngles.S1P2, DecimalRounding, SelValues, beam));
        AllValues.Add(RoundAngle(Values[0], CutAngles.S1P1, DecimalRounding, SelValues, beam));

        if (UDA != string.Empty)
        {
            string SendString = string.Empty;
            for (int j = AllValues.Count - 1; j >= 0; j--)
            {
                SendString += AllValues[j];
            }
            beam.SetUserProperty(UDA, SendString);
        }
    }

    /// <summary>
    /// Returns the angle text plus a comma when Name is selected, otherwise an empty string.
    /// </summary>
    private string RoundAngle(string Name, double Angle, int DecimalRounding, List<string> SelValues, Beam beam)
    {
        string stringAngle = string.Empty;

        // Rounds with midpoint away from zero: with DecimalRounding 0, 12.5 becomes 13 and -12.5
        // becomes -13. Math.Round throws if DecimalRounding is outside 0 to 15.
        beam.SetUserProperty(Name, Math.Round(Angle, DecimalRounding, MidpointRounding.AwayFromZero));

        // Summary text always uses two decimals, whatever DecimalRounding is, and the number is
        // formatted with the current culture.
        if (SelValues.Contains(Name))
            stringAngle = Math.Round(Angle, 2, MidpointRounding.AwayFromZero) + ",";

        return stringAngle;
    }

    /// <summary>
    /// Turns a space-separated list of 1-based positions into names. An empty input selects every
    /// name.
    /// </summary>
    private List<string> ValuesBasedOnSelection(string Value, List<string> Names)
    {
        List<string> PlateNames = new List<string>();

        if (Value == string.Empty)
        {
            // A copy is returned, so later changes never reach the caller's list.
            PlateNames = new List<string>(Names);
        }
        else
        {
            // Splitting on single spaces yields empty tokens for doubled spaces; these fail
            // parsing and are skipped.
            string[] Splitted = Value.Split(new char[] { ' ' });
            foreach (string item in Splitted)
            {
                int value = -1;
                bool isNumeric = int.TryParse(item, out value);
                // Tokens that are non-numeric, zero, negative or above the count are ignored. With
                // 16 names, "1 3 x 20" gives Names[0] and Names[2]. Repeated positions add
                // duplicates, which have no effect since callers only test Contains.
                if (isNumeric && value >= 1 && value <= Names.Count)
                    PlateNames.Add(Names[value - 1]);
            }
        }
        return PlateNames;
    }
}
