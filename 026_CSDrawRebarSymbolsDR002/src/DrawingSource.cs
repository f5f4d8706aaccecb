using System.Collections;
using System.Collections.Generic;

using Tekla.Structures.Drawing;
using Dr = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

/// <summary>
/// The open model and its drawings: the active drawing's selection, the reinforcement shown in a
/// view and the items (drawing parts in their views) a run works on.
/// </summary>
class DrawingSource
{
    #region Variable Declarations

    private TSM.Model m_csModel;
    private DrawingHandler m_csDrawingHandler;
    private List<RebarItem> m_csItems;
    private List<ReinforcementBase> m_csReinforcements;

    #endregion

    #region Constructor

    public DrawingSource()
    {
        m_csModel = new TSM.Model();
        m_csDrawingHandler = new DrawingHandler();
        m_csItems = new List<RebarItem>();
        m_csReinforcements = new List<ReinforcementBase>();
    }

    #endregion

    #region Properties

    public TSM.Model Model
    {
        get
        {
            return m_csModel;
        }
    }

    public DrawingHandler DrawingHandler
    {
        get
        {
            return m_csDrawingHandler;
        }
    }

    /// <summary>The drawing parts a run marks the bars of, each with its view.</summary>
    public List<RebarItem> Items
    {
        get
        {
            return m_csItems;
        }
    }

    /// <summary>The bars found by the last CollectReinforcement (or set by the caller).</summary>
    public List<ReinforcementBase> Reinforcements
    {
        get
        {
            return m_csReinforcements;
        }
        set
        {
            m_csReinforcements = value;
        }
    }

    #endregion

    #region Functions and Methods

    /// <summary>True when the model and the drawings are connected and a drawing is open.</summary>
    public bool IsReady()
    {
        return m_csModel.GetConnectionStatus() && m_csDrawingHandler.GetConnectionStatus() && m_csDrawingHandler.GetActiveDrawing() != null;
    }

    /// <summary>Puts the reinforcement shown in the view into a new Reinforcements list.</summary>
    public void CollectReinforcement(View aView)
    {
        m_csReinforcements = new List<ReinforcementBase>();

        foreach (DrawingObject csObject in aView.GetAllObjects(new System.Type[] { typeof(ReinforcementBase) }))
        {
            m_csReinforcements.Add((ReinforcementBase)csObject);
        }
    }

    /// <summary>The selected objects of the open drawing that are T; false when there are none.</summary>
    public bool GetSelectedObjects<T>(out List<T> aList) where T : DrawingObject
    {
        aList = new List<T>();

        foreach (DrawingObject csObject in m_csDrawingHandler.GetDrawingObjectSelector().GetSelected())
        {
            if (csObject is T)
            {
                aList.Add((T)csObject);
            }
        }
        return aList.Count > 0;
    }

    /// <summary>Selects exactly these drawing objects.</summary>
    public bool SelectObjects(ArrayList aObjects)
    {
        return m_csDrawingHandler.GetDrawingObjectSelector().SelectObjects(aObjects, false);
    }

    #endregion

    #region Fields

    /// <summary>One drawing part in its view, with the model part and the bars shown in that view.</summary>
    public class RebarItem
    {
        public View View;
        public Dr.Part DrawingPart;
        public TSM.Part Part;
        public List<ReinforcementBase> Reinforcements;

        public RebarItem(View aView, Dr.Part aDrawingPart)
        {
            View = aView;
            DrawingPart = aDrawingPart;
            Part = null;
            Reinforcements = new List<ReinforcementBase>();
        }
    }

    #endregion
}
