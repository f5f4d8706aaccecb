using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Tekla.Structures.Drawing;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;

namespace CS_Loads_On_Drawings_DR006
{
    /// <summary>
    /// Draws the model's loads into the views of the active drawing. Each load of the model that passes the load-group
    /// filter gets, in every view: a symbol (symbol file, number, colour, height) at its point (a point load's position,
    /// the middle of a line load, the centre of an area load); a line load also two lines along it, the edges of a band
    /// as wide as its line width; an area load also a polygon over its corners; and, when asked, a text with the load's
    /// value and/or load-group name above the symbol. Line and polygon attribute files (and the line width) come from
    /// the first magnitude range holding the load's value, else from the general settings.
    /// Values: point loads in kN, line loads in kN/m, area loads in kN/m2 (the model holds N, N/mm and N/mm2).
    /// </summary>
    public class LoadsDrawings
    {
        /// <summary>
        /// Width and height of the colour swatch drawn for each item in the colour combobox.
        /// </summary>
        public Size COLOR_COMBOBOX_ITEM_SIZE = new Size(47, 5);

        /// <summary>
        /// The drawing colours offered for the symbol, index-aligned with m_SymbolColorComboboxColors and
        /// m_SymbolColorComboboxColorNames.
        /// </summary>
        public DrawingColors[] m_SymbolColorComboboxDrawingColors = new DrawingColors[]
        {
            DrawingColors.Invisible,
            DrawingColors.Black,
            DrawingColors.Red,
            DrawingColors.Green,
            DrawingColors.Blue,
            DrawingColors.Cyan,
            DrawingColors.Yellow,
            DrawingColors.Magenta,
            DrawingColors.Brown,
            DrawingColors.DarkGreen,
            DrawingColors.DarkBlue,
            DrawingColors.Forest,
            DrawingColors.Orange,
            DrawingColors.Gray
        };

        /// <summary>
        /// The swatch colour of each entry.
        /// </summary>
        public Color[] m_SymbolColorComboboxColors = new Color[]
        {
            Color.FromArgb(231, 231, 231),
            Color.Black,
            Color.Red,
            Color.FromArgb(0, 255, 0),
            Color.FromArgb(0, 0, 255),
            Color.FromArgb(0, 255, 255),
            Color.FromArgb(224, 224, 0),
            Color.FromArgb(255, 0, 255),
            Color.FromArgb(128, 64, 64),
            Color.FromArgb(0, 143, 0),
            Color.FromArgb(51, 51, 153),
            Color.FromArgb(0, 128, 128),
            Color.FromArgb(255, 102, 0),
            Color.FromArgb(150, 150, 150)
        };

        /// <summary>
        /// One name per entry: the host's name of the drawing colour.
        /// </summary>
        public string[] m_SymbolColorComboboxColorNames;

        public string nameTextAttributes = "";

        public string nameLineAttributes = "";

        public string namePolygonAttributes = "";

        public string nameSymbolAttributes = "";

        public int numberSymbolAttributes;

        public int indexSymbolColor;

        public string symbolSize = "";

        public double symbolHeight;

        public double lineWidth;

        public double minLineWidth;

        public bool onlySelectingView;

        public bool addLoadGroupName;

        public bool addLoadValue;

        public bool useLineRanges;

        public bool usePolygonRanges;

        public bool excludeLoadGroup;

        public string filterName = "";

        public List<RangeData> lineRangeList = new List<RangeData>();

        public List<RangeData> polygonRangeList = new List<RangeData>();

        private DrawingHandler drawingHandler;

        private Model model;

        private pelnovel.PrivoRix localization;

        public LoadsDrawings()
        {
            this.m_SymbolColorComboboxColorNames = new string[this.m_SymbolColorComboboxDrawingColors.Length];
            for (int i = 0; i < this.m_SymbolColorComboboxDrawingColors.Length; i++)
            {
                this.m_SymbolColorComboboxColorNames[i] = this.m_SymbolColorComboboxDrawingColors[i].ToString();
            }
        }

        /// <summary>
        /// Takes the connections for a run; the thinnest line width is 0.1 paper mm.
        /// </summary>
        public void LoadsDrawingsInit(DrawingHandler drawingHandler, Model model, pelnovel.PrivoRix localization)
        {
            this.drawingHandler = drawingHandler;
            this.model = model;
            this.localization = localization;
            this.minLineWidth = 0.1;
        }

        /// <summary>
        /// Draws the loads into the views of the active drawing. Returns 1 when no drawing is active, 2 when the selected
        /// views are to be left out but none is selected, 3 when cancelled, 0 when done. Progress goes from 0 to 1000.
        /// </summary>
        public int LoadDraw(BackgroundWorker worker)
        {
            Tekla.Structures.Drawing.Drawing activeDrawing = this.drawingHandler.GetActiveDrawing();
            if (activeDrawing == null)
            {
                return 1;
            }
            List<int> selectedViews = new List<int>();
            if (this.onlySelectingView)
            {
                DrawingObjectEnumerator selected = this.drawingHandler.GetDrawingObjectSelector().GetSelected();
                while (selected.MoveNext())
                {
                    if (selected.Current is Tekla.Structures.Drawing.View)
                    {
                        selectedViews.Add(selected.Current.GetIdentifier().ID);
                    }
                }
                if (selectedViews.Count == 0)
                {
                    return 2;
                }
            }
            List<Tekla.Structures.Drawing.View> views = new List<Tekla.Structures.Drawing.View>();
            DrawingObjectEnumerator viewEnumerator = activeDrawing.GetSheet().GetViews();
            while (viewEnumerator.MoveNext())
            {
                Tekla.Structures.Drawing.View view = viewEnumerator.Current as Tekla.Structures.Drawing.View;
                if (view != null && !selectedViews.Contains(view.GetIdentifier().ID))
                {
                    views.Add(view);
                }
            }
            List<Load> loads = new List<Load>();
            ModelObjectEnumerator loadEnumerator = this.model.GetModelObjectSelector().GetAllObjectsWithType(new Type[] { typeof(Load) });
            while (loadEnumerator.MoveNext())
            {
                Load load = loadEnumerator.Current as Load;
                if (load != null && this.PassesLoadGroupFilter(load))
                {
                    loads.Add(load);
                }
            }
            int total = views.Count * loads.Count;
            int done = 0;
            worker.ReportProgress(0);
            foreach (Tekla.Structures.Drawing.View view in views)
            {
                foreach (Load load in loads)
                {
                    if (worker.CancellationPending)
                    {
                        activeDrawing.CommitChanges();
                        return 3;
                    }
                    this.DrawLoad(view, load);
                    done++;
                    worker.ReportProgress(done * 1000 / total);
                }
            }
            activeDrawing.CommitChanges();
            worker.ReportProgress(1000);
            return 0;
        }

        /// <summary>
        /// Without the load-group mode every load is drawn; with it only the loads of the load group named filterName.
        /// </summary>
        private bool PassesLoadGroupFilter(Load load)
        {
            if (!this.excludeLoadGroup)
            {
                return true;
            }
            return this.GroupName(load) == this.filterName;
        }

        private string GroupName(Load load)
        {
            if (load.Group == null || load.Group.Name == null)
            {
                return "";
            }
            return load.Group.Name;
        }

        private void DrawLoad(Tekla.Structures.Drawing.View view, Load load)
        {
            Matrix toView = MatrixFactory.ToCoordinateSystem(view.DisplayCoordinateSystem);
            double scale = view.Attributes.Scale;
            Tekla.Structures.Geometry3d.Point at;
            double value;
            string unit;
            if (load is LoadPoint)
            {
                LoadPoint loadPoint = (LoadPoint)load;
                at = toView.Transform(loadPoint.Position);
                value = loadPoint.P.GetLength() / 1000.0;
                unit = "kN";
            }
            else if (load is LoadLine)
            {
                LoadLine loadLine = (LoadLine)load;
                Tekla.Structures.Geometry3d.Point start = toView.Transform(loadLine.StartPoint);
                Tekla.Structures.Geometry3d.Point end = toView.Transform(loadLine.EndPoint);
                at = new Tekla.Structures.Geometry3d.Point((start.X + end.X) / 2.0, (start.Y + end.Y) / 2.0, (start.Z + end.Z) / 2.0);
                value = loadLine.P1.GetLength();
                unit = "kN/m";
                this.DrawLineLoad(view, start, end, value, scale);
            }
            else if (load is LoadArea)
            {
                LoadArea loadArea = (LoadArea)load;
                List<Tekla.Structures.Geometry3d.Point> corners = new List<Tekla.Structures.Geometry3d.Point>();
                corners.Add(loadArea.Point1);
                corners.Add(loadArea.Point2);
                corners.Add(loadArea.Point3);
                if (loadArea.LoadForm == LoadArea.AreaLoadFormEnum.LOAD_FORM_AREA_PARALLELOGRAM)
                {
                    corners.Add(new Tekla.Structures.Geometry3d.Point(loadArea.Point1.X + loadArea.Point3.X - loadArea.Point2.X, loadArea.Point1.Y + loadArea.Point3.Y - loadArea.Point2.Y, loadArea.Point1.Z + loadArea.Point3.Z - loadArea.Point2.Z));
                }
                PointList points = new PointList();
                double x = 0.0;
                double y = 0.0;
                double z = 0.0;
                foreach (Tekla.Structures.Geometry3d.Point corner in corners)
                {
                    Tekla.Structures.Geometry3d.Point p = toView.Transform(corner);
                    points.Add(p);
                    x += p.X;
                    y += p.Y;
                    z += p.Z;
                }
                at = new Tekla.Structures.Geometry3d.Point(x / corners.Count, y / corners.Count, z / corners.Count);
                value = loadArea.P1.GetLength() * 1000.0;
                unit = "kN/m2";
                RangeData range = this.FindRange(this.polygonRangeList, value);
                string attributes = (range != null) ? range.name : this.namePolygonAttributes;
                new Tekla.Structures.Drawing.Polygon(view, points, new Tekla.Structures.Drawing.Polygon.PolygonAttributes(attributes)).Insert();
            }
            else
            {
                return;
            }
            Symbol.SymbolAttributes symbolAttributes = new Symbol.SymbolAttributes();
            symbolAttributes.Height = this.symbolHeight;
            if (this.indexSymbolColor >= 0 && this.indexSymbolColor < this.m_SymbolColorComboboxDrawingColors.Length)
            {
                symbolAttributes.Color = this.m_SymbolColorComboboxDrawingColors[this.indexSymbolColor];
            }
            new Symbol(view, at, new SymbolInfo(this.nameSymbolAttributes, this.numberSymbolAttributes), symbolAttributes).Insert();
            if (this.addLoadValue || this.addLoadGroupName)
            {
                List<string> parts = new List<string>();
                if (this.addLoadValue)
                {
                    parts.Add(value.ToString("0.###", CultureInfo.InvariantCulture) + " " + unit);
                }
                if (this.addLoadGroupName)
                {
                    parts.Add(this.GroupName(load));
                }
                Tekla.Structures.Geometry3d.Point textPoint = new Tekla.Structures.Geometry3d.Point(at.X, at.Y + this.symbolHeight * scale, at.Z);
                new Tekla.Structures.Drawing.Text(view, textPoint, string.Join(" ", parts.ToArray()), new Tekla.Structures.Drawing.Text.TextAttributes(this.nameTextAttributes)).Insert();
            }
        }

        /// <summary>
        /// The two edges of a band along the load, as wide as the range's (or the general) line width at the view's
        /// scale. A load seen end-on draws no lines.
        /// </summary>
        private void DrawLineLoad(Tekla.Structures.Drawing.View view, Tekla.Structures.Geometry3d.Point start, Tekla.Structures.Geometry3d.Point end, double value, double scale)
        {
            RangeData range = this.FindRange(this.lineRangeList, value);
            string attributes = (range != null) ? range.name : this.nameLineAttributes;
            double width = (range != null) ? range.width : this.lineWidth;
            double dx = end.X - start.X;
            double dy = end.Y - start.Y;
            double length = Math.Sqrt(dx * dx + dy * dy);
            if (length < 1e-6)
            {
                return;
            }
            double half = width * scale / 2.0;
            double nx = -dy / length * half;
            double ny = dx / length * half;
            for (int side = -1; side <= 1; side += 2)
            {
                Tekla.Structures.Geometry3d.Point a = new Tekla.Structures.Geometry3d.Point(start.X + side * nx, start.Y + side * ny, start.Z);
                Tekla.Structures.Geometry3d.Point b = new Tekla.Structures.Geometry3d.Point(end.X + side * nx, end.Y + side * ny, end.Z);
                new Tekla.Structures.Drawing.Line(view, a, b, new Tekla.Structures.Drawing.Line.LineAttributes(attributes)).Insert();
            }
        }

        /// <summary>
        /// The first range (in row order) whose bounds hold the value, or null.
        /// </summary>
        private RangeData FindRange(List<RangeData> ranges, double value)
        {
            if (ranges == null)
            {
                return null;
            }
            foreach (RangeData range in ranges)
            {
                if (value >= range.min && value <= range.max)
                {
                    return range;
                }
            }
            return null;
        }
    }
}
