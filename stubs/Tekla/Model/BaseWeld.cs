// Stand-in for the host CAD program's API: a weld between a main and a secondary object, with its symbol values.
namespace Tekla.Structures.Model
{
    using Tekla.Structures.Geometry3d;
    using Tekla.Structures.Host;

    /// <summary>
    /// A shop weld (ShopWeld) puts the secondary's assembly into the main object's assembly when inserted: as a
    /// sub-assembly if ConnectAssemblies, else its parts as secondaries.
    /// </summary>
    public abstract class BaseWeld : ModelObject
    {
        public enum WeldTypeEnum
        {
            WELD_TYPE_NONE, WELD_TYPE_FILLET, WELD_TYPE_BEVEL_GROOVE_SINGLE_V_BUTT, WELD_TYPE_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_SQUARE_GROOVE_SQUARE_BUTT, WELD_TYPE_SINGLE_V_BUTT_WITH_BROAD_ROOT_FACE, WELD_TYPE_SINGLE_BEVEL_BUTT_WITH_BROAD_ROOT_FACE,
            WELD_TYPE_U_GROOVE_SINGLE_U_BUTT, WELD_TYPE_J_GROOVE_J_BUTT, WELD_TYPE_FLARE_V_GROOVE, WELD_TYPE_FLARE_BEVEL_GROOVE,
            WELD_TYPE_EDGE_FLANGE, WELD_TYPE_CORNER_FLANGE, WELD_TYPE_PLUG, WELD_TYPE_BEVEL_BACKING, WELD_TYPE_SPOT, WELD_TYPE_SEAM,
            WELD_TYPE_SLOT, WELD_TYPE_PARTIAL_PENETRATION_SINGLE_BEVEL_BUTT_PLUS_FILLET, WELD_TYPE_PARTIAL_PENETRATION_SQUARE_GROOVE_PLUS_FILLET,
            WELD_TYPE_MELT_THROUGH, WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT, WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT,
            WELD_TYPE_EDGE_WELD, WELD_TYPE_ISO_SURFACING, WELD_TYPE_FOLD, WELD_TYPE_INCLINED,
            WELD_TYPE_EDGE = WELD_TYPE_EDGE_WELD, ISO_SURFACING = WELD_TYPE_ISO_SURFACING, FOLD = WELD_TYPE_FOLD, INCLINED = WELD_TYPE_INCLINED,
            STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT = WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_V_BUTT,
            STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT = WELD_TYPE_STEEP_FLANKED_BEVEL_GROOVE_SINGLE_BEVEL_BUTT
        }

        public enum WeldContourEnum { CONTOUR_NONE, CONTOUR_FLUSH, CONTOUR_CONVEX, CONTOUR_CONCAVE }
        public enum WeldFinishEnum { FINISH_NONE, FINISH_GRIND, FINISH_MACHINE, FINISH_CHIP }
        public enum WeldIntermittentTypeEnum { CONTINUOUS, INTERMITTENT, CHAIN_INTERMITTENT, STAGGERED_INTERMITTENT, STAGGERED = STAGGERED_INTERMITTENT }
        public enum WeldPositionEnum { WELD_POSITION_PLUS_X, WELD_POSITION_MINUS_X, WELD_POSITION_PLUS_Y, WELD_POSITION_MINUS_Y, WELD_POSITION_PLUS_Z, WELD_POSITION_MINUS_Z }

        public ModelObject MainObject { get; set; }
        public ModelObject SecondaryObject { get; set; }
        public bool ShopWeld { get; set; } = true;
        public bool ConnectAssemblies { get; set; }
        public bool AroundWeld { get; set; }
        public WeldPositionEnum Position { get; set; } = WeldPositionEnum.WELD_POSITION_PLUS_Z;
        public WeldIntermittentTypeEnum IntermittentType { get; set; } = WeldIntermittentTypeEnum.CONTINUOUS;
        public string ReferenceText { get; set; } = "";

        public double SizeAbove { get; set; }
        public WeldTypeEnum TypeAbove { get; set; } = WeldTypeEnum.WELD_TYPE_FILLET;
        public double AngleAbove { get; set; }
        public WeldContourEnum ContourAbove { get; set; }
        public WeldFinishEnum FinishAbove { get; set; }
        public double LengthAbove { get; set; }
        public double PitchAbove { get; set; }
        public double RootFaceAbove { get; set; }
        public double RootOpeningAbove { get; set; }
        public double EffectiveThroatAbove { get; set; }
        public string PrefixAboveLine { get; set; } = "";

        public double SizeBelow { get; set; }
        public WeldTypeEnum TypeBelow { get; set; } = WeldTypeEnum.WELD_TYPE_NONE;
        public double AngleBelow { get; set; }
        public WeldContourEnum ContourBelow { get; set; }
        public WeldFinishEnum FinishBelow { get; set; }
        public double LengthBelow { get; set; }
        public double PitchBelow { get; set; }
        public double RootFaceBelow { get; set; }
        public double RootOpeningBelow { get; set; }
        public double EffectiveThroatBelow { get; set; }
        public string PrefixBelowLine { get; set; } = "";

        internal override bool CanInsert(ModelStore s)
        {
            return MainObject != null && MainObject.Record != null && SecondaryObject != null && SecondaryObject.Record != null;
        }

        internal override void AfterInsert(ModelStore s, HostRecord r)
        {
            if (!ShopWeld) return;
            var mainAsm = s.AssemblyOf(ModelStore.IdOf(MainObject.Record));
            var secAsm = s.AssemblyOf(ModelStore.IdOf(SecondaryObject.Record));
            if (mainAsm == null || secAsm == null || mainAsm == secAsm) return;
            if (ConnectAssemblies) { s.Attach(mainAsm, ModelStore.IdOf(secAsm)); return; }
            foreach (var part in s.PartsOf(secAsm)) s.Attach(mainAsm, part);
        }

        public override CoordinateSystem GetCoordinateSystem()
        {
            return MainObject == null ? base.GetCoordinateSystem() : MainObject.GetCoordinateSystem();
        }
    }
}
