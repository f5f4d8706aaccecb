/*
 * Holds the plugin's input values. Its StructuresField attribute binds each public field to the
 * attribute key named in the string, and Tekla fills the field from that attribute.
 * ContourPlateCutter reads stairsBottomOffset: a value above zero turns on the bottom cut and sets
 * how far below the lowest plate's first contour point the cut lies.
 */
using Tekla.Structures.Plugins;

namespace DalmeLia
{
    public class PluginData
    {
        #region Fields

        /// <summary>
        /// Saved attribute sets and the dialog match on the key strings, not on the field names.
        /// Renaming a field therefore keeps the binding, but changing a key string breaks it.
        /// </summary>
        [StructuresField("topCBox")]
        public int topComboBoxIndex;
        [StructuresField("botCBox")]
        public int bottomComboBoxIndex;
        [StructuresField("topBox")]
        public double topBoxValue;
        [StructuresField("bottomBox")]
        public double bottomBoxValue;
        [StructuresField("topOffsetBox")]
        public double topOffsetBoxValue;
        [StructuresField("bottomOffsetBox")]
        public double bottomOffsetBoxValue;
        [StructuresField("stepLevelBox")]
        public double stepLevelBoxValue;
        [StructuresField("firstStepBox")]
        public double firstStepBoxValue;
        [StructuresField("lastStepBox")]
        public double lastStepBoxValue;

        /// <summary>
        /// Fields bound to text keys are strings, while the numeric keys use int or double. A
        /// field's type must fit the value stored under its key.
        /// </summary>
        [StructuresField("nameBox")]
        public string nameBoxString;
        [StructuresField("materialBox")]
        public string materialBoxString;
        [StructuresField("classBox")]
        public string classBoxString;
        [StructuresField("depthBox")]
        public double depthBoxValue;
        [StructuresField("prefixBox")]
        public string prefixBoxValue;
        [StructuresField("startNumberBox")]
        public int startNumberBoxValue;

        [StructuresField("crtAsmblyBox")]
        public int crtAsmblyBoxValue;
        [StructuresField("antiScrtCbox")]
        public int antiScrtCboxValue;
        [StructuresField("footAntiBox")]
        public int footAntiBoxValue;
        [StructuresField("cutOutBox")]
        public int cutOutBoxValue;
        [StructuresField("incInCastUBox")]
        public int incInCastUBoxValue;
        [StructuresField("profileBox")]
        public string profileBoxValue;
        [StructuresField("rotationCBox")]
        public int rotationCBoxValue;
        /// <summary>
        /// This key follows the same pattern as its neighbours, but the field name has no Value
        /// suffix. Code that reads it must use planeOffBox as written.
        /// </summary>
        [StructuresField("planeOffBox")]
        public double planeOffBox;
        [StructuresField("depthOffBox")]
        public double depthOffBoxValue;
        [StructuresField("noseStartOffBox")]
        public double noseStartOffBoxValue;
        [StructuresField("noseEndOffBox")]
        public double noseEndOffBoxValue;
        [StructuresField("antiSNameBox")]
        public string antiSNameBoxValue;
        [StructuresField("antiSMatBox")]
        public string antiSMatBoxValue;
        [StructuresField("antiSClassBox")]
        public string antiSClassBoxValue;
        [StructuresField("antiSPrefixBox")]
        public string antiSPrefixBoxValue;
        [StructuresField("antiSStartNBox")]
        public int antiSStartNBoxValue;

        /// <summary>
        /// The key bottomStepBox is bound to a field with a different name. ContourPlateCutter cuts
        /// only when this value is above zero. It subtracts the value from the first contour point
        /// Z of the lowest-topped plate, so 1000 minus 150 gives a cut level of 850.
        /// </summary>
        [StructuresField("bottomStepBox")]
        public double stairsBottomOffset;

        [StructuresField("ChamferSettings")]
        public int ChamferSettings;

        [StructuresField("FirstStepOption")]
        public int FirstStepOption;

        [StructuresField("StepBottomS")]
        public int StepBottomS;
        [StructuresField("StepBottom")]
        public int StepBottom;
        [StructuresField("MiddleStep")]
        public int MiddleStep;
        [StructuresField("StepTop")]
        public int StepTop;

        /// <summary>
        /// Height and width values come in Bottom, Middle and Top groups. Only the Bottom group has
        /// a separate step height field.
        /// </summary>
        [StructuresField("BottomTHeight")]
        public double BottomTHeight;
        [StructuresField("BottomBHeight")]
        public double BottomBHeight;
        [StructuresField("BottomWidth")]
        public double BottomWidth;
        [StructuresField("BottomStepHeight")]
        public double BottomStepHeight;
        [StructuresField("MiddleTHeight")]
        public double MiddleTHeight;
        [StructuresField("MiddleBHeight")]
        public double MiddleBHeight;
        [StructuresField("MiddleWidth")]
        public double MiddleWidth;
        [StructuresField("TopTHeight")]
        public double TopTHeight;
        [StructuresField("TopBHeight")]
        public double TopBHeight;
        [StructuresField("TopWidth")]
        public double TopWidth;

        /// <summary>
        /// The chamfer settings repeat for the Bottom, Middle and Top groups with suffixes 1 to 3.
        /// Each int type field below has matching X and Y double fields with the same prefix and
        /// suffix.
        /// </summary>
        [StructuresField("BottomChamferType1")]
        public int BottomChamferType1;
        [StructuresField("BottomChamferType2")]
        public int BottomChamferType2;
        [StructuresField("BottomChamferType3")]
        public int BottomChamferType3;
        [StructuresField("MiddleChamferType1")]
        public int MiddleChamferType1;
        [StructuresField("MiddleChamferType2")]
        public int MiddleChamferType2;
        [StructuresField("MiddleChamferType3")]
        public int MiddleChamferType3;
        [StructuresField("TopChamferType1")]
        public int TopChamferType1;
        [StructuresField("TopChamferType2")]
        public int TopChamferType2;
        [StructuresField("TopChamferType3")]
        public int TopChamferType3;

        /// <summary>
        /// X and Y are paired by group and suffix. For example, BottomChamferX2 and BottomChamferY2
        /// go with BottomChamferType2.
        /// </summary>
        [StructuresField("BottomChamferX1")]
        public double BottomChamferX1;
        [StructuresField("BottomChamferX2")]
        public double BottomChamferX2;
        [StructuresField("BottomChamferX3")]
        public double BottomChamferX3;
        [StructuresField("BottomChamferY1")]
        public double BottomChamferY1;
        [StructuresField("BottomChamferY2")]
        public double BottomChamferY2;
        [StructuresField("BottomChamferY3")]
        public double BottomChamferY3;
        [StructuresField("MiddleChamferX1")]
        public double MiddleChamferX1;
        [StructuresField("MiddleChamferX2")]
        public double MiddleChamferX2;
        [StructuresField("MiddleChamferX3")]
        public double MiddleChamferX3;
        [StructuresField("MiddleChamferY1")]
        public double MiddleChamferY1;
        [StructuresField("MiddleChamferY2")]
        public double MiddleChamferY2;
        [StructuresField("MiddleChamferY3")]
        public double MiddleChamferY3;
        [StructuresField("TopChamferX1")]
        public double TopChamferX1;
        [StructuresField("TopChamferX2")]
        public double TopChamferX2;
        [StructuresField("TopChamferX3")]
        public double TopChamferX3;
        [StructuresField("TopChamferY1")]
        public double TopChamferY1;
        [StructuresField("TopChamferY2")]
        public double TopChamferY2;
        [StructuresField("TopChamferY3")]
        public double TopChamferY3;

        #endregion
    }
}
