using System;
using System.Globalization;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;

using Line = Tekla.Structures.Drawing.Line;

namespace CS_Ordinate_dim_function_Net_m035
{
    public enum OrdinateDimensionNoteType
    {
        ANGLE,
        SLOPPED_DISTANCE
    }

    public enum OrdinateDimensionLabelPosition
    {
        TOP,
        BOTTOM,
        MIDDLE
    }

    /// <summary>
    /// A note between two points of a view: a line from the start to the end point and a text of the line's angle
    /// against the ordinate system's X axis (ANGLE) or of the line's length (SLOPPED_DISTANCE), above the line's middle
    /// (TOP), below it (BOTTOM) or on it (MIDDLE). Paper sizes are multiplied by the view's scale.
    /// </summary>
    public class OrdinateDimensionNote
    {
        private readonly double axisAngle;
        private readonly Point startPoint;
        private readonly Point endPoint;
        private readonly double textHeight;
        private readonly double textGap;
        private readonly double decimals;
        private readonly double lineExtension;
        private readonly OrdinateDimensionNoteType noteType;
        private readonly OrdinateDimensionLabelPosition labelPosition;
        private readonly string textAttributesFile;

        /// <summary>
        /// originX/originY: the ordinate system's origin (neither an angle nor a length depends on it);
        /// axisAngle: the angle of its X axis (degrees); textHeight, textGap (between line and text) and lineExtension
        /// (past both points) in paper units; decimals of the text; textAttributesFile: "" for the standard text.
        /// </summary>
        public OrdinateDimensionNote(double originX, double originY, double axisAngle, Point startPoint, Point endPoint,
            double textHeight, double textGap, double decimals, double lineExtension,
            OrdinateDimensionNoteType noteType, OrdinateDimensionLabelPosition labelPosition, string textAttributesFile)
        {
            this.axisAngle = axisAngle;
            this.startPoint = startPoint;
            this.endPoint = endPoint;
            this.textHeight = textHeight;
            this.textGap = textGap;
            this.decimals = decimals;
            this.lineExtension = lineExtension;
            this.noteType = noteType;
            this.labelPosition = labelPosition;
            this.textAttributesFile = textAttributesFile;
        }

        public View View { get; set; }

        /// <summary>Inserts the line and the text in the view; false when there is no view or the points coincide.</summary>
        public bool DrawNote()
        {
            if (View == null || startPoint == null || endPoint == null)
                return false;
            double dx = endPoint.X - startPoint.X;
            double dy = endPoint.Y - startPoint.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
                return false;
            double scale = View.Attributes.Scale;
            double ux = dx / length;
            double uy = dy / length;

            double extension = lineExtension * scale;
            Line line = new Line(View,
                new Point(startPoint.X - ux * extension, startPoint.Y - uy * extension, startPoint.Z),
                new Point(endPoint.X + ux * extension, endPoint.Y + uy * extension, endPoint.Z));
            line.Insert();

            double value;
            if (noteType == OrdinateDimensionNoteType.ANGLE)
            {
                value = Math.Atan2(dy, dx) * 180 / Math.PI - axisAngle;
                value = value - 360 * Math.Ceiling((value - 180) / 360);
            }
            else
            {
                value = Distance.PointToPoint(startPoint, endPoint);
            }
            int places = Math.Max(0, (int)Math.Round(decimals));
            string textString = value.ToString("F" + places, CultureInfo.InvariantCulture);

            // The text reads along the line, upright: its direction is folded into (-90, 90] and "above" is to its left.
            double tx = ux, ty = uy;
            if (tx < 0 || (tx == 0 && ty < 0))
            {
                tx = -tx;
                ty = -ty;
            }
            double offset = 0;
            if (labelPosition == OrdinateDimensionLabelPosition.TOP)
                offset = (textGap + textHeight / 2) * scale;
            else if (labelPosition == OrdinateDimensionLabelPosition.BOTTOM)
                offset = -(textGap + textHeight / 2) * scale;
            Point position = new Point((startPoint.X + endPoint.X) / 2 - ty * offset, (startPoint.Y + endPoint.Y) / 2 + tx * offset,
                (startPoint.Z + endPoint.Z) / 2);

            Text.TextAttributes textAttributes = string.IsNullOrEmpty(textAttributesFile) ? new Text.TextAttributes() : new Text.TextAttributes(textAttributesFile);
            textAttributes.Font.Height = textHeight;
            textAttributes.Angle = Math.Atan2(ty, tx) * 180 / Math.PI;
            textAttributes.PlacingAttributes.IsFixed = true;
            Text text = new Text(View, position, textString, textAttributes);
            return text.Insert();
        }
    }
}
