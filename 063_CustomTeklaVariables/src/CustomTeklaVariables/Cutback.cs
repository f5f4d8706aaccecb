/*
 * Exposes a boolean cut's USER_FIELD_2 value as the custom property CUSTOM.CUTBACK, exported
 * through MEF under that name. GetDoubleProperty looks up the object by id, and only a Part is
 * passed to BooleanCutbackHandler, which reads the field from the part's booleans. The integer and
 * string getters both derive their values from GetDoubleProperty.
 */
using System;
using Tekla.Structures.CustomPropertyPlugin;
using System.ComponentModel.Composition;
using Tekla.Structures.Model;
using Tekla.Structures;
using Tekla.Structures.Geometry3d;
using System.Windows.Forms;

namespace CustomTeklaVariables
{
    [Export(typeof(ICustomPropertyPlugin))]
    [ExportMetadata("CustomProperty", "CUSTOM.CUTBACK")]
    public class Cutback : ICustomPropertyPlugin
    {
        public double GetDoubleProperty(int objectId)
        {
            Model model_v2 = new Model();
            Part temp_part = model_v2.SelectModelObject(new Tekla.Structures.Identifier(objectId)) as Part;
            // Stays 0 when the id does not resolve to a Part, whereas a Part without booleans
            // yields -1 from the handler.
            double result = 0;

            if (temp_part != null)
            {

                result = BooleanCutbackHandler(temp_part);


            }
            return result;
        }

        public int GetIntegerProperty(int objectId)
        {
            // Convert.ToInt32 rounds half to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return Convert.ToInt32(GetDoubleProperty(objectId));
        }

        public string GetStringProperty(int objectId)
        {

            // Three decimals in invariant culture with group separators, e.g. -1 gives "-1.000"
            // and 1234.5 gives "1,234.500".
            return GetDoubleProperty(objectId).ToString("N3", System.Globalization.CultureInfo.InvariantCulture);
        }

       private double BooleanCutbackHandler(Part modPart)
        {
            double cutBackValue = -1;

            if (modPart != null )
            {
                foreach (BooleanPart positivePortion in modPart.GetBooleans())
                {
                    if (positivePortion == null)
                    {
                        continue;
                    }
                    // The same variable is passed by ref on every pass, so the value returned
                    // reflects the reads of the later booleans.
                    positivePortion.GetUserProperty("USER_FIELD_2", ref cutBackValue);

                }
            }
            return cutBackValue;
        }
    }
}
