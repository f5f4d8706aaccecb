using System.Collections;
using System.Collections.Generic;
using TGeo = Tekla.Structures.Geometry3d;

using Tekla.Structures.Drawing;
using Tekla.Structures.Model;
using Dr = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

using CS_Draw_Rebar_Symbols_DR002;

/// <summary>
/// One run of the dialog: the switches read from the dialog, the mark and label drawers, the objects
/// the run keeps and the work plane it changes. DrawSymbols marks the bars of one item.
/// </summary>
class DrawingSession
{
    #region Variable Declaration

    private MainForm m_csMainForm;
    private DrawingSource m_csDrawingSource;
    private bool m_bEnabled;
    private int m_nSelectionMode;
    private List<DrawingObjectInfo> m_csObjects;
    private LabelDrawer m_csLabels;
    private MarkDrawer m_csMarks;
    private WorkPlaneHandler m_csWorkPlaneHandler;
    private TransformationPlane m_csOriginalPlane;

    #endregion

    #region Constructor
    public DrawingSession(MainForm mainForm, DrawingSource aSource)
    {
        m_csMainForm = mainForm;
        m_csDrawingSource = aSource;
        m_bEnabled = true;
        m_nSelectionMode = 0;
        m_csObjects = new List<DrawingObjectInfo>();
        m_csLabels = new LabelDrawer(mainForm, aSource);
        m_csMarks = new MarkDrawer(mainForm, aSource);
    }
    #endregion

    #region Properties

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

    /// <summary>0: the session marks no bars on its own.</summary>
    public int SelectionMode
    {
        get
        {
            return m_nSelectionMode;
        }
        set
        {
            m_nSelectionMode = value;
        }
    }

    /// <summary>The objects kept with their symbols; nothing in the run fills it, so it stays empty.</summary>
    public List<DrawingObjectInfo> Objects
    {
        get
        {
            return m_csObjects;
        }
    }

    public LabelDrawer Labels
    {
        get
        {
            return m_csLabels;
        }
    }

    public MarkDrawer Marks
    {
        get
        {
            return m_csMarks;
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

    /// <summary>Starts the run: no objects kept, no marks placed, the marks work on the source's model.</summary>
    public void Initialize()
    {
        m_csObjects.Clear();
        DrawingHelper.Reset(m_csDrawingSource.Model);
    }

    /// <summary>True when the mark settings are valid (the mark is shown and the choices are in range).</summary>
    public bool Prepare()
    {
        return m_csMarks.ValidateSettings();
    }

    /// <summary>
    /// Marks each leg of each bar of the item's part shown in the item's view (the work plane is the
    /// view's display system, so the bar's points are view points). After the selected-rebars button
    /// only the selected bars are marked. The view box the marks keep off is the part's box.
    /// </summary>
    public void DrawSymbols(DrawingSource.RebarItem anItem)
    {
        if (!m_csMarks.ValidateSettings())
            return;

        List<ReinforcementBase> csSelected = null;
        if (m_csMainForm.ActualClickedButton == MainForm.ButtonClickedOptions.SELECTED_REBARS)
            m_csDrawingSource.GetSelectedObjects<ReinforcementBase>(out csSelected);

        TGeo.AABB csViewBox = null;
        Solid csSolid = anItem.Part.GetSolid();
        if (csSolid != null)
            csViewBox = m_csMarks.GetBoundingBox(new List<TGeo.Point> { csSolid.MinimumPoint, csSolid.MaximumPoint });

        DrawingHelper.m_asElementType[DrawingHelper.ELEMENT_PART] = anItem.DrawingPart;

        foreach (ReinforcementBase csBar in anItem.Reinforcements)
        {
            if ((csSelected != null) && !csSelected.Exists(s => s.IsSameDatabaseObject(csBar)))
                continue;

            Reinforcement csRebar = m_csDrawingSource.Model.SelectModelObject(csBar.ModelIdentifier) as Reinforcement;
            if ((csRebar == null) || (csRebar.Father == null) || (csRebar.Father.Identifier.ID != anItem.Part.Identifier.ID))
                continue;

            DrawingHelper.m_asElementType[DrawingHelper.ELEMENT_REBAR] = csBar;
            DrawerBase.MarkSpec csSpec = new DrawerBase.MarkSpec(DrawingHelper.ELEMENT_REBAR);

            foreach (RebarGeometry csGeometry in csRebar.GetRebarGeometries(false))
            {
                ArrayList csPoints = csGeometry.Shape.Points;
                for (int i = 1; i < csPoints.Count; ++i)
                {
                    TGeo.Point csFirst = (TGeo.Point)csPoints[i - 1];
                    TGeo.Point csSecond = (TGeo.Point)csPoints[i];

                    if (csViewBox == null)
                        csViewBox = m_csMarks.GetBoundingBox(new List<TGeo.Point> { csFirst, csSecond });

                    m_csMarks.PlaceMarkAlongLine(csSpec, csFirst, csSecond, anItem.View, m_csMarks.InsertionSide > 0, 0, csViewBox);
                }
            }
        }
    }

    /// <summary>Ends the run: the drawing objects of the last bar are let go.</summary>
    public void Finish()
    {
        DrawingHelper.m_asElementType = new Dr.DrawingObject[2];
    }

    #endregion
}
