using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using TSM = Tekla.Structures.Model;

using CS_Draw_Rebar_Symbols_DR002;

/// <summary>
/// The part symbol drawer of a run: its switches (Mode, Enabled) and the work plane it shares with the
/// session. No surviving code says what it draws, so Draw adds nothing to the drawing.
/// </summary>
class SymbolDrawer : DrawerBase
{
    #region Variable Declaration

    private int m_nMode;
    private bool m_bEnabled;
    private WorkPlaneHandler m_csWorkPlaneHandler;
    private TransformationPlane m_csOriginalPlane;

    #endregion

    #region Constructor
    public SymbolDrawer(MainForm mainForm, DrawingSource aSource)
        : base(mainForm, aSource)
    {
        m_nMode = 0;
        m_bEnabled = false;
    }
    #endregion

    #region Properties

    /// <summary>0: no symbols.</summary>
    public int Mode
    {
        get
        {
            return m_nMode;
        }
        set
        {
            m_nMode = value;
        }
    }

    public bool Enabled
    {
        get
        {
            return m_bEnabled;
        }
        set
        {
            m_bEnabled = value;
        }
    }

    public WorkPlaneHandler WorkPlaneHandler
    {
        get
        {
            return m_csWorkPlaneHandler;
        }
        set
        {
            m_csWorkPlaneHandler = value;
        }
    }

    public TransformationPlane OriginalPlane
    {
        get
        {
            return m_csOriginalPlane;
        }
        set
        {
            m_csOriginalPlane = value;
        }
    }

    #endregion

    #region Functions and Methods

    /// <summary>Forgets the work plane of an earlier run; the switches read from the dialog stay.</summary>
    public void Reset()
    {
        m_csWorkPlaneHandler = null;
        m_csOriginalPlane = null;
    }

    /// <summary>The part's symbols in the view: nothing is known of them, so nothing is drawn.</summary>
    public void Draw(TSM.Part aPart, View aView)
    {
    }

    #endregion
}
