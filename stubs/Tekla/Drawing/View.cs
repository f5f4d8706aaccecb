// Stand-in for the host CAD program's API: a drawing view, showing the model through its coordinate system at a scale.
namespace Tekla.Structures.Drawing
{
    using System.Globalization;
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// Record `View id=N drawing=D Name=.. ViewType=FrontView ViewCoordinateSystem=origin;axisX;axisY
    /// [DisplayCoordinateSystem=..] Origin=x,y,z (on the sheet) Attributes.Scale=20 RestrictionBox=min;max`.
    /// Objects in a view have their points in the view's display coordinate system.
    /// </summary>
    public class View : ViewBase
    {
        public enum ViewTypes
        {
            UnknownViewType,
            FrontView,
            TopView,
            BackView,
            BottomView,
            EndView,
            SectionView,
            ModelView,
            _3DView,
            DetailView,
            OrientedSectionView,
            CurvedSectionView,
            SheetView,
        }

        public class ViewAttributes
        {
            public double Scale { get; set; }

            public ViewAttributes() { Scale = 1; }
        }

        internal View() { Attributes = new ViewAttributes(); Name = ""; ViewCoordinateSystem = new CoordinateSystem(); }

        public string Name { get; set; }
        public ViewTypes ViewType { get; set; }
        public ViewAttributes Attributes { get; set; }
        /// <summary>The view's coordinate system in model coordinates.</summary>
        public CoordinateSystem ViewCoordinateSystem { get; set; }
        CoordinateSystem display;
        /// <summary>The coordinate system the view's objects are given in (model coordinates); the view's own one unless set.</summary>
        public CoordinateSystem DisplayCoordinateSystem
        {
            get { return display ?? ViewCoordinateSystem; }
            set { display = value; }
        }
        /// <summary>The part of the model the view shows, in view coordinates.</summary>
        public AABB RestrictionBox { get; set; }

        internal override void Load(HostRecord r)
        {
            display = null;
            base.Load(r);
        }

        internal override void Save(HostRecord r)
        {
            r["drawing"] = ViewId.ToString(CultureInfo.InvariantCulture);
            r["view"] = null;
            DrawingMapper.Write(this, r);
            if (display == null) r[DrawingMapper.Find(r, "DisplayCoordinateSystem") ?? "DisplayCoordinateSystem"] = null;
        }
    }
}
