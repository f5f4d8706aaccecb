/*
 * Lets the user pick two points in one drawing view and then draws an ordinate dimension note
 * between them. DefineInput picks the first point and draws a temporary cross mark with two
 * labels, turned by the angle typed in the form. It then picks the second point and removes the
 * mark in a finally block. Run asks Security for permission; when granted, RunPermitted hands the
 * inputs to the data object once and builds an OrdinateDimensionNote from its settings. The two
 * object lists carry the mark from Create_Mark to Delete_Mark.
 */
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Plugins;
using Tekla.Structures.Drawing;
using Tekla.Structures.Drawing.UI;
using Tekla.Structures.Drawing.Tools;
using System;
using System.Collections.Generic;
using System.Globalization;

using pelnovel;

using Line = Tekla.Structures.Drawing.Line;

namespace CS_Ordinate_dim_function_Net_m035
{
    [Plugin("CS_Ordinate_dim_function_Net_m035")]
    [PluginUserInterface("CS_Ordinate_dim_function_Net_m035.CSOrdinatedimfunctionNetm035Form")]
    public class CSOrdinatedimfunctionNetm035Plugin : DrawingPluginBase
    {
        /// <summary>
        /// Wraps the plugin's StructuresData; its settings and IsValid are read only after SetInput
        /// has been given the picked inputs.
        /// </summary>
        private OrdinateDimensionData data;
        /// <summary>
        /// Set only on the first RunPermitted call; later calls reuse it and ignore the input they
        /// are passed.
        /// </summary>
        private List<InputDefinition> m_PluginInputDefinitionList;
        /// <summary>
        /// Assigned in DefineInput only when both picks land in the same view.
        /// </summary>
        public View view = null;
        /// <summary>
        /// Hold the lines and texts inserted by the latest Create_Mark so Delete_Mark can remove
        /// them after picking.
        /// </summary>
        private List<Line> m_list_auxiliary_lines;
        private List<Text> m_list_my_texts;
        PrivoRix cs_localization;

        /// <summary>
        /// Parses the form's angle text with a culture whose name comes from the string table; any
        /// exception during parsing yields 0 degrees.
        /// </summary>
        private double GetAngle()
        {
            double angle = 0;
            string input_strinig = CSOrdinatedimfunctionNetm035Form.GetAngleValue();
            try
            {
                angle = Convert.ToDouble(input_strinig, new CultureInfo(StringTable.GetString(14027)));
            }
            catch
            {
                angle = 0;
            }
            return angle;
        }

        /// <summary>
        /// Returns a unit direction for an angle in degrees; x and y only build a pivot that
        /// cancels out, so only the angle matters. Example: 120 gives tan 120 ≈ -1.732, abs ×1000 =
        /// 1732, weights (-1, 1), so the vector is (-1000, 1732) and normalizes to about (-0.5,
        /// 0.866).
        /// </summary>
        private Vector GetNormalVectorByAngle(double x, double y, double angle)
        {
            Vector vector = null;
            // Brings angles above -360 into [0, 360), so -30 becomes 330 and 400 becomes 40.
            angle = (angle + 360) % 360;
            int x_weight = 1;
            int y_weight = 1;
            double z = 1000;
            // The tangent is taken as a magnitude with x fixed at 1000; the quadrant weights below
            // supply the signs it loses.
            double tan_value = Math.Abs(Math.Tan(angle * pelnovel.Constants.DEG_TO_RAD) * z);
            Point pivot_point = new Point(x, y, 0);
            //2,3사분면인 경우 z (변화량) * -1 
            if (angle >= 0 && angle < 90)
            {
                x_weight = 1;
                y_weight = 1;
            }
            else if (angle >= 90 && angle < 180)
            {
                x_weight = -1;
                y_weight = 1;
            }
            else if (angle >= 180 && angle < 270)
            {
                x_weight = -1;
                y_weight = -1;
            }
            else if (angle >= 270 && angle < 360)
            {
                x_weight = 1;
                y_weight = -1;
            }
            Point endPoint = new Point(pivot_point + new Point(z * x_weight, tan_value * y_weight, 0));
            // Subtracting the pivot leaves just the (±1000, ±tan×1000) offset before normalizing.
            vector = new Vector(endPoint - pivot_point);
            return vector.GetNormal();
        }

        /// <summary>
        /// The parameter named length is used as an angle in degrees. Two lines at length+45 and
        /// length-45 cross at point, forming an X turned by that angle. Does nothing when v is
        /// null.
        /// </summary>
        private void Create_Mark(View v, Point point, double length, double angle_margin)
        {
            if (v != null)
            {
                Vector vector = GetNormalVectorByAngle(point.X, point.Y, length + 45);
                Vector vector2 = GetNormalVectorByAngle(point.X, point.Y, length - 45);
                Line.LineAttributes lineAttributes = new Line.LineAttributes();
                LineTypeAttributes lineAttributes1 = lineAttributes.Line;
                DrawingColors drawing_color = DrawingColors.Color16;
                lineAttributes1.Color = drawing_color;
                // Each arm reaches angle_margin × view scale on both sides of point, keeping the
                // mark the same size on paper; margin 50 at scale 20 gives 1000 model units per
                // side.
                Point point1 = new Point(point - (Point)(vector.GetNormal() * angle_margin * v.Attributes.Scale));
                Point point2 = new Point(point + (Point)(vector2.GetNormal() * angle_margin * v.Attributes.Scale));
                Point point3 = new Point(point - (Point)(vector2.GetNormal() * angle_margin * v.Attributes.Scale));
                Point point4 = new Point(point + (Point)(vector.GetNormal() * angle_margin * v.Attributes.Scale));
                Line line1 = new Line(v, point1, point4, lineAttributes);
                Line line2 = new Line(v, point2, point3, lineAttributes);
                line1.Insert();
                line2.Insert();

                        //draw text 
                        Vector vector_draw_dim = GetNormalVectorByAngle(point.X, point.Y, length);
                // The first label sits 10 × scale along the angle, the second the same distance
                // along the perpendicular (angle + 90).
                Point position0 = point + (Point)(vector_draw_dim.GetNormal() * 10 * v.Attributes.Scale);
                Vector vector_text2 = GetNormalVectorByAngle(point.X, point.Y, length + 90);
                Point position2 = point + (Point)(vector_text2.GetNormal() * 10 * v.Attributes.Scale);
                Text.TextAttributes textAttributes = new Text.TextAttributes();
                textAttributes.Font.Bold = true;
                textAttributes.Font.Color = DrawingColors.Color16;
                // Text uses fixed point placing with no frame or arrow, so it stays exactly at the
                // computed positions.
                textAttributes.Font.Height = 5;
                textAttributes.Font.Italic = false;
                textAttributes.Angle = 0;
                textAttributes.Frame.Type = FrameTypes.None;
                textAttributes.ArrowHead.ArrowPosition = ArrowheadPositions.None;
                textAttributes.PlacingAttributes.IsFixed = true;
                textAttributes.PreferredPlacing = PreferredTextPlacingTypes.PointPlacingType();
                Text m_text1 = new Text(v, position0, StringTable.GetString(12626), textAttributes);
                m_text1.Insert();

                Text m_text2 = new Text(v, position2, StringTable.GetString(12636), textAttributes);
                m_text2.Insert();

                // Clearing first means only the most recent mark is tracked for deletion.
                m_list_auxiliary_lines.Clear();
                m_list_auxiliary_lines.Add(line1);
                m_list_auxiliary_lines.Add(line2);
                m_list_my_texts.Clear();
                m_list_my_texts.Add(m_text1);
                m_list_my_texts.Add(m_text2);
                    }
            
        }

        /// <summary>
        /// Selects and deletes each tracked line and text. The lists are not cleared here; the next
        /// Create_Mark clears them. A null view skips everything.
        /// </summary>
        private void Delete_Mark(View view)
        {
            if (view != null)
            {
                foreach (var item in m_list_auxiliary_lines)
                {
                    item.Select();
                    item.Delete();
                }
                foreach (var item in m_list_my_texts)
                {
                    item.Select();
                    item.Delete();
                }
            }
        }
        public CSOrdinatedimfunctionNetm035Plugin(StructuresData data)
        {
            // constructor

            this.data = new OrdinateDimensionData(this, data);
            // Created in the constructor so Create_Mark and Delete_Mark always find lists, even on
            // the first DefineInput.
            m_list_auxiliary_lines = new List<Line>();
            m_list_my_texts = new List<Text>();

            cs_localization = new PrivoRix(StringTable.GetString(14078));
        }

        /// <summary>
        /// Define Plugin Input.
        /// 
        /// This Plugin has two points picked in one view as an input.
        /// </summary>
        /// <returns>List off input definitions</returns>
        public override List<InputDefinition> DefineInput()
        {
            // Stays null when there is no drawing connection. It is an empty list when the first
            // pick is not in a View or the second pick is in a different view.
            List<InputDefinition> InputList = null;

            DrawingHandler MyDrawingHandler = new DrawingHandler();

            if (MyDrawingHandler.GetConnectionStatus())
            {
                InputList = new List<InputDefinition>();
                Picker picker = MyDrawingHandler.GetPicker();
                ViewBase first_view = null;
                ViewBase second_view = null;
                Point first_point = null;
                Point second_point = null;
                View marked_view = null;
                try
                {
                    picker.PickPoint(cs_localization.GetText(StringTable.GetString(12638)), out first_point, out first_view);
                    View picked_view = first_view as View;
                    if (picked_view != null)
                    {
                        marked_view = picked_view;
                        double angle = GetAngle();
                        // The mark is drawn with margin 50, and the view is modified so it is
                        // visible while the user picks the second point.
                        Create_Mark(picked_view, first_point, angle, 50);
                        picked_view.Modify();
                        picker.PickPoint(cs_localization.GetText(StringTable.GetString(12659)), out second_point, out second_view);
                        // Only points from the same view become inputs; both definitions then use
                        // the first view.
                        if (first_view.IsSameDatabaseObject(second_view))
                        {
                            if (first_view != null && first_point != null && second_point != null)
                            {
                                view = first_view as View;
                                InputList.Add(InputDefinitionFactory.CreateInputDefinition(view, first_point));
                                InputList.Add(InputDefinitionFactory.CreateInputDefinition(view, second_point));
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs after success or any picking exception. marked_view is null unless the
                    // first pick was in a View, and errors while deleting are ignored.
                    try
                    {
                        Delete_Mark(marked_view);
                    }
                    catch
                    {
                    }
                }
            }

            return InputList;
        }

        /// <summary>
        /// Always reports true. Exceptions are swallowed and nothing is drawn unless
        /// ObtainPermission returns true.
        /// </summary>
        public override bool Run(List<InputDefinition> input)
        {
            try
            {
                bool permitted = false;
                Security security = Security.GetInstance();
                // Program name and version strings both come from the string table before
                // permission is requested.
                security.SecretProgramNameString = StringTable.GetString(12692);
                security.SecretVersionNumberString = StringTable.GetString(13470);
                permitted = security.ObtainPermission();
                if (permitted)
                {
                    RunPermitted(input);
                }
            }
            catch (Exception)
            {
            }
            return true;
        }

        /// <summary>The work Run does on permission: the note between the two picked points.</summary>
        private void RunPermitted(List<InputDefinition> input)
        {
            // Caching the first input means data.SetInput is called at most once per plugin
            // instance.
            if (m_PluginInputDefinitionList == null)
            {
                m_PluginInputDefinitionList = input;
                data.SetInput(m_PluginInputDefinitionList);
            }
            if (data.IsValid)
            {
                // Entries 0 and 1 are read directly, so two input definitions are needed, as
                // DefineInput builds.
                View note_view = InputDefinitionFactory.GetView(m_PluginInputDefinitionList[0]) as View;
                Point start_point = InputDefinitionFactory.GetPoint(m_PluginInputDefinitionList[0]);
                Point end_point = InputDefinitionFactory.GetPoint(m_PluginInputDefinitionList[1]);
                OrdinateDimensionNoteType note_type = OrdinateDimensionNoteType.SLOPPED_DISTANCE;
                // NoteType 0 selects ANGLE; any other value selects SLOPPED_DISTANCE.
                if (data.NoteType == 0)
                {
                    note_type = OrdinateDimensionNoteType.ANGLE;
                }
                else
                {
                    note_type = OrdinateDimensionNoteType.SLOPPED_DISTANCE;
                }
                OrdinateDimensionLabelPosition label_position = OrdinateDimensionLabelPosition.TOP;
                // LabelPosition 0 is TOP, 1 is BOTTOM, and any other value falls to MIDDLE.
                if (data.LabelPosition == 0)
                {
                    label_position = OrdinateDimensionLabelPosition.TOP;
                }
                else if (data.LabelPosition == 1)
                {
                    label_position = OrdinateDimensionLabelPosition.BOTTOM;
                }
                else
                {
                    label_position = OrdinateDimensionLabelPosition.MIDDLE;
                }
                // The arguments are positional, in the order Setting2, 3, 1, then the points, then
                // 6, 7, 5, 4, type, position, 8; reordering them changes the note.
                OrdinateDimensionNote note = new OrdinateDimensionNote(data.Setting2, data.Setting3, data.Setting1, start_point, end_point, data.Setting6, data.Setting7, data.Setting5, data.Setting4, note_type, label_position, data.Setting8);
                note.View = note_view;
                note.DrawNote();
            }
        }
    }
}
