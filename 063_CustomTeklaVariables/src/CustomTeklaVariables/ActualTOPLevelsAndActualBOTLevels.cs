/*
 * Publishes sixteen per-beam numbers as custom properties, one class per key from CUSTOM.TOPB1
 * through CUSTOM.BOTH4. Every class follows the same path: it looks up the model object by id, and
 * only when that object is a Beam does it run ActualLevelGetter.Get on it and read one of its
 * fields. The TOP classes read B1–B4 and H1–H4, and the BOT classes read B5–B8 and H5–H8, so BOTB1
 * maps to B5 and BOTH4 to H8. The integer and string forms are built from the double result, so
 * each request repeats the whole lookup; no state is shared between calls or classes.
 */
using System;
using Tekla.Structures.CustomPropertyPlugin;
using System.ComponentModel.Composition;
using Tekla.Structures.Model;
using Tekla.Structures.Model.UI;
using System.Globalization;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;

namespace CustomTeklaVariables
{
    /// <summary>
    /// MEF exports the class as an ICustomPropertyPlugin, and the metadata string is the property
    /// name it answers to, so each of the sixteen names must stay unique and stay paired with the
    /// right getter field.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPB1")]
    public class TOPB1 : ICustomPropertyPlugin
    {
        /// <summary>
        /// Returns B1 for a beam and 0 for anything else, including an id that resolves to no
        /// object or to a part that is not a beam.
        /// </summary>
        public double GetDoubleProperty(int objectId)
        {
            // Zero is the fallback, so a caller cannot tell a non-beam from a beam whose value
            // really is zero.
            double actual = 0;
            // A fresh Model is created on every call, and "as Part" yields null for objects that
            // are not parts; that null then fails the Beam test below instead of throwing.
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            // Only Beam and its subclasses pass; other Part kinds such as contour plates fall
            // through to the zero result.
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                // Get has to run before the field is read; reading B1 first would return whatever
                // the new getter holds before filling it.
                level.Get(part as Beam);
                actual = level.B1;
            }
            return actual;
        }

        /// <summary>
        /// Convert.ToInt32 rounds to the nearest integer with ties going to the even neighbour, so
        /// 2.5 becomes 2 and 3.5 becomes 4; NaN or a value outside the int range throws
        /// OverflowException.
        /// </summary>
        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            // "0.##" keeps at most two decimals, drops trailing zeros and always uses a dot,
            // whatever the user's culture: 1234.567 gives "1234.57", 150.50 gives "150.5", and the
            // non-beam fallback gives "0".
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Same lookup as TOPB1, but it reports H1. Nothing is factored out, so any change to the
    /// lookup pattern must be repeated in all sixteen classes.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPH1")]
    public class TOPH1 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H1 comes from its own getter instance, so asking for TOPB1 and TOPH1 on one beam
                // runs Get twice.
                actual = level.H1;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.TOPB2; returns field B2 for beams and zero otherwise.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPB2")]
    public class TOPB2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // The field number matches the property number throughout the TOP group, so TOPB2
                // reads B2.
                actual = level.B2;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Returns H2 for beams; the integer and string forms round and format exactly as in TOPB1.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPH2")]
    public class TOPH2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H2 is read only after Get has run on this beam.
                actual = level.H2;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.TOPB3 and backed by field B3.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPB3")]
    public class TOPB3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // B3 pairs with H3, which TOPH3 reads in the same way.
                actual = level.B3;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Returns H3 for beams and 0 for every other object id.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPH3")]
    public class TOPH3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // A getter instance is created per request and then dropped; no value survives
                // into the next call.
                actual = level.H3;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.TOPB4, the last B property of the TOP group, backed by B4.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPB4")]
    public class TOPB4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // B4 is the highest B field the TOP group uses; B5 onward belongs to the BOT
                // classes.
                actual = level.B4;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.TOPH4 and backed by H4, which closes the TOP group.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.TOPH4")]
    public class TOPH4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H4 is the highest H field the TOP group uses.
                actual = level.H4;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// First of the BOT group. The property suffix restarts at 1, but the getter field continues at
    /// 5, so CUSTOM.BOTB1 reads B5, not B1.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTB1")]
    public class BOTB1 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // The field number is the property number plus four, and this offset holds for all
                // eight BOT classes; for example, BOTB3 reads B7.
                actual = level.B5;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// BOTH1 follows the same offset and reads H5.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTH1")]
    public class BOTH1 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H5 is the first H field of the BOT group.
                actual = level.H5;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            // A value of 412.5 would round to 412, because ties go to the even integer.
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.BOTB2 and backed by B6 through the offset of four.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTB2")]
    public class BOTB2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // B6, not B2; copying a TOP class here without changing the field would report the
                // wrong value.
                actual = level.B6;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.BOTH2 and backed by H6.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTH2")]
    public class BOTH2 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H6 is read only for beams; anything else keeps the zero fallback.
                actual = level.H6;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.BOTB3 and backed by B7.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTB3")]
    public class BOTB3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // B7 follows from 3 + 4 under the BOT offset.
                actual = level.B7;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.BOTH3 and backed by H7.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTH3")]
    public class BOTH3 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H7 comes from the same Get call pattern as every other class.
                actual = level.H7;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            // Trailing zeros vanish, so 300.00 prints as "300" and 299.999 rounds to "300" as
            // well.
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Exported as CUSTOM.BOTB4 and backed by B8, the last B field used.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTB4")]
    public class BOTB4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // B8 follows from 4 + 4 under the BOT offset.
                actual = level.B8;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// Last class: CUSTOM.BOTH4 reads H8, the highest field any class here touches.
    /// </summary>
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.BOTH4")]
    public class BOTH4 : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            double actual = 0;
            Part part = new Model().SelectModelObject(new Identifier(objectId)) as Part;
            if (part is Beam)
            {
                ActualLevelGetter level = new ActualLevelGetter();
                level.Get(part as Beam);
                // H8 is read after Get, like every other field.
                actual = level.H8;
            }
            return actual;
        }

        public int GetIntegerProperty(int objectId)
        {
            // As in every integer form, 1999.5 rounds to 2000 and 1998.5 rounds to 1998, since
            // ties go to the even value.
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {
            // The invariant culture keeps the decimal separator a dot even where the system locale
            // uses a comma.
            return GetDoubleProperty(objectId).ToString("0.##", CultureInfo.InvariantCulture);
        }
    }
}
