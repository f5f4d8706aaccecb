/*
 * Shared static tables for the program: a size, fourteen colors, fourteen resource-loaded names
 * and eight drawing line types, plus two integer constants.
 */
using System.Drawing;

namespace CS_Parts_marking_Net_m049
{
    public class Constants
    {
        /// <summary>
        /// UndefinedLine equals 7 because that is the index of LineTypes.UndefinedLine in
        /// m_lineTypes, where SolidLine is 0 and SlashDash is 6. Reordering or extending that array
        /// moves the index, and this value must follow it.
        /// </summary>
        public const int
            MaxAttributeLength = 79,
            UndefinedLine = 7;

        /// <summary>
        /// Every member is static or const, so no instance is needed to reach them.
        /// </summary>
        public Constants()
        {

        }

        public static Size COLOR_COMBOBOX_ITEM_SIZE = new Size(47, 5);
        public static Color[] m_SymbolColorComboboxColors = new Color[]{
            Color.FromArgb(231,231,231),
            Color.Black,
			Color.Red,
			Color.FromArgb(0, 255, 0),
			Color.FromArgb(0, 0, 255),
			Color.FromArgb(0, 255, 255),
			Color.FromArgb(224, 224, 0),
			Color.FromArgb(255, 0, 255),
			Color.FromArgb(128, 64, 64),
			Color.FromArgb(0, 143, 0),
			Color.FromArgb(51, 51, 153),
			Color.FromArgb(0, 128, 128),
			Color.FromArgb(255, 102, 0),
			Color.FromArgb(150, 150, 150)
		};

        /// <summary>
        /// Names are fetched from ResourceLoader when the class's static fields are initialized.
        /// This array and m_SymbolColorComboboxColors each hold fourteen entries.
        /// </summary>
        public static string[] m_SymbolColorComboboxColorNames = {
            ResourceLoader.GetSharedValue(34011),
            ResourceLoader.GetSharedValue(34093),
            ResourceLoader.GetSharedValue(34091),
            ResourceLoader.GetSharedValue(34103),
            ResourceLoader.GetSharedValue(34109),
            ResourceLoader.GetSharedValue(34106),
            ResourceLoader.GetSharedValue(34055),
            ResourceLoader.GetSharedValue(34062),
            ResourceLoader.GetSharedValue(34070),
            ResourceLoader.GetSharedValue(34079),
            ResourceLoader.GetSharedValue(34144),
            ResourceLoader.GetSharedValue(34153),
            ResourceLoader.GetSharedValue(34162),
            ResourceLoader.GetSharedValue(34171)
		};

        public static Tekla.Structures.Drawing.LineTypes[] m_lineTypes = new Tekla.Structures.Drawing.LineTypes[]{
			Tekla.Structures.Drawing.LineTypes.SolidLine,
			Tekla.Structures.Drawing.LineTypes.DashedLine, 
			Tekla.Structures.Drawing.LineTypes.SlashedLine,
			Tekla.Structures.Drawing.LineTypes.DashDot,
			Tekla.Structures.Drawing.LineTypes.DottedLine,
			Tekla.Structures.Drawing.LineTypes.DashDoubleDot,
			Tekla.Structures.Drawing.LineTypes.SlashDash,
			Tekla.Structures.Drawing.LineTypes.UndefinedLine
		};
    }
}
