/*
 * Holds the plugin's input values as public fields, each bound to an attribute name by a
 * StructuresField attribute. Three groups share the same shape: the c fields, the n fields and the
 * Nar fields. Beyond these there is one partAdd integer, four UDA name strings with an integer
 * chamfDimens, and fifteen numbered UDA sets of name, type, value and part. Strings, doubles and
 * integers are declared with their matching .NET types.
 */
using System;
using Tekla.Structures.Geometry3d;
using Tekla.Structures.Model;
using Tekla.Structures.Plugins;

namespace CS_Investigating_cuts_and_niches_Net_m034
{
  public class StructuresData
  {
    #region Wall
    #region Cuts

    /// <summary>
    /// Binding uses the string given in StructuresField, not the field name. The two differ in case
    /// in several places, such as ChamferLength and chamferLength, or CFilter and cFilter.
    /// </summary>
    [StructuresField("cName")]
    public String cName;

    [StructuresField("cClass")]
    public String cClass;

    [StructuresField("cProfile")]
    public String cProfile;

    [StructuresField("cMaterial")]
    public String cMaterial;

    /// <summary>
    /// chamferLength is the only double in the c group, and its key drops the c prefix that the
    /// group's other keys carry.
    /// </summary>
    [StructuresField("ChamferLength")]
    public System.Double chamferLength;

    [StructuresField("cPrefix")]
    public String cPrefix;

    /// <summary>
    /// Start numbers are integers, while the prefixes paired with them are strings.
    /// </summary>
    [StructuresField("cStartNumber")]
    public System.Int32 cStartNumber;

    /// <summary>
    /// cAPrefix and cAStartNumber form a second prefix and start-number pair beside cPrefix and
    /// cStartNumber.
    /// </summary>
    [StructuresField("cAPrefix")]
    public String cAPrefix;

    [StructuresField("cAStartNumber")]
    public System.Int32 cAStartNumber;

    [StructuresField("cComment")]
    public String cComment;

    /// <summary>
    /// This filter key begins with an upper-case C, unlike the rest of the group.
    /// </summary>
    [StructuresField("CFilter")]
    public String cFilter;


    /// <summary>
    /// The n fields repeat the c fields one for one: name, class, profile, material, a double
    /// length, two prefix and start-number pairs, comment and filter.
    /// </summary>
    [StructuresField("nName")]
    public String nName;

    [StructuresField("nClass")]
    public String nClass;

    [StructuresField("nProfile")]
    public String nProfile;

    [StructuresField("nMaterial")]
    public String nMaterial;

    /// <summary>
    /// notchLength takes the place of chamferLength and, like it, is keyed without the group
    /// prefix.
    /// </summary>
    [StructuresField("NotchLength")]
    public System.Double notchLength;

    [StructuresField("nPrefix")]
    public String nPrefix;

    [StructuresField("nStartNumber")]
    public System.Int32 nStartNumber;

    [StructuresField("nAPrefix")]
    public String nAPrefix;

    [StructuresField("nAStartNumber")]
    public System.Int32 nAStartNumber;

    [StructuresField("nComment")]
    public String nComment;

    /// <summary>
    /// As with CFilter, this key starts with an upper-case letter.
    /// </summary>
    [StructuresField("NFilter")]
    public String nFilter;

    #endregion

    #region Gaps
    /// <summary>
    /// The Nar keys in the Gaps region start with upper-case Nar and shorten StartNumber to
    /// StartNum. They therefore do not follow the c and n naming pattern.
    /// </summary>
    [StructuresField("NarName")]
    public String narName;

    [StructuresField("NarClass")]
    public String narClass;

    [StructuresField("NarProfile")]
    public String narProfile;

    [StructuresField("NarMaterial")]
    public String narMaterial;

    [StructuresField("NarLength")]
    public System.Double narLength;

    [StructuresField("NarPrefix")]
    public String narPrefix;

    [StructuresField("NarStartNum")]
    public System.Int32 narStartNum;

    [StructuresField("NarAPrefix")]
    public String narAPrefix;

    [StructuresField("NarAStartNum")]
    public System.Int32 narAStartNum;

    [StructuresField("NarComment")]
    public String narComment;

    [StructuresField("NarFilter")]
    public String narFilter;

    #endregion

    /// <summary>
    /// partAdd is a single integer that sits outside every group region.
    /// </summary>
    [StructuresField("PartAdd")]
    public System.Int32 partAdd;

    #region User Defined Attributes

    /// <summary>
    /// All four UDA fields here are strings, heightUDA, widthUDA and lengthUDA included.
    /// </summary>
    [StructuresField("IdUDA")]
    public System.String idUDA;

    [StructuresField("HeightUDA")]
    public System.String heightUDA;

    [StructuresField("WidthUDA")]
    public System.String widthUDA;

    [StructuresField("LengthUDA")]
    public System.String lengthUDA;

    /// <summary>
    /// chamfDimens is an integer, unlike the string fields around it.
    /// </summary>
    [StructuresField("ChamfDimens")]
    public System.Int32 chamfDimens;

    #region for cuts

    /// <summary>
    /// Each numbered set, UDA1 to UDA15, has four fields: Name and Value as strings, Type and Part
    /// as integers. A value is therefore always kept as text, whatever its Type.
    /// </summary>
    [StructuresField("UDA1Name")]
    public System.String UDA1Name;

    [StructuresField("UDA1Type")]
    public System.Int32 UDA1Type;

    [StructuresField("UDA1Value")]
    public System.String UDA1Value;

    [StructuresField("UDA1Part")]
    public System.Int32 UDA1Part;

    [StructuresField("UDA2Name")]
    public System.String UDA2Name;

    [StructuresField("UDA2Type")]
    public System.Int32 UDA2Type;

    [StructuresField("UDA2Value")]
    public System.String UDA2Value;

    [StructuresField("UDA2Part")]
    public System.Int32 UDA2Part;

    [StructuresField("UDA3Name")]
    public System.String UDA3Name;

    [StructuresField("UDA3Type")]
    public System.Int32 UDA3Type;

    [StructuresField("UDA3Value")]
    public System.String UDA3Value;

    [StructuresField("UDA3Part")]
    public System.Int32 UDA3Part;

    [StructuresField("UDA4Name")]
    public System.String UDA4Name;

    [StructuresField("UDA4Type")]
    public System.Int32 UDA4Type;

    [StructuresField("UDA4Value")]
    public System.String UDA4Value;

    [StructuresField("UDA4Part")]
    public System.Int32 UDA4Part;

    [StructuresField("UDA5Name")]
    public System.String UDA5Name;

    [StructuresField("UDA5Type")]
    public System.Int32 UDA5Type;

    [StructuresField("UDA5Value")]
    public System.String UDA5Value;

    [StructuresField("UDA5Part")]
    public System.Int32 UDA5Part;

    [StructuresField("UDA6Name")]
    public System.String UDA6Name;

    [StructuresField("UDA6Type")]
    public System.Int32 UDA6Type;

    [StructuresField("UDA6Value")]
    public System.String UDA6Value;

    [StructuresField("UDA6Part")]
    public System.Int32 UDA6Part;

    [StructuresField("UDA7Name")]
    public System.String UDA7Name;

    [StructuresField("UDA7Type")]
    public System.Int32 UDA7Type;

    [StructuresField("UDA7Value")]
    public System.String UDA7Value;

    [StructuresField("UDA7Part")]
    public System.Int32 UDA7Part;

    [StructuresField("UDA8Name")]
    public System.String UDA8Name;

    [StructuresField("UDA8Type")]
    public System.Int32 UDA8Type;

    [StructuresField("UDA8Value")]
    public System.String UDA8Value;

    [StructuresField("UDA8Part")]
    public System.Int32 UDA8Part;

    [StructuresField("UDA9Name")]
    public System.String UDA9Name;

    [StructuresField("UDA9Type")]
    public System.Int32 UDA9Type;

    [StructuresField("UDA9Value")]
    public System.String UDA9Value;

    [StructuresField("UDA9Part")]
    public System.Int32 UDA9Part;

    /// <summary>
    /// From UDA10 on, the key numbers have two digits. Field names and key names match exactly in
    /// every UDA set.
    /// </summary>
    [StructuresField("UDA10Name")]
    public System.String UDA10Name;

    [StructuresField("UDA10Type")]
    public System.Int32 UDA10Type;

    [StructuresField("UDA10Value")]
    public System.String UDA10Value;

    [StructuresField("UDA10Part")]
    public System.Int32 UDA10Part;
    
    [StructuresField("UDA11Name")]
    public System.String UDA11Name;

    [StructuresField("UDA11Type")]
    public System.Int32 UDA11Type;

    [StructuresField("UDA11Value")]
    public System.String UDA11Value;

    [StructuresField("UDA11Part")]
    public System.Int32 UDA11Part;

    [StructuresField("UDA12Name")]
    public System.String UDA12Name;

    [StructuresField("UDA12Type")]
    public System.Int32 UDA12Type;

    [StructuresField("UDA12Value")]
    public System.String UDA12Value;

    [StructuresField("UDA12Part")]
    public System.Int32 UDA12Part;

    [StructuresField("UDA13Name")]
    public System.String UDA13Name;

    [StructuresField("UDA13Type")]
    public System.Int32 UDA13Type;

    [StructuresField("UDA13Value")]
    public System.String UDA13Value;

    [StructuresField("UDA13Part")]
    public System.Int32 UDA13Part;

    [StructuresField("UDA14Name")]
    public System.String UDA14Name;

    [StructuresField("UDA14Type")]
    public System.Int32 UDA14Type;

    [StructuresField("UDA14Value")]
    public System.String UDA14Value;

    [StructuresField("UDA14Part")]
    public System.Int32 UDA14Part;

    [StructuresField("UDA15Name")]
    public System.String UDA15Name;

    [StructuresField("UDA15Type")]
    public System.Int32 UDA15Type;

    [StructuresField("UDA15Value")]
    public System.String UDA15Value;

    /// <summary>
    /// UDA15Part closes the last set. Adding a set means adding all four fields with matching keys.
    /// </summary>
    [StructuresField("UDA15Part")]
    public System.Int32 UDA15Part;

    #endregion
    #endregion
    #endregion
  }
}
