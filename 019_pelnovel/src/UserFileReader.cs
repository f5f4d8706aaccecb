using Tekla.Structures.Model;

// Written for this build from its uses in ManageUDA (PART_TEMPLATE / ASSEMBLY_TEMPLATE): the type of a template
// attribute, read through pelnovel.ParserInp (Template.int in the model folder and the environment folders).
namespace UserFileReader
{
    public enum TargetTypes { STRING, INTEGER, FLOAT };

    public static class ContentAttributesGlobalReader
    {
        /// <summary>
        /// The type Template.int gives the name: FLOAT, INTEGER (an option is a whole number too), anything else or a
        /// name not found there STRING.
        /// </summary>
        public static TargetTypes GetTargetType(string name)
        {
            pelnovel.ParserInp.TargetTypes type;
            if (!new pelnovel.ParserInp(new Model(), null, null).GetUdaType(name, out type))
                return TargetTypes.STRING;

            switch (type)
            {
                case pelnovel.ParserInp.TargetTypes.FLOAT:
                    return TargetTypes.FLOAT;
                case pelnovel.ParserInp.TargetTypes.INTEGER:
                case pelnovel.ParserInp.TargetTypes.OPTION:
                    return TargetTypes.INTEGER;
                default:
                    return TargetTypes.STRING;
            }
        }
    }
}
