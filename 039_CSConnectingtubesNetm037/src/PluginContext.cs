/*
 * Holds the plugin's working copy of its attributes, the model connection and a readiness flag for
 * CSConnectingtubesNetm037Plugin. The constructor copies every attribute from StructuresData,
 * opens a Model and fills unset values through LoadDefaults; the plugin calls LoadDefaults again
 * before picking and before each run. SetInput stores the input and decides IsReady from whether
 * its first entry selects a model object, and RunPermitted checks IsReady before doing any work.
 */
using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;
using CS_Connecting_tubes_Net_m037;
internal class PluginContext
{
    // Input.
    private List<PluginBase.InputDefinition> _inputList;
    // Access to the objects.
    private CSConnectingtubesNetm037Plugin _classForm;
    // The property variable.
    public string embedsProfile;
    public string prefixEmbeds;
    public string prefix2Embeds;
    public int startNumEmbeds;
    public int startNum2Embeds;
    public string embedsMaterial;
    public string nameEmbeds;
    public string classEmbeds;
    public string commentEmbeds;
    public string cutoutsProfile;
    public string offsetX;
    public string offsetY;

    // Model.
    private Tekla.Structures.Model.Model _modelPro;
    /// <summary>
    /// Model opened in the constructor and used to select input objects by identifier.
    /// </summary>
    public Tekla.Structures.Model.Model CurrentModel
    {
        get { return _modelPro; }
        protected set { _modelPro = value; }
    }
    // For proper input.
    private bool _checkFlag;
    public bool IsReady
    {
        get { return _checkFlag; }
        protected set { _checkFlag = value; }
    }
    // Selected input.
    private ModelObject _adding;
    /// <summary>
    /// Object selected from the first input identifier; a null value makes the context not ready.
    /// </summary>
    public ModelObject SelectedObject
    {
        get { return _adding; }
        protected set { _adding = value; }
    }

    #region Class Get
    /// <summary>
    /// IsReady starts true, and only SetInput turns it false. _classForm is set before LoadDefaults
    /// runs, because LoadDefaults calls it.
    /// </summary>
    public PluginContext(CSConnectingtubesNetm037Plugin Form, CS_Connecting_tubes_Net_m037.StructuresData Data)
    {
        // obj in.
        IsReady = true;
        this._classForm = Form;
        // obj model.
        this.CurrentModel = new Tekla.Structures.Model.Model();
        // io data.
        this.embedsProfile = Data.embedsProfile;
        this.prefixEmbeds = Data.prefixEmbeds;
        this.prefix2Embeds = Data.prefix2Embeds;
        this.startNumEmbeds = Data.startNumEmbeds;
        this.startNum2Embeds = Data.startNum2Embeds;
        this.embedsMaterial = Data.embedsMaterial;
        this.nameEmbeds = Data.nameEmbeds;
        this.classEmbeds = Data.classEmbeds;
        this.commentEmbeds = Data.commentEmbeds;
        this.cutoutsProfile = Data.cutoutsProfile;
        this.offsetX = Data.offsetX;
        this.offsetY = Data.offsetY;
        LoadDefaults();
    }
    #endregion

    // Input checking.
    public void SetInput(List<PluginBase.InputDefinition> _input)
    {
        // Only the first entry is checked. A null or empty list, a first entry that selects no
        // object, or any exception leaves IsReady false, and nothing here sets it back to true.
        try
        {
            PluginContext _ClassInput = this;
            // input.
            _ClassInput._inputList = _input;
            if (this._inputList != null)
            {
                if (this._inputList.Count != 0)
                {
                    Identifier _id = _input[0].GetInput() as Identifier;
                    this.SelectedObject = this.CurrentModel.SelectModelObject(_id);
                }
                else
                {
                    IsReady = false;
                }
            }
            else
            {
                IsReady = false;
            }

            if (this.SelectedObject == null)
            {
                IsReady = false;
                return;
            }
        }
        // Checking input.
        catch
        {
            IsReady = false;
        }
    }
    /// <summary>
    /// Each value that _classForm.IsDefaultValue reports as default gets a fixed fallback: both
    /// profiles become RO60.3*3, name and class become inner_part, material becomes undefine, the
    /// numbers become 0 and the other strings become empty.
    /// </summary>
    public void LoadDefaults()
    {
        // Property values.
        if (_classForm.IsDefaultValue(embedsProfile))
        {
            this.embedsProfile = "RO60.3*3";
        }
        if (_classForm.IsDefaultValue(embedsMaterial))
        {
            this.embedsMaterial = "undefine";
        }
        if (_classForm.IsDefaultValue(prefixEmbeds))
        {
            this.prefixEmbeds = "";
        }
        if (_classForm.IsDefaultValue(prefix2Embeds))
        {
            this.prefix2Embeds = "";
        }
        if (_classForm.IsDefaultValue(startNumEmbeds))
        {
            this.startNumEmbeds = 0;
        }
        if (_classForm.IsDefaultValue(startNum2Embeds))
        {
            this.startNum2Embeds = 0;
        }
        if (_classForm.IsDefaultValue(nameEmbeds))
        {
            this.nameEmbeds = "inner_part";
        }
        if (_classForm.IsDefaultValue(classEmbeds))
        {
            this.classEmbeds = "inner_part";
        }
        if (_classForm.IsDefaultValue(commentEmbeds))
        {
            this.commentEmbeds = "";
        }
        if (_classForm.IsDefaultValue(cutoutsProfile))
        {
            this.cutoutsProfile = "RO60.3*3";
        }
        if (_classForm.IsDefaultValue(offsetX))
        {
            this.offsetX = "";
        }
        if (_classForm.IsDefaultValue(offsetY))
        {
            this.offsetY = "";
        }
    }
}
