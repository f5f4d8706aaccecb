using System;
using System.Collections.Generic;
using System.Globalization;
using Tekla.Structures.Geometry3d;
using TSD = Tekla.Structures.Drawing;
using TSM = Tekla.Structures.Model;

namespace pelnovel
{
    public static partial class Drawings
    {
        /// <summary>The code of an element type in a mark's element list: its place in AttributePartTypes (the dialogs list the types in that order).</summary>
        public static int GetPartCodeValue(DrawingPartMark.AttributePartTypes type)
        {
            return (int)type;
        }

        /// <summary>The key the dialogs translate to show an element type.</summary>
        public static string GetPartTranslationValue(DrawingPartMark.AttributePartTypes type)
        {
            return type.ToString();
        }

        /// <summary>
        /// A part mark made of texts and symbols, composed from a model part and an element list, measured and
        /// drawn along a line of a view.
        /// The element list joins its elements with "#"; an element is its code, or its code, '.' and its value:
        /// Text (the text), UDA (a user property of the part), Template (a report property of the part), Symbol
        /// ("file@index"); Length and Size take up to three option indices "code.unit.format.precision" (the
        /// orders of the dimension value units, formats and precisions); NewLine starts a new line; the other
        /// codes are the part's own attributes. The lead text (or, when it is empty, the part's position) is
        /// put before the elements when partPos is 1, after them when 2, and left out when 0.
        /// </summary>
        public class DrawingPartMark
        {
            public enum AttributePartTypes
            {
                PartPosition,
                AssemblyPosition,
                Name,
                Profile,
                Material,
                Class,
                Finish,
                Length,
                Size,
                NewLine,
                // Codes from 10 on have two digits, so the dialogs find their value after the first three characters.
                Text,
                UDA,
                Template,
                Symbol
            }

            /// <summary>The report property of each part attribute code.</summary>
            private static readonly string[] AttributeProperties = { "PART_POS", "ASSEMBLY_POS", "NAME", "PROFILE", "MATERIAL", "CLASS", "FINISH" };
            private static readonly int[] PrecisionSteps = { 1, 2, 4, 8, 10, 16, 100 };

            private class Item
            {
                public string Value;
                public TSD.SymbolInfo Symbol;
                public TSD.Text.TextAttributes Attributes;
                public double Width, Height;
            }

            private readonly TSD.View view;
            private readonly double scale;
            private readonly List<List<Item>> lines = new List<List<Item>>();
            private double symbolAngle;

            public DrawingPartMark(TSM.ModelObject part, TSD.View view, string elements, string textAttributesFile, string textPosAttributesFile, int partPos, string leadText, double scale)
                : this(part, view, elements, textAttributesFile, textPosAttributesFile, partPos, leadText, scale, null)
            {
            }

            public DrawingPartMark(TSM.ModelObject part, TSD.View view, string elements, string textAttributesFile, string textPosAttributesFile, int partPos, string leadText, double scale, TSD.Text.TextAttributes attributes)
            {
                this.view = view;
                this.scale = scale;
                TSD.Text.TextAttributes textAttributes = attributes ?? Load(textAttributesFile);
                TSD.Text.TextAttributes posAttributes = string.IsNullOrEmpty(textPosAttributesFile) ? textAttributes : Load(textPosAttributesFile);
                string lead = string.IsNullOrEmpty(leadText) ? Report(part, AttributeProperties[0]) : leadText;

                lines.Add(new List<Item>());
                if (partPos == 1)
                    AddText(lead, posAttributes);

                foreach (string element in (elements ?? "").Split(new string[] { "#" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] fields = element.Split('.');
                    int code;
                    if (!int.TryParse(fields[0], out code) || !Enum.IsDefined(typeof(AttributePartTypes), code))
                        continue;
                    string value = element.Length > fields[0].Length ? element.Substring(fields[0].Length + 1) : "";

                    switch ((AttributePartTypes)code)
                    {
                        case AttributePartTypes.NewLine:
                            lines.Add(new List<Item>());
                            break;
                        case AttributePartTypes.Text:
                            AddText(value, textAttributes);
                            break;
                        case AttributePartTypes.UDA:
                            AddText(UserProperty(part, value), textAttributes);
                            break;
                        case AttributePartTypes.Template:
                            AddText(Report(part, value), textAttributes);
                            break;
                        case AttributePartTypes.Symbol:
                            string[] symbol = value.Split('@');
                            int index;
                            if (symbol.Length == 2 && int.TryParse(symbol[1], out index))
                            {
                                double size = textAttributes.Font.Height * scale;
                                lines[lines.Count - 1].Add(new Item { Symbol = new TSD.SymbolInfo(symbol[0], index), Attributes = textAttributes, Width = size, Height = size });
                            }
                            break;
                        case AttributePartTypes.Length:
                            double length = 0;
                            if (part != null && part.GetReportProperty("LENGTH", ref length))
                                AddText(FormatLength(length, fields), textAttributes);
                            break;
                        case AttributePartTypes.Size:
                            double width = 0, height = 0;
                            if (part != null && part.GetReportProperty("WIDTH", ref width) && part.GetReportProperty("HEIGHT", ref height))
                                AddText(FormatLength(width, fields) + "x" + FormatLength(height, fields), textAttributes);
                            break;
                        default:
                            AddText(Report(part, AttributeProperties[code]), textAttributes);
                            break;
                    }
                }

                if (partPos == 2)
                    AddText(lead, posAttributes);
            }

            /// <summary>The size of the mark: its widest line, and its lines' heights added.</summary>
            public Size TotalSize
            {
                get { return GetSize(); }
            }

            /// <summary>
            /// The size of the mark in the view: a text is as wide as its characters, each 0.75 font heights, and one
            /// font height high; a symbol is one font height square; all at the scale.
            /// </summary>
            public Size GetSize()
            {
                Size size = new Size();
                foreach (List<Item> line in lines)
                {
                    double width = 0, height = 0;
                    foreach (Item item in line)
                    {
                        width += item.Width;
                        height = Math.Max(height, item.Height);
                    }
                    size.Width = Math.Max(size.Width, width);
                    size.Height += height;
                }
                return size;
            }

            /// <summary>Turns the symbols along the line, kept readable (an angle from -90 up to 90 degrees).</summary>
            public void SetSymbolAngle(TSD.Line line)
            {
                symbolAngle = Math.Atan2(line.EndPoint.Y - line.StartPoint.Y, line.EndPoint.X - line.StartPoint.X) * 180 / Math.PI;
                if (symbolAngle > 90)
                    symbolAngle -= 180;
                else if (symbolAngle <= -90)
                    symbolAngle += 180;
            }

            /// <summary>
            /// Inserts the mark's texts and symbols into the view, reading along the line from start to end, with the
            /// point as the mark's upper left corner (the lines follow each other away from the line's left side).
            /// </summary>
            public void Draw(TSD.Line line, Point point)
            {
                Vector along = new Vector(line.EndPoint.X - line.StartPoint.X, line.EndPoint.Y - line.StartPoint.Y, 0);
                if (along.GetLength() == 0)
                    along = new Vector(1, 0, 0);
                along.Normalize();
                Vector up = new Vector(-along.Y, along.X, 0);
                double angle = Math.Atan2(along.Y, along.X) * 180 / Math.PI;

                double down = 0;
                foreach (List<Item> items in lines)
                {
                    double lineHeight = 0, run = 0;
                    foreach (Item item in items)
                        lineHeight = Math.Max(lineHeight, item.Height);

                    foreach (Item item in items)
                    {
                        double a = run + item.Width / 2, d = down + lineHeight / 2;
                        Point center = new Point(point.X + along.X * a - up.X * d, point.Y + along.Y * a - up.Y * d, point.Z);
                        if (item.Symbol != null)
                        {
                            TSD.Symbol.SymbolAttributes symbolAttributes = new TSD.Symbol.SymbolAttributes();
                            symbolAttributes.Height = item.Attributes.Font.Height;
                            symbolAttributes.Color = item.Attributes.Font.Color;
                            symbolAttributes.Angle = symbolAngle;
                            new TSD.Symbol(view, center, item.Symbol, symbolAttributes).Insert();
                        }
                        else
                        {
                            new TSD.Text(view, center, item.Value, new TSD.AlongLinePlacing(line.StartPoint, line.EndPoint), Turned(item.Attributes, angle)).Insert();
                        }
                        run += item.Width;
                    }
                    down += lineHeight;
                }
            }

            /// <summary>Adds a text to the last line; texts that follow each other with the same attributes make one text, a blank between.</summary>
            private void AddText(string value, TSD.Text.TextAttributes attributes)
            {
                if (string.IsNullOrEmpty(value))
                    return;
                List<Item> line = lines[lines.Count - 1];
                Item last = line.Count > 0 ? line[line.Count - 1] : null;
                if (last != null && last.Symbol == null && last.Attributes == attributes)
                    value = last.Value + " " + value;
                else
                    line.Add(last = new Item { Attributes = attributes, Height = attributes.Font.Height * scale });
                last.Value = value;
                last.Width = value.Length * 0.75 * attributes.Font.Height * scale;
            }

            private static TSD.Text.TextAttributes Load(string attributesFile)
            {
                return string.IsNullOrEmpty(attributesFile) ? new TSD.Text.TextAttributes() : new TSD.Text.TextAttributes(attributesFile);
            }

            /// <summary>A copy of the attributes at the angle, so that each drawn text keeps its own.</summary>
            private static TSD.Text.TextAttributes Turned(TSD.Text.TextAttributes attributes, double angle)
            {
                TSD.Text.TextAttributes turned = new TSD.Text.TextAttributes();
                turned.Font = attributes.Font;
                turned.Frame = attributes.Frame;
                turned.ArrowHead = attributes.ArrowHead;
                turned.PlacingAttributes = attributes.PlacingAttributes;
                turned.PreferredPlacing = attributes.PreferredPlacing;
                turned.UseWordWrapping = attributes.UseWordWrapping;
                turned.Angle = angle;
                return turned;
            }

            private static string Report(TSM.ModelObject part, string name)
            {
                string text = "";
                double number = 0;
                int whole = 0;
                if (part == null || string.IsNullOrEmpty(name))
                    return "";
                if (part.GetReportProperty(name, ref text))
                    return text;
                if (part.GetReportProperty(name, ref number))
                    return number.ToString(CultureInfo.InvariantCulture);
                return part.GetReportProperty(name, ref whole) ? whole.ToString(CultureInfo.InvariantCulture) : "";
            }

            private static string UserProperty(TSM.ModelObject part, string name)
            {
                string text = "";
                double number = 0;
                int whole = 0;
                if (part == null || string.IsNullOrEmpty(name))
                    return "";
                if (part.GetUserProperty(name, ref text))
                    return text;
                if (part.GetUserProperty(name, ref number))
                    return number.ToString(CultureInfo.InvariantCulture);
                return part.GetUserProperty(name, ref whole) ? whole.ToString(CultureInfo.InvariantCulture) : "";
            }

            /// <summary>
            /// A length in millimetres written with the element's options: fields 1-3 index the dimension value
            /// units, formats and precisions (an index outside them takes the first entry).
            /// </summary>
            private static string FormatLength(double millimetres, string[] fields)
            {
                int unit = Option(fields, 1, typeof(TSD.DimensionSetBaseAttributes.DimensionValueUnits));
                int format = Option(fields, 2, typeof(TSD.DimensionSetBaseAttributes.DimensionValueFormats));
                int step = PrecisionSteps[Option(fields, 3, typeof(TSD.DimensionSetBaseAttributes.DimensionValuePrecisions))];

                double value = Math.Abs(millimetres);
                switch ((TSD.DimensionSetBaseAttributes.DimensionValueUnits)unit)
                {
                    case TSD.DimensionSetBaseAttributes.DimensionValueUnits.Centimeter: value /= 10; break;
                    case TSD.DimensionSetBaseAttributes.DimensionValueUnits.Meter: value /= 1000; break;
                    case TSD.DimensionSetBaseAttributes.DimensionValueUnits.Inch: value /= 25.4; break;
                }
                long steps = (long)Math.Round(value * step, MidpointRounding.AwayFromZero);
                string sign = millimetres < 0 && steps > 0 ? "-" : "";
                if (format == (int)TSD.DimensionSetBaseAttributes.DimensionValueFormats.Fraction && steps % step != 0)
                {
                    long gcd = Gcd(steps % step, step);
                    return sign + (steps >= step ? (steps / step) + " " : "") + (steps % step / gcd) + "/" + (step / gcd);
                }
                return sign + ((double)steps / step).ToString("0.####", CultureInfo.InvariantCulture);
            }

            private static long Gcd(long a, long b)
            {
                return b == 0 ? a : Gcd(b, a % b);
            }

            private static int Option(string[] fields, int index, Type options)
            {
                int value;
                return fields.Length > index && int.TryParse(fields[index], out value) && Enum.IsDefined(options, value) ? value : 0;
            }
        }
    }
}
