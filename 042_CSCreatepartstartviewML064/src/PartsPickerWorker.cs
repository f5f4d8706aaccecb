using System;
using System.Threading;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

namespace CS_Create_part_start_view_ML064
{
	/// <summary>
	/// Runs on the dialog's picker thread: asks for objects with the dialog's prompt and hands each picked object to
	/// the dialog's addPartItemDelegate (AddNew) on the window's thread, until the user interrupts the picking.
	/// </summary>
	public class PartsPickerWorker
	{
		private MainDialog dialog;

		public PartsPickerWorker(MainDialog dialog)
		{
			this.dialog = dialog;
		}

		public void Run()
		{
			Picker picker = new Picker();

			try
			{
				while (true)
				{
					ModelObject picked = picker.PickObject(Picker.PickObjectEnum.PICK_ONE_OBJECT, this.dialog.pickPartsString);

					this.dialog.Invoke(this.dialog.addPartItemDelegate, new object[] { picked });
				}
			}
			catch (ApplicationException)
			{
				// The user's interrupt ends the picking.
			}
			catch (ThreadInterruptedException)
			{
				// The dialog stops the thread once a view is made or when it closes.
			}
		}
	}
}
