/*
 * Pairs one stanchion's cell text with its X coordinate, both set once in the constructor.
 */
namespace TorroZo
{
    public class StanchionColumn
    {
        string info;
        double coordX;
        public StanchionColumn(string new_type , double coord)
        {
            info = new_type;
            coordX = coord;
        }
    }
}
