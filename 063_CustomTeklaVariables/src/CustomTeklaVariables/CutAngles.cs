using System;
using System.Collections.Generic;
using System.Linq;
using pelnovel;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Solid = Tekla.Structures.Model.Solid;


namespace CustomTeklaVariables
{
    public class CutAngles
    {
        #region 
        private const int OuterIndex = 2;
        private const int InnerIndex = 1;

        private const int Start = 1;

        private const int End = 2;
        #endregion

        #region plane inclusion booleans

        private bool _blbS1P3;
        private bool _blbS1P1;
        private bool _blbS2P1;
        private bool _blbS2P3;

        #endregion
        //angles (in degrees)

        #region start S1P3

        /// <summary>
        /// This is the cut angles that are gotten from the IsFacing() Method
        /// </summary>
        private double _dS1P3;
        private double _dS2P1;
        private double _dB1P3;
        private double _dB2P1;

        #endregion

        #region start S2P3

        /// <summary>
        /// This is the cut angles that are gotten from the IsFacing() Method
        /// </summary>
        private double _dS2P3;
        private double _dS1P1;
        private double _dB2P3;
        private double _dB1P1;

        #endregion

        #region start S1P4

        private double _dS1P4;
        private double _dS2P2;
        private double _dB1P4;
        private double _dB2P2;

        #endregion

        #region start S2P4

        private double _dS2P4;
        private double _dS1P2;
        private double _dB2P4;
        private double _dB1P2;

        #endregion

        private double _dYL1;
        private double _dYL2;
        private double _dYL3;
        private double _dYL4;

        #region GettersAndSetters
        public double S1P3
        {
            get { return _dS1P3; }
            private set { _dS1P3 = value; }
        }
        public double S2P1
        {
            get { return _dS2P1; }
            private set { _dS2P1 = value; }
        }
        //Bevel Angle
        public double B1P3
        {
            //B1P3
            get { return _dB1P3; }
            private set { _dB1P3 = value; }
        }
        //Bevel Angle
        public double B2P1
        {
            //B2P1
            get { return _dB2P1; }
            private set { _dB2P1 = value; }
        }

        public double S2P3
        {
            //S2P3
            get { return _dS2P3; }
            private set { _dS2P3 = value; }
        }
        //Start Angle
        public double S1P1
        {
            get { return _dS1P1; }
            private set { _dS1P1 = value; }
        }
        //Bevel Angle
        public double B2P3
        {
            //B2P3
            get { return _dB2P3; }
            private set { _dB2P3 = value; }
        }
        //Bevel Angle
        public double B1P1
        {
            get { return _dB1P1; }
            private set { _dB1P1 = value; }
        }
        public double S1P4
        {
            //S1P4
            get { return _dS1P4; }
            private set { _dS1P4 = value; }
        }
        public double S2P2
        {
            get { return _dS2P2; }
            private set { _dS2P2 = value; }
        }
        //Bevel Angle
        public double B1P4
        {
            //B1P4
            get { return _dB1P4; }
            private set { _dB1P4 = value; }
        }
        //Bevel Angle
        public double B2P2
        {
            //B2P2
            get { return _dB2P2; }
            private set { _dB2P2 = value; }
        }

        public double S2P4
        {
            //S2P4
            get { return _dS2P4; }
            private set { _dS2P4 = value; }
        }
        //Start Angle
        public double S1P2
        {
            get { return _dS1P2; }
            private set { _dS1P2 = value; }
        }
        //Bevel Angle
        public double B2P4
        {
            //B2P4
            get { return _dB2P4; }
            private set { _dB2P4 = value; }
        }
        //Bevel Angle
        public double B1P2
        {
            get { return _dB1P2; }
            private set { _dB1P2 = value; }
        }

        public double YL1
        {
            get { return _dYL1; }
            private set { _dYL1 = value; }
        }
        public double YL2
        {
            get { return _dYL2; }
            private set { _dYL2 = value; }
        }
        public double YL3
        {
            get { return _dYL3; }
            private set { _dYL3 = value; }
        }
        public double YL4
        {
            get { return _dYL4; }
            private set { _dYL4 = value; }
        }
        #endregion

        /// <summary>
        /// Gets all the cut angles for a given selected part and also stores them in variables that are returned
        /// </summary>
        /// <param name="selectedPart"></param>
        /// <returns></returns>
        public void GetAllPartCutAngles(Part selectedPart)
        {
            // Every angle starts at 90 on each call, so an end with no matching cut or fitting
            // reports 90 degrees, not 0 or an earlier part's value.
            _dS1P4 = _dS2P4 = _dS2P2 = _dS1P2 = _dB1P2 = _dB2P2 = _dB2P4 = _dB1P4 = 90;
            _dS1P3 = _dS2P1 = _dB1P3 = _dB2P1 = _dB2P3 = _dS2P3 = _dB1P1 = _dS1P1 = 90;
            // The inclusion flags record which capping heights IsFacingCap has already set on this
            // pass; they must be cleared here so one part's results do not hold back the next
            // part's.
            _blbS1P3 = _blbS1P1 = _blbS2P1 = _blbS2P3 = false;
            var selectP = new SetPlane(new Model());
            // Everything below is worked out in the part's own coordinate system; this plane stays
            // active until selectP.End() after the loop, so the two calls must stay paired.
            selectP.Begin(selectedPart.GetCoordinateSystem());

            //Get the Maximum and minimum points to determine if it intersects any supporting beams
            //These points are going to be used in IsFacingCap()
            Solid s = selectedPart.GetSolid();
            
            // These copies of the extreme points are kept in part coordinates and moved by each
            // nested SetPlane, so the original bounding box is not changed in place.
            Point maxCapTest = new Point(s.MaximumPoint);
            Point minCapTest = new Point(s.MinimumPoint);

            // Both start heights begin as the full depth (max Z minus min Z) and both end heights
            // as 0, so with no partial cut YL1 and YL2 report the whole section. For example, a
            // depth of 300 gives YL1 = YL2 = 300 and YL3 = YL4 = 0.
            _dYL1 = maxCapTest.Z - minCapTest.Z;
            _dYL2 = maxCapTest.Z - minCapTest.Z;
            _dYL3 = 0;
            _dYL4 = 0;

            var pFaceEnum = selectedPart.GetChildren();
            pFaceEnum.GetSize();
            // The raw solid gives the bounds before cuts and fittings are applied; these are used
            // for the section-cut angles, while the cut solid above is used for the capping
            // heights.
            Solid sol = selectedPart.GetSolid(Solid.SolidCreationTypeEnum.RAW);
            Tekla.Structures.Geometry3d.Point maxIntersect = sol.MaximumPoint; ;
            Point minIntersect = sol.MinimumPoint;
            List<CoordinateSystem> csList = new System.Collections.Generic.List<Tekla.Structures.Geometry3d.CoordinateSystem>() ;
            List<int> posList = new System.Collections.Generic.List<int>();
            bool firstStart = false;
            bool firstEnd = false;

            //Loop through the child objects of the selected part.
            while (pFaceEnum.MoveNext())
            {
                ModelObject model = pFaceEnum.Current;
                if (model is Fitting || model is CutPlane || model is BooleanPart)
                {
                    CoordinateSystem planeCS;
                    // The exact type is checked, not "is", so subclasses of Fitting or CutPlane
                    // fall through to the polygon branch below.
                    if (model.GetType() == typeof(Fitting))
                    {
                        Fitting f = model as Fitting;
                        planeCS = new CoordinateSystem(f.Plane.Origin, f.Plane.AxisX, f.Plane.AxisY);
                        
                    }
                    else if (model.GetType() == typeof(CutPlane))
                    {
                        CutPlane cp = model as CutPlane;
                        planeCS = new CoordinateSystem(cp.Plane.Origin, cp.Plane.AxisX, cp.Plane.AxisY);
                        
                    
                    }
                    else
                    {
                        Poly pls = new Poly();
                        // The part's cut faces that lie within this boolean part's box.
                        Solid booleanSolid = (model as BooleanPart).OperativePart.GetSolid();
                        List<Tekla.Structures.Model.Polygon> plist = pls.GetP(s.GetFaceEnumerator());
                        List<Tekla.Structures.Model.Polygon> expect = pls.CheckPoly(plist, selectedPart).FindAll(polygon => polygon.Points.Cast<Point>().All(p =>
                            Compare.IN(p.X, booleanSolid.MinimumPoint.X, booleanSolid.MaximumPoint.X) && Compare.IN(p.Y, booleanSolid.MinimumPoint.Y, booleanSolid.MaximumPoint.Y) && Compare.IN(p.Z, booleanSolid.MinimumPoint.Z, booleanSolid.MaximumPoint.Z)));
                        // A plane is taken from the polygon only when exactly one candidate
                        // polygon is found; otherwise the default coordinate system is used as the
                        // cut plane.
                        if(expect.Count == 1)
                        {
                            planeCS = pls.PolygonCordSysY(expect[0]);
                            
                        }
                        else
                        {
                            planeCS = new CoordinateSystem();
                        }
                    }
                    
                    GeometricPlane cut1 = new GeometricPlane(planeCS);
                    cut1.Normal.Normalize();
                    // A plane whose normal has no X component runs along the member instead of
                    // across its end, so it cannot be an end cut and is skipped.
                    if (!Compare.NZ(cut1.Normal.X))
                    {
                        continue;
                    }
                        
                    //SetPlane begines with a temporary cs.
                    var setPb = new SetPlane(new Model());
                    // The points are added before Begin so that they are moved into the cut
                    // plane's coordinate system, which the following calculations rely on.
                    setPb.AddPoints(maxIntersect, minIntersect, maxCapTest,
                        minCapTest
                        );
                    setPb.Begin(planeCS);
                    // Which end the cut sits at decides whether the start or the end set of angles
                    // and heights is written.
                    int side = FindWhichIsSide(selectedPart);
                    // IsFacingCap must run before IsFacing, because IsFacing compares the YL
                    // values to the full depth to decide whether to mirror an angle onto the
                    // opposite corner.
                    IsFacingCap(selectedPart, side, maxCapTest, minCapTest);
                    IsFacing(selectedPart, side, maxIntersect, minIntersect, ref firstStart, ref firstEnd);
                    setPb.End();
                }
            }
            selectP.End();
        }

        // separate method for the lengths of the capping cuts
        private void IsFacingCap(Part selectedPart, int side, Point max, Tekla.Structures.Geometry3d.Point min)
        {
            // The three reference points are added to the SetPlane together with min and max, so
            // after Begin they all describe the same frame; these values are read only after the
            // change.
            Point OriginForCalculations = new Point();
            Point XDir = new Point(100, 0, 0);
            Point ZDir = new Point(0, 100, 0);

            List<Point> pointList = new List<Point>() { OriginForCalculations, XDir, ZDir, min, max};
            //Set points is for setting a plane in the current coordinate system of the part.
            SetPlane selectP = new SetPlane(new Model());
            selectP.AddPoints(pointList.ToArray());

            CoordinateSystem partCoord = selectedPart.GetCoordinateSystem();

            selectP.Begin(partCoord);

            Vector qOri = new Vector(XDir - OriginForCalculations);

            Vector xdir = new Vector(ZDir - OriginForCalculations);
            GeometricPlane gpCutFront = new GeometricPlane(OriginForCalculations, qOri, xdir);
            Vector normalLose = gpCutFront.Normal;
            normalLose.Normalize();

            Point startFace = null;
            Point endFace = null;

            Vector hat = new Vector(1, 0, 0);
            Vector pat = new Vector(0, 1, 0);
            Vector hhat = new Vector(0, 0, 1);

            GeometricPlane XDirCut = new GeometricPlane(max, hat, hhat);
            GeometricPlane XendCut = new GeometricPlane(min, hat, hhat);

            
            // The lines where the front plane meets planes through the max and min points are the
            // edges the cut heights are measured along; PlaneToPlane gives null for parallel
            // planes, which skips the measuring below.
            Line lrStart = Intersection.PlaneToPlane(gpCutFront, XDirCut);
            Line lrEnd = Intersection.PlaneToPlane(gpCutFront, XendCut);

            AABB part = new AABB(min, max);
            bool hitSupportEnd = false;
            if (lrEnd != null)
            {
                try
                {
                    GeometricPlane YDirCutMax = new GeometricPlane(max, hat, pat);
                    GeometricPlane YDirCutMin = new GeometricPlane(min, hat, pat);
                    GeometricPlane ZDirMin = new GeometricPlane(min, hhat, pat);
                    GeometricPlane ZDirMax = new GeometricPlane(max, hhat, pat);

                    startFace = Intersection.LineToPlane(lrEnd, YDirCutMin);
                    endFace = Intersection.LineToPlane(lrEnd, YDirCutMax);
                    Point startFace1 = Intersection.LineToPlane(lrStart, YDirCutMin);
                    Point endFace2 = Intersection.LineToPlane(lrStart, YDirCutMax);
                    Point faceChecker = Intersection.LineToPlane(lrStart, YDirCutMax);

                    // A result other than 1 from IsEndUp means the cut rises toward the support,
                    // so its height goes to the start values (YL1/YL2) and not the end values.
                    hitSupportEnd = !(this.IsEndUp(startFace, endFace, faceChecker, side) == 1);

                    // An intersection outside the part's bounding box is thrown away and replaced
                    // below by an intersection with an end-edge plane, so a cut height can never
                    // be longer than the part.
                    if (!part.IsInside(startFace))
                    {
                        startFace = null;
                    }

                    if (!part.IsInside(endFace))
                    {
                        endFace = null;
                    }

                    if (startFace == null)
                    {
                        // The outer side measures against the min end plane and the inner side
                        // against the max end plane.
                        if (side == OuterIndex)
                        {
                            startFace = Intersection.LineToPlane(lrEnd, ZDirMin);
                            startFace1 = Intersection.LineToPlane(lrStart, ZDirMin);
                        }
                        else
                        {
                            startFace = Intersection.LineToPlane(lrEnd, ZDirMax);
                            startFace1 = Intersection.LineToPlane(lrStart, ZDirMax);
                        }
                    }

                    if (endFace == null)
                    {
                        if (side == OuterIndex)
                        {
                            endFace = Intersection.LineToPlane(lrEnd, ZDirMin);
                            endFace2 = Intersection.LineToPlane(lrStart, ZDirMin);
                        }
                        else
                        {
                            endFace = Intersection.LineToPlane(lrEnd, ZDirMax);
                            endFace2 = Intersection.LineToPlane(lrStart, ZDirMax);
                        }
                    }

                    double afixold = Math.Abs(startFace.Z - endFace.Z);
                    double afiXold1 = Math.Abs(startFace1.Z - endFace2.Z);

                    // Of the two edge lines the shorter height is kept, which is the portion
                    // actually cut.
                    if (Compare.LT(afiXold1, afixold))
                    {
                        startFace = startFace1;
                        endFace = endFace2;
                    }
                }
                catch (Exception)
                {
                }

            }

            if (startFace != null && endFace != null)
            {
                double cutLength = Math.Abs(startFace.Z - endFace.Z);
                double YLength = max.Z - min.Z;

                if (side == InnerIndex)
                {
                    if (hitSupportEnd)
                    {
                        _dYL2 = cutLength;
                        // The complementary height is set to depth minus cut only if the other cut
                        // has not set it yet, or if it still equals the full depth. For example,
                        // with a depth of 300 and a cut of 120, YL4 becomes 180 unless a cut on
                        // the other corner has already set YL4.
                        if (!_blbS2P3 || Compare.EQ(_dYL4, YLength))
                        {
                            _dYL4 = YLength - cutLength;
                        }
                        // This flag is what allows the matching branch to overwrite YL2 later.
                        _blbS1P1 = true;
                    }
                    else
                    {
                        _dYL4 = cutLength;
                        if (!_blbS1P1 || Compare.EQ(_dYL2, YLength))
                        {
                            _dYL2 = YLength - cutLength;
                        }
                        _blbS2P3 = true;
                    }
                }
                else
                {
                    if (hitSupportEnd)
                    {
                        _dYL1 = cutLength;
                        if (!_blbS2P1 || Compare.EQ(_dYL3, YLength))
                        {
                            _dYL3 = YLength - cutLength;
                        }
                        _blbS1P3 = true;
                    }
                    else
                    {
                        _dYL3 = cutLength;
                        if (!_blbS1P3 || Compare.EQ(_dYL1, YLength))
                        {
                            _dYL1 = YLength - cutLength;
                        }
                        _blbS2P1 = true;
                    }
                }
            }

            selectP.End();
        }

        // This Method finds if the part has a vertical section cut. 
        private void IsFacing(Part part, int side, Point max, Point min, ref bool firstS, ref bool firstE)
        {
            //Side variable is for reading if the cut plane is the outside part (side = 2) 
            //or the inner part (side = 1) 
            //firstS and firstE help capture if it is first flush end and starts. Since netcopy doesn't change the points order

            //Origin is the origin for calculating vectors
            //There is not a default origin in the Point class in Tekla Structures
            Point OriginForCalculations = new Point();

            //Xdirection is the direction of the X-axis of the part
            Point XDir = new Point(100, 0, 0);

            //Zdirection is the direction of the Z-axis of the part. This is the way the cut planes' height will
            //be calculated if they are vertical
            Point ZDir = new Point(0, 100, 0);

            //Store OriginForCalculations, XDir, ZDir, Min and Max points
            List<Point> pointList = new List<Point>() {OriginForCalculations, XDir, ZDir, min, max};

            //Set the plane to a new model to work with throughout
            SetPlane selectedPart = new SetPlane(new Model());
            selectedPart.AddPoints(pointList.ToArray());

            //PartCoords are the CoordinateSystem of the part. This is used to find relative angles.
            CoordinateSystem partCoord = part.GetCoordinateSystem();

            //Begin a new coordinate setup and set it to PartCoords
            selectedPart.Begin(partCoord);
            
            //Two vectors to find the end of the first plane
            //Quarter is the direction of the front of the part.
            Vector quarter = new Vector(XDir - OriginForCalculations);
            //XDirection is the direction normal of the side of the part
            Vector XDirection = new Vector(ZDir - OriginForCalculations);
            
            //gpCutFront is the normal of plane of the part. ie Top flange, Bottom flange or Web of an I Part
            GeometricPlane gpCutFront = new GeometricPlane(OriginForCalculations, quarter, XDirection);

            //Normal vector of the section cut plane. 
            Vector normalLose = gpCutFront.Normal;

            //Normalize the normal vector
            normalLose.Normalize();

            //Initialize variable for the intersection fo the plane through the outer part.
            Point startFace = null;

            //Initialize variable for the intersection fo the plane through the outer part.
            Point endFace = null;

            Point startFaceOp = null;
            Point endFaceOp = null;

            Vector xHat = new Vector(1, 0, 0);
            Vector yHat = new Vector(0, 1, 0);
            Vector zHat = new Vector(0, 0, 1);

            //Creates a normal plane of the part at the furthest out point of the part.
            GeometricPlane gpLocalCordinateXDir = new GeometricPlane(max, xHat, zHat);
            GeometricPlane gpLocalCordinateXStart = new GeometricPlane(min, xHat, zHat);
            
            //Creates XDirection Line at the furthest Red and Blue points (-X is red and Y is blue) of the part
            Line lrOuter = Intersection.PlaneToPlane(gpCutFront, gpLocalCordinateXDir);
            Line lrInner = Intersection.PlaneToPlane(gpCutFront, gpLocalCordinateXStart);

            if (lrInner != null && lrOuter != null)
            {
                try
                {
                    //Normal plane of the selected part through the top and bottom of the part
                    GeometricPlane gpLocalCordinateYMax = new GeometricPlane(max, xHat, yHat);
                    GeometricPlane gpLocalCordinateYMin = new GeometricPlane(min, xHat, yHat);

                    //Normal planes of the selected part through the end edges
                    GeometricPlane ZDirMin = new GeometricPlane(min, yHat, zHat);
                    GeometricPlane ZDirMax = new GeometricPlane(max, yHat, zHat);

                    startFace = Intersection.LineToPlane(lrOuter, gpLocalCordinateYMax);
                    endFace = Intersection.LineToPlane(lrOuter, gpLocalCordinateYMin);
                    // The inner line pairs its Y planes the other way round from the outer line,
                    // so startFaceOp sits diagonally opposite startFace; the bevel vector below
                    // depends on that pairing.
                    startFaceOp = Intersection.LineToPlane(lrInner, gpLocalCordinateYMin);
                    endFaceOp = Intersection.LineToPlane(lrInner, gpLocalCordinateYMax);

                    if (startFace == null)
                    {
                        startFace = Intersection.LineToPlane(lrOuter, ZDirMin);
                    }

                    if (endFace == null)
                    {
                        endFace = Intersection.LineToPlane(lrOuter, ZDirMax);
                    }

                    if (startFaceOp == null)
                    {
                        startFaceOp = Intersection.LineToPlane(lrInner, ZDirMax);
                    }

                    if (endFaceOp == null)
                    {
                        endFaceOp = Intersection.LineToPlane(lrInner, ZDirMin);
                    }

                 }
                catch (Exception)
                {
                }
            }

            if (startFace != null && endFace != null && endFaceOp != null)
            {
                
                // The start vector runs along the cut edge; its angle to the part's X axis gives
                // the cut angle tA in degrees.
                Vector startVector = new Vector(endFace - startFace);

                
                Vector horVector = new Vector(100, 0, 100);
                Vector botAngle = Geo.GetNormalVectorInPlane(startVector, horVector);


                Vector topVector = new Vector(endFaceOp - startFace).GetNormal();
                Vector topAngle = Geo.GetNormalVectorInPlane(startVector, topVector);

                // The bevel direction is turned to face away from the part, so the same physical
                // bevel gives the same reading at either end.
                if (Compare.GT(botAngle.X, 0) && side == 1 ||
                    Compare.LT(botAngle.X, 0) && side == 2 )
                {
                    botAngle *= -1;
                }

                
                double tA = TrueAngle(xHat.GetAngleBetween(startVector));
                double bA = GetAngle(topAngle, botAngle);
                double YLength = max.Z - min.Z;




                if (side == InnerIndex)
                {
                    // The inner end is measured from the opposite direction, so its angle is
                    // changed to the supplement, 180 - tA. For example, 60 becomes 120.
                    tA = 180 - tA;
                    if (IsEndUp(startFace, endFace, startFaceOp, side) == 1)
                    {
                        // Each corner gets the angle and the opposite corner gets its supplement.
                        // For example, tA = 70 and bA = 100 give S2P4 = 110 and B2P4 = 80.
                        _dS1P4 = tA;
                        _dB1P4 = bA;
                        _dS2P4 = 180 - tA;
                        _dB2P4 = 180 - bA;
                        // The result is copied to the opposite flange only for the first cut at
                        // this end, and only when the capping pass left that height at full depth,
                        // meaning no partial cut claimed it.
                        if (!firstE && Compare.EQ(_dYL4, YLength))
                        {
                            _dS2P2 = tA;
                            _dB2P2 = bA;
                            _dS1P2 = 180 - tA;
                            _dB1P2 = 180 - bA;
                        }
                    }
                    else
                    {
                        _dS2P2 = tA;
                        _dB2P2 = bA;
                        _dS1P2 = 180 - tA;
                        _dB1P2 = 180 - bA;
                        if (!firstE && Compare.EQ(_dYL2, YLength))
                        {
                            _dS1P4 = tA;
                            _dB1P4 = bA;
                            _dS2P4 = 180 - tA;
                            _dB2P4 = 180 - bA;
                        }
                        
                    }

                    // After this, later cuts at this end no longer overwrite the opposite flange's
                    // values.
                    firstE = true;
                }
                else
                {
                    if (IsEndUp(startFace, endFace, startFaceOp, side) == 1)
                    {
                        _dS1P3 = tA;
                        _dB1P3 = bA;
                        _dS2P3 = 180 - tA;
                        _dB2P3 = 180 - bA;

                        if (!firstS && Compare.EQ(_dYL3, YLength))
                        {
                            _dS2P1 = tA;
                            _dB2P1 = bA;
                            _dS1P1 = 180 - tA;
                            _dB1P1 = 180 - bA;
                        }
                    }
                    else
                    {
                        _dS2P1 = tA;
                        _dB2P1 = bA;
                        _dS1P1 = 180 - tA;
                        _dB1P1 = 180 - bA;
                        if (!firstS && Compare.EQ(_dYL1, YLength))
                        {
                            _dS1P3 = tA;
                            _dB1P3 = bA;
                            _dS2P3 = 180 - tA;
                            _dB2P3 = 180 - bA;
                        }
                    }
                    
                    firstS = true;
                }

            }

            selectedPart.End();


        }

        //Returns the geometric plane of polygon of the cutplane.
        private GeometricPlane getGeoPlane(Tekla.Structures.Model.Polygon poly)
        {
            GeometricPlane toReturn = null;
            // At least three points are needed to define a plane; with fewer, null is returned.
            if (poly.Points.Count > 2)
            {
                Point pgon1 = poly.Points[0] as Point;
                Point pgon2 = poly.Points[1] as Point;
                Point pgon3 = poly.Points[2] as Point;

                Vector v1 = new Vector(pgon1 - pgon3);
                Vector v2 = new Vector(pgon2 - pgon3);
                toReturn = new GeometricPlane(pgon3, v1, v2);
            }
            return toReturn;
        }

        //This is to determine if the Start of a part is up or not
        private int IsEndUp(Point pointZero, Point pointHigh, Point XPoint, int side)
        {
            int IsEndUp = 1;
            
            //Makes a normal plane of the cut on XDirection.
            Vector v1 = new Vector(pointHigh - pointZero);
            Vector v2 = new Vector(XPoint - pointZero);

            GeometricPlane gp = new GeometricPlane(pointZero, v1, v2);

            int initSide = side;
            //What side is the part on
            int rComp = 1;
            //Side 2 is means its on the higher X direction, side 1 means it is on the inside
            //If one this is true and the other is false, then the points are flipped
            if (Compare.LT(gp.Normal.X, 0) && initSide == rComp ||
                  side == 2 && Compare.GT(gp.Normal.X, 0))
            {
                // The normal is flipped so that it always points the same way relative to the
                // side. After that, only the sign of Z tells whether the edge rises, which gives 1
                // for up and 2 for down.
                gp.Normal *= -1;
            }

            //To determine if pointHigh is higher than pointLow.
            if (Compare.LT(gp.Normal.Z, 0))
                IsEndUp = 2;
            return IsEndUp;

        }

        //Gets the angle between normal vector to plane and x vector in TOP FANGE OF TEKLA
        private double GetAngle(Vector n, Vector normal)
        {
            double angletest = 0;
            //Angle 1 is the test angle for comparing the other angles to see 
            //if they are supplementary to each other
            double angle1 = TrueAngle(normal.GetAngleBetween(n));

            // The sign of the cross product's Y component separates clockwise from
            // counterclockwise, so the result covers the full range from 0 to 360 rather than only
            // 0 to 180. For example, 30 becomes 330 when Y is greater than 0.
            Vector resx = n.GetNormal().Cross(normal.GetNormal()).GetNormal();

            if (Compare.GT(resx.Y, 0))
            {
                angletest = 360 - angle1;

            }
            else
            {
                angletest = angle1;
            }


            return angletest;
        }


        //Converts radians to degrees
        private double TrueAngle(double rad)
        {
            // This converts radians to degrees. For example, pi / 2 gives 90.
            return (rad * (180 / Math.PI));
        }

        //Finds the side of the part
        private int FindWhichIsSide(Part p)
        {
            int toReturn = 1;

            //Creates a private GeoPlane
            GeometricPlane gp = new GeometricPlane(new Point(), new Vector(100, 0, 0), new Vector(0, 100, 0));

            SetPlane Cup = new SetPlane(new Model());

            Cup.Begin(p.GetCoordinateSystem());

            Point min = p.GetSolid().MinimumPoint;

            Point max = p.GetSolid().MaximumPoint;

            //Sets the min and max points of the part in its plane.
            Cup.AddPoints(max, min);

            Cup.End();

            // The solid's bounds are moved into part coordinates first. The end whose Z lies
            // farther from the part origin is taken as the outer side (2); otherwise the inner
            // side (1) is used.
            if (Compare.LT(System.Math.Abs(min.Z), System.Math.Abs(max.Z)))
            {
                toReturn = 2;
            }

            return toReturn;
        }


    }
}
