/*
 * A WinForms control that lets the user choose an operation and a named Tekla selection filter,
 * and then removes model objects from lists according to that choice. The choice is stored as
 * "operation;filterName" in a hidden text box, which SaveLoadProperty exposes. Three change
 * handlers keep that text and the two combo boxes in step, and m_loaded stops their updates from
 * echoing back and forth. On Load the filter combo is filled with .SOBJGRP file names found in the
 * firm, user and project folders and in the model's attributes folder. The static FromPlugin
 * methods filter by a stored string, while the instance FromApp methods and ObjectPassFilter read
 * the live combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures.Model.Operations;
using Tekla.Structures;
using System.IO;
using System.Linq;

namespace pelnovel
{
  public class Filter : UserControl
  {
    public Filter()
    {
      // InitializeComponent must run first, because every property set below writes straight into
      // the child controls. m_loaded is set before SaveLoadProperty so that setting the text fires
      // SaveLoadTextBoxTextChanged, which pushes "0;standard" into the combos.
      InitializeComponent();
      m_loaded = true;
      DefaultFilter = "standard";
      SaveLoadProperty = "0;" + DefaultFilter;
      OperationComboPosX = 137;
      OperationComboPosY = 6;
      FiltersComboPosX = 438;
      FiltersComboPosY = 6;
      OperationLabelPositionX = 3;
      FilterLabelPositionX = 370;
    }
    private const int CUTS = 0;
    private const int PARTS = 1;
    private const string SAVE_FILTER = ".SOBJGRP";
    /// <summary>
    /// Guard flag: true while the handlers may react to changes. Each handler clears it while it
    /// writes to another control, so the change events that those writes raise return early instead
    /// of looping.
    /// </summary>
    private bool m_loaded;
    private const int FILTERS_FORMAT_NUMBER = 2;
    /// <summary>
    /// Used with Control.Invoke so that the list filter can run again on the UI thread, which owns
    /// the combo boxes.
    /// </summary>
    private delegate void ModelObjectsFilterInvoker(List<ModelObject> modelObjects);
    /// <summary>
    /// Same purpose as the delegate above, but its call returns the pass/fail result through
    /// Invoke.
    /// </summary>
    private delegate bool ObjectPassFilterInvoker(ModelObject modelObject);
    private const int FILTERS_DEFAULT_INDEX = 0;

    private IContainer components;
    private Label operationLabel;
    private Label filterLabel;
    private ComboBox operationComboBox;
    private ComboBox filterComboBox;
    private TextBox saveLoadTextBox;

    /// <summary>
    /// The persisted state, formatted "operationIndex;filterName". Setting it raises TextChanged,
    /// which updates both combos through GetFilter.
    /// </summary>
    [Category("pelnovel")]
    [Description("Don´t change this")]
    [DefaultValue("0;standard")]
    public string SaveLoadProperty
    {
      get { return saveLoadTextBox.Text; }
      set { saveLoadTextBox.Text = value; }
    }

    string defaultFilter;
    [Description("Gets or sets default filter")]
    [DefaultValue("standard")]
    [Category("pelnovel")]
    public string DefaultFilter
    {
      get { return defaultFilter; }
      set { defaultFilter = value; }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets operation combo box position on X axis")]
    [DefaultValue(137)]
    public int OperationComboPosX
    {
      get
      {
        return operationComboBox.Location.X;
      }
      set
      {
        operationComboBox.Location = new System.Drawing.Point(value, operationComboBox.Location.Y);
      }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets operation combo box position on Y axis")]
    [DefaultValue(6)]
    public int OperationComboPosY
    {
      get
      {
        return operationComboBox.Location.Y;
      }
      // The label is kept 3 px below the combo's top so that its text lines up with the combo
      // text; for example, a combo at Y 6 puts the label at 9, which matches the designer layout.
      set
      {
        operationComboBox.Location = new System.Drawing.Point(operationComboBox.Location.X, value);
        operationLabel.Location = new System.Drawing.Point(operationLabel.Location.X, value + 3);
      }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets filter combo box position on X axis")]
    [DefaultValue(438)]
    public int FiltersComboPosX
    {
      get
      {
        return filterComboBox.Location.X;
      }
      set
      {
        filterComboBox.Location = new System.Drawing.Point(value, filterComboBox.Location.Y);
      }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets filter combo box position on Y axis")]
    [DefaultValue(6)]
    public int FiltersComboPosY
    {
      get
      {
        return filterComboBox.Location.Y;
      }
      // Moves the label with the combo, 3 px lower, the same way as the operation pair.
      set
      {
        filterComboBox.Location = new System.Drawing.Point(filterComboBox.Location.X, value);
        filterLabel.Location = new System.Drawing.Point(filterLabel.Location.X, value + 3);
      }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets operation label position on X axis")]
    [DefaultValue(3)]
    public int OperationLabelPositionX
    {
      get
      {
        return operationLabel.Location.X;
      }
      set
      {
        operationLabel.Location = new System.Drawing.Point(value, operationLabel.Location.Y);
      }
    }

    [Category("Filter controls locations")]
    [Description("Gets or sets filter label position on X axis")]
    [DefaultValue(370)]
    public int FilterLabelPositionX
    {
      get
      {
        return filterLabel.Location.X;
      }
      set
      {
        filterLabel.Location = new System.Drawing.Point(value, filterLabel.Location.Y);
      }
    }

    [Category("Filter combo boxes width")]
    [Description("Gets or sets operation combo box width")]
    [DefaultValue(175)]
    public int OperationComboWidth
    {
      get
      {
        return operationComboBox.Size.Width;
      }
      set
      {
        operationComboBox.Size = new System.Drawing.Size(value, operationComboBox.Size.Height);
      }
    }

    [Category("Filter combo boxes width")]
    [Description("Gets or sets filter combo box width")]
    [DefaultValue(175)]
    public int FiltersComboWidth
    {
      get
      {
        return filterComboBox.Size.Width;
      }
      set
      {
        filterComboBox.Size = new System.Drawing.Size(value, filterComboBox.Size.Height);
      }
    }

    /// <summary>
    /// Copies the items into a List&lt;ModelObject&gt;, filters that list, then clears the caller's
    /// list and refills it with the survivors in their original order, so the caller's list changes
    /// in place. The casts in the refill loop hold because only original elements remain. The other
    /// typed overloads follow the same pattern.
    /// </summary>
    public static void ModelObjectsByFilterFromPlugin(List<Part> parts, string filterData)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in parts)
        modelObjectList.Add(modelObject);
      List<Part> partList = parts;
      ModelObjectsByFilterFromPlugin(modelObjectList, filterData);
      partList.Clear();
      foreach (Part part in modelObjectList)
        parts.Add(part);
    }

    public static void ModelObjectsByFilterFromPlugin(List<Beam> beams, string filterData)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in beams)
        modelObjectList.Add(modelObject);
      List<Beam> beamList = beams;
      ModelObjectsByFilterFromPlugin(modelObjectList, filterData);
      beamList.Clear();
      foreach (Beam beam in modelObjectList)
        beams.Add(beam);
    }

    public static void ModelObjectsByFilterFromPlugin(List<ContourPlate> contourPlates, string filterData)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in contourPlates)
        modelObjectList.Add(modelObject);
      List<ContourPlate> contourPlateList = contourPlates;
      ModelObjectsByFilterFromPlugin(modelObjectList, filterData);
      contourPlateList.Clear();
      foreach (ContourPlate contourPlate in modelObjectList)
        contourPlates.Add(contourPlate);
    }

    public static void ModelObjectsByFilterFromPlugin(List<Assembly> assemblies, string filterData)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in assemblies)
        modelObjectList.Add(modelObject);
      List<Assembly> assemblyList = assemblies;
      ModelObjectsByFilterFromPlugin(modelObjectList, filterData);
      assemblyList.Clear();
      foreach (Assembly assembly in modelObjectList)
        assemblies.Add(assembly);
    }

    public static void ModelObjectsByFilterFromPlugin(List<BoltGroup> bolts, string filterData)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in bolts)
        modelObjectList.Add(modelObject);
      List<BoltGroup> boltGroupList = bolts;
      ModelObjectsByFilterFromPlugin(modelObjectList, filterData);
      boltGroupList.Clear();
      foreach (BoltGroup boltGroup in modelObjectList)
        bolts.Add(boltGroup);
    }

    /// <summary>
    /// filterData has the form "op;name". The list is left unchanged if there are not exactly two
    /// fields, if op is not an integer or is 0, or if name is empty; a filter name that contains
    /// ';' therefore disables filtering. With "1;steel", objects that match filter "steel" are
    /// removed; with "2;steel", only the matching objects stay. Any other nonzero op behaves like
    /// 2.
    /// </summary>
    public static void ModelObjectsByFilterFromPlugin(
      List<ModelObject> modelObjects,
      string filterData)
    {
      string[] strArray = filterData.Split(';');
      if (strArray.Length != 2)
        return;
      int result;
      if (int.TryParse(strArray[0], out result) && result != 0 && !string.IsNullOrEmpty(strArray[1]))
      {
        bool flag = false;
        if (result == 1)
          flag = true;
        // Iterating backwards lets RemoveAt run without shifting the indices that are still to be
        // visited.
        for (int index = modelObjects.Count - 1; index > -1; --index)
        {
          // Removes the object when its match result equals flag; the filter is evaluated up to
          // twice per object.
          if (Operation.ObjectMatchesToFilter(modelObjects[index], strArray[1]) && flag || !Operation.ObjectMatchesToFilter(modelObjects[index], strArray[1]) && !flag)
            modelObjects.RemoveAt(index);
        }
      }
    }

    public void ModelObjectsByFilterFromApp(List<Part> parts)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in parts)
        modelObjectList.Add(modelObject);
      List<Part> partList = parts;
      ModelObjectsByFilterFromApp(modelObjectList);
      partList.Clear();
      foreach (Part part in modelObjectList)
        parts.Add(part);
    }

    public void ModelObjectsByFilterFromApp(List<Beam> beams)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in beams)
        modelObjectList.Add(modelObject);
      List<Beam> beamList = beams;
      ModelObjectsByFilterFromApp(modelObjectList);
      beamList.Clear();
      foreach (Beam beam in modelObjectList)
        beams.Add(beam);
    }

    public void ModelObjectsByFilterFromApp(List<ContourPlate> contourPlates)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in contourPlates)
        modelObjectList.Add(modelObject);
      List<ContourPlate> contourPlateList = contourPlates;
      ModelObjectsByFilterFromApp(modelObjectList);
      contourPlateList.Clear();
      foreach (ContourPlate contourPlate in modelObjectList)
        contourPlates.Add(contourPlate);
    }

    public void ModelObjectsByFilterFromApp(List<Assembly> assemblies)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in assemblies)
        modelObjectList.Add(modelObject);
      List<Assembly> assemblyList = assemblies;
      ModelObjectsByFilterFromApp(modelObjectList);
      assemblyList.Clear();
      foreach (Assembly assembly in modelObjectList)
        assemblies.Add(assembly);
    }

    public void ModelObjectsByFilterFromApp(List<BoltGroup> bolts)
    {
      List<ModelObject> modelObjectList = new List<ModelObject>();
      foreach (ModelObject modelObject in bolts)
        modelObjectList.Add(modelObject);
      List<BoltGroup> boltGroupList = bolts;
      ModelObjectsByFilterFromApp(modelObjectList);
      boltGroupList.Clear();
      foreach (BoltGroup boltGroup in modelObjectList)
        bolts.Add(boltGroup);
    }

    /// <summary>
    /// Reads the live combo boxes, so a call from another thread is marshalled through Invoke,
    /// which blocks until the list has been filtered on the UI thread. An empty filter text or
    /// operation index 0 leaves the list unchanged; index 1 removes matching objects and any other
    /// index removes objects that do not match.
    /// </summary>
    public void ModelObjectsByFilterFromApp(List<ModelObject> modelObjects)
    {
      if (InvokeRequired)
      {
        Invoke(new ModelObjectsFilterInvoker(ModelObjectsByFilterFromApp), modelObjects);
      }
      else
      {
        if (string.IsNullOrEmpty(filterComboBox.Text))
          return;
        switch (operationComboBox.SelectedIndex)
        {
          case 0:
            return;
          default:
            bool flag = false;
            if (operationComboBox.SelectedIndex == 1)
              flag = true;
            for (int index = modelObjects.Count - 1; index > -1; --index)
            {
              if (Operation.ObjectMatchesToFilter(modelObjects[index], filterComboBox.Text) && flag || !Operation.ObjectMatchesToFilter(modelObjects[index], filterComboBox.Text) && !flag)
                modelObjects.RemoveAt(index);
            }
            break;
        }
      }
    }

    /// <summary>
    /// Applies the same rule as the list filter to one object and returns true when it would be
    /// kept, including when no filtering is selected. Invoke returns the bool boxed, so it is
    /// converted back through ToString and bool.Parse.
    /// </summary>
    public bool ObjectPassFilter(ModelObject modelObject)
    {
      if (InvokeRequired)
        return bool.Parse(Invoke(new ObjectPassFilterInvoker(ObjectPassFilter), modelObject).ToString());
      if (string.IsNullOrEmpty(filterComboBox.Text) || operationComboBox.SelectedIndex == 0)
        return true;
      bool flag = false;
      if (operationComboBox.SelectedIndex == 1)
        flag = true;
      if (Operation.ObjectMatchesToFilter(modelObject, filterComboBox.Text) && flag || !Operation.ObjectMatchesToFilter(modelObject, filterComboBox.Text) && !flag)
        return false;
      return true;
    }

    /// <summary>
    /// Reacts when SaveLoadProperty is set from outside. Clearing m_loaded stops the combo
    /// handlers, fired by GetFilter, from writing back into this text box.
    /// </summary>
    private void SaveLoadTextBoxTextChanged(object sender, EventArgs e)
    {
      if (!m_loaded)
        return;
      m_loaded = false;
      string[] strArray = saveLoadTextBox.Text.Split(';');
      GetFilter(strArray);
      m_loaded = true;
    }

    private void OperationComboBoxSelectedIndexChanged(object sender, EventArgs e)
    {
      // Runs before the guard, so the filter combo's enabled state follows the operation even
      // during programmatic changes.
      UpdateFilterCombo();
      if (!m_loaded)
        return;
      m_loaded = false;
      string[] strArray = saveLoadTextBox.Text.Split(';');
      // A malformed saved string is replaced by "index;", which drops any filter name it held.
      if (strArray.Length != 2)
        saveLoadTextBox.Text = operationComboBox.SelectedIndex.ToString() + ";";
      else
      {
        strArray[0] = operationComboBox.SelectedIndex.ToString();
        CreateFilter(strArray);
      }
      m_loaded = true;
    }

    private void FilterComboBoxSelectedIndexChanged(object sender, EventArgs e)
    {
      if (!m_loaded)
        return;
      m_loaded = false;
      string[] strArray = saveLoadTextBox.Text.Split(';');
      // When the saved string is malformed it is rebuilt with operation 0, whatever the operation
      // combo currently shows.
      if (strArray.Length != 2)
        saveLoadTextBox.Text = 0.ToString() + ";" + filterComboBox.Text;
      else
      {
        strArray[1] = filterComboBox.Text;
        CreateFilter(strArray);
      }
      m_loaded = true;
    }

    /// <summary>
    /// Joins the fields with ';', for example ["1","steel"] becomes "1;steel". The resulting
    /// TextChanged returns early because the caller has cleared m_loaded.
    /// </summary>
    private void CreateFilter(string[] texts)
    {
      string empty = string.Empty;
      bool flag = true;
      foreach (string text in texts)
      {
        if (!flag)
          empty = empty + ";" + text;
        else
          empty = text;
        flag = false;
      }
      saveLoadTextBox.Text = empty;
    }

    /// <summary>
    /// With two fields, the first must parse as an integer and be a valid operation index (0 to 2),
    /// or int.Parse or the SelectedIndex setter throws. Any other field count resets to no
    /// operation and an empty filter.
    /// </summary>
    private void GetFilter(string[] texts)
    {
      if (texts.Length == 2)
      {
        operationComboBox.SelectedIndex = int.Parse(texts[0]);
        filterComboBox.Text = texts[1];
      }
      else
      {
        operationComboBox.SelectedIndex = 0;
        filterComboBox.Text = string.Empty;
      }
    }

    private void FilterLoad(object sender, EventArgs e)
    {
      UpdateFilterCombo();
      CheckFilterValues();
    }

    /// <summary>
    /// Widens only the drop-down list, not the box, so the longest name fits. For example, a 220 px
    /// longest entry in a 175 px box gives a 235 px list; otherwise the list matches the box width.
    /// </summary>
    private void UpdateFilterControlllers()
    {
      if (filterComboBox.Size.Width < GetMostWidthString(filterComboBox))
        filterComboBox.DropDownWidth = GetMostWidthString(filterComboBox) + 15;
      else
        filterComboBox.DropDownWidth = filterComboBox.Size.Width;
    }

    /// <summary>
    /// Returns the pixel width of the widest item, measured in the combo's font, or 0 when the
    /// combo has no items.
    /// </summary>
    private int GetMostWidthString(ComboBox comboBox)
    {
      int num1 = 0;
      foreach (object obj in comboBox.Items)
      {
        int num2 = TextRenderer.MeasureText(obj.ToString(), comboBox.Font).Width;
        if (num2 > num1)
          num1 = num2;
      }
      return num1;
    }

    /// <summary>
    /// Rebuilds the filter list only when a Tekla model connection is available; otherwise the
    /// items stay as they are. The default filter is put first and removed from the discovered
    /// names so it does not appear twice. Each advanced option may hold several folders separated
    /// by ';'.
    /// </summary>
    private void CheckFilterValues()
    {
      Model model = new Model();
      List<string> paths = new List<string>();
      if (model.GetConnectionStatus())
      {
        string modelPath = model.GetInfo().ModelPath;
        string advancedOption1 = string.Empty;
        string advancedOption2 = string.Empty;
        string advancedOption3 = string.Empty;
        TeklaStructuresSettings.GetAdvancedOption("XS_FIRM", ref advancedOption1);
        TeklaStructuresSettings.GetAdvancedOption("XS_USER", ref advancedOption2);
        TeklaStructuresSettings.GetAdvancedOption("XS_PROJECT", ref advancedOption3);
        paths.AddRange(advancedOption1.Split(';'));
        paths.AddRange(advancedOption2.Split(';'));
        paths.AddRange(advancedOption3.Split(';'));
        filterComboBox.Items.Clear();
        filterComboBox.Items.Add(DefaultFilter);
        List<string> possiblePath = GetPossiblePath(paths, model);
        possiblePath.Remove(DefaultFilter);
        filterComboBox.Items.AddRange(possiblePath.ToArray());
        filterComboBox.Text = DefaultFilter;
      }
      UpdateFilterControlllers();
    }

    /// <summary>
    /// Sorts and de-duplicates the folder list in place, which changes the caller's list. It then
    /// collects the names, without extension, of files whose extension is .SOBJGRP in any letter
    /// case, from each folder and from the model's attributes folder. The returned names are sorted
    /// and distinct.
    /// </summary>
    private List<string> GetPossiblePath(List<string> paths, Model model)
    {
      string modelPath = model.GetInfo().ModelPath;
      List<string> stringList = new List<string>();
      paths.Sort();
      List<string> distinctPaths = paths.Distinct().ToList();
      paths.Clear();
      paths.AddRange(distinctPaths);
      foreach (string path in paths)
      {
        try
        {
          foreach (string file in Directory.GetFiles(path))
          {
            if (Path.GetExtension(file).ToUpper() == ".SOBJGRP")
              stringList.Add(Path.GetFileNameWithoutExtension(file));
          }
        }
        catch (Exception ex)
        {
          // Errors from a missing, empty or unreadable folder path are ignored, so the scan
          // continues with the next folder.
          ex.ToString();
        }
      }
      try
      {
        foreach (string file in Directory.GetFiles(modelPath + "\\attributes"))
        {
          if (Path.GetExtension(file).ToUpper() == ".SOBJGRP")
            stringList.Add(Path.GetFileNameWithoutExtension(file));
        }
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
      stringList.Sort();
      return stringList.Distinct().ToList();
    }

    private void UpdateFilterCombo()
    {
      // Operation index 0 means no filtering, so choosing a filter is disabled.
      if (operationComboBox.SelectedIndex == 0)
      {
        filterComboBox.Enabled = false;
      }
      else
      {
        filterComboBox.Enabled = true;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Control names and texts come from StringResourceTable. The operation combo gets three
    /// entries, and their order sets the indices 0, 1 and 2 that the filter methods test. The
    /// saved-state text box is created hidden.
    /// </summary>
    private void InitializeComponent()
    {
      operationLabel = new Label();
      filterLabel = new Label();
      operationComboBox = new ComboBox();
      filterComboBox = new ComboBox();
      saveLoadTextBox = new TextBox();
      SuspendLayout();
      operationLabel.AutoSize = true;
      operationLabel.Location = new System.Drawing.Point(3, 9);
      operationLabel.Name = StringResourceTable.GetResourceString(76395);
      operationLabel.Size = new System.Drawing.Size(101, 13);
      operationLabel.TabIndex = 34;
      operationLabel.Text = StringResourceTable.GetResourceString(76411);
      filterLabel.AutoSize = true;
      filterLabel.Location = new System.Drawing.Point(370, 9);
      filterLabel.Name = StringResourceTable.GetResourceString(76365);
      filterLabel.Size = new System.Drawing.Size(51, 13);
      filterLabel.TabIndex = 33;
      filterLabel.Text = StringResourceTable.GetResourceString(76377);
      operationComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      operationComboBox.FormattingEnabled = true;
      operationComboBox.Items.AddRange(new object[]
      {
        StringResourceTable.GetResourceString(76325),
        StringResourceTable.GetResourceString(76349),
        StringResourceTable.GetResourceString(76313)
      });
      operationComboBox.Location = new System.Drawing.Point(137, 6);
      operationComboBox.Name = StringResourceTable.GetResourceString(76790);
      operationComboBox.Size = new System.Drawing.Size(175, 21);
      operationComboBox.TabIndex = 32;
      operationComboBox.SelectedIndexChanged += new EventHandler(OperationComboBoxSelectedIndexChanged);
      filterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
      filterComboBox.FormattingEnabled = true;
      filterComboBox.Location = new System.Drawing.Point(438, 6);
      filterComboBox.Name = StringResourceTable.GetResourceString(76741);
      filterComboBox.Size = new System.Drawing.Size(175, 21);
      filterComboBox.TabIndex = 31;
      filterComboBox.SelectedIndexChanged += new EventHandler(FilterComboBoxSelectedIndexChanged);
      saveLoadTextBox.Location = new System.Drawing.Point(319, 27);
      saveLoadTextBox.Name = StringResourceTable.GetResourceString(76757);
      saveLoadTextBox.Size = new System.Drawing.Size(51, 20);
      saveLoadTextBox.TabIndex = 35;
      saveLoadTextBox.Visible = false;
      saveLoadTextBox.TextChanged += new EventHandler(SaveLoadTextBoxTextChanged);
      AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
      AutoScaleMode = AutoScaleMode.Font;
      Controls.Add(saveLoadTextBox);
      Controls.Add(operationLabel);
      Controls.Add(filterLabel);
      Controls.Add(operationComboBox);
      Controls.Add(filterComboBox);
      Name = StringResourceTable.GetResourceString(76705);
      Size = new System.Drawing.Size(620, 32);
      Load += new EventHandler(FilterLoad);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
