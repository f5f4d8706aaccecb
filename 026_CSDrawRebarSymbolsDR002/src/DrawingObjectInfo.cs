using Tekla.Structures.Drawing;

/// <summary>
/// A drawing object the session keeps with the symbol it carries: type and state 0 mean none.
/// </summary>
class DrawingObjectInfo
{
    public DrawingObject Object;
    public int SymbolType;
    public int SymbolState;

    public DrawingObjectInfo(DrawingObject anObject)
    {
        Object = anObject;
        SymbolType = 0;
        SymbolState = 0;
    }
}
