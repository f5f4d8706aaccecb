/*
 * Holds the state that one plugin run needs: the attribute file name, the position and origin
 * modes, a Model connection, and the part found from the picked input. The plugin calls ApplyInput
 * with its input list and then reads IsInputValid and SelectedPart.
 */
using System;
using System.Collections.Generic;
using d = System.Double;
using i = System.Int32;
using Tekla.Structures.Model;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Plugins;
using Tekla.Structures;
using m = System.Math;
using o = System.Object;
using s = System.String;
using drw = Tekla.Structures.Drawing;
using g3d = Tekla.Structures.Geometry3d;
using CS_Wood_wall_on_panel_Net_m082;
using pelnovel;

internal class PluginSession
{
	#region PLUGIN FIELDS
	private List<PluginBase.InputDefinition> Inputs = null;
	private PluginBase Plugin = null;

	public PluginSession(PluginBase Plugin, StructuresData Data)
	{
		this.IsInputValid = true;
		this.Plugin = Plugin;
		this.ModelInstance = new Model();
		this.AttributeFileName = Data.attribute;
		this.PositionMode = (Constants.Position)Data.position;
		// An origin value outside 0 to 2 falls back to START; position is cast as it stands.
		if (Data.originPosition > 2 || Data.originPosition < 0)
			this.OriginMode = Constants.OriginPosition.START;
		else
			this.OriginMode = (Constants.OriginPosition)Data.originPosition;
	}
	#endregion

	public String AttributeFileName { get; private set; }
	public Constants.Position PositionMode { get; private set; }
	public Constants.OriginPosition OriginMode { get; private set; }
	public bool IsInputValid { get; private set; }

	public Model ModelInstance { get; private set; }

	public Part SelectedPart { get; private set; }

	public void ApplyInput(List<PluginBase.InputDefinition> inputList)
	{
		try
		{
			this.Inputs = inputList;

			if (this.Inputs == null || this.Inputs.Count == 0)
			{
				this.IsInputValid = false;
			}
			else if (inputList[inputList.Count - 1].GetInput() is Identifier)
			{
				// Only the last input entry is used; earlier entries are ignored.
				Identifier Identi = inputList[inputList.Count - 1].GetInput() as Identifier;

				ModelObject ModelObject = this.ModelInstance.SelectModelObject(Identi);

				if (ModelObject is Part)
				{
					this.SelectedPart = ModelObject as Part;
				}
			}

			// Nothing after the constructor sets IsInputValid back to true, so once it is false it
			// stays false for this session.
			if (this.SelectedPart == null)
			{
				this.IsInputValid = false;
			}
		}
		catch
		{
			this.IsInputValid = false;
		}
	}
}
