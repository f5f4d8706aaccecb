using System;
using System.Collections.Generic;
using System.Globalization;

using Tekla.Structures.Drawing;
using Dr = Tekla.Structures.Drawing;

/// <summary>
/// What the mark drawer works with: the drawing objects a mark can be made on, the model whose work
/// plane is changed while a mark is placed, the length text and the marks placed so far.
/// </summary>
static class DrawingHelper
{
    #region Variable Declarations

    /// <summary>Index of the reinforcement bar being marked in m_asElementType.</summary>
    public const int ELEMENT_REBAR = 0;
    /// <summary>Index of the drawing part holding that bar in m_asElementType.</summary>
    public const int ELEMENT_PART = 1;

    /// <summary>
    /// The drawing objects a mark is made on, by DrawerBase.MarkSpec.m_nObjectType: the bar being
    /// marked and the drawing part it belongs to.
    /// </summary>
    public static Dr.DrawingObject[] m_asElementType = new Dr.DrawingObject[2];

    /// <summary>The model whose work plane is set along the line while a mark is placed (pelnovel.SetPlane).</summary>
    public static Tekla.Structures.Model.Model m_Drawing;

    /// <summary>The marks placed since the last Reset, in order.</summary>
    public static List<Dr.Mark> m_Marks = new List<Dr.Mark>();

    #endregion

    #region Functions and Methods

    public static void Reset(Tekla.Structures.Model.Model aModel)
    {
        m_Drawing = aModel;
        m_asElementType = new Dr.DrawingObject[2];
        m_Marks = new List<Dr.Mark>();
    }

    /// <summary>
    /// The length text: the length (mm) in the unit of the number format (0 mm, 1 cm, 2 m, 3 inch;
    /// others mm), with the given decimal places (none when below 0), invariant culture. The anchor
    /// mode and the view do not change the text.
    /// </summary>
    public static string UpdateLength(double adLength, int anAnchorMode, int aNumberFormat, int aDecimalPlaces, View aView)
    {
        double dValue = adLength;

        switch (aNumberFormat)
        {
            case 1:
                dValue = adLength / 10.0;
                break;
            case 2:
                dValue = adLength / 1000.0;
                break;
            case 3:
                dValue = adLength / 25.4;
                break;
            default:
                break;
        }

        int nDecimals = Math.Max(0, aDecimalPlaces);

        return Math.Round(dValue, nDecimals, MidpointRounding.AwayFromZero).ToString("F" + nDecimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
    }

    /// <summary>Keeps the placed mark (null is skipped).</summary>
    public static void RegisterMark(Dr.Mark aMark, DrawerBase.MarkSpec aMarkSpec)
    {
        if (aMark != null)
        {
            m_Marks.Add(aMark);
        }
    }

    #endregion
}
