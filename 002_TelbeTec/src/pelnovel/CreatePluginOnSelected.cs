/*
 * Inserts one plug-in per selected object when the control's button is clicked, and needs a Tekla
 * FormBase as parent form. On load it localizes itself and fills a combo box with selection filter
 * names, taken from .SOBJGRP files in the model folder and in directories named by Tekla advanced
 * options. While the filter is shown, the chosen name limits which selected model objects get a
 * plug-in. A run saves the parent form's current values as a temporary attribute set, and every
 * created model component or drawing plug-in loads that set. It then commits the model and deletes
 * the temporary file. Events fire around the run and around each insertion, and layout properties
 * rearrange and resize the control.
 */
namespace pelnovel {
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using ModelObjectSelector = Tekla.Structures.Model.UI.ModelObjectSelector;
using Tekla.Structures.Dialog;

public partial class CreatePluginOnSelected : UserControl {
	/// <summary>
	/// Chooses which selected objects get a plug-in. DrawingParts switches the run to drawing
	/// objects, and ModelObjets takes every non-null selected model object. PartComponentAssebly
	/// reduces parts to their assemblies and keeps components as they are.
	/// </summary>
	public enum ModelObjectTypes {
		Beams,
		ContourPlates,
		Assemblies,
		Parts,
		ModelObjets,
		DrawingParts,
		PartComponentAssebly
	}

	/// <summary>
	/// Filter files are found by this extension, compared after upper-casing, so ".sobjgrp" also
	/// matches.
	/// </summary>
	private const string SettingsFileExtension = ".SOBJGRP";
	private const string DefaultFilterName = "standard";
	/// <summary>
	/// Name of the attribute set written by the parent form and read back by every inserted plug-in
	/// during one run.
	/// </summary>
	private const string TemporaryAttributesName = "CS_temp";
	private PrivoRix localization;
	private string filterName;
	private Tekla.Structures.Model.Model model;
	private string modelPath;
	/// <summary>
	/// Directories from the advanced options, read on load and reused when the combo box is
	/// clicked; GetFilterNames sorts and de-duplicates this list in place.
	/// </summary>
	private List<string> searchDirectories;
	private bool progressBarOnSeparateLine;
	private bool showFilter;
	private bool showProgress;
	private string pluginName;
	private CreatePluginOnSelected.ModelObjectTypes usedOn;
	private IContainer components;
	private Button runCreationButton;
	private Label pluginLabel;
	private ProgressBar progressBar;
	private TableLayoutPanel mainTableLayoutPanel;
	private Panel progressPanel;
	private ComboBox filterComboBox;
	private Label filterLabel;
	private TableLayoutPanel outerTableLayoutPanel;
	private Panel filterPanel;
	private Panel filterLabelPanel;

	[DefaultValue("standard")]
	[Description("Used on selected types")]
	[Category("pelnovel")]
	public string FilterName {
		get {
			return this.filterName;
		}
		// Null or empty falls back to "standard". SelectFilter may still replace the stored name
		// with "standard" when the combo box lacks it. If "standard" is missing too, the assigned
		// value stays even though nothing is selected.
		set {
			if (value != null && value != string.Empty) {
				this.filterName = value;
			} else {
				this.filterName = "standard";
			}
			this.SelectFilter(this.filterName);
		}
	}

	[Category("pelnovel")]
	[DefaultValue(false)]
	[Description("ProgressBar on separate line")]
	public bool ProgressBarOnSeparateLine {
		get {
			return this.progressBarOnSeparateLine;
		}
		set {
			this.progressBarOnSeparateLine = value;
			this.UpdateLayout();
		}
	}

	[DefaultValue(true)]
	[Category("pelnovel")]
	[Description("Show Filter")]
	public bool ShowFilter {
		get {
			return this.showFilter;
		}
		set {
			this.showFilter = value;
			this.UpdateLayout();
		}
	}

	[Description("Show progress")]
	[Category("pelnovel")]
	[DefaultValue(true)]
	public bool ShowProgress {
		get {
			return this.showProgress;
		}
		set {
			this.showProgress = value;
			this.UpdateLayout();
		}
	}

	[Category("pelnovel")]
	[Description("Plugin name")]
	public string PluginName {
		get {
			return this.pluginName;
		}
		set {
			this.pluginName = value;
		}
	}

	[DefaultValue(CreatePluginOnSelected.ModelObjectTypes.ModelObjets)]
	[Description("Used on selected types")]
	[Category("pelnovel")]
	public CreatePluginOnSelected.ModelObjectTypes UsedOn {
		get {
			return this.usedOn;
		}
		set {
			this.usedOn = value;
		}
	}

	[Category("pelnovel")]
	[Description("All creation done")]
	public event EventHandler AllCreationDone;

	[Category("pelnovel")]
	[Description("All creation started")]
	public event EventHandler AllCreationStarted;

	[Description("Before plugin will be created")]
	[Category("pelnovel")]
	public event EventHandler BeforePluginCreate;

	[Description("One instance of plugin was created")]
	[Category("pelnovel")]
	public event EventHandler PluginCreated;

	/// <summary>
	/// Sets the backing fields directly rather than through the properties, then lays out once with
	/// all of them in place.
	/// </summary>
	public CreatePluginOnSelected() {
		this.InitializeComponent();
		this.UsedOn = CreatePluginOnSelected.ModelObjectTypes.ModelObjets;
		this.localization = new PrivoRix(string.Empty);
		this.filterName = "standard";
		this.searchDirectories = new List<string>();
		this.showFilter = true;
		this.showProgress = true;
		this.progressBarOnSeparateLine = false;
		this.UpdateLayout();
	}

	/// <summary>
	/// Heights are fixed, and the second block builds on the first. With the filter shown the limit
	/// is 90, or 60 once the progress panel is moved beside the button. With the filter hidden it
	/// is 60, or 30. Only ShowProgress together with ProgressBarOnSeparateLine keeps the progress
	/// panel on its own row.
	/// </summary>
	private void UpdateLayout() {
		this.filterComboBox.Visible = this.showFilter;
		this.filterLabel.Visible = this.showFilter;
		if (!this.showFilter) {
			// Collapses the filter row so the button row takes the whole inner table.
			this.mainTableLayoutPanel.RowStyles[0].Height = 0f;
			this.mainTableLayoutPanel.RowStyles[1].Height = 100f;
			this.MinimumSize = new Size(this.MinimumSize.Width, 60);
			this.MaximumSize = new Size(this.MaximumSize.Width, 60);
			this.mainTableLayoutPanel.Height = 30;
		} else {
			this.mainTableLayoutPanel.RowStyles[0].Height = 50f;
			this.mainTableLayoutPanel.RowStyles[1].Height = 50f;
			this.MinimumSize = new Size(this.MinimumSize.Width, 90);
			this.MaximumSize = new Size(this.MaximumSize.Width, 90);
			this.mainTableLayoutPanel.Height = 60;
		}
		if (this.showProgress && this.progressBarOnSeparateLine) {
			this.mainTableLayoutPanel.Controls.Remove(this.progressPanel);
			this.outerTableLayoutPanel.Controls.Add(this.progressPanel, 0, 1);
			this.MinimumSize = new Size(this.MinimumSize.Width, this.MaximumSize.Height);
			this.MaximumSize = new Size(this.MaximumSize.Width, this.MaximumSize.Height);
			return;
		}
		// Puts the progress panel in the cell beside the button, so one 30-pixel row less is
		// needed.
		this.outerTableLayoutPanel.Controls.Remove(this.progressPanel);
		this.mainTableLayoutPanel.Controls.Add(this.progressPanel, 1, 1);
		this.MinimumSize = new Size(this.MinimumSize.Width, this.MaximumSize.Height - 30);
		this.MaximumSize = new Size(this.MaximumSize.Width, this.MaximumSize.Height - 30);
	}

	/// <summary>
	/// Runs once the control is shown, when the model connection can be read, and loads the
	/// directory list before the first filter scan.
	/// </summary>
	private void OnControlLoad(object sender, EventArgs e) {
		this.localization.Localize(this);
		this.RefreshFilters(true);
	}

	/// <summary>
	/// Without a FormBase parent there are no dialog values to save, so nothing is created.
	/// </summary>
	private void OnRunCreationClick(object sender, EventArgs e) {
		Form parentForm = this.ParentForm;
		if (parentForm == null) {
			return;
		}
		FormBase formBase = this.ParentForm as FormBase;
		if (formBase == null) {
			return;
		}
		this.model = new Tekla.Structures.Model.Model();
		this.pluginLabel.Visible = false;
		// Writes the dialog's current values to the temporary set. Each insertion below loads this
		// same set, so all instances get identical attributes.
		formBase.SaveValues("CS_temp");
		int num = 0;
		ArrayList arrayList = new ArrayList();
		if (this.AllCreationStarted != null) {
			this.AllCreationStarted(this, new EventArgs());
		}
		if (this.UsedOn == CreatePluginOnSelected.ModelObjectTypes.DrawingParts) {
			List<Tekla.Structures.Drawing.ModelObject> list = this.GetSelectedDrawingObjects();
			this.progressBar.Maximum = list.Count;
			this.progressBar.Visible = this.showProgress;
			int num2 = 0;
			foreach (Tekla.Structures.Drawing.ModelObject modelObject in list) {
				// The bar advances before the null check, so skipped entries still move it; the
				// counter num grows only for inserted plug-ins.
				num2 = (this.progressBar.Value = num2 + 1);
				this.progressBar.Update();
				if (modelObject != null) {
					if (this.BeforePluginCreate != null) {
						// The sender is the drawing object about to get the plug-in, and handlers
						// run before the plug-in is built.
						this.BeforePluginCreate(modelObject, new EventArgs());
					}
					Tekla.Structures.Drawing.PluginPickerInput pluginPickerInput = new Tekla.Structures.Drawing.PluginPickerInput();
					pluginPickerInput.Add(new Tekla.Structures.Drawing.PickerInputObject(modelObject));
					// The plug-in is placed in the view that holds the picked object, with that
					// object as its only picker input.
					Tekla.Structures.Drawing.Plugin plugin = new Tekla.Structures.Drawing.Plugin(modelObject.GetView(), this.PluginName);
					plugin.SetPickerInput(pluginPickerInput);
					plugin.LoadStandardValues("CS_temp");
					plugin.Insert();
					num++;
					arrayList.Add(plugin);
					if (this.PluginCreated != null) {
						this.PluginCreated(plugin, new EventArgs());
					}
				}
			}
		} else {
			List<Tekla.Structures.Model.ModelObject> list2 = this.GetSelectedModelObjects();
			this.progressBar.Maximum = list2.Count;
			this.progressBar.Visible = this.showProgress;
			int num3 = 0;
			foreach (Tekla.Structures.Model.ModelObject modelObject2 in list2) {
				num3 = (this.progressBar.Value = num3 + 1);
				this.progressBar.Update();
				if (modelObject2 != null) {
					if (this.BeforePluginCreate != null) {
						this.BeforePluginCreate(modelObject2, new EventArgs());
					}
					// CreateInput builds the component input for this object; it also receives the
					// count of plug-ins inserted so far.
					ComponentInput componentInput = this.CreateInput(modelObject2, num);
					Tekla.Structures.Model.Component component = new Tekla.Structures.Model.Component(componentInput);
					component.Name = this.PluginName;
					component.Number = -100000;
					Tekla.Structures.Model.Component component2 = component;
					// Attributes are loaded after Name is set and before Insert, so the inserted
					// component carries the saved dialog values.
					component2.LoadAttributesFromFile("CS_temp");
					component2.Insert();
					num++;
					arrayList.Add(component2);
					if (this.PluginCreated != null) {
						this.PluginCreated(component2, new EventArgs());
					}
				}
			}
		}
		this.progressBar.Visible = false;
		// With 3 insertions the label reads "Plug-ins created: 3", after localization of the
		// template text.
		string text = this.localization.GetText("Plug-ins created: [NUMBER]");
		this.pluginLabel.Text = text.Replace("[NUMBER]", num.ToString());
		this.pluginLabel.Visible = this.showProgress;
		// Committed once after the loop rather than per insertion.
		this.model.CommitChanges();
		// Removes the temporary attribute file, whose name pattern is built from the parent form's
		// type name. AllCreationDone then receives the list of every inserted component or plug-in
		// as its sender.
		this.DeleteTemporaryFiles(ResourceStringLoader.LookUpString(22667) + this.ParentForm.GetType().Name + ResourceStringLoader.LookUpString(20939), "CS_temp");
		if (this.AllCreationDone != null) {
			this.AllCreationDone(arrayList, new EventArgs());
		}
	}

	private void OnFilterSelectionClick(object sender, EventArgs e) {
		// Rescans on every click, using the directories already gathered, and keeps the current
		// choice if it still exists.
		this.RefreshFilters(false);
	}

	private void OnFilterSelectionChanged(object sender, EventArgs e) {
		// Goes through the property so that an empty value falls back and the combo box selection
		// stays in step.
		this.FilterName = this.filterComboBox.SelectedItem.ToString();
	}

	/// <summary>
	/// Gives the model's plug-in objects folder first, then the advanced option directories,
	/// without adding a directory twice. An unreadable model path adds an empty entry.
	/// </summary>
	private List<string> GetObjectDirectories() {
		List<string> list = new List<string>();
		list.Add(this.GetModelObjectsPath());
		this.AddAdvancedOptionDirectories(list, "XS_MACRO_DIRECTORY");
		this.AddAdvancedOptionDirectories(list, "XS_SYSTEM_DIRECTORY");
		this.AddAdvancedOptionDirectories(list, "XSDATADIR");
		return list;
	}

	/// <summary>
	/// After sorting, each entry is compared with the next and removed if equal, then the same
	/// index is checked again. For ["a","a","b"] this gives ["a","b"]. The last entry wraps round
	/// to index 0, which only matches when all entries are equal.
	/// </summary>
	private List<string> GetFilterNames(List<string> directories) {
		List<string> list = new List<string>();
		directories.Sort();
		for (int i = 0; i < directories.Count; i++) {
			int num = i + 1;
			if (num == directories.Count) {
				num = 0;
			}
			if (directories[i] == directories[num] && i != num) {
				directories.RemoveAt(i);
				i--;
			}
		}
		foreach (string path in directories) {
			try {
				// Any directory that is empty, missing or unreadable throws and is skipped by the
				// empty catch.
				string[] files = Directory.GetFiles(path);
				for (int j = 0; j < files.Length; j++) {
					string value = Path.GetExtension(files[j]);
					if (value.ToUpper() == ".SOBJGRP") {
						list.Add(Path.GetFileNameWithoutExtension(files[j]));
					}
				}
			} catch {
			}
		}
		try {
			// Also scans a subfolder of the model folder. The names from all directories are then
			// sorted and de-duplicated the same way as the directories.
			string[] files2 = Directory.GetFiles(this.modelPath + ResourceStringLoader.LookUpString(18296));
			for (int k = 0; k < files2.Length; k++) {
				string value2 = Path.GetExtension(files2[k]);
				if (value2.ToUpper() == ".SOBJGRP") {
					list.Add(Path.GetFileNameWithoutExtension(files2[k]));
				}
			}
		} catch {
		}
		list.Sort();
		for (int l = 0; l < list.Count; l++) {
			int num2 = l + 1;
			if (num2 == list.Count) {
				num2 = 0;
			}
			if (list[l] == list[num2] && l != num2) {
				list.RemoveAt(l);
				l--;
			}
		}
		return list;
	}

	/// <summary>
	/// Walks backwards so that RemoveAt does not shift entries still to be checked; objects not
	/// matching the current filter name are dropped.
	/// </summary>
	private void ApplyFilter(List<Tekla.Structures.Model.ModelObject> objects) {
		for (int i = objects.Count - 1; i > -1; i--) {
			bool flag = Tekla.Structures.Model.Operations.Operation.ObjectMatchesToFilter(objects[i], this.filterName);
			if (!flag) {
				objects.RemoveAt(i);
			}
		}
	}

	private void ApplyFilterToDrawingObjects(List<Tekla.Structures.Drawing.ModelObject> objects) {
		for (int i = objects.Count - 1; i > -1; i--) {
			// Drawing objects are checked through their model counterpart, so this.model must
			// already be connected, as it is during a run.
			Tekla.Structures.Model.ModelObject modelObject = this.model.SelectModelObject(objects[i].ModelIdentifier);
			bool flag = Tekla.Structures.Model.Operations.Operation.ObjectMatchesToFilter(modelObject, this.filterName);
			if (!flag) {
				objects.RemoveAt(i);
			}
		}
	}

	private string GetModelObjectsPath() {
		string modelPath;
		try {
			modelPath = this.model.GetInfo().ModelPath;
			// Falls back to an empty path when model info cannot be read.
			modelPath += "\\Applications\\TeklaNetPlugins\\Objects";
		} catch (Exception) {
			modelPath = string.Empty;
		}
		return modelPath;
	}

	private List<Tekla.Structures.Model.ModelObject> GetSelectedModelObjects() {
		List<Tekla.Structures.Model.ModelObject> list = new List<Tekla.Structures.Model.ModelObject>();
		ModelObjectSelector modelObjectSelector = new ModelObjectSelector();
		ModelObjectEnumerator selectedObjects = modelObjectSelector.GetSelectedObjects();
		selectedObjects.SelectInstances = false;
		Dictionary<string, Tekla.Structures.Model.ModelObject> dictionary = new Dictionary<string, Tekla.Structures.Model.ModelObject>();
		while (selectedObjects.MoveNext()) {
			switch (this.UsedOn) {
			case CreatePluginOnSelected.ModelObjectTypes.Beams:
				if (selectedObjects.Current is Beam) {
					list.Add(selectedObjects.Current);
				}
				break;
			case CreatePluginOnSelected.ModelObjectTypes.ContourPlates:
				if (selectedObjects.Current is ContourPlate) {
					list.Add(selectedObjects.Current);
				}
				break;
			case CreatePluginOnSelected.ModelObjectTypes.Assemblies:
				if (selectedObjects.Current is Tekla.Structures.Model.Assembly) {
					list.Add(selectedObjects.Current);
				}
				break;
			case CreatePluginOnSelected.ModelObjectTypes.Parts:
				if (selectedObjects.Current is Part) {
					list.Add(selectedObjects.Current);
				}
				break;
			case CreatePluginOnSelected.ModelObjectTypes.ModelObjets:
				if (selectedObjects.Current != null) {
					list.Add(selectedObjects.Current);
				}
				break;
			// A selected part counts as its assembly, and a selected assembly counts as itself.
			// These are collected by GUID, so selecting several parts of one assembly gives one
			// entry, while components go straight into the list.
			case CreatePluginOnSelected.ModelObjectTypes.PartComponentAssebly:
				if (selectedObjects.Current is Part || selectedObjects.Current is Tekla.Structures.Model.Component || selectedObjects.Current is Tekla.Structures.Model.Assembly) {
					Tekla.Structures.Model.Assembly assembly = null;
					if (selectedObjects.Current is Part) {
						assembly = (selectedObjects.Current as Part).GetAssembly();
						assembly.Select();
					} else if (selectedObjects.Current is Tekla.Structures.Model.Component) {
						list.Add(selectedObjects.Current);
					} else {
						assembly = (selectedObjects.Current as Tekla.Structures.Model.Assembly);
						assembly.Select();
					}
					if (assembly != null && !dictionary.ContainsKey(assembly.Identifier.GUID.ToString())) {
						dictionary.Add(assembly.Identifier.GUID.ToString(), assembly);
					}
				}
				break;
			}
		}
		// Assemblies whose top assembly is reached through a selected component's children are
		// dropped, so such an assembly does not get a second plug-in. The remaining assemblies are
		// appended after the components.
		if (dictionary.Count > 0) {
			if (list.Count > 0) {
				foreach (Tekla.Structures.Model.ModelObject modelObject in list) {
					ModelObjectEnumerator children = modelObject.GetChildren();
					while (children.MoveNext()) {
						Tekla.Structures.Model.Assembly assembly2 = null;
						if (children.Current is Tekla.Structures.Model.Assembly) {
							assembly2 = GetTopAssembly(children.Current as Tekla.Structures.Model.Assembly);
							assembly2.Select();
						} else if (children.Current is Part) {
							assembly2 = GetTopAssembly((children.Current as Part).GetAssembly());
							assembly2.Select();
						}
						if (assembly2 != null && dictionary.ContainsKey(assembly2.Identifier.GUID.ToString())) {
							dictionary.Remove(assembly2.Identifier.GUID.ToString());
						}
					}
				}
			}
			list.AddRange(dictionary.Values);
		}
		// The selection filter is applied only while the filter combo box is shown.
		if (this.showFilter) {
			this.ApplyFilter(list);
		}
		return list;
	}

	/// <summary>
	/// Climbs parent assemblies until one has no parent. For a sub-assembly inside a main assembly
	/// it returns the main assembly, and a top-level assembly returns itself.
	/// </summary>
	private static Tekla.Structures.Model.Assembly GetTopAssembly(Tekla.Structures.Model.Assembly start) {
		Tekla.Structures.Model.Assembly assembly = start.GetAssembly();
		if (assembly == null) {
			return start;
		}
		return GetTopAssembly(assembly);
	}

	private void AddAdvancedOptionDirectories(List<string> directories, string optionName) {
		string advancedOption = string.Empty;
		bool found = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(optionName, ref advancedOption);
		if (found && advancedOption != string.Empty) {
			advancedOption = advancedOption.Replace("\\\\\\\\files01\\tekla installations", "\\\\files01.example\\tekla\\installations");
			// Several directories can be given in one option, separated by semicolons; empty
			// pieces are dropped.
			string[] array = advancedOption.Split(new char[]
			{
				';'
			}, StringSplitOptions.RemoveEmptyEntries);
			string[] array2 = array;
			for (int i = 0; i < array2.Length; i++) {
				string item = array2[i];
				if (!directories.Contains(item)) {
					directories.Add(item);
				}
			}
		}
	}

	/// <summary>
	/// Does nothing while no model is open. With reloadDirectories it re-reads the three options
	/// and selects "standard"; otherwise it keeps the current choice across the rebuild.
	/// </summary>
	private void RefreshFilters(bool reloadDirectories) {
		this.model = new Tekla.Structures.Model.Model();
		if (this.model.GetConnectionStatus()) {
			this.modelPath = this.model.GetInfo().ModelPath;
			if (reloadDirectories) {
				string text = string.Empty;
				string text2 = string.Empty;
				string text3 = string.Empty;
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_MACRO_DIRECTORY", ref text);
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_SYSTEM_DIRECTORY", ref text2);
				Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XSDATADIR", ref text3);
				this.searchDirectories.Clear();
				// This split keeps empty pieces, such as after a trailing semicolon;
				// GetFilterNames skips them because scanning them fails.
				this.searchDirectories.AddRange(text.Split(new char[]
				{
					';'
				}));
				this.searchDirectories.AddRange(text2.Split(new char[]
				{
					';'
				}));
				this.searchDirectories.AddRange(text3.Split(new char[]
				{
					';'
				}));
				this.filterComboBox.Items.Clear();
				this.filterComboBox.Items.AddRange(this.GetFilterNames(this.searchDirectories).ToArray());
				this.SelectFilter("standard");
				return;
			}
			// Saved before Items.Clear, which drops the selection, so the same name can be
			// reselected afterwards.
			if (this.filterComboBox.SelectedItem != null) {
				this.FilterName = this.filterComboBox.SelectedItem.ToString();
			}
			this.filterComboBox.Items.Clear();
			this.filterComboBox.Items.AddRange(this.GetFilterNames(this.searchDirectories).ToArray());
			this.SelectFilter(this.FilterName);
		}
	}

	/// <summary>
	/// Looks for files matching the pattern, prefixed by a resource string, in each object
	/// directory. The first file whose name contains nameContains is deleted, and the whole search
	/// then stops. Errors in any directory are ignored.
	/// </summary>
	private void DeleteTemporaryFiles(string fileNamePattern, string nameContains) {
		foreach (string path in this.GetObjectDirectories()) {
			try {
				DirectoryInfo directoryInfo = new DirectoryInfo(path);
				if (directoryInfo.Exists) {
					FileInfo[] files = directoryInfo.GetFiles(ResourceStringLoader.LookUpString(20995) + fileNamePattern);
					for (int i = 0; i < files.Length; i++) {
						FileInfo fileInfo = files[i];
						if (fileInfo.Name.Contains(nameContains)) {
							fileInfo.Delete();
							return;
						}
					}
				}
			} catch (Exception) {
			}
		}
	}

	/// <summary>
	/// Setting SelectedItem can raise SelectedIndexChanged, which calls the FilterName setter again
	/// with the same name. Names not in the list fall back to "standard", and if that is missing
	/// too nothing changes.
	/// </summary>
	private void SelectFilter(string name) {
		try {
			if (!this.filterComboBox.Items.Contains(name)) {
				throw new ArgumentException(name);
			}
			this.filterComboBox.SelectedItem = name;
			this.filterName = name;
		} catch {
			try {
				if (!this.filterComboBox.Items.Contains("standard")) {
					throw new ArgumentException("standard");
				}
				this.filterComboBox.SelectedItem = "standard";
				this.filterName = "standard";
			} catch {
			}
		}
	}

	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds an outer one-column table whose first row holds a 2x2 table. In it the filter label
	/// sits top left, the combo box top right and the button bottom left. The progress panel starts
	/// on the outer table's second row, and the Load, Click and SelectedIndexChanged handlers are
	/// wired here.
	/// </summary>
	private void InitializeComponent() {
		this.runCreationButton = new Button();
		this.pluginLabel = new Label();
		this.progressBar = new ProgressBar();
		this.mainTableLayoutPanel = new TableLayoutPanel();
		this.filterPanel = new Panel();
		this.filterComboBox = new ComboBox();
		this.filterLabelPanel = new Panel();
		this.filterLabel = new Label();
		this.progressPanel = new Panel();
		this.outerTableLayoutPanel = new TableLayoutPanel();
		this.mainTableLayoutPanel.SuspendLayout();
		this.filterPanel.SuspendLayout();
		this.filterLabelPanel.SuspendLayout();
		this.progressPanel.SuspendLayout();
		this.outerTableLayoutPanel.SuspendLayout();
		base.SuspendLayout();
		this.runCreationButton.Location = new Point(3, 33);
		this.runCreationButton.Name = "RunCreation";
		this.runCreationButton.Size = new Size(174, 23);
		this.runCreationButton.TabIndex = 2;
		this.runCreationButton.Text = "Run Creation";
		this.runCreationButton.UseVisualStyleBackColor = true;
		this.runCreationButton.Click += new EventHandler(this.OnRunCreationClick);
		this.pluginLabel.AutoSize = true;
		this.pluginLabel.Location = new Point(0, 6);
		this.pluginLabel.Name = "Plugin_Label";
		this.pluginLabel.Size = new Size(173, 13);
		this.pluginLabel.TabIndex = 1;
		this.pluginLabel.Text = "Plug-ins created: [NUMBER]";
		this.pluginLabel.Visible = false;
		this.progressBar.Dock = DockStyle.Fill;
		this.progressBar.Location = new Point(0, 0);
		this.progressBar.Name = "ProgressBarr";
		this.progressBar.Size = new Size(394, 24);
		this.progressBar.TabIndex = 2;
		this.progressBar.Visible = false;
		this.mainTableLayoutPanel.ColumnCount = 2;
		this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180f));
		this.mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.mainTableLayoutPanel.Controls.Add(this.runCreationButton, 0, 1);
		this.mainTableLayoutPanel.Controls.Add(this.filterPanel, 1, 0);
		this.mainTableLayoutPanel.Controls.Add(this.filterLabelPanel, 0, 0);
		this.mainTableLayoutPanel.Dock = DockStyle.Fill;
		this.mainTableLayoutPanel.Location = new Point(0, 0);
		this.mainTableLayoutPanel.Margin = new Padding(0);
		this.mainTableLayoutPanel.Name = "tableLayoutPanel1";
		this.mainTableLayoutPanel.RowCount = 2;
		this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		this.mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
		this.mainTableLayoutPanel.Size = new Size(400, 60);
		this.mainTableLayoutPanel.TabIndex = 1;
		this.filterPanel.Controls.Add(this.filterComboBox);
		this.filterPanel.Dock = DockStyle.Fill;
		this.filterPanel.Location = new Point(183, 3);
		this.filterPanel.Name = "panel1";
		this.filterPanel.Size = new Size(214, 24);
		this.filterPanel.TabIndex = 1;
		this.filterComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
		this.filterComboBox.FormattingEnabled = true;
		this.filterComboBox.Items.AddRange(new object[] {
			"standard"
		});
		this.filterComboBox.Location = new Point(25, 2);
		this.filterComboBox.Name = "FilterSelection";
		this.filterComboBox.Size = new Size(186, 21);
		this.filterComboBox.TabIndex = 1;
		this.filterComboBox.SelectedIndexChanged += new EventHandler(this.OnFilterSelectionChanged);
		this.filterComboBox.Click += new EventHandler(this.OnFilterSelectionClick);
		this.filterLabelPanel.Controls.Add(this.filterLabel);
		this.filterLabelPanel.Dock = DockStyle.Fill;
		this.filterLabelPanel.Location = new Point(3, 3);
		this.filterLabelPanel.Name = "panel2";
		this.filterLabelPanel.Size = new Size(174, 24);
		this.filterLabelPanel.TabIndex = 7;
		this.filterLabel.AutoSize = true;
		this.filterLabel.Location = new Point(6, 5);
		this.filterLabel.Name = "FilterSelection_Label";
		this.filterLabel.Size = new Size(150, 13);
		this.filterLabel.TabIndex = 5;
		this.filterLabel.Text = "Filter for Tekla Plug-in Objects:";
		this.progressPanel.Controls.Add(this.pluginLabel);
		this.progressPanel.Controls.Add(this.progressBar);
		this.progressPanel.Dock = DockStyle.Top;
		this.progressPanel.Location = new Point(3, 63);
		this.progressPanel.Name = "panel3";
		this.progressPanel.Size = new Size(394, 24);
		this.progressPanel.TabIndex = 4;
		this.outerTableLayoutPanel.ColumnCount = 1;
		this.outerTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		this.outerTableLayoutPanel.Controls.Add(this.mainTableLayoutPanel, 0, 0);
		this.outerTableLayoutPanel.Controls.Add(this.progressPanel, 0, 1);
		this.outerTableLayoutPanel.Dock = DockStyle.Fill;
		this.outerTableLayoutPanel.Location = new Point(0, 0);
		this.outerTableLayoutPanel.Margin = new Padding(0);
		this.outerTableLayoutPanel.Name = "tableLayoutPanel2";
		this.outerTableLayoutPanel.RowCount = 2;
		this.outerTableLayoutPanel.RowStyles.Add(new RowStyle());
		this.outerTableLayoutPanel.RowStyles.Add(new RowStyle());
		this.outerTableLayoutPanel.Size = new Size(400, 90);
		this.outerTableLayoutPanel.TabIndex = 4;
		this.AutoScaleMode = AutoScaleMode.Inherit;
		base.Controls.Add(this.outerTableLayoutPanel);
		this.MinimumSize = new Size(400, 90);
		base.Name = "CreatePluginOnUserControl";
		base.Size = new Size(400, 90);
		base.Load += new EventHandler(this.OnControlLoad);
		this.mainTableLayoutPanel.ResumeLayout(false);
		this.filterPanel.ResumeLayout(false);
		this.filterLabelPanel.ResumeLayout(false);
		this.filterLabelPanel.PerformLayout();
		this.progressPanel.ResumeLayout(false);
		this.progressPanel.PerformLayout();
		this.outerTableLayoutPanel.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
}
