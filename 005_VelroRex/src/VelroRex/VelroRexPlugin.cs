/*
 * Tekla plugin that asks the user to pick a beam and then a point, resolves that input through
 * PluginContext and, when Run gets permission, passes the point, the beam and the normalized
 * settings to SocketBuilder. Input is ordered as beam identifier first and point second, and
 * RunPermitted reads it by those positions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using pelnovel;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace VelroRex
{
  [Plugin("VelroRex")]
  [PluginUserInterface("VelroRex.VelroRexForm")]
  [InputObjectDependency(PluginBase.InputObjectDependency.DEPENDENT)]
  public class VelroRexPlugin : PluginBase
  {
    private PrivoRix statementLocalisation;
    private PluginContext configInputData;
    private List<InputDefinition> inputList;

    public VelroRexPlugin(StructuresData data)
    {
      this.configInputData = new PluginContext((PluginBase) this, data);
      this.statementLocalisation = new PrivoRix(EmbeddedStringLoader.LookupString(14584));
    }

    /// <summary>
    /// Loops until the pick is a Beam, showing a message after each non-beam pick, then picks a
    /// point.
    /// </summary>
    public override List<InputDefinition> DefineInput()
    {
      this.inputList = new List<InputDefinition>();
      try
      {
        Tekla.Structures.Model.UI.Picker picker = new Tekla.Structures.Model.UI.Picker();
        Picker.PickObjectEnum pickObjectEnum = Picker.PickObjectEnum.PICK_ONE_PART;
        ModelObject inputPart = (ModelObject) null;
        while (inputPart == null)
        {
          inputPart = picker.PickObject(pickObjectEnum, this.statementLocalisation.GetText(EmbeddedStringLoader.LookupString(11672)));
          if (!(inputPart is Beam))
          {
            inputPart = (ModelObject) null;
            MessageBox.Show(this.statementLocalisation.GetText(EmbeddedStringLoader.LookupString(11706)));
          }
        }
        Point point = picker.PickPoint(this.statementLocalisation.GetText(EmbeddedStringLoader.LookupString(8781)));
        this.inputList = new List<InputDefinition>();
        this.inputList.Add(new InputDefinition(inputPart.Identifier));
        this.inputList.Add(new InputDefinition(point));
      }
      catch
      {
      }
      this.configInputData.ResolveInput(this.inputList);
      return this.inputList;
    }

    /// <summary>
    /// Always returns true; exceptions are swallowed and the build runs only when ObtainPermission
    /// returns true.
    /// </summary>
    public override bool Run(List<InputDefinition> input)
    {
      try
      {
        Security instance = Security.GetInstance();
        instance.SecretProgramNameString = EmbeddedStringLoader.LookupString(8830);
        instance.SecretVersionNumberString = EmbeddedStringLoader.LookupString(14339);
        if (instance.ObtainPermission())
          this.RunPermitted(input);
      }
      catch (Exception ex)
      {
        ex.ToString();
      }
      return true;
    }

    /// <summary>The work Run does on permission.</summary>
    private void RunPermitted(List<InputDefinition> input)
    {
      // A null list means DefineInput did not run on this instance, so the input passed to Run is
      // resolved instead.
      if (this.inputList == null)
      {
        this.inputList = input;
        this.configInputData.ResolveInput(this.inputList);
      }
      Beam beam = (Beam) new Tekla.Structures.Model.Model().SelectModelObject((Identifier) this.inputList[0].GetInput());
      Point point = (Point) this.inputList[1].GetInput();
      this.configInputData.NormalizeSettings();
      // An inactive context skips the build without any message.
      if (this.configInputData.IsActive)
        SocketBuilder.BuildSocket(point, beam, this.configInputData.Settings);
    }
  }
}
