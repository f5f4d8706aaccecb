/*
 * Reads rebar label and mark settings from the form's controls into a drawing session, then draws
 * symbols for the reinforcement of selected parts in the active drawing. OnButtonClicked builds a
 * new DrawingSession and SymbolDrawer on each click, locks the buttons, and fills the session
 * through ReadGeneralOptions, ReadViewOptions, ReadBarOptions and ReadPlateOptions in that order.
 * It then calls the apply method that matches the clicked button. ApplySymbolsToDrawings groups
 * the selected items by view and switches the model work plane to each view's display coordinate
 * system while drawing. It then restores the original plane and commits the drawing in a finally
 * block. The drawingSession, symbolDrawer and drawingSource fields are the state these methods
 * share, so a session must exist before any Read method runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Windows.Forms;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Dialog;
using Tekla.Structures.Dialog.UIControls;
using Tekla.Structures.Drawing;
using View = Tekla.Structures.Drawing.View;
using pelnovel;

namespace CS_Draw_Rebar_Symbols_DR002 {
	
	public partial class MainForm : ApplicationFormBase {

		private const int DefaultMaxCount = 1000000;
		private const string StandardProfileName = "standard";

		/// <summary>
		/// Replaced with a new instance on every button click. When Enabled, it draws per part and
		/// view, using the same work plane handler and original plane as the session.
		/// </summary>
		private SymbolDrawer symbolDrawer;
		private PrivoRix localization;
		private string[] languageCodes;
		/// <summary>
		/// Recreated on every button click. It holds the label and mark options filled by the Read
		/// methods, plus the work plane handler and original plane captured while drawing.
		/// </summary>
		private DrawingSession drawingSession;
		private Tekla.Structures.Model.Events modelEvents;
		/// <summary>
		/// Gives access to the model, the drawing handler, the selected rebar items and
		/// reinforcement collection. It must report ready before any work starts.
		/// </summary>
		private DrawingSource drawingSource;
		private ButtonClickedOptions lastClickedButton;

		private IContainer components;
		/// <summary>
		/// Many controls below are read only by their SelectedIndex, so reordering the items of a
		/// combo box changes the value stored in the options.
		/// </summary>
		private TableLayoutPanel layoutTable;
		private SaveLoad saveLoad;
		private TabControl mainTabs;
		private Panel contentPanel;
		private TabPage tabPage1;
		private Label label1;
		private Label label2;
		private Label label3;
		private ComboBox comboBox1;
		private ComboBox comboBox2;
		private ImageListComboBox imageComboBox1;
		private ImageList imageList1;
		private Button button1;
		private Button button2;
		private Button button3;
		private Button button4;
		private Button button5;
		private Panel panel1;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private Label label11;
		private Label label12;
		private ComboBox comboBox3;
		private TextBox textBox1;
		private ComboBox comboBox4;
		private ImageListComboBox imageComboBox2;
		private TextBox textBox2;
		private ComboBox comboBox5;
		private ComboBox comboBox6;
		private ComboBox comboBox7;
		private ImageListComboBox imageComboBox3;
		private ImageListComboBox imageComboBox4;
		private ImageList imageList2;
		private ImageList imageList3;
		private ImageList imageList4;
		private ComboBox comboBox8;
		private ComboBox comboBox9;
		private ComboBox comboBox10;
		private ImageListComboBox imageComboBox5;
		private ImageListComboBox imageComboBox6;
		private TextBox textBox3;
		private ImageListComboBox imageComboBox7;
		private ComboBox comboBox11;
		private ComboBox comboBox12;
		private TextBox textBox4;
		private ComboBox comboBox13;
		private ComboBox comboBox14;
		private ComboBox comboBox15;
		private ImageListComboBox imageComboBox8;
		private ImageListComboBox imageComboBox9;
		private TextBox textBox5;
		private ImageListComboBox imageComboBox10;
		private ComboBox comboBox16;
		private ComboBox comboBox17;
		private TextBox textBox6;
		private ComboBox comboBox18;
		private ComboBox comboBox19;
		private ComboBox comboBox20;
		private ImageListComboBox imageComboBox11;
		private ImageListComboBox imageComboBox12;
		private TextBox textBox7;
		private ComboBox comboBox21;
		private ComboBox comboBox22;
		private ComboBox comboBox23;
		private ImageListComboBox imageComboBox13;
		private ImageListComboBox imageComboBox14;
		private TextBox textBox8;
		private ImageListComboBox imageComboBox15;
		private ComboBox comboBox24;
		private ComboBox comboBox25;
		private TextBox textBox9;
		private ComboBox comboBox26;
		private ComboBox comboBox27;
		private ComboBox comboBox28;
		private ImageListComboBox imageComboBox16;
		private ImageListComboBox imageComboBox17;
		private TextBox textBox10;
		private ImageListComboBox imageComboBox18;
		private ComboBox comboBox29;
		private ComboBox comboBox30;
		private TextBox textBox11;
		private ComboBox comboBox31;
		private ComboBox comboBox32;
		private ComboBox comboBox33;
		private ImageListComboBox imageComboBox19;
		private ImageListComboBox imageComboBox20;
		private TextBox textBox12;
		private ImageListComboBox imageComboBox21;
		private ComboBox comboBox34;
		private ComboBox comboBox35;
		private TextBox textBox13;
		private ComboBox comboBox36;
		private ComboBox comboBox37;
		private ComboBox comboBox38;
		private ImageListComboBox imageComboBox22;
		private ImageListComboBox imageComboBox23;
		private TextBox textBox14;
		private ImageListComboBox imageComboBox24;
		private ComboBox comboBox39;
		private ComboBox comboBox40;
		private TextBox textBox15;
		private ComboBox comboBox41;
		private ComboBox comboBox42;
		private ComboBox comboBox43;
		private ImageListComboBox imageComboBox25;
		private ImageListComboBox imageComboBox26;
		private TextBox textBox16;
		private ImageListComboBox imageComboBox27;
		private ComboBox comboBox44;
		private ComboBox comboBox45;
		private TextBox textBox17;
		private ComboBox comboBox46;
		private ComboBox comboBox47;
		private ComboBox comboBox48;
		private ImageListComboBox imageComboBox28;
		private ImageListComboBox imageComboBox29;
		private TextBox textBox18;
		private ImageListComboBox imageComboBox30;
		private ComboBox comboBox49;
		private ComboBox comboBox50;
		private TextBox textBox19;
		private ComboBox comboBox51;
		private ComboBox comboBox52;
		private ComboBox comboBox53;
		private ImageListComboBox imageComboBox31;
		private ImageListComboBox imageComboBox32;
		private TextBox textBox20;
		private ImageListComboBox imageComboBox33;
		private ComboBox comboBox54;
		private ComboBox comboBox55;
		private TextBox textBox21;
		private ComboBox comboBox56;
		private ComboBox comboBox57;
		private ComboBox comboBox58;
		private ImageListComboBox imageComboBox34;
		private ImageListComboBox imageComboBox35;
		private TextBox textBox22;
		private ImageListComboBox imageComboBox36;
		private ComboBox comboBox59;
		private ComboBox comboBox60;
		private TextBox textBox23;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label label23;
		private Label label24;
		private Label label25;
		private Label label26;
		private Label label27;
		private Label label28;
		private Label label29;
		private Label label30;
		private TabPage tabPage2;
		private GroupBox groupBox1;
		private ComboBox comboBox61;
		private ComboBox comboBox62;
		private ComboBox comboBox63;
		private Label label31;
		private Label label32;
		private Label label33;
		private Label label34;
		private TabPage tabPage3;
		private ComboBox comboBox64;
		private ComboBox comboBox65;
		private ComboBox comboBox66;
		private ComboBox comboBox67;
		private ComboBox comboBox68;
		private ComboBox comboBox69;
		private ComboBox comboBox70;
		private ComboBox comboBox71;
		private ComboBox comboBox72;
		private Label label35;
		private Label label36;
		private Label label37;
		private Label label38;
		private Label label39;
		private Label label40;
		private TextBox textBox24;
		private TextBox textBox25;
		private TextBox textBox26;
		private TextBox textBox27;
		private Label label41;
		private ComboBox comboBox73;
		private Label label42;
		private ImageListComboBox imageComboBox37;
		private ImageList imageList5;
		private ImageListComboBox imageComboBox38;
		private ImageList imageList6;
		private ImageListComboBox imageComboBox39;
		private ImageListComboBox imageComboBox40;
		private ImageListComboBox imageComboBox41;
		private ImageListComboBox imageComboBox42;
		private ImageListComboBox imageComboBox43;
		private ImageListComboBox imageComboBox44;
		private HelpProvider helpProvider1;
		private Label label43;
		private ImageListComboBox imageComboBox45;
		private TextBox textBox28;
		private Label label44;
		private ComboBox comboBox74;
		private ComboBox comboBox75;
		private Label label45;
		private Label label46;
		private Label label47;
		private Label label48;
		private Label label49;
		private Label label50;
		private Label label51;
		private Label label52;
		private Label label53;
		private Label label54;
		private Label label55;
		private Label label56;
		private Label label57;
		private Label label58;
		private Label label59;
		private Label label60;
		private Label label61;
		private Label label62;
		private Label label63;
		private TabPage tabPage4;
		private Label label64;
		private Label label65;
		private ListBox listBox1;
		private Label label66;
		private ListBox listBox2;
		private Label label67;
		private Label label68;
		private Button button6;
		private Button button7;
		private ComboBox comboBox76;
		private Button button8;
		private Button button9;
		private ComboBox comboBox77;
		private ComboBox comboBox78;
		private Label label69;
		private ComboBox comboBox79;
		private Label label70;
		private Label label71;
		private ListBox listBox3;
		private ListBox listBox4;
		private Button button10;
		private Button button11;
		private Button button12;
		private Button button13;
		private Label label72;
		private Label label73;
		private ComboBox comboBox80;
		private ComboBox comboBox81;
		private ImageList imageList7;
		private ImageList imageList8;
		private ImageList imageList9;
		private Label label74;
		private TextBox textBox29;
		private ComboBox comboBox82;
		private TextBox textBox30;
		private Label label75;
		private ImageListComboBox imageComboBox46;
		private ImageListComboBox imageComboBox47;
		private Label label76;
		private TextBox textBox31;
		private ComboBox comboBox83;
		private TextBox textBox32;
		private Label label77;
		private ImageListComboBox imageComboBox48;
		private ImageListComboBox imageComboBox49;
		private TextBox textBox33;
		private TextBox textBox34;
		private ComboBox comboBox84;
		private TextBox textBox35;
		private TextBox textBox36;
		private ComboBox comboBox85;
		private ComboBox comboBox86;
		private Label label78;
		private TextBox textBox37;
		private ComboBox comboBox87;
		private TextBox textBox38;
		private ComboBox comboBox88;
		private Label label79;
		private ImageListComboBox imageComboBox50;
		private ComboBox comboBox89;
		private Label label80;
		private Label label81;
		private Label label82;
		private ComboBox comboBox90;
		private ComboBox comboBox91;
		private Label label83;
		private Label label84;
		private ComboBox comboBox92;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Label label85;
		private ComboBox comboBox93;
		private ComboBox comboBox94;
		private Label label86;
		private ComboBox comboBox95;
		private Label label87;
		private ComboBox comboBox96;
		private Label label88;
		private ComboBox comboBox97;
		private Label label89;
		private ComboBox comboBox98;
		private Label label90;
		private ComboBox comboBox99;
		private Label label91;
		private ComboBox comboBox100;
		private ComboBox comboBox101;
		private ComboBox comboBox102;
		private ComboBox comboBox103;
		private ComboBox comboBox104;
		private ComboBox comboBox105;
		private ComboBox comboBox106;
		private TabControl tabControl2;
		private TabPage tabPage5;
		private Label label92;
		private Label label93;
		private Label label94;
		private Label label95;
		private Label label96;
		private Label label97;
		private Label label98;
		private Label label99;
		private TabPage tabPage6;
		private TabControl tabControl3;
		private TabPage tabPage7;
		private TabPage tabPage8;
		private TabPage tabPage9;
		private Label label100;
		private Label label101;
		private Label label102;
		private PictureBox pictureBox1;
		private TabPage tabPage10;
		private ComboBox comboBox107;
		private Label label103;
		private Label label104;
		private Label label105;
		private TextBox textBox39;
		private Label label106;
		private TextBox textBox40;
		private ComboBox comboBox108;
		private TextBox textBox41;
		private Label label107;
		private Label label108;
		private ComboBox comboBox109;
		private ComboBox comboBox110;
		private Label label109;
		private ComboBox comboBox111;
		private ComboBox comboBox112;
		private ComboBox comboBox113;
		private TextBox textBox42;
		private TextBox textBox43;
		private ComboBox comboBox114;
		private ComboBox comboBox115;
		private ComboBox comboBox116;
		private ComboBox comboBox117;
		private TextBox textBox44;
		private ComboBox comboBox118;
		private TextBox textBox45;
		private TextBox textBox46;
		private ComboBox comboBox119;
		private ComboBox comboBox120;
		private ComboBox comboBox121;
		private ComboBox comboBox122;
		private TextBox textBox47;
		private ComboBox comboBox123;
		private TextBox textBox48;
		private TextBox textBox49;
		private ComboBox comboBox124;
		private ComboBox comboBox125;
		private ComboBox comboBox126;
		private ComboBox comboBox127;
		private TextBox textBox50;
		private ComboBox comboBox128;
		private TextBox textBox51;
		private TextBox textBox52;
		private ComboBox comboBox129;
		private ComboBox comboBox130;
		private ComboBox comboBox131;
		private ComboBox comboBox132;
		private Label label110;
		private TextBox textBox53;
		private ComboBox comboBox133;
		private Label label111;
		private TextBox textBox54;
		private TextBox textBox55;
		private TextBox textBox56;
		private TextBox textBox57;
		private ComboBox comboBox134;
		private ComboBox comboBox135;
		private ComboBox comboBox136;
		private ComboBox comboBox137;
		private Label label112;
		private Label label113;

		// ------------------------------------------------------------

		private void ApplySymbolsToDrawings() {
			
			// --------------------------------

			drawingSession.Initialize();
			// The drawer is reset before any early-return check, so a run that exits at once still
			// leaves it in its reset state.
			symbolDrawer.Reset();

			// If Prepare fails, the session is switched off. Later steps then skip session
			// drawing, except for pre-existing symbols, and skip Finish.
			if(drawingSession.Enabled) {
				if(!drawingSession.Prepare()) {
					drawingSession.Enabled = false;
				}
			}
			
			// --------------------------------
			// GET SELECTED OBJECTS WITH JUST ONE CALL

			List<DrawingObject> esObjList; 
			
			// Becomes true at the first session object with both a nonzero SymbolType and a
			// nonzero SymbolState. The scan stops there.
			bool selectedRebarsHaveSymbols = false;
			foreach(DrawingObjectInfo ecs in drawingSession.Objects) {
				if((ecs.SymbolType != 0)&&(ecs.SymbolState != 0)) {
					selectedRebarsHaveSymbols = true;
					break;
				}
			}
			
			// The method returns early only when the session has nothing to do and the symbol
			// drawer has nothing to do either. For example, if the session is disabled but the
			// drawer is enabled with Mode 2, the run goes on and only the drawer draws. If
			// SelectionMode is nonzero and the session is enabled, the run always goes on.
			if(((drawingSession.SelectionMode == 0)&&(!selectedRebarsHaveSymbols))||(!drawingSession.Enabled)) {
				if((symbolDrawer.Mode == 0)||(!symbolDrawer.Enabled)) {
					return;
				}
			}

			esObjList = null;

			try {
				// The current drawing selection is captured first, so it can be selected again
				// after drawing.
				drawingSource.GetSelectedObjects<DrawingObject>(out esObjList);
				
				// GET CURRENT WORK PLANE SYSTEM

				drawingSession.WorkPlaneHandler = drawingSource.Model.GetWorkPlaneHandler();
				// The plane in force before drawing is stored, so it can be restored after each
				// view and again in the finally block.
				drawingSession.OriginalPlane = drawingSession.WorkPlaneHandler.GetCurrentTransformationPlane();

				// The drawer shares the session's handler and original plane, so both work against
				// one plane state.
				symbolDrawer.WorkPlaneHandler = drawingSession.WorkPlaneHandler;
				symbolDrawer.OriginalPlane = drawingSession.OriginalPlane;
				
				// -------------------------------
				// FIND CURRENT DRAWING SELECTION
				List<View> csv = new List<View>();
				// Each index k of csv and csb refers to the same view and its reinforcement list.
				// Reinforcement is collected once per distinct view, and all items in that view
				// share one list instance. For example, with items in views A, A and B,
				// CollectReinforcement runs twice, and the first two items get the same list.
				List<List<ReinforcementBase>> csb = new List<List<ReinforcementBase>>();
				
				foreach(DrawingSource.RebarItem mr in drawingSource.Items) {
					int csIndex = -1;
					for(int k = 0; k < csv.Count; ++k) {
						// Views are matched with IsSameDatabaseObject, not by reference, so two
						// View objects for one drawing view count as the same view.
						if(csv[k].IsSameDatabaseObject(mr.View)) {
							csIndex = k;
							break;
						}
					}
					
					if(csIndex != -1) {
						mr.Reinforcements = csb[csIndex];
					} else {
						csv.Add(mr.View);
						// After CollectReinforcement, the list is read from
						// drawingSource.Reinforcements, so this read must follow the call
						// directly.
						drawingSource.CollectReinforcement(mr.View);
						csb.Add(drawingSource.Reinforcements);
						mr.Reinforcements = drawingSource.Reinforcements;
					}
				}
				
				// The second pass resolves each item's model part from its drawing part's
				// ModelIdentifier. Items whose object is not a Part are skipped.
				foreach(DrawingSource.RebarItem dmr in drawingSource.Items) {
					dmr.Part = drawingSource.Model.SelectModelObject(dmr.DrawingPart.ModelIdentifier) as Tekla.Structures.Model.Part;
					if(dmr.Part != null) {
						
						// GET LIST OF REFERENCED REINFORCING BARS
						drawingSource.Reinforcements = dmr.Reinforcements;
						
						// drawingSource.Reinforcements is pointed at this item's shared list,
						// replacing the list left by the last collection in the first pass. Items
						// with an empty list draw nothing.
						if(drawingSource.Reinforcements.Count > 0) {
							// The plane is set to the view's display coordinate system only while
							// this item is drawn. It is put back right after, so the next item
							// starts from the original plane.
							TransformationPlane tp = new TransformationPlane(dmr.View.DisplayCoordinateSystem);
							drawingSession.WorkPlaneHandler.SetCurrentTransformationPlane(tp);
														
							// The session draws when it is enabled, and also when selected objects
							// already carry symbols, even if Prepare failed.
							if((drawingSession.Enabled)||(selectedRebarsHaveSymbols)) {
								drawingSession.DrawSymbols(dmr);
							}
							
							if(symbolDrawer.Enabled) {
								symbolDrawer.Draw(dmr.Part, dmr.View);
							}					
							
							drawingSession.WorkPlaneHandler.SetCurrentTransformationPlane(drawingSession.OriginalPlane);
						}
					}
				}

			} finally {
				// The drawing is committed even if an exception ends the loop, so changes made
				// before the failure are kept.
				drawingSource.DrawingHandler.GetActiveDrawing().CommitChanges();
				
				// Both values are null-checked because an exception before they are captured
				// leaves them unset. Finish is called only for a session that stayed enabled.
				if((drawingSession.WorkPlaneHandler != null)&&(drawingSession.OriginalPlane != null)) {
					drawingSession.WorkPlaneHandler.SetCurrentTransformationPlane(drawingSession.OriginalPlane);
				}
				
				if(drawingSession.Enabled) {
					drawingSession.Finish();
				}				
			}
			
			// The captured selection is selected again. Any failure here is swallowed, so it
			// cannot undo the committed drawing. The list is copied into an ArrayList because
			// SelectObjects takes one.
			try {
				// INTERACT WITH SELECTION
				if((esObjList != null)&&(esObjList.Count > 0)) {
					ArrayList al = new ArrayList();
					al.AddRange(esObjList);
					drawingSource.SelectObjects(al);
				}
			} catch {

			}			
			
		}
		
		// ------------------------------------------------------------
		
		#region Controls collect fuctions

		private bool ReadPlateOptions() { // set text from the datafields in the GUI into the label options
			
			// ---
			{ // FIRST LABEL
				// Index 0 of comboBox84 enables the primary label. Any other index, including -1
				// when nothing is selected, disables it.
				LabelDrawer.PlacementOptions lpar = drawingSession.Labels.PrimaryOptions;
				
				lpar.IsEnabled = comboBox84.SelectedIndex == 0;

				// link length
				try { if(textBox32.Text != string.Empty) drawingSession.Labels.PrimaryOptions.Offsets[0] = double.Parse(textBox32.Text); else drawingSession.Labels.PrimaryOptions.Offsets[0] = 0.0; } catch { drawingSession.Labels.PrimaryOptions.Offsets[0] = 0.0; }  
				// Both offsets follow one parse rule: empty text gives 0.0, text double.Parse
				// cannot read also gives 0.0, and otherwise the parsed value is used. For example,
				// "12.5" gives 12.5 and "abc" gives 0.0. Parsing uses the current culture.
				try { if(textBox35.Text != string.Empty) drawingSession.Labels.PrimaryOptions.Offsets[1] = double.Parse(textBox35.Text); else drawingSession.Labels.PrimaryOptions.Offsets[1] = 0.0; } catch { drawingSession.Labels.PrimaryOptions.Offsets[1] = 0.0; }  

				// Alignment and Mode store the raw selected index, which is -1 when nothing is
				// selected.
				drawingSession.Labels.PrimaryOptions.Alignment = comboBox83.SelectedIndex;	    
				drawingSession.Labels.PrimaryOptions.Mode = imageComboBox49.SelectedIndex;
				
				// link distance
				try { if(textBox31.Text != string.Empty) drawingSession.Labels.PrimaryOptions.Distance = double.Parse(textBox31.Text); else drawingSession.Labels.PrimaryOptions.Distance = 0.0; } catch { drawingSession.Labels.PrimaryOptions.Distance = 0.0; }
				
				// Count is the selected index of imageComboBox48, not a number typed by the user.
				drawingSession.Labels.PrimaryOptions.Count = imageComboBox48.SelectedIndex;				

				// properties
				drawingSession.Labels.PrimaryOptions.Label = GetAttributeValue<string>(textBox34); // label specification text
				
				// Prefix and TextStyle use SelectedItem as string, so they are null when nothing
				// is selected.
				drawingSession.Labels.PrimaryOptions.Prefix = comboBox79.SelectedItem as string;
				
				// Precision is taken as the selected index of comboBox80.
				drawingSession.Labels.PrimaryOptions.Precision = comboBox80.SelectedIndex;
								
				drawingSession.Labels.PrimaryOptions.TextStyle = comboBox81.SelectedItem as string;
			}

			// ---
			{ // SECOND LABEL
				// Mirrors the primary label, using a different set of controls: comboBox85 enables
				// it, textBox30 and textBox36 give the offsets, comboBox82 the alignment,
				// imageComboBox47 the mode, textBox29 the distance, imageComboBox46 the count,
				// textBox33 the label, and comboBox76, comboBox78 and comboBox77 the prefix,
				// precision and style.
				LabelDrawer.PlacementOptions middleLine = drawingSession.Labels.SecondaryOptions;
				
				middleLine.IsEnabled = comboBox85.SelectedIndex == 0;				

				// link length
				try { if(textBox30.Text != string.Empty) drawingSession.Labels.SecondaryOptions.Offsets[0] = double.Parse(textBox30.Text); else drawingSession.Labels.SecondaryOptions.Offsets[0] = 0.0; } catch { drawingSession.Labels.SecondaryOptions.Offsets[0] = 0.0; }  
				try { if(textBox36.Text != string.Empty) drawingSession.Labels.SecondaryOptions.Offsets[1] = double.Parse(textBox36.Text); else drawingSession.Labels.SecondaryOptions.Offsets[1] = 0.0; } catch { drawingSession.Labels.SecondaryOptions.Offsets[1] = 0.0; }  

				drawingSession.Labels.SecondaryOptions.Alignment = comboBox82.SelectedIndex;	    
				drawingSession.Labels.SecondaryOptions.Mode = imageComboBox47.SelectedIndex;
				
				// link distance
				try { if(textBox29.Text != string.Empty) drawingSession.Labels.SecondaryOptions.Distance = double.Parse(textBox29.Text); else drawingSession.Labels.SecondaryOptions.Distance = 0.0; } catch { drawingSession.Labels.SecondaryOptions.Distance = 0.0; }
				
				drawingSession.Labels.SecondaryOptions.Count = imageComboBox46.SelectedIndex;				

				// properties
				drawingSession.Labels.SecondaryOptions.Label = GetAttributeValue<string>(textBox33); // label specification text

				drawingSession.Labels.SecondaryOptions.Prefix = comboBox76.SelectedItem as string;
				
				drawingSession.Labels.SecondaryOptions.Precision = comboBox78.SelectedIndex;
								
				drawingSession.Labels.SecondaryOptions.TextStyle = comboBox77.SelectedItem as string;
			}

			// Always returns true, so this step never stops the chain in OnButtonClicked.
			return true;																						
		}
		
		private bool ReadBarOptions() { // set text from the datafields in the GUI into the mark options

			// ---
			{ // BAR LINE
				// m_lpar is another name for drawingSession.Marks, so settings made through either
				// name go to the same mark options.
				MarkDrawer m_lpar = drawingSession.Marks;
				
				// The mark is shown only when index 0 of comboBox88 is selected.
				m_lpar.ShowMark = comboBox88.SelectedIndex == 0;

				m_lpar.CenterPlacement = imageComboBox50.SelectedIndex;
				m_lpar.AnchorMode = comboBox90.SelectedIndex;

				drawingSession.Marks.OffsetMode = comboBox104.SelectedIndex;

		    	// link distance				
				try { if(textBox38.Text != string.Empty) drawingSession.Marks.Spacings[0] = double.Parse(textBox38.Text); else drawingSession.Marks.Spacings[0] = 0.0; } catch { drawingSession.Marks.Spacings[0] = 0.0; }
		    	// Both spacings use the same rule as the label offsets: empty or unreadable text
		    	// becomes 0.0.
		    	try { if(textBox37.Text != string.Empty) drawingSession.Marks.Spacings[1] = double.Parse(textBox37.Text); else drawingSession.Marks.Spacings[1] = 0.0; } catch { drawingSession.Marks.Spacings[1] = 0.0; }	    
				drawingSession.Marks.SpacingMode = comboBox87.SelectedIndex;
				drawingSession.Marks.NumberFormat = comboBox89.SelectedIndex;
				drawingSession.Marks.DecimalPlaces = comboBox92.SelectedIndex;

				// Insertion side comes from comboBox91's index. FontSettings takes
				// comboBox93.Text, so typed text is accepted as well as a listed item.
				drawingSession.Marks.InsertionSide = comboBox91.SelectedIndex;
				
				// label
				drawingSession.Marks.FontSettings = comboBox93.Text;
			}

			// Always returns true.
			return true;																						
		}
		#endregion
		
		// ------------------------------------------------------------
		
		#region Dialog fuctions 

		private void OnButtonClicked(ButtonClickedOptions og) {
			// If the source is not ready, a message is shown and the method returns before any
			// plane change or button locking.
			if(!drawingSource.IsReady()) {
				ShowMessageBox(GetText(ResourceStrings.GetString(11950)), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;   					
			}

			// The SetPlane Begin/End pair wraps all the work. End runs on both the normal path and
			// the exception path.
			SetPlane spChgWP = new SetPlane(drawingSource.Model);
			spChgWP.Begin();
			
			try {
				// New objects on each click mean settings from an earlier run do not carry over.
				// They must exist before the Read methods fill them.
				drawingSession = new DrawingSession(this, drawingSource);
				symbolDrawer = new SymbolDrawer(this, drawingSource);

				// disable the buttons while working
				foreach(Button b in new Button[]{ button4, button5 }) {
					// All five buttons are disabled while working, so a second click cannot start
					// an overlapping run.
					b.Enabled = false;					
				}
				
				foreach(Button c in new Button[]{ button3, button1, button2 }) {
					c.Enabled = false;
				}				

				Cursor = Cursors.WaitCursor;
				
				ActualClickedButton = og;
							
				// The && chain stops at the first Read method that returns false. In that case
				// nothing is applied, but the buttons and cursor are still restored below.
				if(ReadGeneralOptions()&&ReadViewOptions()&&ReadBarOptions()&&ReadPlateOptions()) {

					// Exactly one apply method runs for each of the four button values. Any other
					// value applies nothing.
					if(og == ButtonClickedOptions.APPLY) {
						ApplyToAll();
					} else if(og == ButtonClickedOptions.SELECTED_VIEWS) {
						ApplyToSelectedViews();
					} else if(og == ButtonClickedOptions.SELECTED_DRAWINGS) {
						ApplyToSelectedDrawings();
					} else if(og == ButtonClickedOptions.SELECTED_REBARS) {
						ApplyToSelectedRebars();
					}
				}
				
				// enabling the buttons again
				foreach(Button b in new Button[]{ button4, button5 }) {
					b.Enabled = true;					
				}
				foreach(Button c in new Button[]{ button3, button1, button2 }) {
					c.Enabled = true;					
				}								

				Cursor = Cursors.Default;
				
			} catch(Exception) {
				// On failure, the plane is restored, all buttons are re-enabled and the cursor is
				// reset. Then throw rethrows the original exception. The later End call is
				// skipped, so End runs only once.
				spChgWP.End();
				foreach(Button b in new Button[]{ button4, button5, button3, button1, button2 }) {
					b.Enabled = true;
				}
				Cursor = Cursors.Default;
				throw;
			}			
			
			// Reached only when no exception was thrown. It closes the Begin made at the start.
			spChgWP.End();
		}
		#endregion				
		
	}
	
}
