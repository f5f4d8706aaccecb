// Stand-in for the host CAD program's API: a symbol of a symbol file in a view (record `DrawingSymbol id=.. view=.. SymbolInfo.SymbolFile=.. SymbolInfo.SymbolIndex=..`).
namespace Tekla.Structures.Drawing
{
    using Tekla.Structures.Geometry3d;

    /// <summary>Which symbol: the symbol file and the symbol's number in it.</summary>
    public class SymbolInfo
    {
        public string SymbolFile { get; set; }
        public int SymbolIndex { get; set; }

        public SymbolInfo() { SymbolFile = ""; }
        public SymbolInfo(string symbolFile, int symbolIndex) { SymbolFile = symbolFile ?? ""; SymbolIndex = symbolIndex; }
    }

    public class Symbol : DrawingObject
    {
        public class SymbolAttributes : AttributesBase
        {
            public double Height { get; set; }
            public double Angle { get; set; }
            public DrawingColors Color { get; set; }
            public Frame Frame { get; set; }
            public PlacingTypeBase PreferredPlacing { get; set; }

            public SymbolAttributes() { Height = 2.5; Color = DrawingColors.Black; Frame = new Frame(); PreferredPlacing = PreferredSymbolPlacingTypes.PointPlacingType(); }
        }

        internal Symbol() { SymbolInfo = new SymbolInfo(); Attributes = new SymbolAttributes(); }

        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo) : this(view, insertionPoint, symbolInfo, new SymbolAttributes()) { }

        public Symbol(ViewBase view, Point insertionPoint, SymbolInfo symbolInfo, SymbolAttributes attributes) : base(view)
        {
            InsertionPoint = new Point(insertionPoint);
            SymbolInfo = symbolInfo ?? new SymbolInfo();
            Attributes = attributes ?? new SymbolAttributes();
        }

        public Point InsertionPoint { get; set; }
        public SymbolInfo SymbolInfo { get; set; }
        public SymbolAttributes Attributes { get; set; }
    }
}
