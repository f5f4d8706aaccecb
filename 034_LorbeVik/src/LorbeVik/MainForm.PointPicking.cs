/*
 * Lets the user pick a point in the model and copies its X, Y and Z coordinates into the form's
 * three position boxes.
 */
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;
using System.Globalization;
using pelnovel;
using _ObjectDictionary = System.Collections.Generic.Dictionary<string, System.Collections.ArrayList>;
using Tekla.Application.Library.Dialogs;
using Tekla.Application.Library;
using Tekla.Application.Library.ViewModel;

namespace LorbeVik
{
	#region "MainForm"
	public partial class MainForm : PluginFormBase
	{
		private void PickPointIntoFields()
		{
			// Marks the thread as background, so an unfinished pick does not keep the process
			// alive.
			Thread.CurrentThread.IsBackground = true;
			var picker = new Picker();
			// A failed or interrupted pick jumps past all three assignments without a message, so
			// the boxes stay as they were.
			try
			{
				var pointStart = picker.PickPoint(localization.GetText("PICK_START")); 

				// Coordinates are written with a dot as the decimal separator whatever the user's
				// locale, e.g. 1250.5 becomes "1250.5".
				SetAttributeValue(positionXBox, pointStart.X.ToString(CultureInfo.InvariantCulture).Replace(',', '.'));
				SetAttributeValue(positionYBox, pointStart.Y.ToString(CultureInfo.InvariantCulture).Replace(',', '.'));
				SetAttributeValue(positionZBox, pointStart.Z.ToString(CultureInfo.InvariantCulture).Replace(',', '.'));
			} catch { }
		}
	}
	#endregion
}
