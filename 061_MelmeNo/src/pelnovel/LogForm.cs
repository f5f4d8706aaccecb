/*
 * Shows LogEvent records in a read-only grid and ties row selection to the Tekla model view.
 * Callers add events to the list given to the constructor, then call AddLogFormText for the newest
 * event or RefreshLogFormText to rebuild every row. Both filter by the allowed event type, and
 * adding a row moves onto the grid's thread when called from another one. Rows are colored by
 * type, and a selected row gets a black frame drawn after painting. Selecting rows looks up the
 * GUIDs in the second column, selects those objects in the model and zooms to the parts that own
 * any booleans among them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using static pelnovel.Log;
using System;
using System.Drawing;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;
using Point = Tekla.Structures.Geometry3d.Point;
using Color = System.Drawing.Color;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;

namespace pelnovel
{
  /// <summary>
  /// Displays the results of the export/import process
  /// </summary>
  public class LogForm : Form
  {
    /// <summary>
    /// Last frame drawn around a selected row, kept so a resize can invalidate that same area.
    /// </summary>
    private Rectangle _redRect;
    private Model _model;

    private delegate void AddRowDelegate(LogEvent toAdd);

    /// <summary>
    /// Held by reference, so events the caller appends later are read by the add and refresh
    /// methods.
    /// </summary>
    List<LogEvent> _logEvents;
    private EventType _allowedTypes;
    private PrivoRix _logLocalization;

   
    public LogForm(Model model, PrivoRix logLocalization, List<LogEvent> logEvents, EventType allowedTypes)
    {
      InitializeComponent();

      _model = model;
      _logLocalization = logLocalization;
      _logEvents = logEvents;
      _allowedTypes = allowedTypes;

      _redRect = new Rectangle();
    }

    /// <summary>
    /// Only stores the filter; existing rows stay as they are until RefreshLogFormText rebuilds
    /// them.
    /// </summary>
    public EventType SetAllowedTypes
    {
      set { _allowedTypes = value; }
    }

    /// <summary>
    /// Adds only the last event in the list, so it should be called once after each append; an
    /// empty list does nothing.
    /// </summary>
    public void AddLogFormText()
    {
      var eventCount = _logEvents.Count;
      if (eventCount > 0)
      {
        SuspendLayout();
        var toAdd = _logEvents[_logEvents.Count - 1];

        LogProccessLine(toAdd);

        ResumeLayout();
      }
    }

    /// <summary>
    /// Clears the grid and replays every event through the type filter, for example after
    /// SetAllowedTypes changed.
    /// </summary>
    public void RefreshLogFormText()
    {
      SuspendLayout();

      dataGridLog.Rows.Clear();
      for (var i = 0; i < _logEvents.Count; i++)
      {
        var toAdd = _logEvents[i];

        LogProccessLine(toAdd);
      }

      ResumeLayout();
    }

    public void ClearLogText()
    {
      dataGridLog.Rows.Clear();
    }

    /// <summary>
    /// Only turns columns on: every column starts hidden and none is hidden again here. Indexes
    /// follow the order the columns were added in InitializeComponent, and duplicate entries are
    /// harmless.
    /// </summary>
    public void SetColumnsVisibility(List<EventProperties> allowedProperties)
    {
      foreach (var property in allowedProperties)
      {
        switch (property)
        {
          case EventProperties.EVENT_TYPE:
            dataGridLog.Columns[0].Visible = true;
            break;
          case EventProperties.PROCESS_GUID:
            dataGridLog.Columns[1].Visible = true;
            break;
          case EventProperties.EVENT:
            dataGridLog.Columns[2].Visible = true;
            break;
          case EventProperties.PARENT_GUID:
            dataGridLog.Columns[3].Visible = true;
            break;
          case EventProperties.PARENT_NAME:
            dataGridLog.Columns[4].Visible = true;
            break;
          case EventProperties.PARENT_PROFILE:
            dataGridLog.Columns[5].Visible = true;
            break;
          case EventProperties.SUMMARY:
            dataGridLog.Columns[6].Visible = true;
            break;
        }
      }
    }

    /// <summary>
    /// EventType.All shows everything; any other value shows only events of exactly that type, so
    /// with WARNING allowed, INFO and ERROR events are skipped.
    /// </summary>
    private void LogProccessLine(LogEvent toAdd)
    {
      switch (_allowedTypes)
      {
        case EventType.All:
          AddLogText(toAdd);
          break;
        default:
          if (_allowedTypes == toAdd.Type)
          {
            AddLogText(toAdd);
          }
          break;
      }
    }

    private void AddLogText(LogEvent toAdd)
    {
      // Values are in the same order as the seven grid columns.
      string[] rowValue =
      {
        toAdd.TypeString, toAdd.GUID, toAdd.Message, toAdd.ParentGUID, toAdd.ParentName, toAdd.ParentProfile,
        toAdd.Summary
      };

      // From a non-UI thread the method calls itself again through Invoke, which runs it on the
      // grid's thread and waits, then returns so the row is not added twice.
      if (dataGridLog.InvokeRequired)
      {
        dataGridLog.Invoke(new AddRowDelegate(AddLogText), new object[] { toAdd });
        return;
      }

      dataGridLog.Rows.Add(rowValue);

      ColorLastRow(toAdd);
    }

    /// <summary>
    /// Colors the last row according to the event type
    /// </summary>
    private void ColorLastRow(LogEvent toAdd)
    {
      var added = dataGridLog.Rows[dataGridLog.Rows.Count - 1];
      // A white selection background leaves the selected row looking unselected except for the
      // frame drawn in DataGridLog_RowPostPaint.
      added.DefaultCellStyle.SelectionBackColor = Color.White;
      for (var i = 0; i < dataGridLog.ColumnCount - 1; i++)
      {
        switch (toAdd.Type)
        {
          case EventType.INFO:
            added.Cells[i].Style.ForeColor = Color.Green;
            break;
          case EventType.ERROR:
            added.Cells[i].Style.ForeColor = Color.Red;
            break;
          case EventType.WARNING:
            added.Cells[i].Style.ForeColor = Color.Orange;
            break;
        }

        added.Cells[i].Style.SelectionForeColor = added.Cells[i].Style.ForeColor;
      }

      added.Cells[dataGridLog.ColumnCount - 1].Style.ForeColor = Color.Blue;
      added.Cells[dataGridLog.ColumnCount - 1].Style.SelectionForeColor = Color.Blue;
    }

    /// <summary>
    /// Draws a 2-pixel black frame around a selected row, inset by half the pen width. For a row
    /// with top 40 and height 22 the frame has Y 41 and height 20, starting at X 0 and as wide as
    /// GetRowWidth.
    /// </summary>
    private void DataGridLog_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
    {
      var red = dataGridLog.Rows[e.RowIndex].Selected;
      if (red)
      {
        var pen = new Pen(Color.Black);
        pen.Width = 2;
        var firstSpace = 2;
        int width = firstSpace;
        var x = 0;
        var y = e.RowBounds.Top + width/2;
        var w = GetRowWidth(e.RowIndex);
        var height = e.RowBounds.Height - width;

        _redRect.X = x;
        _redRect.Y = y;
        _redRect.Width = w;
        _redRect.Height = height;

        e.Graphics.DrawRectangle(pen, _redRect);
      }
    }

    /// <summary>
    /// Returns width of the row
    /// </summary>
    /// <param name="rowIndex">Index of the row</param>
    /// <returns>Width</returns>
    private int GetRowWidth(int rowIndex)
    {
      int width = 0;
      foreach (DataGridViewCell cell in dataGridLog.Rows[rowIndex].Cells)
      {
        width += cell.Size.Width;
      }
      return width;
    }

    /// <summary>
    /// Needed for the scroll effect if rows added during run
    /// </summary>
    private void DataGridLog_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      var dataGrid = dataGridLog;
      dataGrid.SuspendLayout();
      // Sets the newest row as the first scrolling row, so each appended row is brought into view.
      dataGridLog.FirstDisplayedScrollingRowIndex = dataGridLog.Rows.Count - 1;
      dataGridLog.ResumeLayout();
    }

    /// <summary>
    /// Needed for the redraw of the selection rectangle when the form is resized
    /// </summary>
    private void LogWindow_SizeChanged(object sender, System.EventArgs e)
    {
      dataGridLog.Invalidate(_redRect);
    }

    private void DataGridLog_SelectionChanged(object sender, System.EventArgs e)
    {
      // Runs on every selection change, including those caused by adding or clearing rows.
      LogForm.ExportTools.HighlightAndZoomToObjects(dataGridLog.SelectedRows);
    }

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }

      base.Dispose(disposing);
    }

    private IContainer components;

    /// <summary>
    /// All seven columns start hidden until SetColumnsVisibility shows them. Minimum and maximum
    /// height are both 505, so only the width can be resized, and with ControlBox off the form has
    /// no close button.
    /// </summary>
    private void InitializeComponent()
    {
      var dataGridViewCellStyle1 = new DataGridViewCellStyle();
      var resources = new ComponentResourceManager(typeof(LogForm));
      this.dataGridLog = new DataGridView();
      this.eventType = new DataGridViewTextBoxColumn();
      this.processGUID = new DataGridViewTextBoxColumn();
      this.eventString = new DataGridViewTextBoxColumn();
      this.parentGUID = new DataGridViewTextBoxColumn();
      this.parentName = new DataGridViewTextBoxColumn();
      this.parentProfile = new DataGridViewTextBoxColumn();
      this.summary = new DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize) (this.dataGridLog)).BeginInit();
      this.SuspendLayout();
      // 
      // dataGridLog
      // 
      this.dataGridLog.AllowUserToAddRows = false;
      this.dataGridLog.AllowUserToDeleteRows = false;
      this.dataGridLog.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.SelectionBackColor = Color.LightBlue;
      dataGridViewCellStyle1.SelectionForeColor = Color.Black;
      this.dataGridLog.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
      this.dataGridLog.BackgroundColor = Color.White;
      this.dataGridLog.CellBorderStyle = DataGridViewCellBorderStyle.None;
      this.dataGridLog.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
      this.dataGridLog.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridLog.ColumnHeadersVisible = false;
      this.dataGridLog.Columns.AddRange(this.eventType, this.processGUID, this.eventString, this.parentGUID,
        this.parentName, this.parentProfile, this.summary);
      this.dataGridLog.Dock = DockStyle.Fill;
      this.dataGridLog.Location = new System.Drawing.Point(0, 0);
      this.dataGridLog.Name = "dataGridLog";
      this.dataGridLog.ReadOnly = true;
      this.dataGridLog.RowHeadersVisible = false;
      this.dataGridLog.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dataGridLog.Size = new Size(575, 466);
      this.dataGridLog.TabIndex = 0;
      this.dataGridLog.RowPostPaint += this.DataGridLog_RowPostPaint;
      this.dataGridLog.RowsAdded += this.DataGridLog_RowsAdded;
      this.dataGridLog.SelectionChanged += this.DataGridLog_SelectionChanged;
      // 
      // eventType
      // 
      this.eventType.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.eventType.HeaderText = "Result";
      this.eventType.MinimumWidth = 30;
      this.eventType.Name = "eventType";
      this.eventType.ReadOnly = true;
      this.eventType.Visible = false;
      // 
      // processGUID
      // 
      this.processGUID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.processGUID.HeaderText = "Process GUID";
      this.processGUID.MinimumWidth = 215;
      this.processGUID.Name = "processGUID";
      this.processGUID.ReadOnly = true;
      this.processGUID.Visible = false;
      // 
      // eventString
      // 
      this.eventString.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.eventString.HeaderText = "Message";
      this.eventString.MinimumWidth = 100;
      this.eventString.Name = "eventString";
      this.eventString.ReadOnly = true;
      this.eventString.Visible = false;
      // 
      // parentGUID
      // 
      this.parentGUID.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.parentGUID.HeaderText = "Parent GUID";
      this.parentGUID.MinimumWidth = 215;
      this.parentGUID.Name = "parentGUID";
      this.parentGUID.ReadOnly = true;
      this.parentGUID.Visible = false;
      // 
      // parentName
      // 
      this.parentName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.parentName.HeaderText = "Parent";
      this.parentName.MinimumWidth = 20;
      this.parentName.Name = "parentName";
      this.parentName.ReadOnly = true;
      this.parentName.Visible = false;
      // 
      // parentProfile
      // 
      this.parentProfile.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.parentProfile.HeaderText = "Parent Profile";
      this.parentProfile.MinimumWidth = 35;
      this.parentProfile.Name = "parentProfile";
      this.parentProfile.ReadOnly = true;
      this.parentProfile.Visible = false;
      // 
      // summary
      // 
      this.summary.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCellsExceptHeader;
      this.summary.HeaderText = "Summary";
      this.summary.MinimumWidth = 10;
      this.summary.Name = "summary";
      this.summary.ReadOnly = true;
      this.summary.Visible = false;
      // 
      // LogForm
      // 
      this.AutoScaleMode = AutoScaleMode.None;
      this.ClientSize = new Size(575, 466);
      this.ControlBox = false;
      this.Controls.Add(this.dataGridLog);
      this.Icon = ((Icon) (resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new Size(9999, 505);
      this.MinimizeBox = false;
      this.MinimumSize = new Size(591, 505);
      this.Name = "LogForm";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.Text = "Log";
      this.SizeChanged += this.LogWindow_SizeChanged;
      ((System.ComponentModel.ISupportInitialize) (this.dataGridLog)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    #region Windows Form Designer generated fields

    /// <summary>
    /// Column order matters: SetColumnsVisibility, ColorLastRow and HighlightAndZoomToObjects all
    /// address columns by index.
    /// </summary>
    private DataGridView dataGridLog;

    private DataGridViewTextBoxColumn eventType;
    private DataGridViewTextBoxColumn processGUID;
    private DataGridViewTextBoxColumn eventString;
    private DataGridViewTextBoxColumn parentGUID;
    private DataGridViewTextBoxColumn parentName;
    private DataGridViewTextBoxColumn parentProfile;
    private DataGridViewTextBoxColumn summary;
    
    #endregion

    /// <summary>
    /// Tools to highlight and zoom to the model objects listed in the log.
    /// </summary>
    public static class ExportTools
    {
      /// <summary>
      /// Highlights and zooms to the objects based on the rows selected
      /// </summary>
      /// <param name="selectedRows">Rows selected</param>
      public static void HighlightAndZoomToObjects(DataGridViewSelectedRowCollection selectedRows)
      {
        var guids = new List<string>();
        var model = new Model();
        var modelObjects = new System.Collections.ArrayList();
        foreach (DataGridViewRow row in selectedRows)
        {
          var guid = row.Cells[1].Value.ToString();
          if (string.IsNullOrWhiteSpace(guid)) continue;
          if (guids.Contains(guid)) continue;
          guids.Add(guid);

          var modelObject = model.SelectModelObject(new Identifier(guid));
          modelObjects.Add(modelObject);
        }

        if (modelObjects.Count > 0)
        {
          new ModelObjectSelector().Select(modelObjects);
          SelectAndZoomToObjects(modelObjects);
        }
      }


      /// <summary>
      /// Only Boolean objects whose Father is a Part add anything: each distinct father part is
      /// collected once. If there are none the view is not zoomed, which also keeps the inverted
      /// empty box from being used.
      /// </summary>
      private static void SelectAndZoomToObjects(System.Collections.ArrayList objects)
      {
        var boxes = new List<Part>();

        foreach (ModelObject modelObject in objects)
        {
          var boolMod = modelObject as Tekla.Structures.Model.Boolean;
          if (boolMod == null) continue;
          var father = boolMod.Father as Part;
          if (father == null) continue;

          var part = boolMod.Father as Part;
          if (boxes.Contains(part)) continue;
          boxes.Add(part);
        }

        if (boxes.Count == 0) return;
        ViewHandler.ZoomToBoundingBox(SolidBoundingBox(boxes));
      }

      /// <summary>
      /// Despite the names, the *Bigger variables hold the running minimum and the *Smaller
      /// variables the running maximum of the solids' corners. For parts spanning
      /// (0,0,0)-(100,50,10) and (-20,10,0)-(80,60,5), the box becomes (-20,0,0)-(100,60,10).
      /// </summary>
      private static AABB SolidBoundingBox(List<Part> solids)
      {
        var box = new AABB();
        var xBigger = double.MaxValue;
        var yBigger = double.MaxValue;
        var zBigger = double.MaxValue;
        // Seeded inverted (lower bounds at MaxValue, upper at MinValue) so the first part always
        // replaces them; with no parts the box stays inverted, so the caller skips the zoom then.
        var xSmaller = double.MinValue;
        var ySmaller = double.MinValue;
        var zSmaller = double.MinValue;

        foreach (var entry in solids)
        {
          var solid = entry.GetSolid();
          var maxPoint = solid.MaximumPoint;
          var minPoint = solid.MinimumPoint;

          if (Compare.LT(minPoint.X, xBigger)) xBigger = minPoint.X;
          if (Compare.LT(minPoint.Y, yBigger)) yBigger = minPoint.Y;
          if (Compare.LT(minPoint.Z, zBigger)) zBigger = minPoint.Z;

          if (Compare.GT(maxPoint.X, xSmaller)) xSmaller = maxPoint.X;
          if (Compare.GT(maxPoint.Y, ySmaller)) ySmaller = maxPoint.Y;
          if (Compare.GT(maxPoint.Z, zSmaller)) zSmaller = maxPoint.Z;
        }

        box.MinPoint = new Point(xBigger, yBigger, zBigger);
        box.MaxPoint = new Point(xSmaller, ySmaller, zSmaller);
        return box;
      }
    }
  }
}
