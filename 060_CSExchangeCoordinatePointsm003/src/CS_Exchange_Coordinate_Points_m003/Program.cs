/*
 * Defines a small class that holds one public, writable boolean flag, which starts out true.
 */
using System.Windows ;
using System.Windows.Forms;



using Tekla.Structures;

using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;

using Tekla.Structures.Geometry3d ;

using Tekla.Structures.Plugins;

namespace CS_Exchange_Coordinate_Points_m003
{
    public class AllOk
    {
       /// <summary>
       /// Any code holding the instance can change this flag.
       /// </summary>
       public bool allDone = true ;

       public AllOk ()
        {
        }
    }
}
