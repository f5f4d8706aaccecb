/*
 * Places a single length mark along a line segment in a drawing view. The settings live in
 * properties, and ValidateSettings checks their ranges. PlaceMarkAlongLine orders the endpoints
 * and picks a side from the view's bounding box. It turns the segment direction into an angle
 * through GetDimensionPoint, GetAngleBetweenVectors and RotateVector. Then it builds the mark text
 * with DrawingHelper.UpdateLength, inserts the mark between SetPlane Begin and End, and shifts it
 * by half its bounding box. Finally it resets the placing, calls Modify and registers the mark
 * with DrawingHelper. GetBoundingBox is a separate helper that boxes a list of points.
 */
using System;
using System.Collections.Generic;
using TGeo = Tekla.Structures.Geometry3d;

using Tekla.Structures.Drawing;
using Dr = Tekla.Structures.Drawing;


using CS_Draw_Rebar_Symbols_DR002;


class MarkDrawer : DrawerBase
{
    #region Variable Declaration
    private bool m_bShowMark;

    /// <summary>
    /// Master switch. When false, ValidateSettings returns false without looking at the other
    /// settings.
    /// </summary>
    public bool ShowMark
    {
        get
        {
            return m_bShowMark;
        }
        set
        {
            m_bShowMark = value;
        }
    }


    private int m_nCenterPlacement;

    public int CenterPlacement
    {
        get
        {
            return m_nCenterPlacement;
        }
        set
        {
            m_nCenterPlacement = value;
        }
    }

    private int m_nAnchorMode;

    public int AnchorMode
    {
        get
        {
            return m_nAnchorMode;
        }
        set
        {
            m_nAnchorMode = value;
        }
    }

    /// <summary>
    /// Any non-zero value makes PlaceMarkAlongLine show the measured segment length instead of the
    /// leader value.
    /// </summary>
    private int m_nOffsetMode;

    public int OffsetMode
    {
        get
        {
            return m_nOffsetMode;
        }
        set
        {
            m_nOffsetMode = value;
        }
    }

    private int m_nInsertionSide;

    public int InsertionSide
    {
        get
        {
            return m_nInsertionSide;
        }
        set
        {
            m_nInsertionSide = value;
        }
    }


    /// <summary>
    /// Index 0 is an absolute offset along the segment. Index 1 is a percentage of the length, used
    /// when SpacingMode is 1.
    /// </summary>
    private double[] m_adSpacings;

    public double[] Spacings
    {
        get
        {
            return m_adSpacings;
        }
        set
        {
            m_adSpacings = value;
        }
    }

    private int m_nSpacingMode;

    public int SpacingMode
    {
        get
        {
            return m_nSpacingMode;
        }
        set
        {
            m_nSpacingMode = value;
        }
    }

    private int m_nNumberFormat;

    public int NumberFormat
    {
        get
        {
            return m_nNumberFormat;
        }
        set
        {
            m_nNumberFormat = value;
        }
    }

    /// <summary>
    /// Passed to the TextAttributes constructor, and that object's font is used for the mark text.
    /// </summary>
    private string m_strFontSettings;

    public string FontSettings
    {
        get
        {
            return m_strFontSettings;
        }
        set
        {
            m_strFontSettings = value;
        }
    }

    private int m_nDecimalPlaces;

    public int DecimalPlaces
    {
        get
        {
            return m_nDecimalPlaces;
        }
        set
        {
            m_nDecimalPlaces = value;
        }
    }
    #endregion

    #region Constructor
    public MarkDrawer(MainForm mainForm, DrawingSource aSource)
        : base(mainForm, aSource)
    {
        // OffsetMode is not set here and keeps the field default of 0.
        m_bShowMark = false;
        m_nCenterPlacement = 0;
        m_adSpacings = new double[2];
        m_nSpacingMode = 0;

        m_nInsertionSide = 0;
        m_nDecimalPlaces = 0;
        m_nNumberFormat = 0;
        m_nAnchorMode = 0;
        m_strFontSettings = string.Empty;
    }
    #endregion

    #region Functions and Methods
    /// <summary>
    /// Returns true only if ShowMark is on and every checked value is in range: CenterPlacement
    /// 0–2, SpacingMode 0 or 1, InsertionSide 0–6, NumberFormat 0–9, AnchorMode 0–7. For example,
    /// InsertionSide 7 gives false. OffsetMode and DecimalPlaces are not checked.
    /// </summary>
    public override bool ValidateSettings()
    {
        bool bValidateProperty = m_bShowMark;

        if (bValidateProperty)
        {
            bValidateProperty &= m_nCenterPlacement > -1 && m_nCenterPlacement < 3;

            bValidateProperty &= m_nSpacingMode == 0 || m_nSpacingMode == 1;

            bValidateProperty &= m_nInsertionSide > -1 && m_nInsertionSide < 7;

            bValidateProperty &= m_nNumberFormat > -1 && m_nNumberFormat < 10;

            bValidateProperty &= m_nAnchorMode > -1 && m_nAnchorMode < 8;
        }
        return bValidateProperty;
    }

    /// <summary>
    /// Maps a direction to a line angle in degrees, mostly between -90 and 90, measured from its
    /// angles to the X and Y axes. Examples: (1,1,0) gives 45 and 45, so 45. (-1,1,0) gives 135 and
    /// 45, so (180-135)*-1 = -45. (-1,-1,0) gives 45. (1,0,0) gives 0 and exactly 90, matches no
    /// branch, and keeps dAngleX = 0. A null vector leaves adAngle unchanged.
    /// </summary>
    private void GetDimensionPoint(TGeo.Vector aVector, ref double adAngle)
    {
        if (aVector != null)
        {
            TGeo.Vector csVector_X = new TGeo.Vector(1, 0, 0);
            TGeo.Vector csVector_Y = new TGeo.Vector(0, 1, 0);

            double dAngleX = GetAngleBetweenVectors(csVector_X, aVector);
            double dAngleY = GetAngleBetweenVectors(csVector_Y, aVector);

            adAngle = dAngleX;

            if (pelnovel.Compare.EQ(dAngleX, 90) && pelnovel.Compare.EQ(dAngleY, 180))
            {
                adAngle = 90;
            }
            else if (pelnovel.Compare.EQ(dAngleX, 180) && pelnovel.Compare.EQ(dAngleY, 90))
            {
                adAngle = 0;
            }
            else if (pelnovel.Compare.EQ(dAngleX, 90) && pelnovel.Compare.EQ(dAngleY, 0))
            {
                adAngle = 90;
            }
            else if (pelnovel.Compare.LT(dAngleX, 90) && pelnovel.Compare.LT(dAngleY, 90))
            {
                adAngle = dAngleX;
            }
            else if (pelnovel.Compare.GT(dAngleX, 90) && pelnovel.Compare.LT(dAngleY, 90))
            {
                adAngle = (180 - dAngleX) * -1;
            }
            else if (pelnovel.Compare.LT(dAngleX, 90) && pelnovel.Compare.GT(dAngleY, 90))
            {
                adAngle = dAngleX * -1;
            }
            else if (pelnovel.Compare.GT(dAngleX, 90) && pelnovel.Compare.GT(dAngleY, 90))
            {
                adAngle = 180 - dAngleX;
            }
        }
    }

    /// <summary>
    /// Converts the angle between the vectors to degrees. When the Y part of the normalised cross
    /// product is positive, it returns 360 minus that angle. For two vectors in the XY plane the
    /// cross product points along Z, so the result stays between 0 and 180.
    /// </summary>
    private double  GetAngleBetweenVectors(TGeo.Vector aFirstVector, TGeo.Vector aSecondVector)
    {
        
        double dAngle = 0;

        dAngle = aFirstVector.GetAngleBetween(aSecondVector) * pelnovel.Constants.RAD_TO_DEG;

        if (pelnovel.Compare.GT(aFirstVector.GetNormal().Cross(aSecondVector.GetNormal()).GetNormal().Y, 0))
            dAngle = 360 - dAngle;

        return dAngle;
    }

    /// <summary>
    /// Rotates the vector in place, counter-clockwise by adAngle degrees in the XY plane, and
    /// leaves Z untouched. Example: (1,0) by 90 gives about (0,1).
    /// </summary>
    private void RotateVector(ref TGeo.Vector aVector, double adAngle)
    {
        double dNewX = aVector.X;
        double dNewY = aVector.Y;

        double dAngle = adAngle * Math.PI / 180;

        aVector.X = dNewX * Math.Cos(dAngle) - dNewY * Math.Sin(dAngle);
        aVector.Y = dNewX * Math.Sin(dAngle) + dNewY * Math.Cos(dAngle);
    }

    public void PlaceMarkAlongLine(DrawerBase.MarkSpec aMarkSpec, TGeo.Point aFirstPoint, TGeo.Point aSecondPoint, View aView, bool abIsComplexMark, double adLeader, TGeo.AABB aView_BB)
    {

        // Copies are made so that the swaps below never change the caller's points.
        TGeo.Point csFirstPoint = new TGeo.Point(aFirstPoint);
        TGeo.Point csSecondPoint = new TGeo.Point(aSecondPoint);

        bool schangeSide = pelnovel.Compare.GT(csFirstPoint.Y, csSecondPoint.Y);

        // Orders the endpoints so the first has the lower Y, or the lower X when the Y values are
        // equal. Example: (5,0) and (0,0) are swapped.
        if (schangeSide || (pelnovel.Compare.EQ(csFirstPoint.Y, csSecondPoint.Y) && pelnovel.Compare.GT(csFirstPoint.X, csSecondPoint.X)))
        {
            pelnovel.Compare.Swap(ref csFirstPoint, ref csSecondPoint);
        }

        TGeo.Point csMaxPoint = new TGeo.Point(aView_BB.MaxPoint);
        TGeo.Point csMinPoint = new TGeo.Point(aView_BB.MinPoint);

        TGeo.Point csCenterPoint = pelnovel.Geo.GetCenterPoint3D(csSecondPoint, csFirstPoint);

        //Calculation to orientation and proper place
        double dDeltaX1, dDeltaX2, dDeltaY1, dDeltaY2, dMultiplierX, dMultiplierY;
        dMultiplierX = 1;
        dMultiplierY = 1;

        // These are the distances from the segment midpoint to the view box's max and min edges.
        // bCondition1 means nearer the max X edge, bCondition2 nearer the max Y edge.
        dDeltaX1 = Math.Abs(csCenterPoint.X - csMaxPoint.X);
        dDeltaX2 = Math.Abs(csCenterPoint.X - csMinPoint.X);
        dDeltaY1 = Math.Abs(csCenterPoint.Y - csMaxPoint.Y);
        dDeltaY2 = Math.Abs(csCenterPoint.Y - csMinPoint.Y);

        bool bCondition1 = pelnovel.Compare.LE(dDeltaX1, dDeltaX2);
        bool bCondition2 = pelnovel.Compare.LE(dDeltaY1, dDeltaY2);

        // When both conditions agree, the nearer axis breaks the tie and the two flags become
        // opposites. Example: box (0,0)–(100,100) with midpoint (90,50) gives distances 10/90 and
        // 50/50. Both flags are true, so bCondition1 = 10 ≤ 50 = true and bCondition2 = false.
        if (bCondition1 == bCondition2)
        {
            if (bCondition1)
            {
                bCondition1 = pelnovel.Compare.LE(dDeltaX1, dDeltaY1);
                bCondition2 = !bCondition1;
            }
            else
            {
                bCondition1 = pelnovel.Compare.GT(dDeltaX2, dDeltaY2);
                bCondition2 = !bCondition1;
            }
        }


        TGeo.Vector csNewVectorX = pelnovel.Geo.GetVectorLineSegment(csFirstPoint, csSecondPoint);
        double dValue = 0;
        GetDimensionPoint(csNewVectorX, ref dValue);


        TGeo.Vector csMaxVector = new TGeo.Vector(1, 0, 0);
        RotateVector(ref csMaxVector, dValue);

        // When the segment vector has the same X and Y signs as unit X rotated by the computed
        // angle, the endpoints are swapped. The vector is recomputed so it points the other way.
        bool bIsPointAligned = pelnovel.Compare.GE(csNewVectorX.X, 0) == pelnovel.Compare.GE(csMaxVector.X, 0);
        bool bIsPointAligned_Y = pelnovel.Compare.GE(csNewVectorX.Y, 0) == pelnovel.Compare.GE(csMaxVector.Y, 0);


        if (bIsPointAligned == bIsPointAligned_Y && bIsPointAligned == true)
        {
            pelnovel.Compare.Swap(ref csFirstPoint, ref csSecondPoint);

            csNewVectorX = pelnovel.Geo.GetVectorLineSegment(csFirstPoint, csSecondPoint);
        }


        // The perpendicular is the segment vector turned 90 degrees clockwise, for example (1,0)
        // to (0,-1).
        TGeo.Vector csNewVectorY = new TGeo.Vector(csNewVectorX.Y, -csNewVectorX.X, 0);

        //Creation Mark Object
        Dr.Mark csMark = new Dr.Mark(DrawingHelper.m_asElementType[aMarkSpec.m_nObjectType]);
        // Begin and End bracket the mark work. End sits after the try/catch, so it runs even when
        // a step inside throws.
        pelnovel.SetPlane setPlaneLaser = new pelnovel.SetPlane(DrawingHelper.m_Drawing);
        setPlaneLaser.AddPoints(csFirstPoint, csSecondPoint);
        setPlaneLaser.Begin(new TGeo.Point(csFirstPoint), csNewVectorX, csNewVectorY);

        try
        {
            if (!abIsComplexMark)
            {
                // Only non-complex marks can be flipped. For complex marks both multipliers stay
                // 1.
                if (bCondition1 || !bCondition2)
                {
                    dMultiplierX = -1;
                    dMultiplierY = -1;
                }
            }
            //Attributes for Mark
            Dr.Text.TextAttributes csTextAttributes = new Dr.Text.TextAttributes(m_strFontSettings);

            //check Length
            double dLenght = adLeader;
            // The leader value is shown unless it is zero or OffsetMode is non-zero. In those
            // cases the distance between the endpoints is shown.
            if (pelnovel.Compare.EQ(adLeader, 0) || (m_nOffsetMode != 0))
                dLenght = pelnovel.Geo.GetDistanceBeetveenTwoPoints3D(csFirstPoint, csSecondPoint);

            //Update Length Value
            string strUpdateLenght = DrawingHelper.UpdateLength(dLenght, m_nAnchorMode, m_nNumberFormat, m_nDecimalPlaces, aView);

            // Clearing first leaves the length text as the only content.
            csMark.Attributes.Content.Clear();
            csMark.Attributes.Content.Add(new Tekla.Structures.Drawing.TextElement(strUpdateLenght, csTextAttributes.Font));

            double dBaseFrom = m_adSpacings[0];
            // Example: Spacings[1] = 25 and a length of 400 give an offset of 100.
            if (m_nSpacingMode == 1)
                dBaseFrom = (m_adSpacings[1] / 100) * dLenght;



            if (abIsComplexMark)
            {
                csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(csFirstPoint, csSecondPoint);

                // Sides 1/2 start dBaseFrom past the first point in X. Sides 3/4 use the midpoint.
                // Sides 5/6 start dBaseFrom before the second point. Any other side sets no
                // insertion point here.
                switch (m_nInsertionSide)
                {
                    case 1:
                    case 2:
                        csMark.InsertionPoint = new TGeo.Point(csFirstPoint);
                        csMark.InsertionPoint.X = csMark.InsertionPoint.X + dBaseFrom;
                        break;
                    case 3:
                    case 4:
                        csMark.InsertionPoint = pelnovel.Geo.GetCenterPoint3D(csFirstPoint, csSecondPoint);
                        break;
                    case 5:
                    case 6:
                        csMark.InsertionPoint = new TGeo.Point(csSecondPoint);
                        csMark.InsertionPoint.X = csMark.InsertionPoint.X - dBaseFrom;
                        break;
                    default:
                        break;
                }

            }
            else
            {
                // Center placement 1 places the mark along a 10-unit horizontal stub from the
                // midpoint. Its direction follows dMultiplierX.
                if (m_nCenterPlacement == 1)
                {
                    TGeo.Point tempPointMark = pelnovel.Geo.GetCenterPoint3D(csFirstPoint, csSecondPoint);
                    TGeo.Point tempPointMark2 = new TGeo.Point(tempPointMark);
                    tempPointMark2.X = tempPointMark2.X + 10 * dMultiplierX;
                    csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(tempPointMark, tempPointMark2);

                }
                else
                {
                    csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(csFirstPoint, csSecondPoint);
                }
                csMark.InsertionPoint = pelnovel.Geo.GetCenterPoint3D(csFirstPoint, csSecondPoint);
            }

            csMark.Attributes.Frame.Type = Tekla.Structures.Drawing.FrameTypes.None;
            csMark.Insert();

            // The box is read after Insert, so the shifts below use the size of the inserted text.
            Tekla.Structures.Drawing.RectangleBoundingBox csBoundingBox = csMark.GetObjectAlignedBoundingBox();


            if (abIsComplexMark)
            {
                // Odd sides move up by half the height and even sides move down. Sides 1/2 also
                // move back by half the width, and 5/6 move forward. Example: width 40 and height
                // 10 on side 1 give X -20 and Y +5.
                if (m_nInsertionSide == 1)
                {
                    csMark.InsertionPoint.X = csMark.InsertionPoint.X - (csBoundingBox.Width / 2 * dMultiplierX);
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y + (csBoundingBox.Height / 2 * dMultiplierY);
                }
                else if (m_nInsertionSide == 2)
                {
                    csMark.InsertionPoint.X = csMark.InsertionPoint.X - (csBoundingBox.Width / 2 * dMultiplierX);
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y - (csBoundingBox.Height / 2 * dMultiplierY);
                }
                else if (m_nInsertionSide == 3)
                {
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y + (csBoundingBox.Height / 2 * dMultiplierY);
                }
                else if (m_nInsertionSide == 4)
                {
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y - (csBoundingBox.Height / 2 * dMultiplierY);
                }
                else if (m_nInsertionSide == 5)
                {
                    csMark.InsertionPoint.X = csMark.InsertionPoint.X + (csBoundingBox.Width / 2 * dMultiplierX);
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y + (csBoundingBox.Height / 2 * dMultiplierY);
                }
                else if (m_nInsertionSide == 6)
                {
                    csMark.InsertionPoint.X = csMark.InsertionPoint.X + (csBoundingBox.Width / 2 * dMultiplierX);
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y - (csBoundingBox.Height / 2 * dMultiplierY);
                }
            }
            else
            {
                if (m_nCenterPlacement == 1)
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y + (csBoundingBox.Width / 2 * dMultiplierY);
                else
                    csMark.InsertionPoint.Y = csMark.InsertionPoint.Y + (csBoundingBox.Height / 2 * dMultiplierY);

            }

            setPlaneLaser.AddPoints(csMark.InsertionPoint);

        }
        catch
        { }
        setPlaneLaser.End();

        // Placing is set again after End. In the center case the stub here always steps +10 in X,
        // whatever dMultiplierX is.
        if (abIsComplexMark)
        {
            csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(csFirstPoint, csSecondPoint);
        }
        else
        {
            if (m_nCenterPlacement == 1)
            {
                TGeo.Point csPoint = pelnovel.Geo.GetCenterPoint3D(csFirstPoint, csSecondPoint);
                TGeo.Point csPoint1 = new TGeo.Point(csPoint);
                csPoint1.X = csPoint1.X + 10;
                csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(csPoint, csPoint1);
            }
            else
            {
                csMark.Placing = new Tekla.Structures.Drawing.AlongLinePlacing(csFirstPoint, csSecondPoint);
            }
        }
        // Writes the placing and insertion point changes back to the inserted mark before it is
        // registered.
        csMark.Modify();

        DrawingHelper.RegisterMark(csMark, aMarkSpec);
    }

    /// <summary>
    /// Each coordinate widens from extreme starting values. Example: points (1,5,0) and (3,2,0)
    /// give min (1,2,0) and max (3,5,0). An empty list returns min at double.MaxValue and max at
    /// double.MinValue, so the box is inverted.
    /// </summary>
    public TGeo.AABB GetBoundingBox(List<TGeo.Point> aPointList)
    {
        TGeo.Point csMaximumPoint = new TGeo.Point(double.MinValue, double.MinValue, double.MinValue);
        TGeo.Point csMinimumPoint = new TGeo.Point(double.MaxValue, double.MaxValue, double.MaxValue);

        foreach (TGeo.Point csPoint in aPointList)
        {
            if (pelnovel.Compare.GT(csPoint.X, csMaximumPoint.X))
                csMaximumPoint.X = csPoint.X;
            if (pelnovel.Compare.GT(csMinimumPoint.X, csPoint.X))
                csMinimumPoint.X = csPoint.X;

            if (pelnovel.Compare.GT(csPoint.Y, csMaximumPoint.Y))
                csMaximumPoint.Y = csPoint.Y;
            if (pelnovel.Compare.GT(csMinimumPoint.Y, csPoint.Y))
                csMinimumPoint.Y = csPoint.Y;

            if (pelnovel.Compare.GT(csPoint.Z, csMaximumPoint.Z))
                csMaximumPoint.Z = csPoint.Z;
            if (pelnovel.Compare.GT(csMinimumPoint.Z, csPoint.Z))
                csMinimumPoint.Z = csPoint.Z;


        }
        return new TGeo.AABB(csMinimumPoint, csMaximumPoint);

    }

    #endregion
}
