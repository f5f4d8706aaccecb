/*
 * Builds a window frame of Tekla beams from three picked points. DefineInput picks the points and
 * passes them to FrameGenerator.ReadInputs. Run gets permission from Security, and RunPermitted
 * then sets a work plane from the points, moves the origin by the offsets and lays beams on four
 * horizontal and four vertical grid lines, each cut into three segments. The shared FrameGenerator
 * holds sizes, templates, segment grids and the beam each segment produced. Segment topology and
 * template indices are set first. Horizontal beams go in before vertical ones, because vertical
 * trimming reads the inserted horizontals, and outline beams are shifted last.
 */
#region

using System;
using System.Collections.Generic;

using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using pelnovel;

#endregion

namespace CS_Generate_window_frame_Net_m054
{
    /// <summary>
    /// The plugin keeps almost no state of its own: the methods below read and write the
    /// generator's segment grids and settings, and the CreatedBeam links stored there carry results
    /// from one step to the next.
    /// </summary>
    [Plugin("CS_Generate_window_frame_Net_m054")]
    [PluginUserInterface("CS_Generate_window_frame_Net_m054.CSGeneratewindowframeNetm054Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.NOT_DEPENDENT_MODIFIABLE)]
    public class CSGeneratewindowframeNetm054Plugin : PluginBase
    {
        #region Fields

        private FrameGenerator _generator;
        /// <summary>
        /// Set only by DefineInput; RunPermitted falls back to the input given to Run when this is
        /// still null.
        /// </summary>
        private List<InputDefinition> m_inputList;
        /// <summary>
        /// Text lookup used for every prompt shown by the plugin; built once from a resource
        /// string.
        /// </summary>
        private PrivoRix _cslocal = null;
        #endregion

        public CSGeneratewindowframeNetm054Plugin(StructuresData data)
        {
            // Both instance counters are restarted at 1 before the generator is built, so any
            // FrameItem or FrameBuilder it creates counts from 1 for this plugin instance.
            FrameItem.InstanceCounter = 1;
            FrameBuilder.InstanceCounter = 1;

            _cslocal = new PrivoRix( ResourceStrings.GetString(10940) );

            // The generator must exist before DefineInput or Run call into it; it is given this
            // plugin and the dialog data.
            _generator = new FrameGenerator(this, data);
        }

		/// <summary>
		/// Defines the input which user can select before running
		/// the plugin.
		/// </summary>
		/// <returns>
		/// The plugin input.
		/// </returns>
        public override List<InputDefinition> DefineInput()
        {
            // A new list on each call, so points from an earlier pick don't carry over.
            this.m_inputList = new List<InputDefinition>();

            Picker picker = new Picker();

            // All three points are picked before any of them is added, so if a pick throws, the
            // empty catch leaves the list empty rather than holding one or two points.
            try
            {
                Point firstPoint = picker.PickPoint( this._cslocal.GetText( ResourceStrings.GetString(25260) ) );
                Point secondPoint = picker.PickPoint(this._cslocal.GetText(ResourceStrings.GetString(25434)));
                Point thirdPoint = picker.PickPoint(this._cslocal.GetText(ResourceStrings.GetString(25416)));

                this.m_inputList.Add(new PluginBase.InputDefinition(firstPoint));
                this.m_inputList.Add(new PluginBase.InputDefinition(secondPoint));
                this.m_inputList.Add(new PluginBase.InputDefinition(thirdPoint));
            }
            catch
            {}

            // ReadInputs is called whether zero or three points were added.
            _generator.ReadInputs(m_inputList);

            return this.m_inputList;
        }

		/// <summary>
		/// Main method of the plugin. This method is executed every time
		/// when user selects OK/Apply button in dialog.
		/// </summary>
		/// <param name="input">
		/// Original select objects from DefineInput -method.
		/// </param>
		/// <returns>
		/// Always true.
		/// </returns>
        public override bool Run(List<InputDefinition> input)
        {
            // Any exception from the permission check or the build is discarded, and the method
            // returns true either way.
            try
            {
                // The shared Security instance gets a program name and a version string from
                // resources before ObtainPermission; RunPermitted runs only when that returns
                // true.
                Security security = Security.GetInstance();
                security.SecretProgramNameString = ResourceStrings.GetString(25446);
                security.SecretVersionNumberString = ResourceStrings.GetString(11069);
                bool permission = security.ObtainPermission();

                if (permission)
                {
                    RunPermitted(input);
                }
            }
            catch (Exception ex) { ex.ToString(); }

            return true;
        }
 
        /// <summary>
        /// The work Run does once the licence check has given permission.
        /// </summary>
        public void RunPermitted(List<InputDefinition> input)
        {
            // A beam with a class and profile from resources is inserted and deleted at once, so
            // no part is left behind, and the prompt line is cleared before the real work starts.
            Beam testBeam = new Beam();
            testBeam.Class = ResourceStrings.GetString(25356);
            testBeam.StartPoint = new Point(0, 0, 0);
            testBeam.EndPoint = new Point(10, 0, 0);
            testBeam.Profile.ProfileString = ResourceStrings.GetString(25399);
            testBeam.Insert();
            testBeam.Delete();
            Tekla.Structures.Model.Operations.Operation.DisplayPrompt(string.Empty);

            // When this instance never ran DefineInput, the saved input passed to Run is read into
            // the generator instead.
            if (m_inputList == null)
            {
                m_inputList = input;
                _generator.ReadInputs(m_inputList);
            }

            // When the generator rejects its inputs, nothing is inserted and the else branch shows
            // a prompt for the error code.
            if (_generator.IsValid)
            {
                // The first plane has its X axis along LineStart–LineEnd and gets the cross
                // product of that and the LineStart–OffPoint vector as its second axis. It is the
                // plane in which the origin below is worked out.
                SetPlane setPlane = new SetPlane(_generator.ModelInstance);
                setPlane.AddPoints(new Point[] { _generator.LineStart, _generator.LineEnd, _generator.OffPoint });
                Vector xAxis = Geo.GetVectorLineSegment(_generator.LineStart, _generator.LineEnd);
                Vector yAxis = Geo.GetVectorLineSegment(_generator.LineStart, _generator.OffPoint);
                Vector normal = xAxis.Cross(yAxis);
                setPlane.Begin(_generator.LineStart, xAxis, normal);

                // The origin starts at LineStart and moves along local X. For input types other
                // than 4 and 5 it steps right by OffsetLeft. For 4 and 5 the frame is set against
                // LineEnd. Example: LineEnd.X 5000, OffsetRight 200 and WidthAll 1800 give
                // origin.X = 5000 − 200 − 1800 = 3000.
                Point origin = new Point(_generator.LineStart);
                if (_generator.InputType != 4 && _generator.InputType != 5)
                {
                    origin.X += _generator.OffsetLeft;
                }
                else
                {
                    origin.X = _generator.LineEnd.X - _generator.OffsetRight;
                    // The width used is WidthAll unless it equals double.MaxValue. Then
                    // WidthOneTwo is used unless it equals half of double.MaxValue. Otherwise
                    // WidthOne is used.
                    if (Compare.NE(double.MaxValue, _generator.WidthAll)) { origin.X -= _generator.WidthAll; }
                    else if (Compare.NE(double.MaxValue / 2.0, _generator.WidthOneTwo)) { origin.X -= _generator.WidthOneTwo; }
                    else { origin.X -= _generator.WidthOne; }
                }

                // The sign of OffPoint.Z decides the side: the origin moves by OffsetBottom toward
                // it, and the second Begin gets +Z or −Z as its second vector to match.
                if (Compare.GT(_generator.OffPoint.Z, 0))
                {
                    origin.Z += _generator.OffsetBottom;
                    setPlane.Begin(origin, new Vector(1, 0, 0), new Vector(0, 0, 1));
                }
                else
                {
                    origin.Z -= _generator.OffsetBottom;
                    setPlane.Begin(origin, new Vector(1, 0, 0), new Vector(0, 0, -1));
                }

                // Exceptions during the build are discarded, so the two End calls below still run.
                try
                {
                    // SetupSegmentGeometry sets IsInternal and IsReversed on every segment.
                    // CreateBeams then inserts the beams, and AdjustOutlineBeams reads those flags
                    // from the segments holding them.
                    SetupSegmentGeometry();
                    CreateBeams();
                    // sideIndex advances only for closed panels and only when ReverseSide is set.
                    // The n-th such panel takes the n-th entry of Sides, whose TemplateIndex picks
                    // the template from SecondaryParts.
                    int sideIndex = 0;
                    foreach (FrameBuilder panel in _generator.Panels)
                    {
                        if (panel.IsClosed() && _generator.ReverseSide)
                        {
                            FrameSpec side = _generator.Sides[sideIndex];
                            BeamTemplate template = _generator.SecondaryParts[side.TemplateIndex];
                            panel.BuildOutline(_generator.Sides[sideIndex], template, _generator);
                            sideIndex++;
                        }
                    }
                    // Runs after the panel outlines and works on the beams CreateBeams inserted.
                    AdjustOutlineBeams();
                }
                catch (Exception ex) { ex.ToString(); }

                // One End for each of the two Begin calls above.
                setPlane.End();
                setPlane.End();
            }
            else
            {
                // Each listed ErrorCode2 value shows its own translated prompt; a value not listed
                // here shows nothing.
                switch (_generator.ErrorCode)
                {
                    case FrameGenerator.ErrorCode2.None: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(25393))); break;
                    case FrameGenerator.ErrorCode2.HeightOneInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(25588))); break;
                    case FrameGenerator.ErrorCode2.HeightOneTwoInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(25503))); break;
                    case FrameGenerator.ErrorCode2.HeightAllInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(25519))); break;
                    case FrameGenerator.ErrorCode2.MemberSpanInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24703))); break;
                    case FrameGenerator.ErrorCode2.NoMemberSelected: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24625))); break;
                    case FrameGenerator.ErrorCode2.HeightMismatch: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24831))); break;
                    case FrameGenerator.ErrorCode2.WidthMismatch: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24709))); break;
                    case FrameGenerator.ErrorCode2.PanelGroupingFailed: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24927))); break;
                    case FrameGenerator.ErrorCode2.WidthOneInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24937))); break;
                    case FrameGenerator.ErrorCode2.WidthOneTwoInvalid: Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_cslocal.GetText(ResourceStrings.GetString(24871))); break;
                }
            }
        }

        #region Private Method

        private void 
        CreateBeams()
        {
            // columnCount and rowCount end as the highest grid index, from 0 to 3, reached by any
            // enabled segment, judged by its Number. For Numbers 1–12, the first switch gives
            // columnCount (n−1)%3+1 and the second gives rowCount (n−1)/3 when n ≥ 4. For 13–24,
            // the first gives rowCount (n−13)/4+1 and the second gives columnCount (n−13)%4 when
            // that isn't 0. Example: an enabled Number 11 raises columnCount to at least 2 and
            // rowCount to at least 3.
            int columnCount = 0; int rowCount = 0;
            foreach (FrameItem item in _generator.Segments)
            {
                if (item.Enabled)
                {
                    switch (item.Number)
                    {
                        case 1:
                        case 4:
                        case 7:
                        case 10:
                            columnCount = Math.Max(columnCount, 1);  // up
                            break;
                        case 2:
                        case 5:
                        case 8:
                        case 11:
                            columnCount = Math.Max(columnCount, 2);  // up
                            break;
                        case 3:
                        case 6:
                        case 9:
                        case 12:
                            columnCount = Math.Max(columnCount, 3);  // up
                            break;
                        case 13:
                        case 14:
                        case 15:
                        case 16:
                            rowCount = Math.Max(rowCount, 1);  // left
                            break;
                        case 17:
                        case 18:
                        case 19:
                        case 20:
                            rowCount = Math.Max(rowCount, 2);  // left
                            break;
                        case 21:
                        case 22:
                        case 23:
                        case 24:
                            rowCount = Math.Max(rowCount, 3);  // left
                            break;
                    }

                    switch (item.Number)
                    {
                        case 4:
                        case 5:
                        case 6:
                            rowCount = Math.Max(rowCount, 1);  // left
                            break;
                        case 7:
                        case 8:
                        case 9:
                            rowCount = Math.Max(rowCount, 2); // left
                            break;
                        case 10:
                        case 11:
                        case 12:
                            rowCount = Math.Max(rowCount, 3); // left
                            break;
                        case 14:
                        case 18:
                        case 22:
                            columnCount = Math.Max(columnCount, 1);  // up
                            break;
                        case 15:
                        case 19:
                        case 23:
                            columnCount = Math.Max(columnCount, 2); // up
                            break;
                        case 16:
                        case 20:
                        case 24:
                            columnCount = Math.Max(columnCount, 3); // up
                            break;
                    }
                }
            }
            // Template indices are unified across each merged run before any beam is placed,
            // because the beam template (from items[0]) and GetVerticalProfileHeight both read
            // TemplateIndex. All four horizontal rows are built first, since CreateVerticalBeams
            // trims against horizontals through GetHorizontalProfileHeight, which sees only beams
            // already stored in CreatedBeam.
            PropagateTemplateIndices();
            CreateHorizontalBeams(rowCount, columnCount, 0);
            CreateHorizontalBeams(rowCount, columnCount, 1);
            CreateHorizontalBeams(rowCount, columnCount, 2);
            CreateHorizontalBeams(rowCount, columnCount, 3);
            CreateVerticalBeams(rowCount, columnCount, 0);
            CreateVerticalBeams(rowCount, columnCount, 1);
            CreateVerticalBeams(rowCount, columnCount, 2);
            CreateVerticalBeams(rowCount, columnCount, 3);

            // A merged beam is stored in several FrameItems, so GUIDs are tracked to add each beam
            // only once. The assembly of the first beam found becomes the one the others join.
            List<String> guids = new List<String>(); Assembly assembly = null; foreach (FrameItem item in _generator.Segments)
            {
                if (item.CreatedBeam != null)
                {
                    String guid = item.CreatedBeam.Identifier.GUID.ToString();

                    if (!guids.Contains(guid))
                    {
                        guids.Add(guid);
                        if (assembly == null) assembly = item.CreatedBeam.GetAssembly(); else assembly.Add(item.CreatedBeam);
                    }
                }
            }
            if (assembly != null)
            {
                // The assembly name depends on NameType. Default gives Description, a joining
                // resource string, then Prefix. Numbered gives Prefix then Description, with the
                // joining string added only when Prefix doesn't already end with it. Any other
                // type uses NameText as it is. Modify writes the numbering and name before the
                // user property is set.
                assembly.AssemblyNumber.Prefix = _generator.Prefix; assembly.AssemblyNumber.StartNumber = _generator.StartNumber; if (_generator.NameType == FrameGenerator.NameType2.Default) { assembly.Name = _generator.Description + ResourceStrings.GetString(25074) + _generator.Prefix; } else if (_generator.NameType == FrameGenerator.NameType2.Numbered) { if (_generator.Prefix.EndsWith(ResourceStrings.GetString(25074))) assembly.Name = _generator.Prefix + _generator.Description; else assembly.Name = _generator.Prefix + ResourceStrings.GetString(25074) + _generator.Description; } else { assembly.Name = _generator.NameText; }

                ((ModelObject)assembly).Modify(); ((ModelObject)assembly).SetUserProperty(ResourceStrings.GetString(25072), ResourceStrings.GetString(25060));
            }
        }

		/// <param name="rowCount"></param>
		/// <param name="columnCount"></param>
        /// <param name="row"></param>
        private void 
        CreateHorizontalBeams(int rowCount , int columnCount , int row )
        {
            // CreatedBeam is cleared for this row first. Segments that end up with no beam must
            // read as null, because GetHorizontalProfileHeight tests it and the assembly loop in
            // CreateBeams collects it.
            _generator.HorizontalSegments[0, row].CreatedBeam = null;
            _generator.HorizontalSegments[1, row].CreatedBeam = null;
            _generator.HorizontalSegments[2, row].CreatedBeam = null;

            // Each entry of layout is one beam to insert, coded as the sum of L=4, M=2 and R=1 for
            // the segments it covers (7 = all three, 6 = L+M, 3 = M+R), and 0 means no beam. Code
            // 5 never occurs because L and R aren't adjacent. Example: all three enabled in row 1,
            // with [1,1] and [2,1] both split as Standard, gives {7} → {4, 3} → {4, 2, 1}, three
            // separate beams.
            int[] layout = new int[3];

            if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[1, row].Enabled && _generator.HorizontalSegments[2, row].Enabled)
            {
                layout[0] = 7;    // 7:L+M+R
                // Splits apply only in rows 1 and 2. A split flag on [1,row] breaks the run before
                // M, and one on [2,row] breaks it before R. Rows 0 and 3 break only at disabled
                // segments.
                if (row == 1 || row == 2)
                {
                    if (_generator.HorizontalSegments[1, row].IsSplit && _generator.HorizontalSegments[1, row].Kind == FrameGenerator.SegmentKind.Standard)
                    {
                        layout[0] = 4;    // 4:L
                        layout[1] = 3;    // 3:M+R
                    }
                }
                if ((row == 1 || row == 2) && (_generator.HorizontalSegments[2, row].IsSplit && _generator.HorizontalSegments[2, row].Kind == FrameGenerator.SegmentKind.Standard))
                {
                    if (layout[0] == 7)   // 7:L+M+R
                    {
                        layout[0] = 6;    // 6:L+M
                        layout[1] = 1;    // 1:R
                    }
                    else
                    {
                        layout[1] = 2;    // 2:M
                        layout[2] = 1;    // 1:R
                    }
                }
            }
            else if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[1, row].Enabled)
            {
                layout[0] = 6;    // 6:L+M
                if ((row == 1 || row == 2) && (_generator.HorizontalSegments[1, row].IsSplit && _generator.HorizontalSegments[1, row].Kind == FrameGenerator.SegmentKind.Standard))
                {
                    layout[0] = 4;    // 4:L
                    layout[1] = 2;    // 2:M
                }
            }
            else if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[2, row].Enabled)
            {
                layout[0] = 4;    // 4:L
                layout[1] = 1;    // 1:R
            }
            else if (_generator.HorizontalSegments[1, row].Enabled && _generator.HorizontalSegments[2, row].Enabled)
            {
                layout[0] = 3;    // 3:M+R
                if ((row == 1 || row == 2) && (_generator.HorizontalSegments[2, row].IsSplit && _generator.HorizontalSegments[2, row].Kind == FrameGenerator.SegmentKind.Standard))
                {
                    layout[0] = 2;    // 2:M
                    layout[1] = 1;    // 1:R
                }
            }
            else if (_generator.HorizontalSegments[0, row].Enabled)
            {
                layout[0] = 4;    // 4:L
            }
            else if (_generator.HorizontalSegments[1, row].Enabled)
            {
                layout[0] = 2;    // 2:M
            }
            else if (_generator.HorizontalSegments[2, row].Enabled)
            {
                layout[0] = 1;    // 1:R
            }

            foreach (int code in layout)
            {
                if (code == 0) continue;

                // Coordinates are local to the plane set in RunPermitted. Y is the row height (0,
                // HeightOne, HeightOneTwo, HeightAll), and X runs through cumulative widths: L
                // 0→WidthOne, M WidthOne→WidthOneTwo, R WidthOneTwo→WidthAll. Example: WidthOne
                // 600, WidthOneTwo 1400 and HeightOne 900 place an M beam in row 1 from (600, 900)
                // to (1400, 900) before trimming.
                Point start = new Point(0, 0, 0);
                Point end = new Point(0, 0, 0);
                List<FrameItem> items = new List<FrameItem>();

                if (row != 0)
                {
                    if (row == 1)
                    {
                        start.Y += _generator.HeightOne;
                        end.Y += _generator.HeightOne;
                    }
                    else if (row == 2)
                    {
                        start.Y += _generator.HeightOneTwo;
                        end.Y += _generator.HeightOneTwo;
                    }
                    else if (row == 3)
                    {
                        start.Y += _generator.HeightAll;
                        end.Y += _generator.HeightAll;
                    }
                }

                if (code == 1) // 1:R
                {
                    start.X += _generator.WidthOneTwo;
                    end.X += _generator.WidthAll;
                    items.Add(_generator.HorizontalSegments[2, row]);

                    // In an inner row below the top, a vertical that runs straight through a joint
                    // (segments below and above both enabled) cuts the horizontal back. The cut is
                    // the full profile height at outer columns 0 and 3 and half at an inner
                    // column. It is the full height when that inner column is the last one,
                    // matching the inward half-depth shift of the last column in
                    // CreateVerticalBeams. Where the vertical stops at the joint, the coded cases
                    // below lengthen the horizontal by half a depth instead. Example: columnCount
                    // 3 and a straight vertical of depth 80 at column 2 start R at WidthOneTwo +
                    // 40.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[3, row - 1].Enabled && _generator.VerticalSegments[3, row].Enabled)
                        {
                            end.X -= GetVerticalProfileHeight(3, row);
                        }

                        if (_generator.VerticalSegments[2, row - 1].Enabled && _generator.VerticalSegments[2, row].Enabled)
                        {
                            if (columnCount > 2) start.X += GetVerticalProfileHeight(2, row) / 2.0;
                            else start.X += GetVerticalProfileHeight(2, row);
                        }
                        else
                        {
                            start.X -= GetVerticalProfileHeight(2, row) / 2.0;
                        }
                    }
                    else if (row == 0)
                    {
                        if (_generator.VerticalSegments[2, row].Enabled && columnCount > 2)
                        {
                            start.X -= GetVerticalProfileHeight(2, row) / 2.0;
                        }
                    }
                    else if (row == rowCount)
                    {
                        if (_generator.VerticalSegments[2, row - 1].Enabled && columnCount > 2)
                        {
                            start.X -= GetVerticalProfileHeight(2, row - 1) / 2.0;
                        }
                    }
                }
                else if (code == 2)  // 2:M
                {
                    start.X += _generator.WidthOne;
                    end.X += _generator.WidthOneTwo;
                    items.Add(_generator.HorizontalSegments[1, row]);

                    // Both ends follow the rule described for R: the start against column 1 and
                    // the end against column 2.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[1, row - 1].Enabled && _generator.VerticalSegments[1, row].Enabled)
                        {
                            if (columnCount > 1)
                            {
                                start.X += GetVerticalProfileHeight(1, row) / 2.0;
                            }
                            else
                            {
                                start.X += GetVerticalProfileHeight(1, row);
                            }
                        }
                        else
                        {
                            start.X -= GetVerticalProfileHeight(1, row) / 2.0;
                        }

                        if (_generator.VerticalSegments[2, row - 1].Enabled && _generator.VerticalSegments[2, row].Enabled)
                        {
                            if (columnCount > 2)
                            {
                                end.X -= GetVerticalProfileHeight(2, row) / 2.0;
                            }
                            else
                            {
                                end.X -= GetVerticalProfileHeight(2, row);
                            }
                        }
                        else
                        {
                            if (columnCount > 2)
                            {
                                end.X += GetVerticalProfileHeight(2, row) / 2.0;
                            }
                        }
                    }
                    else if (row == 0)
                    {
                        if (_generator.VerticalSegments[1, row].Enabled && columnCount > 1)
                        {
                            start.X -= GetVerticalProfileHeight(1, row) / 2.0;
                        }
                        if (_generator.VerticalSegments[2, row].Enabled && columnCount > 2)
                        {
                            end.X += GetVerticalProfileHeight(2, row) / 2.0;
                        }
                    }
                    else if (row == rowCount)
                    {
                        if (_generator.VerticalSegments[1, row - 1].Enabled && columnCount > 1)
                        {
                            start.X -= GetVerticalProfileHeight(1, row - 1) / 2.0;
                        }
                        if (_generator.VerticalSegments[2, row - 1].Enabled && columnCount > 2)
                        {
                            end.X += GetVerticalProfileHeight(2, row - 1) / 2.0;
                        }
                    }
                }
                else if (code == 3)  // 3:M+R
                {
                    start.X += _generator.WidthOne;
                    end.X += _generator.WidthAll;
                    items.Add(_generator.HorizontalSegments[1, row]);
                    items.Add(_generator.HorizontalSegments[2, row]);

                    // M+R spans column 2, so only column 1 at the start and column 3 at the end
                    // are checked.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[3, row - 1].Enabled && _generator.VerticalSegments[3, row].Enabled)
                        {
                            end.X -= GetVerticalProfileHeight(3, row);
                        }

                        if (_generator.VerticalSegments[1, row - 1].Enabled && _generator.VerticalSegments[1, row].Enabled)
                        {
                            if (columnCount > 1)
                            {
                                start.X += GetVerticalProfileHeight(1, row) / 2.0;
                            }
                            else
                            {
                                start.X += GetVerticalProfileHeight(1, row);
                            }
                        }
                        else
                        {
                            start.X -= GetVerticalProfileHeight(1, row) / 2.0;
                        }
                    }
                    else if (row == 0)
                    {
                        if (_generator.VerticalSegments[1, row].Enabled && columnCount > 1)
                        {
                            start.X -= GetVerticalProfileHeight(1, row) / 2.0;
                        }
                    }
                    else if (row == rowCount)
                    {
                        if (_generator.VerticalSegments[1, row - 1].Enabled && columnCount > 1)
                        {
                            start.X -= GetVerticalProfileHeight(1, row - 1) / 2.0;
                        }
                    }
                }
                else if (code == 4) // 4:L
                {
                    end.X += _generator.WidthOne;
                    items.Add(_generator.HorizontalSegments[0, row]);

                    // L meets column 0 at its start and column 1 at its end.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[0, row - 1].Enabled && _generator.VerticalSegments[0, row].Enabled)
                        {
                            start.X += GetVerticalProfileHeight(0, row);
                        }

                        if (_generator.VerticalSegments[1, row - 1].Enabled && _generator.VerticalSegments[1, row].Enabled)
                        {
                            if (columnCount > 1) end.X -= GetVerticalProfileHeight(1, row) / 2.0;
                            else end.X -= GetVerticalProfileHeight(1, row);
                        }
                        else
                        {
                            if (columnCount > 1) end.X += GetVerticalProfileHeight(1, row) / 2.0;
                        }
                    }
                    else if (row == 0)
                    {
                        if (_generator.VerticalSegments[1, row].Enabled && columnCount > 1)
                        {
                            end.X += GetVerticalProfileHeight(1, row) / 2.0;
                        }
                    }
                    else if (row == rowCount)
                    {
                        if (_generator.VerticalSegments[1, row - 1].Enabled && columnCount > 1)
                        {
                            end.X += GetVerticalProfileHeight(1, row - 1) / 2.0;
                        }
                    }
                }
                else if (code == 6) // 6:L+M
                {
                    end.X += _generator.WidthOneTwo;
                    items.Add(_generator.HorizontalSegments[0, row]);
                    items.Add(_generator.HorizontalSegments[1, row]);

                    // L+M meets column 0 at its start and column 2 at its end; column 1 lies
                    // inside the beam.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[0, row - 1].Enabled && _generator.VerticalSegments[0, row].Enabled)
                        {
                            start.X += GetVerticalProfileHeight(0, row);
                        }

                        if (_generator.VerticalSegments[2, row - 1].Enabled && _generator.VerticalSegments[2, row].Enabled)
                        {
                            if (columnCount > 2) end.X -= GetVerticalProfileHeight(2, row) / 2.0;
                            else end.X -= GetVerticalProfileHeight(2, row);
                        }
                        else
                        {
                            if (columnCount > 2) end.X += GetVerticalProfileHeight(2, row) / 2.0;
                        }
                    }
                    else if (row == 0)
                    {
                        if (_generator.VerticalSegments[2, row].Enabled && columnCount > 2)
                        {
                            end.X += GetVerticalProfileHeight(2, row) / 2.0;
                        }
                    }
                    else if (row == rowCount)
                    {
                        if (_generator.VerticalSegments[2, row - 1].Enabled && columnCount > 2)
                        {
                            end.X += GetVerticalProfileHeight(2, row - 1) / 2.0;
                        }
                    }
                }
                else if (code == 7) // 7:L+M+R
                {
                    end.X += _generator.WidthAll;
                    items.Add(_generator.HorizontalSegments[0, row]);
                    items.Add(_generator.HorizontalSegments[1, row]);
                    items.Add(_generator.HorizontalSegments[2, row]);

                    // A full-width beam is trimmed only at the outer columns, and only in inner
                    // rows. Bottom and top full rows keep the whole span 0→WidthAll, and the outer
                    // verticals are trimmed against them instead.
                    if ((row == 1 || row == 2) && row != rowCount)
                    {
                        if (_generator.VerticalSegments[0, row - 1].Enabled && _generator.VerticalSegments[0, row].Enabled)
                        {
                            start.X += GetVerticalProfileHeight(0, row);
                        }

                        if (_generator.VerticalSegments[3, row - 1].Enabled && _generator.VerticalSegments[3, row].Enabled)
                        {
                            end.X -= GetVerticalProfileHeight(3, row);
                        }
                    }
                }

                // The template comes from the first covered segment; PropagateTemplateIndices has
                // already copied its index to the rest of the run.
                BeamTemplate template = _generator.Parts[items[0].TemplateIndex];

                // Bottom and top rows move half of dimensions[3], the value this file treats as
                // profile height, inward from their row line. Example: height 60 on the top row at
                // HeightAll 1500 puts the beam axis at 1470.
                if (row == 0)
                {
                    List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(template.Profile, template.Rotation);
                    start.Y += dimensions[3] / 2.0;
                    end.Y += dimensions[3] / 2.0;
                }
                else if (row == rowCount)
                {
                    List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(template.Profile, template.Rotation);
                    start.Y -= dimensions[3] / 2.0;
                    end.Y -= dimensions[3] / 2.0;
                }

                // InsertBeam also records the new beam in every FrameItem of items.
                InsertBeam(start, end, template, items);
            }
        }

		/// <param name="rowCount"></param>
		/// <param name="columnCount"></param>
        /// <param name="column"></param>
        private void 
        CreateVerticalBeams(int rowCount, int columnCount, int column)
        {
            // Same reset as for horizontal rows; the assembly step and AdjustOutlineBeams read
            // these CreatedBeam values.
            _generator.VerticalSegments[column, 0].CreatedBeam = null;
            _generator.VerticalSegments[column, 1].CreatedBeam = null;
            _generator.VerticalSegments[column, 2].CreatedBeam = null;

            // Codes work as for horizontals but run up the column. U=4 covers row 0 (0→HeightOne),
            // C=2 covers HeightOne→HeightOneTwo and D=1 covers HeightOneTwo→HeightAll. Only
            // columns 1 and 2 split, with Kind Extended. The split test is on the segment below
            // the break: [column,0] before C and [column,1] before D. Example: all three enabled
            // with [1,0] split gives {4, 3}.
            int[] layout = new int[3];

            if (_generator.VerticalSegments[column, 0].Enabled && _generator.VerticalSegments[column, 1].Enabled && _generator.VerticalSegments[column, 2].Enabled)
            {
                layout[0] = 7;    // 7:U+C+D
                if (column == 1 || column == 2)
                {
                    if (_generator.VerticalSegments[column, 0].IsSplit && _generator.VerticalSegments[column, 0].Kind == FrameGenerator.SegmentKind.Extended)
                    {
                        layout[0] = 4;    // 4:U
                        layout[1] = 3;    // 3:C+D
                    }
                }
                if ((column == 1 || column == 2) && (_generator.VerticalSegments[column, 1].IsSplit && _generator.VerticalSegments[column, 1].Kind == FrameGenerator.SegmentKind.Extended))
                {
                    if (layout[0] == 7)   // 7:U+C+D
                    {
                        layout[0] = 6; // 6:U+C
                        layout[1] = 1; // 1:D
                    }
                    else
                    {
                        layout[1] = 2; // 2:C
                        layout[2] = 1; // 1:D
                    }
                }
            }
            else if (_generator.VerticalSegments[column, 0].Enabled && _generator.VerticalSegments[column, 1].Enabled)
            {
                layout[0] = 6; // 6:U+C
                if ((column == 1 || column == 2) && (_generator.VerticalSegments[column, 0].IsSplit && _generator.VerticalSegments[column, 0].Kind == FrameGenerator.SegmentKind.Extended))
                {
                    layout[0] = 4; // 4:U
                    layout[1] = 2; // 2:C
                }
            }
            else if (_generator.VerticalSegments[column, 0].Enabled && _generator.VerticalSegments[column, 2].Enabled)
            {
                layout[0] = 4; // 4:U
                layout[1] = 1; // 1:D
            }
            else if (_generator.VerticalSegments[column, 1].Enabled && _generator.VerticalSegments[column, 2].Enabled)
            {
                layout[0] = 3; // 3:C+D
                if ((column == 1 || column == 2) && (_generator.VerticalSegments[column, 1].IsSplit && _generator.VerticalSegments[column, 1].Kind == FrameGenerator.SegmentKind.Extended))
                {
                    layout[0] = 2; // 2:C
                    layout[1] = 1; // 1:D
                }
            }
            else if (_generator.VerticalSegments[column, 0].Enabled)
            {
                layout[0] = 4; // 4:U
            }
            else if (_generator.VerticalSegments[column, 1].Enabled)
            {
                layout[0] = 2; // 2:C
            }
            else if (_generator.VerticalSegments[column, 2].Enabled)
            {
                layout[0] = 1; // 1:D
            }

            foreach (int code in layout)
            {
                if (code == 0) continue;

                Point start = new Point(0, 0, 0);
                Point end = new Point(0, 0, 0);
                List<FrameItem> items = new List<FrameItem>();

                if (column != 0)
                {
                    if (column == 1)
                    {
                        start.X += _generator.WidthOne;
                        end.X += _generator.WidthOne;
                    }
                    else if (column == 2)
                    {
                        start.X += _generator.WidthOneTwo;
                        end.X += _generator.WidthOneTwo;
                    }
                    else if (column == 3)
                    {
                        start.X += _generator.WidthAll;
                        end.X += _generator.WidthAll;
                    }
                }

                if (code == 1) // 1:D
                {
                    start.Y += _generator.HeightOneTwo;
                    end.Y += _generator.HeightAll;
                    items.Add(_generator.VerticalSegments[column, 2]);

                    // For column 1 and above, a horizontal counts at a joint if the segment to its
                    // left is enabled or, outside column 3, the one to its right.
                    // HorizontalSegments has no column index 3, so column 3 checks only the left.
                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 2].Enabled || (column != 3 && _generator.HorizontalSegments[column, 2].Enabled))
                        {
                            // A start above a middle row moves up half a height. An end under row
                            // 3 moves down the full height, matching the half-depth shifts of the
                            // horizontal rows 0 and rowCount.
                            start.Y += GetHorizontalProfileHeight(column, 2) / 2.0;
                        }

                        if (_generator.HorizontalSegments[column - 1, 3].Enabled || (column != 3 && _generator.HorizontalSegments[column, 3].Enabled))
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 2].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 2) / 2.0;
                        }

                        if (_generator.HorizontalSegments[column, 3].Enabled)
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                }
                else if (code == 2) // 2:C
                {
                    start.Y += _generator.HeightOne;
                    end.Y += _generator.HeightOneTwo;
                    items.Add(_generator.VerticalSegments[column, 1]);

                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 1].Enabled || (column != 3 && _generator.HorizontalSegments[column, 1].Enabled))
                        {
                            start.Y += GetHorizontalProfileHeight(column, 1) / 2.0;
                        }

                        if (_generator.HorizontalSegments[column - 1, 2].Enabled || (column != 3 && _generator.HorizontalSegments[column, 2].Enabled))
                        {
                            // At row 2 the end is cut by half only when rowCount is above 2. When
                            // row 2 is the top row, its horizontal was moved down half a depth, so
                            // the full height is cut.
                            if (rowCount > 2) end.Y -= GetHorizontalProfileHeight(column, 2) / 2.0;
                            else end.Y -= GetHorizontalProfileHeight(column, 2);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 1].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 1) / 2.0;
                        }

                        // In column 0 this cut isn't guarded by an enabled check. When no beam was
                        // placed at [0,2], GetHorizontalProfileHeight gives 0 and nothing is cut.
                        if (rowCount > 2) end.Y -= GetHorizontalProfileHeight(column, 2) / 2.0;
                        else end.Y -= GetHorizontalProfileHeight(column, 2);
                    }
                }
                else if (code == 3) // 3:C+D
                {
                    start.Y += _generator.HeightOne;
                    end.Y += _generator.HeightAll;
                    items.Add(_generator.VerticalSegments[column, 1]);
                    items.Add(_generator.VerticalSegments[column, 2]);

                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 1].Enabled || (column != 3 && _generator.HorizontalSegments[column, 1].Enabled))
                        {
                            start.Y += GetHorizontalProfileHeight(column, 1) / 2.0;
                        }

                        if (_generator.HorizontalSegments[column - 1, 3].Enabled || (column != 3 && _generator.HorizontalSegments[column, 3].Enabled))
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 1].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 1) / 2.0;
                        }

                        if (_generator.HorizontalSegments[column, 3].Enabled)
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                }
                else if (code == 4) // 4:U
                {
                    end.Y += _generator.HeightOne;
                    items.Add(_generator.VerticalSegments[column, 0]);

                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 0].Enabled || (column != 3 && _generator.HorizontalSegments[column, 0].Enabled))
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column - 1, 1].Enabled || (column != 3 && _generator.HorizontalSegments[column, 1].Enabled))
                        {
                            // Same rule at row 1: half when rows continue above it, the full
                            // height when row 1 is the top row.
                            if (rowCount > 1) end.Y -= GetHorizontalProfileHeight(column, 1) / 2.0;
                            else end.Y -= GetHorizontalProfileHeight(column, 1);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 0].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column, 1].Enabled)
                        {
                            if (rowCount > 1) end.Y -= GetHorizontalProfileHeight(column, 1) / 2.0;
                            else end.Y -= GetHorizontalProfileHeight(column, 1);
                        }
                    }
                }
                else if (code == 6) // 6:U+C
                {
                    end.Y += _generator.HeightOneTwo;
                    items.Add(_generator.VerticalSegments[column, 0]);
                    items.Add(_generator.VerticalSegments[column, 1]);

                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 0].Enabled || (column != 3 && _generator.HorizontalSegments[column, 0].Enabled))
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column - 1, 2].Enabled || (column != 3 && _generator.HorizontalSegments[column, 2].Enabled))
                        {
                            if (rowCount > 2) end.Y -= GetHorizontalProfileHeight(column, 2) / 2.0;
                            else end.Y -= GetHorizontalProfileHeight(column, 2);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 0].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column, 2].Enabled)
                        {
                            if (rowCount > 2) end.Y -= GetHorizontalProfileHeight(column, 2) / 2.0;
                            else end.Y -= GetHorizontalProfileHeight(column, 2);
                        }
                    }
                }
                else if (code == 7) // 7:U+C+D
                {
                    end.Y += _generator.HeightAll;
                    items.Add(_generator.VerticalSegments[column, 0]);
                    items.Add(_generator.VerticalSegments[column, 1]);
                    items.Add(_generator.VerticalSegments[column, 2]);

                    if (column > 0)
                    {
                        if (_generator.HorizontalSegments[column - 1, 0].Enabled || (column != 3 && _generator.HorizontalSegments[column, 0].Enabled))
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column - 1, 3].Enabled || (column != 3 && _generator.HorizontalSegments[column, 3].Enabled))
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                    else
                    {
                        if (_generator.HorizontalSegments[column, 0].Enabled)
                        {
                            start.Y += GetHorizontalProfileHeight(column, 0);
                        }

                        if (_generator.HorizontalSegments[column, 3].Enabled)
                        {
                            end.Y -= GetHorizontalProfileHeight(column, 3);
                        }
                    }
                }

                // As for horizontals, the first covered segment supplies the template for the
                // whole run.
                BeamTemplate template = _generator.Parts[items[0].TemplateIndex];

                // Outer columns move half of dimensions[3] inward: column 0 to the right and the
                // last column (column == columnCount) to the left. The full and half trims in
                // CreateHorizontalBeams meet these faces.
                if (column == 0)
                {
                    List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(template.Profile, template.Rotation);
                    start.X += dimensions[3] / 2.0;
                    end.X += dimensions[3] / 2.0;
                }
                else if (column == columnCount)
                {
                    List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(template.Profile, template.Rotation);
                    start.X -= dimensions[3] / 2.0;
                    end.X -= dimensions[3] / 2.0;
                }

                InsertBeam(start, end, template, items);
            }
        }

		/// <param name="column"></param>
        /// <param name="row"></param>
		/// <returns>The profile height of the horizontal beam at the given joint.</returns>
        private Double
        GetHorizontalProfileHeight(int column , int row )
        {
            // column names a vertical grid line. The horizontal segment to its right,
            // [column,row], is tried first, then the one to its left. Column 3 has no right
            // segment, so it maps to 2, the segment on its left, with no further fallback. Only
            // inserted beams count, so the result is 0 where neither side has one. Example: column
            // 2, row 1 with no beam at [2,1] but one at [1,1] gives that beam's height.
            bool checkPrevious = true;
            if (column == 3)
            {
                column = 2;
                checkPrevious = false;
            }

            double height = 0;

            if (_generator.HorizontalSegments[column, row].CreatedBeam != null)
            {
                // Height comes from the inserted beam's own profile and rotation, so a merged beam
                // gives the same value at every joint it crosses.
                List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(_generator.HorizontalSegments[column, row].CreatedBeam.Profile.ProfileString, _generator.HorizontalSegments[column, row].CreatedBeam.Position.Rotation);
                height = dimensions[3];
            }
            else if (checkPrevious && column - 1 > -1)
            {
                if (_generator.HorizontalSegments[column - 1, row].CreatedBeam != null)
                {
                    List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(_generator.HorizontalSegments[column - 1, row].CreatedBeam.Profile.ProfileString, _generator.HorizontalSegments[column - 1, row].CreatedBeam.Position.Rotation);
                    height = dimensions[3];
                }
            }

            return height;
        }

		/// <param name="column"></param>
        /// <param name="row"></param>
		/// <returns>The profile height of the vertical beam at the given joint.</returns>
        private double
        GetVerticalProfileHeight(int column , int row )
        {
            // Works from templates rather than inserted beams, because horizontals call it before
            // any vertical exists. Row 3 maps to 2, the topmost vertical segment. A vertical
            // counts at the joint when the segment above it, [column,row], or the one below,
            // [column,row−1], is enabled; otherwise the result is 0.
            if (row == 3) row = 2;

            double height = 0;
            int templateIndex = -1;

            bool enabled = _generator.VerticalSegments[column, row].Enabled;
            if (row - 1 > -1) enabled |= _generator.VerticalSegments[column, row - 1].Enabled;

            // Walks up from row through the unbroken run of enabled segments and keeps the first
            // TemplateIndex that isn't −1. It stops at the first disabled segment, so a disabled
            // [column,row] leaves −1.
            for (int i = row; i < 3; i++)
            {
                if (_generator.VerticalSegments[column, i].Enabled)
                {
                    if (templateIndex == -1)
                    {
                        templateIndex = _generator.VerticalSegments[column, i].TemplateIndex;
                    }
                    else break;
                }
                else
                {
                    break;
                }
            }

            // This fallback covers the case where only the segment below the joint is enabled, or
            // where the run above carried no index. It walks down from row 2 toward row+1, stops
            // at a disabled segment and keeps the last index found. Example: column 1, row 1 with
            // [1,1] disabled, [1,0] enabled and [1,2] enabled with index 3 gives the height of
            // Parts[3].
            if (templateIndex == -1)
            {
                if (enabled)
                {
                    for (int i = 2; i > row; i--)
                    {
                        if (!_generator.VerticalSegments[column, i].Enabled) break;
                        if (_generator.VerticalSegments[column, i].TemplateIndex != -1)
                        {
                            templateIndex = _generator.VerticalSegments[column, i].TemplateIndex;
                        }
                    }
                }
            }

            if (enabled)
            {
                // Index 0 is the default when no segment supplied one.
                if (templateIndex == -1) templateIndex = 0;

                List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions(_generator.Parts[templateIndex].Profile, _generator.Parts[templateIndex].Rotation);

                return dimensions[3];
            }

            return height;
        }

        private void 
        SetupSegmentGeometry()
        {
			// A fixed 1000-unit grid used to find the topology; in this file the inserted beams
			// take their coordinates from the generator's widths and heights instead. Horizontal
			// [c,r] runs from (1000c, 1000r) to (1000(c+1), 1000r), and vertical [c,r] from
			// (1000c, 1000r) to (1000c, 1000(r+1)).
			Point p00 = new Point (0,0,0);

			Point p10 = new Point (1000, 0, 0);
			Point p20 = new Point (2000, 0, 0);
			Point p30 = new Point (3000, 0, 0);
			Point p01 = new Point (0,1000, 0);
			Point p11 = new Point (1000,1000, 0);
			Point p21 = new Point (2000,1000, 0);
			Point p31 = new Point (3000,1000, 0);
			Point p02 = new Point (0,2000, 0);
			Point p12 = new Point (1000,2000, 0);
			Point p22 = new Point (2000,2000, 0);
			Point p32 = new Point (3000,2000, 0);
			Point p03 = new Point (0,3000, 0);
			Point p13 = new Point (1000,3000, 0);
			Point p23 = new Point (2000,3000, 0);
			Point p33 = new Point (3000,3000, 0);

            _generator.HorizontalSegments[0, 0].StartPoint = new Point(p00);
            _generator.HorizontalSegments[0, 0].EndPoint = new Point(p10);
            _generator.HorizontalSegments[1, 0].StartPoint = new Point(p10);
            _generator.HorizontalSegments[1, 0].EndPoint = new Point(p20);
            _generator.HorizontalSegments[2, 0].StartPoint = new Point(p20);
            _generator.HorizontalSegments[2, 0].EndPoint = new Point(p30);

            _generator.HorizontalSegments[0, 1].StartPoint = new Point(p01);
            _generator.HorizontalSegments[0, 1].EndPoint = new Point(p11);
            _generator.HorizontalSegments[1, 1].StartPoint = new Point(p11);
            _generator.HorizontalSegments[1, 1].EndPoint = new Point(p21);
            _generator.HorizontalSegments[2, 1].StartPoint = new Point(p21);
            _generator.HorizontalSegments[2, 1].EndPoint = new Point(p31);

            _generator.HorizontalSegments[0, 2].StartPoint = new Point(p02);
            _generator.HorizontalSegments[0, 2].EndPoint = new Point(p12);
            _generator.HorizontalSegments[1, 2].StartPoint = new Point(p12);
            _generator.HorizontalSegments[1, 2].EndPoint = new Point(p22);
            _generator.HorizontalSegments[2, 2].StartPoint = new Point(p22);
            _generator.HorizontalSegments[2, 2].EndPoint = new Point(p32);

            _generator.HorizontalSegments[0, 3].StartPoint = new Point(p03);
            _generator.HorizontalSegments[0, 3].EndPoint = new Point(p13);
            _generator.HorizontalSegments[1, 3].StartPoint = new Point(p13);
            _generator.HorizontalSegments[1, 3].EndPoint = new Point(p23);
            _generator.HorizontalSegments[2, 3].StartPoint = new Point(p23);
            _generator.HorizontalSegments[2, 3].EndPoint = new Point(p33);


            _generator.VerticalSegments[0, 0].StartPoint = new Point(p00);
            _generator.VerticalSegments[0, 0].EndPoint = new Point(p01);
            _generator.VerticalSegments[0, 1].StartPoint = new Point(p01);
            _generator.VerticalSegments[0, 1].EndPoint = new Point(p02);
            _generator.VerticalSegments[0, 2].StartPoint = new Point(p02);
            _generator.VerticalSegments[0, 2].EndPoint = new Point(p03);

            _generator.VerticalSegments[1, 0].StartPoint = new Point(p10);
            _generator.VerticalSegments[1, 0].EndPoint = new Point(p11);
            _generator.VerticalSegments[1, 1].StartPoint = new Point(p11);
            _generator.VerticalSegments[1, 1].EndPoint = new Point(p12);
            _generator.VerticalSegments[1, 2].StartPoint = new Point(p12);
            _generator.VerticalSegments[1, 2].EndPoint = new Point(p13);

            _generator.VerticalSegments[2, 0].StartPoint = new Point(p20);
            _generator.VerticalSegments[2, 0].EndPoint = new Point(p21);
            _generator.VerticalSegments[2, 1].StartPoint = new Point(p21);
            _generator.VerticalSegments[2, 1].EndPoint = new Point(p22);
            _generator.VerticalSegments[2, 2].StartPoint = new Point(p22);
            _generator.VerticalSegments[2, 2].EndPoint = new Point(p23);

            _generator.VerticalSegments[3, 0].StartPoint = new Point(p30);
            _generator.VerticalSegments[3, 0].EndPoint = new Point(p31);
            _generator.VerticalSegments[3, 1].StartPoint = new Point(p31);
            _generator.VerticalSegments[3, 1].EndPoint = new Point(p32);
            _generator.VerticalSegments[3, 2].StartPoint = new Point(p32);
            _generator.VerticalSegments[3, 2].EndPoint = new Point(p33);

            // Every segment, disabled ones included, is reset to internal and not reversed; only
            // enabled ones become lines for the polygon search.
            List<LineSegment> lines = new List<LineSegment>();

            foreach (FrameItem item in _generator.Segments)
            {
                if (item.Enabled) {lines.Add(new LineSegment(new Point(item.StartPoint), item.EndPoint));}item.IsInternal = true; item.IsReversed = false;
            }

            List<Polygon> polygons = new List<Polygon>();
            PolygonOperation.CreatePolygons creator = new PolygonOperation.CreatePolygons();

            // CreatePolygons fills polygons from the lines. Each polygon edge is then matched to
            // the segment with the same two end points, in either direction.
            creator.Create(lines, ref polygons);

            foreach (Polygon polygon in polygons)
            {
                bool clockwise = IsClockwise(polygon);

                for (int index = 0; index < polygon.Points.Count; index++)
                {
                    // The last point pairs with the first, so the closing edge is matched too.
                    int nextIndex = index + 1; if (nextIndex >= polygon.Points.Count) nextIndex = 0;
                    Point first = polygon.Points[index] as Point;
                    Point second = polygon.Points[nextIndex] as Point;

                    foreach (FrameItem item in _generator.Segments)
                    {
                        bool forward = Geo.CompareTwoPoints3D(first, item.StartPoint) && Geo.CompareTwoPoints3D(second, item.EndPoint);
                        bool backward = Geo.CompareTwoPoints3D(first, item.EndPoint) && Geo.CompareTwoPoints3D(second, item.StartPoint);

                        // A matched segment is marked not internal. IsReversed becomes true when
                        // the segment runs the same way as a clockwise polygon, or against a
                        // counter-clockwise one, so it ends true just when the segment points
                        // clockwise around that polygon. A segment on several polygons keeps the
                        // flags from the last match.
                        if (forward || backward)
                        {
                            item.IsInternal = false;
                            if (clockwise) { item.IsReversed = forward; }
                            else { item.IsReversed = backward; }
                            // No two grid segments share both end points, so the first match is
                            // the only one.
                            break;
                        }
                    }
                }
            }
        }

		/// <param name="polygon"></param>
		/// <returns>True when the signed area sum of the polygon is positive.</returns>
        private System.Boolean
        IsClockwise (Polygon polygon)
        {
            // Sums (x2 − x1)(y2 + y1) over every edge, wrapping from the last point back to the
            // first; a positive sum means the points go clockwise with Y up. Example: (0,0),
            // (0,1000), (1000,1000), (1000,0) gives 0 + 2,000,000 + 0 + 0 > 0, so true. A polygon
            // with no points sums to 0 and gives false.
            double area = 0.0;
            int current = 0;
            int next = current + 1;
            while (current < polygon.Points.Count)
            {
                Point currentPoint = polygon.Points[current] as Point;
                Point nextPoint = polygon.Points[next] as Point;
                area += (nextPoint.X - currentPoint.X) * (nextPoint.Y + currentPoint.Y);
                current++;
                next++;
                if (next >= polygon.Points.Count) { next -= polygon.Points.Count; }
            }
            return Compare.GT(area,0);
        }

        private void
        PropagateTemplateIndices()
        {
            // Rebuilds the same layout codes as CreateHorizontalBeams and CreateVerticalBeams, so
            // the split rules there and here must stay alike. For each merged run, the first
            // segment's TemplateIndex is copied to the others: 3 copies M to R, 6 copies L to M,
            // and 7 copies L to M and R. Single-segment codes copy nothing. Example: codes {4, 3}
            // copy [1,row]'s index to [2,row] and leave [0,row] as it is.
            for (int row = 0 ; row < 4 ; row++)
            {
                int[] layout = new int[3];
                if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[1, row].Enabled && _generator.HorizontalSegments[2, row].Enabled) { layout[0] = 7; if (row == 1 || row == 2) { if (_generator.HorizontalSegments[1, row].IsSplit && _generator.HorizontalSegments[1, row].Kind == FrameGenerator.SegmentKind.Standard) { layout[0] = 4; layout[1] = 3; } } if ((row == 1 || row == 2) && (_generator.HorizontalSegments[2, row].IsSplit && _generator.HorizontalSegments[2, row].Kind == FrameGenerator.SegmentKind.Standard)) { if (layout[0] == 7) { layout[0] = 6; layout[1] = 1; } else { layout[1] = 2; layout[2] = 1; } } }
                else if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[1, row].Enabled) { layout[0] = 6; if ((row == 1 || row == 2) && (_generator.HorizontalSegments[1, row].IsSplit && _generator.HorizontalSegments[1, row].Kind == FrameGenerator.SegmentKind.Standard)) { layout[0] = 4; layout[1] = 2; } }
                else if (_generator.HorizontalSegments[0, row].Enabled && _generator.HorizontalSegments[2, row].Enabled) { layout[0] = 4; layout[1] = 1; }
                else if (_generator.HorizontalSegments[1, row].Enabled && _generator.HorizontalSegments[2, row].Enabled) { layout[0] = 3; if ((row == 1 || row == 2) && (_generator.HorizontalSegments[2, row].IsSplit && _generator.HorizontalSegments[2, row].Kind == FrameGenerator.SegmentKind.Standard)) { layout[0] = 2; layout[1] = 1; } }
                else if (_generator.HorizontalSegments[0, row].Enabled) { layout[0] = 4; }
                else if (_generator.HorizontalSegments[1, row].Enabled) { layout[0] = 2; }
                else if (_generator.HorizontalSegments[2, row].Enabled) { layout[0] = 1; }

                foreach (int code in layout)
                {
					if (code != 0)
                    {
						if (code == 3)
                        {
							_generator.HorizontalSegments[2, row].TemplateIndex = _generator.HorizontalSegments[1, row].TemplateIndex;
						}
                        else if (code == 6)
                        {
							_generator.HorizontalSegments[1, row].TemplateIndex = _generator.HorizontalSegments[0, row].TemplateIndex;
						}
                        else if (code == 7)
                        {
							_generator.HorizontalSegments[1, row].TemplateIndex = _generator.HorizontalSegments[0, row].TemplateIndex;
							_generator.HorizontalSegments[2, row].TemplateIndex = _generator.HorizontalSegments[0, row].TemplateIndex;
						}
					}
				}
			}

			// In this loop, row indexes the vertical grid line, the first index of
			// VerticalSegments; U, C and D take the places of L, M and R.
			for (int row = 0 ; row < 4 ; row++)
            {
                int[] layout = new int[3]; if (_generator.VerticalSegments[row, 0].Enabled && _generator.VerticalSegments[row, 1].Enabled && _generator.VerticalSegments[row, 2].Enabled) { layout[0] = 7; if (row == 1 || row == 2) { if (_generator.VerticalSegments[row, 0].IsSplit && _generator.VerticalSegments[row, 0].Kind == FrameGenerator.SegmentKind.Extended) { layout[0] = 4; layout[1] = 3; } } if ((row == 1 || row == 2) && (_generator.VerticalSegments[row, 1].IsSplit && _generator.VerticalSegments[row, 1].Kind == FrameGenerator.SegmentKind.Extended)) { if (layout[0] == 7) { layout[0] = 6; layout[1] = 1; } else { layout[1] = 2; layout[2] = 1; } } }
                else if (_generator.VerticalSegments[row, 0].Enabled && _generator.VerticalSegments[row, 1].Enabled) { layout[0] = 6; if ((row == 1 || row == 2) && (_generator.VerticalSegments[row, 0].IsSplit && _generator.VerticalSegments[row, 0].Kind == FrameGenerator.SegmentKind.Extended)) { layout[0] = 4; layout[1] = 2; } }
                else if (_generator.VerticalSegments[row, 0].Enabled && _generator.VerticalSegments[row, 2].Enabled) { layout[0] = 4; layout[1] = 1; }
                else if (_generator.VerticalSegments[row, 1].Enabled && _generator.VerticalSegments[row, 2].Enabled) { layout[0] = 3; if ((row == 1 || row == 2) && (_generator.VerticalSegments[row, 1].IsSplit && _generator.VerticalSegments[row, 1].Kind == FrameGenerator.SegmentKind.Extended)) { layout[0] = 2; layout[1] = 1; } }
                else if (_generator.VerticalSegments[row, 0].Enabled) { layout[0] = 4; }
                else if (_generator.VerticalSegments[row, 1].Enabled) { layout[0] = 2; }
                else if (_generator.VerticalSegments[row, 2].Enabled) { layout[0] = 1; }

                foreach (int code in layout)
                {
					if (code != 0)
                    {
						if (code == 3)
                        {
							_generator.VerticalSegments[row, 2].TemplateIndex = _generator.VerticalSegments[row, 1].TemplateIndex;
						}
                        else if (code == 6)
                        {
							_generator.VerticalSegments[row, 1].TemplateIndex = _generator.VerticalSegments[row, 0].TemplateIndex;
						}
                        else if (code == 7)
                        {
							_generator.VerticalSegments[row, 1].TemplateIndex = _generator.VerticalSegments[row, 0].TemplateIndex;
							_generator.VerticalSegments[row, 2].TemplateIndex = _generator.VerticalSegments[row, 0].TemplateIndex;
						}
					}
				}
			}
        }

        /// <param name="start">
        /// A <see cref="Point"/>
        /// </param>
        /// <param name="end">
        /// A <see cref="Point"/>
        /// </param>
        /// <returns>
        /// A <see cref="Beam"/>
        /// </returns>
        private Beam
        InsertBeam(Point start, Point end, BeamTemplate template, List<FrameItem> items)
        {
            // Beam settings come from the template. Position1 values 0, 1 and 2 select depth
            // MIDDLE, FRONT and BEHIND; any other value leaves the depth as the new Beam has it.
            // Position2 is the depth offset. The beam is inserted before the template's user
            // attribute is written to it.
            Beam result = null;

            // When start != end is false, no beam is made, null is returned and the items keep the
            // null CreatedBeam their caller set.
            if (start != end)
            {
                // A null template falls back to the first entry of Parts.
                if (template == null) template = _generator.Parts[0];

                { Beam beam = new Beam(); beam.StartPoint = new Point (start); beam.EndPoint = new Point (end); beam.Class = template.Class; beam.Material.MaterialString = template.Material; beam.Name = template.Name; beam.PartNumber.Prefix = template.Prefix; beam.PartNumber.StartNumber = template.StartNumber; beam.Profile.ProfileString = template.Profile; if (_generator.Position1 == 0) { beam.Position.Depth = Position.DepthEnum.MIDDLE; } else if (_generator.Position1 == 1) { beam.Position.Depth = Position.DepthEnum.FRONT; } else if (_generator.Position1 == 2) { beam.Position.Depth = Position.DepthEnum.BEHIND; } beam.Position.DepthOffset = _generator.Position2; beam.Position.Rotation = template.Rotation; beam.Insert(); result = beam; } result.SetUserProperty(ResourceStrings.GetString(25057), template.UserAttribute);

                // Every covered segment points at the same beam; CreateBeams and
                // AdjustOutlineBeams use its GUID to handle it only once.
                foreach (FrameItem item in items) item.CreatedBeam = result;
            }

            return result;
        }

        private void 
        AdjustOutlineBeams()
        {
            // processed holds GUIDs already handled. A beam shared by several segments is changed
            // once, by the first of them in Segments order, and that segment's IsInternal and
            // IsReversed decide for the whole beam.
            List<String> processed = new List<String>();
            foreach (FrameItem item in _generator.Segments)
            {
                Beam beam = item.CreatedBeam;
                // A non-internal beam gets plane LEFT and moves half of dimensions[3]. A reversed
                // one has its ends swapped first and moves +Y if horizontal or −X if vertical; the
                // others move −Y or +X. Example: a vertical of height 80 that isn't reversed moves
                // 40 in +X. An empty name gets one resource name for outline beams and another for
                // internal ones, and Modify writes the changes.
                if (beam != null)
                {
                    {Guid guid = item.CreatedBeam.Identifier.GUID; {String key = guid.ToString(); if (processed.Contains(key)) { continue; } else { processed.Add(key); }if (!item.IsInternal) { item.CreatedBeam.Position.Plane = Position.PlaneEnum.LEFT; List<Double> dimensions = CSGeneratewindowframeNetm054Form.ProfileSelector.ParseLibraryProfileDimensions (item.CreatedBeam.Profile.ProfileString , item.CreatedBeam.Position.Rotation);if (item.IsReversed) { processed.Add(key); Point swap = new Point(item.CreatedBeam.StartPoint); item.CreatedBeam.StartPoint = item.CreatedBeam.EndPoint; item.CreatedBeam.EndPoint = swap; if (item.IsHorizontal) { item.CreatedBeam.StartPoint.Y += dimensions[3] / 2.0; item.CreatedBeam.EndPoint.Y += dimensions[3] / 2.0; } else { item.CreatedBeam.StartPoint.X -= dimensions[3] / 2.0; item.CreatedBeam.EndPoint.X -= dimensions[3] / 2.0; } } else if (item.IsHorizontal) { item.CreatedBeam.StartPoint.Y -= dimensions[3] / 2.0; item.CreatedBeam.EndPoint.Y -= dimensions[3] / 2.0; } else { item.CreatedBeam.StartPoint.X += dimensions[3] / 2.0; item.CreatedBeam.EndPoint.X += dimensions[3] / 2.0; } if (item.CreatedBeam.Name == String.Empty) item.CreatedBeam.Name = ResourceStrings.GetString(25065);}else{if (item.CreatedBeam.Name == string.Empty) item.CreatedBeam.Name = ResourceStrings.GetString(24989); }item.CreatedBeam.Modify(); continue;}
                    }
                }
            }
        }
        #endregion
    }
}
