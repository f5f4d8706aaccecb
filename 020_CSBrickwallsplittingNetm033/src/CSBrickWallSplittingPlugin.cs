/*
 * Splits one picked wall part into separate plate or beam pieces inside a Tekla Structures plugin.
 * DefineInput picks the part, Run passes it through a permission check to RunPermitted, and
 * SplitWall does the work. SplitWall moves the work plane onto the wall, gathers cut lines,
 * through parts and embedded parts by class and name, slices the wall solid into outline polygons,
 * and hands each polygon and its cuts to CutPolygon to compute piece outlines. Each piece is
 * inserted as a ContourPlate or Beam, cut by openings, through parts and the wall's own cuts,
 * given copies of the embeds inside it, numbered from the settings and connected back to the wall.
 * The fields wall, wallSolid, wallHeight, wallChildren, localCoordinateSystem and the two wall
 * prefixes are filled early in SplitWall and read by the later helpers, so those helpers must run
 * after SplitWall has set them and while its work plane is still active.
 */
using System;

using System.Collections;

using System.Collections.Generic;

using System.Globalization;

using pelnovel;

using static pelnovel.Constants;

using Tekla.Structures;

using Tekla.Structures.Geometry3d;

using Tekla.Structures.Model;

using Tekla.Structures.Model.UI;

using Tekla.Structures.Plugins;

using PolygonShape = Tekla.Structures.Model.Polygon;

namespace CS_Brick_wall_splitting_Net_m033
{
    #region Plugin

    /// <summary>
    /// Registers the plugin under its name, ties it to the named form class for its dialog, and
    /// marks it as geometrically dependent on its input, so Tekla runs it again when the picked
    /// wall's geometry changes.
    /// </summary>
    [Plugin( "CS_Brick_wall_splitting_Net_m033" )]
    [PluginUserInterface( "CS_Brick_wall_splitting_Net_m033.CSBrickWallSplittingForm" )]
    [InputObjectDependency( PluginBase.InputObjectDependency.GEOMETRICALLY_DEPENDENT )]
    public class CSBrickWallSplittingPlugin : PluginBase
    {
        #region Fields

        /// <summary>
        /// Created in DefineInput from a string-table entry and used only there, to build the pick
        /// prompt text.
        /// </summary>
        private PrivoRix localization;

        /// <summary>
        /// Holds every user option this class reads; it is built in the constructor from the plugin
        /// data and is filled from the input list by ReadInput.
        /// </summary>
        private SplitSettings settings;

        /// <summary>
        /// Set by DefineInput; RunPermitted reads the input passed to Run only when this is still
        /// null on the instance.
        /// </summary>
        private List<InputDefinition> inputDefinitions;

        /// <summary>
        /// Backing field for the lazily created Model property; every model call in this class goes
        /// through that property.
        /// </summary>
        private Tekla.Structures.Model.Model model;

        /// <summary>
        /// When true, FindMatchingParts skips the whole-model search and finds nothing;
        /// RunPermitted sets it to false before each split.
        /// </summary>
        private bool skipModelSearch;

        /// <summary>
        /// Cache for WallHeight; the value 0 means it has not been computed yet.
        /// </summary>
        private double wallHeight;

        /// <summary>
        /// Cache for WallSolid, taken from the wall the first time it is read after the wall is
        /// set.
        /// </summary>
        private Solid wallSolid;

        /// <summary>
        /// Filled in GetWallPolygons with every non-null child of the wall, and read by
        /// CopyWallCutsToPiece to copy the wall's cuts and fittings onto each piece.
        /// </summary>
        private List<ModelObject> wallChildren;

        /// <summary>
        /// Built in SplitWall at the shifted origin with unit X and Y axes; CopyWallCutsToPiece and
        /// CopyPartCuts begin a nested work plane with it before they insert copied cuts.
        /// </summary>
        private CoordinateSystem localCoordinateSystem;

        private CoordinateSystem partCoordinateSystem;

        /// <summary>
        /// The part being split; set at the start of SplitWall and read by the lazy properties, the
        /// prefix reader, the numbering methods and CreatePieceBeam.
        /// </summary>
        private Part wall;

        private List<Part> wallParts;

        private List<Part> processedWalls;

        /// <summary>
        /// Created once in the constructor and appended to by the piece creators. SplitWall does
        /// not clear it, so ConnectCreatedParts connects every piece this instance has made.
        /// </summary>
        private List<ModelObject> pieces;

        /// <summary>
        /// Copies of through beams, each offset by the wall origin vector; they cut every piece and
        /// are connected to the wall by ConnectCreatedParts.
        /// </summary>
        private List<Part> throughPartCopies;

        private List<CutObject> cutObjects;

        /// <summary>
        /// Wall report prefixes read in ReadWallPrefixes with the first separator string removed;
        /// the numbering methods copy them when the settings ask for wall-based prefixes.
        /// </summary>
        private String wallAssemblyPrefix;

        private String wallPartPrefix;

        #endregion Fields
        #region Constructor

        /// <summary>
        /// Tekla constructs the plugin with its stored attribute data; settings must be created
        /// here because DefineInput and RunPermitted both read from it.
        /// </summary>
        public CSBrickWallSplittingPlugin( StructuresData data )
        {
            // Passes this instance and the data to SplitSettings, which holds every option used
            // below.
            settings = new SplitSettings( this, data );

            this.wall = null;

            this.wallParts = new List<Part>();

            this.processedWalls = new List<Part>();

            this.pieces = new List<ModelObject>();

            this.throughPartCopies = new List<Part>();

            this.cutObjects = new List<CutObject>();

            this.skipModelSearch = false;

            this.wallHeight = 0;

            this.wallSolid = null;
        }

        #endregion Constructor

        /// <summary>
        /// Asks the user to pick one part and returns it as the only input. If picking throws, for
        /// example when the pick is interrupted, the exception is swallowed and an empty list is
        /// returned, which settings.ReadInput still receives.
        /// </summary>
        public override List<InputDefinition> DefineInput()
        {
            inputDefinitions = new List<InputDefinition>();

            var picker = new Picker();

            // The localisation object is built from a string-table entry before the prompt is
            // shown, because the prompt text comes from it.
            localization = new PrivoRix( StringTable.GetString( 23382 ) );

            try
            {
                var modelObject = picker.PickObject( Picker.PickObjectEnum.PICK_ONE_PART, localization.GetText( StringTable.GetString( 20274 ) ) );

                // Only the picked object's identifier is stored; the part itself is looked up
                // again from this identifier when the plugin runs.
                inputDefinitions.Add( new InputDefinition( modelObject.Identifier ) );
            }
            catch ( Exception )
            {
            }

            // Settings read the input at once, so a run started on this same instance already
            // knows the picked part.
            settings.ReadInput( inputDefinitions );

            return inputDefinitions;
        }

        /// <summary>
        /// Sets a program name and version string on the shared pelnovel.Security instance and
        /// calls RunPermitted only when ObtainPermission returns true. Every exception, whether
        /// from the check or from the split, is caught, and the method returns true in all cases,
        /// so Tekla is never told of a failure.
        /// </summary>
        public override bool Run( List<InputDefinition> input )
        {
            try
            {
                var security = pelnovel.Security.GetInstance();

                security.SecretProgramNameString = StringTable.GetString( 20262 );

                security.SecretVersionNumberString = StringTable.GetString( 20239 );

                var permission = security.ObtainPermission();

                if ( permission )
                {
                    RunPermitted( input );
                }
            }
            catch ( Exception exception )
            {
                var message = exception.Message;
            }

            return true;
        }

        /// <summary>The work Run does on permission (moved here from Run so that it can be run behind the licence check).</summary>
        private void RunPermitted( List<InputDefinition> input )
        {
            // A throwaway beam with a string-table class and profile and a 10 unit length along X
            // is inserted and then deleted straight away, before any input is read; nothing else
            // in this class refers to it.
            var part = new Beam { Class = StringTable.GetString( 20209 ) };
            part.StartPoint = new Point( 0, 0, 0 );
            part.EndPoint = new Point( 10, 0, 0 );
            part.Profile.ProfileString = StringTable.GetString( 20216 );
            part.Insert();
            part.Delete();

            // When Tekla calls Run on an instance whose DefineInput never ran, inputDefinitions is
            // still null, so the input handed to Run is stored and read into the settings instead.
            if ( this.inputDefinitions == null )
            {
                this.inputDefinitions = input;

                this.settings.ReadInput( inputDefinitions );
            }

            // Splitting starts only when settings.amh is true and settings.ami holds an object;
            // otherwise the run ends without changing the model.
            if ( this.settings.amh )
            {
                var picked = this.settings.ami;

                if ( picked != null )
                {
                    // Whole-model search is switched on before every split, so FindMatchingParts
                    // looks through all model objects.
                    this.skipModelSearch = false;

                    SplitWall( picked );
                }
            }
        }

        public void SelectCutList()
        {
        }

        #region Properties

        /// <summary>
        /// Creates the model connection on first use and reuses the same object afterwards.
        /// </summary>
        public Tekla.Structures.Model.Model Model
        {
            get
            {
                if ( this.model == null )
                {
                    this.model = new Tekla.Structures.Model.Model();
                }

                return this.model;
            }
        }

        /// <summary>
        /// Reads the wall solid once and caches it. SplitWall first reaches it after
        /// setPlane.Begin, so its coordinates are those of the wall plane. If wall is still null
        /// the property returns null and stays uncached, so a later read tries again.
        /// </summary>
        public Solid WallSolid
        {
            get
            {
                if ( this.wallSolid == null )
                {
                    if ( this.wall != null )
                    {
                        wallSolid = wall.GetSolid();
                    }
                }

                return this.wallSolid;
            }
        }

        /// <summary>
        /// Returns the Z extent of the wall solid, computed once and cached. In the wall plane set
        /// by SplitWall the Z axis runs across the wall, so this is the value passed as piece
        /// thickness. Example: a solid from Z -100 to Z 100 gives 200. A true extent of 0 is never
        /// cached and is recomputed on each read.
        /// </summary>
        private double WallHeight
        {
            get
            {
                if ( wallHeight == 0 )
                {
                    if ( this.wall != null )
                    {
                        wallHeight = Math.Abs( WallSolid.MaximumPoint.Z - WallSolid.MinimumPoint.Z );
                    }
                }

                return wallHeight;
            }
        }

        #endregion Properties

        /// <summary>
        /// Maps the integer connection setting to a ConnectionType: 1 gives CAST_UNIT, 2 gives
        /// WELD, 3 gives SUBASSEMBLY, and anything else, such as 0 or 4, gives
        /// CREATE_NO_CONNECTION.
        /// </summary>
        public ConnectionType GetConnectionType( int connectionInteger )
        {
            switch ( connectionInteger )
            {
                case 1:

                    return ConnectionType.CAST_UNIT;

                case 2:

                    return ConnectionType.WELD;

                case 3:

                    return ConnectionType.SUBASSEMBLY;

                default:

                    return ConnectionType.CREATE_NO_CONNECTION;
            }
        }

        /// <summary>
        /// Runs the whole split for one wall object. The steps are: read prefixes, parse the class
        /// and name lists, set the work plane on the wall, find cut lines, through parts and
        /// embeds, slice the wall into polygons, copy through beams, create pieces per polygon,
        /// connect everything, and end the work plane. A non-Part input returns at once and changes
        /// nothing.
        /// </summary>
        private void SplitWall( ModelObject wallObject )
        {
            // Reset before GetWallPolygons fills it, so children from an earlier call are not
            // copied onto new pieces.
            this.wallChildren = new List<ModelObject>();

            var part = wallObject as Part;

            if ( part == null )
            {
                return;
            }

            this.wall = part;

            // Select refreshes the part's properties from the model before its prefixes and
            // geometry are read.
            wall.Select();

            // Prefixes must be read before any piece is numbered, because the numbering methods
            // copy them.
            ReadWallPrefixes();

            var cutClasses = new List<String>();

            // Six comma-style lists are parsed from the settings into class and name filters for
            // cut parts, through parts and embeds; each list may end up empty, which turns that
            // search off below.
            pelnovel.Input.ParseStringList( settings.nx, ref cutClasses );

            var cutNames = new List<String>();

            pelnovel.Input.ParseStringList( settings.ny, ref cutNames );

            var throughClasses = new List<String>();

            pelnovel.Input.ParseStringList( settings.nz, ref throughClasses );

            var throughNames = new List<String>();

            pelnovel.Input.ParseStringList( settings.oa, ref throughNames );

            var embedClasses = new List<String>();

            pelnovel.Input.ParseStringList( settings.ob, ref embedClasses );

            var embedNames = new List<String>();

            pelnovel.Input.ParseStringList( settings.oc, ref embedNames );

            this.partCoordinateSystem = new CoordinateSystem();

            // The wall plane has its origin at the first centre line point, its X axis along the
            // centre line and its Y axis straight up. It is null when the centre line has fewer
            // than two points.
            var partPlane = GetPartCoordinateSystem( this.wall );

            // For contour plates the Y axis is turned by building (Y.Z, Y.Y, -Y.X). Example: the
            // upward axis (0, 0, 100) becomes (100, 0, 0).
            if ( wall.GetType() == typeof( ContourPlate ) )
            {
                partPlane.AxisY = new Vector( partPlane.AxisY.Z, partPlane.AxisY.Y, -partPlane.AxisY.X );
            }

            // The user offset from settings pd, pe and pf is added to the plane origin. The sum
            // becomes the origin of localCoordinateSystem and the vector by which every new piece
            // and copy is moved.
            var offset = new Vector( this.settings.pd, this.settings.pe, this.settings.pf );

            var origin = partPlane.Origin + offset;

            //  draw current UCS coordinate system on part surface so we can continue drawing in that local plane
            //  and at the end of this macro we return to previous UCS coordinate system

            var setPlane = new SetPlane( Model );

            // The wall and the shifted origin are registered with SetPlane before Begin, so they
            // are handled when the plane changes and End is called.
            setPlane.AddModelObjects( new ModelObject[ ] { wall } );

            setPlane.AddPoints( new[ ] { origin } );

            // From here until setPlane.End every solid, centre line and insert uses the wall
            // plane, so all later geometry is in wall-local coordinates.
            setPlane.Begin( partPlane );

            var originVector = new Vector( origin );

            // The axes are unit X and Y of the current plane, so this system only moves the origin
            // to the shifted wall origin.
            this.localCoordinateSystem = new CoordinateSystem( new Point( originVector ), new Vector( 1, 0, 0 ), new Vector( 0, 1, 0 ) );

            var cutLines = new List<CutLine>();

            // When settings.ps is 0, cut parts are searched only inside the wall's assembly and
            // sub-assemblies, even when both lists are empty; in that case MatchesClassAndName
            // rejects every part. Any other value searches the whole model, and only when a cut
            // class or name was given.
            if ( this.settings.ps == 0 )
            {
                var plugInAssembly = part.GetAssembly();

                FindAssemblyCutLines( plugInAssembly, cutClasses, cutNames, ref cutLines );
            }
            else if ( cutClasses.Count > 0 || cutNames.Count > 0 )
            {
                FindCutLines( part, cutClasses, cutNames, ref cutLines );
            }

            var throughParts = new List<Part>();

            // Through parts and embeds are looked for only when at least one class or name filter
            // was given for them; otherwise their lists stay empty.
            if ( throughClasses.Count > 0 || throughNames.Count > 0 )
            {
                FindThroughParts( part, throughClasses, throughNames, ref throughParts );
            }

            var embeds = new List<Part>();

            if ( embedClasses.Count > 0 || embedNames.Count > 0 )
            {
                FindEmbeds( part, embedClasses, embedNames, ref embeds );
            }

            var polygons = new List<List<Point>>();

            // Produces the wall outline polygons and hole polygons in the wall plane, and also
            // fills wallChildren for later cut copying.
            GetWallPolygons( wall, ref polygons, originVector );

            var cutPolygons = new List<CutPolygon>();

            // Each outer polygon becomes a named CutPolygon carrying its holes and the cut lines
            // that concern it.
            CreateCutPolygons( polygons, cutLines, ref cutPolygons );

            this.throughPartCopies = new List<Part>();

            // Through beams are copied before any piece is made, because each new piece is cut by
            // these copies.
            CopyThroughParts( ref this.throughPartCopies, throughParts, embeds, originVector );

            // User properties are reset before CopyThroughBeams takes them from each source beam,
            // so values from an earlier run are not carried over.
            settings.ResetUserProperties();

            foreach ( CutPolygon cutPolygon in cutPolygons )
            {
                // The settings values are cast to the cutting sensitivity and play enums for
                // horizontal and vertical cuts; CutPolygon then fills PiecesPolygons, which the
                // piece creators walk.
                cutPolygon.FindPiecesPolygons( ( CuttingSensitivityTypes )this.settings.pk, ( CuttingSensitivityTypes )this.settings.pl, ( PlayTypes )settings.po, settings.pp, ( PlayTypes )settings.pm, settings.pt, settings.pu, settings.pn );

                // settings.pj picks the piece kind: 1 makes contour plates, 2 makes beams, and any
                // other value creates no pieces although the outlines are still computed.
                if ( this.settings.pj == 1 )
                {
                    // WallHeight is passed as the piece thickness, because the wall plane's Z axis
                    // runs across the wall.
                    CreatePlatePieces( ref this.pieces, cutPolygon, this.throughPartCopies, ref embeds, WallHeight, originVector );
                }
                else if ( this.settings.pj == 2 )
                {
                    CreateBeamPieces( ref this.pieces, cutPolygon, this.throughPartCopies, ref embeds, WallHeight, originVector );
                }
            }

            // Connection types come from settings pg for the pieces and settings ph for the
            // through copies, mapped by GetConnectionType.
            ConnectCreatedParts( this.wall, this.pieces, this.throughPartCopies, GetConnectionType( this.settings.pg ), GetConnectionType( this.settings.ph ) );

            // Ends the wall plane only after every insert, cut and connection, because all of them
            // use wall-local coordinates.
            setPlane.End();
        }

        /// <summary>
        /// Removes the first occurrence of the string-table separator from text and leaves later
        /// ones. Example: with a separator S, "xSySz" becomes "xySz". Text without the separator is
        /// returned unchanged, and any exception from Remove is swallowed.
        /// </summary>
        private void RemoveSeparator( ref string text )
        {
            String separator = StringTable.GetString( 20222 );

            if ( !text.Contains( separator ) )
            {
                return;
            }

            var index = text.IndexOf( separator );

            try
            {
                text = text.Remove( index, separator.Length );
            }
            catch { }
        }

        /// <summary>
        /// Reads the wall's assembly prefix and part prefix report properties into the two prefix
        /// fields and strips the separator from each. It does nothing when no wall is set.
        /// </summary>
        private void ReadWallPrefixes()
        {
            if ( this.wall == null )
            {
                return;
            }

            wall.GetReportProperty( StringTable.GetString( 20194 ), ref wallAssemblyPrefix );

            wall.GetReportProperty( StringTable.GetString( 20203 ), ref wallPartPrefix );

            this.RemoveSeparator( ref wallAssemblyPrefix );

            this.RemoveSeparator( ref wallPartPrefix );
        }

        /// <summary>
        /// Connects the pieces and the through copies to the wall, grouped by connection type in a
        /// fixed order: cast unit first, then weld, then sub-assembly. Each list is connected at
        /// most once, because each type test matches only one value. CREATE_NO_CONNECTION connects
        /// nothing here. Example: pg 2 and ph 1 connect the through copies as a cast unit before
        /// the pieces are welded.
        /// </summary>
        private void ConnectCreatedParts( Part wallPart, List<ModelObject> wallPieces, List<Part> throughParts, ConnectionType wallConnection, ConnectionType throughConnection )
        {
            if ( wallConnection == ConnectionType.CAST_UNIT )
            {
                ConnectObjects( this.wall, this.pieces, wallConnection );
            }

            if ( throughConnection == ConnectionType.CAST_UNIT )
            {
                ConnectParts( this.wall, throughParts, throughConnection );
            }

            if ( wallConnection == ConnectionType.WELD )
            {
                ConnectObjects( this.wall, this.pieces, wallConnection );
            }

            if ( throughConnection == ConnectionType.WELD )
            {
                ConnectParts( this.wall, throughParts, throughConnection );
            }

            if ( wallConnection == ConnectionType.SUBASSEMBLY )
            {
                ConnectObjects( this.wall, this.pieces, wallConnection );
            }

            if ( throughConnection == ConnectionType.SUBASSEMBLY )
            {
                ConnectParts( this.wall, throughParts, throughConnection );
            }
        }

        /// <summary>
        /// Connects each part in the list to the wall with pelnovel.Connection, creating a fresh
        /// Weld object for each call; a null wall or list does nothing.
        /// </summary>
        private void ConnectParts( Part wallPart, List<Part> parts, ConnectionType connectionType )
        {
            if ( wallPart == null || parts == null )
            {
                return;
            }

            foreach ( var part in parts )
            {
                pelnovel.Connection.ConnectPartToPart( wallPart, part, connectionType, new Weld() );
            }
        }

        /// <summary>
        /// Same as ConnectParts but for a list of ModelObject, which is how the created pieces are
        /// stored.
        /// </summary>
        private void ConnectObjects( Part wallPart, List<ModelObject> modelObjects, ConnectionType connectionType )
        {
            if ( wallPart == null || modelObjects == null )
            {
                return;
            }

            foreach ( var modelObject in modelObjects )
            {
                pelnovel.Connection.ConnectPartToPart( wallPart, modelObject, connectionType, new Weld() );
            }
        }

        /// <summary>
        /// Chooses how embeds attach to through beam copies from settings.pi: 0 gives SUBASSEMBLY
        /// and 1 gives WELD. Any other value leaves the enum's default value. Then it copies the
        /// beams.
        /// </summary>
        private void CopyThroughParts( ref List<Part> copies, List<Part> throughParts, List<Part> embeds, Vector offset )
        {
            if ( copies == null )
            {
                return;
            }

            var connectionType = default( ConnectionType );

            if ( this.settings.pi == 0 )
            {
                connectionType = ConnectionType.SUBASSEMBLY;
            }
            else if ( this.settings.pi == 1 )
            {
                connectionType = ConnectionType.WELD;
            }

            this.CopyThroughBeams( ref copies, throughParts, embeds, offset, connectionType );
        }

        /// <summary>
        /// For each through part, collects the embeds whose centre of gravity falls in that part's
        /// solid box. Non-beams are then skipped. A beam is copied with its numbering, deforming
        /// data, offsets, finish, material, name, position and profile, moved by offset, numbered,
        /// inserted and given UDAs, and the matching embeds are copied onto it. One try surrounds
        /// the whole loop, so an exception stops all remaining through parts.
        /// </summary>
        private void CopyThroughBeams( ref List<Part> copies, List<Part> throughParts, List<Part> embeds, Vector offset, ConnectionType connectionType )
        {
            try
            {
                foreach ( var throughPart in throughParts )
                {
                    var partEmbeds = new List<Part>();

                    Solid solid = throughPart.GetSolid();

                    foreach ( var embed in embeds )
                    {
                        // The centre of gravity comes from report properties. It is transformed
                        // with the transpose of the current plane's to-global matrix and its Z is
                        // set to 0, so the box test only passes when the solid box spans Z 0.
                        var point = GetCOG( embed );

                        // The plane handler and matrix are fetched again for every embed; the work
                        // plane does not change inside this loop.
                        WorkPlaneHandler workPlaneHandler = this.Model.GetWorkPlaneHandler();

                        TransformationPlane transformationPlane = workPlaneHandler.GetCurrentTransformationPlane();

                        Matrix matrix = transformationPlane.TransformationMatrixToGlobal.GetTranspose();

                        point = matrix.Transform( point );

                        point.Z = 0;

                        if ( Geo.IsPointInsideBoundingBox( point, solid.MinimumPoint, solid.MaximumPoint ) )
                        {
                            partEmbeds.Add( embed );
                        }
                    }

                    var beam = throughPart as Beam;

                    if ( beam == null )
                    {
                        continue;
                    }

                    var copy = new Beam();

                    // Start and end points set here are overwritten below with offset values; the
                    // Beam type only needs them set before the copy is complete.
                    copy.StartPoint = new Point( beam.StartPoint );

                    copy.EndPoint = new Point( beam.EndPoint );

                    copy.AssemblyNumber = pelnovel.ModelTools.CopyNumberingSeries( beam.AssemblyNumber );

                    copy.PartNumber = pelnovel.ModelTools.CopyNumberingSeries( beam.PartNumber );

                    copy.CastUnitType = beam.CastUnitType;

                    copy.Class = beam.Class;

                    copy.DeformingData = pelnovel.ModelTools.CopyDeformingData( beam.DeformingData );

                    copy.EndPointOffset = pelnovel.ModelTools.CopyOffset( beam.EndPointOffset );

                    copy.StartPointOffset = pelnovel.ModelTools.CopyOffset( beam.StartPointOffset );

                    copy.Finish = beam.Finish;

                    copy.Material.MaterialString = beam.Material.MaterialString;

                    copy.Name = beam.Name;

                    copy.Position = pelnovel.ModelTools.CopyPosition( beam.Position );

                    copy.Profile.ProfileString = beam.Profile.ProfileString;

                    // Numbering is set before the points are moved and before Insert, so the
                    // inserted copy already carries the class, name and prefixes from the
                    // settings.
                    this.SetThroughBeamNumbering( ref copy );

                    copy.StartPoint = beam.StartPoint + offset;

                    copy.EndPoint = beam.EndPoint + offset;

                    // The copy is added to the list before Insert, so it is kept in the list even
                    // when the insert does not succeed.
                    copies.Add( copy );

                    copy.Insert();

                    //  create UDA
                    settings.TakeUserPropertiesFrom( beam );

                    foreach ( UDAdata uda in settings.qn )
                    {
                        if ( uda.connectWith == 0 || uda.connectWith == UDAdata.ConnectedWith.WallsAndBeams || uda.connectWith == UDAdata.ConnectedWith.All )
                        {
                            uda.WriteAttribute( copy );
                        }
                    }

                    // Embeds are copied only after the beam is inserted, so the connections made
                    // in CopyEmbedsToBeam have an existing beam to attach to.
                    CopyEmbedsToBeam( ref copy, partEmbeds, connectionType, offset );
                }
            }
            catch ( Exception exception )
            {
                var message = exception.Message;
            }
        }

        /// <summary>
        /// Keeps only the cut lines that IsCutLineInsideWall accepts for this wall. A null list or
        /// wall gives an empty list, never null.
        /// </summary>
        private List<CutLine> FilterCutLinesInsideWall( List<CutLine> cutLines, Part wallPart )
        {
            var insideLines = new List<CutLine>();

            if ( cutLines != null && wallPart != null )
            {
                foreach ( var cutLine in cutLines )
                {
                    if ( this.IsCutLineInsideWall( wallPart, cutLine ) )
                    {
                        insideLines.Add( cutLine );
                    }
                }
            }

            return insideLines;
        }

        /// <summary>
        /// Keeps the through parts that have at least one solid vertex inside the wall box; a null
        /// list or wall gives an empty list.
        /// </summary>
        private List<Part> FilterPartsInsideWall( List<Part> parts, Part wallPart )
        {
            var insideParts = new List<Part>();

            if ( parts != null && wallPart != null )
            {
                foreach ( var part in parts )
                {
                    if ( this.IsPartInsideWall( wallPart, part ) )
                    {
                        insideParts.Add( part );
                    }
                }
            }

            return insideParts;
        }

        /// <summary>
        /// Applies the same vertex-in-box test as FilterPartsInsideWall, here to the embed
        /// candidates.
        /// </summary>
        private List<Part> FilterEmbedsInsideWall( List<Part> parts, Part wallPart )
        {
            var insideParts = new List<Part>();

            if ( parts != null && wallPart != null )
            {
                foreach ( var part in parts )
                {
                    if ( this.IsPartInsideWall( wallPart, part ) )
                    {
                        insideParts.Add( part );
                    }
                }
            }

            return insideParts;
        }

        /// <summary>
        /// Tests the cut line against the wall solid's box, widened by 0.26 in X and Y on each side
        /// and by the wall height plus 0.26 in Z on each side. The line counts as inside when at
        /// least one of its segments passes AABB.IsInside. Example: a box from Z 0 to 200 tested
        /// from Z -200.26 to 400.26.
        /// </summary>
        private bool IsCutLineInsideWall( Part wallPart, CutLine cutLine )
        {
            var result = false;

            if ( wallPart != null && cutLine != null )
            {
                var minimumPoint = WallSolid.MinimumPoint;

                var maximumPoint = WallSolid.MaximumPoint;

                //  here increase BB to not cut ends of partially hidden wall objects
                var height = Math.Abs( maximumPoint.Z - minimumPoint.Z );

                // Widening the box keeps cut parts that only partly overlap the wall's ends, as
                // the comment above notes.
                minimumPoint.X -= .26;

                minimumPoint.Y -= .26;

                minimumPoint.Z -= ( height + .26 );

                maximumPoint.X += .26;

                maximumPoint.Y += .26;

                maximumPoint.Z += ( height + .26 );

                var boundingBox = new AABB( minimumPoint, maximumPoint );

                var found = false;

                foreach ( var lineSegment in cutLine.GetLineSegments() )
                {
                    if ( boundingBox.IsInside( lineSegment ) )
                    {
                        found = true;
                    }
                }

                result = found;
            }

            return result;
        }

        /// <summary>
        /// Returns true as soon as any vertex of any loop of the part's solid lies inside the wall
        /// solid's box, which is not widened here. A part that surrounds the wall without a vertex
        /// inside that box is rejected.
        /// </summary>
        private bool IsPartInsideWall( Part wallPart, Part part )
        {
            if ( wallPart == null || part == null )
            {
                return false;
            }

            var solid = part.GetSolid();

            var faces = solid.GetFaceEnumerator();

            while ( faces.MoveNext() )
            {
                var loops = faces.Current.GetLoopEnumerator();

                if ( loops == null )
                {
                    continue;
                }

                while ( loops.MoveNext() )
                {
                    var loop = loops.Current;

                    if ( loop == null )
                    {
                        continue;
                    }

                    var vertices = loop.GetVertexEnumerator();

                    if ( vertices == null )
                    {
                        continue;
                    }

                    while ( vertices.MoveNext() )
                    {
                        var vertex = vertices.Current;

                        if ( Geo.IsPointInsideBoundingBox( vertex, WallSolid.MinimumPoint, WallSolid.MaximumPoint ) )
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds a plane at the first centre line point, with its X axis toward the second point
        /// and its Y axis straight up. Example: centre line (0,0,0) to (5000,0,0) gives X
        /// (5000,0,0) and Y (0,0,100). Returns null for a null part or a centre line with fewer
        /// than two points.
        /// </summary>
        private CoordinateSystem GetPartCoordinateSystem( Part part )
        {
            CoordinateSystem coordinateSystem = null;

            if ( part != null )
            {
                var centerLine = part.GetCenterLine( true );

                if ( centerLine.Count > 1 )
                {
                    var startPoint = centerLine[ 0 ] as Point;

                    var endPoint = centerLine[ 1 ] as Point;

                    var upPoint = startPoint + new Vector( 0, 0, 100 );

                    coordinateSystem = new CoordinateSystem( startPoint, new Vector( endPoint - startPoint ), new Vector( upPoint - startPoint ) );
                }
            }

            return coordinateSystem;
        }

        /// <summary>
        /// Fills foundParts with model parts that match the class and name filters, after clearing
        /// it. The part argument is only checked for null. Matches come from the whole-model search
        /// unless skipModelSearch is set. A part found twice, for example directly and again inside
        /// a component, is added once, compared by Identifier. Empty filters return without
        /// clearing.
        /// </summary>
        private void FindMatchingParts( Part part, List<String> classes, List<String> names, ref List<Part> foundParts )
        {
            if ( part == null )
            {
                return;
            }

            if ( classes.Count == 0 && names.Count == 0 )
            {
                return;
            }

            foundParts.Clear();

            var modelParts = new List<Part>();

            if ( !this.skipModelSearch )
            {
                this.FindModelParts( classes, names, ref modelParts );
            }

            foreach ( var modelPart in modelParts )
            {
                var exists = false;

                // The duplicate check is a linear scan, so the cost grows with the square of the
                // number of matches.
                foreach ( var foundPart in foundParts )
                {
                    if ( foundPart.Identifier.Equals( modelPart.Identifier ) )
                    {
                        exists = true;

                        break;
                    }
                }

                if ( !exists )
                {
                    foundParts.Add( modelPart );
                }
            }
        }

        /// <summary>
        /// Finds matching parts anywhere in the model and appends only those with a vertex inside
        /// the wall box to embeds.
        /// </summary>
        private void FindEmbeds( Part wallPart, List<String> classes, List<String> names, ref List<Part> embeds )
        {
            var parts = new List<Part>();

            this.FindMatchingParts( wallPart, classes, names, ref parts );

            var insideParts = this.FilterEmbedsInsideWall( parts, wallPart );

            embeds.AddRange( insideParts );
        }

        /// <summary>
        /// For each matching part it builds cut lines with the horizontal and vertical distance and
        /// play settings, and keeps those that touch the widened wall box. Trim runs after the
        /// inside test on every line of the part, so the kept lines are already trimmed when
        /// appended.
        /// </summary>
        private void FindCutLines( Part wallPart, List<String> classes, List<String> names, ref List<CutLine> cutLines )
        {
            var parts = new List<Part>();

            this.FindMatchingParts( wallPart, classes, names, ref parts );

            foreach ( var part in parts )
            {
                var partLines = new List<CutLine>();

                this.AddCutLines( part, ref partLines, ( PointDistanceType )settings.pq, ( PointDistanceType )settings.pr, ( PlayTypes )settings.po, ( PlayTypes )settings.pm );

                var insideLines = this.FilterCutLinesInsideWall( partLines, wallPart );

                foreach ( var partLine in partLines )
                {
                    partLine.Trim();
                }

                cutLines.AddRange( insideLines );
            }
        }

        /// <summary>
        /// Finds matching parts anywhere in the model and appends only those with a vertex inside
        /// the wall box to throughParts.
        /// </summary>
        private void FindThroughParts( Part wallPart, List<String> classes, List<String> names, ref List<Part> throughParts )
        {
            var parts = new List<Part>();

            this.FindMatchingParts( wallPart, classes, names, ref parts );

            var insideParts = this.FilterPartsInsideWall( parts, wallPart );

            throughParts.AddRange( insideParts );
        }

        /// <summary>
        /// Collects the parts of a component, descending into nested components first. Select is
        /// called on each component before its children are read, so the child list reflects the
        /// model.
        /// </summary>
        private void CollectComponentParts( Component component, ref List<Part> parts )
        {
            if ( component == null )
            {
                return;
            }

            component.Select();

            var children = component.GetChildren();

            while ( children.MoveNext() )
            {
                if ( children.Current is Component )
                {
                    this.CollectComponentParts( children.Current as Component, ref parts );
                }
                else if ( children.Current is Part )
                {
                    parts.Add( children.Current as Part );
                }
            }
        }

        /// <summary>
        /// Walks every model object. Parts nested in components are collected and filtered by class
        /// and name. A component is not a Part, so it then skips the direct-part test. Plain parts
        /// are tested directly. The same part may be added twice; FindMatchingParts removes such
        /// repeats.
        /// </summary>
        private void FindModelParts( List<String> classes, List<String> names, ref List<Part> parts )
        {
            var selector = Model.GetModelObjectSelector();

            var modelObjects = selector.GetAllObjects();

            while ( modelObjects.MoveNext() )
            {
                var modelObject = modelObjects.Current;

                if ( modelObject is Component )
                {
                    var componentParts = new List<Part>();

                    this.CollectComponentParts( modelObject as Component, ref componentParts );

                    foreach ( var componentPart in componentParts )
                    {
                        if ( componentPart != null && this.MatchesClassAndName( componentPart.Class, componentPart.Name, classes, names ) )
                        {
                            parts.Add( componentPart );
                        }
                    }
                }

                if ( !( modelObject is Part ) )
                {
                    continue;
                }

                var part = modelObject as Part;

                if ( this.MatchesClassAndName( part.Class, part.Name, classes, names ) )
                {
                    parts.Add( part );
                }
            }
        }

        /// <summary>
        /// Builds cut lines from the matching parts of the wall's assembly tree. Unlike
        /// FindCutLines, the lines are not filtered against the wall box and are not trimmed.
        /// </summary>
        private void FindAssemblyCutLines( Assembly assembly, List<String> classes, List<String> names, ref List<CutLine> cutLines )
        {
            var parts = new List<Part>();

            this.FindAssemblyParts( assembly, classes, names, ref parts );

            foreach ( var part in parts )
            {
                this.AddCutLines( part, ref cutLines, ( PointDistanceType )settings.pq, ( PointDistanceType )settings.pr, ( PlayTypes )settings.po, ( PlayTypes )settings.pm );
            }
        }

        /// <summary>
        /// Collects every part of the assembly tree and keeps those accepted by
        /// MatchesClassAndName.
        /// </summary>
        private void FindAssemblyParts( Assembly assembly, List<String> classes, List<String> names, ref List<Part> parts )
        {
            var assemblyParts = new List<Part>();

            this.CollectAssemblyParts( assembly, ref assemblyParts );

            foreach ( var assemblyPart in assemblyParts )
            {
                if ( MatchesClassAndName( assemblyPart.Class, assemblyPart.Name, classes, names ) )
                {
                    parts.Add( assemblyPart );
                }
            }
        }

        /// <summary>
        /// Collects parts from an assembly and, recursively, from its sub-assemblies. The main part
        /// is kept only when its exact type is Beam, PolyBeam or ContourPlate. Every secondary that
        /// is a Part is kept. A null assembly adds nothing.
        /// </summary>
        private void CollectAssemblyParts( Assembly assembly, ref List<Part> parts )
        {
            if ( assembly == null )
            {
                return;
            }

            var mainPart = assembly.GetMainPart();

            var mainPartType = mainPart.GetType();

            if ( mainPartType == typeof( Beam ) || mainPartType == typeof( PolyBeam ) || mainPartType == typeof( ContourPlate ) )
            {
                parts.Add( mainPart as Part );
            }

            var secondaries = assembly.GetSecondaries();

            var subAssemblies = assembly.GetSubAssemblies();

            foreach ( var secondary in secondaries )
            {
                var secondaryPart = secondary as Part;

                if ( secondaryPart != null )
                {
                    parts.Add( secondaryPart );
                }
            }

            foreach ( var subAssembly in subAssemblies )
            {
                var childAssembly = subAssembly as Assembly;

                if ( childAssembly != null )
                {
                    this.CollectAssemblyParts( childAssembly, ref parts );
                }
            }
        }

        /// <summary>
        /// Builds cut lines from a part in the current plane. A beam gives one two-point line,
        /// taken from its centre line or from its reference points plus end offsets. A poly beam
        /// gives one line through all its centre line points. A contour plate gives a closed line
        /// around its contour. Other part types add nothing.
        /// </summary>
        private void AddCutLines( Part part, ref List<CutLine> cutLines, PointDistanceType horizontalDistanceType, PointDistanceType verticalDistanceType, PlayTypes horizontalPlayType, PlayTypes verticalPlayType )
        {
            if ( part == null )
            {
                return;
            }

            var beam = part as Beam;

            if ( beam != null )
            {
                beam.Select();

                var solid = beam.GetSolid();

                var boundingBox = new AABB( solid.MinimumPoint, solid.MaximumPoint );

                //  get center line in wall ortho shape
                var centerLine = beam.GetCenterLine( true );

                // A beam whose centre line does not have exactly two points adds no cut line.
                if ( centerLine.Count != 2 )
                {
                    return;
                }

                var distanceType = PointDistanceType.FROM_CENTERLINE;

                var direction = new Vector( ( centerLine[ 1 ] as Point ) - ( centerLine[ 0 ] as Point ) );

                // Horizontal beams take horizontalDistanceType and vertical ones take
                // verticalDistanceType, except when the matching play type is PROFILE, which
                // forces the centre line. Sloped beams keep the centre line.
                if ( Tools.IsVectorHorizontal( direction ) )
                {
                    if ( horizontalPlayType == PlayTypes.PROFILE )
                    {
                        distanceType = PointDistanceType.FROM_CENTERLINE;
                    }
                    else
                    {
                        distanceType = horizontalDistanceType;
                    }
                }
                else if ( Tools.IsVectorVertical( direction ) )
                {
                    if ( verticalPlayType == PlayTypes.PROFILE )
                    {
                        distanceType = PointDistanceType.FROM_CENTERLINE;
                    }
                    else
                    {
                        distanceType = verticalDistanceType;
                    }
                }

                Point startPoint = null;

                Point endPoint = null;

                if ( distanceType == PointDistanceType.FROM_CENTERLINE )
                {
                    startPoint = centerLine[ 0 ] as Point;

                    endPoint = centerLine[ 1 ] as Point;
                }
                else if ( distanceType == PointDistanceType.FROM_REFERENCE_POINTS )
                {
                    // Reference points are shifted by their end offsets. Example: StartPoint
                    // (0,0,0) with offset Dx 10 gives (10,0,0). If distanceType is neither value
                    // handled here, both points stay null.
                    startPoint = new Point( beam.StartPoint.X + beam.StartPointOffset.Dx, beam.StartPoint.Y + beam.StartPointOffset.Dy, beam.StartPoint.Z + beam.StartPointOffset.Dz );

                    endPoint = new Point( beam.EndPoint.X + beam.EndPointOffset.Dx, beam.EndPoint.Y + beam.EndPointOffset.Dy, beam.EndPoint.Z + beam.EndPointOffset.Dz );
                }

                // The line also takes the solid's bounding box and the first centre line point,
                // which CutLine receives alongside the chosen ends.
                var cutLine = new CutLine( boundingBox, startPoint, endPoint, centerLine[ 0 ] as Point );

                cutLines.Add( cutLine );

                return;
            }

            var polyBeam = part as PolyBeam;

            if ( polyBeam != null )
            {
                polyBeam.Select();

                //  get center line in wall ortho shape
                var centerLine = new ArrayList();

                // The poly beam's fitted centre line in the wall plane replaces the empty list
                // created above.
                centerLine = polyBeam.GetCenterLine( true );

                var solid = polyBeam.GetSolid();

                var boundingBox = new AABB( solid.MinimumPoint, solid.MaximumPoint );

                var cutLine = new CutLine( boundingBox );

                for ( var index = 0 ; index < centerLine.Count ; index++ )
                {
                    var point = centerLine[ index ] as Point;

                    cutLine.AddCutPoint( point );

                    cutLines.Add( cutLine );
                }

                return;
            }

            var plate = part as ContourPlate;

            if ( plate != null )
            {
                plate.Select();

                var solid = plate.GetSolid();

                var boundingBox = new AABB( solid.MinimumPoint, solid.MaximumPoint );

                var cutLine = new CutLine( boundingBox );

                // Each contour point becomes a cut point. The first point is added again after the
                // loop to close the outline, so a plate with 4 corners gives a line of 5 points.
                for ( var index = 0 ; index < plate.Contour.ContourPoints.Count ; index++ )
                {
                    var point = plate.Contour.ContourPoints[ index ] as Point;

                    cutLine.AddCutPoint( point );
                }

                cutLine.AddCutPoint( plate.Contour.ContourPoints[ 0 ] as Point );

                cutLines.Add( cutLine );
            }
        }

        /// <summary>
        /// Filters by exact, case-sensitive list membership. With both lists non-empty, class and
        /// name must both match. With only one list, only that field is checked. With both empty,
        /// nothing matches. Example: classes {"1"} and no names accept a part of class "1" whatever
        /// its name.
        /// </summary>
        private bool MatchesClassAndName( String partClass, String partName, List<String> classes, List<String> names )
        {
            var hasClasses = classes.Count > 0;

            var hasNames = names.Count > 0;

            if ( hasClasses && hasNames )
            {
                return classes.Contains( partClass ) && names.Contains( partName );
            }

            if ( hasClasses )
            {
                return classes.Contains( partClass );
            }

            if ( hasNames )
            {
                return names.Contains( partName );
            }

            return false;
        }

        /// <summary>
        /// Slices the fitted wall solid with three planes parallel to the work plane: Z 0, and 1
        /// unit inside the solid's top and bottom. Example: a solid from Z -100 to 100 is cut at Z
        /// -99, 0 and 99. Outer outlines that overlap are united into the middle ones, collinear
        /// points are dropped, and holes from the middle slice are appended. Last, the wall's
        /// children are stored for later cut copying.
        /// </summary>
        private void GetWallPolygons( Part part, ref List<List<Point>> polygons, Vector offset )
        {
            if ( part == null )
            {
                return;
            }

            var intersect = new pelnovel.Intersect.PlaneSolidIntersect( Model );

            var facesPoints = pelnovel.Intersect.GetPartFacesPoints( part, Solid.SolidCreationTypeEnum.FITTED );

            var middleIntersection = intersect.PlaneIntersectList( facesPoints, new Point( 0, 0, 0 ), new Point( 1, 0, 0 ), new Point( 0, 1, 0 ) );

            var topIntersection = intersect.PlaneIntersectList( facesPoints, new Point( 0, 0, WallSolid.MaximumPoint.Z - 1 ), new Point( 1, 0, WallSolid.MaximumPoint.Z - 1 ), new Point( 0, 1, WallSolid.MaximumPoint.Z - 1 ) );

            var bottomIntersection = intersect.PlaneIntersectList( facesPoints, new Point( 0, 0, WallSolid.MinimumPoint.Z + 1 ), new Point( 1, 0, WallSolid.MinimumPoint.Z + 1 ), new Point( 0, 1, WallSolid.MinimumPoint.Z + 1 ) );

            var middleOuter = new List<List<Point>>();

            var topOuter = new List<List<Point>>();

            var bottomOuter = new List<List<Point>>();

            var middleHoles = new List<List<Point>>();

            var topHoles = new List<List<Point>>();

            var bottomHoles = new List<List<Point>>();

            // SeparatePolygons splits each slice into outer outlines and hole outlines, so
            // outlines and holes are merged by different rules below.
            Tools.SeparatePolygons( ref middleOuter, ref middleHoles, middleIntersection );

            Tools.SeparatePolygons( ref topOuter, ref topHoles, topIntersection );

            Tools.SeparatePolygons( ref bottomOuter, ref bottomHoles, bottomIntersection );

            // Top and bottom slice points are flattened to Z 0, so they lie in the same plane as
            // the middle slice before the 2D union.
            foreach ( var polygon in topOuter )
            {
                foreach ( var point in polygon )
                {
                    point.Z = 0;
                }
            }

            foreach ( var polygon in bottomOuter )
            {
                foreach ( var point in polygon )
                {
                    point.Z = 0;
                }
            }

            foreach ( var polygon in topHoles )
            {
                foreach ( var point in polygon )
                {
                    point.Z = 0;
                }
            }

            foreach ( var polygon in bottomHoles )
            {
                foreach ( var point in polygon )
                {
                    point.Z = 0;
                }
            }

            var polygonOperation = new PolygonOperation();

            // When a top outline unites with a middle outline into exactly one polygon, the union
            // replaces the middle outline and the top outline is removed. The i-- then break makes
            // the outer loop test the same middle outline again against the remaining top
            // outlines. Top outlines that unite with no middle outline are dropped.
            for ( var i = 0 ; i < middleOuter.Count ; i++ )
            {
                for ( var j = 0 ; j < topOuter.Count ; j++ )
                {
                    var first = Geo.ConvertPolygonFromListPoint( middleOuter[ i ] );

                    var second = Geo.ConvertPolygonFromListPoint( topOuter[ j ] );

                    Tools.TrimPolygon( ref first );

                    Tools.TrimPolygon( ref second );

                    var union = polygonOperation.PolygonOperations( first, second, PolygonOperation.PolygonOperationsEnum.UNION );

                    if ( union.Count == 1 )
                    {
                        middleOuter[ i ] = Geo.ConvertListPointsFromPolygon( union[ 0 ].contourPolygon );

                        i--;

                        topOuter.RemoveAt( j );

                        break;
                    }
                }
            }

            // The same merge is repeated with the bottom slice, so parts of the wall that only
            // reach the top or bottom still widen the middle outline.
            for ( var i = 0 ; i < middleOuter.Count ; i++ )
            {
                for ( var j = 0 ; j < bottomOuter.Count ; j++ )
                {
                    var first = Geo.ConvertPolygonFromListPoint( middleOuter[ i ] );

                    var second = Geo.ConvertPolygonFromListPoint( bottomOuter[ j ] );

                    Tools.TrimPolygon( ref first );

                    Tools.TrimPolygon( ref second );

                    var union = polygonOperation.PolygonOperations( first, second, PolygonOperation.PolygonOperationsEnum.UNION );

                    if ( union.Count == 1 )
                    {
                        middleOuter[ i ] = Geo.ConvertListPointsFromPolygon( union[ 0 ].contourPolygon );

                        i--;

                        bottomOuter.RemoveAt( j );

                        break;
                    }
                }
            }

            // Middle outlines that unite with each other are merged pairwise until no pair gives a
            // single union, leaving one outline per separate wall region.
            for ( var i = 0 ; i < middleOuter.Count ; i++ )
            {
                for ( var j = 0 ; j < middleOuter.Count ; j++ )
                {
                    if ( i != j )
                    {
                        var first = Geo.ConvertPolygonFromListPoint( middleOuter[ i ] );

                        var second = Geo.ConvertPolygonFromListPoint( middleOuter[ j ] );

                        Tools.TrimPolygon( ref first );

                        Tools.TrimPolygon( ref second );

                        var union = polygonOperation.PolygonOperations( first, second, PolygonOperation.PolygonOperationsEnum.UNION );

                        if ( union.Count == 1 )
                        {
                            middleOuter[ i ] = Geo.ConvertListPointsFromPolygon( union[ 0 ].contourPolygon );

                            i--;

                            middleOuter.RemoveAt( j );

                            break;
                        }
                    }
                }
            }

            // Only the merged middle outlines become results; the ref list passed in is replaced
            // by a new list.
            polygons = new List<List<Point>>();

            polygons.AddRange( middleOuter );

            for ( var i = 0 ; i < polygons.Count ; i++ )
            {
                // Each outline is thinned by RemoveCollinearPoints, so straight edges do not carry
                // extra corner points into the cutting step.
                polygons[ i ] = RemoveCollinearPoints( polygons[ i ] );
            }

            // Middle holes that match a top or bottom hole by Equals remove that top or bottom
            // entry; the middle hole itself is kept.
            for ( var i = 0 ; i < middleHoles.Count ; i++ )
            {
                for ( var j = 0 ; j < topHoles.Count ; j++ )
                {
                    var first = Geo.ConvertPolygonFromListPoint( middleHoles[ i ] );

                    var second = Geo.ConvertPolygonFromListPoint( topHoles[ j ] );

                    if ( first.Equals( second ) )
                    {
                        i--;

                        topHoles.RemoveAt( j );

                        break;
                    }
                }
            }

            for ( var i = 0 ; i < middleHoles.Count ; i++ )
            {
                for ( var j = 0 ; j < bottomHoles.Count ; j++ )
                {
                    var first = Geo.ConvertPolygonFromListPoint( middleHoles[ i ] );

                    var second = Geo.ConvertPolygonFromListPoint( bottomHoles[ j ] );

                    if ( first.Equals( second ) )
                    {
                        i--;

                        bottomHoles.RemoveAt( j );

                        break;
                    }
                }
            }

            for ( var i = 0 ; i < middleHoles.Count ; i++ )
            {
                for ( var j = 0 ; j < middleHoles.Count ; j++ )
                {
                    var first = Geo.ConvertPolygonFromListPoint( middleHoles[ i ] );

                    var second = Geo.ConvertPolygonFromListPoint( middleHoles[ j ] );

                    if ( first.Equals( second ) )
                    {
                        i--;

                        middleHoles.RemoveAt( j );

                        break;
                    }
                }
            }

            // Holes are appended after the outer outlines, in the same list, and CreateCutPolygons
            // separates them again. Contains compares the point lists as objects.
            foreach ( var hole in middleHoles )
            {
                if ( !polygons.Contains( hole ) )
                {
                    polygons.Add( hole );
                }
            }

            // The wall's children are stored here, after the solid is read, for
            // CopyWallCutsToPiece to use.
            var children = wall.GetChildren();

            while ( children.MoveNext() )
            {
                if ( children.Current != null )
                {
                    wallChildren.Add( children.Current );
                }
            }
        }

        /// <summary>
        /// Drops every point that lies on the segment joining its two neighbours, with the ends
        /// wrapping around. The test always uses the original neighbours, so a run of collinear
        /// points is removed together. Example: (0,0),(3,0),(6,0),(10,0),(10,10),(0,10) loses (3,0)
        /// and (6,0).
        /// </summary>
        private List<Point> RemoveCollinearPoints( List<Point> points )
        {
            var result = new List<Point>();

            for ( var index = 0 ; index < points.Count ; index++ )
            {
                var nextPointIndex = index + 1;

                if ( nextPointIndex >= points.Count )
                {
                    nextPointIndex = 0;
                }

                var previousPointIndex = index - 1;

                if ( previousPointIndex < 0 )
                {
                    previousPointIndex = points.Count - 1;
                }

                if ( Geo.IsPointInLineSegment2D( points[ previousPointIndex ], points[ nextPointIndex ], points[ index ] ) == false )
                {
                    result.Add( points[ index ] );
                }
            }

            return result;
        }

        /// <summary>
        /// Turns the mixed outline list back into outer polygons and holes. Each outer polygon
        /// becomes a CutPolygon named with a single letter, and each then takes its holes, the full
        /// cut line list, and its own selected cut lines.
        /// </summary>
        private void CreateCutPolygons( List<List<Point>> polygons, List<CutLine> cutLines, ref List<CutPolygon> cutPolygons )
        {
            var outerPolygons = new List<PolygonShape>();

            var holePolygons = new List<PolygonShape>();

            Tools.SeparatePolygons( ref outerPolygons, ref holePolygons, polygons );

            // Names count up from 'a' by character code: the first outline is "a", the second "b".
            // After 'z' the next character is '{', not a letter.
            var polygonName = 'a';

            foreach ( var outerPolygon in outerPolygons )
            {
                var cutPolygon = new CutPolygon();

                cutPolygon.Shape = outerPolygon;

                cutPolygon.Name = new string( polygonName, 1 );

                cutPolygons.Add( cutPolygon );

                polygonName++;
            }

            foreach ( var cutPolygon in cutPolygons )
            {
                // Holes are passed by ref, so the shared hole list is open to change by
                // SelectHolesForPolygon as each polygon takes its holes.
                cutPolygon.SelectHolesForPolygon( cutPolygon.Shape, ref holePolygons );

                cutPolygon.allCutList.AddRange( cutLines );

                // allCutList keeps every cut line, while SelectCutsForPolygon fills cutList with
                // the lines chosen for this polygon's shape.
                cutPolygon.SelectCutsForPolygon( cutPolygon.Shape, cutLines, ref cutPolygon.cutList, false, false );
            }
        }

        /// <summary>
        /// Creates one contour plate per piece outline of the cut polygon. Each plate gets the
        /// embeds whose flattened centre of gravity falls in the outline's bounding rectangle, and
        /// each piece that is created receives the wall's cuts and is added to createdPieces. The
        /// rectangle test is looser than the outline, so one embed can go to more than one piece.
        /// </summary>
        private void CreatePlatePieces( ref List<ModelObject> createdPieces, CutPolygon cutPolygon, List<Part> throughParts, ref List<Part> embeds, double thickness, Vector offset )
        {
            var copiedIds = new List<Identifier>();

            foreach ( var piecePolygon in cutPolygon.PiecesPolygons )
            {
                var pieceEmbeds = new List<Part>();

                foreach ( var embed in embeds )
                {
                    var point = GetCOG( embed );

                    WorkPlaneHandler workPlaneHandler = this.Model.GetWorkPlaneHandler();

                    TransformationPlane transformationPlane = workPlaneHandler.GetCurrentTransformationPlane();

                    Matrix matrix = transformationPlane.TransformationMatrixToGlobal.GetTranspose();

                    point = matrix.Transform( point );

                    point.Z = 0;

                    AABB rectArea = Tools.GetPolygonBoundingBox( piecePolygon );

                    PolygonShape rectPolygon = Tools.GetPolygonFromArea2D( rectArea );

                    if ( Geo.IsPointInsidePolygon2D( rectPolygon, point ) )
                    {
                        pieceEmbeds.Add( embed );
                    }
                }

                // CreatePiecePlate inserts the plate and cuts it before the wall cuts are copied
                // onto it, since those copies need an existing father part.
                var piece = this.CreatePiecePlate( piecePolygon, cutPolygon.Openings, throughParts, pieceEmbeds, thickness, offset );

                if ( piece != null )
                {
                    this.CopyWallCutsToPiece( piece, ref copiedIds, offset );

                    createdPieces.Add( piece );
                }
            }
        }

        /// <summary>
        /// Same flow as CreatePlatePieces, but each piece is a rectangular beam cut down to its
        /// outline by CreatePieceBeam.
        /// </summary>
        private void CreateBeamPieces( ref List<ModelObject> createdPieces, CutPolygon cutPolygon, List<Part> throughParts, ref List<Part> embeds, double thickness, Vector offset )
        {
            var copiedIds = new List<Identifier>();

            foreach ( var piecePolygon in cutPolygon.PiecesPolygons )
            {
                var pieceEmbeds = new List<Part>();

                foreach ( var embed in embeds )
                {
                    var point = GetCOG( embed );

                    WorkPlaneHandler workPlaneHandler = this.Model.GetWorkPlaneHandler();

                    TransformationPlane transformationPlane = workPlaneHandler.GetCurrentTransformationPlane();

                    Matrix matrix = transformationPlane.TransformationMatrixToGlobal.GetTranspose();

                    point = matrix.Transform( point );

                    point.Z = 0;

                    var rectArea = Tools.GetPolygonBoundingBox( piecePolygon );

                    var rectPolygon = Tools.GetPolygonFromArea2D( rectArea );

                    if ( Geo.IsPointInsidePolygon2D( rectPolygon, point ) )
                    {
                        pieceEmbeds.Add( embed );
                    }
                }

                var piece = this.CreatePieceBeam( piecePolygon, cutPolygon.Openings, throughParts, pieceEmbeds, thickness, offset );

                if ( piece != null )
                {
                    this.CopyWallCutsToPiece( piece, ref copiedIds, offset );

                    createdPieces.Add( piece );
                }
            }
        }

        /// <summary>
        /// Writes UDAs whose connectWith is Walls, WallsAndBeams or All onto the piece. It then
        /// begins a nested plane at localCoordinateSystem and copies the wall's cut planes and
        /// fittings that intersect the piece solid, and every boolean part. An exception on one
        /// child is swallowed and the next child is tried. The nested plane is ended at the close.
        /// </summary>
        private void CopyWallCutsToPiece( Part piece, ref List<Identifier> copiedIds, Vector offset )
        {
            foreach ( var uda in settings.qn )
            {
                if ( uda.connectWith == UDAdata.ConnectedWith.Walls || uda.connectWith == UDAdata.ConnectedWith.WallsAndBeams || uda.connectWith == UDAdata.ConnectedWith.All )
                {
                    uda.WriteAttribute( piece );
                }
            }

            var setPlane = new SetPlane( Model );

            setPlane.Begin( localCoordinateSystem );

            foreach ( var child in wallChildren )
            {
                try
                {
                    if ( child == null )
                    {
                        continue;
                    }

                    var childType = child.GetType();

                    if ( childType == typeof( CutPlane ) )
                    {
                        // The wall's own CutPlane object is re-parented to the piece and inserted,
                        // so the cut is created on the piece with the same plane.
                        if ( !copiedIds.Contains( child.Identifier ) && this.IsCutByPlane( piece, child as CutPlane ) )
                        {
                            var cutPlane = child as CutPlane;

                            cutPlane.Father = piece;

                            cutPlane.Insert();
                        }
                    }
                    else if ( childType == typeof( BooleanPart ) )
                    {
                        // Boolean cuts are copied without an intersection test. The operative part
                        // gets a string-table class and is inserted, because the boolean needs an
                        // existing operative part. It is deleted once the cut is inserted on the
                        // piece.
                        if ( !copiedIds.Contains( child.Identifier ) )
                        {
                            var booleanPart = child as BooleanPart;

                            var operativePart = booleanPart.OperativePart;

                            operativePart.Class = StringTable.GetString( 20209 );

                            operativePart.Insert();

                            booleanPart.OperativePart = operativePart;

                            booleanPart.Father = piece;

                            booleanPart.Insert();

                            operativePart.Delete();
                        }
                    }
                    else if ( childType == typeof( Fitting ) && !copiedIds.Contains( child.Identifier ) && this.IsCutByFitting( piece, child as Fitting ) )
                    {
                        // A new fitting is created on the piece with vectors built from the source
                        // fitting's origin and axes, so the wall's fitting object is left as it
                        // is.
                        var sourceFitting = child as Fitting;

                        var fitting = new Fitting();

                        fitting.Father = piece;

                        fitting.Plane.Origin = new Vector( sourceFitting.Plane.Origin );

                        fitting.Plane.AxisX = new Vector( sourceFitting.Plane.AxisX );

                        fitting.Plane.AxisY = new Vector( sourceFitting.Plane.AxisY );

                        fitting.Insert();
                    }
                }
                catch { }
            }

            setPlane.End();
        }

        /// <summary>
        /// Builds the cut plane from its origin and the two points origin plus AxisX and origin
        /// plus AxisY, and reports whether it crosses any face of the piece solid. Planes that miss
        /// the solid give false, so the cut is not copied.
        /// </summary>
        private System.Boolean IsCutByPlane( Part piece, CutPlane cutPlane )
        {
            if ( piece == null || cutPlane == null )
            {
                return false;
            }

            var intersections = piece.GetSolid().IntersectAllFaces( cutPlane.Plane.Origin, cutPlane.Plane.Origin + cutPlane.Plane.AxisX, cutPlane.Plane.Origin + cutPlane.Plane.AxisY );

            return intersections.MoveNext();
        }

        /// <summary>
        /// Same face-intersection test as IsCutByPlane, using the fitting's plane.
        /// </summary>
        private System.Boolean IsCutByFitting( Part piece, Fitting fitting )
        {
            if ( piece == null || fitting == null )
            {
                return false;
            }

            var intersections = piece.GetSolid().IntersectAllFaces( fitting.Plane.Origin, fitting.Plane.Origin + fitting.Plane.AxisX, fitting.Plane.Origin + fitting.Plane.AxisY );

            return intersections.MoveNext();
        }

        /// <summary>
        /// Builds a plate for one piece outline. An opening fully inside the outline is kept to be
        /// cut after insert. An opening that collides with the outline is subtracted from the
        /// outline when the difference gives exactly one polygon. Other openings are ignored. The
        /// plate is then numbered, inserted, cut by the inner openings and the through parts, and
        /// given its embed copies.
        /// </summary>
        private ContourPlate CreatePiecePlate( PolygonShape piecePolygon, List<PolygonShape> openings, List<Part> throughParts, List<Part> embeds, double thickness, Vector offset )
        {
            var shape = new PolygonShape();

            shape.Points.AddRange( piecePolygon.Points );

            var innerOpenings = new List<PolygonShape>();

            var polygonOperation = new PolygonOperation();

            var results = new List<PolygonOperation.PolygonWithHoles>();

            Tools.TrimPolygon( ref shape );

            foreach ( var opening in openings )
            {
                var openingShape = opening;

                Tools.TrimPolygon( ref openingShape );

                // CsCmpTwoPolygons compares the trimmed outline with each trimmed opening; only
                // POL2_IN_POL1 and POL1_COLLIDE_POL2 change anything.
                var comparison = polygonOperation.CsCmpTwoPolygons( shape, openingShape );

                if ( comparison == PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 )
                {
                    innerOpenings.Add( openingShape );
                }
                else if ( comparison == PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2 )
                {
                    results.Clear();

                    results = polygonOperation.PolygonOperations( shape, openingShape, PolygonOperation.PolygonOperationsEnum.DIFFERENCE );

                    if ( results.Count == 1 )
                    {
                        shape = results[ 0 ].contourPolygon;
                    }
                }
            }

            Tools.CorrectPolygon( ref shape );

            // The plate profile is the thickness passed in, which for pieces is the wall's Z
            // extent in the wall plane.
            var plate = CreateCutterPlate( shape, thickness, offset );

            if ( plate != null )
            {
                SetPlateNumbering( ref plate );

                plate.Insert();

                foreach ( var innerOpening in innerOpenings )
                {
                    // Cutters are 100 thicker than the plate so they pass fully through it.
                    // Example: a 200 plate gets a 300 cutter. Each cutter is inserted, used to
                    // cut, then deleted.
                    var cutter = CreateCutterPlate( innerOpening, thickness + 100, offset );

                    if ( cutter != null )
                    {
                        cutter.Insert();

                        pelnovel.ModelTools.PartCutByExistingPart( plate, cutter );

                        cutter.Delete();
                    }
                }

                foreach ( var throughPart in throughParts )
                {
                    pelnovel.ModelTools.PartCutByExistingPart( plate, throughPart );
                }
            }

            var connectionType = ConnectionType.CREATE_NO_CONNECTION;

            // settings.pi 0 attaches embeds as a sub-assembly, 1 welds them, and other values
            // still call ConnectPartToPart with CREATE_NO_CONNECTION.
            if ( this.settings.pi == 0 )
            {
                connectionType = ConnectionType.SUBASSEMBLY;
            }
            else if ( this.settings.pi == 1 )
            {
                connectionType = ConnectionType.WELD;
            }

            // Embeds are copied even when no plate was created; ConnectToPlate then returns early
            // for the null plate, so the copies are left unconnected.
            this.CopyEmbedsToPlate( ref plate, embeds, connectionType, offset );

            return plate;
        }

        /// <summary>
        /// Builds a piece as a beam spanning the outline's bounding rectangle, then cuts away every
        /// region of that rectangle outside the outline, plus colliding or inner openings and the
        /// through parts. Example: a rectangle X 0 to 3000 and Y 0 to 1200 gives a beam from (0,0)
        /// to (3000,0) with a profile built from height 1200 and the wall thickness.
        /// </summary>
        private Beam CreatePieceBeam( PolygonShape piecePolygon, List<PolygonShape> openings, List<Part> throughParts, List<Part> embeds, double thickness, Vector offset )
        {
            var rectArea = Tools.GetPolygonBoundingBox( piecePolygon );

            // With edgeOffset 0 the beam's ends sit on the rectangle's lower edge and its profile
            // height is the full Y span.
            var edgeOffset = 0.00;

            var rectPolygon = Tools.GetPolygonFromArea2D( rectArea );

            Tools.TrimPolygon( ref rectPolygon );

            Tools.TrimPolygon( ref piecePolygon );

            var polygonOperation = new PolygonOperation();

            // The difference of the rectangle minus the piece outline is the set of areas to
            // remove. Example: an L-shaped piece leaves one notch rectangle, which becomes one
            // cutter.
            var differences = polygonOperation.PolygonOperations( rectPolygon, piecePolygon, PolygonOperation.PolygonOperationsEnum.DIFFERENCE );

            var beam = new Beam();

            var height = Math.Abs( rectArea.MaxPoint.Y - edgeOffset - ( rectArea.MinPoint.Y + edgeOffset ) );

            var startPoint = new Point( rectArea.MinPoint.X, rectArea.MinPoint.Y + edgeOffset );

            var endPoint = new Point( rectArea.MaxPoint.X, rectArea.MinPoint.Y + edgeOffset );

            var profile = Tools.ConstructWallProfileString( height, thickness );

            // Part data is copied from the wall first, so the points, profile, position, class,
            // name and numbering set after it override the copied values.
            pelnovel.ModelTools.CopyPartData( beam, wall );

            beam.StartPoint = startPoint + offset;

            beam.EndPoint = endPoint + offset;

            beam.Profile.ProfileString = profile;

            // Fixed position settings make the profile lie to one side of the reference line and
            // be centred in depth, so a beam laid along the lower edge covers the rectangle.
            beam.Position.Plane = Tekla.Structures.Model.Position.PlaneEnum.LEFT;

            beam.Position.Rotation = Tekla.Structures.Model.Position.RotationEnum.FRONT;

            beam.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;

            this.SetBeamNumbering( ref beam );

            beam.Insert();

            foreach ( var difference in differences )
            {
                var cutter = this.CreateCutterPlate( difference.contourPolygon, thickness + 100, offset );

                if ( cutter != null )
                {
                    cutter.Insert();

                    if ( cutter != null )
                    {
                        pelnovel.ModelTools.PartCutByExistingPart( beam, cutter );

                        cutter.Delete();
                    }
                }
            }

            foreach ( var opening in openings )
            {
                var comparisonOperation = new PolygonOperation();

                var comparison = comparisonOperation.CsCmpTwoPolygons( piecePolygon, opening );

                // Openings fully inside or colliding with the piece are cut through the beam;
                // unlike CreatePiecePlate, colliding openings are not subtracted from the shape
                // first.
                if ( comparison == PolygonOperation.ComparePolygonTypeEnum.POL2_IN_POL1 || comparison == PolygonOperation.ComparePolygonTypeEnum.POL1_COLLIDE_POL2 )
                {
                    var cutter = this.CreateCutterPlate( opening, thickness + 100, offset );

                    if ( cutter != null )
                    {
                        cutter.Insert();

                        pelnovel.ModelTools.PartCutByExistingPart( beam, cutter );

                        cutter.Delete();
                    }
                }
            }

            foreach ( var throughPart in throughParts )
            {
                pelnovel.ModelTools.PartCutByExistingPart( beam, throughPart );
            }

            var connectionType = ConnectionType.CREATE_NO_CONNECTION;

            if ( this.settings.pi == 0 )
            {
                connectionType = ConnectionType.SUBASSEMBLY;
            }
            else if ( this.settings.pi == 1 )
            {
                connectionType = ConnectionType.WELD;
            }

            this.CopyEmbedsToBeam( ref beam, embeds, connectionType, offset );

            return beam;
        }

        /// <summary>
        /// Builds, but does not insert, a contour plate from a polygon shifted by offset, with no
        /// chamfers. Its profile string is the thickness rounded to two decimals and written with a
        /// string-table culture; example: 200.456 becomes "200.46" in a culture using a point. It
        /// returns null for a null polygon or one that IsCorrectPolygonPoints rejects.
        /// </summary>
        private ContourPlate CreateCutterPlate( PolygonShape polygon, double thickness, Vector offset )
        {
            ContourPlate result = null;

            if ( polygon != null )
            {
                if ( Tools.IsCorrectPolygonPoints( polygon.Points ) )
                {
                    var plate = new ContourPlate();

                    foreach ( Point point in polygon.Points )
                    {
                        var shiftedPoint = point + offset;

                        var contourPoint = new ContourPoint( shiftedPoint, null );

                        plate.Contour.AddContourPoint( contourPoint );
                    }

                    var culture = Tools.GetCulture( StringTable.GetString( 20184 ) );

                    var roundedThickness = Math.Round( thickness, 2 );

                    var profile = string.Empty;

                    try
                    {
                        profile = Convert.ToString( roundedThickness, culture );
                    }
                    catch
                    {
                        // If the number cannot be converted with that culture, a fixed
                        // string-table profile is used instead.
                        profile = StringTable.GetString( 20190 );
                    }

                    plate.Profile.ProfileString = profile;

                    result = plate;
                }
            }

            return result;
        }

        /// <summary>
        /// Copies the cut planes, boolean cuts and fittings of source onto target under the
        /// localCoordinateSystem plane. Children are collected first and processed afterwards.
        /// Unlike CopyWallCutsToPiece, no intersection test is made, and an exception on one child
        /// is swallowed.
        /// </summary>
        private void CopyPartCuts( Part source, Part target, ref List<Identifier> copiedIds )
        {
            if ( source == null || target == null )
            {
                return;
            }

            var children = new List<ModelObject>();

            ModelObjectEnumerator enumerator = source.GetChildren();

            while ( enumerator.MoveNext() )
            {
                if ( enumerator.Current == null )
                {
                    continue;
                }

                children.Add( enumerator.Current );
            }

            var setPlane = new SetPlane( Model );

            setPlane.Begin( localCoordinateSystem );

            foreach ( var child in children )
            {
                try
                {
                    if ( child == null )
                    {
                        continue;
                    }

                    var childType = child.GetType();

                    if ( childType == typeof( CutPlane ) )
                    {
                        if ( !copiedIds.Contains( child.Identifier ) )
                        {
                            var cutPlane = child as CutPlane;

                            cutPlane.Father = target;

                            cutPlane.Insert();
                        }
                    }
                    else if ( childType == typeof( BooleanPart ) )
                    {
                        if ( !copiedIds.Contains( child.Identifier ) )
                        {
                            var booleanPart = child as BooleanPart;

                            var operativePart = booleanPart.OperativePart;

                            operativePart.Class = StringTable.GetString( 20209 );

                            operativePart.Insert();

                            booleanPart.OperativePart = operativePart;

                            booleanPart.Father = target;

                            booleanPart.Insert();

                            operativePart.Delete();
                        }
                    }
                    else if ( childType == typeof( Fitting ) && !copiedIds.Contains( child.Identifier ) )
                    {
                        // Fittings become cut planes with X and Y swapped. Swapping the axes
                        // reverses their cross product, so the cut plane's normal points opposite
                        // to the fitting's. Example: fitting X (1,0,0) and Y (0,0,1) give cut
                        // plane X (0,0,1) and Y (1,0,0).
                        var fitting = child as Fitting;

                        var cutPlane = new CutPlane();

                        cutPlane.Father = target;

                        cutPlane.Plane.AxisX = new Vector( fitting.Plane.AxisY );

                        cutPlane.Plane.AxisY = new Vector( fitting.Plane.AxisX );

                        cutPlane.Plane.Origin = new Point( fitting.Plane.Origin );

                        cutPlane.Insert();
                    }
                }
                catch { }
            }

            setPlane.End();
        }

        /// <summary>
        /// Copies each embed onto the model moved by offset. Beams, poly beams and contour plates
        /// get numbering, insert, UDAs for Embeds or All, and their source cuts. Breps get
        /// numbering, insert and UDAs but not their cuts. Every copy is then connected to the plate
        /// with connectionType; other part types are skipped.
        /// </summary>
        private void CopyEmbedsToPlate( ref ContourPlate plate, List<Part> embeds, ConnectionType connectionType, Vector offset )
        {
            var copiedIds = new List<Identifier>();

            foreach ( var embed in embeds )
            {
                if ( embed is Beam )
                {
                    var copy = new Beam();

                    var source = embed as Beam;

                    if ( source != null )
                    {
                        // CopyBeam replaces the empty beam created above, and the copy's ends are
                        // then moved by offset.
                        copy = pelnovel.ModelTools.CopyBeam( source );

                        copy.StartPoint += offset;

                        copy.EndPoint += offset;

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    ConnectToPlate( ref plate, copy, connectionType );
                }
                else if ( embed is PolyBeam )
                {
                    var copy = new PolyBeam();

                    var source = embed as PolyBeam;

                    if ( source != null )
                    {
                        pelnovel.ModelTools.CopyPartData( copy, embed );

                        // Contour points are rebuilt as new points with the same chamfer and then
                        // moved by offset, so the copy sits at the same place relative to the new
                        // pieces.
                        foreach ( ContourPoint sourcePoint in source.Contour.ContourPoints )
                        {
                            var point = new ContourPoint( new Point( sourcePoint.X, sourcePoint.Y, sourcePoint.Z ), sourcePoint.Chamfer );

                            point.X += offset.X;

                            point.Y += offset.Y;

                            point.Z += offset.Z;

                            copy.AddContourPoint( point );
                        }

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    this.ConnectToPlate( ref plate, copy, connectionType );
                }
                else if ( embed is ContourPlate )
                {
                    var copy = new ContourPlate();

                    var source = embed as ContourPlate;

                    if ( source != null )
                    {
                        pelnovel.ModelTools.CopyPartData( copy, embed );

                        foreach ( ContourPoint sourcePoint in source.Contour.ContourPoints )
                        {
                            var point = new Point( sourcePoint.X, sourcePoint.Y, sourcePoint.Z );

                            var contourPoint = new ContourPoint( point, sourcePoint.Chamfer );

                            contourPoint.X += offset.X;

                            contourPoint.Y += offset.Y;

                            contourPoint.Z += offset.Z;

                            copy.AddContourPoint( contourPoint );
                        }

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    this.ConnectToPlate( ref plate, copy, connectionType );
                }

                // Brep handling sits after the type chain. Embeds that are not Brep continue to
                // the next embed here, having been handled by the branch above.
                if ( !( embed is Brep ) )
                {
                    continue;
                }

                var sourceBrep = embed as Brep;

                var brep = new Brep();

                if ( sourceBrep == null )
                {
                    continue;
                }

                // Part data is copied first, then the ends are moved by offset. The deforming
                // data, offsets and pour phase are assigned from the source brep directly.
                pelnovel.ModelTools.CopyPartData( brep, sourceBrep );

                brep.StartPoint = sourceBrep.StartPoint + offset;

                brep.EndPoint = sourceBrep.EndPoint + offset;

                brep.DeformingData = sourceBrep.DeformingData;

                brep.EndPointOffset = sourceBrep.EndPointOffset;

                brep.PourPhase = sourceBrep.PourPhase;

                brep.StartPointOffset = sourceBrep.StartPointOffset;

                Part brepPart = brep;

                this.SetEmbedNumbering( ref brepPart );

                brep.Insert();

                //  create UDA
                foreach ( UDAdata uda in settings.qn )
                {
                    if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                    {
                        uda.WriteAttribute( brep );
                    }
                }

                this.ConnectToPlate( ref plate, brep, connectionType );
            }
        }

        /// <summary>
        /// Same copying rules as CopyEmbedsToPlate, but each copy is connected to the given beam;
        /// it serves both beam pieces and through beam copies.
        /// </summary>
        private void CopyEmbedsToBeam( ref Beam beam, List<Part> embeds, ConnectionType connectionType, Vector offset )
        {
            var copiedIds = new List<Identifier>();

            foreach ( Part embed in embeds )
            {
                if ( embed is Beam )
                {
                    var copy = new Beam();

                    var source = embed as Beam;

                    if ( source != null )
                    {
                        copy = pelnovel.ModelTools.CopyBeam( source );

                        copy.StartPoint += offset;

                        copy.EndPoint += offset;

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    this.ConnectToBeam( ref beam, copy, connectionType );
                }
                else if ( embed is PolyBeam )
                {
                    var copy = new PolyBeam();

                    var source = embed as PolyBeam;

                    if ( source != null )
                    {
                        pelnovel.ModelTools.CopyPartData( copy, embed );

                        foreach ( ContourPoint sourcePoint in source.Contour.ContourPoints )
                        {
                            var point = new ContourPoint( new Point( sourcePoint.X, sourcePoint.Y, sourcePoint.Z ), sourcePoint.Chamfer );

                            point.X += offset.X;

                            point.Y += offset.Y;

                            point.Z += offset.Z;

                            copy.AddContourPoint( point );
                        }

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    this.ConnectToBeam( ref beam, copy, connectionType );
                }
                else if ( embed is ContourPlate )
                {
                    var copy = new ContourPlate();

                    var source = embed as ContourPlate;

                    if ( source != null )
                    {
                        pelnovel.ModelTools.CopyPartData( copy, embed );

                        foreach ( ContourPoint sourcePoint in source.Contour.ContourPoints )
                        {
                            var point = new Point( sourcePoint.X, sourcePoint.Y, sourcePoint.Z );

                            var contourPoint = new ContourPoint( point, sourcePoint.Chamfer );

                            contourPoint.X += offset.X;

                            contourPoint.Y += offset.Y;

                            contourPoint.Z += offset.Z;

                            copy.AddContourPoint( contourPoint );
                        }

                        Part copyPart = copy;

                        this.SetEmbedNumbering( ref copyPart );

                        copy.Insert();

                        //  create UDA
                        foreach ( UDAdata uda in settings.qn )
                        {
                            if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                            {
                                uda.WriteAttribute( copy );
                            }
                        }

                        this.CopyPartCuts( embed, copy, ref copiedIds );
                    }

                    this.ConnectToBeam( ref beam, copy, connectionType );
                }

                if ( !( embed is Brep ) )
                {
                    continue;
                }

                var sourceBrep = embed as Brep;

                var brep = new Brep();

                if ( sourceBrep == null )
                {
                    continue;
                }

                pelnovel.ModelTools.CopyPartData( brep, sourceBrep );

                brep.StartPoint = sourceBrep.StartPoint + offset;

                brep.EndPoint = sourceBrep.EndPoint + offset;

                brep.DeformingData = sourceBrep.DeformingData;

                brep.EndPointOffset = sourceBrep.EndPointOffset;

                brep.PourPhase = sourceBrep.PourPhase;

                brep.StartPointOffset = sourceBrep.StartPointOffset;

                Part brepPart = brep;

                this.SetEmbedNumbering( ref brepPart );

                brep.Insert();

                //  create UDA
                foreach ( UDAdata uda in settings.qn )
                {
                    if ( uda.connectWith == UDAdata.ConnectedWith.Embeds || uda.connectWith == UDAdata.ConnectedWith.All )
                    {
                        uda.WriteAttribute( brep );
                    }
                }

                this.ConnectToBeam( ref beam, brep, connectionType );
            }
        }

        /// <summary>
        /// Connects part to plate for SUBASSEMBLY, WELD and CREATE_NO_CONNECTION, each with a fresh
        /// Weld object; CAST_UNIT and any other value connect nothing. A null plate or part returns
        /// at once.
        /// </summary>
        private void ConnectToPlate( ref ContourPlate plate, Part part, ConnectionType connectionType )
        {
            if ( plate == null || part == null )
            {
                return;
            }

            switch ( connectionType )
            {
                case ConnectionType.SUBASSEMBLY:

                case ConnectionType.WELD:

                case ConnectionType.CREATE_NO_CONNECTION:

                    pelnovel.Connection.ConnectPartToPart( plate, part, connectionType, new Weld() );

                break;
            }
        }

        /// <summary>
        /// Same rules as ConnectToPlate, applied to a beam.
        /// </summary>
        private void ConnectToBeam( ref Beam beam, Part part, ConnectionType connectionType )
        {
            if ( beam == null || part == null )
            {
                return;
            }

            switch ( connectionType )
            {
                case ConnectionType.SUBASSEMBLY:

                case ConnectionType.WELD:

                case ConnectionType.CREATE_NO_CONNECTION:

                    pelnovel.Connection.ConnectPartToPart( beam, part, connectionType, new Weld() );

                break;
            }
        }

        /// <summary>
        /// Sets a plate's class, name, assembly and part prefixes and start numbers from the
        /// settings. settings.pv and pw take the class and name from the wall instead. settings.oi
        /// picks the assembly prefix: 0 gives oj, or the wall part prefix when pz is set; 1 gives
        /// the wall assembly prefix; 2 gives the wall part prefix; other values give an empty
        /// prefix.
        /// </summary>
        private void SetPlateNumbering( ref ContourPlate plate )
        {
            if ( plate == null && wall == null )
            {
                return;
            }

            var partPrefix = String.Empty;

            var assemblyPrefix = String.Empty;

            if ( !this.settings.pv )
            {
                try
                {
                    // settings.od is turned into a string for the class; if that conversion
                    // throws, a string-table class is used.
                    plate.Class = Convert.ToString( this.settings.od );
                }
                catch
                {
                    plate.Class = StringTable.GetString( 20239 );
                }
            }
            else
            {
                plate.Class = wall.Class;
            }

            if ( !this.settings.pw )
            {
                plate.Name = this.settings.oe;
            }
            else
            {
                plate.Name = wall.Name;
            }

            switch ( this.settings.oi )
            {
                case 0:

                    if ( !this.settings.pz )
                    {
                        assemblyPrefix += this.settings.oj;
                    }
                    else
                    {
                        assemblyPrefix += this.wallPartPrefix;
                    }

                    break;

                case 1:

                    assemblyPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    assemblyPrefix += this.wallPartPrefix;

                    break;
            }

            // A string-table suffix is appended to every assembly prefix taken from the wall, that
            // is whenever oi is not 0.
            if ( this.settings.oi != 0 )
            {
                assemblyPrefix += StringTable.GetString( 20162 );
            }

            // The assembly start number is settings.ok unless qa is set, which forces 1.
            if ( !this.settings.qa )
            {
                plate.AssemblyNumber.StartNumber = this.settings.ok;
            }
            else
            {
                plate.AssemblyNumber.StartNumber = 1;
            }

            plate.AssemblyNumber.Prefix = assemblyPrefix;

            // settings.of picks the part prefix: 0 gives og, or the wall assembly prefix when px
            // is set; 1 gives the wall assembly prefix; 2 gives the wall part prefix. The case 0
            // fallbacks are crossed over: assembly uses the wall part prefix and part uses the
            // wall assembly prefix.
            switch ( this.settings.of )
            {
                case 0:

                    if ( !this.settings.px )
                    {
                        partPrefix += this.settings.og;
                    }
                    else
                    {
                        partPrefix += this.wallAssemblyPrefix;
                    }

                    break;

                case 1:

                    partPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    partPrefix += this.wallPartPrefix;

                    break;
            }

            if ( this.settings.of != 0 )
            {
                partPrefix += StringTable.GetString( 20162 );
            }

            plate.PartNumber.Prefix = partPrefix;

            // The part start number is settings.oh unless py is set, which forces 1.
            if ( !this.settings.py )
            {
                plate.PartNumber.StartNumber = this.settings.oh;
            }
            else
            {
                plate.PartNumber.StartNumber = 1;
            }
        }

        /// <summary>
        /// Applies the same class, name, prefix and start number rules as SetPlateNumbering to a
        /// beam piece, so plate and beam pieces of one wall number alike.
        /// </summary>
        private void SetBeamNumbering( ref Beam beam )
        {
            if ( beam == null && wall == null )
            {
                return;
            }

            var partPrefix = String.Empty;

            var assemblyPrefix = String.Empty;

            if ( !this.settings.pv )
            {
                try
                {
                    beam.Class = Convert.ToString( this.settings.od );
                }
                catch
                {
                    beam.Class = StringTable.GetString( 20239 );
                }
            }
            else
            {
                beam.Class = wall.Class;
            }

            if ( !this.settings.pw )
            {
                beam.Name = this.settings.oe;
            }
            else
            {
                beam.Name = wall.Name;
            }

            switch ( this.settings.oi )
            {
                case 0:

                    if ( !this.settings.pz )
                    {
                        assemblyPrefix += this.settings.oj;
                    }
                    else
                    {
                        assemblyPrefix += this.wallPartPrefix;
                    }

                    break;

                case 1:

                    assemblyPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    assemblyPrefix += this.wallPartPrefix;

                    break;
            }

            if ( this.settings.oi != 0 )
            {
                assemblyPrefix += StringTable.GetString( 20162 );
            }

            if ( !this.settings.qa )
            {
                beam.AssemblyNumber.StartNumber = this.settings.ok;
            }
            else
            {
                beam.AssemblyNumber.StartNumber = 1;
            }

            beam.AssemblyNumber.Prefix = assemblyPrefix;

            switch ( this.settings.of )
            {
                case 0:

                    if ( !this.settings.px )
                    {
                        partPrefix += this.settings.og;
                    }
                    else
                    {
                        partPrefix += this.wallAssemblyPrefix;
                    }

                    break;

                case 1:

                    partPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    partPrefix += this.wallPartPrefix;

                    break;
            }

            if ( this.settings.of != 0 )
            {
                partPrefix += StringTable.GetString( 20162 );
            }

            beam.PartNumber.Prefix = partPrefix;

            if ( !this.settings.py )
            {
                beam.PartNumber.StartNumber = this.settings.oh;
            }
            else
            {
                beam.PartNumber.StartNumber = 1;
            }
        }

        /// <summary>
        /// Numbers a through beam copy. The class comes from settings.ol unless qb is set and the
        /// name from om unless qc is set; when either flag is set the value copied from the source
        /// beam stays. Assembly prefix by os: 0 gives ot, or the wall part prefix when qf is set; 1
        /// gives the wall assembly prefix; 2 gives the wall part prefix.
        /// </summary>
        private void SetThroughBeamNumbering( ref Beam beam )
        {
            if ( beam == null )
            {
                return;
            }

            var partPrefix = String.Empty;

            var assemblyPrefix = String.Empty;

            if ( !this.settings.qb )
            {
                beam.Class = Convert.ToString( this.settings.ol );
            }

            if ( !this.settings.qc )
            {
                beam.Name = this.settings.om;
            }

            switch ( this.settings.os )
            {
                case 0:

                    if ( !this.settings.qf )
                    {
                        assemblyPrefix = this.settings.ot;
                    }
                    else
                    {
                        assemblyPrefix += this.wallPartPrefix;
                    }

                    break;

                case 1:

                    assemblyPrefix = this.wallAssemblyPrefix;

                    break;

                case 2:

                    assemblyPrefix = this.wallPartPrefix;

                    break;
            }

            // The assembly start number is settings.ou unless qg is set, which forces 1.
            if ( !this.settings.qg )
            {
                beam.AssemblyNumber.StartNumber = this.settings.ou;
            }
            else
            {
                beam.AssemblyNumber.StartNumber = 1;
            }

            // As for pieces, the string-table suffix is added only when the prefix came from the
            // wall, that is when os is not 0.
            if ( this.settings.os != 0 )
            {
                assemblyPrefix += StringTable.GetString( 20162 );
            }

            beam.AssemblyNumber.Prefix = assemblyPrefix;

            // Part prefix by settings.oo: 0 gives op, or the wall assembly prefix when qd is set;
            // 1 gives the wall assembly prefix; 2 gives the wall part prefix. The suffix follows
            // for non-zero oo, and the start number is oq unless qe forces 1.
            switch ( this.settings.oo )
            {
                case 0:

                    if ( !this.settings.qd )
                    {
                        partPrefix += this.settings.op;
                    }
                    else
                    {
                        partPrefix += this.wallAssemblyPrefix;
                    }

                    break;

                case 1:

                    partPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    partPrefix += this.wallPartPrefix;

                    break;
            }

            if ( this.settings.oo != 0 )
            {
                partPrefix += StringTable.GetString( 20162 );
            }

            beam.PartNumber.Prefix = partPrefix;

            if ( !this.settings.qe )
            {
                beam.PartNumber.StartNumber = this.settings.oq;
            }
            else
            {
                beam.PartNumber.StartNumber = 1;
            }
        }

        /// <summary>
        /// Numbers an embed copy of any part type. The class comes from ov unless qh is set and the
        /// name from ow unless qi is set, otherwise the copied values stay. Assembly prefix by pa
        /// (pb, or the wall part prefix with ql), start pc unless qm forces 1. Part prefix by ox
        /// (oy, or the wall assembly prefix with qj), start oz unless qk forces 1.
        /// </summary>
        private void SetEmbedNumbering( ref Part part )
        {
            if ( part == null )
            {
                return;
            }

            var partPrefix = String.Empty;

            var assemblyPrefix = String.Empty;

            if ( !this.settings.qh )
            {
                part.Class = Convert.ToString( this.settings.ov );
            }

            if ( !this.settings.qi )
            {
                part.Name = this.settings.ow;
            }

            switch ( this.settings.pa )
            {
                case 0:

                    if ( !this.settings.ql )
                    {
                        assemblyPrefix += this.settings.pb;
                    }
                    else
                    {
                        assemblyPrefix += this.wallPartPrefix;
                    }

                    break;

                case 1:

                    assemblyPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    assemblyPrefix += this.wallPartPrefix;

                    break;
            }

            // The string-table suffix is added only for prefixes taken from the wall, so a
            // user-typed prefix from pb is used exactly as entered.
            if ( this.settings.pa != 0 )
            {
                assemblyPrefix += StringTable.GetString( 20162 );
            }

            part.AssemblyNumber.Prefix = assemblyPrefix;

            if ( !this.settings.qm )
            {
                part.AssemblyNumber.StartNumber = this.settings.pc;
            }
            else
            {
                part.AssemblyNumber.StartNumber = 1;
            }

            switch ( this.settings.ox )
            {
                case 0:

                    if ( !this.settings.qj )
                    {
                        partPrefix += this.settings.oy;
                    }
                    else
                    {
                        partPrefix += this.wallAssemblyPrefix;
                    }

                    break;

                case 1:

                    partPrefix += this.wallAssemblyPrefix;

                    break;

                case 2:

                    partPrefix += this.wallPartPrefix;

                    break;
            }

            if ( this.settings.ox != 0 )
            {
                partPrefix += StringTable.GetString( 20162 );
            }

            part.PartNumber.Prefix = partPrefix;

            if ( !this.settings.qk )
            {
                part.PartNumber.StartNumber = this.settings.oz;
            }
            else
            {
                part.PartNumber.StartNumber = 1;
            }
        }

        /// <summary>
        /// Reads the part's centre of gravity from three report properties into a new point. A
        /// property that cannot be read leaves its coordinate at 0. Callers transform the point
        /// into the current plane and flatten its Z before testing it against piece or through part
        /// areas.
        /// </summary>
        public static Point GetCOG( Part part )
        {
            var cogX = 0.00;

            var cogY = 0.00;

            var cogZ = 0.00;

            part.GetReportProperty( StringTable.GetString( 20164 ), ref cogX );

            part.GetReportProperty( StringTable.GetString( 20170 ), ref cogY );

            part.GetReportProperty( StringTable.GetString( 20144 ), ref cogZ );

            var newCOG = new Point( cogX, cogY, cogZ );

            return newCOG;
        }
    }

    #endregion Plugin
}
