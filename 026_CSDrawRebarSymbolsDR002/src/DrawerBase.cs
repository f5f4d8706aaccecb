using CS_Draw_Rebar_Symbols_DR002;

/// <summary>
/// Base of the drawers (marks, labels): holds the dialog and the drawing source they work for.
/// </summary>
class DrawerBase
{
    #region Variable Declaration

    protected MainForm m_csMainForm;
    protected DrawingSource m_csDrawingSource;

    #endregion

    #region Constructor
    public DrawerBase(MainForm mainForm, DrawingSource aSource)
    {
        m_csMainForm = mainForm;
        m_csDrawingSource = aSource;
    }
    #endregion

    #region Functions and Methods

    /// <summary>
    /// True when the drawer's settings allow it to draw; a drawer without its own checks always may.
    /// </summary>
    public virtual bool ValidateSettings()
    {
        return true;
    }

    #endregion

    #region Fields

    /// <summary>
    /// What one mark is made for: m_nObjectType indexes DrawingHelper.m_asElementType, the drawing
    /// object the mark is attached to.
    /// </summary>
    public class MarkSpec
    {
        public int m_nObjectType;

        public MarkSpec(int anObjectType)
        {
            m_nObjectType = anObjectType;
        }
    }

    #endregion
}
