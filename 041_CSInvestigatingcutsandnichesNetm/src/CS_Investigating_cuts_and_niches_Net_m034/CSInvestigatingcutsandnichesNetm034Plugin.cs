using System.Collections.Generic;
using Tekla.Structures;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  /// <summary>
  /// Written for this build (the part kept only its engine): the shortest plugin the code implies. The picked beams
  /// and the dialog's settings make the Data that PartHandler scans; no licence check (the code has none).
  /// </summary>
  [Plugin("CS_Investigating_cuts_and_niches_Net_m034")]
  [PluginUserInterface("CS_Investigating_cuts_and_niches_Net_m034.CSInvestigatingcutsandnichesm034Form")]
  public class CSInvestigatingcutsandnichesNetm034Plugin : PluginBase
  {
    private readonly StructuresData mData;
    private readonly Model mModel = new Model();

    public CSInvestigatingcutsandnichesNetm034Plugin(StructuresData data)
    {
      mData = data;
    }

    public override List<InputDefinition> DefineInput()
    {
      var input = new List<InputDefinition>();
      ModelObjectEnumerator parts = new Picker().PickObjects(Picker.PickObjectsEnum.PICK_N_PARTS);
      while (parts.MoveNext())
      {
        if (parts.Current is Beam)
          input.Add(new InputDefinition(parts.Current.Identifier));
      }
      return input;
    }

    public override bool Run(List<InputDefinition> input)
    {
      var beams = new List<Beam>();
      foreach (InputDefinition item in input)
      {
        var beam = mModel.SelectModelObject(item.GetInput() as Identifier) as Beam;
        if (beam != null)
          beams.Add(beam);
      }
      new PartHandler(new Data(mData, beams)).HandleParts();
      return true;
    }
  }
}
