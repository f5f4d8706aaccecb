using System.Collections.Generic;
using Tekla.Structures.Drawing;

namespace pelnovel {
public partial class CreatePluginOnSelected
{
	/// <summary>
	/// The model objects selected in the active drawing (DrawingParts), in selection order.
	/// </summary>
	private List<Tekla.Structures.Drawing.ModelObject> GetSelectedDrawingObjects() {
		List<Tekla.Structures.Drawing.ModelObject> list = new List<Tekla.Structures.Drawing.ModelObject>();
		DrawingObjectEnumerator selected = new DrawingHandler().GetDrawingObjectSelector().GetSelected();
		while (selected.MoveNext()) {
			Tekla.Structures.Drawing.ModelObject modelObject = selected.Current as Tekla.Structures.Drawing.ModelObject;
			if (modelObject != null) {
				list.Add(modelObject);
			}
		}
		return list;
	}
}
}
