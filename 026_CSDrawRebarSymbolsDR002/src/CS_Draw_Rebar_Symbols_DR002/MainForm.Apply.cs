using System.Collections.Generic;
using System.Windows.Forms;

using Tekla.Structures.Drawing;
using Dr = Tekla.Structures.Drawing;
using View = Tekla.Structures.Drawing.View;
using TSM = Tekla.Structures.Model;

namespace CS_Draw_Rebar_Symbols_DR002 {

	public partial class MainForm {

		/// <summary>The button that started the current run.</summary>
		internal ButtonClickedOptions ActualClickedButton {
			get { return lastClickedButton; }
			set { lastClickedButton = value; }
		}

		#region Controls collect fuctions

		/// <summary>The session's switches: marks on (first entry) and the selection mode (0: none).</summary>
		private bool ReadGeneralOptions() {
			drawingSession.Enabled = comboBox61.SelectedIndex == 0;
			drawingSession.SelectionMode = comboBox62.SelectedIndex;
			return true;
		}

		/// <summary>The symbol drawer's switches: on (first entry) and its mode (0: none).</summary>
		private bool ReadViewOptions() {
			symbolDrawer.Enabled = comboBox64.SelectedIndex == 0;
			symbolDrawer.Mode = comboBox65.SelectedIndex;
			return true;
		}

		#endregion

		#region Apply fuctions

		/// <summary>Every drawing part of the view becomes an item.</summary>
		private void AddViewItems(View aView) {
			foreach(DrawingObject o in aView.GetObjects(new System.Type[]{ typeof(Dr.Part) })) {
				drawingSource.Items.Add(new DrawingSource.RebarItem(aView, (Dr.Part)o));
			}
		}

		/// <summary>The drawing parts of every view of the drawing become the items.</summary>
		private void AddDrawingItems(Drawing aDrawing) {
			foreach(DrawingObject v in aDrawing.GetSheet().GetViews()) {
				AddViewItems((View)v);
			}
		}

		/// <summary>Every part of the open drawing.</summary>
		private void ApplyToAll() {
			drawingSource.Items.Clear();
			AddDrawingItems(drawingSource.DrawingHandler.GetActiveDrawing());
			ApplySymbolsToDrawings();
		}

		/// <summary>Every part of the selected views (a selected object stands for the view holding it).</summary>
		private void ApplyToSelectedViews() {
			List<DrawingObject> sel;
			drawingSource.GetSelectedObjects<DrawingObject>(out sel);

			List<View> views = new List<View>();
			foreach(DrawingObject o in sel) {
				View v = (o as View) ?? (o.GetView() as View);
				if((v != null)&&(!views.Exists(x => x.IsSameDatabaseObject(v)))) {
					views.Add(v);
				}
			}

			drawingSource.Items.Clear();
			foreach(View v in views) {
				AddViewItems(v);
			}
			ApplySymbolsToDrawings();
		}

		/// <summary>Every part of each drawing selected in the drawing list, each drawing opened in turn; the open drawing is opened again after.</summary>
		private void ApplyToSelectedDrawings() {
			Drawing active = drawingSource.DrawingHandler.GetActiveDrawing();
			foreach(Drawing d in drawingSource.DrawingHandler.GetDrawingSelector().GetSelected()) {
				drawingSource.DrawingHandler.SetActiveDrawing(d, true);
				drawingSource.Items.Clear();
				AddDrawingItems(d);
				ApplySymbolsToDrawings();
			}
			if(active != null) {
				drawingSource.DrawingHandler.SetActiveDrawing(active, true);
			}
		}

		/// <summary>The parts the selected bars belong to, in the bars' views (the session marks only the selected bars).</summary>
		private void ApplyToSelectedRebars() {
			List<ReinforcementBase> bars;
			drawingSource.GetSelectedObjects<ReinforcementBase>(out bars);

			drawingSource.Items.Clear();
			foreach(ReinforcementBase bar in bars) {
				View v = bar.GetView() as View;
				TSM.Reinforcement rebar = drawingSource.Model.SelectModelObject(bar.ModelIdentifier) as TSM.Reinforcement;
				if((v == null)||(rebar == null)||(rebar.Father == null)) {
					continue;
				}
				foreach(DrawingObject o in v.GetObjects(new System.Type[]{ typeof(Dr.Part) })) {
					Dr.Part p = (Dr.Part)o;
					if((p.ModelIdentifier.ID == rebar.Father.Identifier.ID)&&(!drawingSource.Items.Exists(i => i.DrawingPart.IsSameDatabaseObject(p)))) {
						drawingSource.Items.Add(new DrawingSource.RebarItem(v, p));
					}
				}
			}
			ApplySymbolsToDrawings();
		}

		#endregion

		#region Dialog fuctions

		private DialogResult ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon) {
			return MessageBox.Show(this, text, Text, buttons, icon);
		}

		private string GetText(string text) {
			return localization.GetText(text);
		}

		#endregion
	}
}
