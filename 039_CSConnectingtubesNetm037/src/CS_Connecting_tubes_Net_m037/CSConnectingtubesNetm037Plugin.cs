/*
 * Cuts a set of picked tubes at each picked point with a temporary profile beam, then inserts
 * inner beams at those points in a Tekla Structures model. DefineInput stores the picked assembly
 * and part identifiers, followed by one entry that holds all picked points. Run calls RunPermitted
 * only when permission is granted. RunPermitted collects the parts of the picked assemblies and
 * sorts them by solid X. It then begins a work plane at the first point; the top Z of the first
 * and last part decides its direction and the part order. For each point, _setupCuts adds the cut
 * to every tube as a BooleanPart and creates the inner beams, shifted by per-point offsets parsed
 * from the offsetX and offsetY attributes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures.Geometry3d;
using pelnovel;
namespace CS_Connecting_tubes_Net_m037
{
    /// <summary>
    /// Registers the plugin under this name, binds the dialog class named in PluginUserInterface
    /// and makes the plugin dependent on its input objects.
    /// </summary>
    [Plugin("CS_Connecting_tubes_Net_m037")]
    [PluginUserInterface("CS_Connecting_tubes_Net_m037.CSConnectingtubesNetm037Form")]
    [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
    public class CSConnectingtubesNetm037Plugin : PluginBase
    {
        #region Fields
        /// <summary>
        /// Attribute values, model connection and readiness flag used by DefineInput and
        /// RunPermitted; created once in the constructor.
        /// </summary>
        private PluginContext _ClassInput;
        /// <summary>
        /// Input built by DefineInput: one entry per picked assembly or part identifier, then one
        /// entry holding the points. RunPermitted takes the input it is given when this is still
        /// null.
        /// </summary>
        private List<InputDefinition> _inputList = null;
        /// <summary>
        /// Each distinct assembly taken from the input, in input order.
        /// </summary>
        private List<Assembly> _pickedAssembly;
        /// <summary>
        /// Every part to cut: main parts of picked assemblies, their secondaries, main parts of
        /// their sub-assemblies and directly picked parts, each kept once. The list is sorted, and
        /// possibly reversed, before cutting.
        /// </summary>
        private List<Part> _pickedPart;
        private List<Tekla.Structures.Geometry3d.Point> _pickedPoints;
        /// <summary>
        /// IDs of the parts already in _pickedPart; they keep each part once and end the recursion
        /// between _objsAdding and _subAdding.
        /// </summary>
        private List<int> _pickedIdList;
        /// <summary>
        /// One offset per point index, read by _setupCuts at the same index, so it must be at least
        /// as long as _pickedPoints; _offsetListY works the same way.
        /// </summary>
        private List<double> _offsetListX;
        private List<double> _offsetListY;
        #endregion

        #region Constructor
        public CSConnectingtubesNetm037Plugin(StructuresData data)
        {
            // PluginContext copies the attribute values from data and fills the unset ones with
            // defaults right away.
            _ClassInput = new PluginContext(this, data);
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Asks for the tubes, then for points in rounds of two. Returns the identifiers followed
        /// by one points entry. Returns null when objects were picked but no points, and an empty
        /// list when nothing usable was picked. Any exception is swallowed and the list built so
        /// far is returned.
        /// </summary>
        public override List<PluginBase.InputDefinition> DefineInput()
        {
            #region Pick Input
            _inputList = new List<PluginBase.InputDefinition>();
            Picker picker = new Picker();
            // _Form refers to the same PluginContext instance as _ClassInput, so SetInput below
            // updates the context that RunPermitted checks.
            PluginContext _Form = _ClassInput;
            _Form.LoadDefaults();
            try
            {
                // Every prompt below is passed through _PrivoRix.GetText before it is shown.
                PrivoRix _PrivoRix = new PrivoRix("ForIntrnlUse.xml");

                string _PickObjsOrPtsMsg = "Pick the tube assemblies, then press middle button";
                // Picking ends with the middle button; picked objects that are neither an Assembly
                // nor a Part are ignored below.
                ModelObjectEnumerator _PickedObjEnum = picker.PickObjects(Picker.PickObjectsEnum.PICK_N_OBJECTS, _PrivoRix.GetText(_PickObjsOrPtsMsg));
                if (_PickedObjEnum.GetSize() > 0)
                {
                    while (_PickedObjEnum.MoveNext())
                    {
                        if (_PickedObjEnum.Current is Assembly)
                        {
                            Assembly _checkArgument = _PickedObjEnum.Current as Assembly;
                            if (_checkArgument != null)
                            {
                                // Only identifiers are stored, so RunPermitted selects the objects
                                // again from the model.
                                this._inputList.Add(new PluginBase.InputDefinition(_checkArgument.Identifier));
                            }
                        }
                        if (_PickedObjEnum.Current is Part)
                        {
                            Part _checkArgument = _PickedObjEnum.Current as Part;
                            if (_checkArgument != null)
                            {
                                this._inputList.Add(new PluginBase.InputDefinition(_checkArgument.Identifier));
                            }
                        }
                    }
                    // Points are asked for only when at least one assembly or part was picked.
                    if (this._inputList.Count > 0)
                    {
                        ArrayList _workPoints = new ArrayList();
                        _PickObjsOrPtsMsg = "Pick points indicating the elevation levels through, then press middle button";
                        bool _Pick = true;
                        // Each round asks for up to two points and appends them in pick order. The
                        // loop stops after a round that yields no points or only one point, or
                        // that throws. Example: two full rounds followed by an empty one give four
                        // work points.
                        do
                        {
                            // The try and catch block allow to pick a single input point (with the option Pick two points selected)   
                            try
                            {
                                ArrayList _differentPoints = null;

                                _differentPoints = picker.PickPoints(Picker.PickPointEnum.PICK_TWO_POINTS, _PrivoRix.GetText(_PickObjsOrPtsMsg));

                                if (_differentPoints == null || _differentPoints.Count == 0)
                                { _Pick = false; }
                                else
                                {
                                    // The first point of a round is always kept; the round ends
                                    // the loop only when it yields a single point.
                                    _workPoints.Add(_differentPoints[0] as Tekla.Structures.Geometry3d.Point);
                                    if (_differentPoints.Count == 1)
                                    { _Pick = false; }
                                    else
                                    { _workPoints.Add(_differentPoints[1] as Tekla.Structures.Geometry3d.Point); }
                                }
                            }
                            catch
                            {
                                _Pick = false;
                            }
                        }
                        while (_Pick);

                        // All points go into one InputDefinition placed last, which is where
                        // RunPermitted reads them.
                        if ((_workPoints != null) && (_workPoints.Count > 0))
                        {
                            this._inputList.Add(new PluginBase.InputDefinition(_workPoints));
                        }
                        else
                        {
                            Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_PrivoRix.GetText("No points picked."));
                            // SetInput(null) below marks the context not ready, and null is
                            // returned to the caller.
                            _inputList = null;
                        }
                    }
                    else
                    {
                        Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_PrivoRix.GetText("No input picked."));
                    }
                }
                else
                {
                    // Shown when no object was picked at all; the list stays empty and SetInput
                    // marks the context not ready.
                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(_PrivoRix.GetText(ResourceStrings.GetString(6658)));
                }
            }
            catch
            {
            }
            // Stores the input and sets IsReady from whether its first entry selects a model
            // object.
            _Form.SetInput(this._inputList);
            return _inputList;
#endregion
        }

        /// <summary>
        /// Loads defaults, then runs RunPermitted only when _securityChecker.ObtainPermission
        /// returns true. Any exception is caught and dropped, and true is returned in every case.
        /// </summary>
        public override bool Run(List<PluginBase.InputDefinition> input)
        {
            _ClassInput.LoadDefaults();
            try
            {
                bool _check = false;
                Security _securityChecker = Security.GetInstance();
                // Do not change the name below as our security software needs this data to verify there is license for this application!
                _securityChecker.SecretProgramNameString = "CS_Connecting_tubes_Net_m037"; // Add name of your application
                _securityChecker.SecretVersionNumberString = "1.0.0.0"; // Add version number

                _check = _securityChecker.ObtainPermission();

                if (_check)
                {
                    RunPermitted(input);
                }
            }
            catch (System.Exception Exc)
            {
                // Catch input models to avoid error.
                Exc.ToString();
            }
            return true;
        }

        /// <summary>
        /// The work Run does on permission (moved here from Run for this build, unchanged): collects the tubes,
        /// orders them, sets the plane at the first point and makes the cuts and inner tubes for each point.
        /// </summary>
        public void RunPermitted(List<PluginBase.InputDefinition> input)
        {
            // The collections are rebuilt on every call, so parts and points from an earlier run
            // are not carried over.
            _pickedAssembly = new List<Assembly>();
            _pickedPoints = new List<Tekla.Structures.Geometry3d.Point>();
            _pickedPart = new List<Part>();
            _pickedIdList = new List<int>();
                // Obtain input.
                if (_inputList == null) { _inputList = input; _ClassInput.SetInput(_inputList); }
                // A false IsReady, set by SetInput for empty or unresolvable input, skips all
                // work.
                if (_ClassInput.IsReady)
                {
                    // Selected objects.
                    int _objsCnt = input.Count;
                    // The last input entry holds the points, so only the entries before it are
                    // read as identifiers.
                    int _itObjs = 0;
                    List<int> _pickedObjsId = new List<int>();
                    SetPlane _setCS = new SetPlane(_ClassInput.CurrentModel);
                    // Multiple possible input types.
                    while (_itObjs < (_objsCnt - 1))
                    {
                        // Each identifier is selected again from the current model; an entry that
                        // is neither an Assembly nor a Part is skipped.
                        Identifier _id = input[_itObjs].GetInput() as Identifier;
                        // Select the objects.
                        if (_ClassInput.CurrentModel.SelectModelObject(_id) is Assembly)
                        {
                            // Input objects.
                            Assembly _pickedAss = _ClassInput.CurrentModel.SelectModelObject(_id) as Assembly;
                            // An assembly listed twice is handled once; _objsAdding collects its
                            // parts and the assembly is added to _setCS.
                            if (!_pickedObjsId.Contains(_pickedAss.Identifier.ID))
                            {
                                this._pickedAssembly.Add(_pickedAss);
                                _objsAdding(_pickedAss);
                                _pickedObjsId.Add(_pickedAss.Identifier.ID);
                                _setCS.AddModelObjects(new ModelObject[] { _pickedAss });
                            }
                        }
                        else if (_ClassInput.CurrentModel.SelectModelObject(_id) is Part)
                        {
                            Part _pickedPrt = _ClassInput.CurrentModel.SelectModelObject(_id) as Part;
                            // _pickedIdList is shared with _objsAdding, so a part picked directly
                            // and also found inside a picked assembly is kept once.
                            if (!this._pickedIdList.Contains(_pickedPrt.Identifier.ID))
                            {
                                this._pickedPart.Add(_pickedPrt);
                                this._pickedIdList.Add(_pickedPrt.Identifier.ID);
                            }
                        }
                        _itObjs++;
                    }
                    // The points entry is an ArrayList when it comes from DefineInput; otherwise
                    // it is read as a single Point. Repeated points are dropped in pick order, so
                    // P1, P2, P1 gives P1, P2, and each kept point is added to _setCS.
                    if (input[_objsCnt - 1].GetInput() is ArrayList)
                    {
                        ArrayList _pickedPts = (ArrayList)input[_objsCnt - 1].GetInput();
                        for (int _iP = 0; _iP < _pickedPts.Count; _iP++)
                        {
                            if (!_checkIntersection(_pickedPts[_iP] as Tekla.Structures.Geometry3d.Point))
                            {
                                this._pickedPoints.Add(_pickedPts[_iP] as Tekla.Structures.Geometry3d.Point);
                                _setCS.AddPoints(new Tekla.Structures.Geometry3d.Point[] { (_pickedPts[_iP] as Tekla.Structures.Geometry3d.Point) });
                            }
                        }
                    }
                    else
                    {
                        this._pickedPoints.Add((Tekla.Structures.Geometry3d.Point)input[_objsCnt - 1].GetInput());
                        _setCS.AddPoints(new Tekla.Structures.Geometry3d.Point[] { this._pickedPoints[0] });
                    }
                    #region FirstOrder
                    // The first collected part gives the sorting frame. Its X axis is turned in
                    // the XY plane as (x, y) to (y, -x) and negated to become the plane's second
                    // axis; for example, X axis (1, 0, 0) gives (0, 1, 0).
                    CoordinateSystem _pickedCS = _pickedPart[0].GetCoordinateSystem();
                    Vector _v = _pickedCS.AxisX;
                    _v.Normalize();
                    _v = new Vector(_v.Y, -1 * _v.X, 0);
                    _pickedCS.AxisX.Normalize();
                    // Sort the tubes along the local X axis.
                    _setCS.Begin(_pickedCS.Origin, _pickedCS.AxisX, -1 * _v);

                    // Sorts the parts by solid MinimumPoint.X, ascending, while this plane is
                    // begun; the plane is ended right after.
                    this._pickedPart.Sort(new Comparison<Part>(_comparePartX));

                    _setCS.End();
                    #endregion

                    #region SecondOrder
                    // The frame is rebuilt from the part that comes first after sorting; the plane
                    // now starts at the first picked point.
                    _pickedCS = _pickedPart[0].GetCoordinateSystem();
                    Tekla.Structures.Geometry3d.Point _firstP = new Tekla.Structures.Geometry3d.Point(_pickedPoints[0]);
                    _setCS.AddPoints(new Tekla.Structures.Geometry3d.Point[] { _firstP });
                    _pickedCS.AxisX.Normalize();
                    Tekla.Structures.Geometry3d.Vector _axisX = new Tekla.Structures.Geometry3d.Vector(_pickedCS.AxisX);
                    // The plane X axis is the part X axis turned in the XY plane as (x, y) to (y,
                    // -x), so (1, 0, 0) becomes (0, -1, 0). The part AxisY is passed as the second
                    // direction.
                    _axisX = new Tekla.Structures.Geometry3d.Vector(_axisX.Y, -1 * _axisX.X, 0);
                    Tekla.Structures.Geometry3d.Vector _axisZ = new Tekla.Structures.Geometry3d.Vector(_pickedCS.AxisY);
                    _setCS.Begin(_firstP, _axisX, _axisZ);

                    // Select reloads both end parts from the model before their solids are read.
                    _pickedPart[0].Select();
                    _pickedPart[_pickedPart.Count - 1].Select();

                    // Several tubes.
                    double _minPt, _maxPt;
                    // Both values are a solid MaximumPoint.Z: _minPt belongs to the first part and
                    // _maxPt to the last part.
                    _minPt = _pickedPart[0].GetSolid().MaximumPoint.Z;
                    if (_pickedPart.Count > 1)
                    {
                        _maxPt = _pickedPart[_pickedPart.Count - 1].GetSolid().MaximumPoint.Z;
                        // With a as the first part's top and b as the last part's top: a=100,
                        // b=300 flips the plane X axis; a=-300, b=-100 reverses the part order;
                        // a=300, b=100 does both in the next check; a=-100, b=-300 and equal tops
                        // change nothing.
                        if (pelnovel.Compare.LT(_minPt, _maxPt))
                        {
                            if (pelnovel.Compare.LT(System.Math.Abs(_minPt), System.Math.Abs(_maxPt)))
                            {
                                _setCS.End();
                                // The plane has to be ended and begun again, because the flipped
                                // axis only takes effect through Begin.
                                _axisX *= -1;
                                _setCS.Begin(_firstP, _axisX, _axisZ);
                            }
                            else
                            {
                                _pickedPart.Reverse();
                            }
                        }
                        if (pelnovel.Compare.GT(_minPt, _maxPt) && pelnovel.Compare.GT(System.Math.Abs(_minPt), System.Math.Abs(_maxPt)))
                        {
                            _setCS.End();
                            _axisX *= -1;
                            _setCS.Begin(_firstP, _axisX, _axisZ);
                            _pickedPart.Reverse();
                        }
                    }
                    else
                    {
                        // With a single part, the plane X axis flips when the top of the part is
                        // above the first point's Z.
                        if (pelnovel.Compare.GT(_minPt, _firstP.Z))
                        {
                            _setCS.End();
                            _axisX *= -1;
                            _setCS.Begin(_firstP, _axisX, _axisZ);
                        }
                    }
                    // Offsets.
                    _offsetListX = _getOffsetValues(true);
                    _offsetListY = _getOffsetValues(false);
                    // The first set.
                    _setupCuts(0, _setCS);
                    // Others.
                    for (int _iP = 1; _iP < this._pickedPoints.Count; _iP++)
                    {
                        _setCS.End();
                        _setCS.Begin(_pickedPoints[_iP], _axisX, _axisZ);
                        _setupCuts(_iP, _setCS);
                        _setCS.End();
                    }
                    // With one point the loop never ran, so the plane begun for the first point is
                    // still open and is ended here.
                    if (_pickedPoints.Count == 1)
                    {
                        _setCS.End();
                    }
                    #endregion
                }
        }

        // Sort.
        private int _assemblyPos(Assembly _first, Assembly _second)
        {
            // Orders assemblies by the solid MinimumPoint.X of their main parts. Returns 0 when
            // either main part is not a Part or the two X values compare equal.
            int _result = 0;

            Part _firstPart = _first.GetMainPart() as Part;
            Part _secondPart = _second.GetMainPart() as Part;

            if (_firstPart != null && _secondPart != null)
            {
                if (pelnovel.Compare.GT(_firstPart.GetSolid().MinimumPoint.X, _secondPart.GetSolid().MinimumPoint.X))
                {
                    _result = 1;
                }
                if (pelnovel.Compare.LT(_firstPart.GetSolid().MinimumPoint.X, _secondPart.GetSolid().MinimumPoint.X))
                {
                    _result = -1;
                }
            }

            return _result;
        }
        /// <summary>
        /// Comparison used by List.Sort: returns -1, 0 or 1 by solid MinimumPoint.X, ascending. A
        /// null part or equal X gives 0.
        /// </summary>
        private int _comparePartX(Part _first, Part _second)
        {
            int _result = 0;
            Part _firstPart = _first;
            Part _secondPart = _second;

            if (_firstPart != null && _secondPart != null)
            {
                if (pelnovel.Compare.GT(_first.GetSolid().MinimumPoint.X, _second.GetSolid().MinimumPoint.X))
                {
                    _result = 1;
                }
                if (pelnovel.Compare.LT(_first.GetSolid().MinimumPoint.X, _second.GetSolid().MinimumPoint.X))
                {
                    _result = -1;
                }
            }

            return _result;
        }

        /// <summary>
        /// Adds the assembly's main part, then its secondary parts, then the main parts of its
        /// sub-assemblies, each only if its ID is not yet in _pickedIdList. Parts added through
        /// _subAdding recurse into their own assembly.
        /// </summary>
        private void _objsAdding(Assembly _assemblyAdding)
        {
            Part _asmFatherPart = _assemblyAdding.GetMainPart() as Part;
            if (!this._pickedIdList.Contains(_asmFatherPart.Identifier.ID))
            {
                this._pickedPart.Add(_asmFatherPart);
                this._pickedIdList.Add(_asmFatherPart.Identifier.ID);
            }
            // Secondaries
            ArrayList _asmSecondaries = _assemblyAdding.GetSecondaries();
            if (_asmSecondaries != null && _asmSecondaries.Count > 0)
            {
                _subAdding(_asmSecondaries, false);
            }
            ArrayList _asmSubs = null;
            // Sub assemblies
            _asmSubs = _assemblyAdding.GetSubAssemblies();
            if (_asmSubs != null)
            {
                if (_asmSubs.Count > 0)
                {
                    _subAdding(_asmSubs, true);
                }
            }
        }
        // Children.
        private void _subAdding(ArrayList _asmSubSec, bool _isSub)
        {
            for (int _iL = 0; _iL < _asmSubSec.Count; _iL++)
            {
                // Add Assembly or Part.
                Part _adding = null;
                // _isSub tells whether the list holds sub-assemblies, whose main part is taken, or
                // secondary parts, which are taken as they are.
                if (_isSub)
                {
                    _adding = (_asmSubSec[_iL] as Assembly).GetMainPart() as Part;
                }
                else
                {
                    _adding = _asmSubSec[_iL] as Part;
                }
                // Only a part not seen before is added and recursed into. Since every part is
                // added once, the recursion ends.
                if (!this._pickedIdList.Contains(_adding.Identifier.ID))
                {
                    this._pickedPart.Add(_adding);
                    this._pickedIdList.Add(_adding.Identifier.ID);
                    // Recursive.
                    _objsAdding(_adding.GetAssembly());
                }
            }
        }
        // Cut models.
        private void _setupCuts(int _iP, SetPlane _setCS)
        {
            // Runs while the caller has a plane begun at point _iP, and uses the offsets at index
            // _iP.
            Tekla.Structures.Geometry3d.Point _pickedPt = this._pickedPoints[_iP];
            // offset cut on the tube.
            double _cutBoxOffsetX = this._offsetListX[_iP];
            double _cutBoxOffsetY = this._offsetListY[_iP];

            // Reloads the first and last tubes from the model before their solids are read.
            _pickedPart[0].Select(); _pickedPart[_pickedPart.Count - 1].Select();

            Tekla.Structures.Geometry3d.Point _cutBoxPoint;
            // _cutBoxPoint keeps the point's X and Y. With several tubes, its Z is the lower of
            // the first and last tube bottoms, or the last tube's top when the point lies exactly
            // at that tube's bottom. With one tube, it is that tube's bottom. Example: bottoms of
            // -500 (first) and -800 (last) give -800.
            if (_pickedPart.Count > 1)
            {
                if (pelnovel.Compare.NE(_pickedPt.Z, _pickedPart[_pickedPart.Count - 1].GetSolid().MinimumPoint.Z))
                {
                    if (pelnovel.Compare.LT(_pickedPart[_pickedPart.Count - 1].GetSolid().MinimumPoint.Z, _pickedPart[0].GetSolid().MinimumPoint.Z))
                    {
                        _cutBoxPoint = new Tekla.Structures.Geometry3d.Point(_pickedPt.X, _pickedPt.Y, _pickedPart[_pickedPart.Count - 1].GetSolid().MinimumPoint.Z);
                    }
                    else
                    {
                        _cutBoxPoint = new Tekla.Structures.Geometry3d.Point(_pickedPt.X, _pickedPt.Y, _pickedPart[0].GetSolid().MinimumPoint.Z);
                    }
                }
                else
                {
                    _cutBoxPoint = new Tekla.Structures.Geometry3d.Point(_pickedPt.X, _pickedPt.Y, _pickedPart[_pickedPart.Count - 1].GetSolid().MaximumPoint.Z);
                }
            }
            else
            {
                _cutBoxPoint = new Tekla.Structures.Geometry3d.Point(_pickedPt.X, _pickedPt.Y, _pickedPart[0].GetSolid().MinimumPoint.Z);
            }
            // Cut.
            Beam _cut = new Beam();
            _cut.Profile.ProfileString = this._ClassInput.cutoutsProfile;
            // The cut runs from Z 1 down to 1 below _cutBoxPoint.Z, so it reaches past both ends;
            // in the example above it runs from 1 to -801. Both ends are shifted by the point's X
            // and Y offsets.
            _cut.StartPoint = new Tekla.Structures.Geometry3d.Point((_pickedPt.X + _cutBoxOffsetX), (_pickedPt.Y + _cutBoxOffsetY), 1);
            _cut.EndPoint = new Tekla.Structures.Geometry3d.Point((_cutBoxPoint.X + _cutBoxOffsetX), (_cutBoxPoint.Y + _cutBoxOffsetY), (_cutBoxPoint.Z - 1));
            _cut.Material.MaterialString = "undefine";
            _cut.Class = "11";
            // Attribute.
            _cut.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            _cut.Insert();
            // The tubes themselves.
            for (int _iT = 0; _iT < this._pickedPart.Count; _iT++)
            {
                // Every tube gets a BooleanPart with the cut beam as its operative part; the beam
                // itself is deleted once the loop has finished.
                BooleanPart _cutting = new BooleanPart();
                _cutting.Father = this._pickedPart[_iT];
                _cutting.OperativePart = _cut;
                _cutting.Insert();
            }
            // Remove.
            _cut.Delete();
            // Inner part through the first tube, when there are several tubes.
            if (this._pickedPart.Count > 1)
            {
                // With several tubes, an inner beam runs through the first tube at the offset
                // point, from its solid top down to its bottom Z.
                Beam _embeds = _beam();
                _embeds.StartPoint = new Tekla.Structures.Geometry3d.Point((_pickedPt.X + _cutBoxOffsetX), (_pickedPt.Y + _cutBoxOffsetY), this._pickedPart[0].GetSolid().MaximumPoint.Z);
                _embeds.EndPoint = new Tekla.Structures.Geometry3d.Point((_cutBoxPoint.X + _cutBoxOffsetX), (_cutBoxPoint.Y + _cutBoxOffsetY), this._pickedPart[0].GetSolid().MinimumPoint.Z);
                _embeds.Insert();
                _embeds.SetUserProperty("COMMENT", this._ClassInput.commentEmbeds);
            }
            // A second inner beam always runs through the last tube at the offset point; with a
            // single tube it is the only inner beam. COMMENT is set after Insert, on the inserted
            // beam.
            Beam _embeds2 = _beam();
            _embeds2.StartPoint = new Tekla.Structures.Geometry3d.Point((_pickedPt.X + _cutBoxOffsetX), (_pickedPt.Y + _cutBoxOffsetY), this._pickedPart[this._pickedPart.Count - 1].GetSolid().MaximumPoint.Z);
            _embeds2.EndPoint = new Tekla.Structures.Geometry3d.Point((_pickedPt.X + _cutBoxOffsetX), (_pickedPt.Y + _cutBoxOffsetY), this._pickedPart[this._pickedPart.Count - 1].GetSolid().MinimumPoint.Z);
            _embeds2.Insert();
            _embeds2.SetUserProperty("COMMENT", this._ClassInput.commentEmbeds);
        }
        // Element.
        private Beam _beam()
        {
            // Builds an inner beam from the attribute values without inserting it; callers set its
            // points and insert it.
            Beam _element = new Beam();
            _element.Profile.ProfileString = this._ClassInput.embedsProfile;
            _element.Material.MaterialString = this._ClassInput.embedsMaterial;
            _element.AssemblyNumber.Prefix = this._ClassInput.prefix2Embeds;
            _element.AssemblyNumber.StartNumber = this._ClassInput.startNum2Embeds;
            _element.PartNumber.Prefix = this._ClassInput.prefixEmbeds;
            _element.PartNumber.StartNumber = this._ClassInput.startNumEmbeds;
            _element.Name = this._ClassInput.nameEmbeds;
            _element.Class = this._ClassInput.classEmbeds;
            // Attribute.
            _element.Position.Depth = Tekla.Structures.Model.Position.DepthEnum.MIDDLE;
            return _element;
        }
        // Offset attribute value.
        private List<double> _getOffsetValues(bool _isX)
        {
            // Parses offsetX or offsetY into one value per point. Commas become dots and tokens
            // are split on single spaces. A number is taken as it is, n*v adds v n times, and any
            // other token adds 0. The list is then padded with 0 up to the point count. Example
            // with 6 points: 10 2*5 x gives 10, 5, 5, 0, 0, 0.
            List<double> _result = new List<double>();
            string _checkString;
            if (_isX && this._ClassInput.offsetX != "")
            {
                _checkString = this._ClassInput.offsetX.Replace(',', '.');
            }
            else if (!_isX && this._ClassInput.offsetY != "")
            {
                _checkString = this._ClassInput.offsetY.Replace(',', '.');
            }
            else
            {
                // Default.
                for (int _iP = 0; _iP < this._pickedPoints.Count; _iP++)
                {
                    _result.Add(0);
                }
                return _result;
            }
            string[] _values = _checkString.Split(' ');

            for (int _iV = 0; _iV < _values.Length; _iV++)
            {
                double _valueD;
                // Parsed with the invariant culture, so after the comma swap 1,5 reads as 1.5.
                if (Double.TryParse(_values[_iV], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _valueD))
                {
                    _result.Add(_valueD);
                }
                else
                {
                    bool _correct = true;
                    string[] _values2 = _values[_iV].Split('*');
                    int _intValueI;
                    if (_values2.Length == 2)
                    {
                        // The count is parsed with int.TryParse; a count of zero or below adds no
                        // value and no 0 either.
                        if (int.TryParse(_values2[0], out _intValueI) && Double.TryParse(_values2[1], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out _valueD))
                        {
                            _correct = false;
                            for (int _iVI = 1; _iVI <= _intValueI; _iVI++)
                            {
                                _result.Add(_valueD);
                            }
                        }
                    }
                    if (_correct)
                    {
                        _result.Add(0);
                    }
                }
            }
            // Only pads; a list longer than the points keeps its extra values, which _setupCuts
            // never reads.
            for (int _iPS = _result.Count; _iPS < this._pickedPoints.Count; _iPS++)
            {
                _result.Add(0);
            }
            return _result;
        }
        // Intersection points checking.
        private bool _checkIntersection(Tekla.Structures.Geometry3d.Point _checkingPoint)
        {
            // Returns true when the point equals, by Point.AreEqual, one already in _pickedPoints.
            // Setting _iP to _pointCnt ends the loop at the first match.
            bool _result = false;

            if (this._pickedPoints != null)
            {
                int _pointCnt = this._pickedPoints.Count;
                for (int _iP = 0; (_iP < _pointCnt); _iP++)
                {
                    if (Tekla.Structures.Geometry3d.Point.AreEqual(_checkingPoint, this._pickedPoints[_iP]))
                    {
                        _result = true;
                        _iP = _pointCnt;
                    }
                }
            }

            return _result;
        }
        #endregion

    }

    #region Properties
    /// <summary>
    /// Attribute values bound by their StructuresField names; the plugin constructor passes them to
    /// PluginContext, which copies them.
    /// </summary>
    public class StructuresData
    {
        [StructuresField("embedsProfile")]
        public string embedsProfile;
        [StructuresField("prefixEmbeds")]
        public string prefixEmbeds;
        [StructuresField("prefix2Embeds")]
        public string prefix2Embeds;
        [StructuresField("startNumEmbeds")]
        public int startNumEmbeds;
        [StructuresField("startNum2Embeds")]
        public int startNum2Embeds;
        [StructuresField("embedsMaterial")]
        public string embedsMaterial;
        [StructuresField("nameEmbeds")]
        public string nameEmbeds;
        [StructuresField("classEmbeds")]
        public string classEmbeds;
        [StructuresField("commentEmbeds")]
        public string commentEmbeds;
        [StructuresField("cutoutsProfile")]
        public string cutoutsProfile;
        [StructuresField("offsetX")]
        public string offsetX;
        [StructuresField("offsetY")]
        public string offsetY;
    }
    #endregion
}
