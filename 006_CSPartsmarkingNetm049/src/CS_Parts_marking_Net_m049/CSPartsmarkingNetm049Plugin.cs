/*
 * Drawing plugin that lets the user pick two points, takes two selected parts, and hands both to
 * PartMarking.DrawPartMarking. DefineInput runs in the open drawing. The user picks two distinct
 * points in a view, and the drawing parts in the current selection are collected once each. The
 * input is accepted only when exactly two parts are present, and it is stored as the parts
 * followed by the two points. Run checks permission through pelnovel.Security. RunPermitted then
 * resolves each drawing part to its model part, puts the part with the higher solid top first,
 * copies the dialog settings onto a PartMarking and draws. The pickInput field carries the input
 * from DefineInput to Run on the same instance.
 */
using CS_Parts_marking_Net_m049;
using Tekla.Structures.Plugins;
using pelnovel;
using System;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing.Tools;
using System.Collections;
using Tekla.Structures.Geometry3d;
using System.Collections.Generic;

namespace CS_Parts_marking_Net_m049
{
    /// <summary>
    /// The plugin and its dialog are bound through these name strings, so renaming the class or the
    /// form also means changing the strings.
    /// </summary>
    [Plugin("CS_Parts_marking_Net_m049")]
    [PluginUserInterface("CS_Parts_marking_Net_m049.CSPartsmarkingNetm049Form")]
    public class CSPartsmarkingNetm049Plugin : DrawingPluginBase
    {
        /// <summary>
        /// Dialog values wrapped around the StructuresData passed to the constructor. Both
        /// DefineInput and RunPermitted load it from the input list, and setPartMarking reads the
        /// mark settings from it.
        /// </summary>
        private PartMarkingInput data;
        /// <summary>
        /// Input built by DefineInput, with the selected parts first and the two picked points
        /// last. RunPermitted reuses it when set and otherwise falls back to the list passed to
        /// Run.
        /// </summary>
        private List<DrawingPluginBase.InputDefinition> pickInput;
        /// <summary>
        /// Points returned by PickTwoPoints; both are reset to null before each pick.
        /// </summary>
        private Point picPt1;
        private Point picPt2;
        /// <summary>
        /// Used by RunPermitted to fetch the model part behind each drawing part's ModelIdentifier.
        /// </summary>
        private Tekla.Structures.Model.Model myModel;

        private View viewMain;
        private DrawingHandler MyDrawingHandler;
        /// <summary>
        /// Turns shared resource values into the prompt texts shown with DisplayPrompt.
        /// </summary>
        private PrivoRix cs_loc;

        public CSPartsmarkingNetm049Plugin(StructuresData data)
        {
            this.data = new PartMarkingInput(this, data);

            myModel = new Tekla.Structures.Model.Model();
            cs_loc = new PrivoRix(ResourceLoader.GetSharedValue(34121));
        }

        public override List<DrawingPluginBase.InputDefinition> DefineInput()
        {
            // Reset so that a call without a drawing connection returns null.
            pickInput = null;
            MyDrawingHandler = new DrawingHandler();
            if (MyDrawingHandler.GetConnectionStatus())
            {
                Drawing MyDrawing = MyDrawingHandler.GetActiveDrawing();
                if (MyDrawing == null)
                {
                    // With no active drawing the prompt is shown and pickInput stays null, which
                    // is still handed to data.GetInputFromForm below.
                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35055)));
                }
                else
                {
                    pickInput = new List<DrawingPluginBase.InputDefinition>();
                    {
                        Picker MyPicker = MyDrawingHandler.GetPicker();

                        ViewBase MyViewBase = null;
                        DrawingObject MyDrawingObject = null;

                        ArrayList pickedListFinal = new ArrayList();

                        picPt1 = null;
                        picPt2 = null;

                        try
                        {
                            #region Select Picker Points
                            bool isPicked = false;
                            // Repeats the pick until the two points differ, so picking the same
                            // spot twice asks again.
                            while (!isPicked)
                            {
                                MyPicker.PickTwoPoints(cs_loc.GetText(ResourceLoader.GetSharedValue(35014)), cs_loc.GetText(ResourceLoader.GetSharedValue(35108)), out picPt1, out picPt2, out MyViewBase);
                                if (!Point.AreEqual(picPt1, picPt2))
                                {
                                    isPicked = true;
                                }
                            }

                            #endregion Select Picker Points

                            #region Select Part
                            // Parts are read only when the points were picked in a view. With a
                            // null view, pickedListFinal stays empty and the count check below
                            // rejects the input.
                            if (MyViewBase != null)
                            {
                                viewMain = (MyViewBase as View);

                                try
                                {
                                    #region Select Part
                                    // Parts come from the drawing's current selection, not from
                                    // the picked points.
                                    DrawingObjectSelector MyDrawingObjectSelector = MyDrawingHandler.GetDrawingObjectSelector();
                                    DrawingObjectEnumerator MyDOObjectEnum = MyDrawingObjectSelector.GetSelected();
                                    MyDOObjectEnum.SelectInstances = false;

                                    List<int> ids = new List<int>();
                                    Part MyPart = null;
                                    while (MyDOObjectEnum.MoveNext())
                                    {
                                        MyDrawingObject = MyDOObjectEnum.Current;
                                        if ((MyDrawingObject != null) && (MyDrawingObject is Part))
                                        {
                                            MyPart = (MyDrawingObject as Part);
                                            MyPart.Select();
                                            // Parts are kept once per model ID, so the same part
                                            // appearing twice in the selection counts as one.
                                            if (!ids.Contains(MyPart.ModelIdentifier.ID))
                                            {
                                                ids.Add(MyPart.ModelIdentifier.ID);
                                                pickedListFinal.Add(MyDrawingObject);
                                            }
                                        }
                                    }
                                    #endregion Select Part
                                }
                                catch
                                {
                                    // A failure while reading the selection only shows a prompt;
                                    // parts collected before it are still added below.
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35131)));
                                }

                                #region Add Points
                                // Parts are added before the points so that RunPermitted finds the
                                // points as the last two entries.
                                for (int pI = 0; pI < pickedListFinal.Count; pI++)
                                {
                                    pickInput.Add(Tekla.Structures.Drawing.Tools.InputDefinitionFactory.CreateInputDefinition(viewMain, pickedListFinal[pI] as DrawingObject));
                                }

                                #endregion Add Points

                                #region Add MiddlePoints
                                if ((picPt1 != null) && (picPt2 != null))
                                {
                                    pickInput.Add(Tekla.Structures.Drawing.Tools.InputDefinitionFactory.CreateInputDefinition(viewMain, picPt1));
                                    pickInput.Add(Tekla.Structures.Drawing.Tools.InputDefinitionFactory.CreateInputDefinition(viewMain, picPt2));
                                    // Checked after both points are added. When
                                    // Geo.CompareTwoPoints3D reports them as matching, the prompt
                                    // is shown and the throw becomes PickerInterruptedException
                                    // below.
                                    if (Geo.CompareTwoPoints3D(picPt1, picPt2))
                                    {
                                        Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35090)));
                                        throw new Exception();
                                    }
                                }

                                #endregion Add MiddlePoints
                            }
                            #endregion Select Part

                            #region If 0 or exact 2 Parts Selected
                            // Exactly two parts are required. Zero, one or more than two parts
                            // each get their own prompt and then abort the pick. With two parts
                            // the list holds four entries: part, part, point, point.
                            if (pickedListFinal.Count != 2)
                            {
                                if (pickedListFinal.Count == 0)
                                {
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35131)));
                                }
                                else if (pickedListFinal.Count == 1)
                                {
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35199)));
                                }
                                else
                                {
                                    Tekla.Structures.Model.Operations.Operation.DisplayPrompt(cs_loc.GetText(ResourceLoader.GetSharedValue(35167)));
                                }

                                throw new Exception();
                            }
                            #endregion If 0 or exact 2 Parts Selected
                        }
                        catch
                        {
                            // Every exception in the pick, including the ones thrown above and any
                            // from the picker itself, reaches the caller as
                            // PickerInterruptedException.
                            throw new PickerInterruptedException();
                        }

                    }
                }
                // Reached after a successful pick and also when there was no active drawing, in
                // which case pickInput is null.
                data.GetInputFromForm(pickInput);
                data.OrderDialog();
            }
            return pickInput;
        }

        /// <summary>
        /// Always returns true. Any exception from the permission check or from RunPermitted is
        /// caught here, and a denied permission simply skips the work.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
            #region License
            pelnovel.Security sec = pelnovel.Security.GetInstance();
            sec.SecretProgramNameString = ResourceLoader.GetSharedValue(35204);
            sec.SecretVersionNumberString = ResourceLoader.GetSharedValue(35302);
            // RunPermitted runs only when ObtainPermission returns true, after the program name
            // and version values are set on the shared Security instance.
            bool flag = sec.ObtainPermission();
            #endregion License

            if (flag)
            {
                RunPermitted(input);
            }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return true;
        }

        /// <summary>
        /// The work Run does on permission: orders the two input parts and draws the leader line and
        /// their marks between the two input points.
        /// </summary>
        private void RunPermitted(List<InputDefinition> input)
        {
            // pickInput is null when DefineInput did not set it on this instance. In that case the
            // list passed to Run is used and loaded into data.
            if (pickInput == null)
            {
                pickInput = input;
                data.GetInputFromForm(pickInput);
            }

            // Nothing is drawn when data.mallManageriArvuti is false.
            if (data.mallManageriArvuti)
            {
                // The view is taken from the first input entry, which is a part.
                View view = (InputDefinitionFactory.GetView(pickInput[0])) as View;
                // More than two entries means at least one part besides the two trailing points.
                if (input.Count > 2)
                {
                    #region Part Selection
                    Part MyPart = null;
                    List<PartMarking.partTypes> plist = new List<PartMarking.partTypes>();
                    List<int> ids = new List<int>();
                    Point p1 = null;
                    Point p2 = null;

                    // The loop bound comes from input while the entries are read from pickInput,
                    // so both are expected to share one layout. For four entries, i runs over 0
                    // and 1 and the points sit at indexes 2 and 3.
                    for (int i = 0; i < input.Count - 2; i++)
                    {
                        if (InputDefinitionFactory.GetDrawingObject(pickInput[i]) is Part)
                        {
                            MyPart = (InputDefinitionFactory.GetDrawingObject(pickInput[i])) as Part;
                            if (!ids.Contains(MyPart.ModelIdentifier.ID))
                            {
                                PartMarking.partTypes p = new PartMarking.partTypes();
                                p.modelPart = myModel.SelectModelObject(MyPart.ModelIdentifier) as Tekla.Structures.Model.Part;
                                p.drawingPart = MyPart;
                                plist.Add(p);
                                ids.Add(MyPart.ModelIdentifier.ID);

                                #region Part Cordinates
                                // p1 and p2 are the maximum points of the first two parts' solids
                                // and serve only the Z comparison below.
                                if (i == 0)
                                {
                                    p1 = p.modelPart.GetSolid().MaximumPoint;
                                }
                                else if (i == 1)
                                {
                                    p2 = p.modelPart.GetSolid().MaximumPoint;
                                }
                                #endregion Part Cordinates
                            }
                        }
                    }
                    #endregion Part Selection

                    // At least two distinct parts are needed; with fewer, nothing is drawn.
                    if (plist.Count > 1)
                    {
                        Point pPt0 = InputDefinitionFactory.GetPoint(pickInput[input.Count - 2]);
                        Point pPt1 = InputDefinitionFactory.GetPoint(pickInput[input.Count - 1]);
                        picPt1 = pPt0;

                        // Drawing happens only when Geo.CompareTwoPoints3D does not report the two
                        // picked points as matching.
                        if (!Geo.CompareTwoPoints3D(pPt0, pPt1))
                        {
                            // Swaps the first two list entries when Compare.GT finds the second
                            // part's solid top higher, so plist[0] holds the higher part. For
                            // example, a maximum Z of 3000 for the first part and 4500 for the
                            // second puts the second part first. p1 and p2 themselves are not
                            // swapped.
                            if (Compare.GT(p2.Z, p1.Z))
                            {
                                PartMarking.partTypes p;
                                p = new PartMarking.partTypes();
                                p.modelPart = plist[1].modelPart;
                                p.drawingPart = plist[1].drawingPart;

                                plist[1] = new PartMarking.partTypes();
                                plist[1] = plist[0];

                                plist[0] = new PartMarking.partTypes();
                                plist[0] = p;
                            }

                            // PartMarkingInit with the model and the settings from setPartMarking
                            // both come before DrawPartMarking. DrawPartMarking receives the view,
                            // both picked points and the ordered parts.
                            PartMarking PM = new PartMarking();
                            PM.PartMarkingInit(myModel);
                            setPartMarking(PM, view);

                            #region Draw Part Marking
                            PM.DrawPartMarking(view, pPt0, pPt1, plist);
                            #endregion Draw Part Marking
                        }
                    }
                }
            }
        }

        #region setPartMarking
        /// <summary>
        /// Copies the dialog settings from data onto the marking. For each of the two marks it
        /// copies the text, part position, text position attributes, create flag and elements. It
        /// then copies indexCB1, A1Prop and A2Prop and the line color, type and arrow. The marking
        /// gets whatever data holds at call time, so data must be loaded from the input first.
        /// </summary>
        public void setPartMarking(PartMarking marking, View view)
        {
            marking.mark1TextAttributes = data.textMark1;
            marking.mark1PartPos = data.partPosMark1;
            marking.mark1TextPosAttributes = data.textMark1PosAttr;
            marking.mark1Create = data.createMark1;
            marking.mark1Elements = data.mark1Items;
            marking.mark2TextAttributes = data.textMark2;
            marking.mark2PartPos = data.partPosMark2;
            marking.mark2TextPosAttributes = data.textMark2PosAttr;
            marking.mark2Create = data.createMark2;
            marking.mark2Elements = data.mark2Items;
            marking.indexCB1 = data.indexCB1;
            marking.A1prop = data.A1Prop;
            marking.A2prop = data.A2Prop;
            marking.lineColor = data.lineColor;
            marking.lineType = data.lineType;
            marking.lineArrow = data.lineArrow;
        }
        #endregion setPartMarking
    }
}
