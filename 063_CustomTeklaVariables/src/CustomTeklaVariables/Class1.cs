/*
 * Exposes a set of computed numeric properties to Tekla Structures through MEF. Each exported
 * class implements ICustomPropertyPlugin and carries its own CUSTOM.* name in its export metadata.
 * Every class follows one path: it opens the Model, selects the object by its id and, only for a
 * Beam, runs CutAngles.GetAllPartCutAngles on it and returns one member of that result. The
 * classes share no state, because each request builds its own Model and CutAngles, so values are
 * recomputed on every call. The integer and string getters both derive from the double getter, so
 * the three forms of a property stay consistent.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using Tekla.Structures;
using Tekla.Structures.CustomPropertyPlugin;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using Tekla.Structures.Geometry3d;


namespace CustomTeklaVariables
{
    /// <summary>
    /// The Export attribute lets MEF find this class as an ICustomPropertyPlugin, and the metadata
    /// string names the property it answers for; every class in this file carries a different name.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S1P1")]
    public class S1P1 : ICustomPropertyPlugin
    {
        /// <summary>
        /// Returns the S1P1 member that CutAngles computes for a beam, or 0 for anything else.
        /// Because 0 is also the fallback, a caller cannot tell a non-beam from a beam whose value
        /// really is 0.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            // Fallback returned unchanged when the object is not a Beam.
            double cutOut = 0;

            // A new Model is created on each call, so no connection or cached data is kept between
            // property requests.
            Model model = new Model();
            // The as cast yields null when the selection is not a Part, and null fails the is test
            // below, so those objects also end with 0 instead of throwing.
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            // Only Beam parts are measured; any other Part subtype falls through to the 0
            // fallback.
            if (part is Beam)
            {
                // A fresh CutAngles per call means results from one part can never leak into the
                // next request.
                CutAngles cutAngle = new CutAngles();
                // The members are read only after this call, so they reflect the part that was
                // just passed in.
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S1P1;
            }

            return cutOut;
        }
        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties going to the even one, so 2.5
        /// gives 2 and 3.5 gives 4 rather than being truncated. It throws OverflowException for
        /// values outside the Int32 range or for NaN.
        /// </summary>
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        /// <summary>
        /// F3 with the invariant culture always gives three decimals and a dot separator, whatever
        /// the machine's regional settings; for example, 12.3456 becomes 12.346 and the fallback 0
        /// becomes 0.000.
        /// </summary>
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Same lookup and beam-only rule as S1P1. This class answers for CUSTOM.S1P2 and copies the
    /// S1P2 member instead.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S1P2")]
    public class S1P2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                // A separate CutAngles run happens here even if S1P1 was just requested for the
                // same part, since the classes keep nothing between calls.
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S1P2;
            }

            return cutOut;
        }
        /// <summary>
        /// Rounding matches S1P1: a value of 7.5 becomes 8 as an integer, because 8 is the even
        /// neighbour, and "7.500" as a string.
        /// </summary>
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.S1P3 reads the S1P3 member; the flow and the 0 fallback for non-beams are unchanged.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S1P3")]
    public class S1P3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            // The beam test is repeated in every class, so changing which parts are measured means
            // editing each GetDoubleProperty in this file.
            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S1P3;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.S1P4 returns the S1P4 member, the last of the four S1 classes.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S1P4")]
    public class S1P4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S1P4;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        /// <summary>
        /// A result of 0.0004 prints as 0.000, so the string form can hide a small non-zero value
        /// that the double form still shows.
        /// </summary>
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    #region 平板上液口
    // 上液
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S2P1")]
    public class S2P1 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.S2P1 starts the S2 group; it returns the S2P1 member for a beam and 0 otherwise,
        /// with the same per-call Model and CutAngles.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                // Every member read in this file comes from this same GetAllPartCutAngles call;
                // only the member picked on the next lines differs from class to class.
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S2P1;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.S2P2 maps to the S2P2 member; everything else matches S2P1.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S2P2")]
    public class S2P2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S2P2;
            }

            return cutOut;
        }
        /// <summary>
        /// Integer form: 0.5 rounds to 0 and 1.5 to 2 under ties-to-even rounding.
        /// </summary>
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.S2P3 maps to the S2P3 member, with the same beam-only rule.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S2P3")]
    public class S2P3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S2P3;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.S2P4 maps to the S2P4 member and closes the S2 group.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.S2P4")]
    public class S2P4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.S2P4;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    #endregion
    #region 平板下液口
    // 下液
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B1P1")]
    public class B1P1 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.B1P1 begins the B groups. The same beam lookup and CutAngles run feed the B1P1
        /// member, and non-beams still give 0.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B1P1;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B1P2 returns the B1P2 member of the CutAngles result.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B1P2")]
    public class B1P2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B1P2;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B1P3 returns the B1P3 member; a missing or non-Part selection yields 0 through the
    /// null cast.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B1P3")]
    public class B1P3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B1P3;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B1P4 returns the B1P4 member, the last of the B1 classes.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B1P4")]
    public class B1P4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B1P4;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B2P1 starts the B2 classes and reads the B2P1 member.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B2P1")]
    public class B2P1 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B2P1;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        /// <summary>
        /// The string form needs no rounding step of its own, since F3 rounds the double directly;
        /// 1.0005 formats with three decimals from the same double value.
        /// </summary>
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B2P2 reads the B2P2 member; the lookup and fallback match the other classes.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B2P2")]
    public class B2P2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B2P2;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B2P3 reads the B2P3 member.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B2P3")]
    public class B2P3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B2P3;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// CUSTOM.B2P4 reads the B2P4 member and closes the B2 group.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.B2P4")]
    public class B2P4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.B2P4;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    #endregion
    #region 薄壁液口
    //YL1
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.YL1")]
    public class YL1 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.YL1 reads the YL1 member. This group uses the same CutAngles run as the S and B
        /// classes, so a non-beam again gives 0.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                // GetAllPartCutAngles is run in full even though only YL1 is kept, so each
                // property request costs one complete computation.
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.YL1;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    // YL2
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.YL2")]
    public class YL2 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.YL2 returns the YL2 member of the CutAngles result.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.YL2;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    //YL3
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.YL3")]
    public class YL3 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.YL3 returns the YL3 member of the CutAngles result.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.YL3;
            }

            return cutOut;
        }
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }
    //YL4
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.YL4")]
    public class YL4 : ICustomPropertyPlugin
    {
        /// <summary>
        /// CUSTOM.YL4 returns the YL4 member and is the last exported property in this file.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            double cutOut = 0;

            Model model = new Model();
            Part part = model.SelectModelObject(new Identifier(objectId)) as Part;

            if (part is Beam)
            {
                CutAngles cutAngle = new CutAngles();
                cutAngle.GetAllPartCutAngles(part);
                cutOut = cutAngle.YL4;
            }

            return cutOut;
        }
        /// <summary>
        /// The YL4 integer uses the same ties-to-even rounding, so 2.5 gives 2 and 2.6 gives 3.
        /// </summary>
        public int GetIntegerProperty(int objectId) => Convert.ToInt32(GetDoubleProperty(objectId));
        public string GetStringProperty(int objectId) => GetDoubleProperty(objectId).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
    }

    #endregion
}
