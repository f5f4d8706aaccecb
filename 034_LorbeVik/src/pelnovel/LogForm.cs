/*
 * Shows a caller-owned list of log events in a read-only, headerless grid, filtered by one allowed
 * event type, and links selected rows to objects in the open model. Callers add events to the list
 * they passed in, then call AddLogFormText to show only the newest entry or RefreshLogFormText to
 * rebuild every row. Both paths go through the type filter and a row adder that moves the work
 * onto the grid's thread and colours the new row. Columns start hidden until SetColumnsVisibility
 * turns some on. Selecting rows reads the GUID in column 1, selects those model objects and zooms
 * to the parent parts of any Boolean objects among them.
 */
using Log;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;

using Color = System.Drawing.Color;

namespace pelnovel
{
  public class LogForm : Form
  {
    /// <summary>
    /// Reused for every outline drawn, so the resize handler can invalidate the area of the last
    /// outline painted.
    /// </summary>
    private Rectangle _outlineRectangle;
    private Model _model;
    private PrivoRix _logLocalization;
    /// <summary>
    /// The list is held by reference, so events the caller adds later can be shown through
    /// AddLogFormText or RefreshLogFormText.
    /// </summary>
    private List<LogEvent> _logEvents;
    /// <summary>
    /// Either EventType.ALL or a single type; rows of any other type are skipped when added.
    /// </summary>
    private EventType _allowedTypes;

    private IContainer components;
    private DataGridView _dataGrid;
    private DataGridViewTextBoxColumn _columnType;
    private DataGridViewTextBoxColumn _columnProcessGuid;
    private DataGridViewTextBoxColumn _columnEvent;
    private DataGridViewTextBoxColumn _columnParentGuid;
    private DataGridViewTextBoxColumn _columnParentName;
    private DataGridViewTextBoxColumn _columnParentProfile;
    private DataGridViewTextBoxColumn _columnSummary;

    /// <summary>
    /// Matches AddRowToForm's signature so that method can be passed to Invoke and rerun on the
    /// grid's thread.
    /// </summary>
    private delegate void LogEventCallback(LogEvent logEvent);

    public LogForm(Model model, PrivoRix logLocalization,
      List<LogEvent> logEvents, EventType allowedTypes)
    {
      this.InitializeComponent();

      _model = model;
      _logLocalization = logLocalization;
      _logEvents = logEvents;
      _allowedTypes = allowedTypes;
      _outlineRectangle = new Rectangle();
    }

    #region Public Methods
    /// <summary>
    /// Changing the filter leaves rows already shown untouched; call RefreshLogFormText afterwards
    /// to apply it to them.
    /// </summary>
    public EventType SetAllowedTypes
    {
      set
      {
        this._allowedTypes = value;
      }
    }

    /// <summary>
    /// Takes the newest event to be the last list item, so calling this twice with no new event
    /// adds the same row twice. An empty list adds nothing.
    /// </summary>
    public void AddLogFormText()
    {
      int numOfLogEvents = this._logEvents.Count;
      if (numOfLogEvents > 0)
      {
        this.SuspendLayout();
        LogEvent newLogEvent = this._logEvents[this._logEvents.Count - 1];
        this.AddRowAccordingToEventType(newLogEvent);
        this.ResumeLayout();
      }
    }

    public void RefreshLogFormText()
    {
      this.SuspendLayout();
      // Clearing first keeps the rebuild from duplicating rows that are already shown.
      this._dataGrid.Rows.Clear();
      for (int k = 0; k < this._logEvents.Count; k++)
      {
        LogEvent logEvent = this._logEvents[k];
        this.AddRowAccordingToEventType(logEvent);
      }
      this.ResumeLayout();
    }

    public void ClearLogText()
    {
      this._dataGrid.Rows.Clear();
    }

    /// <summary>
    /// This only makes columns visible: a property missing from the list leaves its column as it
    /// was, hidden by default. The indices follow the column order in InitializeComponent.
    /// </summary>
    public void SetColumnsVisibility(List<EventProperties> allowedProperties)
    {
      foreach (EventProperties property in allowedProperties)
      {
        switch (property)
        {
          case EventProperties.EVENT_TYPE:
            this._dataGrid.Columns[0].Visible = true;
            break;
          case EventProperties.PROCESS_GUID:
            this._dataGrid.Columns[1].Visible = true;
            break;
          case EventProperties.EVENT:
            this._dataGrid.Columns[2].Visible = true;
            break;
          case EventProperties.PARENT_GUID:
            this._dataGrid.Columns[3].Visible = true;
            break;
          case EventProperties.PARENT_NAME:
            this._dataGrid.Columns[4].Visible = true;
            break;
          case EventProperties.PARENT_PROFILE:
            this._dataGrid.Columns[5].Visible = true;
            break;
          case EventProperties.SUMMARY:
            this._dataGrid.Columns[6].Visible = true;
            break;
          default:
            break;
        }
      }
    }
    #endregion

    #region Graphical Methods
    private void AddRowAccordingToEventType(LogEvent logEvent)
    {
      // Example: with the filter set to WARNING an ERROR event is skipped, while ALL lets every
      // event through.
      if (this._allowedTypes == EventType.ALL || this._allowedTypes == logEvent.Type)
      {
        this.AddRowToForm(logEvent);
      }
    }

    private void AddRowToForm(LogEvent logEvent)
    {
      // The cell order must match the column order. ExportTools reads the process GUID from index
      // 1.
      string[] row = new string[]
      {
          logEvent.TypeString,
          logEvent.GUID,
          logEvent.Message,
          logEvent.ParentGUID,
          logEvent.ParentName,
          logEvent.ParentProfile,
          logEvent.Summary
      };

      // Off the UI thread, the method runs itself again on the grid's thread and returns, so the
      // row is added and styled once, in that inner call.
      if (this._dataGrid.InvokeRequired)
      {
        this._dataGrid.Invoke(new LogEventCallback(this.AddRowToForm), logEvent);
        return;
      }
      else
      {
        this._dataGrid.Rows.Add(row);
      }

      SetNewRowStyle(logEvent);
    }

    private void SetNewRowStyle(LogEvent logEvent)
    {
      // Rows are only appended, so the last row is the one just added.
      DataGridViewRow newRow = this._dataGrid.Rows[this._dataGrid.Rows.Count - 1];
      newRow.DefaultCellStyle.SelectionBackColor = Color.White;
      // Colours every column except the last by event type: green for info, red for error, orange
      // for warning. Other types keep the default colour. The selection colours match and the
      // selection background is white, so a selected row keeps its colours and the outline shows
      // the selection instead.
      for (int k = 0; k < this._dataGrid.ColumnCount - 1; k++)
      {
        switch (logEvent.Type)
        {
          case EventType.INFO:
            newRow.Cells[k].Style.ForeColor = Color.Green;
            break;
          case EventType.ERROR:
            newRow.Cells[k].Style.ForeColor = Color.Red;
            break;
          case EventType.WARNING:
            newRow.Cells[k].Style.ForeColor = Color.Orange;
            break;
        }
        newRow.Cells[k].Style.SelectionForeColor = newRow.Cells[k].Style.ForeColor;
      }
      // The last column, the summary, is blue for every event type.
      newRow.Cells[this._dataGrid.ColumnCount - 1].Style.ForeColor = Color.Blue;
      newRow.Cells[this._dataGrid.ColumnCount - 1].Style.SelectionForeColor = Color.Blue;
    }

    private void GridPaintOutlineRectangle(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      // Runs after each row is painted. A selected row gets a 2-pixel black frame starting at x =
      // 0, inset by half the padding. Example: a row with Top 40 and Height 22 gives a rectangle
      // with Y 41 and Height 20.
      if (this._dataGrid.Rows[e.RowIndex].Selected)
      {
        Pen redPen = new Pen(Color.Black);
        redPen.Width = 2;
        int padding = 2;
        int left = 0;
        int top = e.RowBounds.Top + padding / 2;
        int width = FormatRowWidth(e.RowIndex);
        int height = e.RowBounds.Height - padding;
        _outlineRectangle.X = left;
        _outlineRectangle.Y = top;
        _outlineRectangle.Width = width;
        _outlineRectangle.Height = height;
        e.Graphics.DrawRectangle(redPen, _outlineRectangle);
      }
    }

    /// <summary>
    /// Adds up the widths of the row's cells, so the outline ends with the cells rather than at the
    /// edge of the grid.
    /// </summary>
    private int FormatRowWidth(Int32 rowId)
    {
      int width = 0;
      foreach (DataGridViewCell cell in this._dataGrid.Rows[rowId].Cells)
      {
        width = width + cell.Size.Width;
      }
      return width;
    }

    private void GridResizeDataGrid(object sender, DataGridViewRowsAddedEventArgs e)
    {
      // Scroll form to last row
      this._dataGrid.SuspendLayout();
      // Fires on every row add, so the newest row is scrolled into view; during RefreshLogFormText
      // this happens once per row.
      this._dataGrid.FirstDisplayedScrollingRowIndex = this._dataGrid.Rows.Count - 1;
      this._dataGrid.ResumeLayout();
    }

    private void LogForm_Resize(object sender, EventArgs e)
    {
      // Repaints only the area of the last outline drawn after the form's size changes.
      this._dataGrid.Invalidate(this._outlineRectangle);
    }
    #endregion

    private void DataGrid_SelectionChanged(object sender, EventArgs e)
    {
      // Fires on every selection change. A selection with no usable GUIDs leads to no model
      // selection and no zoom.
      ExportTools.HighlightAndZoomToObjects(this._dataGrid.SelectedRows);
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(LogForm));
      this._dataGrid = new DataGridView();
      this._columnType = new DataGridViewTextBoxColumn();
      this._columnProcessGuid = new DataGridViewTextBoxColumn();
      this._columnEvent = new DataGridViewTextBoxColumn();
      this._columnParentGuid = new DataGridViewTextBoxColumn();
      this._columnParentName = new DataGridViewTextBoxColumn();
      this._columnParentProfile = new DataGridViewTextBoxColumn();
      this._columnSummary = new DataGridViewTextBoxColumn();
      ((ISupportInitialize)(this._dataGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // _dataGrid
      // 
      this._dataGrid.AllowUserToAddRows = false;
      this._dataGrid.AllowUserToDeleteRows = false;
      this._dataGrid.AllowUserToResizeRows = false;
      alternatingCellStyle.SelectionBackColor = Color.LightBlue;
      alternatingCellStyle.SelectionForeColor = Color.Black;
      this._dataGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
      this._dataGrid.BackgroundColor = Color.White;
      this._dataGrid.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this._dataGrid.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
      this._dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this._dataGrid.ColumnHeadersVisible = false;
      this._dataGrid.Columns.AddRange(new DataGridViewColumn[] {
        this._columnType,
        this._columnProcessGuid,
        this._columnEvent,
        this._columnParentGuid,
        this._columnParentName,
        this._columnParentProfile,
        this._columnSummary});
      this._dataGrid.Dock = DockStyle.Fill;
      this._dataGrid.Location = new System.Drawing.Point(0, 0);
      this._dataGrid.Name = StringResourceTable.GetResourceString(77269);
      this._dataGrid.ReadOnly = true;
      this._dataGrid.RowHeadersVisible = false;
      this._dataGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this._dataGrid.Size = new Size(575, 466);
      this._dataGrid.TabIndex = 0;
      this._dataGrid.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.GridPaintOutlineRectangle);
      this._dataGrid.RowsAdded += new DataGridViewRowsAddedEventHandler(this.GridResizeDataGrid);
      this._dataGrid.SelectionChanged += new EventHandler(this.DataGrid_SelectionChanged);
      // 
      // _columnType
      // 
      this._columnType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnType.HeaderText = StringResourceTable.GetResourceString(77277);
      this._columnType.MinimumWidth = 30;
      this._columnType.Name = StringResourceTable.GetResourceString(77277);
      this._columnType.ReadOnly = true;
      this._columnType.Visible = false;
      // 
      // _columnProcessGuid
      // 
      this._columnProcessGuid.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnProcessGuid.HeaderText = StringResourceTable.GetResourceString(77222);
      this._columnProcessGuid.MinimumWidth = 215;
      this._columnProcessGuid.Name = StringResourceTable.GetResourceString(77222);
      this._columnProcessGuid.ReadOnly = true;
      this._columnProcessGuid.Visible = false;
      // 
      // _columnEvent
      // 
      this._columnEvent.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnEvent.HeaderText = StringResourceTable.GetResourceString(77227);
      this._columnEvent.MinimumWidth = 100;
      this._columnEvent.Name = StringResourceTable.GetResourceString(77227);
      this._columnEvent.ReadOnly = true;
      this._columnEvent.Visible = false;
      // 
      // _columnParentGuid
      // 
      this._columnParentGuid.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnParentGuid.HeaderText = StringResourceTable.GetResourceString(77235);
      this._columnParentGuid.MinimumWidth = 215;
      this._columnParentGuid.Name = StringResourceTable.GetResourceString(77235);
      this._columnParentGuid.ReadOnly = true;
      this._columnParentGuid.Visible = false;
      // 
      // _columnParentName
      // 
      this._columnParentName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnParentName.HeaderText = StringResourceTable.GetResourceString(77246);
      this._columnParentName.MinimumWidth = 20;
      this._columnParentName.Name = StringResourceTable.GetResourceString(77246);
      this._columnParentName.ReadOnly = true;
      this._columnParentName.Visible = false;
      // 
      // _columnParentProfile
      // 
      this._columnParentProfile.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnParentProfile.HeaderText = StringResourceTable.GetResourceString(77189);
      this._columnParentProfile.MinimumWidth = 35;
      this._columnParentProfile.Name = StringResourceTable.GetResourceString(77189);
      this._columnParentProfile.ReadOnly = true;
      this._columnParentProfile.Visible = false;
      // 
      // _columnSummary
      // 
      this._columnSummary.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this._columnSummary.HeaderText = StringResourceTable.GetResourceString(77207);
      this._columnSummary.MinimumWidth = 10;
      this._columnSummary.Name = StringResourceTable.GetResourceString(77207);
      this._columnSummary.ReadOnly = true;
      this._columnSummary.Visible = false;
      // 
      // LogForm
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(575, 466);
      this.ControlBox = false;
      this.Controls.Add(this._dataGrid);
      this.Icon = (Icon)resources.GetObject(StringResourceTable.GetResourceString(16514));
      this.MaximizeBox = false;
      this.MaximumSize = new Size(9999, 505);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(591, 505);
      this.Name = StringResourceTable.GetResourceString(77215);
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = StringResourceTable.GetResourceString(77159);
      this.SizeChanged += new EventHandler(this.LogForm_Resize);
      ((ISupportInitialize)(this._dataGrid)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Maps selected grid rows to model objects, selects them in the model and zooms the view to
    /// their parts.
    /// </summary>
    public static class ExportTools
    {
      public static void HighlightAndZoomToObjects(DataGridViewSelectedRowCollection selectedRows)
      {
        List<string> guids = new List<string>();
        Model model = new Model();
        ArrayList modelObjects = new ArrayList();
        foreach (DataGridViewRow row in selectedRows)
        {
          // Column 1 holds the process GUID set in AddRowToForm. Blank and repeated GUIDs are
          // skipped, so each object is looked up once.
          string guid = row.Cells[1].Value.ToString();
          if (string.IsNullOrWhiteSpace(guid) || guids.Contains(guid))
          {
            continue;
          }
          guids.Add(guid);
          modelObjects.Add(model.SelectModelObject(new Tekla.Structures.Identifier(guid)));
        }

        // When no row yields a GUID, nothing is selected and the view stays where it is.
        if (modelObjects.Count > 0)
        {
          ModelObjectSelector selector = new ModelObjectSelector();
          selector.Select(modelObjects);
          ZoomToParts(modelObjects);
        }
      }

      /// <summary>
      /// Only Boolean objects count here: each one's Father, if it is a Part, is collected once.
      /// Other selected objects are not zoomed to, and with no parts the zoom is skipped.
      /// </summary>
      private static void ZoomToParts(ArrayList modelObjects)
      {
        List<Part> parts = new List<Part>();
        foreach (ModelObject modelObject in modelObjects)
        {
          Tekla.Structures.Model.Boolean booleanObject = modelObject as Tekla.Structures.Model.Boolean;
          if (booleanObject == null)
          {
            continue;
          }
          Part father = booleanObject.Father as Part;
          if (father == null || parts.Contains(father))
          {
            continue;
          }
          parts.Add(father);
        }

        if (parts.Count == 0)
        {
          return;
        }
        AABB boundingBox = GetBoundingBox(parts);
        ViewHandler.ZoomToBoundingBox(boundingBox);
      }

      private static AABB GetBoundingBox(List<Part> parts)
      {
        // Starts from inverted extremes so the first part sets every bound. With no parts, the box
        // stays at MaxValue/MinValue, so the caller skips the zoom when there are no parts.
        AABB boundingBox = new AABB();
        double minX = double.MaxValue;
        double minY = double.MaxValue;
        double minZ = double.MaxValue;
        double maxX = double.MinValue;
        double maxY = double.MinValue;
        double maxZ = double.MinValue;

        foreach (Part part in parts)
        {
          Solid solid = part.GetSolid();
          Tekla.Structures.Geometry3d.Point maxPoint = solid.MaximumPoint;
          Tekla.Structures.Geometry3d.Point minPoint = solid.MinimumPoint;
          // Each axis is widened on its own, so the box can combine bounds from different parts.
          // Example: parts spanning x 0..100 and 50..300 give x 0..300.
          if (Compare.LT(minPoint.X, minX))
          {
            minX = minPoint.X;
          }
          if (Compare.LT(minPoint.Y, minY))
          {
            minY = minPoint.Y;
          }
          if (Compare.LT(minPoint.Z, minZ))
          {
            minZ = minPoint.Z;
          }
          if (Compare.GT(maxPoint.X, maxX))
          {
            maxX = maxPoint.X;
          }
          if (Compare.GT(maxPoint.Y, maxY))
          {
            maxY = maxPoint.Y;
          }
          if (Compare.GT(maxPoint.Z, maxZ))
          {
            maxZ = maxPoint.Z;
          }
        }

        boundingBox.MinPoint = new Tekla.Structures.Geometry3d.Point(minX, minY, minZ);
        boundingBox.MaxPoint = new Tekla.Structures.Geometry3d.Point(maxX, maxY, maxZ);
        return boundingBox;
      }
    }
  }
}
