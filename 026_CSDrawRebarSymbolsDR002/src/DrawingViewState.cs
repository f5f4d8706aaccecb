/*
 * Keeps one drawing view together with its drawing source, plus a path, a flag and a one-entry
 * list of attribute file names. The constructor fills these in. A nested Coordinates class holds
 * an X and Y pair of doubles that both start at zero.
 */
using TGeo = Tekla.Structures.Geometry3d;

using Tekla.Structures.Drawing;
using Dr = Tekla.Structures.Drawing;


class DrawingViewState
{
    #region Variable Declarations

    private string m_path = string.Empty;
    private string _REPLACE_FLAG = string.Empty;
    

    /// <summary>
    /// Length is fixed at one, and the constructor overwrites its only slot.
    /// </summary>
    private string[] m_sAttributesFilePath = new string[1] { "" };

    private DrawingSource m_csDrawingSource;

    private Dr.View m_view;
    #endregion

    #region Constructor

    public DrawingViewState(DrawingSource source, Dr.View view)
    {
        m_view = null;

        m_path = "";
        _REPLACE_FLAG = "";
        m_sAttributesFilePath[0] = "markattributes";

        m_view = view;
        m_csDrawingSource = source;
    }

    #endregion

    #region Fields

    /// <summary>
    /// Plain X/Y pair. The constructor zeroes both values through the property setters.
    /// </summary>
    private class Coordinates
    {
        private double m_dXPoint;
        private double m_dYPoint;

        public Coordinates()
        {
            CoordinateX = 0;
            CoordinateY = 0;
        }

        public double CoordinateX
        {
            get
            {
                return m_dXPoint;
            }
            set
            {
                m_dXPoint = value;
            }
        }

        public double CoordinateY
        {
            get
            {
                return m_dYPoint;
            }
            set
            {
                m_dYPoint = value;
            }
        }
    }

    #endregion
}
