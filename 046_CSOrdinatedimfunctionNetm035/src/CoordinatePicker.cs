using System;
using System.Collections.Generic;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model.UI;

using pelnovel;

namespace CS_Ordinate_dim_function_Net_m035
{
    /// <summary>
    /// Picks the ordinate system's origin and a point on its X axis in the model, then hands the two points to the
    /// form's setPickedCoordSystemPointsDelegate on the form's thread. An interrupted pick hands nothing.
    /// </summary>
    public class CoordinatePicker
    {
        private readonly CSOrdinatedimfunctionNetm035Form form;
        private readonly PrivoRix tr;

        public CoordinatePicker(CSOrdinatedimfunctionNetm035Form form, PrivoRix tr)
        {
            this.form = form;
            this.tr = tr;
        }

        public void pickpoints()
        {
            List<Point> points = new List<Point>();
            try
            {
                Picker picker = new Picker();
                points.Add(picker.PickPoint(tr.GetText("Pick origin")));
                points.Add(picker.PickPoint(tr.GetText("Pick point on X axis")));
            }
            catch (ApplicationException)
            {
                return;
            }
            if (!form.IsDisposed)
                form.Invoke(form.setPickedCoordSystemPointsDelegate, points);
        }
    }
}
