using Tekla.Structures.Model;

namespace pelnovel {
public partial class CreatePluginOnSelected
{
	/// <summary>
	/// The input of the instance created on a selected model object: the object alone. index
	/// counts the instances created before this one in the same run.
	/// </summary>
	protected virtual ComponentInput CreateInput(Tekla.Structures.Model.ModelObject modelObject, int index) {
		ComponentInput componentInput = new ComponentInput();
		componentInput.AddInputObject(modelObject);
		return componentInput;
	}
}
}
