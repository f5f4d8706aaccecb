/*
 * Turns plugin dialog data and three picked points into a checked description of a frame whose
 * members lie on a grid of three columns by three rows. The constructor reads part templates and
 * the 24 grid members with their flags, builds every rectangular panel of grid cells, then copies
 * naming, side, offset and size settings and replaces unset ones with defaults. ReadInputs must be
 * called afterwards. It measures width and height from the points, fills missing sizes, checks
 * their order and tests the active members against the panels. Results are exposed through
 * read-only properties, with IsValid and ErrorCode reporting the outcome.
 */
using System;
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using pelnovel;
using CS_Generate_window_frame_Net_m054;

/// <summary>
/// All state lives in instance fields that the constructor sets and ReadInputs updates. Every
/// setter is private, so other code can only read the results.
/// </summary>
class FrameGenerator
{
    // klasa przechowujaca dane otrzymane ze wskazanych palcikow lub zaznaczonych punktow
    public enum ErrorCode2
    {
        /// <summary>
        /// Set when an active member belongs to no panel whose IsClosed returns true.
        /// </summary>
        None,
        HeightOneInvalid,
        HeightOneTwoInvalid,
        HeightAllInvalid,
        /// <summary>
        /// Starting value. It stays when the points are missing or OffPoint lies on the picked
        /// line, or when CompleteSizes fails and no later check overwrites it.
        /// </summary>
        MemberSpanInvalid,
        NoMemberSelected,
        /// <summary>
        /// Replaces HeightOneTwoInvalid or HeightAllInvalid when the height was measured from the
        /// picked points; WidthMismatch does the same for widths.
        /// </summary>
        HeightMismatch,
        WidthMismatch,
        /// <summary>
        /// Set when the closed panels do not all link to each other through shared members.
        /// </summary>
        PanelGroupingFailed,
        WidthOneInvalid,
        WidthOneTwoInvalid,
        WidthAllInvalid
    }
    /// <summary>
    /// Extended is chosen in ReadSegments for a member tied to one of the four FourSegments
    /// switches when that switch equals 1; every other member is Standard.
    /// </summary>
    public enum SegmentKind
    {
        Standard,
        Extended
    }
    /// <summary>
    /// Mapped from AssNameType: 1 gives Numbered, 2 gives Custom, and any other value gives
    /// Default.
    /// </summary>
    public enum NameType2
    {
        Default,
        Numbered,
        Custom
    }
    /// <summary>
    /// Last list handed to ReadInputs. Entries 0, 1 and 2 are read as the line start, the line end
    /// and the offset point.
    /// </summary>
    private List<PluginBase.InputDefinition> inputs;

    public FrameGenerator(PluginBase plugin, StructuresData data)
    {
        // IsValid starts true and is only ever cleared afterwards.
        this.ErrorCode = ErrorCode2.MemberSpanInvalid;
        this.IsValid = true;
        this.plugin = plugin;
        this.ModelInstance = new Model();
        this.Segments = new List<FrameItem>();
        this.Parts = new List<BeamTemplate>();
        this.SecondaryParts = new List<BeamTemplate>();
        this.HorizontalSegments = new FrameItem[3, 4];
        this.VerticalSegments = new FrameItem[4, 3];
        // Order matters here: the lists and arrays above must be allocated first because these
        // calls add to them, and ReadSegments also builds Panels from the filled arrays.
        this.ReadPartProperties(data);
        this.ReadSegments(data);
        this.Position1 = data.AssPosition1;
        this.Position2 = data.AssPosition2;
        this.Prefix = data.AssPrefix;
        this.StartNumber = data.AssStartNumber;
        this.Description = data.AssDescription;
        this.NameText = data.AssNameText;
        this.NameType = NameType2.Default;
        if (data.AssNameType == 1)
        {
            this.NameType = NameType2.Numbered;
        }
        else if (data.AssNameType == 2)
        {
            this.NameType = NameType2.Custom;
        }
        // Four ';'-separated entries are expected, entries 0 and 1 for widths and 2 and 3 for
        // heights. ApplyDefaults replaces the whole list when the count differs.
        this.sizeEnabled = new List<string>(data.SizeEnabled.Split(new char[]
        {
            ';'
        }));
        this.WidthAll = data.ColAllWidth;
        this.WidthOneTwo = data.ColOneTwoWidth;
        this.WidthOne = data.ColOneWidth;
        this.HeightAll = data.RowAllHeight;
        this.HeightOne = data.RowOneHeight;
        this.HeightOneTwo = data.RowOneTwoHeight;
        // Any CreateSide value other than 1 sets ReverseSide.
        this.ReverseSide = !(data.CreateSide == 1);
        this.Sides = new List<FrameSpec>();
        // Nine side specifications, one for each group P1..P9. Each also receives the whole data
        // object and the plugin.
        this.Sides.Add(new FrameSpec(data.P1Side, data.P1EntityType, data.P1HorizontalHinge1, data.P1HorizontalHinge2, data.P1VerticalHinge1, data.P1VerticalHinge2, data.P1VerticalHinge3, data.P1Slide1, data.P1Slide2, data.ProfileType1, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P2Side, data.P2EntityType, data.P2HorizontalHinge1, data.P2HorizontalHinge2, data.P2VerticalHinge1, data.P2VerticalHinge2, data.P2VerticalHinge3, data.P2Slide1, data.P2Slide2, data.ProfileType2, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P3Side, data.P3EntityType, data.P3HorizontalHinge1, data.P3HorizontalHinge2, data.P3VerticalHinge1, data.P3VerticalHinge2, data.P3VerticalHinge3, data.P3Slide1, data.P3Slide2, data.ProfileType3, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P4Side, data.P4EntityType, data.P4HorizontalHinge1, data.P4HorizontalHinge2, data.P4VerticalHinge1, data.P4VerticalHinge2, data.P4VerticalHinge3, data.P4Slide1, data.P4Slide2, data.ProfileType4, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P5Side, data.P5EntityType, data.P5HorizontalHinge1, data.P5HorizontalHinge2, data.P5VerticalHinge1, data.P5VerticalHinge2, data.P5VerticalHinge3, data.P5Slide1, data.P5Slide2, data.ProfileType5, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P6Side, data.P6EntityType, data.P6HorizontalHinge1, data.P6HorizontalHinge2, data.P6VerticalHinge1, data.P6VerticalHinge2, data.P6VerticalHinge3, data.P6Slide1, data.P6Slide2, data.ProfileType6, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P7Side, data.P7EntityType, data.P7HorizontalHinge1, data.P7HorizontalHinge2, data.P7VerticalHinge1, data.P7VerticalHinge2, data.P7VerticalHinge3, data.P7Slide1, data.P7Slide2, data.ProfileType7, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P8Side, data.P8EntityType, data.P8HorizontalHinge1, data.P8HorizontalHinge2, data.P8VerticalHinge1, data.P8VerticalHinge2, data.P8VerticalHinge3, data.P8Slide1, data.P8Slide2, data.ProfileType8, data, this.plugin));
        this.Sides.Add(new FrameSpec(data.P9Side, data.P9EntityType, data.P9HorizontalHinge1, data.P9HorizontalHinge2, data.P9VerticalHinge1, data.P9VerticalHinge2, data.P9VerticalHinge3, data.P9Slide1, data.P9Slide2, data.ProfileType9, data, this.plugin));
        this.InputType = data.InputType;
        // Values outside 0..8 fall back to 0, which ReadInputs treats as measuring both width and
        // height with all four offsets subtracted.
        if (this.InputType < 0 || this.InputType > 8)
        {
            this.InputType = 0;
        }
        this.OffsetLeft = data.OffsetLeft;
        this.OffsetRight = data.OffsetRight;
        this.OffsetTop = data.OffsetTop;
        this.OffsetBottom = data.OffsetBottom;
        // Only the value 1 turns IncludeSide on.
        this.IncludeSide = data.IncludeSide == 1;
        // Runs last so it sees the values copied above. ReadInputs depends on the offsets and the
        // sizeEnabled list that this step normalizes.
        this.ApplyDefaults();
    }

    /// <summary>
    /// Derives the measured width and height, completes the three sizes per direction (One, OneTwo,
    /// All), requires them to rise strictly, then checks the member layout. Any exception in the
    /// measuring stage is swallowed and only clears IsValid.
    /// </summary>
    public void ReadInputs(List<PluginBase.InputDefinition> inputList)
    {
        try
        {
            // weryfikacja
            inputs = inputList;
            // An empty or missing list clears IsValid without returning. The null-point check
            // below then ends the method.
            if (inputs == null || inputs.Count == 0)
            {
                IsValid = false;
            }
            else
            {
                // With fewer than three inputs these indexers throw, and the catch turns that into
                // IsValid = false. An input that is not a Point becomes null through 'as'.
                LineStart = (inputs[0].GetInput() as Point); // punkt pierwszy
                LineEnd = (inputs[1].GetInput() as Point); // punkt drugi
                OffPoint = (inputs[2].GetInput() as Point); // normalna punkt
            }
            // flag3 records that the width came from the points and flag4 that the height did.
            // They select the Mismatch error codes later.
            bool flag3 = false;
            bool flag4 = false;
            double num = 0.0;
            if (this.LineStart == null || this.LineEnd == null || this.OffPoint == null)
            {
                IsValid = false;
                return;
            }
            // Foot of the perpendicular from OffPoint to the picked line. If OffPoint lies on the
            // line the height would be zero, so the input is rejected.
            Point point = Projection.PointToLine(this.OffPoint, new Line(this.LineStart, this.LineEnd));
            if (Geo.CompareTwoPoints3D(point, this.OffPoint))
            {
                IsValid = false;
                return;
            }
            // num is the perpendicular distance, used as height, and num2 is the line length, used
            // as width. Example: start (0,0,0), end (3000,0,0) and OffPoint (500,1200,0) give
            // width 3000 and height 1200.
            num = Geo.GetDistanceBeetveenTwoPoints3D(point, this.OffPoint);
            double num2 = Geo.GetDistanceBeetveenTwoPoints3D(this.LineStart, this.LineEnd);
            // Type 0 trims both directions, type 1 only the width, and types 2 and 4 only the
            // height; other types keep the raw distances. Example: width 3000 with left and right
            // offsets of 50 gives 2900.
            if (this.InputType == 0)
            {
                num2 = num2 - this.OffsetLeft;
                num2 = num2 - this.OffsetRight;
                num = num - this.OffsetBottom;
                num = num - this.OffsetTop;
            }
            else if (this.InputType == 1)
            {
                num2 = num2 - this.OffsetLeft; // odejmowanie lewego offsetu
                num2 = num2 - this.OffsetRight; // odejmowanie prawego offsetu
            }
            else if (this.InputType == 2)
            {
                num = num - this.OffsetBottom;
                num = num - this.OffsetTop;
            }
            else if (this.InputType == 4)
            {
                num = num - this.OffsetBottom; // odejmowanie dolego offsetu
                num = num - this.OffsetTop; // odejmowanie gornego offsetu
            }

            // For types 0 and 1 the width is stored in WidthAll if sizeEnabled[1] equals resource
            // string 11069, else in WidthOneTwo if sizeEnabled[0] does, else in WidthOne.
            if (this.InputType == 0 || this.InputType == 1)
            {
                flag3 = true;
                if (this.sizeEnabled[1] == ResourceStrings.GetString(11069))
                {
                    this.WidthAll = num2;
                }
                else if (this.sizeEnabled[0] == ResourceStrings.GetString(11069))
                {
                    this.WidthOneTwo = num2;
                }
                else
                {
                    this.WidthOne = num2;
                }
            }
            // Heights follow the same rule with indices 3 and 2. Types 3 and 5..8 measure neither
            // direction, so their sizes come only from the dialog data.
            if (this.InputType == 0 || this.InputType == 2 || this.InputType == 4)
            {
                flag4 = true;
                if (this.sizeEnabled[3] == ResourceStrings.GetString(11069))
                {
                    this.HeightAll = num;
                }
                else if (this.sizeEnabled[2] == ResourceStrings.GetString(11069))
                {
                    this.HeightOneTwo = num;
                }
                else
                {
                    this.HeightOne = num;
                }
            }
            // Read after the measured value is stored, so a measured size counts as given when
            // CompleteSizes derives the others.
            bool heightOneDefault = this.plugin.IsDefaultValue(this.HeightOne);
            bool heightOneTwoDefault = this.plugin.IsDefaultValue(this.HeightOneTwo);
            bool heightAllDefault = this.plugin.IsDefaultValue(this.HeightAll);
            bool widthOneDefault = this.plugin.IsDefaultValue(this.WidthOne);
            bool widthOneTwoDefault = this.plugin.IsDefaultValue(this.WidthOneTwo);
            bool widthAllDefault = this.plugin.IsDefaultValue(this.WidthAll);

            // Index 0 holds One, 1 holds OneTwo and 2 holds All. CompleteSizes edits the list in
            // place, and the values are copied back afterwards.
            List<double> list = new List<double>(); // lista double
            list.Add(this.WidthOne);
            list.Add(this.WidthOneTwo);
            list.Add(this.WidthAll);
            this.CompleteSizes(list, widthOneDefault, widthOneTwoDefault, widthAllDefault, this.sizeEnabled[0] == ResourceStrings.GetString(11069), this.sizeEnabled[1] == ResourceStrings.GetString(11069));
            this.WidthOne = list[0];
            this.WidthOneTwo = list[1];
            this.WidthAll = list[2];
            list = new List<double>();
            list.Add(this.HeightOne);
            list.Add(this.HeightOneTwo);
            list.Add(this.HeightAll);
            this.CompleteSizes(list, heightOneDefault, heightOneTwoDefault, heightAllDefault, this.sizeEnabled[2] == ResourceStrings.GetString(11069), this.sizeEnabled[3] == ResourceStrings.GetString(11069));
            this.HeightOne = list[0];
            this.HeightOneTwo = list[1];
            this.HeightAll = list[2];
            // Every failing check overwrites ErrorCode, so when several fail the last one wins. A
            // width failure therefore hides a height failure.
            if (Compare.LE(this.HeightOne, 0.0))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.HeightOneInvalid;
            }
            // OneTwo must exceed One and All must exceed OneTwo; because the test is Compare.LE,
            // equal values also fail.
            if (Compare.LE(this.HeightOneTwo, this.HeightOne))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.HeightOneTwoInvalid;
                // When the height was measured from the points, the conflict is reported as
                // HeightMismatch instead.
                if (flag4)
                {
                    ErrorCode = ErrorCode2.HeightMismatch;
                }
            }
            if (Compare.LE(this.HeightAll, this.HeightOneTwo))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.HeightAllInvalid;
                if (flag4)
                {
                    ErrorCode = ErrorCode2.HeightMismatch;
                }
            }
            if (Compare.LE(this.WidthOne, 0.0))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.WidthOneInvalid;
            }
            if (Compare.LE(this.WidthOneTwo, this.WidthOne))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.WidthOneTwoInvalid;
                if (flag3)
                {
                    ErrorCode = ErrorCode2.WidthMismatch;
                }
            }
            if (Compare.LE(this.WidthAll, this.WidthOneTwo))
            {
                IsValid = false;
                ErrorCode = ErrorCode2.WidthAllInvalid;
                if (flag3)
                {
                    ErrorCode = ErrorCode2.WidthMismatch;
                }
            }
        }
        catch
        {
            // Ends the measuring stage on any exception, such as an index beyond the input list.
            // ErrorCode keeps whatever value it last held.
            IsValid = false;
        }
        // The layout checks run only if measuring and the size checks passed.
        if (IsValid)
        {
            // list2 collects the active members and list3 the panels whose IsClosed returns true.
            List<FrameItem> list2 = new List<FrameItem>();
            List<FrameBuilder> list3 = new List<FrameBuilder>();
            foreach (FrameItem item in Segments)
            {
                if (item.IsActive)
                {
                    list2.Add(item);
                }
            }
            foreach (FrameBuilder panel in Panels)
            {
                if (panel.IsClosed())
                {
                    list3.Add(panel);
                }
            }
            // Every active member must belong to at least one of those panels. The first member
            // that belongs to none clears IsValid, sets ErrorCode None and stops the scan.
            foreach (FrameItem item in list2)
            {
                bool flag5 = false;
                foreach (FrameBuilder panel in list3)
                {
                    flag5 = panel.ContainsItem(item);
                    if (flag5)
                    {
                        break;
                    }
                }
                if (!flag5)
                {
                    IsValid = false;
                    this.ErrorCode = ErrorCode2.None;
                    break;
                }
            }
            // Connectivity check: panels move into list4 while they share a member with a panel
            // already there, and any panel left over is unconnected. This step is not gated by the
            // previous one, so it can replace ErrorCode None.
            if (list3.Count > 1)
            {
                List<FrameBuilder> list4 = new List<FrameBuilder>();
                list4.Add(list3[0]);
                list3.RemoveAt(0);
                bool flag6 = false;
                for (int j = 0; j < list3.Count; j++)
                {
                    foreach (FrameBuilder panel in list4)
                    {
                        if (panel.SharesItemWith(list3[j]))
                        {
                            flag6 = true;
                            break;
                        }
                    }
                    if (flag6)
                    {
                        list4.Add(list3[j]);
                        list3.RemoveAt(j);
                        // After each move the scan restarts, because j = -1 becomes 0 on the loop
                        // increment. A newly added panel can link panels skipped earlier. Example:
                        // for A, B, C where only C touches A and B touches C, B is skipped, C
                        // joins, and the rescan then adds B.
                        j = -1;
                        flag6 = false;
                    }
                }
                if (list3.Count != 0)
                {
                    IsValid = false;
                    this.ErrorCode = ErrorCode2.PanelGroupingFailed;
                }
            }
            if (IsValid)
            {
                // Segments[12..14] are VerticalSegments[0,0..2], the three members of the first
                // vertical line. Segments[0..2] are HorizontalSegments[0..2,0], the first
                // horizontal line. At least one member of each group must be active.
                IsValid = (Segments[12].IsActive || Segments[13].IsActive || Segments[14].IsActive);
                if (IsValid)
                {
                    IsValid = (Segments[0].IsActive || Segments[1].IsActive || Segments[2].IsActive);
                }
                if (!IsValid)
                {
                    this.ErrorCode = ErrorCode2.NoMemberSelected;
                }
            }
        }
    }

    /// <summary>
    /// Fills unset sizes from given ones. The default flags come from the plugin's IsDefaultValue
    /// and the enabled flags from sizeEnabled. This method can only clear IsValid, never set it.
    /// </summary>
    private void CompleteSizes(List<double> sizes, bool oneIsDefault, bool oneTwoIsDefault, bool allIsDefault, bool oneTwoEnabled, bool allEnabled)
    {
        // One is derived as half of OneTwo or a third of All. With neither usable there is nothing
        // to derive it from. Example: All = 3000 with the other two unset gives One = 1000.
        if (oneIsDefault)
        {
            if (!oneTwoIsDefault && oneTwoEnabled)
            {
                sizes[0] = sizes[1] / 2.0;
            }
            else if (!allIsDefault && allEnabled)
            {
                sizes[0] = sizes[2] / 3.0;
            }
            else
            {
                IsValid = false;
            }
        }
        if (oneTwoIsDefault)
        {
            // An unset OneTwo becomes twice One, or the midpoint between One and All when All is
            // usable. Continuing the example: (3000 - 1000) / 2 + 1000 = 2000.
            sizes[1] = 2.0 * sizes[0];
            if (!allIsDefault && allEnabled)
            {
                sizes[1] = (sizes[2] - sizes[0]) / 2.0 + sizes[0];
            }
        }
        else if (!oneTwoEnabled)
        {
            // A given but disabled OneTwo becomes half of double.MaxValue. That keeps it below the
            // double.MaxValue used for a disabled All, so the ordering checks pass for those two.
            sizes[1] = double.MaxValue / 2.0;
        }
        if (allIsDefault && allEnabled)
        {
            // An unset but enabled All becomes One + OneTwo, e.g. 1000 + 2000 = 3000.
            sizes[2] = sizes[0] + sizes[1];
        }
        else if (!allEnabled)
        {
            // A disabled All is replaced whether it was set or not.
            sizes[2] = double.MaxValue;
        }
    }

    /// <summary>
    /// Replaces settings the dialog left unset, as judged by the plugin's IsDefaultValue, and
    /// settings that fall out of range.
    /// </summary>
    private void ApplyDefaults()
    {
        bool flag = this.plugin.IsDefaultValue(this.Position1);
        // Position1 outside 0..2 is also reset to 1.
        if (flag || this.Position1 < 0 || this.Position1 > 2)
        {
            this.Position1 = 1;
        }
        if (this.plugin.IsDefaultValue(this.Position2))
        {
            this.Position2 = 0.0;
        }
        // An empty prefix counts as unset and takes resource string 26375.
        if (this.plugin.IsDefaultValue(this.Prefix) || this.Prefix == string.Empty)
        {
            this.Prefix = ResourceStrings.GetString(26375);
        }
        // Start numbers below 1 are raised to 1.
        if (this.plugin.IsDefaultValue(this.StartNumber) || this.StartNumber < 1)
        {
            this.StartNumber = 1;
        }
        if (this.plugin.IsDefaultValue(this.Description))
        {
            this.Description = string.Empty;
        }
        if (this.plugin.IsDefaultValue(this.NameText))
        {
            this.NameText = string.Empty;
        }
        if (this.plugin.IsDefaultValue(this.OffsetLeft))
        {
            this.OffsetLeft = 0.0;
        }
        if (this.plugin.IsDefaultValue(this.OffsetRight))
        {
            this.OffsetRight = 0.0;
        }
        if (this.plugin.IsDefaultValue(this.OffsetTop))
        {
            this.OffsetTop = 0.0;
        }
        if (this.plugin.IsDefaultValue(this.OffsetBottom))
        {
            this.OffsetBottom = 0.0;
        }
        // Any count other than four replaces all four flags with resource string 11071, so indices
        // 0..3 used by ReadInputs always exist.
        if (this.sizeEnabled.Count != 4)
        {
            this.sizeEnabled.Clear();
            this.sizeEnabled.Add(ResourceStrings.GetString(11071));
            this.sizeEnabled.Add(ResourceStrings.GetString(11071));
            this.sizeEnabled.Add(ResourceStrings.GetString(11071));
            this.sizeEnabled.Add(ResourceStrings.GetString(11071));
        }
    }

    /// <summary>
    /// Lists every rectangle of whole cells in the 3 by 3 grid, 36 in all, as a FrameBuilder. Each
    /// one receives its boundary members in walking order and its interior members as a separate
    /// list. Cell (column c, row r) is bounded by HorizontalSegments[c,r] and [c,r+1] and by
    /// VerticalSegments[c,r] and [c+1,r].
    /// </summary>
    private void BuildPanels()
    {
        this.Panels = new List<FrameBuilder>();
        // Single-row strips: j is the number of extra columns (0..2), i the row and k the first
        // column, giving 9 + 6 + 3 = 18 panels. Example j = 1, i = 0, k = 0: boundary H[0,0],
        // H[1,0], V[2,0], H[1,1], H[0,1], V[0,0], with interior V[1,0].
        for (int j = 0; j < 3; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                for (int k = 0; k < 3 - j; k++)
                {
                    List<FrameItem> list = new List<FrameItem>();
                    list.Add(this.HorizontalSegments[k, i]);
                    if (j > 0)
                    {
                        list.Add(this.HorizontalSegments[k + 1, i]);
                    }
                    if (j > 1)
                    {
                        list.Add(this.HorizontalSegments[k + 2, i]);
                    }
                    list.Add(this.VerticalSegments[k + 1 + j, i]);
                    if (j > 1)
                    {
                        list.Add(this.HorizontalSegments[k + 2, i + 1]);
                    }
                    if (j > 0)
                    {
                        list.Add(this.HorizontalSegments[k + 1, i + 1]);
                    }
                    list.Add(this.HorizontalSegments[k, i + 1]);
                    list.Add(this.VerticalSegments[k, i]);
                    List<FrameItem> list2 = new List<FrameItem>();
                    if (j > 0)
                    {
                        list2.Add(this.VerticalSegments[k + 1, i]);
                    }
                    if (j > 1)
                    {
                        list2.Add(this.VerticalSegments[k + 2, i]);
                    }
                    this.Panels.Add(new FrameBuilder(list, list2));
                }
            }
        }
        // Single-column strips two or three cells tall: i is the number of extra rows (0..1), k
        // the column and j the first row, giving 6 + 3 = 9 panels. Their interior members are the
        // horizontal ones between the cells.
        for (int i = 0; i < 2; i++)
        {
            for (int k = 0; k < 3; k++)
            {
                for (int j = 0; j < 2 - i; j++)
                {
                    List<FrameItem> list = new List<FrameItem>();
                    list.Add(this.VerticalSegments[k, j]);
                    list.Add(this.VerticalSegments[k, j + 1]);
                    if (i > 0)
                    {
                        list.Add(this.VerticalSegments[k, j + 2]);
                    }
                    list.Add(this.HorizontalSegments[k, j + 2 + i]);
                    if (i > 0)
                    {
                        list.Add(this.VerticalSegments[k + 1, j + 2]);
                    }
                    list.Add(this.VerticalSegments[k + 1, j + 1]);
                    list.Add(this.VerticalSegments[k + 1, j]);
                    list.Add(this.HorizontalSegments[k, j]);
                    List<FrameItem> list2 = new List<FrameItem>();
                    list2.Add(this.HorizontalSegments[k, j + 1]);
                    if (i > 0)
                    {
                        list2.Add(this.HorizontalSegments[k, j + 2]);
                    }
                    this.Panels.Add(new FrameBuilder(list, list2));
                }
            }
        }
        // Two-by-two blocks: k is the first row and j the first column, giving 4 panels, each with
        // four interior members.
        for (int k = 0; k < 2; k++)
        {
            for (int j = 0; j < 2; j++)
            {
                List<FrameItem> list = new List<FrameItem>();
                list.Add(this.HorizontalSegments[j, k]);
                list.Add(this.HorizontalSegments[j + 1, k]);
                list.Add(this.VerticalSegments[j + 2, k]);
                list.Add(this.VerticalSegments[j + 2, k + 1]);
                list.Add(this.HorizontalSegments[j + 1, k + 2]);
                list.Add(this.HorizontalSegments[j, k + 2]);
                list.Add(this.VerticalSegments[j, k + 1]);
                list.Add(this.VerticalSegments[j, k]);
                List<FrameItem> list2 = new List<FrameItem>();
                list2.Add(this.HorizontalSegments[j, k + 1]);
                list2.Add(this.HorizontalSegments[j + 1, k + 1]);
                list2.Add(this.VerticalSegments[j + 1, k]);
                list2.Add(this.VerticalSegments[j + 1, k + 1]);
                this.Panels.Add(new FrameBuilder(list, list2));
            }
        }
        // Blocks three columns wide and two rows tall, starting at row j: 2 panels.
        for (int j = 0; j < 2; j++)
        {
            List<FrameItem> list = new List<FrameItem>();
            list.Add(this.HorizontalSegments[0, j]);
            list.Add(this.HorizontalSegments[1, j]);
            list.Add(this.HorizontalSegments[2, j]);
            list.Add(this.VerticalSegments[3, j]);
            list.Add(this.VerticalSegments[3, j + 1]);
            list.Add(this.HorizontalSegments[2, j + 2]);
            list.Add(this.HorizontalSegments[1, j + 2]);
            list.Add(this.HorizontalSegments[0, j + 2]);
            list.Add(this.VerticalSegments[0, j + 1]);
            list.Add(this.VerticalSegments[0, j]);
            List<FrameItem> list2 = new List<FrameItem>();
            list2.Add(this.HorizontalSegments[0, j + 1]);
            list2.Add(this.HorizontalSegments[1, j + 1]);
            list2.Add(this.HorizontalSegments[2, j + 1]);
            list2.Add(this.VerticalSegments[1, j]);
            list2.Add(this.VerticalSegments[1, j + 1]);
            list2.Add(this.VerticalSegments[2, j]);
            list2.Add(this.VerticalSegments[2, j + 1]);
            this.Panels.Add(new FrameBuilder(list, list2));
        }
        // Blocks two columns wide and three rows tall, starting at column k: 2 panels.
        for (int k = 0; k < 2; k++)
        {
            List<FrameItem> list = new List<FrameItem>();
            list.Add(this.VerticalSegments[k, 0]);
            list.Add(this.VerticalSegments[k, 1]);
            list.Add(this.VerticalSegments[k, 2]);
            list.Add(this.HorizontalSegments[k, 3]);
            list.Add(this.HorizontalSegments[k + 1, 3]);
            list.Add(this.VerticalSegments[k + 2, 2]);
            list.Add(this.VerticalSegments[k + 2, 1]);
            list.Add(this.VerticalSegments[k + 2, 0]);
            list.Add(this.HorizontalSegments[k + 1, 0]);
            list.Add(this.HorizontalSegments[k, 0]);
            List<FrameItem> list2 = new List<FrameItem>();
            list2.Add(this.VerticalSegments[k + 1, 0]);
            list2.Add(this.VerticalSegments[k + 1, 1]);
            list2.Add(this.VerticalSegments[k + 1, 2]);
            list2.Add(this.HorizontalSegments[k, 1]);
            list2.Add(this.HorizontalSegments[k + 1, 1]);
            list2.Add(this.HorizontalSegments[k, 2]);
            list2.Add(this.HorizontalSegments[k + 1, 2]);
            this.Panels.Add(new FrameBuilder(list, list2));
        }
        // The whole grid: the 12 outer members form the boundary and the 12 inner members the
        // interior.
        List<FrameItem> list3 = new List<FrameItem>();
        list3.Add(this.HorizontalSegments[0, 0]);
        list3.Add(this.HorizontalSegments[1, 0]);
        list3.Add(this.HorizontalSegments[2, 0]);
        list3.Add(this.VerticalSegments[3, 0]);
        list3.Add(this.VerticalSegments[3, 1]);
        list3.Add(this.VerticalSegments[3, 2]);
        list3.Add(this.HorizontalSegments[2, 3]);
        list3.Add(this.HorizontalSegments[1, 3]);
        list3.Add(this.HorizontalSegments[0, 3]);
        list3.Add(this.VerticalSegments[0, 2]);
        list3.Add(this.VerticalSegments[0, 1]);
        list3.Add(this.VerticalSegments[0, 0]);
        List<FrameItem> list4 = new List<FrameItem>();
        list4.Add(this.HorizontalSegments[0, 1]);
        list4.Add(this.HorizontalSegments[1, 1]);
        list4.Add(this.HorizontalSegments[2, 1]);
        list4.Add(this.HorizontalSegments[0, 2]);
        list4.Add(this.HorizontalSegments[1, 2]);
        list4.Add(this.HorizontalSegments[2, 2]);
        list4.Add(this.VerticalSegments[1, 0]);
        list4.Add(this.VerticalSegments[1, 1]);
        list4.Add(this.VerticalSegments[1, 2]);
        list4.Add(this.VerticalSegments[2, 0]);
        list4.Add(this.VerticalSegments[2, 1]);
        list4.Add(this.VerticalSegments[2, 2]);
        this.Panels.Add(new FrameBuilder(list3, list4));
    }

    /// <summary>
    /// Ten templates from groups 1..10 go to Parts with their rotation and a false flag. Nine from
    /// P1..P9 go to SecondaryParts through the constructor without those two arguments. List order
    /// follows the group number.
    /// </summary>
    private void ReadPartProperties(StructuresData data)
    {
        this.Parts.Add(new BeamTemplate(data.Class1, data.Comment1, data.Material1, data.Name1, data.Prefix1, data.Profile1, data.StartNumber1, data.Rotation1, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class2, data.Comment2, data.Material2, data.Name2, data.Prefix2, data.Profile2, data.StartNumber2, data.Rotation2, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class3, data.Comment3, data.Material3, data.Name3, data.Prefix3, data.Profile3, data.StartNumber3, data.Rotation3, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class4, data.Comment4, data.Material4, data.Name4, data.Prefix4, data.Profile4, data.StartNumber4, data.Rotation4, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class5, data.Comment5, data.Material5, data.Name5, data.Prefix5, data.Profile5, data.StartNumber5, data.Rotation5, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class6, data.Comment6, data.Material6, data.Name6, data.Prefix6, data.Profile6, data.StartNumber6, data.Rotation6, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class7, data.Comment7, data.Material7, data.Name7, data.Prefix7, data.Profile7, data.StartNumber7, data.Rotation7, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class8, data.Comment8, data.Material8, data.Name8, data.Prefix8, data.Profile8, data.StartNumber8, data.Rotation8, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class9, data.Comment9, data.Material9, data.Name9, data.Prefix9, data.Profile9, data.StartNumber9, data.Rotation9, false, this.plugin));
        this.Parts.Add(new BeamTemplate(data.Class10, data.Comment10, data.Material10, data.Name10, data.Prefix10, data.Profile10, data.StartNumber10, data.Rotation10, false, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP1, data.CommentP1, data.MaterialP1, data.NameP1, data.PrefixP1, data.ProfileP1, data.StartNumberP1, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP2, data.CommentP2, data.MaterialP2, data.NameP2, data.PrefixP2, data.ProfileP2, data.StartNumberP2, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP3, data.CommentP3, data.MaterialP3, data.NameP3, data.PrefixP3, data.ProfileP3, data.StartNumberP3, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP4, data.CommentP4, data.MaterialP4, data.NameP4, data.PrefixP4, data.ProfileP4, data.StartNumberP4, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP5, data.CommentP5, data.MaterialP5, data.NameP5, data.PrefixP5, data.ProfileP5, data.StartNumberP5, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP6, data.CommentP6, data.MaterialP6, data.NameP6, data.PrefixP6, data.ProfileP6, data.StartNumberP6, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP7, data.CommentP7, data.MaterialP7, data.NameP7, data.PrefixP7, data.ProfileP7, data.StartNumberP7, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP8, data.CommentP8, data.MaterialP8, data.NameP8, data.PrefixP8, data.ProfileP8, data.StartNumberP8, this.plugin));
        this.SecondaryParts.Add(new BeamTemplate(data.ClassP9, data.CommentP9, data.MaterialP9, data.NameP9, data.PrefixP9, data.ProfileP9, data.StartNumberP9, this.plugin));
    }

    /// <summary>
    /// Creates the 24 grid members and then Panels. Horizontal member n (1..12) sits at
    /// HorizontalSegments[i,j] with n = i + 3j + 1, and vertical member n (13..24) sits at
    /// VerticalSegments[i,j] with n = i + 4j + 13. ActiveBlocks entry n - 1 sets IsActive, and
    /// MemberNProfile supplies the profile value.
    /// </summary>
    private void ReadSegments(StructuresData data)
    {
        List<string> list = new List<string>(data.ActiveBlocks.Split(new char[]
        {
            ';'
        }));
        // A single entry, as from an empty string or one with no ';', counts as no data. The list
        // is then padded with resource string 11071 up to 24 entries; entries beyond 24 are
        // ignored.
        if (list.Count == 1)
        {
            list.Clear();
        }
        while (list.Count < 24)
        {
            list.Add(ResourceStrings.GetString(11071));
        }
        List<string> list2 = new List<string>(data.FourSegmentActive.Split(new char[]
        {
            ';'
        }));
        // FourSegmentActive must have exactly four entries, or all four fall back to 11071.
        if (list2.Count != 4)
        {
            list2.Clear();
            list2.Add(ResourceStrings.GetString(11071));
            list2.Add(ResourceStrings.GetString(11071));
            list2.Add(ResourceStrings.GetString(11071));
            list2.Add(ResourceStrings.GetString(11071));
        }
        for (int j = 0; j < 4; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                int num = i + (j * 3 + 1);
                bool isActive = list[num - 1] == ResourceStrings.GetString(11069);
                int num2 = 0;
                bool isSegmentActive = false;
                SegmentKind kind = SegmentKind.Standard;
                // Members 4, 5 and 14 follow entry 2 and FourSegments3; 6 and 15 follow entry 3
                // and FourSegments4; 7, 8, 18 and 22 follow entry 0 and FourSegments1; 9, 19 and
                // 23 follow entry 1 and FourSegments2. All other members keep the flag false and
                // stay Standard.
                if (num == 1)
                {
                    num2 = data.Member1Profile;
                }
                else if (num == 2)
                {
                    num2 = data.Member2Profile;
                }
                else if (num == 3)
                {
                    num2 = data.Member3Profile;
                }
                else if (num == 4)
                {
                    num2 = data.Member4Profile;
                    isSegmentActive = (list2[2] == ResourceStrings.GetString(11069));
                    if (data.FourSegments3 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 5)
                {
                    num2 = data.Member5Profile;
                    isSegmentActive = (list2[2] == ResourceStrings.GetString(11069));
                    if (data.FourSegments3 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 6)
                {
                    num2 = data.Member6Profile;
                    isSegmentActive = (list2[3] == ResourceStrings.GetString(11069));
                    if (data.FourSegments4 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 7)
                {
                    num2 = data.Member7Profile;
                    isSegmentActive = (list2[0] == ResourceStrings.GetString(11069));
                    if (data.FourSegments1 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 8)
                {
                    num2 = data.Member8Profile;
                    isSegmentActive = (list2[0] == ResourceStrings.GetString(11069));
                    if (data.FourSegments1 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 9)
                {
                    num2 = data.Member9Profile;
                    isSegmentActive = (list2[1] == ResourceStrings.GetString(11069));
                    if (data.FourSegments2 == 1)
                    {
                        kind = SegmentKind.Extended;
                    }
                }
                else if (num == 10)
                {
                    num2 = data.Member10Profile;
                }
                else if (num == 11)
                {
                    num2 = data.Member11Profile;
                }
                else if (num == 12)
                {
                    num2 = data.Member12Profile;
                }
                this.HorizontalSegments[i, j] = new FrameItem(isActive, num2, isSegmentActive, kind, this.plugin);
                // Horizontal members enter Segments in member order, so for 1..12 Segments[n - 1]
                // is member n.
                this.Segments.Add(this.HorizontalSegments[i, j]);
            }
        }
        // The vertical loop runs row j outer and line i inner, so member numbers rise along a row.
        for (int j = 0; j < 3; j++)
        {
            for (int i = 0; i < 4; i++)
            {
                int num3 = i + (j * 4 + 13);
                bool isActive2 = list[num3 - 1] == ResourceStrings.GetString(11069);
                int num4 = 0;
                bool isSegmentActive2 = false;
                SegmentKind kind2 = SegmentKind.Standard;
                if (num3 == 13)
                {
                    num4 = data.Member13Profile;
                }
                else if (num3 == 14)
                {
                    num4 = data.Member14Profile;
                    isSegmentActive2 = (list2[2] == ResourceStrings.GetString(11069));
                    if (data.FourSegments3 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 15)
                {
                    num4 = data.Member15Profile;
                    isSegmentActive2 = (list2[3] == ResourceStrings.GetString(11069));
                    if (data.FourSegments4 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 16)
                {
                    num4 = data.Member16Profile;
                }
                else if (num3 == 17)
                {
                    num4 = data.Member17Profile;
                }
                else if (num3 == 18)
                {
                    num4 = data.Member18Profile;
                    isSegmentActive2 = (list2[0] == ResourceStrings.GetString(11069));
                    if (data.FourSegments1 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 19)
                {
                    num4 = data.Member19Profile;
                    isSegmentActive2 = (list2[1] == ResourceStrings.GetString(11069));
                    if (data.FourSegments2 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 20)
                {
                    num4 = data.Member20Profile;
                }
                else if (num3 == 21)
                {
                    num4 = data.Member21Profile;
                }
                else if (num3 == 22)
                {
                    num4 = data.Member22Profile;
                    isSegmentActive2 = (list2[0] == ResourceStrings.GetString(11069));
                    if (data.FourSegments1 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 23)
                {
                    num4 = data.Member23Profile;
                    isSegmentActive2 = (list2[1] == ResourceStrings.GetString(11069));
                    if (data.FourSegments2 == 1)
                    {
                        kind2 = SegmentKind.Extended;
                    }
                }
                else if (num3 == 24)
                {
                    num4 = data.Member24Profile;
                }
                this.VerticalSegments[i, j] = new FrameItem(isActive2, num4, isSegmentActive2, kind2, this.plugin);
            }
        }

        // Vertical members are instead appended line by line, so Segments[12 + 3a + b] is
        // VerticalSegments[a,b], which is member a + 4b + 13; Segments[13] is member 17, not 14.
        // ReadInputs relies on this order for indices 12..14.
        for (int j = 0; j < 4; j++)
        {
            for (int i = 0; i < 3; i++)
            {
                this.Segments.Add(this.VerticalSegments[j, i]);
            }
        }
        // Panels need both arrays fully built, so this call comes last.
        this.BuildPanels();
    }

    private Model modelInstance;
    private int inputType;
    private bool isValid;
    private bool reverseSide;
    private bool includeSide;
    private ErrorCode2 errorCode;
    private int position1;
    private double position2;
    private string prefix;
    private int startNumber;
    private string description;
    private string nameText;
    private NameType2 nameType;
    private double offsetBottom;
    private double offsetLeft;
    private double offsetRight;
    private double offsetTop;
    private double widthOne;
    private double widthOneTwo;
    private double widthAll;
    private double heightOne;
    private double heightOneTwo;
    private double heightAll;
    private List<FrameSpec> sides;
    private List<BeamTemplate> parts;
    private List<BeamTemplate> secondaryParts;
    private List<FrameBuilder> panels;
    private FrameItem[,] horizontalSegments;
    private FrameItem[,] verticalSegments;
    private List<FrameItem> segments;
    private Point lineStart;
    private Point lineEnd;
    private Point offPoint;
    /// <summary>
    /// Four flag strings, each compared with resource string 11069.
    /// </summary>
    private List<string> sizeEnabled;
    /// <summary>
    /// Supplies IsDefaultValue for the unset checks and is passed to every template, side spec and
    /// member.
    /// </summary>
    private PluginBase plugin;
    #region properties
    /// <summary>
    /// All 24 members: the 12 horizontal ones in member order, then the 12 vertical ones line by
    /// line.
    /// </summary>
    public List<FrameItem> Segments
    {
        get
        {
            return this.segments;
        }
        private set
        {
            this.segments = value;
        }
    }

    public string Description
    {
        get
        {
            return this.description;
        }
        private set
        {
            this.description = value;
        }
    }

    public string NameText
    {
        get
        {
            return this.nameText;
        }
        private set
        {
            this.nameText = value;
        }
    }

    public NameType2 NameType
    {
        get
        {
            return this.nameType;
        }
        private set
        {
            this.nameType = value;
        }
    }

    public int Position1
    {
        get
        {
            return this.position1;
        }
        private set
        {
            this.position1 = value;
        }
    }

    public double Position2
    {
        get
        {
            return this.position2;
        }
        private set
        {
            this.position2 = value;
        }
    }

    public string Prefix
    {
        get
        {
            return this.prefix;
        }
        private set
        {
            this.prefix = value;
        }
    }

    public int StartNumber
    {
        get
        {
            return this.startNumber;
        }
        private set
        {
            this.startNumber = value;
        }
    }

    public FrameItem[,] HorizontalSegments
    {
        get
        {
            return this.horizontalSegments;
        }
        private set
        {
            this.horizontalSegments = value;
        }
    }

    public FrameItem[,] VerticalSegments
    {
        get
        {
            return this.verticalSegments;
        }
        private set
        {
            this.verticalSegments = value;
        }
    }

    public bool ReverseSide
    {
        get
        {
            return this.reverseSide;
        }
        private set
        {
            this.reverseSide = value;
        }
    }

    public ErrorCode2 ErrorCode
    {
        get
        {
            return this.errorCode;
        }
        private set
        {
            this.errorCode = value;
        }
    }

    public List<BeamTemplate> Parts
    {
        get
        {
            return this.parts;
        }
        private set
        {
            this.parts = value;
        }
    }

    public bool IncludeSide
    {
        get
        {
            return this.includeSide;
        }
        private set
        {
            this.includeSide = value;
        }
    }

    /// <summary>
    /// Always within 0..8 once the constructor finishes.
    /// </summary>
    public int InputType
    {
        get
        {
            return this.inputType;
        }
        private set
        {
            this.inputType = value;
        }
    }

    /// <summary>
    /// Cleared by any failed step and never set back to true, so calling ReadInputs again cannot
    /// restore it.
    /// </summary>
    public bool IsValid
    {
        get
        {
            return this.isValid;
        }
        private set
        {
            this.isValid = value;
        }
    }

    public Model ModelInstance
    {
        get
        {
            return this.modelInstance;
        }
        private set
        {
            this.modelInstance = value;
        }
    }

    public double OffsetBottom
    {
        get
        {
            return this.offsetBottom;
        }
        private set
        {
            this.offsetBottom = value;
        }
    }

    public double OffsetLeft
    {
        get
        {
            return this.offsetLeft;
        }
        private set
        {
            this.offsetLeft = value;
        }
    }

    public double OffsetRight
    {
        get
        {
            return this.offsetRight;
        }
        private set
        {
            this.offsetRight = value;
        }
    }

    public double OffsetTop
    {
        get
        {
            return this.offsetTop;
        }
        private set
        {
            this.offsetTop = value;
        }
    }

    public List<BeamTemplate> SecondaryParts
    {
        get
        {
            return this.secondaryParts;
        }
        private set
        {
            this.secondaryParts = value;
        }
    }

    /// <summary>
    /// The 36 rectangles from BuildPanels, built once during construction.
    /// </summary>
    public List<FrameBuilder> Panels
    {
        get
        {
            return this.panels;
        }
        private set
        {
            this.panels = value;
        }
    }

    /// <summary>
    /// Set by ReadInputs from input 0; LineEnd comes from input 1 and OffPoint from input 2.
    /// </summary>
    public Point LineStart
    {
        get
        {
            return this.lineStart;
        }
        private set
        {
            this.lineStart = value;
        }
    }

    public Point LineEnd
    {
        get
        {
            return this.lineEnd;
        }
        private set
        {
            this.lineEnd = value;
        }
    }

    public Point OffPoint
    {
        get
        {
            return this.offPoint;
        }
        private set
        {
            this.offPoint = value;
        }
    }

    public List<FrameSpec> Sides
    {
        get
        {
            return this.sides;
        }
        private set
        {
            this.sides = value;
        }
    }

    /// <summary>
    /// Whenever IsValid is still true after ReadInputs, WidthOne &lt; WidthOneTwo &lt; WidthAll
    /// holds. Disabled sizes may hold double.MaxValue or half of it.
    /// </summary>
    public double WidthOne
    {
        get
        {
            return this.widthOne;
        }
        private set
        {
            this.widthOne = value;
        }
    }

    public double WidthOneTwo
    {
        get
        {
            return this.widthOneTwo;
        }
        private set
        {
            this.widthOneTwo = value;
        }
    }

    public double WidthAll
    {
        get
        {
            return this.widthAll;
        }
        private set
        {
            this.widthAll = value;
        }
    }

    /// <summary>
    /// Heights keep the same strict order as the widths when IsValid is true, with the same large
    /// values for disabled sizes.
    /// </summary>
    public double HeightOne
    {
        get
        {
            return this.heightOne;
        }
        private set
        {
            this.heightOne = value;
        }
    }

    public double HeightOneTwo
    {
        get
        {
            return this.heightOneTwo;
        }
        private set
        {
            this.heightOneTwo = value;
        }
    }

    public double HeightAll
    {
        get
        {
            return this.heightAll;
        }
        private set
        {
            this.heightAll = value;
        }
    }

    #endregion

}
