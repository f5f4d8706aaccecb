// Stand-in for the host CAD program's API: reinforcing bars shown in a view (record `DrawingReinforcement id=.. view=.. model=ID`).
namespace Tekla.Structures.Drawing
{
    public class ReinforcementBase : ModelObject
    {
        internal ReinforcementBase() { }
    }
}
