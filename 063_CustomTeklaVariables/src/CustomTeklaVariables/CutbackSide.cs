/*
 * Exposes a boolean cut's USER_FIELD_1 text as the custom property CUSTOM.CUTBACKSIDE. Only the
 * string getter does any lookup: it resolves the id to a Part and hands it to
 * BooleanCutbackHandler. Both numeric getters return 0 for every object.
 */
using Tekla.Structures.CustomPropertyPlugin;
using System.ComponentModel.Composition;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;

namespace CustomTeklaVariables
{
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.CUTBACKSIDE")]
    public class CutbackSide : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            return 0;
            //Handles only strings
        }

        public int GetIntegerProperty(int objectId)
        {
            return 0;
            //handles only strings
        }

        public string GetStringProperty(int objectId)
        {
            Model model_v2 = new Model();
            Part temp_part = model_v2.SelectModelObject(new Tekla.Structures.Identifier(objectId)) as Part;
            // Returned unchanged when the id does not resolve to a Part.
            string result = string.Empty;

            if (temp_part != null)
            {

                result = BooleanCutbackHandler(temp_part);


            }
            return result;
        }

        private string BooleanCutbackHandler(Part modPart)
        {
            // Also returned as empty when the part has no booleans.
            string cutBackValue =string.Empty;

            if (modPart != null)
            {
                foreach (BooleanPart positivePortion in modPart.GetBooleans())
                {
                    if (positivePortion == null)
                    {
                        continue;
                    }
                    // Reads the text field rather than USER_FIELD_2, the numeric field used by
                    // Cutback, sharing one ref variable across all booleans.
                    positivePortion.GetUserProperty("USER_FIELD_1", ref cutBackValue);

                }
            }
            return cutBackValue;
        }
    }
}
