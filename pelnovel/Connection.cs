using System.Collections.Generic;
using Tekla.Structures.Model;

namespace pelnovel
{
    /// <summary>Joins parts: into the main part's cast unit, as a sub-assembly, or by a weld.</summary>
    public static class Connection
    {
        /// <summary>One weld's settings as plugin dialogs give them (the 2 fields are the weld below the line).</summary>
        public struct weldStructureData
        {
            public double size, size2;
            public int type, type2;
            public double angle, angle2;
            public int ftype, ftype2;
            public int finish, finish2;
            public double length, length2;
            public double cc, cc2;
            public double effective_throat_above, effective_throat_below;
            public double root_face_thick_above, root_face_thick_below;
            public double root_opening_above, root_opening_below;
            public int around;
            public int wtype;
            public string text;
        }

        /// <summary>One (not inserted) weld per settings entry.</summary>
        public static List<Weld> GetWeldList(ref List<weldStructureData> settings)
        {
            List<Weld> welds = new List<Weld>();
            foreach (weldStructureData s in settings)
            {
                Weld weld = new Weld();
                weld.SizeAbove = s.size;
                weld.SizeBelow = s.size2;
                weld.TypeAbove = (BaseWeld.WeldTypeEnum)s.type;
                weld.TypeBelow = (BaseWeld.WeldTypeEnum)s.type2;
                weld.AngleAbove = s.angle;
                weld.AngleBelow = s.angle2;
                weld.ContourAbove = (BaseWeld.WeldContourEnum)s.ftype;
                weld.ContourBelow = (BaseWeld.WeldContourEnum)s.ftype2;
                weld.FinishAbove = (BaseWeld.WeldFinishEnum)s.finish;
                weld.FinishBelow = (BaseWeld.WeldFinishEnum)s.finish2;
                weld.LengthAbove = s.length;
                weld.LengthBelow = s.length2;
                weld.PitchAbove = s.cc;
                weld.PitchBelow = s.cc2;
                weld.EffectiveThroatAbove = s.effective_throat_above;
                weld.EffectiveThroatBelow = s.effective_throat_below;
                weld.RootFaceAbove = s.root_face_thick_above;
                weld.RootFaceBelow = s.root_face_thick_below;
                weld.RootOpeningAbove = s.root_opening_above;
                weld.RootOpeningBelow = s.root_opening_below;
                weld.AroundWeld = s.around != 0;
                weld.ShopWeld = s.wtype == 0;
                weld.ReferenceText = s.text ?? "";
                welds.Add(weld);
            }
            return welds;
        }

        /// <summary>
        /// Joins the secondary object to the main part: CAST_UNIT adds it to the main part's assembly, SUBASSEMBLY adds its
        /// assembly there as a sub-assembly, WELD inserts the given weld's settings between the two. CREATE_NO_CONNECTION
        /// joins nothing. True when the join was made (or none was asked for).
        /// </summary>
        public static bool ConnectPartToPart(ModelObject main, ModelObject secondary, Constants.ConnectionType type, Weld weld)
        {
            if (main == null || secondary == null) return false;
            switch (type)
            {
                case Constants.ConnectionType.CAST_UNIT:
                case Constants.ConnectionType.SUBASSEMBLY:
                    Assembly assembly = AssemblyOf(main);
                    if (assembly == null) return false;
                    IAssemblable item = secondary as IAssemblable;
                    if (type == Constants.ConnectionType.SUBASSEMBLY)
                        item = AssemblyOf(secondary) ?? item;
                    if (item == null || !assembly.Add(item)) return false;
                    return assembly.Modify();
                case Constants.ConnectionType.WELD:
                    Weld w = new Weld();
                    if (weld != null)
                    {
                        w.SizeAbove = weld.SizeAbove; w.SizeBelow = weld.SizeBelow;
                        w.TypeAbove = weld.TypeAbove; w.TypeBelow = weld.TypeBelow;
                        w.AngleAbove = weld.AngleAbove; w.AngleBelow = weld.AngleBelow;
                        w.ContourAbove = weld.ContourAbove; w.ContourBelow = weld.ContourBelow;
                        w.FinishAbove = weld.FinishAbove; w.FinishBelow = weld.FinishBelow;
                        w.LengthAbove = weld.LengthAbove; w.LengthBelow = weld.LengthBelow;
                        w.PitchAbove = weld.PitchAbove; w.PitchBelow = weld.PitchBelow;
                        w.EffectiveThroatAbove = weld.EffectiveThroatAbove; w.EffectiveThroatBelow = weld.EffectiveThroatBelow;
                        w.RootFaceAbove = weld.RootFaceAbove; w.RootFaceBelow = weld.RootFaceBelow;
                        w.RootOpeningAbove = weld.RootOpeningAbove; w.RootOpeningBelow = weld.RootOpeningBelow;
                        w.AroundWeld = weld.AroundWeld; w.ShopWeld = weld.ShopWeld; w.ReferenceText = weld.ReferenceText;
                    }
                    w.MainObject = main;
                    w.SecondaryObject = secondary;
                    return w.Insert();
                default:
                    return true;
            }
        }

        private static Assembly AssemblyOf(ModelObject o)
        {
            if (o is Assembly a) return a;
            if (o is Part p) return p.GetAssembly();
            return null;
        }
    }
}
